using System;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

// The tests share the engine stand-in's global state: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game through the example's host, as a player's typed input does.
/// </summary>
static class Play
{
	/// <summary>A fresh start: new save file (unless one is given), scenes built anew, the billing SDK's music setting.</summary>
	public static string Start(string scene = null, string prefs = null, bool sdkMusic = true)
	{
		CMJLGame.CmBillingAndroid.MusicEnabled = sdkMusic;
		prefs = prefs ?? Path.Combine(Path.GetTempPath(), "runner-test-" + Guid.NewGuid().ToString("N") + ".prefs");
		Host.RealTime = false;
		Host.Start(scene, prefs, 7);
		return prefs;
	}

	public static string Do(string command)
	{
		string answer = Host.Execute(command);
		Assert.True(answer == "" || answer.StartsWith("=="), command + ": " + answer);
		return answer;
	}

	public static bool Shows(string text)
	{
		return EngineHost.Shown.Any(line => line.Contains(text));
	}

	public static bool Heard(string text)
	{
		return EngineHost.Notes.Any(line => line.Contains(text));
	}

	/// <summary>Steps frames while real time passes until the resume countdown (wall clock) has let play go on.</summary>
	public static void UntilRunning()
	{
		var until = DateTime.Now.AddSeconds(8);
		do { Host.Frame(); Thread.Sleep(20); }
		while (GameController.IsPaused && DateTime.Now < until);
		Assert.False(GameController.IsPaused, "the run did not start");
	}

	/// <summary>From the NGUI main screen into a running run.</summary>
	public static void StartRun()
	{
		Do("tap Panel_mainScreen.btn_startGame");
		Do("wait 0.2");
		UntilRunning();
	}
}
