// A new player's game as the host starts it: a fresh save folder (GAME_DATA_DIR), the random numbers seeded so each
// test plays one repeatable run (by the game's random spawns a rare run flies for over 15 minutes), the first scene loaded.
// And what a player does in it, through the host's commands: wait, press keys, play one run to the game over window.
using System;
using System.IO;
using UnityEngine;
using Xunit;

static class NewGame
{
    static GameInfoController cc => GameInfoController.control;

    public static void Start(bool pc)
    {
        // A new folder on every start, so each test plays a new player's save.
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", Path.Combine(Path.GetTempPath(), "game_" + Guid.NewGuid().ToString("N")));
        // A fixed seed makes every spawn, and with it the run's length, the same on each test run.
        UnityEngine.Random.InitState(1);
        Builders.Start(pc);
    }

    // Runs frames until the condition holds; false if it did not within `seconds` of game time.
    public static bool Until(Func<bool> condition, float seconds)
    {
        // 60 frames per second of game time; the last check after the loop still counts a
        // condition met on the final frame.
        for (int i = 0; i < seconds * 60; i++) { if (condition()) return true; EngineHost.RunFrames(1); }
        return condition();
    }

    // 100 goomba and 100 bomb hits, then the achievement checks that a hit runs: the highest bounce bonuses stay.
    public static void HundredHitsKeepTheHighestBounceBonuses()
    {
        // Both counters at 100 in one assignment, before the checks read them.
        cc.number_of_times_hit_goomba = cc.number_of_times_hit_bombs = 100;
        Social_Controller.control.Check_Goomba_Achiv();
        Social_Controller.control.Check_Number_of_Bombs_Hit_Achiv();
        // A tuple so a failure shows both bonuses at once.
        Assert.Equal((1.4f, 1.6f), (cc.goomba_bonus_bounce, cc.bombs_bonus_bounce));
    }

    /// <summary>
    /// Any output not ending in "= True", an error included, counts as false.
    /// </summary>
    static bool Is(string show) => Commands.Run("show " + show).EndsWith("= True");
    /// <summary>
    /// Ready only when the cannon has set up, the fade is gone and aiming is allowed, all three.
    /// </summary>
    public static bool CannonReady() => Is("CannonScript.hasFinishedSettingUpSoCanShootNow") && !cc.fade.gameObject.activeSelf
        && cc.GameLevelControllerScriptRef.cannonAimingAllowed;

    // Presses each key, then lets the game run `frames` frames.
    public static void Keys(int frames, params string[] keys)
    {
        foreach (var k in keys) { Commands.Run("key " + k); EngineHost.RunFrames(frames); }
    }

    // Launch with `press`, shoot the gun with the command `shoot` when the tutorial asks, run `inFlight` each frame of
    // the flight, wait for the landing and `landedFrames` more, tap (with `press`) until the game over window has paid
    // out; returns the cash paid.
    public static int PlayRun(Action press, string shoot, Action inFlight = null, int landedFrames = 0)
    {
        Assert.True(Until(CannonReady, 15), "the cannon never got ready to shoot");
        // Read before the launch, so the returned cash is this run's pay only.
        int gold = cc.playerGold;
        press();
        // Two seconds, 120 frames, for the shot to register.
        Assert.True(Until(() => Is("CannonScript._hasShot"), 2), "the cannon did not shoot");
        var glc = cc.GameLevelControllerScriptRef;
        Assert.True(Until(() => {   // the first launch holds the unit twice for a tutorial: shoot the gun, then tap to steer
            // At most one command every 30 frames, so each reaches the game as a separate press.
            if (glc.tapobj != null && glc.tapobj.activeSelf && Time.frameCount % 30 == 0)
                Commands.Run(cc.first_shoot_explained ? "click 1200 600" : shoot);
            inFlight?.Invoke();
            // 900 seconds is 15 minutes, the longest a run is expected to fly with this seed.
            return cc.gameOver; }, 900), "the unit never landed");
        EngineHost.RunFrames(landedFrames);
        var window = cc.GUIScriptRef.gameOverWindow;
        Assert.True(Until(() => { if (!window.activeInHierarchy && Time.frameCount % 30 == 0) press(); return window.activeInHierarchy; }, 20),
            "tapping did not bring the game over window");
        Assert.True(Until(() => cc.playerGold > gold, 10), "the game over window paid nothing");
        // Two more seconds before the difference is read, so pay added after the first increase is
        // counted too.
        EngineHost.RunFrames(120);
        return cc.playerGold - gold;
    }

    // A phone run: a touch launches and taps; the turtle's button shoots.
    public static int PlayPhoneRun(Action inFlight = null, int landedFrames = 0) =>
        PlayRun(() => Commands.Run("click 600 300"), "call UnitScript.clickedUnitButtonToShoot true", inFlight, landedFrames);
}
