// Stand-in for Google Play Games: signs in a local stand-in player, for whom achievements
// and the leaderboard are kept while the player runs, and saved games are kept in a local file
// beside the PlayerPrefs file (the player's "server").
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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

		public SavedGameClient SavedGame { get { return savedGame; } }
		readonly SavedGameClient savedGame = new SavedGameClient();
	}

	public enum SavedGameRequestStatus { Success, AuthenticationError }

	// The signed-in player's saved games, by name; one a line in the file: name <TAB> base64 data.
	public class SavedGameClient
	{
		static string FilePath
		{
			get
			{
				var prefs = Path.GetFullPath(PlayerPrefs.path);
				return Path.Combine(Path.GetDirectoryName(prefs), Path.GetFileNameWithoutExtension(prefs) + "-savedgames.txt");
			}
		}

		static Dictionary<string, string> Load()
		{
			var games = new Dictionary<string, string>();
			if (File.Exists(FilePath))
				foreach (var line in File.ReadAllLines(FilePath).Select(l => l.Split('\t')).Where(p => p.Length == 2)) games[line[0]] = line[1];
			return games;
		}

		// A saved game never written reads as empty data.
		public void ReadBinaryData(string filename, Action<SavedGameRequestStatus, byte[]> callback)
		{
			if (!PlayGamesPlatform.Instance.authenticated) { callback(SavedGameRequestStatus.AuthenticationError, null); return; }
			callback(SavedGameRequestStatus.Success, Load().TryGetValue(filename, out var data) ? Convert.FromBase64String(data) : new byte[0]);
		}

		public void CommitUpdate(string filename, byte[] data, Action<SavedGameRequestStatus> callback)
		{
			if (!PlayGamesPlatform.Instance.authenticated) { callback?.Invoke(SavedGameRequestStatus.AuthenticationError); return; }
			var games = Load();
			games[filename] = Convert.ToBase64String(data);
			File.WriteAllLines(FilePath, games.Select(g => g.Key + "\t" + g.Value));
			EngineLoop.Out.WriteLine("play games: saved game " + filename + " written (" + data.Length + " bytes)");
			callback?.Invoke(SavedGameRequestStatus.Success);
		}
	}
}

// using-only namespace (Hospital2_UIManager).
namespace GooglePlayGames.BasicApi { class Placeholder { } }
