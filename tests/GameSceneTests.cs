// The 00_GAME scene as the code finds it (host/GameScene.cs): the start order of issue 7 and the restart.
using UnityEngine;
using Xunit;

public class GameSceneTests
{
    static GameInfoController cc => GameInfoController.control;

    static void StartPhone()
    {
        NewGame.Start(false);
        EngineHost.RunFrames(120);
    }

    [Fact]
    public void StartFindsTheSceneObjectsAndEnablesTheControllersLate()
    {
        StartPhone();
        var glc = GameObject.Find("GameLevelController").GetComponent<GameLevelController>();
        Assert.Same(glc, cc.GameLevelControllerScriptRef);
        Assert.True(glc.enabled && cc.GUIScriptRef.enabled);           // GameInfoController.Late_Start enabled both
        Assert.Same(GameObject.Find("CAMERA_MAIN (holder)").GetComponent<CameraFollow>(), cc.cameraFollowRef);
        Assert.Same(cc.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>(), cc.gameOverScriptRef); // its Start ran at load
        Assert.False(cc.GUIScriptRef.gameOverWindow.activeSelf);         // and GUIScript.Start hid it
        Assert.Same(cc.unitScriptRef.gameObject, cc.unit);              // Set_Unit took the scene's unit
        Assert.True(cc.GroundAndSkyRef.enabled && cc.levelSelected >= 1);
    }

    [Fact]
    public void RestartFadesOutAndBuildsTheGameSceneAgain()
    {
        StartPhone();
        EngineHost.RunFrames(480);                                      // the first fade out is over: a fade can start
        var first = cc.GameLevelControllerScriptRef;
        Commands.Run("call GUIScript.ClickRestartGame");
        EngineHost.RunFrames(240);
        Assert.Equal("00_GAME", EngineHost.ActiveScene);
        Assert.False(first);                                            // the old scene is gone
        Assert.True(cc.GameLevelControllerScriptRef && cc.GameLevelControllerScriptRef.enabled);
        Assert.True(cc.unit && cc.fade.hints_box.activeSelf);           // the new unit; after a restart the fade shows a hint
    }
}
