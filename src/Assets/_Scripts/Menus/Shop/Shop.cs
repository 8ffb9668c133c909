/*
 * Runs the shop screen. On open it points every shop canvas at the shared GUI camera, loads the
 * category art and translates the labels. It then lays out the widgets for the screen's aspect
 * ratio and language and blends the audio mixer into the shop snapshot. The player picks one of
 * three categories (cannons, guns, goodies), and each opens a scroller component whose currently
 * selected button drives ClickedBuyButton. That handler buys the item (after checking progression,
 * price and ownership), equips it, or bounces the buy button; all purchase and selection state
 * lives on GameInfoController.control and is saved locally and to the cloud after purchases and
 * equips. Once the pre-prestige items are owned, choosing a prestige-tier item opens a paged
 * prestige dialog; activating it wipes purchases and triggers a "restart" fade. On PC builds
 * Update also drives keyboard navigation through the same click handlers, gated by
 * allowedFirstLevelControlPC, which modal windows clear while they are open.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;
using System.Collections;
using UnityEngine.UI;
using TMPro;
using DG.Tweening.Plugins.Options;
using DG.Tweening;
using ArabicSupport;
/// <summary>
/// Most public fields are scene references set in the Inspector. The private fields and the PC
/// region hold the screen's own state. StartOnOpen is public, so the whole setup can be run again
/// on the same instance.
/// </summary>
public class Shop : MonoBehaviour {
    /// <summary>
    /// Set by CheckIfBoughtAllPrePrestigeItems from three ownership flags. While it is true and
    /// prestige is not yet active, choosing a prestige-tier item in any category opens the prestige
    /// dialog instead of buying. Within this class it is recomputed only from StartOnOpen, so
    /// purchases made during the current visit do not update it until the shop is opened again.
    /// </summary>
    public bool hasBoughAllPrePrestigeItems;
    public GameObject non_ugiu_holder;
    /// <summary>
    /// One buy/equip button shared by all three scrollers. It is hidden on the category screen and
    /// shown when a category opens. It plays "buyBtnAnimation" when a press can neither buy nor
    /// equip.
    /// </summary>
    public GameObject newBuyBtn;
    /// <summary>
    /// Category picker holding the three category buttons. Controls reads its activeSelf: while it
    /// is active the keyboard moves between categories; otherwise confirm acts on the open
    /// scroller.
    /// </summary>
    public GameObject threeBtnsWindow;
    public TextMeshProUGUI cashBoxTXT;
    public RectTransform backBTNRT;
    public GameObject shopperGuyGroup;
    public Text titletxt;
    public GameObject cannonsSprite;
    public GameObject gunzSprite;
    public GameObject goodiesSprite;
    public GameObject categoriesTranslationsWindow;
    public Text cannonsTranslation;
    public Text gunTranslation;
    public Text goodiesTranslation;
    public Text buyTranslation;
    public SpriteRenderer buy_txt_drawn_english;
    public Sprite[] buy_equip_equipped_sprites_english;
    public Sprite prestige_english_img;
    /// <summary>
    /// Whatever is assigned in the Inspector is discarded: SetWords replaces this array with the
    /// two Outline components it adds to the buy label at runtime.
    /// </summary>
    public Outline[] buyTranslation_outlines;
    public Color outline_color_1;
    public Color outline_color_2;
    public Color prestige_outline_color; 
    public Text totalCashTranslationTXT;
    public Sprite buySprite;
    public Sprite equipSprire;
    public Sprite equippedSprire;
    public Sprite prestige_sprite_bg;
    public Image category_cannons_sr;
    public Image category_guns_sr;
    public Image category_goodies_sr;
    public SpriteRenderer shopper_guy_sr; 
    public GameObject scrollersObj;
    public GameObject gunsScrollerWindow;
    public GunScroller GunScrollerScriptRef;
    public RectTransform scrollerFixIconPos;
    public GameObject selectorGuns;
    public GameObject cannonsScrollerWindow;
    public cannonScroller cannonsscrollerScriptRef;
    public RectTransform cannonsscrollerFixIconPos;
    public GameObject selectorCannons;
    public GameObject goodiesScrollerWindow;
    public goodiesScroller goodiesScrollerScriptRef;
    public RectTransform goodiesscrollerFixIconPos;
    /// <summary>
    /// Four equip markers, one per goodies slot. MoveGoodiesSelector sends IDs 0, 7, 8, 9, 10 and
    /// 14 to slot 1; 11, 12, 13 and 15 to slot 2; 5 to slot 3; and 1, 2, 3, 4 and 6 to slot 4.
    /// These match goodie1BTNSelected through goodie4BTNSelected on the shared controller.
    /// </summary>
    public GameObject selectorGoodies1;
    public GameObject selectorGoodies2;
    public GameObject selectorGoodies3;
    public GameObject selectorGoodies4;
    public Canvas shopBGCanvas;
    public RectTransform cashbox_bg;
    public RectTransform cashbox_text_bg;
    public Animator cashbox_animator;
    /// <summary>
    /// Roll from 0 to 4 made by Shopper_Guy_Text_On_Start. It picks which greeting line, shopper
    /// face and greeting sound are used.
    /// </summary>
    private int shopper_guy_random_text;
    public GameObject MSG;
    public Canvas MSG_BTN;
    public Text stuff_title_txt;
    public Text stuff_explain_txt;
    public Text stuff_ok_txt;
    public GameObject smallstar_cannons;
    public GameObject smallstar_gunz;
    public GameObject smallstar_goodies;
    public Canvas bell_button_canvas;
    public Canvas free_cash_button_canvas;
    public Canvas hat_button;
    /// <summary>
    /// Counts presses of the free-cash button on this Shop instance. Clicked_Free_Cash_Button stops
    /// adding gold once it reaches 20. The count starts again from 0 whenever a new Shop instance
    /// is created.
    /// </summary>
    private int free_cash_made;
    public GameObject prestige_warning_msg;
    public Canvas prestige_ok_activate_BTN; 
    public Canvas prestige_cancel_BTN;
    public Text prestige_explain_txt;
    public Text prestige_ok_txt; 
    public Text prestige_cancel_txt;
    public GameObject prestige_blinking; 
    public GameObject prestige_activate_confirm_window;
    public Canvas prestige_confirm_ok_BTN;
    public Canvas prestige_confirm_cancel_BTN;
    public Text prestige_confirm_are_you_sure;
    public Canvas prestige_block_bg_button; 

    /// <summary>
    /// Limits the greeting sound to one play per Shop instance. The greeting text itself is rolled
    /// again each time the player returns from a category.
    /// </summary>
    private bool has_played_greet_sound;
    public GameObject prestige_msg_icon; //the alert icon when first open window will show need to hid on next page.
    public Text prestige_next_and_activate_button_txt;
    public Text prestige_cancel_button_txt;
    public Text prestige_are_you_sure_ok_txt;
    public Text prestige_are_you_sure_cancel_txt;
    public Canvas prestige_blackout_fade_animation;
    public ThreeButtonsControllerForPC threeButtonsControlsPCref;
    public RectTransform cannons_glow;
    public RectTransform guns_glow;
    public RectTransform goodies_glow;
    /// <summary>
    /// True on the category screen, where back closes the shop. False inside a category, where back
    /// returns to the category screen. ClickedOneOfTheCategories clears it, and ClickedBackIcon and
    /// the cancel key in Controls set it again after backing out.
    /// </summary>
    private bool backButtonActsAsExitNow = true;
    #region PC STUFF
    /// <summary>
    /// Page of the prestige dialog: 1 is the first explanation, 2 is the second explanation with
    /// the Activate label, and 3 opens the confirm window. SetPrestige resets it to 1, and
    /// cancelling the confirm window puts it back to 2.
    /// </summary>
    private int current_prestige_page = 1;
    /// <summary>
    /// Gate for the main shop input. Controls, ClickedBuyButton, ClickedBackFromACategory and
    /// ClickedBackIcon do nothing while it is false. Three things clear it: showing the goodies
    /// explanation, showing the prestige warning, and activating prestige. Clicked_Close_MSG and
    /// Clicked_Cancel_Prestige set it back to true.
    /// </summary>
    public bool allowedFirstLevelControlPC = true;
    /// <summary>
    /// Set back to true when the prestige confirm or the warning is cancelled; nothing in this
    /// class reads it.
    /// </summary>
    public bool allowedToControlFirstLevelPRESTIGEwindow = true;
    bool anykeydown;
    /// <summary>
    /// Key-repeat timer for Controls. It grows by 25 per second and must exceed 10 before a held
    /// key acts, which gives 0.4 s (10 / 25) between repeated arrow moves. Arrow moves reset it to
    /// 0. Frames where AnyKeyDown returns false set it to 10.
    /// </summary>
    float click_delayer;
    /// <summary>
    /// Input-mode flag. Controls sets it true when a key is seen, and Update sets it false whenever
    /// the mouse moves; StartOnOpen copies its starting value from SettingsController when one
    /// exists. This class only writes it.
    /// </summary>
    public bool usingKeyboardSoDisableMouseHover = true;
    #endregion

    /// <summary>
    /// Runs the full setup when the shop object first starts. The same work sits in the public
    /// StartOnOpen so it can be repeated.
    /// </summary>
    void Start() {
        StartOnOpen();
    }
    /// <summary>
    /// Order matters here. SetWords, which also calls SetPrestige, fills the texts first;
    /// PositionObjects and the label sizing come after and lay those texts out. PositionObjects
    /// finishes with Do_Special_Cases_For_Special_Languages, whose per-language values override the
    /// aspect-ratio defaults. The shop registers itself on the shared controller first, so other
    /// components can reach it during the rest of setup.
    /// </summary>
    public void StartOnOpen() {
        GameInfoController.control.shop_script_ref = this;

        // Resources.Load returns null when no Sprite exists at the given path, which would leave
        // that image with no sprite.
        category_cannons_sr.sprite =            Resources.Load<Sprite>("menus/01_shop/cannonsCategory");
        category_guns_sr.sprite =               Resources.Load<Sprite>("menus/01_shop/category_guns");
        category_goodies_sr.sprite =            Resources.Load<Sprite>("menus/01_shop/category_goodies");
        shopper_guy_sr.sprite =                 Resources.Load<Sprite>("menus/01_shop/shopperguy"); 

        // The blackout used by prestige activation starts hidden. Clicked_Activate_Prestige shows
        // its parent again.
        prestige_blackout_fade_animation.transform.parent.gameObject.SetActive(false);

        // Each shop canvas is pointed at the shared GUI camera. A camera-space or world-space
        // canvas renders through its worldCamera and uses that camera for pointer events.
        prestige_blackout_fade_animation.worldCamera = GameInfoController.control.GUICamera;

        SetWords();
        newBuyBtn.SetActive(false);
        // The buy button's canvas sits on the first entry of its ChildsMany list, so it is wired
        // separately from the button object itself.
        newBuyBtn.GetComponent<ChildsMany>().child[0].GetComponent<Canvas>().worldCamera = GameInfoController.control.GUICamera;
        MSG_BTN.worldCamera = GameInfoController.control.GUICamera;
        buyTranslation.gameObject.SetActive(false);

        prestige_ok_activate_BTN.worldCamera = GameInfoController.control.GUICamera;
        prestige_cancel_BTN.worldCamera = GameInfoController.control.GUICamera;
        prestige_confirm_ok_BTN.worldCamera = GameInfoController.control.GUICamera;
        prestige_confirm_cancel_BTN.worldCamera = GameInfoController.control.GUICamera;
        prestige_block_bg_button.worldCamera = GameInfoController.control.GUICamera;

        threeBtnsWindow.GetComponent<Canvas>().worldCamera = GameInfoController.control.GUICamera;
        backBTNRT.gameObject.GetComponent<Canvas>().worldCamera = GameInfoController.control.GUICamera;

        bell_button_canvas.worldCamera = GameInfoController.control.GUICamera;
        free_cash_button_canvas.worldCamera = GameInfoController.control.GUICamera;
        hat_button.worldCamera = GameInfoController.control.GUICamera; 

        // "n0" formats with group separators and no decimals, following the current culture; for
        // example 12345 becomes "12,345" under an English culture. The same format is used
        // wherever gold is shown.
        cashBoxTXT.GetComponent<TextMeshProUGUI>().text = GameInfoController.control.playerGold.ToString("n0");

        // Starting state: the category picker is visible, and all three scroller windows, the
        // goodies explanation and the prestige warning are hidden.
        threeBtnsWindow.SetActive(true);
        gunsScrollerWindow.SetActive(false);
        cannonsScrollerWindow.SetActive(false);
        goodiesScrollerWindow.SetActive(false);
        MSG.SetActive(false);
        prestige_warning_msg.SetActive(false);

        // The three category labels are switched off and straight back on, which runs their
        // OnDisable and OnEnable within this frame after SetWords has given them new text.
        cannonsTranslation.gameObject.SetActive(false);
        gunTranslation.gameObject.SetActive(false);
        goodiesTranslation.gameObject.SetActive(false);

        cannonsTranslation.gameObject.SetActive(true);
        gunTranslation.gameObject.SetActive(true);
        goodiesTranslation.gameObject.SetActive(true);

        shopBGCanvas.worldCamera = GameInfoController.control.GUICamera;

        prestige_blinking.SetActive(false); 
        // Places widgets for the current aspect band, then applies the per-language overrides.
        PositionObjects();
        // Blends the mixer over 0.7 s to weight 0 on the unpaused snapshot and weight 1 on the
        // shop snapshot. Close_Shop runs the same call with the weights swapped.
        AudioController.control.masterMixer.TransitionToSnapshots(new AudioMixerSnapshot[] { AudioController.control.unpaused, AudioController.control.in_shop }, new float[] { 0f, 1f }, 0.7f);
        // Starts the one-frame activation of the scroller windows. That coroutine ends by choosing
        // the shopper's greeting.
        StartCoroutine(On_And_Off_Items());

        // Shows the small star over each category in which the player can afford something not yet
        // owned.
        Check_Which_Smallstart_Blinking_To_Show();
        Fix_Three_Translation_Texts_Sizes_Based_On_Language_and_Aspect_Ratio();
        // Must run before any buy press, because ClickedBuyButton reads the cached flag rather
        // than checking ownership itself.
        CheckIfBoughtAllPrePrestigeItems();  
        #region PC control = start 
        // SettingsController may not exist; in that case the field keeps its declared default of
        // true.
        if (SettingsController.control != null) {
            usingKeyboardSoDisableMouseHover = SettingsController.control.usingKeyboardSoDisableMouseHover; 
        }
        #endregion
    }
    /// <summary>
    /// Waits 0.2 s, then checks the shared fade object. While the fade is active it starts a fresh
    /// copy of itself and polls again after another 0.2 s. Once the fade is inactive it plays the
    /// greeting, so the sound is not heard under a fade. whichone indexes the shopguy_greet clip
    /// array.
    /// </summary>
    private IEnumerator Play_Greet_Sound(int whichone) {
        yield return new WaitForSeconds(0.2f);
        if (GameInfoController.control.fade.gameObject.activeSelf) {
            StartCoroutine(Play_Greet_Sound(whichone));
        } else { 
            AudioController.control.pauseGameSoundSource.PlayOneShot(AudioController.control.shopguy_greet[whichone]);
        }
    }
    /// <summary>
    /// Reads only three flags: cannon 7, goodies 10 and gun 13. No other ownership flag is checked
    /// here, so the result depends only on those three entries. The flag is cleared first, so a
    /// later call can turn it false again after the lists are reset.
    /// </summary>
    public void CheckIfBoughtAllPrePrestigeItems() {
        hasBoughAllPrePrestigeItems = false;
        if (GameInfoController.control.boughtCannon[7] && GameInfoController.control.boughtGoodies[10] && GameInfoController.control.boughtGun[13]) {
            hasBoughAllPrePrestigeItems = true;
        } 
    }
    /// <summary>
    /// Positions and sizes the three category labels for the current language and aspect band,
    /// using hand-tuned tables; some languages also change font size, overflow or line spacing.
    /// Each language block returns, so at most one block runs. The bands are separate if
    /// statements, not an else-if chain. A language with no block in the ≥1.77 band therefore falls
    /// through to the ≥1.5 test, which is also true at that aspect. A language with no block
    /// anywhere, such as English, keeps the scene layout.
    /// </summary>
    void Fix_Three_Translation_Texts_Sizes_Based_On_Language_and_Aspect_Ratio() {
        // Band thresholds: 1.77 catches 16:9 (1920 / 1080 ≈ 1.778) and wider screens. The second
        // band starts at 1.5 and includes 16:10 at 1.6. The last band is anything below 1.5, such
        // as 4:3 at about 1.333.
        if (GameInfoController.control.GUICamera.aspect >= 1.77) {
            // German, French and Portuguese use the same cannon and gun values in this band. Only
            // the goodies width differs: 368.42 for German against 333.01 for the other two.
            if (GameInfoController.language == GameInfoController.Language.German) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.984f, -0.499f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(373.84f, 134.58f);

                gunTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.81f, -0.53f);
                gunTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(377.216f, 121.14f);

                goodiesTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(6.64f, -0.53f);
                goodiesTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(368.42f, 144.51f);
                return;
            }
            // Korean also enlarges the glyphs and lets them overflow vertically. It tightens line
            // spacing on the buy label, which is not one of the three category labels.
            if (GameInfoController.language == GameInfoController.Language.Korean) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.01f, -0.42f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(350.02f, 152.73f);
                cannonsTranslation.fontSize = 160;
                cannonsTranslation.verticalOverflow = VerticalWrapMode.Overflow;

                gunTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.92f, -0.42f);
                gunTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(296.01f, 156.28f);
                gunTranslation.fontSize = 160;
                gunTranslation.verticalOverflow = VerticalWrapMode.Overflow;

                goodiesTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(6.63f, -0.36f);
                goodiesTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(356.1f, 151.72f);
                goodiesTranslation.fontSize = 77;
                goodiesTranslation.verticalOverflow = VerticalWrapMode.Overflow;
                buyTranslation.lineSpacing = 0.8f;

                Debug.Log("change line spacing : " + buyTranslation.lineSpacing); 
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Japanese) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.98f, -0.6f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(368.86f, 133.865f);
                cannonsTranslation.verticalOverflow = VerticalWrapMode.Overflow;
                cannonsTranslation.fontSize = 88;

                gunTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.87f, -0.604f);
                gunTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(318.321f, 144.104f);
                gunTranslation.verticalOverflow = VerticalWrapMode.Overflow;
                gunTranslation.fontSize = 85;

                goodiesTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(6.638f, -0.505f);
                goodiesTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(529.49f, 120.92f);
                goodiesTranslation.verticalOverflow = VerticalWrapMode.Overflow;
                goodiesTranslation.fontSize = 58;
                return;
            }
            // Spanish tightens gun line spacing to 0.67, which lets two lines fit in the taller
            // gun box.
            if (GameInfoController.language == GameInfoController.Language.Spanish) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.97f, -0.65f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(370.2f, 212.28f);

                gunTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.86f, -0.47f);
                gunTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(338.67f, 163.13f);
                gunTranslation.lineSpacing = 0.67f;

                goodiesTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(6.63f, -0.62f);
                goodiesTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(309.4f, 217.9f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.French) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.984f, -0.499f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(373.84f, 134.58f);

                gunTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.81f, -0.53f);
                gunTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(377.216f, 121.14f);

                goodiesTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(6.64f, -0.53f);
                goodiesTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(333.01f, 144.51f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Italian) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.97f, -0.74f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(364.09f, 171.23f);

                gunTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.86f, -0.74f);
                gunTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(241.9f, 171.23f);

                goodiesTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(6.63f, -0.74f);
                goodiesTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(352.43f, 171.23f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Portuguese) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.984f, -0.499f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(373.84f, 134.58f);

                gunTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.81f, -0.53f);
                gunTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(377.216f, 121.14f);

                goodiesTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(6.64f, -0.53f);
                goodiesTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(333.01f, 144.51f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Russian) {
                // Several blocks from here on set localPosition instead of anchoredPosition. The
                // two agree only when the label's anchors meet at its parent's pivot. Moving a
                // line from one property to the other can therefore shift the label.
                cannonsTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(-0.961f, -0.53f);
                cannonsTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(368.75f, 171.23f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.852f, -0.53f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(377.216f, 171.23f);

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(6.65f, -0.53f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(368.42f, 171.23f);
                return;
            }
            // Traditional and Simplified Chinese use identical values in both wide bands; the
            // narrow band merges them into a single test.
            if (GameInfoController.language == GameInfoController.Language.Chinese_Trd) {
                cannonsTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(-0.98f, -0.53f);
                cannonsTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(291.706f, 192.392f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.77f, -0.58f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(350.849f, 195.221f);

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(6.62f, -0.57f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(310.095f, 194.19f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Chinese_Sim) {
                cannonsTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(-0.98f, -0.53f);
                cannonsTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(291.706f, 192.392f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.77f, -0.58f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(350.849f, 195.221f);

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(6.62f, -0.57f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(310.095f, 194.19f);
                return;
            }
            // Arabic mixes the two properties: the cannons label uses anchoredPosition, while the
            // other two labels use localPosition.
            if (GameInfoController.language == GameInfoController.Language.Arabic) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1f, -0.05f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(410.55f, 319.7f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.81f, -0.37f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(452.26f, 199.56f);

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(6.59f, -0.06f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(447.42f, 348.95f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Thai) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.97f, -0.74f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(370.62f, 171.23f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.88f, -0.74f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(371.63f, 171.23f);

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(6.63f, -0.74f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(348.1f, 171.23f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Indonesian) {
                cannonsTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(-0.961f, -0.712f);
                cannonsTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(368.75f, 105.651f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.824f, -0.732f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(377.22f, 100.52f);

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(6.65f, -0.749f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(368.42f, 147.65f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Turkish) {
                cannonsTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(-0.975f, -0.682f);
                cannonsTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(364.65f, 143.18f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.9f, -0.7f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(360.62f, 171.23f);

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(6.65f, -0.7f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(357.29f, 171.23f);
                return;
            }
        }
        // Reached when 1.5 ≤ aspect < 1.77. It is also reached at aspect ≥ 1.77 when the language
        // had no block in the first band.
        if (GameInfoController.control.GUICamera.aspect >= 1.5f) {
            if (GameInfoController.language == GameInfoController.Language.German) {
                cannonsTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(-0.4f, -0.664f);
                cannonsTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(277.469f, 171.23f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.78f, -0.69f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(289.93f, 171.23f);

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(5.94f, -0.694f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(282.664f, 104.48f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Korean) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.39f, -0.46f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(283.89f, 167.41f);
                cannonsTranslation.fontSize = 123;
                cannonsTranslation.verticalOverflow = VerticalWrapMode.Overflow;

                gunTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.81f, -0.5f);
                gunTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(179.71f, 149.98f);
                gunTranslation.fontSize = 123;
                gunTranslation.verticalOverflow = VerticalWrapMode.Overflow;

                goodiesTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(5.96f, -0.56f);
                goodiesTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(290.135f, 103.08f);
                goodiesTranslation.fontSize = 64;
                goodiesTranslation.verticalOverflow = VerticalWrapMode.Overflow;
                buyTranslation.lineSpacing = 0.8f;
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Japanese) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.375f, -0.651f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(283.899f, 182.248f);
                cannonsTranslation.fontSize = 67;
                cannonsTranslation.verticalOverflow = VerticalWrapMode.Overflow;

                gunTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.75f, -0.68f);
                gunTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(179.712f, 105.932f);
                gunTranslation.fontSize = 77;
                gunTranslation.verticalOverflow = VerticalWrapMode.Overflow;

                goodiesTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(5.99f, -0.659f);
                goodiesTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(290.135f, 103.08f);
                goodiesTranslation.fontSize = 46;
                goodiesTranslation.verticalOverflow = VerticalWrapMode.Overflow;
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Spanish) {
                cannonsTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(-0.4f, -0.664f);
                cannonsTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(277.469f, 171.23f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.78f, -0.5f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(289.93f, 181.04f);
                gunTranslation.lineSpacing = 0.67f;

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(5.98f, -0.635f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(282.66f, 122.36f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.French) {
                cannonsTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(-0.4f, -0.664f);
                cannonsTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(277.469f, 171.23f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.78f, -0.63f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(289.93f, 117.38f);

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(5.98f, -0.635f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(282.66f, 122.36f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Italian) {
                cannonsTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(-0.4f, -0.664f);
                cannonsTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(277.469f, 171.23f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.78f, -0.63f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(289.93f, 117.38f);

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(5.98f, -0.635f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(282.66f, 122.36f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Portuguese) {
                cannonsTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(-0.4f, -0.664f);
                cannonsTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(277.469f, 171.23f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.78f, -0.63f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(289.93f, 117.38f);

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(5.98f, -0.635f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(282.66f, 122.36f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Russian) {
                cannonsTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(-0.4f, -0.664f);
                cannonsTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(277.469f, 171.23f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.78f, -0.69f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(289.93f, 171.23f);

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(5.98f, -0.709f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(272.46f, 171.23f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Chinese_Trd) {
                cannonsTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(-0.412f, -0.525f);
                cannonsTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(291.706f, 192.392f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.738f, -0.581f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(350.849f, 195.221f);

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(6.01f, -0.568f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(310.095f, 194.19f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Chinese_Sim) {
                cannonsTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(-0.412f, -0.525f);
                cannonsTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(291.706f, 192.392f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.738f, -0.581f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(350.849f, 195.221f);

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(6.01f, -0.568f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(310.095f, 194.19f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Arabic) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.37f, -0.203f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(263.95f, 319.7f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.79f, -0.41f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(295.89f, 199.56f);

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(5.94f, -0.15f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(307.89f, 290.76f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Thai) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.38f, -0.74f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(285.34f, 171.23f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.84f, -0.74f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(319.68f, 144.05f);

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(5.98f, -0.74f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(291.28f, 171.23f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Indonesian) {
                cannonsTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(-0.412f, -0.776f);
                cannonsTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(277.469f, 81.053f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.76f, -0.753f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(289.93f, 79.587f);

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(5.98f, -0.773f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(296.851f, 94.81f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Turkish) {
                cannonsTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(-0.404f, -0.721f);
                cannonsTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(234.117f, 96.365f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.836f, -0.74f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(231.58f, 171.23f);

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(5.964f, -0.74f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(222.61f, 113.779f);
                return;
            }
        }
        // Aspect below 1.5, for example 4:3 at about 1.333. A language without a block here also
        // leaves the labels unchanged.
        if (GameInfoController.control.GUICamera.aspect < 1.5f) {
            if (GameInfoController.language == GameInfoController.Language.German) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.425f, -0.758f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(230.89f, 108.36f);

                gunTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.87f, -0.789f);
                gunTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(221.06f, 105.68f);

                goodiesTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(5.274f, -0.778f);
                goodiesTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(222.61f, 84.189f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Korean) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.425f, -0.652f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(248.184f, 96.66f);
                cannonsTranslation.fontSize = 106;
                cannonsTranslation.verticalOverflow = VerticalWrapMode.Overflow;

                gunTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.85f, -0.673f);
                gunTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(231.58f, 101.76f);
                gunTranslation.fontSize = 106;
                gunTranslation.verticalOverflow = VerticalWrapMode.Overflow;

                goodiesTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(5.261f, -0.684f);
                goodiesTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(222.61f, 94.22f);
                goodiesTranslation.fontSize = 49;
                goodiesTranslation.verticalOverflow = VerticalWrapMode.Overflow;
                buyTranslation.lineSpacing = 0.8f;
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Japanese) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.439f, -0.754f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(230.09f, 82.79f);
                cannonsTranslation.fontSize = 54;
                cannonsTranslation.verticalOverflow = VerticalWrapMode.Overflow;

                gunTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.851f, -0.75f);
                gunTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(231.58f, 107.3f);
                gunTranslation.fontSize = 77;
                gunTranslation.verticalOverflow = VerticalWrapMode.Overflow;

                goodiesTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(5.272f, -0.747f);
                goodiesTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(239.72f, 94.22f);
                goodiesTranslation.fontSize = 35;
                goodiesTranslation.verticalOverflow = VerticalWrapMode.Overflow;
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Spanish) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.426f, -0.786f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(230.89f, 87.196f);

                gunTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.87f, -0.678f);
                gunTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(221.06f, 103.34f);
                gunTranslation.lineSpacing = 0.67f;

                goodiesTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(5.251f, -0.79f);
                goodiesTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(210.05f, 84.18f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.French) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.426f, -0.786f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(230.89f, 87.196f);

                gunTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.87f, -0.789f);
                gunTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(221.06f, 85.28f);

                goodiesTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(5.251f, -0.79f);
                goodiesTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(210.05f, 84.18f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Italian) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.426f, -0.786f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(230.89f, 87.196f);

                gunTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.87f, -0.789f);
                gunTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(221.06f, 85.28f);

                goodiesTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(5.251f, -0.79f);
                goodiesTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(210.05f, 84.18f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Portuguese) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.426f, -0.786f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(230.89f, 87.196f);

                gunTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.87f, -0.789f);
                gunTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(221.06f, 85.28f);

                goodiesTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(5.251f, -0.79f);
                goodiesTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(210.05f, 84.18f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Russian) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.44f, -0.8f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(227.57f, 117.53f);

                gunTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.87f, -0.789f);
                gunTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(221.06f, 105.68f);

                goodiesTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(5.274f, -0.778f);
                goodiesTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(222.61f, 84.189f);
                return;
            }
            // Both Chinese variants share one block in this band.
            if (GameInfoController.language == GameInfoController.Language.Chinese_Sim || GameInfoController.language == GameInfoController.Language.Chinese_Trd) {
                cannonsTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(0.43f, -0.67f);
                cannonsTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(238.3f, 142.31f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.84f, -0.68f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(231.58f, 135.11f);

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(5.266f, -0.656f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(228.379f, 134.211f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Arabic) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.44f, -0.45f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(271.93f, 214.05f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.86f, -0.61f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(218.11f, 199.56f);

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(5.24f, -0.4f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(212.23f, 224.04f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Thai) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.42f, -0.74f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(230.97f, 171.23f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.86f, -0.76f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(236.82f, 109.42f);

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(5.29f, -0.74f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(223.27f, 94f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Indonesian) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.426f, -0.832f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(227.57f, 67.363f);

                gunTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(2.85f, -0.828f);
                gunTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(221.06f, 61f);

                goodiesTranslation.transform.GetComponent<RectTransform>().localPosition = new Vector2(5.274f, -0.831f);
                goodiesTranslation.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(222.61f, 84.189f);
                return;
            }
            if (GameInfoController.language == GameInfoController.Language.Turkish) {
                cannonsTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.427f, -0.769f);
                cannonsTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(227.57f, 83.552f);

                gunTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.87f, -0.789f);
                gunTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(221.06f, 105.68f);

                goodiesTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(5.274f, -0.778f);
                goodiesTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(222.61f, 84.189f);
                return;
            }
        }
    }
    /// <summary>
    /// Shows a category's star when at least one item in it is affordable and not yet owned.
    /// Because &amp;&amp; binds tighter than ||, each price test pairs with the ownership flag
    /// written right after it. The numbers in the price field names do not match the list indices,
    /// so the pairing must be kept exactly as written when items are added.
    /// </summary>
    void Check_Which_Smallstart_Blinking_To_Show() {
        int gold = GameInfoController.control.playerGold;
        // Cannon prices map to boughtCannon as follows: cannon_1 → 0, cannon_2 → 1, bow → 2,
        // cannon_4 → 3, slingshot → 4, cannon_6 → 5, cannon_7 → 6, cannon_8 → 7, cannon_9 → 8 and
        // cannon_10 → 9. Example: with gold 500, cannon_1_price 300 and boughtCannon[0] false, the
        // star shows whatever the other cannons cost.
        if (gold >= GameInfoController.control.cannon_6_price && !GameInfoController.control.boughtCannon[5] || gold >= GameInfoController.control.slingshot_price && !GameInfoController.control.boughtCannon[4] || gold >= GameInfoController.control.cannon_4_price && !GameInfoController.control.boughtCannon[3] || gold >= GameInfoController.control.bow_price && !GameInfoController.control.boughtCannon[2] || gold >= GameInfoController.control.cannon_1_price && !GameInfoController.control.boughtCannon[0] || gold >= GameInfoController.control.cannon_7_price && !GameInfoController.control.boughtCannon[6] || gold >= GameInfoController.control.cannon_2_price && !GameInfoController.control.boughtCannon[1] || gold >= GameInfoController.control.cannon_9_price && !GameInfoController.control.boughtCannon[8] || gold >= GameInfoController.control.cannon_10_price && !GameInfoController.control.boughtCannon[9] || gold >= GameInfoController.control.cannon_8_price && !GameInfoController.control.boughtCannon[7]) {
            smallstar_cannons.gameObject.SetActive(true);
        } else {
            smallstar_cannons.gameObject.SetActive(false);
        }
        // Gun price numbers match the indices: gun_Nprice pairs with boughtGun[N] for N from 0 to
        // 13. The prestige guns 14 to 16 are not checked here.
        if (gold >= GameInfoController.control.gun_0price && !GameInfoController.control.boughtGun[0] || gold >= GameInfoController.control.gun_1price && !GameInfoController.control.boughtGun[1] || gold >= GameInfoController.control.gun_2price && !GameInfoController.control.boughtGun[2] || gold >= GameInfoController.control.gun_3price && !GameInfoController.control.boughtGun[3] || gold >= GameInfoController.control.gun_4price && !GameInfoController.control.boughtGun[4] || gold >= GameInfoController.control.gun_5price && !GameInfoController.control.boughtGun[5] || gold >= GameInfoController.control.gun_6price && !GameInfoController.control.boughtGun[6] || gold >= GameInfoController.control.gun_7price && !GameInfoController.control.boughtGun[7] || gold >= GameInfoController.control.gun_8price && !GameInfoController.control.boughtGun[8] || gold >= GameInfoController.control.gun_9price && !GameInfoController.control.boughtGun[9] || gold >= GameInfoController.control.gun_10price && !GameInfoController.control.boughtGun[10] || gold >= GameInfoController.control.gun_11price && !GameInfoController.control.boughtGun[11] || gold >= GameInfoController.control.gun_12price && !GameInfoController.control.boughtGun[12] || gold >= GameInfoController.control.gun_13price && !GameInfoController.control.boughtGun[13]) {
            smallstar_gunz.gameObject.SetActive(true);
        } else {
            smallstar_gunz.gameObject.SetActive(false);
        }
        // Goodies mapping: boosters 1 to 5 pair with indices 1, 4, 6, 3 and 2; jetpacks 1 to 5
        // with 0, 7, 8, 9 and 10; chest bombs 1 to 3 with 11, 12 and 13. The nuke term has no
        // ownership test. Holding at least nuke_price in gold therefore lights the goodies star on
        // its own.
        if (gold >= GameInfoController.control.booster_1price && !GameInfoController.control.boughtGoodies[1] || gold >= GameInfoController.control.booster_2price && !GameInfoController.control.boughtGoodies[4] || gold >= GameInfoController.control.booster_3price && !GameInfoController.control.boughtGoodies[6] || gold >= GameInfoController.control.booster_4price && !GameInfoController.control.boughtGoodies[3] || gold >= GameInfoController.control.booster_5price && !GameInfoController.control.boughtGoodies[2] || gold >= GameInfoController.control.jetpack_1_price && !GameInfoController.control.boughtGoodies[0] || gold >= GameInfoController.control.jetpack_2_price && !GameInfoController.control.boughtGoodies[7] || gold >= GameInfoController.control.jetpack_3_price && !GameInfoController.control.boughtGoodies[8] || gold >= GameInfoController.control.jetpack_4_price && !GameInfoController.control.boughtGoodies[9] || gold >= GameInfoController.control.jetpack_5_price && !GameInfoController.control.boughtGoodies[10] || gold >= GameInfoController.control.nuke_price || gold >= GameInfoController.control.chestbomb_1_price && !GameInfoController.control.boughtGoodies[11] || gold >= GameInfoController.control.chestbomb_2_price && !GameInfoController.control.boughtGoodies[12] || gold >= GameInfoController.control.chestbomb_3_price && !GameInfoController.control.boughtGoodies[13]) {
            smallstar_goodies.gameObject.SetActive(true);
        } else {
            smallstar_goodies.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Waits for the end of the frame, then activates the scroller group and all three windows.
    /// After one more end of frame it hides the group again. Each scroller window is thus active
    /// for one full frame, so Unity's enable-time and Start callbacks on it have run before a
    /// category is first opened. The three windows are left active under the parent, which is now
    /// inactive.
    /// </summary>
    private IEnumerator On_And_Off_Items() {
        yield return new WaitForEndOfFrame();
        gunsScrollerWindow.transform.parent.gameObject.SetActive(true);
        goodiesScrollerWindow.SetActive(true);
        cannonsScrollerWindow.SetActive(true);
        gunsScrollerWindow.SetActive(true);
        yield return new WaitForEndOfFrame();
        gunsScrollerWindow.transform.parent.gameObject.SetActive(false);
        Shopper_Guy_Text_On_Start();
    }
    /// <summary>
    /// Random.Range with int arguments excludes the upper bound, so the roll is 0 to 4, one value
    /// per greeting. Each branch sets the translated line and the matching shopper face. The sound
    /// index does not follow the roll: 0 → 1, 1 → 2, 2 → 4, 3 → 5, 4 → 0. shopguy_greet therefore
    /// needs at least six entries.
    /// </summary>
    void Shopper_Guy_Text_On_Start() {
        shopper_guy_random_text = UnityEngine.Random.Range(0, 5);
        if (shopper_guy_random_text == 0) {
            titletxt.text = GameInfoController.TranslateWord(GameInfoController.Word.on_enter_shopper_txt_1);
            shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show(GameInfoController.control.shop_guy_on_enter_face_1);
            // The text and face change on every call, but the sound plays only on the first call
            // for this instance.
            if (!has_played_greet_sound) {
                StartCoroutine(Play_Greet_Sound(1));
                has_played_greet_sound = true;
            }
        } else if (shopper_guy_random_text == 1) {
            titletxt.text = GameInfoController.TranslateWord(GameInfoController.Word.on_enter_shopper_txt_2);
            shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show(GameInfoController.control.shop_guy_on_enter_face_2);
            if (!has_played_greet_sound) {
                StartCoroutine(Play_Greet_Sound(2));
                has_played_greet_sound = true;
            }
        } else if (shopper_guy_random_text == 2) {
            titletxt.text = GameInfoController.TranslateWord(GameInfoController.Word.on_enter_shopper_txt_3);
            shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show(GameInfoController.control.shop_guy_on_enter_face_3);
            if (!has_played_greet_sound) {
                StartCoroutine(Play_Greet_Sound(4));
                has_played_greet_sound = true;
            }
        } else if (shopper_guy_random_text == 3) {
            titletxt.text = GameInfoController.TranslateWord(GameInfoController.Word.on_enter_shopper_txt_4);
            shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show(GameInfoController.control.shop_guy_on_enter_face_4);
            if (!has_played_greet_sound) {
                StartCoroutine(Play_Greet_Sound(5));
                has_played_greet_sound = true;
            }
        } else if (shopper_guy_random_text == 4) {
            titletxt.text = GameInfoController.TranslateWord(GameInfoController.Word.on_enter_shopper_txt_5);
            shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show(GameInfoController.control.shop_guy_on_enter_face_5);
            if (!has_played_greet_sound) {
                StartCoroutine(Play_Greet_Sound(0));
                has_played_greet_sound = true;
            }
        }
    }
    /// <summary>
    /// Hand-placed layout for three aspect bands (≥1.77, ≥1.5, ≥1.3) plus a narrower fallback,
    /// tested as an else-if chain so exactly one runs. Only the two widest bands move the stars,
    /// cash box, shopper, category art, title, back button and glows. The two narrower bands only
    /// reset the category button rects to zero offsets and unit scale and set the title font.
    /// Everything else keeps its scene layout in those bands.
    /// </summary>
    void PositionObjects() {
        if (GameInfoController.control.GUICamera.aspect >= 1.77f) {
            smallstar_cannons.transform.localPosition = new Vector2(-2.374f, 4.289f);
            smallstar_gunz.transform.localPosition = new Vector2(1.388f, 4.289f);
            smallstar_goodies.transform.localPosition = new Vector2(5.26f, 4.289f);
            cashbox_bg.transform.parent.localPosition = new Vector2(-5.98f, 3.52f);
            cashbox_bg.sizeDelta = new Vector2(306.84f, 84.55f);
            cashbox_bg.transform.localPosition = new Vector2(8.3f, 27.4f);
            cashbox_text_bg.sizeDelta = new Vector2(225.6f, 62.1f);
            cashbox_text_bg.transform.localPosition = new Vector2(39.7f, -29.79f);
            // The shopper group is placed by world position rather than local position, so its
            // parent's transform does not offset it.
            shopperGuyGroup.transform.position = new Vector2(-5.88f, -0.64f);
            shopperGuyGroup.transform.localScale = new Vector2(0.519699f, 0.519699f);
            threeBtnsWindow.GetComponent<RectTransform>().transform.localPosition = new Vector2(2.99f, 1.694993f);
            threeBtnsWindow.GetComponent<RectTransform>().sizeDelta = new Vector2(579.5f, 318.35f);
            threeBtnsWindow.GetComponent<ChildsMany>().child[0].transform.localPosition = new Vector2(-93.9f, -1.3f);
            threeBtnsWindow.GetComponent<ChildsMany>().child[1].transform.localPosition = new Vector2(96.2f, -1.299997f);
            category_cannons_sr.transform.parent.GetComponent<RectTransform>().offsetMax = new Vector2(50.3f, 16.2f);
            category_cannons_sr.transform.parent.GetComponent<RectTransform>().offsetMin = new Vector2(-37.7f, -15.8f);
            category_cannons_sr.transform.parent.GetComponent<RectTransform>().localScale = Vector2.one * 0.657093f;
            category_guns_sr.transform.parent.GetComponent<RectTransform>().offsetMax = new Vector2(15.7f, 13.8f);
            category_guns_sr.transform.parent.GetComponent<RectTransform>().offsetMin = new Vector2(15.7f, 13.8f);
            category_guns_sr.transform.parent.GetComponent<RectTransform>().localScale = Vector2.one * 0.7911991f;
            category_goodies_sr.transform.parent.GetComponent<RectTransform>().offsetMax = new Vector2(3.909f, 0.902f);
            category_goodies_sr.transform.parent.GetComponent<RectTransform>().offsetMin = new Vector2(-13.909f, 0.902f);
            category_goodies_sr.transform.parent.GetComponent<RectTransform>().localScale = Vector2.one * 0.8294999f;
            titletxt.transform.parent.GetComponent<RectTransform>().transform.localPosition = new Vector2(2.97f, -3.26493f);
            titletxt.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(580.93f, 164.73f);
            titletxt.GetComponent<RectTransform>().transform.localPosition = new Vector2(-1.2f, 6f);
            titletxt.GetComponent<RectTransform>().sizeDelta = new Vector2(1189f, 289f);
            backBTNRT.transform.parent.transform.localPosition = new Vector2(-7.52f, -3.747f);
            backBTNRT.transform.localPosition = Vector2.zero;
            cannonsSprite.transform.localPosition = new Vector2(-1.01f, -0.73f);
            cannonsSprite.transform.localScale = new Vector2(0.416574f, 0.416574f);
            gunzSprite.transform.localPosition = new Vector2(2.82f, -0.64f);
            gunzSprite.transform.localScale = new Vector2(0.44427f, 0.44427f);
            goodiesSprite.transform.localPosition = new Vector2(6.7f, -0.65f);
            goodiesSprite.transform.localScale = new Vector2(0.520777f, 0.520777f);
            // Only the 16:9 band moves scrollerFixIconPos; the other bands leave it where the
            // scene put it.
            scrollerFixIconPos.transform.GetComponent<RectTransform>().transform.localPosition = new Vector2(200f, 144f);
            titletxt.fontSize = 55;
            // resizeTextMaxSize is kept equal to fontSize, so best fit, if enabled, cannot grow
            // the title past 55.
            titletxt.resizeTextMaxSize = 55;
            #region 16 : 9 glow positions
            cannons_glow.anchoredPosition = new Vector2(-16.1f, -4.1f);
            cannons_glow.sizeDelta = new Vector2(477.7f, 776.9f);
            guns_glow.anchoredPosition = new Vector2(-16.3f, -33f);
            guns_glow.sizeDelta = new Vector2(403.5f, 648.6f);
            goodies_glow.anchoredPosition = new Vector2(7.16f, -6f);
            goodies_glow.sizeDelta = new Vector2(375.9f, 614.3f);
            #endregion
        } else if (GameInfoController.control.GUICamera.aspect >= 1.5f) {
            // Band from 1.5 up to just under 1.77, for example 16:10 at 1.6 or 3:2 at 1.5.
            smallstar_cannons.transform.localPosition = new Vector2(-1.415f, 4.289f);
            smallstar_gunz.transform.localPosition = new Vector2(1.648f, 4.289f);
            smallstar_goodies.transform.localPosition = new Vector2(4.932f, 4.289f);
            cashbox_bg.transform.parent.localPosition = new Vector2(-4.59f, 3.52f);
            cashbox_bg.sizeDelta = new Vector2(262.87f, 84.6f);
            cashbox_bg.transform.localPosition = new Vector2(-13.2f, 27.4f);
            cashbox_text_bg.sizeDelta = new Vector2(182f, 62.1f);
            cashbox_text_bg.transform.localPosition = new Vector2(19f, -29.79f);
            // Only this band resizes the cash text itself; the 16:9 band leaves cashBoxTXT at its
            // scene size.
            cashBoxTXT.GetComponent<RectTransform>().sizeDelta = new Vector2(152.1f, 53.36f);
            cashBoxTXT.GetComponent<RectTransform>().transform.localPosition = new Vector2(18.5f, -31.13f);
            shopperGuyGroup.transform.position = new Vector2(-4.84f, -0.92f);
            shopperGuyGroup.transform.localScale = new Vector2(0.462132f, 0.462132f);
            threeBtnsWindow.GetComponent<RectTransform>().transform.localPosition = new Vector2(2.585f, 1.679953f);
            threeBtnsWindow.GetComponent<RectTransform>().sizeDelta = new Vector2(482.222f, 318.35f);
            threeBtnsWindow.GetComponent<ChildsMany>().child[0].transform.localPosition = new Vector2(-84f, 0f);
            threeBtnsWindow.GetComponent<ChildsMany>().child[1].transform.localPosition = new Vector2(80.9f, 0f);
            category_cannons_sr.transform.parent.GetComponent<RectTransform>().offsetMax = new Vector2(50.3f, 16.2f);
            category_cannons_sr.transform.parent.GetComponent<RectTransform>().offsetMin = new Vector2(-37.7f, -15.8f);
            category_cannons_sr.transform.parent.GetComponent<RectTransform>().localScale = Vector2.one * 0.657093f;
            category_guns_sr.transform.parent.GetComponent<RectTransform>().offsetMax = new Vector2(0, 0);
            category_guns_sr.transform.parent.GetComponent<RectTransform>().offsetMin = new Vector2(0, 0);
            category_guns_sr.transform.parent.GetComponent<RectTransform>().localScale = Vector2.one * 1f;
            category_goodies_sr.transform.parent.GetComponent<RectTransform>().offsetMax = new Vector2(1.5f, 0f);
            category_goodies_sr.transform.parent.GetComponent<RectTransform>().offsetMin = new Vector2(8.5f, 0);
            category_goodies_sr.transform.parent.GetComponent<RectTransform>().localScale = Vector2.one * 0.9828857f;
            titletxt.GetComponent<RectTransform>().transform.localPosition = new Vector2(-1f, 3.2f);
            titletxt.GetComponent<RectTransform>().sizeDelta = new Vector2(959f, 284.3f);
            titletxt.transform.parent.GetComponent<RectTransform>().transform.localPosition = new Vector2(2.58f, -3.25f);
            titletxt.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(482.37f, 163.67f);
            cannonsSprite.transform.localPosition = new Vector2(-0.37f, -0.939f);
            cannonsSprite.transform.localScale = new Vector2(0.32643f, 0.32643f);
            gunzSprite.transform.localPosition = new Vector2(2.8f, -0.927f);
            gunzSprite.transform.localScale = new Vector2(0.383f, 0.383f);
            goodiesSprite.transform.localPosition = new Vector2(6.04f, -0.88f);
            goodiesSprite.transform.localScale = new Vector2(0.39574f, 0.39574f);
            backBTNRT.transform.parent.transform.localPosition = new Vector2(-6.11f, -3.747f);
            backBTNRT.transform.localPosition = Vector2.zero;
            titletxt.fontSize = 42;
            titletxt.resizeTextMaxSize = 42;
            #region 3 : 2 glow positions
            cannons_glow.anchoredPosition = new Vector2(-19.9f, -5.5f);
            cannons_glow.sizeDelta = new Vector2(385.4f, 776.2f);
            guns_glow.anchoredPosition = new Vector2(-2f, -16f);
            guns_glow.sizeDelta = new Vector2(274.1f, 516.2f);
            goodies_glow.anchoredPosition = new Vector2(-5.1f, -6.3f);
            goodies_glow.sizeDelta = new Vector2(259.6f, 519.4f);
            #endregion
        } else if (GameInfoController.control.GUICamera.aspect >= 1.3) {
            // Band from 1.3 up to just under 1.5, for example 4:3 at about 1.333. Only the
            // category rects and the title font change here.
            category_cannons_sr.transform.parent.GetComponent<RectTransform>().offsetMax = new Vector2(0f, 0f);
            category_cannons_sr.transform.parent.GetComponent<RectTransform>().offsetMin = new Vector2(0f, 0);
            category_cannons_sr.transform.parent.GetComponent<RectTransform>().localScale = Vector2.one;
            category_guns_sr.transform.parent.GetComponent<RectTransform>().offsetMax = new Vector2(0f, 0);
            category_guns_sr.transform.parent.GetComponent<RectTransform>().offsetMin = new Vector2(0, 0);
            category_guns_sr.transform.parent.GetComponent<RectTransform>().localScale = Vector2.one;
            category_goodies_sr.transform.parent.GetComponent<RectTransform>().offsetMax = new Vector2(0f, 0f);
            category_goodies_sr.transform.parent.GetComponent<RectTransform>().offsetMin = new Vector2(0, 0);
            category_goodies_sr.transform.parent.GetComponent<RectTransform>().localScale = Vector2.one;
            titletxt.fontSize = 42;
            titletxt.resizeTextMaxSize = 42;
        } else {
            // Below 1.3, for example 5:4 at 1.25. The same resets apply as in the 1.3 band.
            category_cannons_sr.transform.parent.GetComponent<RectTransform>().offsetMax = new Vector2(0f, 0);
            category_cannons_sr.transform.parent.GetComponent<RectTransform>().offsetMin = new Vector2(0, 0);
            category_cannons_sr.transform.parent.GetComponent<RectTransform>().localScale = Vector2.one;
            category_guns_sr.transform.parent.GetComponent<RectTransform>().offsetMax = new Vector2(0, 0);
            category_guns_sr.transform.parent.GetComponent<RectTransform>().offsetMin = new Vector2(0f, 0f);
            category_guns_sr.transform.parent.GetComponent<RectTransform>().localScale = Vector2.one;
            category_goodies_sr.transform.parent.GetComponent<RectTransform>().offsetMax = new Vector2(0f, 0f);
            category_goodies_sr.transform.parent.GetComponent<RectTransform>().offsetMin = new Vector2(0f, 0);
            category_goodies_sr.transform.parent.GetComponent<RectTransform>().localScale = Vector2.one;
            titletxt.fontSize = 42;
            titletxt.resizeTextMaxSize = 42;
            // Shrinks the holder of the non-UGUI objects to about 93.6% in the narrowest band
            // only.
            non_ugiu_holder.transform.localScale = (Vector3.one * 0.936039f); 
        }
        // Runs last, so its per-language fonts, sizes and title rects overwrite what the aspect
        // band just set.
        Do_Special_Cases_For_Special_Languages();
    }
    /// <summary>
    /// Per-script overrides. Arabic gets the special Arabic font with right alignment and
    /// horizontal overflow. Chinese, Korean and Japanese share chinese_font but each gets its own
    /// buy, explanation and OK layout. Thai gets thai_font. Other languages keep the values from
    /// PositionObjects. Within each script the title rect is picked by the same aspect bands used
    /// elsewhere.
    /// </summary>
    void Do_Special_Cases_For_Special_Languages() {
        if (GameInfoController.language == GameInfoController.Language.Arabic) {
            titletxt.alignment = TextAnchor.UpperRight;
            titletxt.font = GameInfoController.control.special_arabic_font;
            titletxt.horizontalOverflow = HorizontalWrapMode.Overflow;
            titletxt.lineSpacing = 1.3f;
            titletxt.fontSize = 50;
            // Best fit is switched off so the fixed fontSize set next is the size actually used;
            // with best fit on, Unity sizes the text itself between its min and max.
            titletxt.resizeTextForBestFit = false;
            // The last test, aspect < 1.5, covers every value the first two miss, so one of the
            // three title layouts is applied.
            if (GameInfoController.control.GUICamera.aspect >= 1.77) {
                titletxt.transform.GetComponent<RectTransform>().transform.localPosition = new Vector2(20.4f, -6.2f);
                titletxt.GetComponent<RectTransform>().sizeDelta = new Vector2(1075.8f, 283.6f);
                titletxt.fontSize = 46;
            } else if (GameInfoController.control.GUICamera.aspect >= 1.5f) {
                titletxt.transform.GetComponent<RectTransform>().transform.localPosition = new Vector2(-6f, -5f);
                titletxt.GetComponent<RectTransform>().sizeDelta = new Vector2(982.3f, 281.9f);
                titletxt.fontSize = 46;
            } else if (GameInfoController.control.GUICamera.aspect < 1.5f) {
                titletxt.transform.GetComponent<RectTransform>().transform.localPosition = new Vector2(1.1f, -2.3f);
                titletxt.GetComponent<RectTransform>().sizeDelta = new Vector2(731.5f, 272.9f);
                titletxt.fontSize = 43;
            }
            // Arabic also re-lays out the buy label, the goodies explanation and its OK text.
            buyTranslation.font = GameInfoController.control.special_arabic_font;
            buyTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.16f, -0.10f);
            buyTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(188.06f, 106.65f);

            stuff_explain_txt.font = GameInfoController.control.special_arabic_font;
            stuff_explain_txt.lineSpacing = 1.3f;
            stuff_explain_txt.resizeTextMaxSize = 75;
            stuff_explain_txt.horizontalOverflow = HorizontalWrapMode.Overflow;
            stuff_explain_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.05f, 1.82f);
            stuff_explain_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(915.3f, 347.43f);

            stuff_ok_txt.font = GameInfoController.control.special_arabic_font;
            // resizeTextMaxSize only has effect while best fit is on for this text; this branch
            // leaves the best-fit setting as it was in the scene.
            stuff_ok_txt.resizeTextMaxSize = 300; 
            stuff_ok_txt.horizontalOverflow = HorizontalWrapMode.Overflow; 
            stuff_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.6f, -3.11f);
            stuff_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(582.6f, 186.97f);
        } else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim || GameInfoController.language == GameInfoController.Language.Chinese_Trd || GameInfoController.language == GameInfoController.Language.Korean || GameInfoController.language == GameInfoController.Language.Japanese) {
            cannonsTranslation.font = GameInfoController.control.chinese_font;
            gunTranslation.font = GameInfoController.control.chinese_font;
            goodiesTranslation.font = GameInfoController.control.chinese_font;
            titletxt.font = GameInfoController.control.chinese_font;
            titletxt.resizeTextForBestFit = false;
            if (GameInfoController.control.GUICamera.aspect >= 1.77) {
                titletxt.transform.GetComponent<RectTransform>().transform.localPosition = new Vector2(-1.2f, -13.3f);
                titletxt.GetComponent<RectTransform>().sizeDelta = new Vector2(1189f, 348.8f);
                titletxt.resizeTextMaxSize = 65;
                titletxt.fontSize = 54;
            } else if (GameInfoController.control.GUICamera.aspect >= 1.5f) {
                titletxt.transform.GetComponent<RectTransform>().transform.localPosition = new Vector2(-2f, -32.6f);
                titletxt.GetComponent<RectTransform>().sizeDelta = new Vector2(963.6f, 428.9f);
                titletxt.resizeTextMaxSize = 65;
                titletxt.fontSize = 43;
            } else if (GameInfoController.control.GUICamera.aspect < 1.5f) {
                titletxt.transform.GetComponent<RectTransform>().transform.localPosition = new Vector2(1f, -26f);
                titletxt.GetComponent<RectTransform>().sizeDelta = new Vector2(735f, 401.8f);
                titletxt.resizeTextMaxSize = 65;
                titletxt.fontSize = 43;
            }
            // The shared branch splits here: Chinese, Japanese and Korean each get their own
            // buy-label scale, font size and explanation layout.
            if (GameInfoController.language == GameInfoController.Language.Chinese_Trd || GameInfoController.language == GameInfoController.Language.Chinese_Sim) {
                #region chinese / buy button
                buyTranslation.font = GameInfoController.control.chinese_font;
                buyTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.12f, -0.19f);
                buyTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(411.46f, 163.96f);
                buyTranslation.transform.localScale = Vector3.one * 0.021345f;
                buyTranslation.fontSize = 89;
                #endregion
                #region  chinese / explanation / stuff
                stuff_explain_txt.font = GameInfoController.control.chinese_font;
                stuff_explain_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.04f, 1.9f);
                stuff_explain_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(896.07f, 228.67f);
                stuff_explain_txt.lineSpacing = 1.3f;
                stuff_explain_txt.verticalOverflow = VerticalWrapMode.Overflow;
                stuff_explain_txt.fontSize = 66;
                #endregion
                #region chinese / ok button / stuff
                stuff_ok_txt.font = GameInfoController.control.chinese_font;
                stuff_ok_txt.fontSize = 132;
                stuff_ok_txt.verticalOverflow = VerticalWrapMode.Overflow;

                stuff_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.6f, -3.03f);
                stuff_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(686.37f, 268.13f);
                #endregion
            } else if (GameInfoController.language == GameInfoController.Language.Japanese) {
                #region japanese / buy button
                buyTranslation.font = GameInfoController.control.chinese_font;
                buyTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.009f, -0.06f);
                buyTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(509.8f, 153.71f);
                buyTranslation.transform.localScale = Vector3.one * 0.021345f;
                buyTranslation.fontSize = 86;
                buyTranslation.lineSpacing = 0.85f;
                #endregion
                #region  japanese / explanation / stuff       
                stuff_explain_txt.font = GameInfoController.control.chinese_font;
                stuff_explain_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.04f, 2.02f);
                stuff_explain_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(880.27f, 255.61f);
                stuff_explain_txt.lineSpacing = 1f;
                stuff_explain_txt.verticalOverflow = VerticalWrapMode.Overflow;
                stuff_explain_txt.fontSize = 53;
                #endregion
                #region japanese / ok button / stuff
                stuff_ok_txt.font = GameInfoController.control.chinese_font;
                stuff_ok_txt.fontSize = 132;
                stuff_ok_txt.verticalOverflow = VerticalWrapMode.Overflow;

                stuff_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.6f, -3.03f);
                stuff_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(686.37f, 268.13f);
                #endregion
            } else if (GameInfoController.language == GameInfoController.Language.Korean) {
                #region korean / buy button
                buyTranslation.font = GameInfoController.control.chinese_font;
                buyTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.047f, -0.06f);
                buyTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(392.73f, 122.99f);
                // Korean scales the buy label to about 0.0257, against 0.0213 for Chinese and
                // Japanese, and pairs that with a smaller font size of 62.
                buyTranslation.transform.localScale = Vector3.one * 0.0256643f;
                buyTranslation.fontSize = 62;
                buyTranslation.lineSpacing = 0.8f;
                #endregion
                #region  korean / explanation / stuff  
                stuff_explain_txt.font = GameInfoController.control.chinese_font;
                stuff_explain_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.02f, 2.01f);
                stuff_explain_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(979.39f, 313.44f);
                stuff_explain_txt.lineSpacing = 1f;
                stuff_explain_txt.verticalOverflow = VerticalWrapMode.Overflow;
                stuff_explain_txt.fontSize = 78;
                #endregion
                #region  korean / ok button / stuff
                stuff_ok_txt.font = GameInfoController.control.chinese_font;
                stuff_ok_txt.fontSize = 132;
                stuff_ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
                stuff_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.6f, -3.03f);
                stuff_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(686.37f, 268.13f);
                #endregion
            }
        } else if (GameInfoController.language == GameInfoController.Language.Thai) {
            cannonsTranslation.font = GameInfoController.control.thai_font;
            gunTranslation.font = GameInfoController.control.thai_font;
            goodiesTranslation.font = GameInfoController.control.thai_font;
            titletxt.font = GameInfoController.control.thai_font;
            titletxt.resizeTextForBestFit = false;
            buyTranslation.font = GameInfoController.control.thai_font;
            buyTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -0.07f);
            buyTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(212.56f, 101.20f);
            buyTranslation.lineSpacing = 0.85f;
            // Thai changes only the title rect per band. Thai best fit is off, so the font size
            // comes from PositionObjects.
            if (GameInfoController.control.GUICamera.aspect >= 1.77) {
                titletxt.transform.GetComponent<RectTransform>().transform.localPosition = new Vector2(-1.2f, 3.2f);
                titletxt.GetComponent<RectTransform>().sizeDelta = new Vector2(1189f, 276.7f);
            } else if (GameInfoController.control.GUICamera.aspect >= 1.5f) {
                titletxt.transform.GetComponent<RectTransform>().transform.localPosition = new Vector2(-2.1f, 1.9f);
                titletxt.GetComponent<RectTransform>().sizeDelta = new Vector2(963.6f, 278.6f);
            } else if (GameInfoController.control.GUICamera.aspect < 1.5f) {
                titletxt.transform.GetComponent<RectTransform>().transform.localPosition = new Vector2(0.9f, -5.9f);
                titletxt.GetComponent<RectTransform>().sizeDelta = new Vector2(735f, 314.1f);
                // Only the narrow Thai layout lowers the title font, to 40.
                titletxt.fontSize = 40;
            }
            stuff_explain_txt.font = GameInfoController.control.thai_font;
            stuff_explain_txt.resizeTextMaxSize = 75;
            stuff_explain_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.04f, 1.9f);
            stuff_explain_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(896.07f, 228.67f);

            stuff_ok_txt.font = GameInfoController.control.thai_font;
            stuff_ok_txt.resizeTextMaxSize = 300;
            stuff_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.6f, -3.03f);
            stuff_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(582.6f, 159.83f);
        }
    }
    /// <summary>
    /// Fills the category and buy labels from the translation table. For any language other than
    /// English, the hand-drawn English art (the buy text and the three category sprites) is hidden
    /// so only the translated Text shows. For English the art stays, and ClickedOneOfTheCategories
    /// keeps the buy Text hidden.
    /// </summary>
    private void SetWords() {
        cannonsTranslation.GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.Cannons);
        gunTranslation.GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.Guns);
        goodiesTranslation.GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.OtherGoodies);
        buyTranslation.GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.Buy);
        if (GameInfoController.language != GameInfoController.Language.English) {
            buy_txt_drawn_english.enabled = false;
            cannonsSprite.SetActive(false);
            gunzSprite.SetActive(false);
            goodiesSprite.SetActive(false);
        }
        // Each call adds two more Outline components to the buy label and stores the newly added
        // pair in the array.
        buyTranslation_outlines = new Outline[2];
        buyTranslation_outlines[0] = buyTranslation.gameObject.AddComponent<Outline>();
        buyTranslation_outlines[1] = buyTranslation.gameObject.AddComponent<Outline>();
        // hexColor(47, 12, 81, 255) gives about (0.184, 0.047, 0.318, 1.0). The returned Vector4
        // converts implicitly to Color.
        buyTranslation_outlines[0].effectColor = hexColor(47, 12, 81, 255);
        buyTranslation_outlines[1].effectColor = hexColor(47, 12, 81, 255);
        buyTranslation_outlines[0].effectDistance = new Vector2(2, -2);
        buyTranslation_outlines[1].effectDistance = new Vector2(2, -2);
        // SetPrestige is chained here so the prestige dialog texts are set together with the other
        // words when the shop opens.
        SetPrestige(); 
    } 

    /// <summary>
    /// Takes channel values on a 0–255 scale and divides each by 255 into the 0–1 range used by
    /// Color; for example 81 becomes about 0.318. Inputs above 255 give components above 1.
    /// </summary>
    public static Vector4 hexColor(float r, float g, float b, float a) {
        Vector4 fBColor = new Vector4(r / 255f, g / 255f, b / 255f, a / 255f);
        return fBColor;
    } 
    /// <summary>
    /// which selects the category: 1 is cannons, 2 is guns and 3 is goodies. Any other value plays
    /// the transition, hides all three windows and shows no buy button. All windows are hidden
    /// before the chosen one is shown, so exactly one scroller is active for ClickedBuyButton to
    /// test.
    /// </summary>
    public void ClickedOneOfTheCategories(int which) {
        #region PC control = start 
        // The scroller scripts are re-enabled first, because the cancel key in Controls disables
        // them when it backs out of a category.
        cannonsscrollerScriptRef.enabled = true;
        GunScrollerScriptRef.enabled = true;
        goodiesScrollerScriptRef.enabled = true;
        scrollersObj.SetActive(true);
        // From now on the back button returns to the category screen instead of closing the shop.
        backButtonActsAsExitNow = false;
        #endregion
        threeBtnsWindow.GetComponent<Animator>().enabled = true;
        // Play with layer -1 and normalized time 0 restarts the named state from its start, so
        // repeated clicks replay the whole slide.
        threeBtnsWindow.GetComponent<Animator>().Play("3windowsGoUpAnimation", -1, 0);
        threeBtnsWindow.GetComponent<Animator>().speed = 1;
        scrollersObj.GetComponent<Animator>().enabled = true;
        scrollersObj.GetComponent<Animator>().Play("scrollersGoDownAnimation", -1, 0);
        scrollersObj.GetComponent<Animator>().speed = 1;
        gunsScrollerWindow.SetActive(false);
        cannonsScrollerWindow.SetActive(false);
        goodiesScrollerWindow.SetActive(false);

        if (which == 1) {
            cannonsScrollerWindow.SetActive(true);
            // The scroller's StartOnOpen runs before MoveCannonSelector, which reads the
            // scroller's bttns and currentlySelectedItem.
            cannonsscrollerScriptRef.StartOnOpen();
            newBuyBtn.SetActive(true);
            // For English the drawn buy art is used instead, so the translated buy Text stays
            // hidden.
            if (GameInfoController.language != GameInfoController.Language.English) {
                buyTranslation.gameObject.SetActive(true);
            }
            MoveCannonSelector();
            cannonsscrollerScriptRef.updateColors();
        } else if (which == 2) {
            gunsScrollerWindow.SetActive(true);
            GunScrollerScriptRef.StartOnOpen();
            newBuyBtn.SetActive(true);
            if (GameInfoController.language != GameInfoController.Language.English) {
                buyTranslation.gameObject.SetActive(true);
            }
            GunScrollerScriptRef.updateColors();
            MoveGunSelector();
        } else if (which == 3) {
            goodiesScrollerWindow.SetActive(true);
            goodiesScrollerScriptRef.StartOnOpen();
            newBuyBtn.SetActive(true);
            if (GameInfoController.language != GameInfoController.Language.English) {
                buyTranslation.gameObject.SetActive(true);
            }
            // For goodies, the explanation window opens after 0.5 s and the slot markers are
            // placed after 0.2 s, not in this frame. Placing the markers also triggers a local and
            // cloud save each time the goodies category is opened.
            StartCoroutine(Delay_Open_MSG(1));
            StartCoroutine(DelayMoveGoodiesSelector());
            goodiesScrollerScriptRef.updateColors();
        }
        AudioController.control.clickMenuSound();
    }
    /// <summary>
    /// Reverses the category opening. Stars are recomputed because purchases may have changed gold;
    /// the picker and scrollers slide back, the buy controls hide, and a new greeting line is
    /// rolled (its sound does not replay). Does nothing while allowedFirstLevelControlPC is false.
    /// It does not set backButtonActsAsExitNow; its callers do that.
    /// </summary>
    public void ClickedBackFromACategory() {
        if (allowedFirstLevelControlPC) {
            Check_Which_Smallstart_Blinking_To_Show();
            threeBtnsWindow.SetActive(true);
            threeBtnsWindow.GetComponent<Animator>().enabled = true;
            threeBtnsWindow.GetComponent<Animator>().Play("3windowsGoDownAnimation", -1, 0);
            threeBtnsWindow.GetComponent<Animator>().speed = 1;
            scrollersObj.GetComponent<Animator>().enabled = true;
            scrollersObj.GetComponent<Animator>().Play("scrollersGoUpAnimation", -1, 0);
            scrollersObj.GetComponent<Animator>().speed = 1;
            newBuyBtn.SetActive(false);
            buyTranslation.gameObject.SetActive(false);
            categoriesTranslationsWindow.SetActive(true);
            Shopper_Guy_Text_On_Start();
        }
    }
    /// <summary>
    /// One handler for both buying and equipping, routed by which scroller window is active. In
    /// each category a prestige-tier item opens the prestige dialog and returns, but only when
    /// hasBoughAllPrePrestigeItems is true and prestige is not yet active. An item that is next in
    /// its progression, affordable and not owned is bought. An owned item that is not currently
    /// equipped is equipped. Anything else bounces the button. The achievement checks at the end
    /// run unless the prestige path returned first.
    /// </summary>
    public void ClickedBuyButton() {
        #region PC control = start 
        if (allowedFirstLevelControlPC) {
            #endregion
            if (gunsScrollerWindow.activeSelf) {
                // Gun IDs 14, 15 and 16 are the prestige-tier guns in this check.
                if (!GameInfoController.control.prestigeActivated && hasBoughAllPrePrestigeItems && (GunScrollerScriptRef.bttns[GunScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 14 || GunScrollerScriptRef.bttns[GunScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 15 || GunScrollerScriptRef.bttns[GunScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 16)) {
                    ShowFirstPrestigeWindow();
                    return;
                } else {
                    // Example: next_allowed_id_to_buy is 3, the selected ID is 3, the price is
                    // 1,000, gold is 1,200 and the gun is not owned. It is bought, gold becomes
                    // 200 and total spent grows by 1,000. With ID 4 selected instead, the first
                    // test fails whatever the gold.
                    if (GunScrollerScriptRef.next_allowed_id_to_buy == GunScrollerScriptRef.bttns[GunScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum && GameInfoController.control.playerGold >= GunScrollerScriptRef.gunprice[GunScrollerScriptRef.bttns[GunScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum] && !GameInfoController.control.boughtGun[GunScrollerScriptRef.bttns[GunScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum]) {
                        GameInfoController.control.boughtGun[GunScrollerScriptRef.bttns[GunScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum] = true;
                        GameInfoController.control.playerGold -= GunScrollerScriptRef.gunprice[GunScrollerScriptRef.bttns[GunScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum];
                        GameInfoController.control.total_number_of_cash_spent += GunScrollerScriptRef.gunprice[GunScrollerScriptRef.bttns[GunScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum];
                        // This icon update indexes bttns by the item's IDnum rather than by
                        // currentlySelectedItem. It therefore reaches the bought button only while
                        // a button's array index equals its ID.
                        GunScrollerScriptRef.bttns[GunScrollerScriptRef.bttns[GunScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.diffuse;
                        GunScrollerScriptRef.bttns[GunScrollerScriptRef.bttns[GunScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = Color.white;
                        // Buying a gun also equips it straight away.
                        GameInfoController.control.selectedGun = GunScrollerScriptRef.bttns[GunScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum;
                        cashBoxTXT.GetComponent<TextMeshProUGUI>().text = GameInfoController.control.playerGold.ToString("n0");
                        MoveGunSelector();
                        Debug.Log("bought");
                        GunScrollerScriptRef.UpdateDescriptions(GunScrollerScriptRef.bttns[GunScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum);
                        AudioController.control.Play_Shop_Buy_Sound();
                        cashbox_animator.enabled = true;
                        cashbox_animator.Play("shop_cashbox_move_on_buy", -1, 0);
                        cashbox_animator.speed = 1;
                        // Stores the scroller's current x offset in the saved data before the save
                        // that follows.
                        GameInfoController.control.gunScrollerXpos = GunScrollerScriptRef.holderMover.GetComponent<RectTransform>().transform.localPosition.x;
                        GameInfoController.control.Save();
                        Social_Controller.control.SaveCloud();
                        // -1 matches no item ID used in this class, so the scroller's stored
                        // previous selection no longer equals the current one.
                        GunScrollerScriptRef.prevSelectedID = -1;
                        GunScrollerScriptRef.updateColors();
                        GunScrollerScriptRef.Progressional_Locks();

                        // Analytics names are sent only for gun 13 and gun 12; other purchases
                        // send no design event here.
                        if (GameInfoController.control.selectedGun == 13) {
                            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Item Bought:Golden Gun");
                        } else if (GameInfoController.control.selectedGun == 12) {
                            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Item Bought:Bazooka");
                        }
                    } else if (GameInfoController.control.boughtGun[GunScrollerScriptRef.bttns[GunScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum] && GameInfoController.control.selectedGun != GunScrollerScriptRef.bttns[GunScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum) {
                        GameInfoController.control.selectedGun = GunScrollerScriptRef.bttns[GunScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum;
                        MoveGunSelector();
                        GameInfoController.control.gunScrollerXpos = GunScrollerScriptRef.holderMover.GetComponent<RectTransform>().transform.localPosition.x;
                        GameInfoController.control.Save();
                        Social_Controller.control.SaveCloud();
                        GunScrollerScriptRef.prevSelectedID = -1;
                        AudioController.control.clickMenuSound();
                        GunScrollerScriptRef.updateColors();
                    } else {
                        AudioController.control.clickMenuSound();
                        newBuyBtn.GetComponent<Animator>().Play("buyBtnAnimation", -1, 0);
                        newBuyBtn.GetComponent<Animator>().speed = 1;
                    }
                }
            } else if (cannonsScrollerWindow.activeSelf) {
                Debug.Log("trying to buy cannon");
                // Cannon IDs 10 and 11 are the prestige-tier cannons in this check.
                if (!GameInfoController.control.prestigeActivated && hasBoughAllPrePrestigeItems && (cannonsscrollerScriptRef.bttns[cannonsscrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 10 || cannonsscrollerScriptRef.bttns[cannonsscrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 11)) {
                    ShowFirstPrestigeWindow(); 
                    return;
                } else {
                    if (cannonsscrollerScriptRef.next_allowed_id_to_buy == cannonsscrollerScriptRef.bttns[cannonsscrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum && GameInfoController.control.playerGold >= cannonsscrollerScriptRef.cannonPrice[cannonsscrollerScriptRef.bttns[cannonsscrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum] && !GameInfoController.control.boughtCannon[cannonsscrollerScriptRef.bttns[cannonsscrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum]) {
                        GameInfoController.control.boughtCannon[cannonsscrollerScriptRef.bttns[cannonsscrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum] = true;
                        GameInfoController.control.playerGold -= cannonsscrollerScriptRef.cannonPrice[cannonsscrollerScriptRef.bttns[cannonsscrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum];
                        GameInfoController.control.total_number_of_cash_spent += cannonsscrollerScriptRef.cannonPrice[cannonsscrollerScriptRef.bttns[cannonsscrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum];
                        // Unlike the gun path, the cannon path does not change the icon's material
                        // or tint itself; it relies on updateColors afterwards.
                        GameInfoController.control.cannonSelected = cannonsscrollerScriptRef.bttns[cannonsscrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum;
                        cashBoxTXT.GetComponent<TextMeshProUGUI>().text = GameInfoController.control.playerGold.ToString("n0");
                        MoveCannonSelector();
                        cannonsscrollerScriptRef.UpdateDescriptions(cannonsscrollerScriptRef.bttns[cannonsscrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum);
                        Debug.Log("bought");
                        AudioController.control.Play_Shop_Buy_Sound();
                        cashbox_animator.enabled = true;
                        cashbox_animator.Play("shop_cashbox_move_on_buy", -1, 0);
                        cashbox_animator.speed = 1;
                        GameInfoController.control.cannonScrollerXpos = cannonsscrollerScriptRef.holderMover.GetComponent<RectTransform>().transform.localPosition.x;
                        GameInfoController.control.Save();
                        Social_Controller.control.SaveCloud();
                        cannonsscrollerScriptRef.prevSelectedID = -1;
                        cannonsscrollerScriptRef.updateColors();
                        cannonsscrollerScriptRef.Progressional_Locks();

                        if (GameInfoController.control.cannonSelected == 7) {
                            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Item Bought:Golden Cannon");
                        }
                    } else if (GameInfoController.control.boughtCannon[cannonsscrollerScriptRef.bttns[cannonsscrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum] && GameInfoController.control.cannonSelected != cannonsscrollerScriptRef.bttns[cannonsscrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum) {
                        GameInfoController.control.cannonSelected = cannonsscrollerScriptRef.bttns[cannonsscrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum;
                        MoveCannonSelector();
                        GameInfoController.control.cannonScrollerXpos = cannonsscrollerScriptRef.holderMover.GetComponent<RectTransform>().transform.localPosition.x;

                        GameInfoController.control.Save();
                        Social_Controller.control.SaveCloud();
                        cannonsscrollerScriptRef.prevSelectedID = -1;
                        AudioController.control.clickMenuSound();
                        cannonsscrollerScriptRef.updateColors();
                    } else {
                        AudioController.control.clickMenuSound();
                        newBuyBtn.GetComponent<Animator>().Play("buyBtnAnimation", -1, 0);
                        newBuyBtn.GetComponent<Animator>().speed = 1;
                    }
                }
            } else if (goodiesScrollerWindow.activeSelf) {
                // Goodies IDs 14 and 15 are the prestige-tier goodies in this check.
                if (!GameInfoController.control.prestigeActivated && hasBoughAllPrePrestigeItems && (goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 14 || goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 15)) {
                    ShowFirstPrestigeWindow();
                    return;
                } else {
                    // ID 5 is the item that adds to number_of_nukes_owned. It takes the separate
                    // repeatable-purchase branch below.
                    if (goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum != 5) {
                        // Goodies have three progression tracks, each with its own next allowed
                        // ID. An item can be bought when it is next on any track, affordable and
                        // not owned. Because && binds tighter than ||, each track's three tests
                        // form one group, so passing a single track is enough.
                        if (goodiesScrollerScriptRef.next_allowed_id_to_buy_JETPACKS == goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum && GameInfoController.control.playerGold >= goodiesScrollerScriptRef.goodiesPrice[goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum] && !GameInfoController.control.boughtGoodies[goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum] || (goodiesScrollerScriptRef.next_allowed_id_to_buy_CHESTBOMBS == goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum && GameInfoController.control.playerGold >= goodiesScrollerScriptRef.goodiesPrice[goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum] && !GameInfoController.control.boughtGoodies[goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum] || goodiesScrollerScriptRef.next_allowed_id_to_buy_BOOSTERS == goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum && GameInfoController.control.playerGold >= goodiesScrollerScriptRef.goodiesPrice[goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum] && !GameInfoController.control.boughtGoodies[goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum])) {
                            GameInfoController.control.boughtGoodies[goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum] = true;
                            GameInfoController.control.playerGold -= goodiesScrollerScriptRef.goodiesPrice[goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum];
                            GameInfoController.control.total_number_of_cash_spent += goodiesScrollerScriptRef.goodiesPrice[goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum];
                            goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.diffuse;
                            goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = Color.white;
                            cashBoxTXT.GetComponent<TextMeshProUGUI>().text = GameInfoController.control.playerGold.ToString("n0");
                            goodiesScrollerScriptRef.prevSelectedID = -1;
                            MoveGoodiesSelector();
                            Social_Controller.control.SaveCloud();
                            Debug.Log("bought");
                            AudioController.control.Play_Shop_Buy_Sound();
                            cashbox_animator.enabled = true;
                            cashbox_animator.Play("shop_cashbox_move_on_buy", -1, 0);
                            cashbox_animator.speed = 1;
                            goodiesScrollerScriptRef.updateColors();
                            goodiesScrollerScriptRef.Progressional_Locks();
                            goodiesScrollerScriptRef.UpdateDescriptions(goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum);

                            GameInfoController.control.goodiesScrollerXpos = goodiesScrollerScriptRef.holderMover.GetComponent<RectTransform>().transform.localPosition.x;
                            GameInfoController.control.Save();
                            Social_Controller.control.SaveCloud();

                            // This check runs after any goodies purchase while goodies 0 is owned,
                            // not only when goodies 0 itself is bought.
                            if (GameInfoController.control.boughtGoodies[0]) {
                                Social_Controller.control.First_Jetpack_Achiv();
                                Debug.Log("bought jetpack yes achiv");
                            }
                        } else if (GameInfoController.control.boughtGoodies[goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum] && GameInfoController.control.goodie1BTNSelected != goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum && GameInfoController.control.goodie2BTNSelected != goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum && GameInfoController.control.goodie3BTNSelected != goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum && GameInfoController.control.goodie4BTNSelected != goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum) {
                            MoveGoodiesSelector();
                            goodiesScrollerScriptRef.prevSelectedID = -1;
                            goodiesScrollerScriptRef.updateColors();
                            AudioController.control.clickMenuSound();

                            GameInfoController.control.goodiesScrollerXpos = goodiesScrollerScriptRef.holderMover.GetComponent<RectTransform>().transform.localPosition.x;
                            GameInfoController.control.Save();
                            Social_Controller.control.SaveCloud();
                        } else {
                            AudioController.control.clickMenuSound();
                            newBuyBtn.GetComponent<Animator>().Play("buyBtnAnimation", -1, 0);
                            newBuyBtn.GetComponent<Animator>().speed = 1;
                        }
                    } else {
                        // The nuke checks only gold, with no progression or ownership test, so it
                        // can be bought again and again. boughtGoodies[5] is still set to true,
                        // and each purchase adds one to the nuke count.
                        if (GameInfoController.control.playerGold >= goodiesScrollerScriptRef.goodiesPrice[goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum]) {
                            GameInfoController.control.boughtGoodies[goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum] = true;
                            GameInfoController.control.playerGold -= goodiesScrollerScriptRef.goodiesPrice[goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum];
                            GameInfoController.control.total_number_of_cash_spent += goodiesScrollerScriptRef.goodiesPrice[goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum];
                            GameInfoController.control.number_of_nukes_owned += 1;
                            goodiesScrollerScriptRef.number_of_nukes.text = GameInfoController.control.number_of_nukes_owned.ToString("n0");
                            goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.diffuse;
                            goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = Color.white;
                            cashBoxTXT.GetComponent<TextMeshProUGUI>().text = GameInfoController.control.playerGold.ToString("n0");
                            goodiesScrollerScriptRef.prevSelectedID = -1;
                            MoveGoodiesSelector();
                            Debug.Log("bought");
                            AudioController.control.Play_Shop_Buy_Sound();
                            cashbox_animator.enabled = true;
                            cashbox_animator.Play("shop_cashbox_move_on_buy", -1, 0);
                            cashbox_animator.speed = 1;
                            goodiesScrollerScriptRef.updateColors();
                            GameInfoController.control.goodiesScrollerXpos = goodiesScrollerScriptRef.holderMover.GetComponent<RectTransform>().transform.localPosition.x;
                            GameInfoController.control.Save();
                            Social_Controller.control.SaveCloud();
                        }
                    }
                }
            } else {
                // No scroller window is active, so the press only bounces the button.
                AudioController.control.clickMenuSound();
                newBuyBtn.GetComponent<Animator>().Play("buyBtnAnimation", -1, 0);
                newBuyBtn.GetComponent<Animator>().speed = 1;
            }
            // These checks sit after all the category branches, so they run after buys, equips and
            // bounces alike, but not after the prestige early returns.
            Social_Controller.control.Check_Bought_Everything_in_Shop_Achiv();
            Social_Controller.control.Check_Total_Number_of_Cash_Spent();
        }
    }
    /// <summary>
    /// Moves the single equipped-gun marker under the selected button's first child, but only when
    /// that gun is owned; otherwise the marker stays where it was. Prestige guns 14 to 16 get their
    /// own offsets and scales. Only the default branch resets the marker's rotation.
    /// </summary>
    public void MoveGunSelector() {
        if (GameInfoController.control.boughtGun[GunScrollerScriptRef.bttns[GunScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum]) {
            selectorGuns.transform.SetParent(GunScrollerScriptRef.bttns[GunScrollerScriptRef.currentlySelectedItem].GetComponent<ChildsMany>().child[0].transform);
            // SetParent keeps the world transform by default, so these local values are what
            // actually place the marker on its new parent.
            if (GunScrollerScriptRef.bttns[GunScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 14) {
                selectorGuns.transform.localPosition = new Vector2(1.12f, -0.55f);
                selectorGuns.transform.localScale = Vector3.one * 0.2266f;

            } else if (GunScrollerScriptRef.bttns[GunScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 15) {
                selectorGuns.transform.localPosition = new Vector2(0.73f, -0.22f);
                selectorGuns.transform.localScale = Vector3.one * 0.376f;
            } else if (GunScrollerScriptRef.bttns[GunScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 16) {
                selectorGuns.transform.localPosition = new Vector2(0.9f, -0.22f);
                selectorGuns.transform.localScale = Vector3.one * 0.3521f;
            } else {
                selectorGuns.transform.localPosition = new Vector2(1.5f, -1.68f);
                selectorGuns.transform.localScale = Vector3.one;
                selectorGuns.transform.localRotation = Quaternion.identity;
            }
        }
    }
    /// <summary>
    /// Same pattern for the cannon marker: it moves only when the selected cannon is owned. Cannon
    /// 3 and the default branch share one offset, and cannons 7 and 9 share another. Unlike the gun
    /// marker, the rotation is reset for every cannon.
    /// </summary>
    public void MoveCannonSelector() {
        if (GameInfoController.control.boughtCannon[cannonsscrollerScriptRef.bttns[cannonsscrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum]) {
            selectorCannons.transform.SetParent(cannonsscrollerScriptRef.bttns[cannonsscrollerScriptRef.currentlySelectedItem].GetComponent<ChildsMany>().child[0].transform);
            if (cannonsscrollerScriptRef.bttns[cannonsscrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 5) {
                selectorCannons.transform.localPosition = new Vector2(0.9f, -0.76f);
                selectorCannons.transform.localScale = Vector3.one * 0.361f;
            } else if (cannonsscrollerScriptRef.bttns[cannonsscrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 3) {
                selectorCannons.transform.localPosition = new Vector2(0.74f, -0.62f);
                selectorCannons.transform.localScale = Vector3.one * 0.3f;
            } else if (cannonsscrollerScriptRef.bttns[cannonsscrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 4) {
                selectorCannons.transform.localPosition = new Vector2(0.321f, -0.901f);
                selectorCannons.transform.localScale = Vector3.one * 0.3f;
            } else if (cannonsscrollerScriptRef.bttns[cannonsscrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 7) {
                selectorCannons.transform.localPosition = new Vector2(0.72f, -0.48f);
                selectorCannons.transform.localScale = Vector3.one * 0.3f;
            } else if (cannonsscrollerScriptRef.bttns[cannonsscrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 9) {
                selectorCannons.transform.localPosition = new Vector2(0.72f, -0.48f);
                selectorCannons.transform.localScale = Vector3.one * 0.3f;
            } else if (cannonsscrollerScriptRef.bttns[cannonsscrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 8) {
                selectorCannons.transform.localPosition = new Vector2(1.068f, -0.482f);
                selectorCannons.transform.localScale = Vector3.one * 0.2266f;
            } else {
                selectorCannons.transform.localPosition = new Vector2(0.74f, -0.62f);
                selectorCannons.transform.localScale = Vector3.one * 0.3f;
            }
            selectorCannons.transform.localRotation = Quaternion.identity;
        }
    }

    /// <summary>
    /// Waits 0.2 s after the goodies scroller's StartOnOpen before placing the slot markers.
    /// </summary>
    private IEnumerator DelayMoveGoodiesSelector() {
        yield return new WaitForSeconds(0.2f);
        MoveGoodiesSelector();
    }
    /// <summary>
    /// Works in two passes. First, the selected item's ID picks its slot: that slot's marker is
    /// moved to the item's x, and if the item is owned the slot records it as equipped. Second,
    /// every button is scanned, and each slot's marker is shown and parented under the button whose
    /// ID matches the slot's recorded selection and is owned. A slot recorded as -1, or pointing at
    /// an item that is not owned, keeps its marker hidden. Ends with a local and cloud save.
    /// </summary>
    private void MoveGoodiesSelector() {
        // All four markers start hidden; only the second pass turns any of them back on.
        selectorGoodies1.SetActive(false);
        selectorGoodies2.SetActive(false);
        selectorGoodies3.SetActive(false);
        selectorGoodies4.SetActive(false);
        Debug.Log("curr : " + goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum);
        // Booster IDs 1, 2, 3, 4 and 6 go to slot 4.
        if (goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 1 || goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 4 || goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 6 || goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 3 || goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 2) {
            selectorGoodies4.transform.position = new Vector3(goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].transform.position.x, selectorGoodies4.transform.position.y, 0);
            if (GameInfoController.control.boughtGoodies[goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum]) {
                GameInfoController.control.goodie4BTNSelected = goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum;
            }
        } else if (goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 5) {
            selectorGoodies3.transform.position = new Vector3(goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].transform.position.x, selectorGoodies3.transform.position.y, 0);
            if (GameInfoController.control.boughtGoodies[goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum]) {
                GameInfoController.control.goodie3BTNSelected = goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum;
            }
        } else if (goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 11 || goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 12 || goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 13 || goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 15) {
            selectorGoodies2.transform.position = new Vector3(goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].transform.position.x, selectorGoodies2.transform.position.y, 0);
            if (GameInfoController.control.boughtGoodies[goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum]) {
                GameInfoController.control.goodie2BTNSelected = goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum;
            }
        } else if (goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 14 || goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 10 || goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 9 || goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 8 || goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 7 || goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 0) {
            selectorGoodies1.transform.position = new Vector3(goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].transform.position.x, selectorGoodies1.transform.position.y, 0);
            if (GameInfoController.control.boughtGoodies[goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum]) {
                GameInfoController.control.goodie1BTNSelected = goodiesScrollerScriptRef.bttns[goodiesScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum;
            }
        }

        // Parenting a marker under its button makes it scroll with the button. The fixed local
        // offset of (0.7, -1.31) then puts it at the same spot on any button.
        for (int i = 0; i < goodiesScrollerScriptRef.bttns.Length; i++) {
            if (goodiesScrollerScriptRef.bttns[i].GetComponent<ID>().IDnum == GameInfoController.control.goodie4BTNSelected && GameInfoController.control.boughtGoodies[goodiesScrollerScriptRef.bttns[i].GetComponent<ID>().IDnum]) {
                selectorGoodies4.SetActive(true);
                selectorGoodies4.transform.position = new Vector3(goodiesScrollerScriptRef.bttns[i].transform.position.x, selectorGoodies4.transform.position.y, 0);
                selectorGoodies4.transform.SetParent(goodiesScrollerScriptRef.bttns[i].GetComponent<ChildsMany>().child[0].transform);
                selectorGoodies4.transform.localPosition = new Vector3(0.7f, -1.31f, 0);
                selectorGoodies4.transform.localScale = Vector3.one;
                selectorGoodies4.transform.localRotation = Quaternion.identity;
            }
            if (goodiesScrollerScriptRef.bttns[i].GetComponent<ID>().IDnum == GameInfoController.control.goodie3BTNSelected && GameInfoController.control.boughtGoodies[goodiesScrollerScriptRef.bttns[i].GetComponent<ID>().IDnum]) {
                selectorGoodies3.SetActive(true);
                selectorGoodies3.transform.position = new Vector3(goodiesScrollerScriptRef.bttns[i].transform.position.x, selectorGoodies3.transform.position.y, 0);
                selectorGoodies3.transform.SetParent(goodiesScrollerScriptRef.bttns[i].GetComponent<ChildsMany>().child[0].transform);
                selectorGoodies3.transform.localPosition = new Vector3(0.7f, -1.31f, 0);
                selectorGoodies3.transform.localScale = Vector3.one;
                selectorGoodies3.transform.localRotation = Quaternion.identity;
            }
            if (goodiesScrollerScriptRef.bttns[i].GetComponent<ID>().IDnum == GameInfoController.control.goodie2BTNSelected && GameInfoController.control.boughtGoodies[goodiesScrollerScriptRef.bttns[i].GetComponent<ID>().IDnum]) {
                selectorGoodies2.SetActive(true);
                selectorGoodies2.transform.position = new Vector3(goodiesScrollerScriptRef.bttns[i].transform.position.x, selectorGoodies2.transform.position.y, 0);
                selectorGoodies2.transform.SetParent(goodiesScrollerScriptRef.bttns[i].GetComponent<ChildsMany>().child[0].transform);
                selectorGoodies2.transform.localPosition = new Vector3(0.7f, -1.31f, 0);
                selectorGoodies2.transform.localScale = Vector3.one;
                selectorGoodies2.transform.localRotation = Quaternion.identity;
            }
            if (goodiesScrollerScriptRef.bttns[i].GetComponent<ID>().IDnum == GameInfoController.control.goodie1BTNSelected && GameInfoController.control.boughtGoodies[goodiesScrollerScriptRef.bttns[i].GetComponent<ID>().IDnum]) {
                selectorGoodies1.SetActive(true);
                selectorGoodies1.transform.position = new Vector3(goodiesScrollerScriptRef.bttns[i].transform.position.x, selectorGoodies1.transform.position.y, 0);
                selectorGoodies1.transform.SetParent(goodiesScrollerScriptRef.bttns[i].GetComponent<ChildsMany>().child[0].transform);
                selectorGoodies1.transform.localPosition = new Vector3(0.7f, -1.31f, 0);
                selectorGoodies1.transform.localScale = Vector3.one;
                selectorGoodies1.transform.localRotation = Quaternion.identity;
            }
        }
        GameInfoController.control.Save();
        Social_Controller.control.SaveCloud();
    }
    /// <summary>
    /// Back button handler: inside a category it returns to the picker; on the picker it fades out
    /// to close the shop. Ignored while allowedFirstLevelControlPC is false.
    /// </summary>
    public void ClickedBackIcon() {
        if (allowedFirstLevelControlPC) {
            #region PC control = start 
            if (!backButtonActsAsExitNow) {
                ClickedBackFromACategory();
                backButtonActsAsExitNow = true;
            } else {
                #endregion
                // Starts the shared fade with the "close_shop" key. This method does not destroy
                // the shop itself; Close_Shop does that.
                GameInfoController.control.fade.DoFade("close_shop");
            }
            AudioController.control.clickMenuSound();
            GameInfoController.control.shopOrCharShopCurrentlyOpen = false;
        }
    }
    /// <summary>
    /// Tears the shop down. It restores the settings button and the main camera, then destroys this
    /// object. It refreshes the game-over window's shop star, position, cash text and shells, and
    /// blends the mixer back out of the shop snapshot. Destroy takes effect at the end of the
    /// frame, so the lines after it still run on this instance.
    /// </summary>
    public void Close_Shop() {
        GameInfoController.control.settings_button_ref.GetComponent<Button>().enabled = true;
        GameInfoController.control.cameramain.enabled = true;
        Destroy(transform.gameObject);
        Camera.main.enabled = false;
        GameInfoController.control.gameOverScriptRef.Check_If_Need_To_Show_Star_On_Shop_Button(); 
        // Resets the game-over window's local y to 0 and keeps its x.
        GameInfoController.control.gameOverScriptRef.gameObject.transform.localPosition = new Vector2(GameInfoController.control.gameOverScriptRef.gameObject.transform.localPosition.x, 0);
        GameInfoController.control.gameOverScriptRef.gameObject.GetComponent<GameOverWindowScript>().totalCashTXT.GetComponent<TextMeshProUGUI>().text = string.Empty + GameInfoController.control.playerGold.ToString("n0"); 
        // The reverse of the blend in StartOnOpen: weight 1 on unpaused and 0 on the shop
        // snapshot, over 0.7 s.
        AudioController.control.masterMixer.TransitionToSnapshots(new AudioMixerSnapshot[] { AudioController.control.unpaused, AudioController.control.in_shop }, new float[] { 1f, 0f }, 0.7f);
        GameInfoController.control.GameLevelControllerScriptRef.Delay_Clear_Grabage();
        GameInfoController.control.gameOverScriptRef.Update_Shells();
    }
    /// <summary>
    /// Closes the goodies explanation and hands input back to the main shop controls.
    /// </summary>
    public void Clicked_Close_MSG() {
        MSG.SetActive(false);
        allowedFirstLevelControlPC = true;
        AudioController.control.clickMenuSound();
    }
    /// <summary>
    /// Shows the goodies explanation once. The seen flag is set and saved when the window opens,
    /// not when OK is pressed. The testing flag forces it to show every time. Other whichone values
    /// do nothing. While the window is open, main PC input stays blocked until Clicked_Close_MSG.
    /// </summary>
    private IEnumerator Delay_Open_MSG(int whichone) {
        yield return new WaitForSeconds(0.5f);
        if (whichone == 1) {//Stuff MSG
            // The English title uses the literal "Stuff"; other languages reuse the translated
            // category name.
            if (!GameInfoController.control.shop_explained_goodies_player_clicked_ok || GameInfoController.control.always_show_various_windows_for_translation_testing) {
                if (GameInfoController.language != GameInfoController.Language.English) {
                    stuff_title_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.OtherGoodies);
                } else {
                    stuff_title_txt.text = "Stuff";
                }
                stuff_explain_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.stuff_explanation);
                stuff_ok_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.okay);
                MSG.SetActive(true);

                GameInfoController.control.shop_explained_goodies_player_clicked_ok = true;
                GameInfoController.control.Save();
                Social_Controller.control.SaveCloud();
                #region PC control = start
                allowedFirstLevelControlPC = false;
                #endregion
            }
        }
    }
    /// <summary>
    /// Sets the pause sound source to full volume before the bell and leaves it at 1 afterwards. It
    /// then shows and starts the easter-egg animation held by the GUI script.
    /// </summary>
    public void Clicked_Ring_Bell_Button() {
        Debug.Log("bell");
        AudioController.control.pauseGameSoundSource.volume = 1f;
        AudioController.control.pauseGameSoundSource.PlayOneShot(AudioController.control.shop_bell_sound);
        GameInfoController.control.GUIScriptRef.easteregganim.gameObject.SetActive(true);
        GameInfoController.control.GUIScriptRef.easteregganim.enabled = true;
    }
    /// <summary>
    /// Adds 1 gold per press, for up to 20 presses per Shop instance. No save is made in this
    /// method, so the gold changes only in memory here.
    /// </summary>
    public void Clicked_Free_Cash_Button() {
        if (free_cash_made < 20) { 
            free_cash_made += 1;
            Debug.Log("caaaassshhh");
            GameInfoController.control.playerGold += 1;
            AudioController.control.clickMenuSound();
            cashbox_animator.enabled = true;
            cashbox_animator.Play("shop_cashbox_move_on_buy", -1, 0);
            cashbox_animator.speed = 1;
            cashBoxTXT.GetComponent<TextMeshProUGUI>().text = GameInfoController.control.playerGold.ToString("n0"); 
        }
    }

    /// <summary>
    /// Costs 5 gold per press and needs at least 5 gold; with 4 or less the press does nothing, not
    /// even a sound. Each press spawns a firework that is destroyed after 2 s.
    /// </summary>
    public void Clicked_Hat_Button() {
        if (GameInfoController.control.playerGold >= 5) {
            AudioController.control.clickMenuSound();
            // The firework appears at a random offset of up to 2 units in x and y around the
            // shop's own position.
            GameObject outRef = Instantiate(GameInfoController.control.GameLevelControllerScriptRef.firework_prefab, new Vector2(transform.position.x + Random.Range(-2f, 2f), transform.position.y + Random.Range(-2f, 2f)), Quaternion.identity) as GameObject;
            outRef.GetComponent<Child>().child.GetComponent<SpriteRenderer>().sortingLayerName = "shop";
            // Layer 5 is Unity's built-in UI layer. Together with the "shop" sorting layer this
            // puts the firework among the shop's visuals.
            outRef.gameObject.layer = 5;
            outRef.GetComponent<Child>().child.layer = 5;
            Destroy(outRef, 2f);
            AudioController.control.Play_Firework_Sound();
            GameInfoController.control.playerGold -= 5;

            cashbox_animator.enabled = true;
            cashbox_animator.Play("shop_cashbox_move_on_buy", -1, 0);
            cashbox_animator.speed = 1;
            cashBoxTXT.GetComponent<TextMeshProUGUI>().text = GameInfoController.control.playerGold.ToString("n0");
            // The counter grows by 5 per press, so starting from 0 the 100 threshold is reached on
            // the 20th press. The achievement call repeats on every press after that.
            GameInfoController.control.number_of_times_clicked_fireworks_button += 5;
            if (GameInfoController.control.number_of_times_clicked_fireworks_button >= 100) {
                Social_Controller.control.Fireworks_Achiv();
            }
        }
    }
    /// <summary>
    /// Resets the prestige dialog to page 1 and fills its texts, then restyles them for a few
    /// languages. It is called from SetWords at open and again when the warning is cancelled, so
    /// the next opening starts clean.
    /// </summary>
    void SetPrestige() {
        current_prestige_page = 1;
        prestige_msg_icon.SetActive(true);
        prestige_activate_confirm_window.SetActive(false);
        prestige_cancel_button_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.cancel);
        prestige_next_and_activate_button_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.Next);
        prestige_explain_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.activate_prestige_page_1);
        // Page 1 uses a shorter explanation box. ClickedNextPagePrestige enlarges it to 697 high
        // for page 2, and this call shrinks it back.
        prestige_explain_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(1123.33f, 292.11f);
        prestige_explain_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, -0.65f);
        prestige_confirm_are_you_sure.text = GameInfoController.TranslateWord(GameInfoController.Word.are_you_sure);
        prestige_are_you_sure_ok_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.okay);
        prestige_are_you_sure_cancel_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.cancel); 
        // Russian only resizes the Next/Activate label. Japanese, Thai, Chinese, Korean and Arabic
        // restyle most dialog texts with their script's font. Other languages keep the scene
        // styling.
        if (GameInfoController.language == GameInfoController.Language.Russian) {
            #region SET_RUSSIAN

            prestige_next_and_activate_button_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(275.54f, 67.25f);
            prestige_next_and_activate_button_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.64f, -2.9f);
            #endregion
        } else if (GameInfoController.language == GameInfoController.Language.Japanese) {
            #region SET_JAPANESE
            prestige_explain_txt.font = GameInfoController.control.chinese_font;
            prestige_explain_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, -0.85f);
            prestige_explain_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(1123.33f, 335.29f);
            prestige_explain_txt.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_explain_txt.fontSize = 60;
            prestige_explain_txt.resizeTextForBestFit = false;

            prestige_next_and_activate_button_txt.font = GameInfoController.control.chinese_font;
            prestige_next_and_activate_button_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.60f, -3.01f);
            prestige_next_and_activate_button_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(243.12f, 67.25f);
            prestige_next_and_activate_button_txt.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_next_and_activate_button_txt.fontSize = 70;
            prestige_next_and_activate_button_txt.resizeTextForBestFit = false;

            prestige_cancel_button_txt.font = GameInfoController.control.chinese_font;
            prestige_cancel_button_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.64f, -2.99f);
            prestige_cancel_button_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(490.53f, 113.44f);
            prestige_cancel_button_txt.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_cancel_button_txt.fontSize = 53;
            prestige_cancel_button_txt.resizeTextForBestFit = false;

            prestige_confirm_are_you_sure.font = GameInfoController.control.chinese_font;
            prestige_confirm_are_you_sure.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, 0.67f);
            prestige_confirm_are_you_sure.GetComponent<RectTransform>().sizeDelta = new Vector2(750.27f, 274.93f);
            prestige_confirm_are_you_sure.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_confirm_are_you_sure.fontSize = 70;
            prestige_confirm_are_you_sure.resizeTextForBestFit = false;

            prestige_are_you_sure_cancel_txt.font = GameInfoController.control.chinese_font;
            prestige_are_you_sure_cancel_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.786f, -3.005f);
            prestige_are_you_sure_cancel_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(380.21f, 102.49f);
            prestige_are_you_sure_cancel_txt.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_are_you_sure_cancel_txt.fontSize = 48;
            prestige_are_you_sure_cancel_txt.resizeTextForBestFit = false;
            #endregion
        } else if (GameInfoController.language == GameInfoController.Language.Thai) {
            #region SET_THAI

            prestige_explain_txt.font = GameInfoController.control.thai_font;
            prestige_explain_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, -0.85f);
            prestige_explain_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(1123.33f, 335.29f);
            prestige_explain_txt.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_explain_txt.fontSize = 60;
            // With best fit on, Unity picks the size between the text's min and max, so the
            // fontSize of 60 set above is not the size used.
            prestige_explain_txt.resizeTextForBestFit = true;

            prestige_next_and_activate_button_txt.font = GameInfoController.control.thai_font;
            prestige_next_and_activate_button_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.62f, -3.05f);
            prestige_next_and_activate_button_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(254.12f, 67.25f);
            prestige_next_and_activate_button_txt.verticalOverflow = VerticalWrapMode.Truncate;
            prestige_next_and_activate_button_txt.fontSize = 53;
            prestige_next_and_activate_button_txt.resizeTextForBestFit = true;

            prestige_cancel_button_txt.font = GameInfoController.control.thai_font;
            prestige_cancel_button_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.69f, -3.004f);
            prestige_cancel_button_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(490.53f, 113.44f);
            prestige_cancel_button_txt.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_cancel_button_txt.fontSize = 53;
            prestige_cancel_button_txt.resizeTextForBestFit = false;

            prestige_confirm_are_you_sure.font = GameInfoController.control.thai_font;
            prestige_confirm_are_you_sure.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, 0.67f);
            prestige_confirm_are_you_sure.GetComponent<RectTransform>().sizeDelta = new Vector2(750.27f, 274.93f);
            prestige_confirm_are_you_sure.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_confirm_are_you_sure.fontSize = 70;
            prestige_confirm_are_you_sure.resizeTextForBestFit = true;

            prestige_are_you_sure_cancel_txt.font = GameInfoController.control.thai_font;
            prestige_are_you_sure_cancel_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.786f, -3.005f);
            prestige_are_you_sure_cancel_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(380.21f, 102.49f);
            prestige_are_you_sure_cancel_txt.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_are_you_sure_cancel_txt.fontSize = 53;
            prestige_are_you_sure_cancel_txt.resizeTextForBestFit = false;

            prestige_are_you_sure_ok_txt.font = GameInfoController.control.thai_font;
            prestige_are_you_sure_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.48f, -2.99f);
            prestige_are_you_sure_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(224.45f, 102.49f);
            prestige_are_you_sure_ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_are_you_sure_ok_txt.fontSize = 53;
            prestige_are_you_sure_ok_txt.resizeTextForBestFit = false;
            #endregion
        } else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim || GameInfoController.language == GameInfoController.Language.Chinese_Trd) {
            #region SET_CHINESE
            prestige_explain_txt.font = GameInfoController.control.chinese_font;
            prestige_explain_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, -0.98f);
            prestige_explain_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(1123.33f, 307.37f);
            prestige_explain_txt.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_explain_txt.fontSize = 79;
            prestige_explain_txt.resizeTextForBestFit = false;

            prestige_next_and_activate_button_txt.font = GameInfoController.control.chinese_font;
            prestige_next_and_activate_button_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.659f, -3.01f);
            prestige_next_and_activate_button_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(243.12f, 67.25f);
            prestige_next_and_activate_button_txt.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_next_and_activate_button_txt.fontSize = 53;
            prestige_next_and_activate_button_txt.resizeTextForBestFit = false;

            prestige_cancel_button_txt.font = GameInfoController.control.chinese_font;
            prestige_cancel_button_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.64f, -2.99f);
            prestige_cancel_button_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(490.53f, 113.44f);
            prestige_cancel_button_txt.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_cancel_button_txt.fontSize = 53;
            prestige_cancel_button_txt.resizeTextForBestFit = false;

            prestige_confirm_are_you_sure.font = GameInfoController.control.chinese_font;
            prestige_confirm_are_you_sure.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, 0.67f);
            prestige_confirm_are_you_sure.GetComponent<RectTransform>().sizeDelta = new Vector2(750.27f, 274.93f);
            prestige_confirm_are_you_sure.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_confirm_are_you_sure.fontSize = 95;
            prestige_confirm_are_you_sure.resizeTextForBestFit = false;

            prestige_are_you_sure_cancel_txt.font = GameInfoController.control.chinese_font;
            prestige_are_you_sure_cancel_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.786f, -3.005f);
            prestige_are_you_sure_cancel_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(380.21f, 102.49f);
            prestige_are_you_sure_cancel_txt.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_are_you_sure_cancel_txt.fontSize = 48;
            prestige_are_you_sure_cancel_txt.resizeTextForBestFit = false;

            prestige_are_you_sure_ok_txt.font = GameInfoController.control.chinese_font;
            prestige_are_you_sure_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.436f, -3.005f);
            prestige_are_you_sure_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(224.45f, 102.49f);
            prestige_are_you_sure_ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_are_you_sure_ok_txt.fontSize = 53;
            prestige_are_you_sure_ok_txt.resizeTextForBestFit = false;
            #endregion
        } else if (GameInfoController.language == GameInfoController.Language.Korean) {
            #region SET_KOREAN
            prestige_explain_txt.font = GameInfoController.control.chinese_font;
            prestige_explain_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, -0.98f);
            prestige_explain_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(1123.33f, 307.37f);
            prestige_explain_txt.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_explain_txt.fontSize = 79;
            prestige_explain_txt.resizeTextForBestFit = false;

            prestige_next_and_activate_button_txt.font = GameInfoController.control.chinese_font;
            prestige_next_and_activate_button_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.659f, -3.01f);
            prestige_next_and_activate_button_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(243.12f, 67.25f);
            prestige_next_and_activate_button_txt.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_next_and_activate_button_txt.fontSize = 72;
            prestige_next_and_activate_button_txt.resizeTextForBestFit = false;

            prestige_cancel_button_txt.font = GameInfoController.control.chinese_font;
            prestige_cancel_button_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.64f, -3.134f);
            prestige_cancel_button_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(337.78f, 113.44f);
            prestige_cancel_button_txt.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_cancel_button_txt.fontSize = 72;
            prestige_cancel_button_txt.resizeTextForBestFit = false;

            prestige_confirm_are_you_sure.font = GameInfoController.control.chinese_font;
            prestige_confirm_are_you_sure.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, 0.67f);
            prestige_confirm_are_you_sure.GetComponent<RectTransform>().sizeDelta = new Vector2(750.27f, 274.93f);
            prestige_confirm_are_you_sure.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_confirm_are_you_sure.fontSize = 95;
            prestige_confirm_are_you_sure.resizeTextForBestFit = false;

            prestige_are_you_sure_cancel_txt.font = GameInfoController.control.chinese_font;
            prestige_are_you_sure_cancel_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.705f, -3.107f);
            prestige_are_you_sure_cancel_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(380.21f, 102.49f);
            prestige_are_you_sure_cancel_txt.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_are_you_sure_cancel_txt.fontSize = 72;
            prestige_are_you_sure_cancel_txt.resizeTextForBestFit = false;

            prestige_are_you_sure_ok_txt.font = GameInfoController.control.chinese_font;
            prestige_are_you_sure_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.505f, -2.993f);
            prestige_are_you_sure_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(224.45f, 102.49f);
            prestige_are_you_sure_ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_are_you_sure_ok_txt.fontSize = 72;
            prestige_are_you_sure_ok_txt.resizeTextForBestFit = false;
            #endregion
        } else if (GameInfoController.language == GameInfoController.Language.Arabic) {
            #region SET_ARABIC

            prestige_explain_txt.font = GameInfoController.control.special_arabic_font;
            prestige_explain_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, -0.98f);
            prestige_explain_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(1123.33f, 307.37f);
            prestige_explain_txt.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_explain_txt.horizontalOverflow = HorizontalWrapMode.Overflow;
            prestige_explain_txt.fontSize = 79;
            prestige_explain_txt.resizeTextForBestFit = false;

            prestige_next_and_activate_button_txt.font = GameInfoController.control.special_arabic_font;
            prestige_next_and_activate_button_txt.resizeTextForBestFit = false;
            prestige_next_and_activate_button_txt.fontSize = 75;
            prestige_next_and_activate_button_txt.resizeTextMaxSize = 75;
            prestige_next_and_activate_button_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.670f, -3.026f);
            prestige_next_and_activate_button_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(224.45f, 102.49f);
            prestige_next_and_activate_button_txt.verticalOverflow = VerticalWrapMode.Overflow;

            prestige_cancel_button_txt.font = GameInfoController.control.special_arabic_font;
            prestige_cancel_button_txt.resizeTextForBestFit = false;
            prestige_cancel_button_txt.fontSize = 75;
            prestige_cancel_button_txt.resizeTextMaxSize = 75;
            prestige_cancel_button_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.736f, -3.097f);
            prestige_cancel_button_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(254.963f, 113.052f);
            prestige_cancel_button_txt.verticalOverflow = VerticalWrapMode.Overflow;

            prestige_confirm_are_you_sure.font = GameInfoController.control.special_arabic_font;
            prestige_confirm_are_you_sure.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, 0.67f);
            prestige_confirm_are_you_sure.GetComponent<RectTransform>().sizeDelta = new Vector2(750.27f, 274.93f);
            prestige_confirm_are_you_sure.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_confirm_are_you_sure.fontSize = 95;
            prestige_confirm_are_you_sure.resizeTextForBestFit = false;

            prestige_are_you_sure_cancel_txt.font = GameInfoController.control.special_arabic_font;
            prestige_are_you_sure_cancel_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.925f, -3.072f);
            prestige_are_you_sure_cancel_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(380.21f, 102.49f);
            prestige_are_you_sure_cancel_txt.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_are_you_sure_cancel_txt.horizontalOverflow = HorizontalWrapMode.Overflow;
            prestige_are_you_sure_cancel_txt.fontSize = 75;
            prestige_are_you_sure_cancel_txt.resizeTextForBestFit = false;

            prestige_are_you_sure_ok_txt.font = GameInfoController.control.special_arabic_font;
            prestige_are_you_sure_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.487f, -3.037f);
            prestige_are_you_sure_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(224.45f, 102.49f);
            prestige_are_you_sure_ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
            prestige_are_you_sure_ok_txt.horizontalOverflow = HorizontalWrapMode.Overflow;
            prestige_are_you_sure_ok_txt.fontSize = 75;
            prestige_are_you_sure_ok_txt.resizeTextForBestFit = false;
            #endregion
        }
    }
    /// <summary>
    /// Shows the prestige warning in whatever state SetPrestige last left it, plays the appear
    /// sound through the unit's sound source, and blocks main PC input.
    /// </summary>
    void ShowFirstPrestigeWindow() {
        prestige_warning_msg.SetActive(true);
        AudioController.control.clickMenuSound();
        GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(AudioController.control.prestige_appear_sound);
        #region PC control = start
        allowedFirstLevelControlPC = false;
        #endregion
    }
    /// <summary>
    /// Advances the page counter. Going from 1 to 2 changes the button label to Activate and shows
    /// the second explanation. Going from 2 to 3 opens the confirm window. Presses at 3 or beyond
    /// only raise the counter, with no visible effect, until Clicked_Prestige_Confirm_Cancel puts
    /// it back to 2. The alert icon is hidden on any press.
    /// </summary>
    public void ClickedNextPagePrestige() {
        current_prestige_page += 1;
        prestige_msg_icon.SetActive(false);
        if (current_prestige_page == 2) {
            AudioController.control.clickMenuSound();
            prestige_next_and_activate_button_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.Activate);
            prestige_explain_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.activate_prestige_page_2);
            prestige_explain_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(1123.33f, 697.14f);
            prestige_explain_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, 0.89f);
        } else if (current_prestige_page == 3) {
            AudioController.control.clickMenuSound();
            Clicked_Prestige_Yes_But_Need_To_Confirm();
        }
    }
    /// <summary>
    /// Opens the confirm overlay only; the actual reset happens in Clicked_Activate_Prestige.
    /// </summary>
    public void Clicked_Prestige_Yes_But_Need_To_Confirm() {
        prestige_activate_confirm_window.SetActive(true);
    }
    /// <summary>
    /// Returns to page 2, so the next Next press opens this confirm window again.
    /// </summary>
    public void Clicked_Prestige_Confirm_Cancel() {
        prestige_activate_confirm_window.SetActive(false);
        AudioController.control.clickMenuSound();
        current_prestige_page = 2;
        #region PC control = start 
        allowedToControlFirstLevelPRESTIGEwindow = true;
        #endregion
    }
    /// <summary>
    /// Resets progress for prestige. Gold becomes 100, and every gun, cannon and goodie is marked
    /// not owned. Selections go back to gun 0, cannon 5 and four empty goodie slots (-1), and the
    /// scroll offsets and nuke count go to 0. Cannon 5, gun 0 and character 19 are then granted, so
    /// the equipped items are owned. After a local save the three scrollers refresh, reopening
    /// whichever is visible; the blackout shows and a restart fade follows 5 s later.
    /// </summary>
    public void Clicked_Activate_Prestige() {
        // Blocks main input; nothing in this method sets the gate back to true.
        allowedFirstLevelControlPC = false;
        prestige_warning_msg.SetActive(false);
        GameInfoController.control.prestigeActivated = true;
        AudioController.control.clickMenuSound();
        GameInfoController.control.playerGold = 100;
        // The ownership collections are lists. Clearing the flags in place keeps their lengths, so
        // later index lookups stay in range.
        for (int i = 0; i < GameInfoController.control.boughtGun.Count; i += 1) {
            if (GameInfoController.control.boughtGun[i]) {
                GameInfoController.control.boughtGun[i] = false;
            }
        }
        GameInfoController.control.selectedGun = 0;
        GameInfoController.control.gunScrollerXpos = 0;
        for (int i = 0; i < GameInfoController.control.boughtCannon.Count; i += 1) {
            if (GameInfoController.control.boughtCannon[i]) {
                GameInfoController.control.boughtCannon[i] = false;
            }
        }
        GameInfoController.control.cannonSelected = 5;
        GameInfoController.control.cannonScrollerXpos = 0;
        for (int i = 0; i < GameInfoController.control.boughtGoodies.Count; i += 1) {
            if (GameInfoController.control.boughtGoodies[i]) {
                GameInfoController.control.boughtGoodies[i] = false;
            }
        }
        GameInfoController.control.goodie1BTNSelected = -1;
        GameInfoController.control.goodie2BTNSelected = -1;
        GameInfoController.control.goodie3BTNSelected = -1;
        GameInfoController.control.goodie4BTNSelected = -1;
        GameInfoController.control.goodiesScrollerXpos = 0;
        GameInfoController.control.number_of_nukes_owned = 0;
        // These grants come after the clearing loops, so they survive the reset.
        GameInfoController.control.boughtCannon[5] = true;
        GameInfoController.control.boughtGun[0] = true;
        GameInfoController.control.boughtCharacter[19] = true;
        GameInfoController.control.Save();
        cannonsscrollerScriptRef.updateColors();
        cannonsscrollerScriptRef.Progressional_Locks();
        if (cannonsScrollerWindow.activeSelf) {
            cannonsscrollerScriptRef.StartOnOpen();
        }
        GunScrollerScriptRef.updateColors();
        GunScrollerScriptRef.Progressional_Locks();
        if (gunsScrollerWindow.activeSelf) {
            GunScrollerScriptRef.StartOnOpen();
        }
        goodiesScrollerScriptRef.updateColors();
        goodiesScrollerScriptRef.Progressional_Locks();
        if (goodiesScrollerWindow.activeSelf) {
            goodiesScrollerScriptRef.StartOnOpen();
        }
        cashBoxTXT.GetComponent<TextMeshProUGUI>().text = GameInfoController.control.playerGold.ToString("n0");
        AudioController.control.clickMenuSound();
        GameInfoController.control.has_clicked_do_prestige = true;
        prestige_blackout_fade_animation.transform.parent.gameObject.SetActive(true);
        ClickedBackFromACategory();
        StartCoroutine(DelayPrestigeRestart());
    }
    public void Clicked_Cancel_Prestige() {
        prestige_warning_msg.SetActive(false);
        AudioController.control.clickMenuSound();
        SetPrestige();
        #region PC control = start
        allowedFirstLevelControlPC = true;
        allowedToControlFirstLevelPRESTIGEwindow = true;
        #endregion
    }

    /// <summary>
    /// Gives the blackout 5 s, then has the shared fade run its "restart" action and open the
    /// hints.
    /// </summary>
    private IEnumerator DelayPrestigeRestart() {
        yield return new WaitForSeconds(5f);
        GameInfoController.control.fade.DoFade("restart");
        GameInfoController.control.fade.hints_open();
    }
    /// <summary>
    /// Keyboard handling runs only on PC builds. Mouse tracking runs on every build: any mouse
    /// movement switches the input-mode flag back to mouse.
    /// </summary>
    private void Update() {
        if (GameInfoController.control.PC_VERSION) {
            Controls();
        }
        if(Input.GetAxis("Mouse X") != 0 || Input.GetAxis("Mouse Y") != 0) {
            usingKeyboardSoDisableMouseHover = false;
        } 
    }
    /// <summary>
    /// Keyboard and pad navigation. On the category picker, left and right cycle the highlighted
    /// button and confirm opens it. Inside a category, confirm calls ClickedBuyButton. Cancel backs
    /// out of a category or closes the shop. All of it waits on allowedFirstLevelControlPC and on
    /// the key-repeat timer.
    /// </summary>
    void Controls() {
        if (allowedFirstLevelControlPC) {
            // At 60 fps this adds about 0.42 per frame, so starting from 0 the timer passes 10
            // after 24 frames, or 0.4 s.
            click_delayer += Time.deltaTime * 25;
            if (allowedFirstLevelControlPC) {
                if (ControlsManager.ControlsManagerPC.control.AnyKeyDown()) {
                    usingKeyboardSoDisableMouseHover = true; 
                    if (click_delayer > 10) {
                        if (threeBtnsWindow.activeSelf) {
                            if (ControlsManager.ControlsManagerPC.control.GetButtonHold(ControlsManager.ControlsManagerPC.ButtonTypes.right)) {
                                // -1 means nothing is highlighted. The first arrow press
                                // highlights button 0, whichever direction was pressed.
                                if (threeButtonsControlsPCref.currently_selected == -1) {
                                    threeButtonsControlsPCref.currently_selected = 0;
                                } else {
                                    threeButtonsControlsPCref.currently_selected += 1;
                                    // Moving right past the last entry of buttons wraps back to
                                    // index 0.
                                    if (threeButtonsControlsPCref.currently_selected > threeButtonsControlsPCref.buttons.Length - 1) {
                                        threeButtonsControlsPCref.currently_selected = 0;
                                    }
                                }
                                click_delayer = 0f;
                                // Sets Highlighted on the chosen button's animator and Normal on
                                // the others.
                                threeButtonsControlsPCref.buttonAnimators[threeButtonsControlsPCref.currently_selected].SetBool("Highlighted", true);
                                for (int i = 0; i < threeButtonsControlsPCref.buttons.Length; i += 1) {
                                    if (i != threeButtonsControlsPCref.currently_selected) {
                                        threeButtonsControlsPCref.buttonAnimators[i].SetBool("Normal", true);
                                    }
                                }
                                AudioController.control.guiSoundSource.PlayOneShot(AudioController.control.scrollerItemsScrollSound);
                            } else if (ControlsManager.ControlsManagerPC.control.GetButtonHold(ControlsManager.ControlsManagerPC.ButtonTypes.left)) {
                                if (threeButtonsControlsPCref.currently_selected == -1) {
                                    threeButtonsControlsPCref.currently_selected = 0;
                                } else {
                                    threeButtonsControlsPCref.currently_selected -= 1;
                                    if (threeButtonsControlsPCref.currently_selected < 0) {
                                        // Moving left from 0 wraps to index 2, the third category
                                        // button.
                                        threeButtonsControlsPCref.currently_selected = 2;
                                    }
                                }
                                click_delayer = 0f;
                                threeButtonsControlsPCref.buttonAnimators[threeButtonsControlsPCref.currently_selected].SetBool("Highlighted", true);
                                for (int i = 0; i < threeButtonsControlsPCref.buttons.Length; i += 1) {
                                    if (i != threeButtonsControlsPCref.currently_selected) {
                                        threeButtonsControlsPCref.buttonAnimators[i].SetBool("Normal", true);
                                    }
                                }
                                AudioController.control.guiSoundSource.PlayOneShot(AudioController.control.scrollerItemsScrollSound);
                            }
                            // Confirm maps highlight 0, 1 and 2 to categories 1 (cannons), 2
                            // (guns) and 3 (goodies). It is ignored while nothing is highlighted.
                            if (ControlsManager.ControlsManagerPC.control.GetButtonDown(ControlsManager.ControlsManagerPC.ButtonTypes.confirm) && threeButtonsControlsPCref.currently_selected != -1) {
                                int which = 0;
                                if (threeButtonsControlsPCref.currently_selected == 0) {
                                    which = 1;
                                } else if (threeButtonsControlsPCref.currently_selected == 1) {
                                    which = 2;
                                } else if (threeButtonsControlsPCref.currently_selected == 2) {
                                    which = 3;
                                }
                                ClickedOneOfTheCategories(which);
                            }
                        } else {
                            // Inside a category, confirm goes through ClickedBuyButton, which
                            // checks the same input gate again.
                            if (ControlsManager.ControlsManagerPC.control.GetButtonDown(ControlsManager.ControlsManagerPC.ButtonTypes.confirm)) {
                                ClickedBuyButton();
                            }
                        }
                        // Cancel does not reset the timer, so it can act on any frame where the
                        // timer is above 10.
                        if (ControlsManager.ControlsManagerPC.control.GetButtonDown(ControlsManager.ControlsManagerPC.ButtonTypes.cancel)) {
                            if (!backButtonActsAsExitNow) {
                                ClickedBackFromACategory();
                                backButtonActsAsExitNow = true; 
                                backBTNRT.GetComponent<Animator>().SetBool("Pressed", true);
                                // The three scroller scripts are disabled here;
                                // ClickedOneOfTheCategories enables them again when a category
                                // next opens.
                                cannonsscrollerScriptRef.enabled = false;
                                GunScrollerScriptRef.enabled = false;
                                goodiesScrollerScriptRef.enabled = false;
                            } else {
                                // Same close path as the back icon: a "close_shop" fade, and the
                                // shop-open flag is cleared.
                                GameInfoController.control.fade.DoFade("close_shop");
                                GameInfoController.control.shopOrCharShopCurrentlyOpen = false;
                                backBTNRT.GetComponent<Animator>().SetBool("Pressed", true);
                            }
                            AudioController.control.clickMenuSound();
                        }
                    } 
                } else {
                    // Setting the timer to 10 lets the next key press act at once, because that
                    // frame adds a little to it before the > 10 test.
                    anykeydown = false;
                    click_delayer = 10f;
                }
            }
        }
    }
}
