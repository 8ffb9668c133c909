/*
 * Connects the game's progress to one of three online back ends, chosen by flags on the
 * GameInfoController singleton: Steam when PC_VERSION is set, otherwise Google Play Games or
 * Amazon GameCircle according to ANDROIDPLATFORM. One Social_Controller instance, reached through
 * the static control field, handles sign-in, posts run distances and cash totals to leaderboards,
 * and unlocks achievements. Some achievements also grant in-game bonuses, which are written back
 * through cc.Save. For cloud saves, the controller turns GameInfoController fields into a
 * '|'-sectioned, '%'-separated ASCII string and writes it to six rotating Play Games snapshot
 * names; loading reads that layout back field by field and then restarts. A precheck flag on
 * GameInfoController gates the cloud side: while it is set, SaveCloud and GetSaveString do nothing
 * until PreLoadFromString or a completed LoadFromString clears it.
 */
using System;
using System.Collections;
using System.Text;
using GooglePlayGames;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// MonoBehaviour that other scripts reach through Social_Controller.control. Nearly every method
/// reads platform and login state through cc without a null check. cc is set in Awake for the first
/// instance and again in Start, so these methods depend on that setup having run.
/// </summary>
public class Social_Controller : MonoBehaviour
{
    /// <summary>
    /// Steam leaderboard names. Each one is passed to UploadScore and again to
    /// DownloadScoresAroundUser inside that upload's callback, so the refreshed list always comes
    /// from the board that was just written.
    /// </summary>
    private readonly string steam_1_no_nukes_leaderboard_id_name = "Distance NO NUKES";
    private readonly string steam_2_with_nukes_leaderboard_id_name = "Distance WITH NUKES";
    private readonly string steam_3_collected_cash_leaderboard_id_name = "Cash collected in a run";
    private readonly string steam_4_arcade_leaderboard_id_name = "Arcade Points";
    /// <summary>
    /// Static singleton reference, set by the first instance whose Awake runs. Later duplicates
    /// destroy their own GameObject and leave this field pointing at the first instance.
    /// </summary>
    public static Social_Controller control;
    /// <summary>
    /// Cached GameInfoController.control. Platform flags, login flags, counters, purchase lists and
    /// every saved field are read and written through it.
    /// </summary>
    private GameInfoController cc;
    /// <summary>
    /// Decides which branch SavedGameOpened takes: SaveCloud sets it true before opening a slot to
    /// write, and LoadCloud sets it false before opening a slot to read. It is read when the
    /// asynchronous open completes, not when it is requested, so the latest of those two calls
    /// decides the branch for any open still pending.
    /// </summary>
    private bool isSaving;
    /// <summary>
    /// Set by PreLoadFromString the first time a cloud slot beats local progress. This ensures that
    /// of the six slot reads PreLoadCloud starts, at most one opens the saved-game picker during
    /// this instance's lifetime.
    /// </summary>
    public bool hasAlreadyFoundAnotherBetterSaveOnInitialGameStart;
    /// <summary>
    /// Suffix of the rotating cloud file names sttt_cloud_save_0 to sttt_cloud_save_5. SaveCloud
    /// advances it before each write, GetSaveString writes it into the first section, and
    /// LoadFromString reads it back when present, so rotation continues from the loaded number.
    /// </summary>
    private int last_save_file_name_number;

    /// <summary>
    /// Becomes true at the end of LoadFromString, after every required field has parsed and the
    /// local save has run. A parse exception earlier in that method leaves it as it was.
    /// </summary>
    public bool SaveLoaded { get; set; }

    /// <summary>
    /// Time.time at the last GetSaveString call made while the precheck flag was clear.
    /// TotalPlayTime measures live session time from this point.
    /// </summary>
    public float LastSave { get; set; }

    /// <summary>
    /// Play time carried over from a loaded cloud string, taken from the first field of its first
    /// section. TotalPlayTime adds live time since LastSave on top of it.
    /// </summary>
    public float PlaytimeSinceSave { get; set; }

    /// <summary>
    /// Live time since LastSave plus the carried-over amount: Time.time 160, LastSave 100 and
    /// PlaytimeSinceSave 40 give 100. GetSaveString sets LastSave to Time.time just before reading
    /// this property, so the value it writes equals PlaytimeSinceSave at that moment.
    /// </summary>
    public float TotalPlayTime => Time.time - LastSave + PlaytimeSinceSave;


    /// <summary>
    /// Re-submits achievements whose conditions are kept in stored state: jetpack purchase,
    /// unlocked characters, prestige and cash spent. A completion that was not reported when it
    /// happened, for example while signed out, is reported on a later call. Each callee applies its
    /// own Logged_In check, so calling this while signed out reports nothing.
    /// </summary>
    public void RecheckSomeAchievements()
    {
        // Custom checking for if any are missed
        if (GameInfoController.control.boughtGoodies[0])
        {
            // Goes through the static singleton instead of this. Both are the same object on the
            // instance that survived Awake.
            control.First_Jetpack_Achiv();
            Debug.Log("bought jetpack yes achiv");
        }
        // Reports every character tier the current count has reached, not only the newest one.
        Unlock_Some_Chars_Achiv();
        Activate_Prestige_Achiv();
        Check_Total_Number_of_Cash_Spent();
    }


    /// <summary>
    /// Keeps a single instance: the first one registers itself and caches cc, and any later one
    /// destroys its GameObject. Unity carries out Destroy at the end of the frame, so a duplicate
    /// still reaches the Activate call below.
    /// </summary>
    private void Awake()
    {
        if (control == null)
        {
            // Registering before anything else lets code running later in the same frame find the
            // controller through control.
            control = this;
            cc = GameInfoController.control;
        }
        else if (control != this)
        {
            // Removes the whole GameObject, so any other components on it go with the duplicate.
            Destroy(gameObject);
        }

        // Makes Play Games the Social.Active platform. The cloud methods cast Social.Active to
        // PlayGamesPlatform, and that explicit cast throws if another platform is active. It runs
        // on PC and Amazon builds as well.
        PlayGamesPlatform.Activate();
    }

    /// <summary>
    /// Feeds a fixed save string straight into LoadFromString. That overwrites the matching
    /// GameInfoController fields, saves them locally, clears the precheck flag and schedules a
    /// scene restart.
    /// </summary>
    private void Test_v1143_Saved_Game()
    {
        // Calling this replaces the player's stored progress with the literal's values, because
        // LoadFromString ends with cc.Save.
        LoadFromString(
            "0|265|1351646%47.68589|default%True|23340193%40|0%-200%False%True%False%False%False%False%False%False%False%False%False%False%False%False%False%False%False%False%False%True|False%0%0%0%1%0%1%1%False%0%False|0%0%True%False%False%False%False%False%False%False%False%False%False%False%False%False|7%-1216.749%True%True%True%True%True%True%True%True%True%True|-497.2454%0%11%5%2%9969%3%True%False%True%False%False%True%False%False%False%False%False%True%False%False|False|True%False%False%False%True%True%0%1|False%0%0%False%-296.7276%0%True%0|27|");
        
    }

    /// <summary>
    /// Coroutine variant of the test loader with a delay first. It has no effect unless started
    /// with StartCoroutine.
    /// </summary>
    private IEnumerator Test_v1148_Saved_Game()
    {
        // WaitForSeconds counts scaled time, so the delay grows when Time.timeScale is below 1 and
        // never ends at 0.
        yield return new WaitForSeconds(3);
        // After the delay it goes through the same LoadFromString path, with the same local
        // overwrite and restart.
        LoadFromString(
            "0%0|265|1351646%47.68589|default%False|23340193%40|0%-200%False%True%False%False%False%False%False%False%False%False%False%False%False%False%False%False%False%False%False%False%True%True%True%True%True%True%True|False%0%0%0%1%0%1%1%False%0%False|0%0%True%False%False%False%False%False%False%False%False%False%False%False%False%False|7%-1216.749%True%True%True%True%True%True%True%True%True%True|-497.2454%0%11%5%2%9969%3%True%False%True%False%False%True%False%False%False%False%False%True%False%False|False%False|True%False%False%False%True%True%0%1|False%0%0%False%-296.7276%0%True%0|27|");
    }

    /// <summary>
    /// Builds the save string and throws it away. Its only lasting effect is that GetSaveString
    /// moves LastSave to the current time while the precheck flag is clear.
    /// </summary>
    private void Test_If_Save_Works()
    {
        GetSaveString();
    }

    // Use this for initialization
    private void Start()
    {
        // The singleton is read again here because Awake caches it only on the first instance, and
        // by the time Start runs every Awake in the loaded scene has completed.
        cc = GameInfoController.control;

        // On PC the player counts as logged in from the first frame. This lets the Steam branches
        // of the Logged_In-gated achievement methods run, though those branches still require
        // SteamManager.Initialized.
        if (cc.PC_VERSION) // PC STEAM STUFF
        {
            // Steam already logs you in at the start once you open the app
            cc.Logged_In = true;
        }
    }

    /// <summary>
    /// Signs in on the active mobile platform, then replays whatever the player tried to do while
    /// signed out. has_clicked_leaderboard_or_achivs_but_was_not_logged_in holds that intent: 1 for
    /// the leaderboard, 2 for achievements, 3 for cloud saves. It is set to -1 once handled.
    /// </summary>
    public void Sign_In()
    {
        // PC needs nothing here because Start has already set Logged_In.
        if (cc.PC_VERSION)
        {
            // STEAM PC 
        }
        else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
        {
            // GOOGLE
            cc.GUIScriptRef.loading_circle.gameObject.SetActive(true);

            // The loading circle was switched on just before; each callback branch below switches
            // it off again.
            Debug.Log("clicked sign in");
            // Authentication completes asynchronously. Everything inside the callback runs later,
            // possibly after the player has moved to another screen.
            Social.localUser.Authenticate(success =>
            {
                // Success path: set both flags, optionally check the cloud, save, refresh the UI,
                // then replay the pending intent.
                if (success)
                {
                    Debug.Log("google logged in");
                    // Auto_Sign_In is part of the save string (first field of the achievement
                    // section), so a successful sign-in is remembered in both local and cloud
                    // saves.
                    cc.Auto_Sign_In = true;
                    cc.Logged_In = true;
                    // After local data has been cleared, the first successful sign-in checks all
                    // six cloud slots for a save with more play time. SaveCloud writes nothing
                    // while this flag is set.
                    if (cc.was_called_of_clear_info_so_need_to_precheck_cloud_once)
                    {
                        // Uses the static singleton, which is this same instance once Awake has
                        // registered it.
                        control.PreLoadCloud();
                    }

                    // Persists the new flags locally, then refreshes the settings screen text so
                    // it shows the signed-in state.
                    cc.Save();
                    cc.GUIScriptRef.settingsScript.SetWords();

                    // If sign-in happened on the game-over screen, the finished run's distance is
                    // submitted now. That also triggers SaveCloud at the end of Upload_Score.
                    if (cc.GUIScriptRef.gameOverWindow.activeSelf)
                    {
                        // Upload_Score reads the unit's current position, so it posts the distance
                        // where the unit stands at the moment sign-in completes.
                        Upload_Score();
                    }

                    // Example: tapping the achievements button while signed out leaves 2 here.
                    // After sign-in, Show_Achivs opens and the value becomes -1. Any value other
                    // than 1, 2 or 3 opens nothing.
                    if (cc.gameOverScriptRef
                            .has_clicked_leaderboard_or_achivs_but_was_not_logged_in ==
                        1)
                    {
                        // Pending leaderboard request from the signed-out state. Resetting to -1
                        // afterwards stops it replaying on a later sign-in.
                        Show_Leaderboard();
                        cc.gameOverScriptRef
                                .has_clicked_leaderboard_or_achivs_but_was_not_logged_in =
                            -1;
                    }
                    else if (cc.gameOverScriptRef
                                .has_clicked_leaderboard_or_achivs_but_was_not_logged_in ==
                             2)
                    {
                        // Pending achievements request. It is replayed once and cleared the same
                        // way.
                        Show_Achivs();
                        cc.gameOverScriptRef
                                .has_clicked_leaderboard_or_achivs_but_was_not_logged_in =
                            -1;
                    }
                    else if (cc.gameOverScriptRef
                                .has_clicked_leaderboard_or_achivs_but_was_not_logged_in ==
                             3)
                    {
                        // Pending cloud-save request. This opens the saved-game picker, whose
                        // selection goes through LoadCloud.
                        Show_Cloud_Saved_Games();
                        cc.gameOverScriptRef
                                .has_clicked_leaderboard_or_achivs_but_was_not_logged_in =
                            -1;
                    }

                    // Recolours the game-over leaderboard and achievement buttons for the new
                    // login state.
                    cc.gameOverScriptRef.Check_Achiv_And_Leaderboard_Button_Colors();
                    // Closes the loading circle opened before authentication.
                    cc.GUIScriptRef.loading_circle.gameObject.SetActive(false);
                }
                else
                {
                    Debug.Log("google fail log in");
                    // A failed or cancelled sign-in clears both flags without calling cc.Save. The
                    // pending intent value is left untouched.
                    cc.Auto_Sign_In = false;
                    cc.Logged_In = false;
                    // Hides the loading circle here too, so a failed attempt does not leave the
                    // screen blocked.
                    cc.GUIScriptRef.loading_circle.gameObject.SetActive(false);
                }
            });
        }
        else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
        {
            // AMAZON
            if (GameCircleSocial.Instance.localUser.authenticated)
            {
                // The Amazon branch does not authenticate itself. It acts only when GameCircle
                // already reports the user as signed in, and then runs the Google success steps
                // except the cloud precheck.
                cc.Auto_Sign_In = true;
                cc.Logged_In = true;
                // Saves the new flags locally right away, before any UI refresh or replay.
                cc.Save();
                cc.GUIScriptRef.settingsScript.SetWords();
                // Game-over upload; Upload_Score routes to GameCircle boards when ANDROIDPLATFORM
                // is Amazon.
                if (cc.GUIScriptRef.gameOverWindow.activeSelf)
                {
                    Upload_Score();
                }

                // Same intent replay as the Google branch: 1 leaderboard, 2 achievements, 3 cloud
                // picker, each followed by a reset to -1.
                if (cc.gameOverScriptRef
                        .has_clicked_leaderboard_or_achivs_but_was_not_logged_in ==
                    1)
                {
                    // Opens the GameCircle leaderboard overlay through Show_Leaderboard's Amazon
                    // branch.
                    Show_Leaderboard();
                    cc.gameOverScriptRef
                            .has_clicked_leaderboard_or_achivs_but_was_not_logged_in =
                        -1;
                }
                else if (cc.gameOverScriptRef
                            .has_clicked_leaderboard_or_achivs_but_was_not_logged_in ==
                         2)
                {
                    // Opens the GameCircle achievements overlay.
                    Show_Achivs();
                    cc.gameOverScriptRef
                            .has_clicked_leaderboard_or_achivs_but_was_not_logged_in =
                        -1;
                }
                else if (cc.gameOverScriptRef
                            .has_clicked_leaderboard_or_achivs_but_was_not_logged_in ==
                         3)
                {
                    // The saved-game picker here still uses PlayGamesPlatform.Instance.
                    Show_Cloud_Saved_Games();
                    cc.gameOverScriptRef
                            .has_clicked_leaderboard_or_achivs_but_was_not_logged_in =
                        -1;
                }

                // Refreshes button colours after the login change.
                cc.gameOverScriptRef.Check_Achiv_And_Leaderboard_Button_Colors();
                cc.GUIScriptRef.loading_circle.gameObject.SetActive(false);
            }
            else
            {
                // When not signed in, the GameCircle sign-in page opens and this method returns
                // without changing any flag. The loading circle is not touched on this path.
                AGSClient.ShowSignInPage();
            }
        }
    }

