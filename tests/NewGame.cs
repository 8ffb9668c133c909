// A new player's game as the host starts it: a fresh save folder (GAME_DATA_DIR), the random numbers seeded so each
// test plays one repeatable run (by the game's random spawns a rare run flies for over 15 minutes), the first scene loaded.
using System;
using System.IO;

static class NewGame
{
    public static void Start(bool pc)
    {
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", Path.Combine(Path.GetTempPath(), "game_" + Guid.NewGuid().ToString("N")));
        UnityEngine.Random.InitState(1);
        Builders.Start(pc);
    }
}
