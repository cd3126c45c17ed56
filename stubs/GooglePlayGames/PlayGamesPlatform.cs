// Stand-in for Google Play Games: signs in a local stand-in player, for whom achievements
// and the leaderboard are kept while the player runs.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();
		readonly HashSet<string> achievements = new HashSet<string>();
		readonly Dictionary<string, long> scores = new Dictionary<string, long>();

		public static PlayGamesPlatform Activate() { Social.Active = Instance; return Instance; }

		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get; private set; }
		public void Authenticate(Action<bool> callback)
		{
			if (!authenticated) EngineLoop.Out.WriteLine("play games: signed in as the local player");
			authenticated = true;
			callback?.Invoke(true);
		}

		public void UnlockAchievement(string achievementID, Action<bool> callback)
		{
			if (authenticated && achievements.Add(achievementID)) EngineLoop.Out.WriteLine("play games: achievement unlocked " + achievementID);
			callback?.Invoke(authenticated);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (authenticated && (!scores.TryGetValue(board, out var best) || score > best)) scores[board] = score;
			if (authenticated) EngineLoop.Out.WriteLine("play games: score " + score + " reported to " + board);
			callback?.Invoke(authenticated);
		}

		public void ShowAchievementsUI()
		{
			EngineLoop.Out.WriteLine("play games: achievements " + (authenticated ? string.Join(", ", achievements) : "(not signed in)"));
		}

		public void ShowLeaderboardUI(string leaderboardId)
		{
			EngineLoop.Out.WriteLine("play games: leaderboard " + leaderboardId + (authenticated && scores.TryGetValue(leaderboardId, out var s) ? ", best " + s : ""));
		}
	}
}

// using-only namespace (Hospital2_UIManager).
namespace GooglePlayGames.BasicApi { class Placeholder { } }
