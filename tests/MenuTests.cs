// Tests of the menu parts written from their callers: the main menu's left buttons start a game through
// FadeScript, a PC settings page fills itself when SettingsController opens it, a controls row (RowScript)
// takes the selector as SettingsControls drives it, and the Gradient text effect.
// Each builds only the objects its job touches, wired as the menu scene wires them.
using System.Collections.Generic;
using ControlsManager;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Word = GameInfoController.Word;

public class MenuTests
{
    readonly GameInfoController cc;
    readonly SettingsController sc;

    static T Inactive<T>(string name) where T : Component
    {
        var go = new GameObject(name);
        go.SetActive(false); // built, not started: these parts are not under test
        return go.AddComponent<T>();
    }

    static T Child<T>(Transform parent, string name, Vector3 at) where T : Component
    {
        var go = new GameObject(name, typeof(RectTransform));
        go.transform.SetParent(parent, false);
        go.transform.localPosition = at;
        return go.AddComponent<T>();
    }

    // Menu buttons as the scenes have them: an Animator on the button, child(0) the selector spot, child(1) its Text.
    static GameObject[] Buttons(Transform parent, int n)
    {
        var buttons = new GameObject[n];
        for (int i = 0; i < n; i++)
        {
            buttons[i] = Child<Animator>(parent, "button" + i, new Vector3(0, -i, 0)).gameObject;
            Child<RectTransform>(buttons[i].transform, "selector_pos", new Vector3(-2, 0, 0));
            Child<Text>(buttons[i].transform, "txt", Vector3.zero);
        }
        return buttons;
    }

    public MenuTests()
    {
        EngineHost.Reset();
        cc = Inactive<GameInfoController>("GameInfoController");
        GameInfoController.control = cc;
        var texts = cc.FindJsonFile(); // fills the language tables
        while (texts.MoveNext()) { }
        GameInfoController.language = GameInfoController.Language.English;
        cc.PC_VERSION = true;
        cc.all_sounds_muted = true;
        AudioController.control = null;
        new GameObject("AudioController").AddComponent<AudioController>();
        ControlsManagerPC.control = null;
        new GameObject("ControlsManagerPC").AddComponent<ControlsManagerPC>();
        sc = Inactive<SettingsController>("controls");
        SettingsController.control = sc;
        sc.deltaTimeMultiplierForSlowMo = 1;
    }

