/*
 * Tracks one run's bottles, distance, score and multiplier, and keeps lifetime bests and totals in
 * PlayerPrefs through a static Instance that Awake sets. Gameplay code calls the Report methods
 * during a run, and each one feeds points into Score through ReportScore. ReportGameOver then
 * folds the run into the bests and totals, reports achievements and saves. The store methods
 * reload the saved stats, change TotalBottles and save again, so TotalBottles also serves as the
 * spendable bottle balance.
 */
using System;
using UnityEngine;


public class StatsController : MonoBehaviour
{
    public static StatsController Instance;
	
	/// <summary>
	/// BottlesCount, Distance and Score hold the current run only; ResetCurrentGameStats zeroes
	/// them, and the stats below them persist across runs.
	/// </summary>
	public int BottlesCount { get ; private set; }
	public int Multiplier { get ; private set; }
    public int Distance { get ; private set; }
	public int Score { get ; private set; }
	
	public int HighestScore { get ; private set; }
	public int LongestFly { get; private set; }
	public int MaxBottles { get ; private set; }
	public int TotalGames { get ; private set; }
	public int TotalDistance { get ; private set; }
	public int TotalBottles { get; private set; }
	
	public int GoldenBarTimes { get; private set; }
	public int TigerClawTimes { get; private set; }
	public int MegaBottleTimes { get; private set; }
	public int WormholeTimes { get; private set; }
	
	public int DistanceOnDragon { get; private set; }
	
	public bool IsGameUpgradedToProVersion { get; private set; }
	
	public static readonly int[] NumBottlesForAchievement = new int[] {200, 300, 600, 900, 1200, 1500, 1800, 2100};
	public static readonly int[] NumScoreForAchievement = new int[] {50000, 100000, 250000, 500000, 750000, 1000000, 10000000, 30000000};
	
	private enum BottlesAchievementType
	{
		Bottles200,
		Bottles300,
		Bottles600,
		Bottles900,
		Bottles1200,
		Bottles1500,
		Bottles1800,
		Bottles2100
	}
	
	private enum ScoreAchievementType
	{
		Score50000,
		Score100000,
		Score250000,
		Score500000,
		Score750000,
		Score1000000
		}
	/// <summary>
	/// Each counter reports its achievement only at exactly 20, so later pickups do not report it
	/// again. The counters are written to PlayerPrefs only by SaveStats, which runs at game over or
	/// in the store methods.
	/// </summary>
	public void ReportPowerUpTaken(PowerUp.PowerUpType powerUpType)
	{
		switch(powerUpType)
		{
			case PowerUp.PowerUpType.WineBooster:
				MegaBottleTimes += 1;
				if(MegaBottleTimes == 20)
				{
	                AchievementsController.ReportAchievement("in.ellavel.gangnamrun.collect2xbigbite20times");
				}
				break;
			
			case PowerUp.PowerUpType.GoldenStaff:
				GoldenBarTimes += 1;
				if(GoldenBarTimes == 20)
				{
	                AchievementsController.ReportAchievement("in.ellavel.gangnamrun.collectmagnet20times");
				}
				break;
			
			case PowerUp.PowerUpType.WormHole:
				WormholeTimes += 1;
				if(WormholeTimes == 20)
				{
	                AchievementsController.ReportAchievement("in.ellavel.gangnamrun.collectdoodledoo20times");
				}
				break;
			
			case PowerUp.PowerUpType.TigerClaw:
				TigerClawTimes += 1;
				if(TigerClawTimes == 20)
				{
	                AchievementsController.ReportAchievement("in.ellavel.gangnamrun.collectshield20times");
				}
				break;
		}
	}
	
	/// <summary>
	/// The achievement is reported only when the running total lands exactly on 500 after an
	/// addition.
	/// </summary>
	public void ReportDistanceOnDragon(int distance)
	{
		DistanceOnDragon += distance;
		
		if(DistanceOnDragon == 500)
		{
	        AchievementsController.ReportAchievement("in.ellavel.gangnamrun.flydragonfor500meters");
		}
	}
	
	/// <summary>
	/// Each bottle is worth 5 points, doubled when gives2xPoints is true, then scaled by
	/// Multiplier. For example, with Multiplier 3 and the 2x flag set, it adds 1*5*2*3 = 30.
	/// </summary>
	public void ReportBottle(bool gives2xPoints)
	{
		total_all.instance.play_audio_gold_money___Trigger ();
		BottlesCount++;
		
		int bottlePoints = 5;
		int pointsMult = gives2xPoints ? 2 : 1;
		
		int score = 1 * bottlePoints * pointsMult * Multiplier;
		
		ReportScore(score);
    }
	
	public void ReportMultiplier()
	{
		Multiplier++;
    }
	
