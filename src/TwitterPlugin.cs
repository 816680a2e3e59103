/*
 * Twitter calls that have no effect: isAvailable always reports false, and each follow or compose
 * method returns without doing anything.
 */
using UnityEngine;

public class TwitterPlugin : MonoBehaviour {
	
	public static bool isAvailable {
		get {
			return false;	
		}
	}

	public static void TwitterFollow()
	{
	}

	public static void ComposeTweet(string initialText)
	{
	}

	public static void ComposeTweet(string initialText, string url)
	{
	}

	public static void ComposeTweetWithScreenshot(string initialText)
	{
	}

	public static void ComposeTweetWithScreenshot(string initialText, string url)
	{
	}
}
