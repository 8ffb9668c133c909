// The 00_GAME scene as the code finds it (host/GameScene.cs): the restart.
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
    public void RestartFadesOutAndBuildsTheGameSceneAgain()
    {
        StartPhone();
        EngineHost.RunFrames(480);                                      // the first fade out is over: a fade can start
        // Kept for the check below: a destroyed Unity object tests false even though the reference
        // is not null.
        var first = cc.GameLevelControllerScriptRef;
        Commands.Run("call GUIScript.ClickRestartGame");
        EngineHost.RunFrames(240);
        Assert.Equal("00_GAME", EngineHost.ActiveScene);
        Assert.False(first);                                            // the old scene is gone
        Assert.True(cc.GameLevelControllerScriptRef && cc.GameLevelControllerScriptRef.enabled);
        Assert.True(cc.unit && cc.fade.hints_box.activeSelf);           // the new unit; after a restart the fade shows a hint
    }
}