	/// <summary>
	/// Totals of zero or less are dropped, so Score never goes down here. That also happens when
	/// Multiplier is 0.
	/// </summary>
	private void ReportScore(int score)
	{
		if(score <= 0)
		{
			return;
    	}
		
		Score += score;
	}
	
	/// <summary>
	/// Distance always grows by the argument, but the score only grows when distance times
	/// Multiplier is positive. For example, 4 with Multiplier 3 adds 12.
	/// </summary>
	public void ReportDistance(int distance)
	{
		Distance += distance;
		
		int score = distance * Multiplier;
		ReportScore(score);
	}
	
	/// <summary>
	/// The order matters. Bests and totals are updated first, so CheckAchievements sees lifetime
	/// TotalBottles and TotalDistance that include this run. SaveStats runs last so it persists
	/// everything changed above.
	/// </summary>
	public void ReportGameOver()
	{
		if(Score > HighestScore)
		{
			HighestScore = Score;
		}
		
		if(Distance > LongestFly)
		{
			LongestFly = Distance;
		}
		
		if(BottlesCount > MaxBottles)
		{
			MaxBottles = BottlesCount;
		}
		
		TotalGames++;
		TotalDistance += Distance;
		TotalBottles += BottlesCount;
		
		CheckAchievements();
		
		UpdateMultiplier();
		
		SaveStats();
	}
	
	/// <summary>
	/// This is written to PlayerPrefs here rather than in SaveStats, which does not store this key.
	/// </summary>
	public void SetGameUpgradedToProVersion()
	{
		IsGameUpgradedToProVersion = true;
		PlayerPrefs.SetInt("IsGameUpgradedToProVersion", 1);
	}
	
	/// <summary>
	/// The bottle thresholds use lifetime TotalBottles, and the score thresholds use this run's
	/// Score. Every threshold already met is reported again at each game over. An index is matched
	/// to its achievement through the enum order, so the arrays and enums must stay in the same
	/// order.
	/// </summary>
	private void CheckAchievements()
	{
		for(int i = 0; i < NumBottlesForAchievement.Length; i++)
		{
			if(NumBottlesForAchievement[i] <= TotalBottles)
			{
				switch((BottlesAchievementType)i)
				{
					case BottlesAchievementType.Bottles200:
						AchievementsController.ReportAchievement("in.ellavel.gangnamrun.collect200gems");
						break;
					
					case BottlesAchievementType.Bottles300:
						AchievementsController.ReportAchievement("in.ellavel.gangnamrun.collect300gems");
						break;
					
					case BottlesAchievementType.Bottles600:
						AchievementsController.ReportAchievement("in.ellavel.gangnamrun.collect600gems");
						break;
					
					case BottlesAchievementType.Bottles900:
						AchievementsController.ReportAchievement("in.ellavel.gangnamrun.collect900gems");
						break;
					
					case BottlesAchievementType.Bottles1200:
						AchievementsController.ReportAchievement("in.ellavel.gangnamrun.collect1200gems");
						break;
					
					case BottlesAchievementType.Bottles1500:
						AchievementsController.ReportAchievement("in.ellavel.gangnamrun.collect1500gems");
						break;
					
					case BottlesAchievementType.Bottles1800:
						AchievementsController.ReportAchievement("in.ellavel.gangnamrun.collect1800gems");
						break;
					
					case BottlesAchievementType.Bottles2100:
						AchievementsController.ReportAchievement("in.ellavel.gangnamrun.collect2100gems");
						break;
				}
			}
		}

		for(int i = 0; i < NumScoreForAchievement.Length; i++)
		{
			if(NumScoreForAchievement[i] <= Score)
			{
				switch((ScoreAchievementType)i)
				{
					case ScoreAchievementType.Score50000:
						AchievementsController.ReportAchievement("in.ellavel.gangnamrun.score50000points");
						break;
					
					case ScoreAchievementType.Score100000:
						AchievementsController.ReportAchievement("in.ellavel.gangnamrun.score100000points");
						break;
					
					case ScoreAchievementType.Score250000:
						AchievementsController.ReportAchievement("in.ellavel.gangnamrun.score250000points");
						break;
					
					case ScoreAchievementType.Score500000:
						AchievementsController.ReportAchievement("in.ellavel.gangnamrun.score500000points");
						break;
					
					case ScoreAchievementType.Score750000:
						AchievementsController.ReportAchievement("in.ellavel.gangnamrun.score750000points");
						break;
					
					case ScoreAchievementType.Score1000000:
						AchievementsController.ReportAchievement("in.ellavel.gangnamrun.score1millionpoints");
						break;
				}
			}
		}
		
		if(TotalDistance >= 1000)
		{
	        AchievementsController.ReportAchievement("in.ellavel.gangnamrun.fly1000meters");
		}
    }
	
