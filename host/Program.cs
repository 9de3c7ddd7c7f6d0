// The console host: plays the game's scenes on the engine stand-in, one command a line from
// standard input, so that a file of commands can be piped in.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Game time that every frame the host runs adds, so a wait of 1 second runs 30 frames.
	/// </summary>
	public const float FrameLength = 1f / 30f;

	static void Main()
	{
		Console.WriteLine("Commands: load NAME|INDEX, click NAME, drag NAME X Y, key Escape, wait SECONDS, show [NAME]");
		// Set before Boot so that the load of build index 0 done inside Boot is reported too.
		Engine.onLoad = scene => Console.WriteLine("[scene " + scene + " loaded]");
		Engine.Boot();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				Run(line);
			}
			catch (Exception e)
			{
				// Exceptions that Run does not turn into error lines, such as ones thrown inside
				// game scripts, are printed with their type name and reading goes on.
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
			}
		}
	}

	/// <summary>Carries out one command; each runs at least one frame.</summary>
	public static void Run(string line)
	{
		// Empty entries are dropped so runs of spaces still give one word each; a blank line has
		// no words and runs no frame.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		try
		{
			switch (words[0])
			{
				case "load":
					int index;
					// A number is taken as a build index, anything else as a scene name; IndexOf
					// gives -1 for an unknown name, which the range check rejects, so "load 3" and
					// "load Scene3" both load index 3.
					if (!int.TryParse(words[1], out index))
						index = Array.IndexOf(Scenes.buildList, words[1]);
					if (index < 0 || index >= Scenes.buildList.Length)
						throw new ArgumentException("no scene " + words[1]);
					Application.LoadLevel(index);
					// LoadLevel only records the index; this frame runs the old scene once more
					// and builds the new one at its end, calling Start on its scripts.
					Engine.Frame(FrameLength);
					break;
				case "click":
					var button = Named(words[1]).GetComponent<tk2dButton>();
					if (button == null)
						throw new ArgumentException(words[1] + " is not a button");
					button.Press();
					Engine.Frame(FrameLength);
					break;
				case "drag":
					Drag(Named(words[1]), Number(words[2]), Number(words[3]));
					break;
				case "key":
					// The key counts as held for exactly this one frame; a name that is not a
					// KeyCode makes Enum.Parse throw an ArgumentException.
					Input.keysHeld.Add((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
					Engine.Frame(FrameLength);
					Input.keysHeld.Clear();
					break;
				case "wait":
					// Seconds round to whole frames, at least one: wait 0 runs one frame, wait 0.1
					// three, wait 1.9 fifty-seven.
					for (int frames = Math.Max(1, (int)Math.Round(Number(words[1]) / FrameLength)); frames > 0; frames--)
						Engine.Frame(FrameLength);
					break;
				case "show":
					// Unlike Find, this also lists inactive objects and every object that shares
					// the name.
					foreach (var obj in Engine.objects.Where(o => words.Length == 1 || o.name == words[1]))
						Console.WriteLine(Describe(obj));
					Engine.Frame(FrameLength);
					break;
				default:
					throw new ArgumentException("unknown command " + words[0]);
			}
		}
		catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException)
		{
			// Only a missing word, an unparsable number and ArgumentExceptions end up here; any
			// other exception reaches Main.
			Console.WriteLine("error: " + e.Message);
		}
	}

	static GameObject Named(string name)
	{
		var obj = GameObject.Find(name);
		if (obj == null)
			throw new ArgumentException("no object " + name);
		return obj;
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	/// <summary>Presses on the piece, moves the pointer so that the piece is at (x, y), releases: a frame each.</summary>
	static void Drag(GameObject piece, float x, float y)
	{
		// The pointer starts on the piece itself, so the press has no offset; the first frame
		// presses only if the piece has an enabled BoxCollider, the second sends OnMouseDrag at
		// (x, y), for (0, -2) screen point (512, 184), the third OnMouseUp.
		Engine.pointerOver = piece;
		Input.mousePosition = Camera.main.WorldToScreenPoint(piece.transform.position);
		Engine.mouseHeld = true;
		Engine.Frame(FrameLength);
		Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0f));
		Engine.Frame(FrameLength);
		Engine.mouseHeld = false;
		Engine.Frame(FrameLength);
		Engine.pointerOver = null;
	}

	static string Describe(GameObject obj)
	{
		var text = obj.name + " at " + obj.transform.position + " scale " + obj.transform.localScale + (obj.activeSelf ? "" : " inactive");
		var collider = obj.GetComponent<BoxCollider>();
		if (collider != null)
			text += " collider " + (collider.enabled ? "on" : "off");
		var button = obj.GetComponent<tk2dButton>();
		if (button != null)
			text += " button " + (button.enabled ? "on" : "off");
		var sprite = obj.GetComponent<tk2dSprite>();
		if (sprite != null)
			text += " sprite " + sprite.CurrentSpriteName;
		var mesh = obj.GetComponent<tk2dTextMesh>();
		if (mesh != null)
			text += " text \"" + mesh.text + "\"";
		var sound = obj.GetComponent<AudioSource>();
		if (sound != null)
			text += " played " + sound.timesPlayed;
		var particles = obj.GetComponent<ParticleSystem>();
		if (particles != null)
			text += " particles played " + particles.timesPlayed;
		// Buttons are left out since their state already appears as button on or off.
		var scripts = obj.GetComponents<MonoBehaviour>().Where(s => !(s is tk2dButton)).Select(s => s.GetType().Name);
		return text + (scripts.Any() ? " scripts " + string.Join(", ", scripts) : "");
	}
}
