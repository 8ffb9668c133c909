// Tests of the library stand-ins that do real work: LitJson parses, InControl binds keys from Input (listen,
// save/load, reset), ArabicFixer shapes Arabic text, AndroidNativeAudio plays loaded files.
using System;
using System.Collections.Generic;
using ArabicSupport;
using ControlsManager;
using InControl;
using LitJson;
using UnityEngine;
using Xunit;

public class LibrariesTests
{
    public LibrariesTests() => EngineHost.Reset();

    [Fact]
    public void LitJson_ReadsNestedObjectsArraysAndNumbers()
    {
        var data = JsonMapper.ToObject("{\"b\": 1, \"a\": {\"list\": [7, 2.5, 3000000000, \"x\", true, null]}, \"s\": \"hi\"}");
        Assert.Equal(new[] { "b", "a", "s" }, data.Keys);
        Assert.True(data.ContainsKey("a") && !data.ContainsKey("z"));
        var list = data["a"]["list"];
        Assert.True(list.IsArray && list.Count == 6);
        Assert.True(list[0].IsInt && (int)list[0] == 7);
        Assert.True(list[1].IsDouble && (float)list[1] == 2.5f);
        Assert.True(list[2].IsLong && (long)list[2] == 3000000000L);
        Assert.Equal("x", (string)list[3]);
        Assert.True((bool)list[4]);
        Assert.Null(list[5]);
        Assert.Equal("hi", data["s"].ToString());
        Assert.Equal("1", data[0].ToString());
        Assert.Throws<InvalidCastException>(() => (int)data["s"]);
        Assert.Throws<KeyNotFoundException>(() => data["z"]);
    }

    [Fact]
    public void InControl_SameKeyBindingsAreEqual()
    {
        Assert.True(new KeyBindingSource(Key.Escape) == new KeyBindingSource(Key.Escape));
        Assert.True(new KeyBindingSource(Key.Escape) != new KeyBindingSource(Key.None));
        Assert.NotEqual<BindingSource>(new KeyBindingSource(Key.Escape), new DeviceBindingSource(InputControlType.Start));
    }

    [Fact]
    public void InControl_ListenReplacesTheNoneSlotFromInput_AndSurvivesSaveLoadButNotReset()
    {
        var actions = PlayerActions.CreateWithDefaultBindings();
        Assert.Equal(new[] { "Return", "Space", "Action1", "None" }, Names(actions.Confirm));
        BindingSource added = null;
        actions.ListenOptions.OnBindingAdded += (action, binding) => added = binding;

        EngineHost.RunFrames(1);
        actions.Confirm.ListenForBindingReplacing(actions.Confirm.Bindings[3]);
        EngineHost.HoldKey(KeyCode.P);
        EngineHost.RunFrames(1);
        Assert.False(actions.PauseGame.WasPressed);   // the set listens: the key goes to the binding only
        Assert.Equal(new KeyBindingSource(Key.P), added);
        Assert.Equal(new[] { "Return", "Space", "Action1", "P" }, Names(actions.Confirm));
        EngineHost.HoldKey(KeyCode.P);
        EngineHost.RunFrames(1);   // held from the frame before: pressed, not newly pressed
        Assert.True(actions.Confirm.IsPressed && !actions.Confirm.WasPressed);

        var loaded = PlayerActions.CreateWithDefaultBindings();
        loaded.Load(actions.Save());
        Assert.Equal(Names(actions.Confirm), Names(loaded.Confirm));
        Assert.Equal(Names(actions.ArrowLeft), Names(loaded.ArrowLeft));
        loaded.Reset();
        Assert.Equal(new[] { "Return", "Space", "Action1", "None" }, Names(loaded.Confirm));
    }

    [Fact]
    public void InControl_UnreadableSaveRestoresDefaults()
    {
        var actions = PlayerActions.CreateWithDefaultBindings();
        actions.Load("{\"Confirm/Shoot\": [\"Key:P\"]}");
        Assert.Equal(new[] { "P" }, Names(actions.Confirm));
        actions.Load("AAEAAAD/////");   // InControl's own binary save of an older build
        Assert.Equal(new[] { "Return", "Space", "Action1", "None" }, Names(actions.Confirm));
    }

    static string[] Names(PlayerAction action) => Array.ConvertAll(new List<BindingSource>(action.Bindings).ToArray(), b => b.Name);

    [Fact]
    public void ArabicFixer_JoinsLettersAndOrdersThemForDisplay()
    {
        // alef, lam, reh, sad, alef, sad: lam and the first sad join forward; reh and the second alef join back.
        Assert.Equal("\uFEB9\uFE8E\uFEBB\uFEAE\uFEDF\uFE8D", ArabicFixer.Fix("الرصاص"));
        // seen, lam-alef ligature (final), meem
        Assert.Equal("\uFEE1\uFEFC\uFEB3", ArabicFixer.Fix("سلام"));
        Assert.Equal("Score 12", ArabicFixer.Fix("Score 12"));
    }

    [Fact]
    public void AndroidNativeAudio_PlaysLoadedFilesOnly()
    {
        AndroidNativeAudio.makePool(16);
        int file = AndroidNativeAudio.load("Android_Native_Audio/menu_click.wav");
        Assert.True(AndroidNativeAudio.play(file, 0.4f, 0.4f) > 0);
        AndroidNativeAudio.unload(file);
        Assert.Equal(-1, AndroidNativeAudio.play(file, 0.4f, 0.4f));
    }
}
