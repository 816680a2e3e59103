/*
 * Drives the NGUI front end from the default start, tapping buttons named as Panel.button paths
 * and checking which panels show, total_all's counters, the per-login PlayerPrefs, audio volume
 * and billing notes. Static state such as total_all's counters, Panel_setup.enter_type and the
 * host's platform is set directly between Start and the taps, so each test reaches the branch it
 * checks. Restarts pass back the save string from the first Play.Start. Offset reads material
 * state that the test Material keeps private.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using CMJLGame;
using UnityEngine;
using Xunit;

/// <summary>Jobs 1-18: the NGUI front end, from the default start.</summary>
public class NguiJobsTests
{
	[Fact]
	public void FirstLaunchCreatesTheLoginsSaveLaterLaunchesLoadItAndMusicFollowsTheSdk()
	{
		// The first start yields the save string. A login name is stored into it, and the second
		// start from that save is the first launch for 'anna'.
		string prefs = Play.Start();
		PlayerPrefs.SetString("playerLoginName", "anna");
		PlayerPrefs.Save();

		Play.Start(null, prefs);
		// Keys are the login name plus a suffix, so anna's money is saved under 'anna_your_money'.
		// The -1 default shows each counter was written as 0 rather than left missing.
		Assert.Equal(1, PlayerPrefs.GetInt("anna_has_play_this_gamet195", 0));
		foreach (string key in new[] { "money", "invincible_Sum", "fly_Sum", "superWave_Sum", "highscore" })
			Assert.Equal(0, PlayerPrefs.GetInt("anna_your_" + key, -1));
		Assert.True(Play.Heard("sound back_music 1"));
		Assert.Equal(1f, AudioListener.volume);

		PlayerPrefs.SetInt("anna_your_money", 250);
		PlayerPrefs.SetInt("anna_your_highscore", 900);
		PlayerPrefs.Save();
		// A later launch loads the saved values into total_all's statics.
		Play.Start(null, prefs);
		Assert.Equal(250, total_all.your_money);
		Assert.Equal(900, total_all.your_highscore);

		// With SDK music off, sound is disabled, the listener is muted and the music note carries
		// volume 0.
		Play.Start(sdkMusic: false);
		Assert.False(IAPTools.isCanPlaySound);
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(Play.Heard("sound back_music 0"));
	}

	[Fact]
	public void StartGameLoadsTheRunAndPlayBeginsAfterTheCountdown()
	{
		Play.Start();
		Play.Do("tap Panel_mainScreen.btn_startGame");
		// The loading panel gives way to the game buttons within 0.2 s, and the game stays paused
		// until the countdown ends.
		Assert.True(Play.Shows("Panel_loading"));
		Play.Do("wait 0.2");
		Assert.False(Play.Shows("Panel_loading"));
		Assert.True(Play.Shows("Panel_gameBtn"));
		Assert.True(GameController.IsPaused);
		Play.UntilRunning();
		Assert.Equal(GameController.GameMode.Normal, GameController.Instance.Mode);
	}

	[Fact]
	public void PausePanelContinuesRestartsOpensSettingsAndLeavesToTheMainScreen()
	{
		Play.Start();
		// Opened from the pause, setup must show no big_back, and Return must lead back to the
		// pause whatever enter_type held.
		Panel_setup.enter_type = 1;	// as left by an earlier opening from the main screen
		Play.StartRun();
		Play.Do("tap Panel_gameBtn.btn_pause");
		Assert.True(Play.Shows("Panel_pause"));
		Assert.False(Play.Shows("Panel_gameBtn"));
		Assert.True(GameController.IsPaused);

		Play.Do("tap Panel_pause.btn_setup");
		Assert.True(Play.Shows("Panel_setup"));
		Assert.False(Play.Shows("Panel_pause"));
		Assert.Null(EngineHost.Find("big_back"));
		Play.Do("tap Panel_setup.btn_return");
		Assert.True(Play.Shows("Panel_pause"));

		Play.Do("tap Panel_pause.btn_continue");
		Assert.True(Play.Shows("Panel_gameBtn"));
		Assert.False(Play.Shows("Panel_pause"));
		Play.UntilRunning();
		// Three seconds of running leave a positive distance for the restart to reset to 0.
		Play.Do("wait 3");
		Assert.True(StatsController.Instance.Distance > 0);

		Play.Do("tap Panel_gameBtn.btn_pause");
		Play.Do("tap Panel_pause.btn_restart");
		Assert.True(Play.Shows("Panel_gameBtn"));
		Assert.Equal(0, StatsController.Instance.Distance);
		Play.UntilRunning();

		Play.Do("tap Panel_gameBtn.btn_pause");
		Play.Do("tap Panel_pause.btn_mainMenu");
		Assert.True(Play.Shows("Panel_mainScreen"));
		Assert.False(Play.Shows("Panel_pause"));
		// After leaving from a pause, time must keep running: Time.time grows and the start
		// button's pulse changes its alpha.
		Play.Do("wait 0.2");
		Assert.Null(EngineHost.Find("GameController"));
		float time = Time.time, alpha = EngineHost.Find("btn_startGame").GetComponent<UISprite>().alpha;
		Play.Do("wait 0.2");
		Assert.True(Time.time > time);
		Assert.NotEqual(alpha, EngineHost.Find("btn_startGame").GetComponent<UISprite>().alpha);
	}

	[Fact]
	public void ResultPanelRestartsTheRunOrReturnsToTheMainScreen()
	{
		Play.Start();
		Play.StartRun();
		// A 40 s wait is expected to end the run and bring up the result panel.
		Play.Do("wait 40");
		Assert.True(Play.Shows("Panel_result"));
		Assert.False(Play.Shows("Panel_gameBtn"));
		Play.Do("tap Panel_result.btn_restart");
		Assert.False(Play.Shows("Panel_result"));
		Assert.True(Play.Shows("Panel_gameBtn"));
		Assert.Equal(0, StatsController.Instance.Score);
		Assert.True(GameController.IsPaused);

		// the end of a run, as PersonController's last crash takes it
		total_all.instance.handle_on_die(StatsController.Instance.Score);
		// The result panel must show again 0.1 s after the die call.
		Play.Do("wait 0.1");
		Assert.True(Play.Shows("Panel_result"));
		Play.Do("tap Panel_result.btn_return");
		Assert.True(Play.Shows("Panel_mainScreen"));
		Assert.False(Play.Shows("Panel_result"));
		Play.Do("wait 0.2");
		Assert.Null(EngineHost.Find("GameController"));
	}

	[Fact]
	public void SettingsMusicToggleSwitchesSignAndVolumeAndReturnGoesBack()
	{
		Play.Start();
		// Opened from the main screen, setup shows big_back, and Return leads back to the main
		// screen, not the pause.
		Panel_setup.enter_type = 2;	// as left by an earlier opening from the pause
		Play.Do("tap Panel_mainScreen.btn_setup");
		Assert.True(Play.Shows("Panel_setup"));
		Assert.NotNull(EngineHost.Find("big_back"));
		Assert.True(Play.Shows("ON"));
		Assert.False(Play.Shows("OFF"));

		Play.Do("tap Panel_setup.btn_toggle_music");
		Assert.True(Play.Shows("OFF"));
		Assert.False(Play.Shows("ON"));
		// Toggling music off mutes the AudioListener; toggling it on restores volume 1.
		Assert.Equal(0f, AudioListener.volume);

		Play.Do("tap Panel_setup.btn_toggle_music");
		Assert.True(Play.Shows("ON"));
		Assert.Equal(1f, AudioListener.volume);

		Play.Do("tap Panel_setup.btn_return");
		Assert.True(Play.Shows("Panel_mainScreen"));
		Assert.False(Play.Shows("Panel_setup"));
		Assert.False(Play.Shows("Panel_pause"));
	}

	[Fact]
	public void ShopSellsItemsForMoneyAndGoldPacksThroughTheBilling()
	{
		Play.Start();
		// No login is set here, so the keys start with an empty name, as '_your_money'. 750 less
		// the three items leaves 50, so the three cost 700 together.
		total_all.your_money = 750;
		Play.Do("tap Panel_mainScreen.btn_shop");
		Assert.True(Play.Shows("Panel_shop"));
		Play.Do("tap Panel_shop.btn_buy_invincible");
		Play.Do("tap Panel_shop.btn_buy_fly_shoe");
		Play.Do("tap Panel_shop.btn_buy_superWave");
		Assert.Equal(50, total_all.your_money);
		Assert.Equal(50, PlayerPrefs.GetInt("_your_money"));
		Assert.Equal(1, PlayerPrefs.GetInt("_your_invincible_Sum"));
		Assert.Equal(1, PlayerPrefs.GetInt("_your_fly_Sum"));
		Assert.Equal(1, PlayerPrefs.GetInt("_your_superWave_Sum"));
		Assert.Equal(3, EngineHost.Shown.Count(line => line.EndsWith(": x1")));
		Assert.Contains("label_money: 50", EngineHost.Shown);

		Play.Do("tap Panel_shop.btn_buy_money money_3");
		Assert.True(Play.Shows("Panel_buying"));
		// money_3 sends a billing note for that pack and shows the buying panel. A payment that is
		// not answered as paid adds nothing.
		Assert.True(Play.Heard("billing 30000000003"));
		Play.Do("wait 0.1");
		Assert.False(Play.Shows("Panel_buying"));
		Assert.Equal(50, total_all.your_money);

		// Only the next payment is answered as paid, so this tap adds gold_order_num[3], the
		// amount for money_3, to the 50.
		AndroidJavaObject.AnswerNextPaymentPaid();
		Play.Do("tap Panel_shop.btn_buy_money money_3");
		Play.Do("wait 0.1");
		Assert.Equal(50 + Panel_shop.gold_order_num[3], total_all.your_money);
		Assert.Equal(total_all.your_money, PlayerPrefs.GetInt("_your_money"));

		Play.Do("tap Panel_shop.btn_return");
		Assert.True(Play.Shows("Panel_mainScreen"));
		Assert.False(Play.Shows("Panel_shop"));
	}

	[Fact]
	public void MoreGamesOpensTheSdkPageAndQuitEndsTheGame()
	{
		Play.Start();
		Play.Do("tap Panel_mainScreen.btn_moregame");
		Assert.True(Play.Heard("more games"));
		Assert.False(EngineHost.QuitRequested);
		Play.Do("tap Panel_mainScreen.btn_quit");
		Assert.True(EngineHost.QuitRequested);
	}

	[Fact]
	public void HudLabelsFollowTheCountsSpritesPulseMaterialsScrollAndTheRunResetsTheSkybox()
	{
		Play.Start();
		total_all.your_money = 4321;
		var alpha = EngineHost.Find("btn_startGame").GetComponent<UISprite>();
		Material cloud = EngineHost.Find("NGUI").GetComponent<total_material_Ctrl>().game_use_Mater[0];
		Play.Do("wait 0.1");
		// The money label shows 4321 after a frame. Over 0.2 s the start button's alpha must
		// change within 0.5 to 1, and the cloud material's offset must shift.
		Assert.True(Play.Shows("4321"));
		float a1 = alpha.alpha;
		Vector4 o1 = Offset(cloud);
		Play.Do("wait 0.2");
		Assert.NotEqual(a1, alpha.alpha);
		Assert.InRange(alpha.alpha, 0.5f, 1f);
		Assert.NotEqual(o1, Offset(cloud));

		total_all.instance.current_skybox_index = 3;
		total_all.your_superWave_Sum = 7;
		// Starting the run resets the skybox index from 3 to 1 and applies skybox_Material[0]; the
		// superWave count set here appears on its label later.
		Play.StartRun();
		// a score under ten shows with a leading zero
		for (int i = 0; i < 300 && StatsController.Instance.Score < 5; i++) Host.Frame();
		// The loop runs up to 300 frames until the score reaches 5, then expects two digits with a
		// leading zero, e.g. 5 as '05'.
		Assert.Matches("^0[1-9]$", EngineHost.Find("label_score").GetComponent<UILabel>().text);
		Assert.Equal(1, total_all.instance.current_skybox_index);
		Assert.Same(total_all.instance.skybox_Material[0], contrl_skybox.instance.GetComponent<Skybox>().material);
		Play.Do("wait 10");
		Assert.Equal("7", EngineHost.Find("label_superWave").GetComponent<UILabel>().text);
		Assert.True(StatsController.Instance.Score >= 10);
		// At 10 or more, the score label is the plain number with no leading zero.
		Assert.Equal(StatsController.Instance.Score.ToString(), EngineHost.Find("label_score").GetComponent<UILabel>().text);
		Assert.Equal(StatsController.Instance.BottlesCount.ToString(), EngineHost.Find("label_bottles").GetComponent<UILabel>().text);
	}

	// the stand-in Material keeps SetVector's values privately (it has no GetVector)
	static Vector4 Offset(Material material)
	{
		// Reads the private vectors map and returns the last _QOffset set. A renamed field gives
		// null from GetField, and a material never given _QOffset throws KeyNotFoundException.
		var vectors = (System.Collections.Generic.Dictionary<string, Vector4>)typeof(Material)
			.GetField("vectors", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(material);
		return vectors["_QOffset"];
	}
}
