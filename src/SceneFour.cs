/*
 * Runs one timed level in which fourteen objects must be completed. Start arms a 60-second
 * countdown, clears the fourteen shared GameManager flags and turns off every object's collider.
 * Boject_Selected swaps the chosen object's sprite and re-enables its collider; none of the shown
 * code sets a flag to true. Each frame, Update checks two things: whether all fourteen flags are
 * set, which shows the win pop-up and next button, and whether the countdown has reached zero,
 * which shows the replay button and strips input from every object. Next_Btn_Fun stores progress
 * in PlayerPrefs before leaving, and RePlay_Btn_Fun reloads this scene after a short pause.
 */
using UnityEngine;
using System.Collections;

public class SceneFour : MonoBehaviour 
{
	void Start()
	{
		// Sorting order 25 draws the star particles above sprites that use a lower order.
		GameObject.Find("Stars_P_1").GetComponent<Renderer>().sortingOrder = 25;
		// Seconds left in the level; Update counts this down only while b_isTime_Start is true.
		GameManager.Instance.f_isTimer = 60;
		GameManager.Instance.b_isTime_Start = true;
		// Slides the clock into view. Update later moves it to x -8 when time runs out.
		iTween.MoveTo(GameObject.Find("Clock"),iTween.Hash("x",-4.17f,"y",-1.846305f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
		
		// Update treats all fourteen flags being true as a win, so stale true values would end the
		// level at once; they are cleared before the first Update.
		GameManager.Instance.b_isObj_1 = false;
		GameManager.Instance.b_isObj_2 = false;
		GameManager.Instance.b_isObj_3 = false;
		GameManager.Instance.b_isObj_4 = false;
		GameManager.Instance.b_isObj_5 = false;
		GameManager.Instance.b_isObj_6 = false;
		GameManager.Instance.b_isObj_7 = false;
		GameManager.Instance.b_isObj_8 = false;
		GameManager.Instance.b_isObj_9 = false;
		GameManager.Instance.b_isObj_10 = false;
		GameManager.Instance.b_isObj_11 = false;
		GameManager.Instance.b_isObj_12 = false;
		GameManager.Instance.b_isObj_13 = false;
		GameManager.Instance.b_isObj_14 = false;
		// Every object starts without a collider; Boject_Selected turns each one back on when its
		// number is chosen.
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
		GameObject.Find("L_Obj_11").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("L_Obj_12").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("L_Obj_13").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("L_Obj_14").GetComponent<BoxCollider>().enabled = false;
		// Only the Level_1 button is left enabled in this scene.
		GameObject.Find ("Level_1").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Level_2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Level_3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Level_4").GetComponent<tk2dButton> ().enabled = false;

	}

	void Update()
	{
		// GetKey stays true for every frame the key is held, so this check can request the load
		// more than once.
		if(Input.GetKey(KeyCode.Escape))
			Application.LoadLevel("Scene1");
		// Win test: all fourteen flags must be true in the same frame. It runs before the timer
		// block, so a win in the same frame stops the countdown first.
		if(GameManager.Instance.b_isObj_1 && GameManager.Instance.b_isObj_2 && GameManager.Instance.b_isObj_3 && GameManager.Instance.b_isObj_4 && GameManager.Instance.b_isObj_5 && GameManager.Instance.b_isObj_6 && GameManager.Instance.b_isObj_7 && GameManager.Instance.b_isObj_8 && GameManager.Instance.b_isObj_9 && GameManager.Instance.b_isObj_10 && GameManager.Instance.b_isObj_11 && GameManager.Instance.b_isObj_12 && GameManager.Instance.b_isObj_13 && GameManager.Instance.b_isObj_14)
		{
			// Stopping the timer here makes the timer block below skip this frame, so a win and a
			// time-out cannot both fire.
			GameManager.Instance.b_isTime_Start = false;
			iTween.MoveTo(GameObject.Find("Next_Btn"),iTween.Hash("x",4.27f,"y",-0.76f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			iTween.MoveTo(GameObject.Find("Princes"),iTween.Hash("x",-3.5f,"y",-0.8f,"time",0.5f,"easetype",iTween.EaseType.linear));
			// The 1.0 s delay lets the 0.5 s button and character moves finish before the pop-up
			// scales up.
			iTween.ScaleTo(GameObject.Find("Pop_up"),iTween.Hash("scale",new Vector3(1,1,1),"time",0.5f,"easetype",iTween.EaseType.linear,"delay",1.0f));
			GameObject.Find("Stars_P_1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Scene_Compl_Sound").GetComponent<AudioSource>().Play();
	
			// Clearing the flags makes this block run once; left true, it would restart the
			// tweens, particles and sound every frame.
			GameManager.Instance.b_isObj_1 = false;
			GameManager.Instance.b_isObj_2 = false;
			GameManager.Instance.b_isObj_3 = false;
			GameManager.Instance.b_isObj_4 = false;
			GameManager.Instance.b_isObj_5 = false;
			GameManager.Instance.b_isObj_6 = false;
			GameManager.Instance.b_isObj_7 = false;
			GameManager.Instance.b_isObj_8 = false;
			GameManager.Instance.b_isObj_9 = false;
			GameManager.Instance.b_isObj_10 = false;
			GameManager.Instance.b_isObj_11 = false;
			GameManager.Instance.b_isObj_12 = false;
			GameManager.Instance.b_isObj_13 = false;
			GameManager.Instance.b_isObj_14 = false;
			Debug.Log("Next Btn Call");
		}

		if(GameManager.Instance.b_isTime_Start)
		{
			// Counts down by frame time. For example, at 60 fps roughly 0.0167 s is removed per
			// frame, so 60 seconds take about 3600 frames.
			GameManager.Instance.f_isTimer -= Time.deltaTime;
			DisplayTime();

			// The int cast truncates toward zero, so this fires on the first frame the timer drops
			// below 1. For example, 0.98 becomes 0, even though DisplayTime has just shown "1" for
			// that value.
			if((int)GameManager.Instance.f_isTimer == 0)
			{
				// Overwrites the "1" that DisplayTime wrote this frame, since rounding up shows 1
				// for any value between 0 and 1.
				GameObject.Find("Timer_Mash").GetComponent<tk2dTextMesh>().text = "0";
				// Clearing the start flag makes this time-out block run only once and freezes
				// f_isTimer at its last value.
				GameManager.Instance.b_isTime_Start = false;
				GameObject.Find("Time_Out").GetComponent<AudioSource>().Play();

				// Trans_Obj reaches the centre in 0.1 s, ahead of the replay button's 0.5 s move.
				iTween.MoveTo(GameObject.Find("Trans_Obj"),iTween.Hash("x",0f,"y",0f,"time",0.1f,"easetype",iTween.EaseType.linear));
				iTween.MoveTo(GameObject.Find("RePlay_Btn"),iTween.Hash("x",0f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
				// The ping-pong loop keeps the replay button pulsing between its scale and 0.95
				// until the scene is left.
				iTween.ScaleTo(GameObject.Find("RePlay_Btn"),iTween.Hash("scale",new Vector3(0.95f,0.95f,0.95f),"speed",2.0f,"looptype",iTween.LoopType.pingPong));
				
				// Sends the clock, next button and hint button off screen.
				iTween.MoveTo(GameObject.Find("Clock"),iTween.Hash("x",-8f,"y",-1.846305f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
				iTween.MoveTo(GameObject.Find("Next_Btn"),iTween.Hash("x",6f,"y",-0.76f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
				iTween.MoveTo(GameObject.Find("Hint_Btn"),iTween.Hash("x",6f,"y",-0.76f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));

				// Disabling the colliders, the S_Obj buttons and the two text colliders leaves
				// nothing on screen to click except the replay button.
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
				GameObject.Find("L_Obj_11").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("L_Obj_12").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("L_Obj_13").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("L_Obj_14").GetComponent<BoxCollider>().enabled = false;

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
				GameObject.Find("S_Obj_11").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("S_Obj_12").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("S_Obj_13").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("S_Obj_14").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("Next_Text").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Hint_Text").GetComponent<BoxCollider>().enabled = false;
		
				// Removing the Drag_Level_3 component stops each object from being dragged after
				// time-out. The component is gone for good, until the scene reloads.
				GameObject.Destroy(GameObject.Find("L_Obj_1").GetComponent<Drag_Level_3>());
				GameObject.Destroy(GameObject.Find("L_Obj_2").GetComponent<Drag_Level_3>());
				GameObject.Destroy(GameObject.Find("L_Obj_3").GetComponent<Drag_Level_3>());
				GameObject.Destroy(GameObject.Find("L_Obj_4").GetComponent<Drag_Level_3>());
				GameObject.Destroy(GameObject.Find("L_Obj_5").GetComponent<Drag_Level_3>());
				GameObject.Destroy(GameObject.Find("L_Obj_6").GetComponent<Drag_Level_3>());
				GameObject.Destroy(GameObject.Find("L_Obj_7").GetComponent<Drag_Level_3>());
				GameObject.Destroy(GameObject.Find("L_Obj_8").GetComponent<Drag_Level_3>());
				GameObject.Destroy(GameObject.Find("L_Obj_9").GetComponent<Drag_Level_3>());
				GameObject.Destroy(GameObject.Find("L_Obj_10").GetComponent<Drag_Level_3>());
				GameObject.Destroy(GameObject.Find("L_Obj_11").GetComponent<Drag_Level_3>());
				GameObject.Destroy(GameObject.Find("L_Obj_12").GetComponent<Drag_Level_3>());
				GameObject.Destroy(GameObject.Find("L_Obj_13").GetComponent<Drag_Level_3>());
				GameObject.Destroy(GameObject.Find("L_Obj_14").GetComponent<Drag_Level_3>());
			}
			
		}

	}
	void DisplayTime()
	{
		// Rounds up so the display never shows a lower number than the time left; for example,
		// 59.2 shows "60" and 0.4 shows "1".
		GameObject.Find("Timer_Mash").GetComponent<tk2dTextMesh>().text = Mathf.CeilToInt(GameManager.Instance.f_isTimer).ToString();
	}


	/// <summary>
	/// Scrolls the S_Obj_Parent strip one 1.75-unit step to the right, as long as its x is below
	/// -3.5. For example, from -5.25 it moves to -3.5, and after that this method no longer moves
	/// it.
	/// </summary>
	void LeftButton()
	{
		GameObject.Find ("BtnClick").GetComponent<AudioSource> ().Play ();
		Debug.Log(GameObject.Find("Scene_4").transform.position.x);
		if(GameObject.Find("S_Obj_Parent").transform.position.x < -3.5f)
		{
			// A time of 0 makes the iTween move land in a single step instead of animating.
			iTween.MoveTo(GameObject.Find("S_Obj_Parent"),iTween.Hash("x",GameObject.Find("S_Obj_Parent").transform.position.x+1.75f,"time",0f,"easetype",iTween.EaseType.linear));
		}

	}

	/// <summary>
	/// Scrolls the strip one step to the left while its x is above -19.25. Starting from -3.5, that
	/// allows (19.25 - 3.5) / 1.75 = 9 presses.
	/// </summary>
	void RightButton()
	{
		GameObject.Find ("BtnClick").GetComponent<AudioSource> ().Play ();
		Debug.Log(GameObject.Find("Scene_4").transform.position.x);
		if(GameObject.Find("S_Obj_Parent").transform.position.x > - 19.25f)
		{
			iTween.MoveTo(GameObject.Find("S_Obj_Parent"),iTween.Hash("x",GameObject.Find("S_Obj_Parent").transform.position.x - 1.75f,"time",0f,"easetype",iTween.EaseType.linear));
		}
	}


	/// <summary>
	/// Stores the selected object number on GameManager, then for numbers 1 to 14 swaps that
	/// object's sprite by name and enables its collider. Any other number is stored but changes
	/// nothing else.
	/// </summary>
	void Boject_Selected(int select)
	{
		GameObject.Find ("BtnClick").GetComponent<AudioSource> ().Play ();
		// The assignment happens before the branch chain, so the shared value is updated even when
		// no branch matches.
		GameManager.Instance.i_isObj_Selected = select;

		if(GameManager.Instance.i_isObj_Selected == 1)
		{
			// Looks up the sprite id by name in the sprite's own collection. The name must exist
			// in that collection for the swap to find a sprite.
			GameObject.Find("L_Obj_1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Almari_L_O"));
			GameObject.Find("L_Obj_1").GetComponent<BoxCollider>().enabled = true;
		}else if(GameManager.Instance.i_isObj_Selected == 2)
		{
			GameObject.Find("L_Obj_2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Bed_L_O"));
			GameObject.Find("L_Obj_2").GetComponent<BoxCollider>().enabled = true;
		}else if(GameManager.Instance.i_isObj_Selected == 3)
		{
			GameObject.Find("L_Obj_3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Side-table_L_O"));
			GameObject.Find("L_Obj_3").GetComponent<BoxCollider>().enabled = true;
		}else if(GameManager.Instance.i_isObj_Selected == 4)
		{
			GameObject.Find("L_Obj_4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Almari-2_L"));
			GameObject.Find("L_Obj_4").GetComponent<BoxCollider>().enabled = true;
		}else if(GameManager.Instance.i_isObj_Selected == 5)
		{
			GameObject.Find("L_Obj_5").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Window_L_O"));
			GameObject.Find("L_Obj_5").GetComponent<BoxCollider>().enabled = true;
		}else if(GameManager.Instance.i_isObj_Selected == 6)
		{
			GameObject.Find("L_Obj_6").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_6").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Mat_L"));
			GameObject.Find("L_Obj_6").GetComponent<BoxCollider>().enabled = true;
		}else if(GameManager.Instance.i_isObj_Selected == 7)
		{
			GameObject.Find("L_Obj_7").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_7").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Table_L"));
			GameObject.Find("L_Obj_7").GetComponent<BoxCollider>().enabled = true;
		}else if(GameManager.Instance.i_isObj_Selected == 8)
		{
			GameObject.Find("L_Obj_8").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_8").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Chair_L"));
			GameObject.Find("L_Obj_8").GetComponent<BoxCollider>().enabled = true;
		}else if(GameManager.Instance.i_isObj_Selected == 9)
		{
			GameObject.Find("L_Obj_9").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_9").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Wall-hang_L"));
			GameObject.Find("L_Obj_9").GetComponent<BoxCollider>().enabled = true;
		}else if(GameManager.Instance.i_isObj_Selected == 10)
		{
			GameObject.Find("L_Obj_10").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_10").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Plant_L"));
			GameObject.Find("L_Obj_10").GetComponent<BoxCollider>().enabled = true;
		}else if(GameManager.Instance.i_isObj_Selected == 11)
		{
			GameObject.Find("L_Obj_11").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_11").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Bhuky2_L"));
			GameObject.Find("L_Obj_11").GetComponent<BoxCollider>().enabled = true;
		}else if(GameManager.Instance.i_isObj_Selected == 12)
		{
			GameObject.Find("L_Obj_12").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_12").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Gifts_L"));
			GameObject.Find("L_Obj_12").GetComponent<BoxCollider>().enabled = true;
		}else if(GameManager.Instance.i_isObj_Selected == 13)
		{
			GameObject.Find("L_Obj_13").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_13").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Lamp_L"));
			GameObject.Find("L_Obj_13").GetComponent<BoxCollider>().enabled = true;
		}else if(GameManager.Instance.i_isObj_Selected == 14)
		{
			GameObject.Find("L_Obj_14").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_14").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Bhokey-1_L"));
			GameObject.Find("L_Obj_14").GetComponent<BoxCollider>().enabled = true;
		}
	}

	void Hint_Btn()
	{
		GameObject.Find ("Hint_Sound").GetComponent<AudioSource> ().Play ();
		// Slides the hint screen to x 0. Hint_Btn_X sends it back out to x -10.
		iTween.MoveTo(GameObject.Find("Hint_Screen"),iTween.Hash("x",0f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
	}
	void Hint_Btn_X()
	{
		GameObject.Find ("BtnClick").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(GameObject.Find("Hint_Screen"),iTween.Hash("x",-10f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
	}


	void Next_Btn_Fun()
	{
		GameObject.Find ("BtnClick").GetComponent<AudioSource> ().Play ();
		// The stored level is only ever raised to 4, never lowered, so progress saved beyond 4 is
		// kept.
		if(PlayerPrefs.GetInt("Level")<4)
		{
			PlayerPrefs.SetInt("Level",4);
		}


		// Loads the scene at build index 1 rather than by name.
		Application.LoadLevel(1);
	}

	void RePlay_Btn_Fun()
	{
		// Plays the same stars and completion sound as a win before reloading.
		GameObject.Find("Stars_P_1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Scene_Compl_Sound").GetComponent<AudioSource>().Play();
		// The coroutine is started by its string name, so renaming Replay_Load without updating
		// this string stops the reload.
		StartCoroutine("Replay_Load");
	}

	
	IEnumerator Replay_Load()
	{
		// The 0.5 s wait gives the effects a moment to start before Scene4 reloads and resets this
		// class through Start.
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Scene4");
		
	}
}
