using UnityEngine;

/// <summary>
/// Plays the bottle sound as a rising scale: each bottle of a row plays the next note, a new row
/// starts again from the lowest one. The notes are the bottle clip played at higher pitches.
/// </summary>
public static class BottlesSoundsController
{
	/// <summary>
	/// Semitones above the clip's own pitch: one octave of the major scale, then the scale starts
	/// over.
	/// </summary>
	private static readonly int[] Notes = { 0, 2, 4, 5, 7, 9, 11, 12 };

	private static int note;
	private static AudioSource source;

	public static void PlayNew()
	{
		note = 0;
		Play();
	}

	public static void PlayNext()
	{
		note = (note + 1) % Notes.Length;
		Play();
	}

	private static void Play()
	{
		// The source lives on the AudioController, so a new scene gets a new one.
		if (source == null)
			source = AudioController.Instance.gameObject.AddComponent<AudioSource>();
		source.clip = SoundsProperties.Instance.bottlesSound;
		source.pitch = Mathf.Pow(2.0f, Notes[note] / 12.0f);
		source.volume = AudioController.SoundVolume;
		source.Play();
	}
}
