// Stand-in for the RevMob ads plugin: Start picks the app id of the running platform and records that the ads started.
using System.Collections.Generic;
using UnityEngine;

public class RevMob
{
	/// <summary>Starts the ad session with the id kept under the platform's name ("Android" or "IOS"); null where the platform has none.</summary>
	public static RevMob Start(Dictionary<string, string> appIds)
	{
		string platform = Application.platform == RuntimePlatform.IPhonePlayer ? "IOS" : Application.platform == RuntimePlatform.Android ? "Android" : Application.platform.ToString();
		string id;
		if (!appIds.TryGetValue(platform, out id))
		{
			EngineHost.Note("ads not started: no app id for " + platform);
			return null;
		}
		EngineHost.Note("ads started " + id);
		return new RevMob();
	}
}
