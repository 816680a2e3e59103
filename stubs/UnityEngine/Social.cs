// Stand-in for Unity's Social API (UnityEngine.Social, UnityEngine.SocialPlatforms): a local player signs in;
// reported scores (the best per board) and achievement progress are kept, handed back by LoadScores and
// listed in the record by ShowLeaderboardUI and ShowAchievementsUI. Callbacks come a frame later.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
		bool authenticated { get; }
		string userName { get; }
		string id { get; }
		bool underage { get; }
	}

	public interface IScore
	{
		string leaderboardID { get; }
		long value { get; }
		string userID { get; }
	}

	public interface ILeaderboard
	{
		string id { get; set; }
	}

	class LocalUser : ILocalUser
	{
		public bool authenticated { get; private set; }
		public string userName { get { return authenticated ? "Player" : ""; } }
		public string id { get { return authenticated ? "1" : "0"; } }
		public bool underage { get { return false; } }

		/// <summary>
		/// Sign-in always succeeds in this stub; in Unity the result comes from the active social
		/// platform and can be false.
		/// </summary>
		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			EngineHost.Note("social signed in " + userName);
			EngineHost.Later(delegate { callback(true); });
		}
	}

	class Score : IScore
	{
		public string leaderboardID { get; set; }
		public long value { get; set; }
		public string userID { get; set; }
	}

	class Leaderboard : ILeaderboard
	{
		public string id { get; set; }
	}
}

namespace UnityEngine
{
	public static class Social
	{
		static LocalUser user = new LocalUser();
		static readonly Dictionary<string, Score> scores = new Dictionary<string, Score>();
		static readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

		internal static void Reset()
		{
			user = new LocalUser();
			scores.Clear();
			achievements.Clear();
		}

		public static ILocalUser localUser { get { return user; } }

		/// <summary>
		/// The callback always gets true here, whatever was reported; Unity passes on the
		/// platform's answer.
		/// </summary>
		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Score kept;
			if (!scores.TryGetValue(board, out kept) || score > kept.value)
				scores[board] = new Score { leaderboardID = board, value = score, userID = user.id };
			EngineHost.Later(delegate { callback(true); });
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			double kept;
			if (!achievements.TryGetValue(achievementID, out kept) || progress > kept)
				achievements[achievementID] = progress;
			EngineHost.Later(delegate { callback(true); });
		}

		public static void LoadScores(string board, Action<IScore[]> callback)
		{
			IScore[] found = scores.Values.Where(s => s.leaderboardID == board).ToArray();
			EngineHost.Later(delegate { callback(found); });
		}

		public static ILeaderboard CreateLeaderboard()
		{
			return new Leaderboard();
		}

		public static void ShowLeaderboardUI()
		{
			EngineHost.Note("leaderboards: " + string.Join(", ", scores.Values.Select(s => s.leaderboardID + " " + s.userID + " " + s.value)));
		}

		public static void ShowAchievementsUI()
		{
			EngineHost.Note("achievements: " + string.Join(", ", achievements.Select(a => a.Key + " " + a.Value)));
		}
	}
}
