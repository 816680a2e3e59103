/*
 * Checks the front end's save, shop and billing rules by driving the game with Play's typed
 * commands, then reading the static totals on total_all, the PlayerPrefs store and the host's
 * shown and heard lines. Play.Start makes a fresh save file unless one is passed back in. LaunchAs
 * reuses that file after storing a login name, so a relaunch loads the saves kept under that name.
 * Money and item counts are set straight on total_all before the shop taps, and the asserts
 * compare the live fields with the keys saved under the login's prefix.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules the NGUI front end's jobs rest on: saves per login, the shop's checks, the billing's answers.</summary>
public class NguiRulesTests
{
	/// <summary>Launches again on the same save file with that login name stored.</summary>
	static void LaunchAs(string prefs, string login)
	{
		// Stored and saved before the relaunch so the new start reads this name from the same file
		// and loads the totals kept under it.
		PlayerPrefs.SetString("playerLoginName", login);
		PlayerPrefs.Save();
		Play.Start(null, prefs);
	}

	[Fact]
	public void EachLoginKeepsItsOwnSave()
	{
		string prefs = Play.Start();
		LaunchAs(prefs, "anna");
		// Enough for one fly shoe at 100, so the purchase leaves the 200 asserted below.
		total_all.your_money = 300;
		Play.Do("tap Panel_mainScreen.btn_shop");
		Play.Do("tap Panel_shop.btn_buy_fly_shoe");
		// The purchase is written to the store at once, under the login's prefix.
		Assert.Equal(200, PlayerPrefs.GetInt("anna_your_money"));

		LaunchAs(prefs, "ben");
		Assert.Equal(0, total_all.your_money);
		Assert.Equal(0, total_all.your_fly_Sum);
		// 0 rather than the default -1 shows that launching with a new name writes zero totals
		// under that name.
		Assert.Equal(0, PlayerPrefs.GetInt("ben_your_money", -1));
		Assert.Equal(200, PlayerPrefs.GetInt("anna_your_money"));

		LaunchAs(prefs, "anna");
		// Back as anna, the saved 200 and the one fly shoe are loaded again.
		Assert.Equal(200, total_all.your_money);
		Assert.Equal(1, total_all.your_fly_Sum);
	}

	[Fact]
	public void ShopBuysAnItemOnlyWhenTheMoneyCoversItsPrice()
	{
		Play.Start();
		// 99 is below the price of each item tapped below, so no tap may take money or add an
		// item.
		total_all.your_money = 99;
		Play.Do("tap Panel_mainScreen.btn_shop");
		Play.Do("tap Panel_shop.btn_buy_invincible");
		Play.Do("tap Panel_shop.btn_buy_fly_shoe");
		Play.Do("tap Panel_shop.btn_buy_superWave");
		Assert.Equal(99, total_all.your_money);
		Assert.Equal(0, total_all.your_invincible_Sum + total_all.your_fly_Sum + total_all.your_superWave_Sum);
		// With no login stored, the keys carry only the leading underscore; nothing was bought, so
		// it is still 0.
		Assert.Equal(0, PlayerPrefs.GetInt("_your_money"));

		// Exactly the price: an equal amount is let through, leaving 0.
		total_all.your_money = 100;
		Play.Do("tap Panel_shop.btn_buy_fly_shoe");
		Assert.Equal(0, total_all.your_money);
		Assert.Equal(1, total_all.your_fly_Sum);
	}

	[Fact]
	public void APendingPaymentBlocksTheShopUntilItsAnswerOrTheTimeout()
	{
		Play.Start();
		total_all.your_money = 1000;
		Play.Do("tap Panel_mainScreen.btn_shop");
		try
		{
			// a payment sent and not answered yet
			IAPTools.isNowBuying = true;
			IAPTools.isReceiveCallBack = false;
			// Together with the two flags, this stands for a payment sent and not yet answered.
			total_all.instance.show_Panel_buying();
			Play.Do("tap Panel_shop.btn_buy_invincible");
			Play.Do("tap Panel_shop.btn_buy_fly_shoe");
			Play.Do("tap Panel_shop.btn_buy_superWave");
			// The gold pack, which goes through billing, is refused too: no billing request is
			// noted.
			Play.Do("tap Panel_shop.btn_buy_money money_2");
			// Return is blocked as well, so the shop stays on screen.
			Play.Do("tap Panel_shop.btn_return");
			Assert.Equal(1000, total_all.your_money);
			Assert.Equal(0, total_all.your_invincible_Sum + total_all.your_fly_Sum + total_all.your_superWave_Sum);
			Assert.False(Play.Heard("billing 3"));
			Assert.True(Play.Shows("Panel_shop"));

			// no answer within 25 s: the buying panel goes and the shop answers again
			Play.Do("wait 25");
			Assert.False(IAPTools.isNowBuying);
			Assert.False(Play.Shows("Panel_buying"));
			Play.Do("tap Panel_shop.btn_buy_fly_shoe");
			// 1000 - 100 for the shoe shows purchases work again.
			Assert.Equal(900, total_all.your_money);
		}
		finally
		{
			// The flag is static, so it is reset even when an assert fails, and later tests are
			// not left blocked.
			IAPTools.isNowBuying = false;
		}
	}

	[Fact]
	public void TheFirstGoldPackGivesItsGoldOnlyWhenPaidAndThenStaysHidden()
	{
		string prefs = Play.Start();
		Play.Do("tap Panel_mainScreen.btn_shop");
		Play.Do("tap Panel_shop.btn_buy_money money_1");
		// Tapping the pack only sends a billing request; gold arrives only with a paid answer.
		Assert.True(Play.Heard("billing 30000000001"));
		Play.Do("wait 0.1");
		Assert.Equal(0, total_all.your_money);
		Assert.NotNull(EngineHost.Find("money_1"));

		// Makes the next payment answer a paid one.
		AndroidJavaObject.AnswerNextPaymentPaid();
		Play.Do("tap Panel_shop.btn_buy_money money_1");
		Play.Do("wait 0.1");
		// The gold given is gold_order_num[1], and the pack's button is removed.
		Assert.Equal(Panel_shop.gold_order_num[1], total_all.your_money);
		Assert.Null(EngineHost.Find("money_1"));
		// This flag, saved under the bare prefix, keeps the pack hidden after a relaunch.
		Assert.Equal(1, PlayerPrefs.GetInt("_your_has_jifei_001"));

		Play.Start(null, prefs);
		Play.Do("tap Panel_mainScreen.btn_shop");
		Assert.True(Play.Shows("Panel_shop"));
		Assert.Null(EngineHost.Find("money_1"));
		Assert.NotNull(EngineHost.Find("money_2"));
	}

	[Fact]
	public void MusicMutedAtLaunchShowsOffInTheSettingsAndTheToggleTurnsItUp()
	{
		// With the billing SDK's music setting off, the game starts with the background music at
		// volume 0.
		Play.Start(sdkMusic: false);
		Assert.Equal(0f, total_all.instance.back_music_01.volume);
		Play.Do("tap Panel_mainScreen.btn_setup");
		Assert.True(Play.Shows("OFF"));
		Assert.False(Play.Shows("ON"));
		// The toggle turns sound on: both AudioListener and the music source go to full volume.
		Play.Do("tap Panel_setup.btn_toggle_music");
		Assert.True(Play.Shows("ON"));
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(1f, total_all.instance.back_music_01.volume);
	}
}
