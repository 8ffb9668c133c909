// The phone's inputs beyond a tap: a finger held on the screen while the unit flies (steering, the jetpack),
// the goodie buttons in flight, the app going to the background and back, and the Amazon build's start.
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static NewGame;

public class PhoneInputTests
{
    /// <summary>
    /// The game's single GameInfoController. Builders.Start replaces it, so it is read again on
    /// every use rather than kept.
    /// </summary>
    static GameInfoController cc => GameInfoController.control;
    static UnitScript unit => cc.unitScriptRef;

    // A phone game started from a save that has the shot tutorial done (on a first launch it holds the unit) and `save`
    // applied; a tap fires the cannon and the unit flies for a second.
    static void Launch(Action save = null)
    {
        NewGame.Start(false);
        // Lets the new game finish starting before its fields are changed.
        EngineHost.RunFrames(10);
        cc.first_shoot_explained = true;
        save?.Invoke();
        // The flag has to be in the save before Builders.Start, because the restarted game loads
        // its state from the save.
        cc.Save();
        Builders.Start(false);
        Assert.True(Until(CannonReady, 15), "the cannon never got ready to shoot");
        EngineHost.Click(new Vector2(600, 300));
        // The shot counts once the unit is released to physics and moving right; being kinematic
        // means it is still held.
        Assert.True(Until(() => !unit.rb.isKinematic && unit.rb.velocity.x > 0, 2), "the cannon did not shoot");
        EngineHost.RunFrames(60);
    }
    // The screen point 400 pixels ahead of the unit.
    static Vector2 AheadOfUnit() => (Vector2)Camera.main.WorldToScreenPoint(unit.transform.position) + new Vector2(400, 0);
    /// <summary>
    /// Runs the button's click handler as a tap would, without going through the engine's pointer
    /// input.
    /// </summary>
    static void Tap(Image goodieIcon) => goodieIcon.GetComponent<Button>().OnPointerClick(null);

    // Where the unit is half a second later, with or without a finger held ahead of it.
    static float XAfterHalfASecond(bool fingerAhead)
    {
        Launch();
        // The hold lasts as many frames as the run that follows.
        if (fingerAhead) EngineHost.Hold(AheadOfUnit(), 30);
        EngineHost.RunFrames(30);
        return unit.transform.position.x;
    }

