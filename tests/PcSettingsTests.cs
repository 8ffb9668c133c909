// The PC settings as the host starts the PC build (NewGame.Start) and launches it again on the same save folder,
// played with the keys from the main menu: the audio page's toggles, and a key rebound on the controls page (the
// InControl stand-in listens for it), then the defaults restored.
using UnityEngine;
using Xunit;
using static NewGame;
using ControlsManager;

public class PcSettingsTests
{
    static GameInfoController cc => GameInfoController.control;
    static SettingsController sc => SettingsController.control;
    static PlayerActions actions => ControlsManagerPC.control.playerActions;

    // Once the opening fade is over: SETTINGS on the main menu, then the page at `item` (0 video, 1 audio, 2 controls).
    static void OpenSettingsPage(int item)
    {
        // The opening fade takes 200 frames; keys under it are ignored.
        EngineHost.RunFrames(200);
        // Two downs from campaign select SETTINGS.
        Keys(10, "DownArrow", "DownArrow", "Return");
        for (int i = 0; i < item; i++) Keys(10, "DownArrow");
        Keys(10, "Return");
    }

    [Fact]
    public void AudioTogglesAreKeptAtTheNextLaunch()
    {
        NewGame.Start(true);
        OpenSettingsPage(1);
        Assert.True(sc.audio_window.activeInHierarchy);
        // The first Return toggles music on the first row; after one down, the second mutes the
        // sounds.
        Keys(10, "Return", "DownArrow", "Return");                           // music off, mute the sounds
        Assert.False(cc.music_activated);
        // A new launch on the same GAME_DATA_DIR, so the toggles come back from the save.
        Builders.Start(true);
        EngineHost.RunFrames(10);
        Assert.False(cc.music_activated);
        Assert.True(cc.all_sounds_muted);
        AudioController.control.ingameSFXMixer.audioMixer.GetFloat("sfxVol", out float volume);
        // -80 is the Unity audio mixer's lowest volume in decibels, which is how mute shows.
        Assert.Equal(-80, volume);                                       // the menu applied the kept mute
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void AKeyReboundByListeningIsKeptAtTheNextLaunchUntilTheDefaultsAreRestored()
    {
        NewGame.Start(true);
        OpenSettingsPage(2);
        // Return makes the first key of the left row listen; the next key pressed, J, becomes its
        // binding.
        Keys(10, "Return", "J");                                             // left's first key (A) listens; J is pressed
        Assert.Equal("J", actions.ArrowLeft.Bindings[0].Name);
        // Relaunched on the same folder, so the binding comes from the save.
        Builders.Start(true);
        OpenSettingsPage(2);
        var controls = sc.controls_window.GetComponent<SettingsControls>();
        Assert.Equal("J", actions.ArrowLeft.Bindings[0].Name);
        Assert.Equal("J", controls.rows[0].texts[0].text);
        // Twelve downs reach the last row.
        for (int i = 0; i < 12; i++) Keys(10, "DownArrow");
        Keys(10, "RightArrow", "Return");                                    // RESET DEFAULT, the last row's second button
        Assert.Equal("A", actions.ArrowLeft.Bindings[0].Name);
        Assert.Equal("A", controls.rows[0].texts[0].text);
        Assert.Empty(EngineHost.Exceptions);
    }
}
