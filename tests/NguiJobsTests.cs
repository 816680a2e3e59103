using UnityEngine;
using Xunit;

/// <summary>Jobs 1-18: the NGUI front end, from the default start.</summary>
public class NguiJobsTests
{
	[Fact]
	public void StartGameLoadsTheRunAndPlayBeginsAfterTheCountdown()
	{
		Play.Start();
		Play.Do("tap Panel_mainScreen.btn_startGame");
		Assert.True(Play.Shows("Panel_loading"));
		Play.Do("wait 0.2");
		Assert.False(Play.Shows("Panel_loading"));
		Assert.True(Play.Shows("Panel_gameBtn"));
		Assert.True(GameController.IsPaused);
		Play.UntilRunning();
		Assert.Equal(GameController.GameMode.Normal, GameController.Instance.Mode);
	}
}