	/// <summary>
	/// Saved keys are missing on first run, so every value falls back to 0, except Multiplier,
	/// which starts at 1. MaxBottles is stored under a different key name than the property.
	/// </summary>
	private void LoadStats()
	{
		HighestScore = PlayerPrefs.GetInt("HighestScore", 0);
		LongestFly = PlayerPrefs.GetInt("LongestFly", 0);
		MaxBottles = PlayerPrefs.GetInt("GreatestCountOfBottles", 0);
		TotalGames = PlayerPrefs.GetInt("TotalGames", 0);
		TotalDistance = PlayerPrefs.GetInt("TotalDistance", 0);
		GoldenBarTimes = PlayerPrefs.GetInt("GoldenBarTimes", 0);
		TigerClawTimes = PlayerPrefs.GetInt("TigerClawTimes", 0);
		MegaBottleTimes = PlayerPrefs.GetInt("MegaBottleTimes", 0);
		WormholeTimes = PlayerPrefs.GetInt("WormholeTimes", 0);
		DistanceOnDragon = PlayerPrefs.GetInt("DistanceOnDragon", 0);
		Multiplier = PlayerPrefs.GetInt("Multiplier", 1);
		TotalBottles = PlayerPrefs.GetInt("TotalBottles", 0);
		IsGameUpgradedToProVersion = Convert.ToBoolean(PlayerPrefs.GetInt("IsGameUpgradedToProVersion", 0));
    }
	
	public void ResetCurrentGameStats()
	{
		BottlesCount = 0;
		Distance = 0;
		Score = 0;
    }
	
	/// <summary>
	/// IsGameUpgradedToProVersion is not saved here, because SetGameUpgradedToProVersion writes it.
	/// </summary>
	private void SaveStats()
	{
		PlayerPrefs.SetInt("HighestScore", HighestScore);
		PlayerPrefs.SetInt("LongestFly", LongestFly);
		PlayerPrefs.SetInt("GreatestCountOfBottles", MaxBottles);
		PlayerPrefs.SetInt("TotalGames", TotalGames);
		PlayerPrefs.SetInt("TotalDistance", TotalDistance);
		PlayerPrefs.SetInt("TotalBottles", TotalBottles);
		PlayerPrefs.SetInt("GoldenBarTimes", GoldenBarTimes);
		PlayerPrefs.SetInt("TigerClawTimes", TigerClawTimes);
		PlayerPrefs.SetInt("MegaBottleTimes", MegaBottleTimes);
		PlayerPrefs.SetInt("WormholeTimes", WormholeTimes);
		PlayerPrefs.SetInt("DistanceOnDragon", DistanceOnDragon);
		PlayerPrefs.SetInt("Multiplier", Multiplier);
    }
	
//	ACHIEVEMENTS ARE NO LONGER COUNTED AS MULTIPIER
	public static void UpdateMultiplier ()
	{
 	}
	
	public static void UpdateMultiplier_old()
	{
		Instance.Multiplier += AchievementsController.numAchievementsInGame;
	}

	/// <summary>
	/// Update calls this every frame, so Multiplier is set back to 1 each frame.
	/// </summary>
	void update_Speed_up()
	{
		Instance.Multiplier = 1;
		}


	/// <summary>
	/// Awake runs before any Start, so Instance and the saved stats are ready before other scripts
	/// use them in their own Start.
	/// </summary>
	private void Awake()
	{
        Instance = this;
		LoadStats();
    }
	
	private void Start()
	{
		ResetCurrentGameStats();
    }

void Update()
	{
		update_Speed_up ();
		
		// Pressing L logs the best and current scores, zeroes HighestScore in memory only, and
		// sets NewHighscore's showHighscore flag.
		if (Input.GetKeyDown(KeyCode.L))
		{
			Debug.Log(HighestScore);
			HighestScore = 0;
			Debug.Log(Score);
			NewHighscore.Instance.showHighscore = true;
			}
		}
	
	/// <summary>
	/// The balance check uses the in-memory TotalBottles. LoadStats then reloads all saved stats,
	/// including Multiplier, before the subtraction, and SaveStats writes them back. For example,
	/// 250 bottles minus a cost of 100 saves 150 and returns true.
	/// </summary>
	public static bool TakeBottleLikeGameCoins(int numBottle)
	{
		if(numBottle <= Instance.TotalBottles)
		{
			Instance.LoadStats();
			Instance.TotalBottles -= numBottle;
			Instance.SaveStats();
			
			return true;
		}
		
		Debug.Log("Not enough money in the account");
		
		return false;
    }
	
	/// <summary>
	/// The purchase is added to the saved total after a reload, and the result is saved right away
	/// rather than at game over.
	/// </summary>
	public void BuyBottleOnStore(int numberBottlesPurchased)
	{
		Instance.LoadStats();
		TotalBottles += numberBottlesPurchased;
		Instance.SaveStats();
	}
}
