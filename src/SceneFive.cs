/*
 * Runs one timed level: Start clears the twenty b_isObj flags in GameManager, turns off the twenty
 * L_Obj colliders, starts a 75-second countdown and begins waiting for an ad. Each frame, Update
 * first checks whether all twenty flags are true. If they are, it stops the timer and brings in
 * the completion pop-up and buttons; otherwise it counts the timer down and, at zero, shows the
 * time-out screen and locks the level. Boject_Selected is the only place that turns an L_Obj
 * collider back on, one object per call. The other methods scroll the S_Obj row, open and close
 * the hint screen, and load other scenes, mostly after a half-second pause.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;

public class SceneFive : MonoBehaviour
{	
	void Start ()
	{
		// Raises the star particle renderer's sorting order to 25 so the stars draw above sprites
		// with a lower order when they play on completion or on the replay and home buttons.
		GameObject.Find("Stars_P_1").GetComponent<Renderer>().sortingOrder = 25;
		// The countdown in seconds; Update subtracts Time.deltaTime from it only while
		// b_isTime_Start is true, so both values are set together here.
		GameManager.Instance.f_isTimer = 75f;
		GameManager.Instance.b_isTime_Start = true;
		// Slides the clock on screen; the time-out path later moves it to x -8 at the same y.
		iTween.MoveTo(GameObject.Find("Clock"),iTween.Hash("x",-4.17f,"y",-1.846305f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
		
		// The flags live on the shared GameManager instance, so they are reset here before play;
		// Update's completion check needs all twenty to be true at once.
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
		GameManager.Instance.b_isObj_15 = false;
		GameManager.Instance.b_isObj_16 = false;
		GameManager.Instance.b_isObj_17 = false;
		GameManager.Instance.b_isObj_18 = false;
		GameManager.Instance.b_isObj_19 = false;
		GameManager.Instance.b_isObj_20 = false;
		
		// Every L_Obj collider starts off and is only turned back on one at a time by
		// Boject_Selected, after its matching S_Obj entry has been chosen.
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
		GameObject.Find("L_Obj_15").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("L_Obj_16").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("L_Obj_17").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("L_Obj_18").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("L_Obj_19").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("L_Obj_20").GetComponent<BoxCollider>().enabled = false;
		
		// Of the four Level buttons, only Level_1 is left enabled.
		GameObject.Find("Level_1").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Level_2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Level_3").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Level_4").GetComponent<tk2dButton>().enabled = false;

		
		// The second argument is Unity Ads' test-mode switch, passed as false.
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		// Runs as a coroutine so that Start can return while the ad service gets ready.
		StartCoroutine(ShowAdWhenReady());
	}
	
	/// <summary>
	/// Checks isReady once per frame by yielding null and calls Show a single time after it first
	/// returns true. The loop only ends that way or when this object is destroyed with its scene.
	/// </summary>
	IEnumerator ShowAdWhenReady()
	{
		while (!Advertisement.isReady())
			yield return null;
		
		Advertisement.Show();
	}
	
	void Update ()
	{
		// GetKey is true on every frame the key is held, so Scene1 is requested on each of those
		// frames.
		if(Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel("Scene1");
		}
		
		// All twenty flags are required. A single false flag sends the frame straight on to the
		// timer code below.
		if( 
			GameManager.Instance.b_isObj_1 && GameManager.Instance.b_isObj_2 && GameManager.Instance.b_isObj_3 && GameManager.Instance.b_isObj_4 && GameManager.Instance.b_isObj_5 
			&& GameManager.Instance.b_isObj_6 && GameManager.Instance.b_isObj_7 && GameManager.Instance.b_isObj_8 && GameManager.Instance.b_isObj_9 && GameManager.Instance.b_isObj_10 
			&& GameManager.Instance.b_isObj_11 && GameManager.Instance.b_isObj_12 && GameManager.Instance.b_isObj_13 && GameManager.Instance.b_isObj_14 && GameManager.Instance.b_isObj_15
			&& GameManager.Instance.b_isObj_16 && GameManager.Instance.b_isObj_17 && GameManager.Instance.b_isObj_18 && GameManager.Instance.b_isObj_19 && GameManager.Instance.b_isObj_20
		  )
		{
			// Turning the timer off first keeps the time-out branch below from running in this
			// frame or any later one.
			GameManager.Instance.b_isTime_Start = false;
			// The tweens are staged by delay: the Next button and the princess move at once, the
			// pop-up grows after 1 second, and the replay and home buttons arrive after 2 seconds.
			iTween.MoveTo(GameObject.Find("Next_Btn"),iTween.Hash("x",4.27f,"y",-0.76f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			
			iTween.MoveTo(GameObject.Find("Princes"),iTween.Hash("x",-3.5f,"y",-0.8f,"time",0.5f,"easetype",iTween.EaseType.linear));
			
			// Scales the pop-up to full size starting 1 second after completion.
			iTween.ScaleTo(GameObject.Find("Pop_up"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f,"easetype",iTween.EaseType.linear,"delay",1f));
			
			iTween.MoveTo(GameObject.Find("RePlay_Btn_S"),iTween.Hash("x",-0.5f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce,"delay",2f));
			iTween.MoveTo(GameObject.Find("Home_Btn"),iTween.Hash("x",0.5f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce,"delay",2f));
			// The same particles and sound are played again by the replay and home buttons before
			// they load a scene.
			GameObject.Find("Stars_P_1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Scene_Compl_Sound").GetComponent<AudioSource>().Play();
			
			// Clearing the flags straight after completion makes the branch fire once, rather than
			// restarting the tweens, particles and sound on every frame while they stay true.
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
			GameManager.Instance.b_isObj_15 = false;
			GameManager.Instance.b_isObj_16 = false;
			GameManager.Instance.b_isObj_17 = false;
			GameManager.Instance.b_isObj_18 = false;
			GameManager.Instance.b_isObj_19 = false;
			GameManager.Instance.b_isObj_20 = false;
			
			Debug.Log("Next Btn Call");
		}
		
		
		
		
		
		// The countdown only runs while b_isTime_Start is true. Completion and time-out both set
		// it to false, so whichever happens first freezes the timer.
		if(GameManager.Instance.b_isTime_Start)
		{
			GameManager.Instance.f_isTimer -= Time.deltaTime;
			// Refreshes the label after each subtraction, showing the time rounded up.
			DisplayTime();
			// The cast truncates toward zero, so this fires as soon as the remaining time drops
			// below 1. For example, at 0.95 DisplayTime shows "1" and then (int)0.95 is 0, so this
			// branch runs in the same frame.
			if((int)GameManager.Instance.f_isTimer == 0)
			{
				// Overwrites the "1" that DisplayTime has just written.
				GameObject.Find("Timer_Mash").GetComponent<tk2dTextMesh>().text="0";
				// Stopping the timer here makes every later step in this block run once per round.
				GameManager.Instance.b_isTime_Start = false;
				GameObject.Find("Time_Out").GetComponent<AudioSource>().Play();
				iTween.MoveTo(GameObject.Find("Trans_Obj"),iTween.Hash("x",0f,"y",0f,"time",0.1f,"easetype",iTween.EaseType.linear));
				iTween.MoveTo(GameObject.Find("RePlay_Btn"),iTween.Hash("x",0f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
				// With a pingPong loop the replay button keeps pulsing between its current scale
				// and 0.95 until its scene is left.
				iTween.ScaleTo(GameObject.Find("RePlay_Btn"),iTween.Hash("scale",new Vector3(0.95f,0.95f,0.95f),"speed",2.0f,"looptype",iTween.LoopType.pingPong));
				// Moves the clock, the Next button and the Hint button off screen, the clock to x
				// -8 and the two buttons to x 6.
				iTween.MoveTo(GameObject.Find("Clock"),iTween.Hash("x",-8f,"y",-1.846305f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
				iTween.MoveTo(GameObject.Find("Next_Btn"),iTween.Hash("x",6f,"y",-0.76f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
				iTween.MoveTo(GameObject.Find("Hint_Btn"),iTween.Hash("x",6f,"y",-0.76f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
				
				// Turns off any L_Obj colliders that Boject_Selected turned on during play.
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
				GameObject.Find("L_Obj_15").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("L_Obj_16").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("L_Obj_17").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("L_Obj_18").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("L_Obj_19").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("L_Obj_20").GetComponent<BoxCollider>().enabled = false;
				
				// Turns off the S_Obj buttons as well, so no later selection can turn a collider
				// back on after time-out.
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
				GameObject.Find("S_Obj_15").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("S_Obj_16").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("S_Obj_17").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("S_Obj_18").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("S_Obj_19").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("S_Obj_20").GetComponent<tk2dButton>().enabled = false;
	
				// Turns off the Next_Text and Hint_Text colliders along with the buttons that were
				// moved off screen.
				GameObject.Find("Next_Text").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Hint_Text").GetComponent<BoxCollider>().enabled = false; 
				
				// Removes the Drag_Level_4 component from each L_Obj, so whatever it adds to those
				// objects ends for the rest of the round. Unity carries out Destroy at the end of
				// the current frame.
				Destroy(GameObject.Find("L_Obj_1").GetComponent<Drag_Level_4>());
				Destroy(GameObject.Find("L_Obj_2").GetComponent<Drag_Level_4>());
				Destroy(GameObject.Find("L_Obj_3").GetComponent<Drag_Level_4>());
				Destroy(GameObject.Find("L_Obj_4").GetComponent<Drag_Level_4>());
				Destroy(GameObject.Find("L_Obj_5").GetComponent<Drag_Level_4>());
				Destroy(GameObject.Find("L_Obj_6").GetComponent<Drag_Level_4>());
				Destroy(GameObject.Find("L_Obj_7").GetComponent<Drag_Level_4>());
				Destroy(GameObject.Find("L_Obj_8").GetComponent<Drag_Level_4>());
				Destroy(GameObject.Find("L_Obj_9").GetComponent<Drag_Level_4>());
				Destroy(GameObject.Find("L_Obj_10").GetComponent<Drag_Level_4>());
				Destroy(GameObject.Find("L_Obj_11").GetComponent<Drag_Level_4>());
				Destroy(GameObject.Find("L_Obj_12").GetComponent<Drag_Level_4>());
				Destroy(GameObject.Find("L_Obj_13").GetComponent<Drag_Level_4>());
				Destroy(GameObject.Find("L_Obj_14").GetComponent<Drag_Level_4>());
				Destroy(GameObject.Find("L_Obj_15").GetComponent<Drag_Level_4>());
				Destroy(GameObject.Find("L_Obj_16").GetComponent<Drag_Level_4>());
				Destroy(GameObject.Find("L_Obj_17").GetComponent<Drag_Level_4>());
				Destroy(GameObject.Find("L_Obj_18").GetComponent<Drag_Level_4>());
				Destroy(GameObject.Find("L_Obj_19").GetComponent<Drag_Level_4>());
				Destroy(GameObject.Find("L_Obj_20").GetComponent<Drag_Level_4>());
			}
		}
	}
	
	/// <summary>
	/// Rounds up so that a fraction of a second still counts as a whole one: 74.3 seconds shows
	/// "75" and 0.2 would show "1".
	/// </summary>
	void DisplayTime()
	{
		GameObject.Find("Timer_Mash").GetComponent<tk2dTextMesh>().text = Mathf.CeilToInt(GameManager.Instance.f_isTimer).ToString();
	}
	
	
	
	/// <summary>
	/// Moves the S_Obj row one slot of 1.75 units to the right, unless that would take it past x
	/// -3.5.
	/// </summary>
	void LeftButton()
	{
		GameObject.Find("BtnClick").GetComponent<AudioSource>().Play();
		// Logs Scene_5's x position, which plays no part in the bound check below.
		Debug.Log(GameObject.Find("Scene_5").transform.position.x);
		// The bound is strict, so a row at exactly -3.5 does not move, while one at -5.25 moves to
		// -3.5.
		if(GameObject.Find("S_Obj_Parent").transform.position.x < -3.5f)
		{
			// A time of 0 makes iTween place the row at its new x with no visible glide.
			iTween.MoveTo(GameObject.Find("S_Obj_Parent"),iTween.Hash("x",GameObject.Find("S_Obj_Parent").transform.position.x+1.75f,"time",0f,"easetype",iTween.EaseType.linear));
		}
	}
	
	/// <summary>
	/// Moves the row one 1.75-unit slot to the left, unless it has already reached x -29.75.
	/// </summary>
	void RightButton()
	{
		GameObject.Find("BtnClick").GetComponent<AudioSource>().Play();
		Debug.Log(GameObject.Find("Scene_5").transform.position.x);
		// -3.5 and -29.75 are 26.25 units apart, which is 15 steps of 1.75. So a row starting at
		// -3.5 can be stepped left 15 times before this check stops it, if the float positions
		// stay exact.
		if(GameObject.Find("S_Obj_Parent").transform.position.x > -29.75f)
		{
			iTween.MoveTo(GameObject.Find("S_Obj_Parent"),iTween.Hash("x",GameObject.Find("S_Obj_Parent").transform.position.x-1.75f,"time",0f,"easetype",iTween.EaseType.linear));
		}
	}
	
	/// <summary>
	/// Stores the chosen index in GameManager, then swaps that index's L_Obj sprite and turns on
	/// its collider. An index outside 1 to 20 still plays the click and is stored, but changes no
	/// object.
	/// </summary>
	void Boject_Selected(int select)
	{
		GameObject.Find("BtnClick").GetComponent<AudioSource>().Play();
		GameManager.Instance.i_isObj_Selected = select;
		// Each index N matches L_Obj_N and a sprite name looked up in that sprite's own
		// collection; the chain ends at the first match.
		if(GameManager.Instance.i_isObj_Selected==1)
		{
			// The sprite id is looked up by name in the collection the sprite already uses, so the
			// named sprite has to be in that collection.
			GameObject.Find("L_Obj_1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Almari_L_O"));
			GameObject.Find("L_Obj_1").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected==2)
		{
			GameObject.Find("L_Obj_2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Bed_L_O"));	
			GameObject.Find("L_Obj_2").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected==3)
		{
			GameObject.Find("L_Obj_3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Side-table_L_O"));	
			GameObject.Find("L_Obj_3").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected==4)
		{
			GameObject.Find("L_Obj_4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Almari-2_L"));	
			GameObject.Find("L_Obj_4").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected==5)
		{
			GameObject.Find("L_Obj_5").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Window_L_O"));	
			GameObject.Find("L_Obj_5").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected==6)
		{
			GameObject.Find("L_Obj_6").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_6").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Mat_L"));	
			GameObject.Find("L_Obj_6").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected==7)
		{
			GameObject.Find("L_Obj_7").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_7").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Table_L"));	
			GameObject.Find("L_Obj_7").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected==8)
		{
			GameObject.Find("L_Obj_8").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_8").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Chair_L"));	
			GameObject.Find("L_Obj_8").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected==9)
		{
			GameObject.Find("L_Obj_9").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_9").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Wall-hang_L"));	
			GameObject.Find("L_Obj_9").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected==10)
		{
			GameObject.Find("L_Obj_10").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_10").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Plant_L"));	
			GameObject.Find("L_Obj_10").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected==11)
		{
			GameObject.Find("L_Obj_11").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_11").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Bhuky2_L"));	
			GameObject.Find("L_Obj_11").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected==12)
		{
			GameObject.Find("L_Obj_12").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_12").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Gifts_L"));	
			GameObject.Find("L_Obj_12").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected==13)
		{
			GameObject.Find("L_Obj_13").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_13").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Lamp_L"));	
			GameObject.Find("L_Obj_13").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected==14)
		{
			GameObject.Find("L_Obj_14").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_14").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Bhokey-1_L"));	
			GameObject.Find("L_Obj_14").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected==15)
		{
			GameObject.Find("L_Obj_15").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_15").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Rack_L"));	
			GameObject.Find("L_Obj_15").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected==16)
		{
			GameObject.Find("L_Obj_16").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_16").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("T,bear_L"));	
			GameObject.Find("L_Obj_16").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected==17)
		{
			GameObject.Find("L_Obj_17").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_17").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Horse_L"));	
			GameObject.Find("L_Obj_17").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected==18)
		{
			GameObject.Find("L_Obj_18").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_18").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Gift_L"));	
			GameObject.Find("L_Obj_18").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected==19)
		{
			GameObject.Find("L_Obj_19").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_19").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Hen_L"));	
			GameObject.Find("L_Obj_19").GetComponent<BoxCollider>().enabled = true;
		}
		else if(GameManager.Instance.i_isObj_Selected==20)
		{
			GameObject.Find("L_Obj_20").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("L_Obj_20").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Doll_L"));	
			GameObject.Find("L_Obj_20").GetComponent<BoxCollider>().enabled = true;
		}
	}
	
	/// <summary>
	/// Plays the hint sound and slides Hint_Screen to x 0 with an elastic ease; Hint_Btn_X moves it
	/// back to x -10.
	/// </summary>
	void Hint_Btn()
	{
		GameObject.Find("Hint_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Hint_Screen"),iTween.Hash("x",0f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
	}
	
	/// <summary>
	/// Keeps the y of Hint_Screen as it is, since only x is given, so opening and closing move the
	/// screen along one horizontal line.
	/// </summary>
	void Hint_Btn_X()
	{
		GameObject.Find("BtnClick").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Hint_Screen"),iTween.Hash("x",-10f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
	}
	
	
	
	/// <summary>
	/// Loads the scene at build index 1 right away, with no delay, unlike the replay and home
	/// buttons.
	/// </summary>
	void Next_Btn_Fun()
	{
		GameObject.Find("BtnClick").GetComponent<AudioSource>().Play();
		Application.LoadLevel(1);
	}
	
	/// <summary>
	/// Plays the stars and the completion sound, then loads Scene5 half a second later through a
	/// coroutine. The coroutine is started by its name as a string, so renaming Replay_Load means
	/// changing that string too.
	/// </summary>
	void RePlay_Btn_Fun()
	{
		GameObject.Find("Stars_P_1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Scene_Compl_Sound").GetComponent<AudioSource>().Play();
		StartCoroutine("Replay_Load");
	}
	
	IEnumerator Replay_Load()
	{
		// The half-second wait gives the particles and sound a moment to play before the scene
		// change removes them.
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Scene5");
	}
	
	/// <summary>
	/// Follows the same pattern as RePlay_Btn_Fun, but the coroutine loads MainMenu.
	/// </summary>
	void Home_Btn_Fun()
	{
		GameObject.Find("Stars_P_1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Scene_Compl_Sound").GetComponent<AudioSource>().Play();
		// Started by name like the others, so the string has to match Home_Scene_Load exactly.
		StartCoroutine("Home_Scene_Load");
	}
	
	IEnumerator Home_Scene_Load()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("MainMenu");
	}
	
	/// <summary>
	/// Does the same as RePlay_Btn_Fun through its own coroutine, Replay_F_Load, which also loads
	/// Scene5 after 0.5 seconds.
	/// </summary>
	void RePlay_Btn_F_Fun()
	{
		GameObject.Find("Stars_P_1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Scene_Compl_Sound").GetComponent<AudioSource>().Play();
		StartCoroutine("Replay_F_Load");
	}
	
	/// <summary>
	/// Identical to Replay_Load: one wait of 0.5 seconds, then Scene5 is loaded by name.
	/// </summary>
	IEnumerator Replay_F_Load()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Scene5");
	}
}
