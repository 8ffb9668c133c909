// Stand-in for LapinerTools' Steam leaderboards UI (LapinerTools.Steam.UI.SteamLeaderboardsUI and the
// LapinerTools.Steam.Data event arguments). Steam is not running here, so an upload reaches no leaderboard:
// it is logged and its callback is not called, as the plugin does when Steam is not initialised.
using System;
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
        // The UI component of the scene, if one was added.
        public static SteamLeaderboardsUI Instance { get; private set; }

        void Awake() => Instance = this;

        public static void UploadScore(string leaderboardName, int score, Action<LeaderboardsUploadedScoreEventArgs> onUploaded) =>
            Debug.Log($"Steam is not running: score {score} for leaderboard '{leaderboardName}' not uploaded");

        public void DownloadScoresAroundUser(string leaderboardName, int range) =>
            Debug.Log($"Steam is not running: scores around the user on '{leaderboardName}' not downloaded");
    }
}
