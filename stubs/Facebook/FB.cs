// Stand-in for the Facebook SDK for Unity (FB, FBResult, Facebook.HttpMethod): a local user signs in and out,
// and Graph API requests are recorded and answered with the id of the new item.
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace Facebook
{
	public enum HttpMethod { POST }
}

public class FBResult
{
	public FBResult(string text, string error = null)
	{
		Text = text;
		Error = error;
	}

	public string Text { get; private set; }
	public string Error { get; private set; }
}

public static class FB
{
	static int lastItemId;

	public static bool IsLoggedIn { get; private set; }

	internal static void Reset()
	{
		IsLoggedIn = false;
		lastItemId = 0;
	}

	public static void Init(Action onInitComplete, Action<bool> onHideUnity = null, string authResponse = null)
	{
		EngineHost.Note("facebook init");
		EngineHost.Later(onInitComplete);
	}

	public static void Login(string scope, Action<FBResult> callback)
	{
		IsLoggedIn = true;
		EngineHost.Note("facebook login " + scope);
		string text = JsonSerializer.Serialize(new Dictionary<string, object> { { "is_logged_in", true }, { "user_id", "1" }, { "granted_permissions", scope.Split(',') } });
		EngineHost.Later(delegate { callback(new FBResult(text)); });
	}

	public static void Logout()
	{
		IsLoggedIn = false;
		EngineHost.Note("facebook logout");
	}

	public static void API(string query, Facebook.HttpMethod method, Action<FBResult> callback, WWWForm formData)
	{
		lastItemId++;
		string text = JsonSerializer.Serialize(new Dictionary<string, string> { { "id", lastItemId.ToString() } });
		EngineHost.Note("facebook " + method + " " + query);
		EngineHost.Later(delegate { callback(new FBResult(text)); });
	}
}
