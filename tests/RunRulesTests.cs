/*
 * Checks the rules under the run: survival's alcohol meter and rebirth, power-up durations kept in
 * PlayerPrefs, the object pool's lending, the road's joining and recycling, and the swipe
 * thresholds. RunJobsTests' Place, Approach and Part put things on the road. Touch sends raw touch
 * events from mid-screen, so the game's own swipe handling decides each move. Runner reads the
 * live PersonController each time it is used.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules the run's jobs rest on: lives, power-up durations, the pool, the road, swipes.</summary>
public class RunRulesTests
{
	static PersonController Runner { get { return PersonController.Instance; } }

	/// <summary>One finger down in the middle of the screen, moved by (dx, dy) pixels and lifted.</summary>
	static void Touch(float dx, float dy)
	{
		var from = new Vector2(EngineHost.ScreenWidth / 2f, EngineHost.ScreenHeight / 2f);
		EngineHost.TouchBegin(from);
		EngineHost.TouchMove(from + new Vector2(dx, dy));
		EngineHost.TouchEnd();
	}

	static void Drag(float dx, float dy)
	{
		Touch(dx, dy);
		// Half a second lets the move finish before the next drag.
		Play.Do("wait 0.5");
	}

	[Fact]
	public void AnEmptyMeterCostsALifeInSurvivalAndRebirthGivesAFullMeterAndFourSecondsOfImmunity()
	{
		string prefs = Play.Start();
		// Game mode is read at launch, so it is saved and the same file is started again straight
		// into MainScene.
		PlayerPrefs.SetInt("GameMode", (int)GameController.GameMode.Survival);
		PlayerPrefs.SetInt("HoverBoardIsBought", 1);
		PlayerPrefs.Save();
		Play.Start("MainScene", prefs);
		Play.UntilRunning();
		Assert.True(GameController.IsSurvival);
		Runner.GodMode = true;

		// the meter drains, a bottle gives 20 back (never above 100)
		Play.Do("wait 5");
		// The drain is linear: after 5 s the meter is 100 - 5 × alcoholDecSpeed, within 1.
		Assert.InRange(Runner.Alcohol, 100f - 5 * Runner.alcoholDecSpeed - 1, 100f - 5 * Runner.alcoholDecSpeed + 1);
		var bottle = RunJobsTests.Place(Obstacle.ObstacleType.Alcohol, 3, Runner.CurrentStripe);
		RunJobsTests.Approach(bottle, -4);
		// A bottle adds 20, but the meter never goes above 100.
		Assert.InRange(Runner.Alcohol, 96f, 100f);

		// A fast drain empties the meter within 1200 frames; the empty meter costs a life, and
		// rebirth refills it to 100.
		Runner.alcoholDecSpeed = 50f;
		int frames = 0;
		while (PersonController.Lives == 2 && frames++ < 1200) Host.Frame();
		Assert.Equal(1, PersonController.Lives);
		Assert.False(PersonController.stopped);
		Assert.Equal(100f, Runner.Alcohol);
		float reborn = Time.time;

		Runner.GodMode = false;
		Play.Do("wait 3");
		var early = RunJobsTests.Place(Obstacle.ObstacleType.Obstacle, 2, Runner.CurrentStripe);
		RunJobsTests.Approach(early, -6);
		// The hit comes within four seconds of rebirth, so no life is lost.
		Assert.True(Time.time < reborn + 4f);
		Assert.Equal(1, PersonController.Lives);

		Play.Do("wait 0.5");
		var late = RunJobsTests.Place(Obstacle.ObstacleType.Obstacle, 2, Runner.CurrentStripe);
		RunJobsTests.Approach(late, -6);
		// More than four seconds after rebirth, the hit takes the last life and the run stops.
		Assert.Equal(0, PersonController.Lives);
		Assert.True(PersonController.stopped);
	}

	[Fact]
	public void APowerUpLastsItsSavedDurationAndTakingItAgainRestartsTheCount()
	{
		Play.Start();
		var types = new[] { PowerUp.PowerUpType.GoldenStaff, PowerUp.PowerUpType.WormHole, PowerUp.PowerUpType.WineBooster, PowerUp.PowerUpType.TigerClaw };
		// Durations with no saved upgrade: 25, 10, 10 and 20 s.
		Assert.Equal(new[] { 25f, 10f, 10f, 20f }, types.Select(PowerUp.GetPowerUpDurationTimeForPowerUpType));
		PowerUp.SetPowerUpDurationTimeForPowerUpType(PowerUp.PowerUpType.WineBooster, 5);
		// Level 5 saves 10 s for Big Bite under its duration key.
		Assert.Equal(10f, PlayerPrefs.GetFloat("WineBoosterPowerUpDurationTime", 0f));
		// an upgrade saved as 3 seconds; a level past the top writes nothing
		PlayerPrefs.SetFloat("GoldenStaffPowerUpDurationTime", 3f);
		// Level 6 is past the top and writes nothing, so the saved 3 s stays.
		PowerUp.SetPowerUpDurationTimeForPowerUpType(PowerUp.PowerUpType.GoldenStaff, 6);
		Assert.Equal(3f, PowerUp.GetPowerUpDurationTimeForPowerUpType(PowerUp.PowerUpType.GoldenStaff));

		PlayerPrefs.SetInt("Tutorial", 0);
		total_all.your_superWave_Sum = 1;
		total_all.your_invincible_Sum = 2;
		Play.StartRun();
		Runner.GodMode = true;
		Play.Do("tap Panel_gameBtn.btn_superWave");
		Play.Do("wait 2.9");
		Assert.True(Runner.IsPowerUp(PowerUp.PowerUpType.GoldenStaff));
		Play.Do("wait 0.2");
		// The 3 s magnet is on at 2.9 s and off at 3.1 s.
		Assert.False(Runner.IsPowerUp(PowerUp.PowerUpType.GoldenStaff));

		Play.Do("tap Panel_gameBtn.btn_invincible");
		Play.Do("wait 10");
		// A second shield at 10 s restarts the 20 s count on the one PowerUp component; without
		// the restart it would be gone by the 19.9 s check.
		Play.Do("tap Panel_gameBtn.btn_invincible");
		Assert.Single(Runner.gameObject.GetComponents<PowerUp>());
		Play.Do("wait 19.9");
		Assert.True(Runner.IsPowerUp(PowerUp.PowerUpType.TigerClaw));
		Play.Do("wait 0.2");
		Assert.False(Runner.IsPowerUp(PowerUp.PowerUpType.TigerClaw));
	}

	[Fact]
	public void ThePoolLendsItsFixedStockAndTakesCopiesBackWithWhatIsPlacedOnThem()
	{
		Play.Start("MainScene");
		var prefab = HidrancesProperties.Instance.obstacles.First(o => o.Type == Obstacle.ObstacleType.ArcLeft).transform;
		var bottlePrefab = HidrancesProperties.Instance.obstacles.First(o => o.Type == Obstacle.ObstacleType.Alcohol).transform;
		var pool = ObjectsPool.Instance.transform;

		var lent = new List<Transform>();
		Transform copy;
		while ((copy = ObjectsPool.Push(prefab, new Vector3(1, 2, 3), Quaternion.identity)) != null) lent.Add(copy);
		Assert.Equal(ObstaclesController.Instance.copiesCount, lent.Count);
		Assert.Equal(lent.Count, lent.Distinct().Count());
		Assert.All(lent, t => Assert.True(t.gameObject.activeSelf && t.parent == null && t.position == new Vector3(1, 2, 3)));
		// A transform the pool did not make gets null.
		Assert.Null(ObjectsPool.Push(new GameObject("Stranger").transform));

		// a copy given back is hidden under the pool and lent again
		ObjectsPool.Pull(lent[4]);
		Assert.False(lent[4].gameObject.activeSelf);
		Assert.Equal(pool, lent[4].parent);
		Assert.Equal(lent[4], ObjectsPool.Push(prefab));

		// what was placed on a copy goes back with it; other children stay on it
		var bottles = new[] { ObjectsPool.Push(bottlePrefab), ObjectsPool.Push(bottlePrefab) };
		var own = new GameObject("Own").transform;
		own.parent = lent[0];
		foreach (var bottle in bottles) bottle.parent = lent[0];
		// Pooled copies parented to lent[0] go back with it; "Own", which the pool did not make,
		// stays on it.
		ObjectsPool.Pull(lent[0]);
		Assert.All(bottles, bottle => Assert.True(bottle.parent == pool && !bottle.gameObject.activeSelf));
		Assert.Equal(lent[0], own.parent);

		// something the pool did not lend stays where it is
		var stranger = new GameObject("Stranger").transform;
		stranger.parent = lent[1];
		ObjectsPool.Pull(stranger);
		Assert.Equal(lent[1], stranger.parent);

		// a restart takes every copy back
		ObjectsPool.Instance.Restart();
		Assert.All(lent, t => Assert.False(t.gameObject.activeSelf));
		Assert.Equal(lent[0], ObjectsPool.Push(prefab));
	}

	[Fact]
	public void TheRoadStaysJoinedAheadOfTheRunnerAndOnlyPartsFarBehindAreRecycled()
	{
		Play.Start();
		Play.StartRun();
		var road = TerrainController.Instance;
		var curvatures = new HashSet<float>();
		int recycled = 0;
		for (int frame = 0; frame < 240; frame++)
		{
			int first = road.FirstPart.IndexNumber;
			Host.Frame();
			// Adds how far FirstPart's index moved this frame.
			recycled += road.FirstPart.IndexNumber - first;
			var parts = Enumerable.Range(road.FirstPart.IndexNumber, road.LastPart.IndexNumber - road.FirstPart.IndexNumber + 1)
				.Select(RunJobsTests.Part).ToList();
			Assert.All(parts, Assert.NotNull);
			for (int i = 1; i < parts.Count; i++)
				Assert.Equal(2 * TerrainController.RoadPartHalfLenght, Vector3.Distance(parts[i - 1].position, parts[i].position), 1);
			foreach (var part in parts) curvatures.Add(part.GetComponent<TerrainPart>().curvature);
			Assert.True(Vector3.Distance(Runner.Person.position, road.LastPart.transform.position) >= 300f);
			Assert.True(Runner.currTerrainPart.gameObject.activeSelf);
			var firstPart = road.FirstPart;
			// The first part stays while it is the runner's part, is visible, or is within
			// destroyingDistance.
			Assert.True(firstPart == Runner.currTerrainPart || firstPart.IsVisible
				|| Tools.Distance2D(firstPart.transform.position, Runner.Person.position) <= road.destroyingDistance, "a part is kept until it is far behind and out of sight");
		}
		Assert.True(recycled > 10);
		// Over 240 frames the parts show exactly two curvature values.
		Assert.Equal(2, curvatures.Count);
	}

	[Fact]
	public void ADragOfTwentyPixelsOrLessIsNoSwipeAndASteepDragIsAJumpOrDuck()
	{
		Play.Start();
		Play.StartRun();
		float level = Runner.Person.position.y;
		// Drags of 20 pixels, whether straight or diagonal, move nothing.
		Drag(20, 0);
		Drag(0, -20);
		Drag(-20, 20);
		Assert.Equal(0, Runner.CurrentStripe);
		Assert.Equal(level, Runner.Person.position.y, 3);

		// 21 pixels is a swipe right.
		Drag(21, 0);
		Assert.Equal(1, Runner.CurrentStripe);
		// (-40, 30) is shallower than 45 degrees, so it is a lane change left.
		Drag(-40, 30);
		Assert.Equal(0, Runner.CurrentStripe);

		// steeper than 45 degrees: up or down, whichever way it leans
		Touch(30, 50);
		Play.Do("wait 0.2");
		Assert.True(Runner.Person.position.y > level + 1, "a jump");
		Play.Do("wait 1");
		// (-25, -60) leans down: a duck, with the lane unchanged.
		Touch(-25, -60);
		Play.Do("wait 0.2");
		Assert.True(Runner.Person.position.y < level - 1, "a duck");
		Assert.Equal(0, Runner.CurrentStripe);
	}
}
