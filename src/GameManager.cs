/*
 * Holds game-wide state, namely placement flags, selections, timer values and a counter, in a
 * single lazily created instance reached through Instance. The private constructor leaves that
 * property as the only way to get one.
 */
using UnityEngine;

public class GameManager {
	//SingleTone GameManager
	private static GameManager instance;
	public float TimerObject = 60f;
	public bool check;
	public bool b_isObj_1;
	public bool b_isObj_2;
	public bool b_isObj_3;
	public bool b_isObj_4;
	public bool b_isObj_5;
	public bool b_isObj_6;
	public bool b_isObj_7;
	public bool b_isObj_8;
	public bool b_isObj_9;
	public bool b_isObj_10;
	public bool b_isObj_11;
	public bool b_isObj_12;
	public bool b_isObj_13;
	public bool b_isObj_14;
	public bool b_isObj_15;
	public bool b_isObj_16;
	public bool b_isObj_17;
	public bool b_isObj_18;
	public bool b_isObj_19;
	public bool b_isObj_20;
	public bool b_isObj_21;
	public bool b_isObj_22;
	public int i_isLevel_Selected;
	public int i_isObj_Selected;
	public float f_isTimer;
	public bool b_isTime_Start;
	public bool isAdReady;
	public int Counter;
	private GameManager() { } 
	
	//Create Single Tone I
	public static GameManager Instance
	{
		get 
		{
			// The first read creates the instance, and every later read returns that same object,
			// so all callers share its fields.
			if (instance == null) 
			{
				instance = new GameManager ();
			}
			return instance;
		}
	}
}
