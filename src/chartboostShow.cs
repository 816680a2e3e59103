using UnityEngine;
using System.Collections.Generic;

public class chartboostShow : MonoBehaviour {
	// Create a dictionary of app ids per platform.

	// App ID for Chartboost
	static readonly Dictionary<string, string> appIds = new Dictionary<string, string>
		{
			{"IOS", "YOUR_CHARTBOOST_APP_ID"},
		};

	/// <summary>
	/// RevMob is the ad client type from the RevMob plugin.
	/// </summary>
	private RevMob revmob;

	// Use this for initialization

	void Awake ()
	{

	}
	/// <summary>
	/// Start runs after Awake, once the object is enabled.
	/// </summary>
	void Start()
	{
	}
}
