/*
 * Survives scene loads and, while no ad is flagged ready, counts a shared GameManager timer down
 * each frame; at zero it resets it to 60 seconds, flags an ad ready and requests an interstitial.
 */
using UnityEngine;

public class BgSoundScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (this.gameObject);
		
	}
	
	// Update is called once per frame
	void Update () {
		if (!GameManager.Instance.isAdReady)
		{
			GameManager.Instance.TimerObject -= Time.deltaTime;
			if (GameManager.Instance.TimerObject <= 0)
			{
				GameManager.Instance.TimerObject = 60f;
				if(!GameManager.Instance.isAdReady)
				{
					GameManager.Instance.isAdReady = true;
					AdsHandler.Instance.InitializeAdmobInterstitial();

				}
			}
		}

	}
}
