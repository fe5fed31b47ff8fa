using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: plays the engine's part for the game. It loads the first scene (MainMenu, or the one
/// named on the command line), then reads commands, one a line, until quit or the end of input.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		// With no argument the run starts at MainMenu, the first entry of Scenes.Names.
		Start(args.Length > 0 ? args[0] : "MainMenu");
		// Engine.quit is tested before the next line is read, so a command that sets it ends the
		// loop without waiting for more input. A line that trims to "quit" also stops.
		for (string line; !Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit";)
		{
			// Echoes piped commands so each one appears in the output next to its result.
			if (Console.IsInputRedirected) Console.WriteLine("> " + line);
			Do(line);
		}
	}

	public static void Start(string scene)
	{
		// The scene list and builder are set before Load, and quit is cleared so a repeated Start
		// is not stopped at once.
		Engine.scenes = Scenes.Names;
		Engine.build = Scenes.Build;
		Engine.quit = false;
		Engine.Load(scene);
	}

	/// <summary>Runs one command: click, key, axis, wait, hit or show.</summary>
	public static void Do(string line)
	{
		// Repeated spaces give no empty words. A blank line gives no words, so the switch sees
		// null and does nothing.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (w.FirstOrDefault())
			{
				case null: break;
				case "click":
					var target = Find(w[1]);
					// Words after the method name are passed as int arguments, so "click Menu Play
					// 2" passes 2. A missing target is already reported by Find, so nothing more
					// prints.
					if (target && !Engine.Click(target, w[2], w.Skip(3).Select(a => (object)int.Parse(a)).ToArray()))
						Console.WriteLine("no public method " + w[2] + " on " + w[1]);
					break;
				// Seconds default to 0 when omitted.
				case "key": Engine.Key(Enum.Parse<KeyCode>(w[1]), w.Length > 2 ? Number(w[2]) : 0); break;
				// The axis name is every word between the command and the last word, so "axis
				// Mouse X 0.5" sets "Mouse X" to 0.5.
				case "axis": Engine.SetAxis(string.Join(" ", w[1..^1]), Number(w[^1])); break;
				case "wait": Engine.Run(Number(w[1])); break;
				case "hit":
					GameObject a = Find(w[1]), b = Find(w[2]);
					if (a && b && !Engine.Contact(a, b)) Console.WriteLine("no contact: a collider is missing or off");
					break;
				case "show":
					// ToList takes a snapshot before printing. A name shows every object with that
					// name; no name shows only root objects.
					foreach (var o in Engine.Objects.Where(o => w.Length > 1 ? o.name == w[1] : o.transform.parent == null).ToList()) Show(o, 0);
					Console.WriteLine("timeScale " + Time.timeScale);
					break;
				default: Console.WriteLine("commands: click <object> <method> [int], key <KeyCode> [seconds], axis <name> <value>, wait <seconds>, hit <object> <object>, show [object], quit"); break;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
		{
			// Missing words, unparsable numbers and unknown KeyCode names end here. Other
			// exceptions are not caught.
			Console.WriteLine("bad command: " + line);
		}
	}

	/// <summary>
	/// Invariant culture makes "0.5" parse the same under any locale.
	/// </summary>
	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	static GameObject Find(string name)
	{
		// GameObject.Find returns null for inactive objects, so the caller's truth test skips
		// them.
		var go = GameObject.Find(name);
		if (!go) Console.WriteLine("no active object " + name);
		return go;
	}

	static void Show(GameObject o, int depth)
	{
		// An inactive object and all its children are left out.
		if (!o.activeInHierarchy) return;
		var states = o.GetComponents<Component>().Where(c => c is not Transform).Select(c => c switch
		{
			Text t => "Text \"" + t.text + "\"",
			Image i => "Image(" + (i.enabled ? "on" : "off") + ", fill " + i.fillAmount.ToString("F2") + ")",
			AudioSource s => "AudioSource(" + (s.isPlaying ? "playing" : "stopped") + ")",
			Rigidbody r => "Rigidbody" + (r.isKinematic ? "(kinematic)" : ""),
			Collider k => k.GetType().Name + (k.isTrigger ? "(trigger)" : "") + (k.enabled ? "" : "(off)"),
			Renderer r => "Renderer(offset " + r.material.mainTextureOffset + ")",
			Behaviour b => b.GetType().Name + (b.enabled ? "" : "(off)"),
			_ => c.GetType().Name
		});
		// Each level of depth indents two spaces. The tag shows only when it is not Untagged.
		Console.WriteLine(new string(' ', depth * 2) + o.name + (o.tag == "Untagged" ? "" : " [" + o.tag + "]") + " " + o.transform.position + " " + string.Join(" ", states));
		foreach (Transform child in o.transform) Show(child.gameObject, depth + 1);
	}
}
