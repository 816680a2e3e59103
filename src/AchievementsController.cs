using UnityEngine;

/// <summary>
/// Reports achievements to the platform and counts those earned in the current run.
/// </summary>
public static class AchievementsController
{
	public static int numAchievementsInGame;

	public static void ReportAchievement(string achievementId)
	{
		numAchievementsInGame++;
		Debug.Log("Reporting achievement " + achievementId);
		// Reporting is asynchronous; the callback only logs the result.
		Social.ReportProgress(achievementId, 100.0, success =>
		{
			Debug.Log(success ? "Reported achievement successfully" : "Failed to report achievement");
		});
	}

	public static void ResetAchievementsInGameCounter()
	{
		numAchievementsInGame = 0;
	}
}
