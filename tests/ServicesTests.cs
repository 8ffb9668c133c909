// The services as the phone build uses them: a rewarded ad paid at its location, the scores and
// achievements a run reports, a cloud save loaded back from the settings, the mute setting kept at a restart.
using System;
using ChartboostSDK;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;
using static NewGame;

public class ServicesTests
{
    static GameInfoController cc => GameInfoController.control;

    // A new player at the cannon of the phone build.
    static void Start()
    {
        NewGame.Start(false);
        Assert.True(Until(CannonReady, 15), "the cannon never got ready");
    }

    // A new player's phone run (`inFlight` runs each frame of the flight); 4 s after the game over a tap brings the
    // game over window. Returns the distance where the run ended.
    static float PlayRun(Action inFlight = null)
    {
        NewGame.Start(false);
        float ended = float.NaN;
        PlayPhoneRun(() => {
            inFlight?.Invoke();
            // NaN marks "not yet set", so only the first game-over frame records a distance. The
            // unit's x plus distanceOffsetter90000 is the distance compared with the leaderboard
            // score.
            if (cc.gameOver && float.IsNaN(ended)) ended = cc.unit.transform.position.x + cc.distanceOffsetter90000;
        }, 240);
        return ended;
    }

    [Fact]
    public void ARewardedAdPaysOnceAtItsLocation()
    {
        PlayRun();
        int shells = cc.playerShells, ads = cc.number_of_times_watched_ads;
        Commands.Run("call GameOverWindowScript.Clicked_Watch_Ad");             // no ad is ready: nothing paid
        Commands.Run("call GameOverWindowScript.ClickedCharacterShop");
        Assert.True(Until(() => Commands.Live(typeof(characterShop)) != null, 5), "the character shop did not open");
        Commands.Run("call characterShop.Clicked_Watch_Ad");
        EngineHost.RunFrames(30);
        // With no ad ready, neither watch button changes the shells or the ad count.
        Assert.Equal((shells, ads), (cc.playerShells, cc.number_of_times_watched_ads));

        // The reward is paid for the location in the event. Here 15 shells come in while the
        // character shop is open over the game-over window.
        Chartboost.didCompleteRewardedVideoEvent(CBLocation.IAPStore, 15);       // the character shop's ad, the game over window behind it
        Assert.Equal((shells + 15, ads + 1), (cc.playerShells, cc.number_of_times_watched_ads));
        Commands.Run("call characterShop.Clicked_Ok_Tutorial");                  // the shop's first-visit tip, then back
        Commands.Run("call characterShop.Clicked_Back_Button");
        Assert.True(Until(() => Commands.Live(typeof(characterShop)) == null, 5), "the character shop did not close");
        // After the shop closes, the game-over location pays its own 20 shells, for 35 in all.
        Chartboost.didCompleteRewardedVideoEvent(CBLocation.GameOver, 20);
        Assert.Equal((shells + 35, ads + 2), (cc.playerShells, cc.number_of_times_watched_ads));
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void ARunReportsItsDistanceAndAchievementsAndACarryEndedByTheGameOverUploadsWhereItEnded()
    {
        bool placed = false;
        float ended = PlayRun(() => {   // a griffin catches the unit as GameLevelController spawns it (above 35 m, slower
            var unit = cc.unitScriptRef;  // than 250, with the unit's speed); floating spikes ahead end the run in the carry
            // `placed` makes the enemies spawn once, on the first frame above 35 m that is also
            // slower than 250.
            if (placed || cc.unit.transform.position.y < 35 || unit.rb.velocity.magnitude > 250) return;
            // The griffin gets the unit's velocity so it meets the unit instead of being left
            // behind.
            Place(6, cc.unit.transform.position).GetComponent<Rigidbody2D>().velocity = unit.rb.velocity;
            // The spikes go 10 units ahead along the unit's direction of flight.
            Place(9, cc.unit.transform.position + (Vector3)unit.rb.velocity.normalized * 10);
            placed = true;
        });
        // The leaderboard holds the distance truncated to a whole number.
        Assert.Equal((long)ended, Local.Scores["LEADERBOARD_ID_DISTANCE_NO_NUKES"]);
        Assert.Equal(100, Local.Achievements["ACHIEVEMENT_ID_BIG_BIRD_1"]);
        Assert.Equal(100, Local.Achievements["ACHIEVEMENT_ID_FLOATING_SPIKES"]);
        HundredHitsKeepTheHighestBounceBonuses();
        Assert.Empty(EngineHost.Exceptions);
    }
    static GameObject Place(int n, Vector3 pos)
    {
        var enemy = UnityEngine.Object.Instantiate(Resources.Load<GameObject>($"enemies/enemy_{n}/enemy_{n}"), pos, Quaternion.identity);
        enemy.name = "enemy_" + n;                                                // as GameLevelController names a spawn
        return enemy;
    }

    [Fact]
    public void ACloudSaveIsLoadedBackFromTheSettings()
    {
        Start();
        cc.playerGold = 4321;
        cc.distanceRecord = 765.5f;
        Social_Controller.control.SaveCloud();
        // The local values are zeroed and saved, so only the cloud save can bring 4321 and 765.5
        // back.
        cc.playerGold = 0;
        cc.distanceRecord = 0;
        cc.Save();
        Commands.Run("call GUIScript.clickSettings true");
        Commands.Run("call Settings.Clicked_Cloud_Save");
        EngineHost.RunFrames(300);                                                // loaded, then the game restarts from it
        Assert.Equal((4321, 765.5f), (cc.playerGold, cc.distanceRecord));
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void MutingTheSoundsIsKeptAtARestart()
    {
        Start();
        Commands.Run("call GUIScript.clickSettings true");
        Commands.Run("call Settings.Clicked_Sounds_Button");
        Assert.True(cc.all_sounds_muted);
        // The restart reads the mute setting from the save left by the first game.
        Builders.Start(false);                                                    // the same GAME_DATA_DIR
        EngineHost.RunFrames(200);
        Assert.True(cc.all_sounds_muted);
        Assert.Empty(EngineHost.Exceptions);
    }
}
