using UnityEngine;

/// <summary>
/// Plays the game's one-shot sounds at the player's sound volume, and the menus' buttons with
/// their click. The sound and music volumes are kept in PlayerPrefs.
/// </summary>
public class AudioController : MonoBehaviour
{
	public static AudioController Instance { get; private set; }

	/// <summary>
	/// The click of every ButtonSound button; set in the Inspector, and by GameController from
	/// SoundsProperties in the game scene.
	/// </summary>
	public AudioClip ButtonsSound;

	/// <summary>
	/// 0 to 1; both are 1 until the player changes them in the options.
	/// </summary>
	public static float SoundVolume = 1.0f;
	public static float MusicVolume = 1.0f;

	void Awake()
	{
		Instance = this;
		LoadVolumes();
	}

	public static void LoadVolumes()
	{
		SoundVolume = PlayerPrefs.GetFloat("SoundVolume", 1.0f);
		MusicVolume = PlayerPrefs.GetFloat("MusicVolume", 1.0f);
	}

	public static void SaveVolumes()
	{
		PlayerPrefs.SetFloat("SoundVolume", SoundVolume);
		PlayerPrefs.SetFloat("MusicVolume", MusicVolume);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// A null clip plays nothing. The sound plays where this controller stands.
	/// </summary>
	public static void PlaySound(AudioClip clip)
	{
		if (clip == null)
			return;
		AudioSource.PlayClipAtPoint(clip, Instance.transform.position, SoundVolume);
	}

	public static void PlayButtonSound()
	{
		PlaySound(Instance.ButtonsSound);
	}

	/// <summary>
	/// GUI.Button that plays the button sound when it is clicked.
	/// </summary>
	public static bool ButtonSound(Rect rect, string text)
	{
		if (GUI.Button(rect, text))
		{
			PlayButtonSound();
			return true;
		}
		return false;
	}

	public static bool ButtonSound(Rect rect, string text, GUIStyle style)
	{
		if (GUI.Button(rect, text, style))
		{
			PlayButtonSound();
			return true;
		}
		return false;
	}

	public static bool ButtonSound(Rect rect, Texture2D image)
	{
		if (GUI.Button(rect, image))
		{
			PlayButtonSound();
			return true;
		}
		return false;
	}
}
