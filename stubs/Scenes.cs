// Stand-in for the game's Unity scenes, which are not part of these files: each scene of the build
// list is built here as plain code with only the named objects and components that the scripts in
// src/ look up. The art is a blank placeholder: sprites are names only.
using System;
using System.Linq;

namespace UnityEngine
{
	public static class Scenes
	{
		public static readonly string[] buildList = { "MainMenu", "Scene1", "Scene2", "Scene3", "Scene4", "Scene5" };

		static readonly Type[] levelScripts = { typeof(SceneTwo), typeof(SceneThree), typeof(SceneFour), typeof(SceneFive) };
		static readonly Type[] dragScripts = { typeof(Drag_Level_1), typeof(Drag_Level_2), typeof(Drag_Level_3), typeof(Drag_Level_4) };
		static readonly int[] pieceCounts = { 5, 10, 14, 20 };

		static readonly string[] sounds = { "BtnClick", "Scene_Compl_Sound", "Time_Out", "Hint_Sound", "Obj_Place_Sound" };

		static readonly tk2dSpriteCollectionData art = new tk2dSpriteCollectionData
		{
			spriteNames = new[] { "Blank", "Almari_L", "Bed_L", "Side-table_L", "Almari-2_L", "Window_L", "Mat_L", "Table_L",
				"Chair_L", "Wall-hang_L", "Plant_L", "Almari_L_O", "Bed_L_O", "Side-table_L_O", "Window_L_O", "Bhuky2_L",
				"Gifts_L", "Lamp_L", "Bhokey-1_L", "Rack_L", "T,bear_L", "Horse_L", "Gift_L", "Hen_L", "Doll_L" }
		};

		// Plain objects of a level, where the tweens move them from: name, x, y.
		static readonly (string name, float x, float y)[] props =
		{
			("Clock", -8f, -1.846305f), ("Next_Btn", 6f, -0.76f), ("Hint_Btn", 4.27f, -0.76f), ("Hint_Screen", -10f, 0f),
			("Princes", -8f, -0.8f), ("Pop_up", 0f, 0f), ("Trans_Obj", 0f, 10f), ("S_Obj_Parent", -3.5f, -3.6f)
		};

		// Buttons of a level: name, message to the level script, first and last level that has it.
		static readonly (string name, string message, int first, int last)[] buttons =
		{
			("Next_Text", "Next_Btn_Fun", 2, 5), ("Hint_Text", "Hint_Btn", 2, 5), ("Hint_Btn_X", "Hint_Btn_X", 2, 5),
			("RePlay_Btn", "RePlay_Btn_Fun", 2, 5), ("LeftButton", "LeftButton", 3, 5), ("RightButton", "RightButton", 3, 5),
			("RePlay_Btn_S", "RePlay_Btn_F_Fun", 5, 5), ("Home_Btn", "Home_Btn_Fun", 5, 5)
		};

		internal static void Build(int index)
		{
			if (index == 0)
			{
				new GameObject("BgSound").AddComponent<BgSoundScript>();
				return;
			}
			var stars = new GameObject("Stars_P_1");
			stars.AddComponent<Renderer>();
			stars.AddComponent<ParticleSystem>();
			foreach (var sound in sounds.Take(index == 1 ? 2 : sounds.Length))
				new GameObject(sound).AddComponent<AudioSource>();
			if (index == 1)
			{
				var menu = new GameObject("SceneOne");
				menu.AddComponent<SceneOne>();
				for (int i = 1; i <= 4; i++)
					Button("Level_" + i, menu, "Level_" + i + "_Selection", null);
				for (int i = 2; i <= 4; i++)
					new GameObject("Lock_" + i);
				return;
			}
			var level = new GameObject("Scene_" + index);
			level.AddComponent(levelScripts[index - 2]);
			for (int i = 1; i <= pieceCounts[index - 2]; i++)
			{
				var piece = new GameObject("L_Obj_" + i);
				piece.transform.position = new Vector3(-5f + 0.5f * i, -3f, 0f);
				piece.AddComponent<tk2dSprite>().Collection = art;
				piece.AddComponent(dragScripts[index - 2]);
				Button("S_Obj_" + i, level, "Boject_Selected", i);
			}
			foreach (var (name, x, y) in props)
				new GameObject(name).transform.position = new Vector3(x, y, 0f);
			GameObject.Find("Pop_up").transform.localScale = new Vector3(0f, 0f, 0f);
			foreach (var (name, message, first, last) in buttons)
				if (index >= first && index <= last)
					Button(name, level, message, null).transform.position = new Vector3(0f, 10f, 0f);
			GameObject.Find("Next_Text").AddComponent<BoxCollider>();
			GameObject.Find("Hint_Text").AddComponent<BoxCollider>();
			for (int i = 1; i <= 4; i++)
				Button("Level_" + i, null, null, null);
			new GameObject("Timer_Mash").AddComponent<tk2dTextMesh>();
		}

		static GameObject Button(string name, GameObject target, string message, object argument)
		{
			var button = new GameObject(name).AddComponent<tk2dButton>();
			button.targetObject = target;
			button.messageName = message;
			button.messageArgument = argument;
			return button.gameObject;
		}
	}
}
