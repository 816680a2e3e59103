// The engine host's part: starts the game on the stand-in engine, runs its frames paced to real time and passes
// on one typed command a line (see Host.Execute).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Threading;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// When on, every frame the host steps also takes FrameTime of wall-clock time (the program's loop turns it
	/// on: GameController's resume countdown and the menu clouds use the wall clock). Off, frames run as fast as
	/// they can, and a caller that needs the countdown to end lets real time pass itself.
	/// </summary>
	public static bool RealTime;

	/// <summary>Set by the quit command.</summary>
	public static bool QuitTyped { get; private set; }

	static readonly Stopwatch clock = Stopwatch.StartNew();
	static double due;

	/// <summary>Drops everything, registers the scenes and starts at the NGUI root (no name) or the named scene.</summary>
	public static void Start(string startScene, string prefsPath, int seed)
	{
		EngineHost.Reset(prefsPath, seed);
		Scenes.Register();
		QuitTyped = false;
		// the NGUI root is loaded first and kept across loads; a named start hides its main screen and loads that scene
		EngineHost.LoadScene(Scenes.NguiRoot);
		Frame();
		if (string.IsNullOrEmpty(startScene)) return;
		EngineHost.Find("Panel_mainScreen").SetActive(false);
		EngineHost.LoadScene(startScene);
		Frame();
	}

	/// <summary>One engine frame; paced to the wall clock while RealTime is on.</summary>
	public static void Frame()
	{
		EngineHost.Step();
		if (!RealTime) return;
		double now = clock.Elapsed.TotalSeconds;
		due = Math.Max(due + EngineHost.FrameTime, now - 0.25);
		if (due > now) Thread.Sleep(TimeSpan.FromSeconds(due - now));
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++) Frame();
	}

	/// <summary>
	/// Runs one command and returns what to print (empty for nothing). Input commands step the frames they need
	/// to take effect: one after tap and key; two after press and click (the OnGUI pass that takes the click,
	/// then one that draws what it opened); four for a swipe.
	/// </summary>
	public static string Execute(string line)
	{
		string[] words = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return "";
		string rest = line.Trim().Substring(words[0].Length).Trim();
		try
		{
			switch (words[0])
			{
				case "tap": return Tap(words);
				case "press":
					if (!EngineHost.Press(rest)) return "no control '" + rest + "'";
					Frames(2);
					return "";
				case "click":
					EngineHost.Click(Number(words[1]), Number(words[2]));
					Frames(2);
					return "";
				case "swipe": return Swipe(words[1]);
				case "key":
					EngineHost.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true));
					Frame();
					return "";
				case "wait":
					Frames((int)Math.Ceiling(Number(words[1]) / EngineHost.FrameTime - 1e-4));
					return "";
				case "screen": return ShowScreen();
				case "quit":
					QuitTyped = true;
					return "";
				default: return "unknown command: " + words[0];
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
		{
			return "bad command: " + line.Trim();
		}
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	// tap Panel.method [object]: the NGUI button's message, sent to the active panel, with the button object
	static string Tap(string[] words)
	{
		int dot = words[1].IndexOf('.');
		string panelName = words[1].Substring(0, dot), method = words[1].Substring(dot + 1);
		GameObject panel = EngineHost.Find(panelName);
		if (panel == null) return "no active " + panelName;
		if (!HasMethod(panel, method)) return panelName + " has no " + method;
		GameObject arg = null;
		if (words.Length > 2)
		{
			Transform child = FindBelow(panel.transform, words[2]);
			arg = child != null ? child.gameObject : EngineHost.Find(words[2]);
			if (arg == null) return "no object " + words[2];
		}
		// delivered inside the next frame, as NGUI delivers a press from its Update
		EngineHost.Later(() => EngineHost.Send(panel, method, arg));
		Frame();
		return "";
	}

	static bool HasMethod(GameObject target, string method)
	{
		foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
			for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				if (t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) != null)
					return true;
		return false;
	}

	static Transform FindBelow(Transform parent, string name)
	{
		foreach (Transform child in parent)
		{
			if (child.name == name) return child;
			Transform found = FindBelow(child, name);
			if (found != null) return found;
		}
		return null;
	}

	// a finger down in the middle of the screen, a quarter of the screen's height along, and up again
	static string Swipe(string direction)
	{
		var from = new Vector2(EngineHost.ScreenWidth / 2f, EngineHost.ScreenHeight / 2f);
		float d = EngineHost.ScreenHeight / 4f;
		Vector2 by;
		switch (direction)
		{
			case "left": by = new Vector2(-d, 0); break;
			case "right": by = new Vector2(d, 0); break;
			case "up": by = new Vector2(0, d); break;
			case "down": by = new Vector2(0, -d); break;
			default: return "swipe left|right|up|down";
		}
		// the stand-in applies one touch event a frame: began, moved, ended
		EngineHost.TouchBegin(from);
		EngineHost.TouchMove(from + by);
		EngineHost.TouchEnd();
		Frames(4);
		return "";
	}

	// what the last frame showed, then the sounds and service events since the last print
	static string ShowScreen()
	{
		var lines = new List<string> { "== screen" };
		lines.AddRange(EngineHost.Shown);
		lines.AddRange(EngineHost.Notes);
		EngineHost.Notes.Clear();
		return string.Join("\n", lines);
	}
}

public static class Program
{
	public static int Main(string[] args)
	{
		string scene = null, prefs = "player.prefs";
		int seed = 0;
		for (int i = 0; i < args.Length; i++)
		{
			switch (args[i])
			{
				case "--scene": scene = args[++i]; break;
				case "--prefs": prefs = args[++i]; break;
				case "--seed": seed = int.Parse(args[++i], CultureInfo.InvariantCulture); break;
				default:
					Console.Error.WriteLine("usage: Example [--scene NAME] [--prefs FILE] [--seed N]  (commands on standard input)");
					return 2;
			}
		}

		// lines are read on their own thread, so frames keep running while nothing is typed
		var input = new BlockingCollection<string>();
		var reader = new Thread(() =>
		{
			string line;
			while ((line = Console.In.ReadLine()) != null) input.Add(line);
			input.CompleteAdding();
		}) { IsBackground = true };

		Host.RealTime = true;
		Host.Start(scene, prefs, seed);
		reader.Start();

		while (!Host.QuitTyped && !EngineHost.QuitRequested && !input.IsCompleted)
		{
			// at most one command a frame, as typing would come
			string line;
			if (input.TryTake(out line))
			{
				string output = Host.Execute(line);
				if (output.Length > 0) Console.WriteLine(output);
			}
			Host.Frame();
		}
		PlayerPrefs.Save(); // as the player does when it closes
		return 0;
	}
}
