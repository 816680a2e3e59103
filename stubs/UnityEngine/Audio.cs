// Stand-in for Unity's engine: audio (AudioClip, AudioSource, AudioListener). Nothing is heard; each sound
// played goes to the host's notes as "sound <clip name> <volume heard>".
using System.Globalization;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f;
		public bool loop;

		// Unity plays nothing from a disabled source or an inactive object
		public void Play()
		{
			if (enabled && gameObject.activeInHierarchy) Played(clip, volume);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { PlayClipAtPoint(clip, position, 1f); }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { Played(clip, volume); }

		static void Played(AudioClip clip, float volume)
		{
			if (clip == null) return;
			EngineHost.Note("sound " + clip.name + " " + (volume * AudioListener.volume).ToString(CultureInfo.InvariantCulture));
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}
}
