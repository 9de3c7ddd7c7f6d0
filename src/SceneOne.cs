/*
 * Drives a level-select screen. Start unlocks level buttons and hides lock icons by comparing the
 * PlayerPrefs value "Level" with each level's threshold. Each Level_N_Selection plays effects,
 * asks AdsHandler for an interstitial, sets the shared timer value to 60 and loads that level's
 * scene two seconds later through a coroutine.
 */
using UnityEngine;
using System.Collections;

public class SceneOne : MonoBehaviour 
{
	void Start()
	{
		// Buttons 2 to 4 start disabled; the checks below re-enable those the stored level allows.
		GameObject.Find ("Level_2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Level_3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Level_4").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find("Stars_P_1").GetComponent<Renderer>().sortingOrder = 25;
		// A negative stored level is reset to 1 here, and the first button is enabled.
		if(PlayerPrefs.GetInt("Level") < 0)
		{
			PlayerPrefs.SetInt("Level",1);
			GameObject.Find ("Level_1").GetComponent<tk2dButton> ().enabled = true;
		}
		// Each threshold unlocks one more level. For example, a stored 3 unlocks levels 2 and 3
		// but not 4.
		if(PlayerPrefs.GetInt("Level")>1)
		{
			GameObject.Find("Lock_2").SetActive(false);
			GameObject.Find ("Level_2").GetComponent<tk2dButton> ().enabled = true;
		}

		if(PlayerPrefs.GetInt("Level")>2)
		{
			GameObject.Find ("Level_3").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find("Lock_3").SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level")>3)
		{
			GameObject.Find ("Level_4").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find("Lock_4").SetActive(false);
		}
		
		Debug.Log("Level 3 Unlocked :"+PlayerPrefs.GetInt("Level"));
	}

	void Update()
	{
		// Goes back one entry in the build order.
		if(Input.GetKey(KeyCode.Escape))
			Application.LoadLevel(Application.loadedLevel - 1);
	}



	void Level_1_Selection()
	{
		GameObject.Find ("Stars_P_1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Scene_Compl_Sound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("BtnClick").GetComponent<AudioSource> ().Play ();
		AdsHandler.Instance.ShowAdmobInterstitial ();
		GameManager.Instance.TimerObject = 60;
		StartCoroutine ("Scene_2_Load");
	}
	
	IEnumerator Scene_2_Load()
	{
		// The two-second wait lets the particles, sounds and ad request start before the scene
		// changes.
		yield return new WaitForSeconds(2.0f);
		Application.LoadLevel("Scene2");
		
	}


	void Level_2_Selection()
	{
		GameObject.Find ("Stars_P_1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Scene_Compl_Sound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("BtnClick").GetComponent<AudioSource> ().Play ();
		AdsHandler.Instance.ShowAdmobInterstitial ();
		GameManager.Instance.TimerObject = 60;
		StartCoroutine ("Scene_3_Load");
	}
	
	IEnumerator Scene_3_Load()
	{
		yield return new WaitForSeconds(2.0f);
		// This level is loaded by build index 3, unlike the others, which load by scene name.
		Application.LoadLevel(3);
		
	}
	void Level_3_Selection()
	{
		GameObject.Find ("Stars_P_1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Scene_Compl_Sound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("BtnClick").GetComponent<AudioSource> ().Play ();
		AdsHandler.Instance.ShowAdmobInterstitial ();
		GameManager.Instance.TimerObject = 60;
		StartCoroutine ("Scene_4_Load");
	}

	IEnumerator Scene_4_Load()
	{
		yield return new WaitForSeconds(2.0f);
		Application.LoadLevel("Scene4");
	}

	void Level_4_Selection()
	{
		GameObject.Find ("Stars_P_1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Scene_Compl_Sound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("BtnClick").GetComponent<AudioSource> ().Play ();
		AdsHandler.Instance.ShowAdmobInterstitial ();
		GameManager.Instance.TimerObject = 60;
		StartCoroutine ("Scene_5_Load");
	}

	IEnumerator Scene_5_Load()
	{
		yield return new WaitForSeconds(2.0f);
		Application.LoadLevel("Scene5");
		
	}
}
