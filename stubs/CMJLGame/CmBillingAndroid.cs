// Stand-in for the CMJLGame billing SDK's CmBillingAndroid: the music setting and the "more games" page.
using UnityEngine;

namespace CMJLGame
{
	public class CmBillingAndroid
	{
		/// <summary>The SDK's music setting, as IsMusicEnabled reports it; on by default (a host setting).</summary>
		public static bool MusicEnabled = true;

		static readonly CmBillingAndroid instance = new CmBillingAndroid();

		public static CmBillingAndroid Instance { get { return instance; } }

		public bool IsMusicEnabled()
		{
			return MusicEnabled;
		}

		public void ShowMoreGames()
		{
			EngineHost.Note("more games");
		}
	}
}
