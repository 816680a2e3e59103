/*
 * Plays runs from the NGUI main screen and checks the road, swipes, bottles, power-ups, lives, the
 * tutorial, the highscore banner, dragons and the vehicle. Part, Place, Ahead and Approach are
 * shared with RunRulesTests. Place borrows a copy from ObjectsPool, hangs it on the road part a
 * set count ahead of the runner's and sets it up in one lane at ground height. Approach then steps
 * frames until the runner is within a distance of it. Sounds are checked through the host's Notes
 * list and the HUD through Shown; Notes is cleared first wherever earlier sounds would spoil a
 * count.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 3-8 and 15-18: the run itself, from the NGUI main screen's "start game".</summary>
public class RunJobsTests
{
	// ---- helpers: put things on the road as ObstaclesController.Place does, and follow the runner ----

	/// <summary>The road part in use with that index, or null.</summary>
	internal static Transform Part(int index)
	{
		// Only active parts are searched, so a part put aside is never returned; FirstOrDefault
		// gives null when that index is not built yet, which the dragon test waits on.
		return RoadParts().FirstOrDefault(part => part.GetComponent<TerrainPart>().IndexNumber == index);
	}

	/// <summary>A pooled copy of the scene's prefab of that type, on the part that many ahead of the runner's, in that lane.</summary>
	internal static Obstacle Place(Obstacle.ObstacleType type, int partsAhead, int lane)
	{
		var prefab = HidrancesProperties.Instance.obstacles.First(o => o.Type == type);
		// When the pool's stock for this prefab is used up, Push returns null, as the pool test
		// shows.
		var copy = ObjectsPool.Push(prefab.transform);
		// As a child of the road part, the copy moves with the part and leaves the road with it;
		// Part gives null if that index is not built.
		copy.parent = Part(PersonController.Instance.currTerrainPart.IndexNumber + partsAhead);
		var obstacle = copy.GetComponent<Obstacle>();
		// Lanes run -1, 0, 1 as CurrentStripe reads them; Stripe, Height and FreeStripes are all
		// set before InitObstacle reads them.
		obstacle.Stripe = lane;
		obstacle.Height = 0;
		obstacle.FreeStripes = new List<int>();
		obstacle.InitObstacle(null);
		return obstacle;
	}

	/// <summary>How far in front of the runner, along the road.</summary>
	internal static float Ahead(Component thing)
	{
		// InverseTransformPoint gives the position in the runner's own frame, so z is the distance
		// along its heading, negative once passed.
		return PersonController.Instance.transform.InverseTransformPoint(thing.transform.position).z;
	}

	/// <summary>Game frames until the runner is that close to it (negative: past it), or has stopped.</summary>
	internal static void Approach(Component thing, float distance)
	{
		// Capped at 600 frames, so the loop also ends when the thing is never reached or the
		// runner stops; callers assert the outcome afterwards.
		for (int i = 0; i < 600 && Ahead(thing) > distance && !PersonController.stopped; i++) Host.Frame();
	}

	static int Sounds(string clip)
	{
		// The host writes one note per clip played, as "sound <clip> ..."; the trailing space
		// keeps a clip name from matching longer names that start with it.
		return EngineHost.Notes.Count(n => n.StartsWith("sound " + clip + " "));
	}

	/// <summary>The road parts in use (the terrain's active children).</summary>
	static List<Transform> RoadParts()
	{
		var parts = new List<Transform>();
		// Enumerating a Transform yields its direct children; inactive ones are parts the terrain
		// has set aside.
		foreach (Transform part in TerrainController.Instance.transform)
			if (part.gameObject.activeSelf && part.GetComponent<TerrainPart>() != null) parts.Add(part);
		return parts;
	}

	static Transform Model()
	{
		// The model is Holder's first child; the vehicle test checks that Holder holds only one.
		return PersonController.Instance.Character.FindChild("Holder").GetChild(0);
	}

	// ---- 3 ----

	[Fact]
	public void TheRoadIsBuiltAheadRecycledBehindAndFilledWhileTheRunnerSpeedsUp()
	{
		Play.Start();
		// Tutorial set to 0 so this run starts without the tutorial.
		PlayerPrefs.SetInt("Tutorial", 0);
		Play.StartRun();
		var runner = PersonController.Instance;
		// GodMode keeps anything on the road from ending the run during the long waits.
		runner.GodMode = true;
		float startSpeed = runner.ForwardMovingSpeed;
		Play.Do("wait 1");

		var road = TerrainController.Instance;
		// Everything hung on active parts: obstacles, bottles, power-ups and buildings.
		var placed = RoadParts().SelectMany(p => p.Cast<Transform>()).ToList();
		var items = placed.Select(t => t.GetComponent<Obstacle>()).Where(o => o != null).ToList();
		Assert.Contains(items, o => Obstacle.IsObstacleType(o.Type));
		Assert.Contains(items, o => o.Type == Obstacle.ObstacleType.Alcohol);
		Assert.Contains(items, o => Obstacle.IsPowerUpType(o.Type));
		var buildings = placed.Where(t => t.GetComponent<Building>() != null).ToList();
		Assert.NotEmpty(buildings);
		// Buildings stand more than half the road width from the part's centre line.
		Assert.All(buildings, b => Assert.True(Mathf.Abs(b.localPosition.x) > road.roadWidth / 2, "beside the road"));

		Play.Do("wait 7");
		Assert.True(road.FirstPart.IndexNumber > 0, "parts behind are recycled");
		Assert.True(Vector3.Distance(runner.Person.position, road.LastPart.transform.position) >= 300f, "the road reaches the view's end");
		// Every index from first to last is an active part; for example, first 3 and last 12 means
		// 10 parts.
		Assert.Equal(road.LastPart.IndexNumber - road.FirstPart.IndexNumber + 1, RoadParts().Count);
		Assert.True(runner.ForwardMovingSpeed > startSpeed, "the speed ramps up");
		Assert.True(StatsController.Instance.Distance > 30);

		// the HUD shows the counts the frame starts with
		var stats = StatsController.Instance;
		// Read before the frame, because the HUD lines written during it show the counts the frame
		// starts with.
		int score = stats.Score, bottles = stats.BottlesCount;
		Host.Frame();
		// The score text groups digits with N0, while the NGUI label_score holds the plain
		// integer.
		Assert.Contains("ScoreText: " + score.ToString("N0"), EngineHost.Shown);
		Assert.Contains("MultiplierText: " + stats.Multiplier + "x", EngineHost.Shown);
		Assert.Contains("BottlesText: " + bottles, EngineHost.Shown);
		Assert.Equal(score.ToString(), EngineHost.Find("label_score").GetComponent<UILabel>().text);
	}

	// ---- 4 ----

	[Fact]
	public void SwipesChangeLaneJumpAndDuckAndTheAvoidWayDecidesWhatTheyClear()
	{
		Play.Start();
		// The hover board gives a second life, so the low bridge below can cost one without ending
		// the run.
		PlayerPrefs.SetInt("HoverBoardIsBought", 1);
		Play.StartRun();
		var runner = PersonController.Instance;
		Play.Do("swipe left");
		// The second left swipe is ignored: -1 is the outer lane.
		Play.Do("swipe left");
		Play.Do("wait 0.5");
		Assert.Equal(-1, runner.CurrentStripe);
		Assert.Equal(-runner.stripeWidth, runner.Person.localPosition.x, 2);
		Play.Do("swipe right");
		Play.Do("swipe right");
		// Three right swipes from -1 end at 1; the third has nowhere to go.
		Play.Do("swipe right");
		Play.Do("wait 0.5");
		Assert.Equal(1, runner.CurrentStripe);
		Assert.Equal(runner.stripeWidth, runner.Person.localPosition.x, 2);

		float level = runner.Person.position.y;
		// The bridge sits in lane 0 while the runner is in lane 1, and it still has to be cleared,
		// so it spans lanes.
		var bridge = Place(Obstacle.ObstacleType.Bridge, 4, 0);
		// At 9 units ahead, a jump started now is in the air when the bridge passes.
		Approach(bridge, 9);
		Play.Do("swipe up");
		Assert.True(runner.Person.position.y > level, "jumping");
		Approach(bridge, -6);
		Assert.False(PersonController.stopped, "a jump clears a bridge");

		var lanterns = Place(Obstacle.ObstacleType.ArcLanterns, 4, 0);
		Approach(lanterns, 9);
		Play.Do("swipe down");
		Assert.True(runner.Person.position.y < level, "ducking");
		Approach(lanterns, -6);
		Assert.False(PersonController.stopped, "a duck clears the lanterns");

		var low = Place(Obstacle.ObstacleType.Bridge, 4, 0);
		Approach(low, 9);
		Play.Do("swipe down");
		Approach(low, -6);
		Assert.Equal(1, PersonController.Lives);	// a duck does not clear a bridge
		// The wait lets the immunity after the hit run out before the next obstacle.
		Play.Do("wait 4");

		// A one-lane obstacle in the runner's own lane; the jump at 15 ahead does not clear it,
		// and the last life is lost.
		var aside = Place(Obstacle.ObstacleType.Obstacle, 4, runner.CurrentStripe);
		Approach(aside, 15);
		Play.Do("swipe up");
		Approach(aside, -6);
		Assert.True(PersonController.stopped, "a jump does not clear a one-lane obstacle");
	}

	// ---- 5 ----

	[Fact]
	public void BottlesScoreFiveDoubledUnderBigBitePlayTheirSoundsAndGoToTheMoneyAtGameOver()
	{
		Play.Start();
		Play.StartRun();
		var stats = StatsController.Instance;
		EngineHost.Notes.Clear();
		var first = Place(Obstacle.ObstacleType.Alcohol, 3, 0);
		// The second bottle is AlcoholPeriod parts after the first, the spacing at which the
		// pickup note climbs the scale; the third is three parts further on, so the pitch drops
		// back to 1.
		var next = Place(Obstacle.ObstacleType.Alcohol, 3 + ObstaclesController.Instance.AlcoholPeriod, 0);
		var apart = Place(Obstacle.ObstacleType.Alcohol, 6 + ObstaclesController.Instance.AlcoholPeriod, 0);
		Approach(first, -4);
		Assert.Equal(1, stats.BottlesCount);
		// Score minus distance leaves the bottle points: 5 a bottle, so 15 after three.
		Assert.Equal(5, stats.Score - stats.Distance);
		Assert.Equal(1, Sounds("bottle"));
		Assert.Equal(1, Sounds("gold_money"));
		var notes = AudioController.Instance.gameObject.GetComponent<AudioSource>();
		Assert.Equal(1f, notes.pitch, 3);
		Approach(next, -4);
		Assert.True(notes.pitch > 1.1f, "a bottle one period after the last goes up the scale");
		Approach(apart, -4);
		Assert.Equal(1f, notes.pitch, 3);
		Assert.Equal(3, Sounds("bottle"));
		Assert.Equal(15, stats.Score - stats.Distance);

		// Big Bite on part 3 is taken before the bottle on part 5, so that bottle scores 10: 15 +
		// 10 = 25.
		Place(Obstacle.ObstacleType.WineBooster, 3, 0);
		var doubled = Place(Obstacle.ObstacleType.Alcohol, 5, 0);
		Approach(doubled, -4);
		Assert.Equal(4, stats.BottlesCount);
		Assert.Equal(25, stats.Score - stats.Distance);

		var end = Place(Obstacle.ObstacleType.Obstacle, 3, 0);
		Approach(end, -4);
		Assert.True(PersonController.stopped);
		// At game over the four bottles become money, saved under the bare prefix because no login
		// is stored.
		Assert.Equal(4, total_all.your_money);
		Assert.Equal(4, PlayerPrefs.GetInt("_your_money"));
	}

	// ---- 6 ----

	[Fact]
	public void PowerUpsOnTheRoadWorkForTheirUpgradedTimeAndShowOnTheHud()
	{
		Play.Start();
		// Doodle Doo keeps its 10 s; the others as if upgraded to 3 s (under the keys the store saves to), so the
		// run stays before the tutorial's obstacles
		foreach (var type in new[] { PowerUp.PowerUpType.WineBooster, PowerUp.PowerUpType.TigerClaw, PowerUp.PowerUpType.GoldenStaff })
			PlayerPrefs.SetFloat(type + "PowerUpDurationTime", 3f);
		Play.StartRun();
		var runner = PersonController.Instance;
		var stats = StatsController.Instance;

		// Doodle Doo: the rooster with a flash, the obstacles ahead cleared, a portal end where it runs out
		var ahead = Place(Obstacle.ObstacleType.Obstacle, 12, 0);
		var portal = Place(Obstacle.ObstacleType.Portal, 3, 0);
		Approach(portal, -4);
		Assert.True(runner.IsRooster);
		Assert.True(runner.flashTexture.gameObject.activeSelf);
		Assert.False(ahead.gameObject.activeSelf);
		Assert.True(Play.Shows("[icon-wormhole]"));
		Play.Do("wait 10");
		Assert.False(runner.IsRooster);
		Assert.True(runner.flashTexture.gameObject.activeSelf, "a flash at the end too");
		// Exactly one PortalEnd is on the road, within three parts of where Doodle Doo ran out.
		int here = runner.currTerrainPart.IndexNumber;
		var ends = RoadParts().SelectMany(p => p.Cast<Transform>()).Select(t => t.GetComponent<Obstacle>())
			.Where(o => o != null && o.Type == Obstacle.ObstacleType.PortalEnd).ToList();
		Assert.Single(ends);
		Assert.InRange(ends[0].IndexNumber, here - 3, here + 3);

		// Big Bite doubles a bottle's points
		var bigBite = Place(Obstacle.ObstacleType.WineBooster, 3, 0);
		var bottle = Place(Obstacle.ObstacleType.Alcohol, 5, 0);
		Approach(bigBite, -4);
		Assert.True(Play.Shows("[icon-megabottle]"));
		int points = stats.Score - stats.Distance;
		Approach(bottle, -4);
		// Doubled: 10 points where a bottle scores 5.
		Assert.Equal(points + 10, stats.Score - stats.Distance);
		Play.Do("wait 3");
		Assert.False(runner.IsPowerUp(PowerUp.PowerUpType.WineBooster));

		// Shield: an obstacle does no harm
		Place(Obstacle.ObstacleType.Claw, 3, 0);
		var harmless = Place(Obstacle.ObstacleType.Obstacle, 5, 0);
		Approach(harmless, -6);
		Assert.True(Play.Shows("[icon-lion]"));
		Assert.False(PersonController.stopped);
		Assert.Equal(1, PersonController.Lives);
		Play.Do("wait 3");
		Assert.False(runner.IsPowerUp(PowerUp.PowerUpType.TigerClaw));

		// Magnet: a bottle in another lane is pulled in
		var magnet = Place(Obstacle.ObstacleType.GoldenStaff, 3, 0);
		// Lane 1 while the runner stays in lane 0; the magnet pulls the bottle off its road part.
		var aside = Place(Obstacle.ObstacleType.Alcohol, 8, 1);
		var itsPart = aside.transform.parent;
		Approach(magnet, -4);
		Assert.True(Play.Shows("[icon-golden-staff]"));
		int bottles = stats.BottlesCount;
		// Stops once the bottle leaves its part; bottles keeps the count from before the last
		// frame, so the assert below shows the count rose as it was pulled in.
		for (int i = 0; i < 60 && aside.transform.parent == itsPart; i++)
		{
			bottles = stats.BottlesCount;
			Host.Frame();
		}
		Assert.Equal(0, runner.CurrentStripe);
		Assert.True(stats.BottlesCount > bottles, "taken, not left behind");
		Assert.NotEqual(itsPart, aside.transform.parent);
	}

	// ---- 7 ----

	[Fact]
	public void AHitCostsALifeTheRebornRunnerIsImmuneAndTheLastLifeEndsTheRunWithResults()
	{
		Play.Start();
		// Saves after this run go under "ann_".
		PlayerPrefs.SetString("playerLoginName", "ann");
		PlayerPrefs.SetInt("HoverBoardIsBought", 1);
		// 990 so this run's distance lifts the total past 1000, which reports the distance
		// achievement.
		PlayerPrefs.SetInt("TotalDistance", 990);
		Play.StartRun();
		// Two lives with the hover board.
		Assert.Equal(2, PersonController.Lives);
		EngineHost.Notes.Clear();

		var first = Place(Obstacle.ObstacleType.Obstacle, 3, 0);
		Approach(first, -6);
		// The first hit costs a life, plays the rebirth sound, and the run goes on.
		Assert.Equal(1, PersonController.Lives);
		Assert.False(PersonController.stopped);
		Assert.Equal(1, Sounds("rebirth"));
		var second = Place(Obstacle.ObstacleType.Obstacle, 3, 0);
		Approach(second, -6);
		// A second hit straight after costs nothing: the reborn runner is immune.
		Assert.Equal(1, PersonController.Lives);
		// The 4 s wait outlasts the immunity measured in RunRulesTests.
		Play.Do("wait 4");

		var last = Place(Obstacle.ObstacleType.Obstacle, 3, 0);
		Approach(last, -6);
		Assert.True(PersonController.stopped);
		Assert.Equal(1, Sounds("die"));
		int score = StatsController.Instance.Score;
		Play.Do("wait 0.1");
		Assert.True(Play.Shows("Panel_result"));
		Assert.False(Play.Shows("Panel_gameBtn"));
		// The current and best labels both show this score, since no best existed before.
		Assert.Contains("label_currentScore: 分数: " + score, EngineHost.Shown);
		Assert.Contains("label_bestScore: 历史最好分数: " + score, EngineHost.Shown);
		// The highscore is kept under the login's key and in HighestScore, not under the bare
		// prefix.
		Assert.Equal(score, PlayerPrefs.GetInt("ann_your_highscore"));
		Assert.Equal(0, PlayerPrefs.GetInt("_your_highscore"));
		Assert.Equal(score, PlayerPrefs.GetInt("HighestScore"));
		Assert.Equal(1, PlayerPrefs.GetInt("TotalGames"));
		Assert.True(PlayerPrefs.GetInt("TotalDistance") >= 1000);
		// Showing the achievements UI makes the host note the progress reported for each
		// achievement.
		Social.ShowAchievementsUI();
		Assert.True(Play.Heard("in.ellavel.gangnamrun.fly1000meters 100"));
	}

	// ---- 8 ----

	[Fact]
	public void ItemButtonsSpendAShieldOrAMagnetAndTheCameraButtonSwitchesTheView()
	{
		Play.Start();
		PlayerPrefs.SetInt("Tutorial", 0);
		total_all.your_invincible_Sum = 1;
		total_all.your_superWave_Sum = 1;
		Play.Do("tap Panel_mainScreen.btn_startGame");
		Play.Do("wait 0.2");
		// A tap during the countdown spends nothing: the count stays 1.
		Play.Do("tap Panel_gameBtn.btn_invincible");
		Assert.Equal(1, total_all.your_invincible_Sum);
		Play.UntilRunning();
		var runner = PersonController.Instance;
		// The buttons are at scale 1 once the run is going; the tutorial keeps them at 0.
		Assert.Equal(1f, EngineHost.Find("Panel_gameBtn").transform.localScale.x);

		Play.Do("tap Panel_gameBtn.btn_invincible");
		Assert.Equal(0, total_all.your_invincible_Sum);
		// The new count is written at once; 0 rather than the default -1 shows the key was saved.
		Assert.Equal(0, PlayerPrefs.GetInt("_your_invincible_Sum", -1));
		Assert.True(runner.IsPowerUp(PowerUp.PowerUpType.TigerClaw));
		Play.Do("tap Panel_gameBtn.btn_superWave");
		Assert.Equal(0, total_all.your_superWave_Sum);
		Assert.Equal(0, PlayerPrefs.GetInt("_your_superWave_Sum", -1));
		Assert.True(runner.IsPowerUp(PowerUp.PowerUpType.GoldenStaff));
		Assert.True(Play.Heard("sound magnet"));

		Assert.Equal(PersonController.ViewType.ThirdPerson, PersonController.PersonView);
		// The toggle switches the view and which of the two cameras is enabled; a second tap
		// switches back.
		Play.Do("tap Panel_gameBtn.btn_toggle_Camera");
		Assert.Equal(PersonController.ViewType.FirstPerson, PersonController.PersonView);
		Assert.True(runner.personCamera.enabled);
		Assert.False(runner.followingCamera.enabled);
		Play.Do("tap Panel_gameBtn.btn_toggle_Camera");
		Assert.Equal(PersonController.ViewType.ThirdPerson, PersonController.PersonView);
		Assert.True(runner.followingCamera.enabled);
	}

	// ---- 15 ----

	[Fact]
	public void TheFirstRunTeachesWithArrowsAndHintsHidesTheButtonsAndClearsTheTutorialFlag()
	{
		Play.Start();
		Play.StartRun();
		var tutorial = EngineHost.Find("Tutorial").GetComponent<Tutorial>();
		var arrow = tutorial.tutorialArrow;
		var gameButtons = EngineHost.Find("Panel_gameBtn").transform;
		var arrows = new List<string>();
		var hints = new List<string>();
		Vector3 last = arrow.position;
		bool moving = false;
		// At most 3000 frames while the tutorial lasts; each frame records the hint shown and
		// looks for a new arrow.
		for (int frame = 0; frame < 3000 && GameController.IsTutorial; frame++)
		{
			Host.Frame();
			Assert.False(PersonController.stopped, "the arrows lead past every tutorial obstacle");
			Assert.Equal(0f, gameButtons.localScale.x);
			string hint = tutorial.tutorialText.guiTexture.texture.name;
			if (hints.Count == 0 || hints[hints.Count - 1] != hint) hints.Add(hint);
			// An arrow moves when it appears, so movement after a still frame marks a new one.
			bool now = arrow.position != last;
			last = arrow.position;
			if (now && !moving)
			{
				// a new arrow: go the way it points, a jump or duck when its obstacle is near
				string name = arrow.guiTexture.texture.name;
				arrows.Add(name);
				// the arrow's place is a fraction of the screen, whatever its height
				Assert.True(arrow.position.y == 0.66f || arrow.position.x == 0.36f);
				// The nth arrow's obstacle is on the part at tutorialObstaclePositions[n-1].
				int row = ObstaclesController.Instance.tutorialObstaclePositions[arrows.Count - 1];
				// arrow_13 and arrow_14 ask for a move left and right; for the others the swipe
				// comes 9 units before the obstacle, down for arrow_12 and up otherwise.
				if (name == "arrow_13") Play.Do("swipe left");
				else if (name == "arrow_14") Play.Do("swipe right");
				else
				{
					var obstacle = Part(row).Cast<Transform>().Select(t => t.GetComponent<Obstacle>()).First(o => o != null && Obstacle.IsObstacleType(o.Type));
					Approach(obstacle, 9);
					Play.Do(name == "arrow_12" ? "swipe down" : "swipe up");
				}
				// Reset after the swipe's frames, so movement during Approach is not taken for
				// another arrow.
				last = arrow.position;
			}
			moving = now;
		}
		Assert.Equal(new[] { "arrow_13", "arrow_14", "arrow_14", "arrow_13", "arrow_12", "arrow_12", "arrow_12", "arrow_11", "arrow_11", "arrow_11" }, arrows);
		// Hints text_11 to text_19, each recorded once, in order.
		Assert.Equal(Enumerable.Range(11, 9).Select(i => "text_" + i), hints);
		Assert.False(GameController.IsTutorial);
		// Finishing saves the flag as 0; the default 1 would show it missing.
		Assert.Equal(0, PlayerPrefs.GetInt("Tutorial", 1));
		Host.Frame();
		// One frame later the game buttons are back at full scale.
		Assert.Equal(1f, gameButtons.localScale.x);
	}

	// ---- 16 ----

	[Fact]
	public void PassingTheBestScoreFliesTheNewHighscoreBannerOnce()
	{
		Play.Start();
		PlayerPrefs.SetInt("HighestScore", 1200);
		Play.StartRun();
		var banner = NewHighscore.Instance.transform;
		EngineHost.Notes.Clear();
		// 1150 stays below the saved best of 1200, so no banner sound yet.
		StatsController.Instance.ReportDistance(1150);
		Play.Do("wait 0.5");
		Assert.Equal(0, Sounds("highscore"));
		// The further 100 takes the run past 1200, so the banner plays once.
		StatsController.Instance.ReportDistance(100);
		Play.Do("wait 1.5");
		Assert.Equal(1, Sounds("highscore"));
		// Fully opaque and on screen right after it appears.
		Assert.Equal(1f, banner.guiTexture.color.a, 3);
		Assert.InRange(banner.position.x, 0f, 1f);
		Play.Do("wait 3");
		// Three seconds later it has faded out and moved off to the right.
		Assert.True(banner.guiTexture.color.a <= 0f);
		Assert.True(banner.position.x > 1f);
		Play.Do("wait 2");
		// Staying above the best does not fly the banner again.
		Assert.Equal(1, Sounds("highscore"));
	}

	// ---- 17 ----

	[Fact]
	public void DragonsUndulateInTheirLaneCrossingDragonsWaitForTheRunnerAndFireSitsOnTheRoad()
	{
		Play.Start();
		PlayerPrefs.SetInt("HoverBoardIsBought", 1);
		Play.StartRun();
		// the town's road and the mountains' (parts 80 to 119 of the scene's environments)
		ObstaclesController.AddObstacleRequest(Obstacle.ObstacleType.DragonsFire, 0, 70);
		ObstaclesController.AddObstacleRequest(Obstacle.ObstacleType.DragonsFire, 0, 90);
		// The lane-1 dragon is 12 parts ahead; the crossing dragon, 30 parts ahead, waits.
		var dragon = Place(Obstacle.ObstacleType.Dragon, 12, 1);
		var crossing = Place(Obstacle.ObstacleType.DragonRight, 30, 0);
		Vector3 crossingAt = crossing.transform.position;
		var heights = new HashSet<float>();
		for (int i = 0; i < 20; i++)
		{
			Host.Frame();
			var bone = dragon.transform.FindChild("ModelHolder").GetChild(0).FindChild("Bone03");
			// Rounded to tenths, so more than three distinct values means the head moves, and the
			// values stay from 0 to 1.
			heights.Add(Mathf.Round(bone.localPosition.y * 10));
			var under = TerrainController.GetCurrentTerrainPart(bone, new Vector3(0, -5, 0)).transform;
			// The bone's x in the road part below it equals one stripe width, so it stays over
			// lane 1 as it moves.
			Assert.Equal(PersonController.Instance.stripeWidth, under.InverseTransformPoint(bone.position).x, 2);
		}
		Assert.True(heights.Count > 3, "the dragon's head goes up and down");
		Assert.True(heights.Max() <= 10 && heights.Min() >= 0, "within its amplitude");

		// Until the runner comes near, ConstantMotion is off and the dragon has not moved.
		Assert.False(crossing.GetComponent<ConstantMotion>().enabled);
		Assert.Equal(0f, Vector3.Distance(crossingAt, crossing.transform.position), 3);
		// From 70 units out, the dragon starts crossing.
		Approach(crossing, 70);
		Play.Do("wait 0.5");
		Assert.True(crossing.GetComponent<ConstantMotion>().enabled);
		Assert.True(Vector3.Distance(crossingAt, crossing.transform.position) > 3, "crossing");
		Approach(crossing, -6);
		Assert.Equal(1, PersonController.Lives);	// it reached the runner's lane
		Play.Do("wait 4");

		// Frames until part 90 is built, at most 900.
		for (int i = 0; i < 900 && Part(90) == null; i++) Host.Frame();
		Assert.Equal(0.5f, BurntPlaneHeight(Part(70)), 3);
		Assert.Equal(2.35f, BurntPlaneHeight(Part(90)), 3);
	}

	static float BurntPlaneHeight(Transform part)
	{
		var fire = part.Cast<Transform>().Single(t => t.GetComponent<DragonsFireController>() != null);
		return fire.FindChild("ModelHolder").FindChild("BurntPlane").localPosition.y;
	}

	// ---- 18 ----

	[Fact]
	public void TheChosenVehicleFliesWithItsLivesTheRoosterStandsInForDoodleDooAndTheModelBlinks()
	{
		Play.Start();
		PlayerPrefs.SetInt("HoverBoardIsBought", 1);
		// The saved choice picks the vehicle for the run.
		PlayerPrefs.SetInt("PlayerVehicle", (int)PersonController.PlayerVehicle.HoverBoard);
		Play.StartRun();
		var holder = PersonController.Instance.Character.FindChild("Holder");
		Assert.Equal(PersonController.PlayerVehicle.HoverBoard, PersonController.Vehicle);
		Assert.Equal(2, PersonController.Lives);
		Assert.Equal(1, holder.childCount);
		Assert.Equal("HoverBoardAnimation(Clone)", Model().name);

		var portal = Place(Obstacle.ObstacleType.Portal, 3, 0);
		Approach(portal, -4);
		// One more frame lets the model change to the rooster.
		Host.Frame();
		Assert.Equal("RoosterAnimation(Clone)", Model().name);
		Play.Do("wait 10");
		Assert.Equal(1, holder.childCount);
		// After Doodle Doo's 10 s the board model is back, alone under Holder.
		Assert.Equal("HoverBoardAnimation(Clone)", Model().name);

		var body = PersonController.Instance.CharacterRenderer;
		var hit = Place(Obstacle.ObstacleType.Obstacle, 3, 0);
		Approach(hit, -6);
		Assert.Equal(1, PersonController.Lives);
		var seen = new HashSet<bool>();
		// Over 60 frames after the hit, the renderer is seen both on and off: the model blinks.
		for (int i = 0; i < 60; i++) { Host.Frame(); seen.Add(body.enabled); }
		Assert.Equal(2, seen.Count);
		Play.Do("wait 4");
		// Once immunity ends, the model stays visible.
		for (int i = 0; i < 60; i++) { Host.Frame(); Assert.True(body.enabled); }
	}
}
