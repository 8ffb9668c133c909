// The phone build's windows and services, played as a phone player meets them: the local notifications
// of a start, the shells window (store, cash boosters, the booster's pay and its ended window) and prestige.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static NewGame;
using Word = GameInfoController.Word;

public class PhoneWindowsTests
{
    static GameInfoController cc => GameInfoController.control;

    // What the game and the stand-ins log while `play` runs.
    static string Logged(Action play)
    {
        // Console.Out is restored in the finally, so an assertion or exception thrown inside play
        // still leaves later output on the original writer; the returned string holds only what
        // was written while play ran.
        var was = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try { play(); } finally { Console.SetOut(was); }
        return log.ToString();
    }

    [Fact]
    public void AStartCancelsTheOldNotificationsThenSchedulesTheFiveFreeShellOnesOnce()
    {
        string log = Logged(() => { NewGame.Start(false); EngineHost.RunFrames(480); });
        // Trim also drops a trailing carriage return, so the exact comparisons below hold whatever
        // line ending the writer uses; only lines with the notifications prefix are kept.
        var lines = log.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("UTNotifications: ")).ToList();
        // IndexOf gives -1 when the cancel line is missing, and the assert turns that into a
        // failure message.
        int cancelled = lines.IndexOf("UTNotifications: all notifications cancelled");
        Assert.True(cancelled >= 0, "the old notifications were not cancelled");
        string title = GameInfoController.TranslateWord(Word.youve_received_shells), text = GameInfoController.TranslateWord(Word.come_pick_them_up_before_they_go);
        // Only schedules logged after the cancellation count; the pattern captures id, delay in
        // seconds, title and text, and must end with the profile suffix.
        var scheduled = lines.Skip(cancelled + 1).Select(l => Regex.Match(l, @"^UTNotifications: #(\d+) in (\d+) s: (.*) / (.*) \(main_profile\)$"))
            .Where(m => m.Success).ToList();
        // Compared as an ordered sequence of id-and-delay pairs, so a missing, extra, duplicated
        // or reordered schedule fails.
        Assert.Equal(new[] { "2 83880", "3 258200", "4 603800", "5 1813400", "6 4838400" }, scheduled.Select(m => m.Groups[1] + " " + m.Groups[2]));
        Assert.All(scheduled, m => Assert.Equal((title, text), (m.Groups[3].Value, m.Groups[4].Value)));

