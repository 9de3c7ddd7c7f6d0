/*
 * Runs the level scene whose five pieces carry Drag_Level_1. Start resets the five placed flags,
 * turns off the piece colliders, unlocks only the Level_1 button and starts a 20-second countdown.
 * Boject_Selected swaps a chosen piece to its sprite and turns its collider on so it can be
 * dragged; once all five flags are set, Update stops the timer and shows the win screen. If the
 * countdown reaches zero first, Update shows the replay screen and disables the pieces, buttons
 * and drag scripts. The remaining methods move the hint panel, record a level number in
 * PlayerPrefs and load scenes.
 */
using UnityEngine;
using System.Collections;

public class SceneTwo : MonoBehaviour {
	// Use this for initialization
	void Start () {


		// A sorting order of 25 draws the star particles in front of sprites with lower orders.
		GameObject.Find ("Stars_P_1").GetComponent<Renderer> ().sortingOrder = 25;




		// The label starts at "20" because DisplayTime rounds up.
		GameManager.Instance.f_isTimer = 20.0f;
		GameManager.Instance.b_isTime_Start = true;


		// Clock Slide Up ...
		iTween.MoveTo (GameObject.Find ("Clock"),iTween.Hash("x",-4.17f,"y",-1.846305f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));

		// Objects Defult Status ...
		GameManager.Instance.b_isObj_1 = false;
		GameManager.Instance.b_isObj_2 = false;
		GameManager.Instance.b_isObj_3 = false;
		GameManager.Instance.b_isObj_4 = false;
		GameManager.Instance.b_isObj_5 = false;

		// The colliders stay off until Boject_Selected enables them, so no piece can be dragged
		// before it is chosen.
		GameObject.Find ("L_Obj_1").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("L_Obj_2").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("L_Obj_3").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("L_Obj_4").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("L_Obj_5").GetComponent<BoxCollider> ().enabled = false;


		GameObject.Find ("Level_1").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Level_2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Level_3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Level_4").GetComponent<tk2dButton> ().enabled = false;

	}
	
	// Update is called once per frame
	void Update () {
		// GetKey is true on every frame the key is held, not just the first.
		if (Input.GetKey (KeyCode.Escape)) {
			
			Application.LoadLevel ("Scene1");
		}



		if (GameManager.Instance.b_isObj_1 && GameManager.Instance.b_isObj_2 && GameManager.Instance.b_isObj_3 && GameManager.Instance.b_isObj_4 && GameManager.Instance.b_isObj_5) {
			
			// Stopping the countdown here keeps the time-out branch below from running after a
			// win.
			GameManager.Instance.b_isTime_Start = false;

			// Next Btn Screen Slide Up ...
			iTween.MoveTo (GameObject.Find ("Next_Btn"), iTween.Hash ("x", 4.27f, "y", -0.76f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce));
			// Prince Slide Up ...
			iTween.MoveTo (GameObject.Find ("Princes"), iTween.Hash ("x", -3.5f, "y", -0.8f, "time", 0.5f, "easetype", iTween.EaseType.linear));

			// Pop-Up ...
			iTween.ScaleTo (GameObject.Find ("Pop_up"), iTween.Hash ("scale", new Vector3 (1, 1, 1), "time", 0.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));


			GameObject.Find ("Stars_P_1").GetComponent<ParticleSystem> ().Play ();

			GameObject.Find ("Scene_Compl_Sound").GetComponent<AudioSource> ().Play ();


			// Clearing the flags makes this branch run on one frame only; the placed pieces, whose
			// drag scripts destroyed themselves, cannot set them again.
			GameManager.Instance.b_isObj_1 = false;
			GameManager.Instance.b_isObj_2 = false;
			GameManager.Instance.b_isObj_3 = false;
			GameManager.Instance.b_isObj_4 = false;
			GameManager.Instance.b_isObj_5 = false;

			Debug.Log ("Next Btn Call");
		}






		if (GameManager.Instance.b_isTime_Start) {
			// Counts down by frame time; it runs only while b_isTime_Start is true, which both the
			// win branch and the time-out branch clear.
			GameManager.Instance.f_isTimer -= Time.deltaTime;

			DisplayTime ();

			// The cast truncates toward zero, so this matches any value between -1 and 1
			// exclusive. At 0.98 it fires even though DisplayTime has just written "1", which is
			// why the text is set to "0" here.
			if ((int)GameManager.Instance.f_isTimer == 0) {
				GameObject.Find ("Timer_Mash").GetComponent<tk2dTextMesh> ().text = "0";
				GameManager.Instance.b_isTime_Start = false;


				GameObject.Find ("Time_Out").GetComponent<AudioSource> ().Play ();




				// TimeOut Transmission ...
				iTween.MoveTo (GameObject.Find ("Trans_Obj"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear));


				// Re-Play Screen ...
				iTween.MoveTo (GameObject.Find ("RePlay_Btn"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce));
				// With pingPong, the button keeps pulsing between its own scale and 0.95.
				iTween.ScaleTo (GameObject.Find ("RePlay_Btn"), iTween.Hash ("scale",new Vector3(0.95f,0.95f,0.95f),"speed",2.0f,"looptype",iTween.LoopType.pingPong));



				// Clock Slide Down ...
				iTween.MoveTo (GameObject.Find ("Clock"),iTween.Hash("x",-8f,"y",-1.846305f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));




				// Next Btn Screen Slide Down ...
				iTween.MoveTo (GameObject.Find ("Next_Btn"), iTween.Hash ("x", 6f, "y", -0.76f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce));
				// HInt Btn Screen Slide Down ...
				iTween.MoveTo (GameObject.Find ("Hint_Btn"), iTween.Hash ("x", 6f, "y", -0.76f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce));




				// With the colliders off and the drag scripts destroyed below, none of the pieces
				// can be moved after the time-out.
				GameObject.Find ("L_Obj_1").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("L_Obj_2").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("L_Obj_3").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("L_Obj_4").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("L_Obj_5").GetComponent<BoxCollider> ().enabled = false;

				GameObject.Find ("S_Obj_1").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("S_Obj_2").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("S_Obj_3").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("S_Obj_4").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("S_Obj_5").GetComponent<tk2dButton> ().enabled = false;

				GameObject.Find ("Next_Text").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("Hint_Text").GetComponent<BoxCollider> ().enabled = false;

				Destroy (GameObject.Find ("L_Obj_1").GetComponent<Drag_Level_1> ());
				Destroy (GameObject.Find ("L_Obj_2").GetComponent<Drag_Level_1> ());
				Destroy (GameObject.Find ("L_Obj_3").GetComponent<Drag_Level_1> ());
				Destroy (GameObject.Find ("L_Obj_4").GetComponent<Drag_Level_1> ());
				Destroy (GameObject.Find ("L_Obj_5").GetComponent<Drag_Level_1> ());
			}

		}
	}



