// The player's progress on the phone build as the host starts it (NewGame.Start) and launches it again on the same save
// folder: the run's distance and the records, the save, the screenshot shared from the game over window, the credits.
using System;
using System.Buffers.Binary;
using System.IO;
using UnityEngine;
using Xunit;

public class ProgressTests
{
    static GameInfoController cc => GameInfoController.control;
    static string SaveFile => Path.Combine(Application.persistentDataPath, "playerInfo.dat");

    // Taps to fire once the cannon is ready, lets the unit fly 2 s, then gives the run up from the settings: the game
    // over window opens and pays. Returns the distance that window shows.
    static string RunAndGiveUp()
    {
        EngineHost.RunFrames(600);
        Commands.Run("click 960 540");
        EngineHost.RunFrames(120);
        Commands.Run("call GUIScript.clickSettings true");
        Commands.Run("call Settings.Clicked_Give_Up");
        EngineHost.RunFrames(300);
        Assert.True(cc.GUIScriptRef.gameOverWindow.activeInHierarchy);
        return cc.gameOverScriptRef.distanceTXT.text;
    }

    // The next launch of the program on the same save folder.
    static void Relaunch()
    {
        Builders.Start(false);
        EngineHost.RunFrames(120);
    }

    [Fact]
    public void TheRunsDistanceIsTheRecordKeptAtTheNextLaunchAndANewDayClearsTheDailyRecord()
    {
        NewGame.Start(false);
        string distance = RunAndGiveUp();
        float record = cc.distanceRecord;
        Assert.True(record > 10, $"record {record}");
        // The game-over window shows the record with one decimal.
        Assert.Equal(distance, record.ToString("F1"));
        Assert.Equal(record, cc.distanceRecord_daily);

        Relaunch();                                                      // the same day
        Assert.Equal(record, cc.distanceRecord);
        Assert.Equal(record, cc.distanceRecord_daily);
        // The record box rounds to whole metres with group separators and adds "m".
        Assert.Equal(record.ToString("n0") + "m", cc.GameLevelControllerScriptRef.distanceRecordTXT.text);   // the record box

        // Day % 28 + 1 is always a valid day and never today's, so the relaunch sees a new day.
        cc.remember_current_date = DateTime.Now.Day % 28 + 1;            // the save was last played another day
        cc.Save();
        Relaunch();
        Assert.Equal(DateTime.Now.Day, cc.remember_current_date);        // Time_Controller saw a new day of the month
        Assert.Equal(record, cc.distanceRecord);
        Assert.Equal(0, cc.distanceRecord_daily);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void WhatARunSavedIsLoadedBackAtTheNextLaunch()
    {
        NewGame.Start(false);
        RunAndGiveUp();
        int gold = cc.playerGold;
        Assert.True(gold > 0);
        // The bytes are read before the relaunch. Saving again right after the load must then
        // reproduce them exactly, or some value was lost or changed in the round trip.
        byte[] saved = File.ReadAllBytes(SaveFile);
        Builders.Start(false);                                           // GameInfoController.Awake loads the save
        Assert.Equal(gold, cc.playerGold);
        cc.Save();
        Assert.Equal(saved, File.ReadAllBytes(SaveFile));                // every saved value came back as it was
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void TheShareButtonWritesAPngOfTheScreensSize()
    {
        NewGame.Start(false);
        RunAndGiveUp();
        Commands.Run("call HiResScreenShots.ClickShareScreen");           // the game over window's share button
        EngineHost.RunFrames(5);
        byte[] png = File.ReadAllBytes(Path.Combine(Application.persistentDataPath, "SUPER_TOSS_THE_TURTLE.png"));
        Assert.Equal(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, png[..8]);
        Assert.Equal("IHDR", System.Text.Encoding.ASCII.GetString(png, 12, 4));
        // PNG stores IHDR's width and height as big-endian 32-bit integers, at bytes 16 and 20 of
        // the file.
        Assert.Equal(Screen.width, BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)));
        Assert.Equal(Screen.height, BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)));
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void TheCreditsOpenAndCloseFromTheSettings()
    {
        NewGame.Start(false);
        EngineHost.RunFrames(600);
        Commands.Run("call GUIScript.clickSettings true");
        Commands.Run("call Settings.Clicked_Credits");
        var credits = cc.GUIScriptRef.settingsScript.credits_script_ref;
        EngineHost.RunFrames(10);
        Assert.True(credits.gameObject.activeInHierarchy);
        Assert.Equal("credits", credits.main_credits_image.sprite.name);      // sprites/credits/credits
        Commands.Run("call Credits_Window.Close_Credits");
        Assert.False(credits.gameObject.activeSelf);
        // Closing sets the sprite to null.
        Assert.Null(credits.main_credits_image.sprite);                  // the drawing is let go
        Assert.True(cc.GUIScriptRef.settingsScript.gameObject.activeInHierarchy);   // back on the settings
        Commands.Run("call GUIScript.clickSettings false");
        // Closing the settings also ends the pause that opening them began.
        Assert.False(cc.isPaused);
        Assert.Empty(EngineHost.Exceptions);
    }
}
