// Stand-in for LapinerTools' Steam leaderboards UI (LapinerTools.Steam.UI.SteamLeaderboardsUI and the
// LapinerTools.Steam.Data event arguments). Steam runs with a local user (see Steamworks.cs): an upload keeps the
// user's best score on that leaderboard in memory and calls back; showing the scores around the user logs the
// kept entries (the local user's is the only one).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LapinerTools.Steam.Data
{
    public class LeaderboardsUploadedScoreEventArgs : EventArgs
    {
    }
}

namespace LapinerTools.Steam.UI
{
    using LapinerTools.Steam.Data;

    public class SteamLeaderboardsUI : MonoBehaviour
    {
        internal static readonly Dictionary<string, int> best = new Dictionary<string, int>();   // leaderboard -> the user's best score

        // The UI component of the scene, if one was added.
        public static SteamLeaderboardsUI Instance { get; private set; }

        void Awake() => Instance = this;

        public static void UploadScore(string leaderboardName, int score, Action<LeaderboardsUploadedScoreEventArgs> onUploaded)
        {
            if (!best.TryGetValue(leaderboardName, out int kept) || score > kept) best[leaderboardName] = score;
            Debug.Log($"Steam: score {score} uploaded to leaderboard '{leaderboardName}' (best {best[leaderboardName]})");
            onUploaded?.Invoke(new LeaderboardsUploadedScoreEventArgs());
        }

        public void DownloadScoresAroundUser(string leaderboardName, int range) =>
            Debug.Log($"Steam: leaderboard '{leaderboardName}', scores around the user: "
                + (best.TryGetValue(leaderboardName, out int score) ? $"1. local user {score}" : "none"));
    }
}