    /// <summary>
    /// Clears the login flags on mobile builds. PC returns at once, since Steam keeps the user
    /// signed in.
    /// </summary>
    public void Sign_Out()
    {
        // Pc can't sign out
        if (cc.PC_VERSION) return;

        // Runs for every non-PC build, whatever ANDROIDPLATFORM is.
        PlayGamesPlatform.Instance.SignOut();

        // Neither flag change is saved here. Both reach storage on the next cc.Save call.
        cc.Auto_Sign_In = false;
        cc.Logged_In = false;
    }

    /// <summary>
    /// Posts the current run's distance to one or two boards, then attempts a cloud save; nothing
    /// happens unless cc.Logged_In. The distance is unit.transform.position.x plus
    /// distanceOffsetter90000, and the int cast truncates toward zero: x 1234.8 with offset 0 posts
    /// 1234, x -3.7 posts -3.
    /// </summary>
    public void Upload_Score()
    {
        if (cc.Logged_In)
        {
            // A run qualifies for the no-nukes board only while
            // how_many_times_has_used_nukes_in_current_launch is zero or below. A single nuke
            // sends the same distance to the with-nukes board instead.
            if (GameInfoController.control.how_many_times_has_used_nukes_in_current_launch <= 0
            ) // True NO Nukes score uploader
            {
                if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    // Google reports through Unity's Social API using the Play Games board ID. The
                    // result callback is empty, so a failed submission is dropped without notice.
                    Social.ReportScore(
                        (int) (GameInfoController.control.unit.transform.position.x +
                               GameInfoController.control.distanceOffsetter90000),
                        "LEADERBOARD_ID_DISTANCE_NO_NUKES", success => { });
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
                {
                    // GameCircle submissions are skipped, with no retry, when the service is not
                    // ready.
                    if (AGSClient.IsServiceReady())
                    {
                        // The GameCircle board names differ from the Play Games IDs, so a board
                        // added on one platform needs its own name on the other.
                        AGSLeaderboardsClient.SubmitScore("leaderboard_1",
                            (int) (GameInfoController.control.unit.transform.position.x +
                                   GameInfoController.control.distanceOffsetter90000));
                    }
                }
            }
            else // Use nukes
            {
                // With nukes: same distance formula, posted to the with-nukes board.
                if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    Social.ReportScore(
                        (int) (GameInfoController.control.unit.transform.position.x +
                               GameInfoController.control.distanceOffsetter90000),
                        "LEADERBOARD_ID_DISTANCE_WITH_NUKES", success => { });
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
                {
                    // Same readiness guard as the no-nukes GameCircle submission.
                    if (AGSClient.IsServiceReady())
                    {
                        AGSLeaderboardsClient.SubmitScore("distance_with_nukes",
                            (int) (GameInfoController.control.unit.transform.position.x +
                                   GameInfoController.control.distanceOffsetter90000));
                    }
                }
            }

            // Separate from the board choice above, a run made with exactly this loadout (gun 1,
            // cannon 4, goodie slots 0, 11 and 2) and no nukes is also posted to a loadout-only
            // board. goodie3BTNSelected is not part of the test.
            if (GameInfoController.control.selectedGun ==
                1 // null shoot gun, cannon jetman, no-nukes
                && GameInfoController.control.cannonSelected ==
                4 &&
                GameInfoController.control.goodie1BTNSelected == 0 &&
                GameInfoController.control.goodie2BTNSelected == 11 &&
                GameInfoController.control.goodie4BTNSelected == 2 &&
                GameInfoController.control.how_many_times_has_used_nukes_in_current_launch
                <= 0)

            {
                // Loadout board submission for Google, with the same truncated distance as the
                // main board.
                if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    Social.ReportScore(
                        (int) (GameInfoController.control.unit.transform.position.x +
                               GameInfoController.control.distanceOffsetter90000),
                        "LEADERBOARD_ID_USE_ONLY_1", success => { });
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
                {
                    // GameCircle variant, again only when the service is ready.
                    if (AGSClient.IsServiceReady())
                    {
                        AGSLeaderboardsClient.SubmitScore("use_only_1",
                            (int) (GameInfoController.control.unit.transform.position.x +
                                   GameInfoController.control.distanceOffsetter90000));
                    }
                }
            }
            else if (GameInfoController.control.selectedGun ==
                     10
                     && GameInfoController.control.cannonSelected ==
                     6 &&
                     GameInfoController.control.goodie1BTNSelected == 8 &&
                     GameInfoController.control.goodie2BTNSelected == 12 &&
                     GameInfoController.control.goodie4BTNSelected == 1 &&
                     GameInfoController.control.how_many_times_has_used_nukes_in_current_launch
                     <= 0)
            {
                // Second loadout board, for gun 10, cannon 6, goodie slots 8, 12 and 1, again
                // without nukes. The two loadout tests exclude each other, so a run makes at most
                // one extra submission.
                if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    Social.ReportScore(
                        (int) (GameInfoController.control.unit.transform.position.x +
                               GameInfoController.control.distanceOffsetter90000),
                        "LEADERBOARD_ID_USE_ONLY_2", success => { });
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
                {
                    // GameCircle variant of the second loadout board.
                    if (AGSClient.IsServiceReady())
                    {
                        AGSLeaderboardsClient.SubmitScore("use_only_2",
                            (int) (GameInfoController.control.unit.transform.position.x +
                                   GameInfoController.control.distanceOffsetter90000));
                    }
                }
            }

            // Runs after every logged-in upload on any mobile platform. SaveCloud returns early
            // while the precheck flag is set and falls back to a local save when Play Games is not
            // authenticated.
            SaveCloud();
        }
    }

    /// <summary>
    /// Steam counterpart of Upload_Score. It uses the same distance formula and nuke rule but has
    /// no Logged_In check and no loadout boards.
    /// </summary>
    public void Upload_Steam_Scores()
    {
        // Picks the Steam board with the same nuke counter test as the mobile path.
        if (GameInfoController.control.how_many_times_has_used_nukes_in_current_launch <= 0
        ) // True NO Nukes score uploader
        {
            LapinerTools.Steam.UI.SteamLeaderboardsUI.UploadScore(steam_1_no_nukes_leaderboard_id_name,
                (int) (GameInfoController.control.unit.transform.position.x +
                       GameInfoController.control.distanceOffsetter90000), p_leaderboardArgs =>
                {
                    // UploadScore is static, so the upload goes ahead even without the leaderboard
                    // UI. The refresh of the nine entries around the player runs only when a UI
                    // instance exists.
                    if (LapinerTools.Steam.UI.SteamLeaderboardsUI.Instance !=
                        null)
                        LapinerTools.Steam.UI.SteamLeaderboardsUI.Instance
                                .DownloadScoresAroundUser(
                                    steam_1_no_nukes_leaderboard_id_name, 9);
                });
        }
        else // Use nukes
        {
            // The with-nukes upload takes the same path against the second Steam board.
            LapinerTools.Steam.UI.SteamLeaderboardsUI.UploadScore(steam_2_with_nukes_leaderboard_id_name,
                (int) (GameInfoController.control.unit.transform.position.x +
                       GameInfoController.control.distanceOffsetter90000), p_leaderboardArgs =>
                {
                    // The refresh is again skipped when no UI instance is present.
                    if (LapinerTools.Steam.UI.SteamLeaderboardsUI.Instance !=
                        null)
                        LapinerTools.Steam.UI.SteamLeaderboardsUI.Instance
                                .DownloadScoresAroundUser(
                                    steam_2_with_nukes_leaderboard_id_name, 9);
                });
        }
    }

    /// <summary>
    /// Posts a cash total to the Steam cash board, then refreshes the nine entries around the
    /// player once the upload completes.
    /// </summary>
    public void Upload_Steam_Most_Cash_Scores(int how_much)
    {
        LapinerTools.Steam.UI.SteamLeaderboardsUI.UploadScore(steam_3_collected_cash_leaderboard_id_name,
            how_much, p_leaderboardArgs =>
            {
                // The refresh needs the UI instance; the upload itself does not.
                if (LapinerTools.Steam.UI.SteamLeaderboardsUI.Instance != null)
                    LapinerTools.Steam.UI.SteamLeaderboardsUI.Instance.DownloadScoresAroundUser(
                        steam_3_collected_cash_leaderboard_id_name, 9);
            });
    }

    /// <summary>
    /// Arcade scores go to Steam only.
    /// </summary>
    public void Upload_Arcade_Score(int score)
    {
        // Only PC builds in arcade mode continue; every other combination returns before any
        // upload.
        if (!GameInfoController.control.PC_VERSION || !GameInfoController.control.arcade_mode) return;

        // The score is posted exactly as passed in, with no distance conversion.
        LapinerTools.Steam.UI.SteamLeaderboardsUI.UploadScore(steam_4_arcade_leaderboard_id_name, score,
            p_leaderboardArgs =>
            {
                if (LapinerTools.Steam.UI.SteamLeaderboardsUI.Instance != null)
                    LapinerTools.Steam.UI.SteamLeaderboardsUI.Instance.DownloadScoresAroundUser(
                        steam_4_arcade_leaderboard_id_name, 9);
            });
    }

    /// <summary>
    /// PC builds go to Steam with no login check. Mobile builds submit only while logged in.
    /// </summary>
    public void MostCashCollectedSubmitScore(int how_much)
    {
        // The Steam branch is the only one here that does not need Logged_In.
        if (cc.PC_VERSION)
        {
            // STEAM
            Upload_Steam_Most_Cash_Scores(how_much);
        }
        else if (cc.Logged_In && !cc.PC_VERSION)
        {
            // Only one leaderboard (currently) on the mobile platforms
            Social.ReportScore(how_much, string.Empty, success => { });

            // Google Play builds make a second submission, to the named Play Games cash board,
            // after the generic report above.
            if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                Social.ReportScore(how_much, "LEADERBOARD_ID_MOST_CASH", success => { });
        }
    }

