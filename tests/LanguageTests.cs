// A language picked through the settings' own buttons shows on screen in that language, and the pick
// survives a save and a load (a new start of the build on the same save folder), through the host's scene builders.
using System;
using System.IO;
using System.Text.Json;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Language = GameInfoController.Language;

public class LanguageTests
{
    static GameInfoController cc => GameInfoController.control;

    // The French text of a word, read from the shipped data file itself.
    static string French(string word) => JsonDocument.Parse(File.ReadAllText(Path.Combine(Application.streamingAssetsPath, "info_load_file.json")))
        .RootElement.GetProperty("Languages").GetProperty("French").GetProperty(word).GetString();

    // Starts the build as a new process would (the static language at its default) on the save folder `dir`.
    static void Start(bool pc, string dir)
    {
        // Set before Builders.Start so the build saves to and loads from `dir`.
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", dir);
        // Statics outlive a Builders.Start in the same process, so without this reset a restart
        // would show the language left in memory and not the one loaded from the save.
        GameInfoController.language = default;
        Builders.Start(pc);
        EngineHost.RunFrames(30);
        Assert.NotNull(GameInfoController.structureOfLanguages); // FindJsonFile has loaded the texts
    }

    /// <summary>
    /// A new folder per test, so no save carries over from another test.
    /// </summary>
    static string NewDir() => Path.Combine(Path.GetTempPath(), "lang_" + Guid.NewGuid().ToString("N"));

    [Fact]
    public void FrenchPickedOnThePhoneSettingsPanelShowsOnTheHudAfterARestart()
    {
        string dir = NewDir();
        Start(false, dir);
        // The HUD must not already show French, or the asserts after the pick would prove nothing.
        Assert.NotEqual(French("YourBest"), cc.GUIScriptRef.yourbest.text);
        cc.GUIScriptRef.clickSettings(true);                 // the settings button, then its language button
        var settings = cc.GUIScriptRef.settingsScript;
        settings.ClickLanguageMenu();
        // Read before any pick, so the assert below compares against the size before Korean.
        int size = settings.settings.fontSize;
        settings.WhichLanguage("korean");                    // its bigger letters do not stay for the next language
        settings.WhichLanguage("french");
        Assert.Equal(size, settings.settings.fontSize);
        // Two frames for the HUD texts to take the new language.
        EngineHost.RunFrames(2);
        Assert.Equal(French("YourBest"), cc.GUIScriptRef.yourbest.text);
        Assert.Equal(French("Settings"), settings.settings.text);
        Assert.Empty(EngineHost.Exceptions);                 // the restart clears them

        // The same folder, so this start reads the save the pick wrote.
        Start(false, dir);
        Assert.Equal(Language.French, GameInfoController.language);
        Assert.Equal(French("YourBest"), cc.GUIScriptRef.yourbest.text);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void FrenchPickedOnThePcLanguagePageShowsOnTheMainMenuAfterARestart()
    {
        string dir = NewDir();
        Start(true, dir);
        EngineHost.RunFrames(200);                           // the opening fade
        var left = SettingsController.control.mm.buttonsOnTheLeftRef;
        // Index 2 is the SETTINGS button; it must not be French yet, or the later assert would
        // prove nothing.
        Assert.NotEqual(French("Settings"), left.buttons_txts[2].text);
        left.buttons[2].GetComponent<Button>().onClick.Invoke();   // SETTINGS
        EngineHost.RunFrames(2);
        SettingsController.control.OpenLanguagesWindow();    // what its LANGUAGE item does
        EngineHost.RunFrames(2);
        var page = SettingsController.control.language_window.transform.GetChild(0).GetComponent<SettingsLanguages>();
        // The page's buttons are indexed by the Language value.
        page.buttons[(int)Language.French].GetComponent<Button>().onClick.Invoke();
        EngineHost.RunFrames(2);
        Assert.Equal(French("Settings"), left.buttons_txts[2].text);
        Assert.Empty(EngineHost.Exceptions);                 // the restart clears them

        // Again the same folder: the language must come back from the save.
        Start(true, dir);
        Assert.Equal(Language.French, GameInfoController.language);
        Assert.Equal(French("Settings"), SettingsController.control.mm.buttonsOnTheLeftRef.buttons_txts[2].text);
        Assert.Empty(EngineHost.Exceptions);
    }
}
