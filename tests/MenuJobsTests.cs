/*
 * Drives the select-mode menus through the Play host: each test starts the scene, sends text
 * commands such as "press Options", "swipe left", "wait 0.3" or "click 160 240", then checks the
 * shown lines, heard notes, PlayerPrefs and scene singletons. Play.Start must come before any
 * Play.Do, and a restart can take the save string an earlier Play.Start returned. The helpers at
 * the end find a shown line by its prefix, or by a row's name, and parse the rectangle that ends
 * it, so a click can hit that rectangle's centre. MenuRulesTests reuses these helpers through
 * using static.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>Jobs 19-26: the select-mode menus (OnGUI), started in SelectModeScene.</summary>
public class MenuJobsTests
{
	const string Scene = "SelectModeScene";

	[Fact]
	public void MainMenuOpensEachMenuAndStartsAdsAndSignIn()
	{
		Play.Start(Scene);
		Assert.True(Play.Heard("ads started"));
		Assert.True(Play.Heard("social signed in"));
		Assert.True(Social.localUser.authenticated);
		// Each pair is the button pressed and a title that must then show in place of Main Menu,
		// so Play must open Location and Back must bring Main Menu back.
		foreach (var open in new[] { new[] { "Play", "Location" }, new[] { "Options", "Options" }, new[] { "Stats", "Stats" }, new[] { "Upgrades", "Upgrades" } })
		{
			Play.Do("press " + open[0]);
			Assert.True(Play.Shows(open[1]), open[0]);
			Assert.False(Play.Shows("Main Menu"), open[0]);
			Play.Do("press Back");
			Assert.True(Play.Shows("Main Menu"), open[0]);
		}
		// The presses are expected to have played the button sound at volume 1, the sound volume
		// of a fresh save.
		Assert.True(Play.Heard("sound button 1"));
	}

	[Fact]
	public void LocationMenuSwipesBetweenModesAndTheCentredOneRunsNormal()
	{
		Play.Start(Scene);
		Play.Do("press Play");
		// The centred normal location's rect is taken before any swipe. Survival must land on that
		// x after a swipe left, and the same rect is clicked later only because the swipe right is
		// checked to bring normal back to it.
		Rect normal = Line("button [location_normal]");
		Play.Do("swipe left");
		Play.Do("wait 0.3");
		Assert.True(Line("button [location_survival]").x == normal.x, "survival is not centred after a swipe left");
		Play.Do("swipe right");
		Play.Do("wait 0.3");
		Assert.Equal(normal.x, Line("button [location_normal]").x);
		Click(normal);
		Play.Do("wait 0.1");
		// Normal is saved as GameMode 0; the -1 default makes a missing key fail rather than pass
		// as 0.
		Assert.Equal(0, PlayerPrefs.GetInt("GameMode", -1));
		Assert.True(GameController.Instance != null, "MainScene did not load");
		Assert.Equal(GameController.GameMode.Normal, GameController.Instance.Mode);
		Assert.True(Play.Shows("Panel_gameBtn"));
	}

	[Fact]
	public void OptionsBackSavesSlidersTutorialAndCamera()
	{
		Play.Start(Scene);
		Play.Do("press Options");
		Rect music = Line("slider");
		// Clicks a quarter of the way along the first slider, the music one, at its vertical
		// centre: a slider at x 100 with width 200 is clicked at 150. The saved volume is then
		// only required to lie between 0.2 and 0.3.
		Play.Do(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", music.x + music.width / 4, music.center.y));
		Play.Do("press On");
		Play.Do("press 3");
		// The tutorial button that read On now reads Off, and the camera button that read 3 now
		// reads 1, yet Tutorial is still unset: the options are written only when Back is pressed.
		Assert.True(Play.Shows("button 'Off'") && Play.Shows("button '1'"));
		Assert.False(PlayerPrefs.HasKey("Tutorial"));
		Play.Do("press Back");
		Assert.True(Play.Shows("Main Menu"));
		Assert.Equal(0, PlayerPrefs.GetInt("Tutorial", 1));
		Assert.Equal(1, PlayerPrefs.GetInt("Camera", 0));
		Assert.InRange(PlayerPrefs.GetFloat("MusicVolume", 1f), 0.2f, 0.3f);
		// Sound was not touched and stays at 1; the 0 default makes a missing key fail.
		Assert.Equal(1f, PlayerPrefs.GetFloat("SoundVolume", 0f));
	}

	[Fact]
	public void StatsShowBestRunAndTotals()
	{
		// StartWith writes these ints and restarts, so the stats screen reads them from the save
		// at load.
		StartWith("HighestScore", 12345, "LongestFly", 678, "GreatestCountOfBottles", 42, "TotalGames", 9, "TotalDistance", 4321, "TotalBottles", 1500);
		Play.Do("press Stats");
		// Values show in quotes with thousands separators, 12345 as '12,345', and the longest fly
		// takes an ' m' suffix.
		foreach (var value in new[] { "'12,345'", "'678 m'", "'42'", "'9'", "'4,321'", "'1,500'" })
			Assert.True(Play.Shows("label " + value), value);
		Play.Do("press Back");
		Assert.True(Play.Shows("Main Menu"));
	}

	[Fact]
	public void StoreUpgradesAPowerUpOpensGetGemsAndGoesBack()
	{
		Play.Start(Scene);
		Play.Do("press Upgrades");
		Assert.True(Play.Shows("label '0'"));
		// From a fresh save with 0 gems, one tap on the Magnet row's empty-labelled button raises
		// it to level 1. Its prefs sit under GoldenStaff keys, and the next price, 3000, is both
		// saved and shown as '3,000' after the row name.
		Click(RowRect("Magnet", "button ''"));
		Assert.Equal(1, PlayerPrefs.GetInt("GoldenStaffLevel"));
		Assert.Equal(3000, PlayerPrefs.GetInt("GoldenStaffBottlesCount"));
		Assert.True(PlayerPrefs.HasKey("GoldenStaffPowerUpDurationTime"));
		Assert.StartsWith("label '3,000'", RowLine("Magnet", "label '"));
		Assert.Single(EngineHost.Shown, l => l.StartsWith("button [level_on]"));
		Play.Do("press Get Gems");
		Assert.True(Play.Shows("Get Gems") && Play.Shows("Paid Chips"));
		Play.Do("press Back");
		Assert.True(Play.Shows("Upgrades"));
		Play.Do("press Back");
		Assert.True(Play.Shows("Main Menu"));
	}

	[Fact]
	public void GetGemsListsThePaidPacksAndATapChecksOneRow()
	{
		Play.Start(Scene);
		Play.Do("press Upgrades");
		Play.Do("press Get Gems");
		foreach (var row in new[] { "7500", "45000", "180000", "500000", "1200000" })
		{
			Assert.True(Play.Shows("label 'Get " + row + " Chips'"), row);
			// The gem amount is formatted with the current culture's N0, so under en-US 45000
			// shows as '45,000'.
			Assert.True(Play.Shows("label '" + int.Parse(row).ToString("N0", CultureInfo.CurrentCulture) + "'"), row + " gems");
		}
		foreach (var price in new[] { "$0.99", "$4.99", "$19.99", "$49.99", "$99.99" })
			Assert.True(Play.Shows("label '" + price + "'"), price);
		Click(RowRect("Get 45000 Chips", "button [gems_row]"));
		// Only one row is checked at a time: checking 7500 unchecks 45000, and leaving through
		// Back clears every check.
		Assert.Equal(new[] { "Get 45000 Chips" }, CheckedGemRows());
		Click(RowRect("Get 7500 Chips", "button [gems_row]"));
		Assert.Equal(new[] { "Get 7500 Chips" }, CheckedGemRows());
		Play.Do("press Back");
		Assert.True(Play.Shows("Upgrades"));
		Assert.Empty(CheckedGemRows());
	}

	[Fact]
	public void MenuCloudsDriftTheListScrollsByTouchAndFontsFollowScreenHeight()
	{
		Play.Start(Scene);
		var main = SelectModeSceneController.Instance.mainMenu;
		// The default screen height picks the iPhone_4 font folder; a height of 480 picks
		// iPhone_3gs, as the end of this test checks.
		Assert.Equal("iPhone_4", FontsController.ResourcesFolder);
		Assert.Equal("Cartoonic_Massive_Regular", main.header.font.name);
		// clouds move with the wall clock and wrap past the right edge back to the left
		float x = main.clouds[1].pos.x;
		// An x of 1.25 is taken as past the right edge. After 0.1 s cloud 0 must have wrapped to a
		// negative x on its starting row. Cloud 1, left alone, must have moved right, with its
		// GUITexture's local x following its pos.
		main.clouds[0].pos = new Vector2(1.25f, 0.1f);
		Play.Do("wait 0.1");
		Assert.True(main.clouds[1].pos.x > x);
		Assert.True(main.clouds[0].pos.x < 0f && main.clouds[0].pos.y == main.clouds[0].startingPos.y);
		Assert.Equal(main.clouds[1].pos.x, main.clouds[1].guiTexture.transform.localPosition.x);
		// the next menu's clouds start where these are
		Play.Do("press Upgrades");
		var store = SelectModeSceneController.Instance.storeMenu;
		Assert.Equal(main.clouds[1].pos.x, store.clouds[1].startingPos.x);
		// a drag inside the list scrolls it, and the store's arrow goes once it is seen
		Assert.False(Play.Shows("label 'BMX'"));
		// Before any scroll the BMX row is not shown and the arrow is. One swipe up must bring BMX
		// in, push Magnet out, save StoreArrow as 1 and hide the arrow.
		Assert.True(Play.Shows("[menuStoreArrow]"));
		Play.Do("swipe up");
		Play.Do("wait 0.2");
		Assert.True(Play.Shows("label 'BMX'"));
		Assert.False(Play.Shows("label 'Magnet'"));
		Assert.Equal(1, PlayerPrefs.GetInt("StoreArrow"));
		Assert.False(Play.Shows("[menuStoreArrow]"));

		// a short screen takes the small fonts
		int height = EngineHost.ScreenHeight;
		// ScreenHeight is host-wide, so finally puts it back even when the assert fails, and later
		// tests keep the default height.
		try
		{
			EngineHost.ScreenHeight = 480;
			Play.Start(Scene);
			Assert.Equal("iPhone_3gs", FontsController.ResourcesFolder);
		}
		finally { EngineHost.ScreenHeight = height; }
	}

	[Fact]
	public void SurvivalRunDrainsAlcoholWithTheSurvivalSkyTexturesAndBottleIcon()
	{
		Play.Start(Scene);
		// Set after Start but before Play is pressed, so the location screen finds survival bought
		// and shows no lock.
		PlayerPrefs.SetInt("SurvivalModeIsBought", 1);
		Play.Do("press Play");
		Assert.False(Play.Shows("button [lock]"));
		PickSurvival();
		Assert.True(GameController.Instance != null && GameController.IsSurvival);
		Play.UntilRunning();
		Assert.Equal("skybox_survival", RenderSettings.skybox.name);
		// Takes the first pool child that carries a SurvivalObject; First throws if the pool holds
		// none.
		var bottle = ObjectsPool.Instance.transform.Cast<Transform>().Select(t => t.GetComponent<SurvivalObject>()).First(s => s != null);
		Assert.Equal("bottle_survival", bottle.renderers[0].material.mainTexture.name);
		Assert.True(Play.Shows("button [bottle_icon]"));
		var runner = PersonController.Instance;
		float before = runner.Alcohol;
		Play.Do("wait 1");
		Assert.True(runner.Alcohol < before, "alcohol did not drain");
		// Alcohol shows as a whole percent: 57.6 formats as 'Alcohol: 58%'.
		Assert.True(Play.Shows(string.Format("Alcohol: {0:0}%", runner.Alcohol)));
	}

	// ---- helpers ----

	/// <summary>A fresh start whose save already holds these ints (key, value, key, value...).</summary>
	internal static void StartWith(params object[] pairs)
	{
		// The first start only yields the save string. The ints are written and saved into it, and
		// a second start from that string makes the scene load them. Keys and values alternate, so
		// StartWith("TotalBottles", 30000) sets one int. An odd count throws on the missing value,
		// and a value that is not an int throws on the cast.
		string prefs = Play.Start(Scene);
		for (int i = 0; i < pairs.Length; i += 2)
			PlayerPrefs.SetInt((string)pairs[i], (int)pairs[i + 1]);
		PlayerPrefs.Save();
		Play.Start(Scene, prefs);
	}

	/// <summary>The screen rect of the first shown line that starts with this text.</summary>
	internal static Rect Line(string start)
	{
		// The assert turns a missing line into a readable failure instead of handing null to
		// Parse.
		string line = EngineHost.Shown.FirstOrDefault(l => l.StartsWith(start));
		Assert.True(line != null, "not shown: " + start);
		return Parse(line);
	}

	/// <summary>The nearest line starting with prefix around the row labelled name: the row's own
	/// controls are drawn just before its name, its price label just after.</summary>
	internal static string RowLine(string name, string prefix)
	{
		// With no label for the name, FirstOrDefault gives null, IndexOf gives -1 and the assert
		// fails. A label prefix is searched forward from the name and throws if none follows; any
		// other prefix is searched backward, nearest line first.
		var shown = EngineHost.Shown;
		int at = shown.IndexOf(shown.FirstOrDefault(l => l.StartsWith("label '" + name + "'")));
		Assert.True(at >= 0, "no row " + name);
		if (prefix.StartsWith("label"))
			return shown.Skip(at + 1).First(l => l.StartsWith(prefix));
		for (int i = at - 1; i >= 0; i--)
			if (shown[i].StartsWith(prefix)) return shown[i];
		throw new Xunit.Sdk.XunitException("no " + prefix + " before " + name);
	}

	internal static Rect RowRect(string name, string prefix)
	{
		return Parse(RowLine(name, prefix));
	}

	internal static Rect Parse(string line)
	{
		// Reads the four numbers after the last '(': a line ending in '(10,20,300,40)' gives x 10,
		// y 20, width 300 and height 40. The invariant culture keeps '.' as the decimal point
		// whatever culture the tests run under.
		string[] n = line.Substring(line.LastIndexOf('(') + 1).TrimEnd(')').Split(',');
		return new Rect(float.Parse(n[0], CultureInfo.InvariantCulture), float.Parse(n[1], CultureInfo.InvariantCulture),
			float.Parse(n[2], CultureInfo.InvariantCulture), float.Parse(n[3], CultureInfo.InvariantCulture));
	}

	internal static void Click(Rect r)
	{
		// The invariant culture writes a coordinate as '160.5', not '160,5', in the command text.
		Play.Do(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", r.center.x, r.center.y));
	}

	/// <summary>On the location screen: the survival location, one swipe left, chosen.</summary>
	internal static void PickSurvival()
	{
		// Assumes normal is centred, as on a newly opened location screen; the 0.1 s wait after
		// the click lets the main scene load before callers check it.
		Play.Do("swipe left");
		Play.Do("wait 0.3");
		Click(Line("button [location_survival]"));
		Play.Do("wait 0.1");
	}

	// the Get Gems rows are kept in BottlesMenuController's private BottlesButton.Instance
	static string[] CheckedGemRows()
	{
		// GetNestedType gives null if the nested type is renamed, and the next line then throws;
		// the names come back in the list's order.
		Type row = typeof(BottlesMenuController).GetNestedType("BottlesButton", BindingFlags.NonPublic);
		var all = (MenuListButton)row.GetField("Instance", BindingFlags.Public | BindingFlags.Static).GetValue(null);
		return all.Buttons.Where(b => b.IsChecked).Select(b => b.Name).ToArray();
	}
}
