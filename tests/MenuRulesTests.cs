/*
 * Checks the rules behind the select-mode menus using the MenuJobsTests helpers. StartWith seeds
 * the save, Click with RowRect taps a row found among the shown lines, and RowLine reads a row's
 * price or state label. Most tests seed gems or flags, act through Play, then check PlayerPrefs,
 * StatsController totals and labels. Tests that restart pass the save string from their first
 * Play.Start back in. Scroll swipes the store list first so lower rows are among the shown lines.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static MenuJobsTests;

/// <summary>The rules the select-mode menus rest on: the store's prices, gems and choices, the location lock,
/// the options' save, the dialogs and what the main menu starts.</summary>
public class MenuRulesTests
{
	const string Scene = "SelectModeScene";

	[Fact]
	public void TooFewGemsShowsTheOkDialogAndEnoughBuysAndSelectsTheVehicle()
	{
		// With 30000 gems the UFO is refused but BMX is bought: 30000 less its price leaves the
		// 5000 asserted, so BMX costs 25000.
		StartWith("TotalBottles", 30000);
		Play.Do("press Upgrades");
		Scroll(2);
		Click(RowRect("UFO", "button ''"));
		Assert.True(Play.Shows("label 'Sorry, you have too few"));
		Assert.Equal(0, PlayerPrefs.GetInt("UFOFromPlutoIsBought"));
		Assert.Equal(30000, StatsController.Instance.TotalBottles);
		// while the dialog is open the list takes no taps
		Rect cape = RowRect("Stolen Cape", "button [store_row]");
		// The row's height is compared before and after the tap; an unchanged height is taken as
		// the tap being ignored under the dialog.
		Click(cape);
		Assert.Equal(cape.height, RowRect("Stolen Cape", "button [store_row]").height);
		Play.Do("press OK");
		Assert.False(Play.Shows("Sorry"));

		Click(RowRect("BMX", "button ''"));
		Assert.False(Play.Shows("Sorry"));
		Assert.Equal(5000, StatsController.Instance.TotalBottles);
		Assert.Equal(5000, PlayerPrefs.GetInt("TotalBottles"));
		Assert.Equal(1, PlayerPrefs.GetInt("HoverBoardIsBought"));
		// Buying also chooses the vehicle: BMX is stored as the HoverBoard and turns Active, while
		// The Fat Dragon drops to Bought.
		Assert.Equal((int)PersonController.PlayerVehicle.HoverBoard, PlayerPrefs.GetInt("PlayerVehicle"));
		Assert.StartsWith("label 'Active'", RowLine("BMX", "label '"));
		Assert.StartsWith("label 'Bought'", RowLine("The Fat Dragon", "label '"));
		Assert.True(Play.Shows("label '5,000'"));
		// The achievement is checked as a note heard once the achievements UI is opened.
		Social.ShowAchievementsUI();
		Assert.True(Play.Heard("unlockhoverboard"));
	}

	[Fact]
	public void OnlyAnOwnedVehicleCanBeChosen()
	{
		// The HoverBoard is owned but not chosen, so The Fat Dragon stays Active. A tap on the
		// unowned Stolen Cape leaves PlayerVehicle unset, and that row still shows its 30,000
		// price.
		StartWith("HoverBoardIsBought", 1);
		Play.Do("press Upgrades");
		Scroll(2);
		Assert.StartsWith("label 'Active'", RowLine("The Fat Dragon", "label '"));
		Assert.StartsWith("label 'Bought'", RowLine("BMX", "label '"));
		Click(RowRect("Stolen Cape", "button [store_row]"));
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerVehicle", 0));
		Assert.StartsWith("label '30,000'", RowLine("Stolen Cape", "label '"));
		Click(RowRect("BMX", "button [store_row]"));
		Assert.Equal((int)PersonController.PlayerVehicle.HoverBoard, PlayerPrefs.GetInt("PlayerVehicle"));
		Assert.StartsWith("label 'Active'", RowLine("BMX", "label '"));
		Assert.StartsWith("label 'Bought'", RowLine("The Fat Dragon", "label '"));
		Click(RowRect("The Fat Dragon", "button [store_row]"));
		Assert.Equal((int)PersonController.PlayerVehicle.TheFatDragon, PlayerPrefs.GetInt("PlayerVehicle", -1));
		Assert.StartsWith("label 'Active'", RowLine("The Fat Dragon", "label '"));
	}

	[Fact]
	public void SurvivalStaysLockedUntilBoughtWithItsExactPrice()
	{
		// 50000 is exactly the survival price, so buying it leaves 0 gems. Before the purchase,
		// picking survival saves no GameMode and stays on the locked Location screen.
		StartWith("TotalBottles", 50000);
		Play.Do("press Play");
		PickSurvival();
		Assert.False(PlayerPrefs.HasKey("GameMode"));
		Assert.True(Play.Shows("Location") && Play.Shows("button [lock]"));

		Play.Do("press Back");
		Play.Do("press Upgrades");
		Scroll(3);
		Click(RowRect("Survival Mode", "button ''"));
		Assert.Equal(1, PlayerPrefs.GetInt("SurvivalModeIsBought"));
		Assert.Equal(0, StatsController.Instance.TotalBottles);
		Assert.StartsWith("label 'Bought'", RowLine("Survival Mode", "label '"));

		Play.Do("press Back");
		Play.Do("press Play");
		Assert.False(Play.Shows("button [lock]"));
		PickSurvival();
		Assert.Equal(1, PlayerPrefs.GetInt("GameMode"));
		Assert.True(GameController.Instance != null && GameController.IsSurvival);
	}

	[Fact]
	public void UpgradePricesRiseByLevelAndStopAtFive()
	{
		string prefs = Play.Start(Scene);
		Play.Do("press Upgrades");
		// Each tap raises one level, and the row then shows the next price: 3,000, 8,000, 10,000
		// and 15,000 after levels 1 to 4. The fifth tap reaches level 5 and marks the row bought.
		// The sixth tap changes nothing, so the saved count stays at the last price, 15000.
		foreach (var price in new[] { "3,000", "8,000", "10,000", "15,000" })
		{
			Click(RowRect("Magnet", "button ''"));
			Assert.StartsWith("label '" + price + "'", RowLine("Magnet", "label '"));
		}
		Click(RowRect("Magnet", "button ''"));
		Click(RowRect("Magnet", "button ''"));
		Assert.Equal(5, PlayerPrefs.GetInt("GoldenStaffLevel"));
		Assert.Equal(1, PlayerPrefs.GetInt("GoldenStaffIsBought"));
		Assert.Equal(15000, PlayerPrefs.GetInt("GoldenStaffBottlesCount"));
		Assert.StartsWith("label 'Bought'", RowLine("Magnet", "label '"));
		Assert.Equal(5, EngineHost.Shown.Count(l => l.StartsWith("button [level_on]")));
		Social.ShowAchievementsUI();
		Assert.True(Play.Heard("fullyupgrademagnet"));

		// the levels come back on the next launch (Unity writes the prefs on quit)
		PlayerPrefs.Save();
		// Doodle Doo, never upgraded, must still show its first price 1,000 after the restart, so
		// each row keeps its own level.
		Play.Start(Scene, prefs);
		Play.Do("press Upgrades");
		Assert.StartsWith("label 'Bought'", RowLine("Magnet", "label '"));
		Assert.StartsWith("label '1,000'", RowLine("Doodle Doo", "label '"));
		Assert.Equal(5, EngineHost.Shown.Count(l => l.StartsWith("button [level_on]")));
	}

	[Fact]
	public void SavedOptionsComeBackOnTheNextLaunchAndSetTheSoundVolume()
	{
		string prefs = Play.Start(Scene);
		Play.Do("press Options");
		// The second slider is sound, and clicking its centre sets 0.5. Notes are cleared after
		// Back, so the 0.5 button sound must come from the Stats press alone.
		Rect sound = EngineHost.Shown.Where(l => l.StartsWith("slider")).Select(Parse).ElementAt(1);
		Play.Do(string.Format(System.Globalization.CultureInfo.InvariantCulture, "click {0} {1}", sound.center.x, sound.center.y));
		Play.Do("press On");
		Play.Do("press Back");
		EngineHost.Notes.Clear();
		Play.Do("press Stats");
		Assert.True(Play.Heard("sound button 0.5"));

		Play.Start(Scene, prefs);
		// Compared to two decimal places.
		Assert.Equal(0.5f, AudioController.SoundVolume, 2);
		Play.Do("press Options");
		// The trailing space stops 'slider 0.5' from matching a value such as 0.55. The camera was
		// never pressed, so it still reads 3.
		Assert.True(Play.Shows("slider 0.5 ") && Play.Shows("button 'Off'") && Play.Shows("button '3'"));
	}

	[Fact]
	public void ADialogAtATimeAnswersYesOrNoAndBlocksTheList()
	{
		Play.Start(Scene);
		Play.Do("press Upgrades");
		var store = SelectModeSceneController.Instance.storeMenu;
		string answer = "";
		store.ShowDialog("Sure?", "Really?", MenuScreen.DialogInfo.DialogButtonsType.YesNo, () => answer += "yes", () => answer += "no");
		// This dialog is asked for while the first is open; the check below only requires that the
		// first one is the one drawn.
		store.ShowDialog("Other", "Ignored", MenuScreen.DialogInfo.DialogButtonsType.Ok, null);
		Play.Do("wait 0.1");
		Assert.True(Play.Shows("label 'Sure?'") && !Play.Shows("Other"));
		Click(RowRect("Magnet", "button [store_row]"));
		// A tap on a row under the dialog must not open that row's description.
		Assert.DoesNotContain(EngineHost.Shown, l => l.StartsWith("label 'Increase the duration"));
		Play.Do("press No");
		Assert.Equal("no", answer);
		Assert.False(Play.Shows("Sure?"));
		store.ShowDialog("Sure?", "Really?", MenuScreen.DialogInfo.DialogButtonsType.YesNo, () => answer += "yes", () => answer += "no");
		Play.Do("wait 0.1");
		Play.Do("press Yes");
		// answer gathers the calls in order, so 'noyes' shows that No and then Yes each ran only
		// their own callback, once.
		Assert.Equal("noyes", answer);
		Assert.False(Play.Shows("Sure?"));
		Click(RowRect("Magnet", "button [store_row]"));
		Assert.True(Play.Shows("label 'Increase the duration of the Magnet'"));
	}

	[Fact]
	public void AdsWaitForNoProVersionAndSignInForAndroid()
	{
		// The pro flag keeps ads from starting, while sign-in still runs on the default platform.
		// On IPhonePlayer no sign-in happens, and finally restores the platform for later tests.
		StartWith("IsGameUpgradedToProVersion", 1);
		Assert.False(Play.Heard("ads started"));
		Assert.True(Play.Heard("social signed in"));
		var platform = EngineHost.Platform;
		try
		{
			EngineHost.Platform = RuntimePlatform.IPhonePlayer;
			Play.Start(Scene);
			Assert.False(Play.Heard("social signed in"));
			Assert.False(Social.localUser.authenticated);
		}
		finally { EngineHost.Platform = platform; }
	}

	static void Scroll(int swipes)
	{
		// All the swipes are sent before one 0.2 s wait.
		for (int i = 0; i < swipes; i++) Play.Do("swipe up");
		Play.Do("wait 0.2");
	}
}
