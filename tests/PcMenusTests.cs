// The PC build's windows played by keys: from the main menu into a game, paused and given up (or fired
// first), then from the game-over panel the shop, the character shop, prestige, achievements and leaderboards, the
// last two with Steam running (a local user). And one key press acts once: a window that closes gives the keys back
// from the next frame only.
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static NewGame;

public class PcMenusTests
{
    static GameInfoController cc => GameInfoController.control;

    // A new player's PC game by keys: campaign, then (when `fly`) the cannon fires and the unit flies for 3 s,
    // then pause and give up: the game-over panel has the keys, RETRY selected. `save` sets what the save holds
    // (after the first launch has cleared the data; the game starts again from it).
    static void ToTheGameOver(bool fly = false, Action save = null)
    {
        // The new start picks a fresh GAME_DATA_DIR, which the restart below keeps.
        NewGame.Start(true);
        if (save != null) {
            EngineHost.RunFrames(10);
            // The changes come after the first launch has cleared the data, and are saved before
            // the restart that loads them.
            save();
            cc.Save();
            // No new folder here: this start reads the save just written.
            Builders.Start(true);
        }
        EngineHost.RunFrames(200);
        // Return on campaign, then 400 frames for the game and the cannon to get ready.
        Keys(400, "Return");
        // Return fires; 180 frames is 3 s of flight.
        if (fly) Keys(180, "Return");
        Keys(30, "Escape");
        // Return on give up, then 200 frames for the game over panel.
        Keys(200, "Return");
        Assert.True(cc.gameOver && cc.GUIScriptRef.gameOverWindow.activeInHierarchy);
    }

    static Shop OpenTheShop()
    {
        // One down from RETRY selects SHOP.
        Keys(120, "DownArrow", "Return");                          // SHOP
        Assert.NotNull(cc.shop_script_ref);
        return cc.shop_script_ref;
    }

