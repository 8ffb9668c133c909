// The host as a player meets it: each build from its first scene through one run to the game over
// window, through the same scene builders and the same commands as `dotnet run --project host`.
using System;
using UnityEngine;
using Xunit;
using static NewGame;

public class HostTests
{
    static GameInfoController cc => GameInfoController.control;

    [Fact]
    public void PhoneBuildStartsInTheGameAndATouchLaunchedRunPaysCash()
    {
        NewGame.Start(pc: false);
        Assert.Equal("00_GAME", EngineHost.ActiveScene);
        // Until counts 60 frames per second of game time, so this waits at most 900 frames.
        Assert.True(Until(CannonReady, 15), "the cannon never got ready to shoot");
        // The game over window starts hidden, so a window still showing here would be left over
        // from its Start.
        Assert.False(cc.GUIScriptRef.gameOverWindow.activeSelf);       // shown for its Start, then hidden again
        Commands.Run("call GUIScript.clickSettings true");  // the settings button pauses, then resumes
        Assert.True(cc.isPaused);
        Commands.Run("call GUIScript.clickSettings false");
        int paid = PlayPhoneRun(); // the turtle's button
        Assert.True(paid > 0);
        int gold = cc.playerGold;
        // An impossible value first, so the assert below proves Load restored the gold rather than
        // leaving it untouched.
        cc.playerGold = -1;
        cc.Load();                                           // what was saved is what the game's own Load brings back
        Assert.Equal(gold, cc.playerGold);
        // The host collects exceptions from every frame run, so any error during the run fails the
        // test here.
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void PcBuildStartsAGameFromTheMenuWithTheKeyboardAndGoesBackFromThePauseMenu()
    {
        NewGame.Start(pc: true);
        Assert.Equal("00_MAIN_MENU", EngineHost.ActiveScene);
        // 200 frames let the opening fade end; keys pressed under it are ignored.
        EngineHost.RunFrames(200);
        Commands.Run("key Return");                         // "campaign" is selected first
        Assert.True(Until(() => EngineHost.ActiveScene == "00_GAME", 5), "confirm on the menu did not start a game");
        Assert.True(cc.PC_VERSION);
        int paid = PlayRun(() => Commands.Run("key Return"), "key Space");
        Assert.True(paid > 0);
        int gold = cc.playerGold;

        Commands.Run("key Escape");                          // pause: the give-up button is hidden after a game over
        Assert.True(Until(() => SettingsController.control.gameObject.activeSelf, 2), "pause did not open the pause menu");
        // Ten frames before each key keep every press on its own frame, so one press moves the
        // selection once.
        foreach (var key in new[] { "DownArrow", "DownArrow", "Return" }) { EngineHost.RunFrames(10); Commands.Run("key " + key); } // settings > credits > main menu
        Assert.True(Until(() => EngineHost.ActiveScene == "00_MAIN_MENU", 5), "main menu from the pause menu did not go back");
        // 60 frames for the main menu's Start to run and load the save.
        EngineHost.RunFrames(60);
        Assert.Equal(gold, cc.playerGold);                   // MainMenuController.Start loaded the save
        Assert.Empty(EngineHost.Exceptions);
    }
}