	void DisplayTime()
	{
		// CeilToInt rounds up, so 19.2 seconds shows "20" and 0.3 shows "1".
		GameObject.Find ("Timer_Mash").GetComponent<tk2dTextMesh> ().text = Mathf.CeilToInt (GameManager.Instance.f_isTimer).ToString ();

	}




	/// <summary>
	/// Stores the choice, then for values 1 to 5 swaps the matching L_Obj piece to its named sprite
	/// and enables its collider; any other value only updates i_isObj_Selected.
	/// </summary>
	void Boject_Selected(int select)
	{

		GameObject.Find ("BtnClick").GetComponent<AudioSource> ().Play ();

		// select means object selected ...
		GameManager.Instance.i_isObj_Selected = select;


		if (GameManager.Instance.i_isObj_Selected == 1) {
			
			GameObject.Find ("L_Obj_1").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("L_Obj_1").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Almari_L"));
			GameObject.Find ("L_Obj_1").GetComponent<BoxCollider> ().enabled = true;

		}else if (GameManager.Instance.i_isObj_Selected == 2) {
			
			GameObject.Find ("L_Obj_2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("L_Obj_2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Bed_L"));
			GameObject.Find ("L_Obj_2").GetComponent<BoxCollider> ().enabled = true;

		}else if (GameManager.Instance.i_isObj_Selected == 3) {
			
			GameObject.Find ("L_Obj_3").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("L_Obj_3").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Side-table_L"));
			GameObject.Find ("L_Obj_3").GetComponent<BoxCollider> ().enabled = true;

		}else if (GameManager.Instance.i_isObj_Selected == 4) {
			
			GameObject.Find ("L_Obj_4").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("L_Obj_4").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Almari-2_L"));
			GameObject.Find ("L_Obj_4").GetComponent<BoxCollider> ().enabled = true;

		}else if (GameManager.Instance.i_isObj_Selected == 5) {
			
			GameObject.Find ("L_Obj_5").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("L_Obj_5").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Window_L"));
			GameObject.Find ("L_Obj_5").GetComponent<BoxCollider> ().enabled = true;

		}

	}



	void Hint_Btn()
	{
		GameObject.Find ("Hint_Sound").GetComponent<AudioSource> ().Play ();
		// Only x is given, so the panel keeps its y and z; Hint_Btn_X moves it back to x -10.
		iTween.MoveTo (GameObject.Find ("Hint_Screen"), iTween.Hash ("x", 0.0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));

	}
	void Hint_Btn_X()
	{
		GameObject.Find ("BtnClick").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Hint_Screen"), iTween.Hash ("x", -10.0f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce));

	}




	void Next_Btn_Fun()
	{
		GameObject.Find ("BtnClick").GetComponent<AudioSource> ().Play ();

		// GetInt returns 0 when the key is missing, so a first win stores 2, while a stored 3 or
		// more is left as it is.
		if (PlayerPrefs.GetInt ("Level") < 2) {
			PlayerPrefs.SetInt ("Level", 2);
		}
		// Loads by build index 1, unlike the replay path, which loads by name.
		Application.LoadLevel (1);
	}



	void RePlay_Btn_Fun()
	{
		
		GameObject.Find ("Stars_P_1").GetComponent<ParticleSystem> ().Play ();

		GameObject.Find ("Scene_Compl_Sound").GetComponent<AudioSource> ().Play ();

		// The coroutine is started by name, so this string must match the method name below.
		StartCoroutine ("Replay_Load");
	}

	IEnumerator Replay_Load()
	{
		// The one-second wait lets the stars and the completion sound start before Scene2 reloads.
		yield return new WaitForSeconds (1.0f);
		Application.LoadLevel ("Scene2");
	}

}