    [Fact]
    public void ShopBuysAndEquipsWithReturnWhileTheGoldLasts()
    {
        ToTheGameOver();
        int sling = (int)cc.slingshot_price, cannon4 = (int)cc.cannon_4_price;
        // Example: with prices 100, 200 and 300 the gold is 599; after the first two buys 299
        // remains, one short of the bow.
        cc.playerGold = sling + cannon4 + (int)cc.bow_price - 1;   // enough for the first two cannons, not the third
        var shop = OpenTheShop();
        Keys(60, "RightArrow", "Return");                          // cannons: the category window goes up and off
        Assert.False(shop.threeBtnsWindow.activeSelf);
        // Four moves right reach index 4, the slingshot.
        Keys(2, "RightArrow", "RightArrow", "RightArrow", "RightArrow");
        // Read after the shop opened, so the differences below count only the buys.
        int gold = cc.playerGold;
        Keys(30, "Return");                                        // the slingshot, the next to buy
        Assert.True(cc.boughtCannon[4]);
        Assert.Equal(4, cc.cannonSelected);
        Assert.Equal(gold - sling, cc.playerGold);
        Keys(30, "LeftArrow", "Return");                           // cannon 4
        Assert.True(cc.boughtCannon[3]);
        Assert.Equal(3, cc.cannonSelected);
        Assert.Equal(gold - sling - cannon4, cc.playerGold);
        Keys(30, "LeftArrow", "Return");                           // the bow: too little gold
        Assert.False(cc.boughtCannon[2]);
        Assert.Equal(3, cc.cannonSelected);
        Assert.Equal(gold - sling - cannon4, cc.playerGold);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void CharacterShopSelectsAndRollsByKeysAndEscapeGivesTheGameOverPanelBack()
    {
        ToTheGameOver();
        cc.playerShells = 100;
        Keys(120, "DownArrow", "DownArrow", "Return");            // CHARS
        var shop = cc.GUIScriptRef.charShopScriptRef;
        Commands.Run("call characterShop.Clicked_Ok_Tutorial");   // the first visit's explanation: its OK button
        // At most 50 presses, so a missing item ends the loop and the assert below fails rather
        // than hanging.
        for (int i = 0; i < 50 && shop.charScrollerScriptRef.currentlySelectedItem != 19; i++) Keys(2, "RightArrow");
        Keys(30, "Return");                                        // SELECT on the random character (bought)
        Assert.Equal(19, cc.unitSelected);
        Assert.True(cc.select_random_unit_enabled);
        Keys(30, "DownArrow", "Return");                           // ROLL: 100 shells unlock one
        // 600 frames, 10 s, for the roll to finish.
        EngineHost.RunFrames(600);
        Assert.Equal(0, cc.playerShells);
        Assert.Equal(1, cc.number_of_extra_unlocked_chars);
        // The roll leaves the random character (19) for an unlocked one.
        Assert.True(cc.boughtCharacter[cc.unitSelected] && cc.unitSelected != 19);
        Assert.True(cc.shopOrCharShopCurrentlyOpen);
        Keys(120, "Escape");
        Assert.False(cc.shopOrCharShopCurrentlyOpen);
        // A destroyed Unity object converts to false, so this checks the character shop was
        // destroyed.
        Assert.False(shop);
        var panel = cc.gameOverScriptRef.pc_gameover.GetComponent<GameOverWindowPCVersion>();
        // The arrow must move the panel's selection; a key still held by the closed shop would
        // not.
        Keys(30, "DownArrow");                                     // the game-over panel has the keys again
        Assert.Equal(3, panel.currently_selected);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void PrestigeIsWarnedPagedConfirmedAndActivatedByKeys()
    {
        ToTheGameOver();
        cc.boughtCannon[7] = cc.boughtGoodies[10] = cc.boughtGun[13] = true;   // everything before prestige is bought
        var shop = OpenTheShop();
        Keys(60, "RightArrow", "Return");                          // cannons
        for (int i = 0; i < 10; i++) Keys(2, "RightArrow");
        Keys(30, "Return");                                        // cannon 11, a prestige item: the warning
        Assert.True(shop.prestige_warning_msg.activeSelf);
        Keys(30, "Escape");                                        // cancelled
        Assert.False(shop.prestige_warning_msg.activeSelf);
        Keys(30, "Return");                                        // and asked again
        Assert.True(shop.prestige_warning_msg.activeSelf);
        Keys(30, "RightArrow", "Return");                          // NEXT: page 2
        Assert.Equal(GameInfoController.TranslateWord(GameInfoController.Word.activate_prestige_page_2), shop.prestige_explain_txt.text);
        Assert.False(shop.prestige_activate_confirm_window.activeSelf);
        Keys(30, "Return");                                        // ACTIVATE: are you sure?
        Assert.True(shop.prestige_activate_confirm_window.activeSelf);
        Keys(30, "Escape");                                        // cancelled
        Assert.False(shop.prestige_activate_confirm_window.activeSelf);
        Keys(30, "Return");                                        // and asked again
        Assert.True(shop.prestige_activate_confirm_window.activeSelf);
        Assert.False(cc.prestigeActivated);
        Keys(30, "RightArrow", "Return");                          // OK
        Assert.True(cc.prestigeActivated);
        // Prestige leaves 100 gold and clears the bought items.
        Assert.Equal(100, cc.playerGold);
        Assert.False(cc.boughtCannon[7]);
        Assert.False(shop.prestige_warning_msg.activeSelf);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void AchievementsWindowListsThemWithThoseReportedUnlockedAndMovesWithTheArrows()
    {
        // The save runs before the restart, so the jetpack and the hit come from the loaded save.
        ToTheGameOver(save: () => { cc.boughtGoodies[0] = true; cc.number_of_times_hit_goomba = 1; });   // a jetpack bought: the game over reports its achievement
        Social_Controller.control.Check_Goomba_Achiv();            // as a goomba hit does: the first goomba's achievement only
        Keys(30, "RightArrow", "Return");                          // ACHIEVEMENTS beside the panel
        var window = SettingsController.control.achivs_window.GetComponent<AchievementsWindowPC>();
        Assert.True(window.gameObject.activeInHierarchy);
        // One entry per achievement: 79 in all.
        Assert.Equal(79, window.achivsHolder.transform.childCount);
        // A disabled lock marks an achievement reported unlocked: the jetpack's and nabob_1, not
        // dist1000km or nabob_2.
        Assert.False(window.locks[(int)AchievementsWindowPC.AchivId.buy_jetpack].enabled);
        Assert.True(window.locks[(int)AchievementsWindowPC.AchivId.dist1000km].enabled);
        Assert.False(window.locks[(int)AchievementsWindowPC.AchivId.nabob_1].enabled);
        Assert.True(window.locks[(int)AchievementsWindowPC.AchivId.nabob_2].enabled);
        // Presses the key, runs 30 frames, then reads the description of the item now selected.
        string Shown(string key) { Keys(30, key); return window.achivDescription.text; }
        string first = GameInfoController.TranslateWord(GameInfoController.Word.nabob_1), second = GameInfoController.TranslateWord(GameInfoController.Word.nabob_2);
        Assert.Equal(first, Shown("UpArrow"));                     // the first
        Assert.Equal(second, Shown("RightArrow"));
        Assert.NotEqual(second, Shown("DownArrow"));               // a row down
        Assert.Equal(second, Shown("UpArrow"));
        Assert.Equal(first, Shown("LeftArrow"));
        Assert.Equal(first, Shown("UpArrow"));                     // the top row: up stays
        HundredHitsKeepTheHighestBounceBonuses();
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void LeaderboardPageShowsTheKeptScoreAndEscapeGoesBack()
    {
        ToTheGameOver(fly: true);
        Keys(30, "RightArrow", "RightArrow");
        Keys(60, "Return");                                        // LEADERBOARDS
        var first = SettingsController.control.leaderboards_window.transform.GetChild(0).GetComponent<LeaderboardsFirstPagePC>();
        // With nothing selected yet, Return must not open the second page.
        Keys(30, "Return");                                        // nothing selected yet: nothing opens
        Assert.False(first.secondPage.activeSelf);
        var log = new StringWriter();
        TextWriter stdout = Console.Out;
        // Output from Steam's leaderboard calls is captured for the match below; the finally
        // restores the console even if a key throws.
        Console.SetOut(log);
        try { Keys(30, "RightArrow", "Return"); }                  // distance, no nukes
        finally { Console.SetOut(stdout); }
        Assert.True(first.secondPage.activeSelf);
        // The local user must rank first, with its score in the first group.
        var shown = Regex.Match(log.ToString(), @"'Distance NO NUKES', scores around the user: 1\. local user (\d+)");
        Assert.True(shown.Success, log.ToString());
        // The shown score must be at least the kept record, and a record above 10 proves the run
        // really flew.
        Assert.True(int.Parse(shown.Groups[1].Value) >= (int)cc.distanceRecord && cc.distanceRecord > 10);
        Keys(30, "Escape");
        Assert.False(first.secondPage.activeSelf);
        Assert.True(first.gameObject.activeSelf);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void AKeyThatClosesAWindowOverTheGameOverDoesNotActBeneathToo()
    {
        ToTheGameOver();
        Keys(30, "Escape", "UpArrow");                             // pause: BACK (give up is hidden after a game over)
        // This Return closes the pause menu; the asserts below check it did not also press RETRY
        // on the panel.
        Keys(60, "Return");
        Assert.False(cc.isPaused);
        Assert.True(cc.gameOver);                                  // RETRY beneath was not pressed
        Keys(30, "RightArrow", "RightArrow");
        Keys(60, "Return");                                        // LEADERBOARDS
        Assert.True(SettingsController.control.leaderboards_window.activeInHierarchy);
        // Escape closes the leaderboards only; the asserts below check the pause menu did not open
        // on the same press.
        Keys(60, "Escape");
        Assert.False(SettingsController.control.gameObject.activeSelf);
        Assert.False(cc.isPaused);                                 // the pause menu did not open with it
        // A later Escape, on a new frame, pauses as usual.
        Keys(60, "Escape");
        Assert.True(cc.isPaused);
        Assert.Empty(EngineHost.Exceptions);
    }
}
