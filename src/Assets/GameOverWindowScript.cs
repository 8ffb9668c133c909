/*
 * Builds and runs the end-of-run screen. Init does the one-time setup: it picks the mobile or PC
 * layout, freezes the last camera frame into a backdrop sprite, writes the distance, and starts
 * RewardsPlay, which adds one reward row per earning source, credits cc.playerGold and then
 * decides which ad button and shop stars to show. Nearly all state lives in the shared
 * GameInfoController (cc) and Social_Controller (sc) singletons, which Start caches, so Start has
 * to run before Init or any click handler. The button handlers open the shop and character shop in
 * two steps (a fade, then Open_Shop or Open_CharShop), play rewarded video ads worth 20 shells,
 * and open leaderboards or achievements with a login fallback. Many methods also set a font and a
 * RectTransform layout for each language, and any language without its own branch keeps the prefab
 * layout.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityStandardAssets.ImageEffects;
using DG.Tweening;
using GameAnalyticsSDK;
using ChartboostSDK;

/// <summary>
/// Component for the game-over window. turnoffAnimator expects an Animator on the same GameObject,
/// and every UI reference below is assigned in the Inspector.
/// </summary>
public class GameOverWindowScript : MonoBehaviour
{
    #region || ----- CACHES/ VARIABLES ----- ||

    /// <summary>
    /// Cached in Start from GameInfoController.control. It holds the saved progress (gold, shells,
    /// purchase flags, counters) that most methods read, change and then persist with cc.Save().
    /// </summary>
    private GameInfoController cc;
    /// <summary>
    /// Cached in Start from Social_Controller.control. It is used for score uploads, achievement
    /// checks and showing the leaderboard and achievement views.
    /// </summary>
    private Social_Controller sc;
    /// <summary>
    /// Set true at the very end of Init's guarded block, so later Init calls only reapply the
    /// PC-version icon hiding. If anything before that line throws, the next Init call runs the
    /// whole block again.
    /// </summary>
    private bool initialised;

    #endregion

    #region || ----- PUBLIC ----- ||

    /// <summary>
    /// public GameObject | This is used as a reference when need to spawn the RewardBox on it.
    /// </summary>
    public GameObject spawnRewardBoxPoint;

    /// <summary>
    /// public TextMeshProUGUI
    /// </summary>
    public TMPro.TextMeshProUGUI distanceTXT;

    /// <summary>
    /// public TextMeshProUGUI
    /// </summary>
    public TMPro.TextMeshProUGUI totalCashTXT;

    /// <summary>
    /// public TextMeshProUGUI
    /// </summary>
    public TMPro.TextMeshProUGUI shellsTXT;

    /// <summary>
    /// private int
    /// </summary>
    private int tmp_collected_cash;

    /// <summary>
    /// public Text
    /// </summary>
    public Text distanceReachedTXTTranslation;

    /// <summary>
    /// public SpriteRenderer
    /// </summary>
    public SpriteRenderer distance_english_txt;

    /// <summary>
    /// public GameObject
    /// </summary>
    public GameObject GameOverRewardPrefab;

    /// <summary>
    /// private float
    /// </summary>
    private float yPosForRewardBox;

    /// <summary>
    /// public GameObject
    /// </summary>
    public GameObject shop_fab;

    /// <summary>
    /// public Text
    /// </summary>
    public Text cashEarnedTranslationTXT;

    /// <summary>
    /// public GameObject
    /// </summary>
    public GameObject charSelectShop;

    /// <summary>
    /// public bool
    /// </summary>
    public bool caught_at_least_one_new_shell = false;

    /// <summary>
    /// public int
    /// </summary>
    public int temp_shell_num = 0;

    /// <summary>
    /// public Animator
    /// </summary>
    public Animator smallstar_char_animator;

    /// <summary>
    /// public Animator
    /// </summary>
    public Animator smallstar_shop;

    /// <summary>
    /// public Animator
    /// </summary>
    public Animator smallstar_cash_boosts;

    /// <summary>
    /// public Animator
    /// </summary>
    public Animator tap_animator;

    /// <summary>
    /// public Image
    /// </summary>
    public Image freeze_panel;

    /// <summary>
    /// private Camera
    /// </summary>
    private Camera remember_camera_ref;

    /// <summary>
    /// public GameObject
    /// </summary>
    public GameObject cash_booster_ended_window;

    /// <summary>
    /// public Text
    /// </summary>
    public Text cash_booster_ended_title_txt;

    /// <summary>
    /// public Text
    /// </summary>
    public Text cash_booster_totalprofit_txt;

    /// <summary>
    /// public Text
    /// </summary>
    public Text cash_booster_profit_num_txt;

    /// <summary>
    /// public Text
    /// </summary>
    public Text cash_booster_ok_txt;

    /// <summary>
    /// public Image
    /// </summary>
    public Image cashbooster_plusicon;

    /// <summary>
    /// public Sprite[]
    /// </summary>
    public Sprite[] plus_icon_and_tick;

    /// <summary>
    /// public GameObject
    /// </summary>
    public GameObject plus_icon_shells;

    /// <summary>
    /// public Button
    /// </summary>
    public Button ad_button;

    /// <summary>
    /// public Text
    /// </summary>
    public Text watch_ad_txt;

    /// <summary>
    /// public Button
    /// </summary>
    public Button specialoffer_button;

    /// <summary>
    /// public Text
    /// </summary>
    public Text special_offer_txt;

    /// <summary>
    /// private int
    /// </summary>
    private int tmp_all_cash_in_one;

    /// <summary>
    /// private int
    /// </summary>
    private int average_cash_all_runs;

    /// <summary>
    /// private int
    /// </summary>
    private int tmp_all_times_in_one;

    /// <summary>
    /// private int
    /// </summary>
    private int average_time_took_all_runs;

    /// <summary>
    /// private int
    /// </summary>
    private int tmp_all_shells_in_one;

    /// <summary>
    /// private int
    /// </summary>
    private int average_shells_all_runs;

    /// <summary>
    /// public Text
    /// </summary>
    public Text youve_collected_first_100_shells_txt;

    /// <summary>
    /// public Text
    /// </summary>
    public Text youve_collected_first_100_shells_ok_txt;

    /// <summary>
    /// public Text
    /// </summary>
    public Text activate_your_free_cash_boost_txt;

    /// <summary>
    /// public Image
    /// </summary>
    public Image achiv_button_image;

    /// <summary>
    /// public Image
    /// </summary>
    public Image leaderboards_button_image;

    /// <summary>
    /// public GameObject
    /// </summary>
    public GameObject tap_on_screenshot;

    /// <summary>
    /// public GameObject
    /// </summary>
    public GameObject mobile_gameover;

    /// <summary>
    /// public GameObject
    /// </summary>
    public GameObject pc_gameover;

    /// <summary>
    /// public GameObject
    /// </summary>
    public GameObject shop_button;

    /// <summary>
    /// public string
    /// </summary>
    public string appleId = "APPLE_APP_ID_PLACEHOLDER";

    /// <summary>
    /// public string
    /// </summary>
    public string apdroidAppUrl = "https://play.google.com/store/apps/details?id=com.example.game";

    /// <summary>
    /// public int | was not logged in either achivs = 1 or leaderboards = 2. or all good = -1;
    /// </summary>
    public int has_clicked_leaderboard_or_achivs_but_was_not_logged_in = -1;

    // ARCADE ONLY
    string showDollarSignOrNotForArcade = string.Empty;
    // ---------------


    #endregion

    #region || ----- FUNCTIONS ----- ||

    public void turnoffAnimator()
    {
        // Uses GetComponent on this GameObject, so it throws if there is no Animator beside this
        // script.
        GetComponent<Animator>().enabled = false;
    }

    // Use this for initialization
    void Start()
    {
        // Caches both singletons first, because SetWords on the next lines already reads fonts
        // from cc.
        cc = GameInfoController.control;
        sc = Social_Controller.control;
        // Registers this instance with cc, so code that goes through cc.gameOverScriptRef (such as
        // Delay_Open_Window_Cash_Booster_Ended) reaches this same object.
        cc.gameOverScriptRef = this;

        // Starts empty. Open_Shop and Open_CharShop load the prefab from Resources only when they
        // are needed.
        shop_fab = null;
        // The character-shop star stays hidden until Update_Shells decides whether the player can
        // afford an unbought character.
        smallstar_char_animator.gameObject.SetActive(false);

        // Vertical offset of the next reward row. Each row is placed at spawn y minus this value,
        // and the value then grows by 0.4, so the rows land at +0.5, +0.1, -0.3 and so on relative
        // to spawnRewardBoxPoint.
        yPosForRewardBox = -0.5f;

        SetWords();


        // In arcade mode rewards are a score, not cash, so the shop button is hidden and the
        // reward rows use a plain "+" prefix instead of "+$".
        if (cc.arcade_mode == true)
        {
            shop_button.SetActive(false);
            showDollarSignOrNotForArcade = "+";
        }
        else
        {
            showDollarSignOrNotForArcade = "+$";
        }
    }

    /// <summary>
    /// Delays the native rate prompt by two seconds after Init has shown the review present window.
    /// It is skipped entirely on the PC build.
    /// </summary>
    IEnumerator Rate_The_Game_Timer()
    {
        yield return new WaitForSeconds(2f);
        if (GameInfoController.control.PC_VERSION == false)
        {
            Rate_The_Game();
        }
    }

    /// <summary>
    /// Builds the native rate dialog from five translated strings: title, text, rate, later and
    /// never. It sets the store URL for the GooglePlay and Amazon platform values only, and any
    /// other platform value leaves the URL unset before Start shows the dialog.
    /// </summary>
    void Rate_The_Game()
    {
        MobileNativeRateUs rate = new MobileNativeRateUs(GameInfoController.TranslateWord(GameInfoController.Word.rate_the_game_title), GameInfoController.TranslateWord(GameInfoController.Word.rate_the_game_txt), GameInfoController.TranslateWord(GameInfoController.Word.rate), GameInfoController.TranslateWord(GameInfoController.Word.rate_later), GameInfoController.TranslateWord(GameInfoController.Word.rate_never));

        if (GameInfoController.control.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
        {
            rate.SetAndroidAppUrl(apdroidAppUrl);
        }
        else if (GameInfoController.control.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
        {
            rate.SetAndroidAppUrl("https://www.amazon.com/dp/AMAZON_APP_ID_PLACEHOLDER");
        }

        rate.Start();
    }

    /// <summary>
    /// One-time setup for the window, guarded by initialised. It relies on cc and sc from Start,
    /// and its order matters: RewardsPlay is started early, but it pauses at its first yield, so
    /// everything after it in Init, including the frame freeze, finishes before any reward row
    /// appears.
    /// </summary>
    public void Init()
    {
        if (initialised == false)
        {

            #region PC Version Sort Out Changes

            // The PC build swaps the whole mobile layout for pc_gameover and initialises its own
            // GameOverWindowPCVersion. On mobile that component is disabled and its object hidden.
            if (cc.PC_VERSION == true)
            {
                mobile_gameover.SetActive(false);
                pc_gameover.SetActive(true);

                pc_gameover.GetComponent<GameOverWindowPCVersion>().enabled = true;
                pc_gameover.GetComponent<GameOverWindowPCVersion>().Init();
            }
            else
            {
                mobile_gameover.SetActive(true);
                pc_gameover.SetActive(false);
                pc_gameover.GetComponent<GameOverWindowPCVersion>().enabled = false;
            }

            #endregion

            //START TAP ANIMATOR
            tap_animator.Play("tap_animation_slower", -1, 0f);
            // Restarts the tap hint from frame 0 at normal speed, so it does not continue from an
            // earlier state.
            tap_animator.speed = 1f;
            //START TAP ANIMATOR

            Update_Shells();
            // Runs synchronously until its 0.1 second wait, which computes the distance and effort
            // cash. The rows, gold credits and saves happen a tenth of a second later.
            StartCoroutine(RewardsPlay());
            // Captures the main camera before Freeze_Image disables cc.cameramain. Once that
            // camera is off, Camera.main no longer returns it, so Open_Shop and Open_CharShop rely
            // on this stored reference to turn it back on.
            remember_camera_ref = Camera.main;

            // Freeze_Image enables this blur again itself and switches it off once the frame has
            // been captured.
            cc.cameramain.GetComponent<Blur>().enabled = true;
            Freeze_Image();

            // Runs before RewardsPlay adds this run's time to total_grinding_time, so the time
            // achievements are judged on the total from earlier runs.
            Check_Achievements();
            Debug.Log((cc.unit.transform.position.x + cc.distanceOffsetter90000).ToString("F1"));
            // Distance is the unit's x plus cc.distanceOffsetter90000, with one decimal. For
            // example, an x of 1200.04 with an offset of 30 is shown as "1230.0".
            distanceTXT.GetComponent<TMPro.TextMeshProUGUI>().text = (cc.unit.transform.position.x + cc.distanceOffsetter90000).ToString("F1");

            // Hides the in-run HUD groups (gun, goodies and distance) through their parent
            // objects, so the reward rows are not drawn over them.
            cc.GUIScriptRef.gunImageHolder.transform.parent.parent.gameObject.SetActive(false);
            cc.GUIScriptRef.goodieIcon1.transform.parent.parent.parent.gameObject.SetActive(false);

            cc.GUIScriptRef.distance.transform.gameObject.SetActive(false);

            if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
            {
                // On the Amazon platform value, an authenticated GameCircle user counts as logged
                // in. Check_Achiv_And_Leaderboard_Button_Colors reads that flag later in this same
                // Init.
                if (GameCircleSocial.Instance.localUser.authenticated == true)
                {
                    cc.Auto_Sign_In = true;
                    cc.Logged_In = true;
                }
            }

            // A negative remaining time means no booster is running, so the booster icon shows
            // sprite 0. Delay_Open_Window_Cash_Booster_Ended sets this time to -200 for the same
            // reason.
            if (cc.cash_booster_remaining_time < 0.0f)
            {
                cashbooster_plusicon.sprite = plus_icon_and_tick[0];
            }

            if (cc.PC_VERSION == false)
            {
                // Mobile only. The free cash boost hint appears once the player has more than 180
                // seconds of total play, still owns the free boost, has no booster running and has
                // not seen the hint yet. The translation-testing flag forces it on.
                if ((cc.total_grinding_time > (60 * 3) && cc.has_1_free_cash_boost == true && cc.cash_booster_remaining_time < 0.0f && cc.has_said_to_get_your_free_cash_booster == false) || cc.always_show_various_windows_for_translation_testing == true)
                {
                    activate_your_free_cash_boost_txt.transform.parent.gameObject.SetActive(true);
                    activate_your_free_cash_boost_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.get_your_free_cash_booster);

                    // Marked and saved right away, so the hint is shown only once even if this
                    // run's rewards never get saved.
                    cc.has_said_to_get_your_free_cash_booster = true;
                    cc.Save();

                    // Each of these languages gets its own font and a hand-tuned RectTransform for
                    // the hint text. Every other language keeps the prefab's layout and font.
                    if (GameInfoController.language == GameInfoController.Language.Arabic)
                    {
                        activate_your_free_cash_boost_txt.font = cc.special_arabic_font;
                        activate_your_free_cash_boost_txt.horizontalOverflow = HorizontalWrapMode.Overflow;
                        activate_your_free_cash_boost_txt.lineSpacing = 1.3f;
                        activate_your_free_cash_boost_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.99f, 0.58f);
                        activate_your_free_cash_boost_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(629.93f, 336.6f);
                    }
                    else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim || GameInfoController.language == GameInfoController.Language.Chinese_Trd)
                    {
                        activate_your_free_cash_boost_txt.font = cc.chinese_font;
                        activate_your_free_cash_boost_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.03f, 0.58f);
                        activate_your_free_cash_boost_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(629.93f, 325.24f);
                        activate_your_free_cash_boost_txt.verticalOverflow = VerticalWrapMode.Overflow;
                    }
                    else if (GameInfoController.language == GameInfoController.Language.Japanese)
                    {
                        activate_your_free_cash_boost_txt.font = cc.chinese_font;
                        activate_your_free_cash_boost_txt.fontSize = 62;
                        activate_your_free_cash_boost_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.01f, 0.73f);
                        activate_your_free_cash_boost_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(626.5f, 279.25f);
                    }
                    else if (GameInfoController.language == GameInfoController.Language.Korean)
                    {
                        activate_your_free_cash_boost_txt.font = cc.chinese_font;
                        activate_your_free_cash_boost_txt.fontSize = 89;
                        activate_your_free_cash_boost_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.01f, 0.58f);
                        activate_your_free_cash_boost_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(626.5f, 279.25f);
                    }
                    else if (GameInfoController.language == GameInfoController.Language.Thai)
                    {
                        activate_your_free_cash_boost_txt.font = cc.thai_font;
                        activate_your_free_cash_boost_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.99f, 0.64f);
                        activate_your_free_cash_boost_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(564.69f, 312.79f);
                    }

                }
                else
                {
                    // The hint container is hidden whenever the conditions fail, so it cannot stay
                    // visible from an earlier game over.
                    activate_your_free_cash_boost_txt.transform.parent.gameObject.SetActive(false);
                }
            }
            else
            {
                activate_your_free_cash_boost_txt.transform.parent.gameObject.SetActive(false);
            }

            if (cc.PC_VERSION == false)
            {
                // Mobile uploads through Upload_Score, and the PC build through its own score
                // upload.
                sc.Upload_Score();
            }
            else
            {
                sc.Upload_Steam_Scores();
            }

            sc.RecheckSomeAchievements();

            // Silences the flight sound, which would otherwise keep playing under the frozen
            // screen.
            cc.unitScriptRef.flySoundSource.volume = 0.0f;
            cc.GameLevelControllerRef.GetComponent<GameLevelController>().Null_All_Enemies();

            // Clears the four planet slots on GroundAndSky. This assumes the planets array has at
            // least four entries.
            cc.GroundAndSkyRef.GetComponent<GroundAndSky>().planets[0] = null;
            cc.GroundAndSkyRef.GetComponent<GroundAndSky>().planets[1] = null;
            cc.GroundAndSkyRef.GetComponent<GroundAndSky>().planets[2] = null;
            cc.GroundAndSkyRef.GetComponent<GroundAndSky>().planets[3] = null;

            if (GameInfoController.control.PC_VERSION == false)
            {

                #region RewardOnceAgain

                // The message window from GUIScript is reused for both the shell present and the
                // review prompt below.
                Message_Before_Start_Script mbs = cc.GUIScriptRef.message_before_game_window.GetComponent<Message_Before_Start_Script>();

                // Up to three shell presents, gated by total play time: the first after 10
                // seconds, the second after 50 and the third after 130 (60*2+10). For example,
                // with one present given and 60 seconds played, only the second clause holds.
                if ((cc.how_many_times_has_gives_a_25_shells_present < 1 && cc.total_grinding_time > 10) || (cc.how_many_times_has_gives_a_25_shells_present < 2 && cc.total_grinding_time > 50) || (cc.how_many_times_has_gives_a_25_shells_present < 3 && cc.total_grinding_time > (60 * 2) + (10)))
                {
                    // The integer Random.Range(1, 10) returns 1 to 9, so values 4 to 9 give the
                    // present on 6 of 9 rolls. A failed roll leaves the counter unchanged, so the
                    // next game over tries again.
                    int chance = UnityEngine.Random.Range(1, 10);
                    if (chance > 3)
                    {
                        mbs.sr.sprite = mbs.goomba_2;
                        mbs.txt2.text = GameInfoController.TranslateWord(GameInfoController.Word.new_present);
                        mbs.txt2.GetComponent<RectTransform>().anchoredPosition = new Vector2(1.73f, 2.6399f);
                        mbs.txt2.GetComponent<RectTransform>().sizeDelta = new Vector2(689.99f, 158.13f);
                        mbs.txt2.resizeTextMaxSize = 200;
                        // The window shows +20, and the same 20 is added to playerShells below.
                        // The counter goes up only when the present is actually shown.
                        mbs.shells_reward_num.text = "+20";
                        mbs.shells_reward_num.transform.parent.parent.gameObject.SetActive(true);
                        mbs.gameObject.transform.parent.gameObject.SetActive(true);
                        mbs.gameObject.SetActive(true);

                        mbs.txtBtn.text = GameInfoController.TranslateWord(GameInfoController.Word.okay);

                        cc.playerShells += 20;
                        // Cleared on Time_Controller before the save. Its meaning is defined in
                        // Time_Controller.
                        Time_Controller.control.won_something = false;
                        cc.how_many_times_has_gives_a_25_shells_present++;
                        cc.Save();
                        // Refreshes the shell text and the character-shop star, since the 20 new
                        // shells may cross the star threshold.
                        Update_Shells();
                    }
                }
                else if ((cc.distanceRecord >= 2000f && cc.how_many_times_has_asked_to_review_game < 1) || (cc.distanceRecord >= 10000f && cc.how_many_times_has_asked_to_review_game >= 1 && cc.how_many_times_has_asked_to_review_game < 2))
                {
                    // Reached only when the present condition was false. It asks for a review once
                    // at a 2000 record and once more at 10000. Random.Range(0, 100) returns 0 to
                    // 99, so only 91 to 99 pass, about 9 in 100 rolls.
                    int chance2 = UnityEngine.Random.Range(0, 100);
                    if (chance2 > 90)
                    {
                        mbs.Show_Present_And_Review_Game();
                        cc.how_many_times_has_asked_to_review_game++;
                        cc.Save();

                        // The native rate prompt follows the present window two seconds later,
                        // through Rate_The_Game_Timer.
                        StartCoroutine(Rate_The_Game_Timer());
                    }
                }

                #endregion

            }


            // Called after the GameCircle check above, so a freshly authenticated Amazon user
            // already gets the white buttons here.
            Check_Achiv_And_Leaderboard_Button_Colors();

            check_if_need_to_show_youve_collected_100_shells_tut();

            initialised = true;
        }

        // Runs on every Init call, not just the first, so the PC build keeps the mobile-only
        // booster, shell and screenshot icons hidden.
        if (cc.PC_VERSION == true)
        {
            cashbooster_plusicon.gameObject.SetActive(false);
            smallstar_cash_boosts.gameObject.SetActive(false);
            plus_icon_shells.SetActive(false);
            tap_on_screenshot.SetActive(false);
        }
    }

    /// <summary>
    /// Only the logged-in case changes anything. When logged out, the buttons keep whatever
    /// material and colour they had, and this method never switches them back.
    /// </summary>
    public void Check_Achiv_And_Leaderboard_Button_Colors()
    {
        if (cc.Logged_In == true)
        {
            achiv_button_image.material = cc.diffuse;
            achiv_button_image.color = Color.white;
            leaderboards_button_image.material = cc.diffuse;
            leaderboards_button_image.color = Color.white;
        }
    }


    /// <summary>
    /// Shown once on mobile, the first time the player holds at least 100 shells. The flag is saved
    /// before the window opens, so closing the app does not show it again. The testing flag
    /// bypasses both checks.
    /// </summary>
    public void check_if_need_to_show_youve_collected_100_shells_tut()
    {
        if (GameInfoController.control.PC_VERSION == false)
        {
            if (cc.youve_collected_100_shells_explained == false || cc.always_show_various_windows_for_translation_testing == true)
            {
                if (cc.playerShells >= 100 || cc.always_show_various_windows_for_translation_testing == true)
                {
                    youve_collected_first_100_shells_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.youve_collected_first_100_shells);
                    youve_collected_first_100_shells_ok_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.okay);

                    // Saved before the window is shown, so a later call from WatchedAdFinished
                    // does not open it a second time.
                    cc.youve_collected_100_shells_explained = true;
                    cc.Save();

                    youve_collected_first_100_shells_txt.transform.parent.gameObject.SetActive(true);

                    // Sets a font and layout for each language for the message and its OK button.
                    // Japanese and Korean also shrink the message's local scale so the longer line
                    // fits. Languages without a branch keep the prefab values.
                    if (GameInfoController.language == GameInfoController.Language.Arabic)
                    {
                        youve_collected_first_100_shells_txt.font = cc.special_arabic_font;
                        youve_collected_first_100_shells_txt.horizontalOverflow = HorizontalWrapMode.Overflow;
                        youve_collected_first_100_shells_txt.lineSpacing = 1.3f;
                        youve_collected_first_100_shells_txt.resizeTextMaxSize = 250;
                        youve_collected_first_100_shells_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.05f, -1.26f);
                        youve_collected_first_100_shells_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(826.64f, 219.87f);

                        youve_collected_first_100_shells_ok_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.okay);
                        youve_collected_first_100_shells_ok_txt.font = cc.special_arabic_font;
                        youve_collected_first_100_shells_ok_txt.horizontalOverflow = HorizontalWrapMode.Overflow;
                        youve_collected_first_100_shells_ok_txt.lineSpacing = 1f;
                        youve_collected_first_100_shells_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -0.13f);
                        youve_collected_first_100_shells_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(605.25f, 192.51f);
                    }
                    else if (GameInfoController.language == GameInfoController.Language.Chinese_Trd || GameInfoController.language == GameInfoController.Language.Chinese_Sim)
                    {
                        youve_collected_first_100_shells_txt.fontSize = 68;
                        youve_collected_first_100_shells_txt.verticalOverflow = VerticalWrapMode.Overflow;
                        youve_collected_first_100_shells_txt.font = cc.chinese_font;
                        youve_collected_first_100_shells_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -1.21f);
                        youve_collected_first_100_shells_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(826.64f, 231.53f);

                        youve_collected_first_100_shells_ok_txt.fontSize = 158;
                        youve_collected_first_100_shells_ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
                        youve_collected_first_100_shells_ok_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.okay);
                        youve_collected_first_100_shells_ok_txt.font = cc.chinese_font;
                        youve_collected_first_100_shells_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.09f, -0.07f);
                        youve_collected_first_100_shells_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(605.25f, 178.77f);
                    }
                    else if (GameInfoController.language == GameInfoController.Language.Japanese)
                    {
                        youve_collected_first_100_shells_txt.fontSize = 76;
                        youve_collected_first_100_shells_txt.verticalOverflow = VerticalWrapMode.Overflow;
                        youve_collected_first_100_shells_txt.font = cc.chinese_font;
                        youve_collected_first_100_shells_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -1.21f);
                        youve_collected_first_100_shells_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(1043.77f, 231.53f);
                        youve_collected_first_100_shells_txt.transform.localScale = Vector3.one * 0.00738156f;

                        youve_collected_first_100_shells_ok_txt.fontSize = 158;
                        youve_collected_first_100_shells_ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
                        youve_collected_first_100_shells_ok_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.okay);
                        youve_collected_first_100_shells_ok_txt.font = cc.chinese_font;
                        youve_collected_first_100_shells_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.09f, -0.07f);
                        youve_collected_first_100_shells_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(605.25f, 178.77f);
                    }
                    else if (GameInfoController.language == GameInfoController.Language.Korean)
                    {
                        youve_collected_first_100_shells_txt.fontSize = 78;
                        youve_collected_first_100_shells_txt.verticalOverflow = VerticalWrapMode.Overflow;
                        youve_collected_first_100_shells_txt.font = cc.chinese_font;
                        youve_collected_first_100_shells_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -1.19f);
                        youve_collected_first_100_shells_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(1133.99f, 236.19f);
                        youve_collected_first_100_shells_txt.transform.localScale = Vector3.one * 0.00738156f;

                        youve_collected_first_100_shells_ok_txt.fontSize = 158;
                        youve_collected_first_100_shells_ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
                        youve_collected_first_100_shells_ok_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.okay);
                        youve_collected_first_100_shells_ok_txt.font = cc.chinese_font;
                        youve_collected_first_100_shells_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.09f, -0.07f);
                        youve_collected_first_100_shells_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(605.25f, 178.77f);
                    }
                    else if (GameInfoController.language == GameInfoController.Language.Thai)
                    {
                        youve_collected_first_100_shells_txt.font = cc.thai_font;
                        youve_collected_first_100_shells_txt.resizeTextMaxSize = 250;

                        youve_collected_first_100_shells_ok_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.okay);
                        youve_collected_first_100_shells_ok_txt.font = cc.thai_font;
                    }
                }
            }
        }
    }

    /// <summary>
    /// The star appears on mobile when no booster is running (remaining time at or below zero) and
    /// the player has at least 99 shells. Otherwise the star object is hidden.
    /// </summary>
    public void Check_If_Need_To_Show_Star_On_Cash_Booster()
    {
        if (cc.PC_VERSION == false)
        {
            if (cc.cash_booster_remaining_time <= 0f && cc.playerShells >= 99)
            {
                smallstar_cash_boosts.enabled = true;
                smallstar_cash_boosts.gameObject.SetActive(true);
            }
            else
            {
                smallstar_cash_boosts.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Lights the shop star if the player can afford the next item in any purchase chain. Each
    /// clause pairs a price with that item being unbought and, except for the first item of a
    /// chain, the previous item in the chain being bought.
    /// </summary>
    public void Check_If_Need_To_Show_Star_On_Shop_Button()
    {
        // Read once, so every clause compares against the same gold value.
        int gold = cc.playerGold;
        // Chain orders by index: cannons 5,4,3,2,0,6,1,8,9,7,10,11; guns
        // 0,1,2,5,4,3,7,10,8,11,6,9,12,13,14,15,16; boosters 1,4,6,3,2; jetpacks 0,7,8,9,10,14;
        // chest bombs 11,12,13. For example, gun 0 bought, gun 1 unbought and gold at least
        // gun_1price is enough. The nuke clause instead needs automatic_cash_collecting off and
        // fewer than four earlier nuke stars.
        if (gold >= cc.cannon_6_price && !cc.boughtCannon[5] ||
gold >= cc.slingshot_price && !cc.boughtCannon[4] && cc.boughtCannon[5] ||
gold >= cc.cannon_4_price && !cc.boughtCannon[3] && cc.boughtCannon[4] ||
gold >= cc.bow_price && !cc.boughtCannon[2] && cc.boughtCannon[3] ||
gold >= cc.cannon_1_price && !cc.boughtCannon[0] && cc.boughtCannon[2] ||
gold >= cc.cannon_7_price && !cc.boughtCannon[6] && cc.boughtCannon[0] ||
gold >= cc.cannon_2_price && !cc.boughtCannon[1] && cc.boughtCannon[6] ||
gold >= cc.cannon_9_price && !cc.boughtCannon[8] && cc.boughtCannon[1] ||
gold >= cc.cannon_10_price && !cc.boughtCannon[9] && cc.boughtCannon[8] ||
gold >= cc.cannon_8_price && !cc.boughtCannon[7] && cc.boughtCannon[9] ||
gold >= cc.cannon_8_price && !cc.boughtCannon[10] && cc.boughtCannon[7] ||
gold >= cc.cannon_8_price && !cc.boughtCannon[11] && cc.boughtCannon[10] ||
gold >= cc.gun_0price && !cc.boughtGun[0] ||
gold >= cc.gun_1price && !cc.boughtGun[1] && cc.boughtGun[0] ||
gold >= cc.gun_2price && !cc.boughtGun[2] && cc.boughtGun[1] ||
gold >= cc.gun_5price && !cc.boughtGun[5] && cc.boughtGun[2] ||
gold >= cc.gun_4price && !cc.boughtGun[4] && cc.boughtGun[5] ||
gold >= cc.gun_3price && !cc.boughtGun[3] && cc.boughtGun[4] ||
gold >= cc.gun_7price && !cc.boughtGun[7] && cc.boughtGun[3] ||
gold >= cc.gun_10price && !cc.boughtGun[10] && cc.boughtGun[7] ||
gold >= cc.gun_8price && !cc.boughtGun[8] && cc.boughtGun[10] ||
gold >= cc.gun_11price && !cc.boughtGun[11] && cc.boughtGun[8] ||
gold >= cc.gun_6price && !cc.boughtGun[6] && cc.boughtGun[11] ||
gold >= cc.gun_9price && !cc.boughtGun[9] && cc.boughtGun[6] ||
gold >= cc.gun_12price && !cc.boughtGun[12] && cc.boughtGun[9] ||
gold >= cc.gun_13price && !cc.boughtGun[13] && cc.boughtGun[12] ||
gold >= cc.gun_13price && !cc.boughtGun[14] && cc.boughtGun[13] ||
gold >= cc.gun_13price && !cc.boughtGun[15] && cc.boughtGun[14] ||
gold >= cc.gun_13price && !cc.boughtGun[16] && cc.boughtGun[15] ||
gold >= cc.booster_1price && !cc.boughtGoodies[1] ||
gold >= cc.booster_2price && !cc.boughtGoodies[4] && cc.boughtGoodies[1] ||
gold >= cc.booster_3price && !cc.boughtGoodies[6] && cc.boughtGoodies[4] ||
gold >= cc.booster_4price && !cc.boughtGoodies[3] && cc.boughtGoodies[6] ||
gold >= cc.booster_5price && !cc.boughtGoodies[2] && cc.boughtGoodies[3] ||
gold >= cc.jetpack_1_price && !cc.boughtGoodies[0] ||
gold >= cc.jetpack_2_price && !cc.boughtGoodies[7] && cc.boughtGoodies[0] ||
gold >= cc.jetpack_3_price && !cc.boughtGoodies[8] && cc.boughtGoodies[7] ||
gold >= cc.jetpack_4_price && !cc.boughtGoodies[9] && cc.boughtGoodies[8] ||
gold >= cc.jetpack_5_price && !cc.boughtGoodies[10] && cc.boughtGoodies[9] ||
gold >= cc.jetpack_5_price && !cc.boughtGoodies[14] && cc.boughtGoodies[10] ||
(gold >= cc.nuke_price && (cc.number_of_times_showed_star_on_gameover_screen_tnx_to_nuke < 4) && !cc.automatic_cash_collecting) ||
gold >= cc.chestbomb_1_price && !cc.boughtGoodies[11] ||
gold >= cc.chestbomb_2_price && !cc.boughtGoodies[12] && cc.boughtGoodies[11] ||
gold >= cc.chestbomb_3_price && !cc.boughtGoodies[13] && cc.boughtGoodies[12])
        {
            // Only the Animator is enabled here. The star object's active state is left as it is,
            // while the else branch deactivates it.
            smallstar_shop.enabled = true;

            // Repeats the nuke clause, so the counter goes up whenever the nuke is affordable and
            // eligible, even if another item also lit the star. After four increments, the nuke
            // alone no longer shows the star.
            if (gold >= cc.nuke_price && !cc.automatic_cash_collecting && cc.number_of_times_showed_star_on_gameover_screen_tnx_to_nuke < 4)
            {
                cc.number_of_times_showed_star_on_gameover_screen_tnx_to_nuke++;
                cc.Save();
            }
        }
        else
        {
            smallstar_shop.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Sets the localised labels. It is called from Start and uses cc's fonts. The distance label
    /// is first reset to the Latin defaults, so each language branch starts from the same base
    /// whatever layout it had before.
    /// </summary>
    public void SetWords()
    {

        distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 0f;
        distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.059f, -0.0884f);
        distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(764.47f, 120.670f);
        distanceReachedTXTTranslation.font = cc.latin_font;
        distanceReachedTXTTranslation.resizeTextMaxSize = 91;
        distanceReachedTXTTranslation.transform.localScale = new Vector3(0.0202727f, 0.02688399f, 0.02045127f);
        distanceReachedTXTTranslation.alignment = TextAnchor.MiddleRight;

        // English uses the sprite label, and every other language uses the translated Text label
        // with the same base layout.
        if (GameInfoController.language != GameInfoController.Language.English)
        {
            distanceReachedTXTTranslation.gameObject.SetActive(true);
            distance_english_txt.enabled = false;

            // Each branch below is a hand-tuned font, size, spacing, anchor and size for one
            // language. Both Chinese variants share identical values.
            if (GameInfoController.language == GameInfoController.Language.Korean)
            {
                distanceReachedTXTTranslation.font = cc.chinese_font;
                distanceReachedTXTTranslation.fontSize = 119;
                distanceReachedTXTTranslation.verticalOverflow = VerticalWrapMode.Overflow;
                distanceReachedTXTTranslation.alignment = TextAnchor.MiddleCenter;
                distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.3f, -0.14f);
                distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(580.13f, 138f);
                distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 12f;
            }
            else if (GameInfoController.language == GameInfoController.Language.Japanese)
            {
                distanceReachedTXTTranslation.font = cc.chinese_font;
                distanceReachedTXTTranslation.fontSize = 115;
                distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 115.81f;
                distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.27f, -0.09f);
                distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(825.24f, 206.06f);
                distanceReachedTXTTranslation.alignment = TextAnchor.MiddleCenter;
                distanceReachedTXTTranslation.verticalOverflow = VerticalWrapMode.Overflow;
            }
            else if (GameInfoController.language == GameInfoController.Language.Spanish)
            {
                distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 3.47f;
                distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.3f, 0.23f);
                distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(729.24f, 144.25f);
            }
            else if (GameInfoController.language == GameInfoController.Language.Arabic)
            {
                distanceReachedTXTTranslation.font = cc.special_arabic_font;
                distanceReachedTXTTranslation.resizeTextMaxSize = 250;
                distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 3.75f;
                distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.54f, -0.26f);
                distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(758.13f, 116.33f);
            }
            else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim)
            {
                distanceReachedTXTTranslation.font = cc.chinese_font;
                distanceReachedTXTTranslation.fontSize = 99;
                distanceReachedTXTTranslation.alignment = TextAnchor.MiddleCenter;
                distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.18f, -0.09f);
                distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(845.37f, 177.06f);
                distanceReachedTXTTranslation.transform.transform.localScale = new Vector3(0.0200014f, 0.02661885f, 1);
                distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 49.88f;
            }
            else if (GameInfoController.language == GameInfoController.Language.Chinese_Trd)
            {
                distanceReachedTXTTranslation.font = cc.chinese_font;
                distanceReachedTXTTranslation.fontSize = 99;
                distanceReachedTXTTranslation.alignment = TextAnchor.MiddleCenter;
                distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.18f, -0.09f);
                distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(845.37f, 177.06f);
                distanceReachedTXTTranslation.transform.transform.localScale = new Vector3(0.0200014f, 0.02661885f, 1);
                distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 49.88f;
            }
            else if (GameInfoController.language == GameInfoController.Language.Thai)
            {
                distanceReachedTXTTranslation.font = cc.thai_font;
                distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 0f;
                distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-4.1f, -0.25f);
                distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(764.47f, 167.09f);
                distanceReachedTXTTranslation.transform.localScale = new Vector2(0.0268839f, 0.0268839f);
            }
            else if (GameInfoController.language == GameInfoController.Language.Indonesian)
            {
                distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 0f;
                distanceReachedTXTTranslation.resizeTextMaxSize = 100;
                distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.29f, 0.21f);
                distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(885.01f, 142.59f);
            }
            else if (GameInfoController.language == GameInfoController.Language.Russian)
            {
                distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 0f;
                distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.18f, 0.29f);
                distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(752.21f, 149.09f);
            }
            else if (GameInfoController.language == GameInfoController.Language.Italian)
            {
                distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 0f;
                distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.059f, 0.29f);
                distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(764.47f, 148.97f);
            }
            else if (GameInfoController.language == GameInfoController.Language.Portuguese)
            {
                distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 0f;
                distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.059f, 0.23f);
                distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(764.47f, 144.25f);
            }
            else if (GameInfoController.language == GameInfoController.Language.Turkish)
            {
                distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 0f;
                distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.059f, 0.14f);
                distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(764.47f, 137.96f);
            }
            else if (GameInfoController.language == GameInfoController.Language.French)
            {
                distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 1.66f;
                distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.13f, 0.21f);
                distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(765.67f, 142.68f);
            }
            else if (GameInfoController.language == GameInfoController.Language.German)
            {
                distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 1.66f;
                distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.13f, 0.21f);
                distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(765.67f, 142.68f);
            }
            else
            {
                // A non-English language without its own branch keeps the Latin defaults set
                // above, with zero letter spacing.
                distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 0f;
            }
        }
        else
        {
            distanceReachedTXTTranslation.gameObject.SetActive(false);
            distance_english_txt.enabled = true;
        }

        // Assigned for every language, including English, where the Text object was just hidden.
        distanceReachedTXTTranslation.text = GameInfoController.TranslateWord(GameInfoController.Word.DistanceReached);

        // Shows gold before any reward is added. AddRewardTXT and RewardsPlay rewrite this text as
        // gold changes.
        totalCashTXT.GetComponent<TMPro.TextMeshProUGUI>().text = string.Empty + cc.playerGold.ToString("n0");
        watch_ad_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.watch_ad);
        special_offer_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.SPECIAL_OFFER);

        // Only these languages change the ad and special-offer labels. The others keep the prefab
        // font and layout with the translated text.
        if (GameInfoController.language == GameInfoController.Language.Arabic)
        {
            watch_ad_txt.font = cc.special_arabic_font;
            watch_ad_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.65f, 0.49f);
            watch_ad_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(551.85f, 167.7f);

            special_offer_txt.font = cc.special_arabic_font;
            special_offer_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.66f, 0.7f);
            special_offer_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(551.85f, 87.46f);
        }
        else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim || GameInfoController.language == GameInfoController.Language.Chinese_Trd)
        {
            watch_ad_txt.font = cc.chinese_font;
            watch_ad_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.61f, 0.529f);
            watch_ad_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(561.89f, 155.157f);
            watch_ad_txt.fontSize = 122;
            watch_ad_txt.verticalOverflow = VerticalWrapMode.Overflow;

            special_offer_txt.font = cc.chinese_font;
            special_offer_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.66f, 0.7f);
            special_offer_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(551.85f, 87.46f);
            special_offer_txt.fontSize = 88;
            special_offer_txt.verticalOverflow = VerticalWrapMode.Overflow;
        }
        else if (GameInfoController.language == GameInfoController.Language.Japanese)
        {
            watch_ad_txt.font = cc.chinese_font;
            watch_ad_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.61f, 0.529f);
            watch_ad_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(561.89f, 155.157f);
            watch_ad_txt.fontSize = 100;
            watch_ad_txt.verticalOverflow = VerticalWrapMode.Overflow;

            special_offer_txt.font = cc.chinese_font;
            special_offer_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.66f, 0.7f);
            special_offer_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(551.85f, 87.46f);
            special_offer_txt.fontSize = 88;
            special_offer_txt.verticalOverflow = VerticalWrapMode.Overflow;
        }
        else if (GameInfoController.language == GameInfoController.Language.Korean)
        {
            watch_ad_txt.font = cc.chinese_font;
            watch_ad_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.619f, 0.472f);
            watch_ad_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(561.89f, 155.157f);
            watch_ad_txt.fontSize = 127;
            watch_ad_txt.verticalOverflow = VerticalWrapMode.Overflow;

            special_offer_txt.font = cc.chinese_font;
            special_offer_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.66f, 0.625f);
            special_offer_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(551.85f, 87.46f);
            special_offer_txt.fontSize = 100;
            special_offer_txt.verticalOverflow = VerticalWrapMode.Overflow;
        }
        else if (GameInfoController.language == GameInfoController.Language.Thai)
        {
            watch_ad_txt.font = cc.thai_font;
            special_offer_txt.font = cc.thai_font;
        }
    }

    /// <summary>
    /// Opens 0.8 seconds after RewardsPlay detects that the booster ended during this run. It runs
    /// after this run's booster share was added to total_cash_booster_profit, so the profit shown
    /// includes it.
    /// </summary>
    IEnumerator Delay_Open_Window_Cash_Booster_Ended()
    {
        yield return new WaitForSeconds(0.8f);
        cash_booster_ended_window.SetActive(true);
        cash_booster_profit_num_txt.text = showDollarSignOrNotForArcade + cc.total_cash_booster_profit.ToString("n0");
        cash_booster_ended_title_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.cash_booster_expired);
        cash_booster_totalprofit_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.total_earned);
        cash_booster_ok_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.okay);

        // Goes through cc.gameOverScriptRef, which Start set to this instance, so this is this
        // window's own booster icon.
        cc.gameOverScriptRef.cashbooster_plusicon.sprite = cc.gameOverScriptRef.plus_icon_and_tick[0];

        // Resets every booster field and saves. The remaining time becomes -200, so the checks
        // that treat a negative or zero time as "no booster" pass on later game overs. The total
        // profit goes back to 0 for the next booster.
        cc.cash_booster_has_been_activated = false;
        cc.cash_booster_remaining_time = -200f;

        cc.bought_cashbooster_waiting_to_start_counter = false;
        cc.bought_cashbooster_which_one_percentage = 0f;
        cc.booster_finished_on_this_level_but_still_need_to_reward = false;
        cc.total_cash_booster_profit = 0;
        cc.Save();
    }

    /// <summary>
    /// Thresholds are seconds of total play: 3600, 7200, 10800 and 21600, that is 1, 2, 3 and 6
    /// hours. The checks are separate ifs, so 4 hours of play calls the 3, 2 and 1 hour
    /// achievements in one pass.
    /// </summary>
    void Check_Achievements()
    {
        Debug.Log(Time.realtimeSinceStartup);
        if (cc.total_grinding_time > 21600)
        {
            sc.Time_Spent_in_Game_6_Achiv();
        }

        if (cc.total_grinding_time > 10800f)
        {
            sc.Time_Spent_in_Game_3_Achiv();
        }

        if (cc.total_grinding_time > 7200f)
        {
            sc.Time_Spent_in_Game_2_Achiv();
        }

        if (cc.total_grinding_time > 3600f)
        {
            sc.Time_Spent_in_Game_1_Achiv();
        }

        // The bullets-shot achievement is checked on every game over, whatever the play time.
        Social_Controller.control.Check_Number_of_Bullets_Shot_Achiv();
    }

    /// <summary>
    /// Renders one frame of cc.cameramain, with blur on, at half the screen size into a
    /// RenderTexture and copies it into a sprite on freeze_panel. The camera is then disabled, so
    /// the scene stops rendering behind the frozen image.
    /// </summary>
    public void Freeze_Image()
    {
        freeze_panel.gameObject.SetActive(true);

        // Stored again here because Freeze_Image can be called from outside Init, and Camera.main
        // has to be read before the camera is disabled below.
        remember_camera_ref = Camera.main;
        float screenX, screenY;
        Vector2 vec;
        // Half resolution with truncation. For example, a 1920x1080 screen gives a 960x540
        // texture, and a 1081-pixel height gives 540.
        screenX = Screen.width * 0.5f;
        screenY = Screen.height * 0.5f;
        cc.cameramain.GetComponent<Blur>().enabled = true;
        RenderTexture rt = new RenderTexture((int)screenX, (int)screenY, 24);
        cc.cameramain.targetTexture = rt;
        Texture2D screenShot = new Texture2D((int)screenX, (int)screenY, TextureFormat.RGB24, false);
        // Render draws into the target texture, and ReadPixels then reads from
        // RenderTexture.active, so the texture must be made active before reading.
        cc.cameramain.Render();
        RenderTexture.active = rt;
        screenShot.ReadPixels(new Rect(0, 0, (int)screenX, (int)screenY), 0, 0);

        // Apply uploads the pixels just read, without which the sprite would not show the captured
        // frame.
        screenShot.Apply();
        vec.x = 0;
        vec.y = 0;
        // A pivot of (0,0) anchors the sprite at its bottom-left corner.
        Sprite sprite = Sprite.Create(screenShot, new Rect(0, 0, (int)screenX, (int)screenY), vec);

        freeze_panel.GetComponent<Image>().sprite = sprite;

        cc.cameramain.GetComponent<Blur>().enabled = false;
        cc.cameramain.enabled = false;

        // Also takes a high-resolution shot right after the freeze, through PreTakeScreenShot.
        PreTakeScreenShot();
    }

    /// <summary>
    /// Picks the scale passed to TakeHiResShot from the screen width: 0.5 above 1024 pixels,
    /// otherwise 0.7. For example, a 1920-pixel-wide screen uses 0.5 and a 1024-pixel one uses 0.7.
    /// </summary>
    void PreTakeScreenShot()
    {
        if (Screen.width > 1024)
        {
            cc.GUIScriptRef.gameObject.GetComponent<HiResScreenShots>().TakeHiResShot(0.5f, true);
        }
        else
        {
            cc.GUIScriptRef.gameObject.GetComponent<HiResScreenShots>().TakeHiResShot(0.7f, true);
        }
    }


    /// <summary>
    /// Adds one reward row per earning source in a fixed order, crediting gold as it goes. It then
    /// applies the prestige and booster percentages to the running total, adds the total row,
    /// saves, and finally decides on the ad button and the shop stars.
    /// </summary>
    IEnumerator RewardsPlay()
    {
        int cashForDist;
        // Distance cash is the truncated distance, and arcade mode pays a tenth of it. For
        // example, 1234.9 gives 1234, or 123 in arcade mode, since the int cast truncates toward
        // zero.
        if (!cc.arcade_mode)
        {
            cashForDist = (int)(cc.unit.transform.position.x + cc.distanceOffsetter90000);
        }
        else
        {
            cashForDist = (int)((cc.unit.transform.position.x + cc.distanceOffsetter90000) * 0.1f);
        }


        int cashForEffort = 0;
        // A flat 50 for a short run, when the raw x, without the distance offset, is strictly
        // between 80 and 500.
        if (cc.unit.transform.position.x > 80)
        {
            if (cc.unit.transform.position.x < 500)
            {
                cashForEffort = 50;
            }
        }

        // Counts the rows added. A run with more than six rows never gets the watch-ad button
        // offered at the end.
        int limiter = 0;

        // Returns control to Init, which finishes its setup before the first row is built.
        yield return new WaitForSeconds(0.1f);

        // The row is added, and its gold credited, before the clamp on the next line, so the clamp
        // to zero only affects the tmp_collected_cash total used by the percentages and the total
        // row.
        AddRewardTXT(showDollarSignOrNotForArcade, cashForDist, GameInfoController.TranslateWord(GameInfoController.Word.forDistance), true);
        if (cashForDist < 0) { cashForDist = 0; }
        tmp_collected_cash += cashForDist;
        limiter++;

        // The shells row uses a plain "+", and its amount is neither added to gold nor to
        // tmp_collected_cash. It only counts toward limiter.
        if (caught_at_least_one_new_shell == true)
        {
            AddRewardTXT("+", temp_shell_num, GameInfoController.TranslateWord(GameInfoController.Word.for_shells), false);
            limiter++;
        }

        // 300 per nice shot. For example, 3 nice shots give a row of 900 and add 900 to both gold
        // and the total.
        if (cc.unit.GetComponent<UnitScript>().niceShot > 0)
        {
            AddRewardTXT(showDollarSignOrNotForArcade, 300 * cc.unit.GetComponent<UnitScript>().niceShot, GameInfoController.TranslateWord(GameInfoController.Word.for_nice_shots), true);
            tmp_collected_cash += 300 * cc.unit.GetComponent<UnitScript>().niceShot;
            limiter++;
        }

        if (cashForEffort > 0)
        {
            AddRewardTXT(showDollarSignOrNotForArcade, cashForEffort, GameInfoController.TranslateWord(GameInfoController.Word.forEffort), true);
            tmp_collected_cash += cashForEffort;
            limiter++;
        }

        // Normal mode only. After being submitted as the most-cash score, the bags count is reset
        // to 0 so it is not paid again on the next game over.
        if (cc.arcade_mode == false && cc.cashBagsCollected > 0)
        {
            AddRewardTXT(showDollarSignOrNotForArcade, cc.cashBagsCollected, GameInfoController.TranslateWord(GameInfoController.Word.forCashBags), true);
            tmp_collected_cash += cc.cashBagsCollected;
            Social_Controller.control.MostCashCollectedSubmitScore(cc.cashBagsCollected);
            Debug.Log("cash collected: " + cc.cashBagsCollected);
            cc.cashBagsCollected = 0;
            limiter++;
        }

        if (cc.arcade_mode == true)
        {
            // Arcade pays 100 per shot fired this round.
            if (cc.GameLevelControllerScriptRef.shotsFiredThisRound > 0)
            {
                AddRewardTXT("+", (cc.GameLevelControllerScriptRef.shotsFiredThisRound * 100), GameInfoController.TranslateWord(GameInfoController.Word.for_gun_shots), true);
                tmp_collected_cash += (cc.GameLevelControllerScriptRef.shotsFiredThisRound * 100);
                limiter++;
            }

            // Arcade pays 100 per hit item beyond the first entry in the list. For example, 5
            // entries give 4 × 100 = 400, and one entry or none adds no row.
            if (cc.list_of_hit_items.Count > 1)
            {
                int tmp_hit_things_counter = cc.list_of_hit_items.Count - 1;
                AddRewardTXT("+", (tmp_hit_things_counter * 100), GameInfoController.TranslateWord(GameInfoController.Word.for_hit_enemies), true);
                tmp_collected_cash += (tmp_hit_things_counter * 100);
                limiter++;
            }
        }

        if (cc.unit.GetComponent<UnitScript>().wasItABloodyEnd == true)
        {
            int tmp_how_much_to_pay_for_bloody;
            // The bloody-ending bonus is 100 in normal mode and 1000 in arcade mode.
            if (cc.arcade_mode == false)
            {
                tmp_how_much_to_pay_for_bloody = 100;
            }
            else
            {
                tmp_how_much_to_pay_for_bloody = 1000;
            }
            AddRewardTXT(showDollarSignOrNotForArcade, tmp_how_much_to_pay_for_bloody, GameInfoController.TranslateWord(GameInfoController.Word.forBloodyEnding), true);
            tmp_collected_cash += tmp_how_much_to_pay_for_bloody;
            limiter++;
        }

        if (cc.arcade_mode == false)
        {
            if (cc.prestigeActivated == true)
            {
                // Prestige adds 15% of the total collected so far. For example, 2000 gives 300, so
                // the total becomes 2300. Because this runs before the booster, the booster
                // percentage is applied to the total including the prestige bonus.
                float percentage_of_cash_earned = tmp_collected_cash * (15 * 0.01f);
                tmp_collected_cash += (int)percentage_of_cash_earned;

                // Built inline rather than through AddRewardTXT because its text carries a
                // percentage suffix. Gold is credited separately further down.
                GameObject rewardBox2 = (GameObject)Instantiate(GameOverRewardPrefab, new Vector3(0, 0), Quaternion.identity);
                rewardBox2.transform.parent = this.gameObject.transform;
                rewardBox2.transform.position = new Vector3(spawnRewardBoxPoint.transform.position.x, spawnRewardBoxPoint.transform.position.y - yPosForRewardBox, spawnRewardBoxPoint.transform.position.z);
                rewardBox2.transform.SetParent(spawnRewardBoxPoint.transform); //! makes grid layout on the y axis
                yPosForRewardBox += 0.4f;
                rewardBox2.GetComponent<TwoTextChilds>().child2.text = showDollarSignOrNotForArcade + (percentage_of_cash_earned).ToString("n0") + " " + GameInfoController.TranslateWord(GameInfoController.Word.for_prestige) + " (+15%)";
                // The first child's Text is set to white, which is done for the prestige and
                // booster rows.
                rewardBox2.transform.GetChild(0).GetComponent<Text>().color = Color.white;
                limiter++;

                // The same font choice as in AddRewardTXT, with a smaller size for Japanese
                // because of the longer suffix.
                if (GameInfoController.language == GameInfoController.Language.Arabic)
                {
                    rewardBox2.GetComponent<TwoTextChilds>().child2.font = cc.special_arabic_font;
                }
                else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim ||
                    GameInfoController.language == GameInfoController.Language.Chinese_Trd ||
                    GameInfoController.language == GameInfoController.Language.Korean ||
                    GameInfoController.language == GameInfoController.Language.Japanese)
                {
                    rewardBox2.GetComponent<TwoTextChilds>().child2.font = cc.chinese_font;
                    if (GameInfoController.language == GameInfoController.Language.Japanese)
                    {
                        rewardBox2.GetComponent<TwoTextChilds>().child2.fontSize = 30;
                    }
                }
                else if (GameInfoController.language == GameInfoController.Language.Thai)
                {
                    rewardBox2.GetComponent<TwoTextChilds>().child2.font = cc.thai_font;
                }

                // Truncated with the same int cast as tmp_collected_cash, so the gold gained
                // matches the amount added to the total.
                cc.playerGold += (int)percentage_of_cash_earned;
            }


            // Applies the booster share while a booster runs, and also on the run where it ran out
            // but is still owed its reward. The percentage field is a fraction. For example, 0.5
            // on a total of 2300 pays 1150 and is shown as "(+50%)".
            if (cc.cash_booster_has_been_activated == true || cc.booster_finished_on_this_level_but_still_need_to_reward == true)
            {
                float percentage_of_cash_earned = tmp_collected_cash * cc.bought_cashbooster_which_one_percentage;
                tmp_collected_cash += (int)percentage_of_cash_earned;

                GameObject rewardBox2 = (GameObject)Instantiate(GameOverRewardPrefab, new Vector3(0, 0), Quaternion.identity);
                rewardBox2.transform.parent = this.gameObject.transform;
                rewardBox2.transform.position = new Vector3(spawnRewardBoxPoint.transform.position.x, spawnRewardBoxPoint.transform.position.y - yPosForRewardBox, spawnRewardBoxPoint.transform.position.z);
                rewardBox2.transform.SetParent(spawnRewardBoxPoint.transform); //! makes grid layout on the y axis
                yPosForRewardBox += 0.4f;
                rewardBox2.GetComponent<TwoTextChilds>().child2.text = showDollarSignOrNotForArcade + (percentage_of_cash_earned).ToString("n0") + " " + GameInfoController.TranslateWord(GameInfoController.Word.for_cash_boost) + " (+" + (int)(cc.bought_cashbooster_which_one_percentage * 100f) + "%)";
                rewardBox2.transform.GetChild(0).GetComponent<Text>().color = Color.white;

                // Accumulates the booster's earnings across runs for the summary in the
                // booster-ended window.
                cc.total_cash_booster_profit += (int)percentage_of_cash_earned;

                limiter++;

                if (GameInfoController.language == GameInfoController.Language.Arabic)
                {
                    rewardBox2.GetComponent<TwoTextChilds>().child2.font = cc.special_arabic_font;
                }
                else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim ||
                    GameInfoController.language == GameInfoController.Language.Chinese_Trd ||
                    GameInfoController.language == GameInfoController.Language.Korean ||
                    GameInfoController.language == GameInfoController.Language.Japanese)
                {
                    rewardBox2.GetComponent<TwoTextChilds>().child2.font = cc.chinese_font;
                    if (GameInfoController.language == GameInfoController.Language.Japanese)
                    {
                        rewardBox2.GetComponent<TwoTextChilds>().child2.fontSize = 30;
                    }
                }
                else if (GameInfoController.language == GameInfoController.Language.Thai)
                {
                    rewardBox2.GetComponent<TwoTextChilds>().child2.font = cc.thai_font;
                }

                cc.playerGold += (int)percentage_of_cash_earned;

                // CASH BOOSTER ENDED
                if (cc.booster_finished_on_this_level_but_still_need_to_reward == true)
                {
                    // Opens the summary window, which resets all booster state after its 0.8
                    // second delay. This only happens on the run flagged as finished.
                    StartCoroutine(Delay_Open_Window_Cash_Booster_Ended());
                }
            }
        }



        // The total row is text only. It credits no gold, since every amount above was credited
        // when its row was made.
        GameObject rewardBox = (GameObject)Instantiate(GameOverRewardPrefab, new Vector3(0, 0), Quaternion.identity);
        rewardBox.transform.parent = this.gameObject.transform;
        rewardBox.transform.position = new Vector3(spawnRewardBoxPoint.transform.position.x, spawnRewardBoxPoint.transform.position.y - yPosForRewardBox, spawnRewardBoxPoint.transform.position.z);
        rewardBox.transform.SetParent(spawnRewardBoxPoint.transform); //! makes grid layout on the y axis
        yPosForRewardBox += 0.4f;

        // Normal mode labels it "total earned" with the cash prefix. Arcade mode labels it "score
        // earned" with no prefix.
        if (cc.arcade_mode == false)
        {
            rewardBox.GetComponent<TwoTextChilds>().child2.text = GameInfoController.TranslateWord(GameInfoController.Word.total_earned) + ": " + showDollarSignOrNotForArcade + tmp_collected_cash.ToString("n0");
        }
        else
        {
            rewardBox.GetComponent<TwoTextChilds>().child2.text = GameInfoController.TranslateWord(GameInfoController.Word.score_earned) + ": " + tmp_collected_cash.ToString("n0");
        }

        // The total row is counted too, so the six-row limit for the ad includes it.
        limiter++;


        if (cc.arcade_mode == true)
        {
            // In arcade mode every credited row also added the same amount to tmp_collected_cash
            // (distance once clamped at zero). Subtracting the total therefore cancels those
            // credits, so an arcade run uploads a score without changing gold.
            cc.playerGold -= tmp_collected_cash;
            Social_Controller.control.Upload_Arcade_Score(tmp_collected_cash);
        }



        totalCashTXT.GetComponent<TMPro.TextMeshProUGUI>().text = string.Empty + cc.playerGold.ToString("n0");

        if (GameInfoController.language == GameInfoController.Language.Arabic)
        {
            rewardBox.GetComponent<TwoTextChilds>().child2.font = cc.special_arabic_font;
        }
        else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim ||
            GameInfoController.language == GameInfoController.Language.Chinese_Trd ||
            GameInfoController.language == GameInfoController.Language.Korean ||
            GameInfoController.language == GameInfoController.Language.Japanese)
        {
            rewardBox.GetComponent<TwoTextChilds>().child2.font = cc.chinese_font;
        }
        else if (GameInfoController.language == GameInfoController.Language.Thai)
        {
            rewardBox.GetComponent<TwoTextChilds>().child2.font = cc.thai_font;
        }

        // Saves gold, booster profit and the bags reset before the ad and star logic runs.
        cc.Save();

        if (cc.PC_VERSION == false)
        {
            // Adds the seconds of this level to a counter that WatchedAdFinished resets to 0. The
            // button is offered once more than 120 seconds have built up across game overs.
            cc.gameover_watch_ad_for_shells_timeout += (int)Time.timeSinceLevelLoad;
            // For example, five rows and a counter of 130 show the button, while seven rows hide
            // it whatever the counter.
            if (limiter <= 6 && cc.gameover_watch_ad_for_shells_timeout > 120)
            {
                Show_Ad_Button();
            }
            else
            {
                ad_button.transform.parent.parent.gameObject.SetActive(false);
            }

            // These two checks call Show_Ad_Button again after the limit check above. Each call
            // rolls again, and the rolls may end in a different button state.
            if (cc.always_show_various_windows_for_translation_testing == true)
            {
                Show_Ad_Button();
            }

            if (GameInfoController.control.BUILDMODE == GameInfoController.BuildMode.Normal)
            {
                Show_Ad_Button();
            }
        }
        else
        {
            ad_button.transform.parent.parent.gameObject.SetActive(false);
        }

        // Runs after all the gold was credited, so the star reflects what the player can afford
        // now.
        Check_If_Need_To_Show_Star_On_Shop_Button();

        if (cc.PC_VERSION == false)
        {
            Check_If_Need_To_Show_Star_On_Cash_Booster();
        }

        // Added at the very end, after Init's achievement and hint checks have read the previous
        // total. The fraction is dropped on each run, so 59.9 seconds add 59.
        cc.total_grinding_time += ((int)Time.timeSinceLevelLoad);
        cc.Save();
    }

    /// <summary>
    /// Places a row at the current offset, then moves the offset down 0.4 for the next one. Its
    /// text is currency + amount + space + label; for example ("+$", 1500, label) gives "+$1,500
    /// label", with n0 using the current culture's group separator. Gold is credited only when
    /// add_reward_to_cash is true.
    /// </summary>
    public void AddRewardTXT(string currency, int reward, string whatFor, bool add_reward_to_cash)
    {
        GameObject rewardBox = (GameObject)Instantiate(GameOverRewardPrefab, new Vector3(0, 0), Quaternion.identity);
        rewardBox.transform.parent = this.gameObject.transform;
        rewardBox.transform.position = new Vector3(spawnRewardBoxPoint.transform.position.x, spawnRewardBoxPoint.transform.position.y - yPosForRewardBox, spawnRewardBoxPoint.transform.position.z);
        rewardBox.transform.SetParent(spawnRewardBoxPoint.transform); //! makes grid layout on the y axis
        yPosForRewardBox += 0.4f;
        rewardBox.GetComponent<TwoTextChilds>().child2.text = currency + reward.ToString("n0") + " " + whatFor;
        rewardBox.GetComponent<TwoTextChilds>().child2.lineSpacing = 0.73f;
        if (add_reward_to_cash == true)
        {
            cc.playerGold += reward;
        }
        // Refreshed after every row, so the gold counter climbs row by row as the rewards appear.
        totalCashTXT.GetComponent<TMPro.TextMeshProUGUI>().text = string.Empty + cc.playerGold.ToString("n0");

        // Picks the row font by language. Languages without a branch keep the prefab font.
        if (GameInfoController.language == GameInfoController.Language.Arabic)
        {
            rewardBox.GetComponent<TwoTextChilds>().child2.font = cc.special_arabic_font;
        }
        else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim ||
            GameInfoController.language == GameInfoController.Language.Chinese_Trd ||
            GameInfoController.language == GameInfoController.Language.Korean ||
            GameInfoController.language == GameInfoController.Language.Japanese)
        {
            rewardBox.GetComponent<TwoTextChilds>().child2.font = cc.chinese_font;
        }
        else if (GameInfoController.language == GameInfoController.Language.Thai)
        {
            rewardBox.GetComponent<TwoTextChilds>().child2.font = cc.thai_font;
        }
    }

    /// <summary>
    /// Chooses between the watch-ad button and the special offer. The offer is only possible with a
    /// distance record above 20000, and at most once per game session, tracked on
    /// GameInfoController.
    /// </summary>
    void Show_Ad_Button()
    {
        // Defaults to 1000, which always selects the watch-ad branch, so players with a record of
        // 20000 or less never see the offer.
        int special_offer_roll = 1000;

        if (cc.distanceRecord > 20000)
        {
            // The integer Random.Range(1, 1000) returns 1 to 999. A roll of 50 or less, 50 of 999
            // values, picks the special offer.
            special_offer_roll = Random.Range(1, 1000);
        }
        else
        {
            special_offer_roll = 1000;
        }

        //watch ad
        if (special_offer_roll > 50)
        {
            // The watch-ad button shows only below 1000 shells. At 1000 or more this branch
            // changes nothing, and the containers keep their previous state.
            if (cc.playerShells < 1000)
            {
                ad_button.transform.parent.parent.gameObject.SetActive(true);
                ad_button.transform.parent.gameObject.SetActive(true);
                specialoffer_button.transform.parent.gameObject.SetActive(false);

                //GDS
                GameAnalytics.NewDesignEvent("Game Over Screen:Showed Watch Ad");
                //GDS
            }
        }
        //special offer
        else if (special_offer_roll <= 50 && GameInfoController.control.num_specialoffer_has_been_showed_in_this_game <= 0)
        {
            // The counter goes up as soon as the offer is shown, so later calls in this game
            // session skip this branch.
            specialoffer_button.transform.parent.parent.gameObject.SetActive(true);
            specialoffer_button.transform.parent.gameObject.SetActive(true);
            ad_button.transform.parent.gameObject.SetActive(false);
            GameInfoController.control.num_specialoffer_has_been_showed_in_this_game++;

            //GDS
            GameAnalytics.NewDesignEvent("Game Over Screen:Showed Special Offer");
            //GDS
        }
        else
        {
            // Reached when the roll picked the offer but it was already shown this session, so
            // both buttons are hidden.
            specialoffer_button.transform.parent.gameObject.SetActive(false);
            ad_button.transform.parent.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// On the GooglePlay platform value, Unity Ads is used when an ad is ready, and otherwise a
    /// Chartboost rewarded video. The Amazon value always uses Chartboost. Any other platform value
    /// does nothing.
    /// </summary>
    public void Clicked_Watch_Ad()
    {
        if (GameInfoController.control.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.GooglePlay)
        {
            Debug.Log("clicked watch ad");

            #region Unity Ads

            if (Advertisement.isReady())
            {
                ShowOptions options = new ShowOptions();
                // Pauses the game while the ad plays.
                options.pause = true;

                // Compares the result's enum name as a string. Finished grants the reward, Skipped
                // shows the "please don't skip" message, and any other result such as Failed does
                // nothing.
                options.resultCallback = delegate (ShowResult result)
                {
                    if (result.ToString() == "Finished")
                    {
                        WatchedAdFinished();
                    }

                    if (result.ToString() == "Skipped")
                    {
                        // Retakes the high-resolution shot before the error message opens.
                        PreTakeScreenShot();
                        MobileNativeMessage messageDialog = new MobileNativeMessage(GameInfoController.TranslateWord(GameInfoController.Word.error), GameInfoController.TranslateWord(GameInfoController.Word.plz_dont_skip), GameInfoController.TranslateWord(GameInfoController.Word.okay));
                    }
                };

                Advertisement.Show(options: options);



            }
            else
            {
                // A Chartboost video reports back through didCompleteRewardedVideo rather than
                // through this method.
                Chartboost.showRewardedVideo(CBLocation.GameOver);
            }



            #endregion
        }
        else if (GameInfoController.control.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon)
        {
            Chartboost.showRewardedVideo(CBLocation.GameOver);
        }
    }

    /// <summary>
    /// Chartboost completion callback, subscribed while this component is enabled. Only the
    /// GameOver location grants the shells, and the reward argument is only logged.
    /// </summary>
    void didCompleteRewardedVideo(CBLocation location, int reward)
    {
        Debug.Log("Completed video with reward: " + reward);

        if (location == CBLocation.GameOver)
            WatchedAdFinished();
    }

    /// <summary>
    /// Subscribed here and removed in OnDisable, so the callback only fires while this window's
    /// component is enabled.
    /// </summary>
    void OnEnable()
    {
        Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
    }

    void OnDisable()
    {
        Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
    }

    /// <summary>
    /// Grants the ad reward: counts the view for its achievement, adds 20 shells, saves, refreshes
    /// the shell UI, resets the ad counter, retakes the shot and hides the button. It then checks
    /// the 100-shell tutorial, since the 20 shells may cross that threshold.
    /// </summary>
    void WatchedAdFinished()
    {
        cc.number_of_times_watched_ads++;
        Social_Controller.control.Check_How_Many_Time_Watched_Ad_Achiv();

        Debug.Log("watched ad till the end");
        cc.playerShells += 20;
        cc.Save();
        Update_Shells();
        // Resetting the counter means the button is not offered again until more than 120 seconds
        // of play build up.
        cc.gameover_watch_ad_for_shells_timeout = 0;
        PreTakeScreenShot();


        ad_button.transform.parent.parent.gameObject.SetActive(false);

        MobileNativeMessage messageDialog = new MobileNativeMessage(GameInfoController.TranslateWord(GameInfoController.Word.rewarded), GameInfoController.TranslateWord(GameInfoController.Word.you_have_been_rewarded) + " (+20 " + GameInfoController.TranslateWord(GameInfoController.Word.for_shells) + ")", GameInfoController.TranslateWord(GameInfoController.Word.okay));

        check_if_need_to_show_youve_collected_100_shells_tut();
    }

    public void Clicked_Scpecial_Offer()
    {
        // The purchase itself is handled by Buy_More_Shells_Window on the GUI.
        cc.GUIScriptRef.buy_more_shells_window.GetComponent<Buy_More_Shells_Window>().Clicked_Buy_SPECIAL_OFFER_1();
    }

    /// <summary>
    /// Only starts the transition: it marks a shop as open, disables the settings button, starts
    /// the fade named "open_shop" and stops GroundAndSky. Open_Shop does the actual building.
    /// </summary>
    public void ClickedShop()
    {
        cc.shopOrCharShopCurrentlyOpen = true;
        cc.settings_button_ref.GetComponent<Button>().enabled = false;

        cc.fade.DoFade("open_shop");
        cc.GroundAndSkyRef.GetComponent<GroundAndSky>().enabled = false;

        AudioController.control.clickMenuSound();
    }

    public void Open_Shop()
    {
        // Turns back on the camera stored before Freeze_Image disabled it.
        remember_camera_ref.enabled = true;

        // Moves this window to a local y of 500 instead of destroying it, so it stays in the scene
        // while the shop is open.
        cc.gameOverScriptRef.gameObject.transform.localPosition = new Vector2(cc.gameOverScriptRef.gameObject.transform.localPosition.x, 500);

        // Loads the shop prefab by its path under a Resources folder, and that path must match the
        // asset name exactly. Resources.Load returns null for an unknown path, and Instantiate
        // would then throw.
        shop_fab = Resources.Load<GameObject>("menus/shop (delete this from scene)");
        GameObject windowPopUp = (GameObject)Instantiate(shop_fab, new Vector3(0, 0), Quaternion.identity);
        windowPopUp.transform.parent = cc.GUIScriptRef.transform;
        // Keeps x and y after parenting to the GUI and sets the local z to 300.
        windowPopUp.transform.localPosition = new Vector3(windowPopUp.transform.localPosition.x, windowPopUp.transform.localPosition.y, 300);

        // Disables Camera.main, read after the remembered camera was re-enabled on the first line,
        // then stops the unit and background scripts while the shop is up.
        Camera.main.enabled = false;
        cc.unit.GetComponent<UnitScript>().enabled = false;
        cc.GroundAndSkyRef.GetComponent<GroundAndSky>().enabled = false;
    }

    /// <summary>
    /// Same transition as ClickedShop, with the fade named "open_charshop". The intro mute
    /// coroutine is started on GUIScript, so it belongs to that object rather than to this window.
    /// </summary>
    public void ClickedCharacterShop()
    {
        cc.shopOrCharShopCurrentlyOpen = true;
        cc.settings_button_ref.GetComponent<Button>().enabled = false;

        cc.fade.DoFade("open_charshop");
        cc.GroundAndSkyRef.GetComponent<GroundAndSky>().enabled = false;

        AudioController.control.clickMenuSound();

        cc.GUIScriptRef.StartCoroutine(cc.GUIScriptRef.Mute_Intro_Sounds());
    }

    public void Open_CharShop()
    {
        remember_camera_ref.enabled = true;

        cc.gameOverScriptRef.gameObject.transform.localPosition = new Vector2(cc.gameOverScriptRef.gameObject.transform.localPosition.x, 500);

        shop_fab = Resources.Load<GameObject>("menus/charshop");
        GameObject windowPopUp = (GameObject)Instantiate(shop_fab, new Vector3(0, 0), Quaternion.identity);
        // Registered with GUIScript before parenting, so other GUI code can reach the new
        // character shop.
        cc.GUIScriptRef.charShopScriptRef = windowPopUp.GetComponent<characterShop>();
        windowPopUp.transform.parent = cc.GUIScriptRef.transform;
        windowPopUp.transform.localPosition = new Vector3(windowPopUp.transform.localPosition.x, windowPopUp.transform.localPosition.y, 300);

        Camera.main.enabled = false;
        cc.unit.GetComponent<UnitScript>().enabled = false;
        cc.GroundAndSkyRef.GetComponent<GroundAndSky>().enabled = false;
        // Runs the shop's setup only after it is parented and positioned, then calls
        // DontConst(false) on its scroller.
        windowPopUp.GetComponent<characterShop>().OnEveryStart();
        windowPopUp.GetComponent<characterShop>().charScrollerScriptRef.DontConst(false);
    }

    /// <summary>
    /// Shows the shell count, then rebuilds cc.available_unbought_numbers from the first
    /// numberOfCharactersInShop entries of boughtCharacter. It uses that list to decide whether the
    /// character-shop star shows.
    /// </summary>
    public void Update_Shells()
    {
        shellsTXT.GetComponent<TMPro.TextMeshProUGUI>().text = string.Empty + cc.playerShells.ToString("n0");

        // Cleared first so indices are not duplicated across calls. An empty result means every
        // character is owned.
        cc.available_unbought_numbers.Clear();
        for (int i = 0; i < cc.numberOfCharactersInShop; i++)
        {
            if (cc.boughtCharacter[i] == false)
            {
                cc.available_unbought_numbers.Add(i);
            }
        }

        if (cc.available_unbought_numbers.Count > 0)
        {
            // The star threshold is 100 shells on PC and 85 on mobile. For example, 90 shells with
            // an unbought character show the star on mobile but not on PC.
            int limiter;
            if (cc.PC_VERSION == true)
            {
                limiter = 100;
            }
            else
            {
                limiter = 85;
            }

            if (cc.playerShells >= limiter)
            {
                smallstar_char_animator.enabled = true;
                smallstar_char_animator.gameObject.SetActive(true);
            }
            else
            {
                // Below the threshold the shine is restarted from frame 0, and the star is hidden
                // after the end of the frame.
                smallstar_char_animator.Play("small_star_shine", -1, 0f);
                smallstar_char_animator.speed = 1f;
                // StartCoroutine fails on an inactive GameObject, so the delayed hide is only
                // started while this window is active. Otherwise the star keeps its current state.
                if (gameObject.activeSelf == true)
                {
                    StartCoroutine(delay_disable_shell_animator());
                }
            }
        }
        else
        {
            // With nothing left to buy, the star is hidden at once, and the delayed hide repeats
            // that after the frame.
            smallstar_char_animator.enabled = false;
            smallstar_char_animator.gameObject.SetActive(false);
            if (gameObject.activeSelf == true)
            {
                StartCoroutine(delay_disable_shell_animator());
            }
        }


    }

    IEnumerator delay_disable_shell_animator()
    {
        // Waits for the end of the current frame, then disables and hides the star.
        yield return new WaitForEndOfFrame();

        smallstar_char_animator.enabled = false;
        smallstar_char_animator.gameObject.SetActive(false);
    }

    /// <summary>
    /// Clears the enemies and plays the click sound, then waits in a coroutine before opening the
    /// leaderboard view or the login prompt.
    /// </summary>
    public void Clicked_Leaderboard()
    {
        cc.GameLevelControllerRef.GetComponent<GameLevelController>().Null_All_Enemies();

        AudioController.control.clickMenuSound();

        StartCoroutine(Clicked_Leaderboard_ROUTINE());
    }

    IEnumerator Clicked_Leaderboard_ROUTINE()
    {
        // Waits for the end of two frames before checking the login and opening the view.
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();

        if (cc.Logged_In == true)
        {
            sc.Show_Leaderboard();
        }
        else
        {
            Debug.Log("need to show please log in window");
            // This path records 1, and Clicked_Achivs_ROUTINE records 2, so the login flow can
            // tell which view the player asked for.
            has_clicked_leaderboard_or_achivs_but_was_not_logged_in = 1;
            cc.GUIScriptRef.Show_Please_Log_in_Window();
        }
    }

    /// <summary>
    /// Same flow as Clicked_Leaderboard, but it opens the achievement view.
    /// </summary>
    public void Clicked_Achivs()
    {
        cc.GameLevelControllerRef.GetComponent<GameLevelController>().Null_All_Enemies();

        AudioController.control.clickMenuSound();

        StartCoroutine(Clicked_Achivs_ROUTINE());
    }

    IEnumerator Clicked_Achivs_ROUTINE()
    {
        // Waits for the end of two frames, as the leaderboard routine does.
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();

        if (cc.Logged_In == true)
        {
            sc.Show_Achivs();
        }
        else
        {
            Debug.Log("need to show please log in window");
            // Records 2 for the achievements path before showing the login prompt.
            has_clicked_leaderboard_or_achivs_but_was_not_logged_in = 2;
            cc.GUIScriptRef.Show_Please_Log_in_Window();
        }
    }

    #endregion
}
