using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the example's scenes and commands, from fresh saved prefs.</summary>
public abstract class Game
{
	protected Game()
	{
		File.Delete(PlayerPrefs.File);
		Time.timeScale = 1;
	}

	/// <summary>Saves the prefs, loads the scene and runs its first frame.</summary>
	protected static void Play(string scene, params (string key, int value)[] prefs)
	{
		foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
		Program.Start(scene);
		Program.Do("wait 0.02");
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	protected static string Do(params string[] commands)
	{
		var console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try { foreach (var c in commands) Program.Do(c); }
		finally { Console.SetOut(console); }
		return output.ToString();
	}

	protected static GameObject Obj(string name) => GameObject.Find(name);
	protected static bool Shown(string name) => GameObject.Find(name) != null;
	protected static string Text(string name) => Obj(name).GetComponent<Text>().text;
	protected static bool ImageOn(string name) => Obj(name).GetComponent<Image>().enabled;
	protected static int Pref(string key) => PlayerPrefs.GetInt(key);
	protected static string Scene => Application.loadedLevelName;
	protected static GameObject[] Tagged(string tag) => Engine.Objects.Where(o => o.tag == tag).ToArray();
}
