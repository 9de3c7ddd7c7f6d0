/*
 * Checks the game's scenes end to end: commands in the console host's syntax alternate with
 * assertions on objects, saved levels, timers, played sounds and log lines. Delays are counted in
 * the host's 1/30-second frames, so each pair of waits is chosen to land just before and just
 * after a scripted moment. Place selects a piece on the tray and drags it to that piece's point in
 * the drops table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Play
{
	// A point inside each piece's target box, in piece order, for each level scene.
	static readonly Dictionary<string, string[]> drops = new Dictionary<string, string[]>
	{
		["Scene2"] = "-3.675 0,2.5 -0.435,0.035 0.235,-1.59 -0.1,3.05 1.85".Split(','),
		["Scene3"] = "-2.915 0.17,2.5 -0.435,0.375 0.34,-0.97 0.33,3.355 1.45,-0.95 -1.395,-0.95 -1.395,1.56 -1.3,1.59 1.585,-4.28 -0.62".Split(','),
		["Scene4"] = ("3.735 0.125,-1.705 -0.34,0.5 0.405,2.065 0.225,-2.18 1.275,-0.33 -1.84,-0.36 -1.28,2.21 -1.33,-4.015 1.4," +
			"-4.23 -0.65,-0.345 -0.47,-0.345 -0.47,0.39 1.335,-0.345 -0.47").Split(','),
		["Scene5"] = ("3.75 0.125,1.3 0,0.1 0.245,-4 -0.365,-2.325 1.39,0 -1.865,-0.105 -1.355,2.1 -1.25,-4.015 1.4,-1.22 0," +
			"-0.05 -0.6,-0.05 -0.6,0 1.15,0 1.15,1.65 1.67,1.65 1.67,1.65 1.67,-0.05 -0.6,1.65 1.67,1.65 1.67").Split(','),
	};

	static void Place(string scene, int piece)
	{
		// drops is indexed from zero, so piece 1 uses the first point of its scene.
		Run("click S_Obj_" + piece, "drag L_Obj_" + piece + " " + drops[scene][piece - 1]);
	}

	[Fact]
	public void StartKeepsTheAdvertObjectThroughSceneLoads()
	{
		Assert.Equal(0, Application.loadedLevel);
		var bgSound = Find("BgSound");
		Run("load Scene1", "load Scene2", "load 3");
		Assert.Same(bgSound, Find("BgSound"));
		Assert.NotNull(bgSound.GetComponent<BgSoundScript>());
	}

	[Fact]
	public void AdvertCountdownLoadsAnInterstitialThatChoosingAStageShows()
	{
		// 59.5 s leaves the interstitial unloaded and 0.6 s more loads it, so the countdown ends
		// between the two.
		Run("load Scene1", "wait 59.5");
		Assert.False(GameManager.Instance.isAdReady);
		Run("wait 0.6");
		Assert.True(GameManager.Instance.isAdReady);
		Assert.Contains("AdMob interstitial loaded", log.ToString());
		Run("wait 5");
		// While an advert is ready the timer stays at 60; showing it on the stage click clears
		// isAdReady, and one second later the timer reads 59.
		Assert.Equal(60f, GameManager.Instance.TimerObject);
		Run("click Level_1");
		Assert.Contains("AdMob interstitial shown", log.ToString());
		Assert.False(GameManager.Instance.isAdReady);
		Run("wait 1");
		Assert.Equal(59f, GameManager.Instance.TimerObject, 1);
	}

	[Fact]
	public void StageButtonsUnlockWithTheSavedLevel()
	{
		// Locked buttons do nothing: 2.5 s is past the two-second loading delay checked in the
		// next test, yet the menu is still loaded.
		Run("load Scene1", "click Level_2", "click Level_3", "click Level_4", "wait 2.5");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(new[] { true, false, false, false }, new[] { 1, 2, 3, 4 }.Select(i => ButtonOn("Level_" + i)));
		PlayerPrefs.SetInt("Level", 3);
		Run("load Scene1", "wait 0.1");
		Assert.Equal(new[] { true, true, true, false }, new[] { 1, 2, 3, 4 }.Select(i => ButtonOn("Level_" + i)));
		Assert.Null(Find("Lock_2"));
		Assert.Null(Find("Lock_3"));
		Assert.NotNull(Find("Lock_4"));
		PlayerPrefs.SetInt("Level", 4);
		Run("load Scene1", "wait 0.1");
		Assert.True(ButtonOn("Level_4"));
		Assert.Null(Find("Lock_4"));
	}

	[Theory]
	[InlineData("Level_1", 2)]
	[InlineData("Level_2", 3)]
	[InlineData("Level_3", 4)]
	[InlineData("Level_4", 5)]
	public void ChoosingAStageLoadsItTwoSecondsLater(string button, int scene)
	{
		// A saved Level 4 unlocks all four buttons, and the timer set to 30 shows that choosing a
		// stage resets it to 60.
		PlayerPrefs.SetInt("Level", 4);
		Run("load Scene1", "wait 0.1");
		GameManager.Instance.TimerObject = 30;
		Run("click " + button);
		Assert.Equal(1, StarsPlayed());
		Assert.Equal(1, Played("Scene_Compl_Sound"));
		Assert.Equal(1, Played("BtnClick"));
		Assert.Equal(60f, GameManager.Instance.TimerObject, 0);
		// 1.9 s after the click the menu is still loaded, 2.1 s after it the chosen stage is;
		// Level_1 opens build index 2.
		Run("wait 1.9");
		Assert.Equal(1, Application.loadedLevel);
		Run("wait 0.2");
		Assert.Equal(scene, Application.loadedLevel);
	}

	[Theory]
	[InlineData("Scene2", "20", null)]
	[InlineData("Scene3", "50", "Chartboost interstitial shown")]
	[InlineData("Scene4", "60", null)]
	[InlineData("Scene5", "75", "Unity Ads: advert shown")]
	public void LevelStartArmsTheTimerAndLocksThePieces(string scene, string seconds, string advert)
	{
		// Every public GameManager field whose name starts with b_isObj_ is set first, so the
		// level start can be seen clearing them.
		foreach (var flag in typeof(GameManager).GetFields().Where(f => f.Name.StartsWith("b_isObj_")))
			flag.SetValue(GameManager.Instance, true);
		// 0.6 s lets the clock's tween finish at x -4.17; each scene arms its own limit, from 20 s
		// for Scene2 to 75 s for Scene5.
		Run("load " + scene, "wait 0.6");
		Assert.True(GameManager.Instance.b_isTime_Start);
		Assert.Equal(seconds, Clock());
		AssertAt("Clock", -4.17f, -1.846305f);
		AssertAt("Next_Btn", 6f, -0.76f);
		Assert.All(Pieces(), piece => Assert.False(Flag(int.Parse(piece.Substring(6)))));
		Assert.All(Pieces(), piece => Assert.False(ColliderOn(piece)));
		Assert.Equal(new[] { true, false, false, false }, new[] { 1, 2, 3, 4 }.Select(i => ButtonOn("Level_" + i)));
		if (advert != null)
			Assert.Contains(advert, log.ToString());
	}

	[Fact]
	public void PickingFromTheTrayMakesAPieceDraggable()
	{
		// Before selection the drag is ignored and the piece stays where the scene built it: x =
		// -5 + 0.5 × 1 = -4.5, y = -3.
		Run("load Scene2", "wait 0.1", "drag L_Obj_1 -3.5 0.1");
		AssertAt("L_Obj_1", -4.5f, -3f);
		Assert.False(Flag(1));
		// Selecting from the tray plays the click, shows the piece's sprite and enables its
		// collider, after which dragging to (0, -2) moves it there.
		Run("click S_Obj_1");
		Assert.Equal(1, Played("BtnClick"));
		Assert.Equal("Almari_L", Find("L_Obj_1").GetComponent<tk2dSprite>().CurrentSpriteName);
		Assert.True(ColliderOn("L_Obj_1"));
		Run("drag L_Obj_1 0 -2");
		AssertAt("L_Obj_1", 0f, -2f);
	}

	[Fact]
	public void ATrayNumberWithNoPieceChangesNothingElse()
	{
		Run("load Scene2", "wait 0.1");
		// Scene2 has five pieces and no S_Obj_6 button, so the message is sent straight to the
		// level object.
		Find("Scene_2").SendMessage("Boject_Selected", 6);
		Assert.Equal(6, GameManager.Instance.i_isObj_Selected);
		Assert.Equal(1, Played("BtnClick"));
		Assert.All(Pieces(), piece => Assert.False(ColliderOn(piece)));
		Assert.All(Pieces(), piece => Assert.Equal("Blank", Find(piece).GetComponent<tk2dSprite>().CurrentSpriteName));
	}

	[Fact]
	public void ADraggedPieceSnapsInsideItsBoxAndStaysElsewhere()
	{
		Run("load Scene2", "wait 0.1", "click S_Obj_1");
		var events = new List<string>();
		var drag = Find("L_Obj_1").GetComponent<Drag_Level_1>();
		drag.ActionDownEvent += () => events.Add("down " + Cursor.visible);
		drag.ActionMoveEvent += () => events.Add("move " + Cursor.visible);
		drag.ActionUpEvent += () => events.Add("up " + Cursor.visible);
		Run("drag L_Obj_1 0 -3");
		Assert.Equal(new[] { "down False", "move False", "up True" }, events);
		AssertAt("L_Obj_1", 0f, -3f);
		Assert.False(Flag(1));
		// A drop inside piece 1's box snaps it: after 0.35 s its drag script is gone but the move
		// is still running, and 0.1 s later it rests at (-3.75, 0.2).
		Run("drag L_Obj_1 -3.5 0.1", "wait 0.35");
		Assert.True(Flag(1));
		Assert.Equal(1, Played("Obj_Place_Sound"));
		Assert.Null(Find("L_Obj_1").GetComponent<Drag_Level_1>());
		Assert.NotEqual(-3.75f, Find("L_Obj_1").transform.position.x);
		Run("wait 0.1");
		AssertAt("L_Obj_1", -3.75f, 0.2f);
	}

	[Theory]
	[InlineData("Scene4", 1, 3.816276f, 0.2021432f)]
	[InlineData("Scene5", 15, 1.8f, 1.6f)]
	public void APieceThatSnapsWhileHeldEndsItsDrag(string scene, int piece, float x, float y)
	{
		Run("load " + scene, "wait 0.1", "click S_Obj_" + piece);
		// Each piece carries a single script, its level's drag script, so the type and its
		// ActionUpEvent are found by reflection for either scene.
		var drag = Find("L_Obj_" + piece).GetComponents<MonoBehaviour>().Single();
		int ups = 0;
		drag.GetType().GetEvent("ActionUpEvent").AddEventHandler(drag, (Action)(() => ups++));
		// Though the piece snaps while still held, the up event must fire once and the cursor be
		// visible again afterwards.
		Run("drag L_Obj_" + piece + " " + drops[scene][piece - 1], "wait 0.5");
		Assert.True(Cursor.visible);
		Assert.Equal(1, ups);
		Assert.True(Flag(piece));
		AssertAt("L_Obj_" + piece, x, y);
	}

	[Theory]
	[InlineData("Scene2", 2, 1.5f, -0.435f)]
	[InlineData("Scene3", 9, 2f, 1.585f)]
	[InlineData("Scene4", 1, 3.735f, 1.5f)]
	[InlineData("Scene5", 1, 4.5f, 0.125f)]
	public void APieceOnItsBoxEdgeIsNotPlaced(string scene, int piece, float x, float y)
	{
		// Each point lies on an edge of the piece's box, which counts as outside; invariant
		// formatting keeps the decimal points the host parses.
		Run("load " + scene, "wait 0.1", "click S_Obj_" + piece, FormattableString.Invariant($"drag L_Obj_{piece} {x} {y}"));
		Assert.False(Flag(piece));
		Assert.Equal(0, Played("Obj_Place_Sound"));
		AssertAt("L_Obj_" + piece, x, y);
	}

	[Theory]
	[InlineData("Scene2")]
	[InlineData("Scene3")]
	[InlineData("Scene4")]
	[InlineData("Scene5")]
	public void PlacingEveryPieceFinishesTheLevelOnce(string scene)
	{
		Run("load " + scene, "wait 0.1");
		// Each scene's list holds as many points as it has pieces, 5, 10, 14 and 20; each point
		// only has to lie inside that piece's own box, so some repeat.
		for (int piece = 1; piece <= drops[scene].Length; piece++)
			Place(scene, piece);
		Assert.False(GameManager.Instance.b_isTime_Start);
		Assert.Equal(drops[scene].Length, Played("Obj_Place_Sound"));
		// 0.8 s after the last piece Next_Btn has moved to x 4.27 and Princes to -3.5, while
		// Pop_up is still at scale 0; 1.7 s more opens it to 1.
		Run("wait 0.8");
		AssertAt("Next_Btn", 4.27f, -0.76f);
		AssertAt("Princes", -3.5f, -0.8f);
		Assert.Equal(0f, Find("Pop_up").transform.localScale.x);
		Run("wait 0.7", "wait 1");
		Assert.Equal(1f, Find("Pop_up").transform.localScale.x);
		Assert.Equal(1, StarsPlayed());
		Assert.Equal(1, Played("Scene_Compl_Sound"));
		Assert.Equal(0, Played("Time_Out"));
		if (scene == "Scene5")
		{
			AssertAt("RePlay_Btn_S", -0.5f, 0f);
			AssertAt("Home_Btn", 0.5f, 0f);
		}
	}

	[Theory]
	[InlineData("Scene2", 20)]
	[InlineData("Scene3", 50)]
	[InlineData("Scene4", 60)]
	[InlineData("Scene5", 75)]
	public void TimeOutLocksTheRoomAfterSomePiecesArePlaced(string scene, int seconds)
	{
		Run("load " + scene, "wait 0.1");
		Assert.Equal(seconds.ToString(), Clock());
		Place(scene, 1);
		// For Scene2, 20 - 1.3 = 18.7 s after selecting piece 2 the clock still shows 2, and 0.1 s
		// more runs it out.
		Run("click S_Obj_2", FormattableString.Invariant($"wait {seconds - 1.3f}"));
		Assert.Equal("2", Clock());
		Assert.True(GameManager.Instance.b_isTime_Start);
		Run("wait 0.1");
		Assert.Equal("0", Clock());
		Assert.False(GameManager.Instance.b_isTime_Start);
		Assert.Equal(1, Played("Time_Out"));
		Run("wait 0.6");
		AssertAt("Trans_Obj", 0f, 0f);
		AssertAt("RePlay_Btn", 0f, 0f);
		Assert.Equal(-8f, Find("Clock").transform.position.x);
		Assert.Equal(6f, Find("Next_Btn").transform.position.x);
		Assert.Equal(6f, Find("Hint_Btn").transform.position.x);
		// wait 0 runs exactly one frame, so these are four consecutive scales of the pulsing
		// replay button, all within 0.95 to 1 and not all equal.
		var pulse = Enumerable.Range(0, 4).Select(i => { Run("wait 0"); return Find("RePlay_Btn").transform.localScale.x; }).ToList();
		Assert.All(pulse, s => Assert.InRange(s, 0.95f, 1f));
		Assert.True(pulse.Distinct().Count() > 1);
		Assert.All(Pieces(), piece => Assert.False(ColliderOn(piece)));
		Assert.All(Pieces(), piece => Assert.Empty(Find(piece).GetComponents<MonoBehaviour>()));
		// Substring(5) keeps the underscore and number, so L_Obj_3 maps to the tray button
		// S_Obj_3.
		Assert.All(Pieces(), piece => Assert.False(ButtonOn("S_Obj" + piece.Substring(5))));
		Assert.False(ColliderOn("Next_Text"));
		Assert.False(ColliderOn("Hint_Text"));
		// After the time-out a placement does nothing: piece 2 stays unflagged and the place sound
		// count stays at 1.
		Place(scene, 2);
		Assert.False(Flag(2));
		Assert.Equal(1, Played("Obj_Place_Sound"));
	}

	[Theory]
	[InlineData("Scene2")]
	[InlineData("Scene3")]
	[InlineData("Scene4")]
	[InlineData("Scene5")]
	public void HintScreenSlidesInAndOut(string scene)
	{
		Run("load " + scene, "wait 0.1", "click Hint_Text", "wait 0.5");
		Assert.Equal(0f, Find("Hint_Screen").transform.position.x);
		Assert.Equal(1, Played("Hint_Sound"));
		Run("click Hint_Btn_X", "wait 0.5");
		Assert.Equal(-10f, Find("Hint_Screen").transform.position.x);
		Assert.Equal(1, Played("BtnClick"));
	}

	[Theory]
	[InlineData("Scene3", -12.25f)]
	[InlineData("Scene4", -19.25f)]
	[InlineData("Scene5", -29.75f)]
	public void TrayScrollsInStepsWithinItsBounds(string scene, float last)
	{
		Run("load " + scene, "wait 0.1", "click LeftButton");
		Assert.Equal(-3.5f, Find("S_Obj_Parent").transform.position.x);
		Run("click RightButton");
		Assert.Equal(-5.25f, Find("S_Obj_Parent").transform.position.x);
		while (Find("S_Obj_Parent").transform.position.x > last)
			Run("click RightButton");
		Run("click RightButton");
		Assert.Equal(last, Find("S_Obj_Parent").transform.position.x);
		Run("click LeftButton");
		Assert.Equal(last + 1.75f, Find("S_Obj_Parent").transform.position.x);
		// LeftButton at the start and the extra RightButton at the last stop move nothing but
		// still play the sound: for Scene3, 1 + 5 + 1 + 1 = 8 clicks, and (-3.5 + 12.25) / 1.75 +
		// 3 = 8.
		Assert.Equal((int)((-3.5f - last) / 1.75f) + 3, Played("BtnClick"));
	}

	[Theory]
	[InlineData("Scene2", 0, 2)]
	[InlineData("Scene3", 0, 3)]
	[InlineData("Scene4", 0, 4)]
	[InlineData("Scene5", 0, 0)]
	[InlineData("Scene3", 4, 4)]
	public void NextRaisesTheSavedLevelAndOpensTheStageMenu(string scene, int saved, int expected)
	{
		// Next from Scene2, Scene3 and Scene4 saves 2, 3 and 4, Scene5 leaves a saved 0 as it is,
		// and a saved 4 is not lowered by Scene3; the menu loads within the click's frame.
		PlayerPrefs.SetInt("Level", saved);
		Run("load " + scene, "wait 0.1", "click Next_Text");
		Assert.Equal(expected, PlayerPrefs.GetInt("Level"));
		Assert.Equal(1, Application.loadedLevel);
		Run("wait 0.1");
		Assert.Equal(new[] { 2, 3, 4 }.Select(i => i <= expected), new[] { 2, 3, 4 }.Select(i => ButtonOn("Level_" + i)));
	}

	[Theory]
	[InlineData("Scene2", "RePlay_Btn", 1f)]
	[InlineData("Scene3", "RePlay_Btn", 0.5f)]
	[InlineData("Scene4", "RePlay_Btn", 0.5f)]
	[InlineData("Scene5", "RePlay_Btn", 0.5f)]
	[InlineData("Scene5", "RePlay_Btn_S", 0.5f)]
	public void ReplayLoadsTheSameSceneAfresh(string scene, string button, float delay)
	{
		Run("load " + scene, "wait 0.1");
		Place(scene, 1);
		Run("wait 1");
		var piece = Find("L_Obj_1");
		Run("click " + button);
		Assert.Equal(1, StarsPlayed());
		Assert.Equal(1, Played("Scene_Compl_Sound"));
		// Replay waits 1 s in Scene2 and 0.5 s in the others: 0.1 s before that the old piece is
		// still there, 0.1 s after it a freshly built one is.
		Run(FormattableString.Invariant($"wait {delay - 0.1f}"));
		Assert.Same(piece, Find("L_Obj_1"));
		Run("wait 0.2");
		Assert.NotSame(piece, Find("L_Obj_1"));
		Assert.Equal(Application.loadedLevel, int.Parse(scene.Substring(5)));
		Assert.False(Flag(1));
		Assert.False(ColliderOn("L_Obj_1"));
		Assert.True(GameManager.Instance.b_isTime_Start);
	}

	[Fact]
	public void HomeLoadsTheMainMenu()
	{
		Run("load Scene5", "wait 0.1", "click Home_Btn");
		Assert.Equal(1, StarsPlayed());
		Assert.Equal(1, Played("Scene_Compl_Sound"));
		Run("wait 0.4");
		Assert.Equal(5, Application.loadedLevel);
		Run("wait 0.2");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Theory]
	[InlineData("Scene1", 0)]
	[InlineData("Scene2", 1)]
	[InlineData("Scene3", 1)]
	[InlineData("Scene4", 1)]
	[InlineData("Scene5", 1)]
	public void BackKeyLeavesTheScene(string scene, int expected)
	{
		// Escape on the stage menu goes to the main menu, and on any level to the stage menu.
		Run("load " + scene, "wait 0.1", "key Escape");
		Assert.Equal(expected, Application.loadedLevel);
	}

	[Fact]
	public void SavedProgressSurvivesARestartOfTheHost()
	{
		// The first run saves Level 3 through Next on Scene3; the second run's show lines, in
		// Describe's format, must then report Level_3 on and Level_4 off.
		RunHost("load Scene3", "wait 0.1", "click Next_Text");
		var output = RunHost("load Scene1", "wait 0.1", "show Level_3", "show Level_4");
		Assert.Matches("Level_3 .* button on", output);
		Assert.Matches("Level_4 .* button off", output);
	}
}