        // The restart rebuilds the scene without a new launch, so any notification line at all in
        // this log fails the test.
        string restart = Logged(() => { Commands.Run("call GUIScript.ClickRestartGame"); EngineHost.RunFrames(300); });
        Assert.Contains("game level controller  start", restart);           // the scene was built again
        Assert.DoesNotContain("UTNotifications", restart);                    // and scheduled nothing more
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void TheShellsWindowSellsNoShellsUnpaidAndACashBoosterForShellsThatPaysOnTheGameOverUntilItEnds()
    {
        NewGame.Start(false);
        EngineHost.RunFrames(600);
        cc.playerShells = 250;                                                // shells the player has collected
        var window = cc.GUIScriptRef.buy_more_shells_window.GetComponent<Buy_More_Shells_Window>();
        Commands.Run("call GUIScript.Clicked_Plus_Icon_For_More_Shells");
        string store = Logged(() => Commands.Run("call Buy_More_Shells_Window.Clicked_Buy_Shells_2"));
        Assert.Contains("purchase of 'shells_2' not completed", store);     // the store knows the item and answers unpaid
        Assert.Equal(250, cc.playerShells);

        Commands.Run("call Buy_More_Shells_Window.Clicked_Buy_Money_Boost 3");   // 499 shells: too few
        Assert.True(window.notenoughwindow.activeSelf);
        Assert.False(window.buy_money_boosts_window_ref.activeSelf);
        Commands.Run("call Buy_More_Shells_Window.Clicked_Ok_On_notenoughshells_Window");
        Commands.Run("call Buy_More_Shells_Window.Clicked_Buy_Money_Boost 2");   // 199 shells for +50 %
        Commands.Run("call Buy_More_Shells_Window.Clicked_Confirm_Buy_Cash_Booster");
        // Buying the +50 % booster for 199 shells from 250 leaves 250 - 199 = 51.
        Assert.Equal(51, cc.playerShells);
        Commands.Run("call Buy_More_Shells_Window.Clicked_Ok_On_Bought_Window");
        Assert.False(window.gameObject.activeSelf);
        Commands.Run("call GUIScript.Clicked_Plus_Icon_For_More_Shells");         // reopened while the booster runs
        Assert.True(window.currentlyactive_window.activeSelf);
        Commands.Run("call Buy_More_Shells_Window.Clicked_Close_Window");

        EngineHost.RunFrames(18600);                                          // over five minutes at the cannon: it runs out in this run
        // The returned pay includes the booster's share, which the check below splits back out.
        int paid = PlayPhoneRun();
        var ended = cc.gameOverScriptRef.cash_booster_ended_window;
        Assert.True(Until(() => ended.activeSelf, 2), "the booster-ended window did not open");
        // Every non-digit is stripped, so the number is read whatever symbols or spacing surround
        // it.
        int profit = int.Parse(Regex.Replace(cc.gameOverScriptRef.cash_booster_profit_num_txt.text, @"\D", ""));
        Assert.True(profit > 0);
        // For example, a pay of 150 splits into a profit of 50 and a rest of 100, and (int)(100 *
        // 0.5f) is 50; the cast truncates, so an odd rest rounds down.
        Assert.Equal((int)((paid - profit) * 0.5f), profit);                 // +50 % of the rest of the pay
        Commands.Run("call Cash_Booster_Ended_Window.Clicked_Ok");
        Assert.False(ended.activeSelf);
        Assert.Equal(-200f, cc.cash_booster_remaining_time);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void PrestigeFromTheShopResetsRestartsThanksWithItsAchievementAndAddsItsBonusToTheNextPay()
    {
        NewGame.Start(false);
        PlayPhoneRun();
        cc.boughtCannon[7] = cc.boughtGoodies[10] = cc.boughtGun[13] = true;  // everything bought that prestige asks for
        Commands.Run("call GameOverWindowScript.ClickedShop");
        EngineHost.RunFrames(120);
        var shop = (Shop)Commands.Live(typeof(Shop));
        Commands.Run("call Shop.ClickedOneOfTheCategories 1");               // cannons
        EngineHost.RunFrames(30);
        shop.cannonsscrollerScriptRef.holderMover.localPosition = new Vector3(-132 * 10, 0);   // dragged to cannon 10, a prestige one
        EngineHost.RunFrames(30);
        Commands.Run("call Shop.ClickedBuyButton");
        Assert.True(shop.prestige_warning_msg.activeSelf);
        Commands.Run("call Shop.ClickedNextPagePrestige");
        Assert.Equal(GameInfoController.TranslateWord(Word.activate_prestige_page_2), shop.prestige_explain_txt.text);
        Commands.Run("call Shop.ClickedNextPagePrestige");
        Assert.True(shop.prestige_activate_confirm_window.activeSelf);
        Commands.Run("call Shop.Clicked_Activate_Prestige");
        Assert.True(cc.prestigeActivated);
        Assert.Equal(100, cc.playerGold);
        Assert.False(cc.boughtCannon[7] || cc.boughtGoodies[10] || cc.boughtGun[13]);
        // Prestige leaves a starting kit: cannon 5 and gun 0 owned, with cannon 5 selected.
        Assert.True(cc.boughtCannon[5] && cc.boughtGun[0] && cc.cannonSelected == 5);

        // The old GUIScript reference turns false once the restart destroys it, which is how the
        // wait below knows the scene was rebuilt before it reads the new GUI's thanks window.
        var old = cc.GUIScriptRef;
        PrestigeHasBeenActivatedMessage thanks = null;
        // The wait runs inside Logged so the achievement report made during the restart is
        // captured; thanks is assigned within the condition and kept for the checks after it.
        string log = Logged(() => Assert.True(Until(() => !old && (thanks = cc.GUIScriptRef.thanks_for_activating_prestige_window.GetComponent<PrestigeHasBeenActivatedMessage>())
            && thanks.thank_you_text.text == GameInfoController.TranslateWord(Word.thanks_for_activating_prestige), 10), "no thanks after the restart"));
        Assert.Contains("achievement 'ACHIEVEMENT_ID_PRESTIGE_ACTIVATED' progress 100 kept", log);
        Commands.Run("call PrestigeHasBeenActivatedMessage.ClickedCloseWindow");
        // Destroy takes effect at the end of the frame, so one frame passes before the closed
        // window compares false.
        EngineHost.RunFrames(1);
        Assert.False(thanks);
        Assert.False(cc.has_clicked_do_prestige);

        PlayPhoneRun();
        // The bonus is matched as the ending of any reward box's second text, not at a fixed
        // position among the boxes.
        string bonus = GameInfoController.TranslateWord(Word.for_prestige) + " (+15%)";
        var rewards = cc.gameOverScriptRef.spawnRewardBoxPoint.transform;
        Assert.Contains(Enumerable.Range(0, rewards.childCount), i => rewards.GetChild(i).GetComponent<TwoTextChilds>().child2.text.EndsWith(bonus));
        Assert.Empty(EngineHost.Exceptions);
    }
}