    [Fact]
    public void AFingerHeldAheadOfTheFlyingUnitDrawsItOnward()
    {
        // Both runs get the same 30 frames, so the 0.5 margin can only come from the held finger.
        float free = XAfterHalfASecond(false), steered = XAfterHalfASecond(true);
        Assert.True(steered > free + 0.5f, $"held finger: x {steered}, none: x {free}");
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void InFlightTheJetpackPushesWhileAFingerIsHeldAndTheChestBombAndNukesThrowTheUnit()
    {
        // Slot 1 holds goodie 0 (the jetpack), slot 2 goodie 11 (the chest bomb) and slot 3 goodie
        // 5 (the nukes). Goodie 5 is marked bought and owned twice, so the nuke loop below runs
        // exactly two times.
        Launch(() => { cc.goodie1BTNSelected = 0; cc.goodie2BTNSelected = 11; cc.goodie3BTNSelected = 5; cc.boughtGoodies[5] = true; cc.number_of_nukes_owned = 2; });
        var gui = cc.GUIScriptRef;
        Tap(gui.goodieIcon1);                               // the jetpack pushes towards the finger, only while it is held
        float vx = unit.rb.velocity.x;
        EngineHost.RunFrames(15);
        Assert.True(unit.rocketActivated);
        // With no finger held, the activated jetpack leaves the speed unchanged to three decimals.
        Assert.Equal(vx, unit.rb.velocity.x, 3);
        EngineHost.Hold(AheadOfUnit(), 15);
        EngineHost.RunFrames(15);
        Assert.True(unit.rb.velocity.x > vx + 2, $"vx {unit.rb.velocity.x}, before the finger {vx}");

        Vector2 v = unit.rb.velocity;
        Tap(gui.goodieIcon2);                               // the one chest bomb throws the unit up and on
        Assert.True(unit.rb.velocity.x > v.x + 10 && unit.rb.velocity.y > v.y + 10, $"{v} -> {unit.rb.velocity}");
        // -1 means no chest bomb is left selected once the only one is used.
        Assert.Equal(-1, unit.which_chest_bomb_selected);

        foreach (int left in new[] { 1, 0 }) {              // each nuke throws it; the slot empties with the last
            vx = unit.rb.velocity.x;
            Tap(gui.goodieIcon3);
            Assert.True(unit.rb.velocity.x > vx + 100, $"vx {vx} -> {unit.rb.velocity.x}");
            Assert.Equal(left, cc.number_of_nukes_owned);
            Assert.Equal(left > 0 ? 5 : -1, cc.goodie3BTNSelected);
        }
        // Using the last nuke also clears the bought mark of goodie 5.
        Assert.False(cc.boughtGoodies[5]);
        Assert.Empty(EngineHost.Exceptions);
    }

    // The app goes to the background and comes back, its last active date (as Time_Controller saves it) `hours` ago.
    static void BackAfter(double hours)
    {
        // Writes the date the way Time_Controller stores it: DateTime.ToBinary as a string, under
        // its saveLocation key. Resuming reads this value back.
        PlayerPrefs.SetString(Time_Controller.control.saveLocation, DateTime.Now.AddHours(-hours).ToBinary().ToString());
        // A pause followed by a resume stands for the app going to the background and coming back.
        EngineHost.Pause(true);
        EngineHost.Pause(false);
        EngineHost.RunFrames(10);
    }

    [Fact]
    public void ComingBackAfter20HoursAwayGivesTheComeBackRewardNotSoonerNorBeforeAnyRun()
    {
        NewGame.Start(false);
        EngineHost.RunFrames(200);
        var window = cc.GUIScriptRef.message_before_game_window;
        int shells = cc.playerShells;
        BackAfter(21);                                      // no run flown yet
        // 21 hours away is enough time, but with no distance record yet nothing is paid.
        Assert.Equal(shells, cc.playerShells);
        cc.distanceRecord = 500;
        // With a record but only 19 hours away, this is still under 20 hours.
        BackAfter(19);
        Assert.Equal(shells, cc.playerShells);
        Assert.False(window.activeInHierarchy);

        // Day % 28 + 1 always lands on 1..28 and is never today's day. Day 5 gives 6, and day 28
        // gives 1.
        cc.remember_current_date = DateTime.Now.Day % 28 + 1;   // last played on another day: the daily record starts again
        cc.distanceRecord_daily = 300;
        BackAfter(21);
        // The come-back reward is 20 shells.
        Assert.Equal(shells + 20, cc.playerShells);
        Assert.True(window.activeInHierarchy);              // the message before the start shows the present
        Assert.Equal(0, cc.distanceRecord_daily);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void TheAmazonBuildSignsInToGameCircleFromTheSettingsAndReportsAchievementsThere()
    {
        NewGame.Start(false);
        Builders.Start(false, amazon: true);
        EngineHost.RunFrames(200);
        // The service has to be ready before the settings page can sign in.
        Assert.True(AGSClient.IsServiceReady());
        var gui = cc.GUIScriptRef;
        gui.clickSettings(true);
        gui.settingsScript.Clicked_Log_In();                // the sign-in page signs the player in
        gui.clickSettings(false);
        Assert.True(GameCircleSocial.Instance.localUser.authenticated);
        gui.ClickRestartGame();                             // the next level start logs the signed-in player in
        Assert.True(Until(() => cc.Logged_In && CannonReady(), 15), "not logged in at the next start");
        EngineHost.Click(new Vector2(600, 300));
        Assert.True(Until(() => AGSAchievementsClient.Progress.ContainsKey("height_1"), 10), "no achievement reported to GameCircle");
        Assert.Empty(EngineHost.Exceptions);
    }
}
