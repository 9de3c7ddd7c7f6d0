/*
 * Runs one timed level of a Unity scene through shared state on the GameManager singleton. Start
 * sets a 50-second countdown, clears ten completion flags and disables the ten L_Obj colliders;
 * Boject_Selected later re-enables one collider and swaps its sprite. Each frame, Update checks
 * the flags for a win, then counts down and runs the time-out sequence once the timer drops below
 * one second. The remaining methods are button handlers: they scroll the S_Obj strip, open or
 * close the hint screen, save progress and load the next scene, or replay this scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SceneThree : MonoBehaviour
{
	/// <summary>
	/// Every GameObject.Find here needs an active object with that exact name; if one is missing,
	/// the GetComponent call that follows throws a NullReferenceException.
	/// </summary>
	private void Start()
	{
		// Stars_P_1.
		GameObject.Find("Stars_P_1").GetComponent<Renderer>().sortingOrder = 25;
		
		// The timer and the completion flags live on GameManager.Instance, so they are reset here
		// rather than carrying over from an earlier play.
		GameManager.Instance.f_isTimer = 50.0f;
		GameManager.Instance.b_isTime_Start = true;

		// Slides the clock in to x = -4.17; the time-out branch in Update slides it back out to x
		// = -8.
		iTween.MoveTo(GameObject.Find("Clock"), iTween.Hash("x", -4.17f, "y", -1.846305f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce));
		
		GameManager.Instance.b_isObj_1 = false; 	GameManager.Instance.b_isObj_2 = false;
		GameManager.Instance.b_isObj_3 = false; 	GameManager.Instance.b_isObj_4 = false;
		GameManager.Instance.b_isObj_5 = false; 	GameManager.Instance.b_isObj_6 = false;
		GameManager.Instance.b_isObj_7 = false; 	GameManager.Instance.b_isObj_8 = false;
		GameManager.Instance.b_isObj_9 = false; 	GameManager.Instance.b_isObj_10 = false;
		
		//L_Obj_1
		GameObject.Find("L_Obj_1").GetComponent<BoxCollider>().enabled = false;
		// Every L_Obj starts with its collider off; Boject_Selected turns each one back on when
		// its matching S_Obj number is chosen.
		GameObject.Find("L_Obj_2").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("L_Obj_3").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("L_Obj_4").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("L_Obj_5").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("L_Obj_6").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("L_Obj_7").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("L_Obj_8").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("L_Obj_9").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("L_Obj_10").GetComponent<BoxCollider>().enabled = false;
		
		// Scene_btn_Object
		GameObject.Find("Level_1").GetComponent<tk2dButton>().enabled = true;
		// Only the Level_1 button stays active in this scene.
		GameObject.Find("Level_2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Level_3").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Level_4").GetComponent<tk2dButton>().enabled = false;

		AdsHandler.Instance.ShowChartboost();
	}
	
	/// <summary>
	/// The win check runs before the timer block. A win sets b_isTime_Start to false first, so the
	/// countdown is skipped in that same frame and the time-out branch cannot also fire.
	/// </summary>
	private void Update()
	{
		// For mobile Back button...
		if(Input.GetKey(KeyCode.Escape))
		{
			// GetKey is true on every frame the key is held, so the load request repeats until the
			// scene changes.
			Application.LoadLevel("Scene1");
		}
	
		//obj_1
		if(GameManager.Instance.b_isObj_1 && 
			GameManager.Instance.b_isObj_2 &&
			GameManager.Instance.b_isObj_3 && 
			GameManager.Instance.b_isObj_4 &&
			GameManager.Instance.b_isObj_5 && 
			GameManager.Instance.b_isObj_6 &&
			GameManager.Instance.b_isObj_7 && 
			GameManager.Instance.b_isObj_8 &&
			GameManager.Instance.b_isObj_9 && 
			GameManager.Instance.b_isObj_10 
			)
		{
			// Stopping the timer here freezes the displayed count at its current value.
			GameManager.Instance.b_isTime_Start = false;
			iTween.MoveTo(GameObject.Find("Next_Btn"), iTween.Hash("x", 4.27f, "y", -0.76f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce));
			
			iTween.MoveTo(GameObject.Find("Princes"), iTween.Hash("x", -3.5f, "y", -0.8f, "time", 0.5f, "easetype", iTween.EaseType.linear));
			
			// The one-second delay starts the pop-up scale only after the 0.5-second moves above
			// have finished.
			iTween.ScaleTo(GameObject.Find("Pop_up"), iTween.Hash("scale", new Vector3(1.0f, 1.0f, 1.0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));
			
			// Particles..
			GameObject.Find("Stars_P_1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Scene_Compl_Sound").GetComponent<AudioSource>().Play();
			
			// Clearing all ten flags makes the win branch run once instead of restarting the
			// tweens and sounds every frame.
			GameManager.Instance.b_isObj_1 = false; 	GameManager.Instance.b_isObj_2 = false;
			GameManager.Instance.b_isObj_3 = false; 	GameManager.Instance.b_isObj_4 = false;
			GameManager.Instance.b_isObj_5 = false; 	GameManager.Instance.b_isObj_6 = false;
			GameManager.Instance.b_isObj_7 = false; 	GameManager.Instance.b_isObj_8 = false;
			GameManager.Instance.b_isObj_9 = false; 	GameManager.Instance.b_isObj_10 = false;
			
			Debug.Log("Next Btn Call");
		}
		
		// Check Timer...
		if(GameManager.Instance.b_isTime_Start)
		{
		    // Subtracting Time.deltaTime makes the countdown follow real seconds, whatever the
		    // frame rate.
		    GameManager.Instance.f_isTimer -= Time.deltaTime;  
			
			DisplayTime();
			
			// The cast truncates toward zero, so time-out fires as soon as the timer drops below
			// 1.0. A value of 0.98 casts to 0 even though DisplayTime would round it up to "1",
			// which is why the text is forced to "0" below. Starting from 50, this happens after
			// about 49 seconds.
			if((int)GameManager.Instance.f_isTimer == 0)
			{
				GameObject.Find("Timer_Mash").GetComponent<tk2dTextMesh>().text = "0";
				GameManager.Instance.b_isTime_Start = false;
				
				// Sound...
				GameObject.Find("Time_Out").GetComponent<AudioSource>().Play();
				
				// Trans_Obj moves in 0.1 seconds, faster than the 0.5-second replay-button move,
				// so it is in place first.
				iTween.MoveTo(GameObject.Find("Trans_Obj"), iTween.Hash("x", 0.0f, "y", 0.0f, "time", 0.1f, "easetype", iTween.EaseType.linear));
				iTween.MoveTo(GameObject.Find("RePlay_Btn"), iTween.Hash("x", 0.0f, "y", 0.0f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce));
				// The ping-pong loop keeps the replay button pulsing between its scale and 0.95
				// until the scene changes.
				iTween.ScaleTo(GameObject.Find("RePlay_Btn"), iTween.Hash("scale", new Vector3(0.95f, 0.95f, 0.95f), "speed", 2f, "looptype", iTween.LoopType.pingPong));
				
				//Clock
				iTween.MoveTo(GameObject.Find("Clock"), iTween.Hash("x", -8f, "y", -1.846305f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce));
				
				// Next Text, Hint Text - " need to while time out..."
				iTween.MoveTo(GameObject.Find("Next_Btn"), iTween.Hash("x", 6.0f, "y", -0.76f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce));
				// Next_Btn and Hint_Btn are moved to x = 6, away from the x = 4.27 position the
				// win branch uses for Next_Btn.
				iTween.MoveTo(GameObject.Find("Hint_Btn"), iTween.Hash("x", 6.0f, "y", -0.76f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce));
				
				// Hide Boject for X and Assign Next Btn...
				GameObject.Find("L_Obj_1").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("L_Obj_2").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("L_Obj_3").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("L_Obj_4").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("L_Obj_5").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("L_Obj_6").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("L_Obj_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("L_Obj_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("L_Obj_9").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("L_Obj_10").GetComponent<BoxCollider>().enabled = false;
				
				// Disabling the colliders, the S_Obj buttons and the Next_Text and Hint_Text
				// colliders stops any further input on the level after time-out.
				GameObject.Find("S_Obj_1").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("S_Obj_2").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("S_Obj_3").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("S_Obj_4").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("S_Obj_5").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("S_Obj_6").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("S_Obj_7").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("S_Obj_8").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("S_Obj_9").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("S_Obj_10").GetComponent<tk2dButton>().enabled = false;
				
				GameObject.Find("Next_Text").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Hint_Text").GetComponent<BoxCollider>().enabled = false;
				
				// script destroy...
				Destroy(GameObject.Find("L_Obj_1").GetComponent<Drag_Level_2>());
				// Destroy removes the Drag_Level_2 components at the end of the frame, so they
				// stay attached for the rest of this Update.
				Destroy(GameObject.Find("L_Obj_2").GetComponent<Drag_Level_2>());
				Destroy(GameObject.Find("L_Obj_3").GetComponent<Drag_Level_2>());
				Destroy(GameObject.Find("L_Obj_4").GetComponent<Drag_Level_2>());
				Destroy(GameObject.Find("L_Obj_5").GetComponent<Drag_Level_2>());
				Destroy(GameObject.Find("L_Obj_6").GetComponent<Drag_Level_2>());
				Destroy(GameObject.Find("L_Obj_7").GetComponent<Drag_Level_2>());
				Destroy(GameObject.Find("L_Obj_8").GetComponent<Drag_Level_2>());
				Destroy(GameObject.Find("L_Obj_9").GetComponent<Drag_Level_2>());
				Destroy(GameObject.Find("L_Obj_10").GetComponent<Drag_Level_2>());
			}
		}
	}
	
	private void DisplayTime()
	{
		// CeilToInt rounds up, so 49.2 seconds left shows as "50" and 0.3 shows as "1".
		GameObject.Find("Timer_Mash").GetComponent<tk2dTextMesh>().text = Mathf.CeilToInt(GameManager.Instance.f_isTimer).ToString();
	}
	
	private void LeftButton()
	{
		GameObject.Find("BtnClick").GetComponent<AudioSource>().Play();
		Debug.Log(GameObject.Find("Scene_3").transform.position.x);
		
		// Each press moves the strip 1.75 to the right, but only while it sits left of -3.5. From
		// -5.25 one press reaches -3.5, and further presses do nothing.
		if(GameObject.Find("S_Obj_Parent").transform.position.x < -3.5f)
		{
			// A tween time of 0 makes the move take effect at once instead of animating.
			iTween.MoveTo(GameObject.Find("S_Obj_Parent"), iTween.Hash("x", GameObject.Find("S_Obj_Parent").transform.position.x + 1.75f, "time", 0.0f, "easetype", iTween.EaseType.linear));
		}
	}
	
	private void RightButton()
	{
		GameObject.Find("BtnClick").GetComponent<AudioSource>().Play();
		Debug.Log(GameObject.Find("Scene_3").transform.position.x);
		
		// This mirrors LeftButton. The strip moves 1.75 to the left only while it sits right of
		// -12.25, so starting from -3.5 it can take five steps: 8.75 / 1.75 = 5.
		if(GameObject.Find("S_Obj_Parent").transform.position.x > -12.25f)
		{
			iTween.MoveTo(GameObject.Find("S_Obj_Parent"), iTween.Hash("x", GameObject.Find("S_Obj_Parent").transform.position.x - 1.75f, "time", 0.0f, "easetype", iTween.EaseType.linear));
		}
	}
	
	/// <summary>
	/// The chosen number is stored on GameManager even when it falls outside 1 to 10. In that case
	/// no branch matches and no sprite or collider changes.
	/// </summary>
	private void Boject_Selected(int select)
	{
		GameObject.Find("BtnClick").GetComponent<AudioSource>().Play();
		GameManager.Instance.i_isObj_Selected = select;
		
		if(GameManager.Instance.i_isObj_Selected == 1)
		{
			// Each branch looks up its sprite by name in the sprite's own collection, then enables
			// the collider that Start disabled.
			GameObject.Find("L_Obj_1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Almari_L"));
			GameObject.Find("L_Obj_1").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected == 2)
		{
			GameObject.Find("L_Obj_2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Bed_L"));
			GameObject.Find("L_Obj_2").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected == 3)
		{
			GameObject.Find("L_Obj_3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Side-table_L"));
			GameObject.Find("L_Obj_3").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected == 4)
		{
			GameObject.Find("L_Obj_4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Almari-2_L"));
			GameObject.Find("L_Obj_4").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected == 5)
		{
			GameObject.Find("L_Obj_5").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Window_L"));
			GameObject.Find("L_Obj_5").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected == 6)
		{
			GameObject.Find("L_Obj_6").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_6").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Mat_L"));
			GameObject.Find("L_Obj_6").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected == 7)
		{
			GameObject.Find("L_Obj_7").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_7").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Table_L"));
			GameObject.Find("L_Obj_7").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected == 8)
		{
			GameObject.Find("L_Obj_8").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_8").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Chair_L"));
			GameObject.Find("L_Obj_8").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected == 9)
		{
			GameObject.Find("L_Obj_9").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_9").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Wall-hang_L"));
			GameObject.Find("L_Obj_9").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected == 10)
		{
			GameObject.Find("L_Obj_10").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_10").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Plant_L"));
			GameObject.Find("L_Obj_10").GetComponent<BoxCollider>().enabled = true;
		}
	}
	
	private void Hint_Btn()
	{
		GameObject.Find("Hint_Sound").GetComponent<AudioSource>().Play();
		// The hint screen slides in to x = 0; Hint_Btn_X sends it back to x = -10.
		iTween.MoveTo(GameObject.Find("Hint_Screen"), iTween.Hash("x", 0.0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
	}
	
	private void Hint_Btn_X()
	{
		GameObject.Find("BtnClick").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Hint_Screen"), iTween.Hash("x", -10f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce));
	}
	
	private void Next_Btn_Fun()
	{
		GameObject.Find("BtnClick").GetComponent<AudioSource>().Play();
		
		// Progress only goes up. With no saved key, GetInt returns 0, which becomes 3; a stored 1
		// becomes 3; a stored 5 is left unchanged.
		if(PlayerPrefs.GetInt("Level") < 3)
		{
			PlayerPrefs.SetInt("Level", 3);
		}
		
		// This loads by build index 1, while the back key in Update loads "Scene1" by name.
		Application.LoadLevel(1);
	}
	
	private void RePlay_Btn_Fun()
	{
		// Plays the same particles and sound as a win before reloading.
		GameObject.Find("Stars_P_1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Scene_Compl_Sound").GetComponent<AudioSource>().Play();
		
		// Passing the coroutine by name means renaming Replay_Load breaks this call with no
		// compile error.
		StartCoroutine("Replay_Load");
	}
	
	private IEnumerator Replay_Load()
	{
		// The half-second wait lets the effects start before LoadLevel replaces the scene and
		// restarts the level through Start.
		yield return new WaitForSeconds(0.5f);
		
		Application.LoadLevel("Scene3");
	}
}
