using UnityEngine;

/// <summary>
/// The game's link to its ad networks, a plain singleton like GameManager. The AdMob and
/// Chartboost networks are ad services that this build does not include: a loaded or shown
/// advert is a log line.
/// </summary>
public class AdsHandler {
	private static AdsHandler instance;
	private bool isInterstitialLoaded;

	private AdsHandler() { }

	public static AdsHandler Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new AdsHandler ();
			}
			return instance;
		}
	}

	public void InitializeAdmobInterstitial()
	{
		isInterstitialLoaded = true;
		Debug.Log ("AdMob interstitial loaded");
	}

	/// <summary>
	/// Shows a loaded interstitial and clears isAdReady, so BgSoundScript's countdown runs again.
	/// </summary>
	public void ShowAdmobInterstitial()
	{
		if (isInterstitialLoaded)
		{
			isInterstitialLoaded = false;
			Debug.Log ("AdMob interstitial shown");
			GameManager.Instance.isAdReady = false;
		}
	}

	public void ShowChartboost()
	{
		Debug.Log ("Chartboost interstitial shown");
	}
}
