/*
 * Base class for xunit tests that play the game either in this process or as a separate host
 * process. The constructor gives each test a new temporary prefs file, clears two singletons'
 * static instances, captures console output and boots the engine. Dispose restores the console and
 * deletes the prefs file. Helpers find scene objects by name and read their component state.
 * Parallel test runs are disabled for the assembly because tests share this static state.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh at build index 0, as a new run of the host does, with its own
/// saved-progress file, and plays it through the host's commands.
/// </summary>
public abstract class Play : IDisposable
{
	protected readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Play()
	{
		// A new GUID per test keeps each test's saved progress separate.
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
		// Clears the private static "instance" field so this test does not reuse singletons from
		// an earlier test.
		foreach (var singleton in new[] { typeof(GameManager), typeof(AdsHandler) })
			singleton.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		// Redirected before Boot so any output from booting also lands in log.
		Console.SetOut(log);
		Engine.Boot();
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(PlayerPrefs.path);
	}

	protected static void Run(params string[] commands)
	{
		foreach (var command in commands)
			Host.Run(command);
	}

	/// <summary>Runs the built host as its own program on the commands and returns what it printed.</summary>
	protected static string RunHost(params string[] commands)
	{
		var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Host.dll")) { RedirectStandardInput = true, RedirectStandardOutput = true };
		// Hands the child process this test's prefs path in the PLAYERPREFS_FILE variable.
		start.Environment["PLAYERPREFS_FILE"] = PlayerPrefs.path;
		using var process = Process.Start(start);
		process.StandardInput.Write(string.Join("\n", commands) + "\n");
		// Closing stdin marks the end of input after the last command.
		process.StandardInput.Close();
		// Reads all output before waiting, so a full output pipe cannot stall the child.
		var output = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		return output;
	}

	protected static GameObject Find(string name) => GameObject.Find(name);
	protected static bool ButtonOn(string name) => Find(name).GetComponent<tk2dButton>().enabled;
	protected static bool ColliderOn(string name) => Find(name).GetComponent<BoxCollider>().enabled;
	protected static int Played(string name) => Find(name).GetComponent<AudioSource>().timesPlayed;
	protected static int StarsPlayed() => Find("Stars_P_1").GetComponent<ParticleSystem>().timesPlayed;
	protected static string Clock() => Find("Timer_Mash").GetComponent<tk2dTextMesh>().text;
	protected static string[] Pieces() => Engine.objects.Select(o => o.name).Where(n => n.StartsWith("L_Obj_")).ToArray();

	/// <summary>
	/// Reads the public field named from the piece number; for example, 3 reads b_isObj_3 on the
	/// current GameManager.
	/// </summary>
	protected static bool Flag(int piece) => (bool)typeof(GameManager).GetField("b_isObj_" + piece).GetValue(GameManager.Instance);

	protected static void AssertAt(string name, float x, float y)
	{
		var position = Find(name).transform.position;
		// Compares to three decimal places.
		Assert.Equal(x, position.x, 3);
		Assert.Equal(y, position.y, 3);
	}
}