    /// <summary>
    /// Opens the platform's native leaderboard overlay. PC builds match neither branch, so nothing
    /// opens. The Google test reads GameInfoController.control directly, the same object that cc
    /// caches.
    /// </summary>
    public void Show_Leaderboard()
    {
        if (GameInfoController.control.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
        {
            // GOOGLE
            Social.ShowLeaderboardUI();
        }
        else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
        {
            // AMAZON
            AGSLeaderboardsClient.ShowLeaderboardsOverlay();
        }
    }

    /// <summary>
    /// Opens the native achievements overlay on Google Play or Amazon. On any other platform
    /// nothing happens.
    /// </summary>
    public void Show_Achivs()
    {
        if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
        {
            // GOOGLE
            Social.ShowAchievementsUI();
        }
        else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
        {
            // AMAZON
            AGSAchievementsClient.ShowAchievementsOverlay();
        }
    }


    // Achivments
    public void Check_Goomba_Achiv()
    {
        // Unlocks each tier whose threshold number_of_times_hit_goomba has reached, testing from
        // 100 down to 1, and raises goomba_bonus_bounce to that tier's value: 1.4 at 100, 1.3 at
        // 50, 1.2 at 25, 1.1 at 10, nothing at 1. With 60 hits, nabob_4 to nabob_1 unlock and the
        // bonus ends at 1.3, or stays higher if it already was.
        if (cc.Logged_In)
        {
            // The top tier assigns 1.4 directly. The lower tiers use Mathf.Max, so they cannot
            // lower a value set here.
            if (cc.number_of_times_hit_goomba >= 100)
            {
                if (cc.PC_VERSION)
                {
                    // STEAM
                    if (SteamManager.Initialized)
                    {
                        // Steam: SetAchievement marks the unlock in the local stats cache and
                        // StoreStats sends it. The bonus is granted only inside this
                        // SteamManager.Initialized block, so without Steam running neither the
                        // unlock nor the bonus happens.
                        Steamworks.SteamUserStats.SetAchievement("nabob_5");
                        Steamworks.SteamUserStats.StoreStats();
                        // Bonus and save follow the Steam calls immediately, without waiting for
                        // Steam to confirm the upload.
                        cc.goomba_bonus_bounce = 1.4f;
                        cc.Save();
                    }
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    // Google: progress 100.0 means fully unlocked. The bonus and save run only in
                    // a successful callback, so a failed report leaves the bonus unchanged until a
                    // later call succeeds.
                    Social.ReportProgress("ACHIEVEMENT_ID_NABOB_5", 100.0, success =>
                    {
                        if (success)
                        {
                            cc.goomba_bonus_bounce = 1.4f;
                            cc.Save();
                        }
                    });
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
                {
                    // Amazon grants the bonus right after the request, without a result callback.
                    AGSAchievementsClient.UpdateAchievementProgress("nabob_5", 100f);
                    cc.goomba_bonus_bounce = 1.4f;
                    cc.Save();
                }
            }

            if (cc.number_of_times_hit_goomba >= 50)
            {
                if (cc.PC_VERSION)
                {
                    // STEAM
                    if (SteamManager.Initialized)
                    {
                        Steamworks.SteamUserStats.SetAchievement("nabob_4");
                        Steamworks.SteamUserStats.StoreStats();
                        // Mathf.Max keeps a 1.4 set by the tier above, so 120 hits leave 1.4
                        // rather than dropping to 1.3.
                        cc.goomba_bonus_bounce = Mathf.Max(cc.goomba_bonus_bounce, 1.3f);
                        cc.Save();
                    }
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    // Google callbacks for several tiers may complete in any order. Because Max
                    // gives the same answer in any order, the result is the highest tier whose
                    // report succeeded.
                    Social.ReportProgress("ACHIEVEMENT_ID_NABOB_4", 100.0, success =>
                    {
                        if (success)
                        {
                            cc.goomba_bonus_bounce = Mathf.Max(cc.goomba_bonus_bounce, 1.3f);
                            cc.Save();
                        }
                    });
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
                {
                    AGSAchievementsClient.UpdateAchievementProgress("nabob_4", 100f);
                    // Same Max rule on Amazon, applied immediately after the request.
                    cc.goomba_bonus_bounce = Mathf.Max(cc.goomba_bonus_bounce, 1.3f);
                    cc.Save();
                }
            }

            if (cc.number_of_times_hit_goomba >= 25)
            {
                if (cc.PC_VERSION)
                {
                    // STEAM
                    if (SteamManager.Initialized)
                    {
                        Steamworks.SteamUserStats.SetAchievement("nabob_3");
                        Steamworks.SteamUserStats.StoreStats();
                        // Third tier, 25 hits, bonus at least 1.2. Each tier that qualifies saves
                        // separately, so 100 hits cause four cc.Save calls in one pass.
                        cc.goomba_bonus_bounce = Mathf.Max(cc.goomba_bonus_bounce, 1.2f);
                        cc.Save();
                    }
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_NABOB_3", 100.0, success =>
                    {
                        if (success)
                        {
                            // The 1.2 floor is applied only after the Play Games report succeeds.
                            cc.goomba_bonus_bounce = Mathf.Max(cc.goomba_bonus_bounce, 1.2f);
                            cc.Save();
                        }
                    });
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
                {
                    AGSAchievementsClient.UpdateAchievementProgress("nabob_3", 100f);
                    cc.goomba_bonus_bounce = Mathf.Max(cc.goomba_bonus_bounce, 1.2f);
                    cc.Save();
                }
            }

            if (cc.number_of_times_hit_goomba >= 10)
            {
                if (cc.PC_VERSION)
                {
                    // STEAM
                    if (SteamManager.Initialized)
                    {
                        Steamworks.SteamUserStats.SetAchievement("nabob_2");
                        Steamworks.SteamUserStats.StoreStats();
                        // Fourth tier, 10 hits, bonus at least 1.1.
                        cc.goomba_bonus_bounce = Mathf.Max(cc.goomba_bonus_bounce, 1.1f);
                        cc.Save();
                    }
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_NABOB_2", 100.0, success =>
                    {
                        if (success)
                        {
                            // Google grants the 1.1 floor only on success.
                            cc.goomba_bonus_bounce = Mathf.Max(cc.goomba_bonus_bounce, 1.1f);
                            cc.Save();
                        }
                    });
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
                {
                    AGSAchievementsClient.UpdateAchievementProgress("nabob_2", 100f);
                    cc.goomba_bonus_bounce = Mathf.Max(cc.goomba_bonus_bounce, 1.1f);
                    cc.Save();
                }
            }

            // The lowest tier unlocks on the first hit and carries no bonus and no save.
            if (cc.number_of_times_hit_goomba >= 1)
            {
                if (cc.PC_VERSION)
                {
                    // STEAM
                    if (SteamManager.Initialized)
                    {
                        Steamworks.SteamUserStats.SetAchievement("nabob_1");
                        Steamworks.SteamUserStats.StoreStats();
                    }
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    // Result ignored; there is nothing to grant for this tier.
                    Social.ReportProgress("ACHIEVEMENT_ID_NABOB_1", 100.0, success => { });
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
                {
                    AGSAchievementsClient.UpdateAchievementProgress("nabob_1", 100f);
                }
            }
        }
    }

    /// <summary>
    /// One-off unlock with no counter and no reward. It uses the platform switch shared by the
    /// simple achievement methods below: Steam needs SteamManager.Initialized, Google reports 100
    /// percent and ignores the result, Amazon sends 100.
    /// </summary>
    public void Fire_Guy_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    // The unlock reaches Steam only through StoreStats; SetAchievement alone
                    // changes just the local cache.
                    Steamworks.SteamUserStats.SetAchievement("fire_1");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_FIRE_1", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("fire_1", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of the fire_2 IDs, with the login gate as its only condition.
    /// </summary>
    public void Sun_Guy_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("fire_2");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_FIRE_2", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("fire_2", 100f);
            }
        }
    }

    /// <summary>
    /// Tiers on number_of_times_got_on_fire at 50, 25 and 10, highest first, with no bonus
    /// attached. With 30 fires each call reports fire_4 and fire_3 again; already unlocked
    /// achievements are sent again on every call.
    /// </summary>
    public void Check_Number_of_Fires_Achiv()
    {
        if (cc.Logged_In)
        {
            // Top tier; once reached, each qualifying call also reports the two tiers below.
            if (cc.number_of_times_got_on_fire >= 50)
            {
                if (cc.PC_VERSION)
                {
                    // STEAM
                    if (SteamManager.Initialized)
                    {
                        Steamworks.SteamUserStats.SetAchievement("fire_5");
                        Steamworks.SteamUserStats.StoreStats();
                    }
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_FIRE_5", 100.0, success => { });
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
                {
                    AGSAchievementsClient.UpdateAchievementProgress("fire_5", 100f);
                }
            }

            // Middle tier at 25; it is reached whether or not the top tier applied.
            if (cc.number_of_times_got_on_fire >= 25)
            {
                if (cc.PC_VERSION)
                {
                    // STEAM
                    if (SteamManager.Initialized)
                    {
                        Steamworks.SteamUserStats.SetAchievement("fire_4");
                        Steamworks.SteamUserStats.StoreStats();
                    }
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_FIRE_4", 100.0, success => { });
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
                {
                    AGSAchievementsClient.UpdateAchievementProgress("fire_4", 100f);
                }
            }

            // Lowest fire tier at 10.
            if (cc.number_of_times_got_on_fire >= 10)
            {
                if (cc.PC_VERSION)
                {
                    // STEAM
                    if (SteamManager.Initialized)
                    {
                        Steamworks.SteamUserStats.SetAchievement("fire_3");
                        Steamworks.SteamUserStats.StoreStats();
                    }
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_FIRE_3", 100.0, success => { });
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
                {
                    AGSAchievementsClient.UpdateAchievementProgress("fire_3", 100f);
                }
            }
        }
    }

    /// <summary>
    /// One-off hit_big_bomb unlock. The method tests no condition besides login.
    /// </summary>
    public void Big_Bomb_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("hit_big_bomb");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_HIT_BIG_BOMB", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("hit_big_bomb", 100f);
            }
        }
    }

    /// <summary>
    /// Bomb tiers at 100, 50 and 20 hits raise bombs_bonus_bounce to 1.6, 1.3 and 1.1. The top tier
    /// assigns 1.6 directly and the lower ones use Mathf.Max, so 60 hits leave the value at least
    /// 1.3.
    /// </summary>
    public void Check_Number_of_Bombs_Hit_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.number_of_times_hit_bombs >= 100)
            {
                if (cc.PC_VERSION)
                {
                    // STEAM
                    if (SteamManager.Initialized)
                    {
                        Steamworks.SteamUserStats.SetAchievement("bombs_3");
                        Steamworks.SteamUserStats.StoreStats();
                        // On Steam the 1.6 bonus depends on SteamManager.Initialized, in the same
                        // step as the unlock.
                        cc.bombs_bonus_bounce = 1.6f;
                        cc.Save();
                    }
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    // Google applies the 1.6 bonus and the save only after a successful report.
                    Social.ReportProgress("ACHIEVEMENT_ID_BOMBS_3", 100.0, success =>
                    {
                        if (success)
                        {
                            cc.bombs_bonus_bounce = 1.6f;
                            cc.Save();
                        }
                    });
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
                {
                    // Amazon sets 1.6 immediately after the request.
                    AGSAchievementsClient.UpdateAchievementProgress("bombs_3", 100f);
                    cc.bombs_bonus_bounce = 1.6f;
                    cc.Save();
                }
            }

            if (cc.number_of_times_hit_bombs >= 50)
            {
                if (cc.PC_VERSION)
                {
                    // STEAM
                    if (SteamManager.Initialized)
                    {
                        Steamworks.SteamUserStats.SetAchievement("bombs_2");
                        Steamworks.SteamUserStats.StoreStats();
                        // Max keeps a 1.6 set by the top tier in the same pass.
                        cc.bombs_bonus_bounce = Mathf.Max(cc.bombs_bonus_bounce, 1.3f);
                        cc.Save();
                    }
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_BOMBS_2", 100.0, success =>
                    {
                        if (success)
                        {
                            // The 1.3 floor is applied only in the success callback.
                            cc.bombs_bonus_bounce = Mathf.Max(cc.bombs_bonus_bounce, 1.3f);
                            cc.Save();
                        }
                    });
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
                {
                    AGSAchievementsClient.UpdateAchievementProgress("bombs_2", 100f);
                    cc.bombs_bonus_bounce = Mathf.Max(cc.bombs_bonus_bounce, 1.3f);
                    cc.Save();
                }
            }

            if (cc.number_of_times_hit_bombs >= 20)
            {
                if (cc.PC_VERSION)
                {
                    // STEAM
                    if (SteamManager.Initialized)
                    {
                        Steamworks.SteamUserStats.SetAchievement("bombs_1");
                        Steamworks.SteamUserStats.StoreStats();
                        // Lowest bomb tier at 20 hits; it cannot lower a higher value thanks to
                        // Max.
                        cc.bombs_bonus_bounce = Mathf.Max(cc.bombs_bonus_bounce, 1.1f);
                        cc.Save();
                    }
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_BOMBS_1", 100.0, success =>
                    {
                        if (success)
                        {
                            // The 1.1 floor follows a successful Google report.
                            cc.bombs_bonus_bounce = Mathf.Max(cc.bombs_bonus_bounce, 1.1f);
                            cc.Save();
                        }
                    });
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
                {
                    AGSAchievementsClient.UpdateAchievementProgress("bombs_1", 100f);
                    cc.bombs_bonus_bounce = Mathf.Max(cc.bombs_bonus_bounce, 1.1f);
                    cc.Save();
                }
            }
        }
    }

    /// <summary>
    /// One-off unlock of the spikes_1 IDs.
    /// </summary>
    public void Spikes_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("spikes_1");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_SPIKES_1", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("spikes_1", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of the wall_spikes IDs.
    /// </summary>
    public void Spike_Wall_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("wall_spikes");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_WALL_SPIKES", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("wall_spikes", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of the floating_spikes IDs.
    /// </summary>
    public void Flying_Spike_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("floating_spikes");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_FLOATING_SPIKES", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("floating_spikes", 100f);
            }
        }
    }

    /// <summary>
    /// Single tier at 20 for number_of_times_hit_spikes. The if statements without braces nest the
    /// threshold test inside the login test.
    /// </summary>
    public void Check_Number_of_Spikes_Hit_Achiv()
    {
        if (cc.Logged_In)
            if (cc.number_of_times_hit_spikes >= 20)
            {
                if (cc.PC_VERSION)
                {
                    // STEAM
                    if (SteamManager.Initialized)
                    {
                        Steamworks.SteamUserStats.SetAchievement("spikes_2");
                        Steamworks.SteamUserStats.StoreStats();
                    }
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_SPIKES_2", 100.0, success => { });
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
                {
                    AGSAchievementsClient.UpdateAchievementProgress("spikes_2", 100f);
                }
            }
    }

    /// <summary>
    /// One-off unlock of the uzi_dog IDs.
    /// </summary>
    public void Uzi_Dog_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("uzi_dog");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_UZI_DOG", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("uzi_dog", 100f);
            }
        }
    }

    /// <summary>
    /// Unlocks height_1. This method tests no height itself, so the condition is whatever leads to
    /// the call.
    /// </summary>
    public void Height_Helicopter_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("height_1");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_HEIGHT_1", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("height_1", 100f);
            }
        }
    }

    /// <summary>
    /// Unlocks height_2, again with no height test here.
    /// </summary>
    public void Height_Jet_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("height_2");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_HEIGHT_2", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("height_2", 100f);
            }
        }
    }

    /// <summary>
    /// Unlocks height_3 and sets reached_space_achiv, which GetSaveString stores in the achievement
    /// section. Steam and Amazon set the flag at once; Google sets it only after a successful
    /// report.
    /// </summary>
    public void Height_Space_Rocket_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("height_3");
                    Steamworks.SteamUserStats.StoreStats();
                    // The flag and the save depend on SteamManager.Initialized, together with the
                    // unlock.
                    cc.reached_space_achiv = true;
                    cc.Save();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_HEIGHT_3", 100.0, success =>
                {
                    if (success)
                    {
                        // Set only on success, so a failed report leaves reached_space_achiv
                        // unchanged.
                        cc.reached_space_achiv = true;
                        cc.Save();
                    }
                });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("height_3", 100f);
                cc.reached_space_achiv = true;
                cc.Save();
            }
        }
    }

    /// <summary>
    /// Deep-space unlock that sets reached_deep_space and saves. There are Steam and Google
    /// branches only, so on Amazon this method neither unlocks nor sets the flag.
    /// </summary>
    public void Height_DeepSpace_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("enter_deep_space");
                    Steamworks.SteamUserStats.StoreStats();
                    cc.reached_deep_space = true;
                    cc.Save();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_ENTER_DEEP_SPACE", 100.0, success =>
                {
                    if (success)
                    {
                        // Flag and save follow a successful Play Games report only.
                        cc.reached_deep_space = true;
                        cc.Save();
                    }
                });
            }
        }
    }

    /// <summary>
    /// Grants 50 shells with the distance_1 unlock and records Got_Distance_5km_Achiv; both reach
    /// storage through cc.Save. For example, 120 shells become 170.
    /// </summary>
    public void Distance_5km_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("distance_1");
                    Steamworks.SteamUserStats.StoreStats();
                    // The Steam grant needs SteamManager.Initialized, like the unlock itself.
                    cc.playerShells += 50;
                    cc.Got_Distance_5km_Achiv = true;
                    cc.Save();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_DISTANCE_1", 100.0, success =>
                {
                    if (success)
                    {
                        // On Google the shells arrive only in a successful callback.
                        cc.playerShells += 50;
                        cc.Got_Distance_5km_Achiv = true;
                        cc.Save();
                    }
                });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("distance_1", 100f);
                // Amazon adds the shells right after the request.
                cc.playerShells += 50;
                cc.Got_Distance_5km_Achiv = true;
                cc.Save();
            }
        }
    }

    /// <summary>
    /// Unlocks distance_2 with no distance test inside this method.
    /// </summary>
    public void Distance_10km_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("distance_2");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_DISTANCE_2", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("distance_2", 100f);
            }
        }
    }

    /// <summary>
    /// Unlocks distance_3; the method checks only login and platform.
    /// </summary>
    public void Distance_20km_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("distance_3");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_DISTANCE_3", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("distance_3", 100f);
            }
        }
    }

    /// <summary>
    /// Unlocks distance_4 with the same shape and no reward.
    /// </summary>
    public void Distance_50km_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("distance_4");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_DISTANCE_4", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("distance_4", 100f);
            }
        }
    }

    /// <summary>
    /// Unlocks distance_5 with no reward attached.
    /// </summary>
    public void Distance_100km_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("distance_5");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_DISTANCE_5", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("distance_5", 100f);
            }
        }
    }

    /// <summary>
    /// Unlocks distance_6 with no reward attached.
    /// </summary>
    public void Distance_500km_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("distance_6");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_DISTANCE_6", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("distance_6", 100f);
            }
        }
    }

    /// <summary>
    /// Unlocks distance_7, the last of the distance series, with no reward attached.
    /// </summary>
    public void Distance_1000km_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("distance_7");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_DISTANCE_7", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("distance_7", 100f);
            }
        }
    }

    /// <summary>
    /// Two tiers on number_of_times_hit_small_bird, tested lowest first, unlike the other tiered
    /// methods: 25 unlocks small_birds_1, and 100 unlocks both. There is no bonus, so the order has
    /// no effect.
    /// </summary>
    public void Small_Bird_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.number_of_times_hit_small_bird >= 25)
            {
                if (cc.PC_VERSION)
                {
                    // STEAM
                    if (SteamManager.Initialized)
                    {
                        Steamworks.SteamUserStats.SetAchievement("small_birds_1");
                        Steamworks.SteamUserStats.StoreStats();
                    }
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_SMALL_BIRDS_1", 100.0, success => { });
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
                {
                    AGSAchievementsClient.UpdateAchievementProgress("small_birds_1", 100f);
                }
            }

            // At 100 or more hits, both this block and the 25 block report.
            if (cc.number_of_times_hit_small_bird >= 100)
            {
                if (cc.PC_VERSION)
                {
                    // STEAM
                    if (SteamManager.Initialized)
                    {
                        Steamworks.SteamUserStats.SetAchievement("small_birds_2");
                        Steamworks.SteamUserStats.StoreStats();
                    }
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_SMALL_BIRDS_2", 100.0, success => { });
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
                {
                    AGSAchievementsClient.UpdateAchievementProgress("small_birds_2", 100f);
                }
            }
        }
    }

    /// <summary>
    /// One-off unlock of the big_bird_1 IDs.
    /// </summary>
    public void Big_Bird_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("big_bird_1");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_BIG_BIRD_1", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("big_bird_1", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of the potato_head_1 IDs.
    /// </summary>
    public void Potato_Head_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("potato_head_1");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_POTATO_HEAD_1", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("potato_head_1", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of the banana_1 IDs.
    /// </summary>
    public void Banana_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("banana_1");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_BANANA_1", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("banana_1", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of the chainsaw_1 IDs.
    /// </summary>
    public void Chainsaw_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("chainsaw_1");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_CHAINSAW_1", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("chainsaw_1", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of the jeep_1 IDs.
    /// </summary>
    public void Jeep_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("jeep_1");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_JEEP_1", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("jeep_1", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of the ufo_1 IDs.
    /// </summary>
    public void UFO_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("ufo_1");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_UFO_1", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("ufo_1", 100f);
            }
        }
    }

    /// <summary>
    /// Unlocks time_played_1. Play time is not tested here; TotalPlayTime is not consulted.
    /// </summary>
    public void Time_Spent_in_Game_1_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("time_played_1");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_TIME_PLAYED_1", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("time_played_1", 100f);
            }
        }
    }

    /// <summary>
    /// Unlocks time_played_2 with no time test inside.
    /// </summary>
    public void Time_Spent_in_Game_2_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("time_played_2");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_TIME_PLAYED_2", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("time_played_2", 100f);
            }
        }
    }

    /// <summary>
    /// Unlocks time_played_3 with no time test inside.
    /// </summary>
    public void Time_Spent_in_Game_3_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("time_played_3");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_TIME_PLAYED_3", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("time_played_3", 100f);
            }
        }
    }

    /// <summary>
    /// Unlocks time_played_6. Only Steam and Google branches exist, so Amazon builds report nothing
    /// here.
    /// </summary>
    public void Time_Spent_in_Game_6_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("time_played_6");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_TIME_PLAYED_6", 100.0, success => { });
            }
        }
    }

    /// <summary>
    /// One-off unlock of the die_in_space IDs.
    /// </summary>
    public void Die_In_Space_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("die_in_space");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_DIE_IN_SPACE", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("die_in_space", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of the break_meteor IDs.
    /// </summary>
    public void Meteorite_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("break_meteor");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_BREAK_METEOR", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("break_meteor", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of the plane_bounce IDs.
    /// </summary>
    public void Aeroplane_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("plane_bounce");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_PLANE_BOUNCE", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("plane_bounce", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of the destroy_squasher IDs.
    /// </summary>
    public void Squasher_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("destroy_squasher");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_DESTROY_SQUASHER", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("destroy_squasher", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of the whale_1 IDs. The method tests no power value.
    /// </summary>
    public void Whale_100_Power_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("whale_1");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_WHALE_1", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("whale_1", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of the kogu_1 IDs.
    /// </summary>
    public void Kogu_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("kogu_1");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_KOGU_1", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("kogu_1", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of the destroy_tank IDs.
    /// </summary>
    public void Destroy_Tank_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("destroy_tank");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_DESTROY_TANK", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("destroy_tank", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of the black_baron_crash IDs.
    /// </summary>
    public void Black_Baron_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("black_baron_crash");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_BLACK_BARON_CRASH", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("black_baron_crash", 100f);
            }
        }
    }

    /// <summary>
    /// Character tiers on number_of_extra_unlocked_chars, highest first. The top tier depends on
    /// shop size: with numberOfCharactersInShop at 30 it needs 28 extras. The remaining tiers are
    /// fixed at 15, 5 and 1.
    /// </summary>
    public void Unlock_Some_Chars_Achiv()
    {
        if (cc.Logged_In)
        {
            // The top tier has Steam and Google branches only, so Amazon builds skip
            // unlocked_chars_4.
            if (cc.number_of_extra_unlocked_chars
                >= GameInfoController.control.numberOfCharactersInShop - 2)
            {
                if (cc.PC_VERSION)
                {
                    // STEAM
                    if (SteamManager.Initialized)
                    {
                        Steamworks.SteamUserStats.SetAchievement("unlocked_chars_4");
                        Steamworks.SteamUserStats.StoreStats();
                    }
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_UNLOCKED_CHARS_4", 100.0, success => { });
                }
            }

            // Fixed tier at 15 extras, reported on all three platforms.
            if (cc.number_of_extra_unlocked_chars >= 15)
            {
                if (cc.PC_VERSION)
                {
                    // STEAM
                    if (SteamManager.Initialized)
                    {
                        Steamworks.SteamUserStats.SetAchievement("unlocked_chars_3");
                        Steamworks.SteamUserStats.StoreStats();
                    }
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_UNLOCKED_CHARS_3", 100.0, success => { });
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
                {
                    AGSAchievementsClient.UpdateAchievementProgress("unlocked_chars_3", 100f);
                }
            }

            // Tier at 5 extras.
            if (cc.number_of_extra_unlocked_chars >= 5)
            {
                if (cc.PC_VERSION)
                {
                    // STEAM
                    if (SteamManager.Initialized)
                    {
                        Steamworks.SteamUserStats.SetAchievement("unlocked_chars_2");
                        Steamworks.SteamUserStats.StoreStats();
                    }
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_UNLOCKED_CHARS_2", 100.0, success => { });
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
                {
                    AGSAchievementsClient.UpdateAchievementProgress("unlocked_chars_2", 100f);
                }
            }

            // The first extra character unlocks the lowest tier.
            if (cc.number_of_extra_unlocked_chars >= 1)
            {
                if (cc.PC_VERSION)
                {
                    // STEAM
                    if (SteamManager.Initialized)
                    {
                        Steamworks.SteamUserStats.SetAchievement("unlocked_chars_1");
                        Steamworks.SteamUserStats.StoreStats();
                    }
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_UNLOCKED_CHARS_1", 100.0, success => { });
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
                {
                    AGSAchievementsClient.UpdateAchievementProgress("unlocked_chars_1", 100f);
                }
            }
        }
    }

    /// <summary>
    /// One-off unlock of the bow_1 IDs.
    /// </summary>
    public void Use_Bow_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("bow_1");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_BOW_1", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("bow_1", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of the arrow_boost IDs. The count of enemies on the arrow is not checked
    /// here.
    /// </summary>
    public void Three_Enemies_On_Arrow_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("arrow_boost");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_ARROW_BOOST", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("arrow_boost", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of the nice_shot IDs.
    /// </summary>
    public void Nice_Shot_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("nice_shot");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_NICE_SHOT", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("nice_shot", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of the perfect_cannon_shot IDs.
    /// </summary>
    public void Perfect_Cannon_Shot_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("perfect_cannon_shot");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_PERFECT_CANNON_SHOT", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("perfect_cannon_shot", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of use_nuke_1. It does not touch the nuke counters used by Upload_Score.
    /// </summary>
    public void Use_Nuke_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("use_nuke_1");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_USE_NUKE_1", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("use_nuke_1", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of the cannon_rescue IDs.
    /// </summary>
    public void Dark_Knign_Rescue_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("cannon_rescue");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_CANNON_RESCUE", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("cannon_rescue", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of buy_first_jetpack. RecheckSomeAchievements calls it again when
    /// boughtGoodies[0] is true.
    /// </summary>
    public void First_Jetpack_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("buy_first_jetpack");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_BUY_FIRST_JETPACK", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("buy_first_jetpack", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of the use_matches IDs.
    /// </summary>
    public void Use_Matches_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("use_matches");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_USE_MATCHES", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("use_matches", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of the hit_diamond IDs.
    /// </summary>
    public void Hit_Diamond_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("hit_diamond");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_HIT_DIAMOND", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("hit_diamond", 100f);
            }
        }
    }

    /// <summary>
    /// One-off unlock of the goliath_perfect_shot IDs.
    /// </summary>
    public void Use_Giant_Slingshot_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("goliath_perfect_shot");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_GOLIATH_PERFECT_SHOT", 100.0, success => { });
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                AGSAchievementsClient.UpdateAchievementProgress("goliath_perfect_shot", 100f);
            }
        }
    }

    /// <summary>
    /// Unlocks hit_red_baron on Steam and Google only; Amazon builds report nothing.
    /// </summary>
    public void Check_RedBaron_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("hit_red_baron");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_HIT_RED_BARON", 100.0, success => { });
            }
        }
    }

    /// <summary>
    /// Unlocks fireworks on Steam and Google only.
    /// </summary>
    public void Fireworks_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("fireworks");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_FIREWORKS", 100.0, success => { });
            }
        }
    }

    /// <summary>
    /// Unlocks hit_chopper_gorilla on Steam and Google only.
    /// </summary>
    public void Helicopter_Gorilla_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("hit_chopper_gorilla");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_HIT_CHOPPER_GORILLA", 100.0, success => { });
            }
        }
    }

    /// <summary>
    /// Reports only when prestigeActivated is set, which LoadFromString can restore from the first
    /// section of a cloud string. RecheckSomeAchievements calls this so that a stored prestige is
    /// reported again.
    /// </summary>
    public void Activate_Prestige_Achiv()
    {
        if (cc.Logged_In && GameInfoController.control.prestigeActivated)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("prestige_activated");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_PRESTIGE_ACTIVATED", 100.0, success => { });
            }
        }
    }

    /// <summary>
    /// Treats the shop as complete when five specific purchase flags are true: gun 16, cannon 11,
    /// and goodies 14, 15 and 3. The lists are indexed directly, so they must be long enough for
    /// those positions.
    /// </summary>
    public void Check_Bought_Everything_in_Shop_Achiv()
    {
        if (cc.Logged_In && GameInfoController.control.boughtGun[16]
            && GameInfoController.control.boughtCannon[11] &&
            GameInfoController.control.boughtGoodies[14] &&
            GameInfoController.control.boughtGoodies[15] &&
            GameInfoController.control.boughtGoodies[3])
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("buy_everything_in_shop");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_BUY_EVERYTHING_IN_SHOP", 100.0, success => { });
            }
        }
    }

    /// <summary>
    /// Unlocks launch_from_cannon_many_times once number_of_times_launched_from_cannon reaches 100.
    /// </summary>
    public void Check_1000_Launches_From_Cannon()
    {
        if (cc.Logged_In && GameInfoController.control.number_of_times_launched_from_cannon >= 100)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("launch_from_cannon_many_times");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_LAUNCH_FROM_CANNON_MANY_TIMES", 100.0, success => { });
            }
        }
    }

    /// <summary>
    /// Unlocks shoot_gun_many_times once number_of_bullets_shot reaches 1000.
    /// </summary>
    public void Check_Number_of_Bullets_Shot_Achiv()
    {
        if (cc.Logged_In && GameInfoController.control.number_of_bullets_shot >= 1000)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("shoot_gun_many_times");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_SHOOT_GUN_MANY_TIMES", 100.0, success => { });
            }
        }
    }

    /// <summary>
    /// Unlocks used_many_nukes once number_of_nukes_used reaches 50.
    /// </summary>
    public void Check_Number_of_Nukes_Used_Achiv()
    {
        if (cc.Logged_In && GameInfoController.control.number_of_nukes_used >= 50)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("used_many_nukes");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_USED_MANY_NUKES", 100.0, success => { });
            }
        }
    }

    /// <summary>
    /// One-off unlock of get_grabbed_by_monster, on Steam and Google only.
    /// </summary>
    public void Hit_Space_Grabber_Monster()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("get_grabbed_by_monster");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_GET_GRABBED_BY_MONSTER", 100.0, success => { });
            }
        }
    }

    /// <summary>
    /// Cash-spent tiers at 50,000,000 and 10,000,000, highest first. Spending 12,000,000 unlocks
    /// cash_spent_1 only; 60,000,000 unlocks both.
    /// </summary>
    public void Check_Total_Number_of_Cash_Spent()
    {
        if (cc.Logged_In)
        {
            // Compared against total_number_of_cash_spent, which LoadFromString restores from
            // field 15 of the achievement section.
            if (GameInfoController.control.total_number_of_cash_spent >= 50000000)
            {
                if (cc.PC_VERSION)
                {
                    // STEAM
                    if (SteamManager.Initialized)
                    {
                        Steamworks.SteamUserStats.SetAchievement("cash_spent_2");
                        Steamworks.SteamUserStats.StoreStats();
                    }
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_CASH_SPENT_2", 100.0, success => { });
                }
            }

            if (GameInfoController.control.total_number_of_cash_spent >= 10000000)
            {
                if (cc.PC_VERSION)
                {
                    // STEAM
                    if (SteamManager.Initialized)
                    {
                        Steamworks.SteamUserStats.SetAchievement("cash_spent_1");
                        Steamworks.SteamUserStats.StoreStats();
                    }
                }
                else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_CASH_SPENT_1", 100.0, success => { });
                }
            }
        }
    }

    /// <summary>
    /// Google Play only: at 50 watched ads, reports ACHIEVEMENT_ID_WATCHED_ADS. Steam and Amazon
    /// builds report nothing.
    /// </summary>
    public void Check_How_Many_Time_Watched_Ad_Achiv()
    {
        if (cc.Logged_In && GameInfoController.control.number_of_times_watched_ads >= 50)
            if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_WATCHED_ADS", 100.0, success => { });
            }
    }

    /// <summary>
    /// One-off unlock of hit_friendly_drone, on Steam and Google only.
    /// </summary>
    public void Hit_Circling_Alien_Ship_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("hit_friendly_drone");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_HIT_FRIENDLY_DRONE", 100.0, success => { });
            }
        }
    }

    /// <summary>
    /// One-off unlock of hit_barrel, on Steam and Google only.
    /// </summary>
    public void Hit_Barrel_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("hit_barrel");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_HIT_BARREL", 100.0, success => { });
            }
        }
    }

    /// <summary>
    /// One-off unlock of hit_snowman, on Steam and Google only.
    /// </summary>
    public void Hit_Snowman_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("hit_snowman");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_HIT_SNOWMAN", 100.0, success => { });
            }
        }
    }

    /// <summary>
    /// One-off unlock of get_inside_big_robot, on Steam and Google only.
    /// </summary>
    public void Hit_Giant_Robot_Achiv()
    {
        if (cc.Logged_In)
        {
            if (cc.PC_VERSION)
            {
                // STEAM
                if (SteamManager.Initialized)
                {
                    Steamworks.SteamUserStats.SetAchievement("get_inside_big_robot");
                    Steamworks.SteamUserStats.StoreStats();
                }
            }
            else if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_GET_INSIDE_BIG_ROBOT", 100.0, success => { });
            }
        }
    }


    // CLOUD
    public void LoadCloud(string filename)
    {
        // Reads and applies a named snapshot. Clearing isSaving sends the open result to the load
        // branch of SavedGameOpened. ReadCacheOrNetwork accepts a cached copy, and conflicting
        // versions resolve to the one with the longest recorded play time.
        isSaving = false;
        ((PlayGamesPlatform) Social.Active).SavedGame.OpenWithAutomaticConflictResolution(
            filename, global::GooglePlayGames.BasicApi.DataSource.ReadCacheOrNetwork,
            ConflictResolutionStrategy.UseLongestPlaytime,
            SavedGameOpened);
    }

    /// <summary>
    /// Saves locally and, when Play Games is authenticated, writes the next rotating cloud slot.
    /// While the precheck flag is set, neither the local nor the cloud save happens here.
    /// </summary>
    public void SaveCloud()
    {
        if (!cc.was_called_of_clear_info_so_need_to_precheck_cloud_once)
        {
            // Authentication is checked on Social.localUser, not cc.Logged_In, so a Logged_In
            // player without a Play Games session gets only the local save.
            if (Social.localUser.authenticated)
            {
                // Set before the asynchronous open so that SavedGameOpened writes rather than
                // loads.
                isSaving = true;
                // The local save runs first, so local storage is current even when the cloud write
                // later fails.
                cc.Save();
                // Rotates through six names: 5 becomes 6, which wraps to 0. Starting from 0,
                // successive saves use slots 1, 2, 3, 4, 5, 0, 1, so the seventh write reuses the
                // first one's slot. GetSaveString reads the number after this increment, so slot N
                // records N.
                last_save_file_name_number++;

                if (last_save_file_name_number > 5)
                    last_save_file_name_number = 0;

                ((PlayGamesPlatform) Social.Active).SavedGame.OpenWithAutomaticConflictResolution(
                    "sttt_cloud_save_" + last_save_file_name_number,
                    global::GooglePlayGames.BasicApi.DataSource.ReadCacheOrNetwork,
                    ConflictResolutionStrategy.UseLongestPlaytime,
                    SavedGameOpened);
            }
            else
            {
                // Without a Play Games session, only the local save runs.
                cc.Save();
            }
        }
    }

    /// <summary>
    /// Completion handler for both save and load opens. A failed open does nothing in either mode,
    /// so on a load the waiting screen below never appears.
    /// </summary>
    public void SavedGameOpened(SavedGameRequestStatus status, ISavedGameMetadata game)
    {
        if (status == SavedGameRequestStatus.Success)
        {
            // isSaving is read at completion time, so it reflects the latest SaveCloud or
            // LoadCloud call.
            if (isSaving)
            {
                // Checked again at completion time; if the flag is set now, nothing is written to
                // this slot.
                if (!cc.was_called_of_clear_info_so_need_to_precheck_cloud_once)
                {
                    // Builds the snapshot description from total_grinding_time / 60 and
                    // total_grinding_time % 60 formatted as two digits. For an integer count, 125
                    // gives "2:05" and 59 gives "0:59".
                    var hrsMins = $"{GameInfoController.control.total_grinding_time / 60}" + ":" +
                                  $"{GameInfoController.control.total_grinding_time % 60:00}";

                    // The snapshot body is the ASCII bytes of the delimited save string.
                    // SavedGameLoaded and SavedGamePreLoaded decode with ASCII too, so both sides
                    // must keep the same encoding.
                    var data = Encoding.ASCII.GetBytes(GetSaveString());

                    // The recorded played time is total_grinding_time taken as seconds.
                    // UseLongestPlaytime compares this value, so in a conflict the version with
                    // more grinding time wins.
                    var ts = TimeSpan.FromSeconds(cc.total_grinding_time);

                    // Commit the modified saved game to the backend.
                    var builder = new SavedGameMetadataUpdate.Builder();
                    // Metadata and data are committed together in one update. SavedGameWritten
                    // only logs the outcome.
                    var updatedMetadata = builder
                            .WithUpdatedPlayedTime(ts)
                            .WithUpdatedDescription("Playtime: " + hrsMins)
                            .Build();

                    ((PlayGamesPlatform) Social.Active).SavedGame.CommitUpdate(game, updatedMetadata, data,
                        SavedGameWritten);
                }
            }
            else
            {
                // Load branch: while the read is pending, the game waits with the loading circle
                // on, the settings button disabled, the camera blurred, and the gun and goodie HUD
                // containers hidden.
                cc.GUIScriptRef.loading_circle.gameObject.SetActive(true);
                // Disabling the Button component blocks taps while the object stays visible.
                GameInfoController.control.settings_button_ref.GetComponent<Button>().enabled = false;
                GameInfoController.control.cameramain.GetComponent<Blur>().enabled =
                    true;
                // Deactivates a grandparent of the gun image, so everything in that container
                // disappears with it.
                cc.GUIScriptRef.gunImageHolder.transform.parent.parent.gameObject.SetActive(
                    false);
                cc.GUIScriptRef.goodieIcon1.transform.parent.parent.parent.gameObject
                        .SetActive(false);

                // The player unit loses control, shooting and ground collision. The read
                // completion schedules Delay_Restart on success and on failure alike.
                cc.unitScriptRef.allowedToControl = false;
                cc.unitScriptRef.allowedToShootWithGun = false;
                cc.unitScriptRef.allowedToCollideGround = false;
                ((PlayGamesPlatform) Social.Active).SavedGame.ReadBinaryData(game, SavedGameLoaded);

                // Guarded against a missing unit script. A kinematic rigidbody is no longer moved
                // by physics while the read is pending.
                if (GameInfoController.control.unitScriptRef != null)
                    GameInfoController.control.unitScriptRef.rb.isKinematic = true;
                // The settings panel is closed, because the load started from there.
                GameInfoController.control.GUIScriptRef.settingsScript.gameObject
                        .SetActive(false);
                // Unpauses to the configured game speed. Delay_Restart waits in scaled time and
                // would never finish while Time.timeScale is 0.
                Time.timeScale = cc.gameTimeScale;
                GameInfoController.control.isPaused = false;
                GameInfoController.control.GUIScriptRef.settingsScript.gameObject
                        .SetActive(false);
                // Click sound for closing settings, played here because the panel is closed in
                // code rather than by the button.
                AudioController.control.clickMenuSound();
                // Shows the settings button object again, even though its Button component was
                // disabled earlier in this branch.
                GameInfoController.control.GameLevelControllerScriptRef.settingsBTNRef
                        .gameObject.SetActive(true);
                // If the game-over window was open when settings were opened, its local y is reset
                // to 0, keeping x, before the window object is deactivated.
                if (GameInfoController.control.GUIScriptRef
                    .wasGameOverWindowOnWhenClickedSetting)
                    GameInfoController.control.gameOverScriptRef.gameObject.transform
                            .localPosition =
                        new Vector2(
                            GameInfoController.control.gameOverScriptRef.gameObject.transform
                                .localPosition.x, 0f);

                // The game-over window is turned off whatever its position, so nothing on it can
                // be tapped during the load.
                cc.gameOverScriptRef.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// On success the bytes are decoded and applied. On failure the loading circle is hidden and
    /// the delayed restart still runs.
    /// </summary>
    public void SavedGameLoaded(SavedGameRequestStatus status, byte[] data)
    {
        if (status == SavedGameRequestStatus.Success)
        {
            // Handle processing the byte array data
            LoadFromString(Encoding.ASCII.GetString(data));
        }
        else
        {
            cc.GUIScriptRef.loading_circle.gameObject.SetActive(false);
            // The restart after a failed read leaves the current progress untouched.
            StartCoroutine(Delay_Restart());
        }
    }

    /// <summary>
    /// Only logs the commit status; a failed write is not retried.
    /// </summary>
    public void SavedGameWritten(SavedGameRequestStatus status, ISavedGameMetadata game)
    {
        Debug.Log(status);
    }

    /// <summary>
    /// Serializes the saved fields into 14 sections, each ending in '|' with '%' between fields.
    /// The order and field counts must match the fixed indices LoadFromString reads. While the
    /// precheck flag is set, the method returns an empty string, which LoadFromString ignores.
    /// </summary>
    private string GetSaveString()
    {
        var stringToSave = string.Empty;
        if (!cc.was_called_of_clear_info_so_need_to_precheck_cloud_once)
        {
            // Resetting LastSave first makes TotalPlayTime equal PlaytimeSinceSave in the first
            // field.
            LastSave = Time.time;
            // Section 0 holds play time, current slot number and prestige flag. Booleans are
            // written as "True" or "False", which bool.Parse and Convert.ToBoolean accept when
            // read back.
            stringToSave += TotalPlayTime.ToString() + '%' + last_save_file_name_number + '%' +
                            cc.prestigeActivated + '|';
            // Section 1 holds total_grinding_time, the one value PreLoadFromString uses to compare
            // cloud and local progress.
            stringToSave += cc.total_grinding_time.ToString() + '|';
            // Section 2 holds the all-time best distance, then the daily best.
            stringToSave += cc.distanceRecord.ToString() + '%' + cc.distanceRecord_daily + '|';
            // Section 3 stores the literal "default" and the language flag. LoadFromString applies
            // neither value.
            stringToSave += "default" + '%' + cc.hasPickedDifferentLanguage + '|';
            // Section 4: gold, then shells.
            stringToSave += cc.playerGold.ToString() + '%' + cc.playerShells + '|';
            // Section 5: selected unit, scroller position, random-selection flag, then 51 purchase
            // flags for indices 0 to 50, so 54 fields in all. boughtCharacter must hold at least
            // 51 entries.
            stringToSave += cc.unitSelected.ToString() + '%' + cc.characterScrollerXpos +
                            '%' + cc.select_random_unit_enabled + '%' +
                            cc.boughtCharacter[0] + '%' +
                            cc.boughtCharacter[1] + '%' + cc.boughtCharacter[2] +
                            '%' + cc.boughtCharacter[3] + '%' + cc.boughtCharacter[4] +
                            '%' + cc.boughtCharacter[5] + '%' + cc.boughtCharacter[6] +
                            '%' + cc.boughtCharacter[7] + '%' + cc.boughtCharacter[8] +
                            '%' + cc.boughtCharacter[9] + '%' + cc.boughtCharacter[10] +
                            '%' + cc.boughtCharacter[11] + '%' + cc.boughtCharacter[12] +
                            '%' + cc.boughtCharacter[13] + '%' + cc.boughtCharacter[14] +
                            '%' + cc.boughtCharacter[15] + '%' + cc.boughtCharacter[16] +
                            '%' + cc.boughtCharacter[17] + '%' + cc.boughtCharacter[18] +
                            '%' + cc.boughtCharacter[19] + '%' + cc.boughtCharacter[20] +
                            '%' + cc.boughtCharacter[21] + '%' + cc.boughtCharacter[22] +
                            '%' + cc.boughtCharacter[23] + '%' + cc.boughtCharacter[24] +
                            '%' + cc.boughtCharacter[25] + '%' + cc.boughtCharacter[26] +
                            '%' + cc.boughtCharacter[27] + '%' + cc.boughtCharacter[28] +
                            '%' + cc.boughtCharacter[29] + '%' + cc.boughtCharacter[30] +
                            '%' + cc.boughtCharacter[31] + '%' + cc.boughtCharacter[32] +
                            '%' + cc.boughtCharacter[33] + '%' + cc.boughtCharacter[34] +
                            '%' + cc.boughtCharacter[35] + '%' + cc.boughtCharacter[36] +
                            '%' + cc.boughtCharacter[37] + '%' + cc.boughtCharacter[38] +
                            '%' + cc.boughtCharacter[39] + '%' + cc.boughtCharacter[40] +
                            '%' + cc.boughtCharacter[41] + '%' + cc.boughtCharacter[42] +
                            '%' + cc.boughtCharacter[43] + '%' + cc.boughtCharacter[44] +
                            '%' + cc.boughtCharacter[45] + '%' + cc.boughtCharacter[46] +
                            '%' + cc.boughtCharacter[47] + '%' + cc.boughtCharacter[48] +
                            '%' + cc.boughtCharacter[49] + '%' +
                            cc.boughtCharacter[50] + '|';
            // Section 6: 18 counters and flags, in the order LoadFromString assigns them by index
            // 0 to 17. Adding a field means appending it at the end and adding a guarded read at
            // the next index.
            stringToSave += cc.Auto_Sign_In.ToString() + '%' + cc.number_of_times_hit_goomba + '%' +
                            cc.number_of_times_hit_small_bird + '%' +
                            cc.number_of_times_hit_bombs + '%' +
                            cc.number_of_times_got_on_fire + '%' +
                            cc.number_of_times_hit_ground_spikes + '%' +
                            cc.goomba_bonus_bounce + '%' +
                            cc.bombs_bonus_bounce + '%' +
                            cc.reached_space_achiv + '%' +
                            cc.number_of_extra_unlocked_chars + '%' +
                            cc.Got_Distance_5km_Achiv + '%' +
                            cc.number_of_times_hit_spikes + "%" +
                            cc.number_of_times_launched_from_cannon + "%" +
                            cc.number_of_bullets_shot + "%" +
                            cc.number_of_nukes_used + "%" +
                            cc.total_number_of_cash_spent + "%" +
                            cc.number_of_times_watched_ads + "%" +
                            cc.reached_deep_space + "|";
            // Section 7: gun selection, scroller position, then 17 purchase flags, 19 fields.
            stringToSave += cc.selectedGun.ToString() + '%' + cc.gunScrollerXpos + '%' +
                            cc.boughtGun[0] + '%'
                            + cc.boughtGun[1] + '%' + cc.boughtGun[2] + '%' +
                            cc.boughtGun[3] + '%'
                            + cc.boughtGun[4] + '%' + cc.boughtGun[5] + '%' +
                            cc.boughtGun[6] + '%'
                            + cc.boughtGun[7] + '%' + cc.boughtGun[8] + '%' +
                            cc.boughtGun[9] + '%'
                            + cc.boughtGun[10] + '%' + cc.boughtGun[11] + '%' +
                            cc.boughtGun[12] + '%'
                            + cc.boughtGun[13] + '%' + cc.boughtGun[14] + '%' +
                            cc.boughtGun[15] + '%'
                            + cc.boughtGun[16] + '|';
            // Section 8: cannon selection, scroller position, then 12 purchase flags, 14 fields.
            stringToSave += cc.cannonSelected.ToString() + '%' + cc.cannonScrollerXpos + '%' +
                            cc.boughtCannon[0] + '%' +
                            cc.boughtCannon[1] + '%' + cc.boughtCannon[2] + '%' +
                            cc.boughtCannon[3] + '%' +
                            cc.boughtCannon[4] + '%' + cc.boughtCannon[5] + '%' +
                            cc.boughtCannon[6] + '%' +
                            cc.boughtCannon[7] + '%' + cc.boughtCannon[8] + '%' +
                            cc.boughtCannon[9] + '%' +
                            cc.boughtCannon[10] + '%' + cc.boughtCannon[11] + '|';
            // Section 9: scroller position, four goodie slot selections, nukes owned, a counter,
            // then 16 purchase flags, 23 fields.
            stringToSave += cc.goodiesScrollerXpos.ToString() + '%' + cc.goodie1BTNSelected +
                            '%' + cc.goodie2BTNSelected + '%' +
                            cc.goodie3BTNSelected + '%' + cc.goodie4BTNSelected + '%' +
                            cc.number_of_nukes_owned + '%' +
                            cc.number_of_times_showed_star_on_gameover_screen_tnx_to_nuke +
                            '%' + cc.boughtGoodies[0] + '%' +
                            cc.boughtGoodies[1] + '%' + cc.boughtGoodies[2] + '%' +
                            cc.boughtGoodies[3] + '%' +
                            cc.boughtGoodies[4] + '%' + cc.boughtGoodies[5] + '%' +
                            cc.boughtGoodies[6] + '%' +
                            cc.boughtGoodies[7] + '%' + cc.boughtGoodies[8] + '%' +
                            cc.boughtGoodies[9] + '%' +
                            cc.boughtGoodies[10] + '%' + cc.boughtGoodies[11] + '%' +
                            cc.boughtGoodies[12] + '%' +
                            cc.boughtGoodies[13] + '%' + cc.boughtGoodies[14] + '%' +
                            cc.boughtGoodies[15] + '|';
            // Section 10: music and mute flags.
            stringToSave +=
                    cc.music_activated.ToString() + '%' + cc.all_sounds_muted +
                    '|'; //new v1151
            // Section 11: six flags, two counters and two more flags for tutorial and prompt
            // state, ten fields.
            stringToSave += cc.shop_explained_goodies_player_clicked_ok.ToString() + '%' +
                            cc.char_shop_explained_player_clicked_ok + '%' +
                            cc.bow_arrow_explained_player_clicked_ok + '%' +
                            cc.youve_collected_100_shells_explained + '%' +
                            cc.first_shoot_explained + '%' +
                            cc.has_said_to_get_your_free_cash_booster + '%' +
                            cc.how_many_times_has_asked_to_review_game + '%' +
                            cc.how_many_times_has_gives_a_25_shells_present + '%' +
                            cc.showed_thanks_for_activating_prestige_msg + '%' +
                            cc.has_showed_deep_space_glide_tutorial + "|";
            // Section 12: eight cash-booster fields, mixing flags, float times and percentages,
            // and integer totals.
            stringToSave += cc.bought_cashbooster_waiting_to_start_counter.ToString() + '%' +
                            cc.bought_cashbooster_which_one_time + '%' +
                            cc.bought_cashbooster_which_one_percentage +
                            '%' + cc.cash_booster_has_been_activated + '%' +
                            cc.cash_booster_remaining_time + '%' +
                            cc.total_cash_booster_profit + '%' +
                            cc.has_1_free_cash_boost + '%' +
                            cc.num_specialoffer_has_been_showed_in_this_game + "|";
            // Section 13. Because every section ends with '|', Split('|') on the result gives 15
            // parts, the last one empty.
            stringToSave += cc.remember_current_date + "|";
        }

        // The string is not cached; each call rebuilds it from the current fields.
        return stringToSave;
    }

    /// <summary>
    /// Applies a string in GetSaveString's layout to cc, saves it locally and schedules a restart.
    /// Sections are read by fixed index, so a string with fewer than 14 sections throws before
    /// anything is saved. Within a section, later fields are guarded by Length checks, so shorter
    /// strings load and leave the missing values as they were. A malformed number makes Parse throw
    /// with part of the data already applied.
    /// </summary>
    private void LoadFromString(string savedData)
    {
        // An empty string, such as GetSaveString returns while the precheck flag is set, is
        // ignored: no save and no restart.
        if (savedData == string.Empty) return;

        // New split for each variable category
        var splitString = savedData.Split('|');

        // Time for calculations
        var vars1 = splitString[0].Split('%');
        // The parse calls throw on text they cannot read. This first field is required.
        PlaytimeSinceSave = float.Parse(vars1[0]);
        // Slot number and prestige flag are read only when the section has them, so a section
        // holding only play time still loads.
        if (vars1.Length > 1)
            last_save_file_name_number = int.Parse(vars1[1]);
        if (vars1.Length > 2)
            cc.prestigeActivated = bool.Parse(vars1[2]);

        // Total Grinding Time
        var vars2 = splitString[1].Split('%');
        // Section 1 is required and holds total_grinding_time.
        cc.total_grinding_time = int.Parse(vars2[0]);

        // Distance
        var vars3 = splitString[2].Split('%');
        // Both distance fields are required; a section with only one throws on the daily value.
        cc.distanceRecord = float.Parse(vars3[0]);
        cc.distanceRecord_daily = float.Parse(vars3[1]);

        // default language
        var vars4 = splitString[3].Split('%');
        cc.hasPickedDifferentLanguage = false; // This mean it will always activiate if you log in to a cloud save!!!

        // Money
        var vars5 = splitString[4].Split('%');
        // Gold and shells are both required.
        cc.playerGold = int.Parse(vars5[0]);
        cc.playerShells = int.Parse(vars5[1]);

        // Characters index
        var vars6 = splitString[5].Split('%');
        // The selected unit, scroller position and random flag occupy the first three fields of
        // section 5.
        cc.unitSelected = int.Parse(vars6[0]);

        // Character Scroll position
        cc.characterScrollerXpos = float.Parse(vars6[1]);

        // Convert.ToBoolean on a string accepts "True" or "False" in any case and throws on other
        // text.
        cc.select_random_unit_enabled = Convert.ToBoolean(vars6[2]);

        // Bought Characters
        cc.boughtCharacter[0] = Convert.ToBoolean(vars6[3]);
        // Field index is character index plus 3. Characters 0 to 19 are required, so section 5
        // needs at least 23 fields.
        cc.boughtCharacter[1] = Convert.ToBoolean(vars6[4]);
        cc.boughtCharacter[2] = Convert.ToBoolean(vars6[5]);
        cc.boughtCharacter[3] = Convert.ToBoolean(vars6[6]);
        cc.boughtCharacter[4] = Convert.ToBoolean(vars6[7]);
        cc.boughtCharacter[5] = Convert.ToBoolean(vars6[8]);
        cc.boughtCharacter[6] = Convert.ToBoolean(vars6[9]);
        cc.boughtCharacter[7] = Convert.ToBoolean(vars6[10]);
        cc.boughtCharacter[8] = Convert.ToBoolean(vars6[11]);
        cc.boughtCharacter[9] = Convert.ToBoolean(vars6[12]);
        cc.boughtCharacter[10] = Convert.ToBoolean(vars6[13]);
        cc.boughtCharacter[11] = Convert.ToBoolean(vars6[14]);
        cc.boughtCharacter[12] = Convert.ToBoolean(vars6[15]);
        cc.boughtCharacter[13] = Convert.ToBoolean(vars6[16]);
        cc.boughtCharacter[14] = Convert.ToBoolean(vars6[17]);
        cc.boughtCharacter[15] = Convert.ToBoolean(vars6[18]);
        cc.boughtCharacter[16] = Convert.ToBoolean(vars6[19]);
        cc.boughtCharacter[17] = Convert.ToBoolean(vars6[20]);
        cc.boughtCharacter[18] = Convert.ToBoolean(vars6[21]);
        cc.boughtCharacter[19] = Convert.ToBoolean(vars6[22]);

        // Must be done in a special way due to possible old saved data where this dont exist
        if (vars6.Length > 23)
            cc.boughtCharacter[20] = Convert.ToBoolean(vars6[23]);
        // From here on each character is read only when the section is long enough, keeping
        // shorter strings loadable.
        if (vars6.Length > 24)
            cc.boughtCharacter[21] = Convert.ToBoolean(vars6[24]);
        if (vars6.Length > 25)
            cc.boughtCharacter[22] = Convert.ToBoolean(vars6[25]);
        if (vars6.Length > 26)
            cc.boughtCharacter[23] = Convert.ToBoolean(vars6[26]);
        if (vars6.Length > 27)
            cc.boughtCharacter[24] = Convert.ToBoolean(vars6[27]);
        if (vars6.Length > 28)
            cc.boughtCharacter[25] = Convert.ToBoolean(vars6[28]);
        // From character 26 on, boughtCharacter.Count is also checked before the assignment, so
        // entries beyond the list's size in the string are skipped.
        if (vars6.Length > 29)
            if (cc.boughtCharacter.Count >= 26)
                cc.boughtCharacter[26] = Convert.ToBoolean(vars6[29]);
        if (vars6.Length > 30)
            if (cc.boughtCharacter.Count >= 27)
                cc.boughtCharacter[27] = Convert.ToBoolean(vars6[30]);
        if (vars6.Length > 31)
            if (cc.boughtCharacter.Count >= 28)
                cc.boughtCharacter[28] = Convert.ToBoolean(vars6[31]);
        if (vars6.Length > 32)
            if (cc.boughtCharacter.Count >= 29)
                cc.boughtCharacter[29] = Convert.ToBoolean(vars6[32]);
        if (vars6.Length > 33)
            if (cc.boughtCharacter.Count >= 30)
                cc.boughtCharacter[30] = Convert.ToBoolean(vars6[33]);
        if (vars6.Length > 34)
            if (cc.boughtCharacter.Count >= 31)
                cc.boughtCharacter[31] = Convert.ToBoolean(vars6[34]);
        if (vars6.Length > 35)
            if (cc.boughtCharacter.Count >= 32)
                cc.boughtCharacter[32] = Convert.ToBoolean(vars6[35]);
        if (vars6.Length > 36)
            if (cc.boughtCharacter.Count >= 33)
                cc.boughtCharacter[33] = Convert.ToBoolean(vars6[36]);
        if (vars6.Length > 37)
            if (cc.boughtCharacter.Count >= 34)
                cc.boughtCharacter[34] = Convert.ToBoolean(vars6[37]);
        if (vars6.Length > 38)
            if (cc.boughtCharacter.Count >= 35)
                cc.boughtCharacter[35] = Convert.ToBoolean(vars6[38]);
        if (vars6.Length > 39)
            if (cc.boughtCharacter.Count >= 36)
                cc.boughtCharacter[36] = Convert.ToBoolean(vars6[39]);
        if (vars6.Length > 40)
            if (cc.boughtCharacter.Count >= 37)
                cc.boughtCharacter[37] = Convert.ToBoolean(vars6[40]);
        if (vars6.Length > 41)
            if (cc.boughtCharacter.Count >= 38)
                cc.boughtCharacter[38] = Convert.ToBoolean(vars6[41]);
        if (vars6.Length > 42)
            if (cc.boughtCharacter.Count >= 39)
                cc.boughtCharacter[39] = Convert.ToBoolean(vars6[42]);
        if (vars6.Length > 43)
            if (cc.boughtCharacter.Count >= 40)
                cc.boughtCharacter[40] = Convert.ToBoolean(vars6[43]);
        if (vars6.Length > 44)
            if (cc.boughtCharacter.Count >= 41)
                cc.boughtCharacter[41] = Convert.ToBoolean(vars6[44]);
        if (vars6.Length > 45)
            if (cc.boughtCharacter.Count >= 42)
                cc.boughtCharacter[42] = Convert.ToBoolean(vars6[45]);
        if (vars6.Length > 46)
            if (cc.boughtCharacter.Count >= 43)
                cc.boughtCharacter[43] = Convert.ToBoolean(vars6[46]);
        if (vars6.Length > 47)
            if (cc.boughtCharacter.Count >= 44)
                cc.boughtCharacter[44] = Convert.ToBoolean(vars6[47]);
        if (vars6.Length > 48)
            if (cc.boughtCharacter.Count >= 46)
                cc.boughtCharacter[45] = Convert.ToBoolean(vars6[48]);
        if (vars6.Length > 49)
            if (cc.boughtCharacter.Count >= 45)
                cc.boughtCharacter[46] = Convert.ToBoolean(vars6[49]);
        if (vars6.Length > 50)
            if (cc.boughtCharacter.Count >= 47)
                cc.boughtCharacter[47] = Convert.ToBoolean(vars6[50]);
        if (vars6.Length > 51)
            if (cc.boughtCharacter.Count >= 48)
                cc.boughtCharacter[48] = Convert.ToBoolean(vars6[51]);
        if (vars6.Length > 52)
            if (cc.boughtCharacter.Count >= 49)
                cc.boughtCharacter[49] = Convert.ToBoolean(vars6[52]);
        if (vars6.Length > 53)
            if (cc.boughtCharacter.Count >= 50)
                cc.boughtCharacter[50] = Convert.ToBoolean(vars6[53]);

        // Achivs
        var vars7 = splitString[6].Split('%');
        // Every field in section 6 is guarded, so a shorter achievement section keeps the current
        // values for the missing counters.
        if (vars7.Length > 0)
            cc.Auto_Sign_In = Convert.ToBoolean(vars7[0]);
        if (vars7.Length > 1)
            cc.number_of_times_hit_goomba = int.Parse(vars7[1]);
        if (vars7.Length > 2)
            cc.number_of_times_hit_small_bird = int.Parse(vars7[2]);
        if (vars7.Length > 3)
            cc.number_of_times_hit_bombs = int.Parse(vars7[3]);
        if (vars7.Length > 4)
            cc.number_of_times_got_on_fire = int.Parse(vars7[4]);
        if (vars7.Length > 5)
            cc.number_of_times_hit_ground_spikes = int.Parse(vars7[5]);
        // The bounce bonuses are floats here, read in the culture-dependent way float.Parse uses.
        if (vars7.Length > 6)
            cc.goomba_bonus_bounce = float.Parse(vars7[6]);
        if (vars7.Length > 7)
            cc.bombs_bonus_bounce = float.Parse(vars7[7]);
        if (vars7.Length > 8)
            cc.reached_space_achiv = Convert.ToBoolean(vars7[8]);
        if (vars7.Length > 9)
            cc.number_of_extra_unlocked_chars = int.Parse(vars7[9]);
        // Restores Got_Distance_5km_Achiv, which Distance_5km_Achiv sets.
        if (vars7.Length > 10)
            cc.Got_Distance_5km_Achiv = Convert.ToBoolean(vars7[10]);
        if (vars7.Length > 11)
            cc.number_of_times_hit_spikes = int.Parse(vars7[11]);
        if (vars7.Length > 12)
            cc.number_of_times_launched_from_cannon = int.Parse(vars7[12]);
        if (vars7.Length > 13)
            cc.number_of_bullets_shot = int.Parse(vars7[13]);
        if (vars7.Length > 14)
            cc.number_of_nukes_used = int.Parse(vars7[14]);
        // total_number_of_cash_spent drives the cash-spent tiers after a reload.
        if (vars7.Length > 15)
            cc.total_number_of_cash_spent = int.Parse(vars7[15]);
        if (vars7.Length > 16)
            cc.number_of_times_watched_ads = int.Parse(vars7[16]);
        if (vars7.Length > 17)
            cc.reached_deep_space = Convert.ToBoolean(vars7[17]);

        // Guns
        var vars8 = splitString[7].Split('%');
        // Gun selection and scroll position are required. Purchase flags are guarded by both field
        // count and list count.
        cc.selectedGun = int.Parse(vars8[0]);
        cc.gunScrollerXpos = float.Parse(vars8[1]);

        if (vars8.Length > 2 && cc.boughtGun.Count >= 0)
            cc.boughtGun[0] = Convert.ToBoolean(vars8[2]);
        if (vars8.Length > 3 && cc.boughtGun.Count >= 1)
            cc.boughtGun[1] = Convert.ToBoolean(vars8[3]);
        if (vars8.Length > 4 && cc.boughtGun.Count >= 2)
            cc.boughtGun[2] = Convert.ToBoolean(vars8[4]);
        if (vars8.Length > 5 && cc.boughtGun.Count >= 3)
            cc.boughtGun[3] = Convert.ToBoolean(vars8[5]);
        if (vars8.Length > 6 && cc.boughtGun.Count >= 4)
            cc.boughtGun[4] = Convert.ToBoolean(vars8[6]);
        if (vars8.Length > 7 && cc.boughtGun.Count >= 5)
            cc.boughtGun[5] = Convert.ToBoolean(vars8[7]);
        if (vars8.Length > 8 && cc.boughtGun.Count >= 6)
            cc.boughtGun[6] = Convert.ToBoolean(vars8[8]);
        if (vars8.Length > 9 && cc.boughtGun.Count >= 7)
            cc.boughtGun[7] = Convert.ToBoolean(vars8[9]);
        if (vars8.Length > 10 && cc.boughtGun.Count >= 8)
            cc.boughtGun[8] = Convert.ToBoolean(vars8[10]);
        if (vars8.Length > 11 && cc.boughtGun.Count >= 9)
            cc.boughtGun[9] = Convert.ToBoolean(vars8[11]);
        if (vars8.Length > 12 && cc.boughtGun.Count >= 10)
            cc.boughtGun[10] = Convert.ToBoolean(vars8[12]);
        if (vars8.Length > 13 && cc.boughtGun.Count >= 11)
            cc.boughtGun[11] = Convert.ToBoolean(vars8[13]);
        if (vars8.Length > 14 && cc.boughtGun.Count >= 12)
            cc.boughtGun[12] = Convert.ToBoolean(vars8[14]);
        if (vars8.Length > 15 && cc.boughtGun.Count >= 13)
            cc.boughtGun[13] = Convert.ToBoolean(vars8[15]);
        if (vars8.Length > 16 && cc.boughtGun.Count >= 14)
            cc.boughtGun[14] = Convert.ToBoolean(vars8[16]);
        if (vars8.Length > 17 && cc.boughtGun.Count >= 15)
            cc.boughtGun[15] = Convert.ToBoolean(vars8[17]);
        if (vars8.Length > 18 && cc.boughtGun.Count >= 16)
            cc.boughtGun[16] = Convert.ToBoolean(vars8[18]);

        // Cannons
        var vars9 = splitString[8].Split('%');
        // Every cannon field is guarded, including the selection, so an empty section leaves the
        // cannon state unchanged.
        if (vars9.Length > 0)
            cc.cannonSelected = int.Parse(vars9[0]);
        if (vars9.Length > 1)
            cc.cannonScrollerXpos = float.Parse(vars9[1]);
        if (vars9.Length > 2)
            cc.boughtCannon[0] = Convert.ToBoolean(vars9[2]);
        if (vars9.Length > 3)
            cc.boughtCannon[1] = Convert.ToBoolean(vars9[3]);
        if (vars9.Length > 4)
            cc.boughtCannon[2] = Convert.ToBoolean(vars9[4]);
        if (vars9.Length > 5)
            cc.boughtCannon[3] = Convert.ToBoolean(vars9[5]);
        if (vars9.Length > 6)
            cc.boughtCannon[4] = Convert.ToBoolean(vars9[6]);
        if (vars9.Length > 7)
            cc.boughtCannon[5] = Convert.ToBoolean(vars9[7]);
        if (vars9.Length > 8)
            cc.boughtCannon[6] = Convert.ToBoolean(vars9[8]);
        if (vars9.Length > 9)
            cc.boughtCannon[7] = Convert.ToBoolean(vars9[9]);
        if (vars9.Length > 10)
            cc.boughtCannon[8] = Convert.ToBoolean(vars9[10]);
        // Cannons 9 to 11 also check boughtCannon.Count before the assignment.
        if (vars9.Length > 11)
            if (cc.boughtCannon.Count >= 9)
                cc.boughtCannon[9] = Convert.ToBoolean(vars9[11]);
        if (vars9.Length > 12)
            if (cc.boughtCannon.Count >= 10)
                cc.boughtCannon[10] = Convert.ToBoolean(vars9[12]);
        if (vars9.Length > 13)
            if (cc.boughtCannon.Count >= 11)
                cc.boughtCannon[11] = Convert.ToBoolean(vars9[13]);

        // Goodies
        var vars10 = splitString[9].Split('%');
        // The first seven goodie fields are required. The 16 purchase flags that follow are
        // guarded by field count only.
        cc.goodiesScrollerXpos = float.Parse(vars10[0]);
        cc.goodie1BTNSelected = int.Parse(vars10[1]);
        cc.goodie2BTNSelected = int.Parse(vars10[2]);
        cc.goodie3BTNSelected = int.Parse(vars10[3]);
        cc.goodie4BTNSelected = int.Parse(vars10[4]);
        cc.number_of_nukes_owned = int.Parse(vars10[5]);
        cc.number_of_times_showed_star_on_gameover_screen_tnx_to_nuke =
                int.Parse(vars10[6]);
        // Field index is goodie index plus 7.
        if (vars10.Length > 7)
            cc.boughtGoodies[0] = Convert.ToBoolean(vars10[7]);
        if (vars10.Length > 8)
            cc.boughtGoodies[1] = Convert.ToBoolean(vars10[8]);
        if (vars10.Length > 9)
            cc.boughtGoodies[2] = Convert.ToBoolean(vars10[9]);
        if (vars10.Length > 10)
            cc.boughtGoodies[3] = Convert.ToBoolean(vars10[10]);
        if (vars10.Length > 11)
            cc.boughtGoodies[4] = Convert.ToBoolean(vars10[11]);
        if (vars10.Length > 12)
            cc.boughtGoodies[5] = Convert.ToBoolean(vars10[12]);
        if (vars10.Length > 13)
            cc.boughtGoodies[6] = Convert.ToBoolean(vars10[13]);
        if (vars10.Length > 14)
            cc.boughtGoodies[7] = Convert.ToBoolean(vars10[14]);
        if (vars10.Length > 15)
            cc.boughtGoodies[8] = Convert.ToBoolean(vars10[15]);
        if (vars10.Length > 16)
            cc.boughtGoodies[9] = Convert.ToBoolean(vars10[16]);
        if (vars10.Length > 17)
            cc.boughtGoodies[10] = Convert.ToBoolean(vars10[17]);
        if (vars10.Length > 18)
            cc.boughtGoodies[11] = Convert.ToBoolean(vars10[18]);
        if (vars10.Length > 19)
            cc.boughtGoodies[12] = Convert.ToBoolean(vars10[19]);
        if (vars10.Length > 20)
            cc.boughtGoodies[13] = Convert.ToBoolean(vars10[20]);
        if (vars10.Length > 21)
            cc.boughtGoodies[14] = Convert.ToBoolean(vars10[21]);
        if (vars10.Length > 22)
            cc.boughtGoodies[15] = Convert.ToBoolean(vars10[22]);

        // Music and sound
        var vars11 = splitString[10].Split('%');
        // Section 10 is fully guarded, so a section holding only the music flag keeps the current
        // mute setting.
        if (vars11.Length > 0)
            cc.music_activated = Convert.ToBoolean(vars11[0]);
        if (vars11.Length > 1)
            cc.all_sounds_muted = Convert.ToBoolean(vars11[1]); //v1151

        // Booleans for showing messages
        var vars12 = splitString[11].Split('%');
        // Each tutorial and prompt field is optional; missing ones keep their current values.
        if (vars12.Length > 0)
            cc.shop_explained_goodies_player_clicked_ok = Convert.ToBoolean(vars12[0]);
        if (vars12.Length > 1)
            cc.char_shop_explained_player_clicked_ok = Convert.ToBoolean(vars12[1]);
        if (vars12.Length > 2)
            cc.bow_arrow_explained_player_clicked_ok = Convert.ToBoolean(vars12[2]);
        if (vars12.Length > 3)
            cc.youve_collected_100_shells_explained = Convert.ToBoolean(vars12[3]);
        if (vars12.Length > 4)
            cc.first_shoot_explained = Convert.ToBoolean(vars12[4]);
        if (vars12.Length > 5)
            cc.has_said_to_get_your_free_cash_booster =
                    Convert.ToBoolean(vars12[5]);
        if (vars12.Length > 6)
            cc.how_many_times_has_asked_to_review_game = int.Parse(vars12[6]);
        if (vars12.Length > 7)
            cc.how_many_times_has_gives_a_25_shells_present = int.Parse(vars12[7]);
        if (vars12.Length > 8)
            cc.showed_thanks_for_activating_prestige_msg = Convert.ToBoolean(vars12[8]);
        if (vars12.Length > 9)
            cc.has_showed_deep_space_glide_tutorial = Convert.ToBoolean(vars12[9]);

        // Cash Boosters
        var vars13 = splitString[12].Split('%');
        // Cash-booster state is restored field by field, with every field guarded.
        if (vars13.Length > 0)
            cc.bought_cashbooster_waiting_to_start_counter =
                    Convert.ToBoolean(vars13[0]);
        if (vars13.Length > 1)
            cc.bought_cashbooster_which_one_time = float.Parse(vars13[1]);
        if (vars13.Length > 2)
            cc.bought_cashbooster_which_one_percentage = float.Parse(vars13[2]);
        if (vars13.Length > 3)
            cc.cash_booster_has_been_activated = Convert.ToBoolean(vars13[3]);
        if (vars13.Length > 4)
            cc.cash_booster_remaining_time = float.Parse(vars13[4]);
        if (vars13.Length > 5)
            cc.total_cash_booster_profit = int.Parse(vars13[5]);
        if (vars13.Length > 6)
            cc.has_1_free_cash_boost = Convert.ToBoolean(vars13[6]);
        if (vars13.Length > 7)
            cc.num_specialoffer_has_been_showed_in_this_game = int.Parse(vars13[7]);

        // Remember dates
        var vars15 = splitString[13].Split('%');
        // Section 13 must exist, since splitString[13] is indexed directly; only its contents are
        // optional.
        if (vars15.Length > 0)
            cc.remember_current_date = int.Parse(vars15[0]);


        // Reached only after every required field has parsed.
        SaveLoaded = true;

        // Clearing the precheck flag re-enables SaveCloud and GetSaveString. The local save that
        // follows stores the cloud data as the player's progress.
        cc.was_called_of_clear_info_so_need_to_precheck_cloud_once = false;
        cc.Save(); // This is v1133+, it means that the very first thing happens is: get the cloadsave being treated as local PlayerPref save as I reset the playerpref before

        // The restart happens two seconds later, in Delay_Restart.
        base.StartCoroutine(Delay_Restart());

        // Logs the whole loaded string.
        Debug.Log("££££££££: " + savedData);
    }

    /// <summary>
    /// Waits two seconds of scaled time, opens the hints, then starts the "restart" fade on
    /// cc.fade. A Time.timeScale of 0 keeps it waiting indefinitely.
    /// </summary>
    private IEnumerator Delay_Restart()
    {
        yield return new WaitForSeconds(2);
        cc.fade.hints_open();
        cc.fade.DoFade("restart");
    }

    public void Show_Cloud_Saved_Games()
    {
        // At most five snapshots are listed.
        uint maxNumToDisplay = 5;
        // The player cannot create a new snapshot from this picker but can delete existing ones.
        var allowCreateNew = false;
        var allowDelete = true;
        // Uses PlayGamesPlatform.Instance, so the picker opens through Play Games whatever
        // ANDROIDPLATFORM is.
        var savedGameClient = PlayGamesPlatform.Instance.SavedGame;
        savedGameClient.ShowSelectSavedGameUI("Select saved game", maxNumToDisplay,
            allowCreateNew, allowDelete,
            OnSavedGameSelected);
    }

    /// <summary>
    /// Only an actual selection loads. Any other SelectUIStatus, such as backing out, does nothing.
    /// </summary>
    public void OnSavedGameSelected(SelectUIStatus status, ISavedGameMetadata game)
    {
        if (status == SelectUIStatus.SavedGameSelected)
        {
            // The chosen file name is passed on unchanged, so any snapshot shown in the picker can
            // be loaded, not only the rotation names.
            var filename = game.Filename;
            LoadCloud(filename);
        }
    }

    /// <summary>
    /// Starts six independent open requests, one for each rotation slot 0 to 5. Each continues
    /// through PreLoadOpened, SavedGamePreLoaded and PreLoadFromString. Results arrive
    /// asynchronously, and each is compared with local progress on its own.
    /// </summary>
    public void PreLoadCloud()
    {
        // Check up perhaps latest save (besides all the other possibilities) til auto_load a better save game...
        ((PlayGamesPlatform) Social.Active).SavedGame.OpenWithAutomaticConflictResolution(
            "sttt_cloud_save_" + "0", global::GooglePlayGames.BasicApi.DataSource.ReadCacheOrNetwork,
            ConflictResolutionStrategy.UseLongestPlaytime,
            PreLoadOpened);
        ((PlayGamesPlatform) Social.Active).SavedGame.OpenWithAutomaticConflictResolution(
            "sttt_cloud_save_" + "1", global::GooglePlayGames.BasicApi.DataSource.ReadCacheOrNetwork,
            ConflictResolutionStrategy.UseLongestPlaytime,
            PreLoadOpened);
        ((PlayGamesPlatform) Social.Active).SavedGame.OpenWithAutomaticConflictResolution(
            "sttt_cloud_save_" + "2", global::GooglePlayGames.BasicApi.DataSource.ReadCacheOrNetwork,
            ConflictResolutionStrategy.UseLongestPlaytime,
            PreLoadOpened);
        ((PlayGamesPlatform) Social.Active).SavedGame.OpenWithAutomaticConflictResolution(
            "sttt_cloud_save_" + "3", global::GooglePlayGames.BasicApi.DataSource.ReadCacheOrNetwork,
            ConflictResolutionStrategy.UseLongestPlaytime,
            PreLoadOpened);
        ((PlayGamesPlatform) Social.Active).SavedGame.OpenWithAutomaticConflictResolution(
            "sttt_cloud_save_" + "4", global::GooglePlayGames.BasicApi.DataSource.ReadCacheOrNetwork,
            ConflictResolutionStrategy.UseLongestPlaytime,
            PreLoadOpened);
        ((PlayGamesPlatform) Social.Active).SavedGame.OpenWithAutomaticConflictResolution(
            "sttt_cloud_save_" + "5", global::GooglePlayGames.BasicApi.DataSource.ReadCacheOrNetwork,
            ConflictResolutionStrategy.UseLongestPlaytime,
            PreLoadOpened);
    }

    /// <summary>
    /// A failed open ends that slot's chain with no effect; the precheck flag stays as it is unless
    /// another slot's result changes it.
    /// </summary>
    public void PreLoadOpened(SavedGameRequestStatus status, ISavedGameMetadata game)
    {
        if (status == SavedGameRequestStatus.Success)
            ((PlayGamesPlatform) Social.Active).SavedGame.ReadBinaryData(game, SavedGamePreLoaded);
    }

    /// <summary>
    /// Decodes with ASCII, matching the encoding SavedGameOpened uses when writing.
    /// </summary>
    public void SavedGamePreLoaded(SavedGameRequestStatus status, byte[] data)
    {
        if (status == SavedGameRequestStatus.Success)
            PreLoadFromString(Encoding.ASCII.GetString(data));
    }

    /// <summary>
    /// Decides, from one cloud slot, whether to offer loading it. The slot qualifies when its
    /// total_grinding_time exceeds the local value by more than 10 and the player has been asked
    /// fewer than 3 times: local 500 with cloud 511 qualifies, cloud 510 does not.
    /// </summary>
    private void PreLoadFromString(string savedData)
    {
        // An empty slot gives nothing to compare, so the precheck flag is cleared and saved, which
        // lets SaveCloud write again.
        if (savedData == string.Empty)
        {
            cc.was_called_of_clear_info_so_need_to_precheck_cloud_once = false;
            cc.Save();
            return;
        }

        // New split for each variable category
        var splitString = savedData.Split('|');
        //only check this variable
        var vars2 = splitString[1].Split('%');
        // Only sections 1 and 2 are parsed. A short or malformed slot throws here and leaves the
        // flag unchanged.
        var cloud_total_grinding_time = int.Parse(vars2[0]);
        // Distance
        var vars3 = splitString[2].Split('%');
        var cloud_distanceRecord = float.Parse(vars3[0]);

        // The ask limit is checked before the once-per-instance flag, so after three asks a better
        // slot goes to the else branch and clears the precheck flag.
        if (cloud_total_grinding_time > cc.total_grinding_time + 10
            && cc.how_many_times_has_asked_to_load_a_better_save <
            3)
        {
            // The first qualifying slot opens the picker and counts one ask; later qualifying
            // slots in this instance do nothing. The precheck flag stays set, so cloud writes stay
            // blocked until a picked save loads or a non-qualifying result clears it.
            if (!hasAlreadyFoundAnotherBetterSaveOnInitialGameStart)
            {
                hasAlreadyFoundAnotherBetterSaveOnInitialGameStart = true;
                Show_Cloud_Saved_Games();
                // The ask counter is raised here without a cc.Save in this path.
                cc.how_many_times_has_asked_to_load_a_better_save++;
                return;
            }
        }
        else
        {
            // A slot that does not beat local progress clears the flag and saves at once, whatever
            // the other five slots return.
            cc.was_called_of_clear_info_so_need_to_precheck_cloud_once = false;
            cc.Save();
        }
    }
}
