/*
 * Drives the in-game HUD for a run. It builds the gun icon and bullet counter, the four goodie
 * booster buttons, the localized distance labels and the screen-size layout, then keeps the
 * distance readout, the run-stats text and the reload circle current while play goes on. Start
 * hides windows and launches Late_Start, which waits five frames before building the HUD.
 * Self-restarting coroutines refresh the text on fixed intervals. Nearly all run state is read
 * from and written to the GameInfoController.control singleton, which the unit, level controller
 * and audio controller share. clickSettings pauses and resumes play, and goodie buttons and PC
 * keys both go through ClickedUseGoodie, which spends per-slot counters.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;
using TMPro;
using UnityStandardAssets.ImageEffects;
using DG.Tweening;


/// <summary>
/// A MonoBehaviour whose public fields are wired in the inspector. Run data such as bullet counts,
/// goodie selections, distance records and the paused flag lives on GameInfoController.control
/// rather than here. The order matters: Awake needs AudioController.control, and Late_Start needs
/// the unit, level controller and camera references on the singleton to be set up already.
/// </summary>
public class GUIScript : MonoBehaviour
{
    /// <summary>
    /// Parent of the goodie buttons; Late_Start shrinks it on the PC build only.
    /// </summary>
    public GameObject goodiesMainHolder;
    public Text debug_text;
    public GameObject GameLevelControllerRef;
    public Settings settingsScript;
    public CameraFollow CameraFollowRef;
    public CannonScript cannonRef;
    public GameObject gameOverWindow;
    public GameObject inGameInfoPanel;
    /// <summary>
    /// Despite its name, Slow_FPS fills this with run count, current timer and total grinding time.
    /// Only its colour reflects the measured frame rate.
    /// </summary>
    public Text fpsTXT;
    public Text yourbest;
    public Text yourdailybest;
    public Transform distance_panel;
    /// <summary>
    /// Set to a placeholder in Start, then rewritten every 0.05 seconds of scaled time by
    /// checkDistance once Late_Start starts that loop.
    /// </summary>
    public TextMeshProUGUI distance;
    public characterShop charShopScriptRef;
    public GameObject message_before_game_window;
    public Animator nuke_anim;
    public GameObject buy_more_shells_window;
    public GameObject left_top_ref;
    public GameObject right_top_ref;
    public Button forwardBTN;
    public Button backwardBTN;
    public GameObject please_log_in_window;
    public GameObject loading_circle;
    /// <summary>
    /// Amount taken off reloadCircle.fillAmount on every Update frame while the circle is visible.
    /// LoadGunIconAndBullets overwrites it for the selected gun. Because it is applied per frame
    /// and not per second, the reload time depends on frame rate: 0.005 empties a full circle in
    /// 200 frames.
    /// </summary>
    public float gunReloadSpeed = 0.001f;
    public GameObject gunImageHolder;
    public SpriteRenderer gunImage;
    /// <summary>
    /// Layout container for the bullet icon clones made in LoadGunIconAndBullets. Its anchors, cell
    /// size and spacing are rewritten per gun.
    /// </summary>
    public GameObject bulletGrid;
    public GameObject bulletPrefab;
    /// <summary>
    /// Sprite picked per gun in LoadGunIconAndBullets and copied onto every bullet clone it
    /// creates.
    /// </summary>
    public Sprite bulletImage;
    /// <summary>
    /// Radial fill image used as the reload indicator. Update drains it and hides it at zero. Start
    /// begins it hidden and empty.
    /// </summary>
    public Image reloadCircle;
    /// <summary>
    /// Remaining uses of the goodie in each of the four HUD slots. SetGoodieIcons sets them from
    /// the selected goodie, ClickedUseGoodie checks they are at least 1, and goodie0Used to
    /// goodie3Used take one off. An empty slot is set to 0, so every use check in that slot fails.
    /// </summary>
    public int goodie1Lifes = 1, goodie2Lifes = 1, goodie3Lifes = 1, goodie4Lifes = 1;
    /// <summary>
    /// Master switch checked by ClickedUseGoodie and GoodieBoostersPcControls. Start sets it to
    /// true; while it is false, clicks still play the menu sound but do nothing else.
    /// </summary>
    public bool allowedToUseGoodies;
    /// <summary>
    /// Set when settings open while the game-over object is active. On close it tells clickSettings
    /// to slide that object back from y 500 to y 0.
    /// </summary>
    public bool wasGameOverWindowOnWhenClickedSetting;
    public Image goodieIcon1, goodieIcon2, goodieIcon3, goodieIcon4;
    public TextMeshProUGUI goodie1LifesTXT, goodie2LifesTXT, goodie3LifesTXT, goodie4LifesTXT;
    /// <summary>
    /// Unit suffix added after each number in the distance readout. Late_Start resets it to "m"
    /// before the first refresh.
    /// </summary>
    string meter_mark_for_different_language = "m";
	/// <summary>
	/// Two-entry array filled in Awake: index 0 is the paused snapshot and index 1 the unpaused
	/// one, ready for weighted mixer transitions.
	/// </summary>
	public AudioMixerSnapshot[] snapshotsPausedAndUnpaused;
	public Animator screenflashAnim;
	public Animator gun6_love_flash, gun13_gold_flash, red_baron_bg_animation;

    /// <summary>
    /// Only writes to the log on press and on release; it has no effect on gameplay.
    /// </summary>
    public void clickedForward(bool isClickingDown)
    {
        if (isClickingDown)
        {
            Debug.Log("forward");
        }
        else
        {
            Debug.Log("released");
        }
    }
	/// <summary>
	/// Runs before Start, so AudioController.control must already be assigned when this object
	/// wakes. Otherwise the snapshot lookups fail here.
	/// </summary>
	void Awake(){
		snapshotsPausedAndUnpaused=new AudioMixerSnapshot[2];
		snapshotsPausedAndUnpaused[0]= AudioController.control.paused;
		snapshotsPausedAndUnpaused[1]= AudioController.control.unpaused;
	}
    /// <summary>
    /// Silences sound effects at the start of a level, then fades them back in. The muted snapshot
    /// is applied at full weight with no transition time, the coroutine waits half a second of
    /// scaled time, and then it blends over one second to the unpaused snapshot.
    /// </summary>
    public IEnumerator Mute_Intro_Sounds()
    {
        // Snapshot order here must match the weight arrays below: weight index 0 drives the muted
        // snapshot and index 1 the unpaused one.
        AudioMixerSnapshot[] snapshotsMutedSFXAndUnpaused = new AudioMixerSnapshot[2];
        snapshotsMutedSFXAndUnpaused[0] = AudioController.control.mutedSFX;
        snapshotsMutedSFXAndUnpaused[1] = AudioController.control.unpaused;

        float[] weights = new float[2];
        weights[0] = 1f;
        weights[1] = 0f;

        // A transition time of 0 applies the muted mix at once, so intro effects are silent from
        // the first frame.
        AudioController.control.masterMixer.TransitionToSnapshots(snapshotsMutedSFXAndUnpaused, weights, 0f);

        // WaitForSeconds counts scaled time. If the game is paused with a near-zero timeScale
        // during this half second, the wait stretches accordingly.
        yield return new WaitForSeconds(0.5f);

        float[] weights2 = new float[2];
        weights2[0] = 0f;
        weights2[1] = 1f;

        // Swapping the weights to 0 and 1 moves the mixer fully to the unpaused snapshot, blended
        // over one second.
        AudioController.control.masterMixer.TransitionToSnapshots(snapshotsMutedSFXAndUnpaused, weights2, 1f);

    }


    /// <summary>
    /// Turns 0–255 channel values into the 0–1 range Unity colours use. Because the parameters are
    /// floats, the division is not integer division. For example, (222, 129, 78, 189) gives about
    /// (0.871, 0.506, 0.306, 0.741).
    /// </summary>
    public static Vector4 hexColor(float r, float g, float b, float a)
    {
        Vector4 c = new Vector4(r / 255, g / 255, b / 255, a / 255);
        return c;
    }
    // Start is called before the first frame update
    void Start()
    {
        // Placeholder shown until checkDistance writes the first real readout, at least five
        // frames later.
        distance.text = "0m 0m";
        reloadCircle.fillAmount = 0f;
        allowedToUseGoodies = true;
        // The reload circle starts hidden; Update only drains it while its GameObject is active.
        reloadCircle.gameObject.SetActive(false);
        gameOverWindow.SetActive(false);
        settingsScript.gameObject.SetActive(false);
        // Hides the parent of the nuke animator, not just the animator, so the whole nuke effect
        // group starts invisible.
        nuke_anim.transform.parent.gameObject.SetActive(false);
        // Deactivates the explain-bow window object but leaves its script component enabled, so
        // the script is ready to run as soon as something reactivates the window.
        explain_bow_window_scr.gameObject.SetActive(false);
        explain_bow_window_scr.enabled = true;
        // Late_Start is started before Mute_Intro_Sounds. Each runs synchronously up to its first
        // yield inside this call, so the shells window is already active when the mixer jumps to
        // the muted snapshot.
        StartCoroutine(Late_Start());
		
		StartCoroutine( Mute_Intro_Sounds());


        // The PC build has no on-screen settings button; settings open through the pause key
        // handled in Update.
        if (GameInfoController.control.PC_VERSION)
        {
            GameInfoController.control.GameLevelControllerScriptRef.settingsBTNRef.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Deferred HUD setup. It waits five rendered frames so objects that initialise in their own
    /// Start have done so, then builds the distance labels, gun and bullet display and goodie
    /// buttons, fits the layout to the screen aspect, and decides whether to show the prestige
    /// thank-you window.
    /// </summary>
    IEnumerator Late_Start()
    {
        // The shells window is switched on with its buttons hidden, so its own startup code runs
        // now without the player seeing any buttons. It is switched off again and the buttons
        // restored further down, after the frame waits.
        buy_more_shells_window.gameObject.SetActive(true);
        buy_more_shells_window.GetComponent<Buy_More_Shells_Window>().all_btns_holder.SetActive(false);
        // Each WaitForEndOfFrame yields until the current frame has rendered. Five in a row put
        // the rest of this coroutine at least five frames after Start.
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        // Starts the self-restarting loop that rewrites the distance text every 0.05 seconds for
        // the rest of the run.
        StartCoroutine(checkDistance());
        SetWordsOnDistanceBox();
        // Looks the cannon up by exact GameObject name. If nothing has that name, the singleton
        // gets null.
        GameInfoController.control.cannonRef = GameObject.Find("CANNON (find)");

        // Must run after the unit and level controller are ready, because it reads the selected
        // gun and writes bullet and force values onto the unit's script.
        LoadGunIconAndBullets();
        SetGoodieIcons();

        meter_mark_for_different_language = "m";
        // Levels 2 and 5 get a custom outline colour on the distance text. hexColor returns a
        // Vector4, which is converted to Color and then cast to Color32.
        if (GameInfoController.control.levelSelected == 2|| GameInfoController.control.levelSelected == 5)
        {
            distance.GetComponent<TextMeshProUGUI>().outlineColor = (Color32)(Color)hexColor(222, 129, 78, 189);
            Debug.Log("yes, red");
        }
        // The message window's parent is activated and its script enabled, so the pre-game message
        // appears only after the HUD above is built.
        message_before_game_window.transform.parent.gameObject.SetActive(true);
        message_before_game_window.GetComponent<Message_Before_Start_Script>().enabled = true;
        buy_more_shells_window.gameObject.SetActive(false);
        buy_more_shells_window.GetComponent<Buy_More_Shells_Window>().all_btns_holder.SetActive(true);

        // Picks the distance panel size from the camera aspect ratio, checked from widest down.
        // 16:9 (1.78) and 3:2 (1.5) keep full scale; 4:3 (1.33) scales to 0.9 and moves the panel;
        // 5:4 (1.25) falls to the last branch at 0.82 with a larger vertical offset.
        if (GameInfoController.control.cameramain.aspect >= 1.7f)
        {
            distance_panel.localScale = Vector3.one * 1f;
        }
        else if (GameInfoController.control.cameramain.aspect >= 1.5f)
        {
            distance_panel.localScale = Vector3.one * 1f;
        }
        else if (GameInfoController.control.cameramain.aspect >= 1.3f)
        {
            // Only the two narrower aspect branches change the panel position; the wider ones keep
            // the position set in the editor.
            distance_panel.localScale = Vector3.one * 0.9f;
            distance_panel.localPosition = new Vector3(0, 0.52f, 10.8f);
        }
        else
        {
            distance_panel.localScale = Vector3.one * 0.82f;
            distance_panel.localPosition = new Vector3(0, 0.77f, 10.8f);
        }

        if (GameInfoController.control.PC_VERSION)
        {
            // On PC the goodie bar is drawn smaller than on mobile.
            goodiesMainHolder.transform.localScale = Vector3.one * 0.8454985f;
        }
        // Moves the parent of the screenshot record text to the corner marker. It copies world
        // position only, so rotation and scale are left unchanged.
        screenshot_txt_number_record.parent.transform.position = top_right_corner_screenshot.transform.position;
        loading_circle.gameObject.SetActive(false);
        // One more frame passes before the prestige check and the final window toggles.
        yield return new WaitForEndOfFrame();
        // When a prestige has been requested, the code marks the thank-you message as shown, saves
        // at once so the flag persists, and opens the window. Otherwise it makes sure the window
        // is hidden.
        if (GameInfoController.control.has_clicked_do_prestige)
        {
            GameInfoController.control.showed_thanks_for_activating_prestige_msg = true;
            GameInfoController.control.Save();
            thanks_for_activating_prestige_window.SetActive(true);
        }
        else
        {
            thanks_for_activating_prestige_window.SetActive(false);
        }
        // Always hides the level controller's error window at the end of setup.
        GameInfoController.control.GameLevelControllerScriptRef.something_went_wrong_window.SetActive(false);
    }
    


    /// <summary>
    /// Counts seconds alive in real time. It waits gameTimeScale seconds of scaled time, which
    /// equals one real second while Time.timeScale equals gameTimeScale: with gameTimeScale 1.5 it
    /// waits 1.5 scaled seconds, which is 1 real second. The count goes up only while the game is
    /// not over and the unit is active.
    /// </summary>
    public IEnumerator timer_real_seconds()
    {
        yield return new WaitForSeconds(GameInfoController.control.gameTimeScale);
        if(GameInfoController.control.gameOver == false && GameInfoController.control.unit.activeSelf)
        {
            GameInfoController.control.timealive++;                    
        }
        // Starts a fresh copy of itself instead of looping. The chain runs until this object's
        // coroutines are stopped, for example when the GameObject is deactivated.
        StartCoroutine(timer_real_seconds());
    }
    /// <summary>
    /// Number of frame-rate samples taken so far; it is the divisor in the running average.
    /// </summary>
    int qty = 0;
    /// <summary>
    /// Running average frame rate over every sample since this component started; it is never reset
    /// here.
    /// </summary>
    float currentAvgFPS;
    /// <summary>
    /// Every 0.2 seconds of scaled time, refreshes the stats text and samples the frame rate, but
    /// only while play is unpaused at the normal game speed. When paused or slowed it skips the
    /// update and just schedules the next check.
    /// </summary>
    public IEnumerator Slow_FPS()
    {
        // Requires Time.timeScale to match gameTimeScale exactly, so any slow-motion or pause
        // scale skips sampling. Otherwise the near-zero pause scale would give a meaningless
        // deltaTime reading.
        if (!GameInfoController.control.isPaused && Time.timeScale== GameInfoController.control.gameTimeScale)
        {
            // Instantaneous frame rate from the last frame's duration, truncated to a whole
            // number: a 0.03 second frame gives 33.
            float fps = (int)(1f / Time.deltaTime);

            // Formats a second count as minutes and two-digit seconds. For an integer count of 125
            // this gives "2:05".
            string current_lvl_time = string.Format("{0}:{1:00}", GameInfoController.control.timealive / 60, GameInfoController.control.timealive % 60);
            string average_lvl_time = string.Format("{0}:{1:00}", GameInfoController.control.average_time_took_all_runs / 60, GameInfoController.control.average_time_took_all_runs % 60);
            string grinding_time = string.Format("{0}:{1:00}", GameInfoController.control.total_grinding_time / 60, GameInfoController.control.total_grinding_time % 60);
            // The text lists how many runs have recorded cash, the current timer and the total
            // grinding time. The average run time formatted above is not included in it.
            fpsTXT.text = "number of runs: " + GameInfoController.control.cash_made_on_every_run.Count + "\ncurrent timer: " +
                    current_lvl_time + "\ntotal grinding time: " + grinding_time;

            // Feeds the sample into the running average kept in currentAvgFPS.
            UpdateCumulativeMovingAverageFPS(fps);

            // Colour bands: above 40 is green, from 21 up to 40 is yellow, and 20 or below is red.
            // A 33 fps sample therefore shows yellow.
            if (fps > 40f)
            {
                fpsTXT.color = Color.green;
            }
            else if (fps <= 40f && fps > 20f)
            {
                fpsTXT.color = Color.yellow;

            }
            else if (fps <= 20f)
            {
                fpsTXT.color = Color.red;
            }
        }
        // The wait and the restart run whether or not the stats were refreshed, so the loop keeps
        // going through pauses.
        yield return new WaitForSeconds(0.2f);
        StartCoroutine(Slow_FPS());
    }


    /// <summary>
    /// Cumulative moving average: each new sample moves the mean by its difference divided by the
    /// new sample count, so no history has to be stored.
    /// </summary>
    float UpdateCumulativeMovingAverageFPS(float newFPS)
    {
        qty++;
        // Example: after one sample of 60 the average is 60. A second sample of 30 makes qty 2,
        // and 60 + (30 − 60) / 2 gives 45.
        currentAvgFPS += (newFPS - currentAvgFPS) / qty;
        return currentAvgFPS;
    }



    /// <summary>
    /// Sets the "best" and "daily best" labels to the current language, then changes font, size,
    /// position and letter spacing for scripts that need it. Arabic and Thai only swap fonts, with
    /// small tweaks. Chinese, Japanese and Korean share a base setup, and each then overrides parts
    /// of it. Any other language keeps the layout from the editor.
    /// </summary>
    public void SetWordsOnDistanceBox()
    {
        // The label text always comes from the translation table, whatever branch below runs.
        yourbest.text = GameInfoController.TranslateWord(GameInfoController.Word.YourBest);
        yourdailybest.text = GameInfoController.TranslateWord(GameInfoController.Word.YourDailyBest);

        if (GameInfoController.language == GameInfoController.Language.Arabic)
        {
            yourbest.font = GameInfoController.control.special_arabic_font;
            // Arabic also changes the anchored position of both labels so the special font sits at
            // the same height.
            yourbest.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0.51f);
            yourdailybest.font = GameInfoController.control.special_arabic_font;
            yourdailybest.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0.51f);
        }
        //+----------------+
        //   CHINESE/KOREAN   
        //+----------------+
        else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim || GameInfoController.language == GameInfoController.Language.Chinese_Trd || GameInfoController.language == GameInfoController.Language.Korean || GameInfoController.language == GameInfoController.Language.Japanese)
        {
            // Shared base for the CJK group. Each language branch below then overwrites position,
            // size, font size and scale, so those values are the ones that end up in effect.
            yourbest.font = GameInfoController.control.chinese_font;
            yourbest.lineSpacing = 0.82f;
            yourbest.GetComponent<RectTransform>().localPosition = new Vector2(2.2f, 3.2f);
            yourbest.GetComponent<RectTransform>().sizeDelta = new Vector2((484.9f), (139.9f));
            yourbest.transform.localScale = Vector2.one * 0.34082f;
            yourdailybest.GetComponent<RectTransform>().localPosition = new Vector2(-1.8f, 2.2f);
            yourdailybest.GetComponent<RectTransform>().sizeDelta = new Vector2((379.6f), (63));
            yourdailybest.font = GameInfoController.control.chinese_font;
            yourdailybest.lineSpacing = 0.82f;
            // Traditional Chinese uses font size 41 at a larger scale and lets the best label
            // overflow vertically instead of clipping.
            if (GameInfoController.language == GameInfoController.Language.Chinese_Trd)
            {
                yourdailybest.font = GameInfoController.control.chinese_font;
                yourdailybest.lineSpacing = 0.82f;
                yourbest.GetComponent<RectTransform>().localPosition = new Vector2(2.2f, 3.12f);
                yourbest.GetComponent<RectTransform>().sizeDelta = new Vector2((375.6f), (138.8f));
                yourbest.fontSize = 41;
                yourbest.transform.localScale = Vector3.one * 0.423669f;
                yourbest.verticalOverflow = VerticalWrapMode.Overflow;
                yourdailybest.font = GameInfoController.control.chinese_font;
                yourdailybest.lineSpacing = 0.82f;
                yourdailybest.GetComponent<RectTransform>().localPosition = new Vector2(0.4f, 2.8f);
                yourdailybest.GetComponent<RectTransform>().sizeDelta = new Vector2((364.3f), (121f));
                yourdailybest.fontSize = 41;
                yourdailybest.transform.localScale = Vector3.one * 0.423669f;


            }
            else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim)
            {
                // Simplified Chinese also sets letter spacing. Each label must carry a
                // LetterSpacing component, or GetComponent returns null and this assignment
                // throws.
                yourdailybest.font = GameInfoController.control.chinese_font;
                yourdailybest.lineSpacing = 0.82f;
                yourbest.GetComponent<RectTransform>().localPosition = new Vector2(-1.2f, 2.9f);
                yourbest.GetComponent<RectTransform>().sizeDelta = new Vector2((437.2f), (139.9f));
                yourbest.fontSize = 44;
                yourbest.transform.localScale = Vector3.one * 0.34082f;
                yourbest.GetComponent<LetterSpacing>().spacing = 11.17f;
                yourbest.verticalOverflow = VerticalWrapMode.Overflow;
                yourdailybest.font = GameInfoController.control.chinese_font;
                yourdailybest.lineSpacing = 0.82f;
                yourdailybest.GetComponent<RectTransform>().localPosition = new Vector2(0.4f, 2.8f);
                yourdailybest.GetComponent<RectTransform>().sizeDelta = new Vector2((364.3f), (121f));
                yourdailybest.fontSize = 44;
                yourdailybest.transform.localScale = Vector3.one * 0.34082f;
                yourdailybest.GetComponent<LetterSpacing>().spacing = 11.3f;

            }
            else if (GameInfoController.language == GameInfoController.Language.Japanese)
            {
                // Japanese gives the best label a much larger letter spacing than the other
                // languages and does not set its line spacing again, so it keeps the 0.82 from the
                // shared base.
                yourbest.font = GameInfoController.control.chinese_font;
                yourbest.GetComponent<RectTransform>().localPosition = new Vector2(0.8f, 2.9f);
                yourbest.GetComponent<RectTransform>().sizeDelta = new Vector2((437.2f), (139.9f));
                yourbest.fontSize = 48;
                yourbest.transform.localScale = Vector3.one * 0.34082f;
                yourbest.GetComponent<LetterSpacing>().spacing = 136.28f;
                yourbest.verticalOverflow = VerticalWrapMode.Overflow;
                yourdailybest.font = GameInfoController.control.chinese_font;
                yourdailybest.lineSpacing = 0.82f;
                yourdailybest.GetComponent<RectTransform>().localPosition = new Vector2(0.4f, 2.8f);
                yourdailybest.GetComponent<RectTransform>().sizeDelta = new Vector2((364.3f), (121f));
                yourdailybest.fontSize = 44;
                yourdailybest.transform.localScale = Vector3.one * 0.34082f;
                yourdailybest.GetComponent<LetterSpacing>().spacing = 16.23f;

            }
            else if (GameInfoController.language == GameInfoController.Language.Korean)
            {
                // Korean moves both labels and shrinks the best label's box, then sets its own
                // font sizes and letter spacing.
                yourbest.font = GameInfoController.control.chinese_font;
                yourbest.lineSpacing = 0.82f;
                yourbest.GetComponent<RectTransform>().localPosition = new Vector2(-0.499f, 1.6f);
                yourbest.GetComponent<RectTransform>().sizeDelta = new Vector2(364.7f, 68.2f);
                yourbest.fontSize = 50;
                yourbest.transform.localScale = Vector3.one * 0.34082f;
                yourbest.GetComponent<LetterSpacing>().spacing = 9.45f;
                yourbest.verticalOverflow = VerticalWrapMode.Overflow;
                yourdailybest.font = GameInfoController.control.chinese_font;
                yourdailybest.lineSpacing = 0.82f;
                yourdailybest.GetComponent<RectTransform>().localPosition = new Vector2(-0.9f, 2.2f);
                yourdailybest.GetComponent<RectTransform>().sizeDelta = new Vector2((364.3f), (121f));
                yourdailybest.fontSize = 44;
                yourdailybest.transform.localScale = Vector3.one * 0.34082f;
                yourdailybest.GetComponent<LetterSpacing>().spacing = 7.66f;
            }
        }
        //+----------------+
        //    THAI
        //+----------------+
        else if (GameInfoController.language == GameInfoController.Language.Thai)
        {
            // Thai only swaps to the Thai font and tightens line spacing; positions and sizes stay
            // as in the editor.
            yourbest.font = GameInfoController.control.thai_font;
            yourbest.lineSpacing = 0.82f;
            yourdailybest.font = GameInfoController.control.thai_font;
            yourdailybest.lineSpacing = 0.82f;
        }


    }




    /// <summary>
    /// Per-frame work: raises the distance records, drains the reload circle and polls PC goodie
    /// keys. All of it is skipped while the game-over screen object is active. The pause-key toggle
    /// at the bottom runs regardless of that screen.
    /// </summary>
    void Update()
    {

        // While the game-over object is active, records stop updating and the reload circle
        // freezes where it is.
        if (!GameInfoController.control.gameOverScriptRef.gameObject.activeSelf)
        {
            if (!GameInfoController.control.isPaused)
            {
                if (GameInfoController.control.unit != null)
                {
                    if (Camera.main != null)
                    {
                        // A camera x of 0 or less counts as the start area, so records only begin
                        // to move after the camera has travelled right, and they stop once the
                        // game is over.
                        if (Camera.main.transform.position.x > 0 && !GameInfoController.control.gameOver)
                        {
                            // The travelled distance is the unit's x plus the offset stored on the
                            // singleton. The all-time and daily records are each raised to it when
                            // it is equal or larger; they are never lowered here. Example: a
                            // distance of 350 with an all-time record of 300 and a daily record of
                            // 400 raises only the all-time record.
                            if (GameInfoController.control.unit.transform.position.x + GameInfoController.control.distanceOffsetter90000 >= GameInfoController.control.distanceRecord)
                            {
                                GameInfoController.control.distanceRecord = GameInfoController.control.unit.transform.position.x + GameInfoController.control.distanceOffsetter90000;
                            }
                            if (GameInfoController.control.unit.transform.position.x + GameInfoController.control.distanceOffsetter90000 >= GameInfoController.control.distanceRecord_daily)
                            {
                                GameInfoController.control.distanceRecord_daily = GameInfoController.control.unit.transform.position.x + GameInfoController.control.distanceOffsetter90000;
                            }

                        }
                    }
                    //=========================================
                    ///////COUNTER FOR BULLETS AND GUNS //////////
                    //=========================================
                    if (reloadCircle.gameObject.activeSelf && !GameInfoController.control.gameOver)
                    {
                        // When the number of bullet icons is exactly one less than the unit's
                        // remaining bullet counter, the circle is cleared and hidden at once, with
                        // no reload sound.
                        if (GameInfoController.control.bulletSpritesListRef.Count - GameInfoController.control.unitScriptRef.remainingBulletCounter == -1)
                        {
                            reloadCircle.fillAmount = 0;
                            reloadCircle.gameObject.SetActive(false);
                        }
                        else
                        {
                            //speed
                            reloadCircle.fillAmount -= gunReloadSpeed; //reloadSpeed normally At 0.001              

                            // When the fill reaches zero the circle hides and the reload sound
                            // plays once, because the hidden circle fails the active check on the
                            // next frame. With gunReloadSpeed 0.005 this happens about 200 frames
                            // after the circle was shown full.
                            if (reloadCircle.fillAmount <= 0)
                            {
                                reloadCircle.gameObject.SetActive(false);
                                AudioController.control.Play_Gun_Reload_Sound();
                            }

                        }
                    }
                }
            }
            // Keyboard goodie shortcuts are read on PC only, and only before game over.
            if (GameInfoController.control.PC_VERSION && !GameInfoController.control.gameOver)
            {
                GoodieBoostersPcControls();
            }
        }
        // The pause key flips the settings screen open or shut. Presses are ignored when the
        // singleton disallows PC control, while a shop reference exists or a shop flag is set, or
        // while the fade overlay is showing.
        if (ControlsManager.ControlsManagerPC.control.GetButtonDown(ControlsManager.ControlsManagerPC.ButtonTypes.pause) && GameInfoController.control.isAllowedToControlGamePC && GameInfoController.control.shop_script_ref == null && !GameInfoController.control.shopOrCharShopCurrentlyOpen && !GameInfoController.control.fade.gameObject.activeSelf)
        {
            if (!settingsScript.gameObject.activeSelf)
            {
                clickSettings(true);
            }
            else
            {
                clickSettings(false);
            }
        }
    }


    /// <summary>
    /// Rewrites the distance readout every 0.05 seconds of scaled time, but only when a unit and a
    /// main camera exist and the camera x is past 0. Otherwise the text keeps its last value.
    /// </summary>
    IEnumerator checkDistance()
    {
        // Scaled time again: while paused at a near-zero timeScale, the readout almost stops
        // refreshing.
        yield return new WaitForSeconds(0.05f);
        if (GameInfoController.control.unit != null)
        {
            if (Camera.main != null)
            {
                if (Camera.main.transform.position.x > 0)
                {
                    // Three segments, each led by the literal letter shown: the unit's absolute
                    // height, the absolute travelled distance (x plus offset), and the all-time
                    // record. "n0" rounds to a whole number with culture-specific group
                    // separators, so 1234.6 shows as "1,235" in an English culture. Each number is
                    // followed by the unit suffix.
                    distance.text = "e" + Mathf.Abs(GameInfoController.control.unit.transform.position.y).ToString("n0") + meter_mark_for_different_language+
                                    "  w" + Mathf.Abs(GameInfoController.control.unit.transform.position.x + GameInfoController.control.distanceOffsetter90000).ToString("n0") + meter_mark_for_different_language +
                                    "  q" + GameInfoController.control.distanceRecord.ToString("n0") + meter_mark_for_different_language+ "  ";
                }
            }
        }
        // Starts a new copy instead of looping, the same pattern as the other refresh coroutines
        // here.
        StartCoroutine(checkDistance());
    }


    /// <summary>
    /// Configures everything that depends on the selected gun. It builds the per-gun bullet table,
    /// works out the magazine size, sets the HUD sprite and layout values, copies the gun's forward
    /// force, upward force, amplification and reload rate onto the singleton, and finally creates
    /// one bullet icon per bullet in the grid.
    /// </summary>
    public void LoadGunIconAndBullets()
    {
        // Clearing the list only drops references; icon objects already in the grid stay there
        // unless the arcade branch below destroys them.
        GameInfoController.control.bulletSpritesListRef.Clear();

        // Refreshes the bought lists first, because the table below is sized from boughtGun.Count.
        GameInfoController.control.Update_Bought_Lists();

        // Indices 0 to 16 are written just below, so boughtGun must hold at least 17 entries or an
        // index exception is thrown.
        GameInfoController.control.bulletsInaGun = new int[GameInfoController.control.boughtGun.Count];
        GameInfoController.control.bulletsInaGun[0] = GameInfoController.control.gun_0bul_num;
        GameInfoController.control.bulletsInaGun[1] = GameInfoController.control.gun_1bul_num;
        GameInfoController.control.bulletsInaGun[2] = GameInfoController.control.gun_2bul_num;

        GameInfoController.control.bulletsInaGun[3] = GameInfoController.control.gun_3bul_num;
        GameInfoController.control.bulletsInaGun[4] = GameInfoController.control.gun_4bul_num;
        GameInfoController.control.bulletsInaGun[5] = GameInfoController.control.gun_5bul_num;

        GameInfoController.control.bulletsInaGun[6] = GameInfoController.control.gun_6bul_num;
        GameInfoController.control.bulletsInaGun[7] = GameInfoController.control.gun_7bul_num;
        int[] bulletNumbers = { 3, 4, 5, 13 };
        // Gun 8's magazine is drawn at random each time this runs. Random.Range with int bounds
        // excludes the maximum, so the index is 0–3 and the count is 3, 4, 5 or 13. The gun 8
        // branch below reads this value to choose its forces.
        GameInfoController.control.bulletsInaGun[8] = bulletNumbers[UnityEngine.Random.Range(0, 4)];
        GameInfoController.control.bulletsInaGun[9] = GameInfoController.control.gun_9bul_num;

        GameInfoController.control.bulletsInaGun[10] = GameInfoController.control.gun_10bul_num;
        GameInfoController.control.bulletsInaGun[11] = GameInfoController.control.gun_11bul_num;

        GameInfoController.control.bulletsInaGun[12] = GameInfoController.control.gun_12bul_num;

        GameInfoController.control.bulletsInaGun[13] = GameInfoController.control.gun_13bul_num;
        GameInfoController.control.bulletsInaGun[14] = GameInfoController.control.gun_14bul_num;
        GameInfoController.control.bulletsInaGun[15] = GameInfoController.control.gun_15bul_num;
        GameInfoController.control.bulletsInaGun[16] = GameInfoController.control.gun_16bul_num;
        int add = 0;
        // Goodie 2 in the fourth slot adds one bullet to the magazine outside arcade mode: a gun
        // with 6 bullets gets 7.
        if (GameInfoController.control.goodie4BTNSelected == 2 && !GameInfoController.control.arcade_mode)
        {
            add = 1;
        }
        // Sets the magazine size that the bullet-icon loop at the end of this method uses.
        GameInfoController.control.numOfBullets = GameInfoController.control.bulletsInaGun[GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun]+add;
        // Lines the gun HUD's x up with the left-top marker while keeping its y; z is fixed at 90.
        gunImageHolder.transform.parent.parent.parent.localPosition = new Vector3(left_top_ref.transform.position.x
           , gunImageHolder.transform.parent.parent.parent.localPosition.y, 90f);
        // Each branch below handles one gun index. It loads the icon and bullet sprites, places
        // the gun picture, grid and reload circle using that gun's layout values, and copies that
        // gun's forces and reload rate onto the singleton. An index outside 0–16 matches no branch
        // and leaves the previous values in place.
        if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 0)
        {
            gunImage.sprite = Resources.Load<Sprite>("sprites/gunicons/gun_1");
            bulletImage = Resources.Load<Sprite>("sprites/gunicons/bullet_1");
            gunImageHolder.transform.localPosition = new Vector2(31.4f, -50.4f);
            bulletGrid.transform.parent.localPosition = new Vector2(8.1f, -115);
            gunImage.transform.localScale = Vector3.one * 1.24497f;
            reloadCircle.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.42f, 0.09f);
            bulletGrid.GetComponent<RectTransform>().anchorMin = new Vector2(0.05925f, 0.480544f);
            bulletGrid.GetComponent<RectTransform>().anchorMax = new Vector2(0.321007f, 0.733252f);
            bulletGrid.GetComponent<GridLayoutGroup>().cellSize = new Vector2(33.3f, 36.1f);
            bulletGrid.GetComponent<GridLayoutGroup>().spacing = new Vector2(0, 0);
            GameInfoController.control.gunForceX = GameInfoController.control.gun_0_fw_force;
            GameInfoController.control.gunForce = GameInfoController.control.gun_0_up_force;
            GameInfoController.control.gun_amplification_value = GameInfoController.control.gun_0_amp;
            // Converts the stored reload speed to per-frame fill loss: a stored value of 5 becomes
            // 0.005, about 200 frames from full to empty.
            gunReloadSpeed = (GameInfoController.control.gun_0_reload_speed * 0.001f);
        }
        else if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 1)
        {
            gunImage.sprite = Resources.Load<Sprite>("sprites/gunicons/gun_2");
            bulletImage = Resources.Load<Sprite>("sprites/gunicons/bullet_2");
            gunImageHolder.transform.localPosition = new Vector2(55.4f, -46.6f);
            gunImage.transform.localScale = Vector3.one * 1.24497f;
            bulletGrid.transform.parent.localPosition = new Vector2(8.1f, -115);
            reloadCircle.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, 0.30f);
            bulletGrid.GetComponent<RectTransform>().anchorMin = new Vector2(0.0132f, 0.419036f);
            bulletGrid.GetComponent<RectTransform>().anchorMax = new Vector2(0.375697f, 0.759365f);
            bulletGrid.GetComponent<GridLayoutGroup>().cellSize = new Vector2(48.16f, 31.4f);
            bulletGrid.GetComponent<GridLayoutGroup>().spacing = new Vector2(0, 0);
            GameInfoController.control.gunForceX = GameInfoController.control.gun_1_fw_force;
            GameInfoController.control.gunForce = GameInfoController.control.gun_1_up_force;
            GameInfoController.control.gun_amplification_value = GameInfoController.control.gun_1_amp;
            gunReloadSpeed = (GameInfoController.control.gun_1_reload_speed * 0.001f);

        }
        else if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 2) //two bullets shotgun
        {
            // Same pattern as gun 1 with different sprites, grid anchors and cell size.
            gunImage.sprite = Resources.Load<Sprite>("sprites/gunicons/gun_3");
            bulletImage = Resources.Load<Sprite>("sprites/gunicons/bullet_3");
            gunImageHolder.transform.localPosition = new Vector2(55.4f, -46.6f);
            gunImage.transform.localScale = Vector3.one * 1.24497f;
            bulletGrid.transform.parent.localPosition = new Vector2(8.1f, -115);
            reloadCircle.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, 0.30f);
            bulletGrid.GetComponent<RectTransform>().anchorMin = new Vector2(0.0610929f, 0.419f);
            bulletGrid.GetComponent<RectTransform>().anchorMax = new Vector2(0.375f, 0.758f);
            bulletGrid.GetComponent<GridLayoutGroup>().cellSize = new Vector2(38.50f, 21.1f);
            bulletGrid.GetComponent<GridLayoutGroup>().spacing = new Vector2(0f, 0f);
            GameInfoController.control.gunForce = GameInfoController.control.gun_2_up_force;
            GameInfoController.control.gunForceX = GameInfoController.control.gun_2_fw_force;
            GameInfoController.control.gun_amplification_value = GameInfoController.control.gun_2_amp;
            gunReloadSpeed = (GameInfoController.control.gun_2_reload_speed * 0.001f);
        }
        else if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 3)//three bullets shotgun
        {
            gunImage.sprite = Resources.Load<Sprite>("sprites/gunicons/gun_4");
            bulletImage = Resources.Load<Sprite>("sprites/gunicons/bullet_4");
            gunImageHolder.transform.localPosition = new Vector2(55, -57);
            gunImage.transform.localScale = Vector3.one * 1.24497f;
            bulletGrid.transform.parent.localPosition = new Vector2(8.1f, -115);
            reloadCircle.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, 0.30f);
            bulletGrid.GetComponent<RectTransform>().anchorMin = new Vector2(0, 0);
            bulletGrid.GetComponent<RectTransform>().anchorMax = new Vector2(0.7430817f, 0.687f);
            bulletGrid.GetComponent<GridLayoutGroup>().cellSize = new Vector2(26.6f, 21.2f);
            bulletGrid.GetComponent<GridLayoutGroup>().spacing = new Vector2(8.74f, -4.97f);
            GameInfoController.control.gunForce = GameInfoController.control.gun_3_up_force;
            GameInfoController.control.gunForceX = GameInfoController.control.gun_3_fw_force;
            GameInfoController.control.gun_amplification_value = GameInfoController.control.gun_3_amp;
            // Gun 3 uses a fixed, fast reload instead of a stored value, and switches the unit
            // into automatic fire with its own fire interval.
            gunReloadSpeed = 0.7f;
            GameInfoController.control.unitScriptRef.isAutomaticGunSelected = true;
            GameInfoController.control.unitScriptRef.automaticGunSpeed = 0.05f;
        }

        else if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 4)
        {
            gunImage.sprite = Resources.Load<Sprite>("sprites/gunicons/gun_5");
            bulletImage = Resources.Load<Sprite>("sprites/gunicons/bullet_5");
            gunImageHolder.transform.localPosition = new Vector2(106.7f, -28.2f);
            gunImage.transform.localScale = Vector3.one * 0.974602f;
            bulletGrid.transform.parent.localPosition = new Vector2(4f, -64.6f);
            reloadCircle.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, 0.30f);
            bulletGrid.GetComponent<RectTransform>().anchorMin = new Vector2(0, 0.3550467f);
            bulletGrid.GetComponent<RectTransform>().anchorMax = new Vector2(1, 0.8565503f);
            bulletGrid.GetComponent<GridLayoutGroup>().cellSize = new Vector2(82.1f, 25f);
            bulletGrid.GetComponent<GridLayoutGroup>().spacing = new Vector2(0f, 0f);
            GameInfoController.control.gunForce = GameInfoController.control.gun_4_up_force;
            GameInfoController.control.gunForceX = GameInfoController.control.gun_4_fw_force;
            GameInfoController.control.gun_amplification_value = GameInfoController.control.gun_4_amp;
            gunReloadSpeed = (GameInfoController.control.gun_4_reload_speed * 0.001f);
        }
        else if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 5)
        {
            gunImage.sprite = Resources.Load<Sprite>("sprites/gunicons/gun_6");
            bulletImage = Resources.Load<Sprite>("sprites/gunicons/bullet_6");
            gunImageHolder.transform.localPosition = new Vector2(82.5f, -28.9f);
            gunImage.transform.localScale = Vector3.one * 1.24497f;
            bulletGrid.transform.parent.localPosition = new Vector2(10.5f, -71.7f);
            reloadCircle.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, 0.3f);
            bulletGrid.GetComponent<RectTransform>().anchorMin = new Vector2(0.022f, 0.581288f);
            bulletGrid.GetComponent<RectTransform>().anchorMax = new Vector2(0.771238f, 0.864727f);
            bulletGrid.GetComponent<GridLayoutGroup>().cellSize = new Vector2(82.1f, 25.36f);
            bulletGrid.GetComponent<GridLayoutGroup>().spacing = new Vector2(0f, 4.30f);
            GameInfoController.control.gunForce = GameInfoController.control.gun_5_up_force;
            GameInfoController.control.gunForceX = GameInfoController.control.gun_5_fw_force;
            GameInfoController.control.gun_amplification_value = GameInfoController.control.gun_5_amp;
            gunReloadSpeed = (GameInfoController.control.gun_5_reload_speed * 0.001f);
        }
        else if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 6)
        {
            gunImage.sprite = Resources.Load<Sprite>("sprites/gunicons/gun_7");
            bulletImage = Resources.Load<Sprite>("sprites/gunicons/bullet_7");
            gunImageHolder.transform.localPosition = new Vector2(72.6f, -58.1f);
            gunImage.transform.localScale = Vector3.one * 1.24497f;
            bulletGrid.transform.parent.localPosition = new Vector2(8.1f, -132.2f);
            reloadCircle.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, 0.30f);
            bulletGrid.GetComponent<RectTransform>().anchorMin = new Vector2(0.022294f, 0.371835f);
            bulletGrid.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.773803f);
            bulletGrid.GetComponent<GridLayoutGroup>().cellSize = new Vector2(80.34f, 18.8f);
            bulletGrid.GetComponent<GridLayoutGroup>().spacing = new Vector2(0f, 5.6f);
            GameInfoController.control.gunForce = GameInfoController.control.gun_6_up_force;
            GameInfoController.control.gunForceX = GameInfoController.control.gun_6_fw_force;
            GameInfoController.control.gun_amplification_value = GameInfoController.control.gun_6_amp;
            gunReloadSpeed = (GameInfoController.control.gun_6_reload_speed * 0.001f);
        }
        else if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 7)
        {
            gunImage.sprite = Resources.Load<Sprite>("sprites/gunicons/gun_8");
            bulletImage = Resources.Load<Sprite>("sprites/gunicons/bullet_8");
            gunImageHolder.transform.localPosition = new Vector2(61.1f, -57f);
            gunImage.transform.localScale = Vector3.one * 1.24497f;
            bulletGrid.transform.parent.localPosition = new Vector2(8.1f, -130.1f);
            reloadCircle.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, 0.30f);
            bulletGrid.GetComponent<RectTransform>().anchorMin = new Vector2(0.022294f, 0.371835f);
            bulletGrid.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.773803f);
            bulletGrid.GetComponent<GridLayoutGroup>().cellSize = new Vector2(80.34f, 18.8f);
            bulletGrid.GetComponent<GridLayoutGroup>().spacing = new Vector2(0f, 5.6f);
            GameInfoController.control.gunForce = GameInfoController.control.gun_7_up_force;
            GameInfoController.control.gunForceX = GameInfoController.control.gun_7_fw_force;
            GameInfoController.control.gun_amplification_value = GameInfoController.control.gun_7_amp;
            gunReloadSpeed = (GameInfoController.control.gun_7_reload_speed * 0.001f);
        }
        else if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 8)
        {

            gunImage.sprite = Resources.Load<Sprite>("sprites/gunicons/gun_9");
            bulletImage = Resources.Load<Sprite>("sprites/gunicons/bullet_6");
            gunImageHolder.transform.localPosition = new Vector2(88.5f, -32.5f);
            gunImage.transform.localScale = Vector3.one * 1.24497f;
            bulletGrid.transform.parent.localPosition = new Vector2(7.2f, -77.2f);
            reloadCircle.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, 0.30f);
            bulletGrid.GetComponent<RectTransform>().anchorMin = new Vector2(0.022294f, 0.371835f);
            bulletGrid.GetComponent<RectTransform>().anchorMax = new Vector2(0.613f, 0.808f);
            bulletGrid.GetComponent<GridLayoutGroup>().cellSize = new Vector2(80.34f, 25.04f);
            bulletGrid.GetComponent<GridLayoutGroup>().spacing = new Vector2(0, 3.1f);
            // Gun 8's forces depend on the magazine size rolled above: smaller magazines hit
            // harder. 3 bullets use 1600 forward, 80 up and 1.1 times the base amplification. 13
            // bullets drop to 18 forward, 22 up and 0.55 times. Because the roll can only produce
            // 3, 4, 5 or 13, one of these four branches always runs.
            if (GameInfoController.control.bulletsInaGun[8] == 3)
            {
                GameInfoController.control.gunForceX = 1600f;
                GameInfoController.control.gunForce = 80f;
                GameInfoController.control.gun_amplification_value = GameInfoController.control.gun_8_amp * 1.1f;
            }
            else if (GameInfoController.control.bulletsInaGun[8] == 4)
            {
                GameInfoController.control.gunForceX = 920f;
                GameInfoController.control.gunForce = 60f;
                GameInfoController.control.gun_amplification_value = GameInfoController.control.gun_8_amp * 1.0f;
            }
            else if (GameInfoController.control.bulletsInaGun[8] == 5)
            {
                GameInfoController.control.gunForceX = 540f;
                GameInfoController.control.gunForce = 60f;
                GameInfoController.control.gun_amplification_value = GameInfoController.control.gun_8_amp * 0.95f;
            }
            else if (GameInfoController.control.bulletsInaGun[8] == 13)
            {
                GameInfoController.control.gunForceX = 18f;
                GameInfoController.control.gunForce = 22f;
                GameInfoController.control.gun_amplification_value = GameInfoController.control.gun_8_amp * 0.55f;
            }

            gunReloadSpeed = 0.009f;
            // Gun 8 is an automatic weapon; the unit's automatic flag and fire interval are set on
            // its script.
            GameInfoController.control.unitScriptRef.isAutomaticGunSelected = true;
            GameInfoController.control.unitScriptRef.automaticGunSpeed = 0.07f;
            gunReloadSpeed = 1f;
        }
        else if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 9)
        {
            gunImage.sprite = Resources.Load<Sprite>("sprites/gunicons/gun_10");
            bulletImage = Resources.Load<Sprite>("sprites/gunicons/bullet_10");
            gunImageHolder.transform.localPosition = new Vector2(111.2f, -34.4f);
            gunImage.transform.localScale = Vector3.one * 1.24497f;
            bulletGrid.transform.parent.localPosition = new Vector2(7.2f, -65.8f);
            reloadCircle.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, 0.30f);
            bulletGrid.GetComponent<RectTransform>().anchorMin = new Vector2(0.022294f, 0.371835f);
            bulletGrid.GetComponent<RectTransform>().anchorMax = new Vector2(1f, 0.847f);
            bulletGrid.GetComponent<GridLayoutGroup>().cellSize = new Vector2(76.74f, 13.4f);
            bulletGrid.GetComponent<GridLayoutGroup>().spacing = new Vector2(2.74f, 1.99f);
            GameInfoController.control.gunForce = GameInfoController.control.gun_9_up_force;
            GameInfoController.control.gunForceX = GameInfoController.control.gun_9_fw_force;
            GameInfoController.control.gun_amplification_value = GameInfoController.control.gun_9_amp;
            GameInfoController.control.unitScriptRef.isAutomaticGunSelected = true;
            GameInfoController.control.unitScriptRef.automaticGunSpeed = 0.08f;
            // For the automatic guns 9, 10 and 11, a reload speed of 1 empties the full circle in
            // a single frame, so there is no visible reload wait.
            gunReloadSpeed = 1f;
        }

        else if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 10)
        {
            gunImage.sprite = Resources.Load<Sprite>("sprites/gunicons/gun_11");
            bulletImage = Resources.Load<Sprite>("sprites/gunicons/bullet_11");
            gunImageHolder.transform.localPosition = new Vector2(114, -40.1f);
            gunImage.transform.localScale = new Vector2(1.08312f, 1.08312f);
            bulletGrid.transform.parent.localPosition = new Vector2(7.2f, -71.5f);
            reloadCircle.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, 0.30f);
            bulletGrid.GetComponent<RectTransform>().anchorMin = new Vector2(0.022294f, 0.371835f);
            bulletGrid.GetComponent<RectTransform>().anchorMax = new Vector2(1f, 0.847f);
            bulletGrid.GetComponent<GridLayoutGroup>().cellSize = new Vector2(46.4f, 18.1f);
            bulletGrid.GetComponent<GridLayoutGroup>().spacing = new Vector2(2.74f, -5.7f);
            GameInfoController.control.gunForce = GameInfoController.control.gun_10_up_force;
            GameInfoController.control.gunForceX = GameInfoController.control.gun_10_fw_force;
            GameInfoController.control.gun_amplification_value = GameInfoController.control.gun_10_amp;
            GameInfoController.control.unitScriptRef.isAutomaticGunSelected = true;
            GameInfoController.control.unitScriptRef.automaticGunSpeed = 0.07f;
            gunReloadSpeed = 1f;
        }
        else if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 11)
        {
            gunImage.sprite = Resources.Load<Sprite>("sprites/gunicons/gun_12");
            bulletImage = Resources.Load<Sprite>("sprites/gunicons/bullet_12");
            gunImageHolder.transform.localPosition = new Vector2(111.2f, -30.7f);
            gunImage.transform.localScale = new Vector2(1f, 1f);
            bulletGrid.transform.parent.localPosition = new Vector2(5.3f, -73.4f);
            reloadCircle.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, 0.30f);
            bulletGrid.GetComponent<RectTransform>().anchorMin = new Vector2(0.022294f, 0.371835f);
            bulletGrid.GetComponent<RectTransform>().anchorMax = new Vector2(1f, 0.847f);
            bulletGrid.GetComponent<GridLayoutGroup>().cellSize = new Vector2(193.8f, 17.8f);
            bulletGrid.GetComponent<GridLayoutGroup>().spacing = new Vector2(79.9f, 4.3f);
            GameInfoController.control.gunForce = GameInfoController.control.gun_11_up_force;
            GameInfoController.control.gunForceX = GameInfoController.control.gun_11_fw_force;
            GameInfoController.control.gun_amplification_value = GameInfoController.control.gun_11_amp;
            GameInfoController.control.unitScriptRef.isAutomaticGunSelected = true;
            GameInfoController.control.unitScriptRef.automaticGunSpeed = 0.12f;
            gunReloadSpeed = 1f;
        }

        else if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 12)
        {
            gunImage.sprite = Resources.Load<Sprite>("sprites/gunicons/gun_13");
            bulletImage = Resources.Load<Sprite>("sprites/gunicons/bullet_13");
            gunImageHolder.transform.localPosition = new Vector2(84.2f, -46.6f);
            gunImage.transform.localScale = Vector3.one * 1.24497f;
            bulletGrid.transform.parent.localPosition = new Vector2(7, -106.3f);
            reloadCircle.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, 0.30f);
            bulletGrid.GetComponent<RectTransform>().anchorMin = new Vector2(0.022294f, 0.371835f);
            bulletGrid.GetComponent<RectTransform>().anchorMax = new Vector2(1f, 0.801f);
            bulletGrid.GetComponent<GridLayoutGroup>().cellSize = new Vector2(85.2f, 27.23f);
            bulletGrid.GetComponent<GridLayoutGroup>().spacing = new Vector2(2.74f, 2.6f);
            GameInfoController.control.gunForce = GameInfoController.control.gun_12_up_force;
            GameInfoController.control.gunForceX = GameInfoController.control.gun_12_fw_force;
            GameInfoController.control.gun_amplification_value = GameInfoController.control.gun_12_amp;
            gunReloadSpeed = (GameInfoController.control.gun_12_reload_speed * 0.001f);
        }

        else if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 13)
        {
            gunImage.sprite = Resources.Load<Sprite>("sprites/gunicons/gun_14");
            bulletImage = Resources.Load<Sprite>("sprites/gunicons/bullet_14");
            gunImageHolder.transform.localPosition = new Vector2(79.4f, -38f);
            gunImage.transform.localScale = new Vector2(1.092324f, 1.092324f);
            bulletGrid.transform.parent.localPosition = new Vector2(6f, -83);
            reloadCircle.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.13f, 0.370f);
            bulletGrid.GetComponent<RectTransform>().anchorMin = new Vector2(0, 0.3550467f);
            bulletGrid.GetComponent<RectTransform>().anchorMax = new Vector2(1, 0.8565503f);
            bulletGrid.GetComponent<GridLayoutGroup>().cellSize = new Vector2(82.1f, 25f);
            bulletGrid.GetComponent<GridLayoutGroup>().spacing = new Vector2(0f, 0f);
            GameInfoController.control.gunForce = GameInfoController.control.gun_13_up_force;
            GameInfoController.control.gunForceX = GameInfoController.control.gun_13_fw_force;
            GameInfoController.control.gun_amplification_value = GameInfoController.control.gun_13_amp;
            Debug.Log("gun up force: " + GameInfoController.control.gunForce);
            gunReloadSpeed = (GameInfoController.control.gun_13_reload_speed * 0.001f);
        }
        else if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 14)
        {
            gunImage.sprite = Resources.Load<Sprite>("sprites/gunicons/gun_14_2");
            bulletImage = Resources.Load<Sprite>("sprites/gunicons/bullet_14_2");
            gunImageHolder.transform.localPosition = new Vector2(74.4f, -41.7f);
            // Guns 14 to 16 use much larger icon scales and also resize the reload circle and the
            // grid's size and offset directly.
            gunImage.transform.localScale = Vector2.one * 4.103777f;
            bulletGrid.transform.parent.localPosition = new Vector2(6, -83);
            reloadCircle.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, -0.03f);
            // The reload circle's local scale is changed here and in the next two gun branches;
            // the other branches do not touch it.
            reloadCircle.transform.localScale = Vector2.one * 0.0109374f;

            bulletGrid.GetComponent<RectTransform>().sizeDelta = new Vector2(102.71f, 117.84f);
            bulletGrid.GetComponent<RectTransform>().anchorMin = new Vector2(0, 0.3550467f);
            bulletGrid.GetComponent<RectTransform>().anchorMax = new Vector2(1, 0.8565503f);
            bulletGrid.GetComponent<GridLayoutGroup>().cellSize = new Vector2(57.21f, 9.75f);
            bulletGrid.GetComponent<GridLayoutGroup>().spacing = new Vector2(-23f, -4.95f);
            // Only gun 14 sets the grid to fill rows first, so its bullet icons run horizontally.
            bulletGrid.GetComponent<GridLayoutGroup>().startAxis = GridLayoutGroup.Axis.Horizontal;
            bulletGrid.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0.02f);

            GameInfoController.control.gunForce = GameInfoController.control.gun_14_up_force;
            GameInfoController.control.gunForceX = GameInfoController.control.gun_14_fw_force;
            GameInfoController.control.gun_amplification_value = GameInfoController.control.gun_14_amp;
            Debug.Log("gun up force: " + GameInfoController.control.gunForce);
            // A reload speed of 100 removes any fill in one frame, so gun 14's reload circle
            // vanishes as soon as it is shown.
            gunReloadSpeed = (100);
        }
        else if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 15)
        {
            gunImage.sprite = Resources.Load<Sprite>("sprites/gunicons/gun_15");
            bulletImage = Resources.Load<Sprite>("sprites/gunicons/bullet_15");
            gunImageHolder.transform.localPosition = new Vector2(73, -37.4f);
            gunImage.transform.localScale = Vector2.one * 3.637129f;
            bulletGrid.transform.parent.localPosition = new Vector2(-8.8f, -85.7f);
            reloadCircle.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.22f, 0.01f);
            reloadCircle.transform.localScale = Vector2.one * 0.0127295f;

            bulletGrid.GetComponent<RectTransform>().sizeDelta = new Vector2(162.81f, 117.84f);
            bulletGrid.GetComponent<RectTransform>().anchorMin = new Vector2(0, 0.3550467f);
            bulletGrid.GetComponent<RectTransform>().anchorMax = new Vector2(1, 0.8565503f);
            bulletGrid.GetComponent<GridLayoutGroup>().cellSize = new Vector2(159.7f, 27.78f);
            bulletGrid.GetComponent<GridLayoutGroup>().spacing = new Vector2(0, 0);
            bulletGrid.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.46f, -0.0699f);

            GameInfoController.control.gunForce = GameInfoController.control.gun_15_up_force;
            GameInfoController.control.gunForceX = GameInfoController.control.gun_15_fw_force;
            GameInfoController.control.gun_amplification_value = GameInfoController.control.gun_15_amp;
            Debug.Log("gun up force: " + GameInfoController.control.gunForce);
            gunReloadSpeed = (GameInfoController.control.gun_15_reload_speed * 0.001f);
            // Gun 15 gives the unit an extra effect prefab loaded from Resources; gun 16 does the
            // same with a different prefab below.
            GameInfoController.control.unitScriptRef.special_gun_fx_fab = Resources.Load<GameObject>("fxs/alien_gun_fx/alien_gun_fx");
        }
        else if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 16)
        {
            gunImage.sprite = Resources.Load<Sprite>("sprites/gunicons/gun_16");
            bulletImage = Resources.Load<Sprite>("sprites/gunicons/bullet_16");
            gunImageHolder.transform.localPosition = new Vector2(108.8f, -32.6f);
            gunImage.transform.localScale = Vector2.one * 3.790135f;
            bulletGrid.transform.parent.localPosition = new Vector2(6, -83);
            reloadCircle.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.13f, -0.06f);
            reloadCircle.transform.localScale = Vector2.one * 0.01366821f;

            bulletGrid.GetComponent<RectTransform>().sizeDelta = new Vector2(141.37f, 117.84f);
            bulletGrid.GetComponent<RectTransform>().anchorMin = new Vector2(0, 0.3550467f);
            bulletGrid.GetComponent<RectTransform>().anchorMax = new Vector2(1, 0.8565503f);
            bulletGrid.GetComponent<GridLayoutGroup>().cellSize = new Vector2(102.4f, 31.2f);
            bulletGrid.GetComponent<GridLayoutGroup>().spacing = new Vector2(0f, -2.4f);
            bulletGrid.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.04f, 0.16f);

            GameInfoController.control.gunForce = GameInfoController.control.gun_16_up_force;
            GameInfoController.control.gunForceX = GameInfoController.control.gun_16_fw_force;
            GameInfoController.control.gun_amplification_value = GameInfoController.control.gun_16_amp;
            Debug.Log("gun up force: " + GameInfoController.control.gunForce);
            gunReloadSpeed = (GameInfoController.control.gun_16_reload_speed * 0.001f);
            GameInfoController.control.unitScriptRef.special_gun_fx_fab = Resources.Load<GameObject>("fxs/golden_shotgun_fx/golden_shotgun_fx");
        }

        // Arcade mode reloads the gun sounds, sets the unit's remaining-bullet counter to 1, and
        // removes any existing bullet icons before new ones are made.
        if (GameInfoController.control.arcade_mode)
        {
            AudioController.control.LoadSelectedGunSounds();
            GameInfoController.control.unitScriptRef.remainingBulletCounter = 1;
            // Destroy is deferred until the end of the frame, so childCount and GetChild indexes
            // stay valid for the whole loop even though every child is being destroyed.
            for (int b = 0; b < bulletGrid.transform.childCount; b++)
            {
                Destroy(bulletGrid.transform.GetChild(b).gameObject);
            }
        }
        // One icon per bullet in numOfBullets, added in order. The list on the singleton then
        // mirrors the grid from first to last.
        for (int i = 0; i < GameInfoController.control.numOfBullets; i++)
        {
            GameObject clone = Instantiate(bulletPrefab, new Vector3(0f, 0f, 0f), Quaternion.identity);
            // SetParent keeps the world transform by default, so the local scale is reset to 1 and
            // the z position to 0 to fit the canvas grid.
            clone.transform.SetParent(bulletGrid.transform);
            clone.transform.localScale = new Vector2(1, 1);// for scale it gets all messed up on a canvas
            clone.GetComponent<Image>().sprite = bulletImage;
            clone.transform.localPosition = new Vector3(clone.transform.localPosition.x, clone.transform.localPosition.y, 0f);
            // Other code counts this list against the unit's remaining bullets, for example the
            // reload check in Update.
            GameInfoController.control.bulletSpritesListRef.Add(clone);
        }
    }







    /// <summary>
    /// Opens or closes the settings or pause screen and pauses or resumes play to match. Mobile
    /// uses the local settings panel; PC uses the SettingsController singleton. Both paths freeze
    /// time, mute in-game effects, muffle music, disable the cannon and unit, blur the camera, and
    /// hide the gun and goodie HUD. Closing undoes all of this unless the language sub-panel is
    /// open.
    /// </summary>
    public void clickSettings(bool isOpening)
    {
        // The mobile path opens only when no fade is running; the PC path skips that check.
        if (!GameInfoController.control.PC_VERSION)//mobile
        {
            if (isOpening)
            {
                // While a fade is active the open request is ignored completely, and nothing is
                // paused.
                if (!GameInfoController.control.fade.gameObject.activeSelf)//buggy if we dont do this
                {
                    // Hides the unit's aim circle and line so they do not show through the
                    // settings screen.
                    GameInfoController.control.unitScriptRef.clickCircle.SetActive(false);
                    GameInfoController.control.unit.GetComponent<LineRenderer>().enabled = false;
                    // Time is slowed to a tiny non-zero scale rather than 0. Scaled waits such as
                    // checkDistance and Mute_Intro_Sounds almost stop, and the isPaused flag is
                    // what the HUD code checks.
                    Time.timeScale = (0.00001f);
                    GameInfoController.control.isPaused = true;

                    // In-game effects drop to −80 dB either way. The settings panel's own effects
                    // stay at −5 dB unless the player has muted all sound.
                    if (GameInfoController.control.all_sounds_muted)
                    {
                        AudioController.control.ingameSFXMixer.audioMixer.SetFloat("sfxVol", -80);
                        AudioController.control.settingsMixer.audioMixer.SetFloat("sfxVol2", -80);
                    }
                    else
                    {
                        AudioController.control.ingameSFXMixer.audioMixer.SetFloat("sfxVol", -80);
                        AudioController.control.settingsMixer.audioMixer.SetFloat("sfxVol2", -5);
                    }
                    // A low-pass cutoff of 200 muffles the music while paused; closing raises it
                    // to 10000000, effectively removing the filter.
                    AudioController.control.musicMixer.audioMixer.SetFloat("musicLowPass", 200);
                    // The cannon reference can be unset in levels without one, so it is only
                    // disabled when present.
                    if (cannonRef != null)
                    {
                        cannonRef.enabled = false;
                    }
                    // Disabling the unit script stops its per-frame input and firing while the
                    // menu is open.
                    GameInfoController.control.unitScriptRef.enabled = false;
                    settingsScript.gameObject.SetActive(true);
                    // The panel is activated before StartOnOpen is called, so the call runs on a
                    // live object.
                    settingsScript.StartOnOpen();
                    GameInfoController.control.GameLevelControllerScriptRef.settingsBTNRef.gameObject.SetActive(false);

                    AudioController.control.clickMenuSound();
                    // Records whether the game-over screen was up when settings opened, so closing
                    // can restore it.
                    if (GameInfoController.control.gameOverScriptRef.gameObject != null)
                    {
                        if (GameInfoController.control.gameOverScriptRef.gameObject.activeSelf)
                        {
                            wasGameOverWindowOnWhenClickedSetting = true;
                        }
                    }
                    if (GameInfoController.control.gameOverScriptRef.gameObject != null)
                    {
                        // Moves the game-over screen up to y 500 instead of deactivating it. It
                        // stays active, so the game-over checks elsewhere in this class still see
                        // it.
                        GameInfoController.control.gameOverScriptRef.gameObject.transform.localPosition = new Vector2(GameInfoController.control.gameOverScriptRef.gameObject.transform.localPosition.x, 500f);
                    }
                    // The settings Button component is disabled so repeated taps cannot trigger it
                    // again while the panel is open.
                    GameInfoController.control.settings_button_ref.GetComponent<Button>().enabled = false;
                    // Blur on the main camera is what dims the scene behind the menu; closing
                    // turns it off only when no game-over window is up.
                    GameInfoController.control.cameramain.GetComponent<Blur>().enabled = true;
                    // Hides the gun HUD container and the goodie bar by reaching up fixed numbers
                    // of parents from known icons. Moving those icons in the hierarchy would
                    // change what gets hidden.
                    gunImageHolder.transform.parent.parent.gameObject.SetActive(false);
                    goodieIcon1.transform.parent.parent.parent.gameObject.SetActive(false);
                }
            }
            else if (!isOpening)
            {
                // When the language sub-panel is open, closing does not resume play; it calls
                // StartOnOpen again and the game stays paused.
                if (!settingsScript.languagesettings.activeSelf)//buggy if we dont do this
                {
                    // Restores the normal game speed from the singleton rather than 1, so levels
                    // running at a custom speed resume correctly.
                    Time.timeScale = GameInfoController.control.gameTimeScale;
                    GameInfoController.control.isPaused = false;
                    //if music is off still deactive music
                    if (GameInfoController.control.all_sounds_muted)
                    {
                        AudioController.control.ingameSFXMixer.audioMixer.SetFloat("sfxVol", -80);
                        AudioController.control.settingsMixer.audioMixer.SetFloat("sfxVol2", -80);
                    }
                    else
                    {
                        AudioController.control.ingameSFXMixer.audioMixer.SetFloat("sfxVol", -5);
                        AudioController.control.settingsMixer.audioMixer.SetFloat("sfxVol2", -5);
                    }
                    // The huge cutoff value lifts the pause low-pass off the music.
                    AudioController.control.musicMixer.audioMixer.SetFloat("musicLowPass", 10000000);
                    if (cannonRef != null)
                    {
                        cannonRef.enabled = true;
                    }
                    GameInfoController.control.unitScriptRef.enabled = true;
                    settingsScript.gameObject.SetActive(false);
                    AudioController.control.clickMenuSound();
                    GameInfoController.control.GameLevelControllerScriptRef.settingsBTNRef.gameObject.SetActive(true);
                    // Puts the game-over screen back at y 0 if it was showing when settings
                    // opened.
                    if (wasGameOverWindowOnWhenClickedSetting)
                    {
                        GameInfoController.control.gameOverScriptRef.gameObject.transform.localPosition = new Vector2(GameInfoController.control.gameOverScriptRef.gameObject.transform.localPosition.x, 0);
                    }
                }
                else
                {
                    // Re-runs the panel's open routine instead of closing; the timeScale and mixer
                    // changes made on opening stay in effect.
                    settingsScript.StartOnOpen();
                }

                // The settings button is re-enabled on both close outcomes, including the language
                // sub-panel case.
                GameInfoController.control.settings_button_ref.GetComponent<Button>().enabled = true;
                // With the game-over window up, the blur stays on and the HUD stays hidden behind
                // it. In arcade mode the goodie bar is never brought back.
                if (!gameOverWindow.activeSelf)
                {
                    GameInfoController.control.cameramain.GetComponent<Blur>().enabled = false;
                    gunImageHolder.transform.parent.parent.gameObject.SetActive(true);
                    if (!GameInfoController.control.arcade_mode)
                    {
                        goodieIcon1.transform.parent.parent.parent.gameObject.SetActive(true);
                         
                    }
                }
            }
        }
        else //pc version
        {
            // Resets the SettingsController open mode to its default before opening or closing
            // from the HUD.
            SettingsController.control.forceChangeOnEnableFunctionCuzOpeningEitherAchivsOrLeaderboards = SettingsController.ForceChangeOnEnableFunctionCuzOpeningEitherAchivsOrLeaderboards.no;
            if (isOpening)
            {
                // On PC the shop-open flag doubles as a menu-open flag; the pause key check in
                // Update reads it.
                GameInfoController.control.shopOrCharShopCurrentlyOpen = true;
                GameInfoController.control.unitScriptRef.clickCircle.SetActive(false);
                GameInfoController.control.unit.GetComponent<LineRenderer>().enabled = false;
                // Same idea as the mobile pause, with a slightly larger near-zero timeScale.
                Time.timeScale = (0.0001f);
                GameInfoController.control.isPaused = true;

                if (GameInfoController.control.all_sounds_muted)
                {
                    AudioController.control.ingameSFXMixer.audioMixer.SetFloat("sfxVol", -80);
                    AudioController.control.settingsMixer.audioMixer.SetFloat("sfxVol2", -80);
                }
                else
                {
                    AudioController.control.ingameSFXMixer.audioMixer.SetFloat("sfxVol", -80);
                    AudioController.control.settingsMixer.audioMixer.SetFloat("sfxVol2", -5);
                }
                AudioController.control.musicMixer.audioMixer.SetFloat("musicLowPass", 200);
                if (cannonRef != null)
                {
                    cannonRef.enabled = false;
                }
                GameInfoController.control.unitScriptRef.enabled = false;
                SettingsController.control.gameObject.SetActive(true);
                // The PC pause menu is opened through the SettingsController singleton after its
                // object is activated.
                SettingsController.control.OpenPauseMenuFromInGame();
                AudioController.control.clickMenuSound();
                if (GameInfoController.control.gameOverScriptRef.gameObject != null)
                {
                    if (GameInfoController.control.gameOverScriptRef.gameObject.activeSelf)
                    {
                        wasGameOverWindowOnWhenClickedSetting = true;
                    }
                }
                if (GameInfoController.control.gameOverScriptRef.gameObject != null)
                {
                    GameInfoController.control.gameOverScriptRef.gameObject.transform.localPosition = new Vector2(GameInfoController.control.gameOverScriptRef.gameObject.transform.localPosition.x, 500f);
                }
                GameInfoController.control.settings_button_ref.GetComponent<Button>().enabled = false;
                GameInfoController.control.cameramain.GetComponent<Blur>().enabled = true;
                gunImageHolder.transform.parent.parent.gameObject.SetActive(false);
                goodieIcon1.transform.parent.parent.parent.gameObject.SetActive(false);
            }
            else if (!isOpening)
            {
                // The flag is cleared first, so the pause key works again even if the language
                // panel keeps the game paused.
                GameInfoController.control.shopOrCharShopCurrentlyOpen = false;

                // The PC path checks the language sub-panel on settingsScript, the mobile panel,
                // while the menu it closes is the SettingsController object.
                if (!settingsScript.languagesettings.activeSelf)//buggy if we dont do this
                {
                    Time.timeScale = GameInfoController.control.gameTimeScale;
                    GameInfoController.control.isPaused = false;
                    //if music is off still deactive music
                    if (GameInfoController.control.all_sounds_muted)
                    {
                        AudioController.control.ingameSFXMixer.audioMixer.SetFloat("sfxVol", -80);
                        AudioController.control.settingsMixer.audioMixer.SetFloat("sfxVol2", -80);
                    }
                    else
                    {
                        AudioController.control.ingameSFXMixer.audioMixer.SetFloat("sfxVol", -5);
                        AudioController.control.settingsMixer.audioMixer.SetFloat("sfxVol2", -5);
                    }
                    AudioController.control.musicMixer.audioMixer.SetFloat("musicLowPass", 10000000);
                    if (cannonRef != null)
                    {
                        cannonRef.enabled = true;
                    }
                    GameInfoController.control.unitScriptRef.enabled = true;
                    AudioController.control.clickMenuSound();

                    // Deactivating the SettingsController object is what closes the PC pause menu.
                    SettingsController.control.gameObject.SetActive(false);
                    if (wasGameOverWindowOnWhenClickedSetting)
                    {
                        GameInfoController.control.gameOverScriptRef.gameObject.transform.localPosition = new Vector2(GameInfoController.control.gameOverScriptRef.gameObject.transform.localPosition.x, 0);
                    }
                }
                else
                {
                    // Mirrors the mobile case: the panel is reopened and play stays paused.
                    settingsScript.StartOnOpen();
                }

                // From here on the PC close steps match the mobile close steps.
                GameInfoController.control.settings_button_ref.GetComponent<Button>().enabled = true;
                if (!gameOverWindow.activeSelf)
                {
                    GameInfoController.control.cameramain.GetComponent<Blur>().enabled = false;
                    gunImageHolder.transform.parent.parent.gameObject.SetActive(true);
                    if (!GameInfoController.control.arcade_mode)
                    {
                        goodieIcon1.transform.parent.parent.parent.gameObject.SetActive(true);
                    }
                }
            }
        }

    }

    /// <summary>
    /// Prestige thank-you window; Late_Start shows it when a prestige was just activated and hides
    /// it otherwise.
    /// </summary>
    public GameObject thanks_for_activating_prestige_window;
    /// <summary>
    /// Marker whose world position the screenshot record text's parent is moved to in Late_Start.
    /// </summary>
    public Transform top_right_corner_screenshot;
    public Transform screenshot_txt_number_record;

    /// <summary>
    /// Starts a level restart. It disables the settings button so no menu can open mid-transition,
    /// destroys the object pool, then lets the fade object run its "restart" sequence and show
    /// hints.
    /// </summary>
    public void ClickRestartGame()
    {
        GameInfoController.control.settings_button_ref.GetComponent<Button>().enabled = false;

        // Destroys the whole pools GameObject held on the singleton; objects under it go with it.
        Destroy(GameInfoController.control.pools);

        AudioController.control.clickMenuSound();
        // The restart itself is handled by the fade object once its "restart" fade runs; this
        // method only starts it.
        GameInfoController.control.fade.DoFade("restart");
        GameInfoController.control.fade.hints_open();
    }

    

    /// <summary>
    /// Realigns the HUD after a resolution change. The settings button snaps to the right-top
    /// marker's x, and the goodie bar and gun HUD snap to the left-top marker's x, each keeping its
    /// own y. It then asks the camera to redo its PC zoom.
    /// </summary>
    public void ChangedResolutionSoUpdateGUI()
    {
        GameInfoController.control.settings_button_ref.transform.position = new Vector2(right_top_ref.transform.position.x, GameInfoController.control.settings_button_ref.transform.position.y);
        goodieIcon1.transform.parent.parent.parent.transform.position = new Vector2(left_top_ref.transform.position.x, goodieIcon1.transform.parent.parent.parent.transform.position.y);
        gunImageHolder.transform.parent.parent.parent.localPosition = new Vector3(left_top_ref.transform.position.x
            , gunImageHolder.transform.parent.parent.parent.localPosition.y, 90f);
        // The camera zoom runs last, after the HUD edges have been moved.
        GameInfoController.control.cameraFollowRef.DoZoomForPC();
    }

    /// <summary>
    /// Builds the goodie bar from the four slot selections on the singleton, where −1 means empty.
    /// It hides and packs empty slots, sets each slot's uses, sprite and click handler, applies
    /// slot side effects on the unit and singleton, and shows use counts of 2 or more.
    /// </summary>
    void SetGoodieIcons()
    {
        // Every use-count label starts hidden; only slots with two or more uses are shown at the
        // end.
        goodie1LifesTXT.gameObject.SetActive(false);
        goodie2LifesTXT.gameObject.SetActive(false);
        goodie3LifesTXT.gameObject.SetActive(false);
        goodie4LifesTXT.gameObject.SetActive(false);
        // Aligns the goodie bar and the settings button to the screen corner markers, as
        // ChangedResolutionSoUpdateGUI does on resize.
        goodieIcon1.transform.parent.parent.parent.transform.position = new Vector2(left_top_ref.transform.position.x
            , goodieIcon1.transform.parent.parent.parent.transform.position.y);
        GameInfoController.control.settings_button_ref.transform.position = new Vector2(right_top_ref.transform.position.x
            , GameInfoController.control.settings_button_ref.transform.position.y);
        ///=====================================================================================================================================
        if (GameInfoController.control.goodie1BTNSelected == -1 && GameInfoController.control.goodie2BTNSelected == -1 && GameInfoController.control.goodie3BTNSelected == -1)
        {
            // Slots 1 to 3 may be empty and are packed to the left; slot 4's icon is always
            // positioned and never hidden. The remaining icons take x positions −87.2, −41 and 5.1
            // in order. For example, if only slot 1 is empty, slot 2 goes to −87.2, slot 3 to −41
            // and slot 4 to 5.1. With all slots filled, the editor positions are kept.
            goodieIcon1.transform.parent.gameObject.SetActive(false);
            goodieIcon2.transform.parent.gameObject.SetActive(false);
            goodieIcon3.transform.parent.gameObject.SetActive(false);
            goodieIcon4.transform.parent.transform.localPosition = new Vector2(-87.2f, goodieIcon4.transform.parent.transform.localPosition.y);
        }
        else if (GameInfoController.control.goodie1BTNSelected == -1 && GameInfoController.control.goodie2BTNSelected == -1)
        {
            // Slots 1 and 2 empty: slot 3 moves to the first position and slot 4 to the second.
            goodieIcon1.transform.parent.gameObject.SetActive(false);
            goodieIcon2.transform.parent.gameObject.SetActive(false);
            goodieIcon3.transform.parent.transform.localPosition = new Vector2(-87.2f, goodieIcon3.transform.parent.transform.localPosition.y);
            goodieIcon4.transform.parent.transform.localPosition = new Vector2(-41f, goodieIcon4.transform.parent.transform.localPosition.y);
        }
        else if (GameInfoController.control.goodie1BTNSelected == -1 && GameInfoController.control.goodie3BTNSelected == -1)
        {
            goodieIcon1.transform.parent.gameObject.SetActive(false);
            goodieIcon3.transform.parent.gameObject.SetActive(false);
            goodieIcon2.transform.parent.transform.localPosition = new Vector2(-87.2f, goodieIcon3.transform.parent.transform.localPosition.y);
            goodieIcon4.transform.parent.transform.localPosition = new Vector2(-41f, goodieIcon4.transform.parent.transform.localPosition.y);
        }
        else if (GameInfoController.control.goodie2BTNSelected == -1 && GameInfoController.control.goodie3BTNSelected == -1)
        {
            // Slots 2 and 3 empty: slot 1 keeps its position and slot 4 takes the second position.
            goodieIcon2.transform.parent.gameObject.SetActive(false);
            goodieIcon3.transform.parent.gameObject.SetActive(false);
            goodieIcon4.transform.parent.transform.localPosition = new Vector2(-41f, goodieIcon4.transform.parent.transform.localPosition.y);
        }
        else if (GameInfoController.control.goodie1BTNSelected == -1)
        {
            goodieIcon1.transform.parent.gameObject.SetActive(false);
            goodieIcon2.transform.parent.transform.localPosition = new Vector2(-87.2f, goodieIcon2.transform.parent.transform.localPosition.y);
            goodieIcon3.transform.parent.transform.localPosition = new Vector2(-41f, goodieIcon3.transform.parent.transform.localPosition.y);
            goodieIcon4.transform.parent.transform.localPosition = new Vector2(5.1f, goodieIcon4.transform.parent.transform.localPosition.y);
        }
        else if (GameInfoController.control.goodie2BTNSelected == -1)
        {
            goodieIcon2.transform.parent.gameObject.SetActive(false);
            goodieIcon3.transform.parent.transform.localPosition = new Vector2(-41f, goodieIcon3.transform.parent.transform.localPosition.y);
            goodieIcon4.transform.parent.transform.localPosition = new Vector2(5.1f, goodieIcon4.transform.parent.transform.localPosition.y);
        }
        else if (GameInfoController.control.goodie3BTNSelected == -1)
        {
            goodieIcon3.transform.parent.gameObject.SetActive(false);
            goodieIcon4.transform.parent.transform.localPosition = new Vector2(5.1f, goodieIcon4.transform.parent.transform.localPosition.y);
        }

        ///=====================================================================================================================================
        if (GameInfoController.control.goodie1BTNSelected == -1)
        {
            // An empty slot gets zero uses and a fully transparent icon, so even if its button is
            // still visible, it shows nothing and every use check fails.
            goodie1Lifes = 0;
            this.goodieIcon1.color = new Color(1, 1, 1, 0);

        }
        else if (GameInfoController.control.goodie1BTNSelected == 0)
        {
            // Jetpack slot: uses come from the chosen jetpack's reuse count, and the listener
            // passes the goodie id and group 1 to ClickedUseGoodie.
            goodie1Lifes = GameInfoController.control.jetpack_1_number_of_reuses;
            goodieIcon1.sprite = Resources.Load<Sprite>("sprites/goodies/goodie_0");
            // AddListener adds to any handlers already on the button; clicking invokes every
            // handler registered on it.
            goodieIcon1.gameObject.GetComponent<Button>().onClick.AddListener(() =>
            {
                ClickedUseGoodie(0, 1);
            });
            //changes it back to original
            GameInfoController.control.current_jetpack_x_max_speed = GameInfoController.control.jetpack_1_x_max_speed;
            // The unit's current jetpack top speeds are set to the selected jetpack's values; each
            // jetpack branch does the same with its own values.
            GameInfoController.control.current_jetpack_y_max_speed = GameInfoController.control.jetpack_1_y_max_speed;
        }
        else if (GameInfoController.control.goodie1BTNSelected == 7)
        {
            goodie1Lifes = GameInfoController.control.jetpack_2_number_of_reuses;
            goodieIcon1.sprite = Resources.Load<Sprite>("sprites/goodies/goodie_8");
            goodieIcon1.gameObject.GetComponent<Button>().onClick.AddListener(() =>
            {
                ClickedUseGoodie(7, 1);
            });
            GameInfoController.control.current_jetpack_x_max_speed = GameInfoController.control.jetpack_2_x_max_speed;
            GameInfoController.control.current_jetpack_y_max_speed = GameInfoController.control.jetpack_2_y_max_speed;
        }
        else if (GameInfoController.control.goodie1BTNSelected == 8)
        {
            goodie1Lifes = GameInfoController.control.jetpack_3_number_of_reuses;
            goodieIcon1.sprite = Resources.Load<Sprite>("sprites/goodies/goodie_9");
            goodieIcon1.gameObject.GetComponent<Button>().onClick.AddListener(() =>
            {
                ClickedUseGoodie(8, 1);
            });
            GameInfoController.control.current_jetpack_x_max_speed = GameInfoController.control.jetpack_3_x_max_speed;
            GameInfoController.control.current_jetpack_y_max_speed = GameInfoController.control.jetpack_3_y_max_speed;
        }
        else if (GameInfoController.control.goodie1BTNSelected == 9)
        {
            goodie1Lifes = GameInfoController.control.jetpack_4_number_of_reuses;
            goodieIcon1.sprite = Resources.Load<Sprite>("sprites/goodies/goodie_10");
            goodieIcon1.gameObject.GetComponent<Button>().onClick.AddListener(() =>
            {
                ClickedUseGoodie(9, 1);
            });

            GameInfoController.control.current_jetpack_x_max_speed = GameInfoController.control.jetpack_4_x_max_speed;
            GameInfoController.control.current_jetpack_y_max_speed = GameInfoController.control.jetpack_4_y_max_speed;
        }
        else if (GameInfoController.control.goodie1BTNSelected == 10)
        {
            goodie1Lifes = GameInfoController.control.jetpack_5_number_of_reuses;
            goodieIcon1.sprite = Resources.Load<Sprite>("sprites/goodies/goodie_11");
            goodieIcon1.gameObject.GetComponent<Button>().onClick.AddListener(() =>
            {
                ClickedUseGoodie(10, 1);
            });

            GameInfoController.control.current_jetpack_x_max_speed = GameInfoController.control.jetpack_5_x_max_speed;
            GameInfoController.control.current_jetpack_y_max_speed = GameInfoController.control.jetpack_5_y_max_speed;
        }
        else if (GameInfoController.control.goodie1BTNSelected == 14)
        {
            goodie1Lifes = GameInfoController.control.jetpack_6_number_of_reuses;
            goodieIcon1.sprite = Resources.Load<Sprite>("sprites/goodies/goodie_14_jetpack");
            goodieIcon1.gameObject.GetComponent<Button>().onClick.AddListener(() =>
            {
                ClickedUseGoodie(14, 1);
            });

            GameInfoController.control.current_jetpack_x_max_speed = GameInfoController.control.jetpack_6_x_max_speed;
            GameInfoController.control.current_jetpack_y_max_speed = GameInfoController.control.jetpack_6_y_max_speed;
        }
        ///=====================================================================================================================================
        if (GameInfoController.control.goodie2BTNSelected == -1)
        {
            goodie2Lifes = 0;
            this.goodieIcon2.color = new Color(1, 1, 1, 0);
            // An empty bomb slot sets the unit's bomb choice to −1; the bomb branches below set it
            // to 1 to 4.
            GameInfoController.control.unitScriptRef.which_chest_bomb_selected = -1;
        }
        else if (GameInfoController.control.goodie2BTNSelected == 11)
        {
            goodie2Lifes = GameInfoController.control.chestbomb_1_number_of_reuses;
            goodieIcon2.sprite = Resources.Load<Sprite>("sprites/goodies/goodie_12");
            goodieIcon2.gameObject.GetComponent<Button>().onClick.AddListener(() =>
            {
                ClickedUseGoodie(11, 2);
            });
            // Bomb slot: the unit is told which bomb is equipped, and ClickedUseGoodie only counts
            // uses for group 2.
            GameInfoController.control.unitScriptRef.which_chest_bomb_selected = 1;
        }
        else if (GameInfoController.control.goodie2BTNSelected == 12)
        {
            goodie2Lifes = GameInfoController.control.chestbomb_2_number_of_reuses;
            goodieIcon2.sprite = Resources.Load<Sprite>("sprites/goodies/goodie_13");
            goodieIcon2.gameObject.GetComponent<Button>().onClick.AddListener(() =>
            {
                ClickedUseGoodie(12, 2);
            });

            GameInfoController.control.unitScriptRef.which_chest_bomb_selected = 2;
        }
        else if (GameInfoController.control.goodie2BTNSelected == 13)
        {
            goodie2Lifes = GameInfoController.control.chestbomb_3_number_of_reuses;
            goodieIcon2.sprite = Resources.Load<Sprite>("sprites/goodies/goodie_14");
            goodieIcon2.gameObject.GetComponent<Button>().onClick.AddListener(() =>
            {
                ClickedUseGoodie(13, 2);
            });
            GameInfoController.control.unitScriptRef.which_chest_bomb_selected = 3;
        }
        else if (GameInfoController.control.goodie2BTNSelected == 15)
        {
            goodie2Lifes = GameInfoController.control.chestbomb_3_number_of_reuses;
            goodieIcon2.sprite = Resources.Load<Sprite>("sprites/goodies/goodie_18");
            goodieIcon2.gameObject.GetComponent<Button>().onClick.AddListener(() =>
            {
                ClickedUseGoodie(15, 2);
            });
            // Goodie 15 is the shield-type bomb. Outside arcade mode it sets the unit's shield
            // flag on; in arcade mode the flag is set off.
            GameInfoController.control.unitScriptRef.which_chest_bomb_selected = 4;
            if (!GameInfoController.control.arcade_mode)
            {
                if (GameInfoController.control.goodie2BTNSelected == 15)//double-making sure, since they deactive equi right away after if this is a shield
                {
                    GameInfoController.control.unitScriptRef.chestbomb4_shield_active = true;
                }
                else
                {
                    GameInfoController.control.unitScriptRef.chestbomb4_shield_active = false;
                }
            }
            else
            {
                GameInfoController.control.unitScriptRef.chestbomb4_shield_active = false;
            }
        }
        ///=====================================================================================================================================
        if (GameInfoController.control.goodie3BTNSelected == -1)
        {
            goodie3Lifes = 0;
            this.goodieIcon3.color = new Color(1, 1, 1, 0);

        }
        else if (GameInfoController.control.goodie3BTNSelected == 5)
        {
            // The nuke's uses equal the number of nukes owned, which is saved progress;
            // ClickedUseGoodie lowers both counts together.
            goodie3Lifes = GameInfoController.control.number_of_nukes_owned;
            goodieIcon3.sprite = Resources.Load<Sprite>("sprites/goodies/goodie_15");
            goodieIcon3.gameObject.GetComponent<Button>().onClick.AddListener(() =>
            {
                ClickedUseGoodie(5, 3);
            });
        }
        ///=====================================================================================================================================
        if (GameInfoController.control.goodie4BTNSelected == -1)
        {
            goodie4Lifes = 0;
            this.goodieIcon4.color = new Color(1, 1, 1, 0);
        }
        else if (GameInfoController.control.goodie4BTNSelected == 1)
        {
            // Fourth-slot boosters have fixed use counts set here: 1 for ids 1, 6, 3 and 2, and 3
            // for id 4.
            goodie4Lifes = 1;
            goodieIcon4.sprite = Resources.Load<Sprite>("sprites/goodies/goodie_1");
            goodieIcon4.gameObject.GetComponent<Button>().onClick.AddListener(() =>
            {
                ClickedUseGoodie(1, 4);
            });
        }
        else if (GameInfoController.control.goodie4BTNSelected == 6)
        {
            goodie4Lifes = 1;
            goodieIcon4.sprite = Resources.Load<Sprite>("sprites/goodies/goodie_17");
            goodieIcon4.gameObject.GetComponent<Button>().onClick.AddListener(() =>
            {
                ClickedUseGoodie(6, 4);
            });

        }
        else if (GameInfoController.control.goodie4BTNSelected == 4)
        {
            // Id 4 is the only fourth-slot booster with more than one use, so it is the only one
            // whose count label can appear.
            goodie4Lifes = 3;
            goodieIcon4.sprite = Resources.Load<Sprite>("sprites/goodies/goodie_16");
            goodieIcon4.gameObject.GetComponent<Button>().onClick.AddListener(() =>
            {
                ClickedUseGoodie(4, 4);
            });
        }
        else if (GameInfoController.control.goodie4BTNSelected == 3)
        {
            goodie4Lifes = 1;
            goodieIcon4.sprite = Resources.Load<Sprite>("sprites/goodies/goodie_4");
            goodieIcon4.gameObject.GetComponent<Button>().onClick.AddListener(() =>
            {
                ClickedUseGoodie(3, 4);
            });

        }
        else if (GameInfoController.control.goodie4BTNSelected == 2)
        {
            goodie4Lifes = 1;
            this.goodieIcon4.sprite = Resources.Load<Sprite>("sprites/goodies/goodie_3");
            this.goodieIcon4.gameObject.GetComponent<Button>().onClick.AddListener(() =>
            {
                ClickedUseGoodie(2, 4);
            });
        }
        ///SHOW "VALUES"/LIFES
        if (goodie1Lifes >= 2)
        {
            // Counts appear only from 2 upward, so a single-use goodie shows just its icon.
            goodie1LifesTXT.GetComponent<TextMeshProUGUI>().text = goodie1Lifes.ToString();
            goodie1LifesTXT.gameObject.SetActive(true);
        }
        if (goodie2Lifes >= 2)
        {
            goodie2LifesTXT.GetComponent<TextMeshProUGUI>().text = goodie2Lifes.ToString();
            goodie2LifesTXT.gameObject.SetActive(true);
        }
        if (goodie3Lifes >= 2)
        {
            goodie3LifesTXT.GetComponent<TextMeshProUGUI>().text = goodie3Lifes.ToString();
            goodie3LifesTXT.gameObject.SetActive(true);
        }
        if (goodie4Lifes >= 2)
        {
            goodie4LifesTXT.GetComponent<TextMeshProUGUI>().text = goodie4Lifes.ToString();
            goodie4LifesTXT.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Handles a goodie use from a HUD button or PC key. whichOne is the goodie id and goodieGroup
    /// is the slot, 1 to 4. The matching action only runs when goodies are allowed and that slot
    /// still has uses; the slot's count is taken off before the effect on the unit or level starts.
    /// </summary>
    public void ClickedUseGoodie(int whichOne, int goodieGroup)
    {
        // The click sound plays on every call, even when the use is then refused.
        AudioController.control.clickMenuSound();
        // Every group check below is a separate if, so exactly one group runs for any valid slot
        // number.
        if (allowedToUseGoodies)
        {
            if (goodieGroup == 1)//jetpacks//supply drop
            {
                // No jetpack can start while a rocket is already active; the press is silently
                // ignored.
                if (!GameInfoController.control.unitScriptRef.rocketActivated)
                {
                    if (whichOne == 0 && goodie1Lifes >= 1)
                    {
                        goodie0Used();
                        // Jetpack ids 0, 7, 8, 9, 10 and 14 map to rocket levels 1 to 6 on the
                        // unit.
                        GameInfoController.control.unitScriptRef.UseRocket(1);
                    }
                    else if (whichOne == 7 && goodie1Lifes >= 1)
                    {
                        goodie0Used();
                        GameInfoController.control.unitScriptRef.UseRocket(2);
                    }
                    else if (whichOne == 8 && goodie1Lifes >= 1)
                    {
                        goodie0Used();
                        GameInfoController.control.unitScriptRef.UseRocket(3);
                    }
                    else if (whichOne == 9 && goodie1Lifes >= 1)
                    {
                        goodie0Used();
                        GameInfoController.control.unitScriptRef.UseRocket(4);
                    }
                    else if (whichOne == 10 && goodie1Lifes >= 1)
                    {
                        goodie0Used();
                        GameInfoController.control.unitScriptRef.UseRocket(5);
                    }
                    else if (whichOne == 14 && goodie1Lifes >= 1)
                    {
                        goodie0Used();
                        GameInfoController.control.unitScriptRef.UseRocket(6);
                    }
                    else if (whichOne == 5 && goodie1Lifes >= 1)
                    {
                        goodie0Used();
                        GameInfoController.control.unitScriptRef.Reload_Bullets();
                    }
                }
            }
            if (goodieGroup == 2)//chestbombs
            {
                // The bomb slot does not branch on whichOne: any press with uses left spends one
                // and triggers the level controller's chest bomb with a false argument.
                if (goodie2Lifes >= 1)
                {
                    goodie1Used();
                    GameInfoController.control.GameLevelControllerScriptRef.Use_Chest_Bomb(false);
                }
            }
            if (goodieGroup == 3)//nuke
            {
                if (whichOne == 0 && goodie3Lifes >= 1)
                {
                    goodie2Used();
                }
                else if (whichOne == 5 && goodie3Lifes >= 1)
                {
                    // Nuke use: counts toward usage statistics and achievements, lowers the saved
                    // number owned, and then fires the nuke on the unit.
                    goodie2Used();
                    Debug.Log("use nuke");
                    GameInfoController.control.number_of_nukes_used++;
                    Social_Controller.control.Use_Nuke_Achiv();
                    Social_Controller.control.Check_Number_of_Nukes_Used_Achiv();

                    // Example: with 3 nukes owned the slot starts with 3 uses. Each use lowers
                    // both counts, and on the third use owned reaches 0, so the nuke is marked not
                    // bought and slot 3 is cleared to −1.
                    GameInfoController.control.number_of_nukes_owned--;
                    if (GameInfoController.control.number_of_nukes_owned == 0)
                    {
                        Debug.Log("all nukes finished");
                        GameInfoController.control.boughtGoodies[5] = false;
                        GameInfoController.control.goodie3BTNSelected = -1;
                    }
                    // Saves right away so a spent nuke stays spent even if the run ends abruptly;
                    // the effect starts only after the save.
                    GameInfoController.control.Save();
                    GameInfoController.control.unitScriptRef.Use_Nuke_Goodie();
                }
            }
            if (goodieGroup == 4)//mana goodies                                                                                        
            {
                if (whichOne == 0 && goodie4Lifes >= 1)
                {

                    goodie3Used();
                }
                else if (whichOne == 1 && goodie4Lifes >= 1)
                {
                    goodie3Used();
                    GameInfoController.control.unitScriptRef.UseGoodieLightness();
                }
                else if (whichOne == 4 && goodie4Lifes >= 1)
                {
                    // Setting on fire is refused while the unit is already burning, so no use is
                    // spent in that case.
                    if (!GameInfoController.control.unitScriptRef.isOnFire)
                    {
                        // The achievement is reported before the use is taken off and before the
                        // fire starts.
                        Social_Controller.control.Use_Matches_Achiv();
                        goodie3Used();
                        GameInfoController.control.unitScriptRef.UseGoodieSetOnFire();
                    }
                }
                else if (whichOne == 6 && goodie4Lifes >= 1)
                {
                    Debug.Log("clicked dfgdfgfd");
                    // The shield booster starts the level controller's shield timer without
                    // spending a use through goodie3Used.
                    GameInfoController.control.GameLevelControllerScriptRef.Start_Shield_Timer(true);
                }
                else if (whichOne == 3 && goodie4Lifes >= 1)
                {
                    goodie3Used();
                    // Strong bullets are triggered on the GameLevelController component fetched
                    // from the singleton's level controller object.
                    GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().UseStrongBulletsGoodie();
                }
                else if (whichOne == 2 && goodie4Lifes >= 1)
                {
                }
            }
        }
    }

    //used these in case there are other booster in between (case a new item is added), so i dont have to rename
    private void goodie0Used()
    {
        // Spends one jetpack use and refreshes its count text, hiding the text at zero. Unlike the
        // other slots, the jetpack icon is not dimmed when empty. Example: 3 uses shows "2", then
        // "1"; the next use hides the label.
        goodie1Lifes--;
        goodie1LifesTXT.GetComponent<TextMeshProUGUI>().text = goodie1Lifes.ToString();

        if (goodie1Lifes <= 0)
        {
            goodie1LifesTXT.gameObject.SetActive(false);
        }
    }
    //used these in case there are other booster in between (case a new item is added), so i dont have to rename
    private void goodie1Used()
    {

        // Spends one bomb use; at zero the icon fades to 30 percent opacity and its count label is
        // hidden.
        goodie2Lifes--;
        goodie2LifesTXT.GetComponent<TextMeshProUGUI>().text = goodie2Lifes.ToString();
        if (goodie2Lifes <= 0)
        {
            // Alpha 0.3 marks a spent goodie, unlike the alpha 0 used for an empty slot in
            // SetGoodieIcons.
            this.goodieIcon2.color = new Color(1, 1, 1, 0.3f);
            goodie2LifesTXT.gameObject.SetActive(false);
        }
    }
    //used these in case there are other booster in between (case a new item is added), so i dont have to rename
    private void goodie2Used()
    {

        // Spends one nuke use, with the same dimming and label hiding at zero as the bomb slot.
        goodie3Lifes--;
        goodie3LifesTXT.GetComponent<TextMeshProUGUI>().text = goodie3Lifes.ToString();
        if (goodie3Lifes <= 0)
        {
            this.goodieIcon3.color = new Color(1, 1, 1, 0.3f);
            goodie3LifesTXT.gameObject.SetActive(false);
        }
    }
    //used these in case there are other booster in between (case a new item is added), so i dont have to rename
    private void goodie3Used()
    {

        // Spends one fourth-slot use and refreshes the label text even when the label is hidden.
        goodie4Lifes--;
        goodie4LifesTXT.GetComponent<TextMeshProUGUI>().text = goodie4Lifes.ToString();
        // The icon dims when the id 4 booster runs out (for example on its third use from 3), or
        // after any use while id 2 is selected in the fourth slot.
        if ((goodie4Lifes <= 0 && GameInfoController.control.goodie4BTNSelected == 4) || GameInfoController.control.goodie4BTNSelected == 2)
        {
            this.goodieIcon4.color = new Color(1, 1, 1, 0.3f);
            goodie4LifesTXT.gameObject.SetActive(false);
        }
    }

    //OTHER STUFF
	public Image guns_cannons_flash;
	/// <summary>
	/// Animator for the gun and cannon flash effect; only the field is declared here.
	/// </summary>
	public Animator guns_cannons_flash_anim;

	/// <summary>
	/// Start hides this window's GameObject but keeps its script enabled.
	/// </summary>
	public Explain_Bow_Window_Script explain_bow_window_scr;
	
	public Animator easteregganim;

    #region ==============TEXT==============

    /// <summary>
    /// Opens the buy-more-shells window. It first clears all enemies through the level controller,
    /// then activates the window and runs its open routine, reaching the window through the
    /// singleton's GUIScriptRef.
    /// </summary>
    public void Clicked_Plus_Icon_For_More_Shells()
    {
        GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().Null_All_Enemies();
        // The window is activated before Start_On_Open runs, so the open routine runs on an active
        // object.
        GameInfoController.control.GUIScriptRef.buy_more_shells_window.SetActive(true);
        GameInfoController.control.GUIScriptRef.buy_more_shells_window.GetComponent<Buy_More_Shells_Window>().Start_On_Open();
        AudioController.control.clickMenuSound();
    }

    /// <summary>
    /// Only sets a flag on the shells window saying the game-over window was closed to open it; the
    /// window's own code decides what to do with it.
    /// </summary>
    public void Clicked_PlusIcon_And_Hide_GameOver_Window()
    {
        buy_more_shells_window.GetComponent<Buy_More_Shells_Window>().Closed_GameOver_Window_To_Open_This_One = true;
    }

    #endregion
    /// <summary>
    /// Shows the log-in prompt; nothing here hides it again.
    /// </summary>
    public void Show_Please_Log_in_Window()
    {
        please_log_in_window.SetActive(true);
    }

    #region==========PC KEYBOARD CONTROLS=============
    /// <summary>
    /// PC keyboard shortcuts for the four goodie slots. Each key press is translated into the same
    /// ClickedUseGoodie call the HUD buttons make, using the goodie currently selected in that
    /// slot.
    /// </summary>
    void GoodieBoostersPcControls()
    {
        if (allowedToUseGoodies)
        {
            // Keyboard goodies are disabled in arcade mode, matching the hidden goodie bar there.
            if (!GameInfoController.control.arcade_mode)
            {
                // The keys are checked in an else-if chain in the order jetpack, bomb, nuke,
                // booster, so at most one goodie fires per frame; if two keys go down together,
                // the earlier one wins.
                if (ControlsManager.ControlsManagerPC.control.GetButtonDown(ControlsManager.ControlsManagerPC.ButtonTypes.usejetpack))
                {
                    // Each key needs an active unit and a closed PC pause menu; per the existing
                    // comment, the inactive unit stands for the tutorial section.
                    if (GameInfoController.control.unit.activeSelf && !SettingsController.control.gameObject.activeSelf)//do not run in tutorial section
                    {
                        // Only the jetpack ids that SetGoodieIcons knows are forwarded; an unknown
                        // id does nothing.
                        if (GameInfoController.control.goodie1BTNSelected != -1)
                        {
                            if (GameInfoController.control.goodie1BTNSelected == 0)
                            {
                                ClickedUseGoodie(0, 1);
                            }
                            else if (GameInfoController.control.goodie1BTNSelected == 7)
                            {
                                ClickedUseGoodie(7, 1);
                            }
                            else if (GameInfoController.control.goodie1BTNSelected == 8)
                            {
                                ClickedUseGoodie(8, 1);
                            }
                            else if (GameInfoController.control.goodie1BTNSelected == 9)
                            {
                                ClickedUseGoodie(9, 1);
                            }
                            else if (GameInfoController.control.goodie1BTNSelected == 10)
                            {
                                ClickedUseGoodie(10, 1);
                            }
                            else if (GameInfoController.control.goodie1BTNSelected == 14)
                            {
                                ClickedUseGoodie(14, 1);
                            }
                        }
                    }
                }
                else if (ControlsManager.ControlsManagerPC.control.GetButtonDown(ControlsManager.ControlsManagerPC.ButtonTypes.usechestbomb))
                {
                    // Same gates as the jetpack key; ClickedUseGoodie ignores the id for group 2
                    // and only checks the bomb slot's uses.
                    if (GameInfoController.control.unit.activeSelf && !SettingsController.control.gameObject.activeSelf)//do not run in tutorial section
                    {
                        if (GameInfoController.control.goodie2BTNSelected != -1)
                        {
                            if (GameInfoController.control.goodie2BTNSelected == 11)
                            {
                                ClickedUseGoodie(11, 2);
                            }
                            else if (GameInfoController.control.goodie2BTNSelected == 12)
                            {
                                ClickedUseGoodie(12, 2);
                            }
                            else if (GameInfoController.control.goodie2BTNSelected == 13)
                            {
                                ClickedUseGoodie(13, 2);
                            }
                            else if (GameInfoController.control.goodie2BTNSelected == 15)
                            {
                                ClickedUseGoodie(14, 2);
                            }
                        }
                    }
                }
                else if (ControlsManager.ControlsManagerPC.control.GetButtonDown(ControlsManager.ControlsManagerPC.ButtonTypes.usenuke))
                {
                    // The nuke key only acts when the nuke, id 5, is in slot 3.
                    if (GameInfoController.control.unit.activeSelf && !SettingsController.control.gameObject.activeSelf)//do not run in tutorial section
                    {
                        if (GameInfoController.control.goodie3BTNSelected != -1)
                        {
                            if (GameInfoController.control.goodie3BTNSelected == 5)
                            {
                                ClickedUseGoodie(5, 3);
                            }
                        }
                    }
                }
                else if (ControlsManager.ControlsManagerPC.control.GetButtonDown(ControlsManager.ControlsManagerPC.ButtonTypes.usebooster))
                {
                    // The booster key forwards ids 1, 6, 4, 3 and 2, the same set SetGoodieIcons
                    // wires to the fourth button.
                    if (GameInfoController.control.unit.activeSelf && !SettingsController.control.gameObject.activeSelf)//do not run in tutorial section
                    {
                        if (GameInfoController.control.goodie4BTNSelected != -1)
                        {
                            if (GameInfoController.control.goodie4BTNSelected == 1)
                            {
                                ClickedUseGoodie(1, 4);
                            }
                            else if (GameInfoController.control.goodie4BTNSelected == 6)
                            {
                                ClickedUseGoodie(6, 4);
                            }
                            else if (GameInfoController.control.goodie4BTNSelected == 4)
                            {
                                ClickedUseGoodie(4, 4);
                            }
                            else if (GameInfoController.control.goodie4BTNSelected == 3)
                            {
                                ClickedUseGoodie(3, 4);
                            }
                            else if (GameInfoController.control.goodie4BTNSelected == 2)
                            {
                                ClickedUseGoodie(2, 4);
                            }
                        }
                    }
                }
            }
        }
    }
    #endregion
}
