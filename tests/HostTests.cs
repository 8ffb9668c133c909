// The host as a player meets it (issue 7): each build from its first scene through one run to the game over
// window, through the same scene builders and the same commands as `dotnet run --project host`.
using System;
using UnityEngine;
using Xunit;

public class HostTests
{
    static GameInfoController cc => GameInfoController.control;

    // Runs frames until the condition holds; false if it did not within `seconds` of game time.
    static bool Until(Func<bool> condition, float seconds)
    {
        for (int i = 0; i < seconds * 60; i++) { if (condition()) return true; EngineHost.RunFrames(1); }
        return condition();
    }
    static bool Is(string show) => Commands.Run("show " + show).EndsWith("= True");
    static bool CannonReady() => Is("CannonScript.hasFinishedSettingUpSoCanShootNow") && !cc.fade.gameObject.activeSelf
        && cc.GameLevelControllerScriptRef.cannonAimingAllowed;

    // Launch with `press`, shoot the gun with the command `shoot` when the tutorial asks, wait for the landing,
    // tap (with `press`) until the game over window has paid out; returns the cash the game over paid.
    static int PlayRun(Action press, string shoot)
    {
        Assert.True(Until(CannonReady, 15), "the cannon never got ready to shoot");
        int gold = cc.playerGold;
        press();
        Assert.True(Until(() => Is("CannonScript._hasShot"), 2), "the cannon did not shoot");
        var glc = cc.GameLevelControllerScriptRef;
        Assert.True(Until(() => {   // the first launch holds the unit twice for a tutorial: shoot the gun, then tap to steer
            if (glc.tapobj != null && glc.tapobj.activeSelf && Time.frameCount % 30 == 0)
                Commands.Run(cc.first_shoot_explained ? "click 1200 600" : shoot);
            return cc.gameOver; }, 900), "the unit never landed");
        var window = cc.GUIScriptRef.gameOverWindow;
        Assert.True(Until(() => { if (!window.activeInHierarchy && Time.frameCount % 30 == 0) press(); return window.activeInHierarchy; }, 20),
            "tapping did not bring the game over window");
        Assert.True(Until(() => cc.playerGold > gold, 10), "the game over window paid nothing");
        EngineHost.RunFrames(120);
        return cc.playerGold - gold;
    }


    [Fact]
    public void PhoneBuildStartsInTheGameAndATouchLaunchedRunPaysCash()
    {
        NewGame.Start(pc: false);
        Assert.Equal("00_GAME", EngineHost.ActiveScene);
        Assert.True(Until(CannonReady, 15), "the cannon never got ready to shoot");
        Assert.False(cc.GUIScriptRef.gameOverWindow.activeSelf);       // shown for its Start, then hidden again
        Commands.Run("call GUIScript.clickSettings true");  // the settings button pauses, then resumes
        Assert.True(cc.isPaused);
        Commands.Run("call GUIScript.clickSettings false");
        int paid = PlayRun(() => Commands.Run("click 600 300"), "call UnitScript.clickedUnitButtonToShoot true"); // the turtle's button
        Assert.True(paid > 0);
        int gold = cc.playerGold;
        cc.playerGold = -1;
        cc.Load();                                           // what was saved is what the game's own Load brings back
        Assert.Equal(gold, cc.playerGold);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void PcBuildStartsAGameFromTheMenuWithTheKeyboardAndGoesBackFromThePauseMenu()
    {
        NewGame.Start(pc: true);
        Assert.Equal("00_MAIN_MENU", EngineHost.ActiveScene);
        EngineHost.RunFrames(200);
        Commands.Run("key Return");                         // "campaign" is selected first
        Assert.True(Until(() => EngineHost.ActiveScene == "00_GAME", 5), "confirm on the menu did not start a game");
        Assert.True(cc.PC_VERSION);
        int paid = PlayRun(() => Commands.Run("key Return"), "key Space");
        Assert.True(paid > 0);
        int gold = cc.playerGold;

        Commands.Run("key Escape");                          // pause: the give-up button is hidden after a game over
        Assert.True(Until(() => SettingsController.control.gameObject.activeSelf, 2), "pause did not open the pause menu");
        foreach (var key in new[] { "DownArrow", "DownArrow", "Return" }) { EngineHost.RunFrames(10); Commands.Run("key " + key); } // settings > credits > main menu
        Assert.True(Until(() => EngineHost.ActiveScene == "00_MAIN_MENU", 5), "main menu from the pause menu did not go back");
        EngineHost.RunFrames(60);
        Assert.Equal(gold, cc.playerGold);                   // MainMenuController.Start loaded the save
        Assert.Empty(EngineHost.Exceptions);
    }
}
