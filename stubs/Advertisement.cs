// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service that is not part of this
// build: no network; a shown advert is a log line.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
		}

		public static bool isReady()
		{
			return initialized;
		}

		public static void Show()
		{
			Debug.Log("Unity Ads: advert shown");
		}
	}
}
