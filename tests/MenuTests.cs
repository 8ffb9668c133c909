// The menu jobs through the scenes as the program joins them (Builders.Start): the main menu's left buttons start
// a game, a settings page opens with the current values, the controls page's selector moves across its rows.
using System;
using UnityEngine;
using Xunit;
using static NewGame;
using Word = GameInfoController.Word;

public class MenuTests
{
    static GameInfoController cc => GameInfoController.control;
    static SettingsController sc => SettingsController.control;

    static void Start(bool pc)
    {
        NewGame.Start(pc);
        // Two frames so the first scene's Start methods have run.
        EngineHost.RunFrames(2);
    }

    static void OpenSettingsFromTheMainMenu()
    {
        Start(true);
        EngineHost.RunFrames(200);                                // the opening fade
        // Ten frames after each key, so every press is taken on its own.
        Keys(10, "DownArrow", "DownArrow", "Return");             // SETTINGS
        Assert.True(sc.main_settings_window.activeInHierarchy);
    }

    [Fact]
    public void LeftButtonsStartTheArcadeOnceTheOpeningFadeIsOver()
    {
        Start(true);
        // Keys presses first, then runs the 200 frames, so this Return lands under the fade; by
        // the next key the fade is over.
        Keys(200, "Return");                                      // the opening fade still covers the menu: ignored
        Assert.Equal("00_MAIN_MENU", EngineHost.ActiveScene);
        Keys(10, "DownArrow", "Return");                          // campaign -> arcade
        // 40 frames for the game scene to load.
        EngineHost.RunFrames(40);
        Assert.Equal("00_GAME", EngineHost.ActiveScene);
        Assert.True(cc.arcade_mode);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void VideoItemShowsThePageWithTheCurrentValues()
    {
        OpenSettingsFromTheMainMenu();
        // Set before VIDEO opens, so the page passes only if it reads the values when it opens.
        cc.resolutionSelected = 3;                                // the current values, other than a new save's
        cc.fullscreen = false;
        Keys(10, "Return");                                       // VIDEO
        var video = sc.video_window.GetComponent<SettingsVideo>();
        Assert.True(sc.video_window.activeInHierarchy);
        Assert.False(sc.main_settings_window.activeSelf);
        // Resolution index 3 shows as "1440 x 900".
        Assert.Equal("< 1440 x 900 >", video.buttons_txts[0].text);
        Assert.Equal(GameInfoController.TranslateWord(Word.Bloom), video.buttons_txts[2].text);
        Assert.False(video.fullscreen_tick.activeSelf);
        // Bloom is left at the new save's value, which shows its tick.
        Assert.True(video.bloom_tick.activeSelf);
        Assert.True(video.buttons[0].GetComponent<Animator>().GetBool("Highlighted"));
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void ControlsSelectorMovesAlongAndAcrossTheRows()
    {
        OpenSettingsFromTheMainMenu();
        Keys(10, "DownArrow", "DownArrow", "Return");             // CONTROLS
        var controls = sc.controls_window.GetComponent<SettingsControls>();
        Assert.True(sc.controls_window.activeInHierarchy);
        // The selector glides between positions; 60 frames let it arrive, checked below within
        // 0.01 units.
        Keys(60, "RightArrow");
        Assert.True(controls.rows[0].buttons[1].GetComponent<Animator>().GetBool("Highlighted"));
        Assert.True(Vector2.Distance(controls.selector.transform.position, controls.rows[0].selector_pos[1].transform.position) < 0.01f);
        Keys(60, "DownArrow");
        Assert.True(controls.rows[1].buttons[1].GetComponent<Animator>().GetBool("Highlighted"));
        Assert.True(Vector2.Distance(controls.selector.transform.position, controls.rows[1].selector_pos[1].transform.position) < 0.01f);
        Assert.Empty(EngineHost.Exceptions);
    }
}
