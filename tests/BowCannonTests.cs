// The bow, the ballista and the metal bow launch the unit on their arrow (CannonScript's bow branches, the
// host's arrow prefab with bowArrow_Script and its joint), played on the phone build from a save that owns the bow.
using System;
using UnityEngine;
using Xunit;
using static NewGame;

public class BowCannonTests
{
    static GameInfoController cc => GameInfoController.control;

    [Fact]
    public void TheBowLaunchesTheUnitOnItsArrowExplainsItAndTheRunEndsInTheGameOverWindow()
    {
        NewGame.Start(false);
        EngineHost.RunFrames(10);
        // Index 2 of the cannon arrays is the bow.
        cc.boughtCannon[2] = true; cc.cannonSelected = 2; cc.first_shoot_explained = true;   // a player who bought the bow
        // Saved before Builders.Start, which starts the game again from the save, so the new start
        // reads these fields.
        cc.Save();
        Builders.Start(false);
        EngineHost.RunFrames(600);
        // cannonSelected 2 is the object named cannon3, because the object names count from 1.
        var bow = GameObject.Find("cannon3").GetComponent<CannonScript>();
        // Set before the click, so the shot is taken at full strength.
        bow.powerBarMaskStrengthRef.sizeDelta = new Vector2(20, 100);   // the power bar's animation at its top: a perfect shot
        Commands.Run("click 960 540");
        EngineHost.RunFrames(2);
        var unit = cc.unitScriptRef;
        var arrow = unit.spearArrowRef;
        Assert.NotNull(arrow);
        // This is the launch impulse over the unit's mass, checked to 2 decimal places. With
        // bow_power 10 and mass 2, (5 × 10 + 20) / 2 = 35.
        Assert.Equal((5 * cc.bow_power + 20) / unit.rb.mass, unit.rb.velocity.magnitude, 2);   // strength 5 of 5
        // The Local platform keeps the highest progress reported, so once the bow unlocks this
        // achievement it stays at 100.
        Assert.Equal(100, UnityEngine.SocialPlatforms.Local.Achievements["ACHIEVEMENT_ID_BOW_1"]);
        EngineHost.RunFrames(10);
        // By now the joint is holding the unit to the arrow.
        Assert.True(arrow.arrowToUnitJoint.enabled);
        Assert.Equal((Vector2)unit.transform.position, (Vector2)arrow.transform.position);   // the unit rides the arrow

        var window = cc.GUIScriptRef.explain_bow_window_scr.gameObject;
        Assert.True(Until(() => window.activeSelf, 2), "the bow explanation did not open");
        EngineHost.RunFrames(1);
        Assert.True(cc.isPaused);
        Commands.Run("call Explain_Bow_Window_Script.Clicked_Ok");
        Assert.False(cc.isPaused || window.activeSelf);
        Assert.True(cc.bow_arrow_explained_player_clicked_ok);

        // The joint must let go within these 60 steps, and the run must not be over yet when it
        // does.
        Assert.True(Until(() => !arrow.arrowToUnitJoint.enabled, 60), "the arrow never let go");
        Assert.False(cc.gameOver);
        Assert.True(Until(() => cc.gameOver, 600), "the unit never landed");
        var gameOverWindow = cc.GUIScriptRef.gameOverWindow;
        // Taps on every 30th frame rather than once, and stops as soon as the window is active.
        Assert.True(Until(() => { if (Time.frameCount % 30 == 0) Commands.Run("click 960 540"); return gameOverWindow.activeInHierarchy; }, 20),
            "tapping did not bring the game over window");
        // An exception thrown by any script during the run fails the test here, even if every
        // check above passed.
        Assert.Empty(EngineHost.Exceptions);
    }
}
