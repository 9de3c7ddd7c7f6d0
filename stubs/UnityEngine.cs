// Stand-in for the Unity engine (UnityEngine), which is not available here. It holds only the
// members that the game's scripts and the console host call: the objects of the loaded scene, the
// frame loop (Start, mouse events, Update, coroutines, tweens, deferred destroys, level loads) and
// PlayerPrefs kept in a plain file. Nothing is drawn and no sound is heard: a played sound or
// particle system is counted so the host can show it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString()
		{
			return FormattableString.Invariant($"({x:0.###}, {y:0.###}, {z:0.###})");
		}
	}

	public enum KeyCode { Escape }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>Removes a component at the end of the frame; null is ignored.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null)
				Engine.destroyed.Add((Component)obj);
		}

		/// <summary>Keeps the object through later scene loads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		/// <summary>The first active object in the scene with this name, or null.</summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>Adds the component, and first whatever its [RequireComponent] asks for.</summary>
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(required.type.IsInstanceOfType))
					AddComponent(required.type);
			var component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>Calls the named method, private ones included, on every script of the object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var script in GetComponents<MonoBehaviour>())
				script.Call(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal void Call(string methodName, object value = null)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try
			{
				var result = method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
				if (result is IEnumerator routine)
					StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		public void StartCoroutine(string methodName)
		{
			Call(methodName);
		}

		/// <summary>Runs the routine up to its first yield now, the rest in later frames.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			var coroutine = new Engine.Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add(coroutine);
			Engine.Resume(coroutine);
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class BoxCollider : Component
	{
		public bool enabled = true;
	}

	public class Renderer : Component
	{
		public int sortingOrder;
	}

	public class AudioSource : Behaviour
	{
		public int timesPlayed;
		public void Play() { timesPlayed++; }
	}

	public class ParticleSystem : Component
	{
		public int timesPlayed;
		public void Play() { timesPlayed++; }
	}

	/// <summary>An orthographic camera: 100 pixels a world unit around the centre of a 1024 x 768 screen.</summary>
	public sealed class Camera
	{
		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return new Vector3((position.x - 512) / 100f, (position.y - 384) / 100f, position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return new Vector3(position.x * 100f + 512, position.y * 100f + 384, position.z);
		}
	}

	/// <summary>Set by the host for each frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key)
		{
			return keysHeld.Contains(key);
		}
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Mathf
	{
		public static int CeilToInt(float f)
		{
			return (int)Math.Ceiling(f);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>Saved values, kept in a plain file (PLAYERPREFS_FILE names another) so they outlast the program.</summary>
	public static class PlayerPrefs
	{
		public static string path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt";

		static Dictionary<string, int> Read()
		{
			if (!File.Exists(path))
				return new Dictionary<string, int>();
			return File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
		}

		public static int GetInt(string key)
		{
			return Read().TryGetValue(key, out var value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			var values = Read();
			values[key] = value;
			File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Loads the scene at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}

		public static void LoadLevel(string name)
		{
			LoadLevel(Array.IndexOf(Scenes.buildList, name));
		}
	}

	/// <summary>The player loop that the host and the tests drive, one frame a call.</summary>
	public static class Engine
	{
		internal sealed class Coroutine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public int resumeFrame;
			public double resumeTime;
		}

		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> destroyed = new List<Component>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static int pendingLevel = -1;
		static int frameCount;
		static double time;

		/// <summary>The object under the pointer and whether the mouse button is down, set by the host.</summary>
		public static GameObject pointerOver;
		public static bool mouseHeld;
		static bool wasHeld;
		static GameObject pressed;

		/// <summary>Told the name of each scene as it loads.</summary>
		public static Action<string> onLoad;

		/// <summary>Starts afresh at build index 0.</summary>
		public static void Boot()
		{
			objects.Clear();
			destroyed.Clear();
			coroutines.Clear();
			iTween.tweens.Clear();
			Input.keysHeld.Clear();
			mouseHeld = wasHeld = false;
			pointerOver = pressed = null;
			Cursor.visible = true;
			pendingLevel = 0;
			LoadPending();
		}

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			time += deltaTime;
			frameCount++;
			StartNew();
			Mouse();
			foreach (var script in LiveScripts())
				script.Call("Update");
			foreach (var coroutine in coroutines.ToList())
				if (coroutines.Contains(coroutine) && frameCount >= coroutine.resumeFrame && time >= coroutine.resumeTime - 1e-6)
					Resume(coroutine);
			iTween.Step(deltaTime);
			foreach (var component in destroyed)
			{
				component.gameObject.components.Remove(component);
				coroutines.RemoveAll(c => c.owner == component);
			}
			destroyed.Clear();
			LoadPending();
		}

		/// <summary>Calls Start once on each script that has not started, before any input reaches it.</summary>
		static void StartNew()
		{
			foreach (var script in LiveScripts())
				if (!script.started)
				{
					script.started = true;
					script.Call("Start");
				}
		}

		static List<MonoBehaviour> LiveScripts()
		{
			return objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(s => s.enabled).ToList();
		}

		static void Mouse()
		{
			if (mouseHeld && !wasHeld)
			{
				var collider = pointerOver == null ? null : pointerOver.GetComponent<BoxCollider>();
				if (collider != null && collider.enabled)
				{
					pressed = pointerOver;
					pressed.SendMessage("OnMouseDown");
				}
			}
			else if (mouseHeld && pressed != null)
				pressed.SendMessage("OnMouseDrag");
			else if (!mouseHeld && pressed != null)
			{
				pressed.SendMessage("OnMouseUp");
				pressed = null;
			}
			wasHeld = mouseHeld;
		}

		internal static void Resume(Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext())
			{
				coroutines.Remove(coroutine);
				return;
			}
			var wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.resumeFrame = frameCount + 1;
			coroutine.resumeTime = time + (wait == null ? 0 : wait.seconds);
		}

		static void LoadPending()
		{
			if (pendingLevel < 0)
				return;
			int level = pendingLevel;
			pendingLevel = -1;
			objects.RemoveAll(o => !o.kept);
			coroutines.RemoveAll(c => !objects.Contains(c.owner.gameObject));
			iTween.tweens.RemoveAll(t => !objects.Contains(t.target));
			if (!objects.Contains(pressed))
				pressed = null;
			Application.loadedLevel = level;
			Scenes.Build(level);
			if (onLoad != null)
				onLoad(Scenes.buildList[level]);
			StartNew();
		}
	}
}
