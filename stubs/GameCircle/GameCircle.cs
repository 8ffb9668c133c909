// Stand-in for Amazon GameCircle (AGSClient, AGSAchievementsClient, AGSLeaderboardsClient, GameCircleSocial).
// A plain stand-in for a service that is not rebuilt: after Init the service is ready, the sign-in page signs
// in the local player, and achievements and scores are kept in memory while signed in. Every call is logged.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public static class AGSClient
{
    static bool ready;
    internal static bool signedIn;

    public static bool IsServiceReady() => ready;

    public static void Init(bool supportsLeaderboards, bool supportsAchievements, bool supportsWhispersync)
    {
        ready = true;
        Debug.Log($"GameCircle: ready (leaderboards {supportsLeaderboards}, achievements {supportsAchievements}, whispersync {supportsWhispersync})");
    }

    public static void ShowSignInPage()
    {
        signedIn = ready;
        Debug.Log(ready ? "GameCircle: local player signed in" : "GameCircle: sign-in page refused, service not ready");
    }

    internal static bool CanReport(string what)
    {
        if (!signedIn) Debug.Log("GameCircle: " + what + " refused, not signed in");
        return signedIn;
    }
}

public static class AGSAchievementsClient
{
    public static readonly Dictionary<string, float> Progress = new Dictionary<string, float>(); // id -> highest progress (100 = unlocked)

    public static void UpdateAchievementProgress(string achievementId, float progress)
    {
        if (!AGSClient.CanReport($"achievement '{achievementId}' {progress}")) return;
        Progress[achievementId] = Math.Max(progress, Progress.GetValueOrDefault(achievementId));
        Debug.Log($"GameCircle: achievement '{achievementId}' progress {progress} kept");
    }

    public static void ShowAchievementsOverlay() => Debug.Log("GameCircle: achievements: " + string.Join(", ", Progress));
}

public static class AGSLeaderboardsClient
{
    public static readonly Dictionary<string, long> Scores = new Dictionary<string, long>(); // leaderboard id -> best score

    public static void SubmitScore(string leaderboardId, long score)
    {
        if (!AGSClient.CanReport($"score {score} on '{leaderboardId}'")) return;
        Scores[leaderboardId] = Scores.TryGetValue(leaderboardId, out long best) ? Math.Max(best, score) : score;
        Debug.Log($"GameCircle: score {score} on leaderboard '{leaderboardId}' kept");
    }

    public static void ShowLeaderboardsOverlay() => Debug.Log("GameCircle: leaderboards: " + string.Join(", ", Scores));
}

// GameCircle's Unity social platform, as far as the game reads it: its player is the one signed in through AGSClient.
public class GameCircleSocial
{
    class Player : ILocalUser
    {
        public bool authenticated => AGSClient.signedIn;
        /// <summary>
        /// The callback runs before Authenticate returns; with GameCircle it comes later, once
        /// sign-in ends.
        /// </summary>
        public void Authenticate(Action<bool> callback) { AGSClient.ShowSignInPage(); callback?.Invoke(authenticated); }
    }

    public static GameCircleSocial Instance { get; } = new GameCircleSocial();
    public ILocalUser localUser { get; } = new Player();
}
