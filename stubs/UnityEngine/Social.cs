// Stand-in for Unity's social API: the static UnityEngine.Social and the UnityEngine.SocialPlatforms
// interfaces, as the game calls them. A plain stand-in for a service that is not rebuilt: the default
// platform (Local) signs in a local player and keeps what is reported in memory, logging each report.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    // Forwards to the active platform, as Unity's Social does.
    public static class Social
    {
        public static ISocialPlatform Active { get; set; } = new Local();
        public static ILocalUser localUser => Active.localUser;
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => Active.ReportProgress(achievementID, progress, callback);
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
        public static void ShowAchievementsUI() => Active.ShowAchievementsUI();
        public static void ShowLeaderboardUI() => Active.ShowLeaderboardUI();
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowAchievementsUI();
        void ShowLeaderboardUI();
    }

    // The local player: signing in always succeeds (there is no account service here).
    public class LocalUser : ILocalUser
    {
        public bool authenticated { get; internal set; }
        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Debug.Log("Social: local player signed in");
            callback?.Invoke(true);
        }
    }

    // Unity's default platform. Reports need a signed-in player; what is kept is shared by every platform built on it.
    public class Local : ISocialPlatform
    {
        public static readonly Dictionary<string, double> Achievements = new Dictionary<string, double>(); // id -> highest progress (100 = unlocked)
        public static readonly Dictionary<string, long> Scores = new Dictionary<string, long>(); // leaderboard id -> best score
        internal readonly LocalUser user = new LocalUser();
        public ILocalUser localUser => user;

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            bool ok = user.authenticated && !string.IsNullOrEmpty(achievementID);
            if (ok) Achievements[achievementID] = Math.Max(progress, Achievements.GetValueOrDefault(achievementID));
            Debug.Log($"Social: achievement '{achievementID}' progress {progress} " + (ok ? "kept" : "refused (not signed in or no id)"));
            callback?.Invoke(ok);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            bool ok = user.authenticated && !string.IsNullOrEmpty(board);
            if (ok) Scores[board] = Scores.TryGetValue(board, out long best) ? Math.Max(best, score) : score;
            Debug.Log($"Social: score {score} on leaderboard '{board}' " + (ok ? "kept" : "refused (not signed in or no leaderboard)"));
            callback?.Invoke(ok);
        }

        public void ShowAchievementsUI() => Debug.Log("Social: achievements: " + string.Join(", ", Achievements));
        public void ShowLeaderboardUI() => Debug.Log("Social: leaderboards: " + string.Join(", ", Scores));
    }
}