    [Fact]
    public void LeftButtonsStartTheArcadeOnceTheOpeningFadeIsOver()
    {
        ButtonsOnTheLeft left = null;
        bool gameBuilt = false;
        EngineHost.RegisterScene("00_MAIN_MENU", () =>
        {
            var cam = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
            cc.cameramain = cam;
            var fade = new GameObject("fade").AddComponent<FadeScript>();
            fade.child = Child<RectTransform>(fade.transform, "child", Vector3.zero).gameObject;
            fade.title = Child<RectTransform>(fade.transform, "title", Vector3.zero).gameObject;
            fade.backdrop_image = Child<Image>(fade.transform, "backdrop", Vector3.zero);
            fade.hints_box = Child<Animator>(fade.transform, "hints_box", Vector3.zero).gameObject;
            left = new GameObject("buttons_on_the_left").AddComponent<ButtonsOnTheLeft>();
            left.buttons = Buttons(left.transform, 6);
        });
        EngineHost.RegisterScene("00_GAME", () => gameBuilt = true);
        EngineHost.LoadFirstScene("00_MAIN_MENU");

        EngineHost.RunFrames(2);
        EngineHost.HoldKey(KeyCode.Return); // the opening fade still covers the menu: the press is ignored
        EngineHost.RunFrames(1);
        Assert.True(left.allowedToControl);
        EngineHost.RunFrames(200);

        EngineHost.HoldKey(KeyCode.DownArrow); // campaign -> arcade
        EngineHost.RunFrames(2);
        EngineHost.HoldKey(KeyCode.Return);
        EngineHost.RunFrames(40);

        Assert.True(gameBuilt);
        Assert.Equal("00_GAME", EngineHost.ActiveScene);
        Assert.True(cc.arcade_mode);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void OpeningVideoSettingsShowsThePageWithTheCurrentValues()
    {
        sc.main_settings_window = new GameObject("main_settings_window");
        sc.ingame_main_window = new GameObject("ingame_main_window");
        sc.video_window = new GameObject("video_window");
        sc.video_window.SetActive(false);
        var video = sc.video_window.AddComponent<SettingsVideo>();
        video.selector = Child<RectTransform>(sc.video_window.transform, "selector", Vector3.zero).gameObject;
        video.buttons = Buttons(sc.video_window.transform, 4);
        video.fullscreen_tick = new GameObject("fullscreen_tick");
        video.bloom_tick = new GameObject("bloom_tick");
        video.title_translation = Child<Text>(sc.video_window.transform, "title", Vector3.zero);
        cc.fullscreen = false;
        cc.bloomIsActive = true;

        sc.OpenVideoSettings();
        EngineHost.RunFrames(1);

        Assert.True(sc.video_window.activeSelf);
        Assert.False(sc.main_settings_window.activeSelf);
        Assert.Equal(9, cc.resolutionSelected); // never picked: the screen's own 1920x1080
        Assert.Equal("< 1920 x 1080 >", video.buttons_txts[0].text);
        Assert.Equal(GameInfoController.TranslateWord(Word.Bloom), video.buttons_txts[2].text);
        Assert.False(video.fullscreen_tick.activeSelf);
        Assert.True(video.bloom_tick.activeSelf);
        Assert.True(video.buttons[0].GetComponent<Animator>().GetBool("Highlighted"));
    }

    [Fact]
    public void ControlsSelectorMovesAlongAndAcrossTheRows()
    {
        SettingsControls controls = null;
        EngineHost.RegisterScene("00_MAIN_MENU", () =>
        {
            controls = new GameObject("controls_window").AddComponent<SettingsControls>();
            Transform t = controls.transform;
            controls.selector = Child<RectTransform>(t, "selector", Vector3.zero).gameObject;
            controls.main_holder_to_move = Child<RectTransform>(t, "holder", Vector3.zero).transform;
            controls.descriptions = new Text[12];
            for (int i = 0; i < 12; i++) controls.descriptions[i] = Child<Text>(t, "description", Vector3.zero);
            controls.resetDefaultTxt = Child<Text>(t, "reset", Vector3.zero);
            controls.backTxt = Child<Text>(t, "back", Vector3.zero);
            controls.title_english = Child<Image>(t, "title_english", Vector3.zero);
            controls.title_translation = Child<Text>(t, "title_translation", Vector3.zero);
            int[] slots = { 4, 4, 4, 4, 4, 4, 2, 2, 2, 2, 3, 3, 2 }; // binding slots per action; the last row is back/reset
            controls.rows = new RowScript[slots.Length];
            for (int r = 0; r < slots.Length; r++)
            {
                var row = controls.rows[r] = Child<RowScript>(controls.main_holder_to_move, "row" + r, new Vector3(0, -0.2f * r, 0));
                row.buttons = new GameObject[slots[r]];
                row.texts = new Text[slots[r]];
                row.selector_pos = new GameObject[slots[r]];
                for (int s = 0; s < slots[r]; s++)
                {
                    row.buttons[s] = Child<Animator>(row.transform, "slot" + s, new Vector3(2 * s, 0, 0)).gameObject;
                    row.texts[s] = Child<Text>(row.buttons[s].transform, "key", Vector3.zero);
                    row.selector_pos[s] = row.buttons[s];
                }
            }
        });
        EngineHost.LoadFirstScene("00_MAIN_MENU");
        EngineHost.RunFrames(2);

        EngineHost.HoldKey(KeyCode.RightArrow);
        EngineHost.RunFrames(60);
        Assert.True(controls.rows[0].buttons[1].GetComponent<Animator>().GetBool("Highlighted"));
        Assert.True(Vector2.Distance(controls.selector.transform.position, controls.rows[0].selector_pos[1].transform.position) < 0.01f);

        EngineHost.HoldKey(KeyCode.DownArrow);
        EngineHost.RunFrames(60);
        Assert.True(Vector2.Distance(controls.selector.transform.position, controls.rows[1].selector_pos[1].transform.position) < 0.01f);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void GradientBlendsFromBottomToTopColour()
    {
        var gradient = new GameObject("boosters_translation_txt").AddComponent<Gradient>();
        gradient.topColor = Color.red;
        gradient.bottomColor = Color.green;
        var verts = new List<UIVertex> { new UIVertex { position = new Vector3(0, 0, 0) }, new UIVertex { position = new Vector3(0, 10, 0) }, new UIVertex { position = new Vector3(5, 5, 0) } };

        gradient.ModifyVertices(verts);

        Assert.Equal((Color32)Color.green, verts[0].color);
        Assert.Equal((Color32)Color.red, verts[1].color);
        Assert.Equal((Color32)Color.Lerp(Color.green, Color.red, 0.5f), verts[2].color);
    }
}
