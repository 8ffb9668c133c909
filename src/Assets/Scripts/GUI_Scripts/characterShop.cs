/*
 * Drives the character shop screen. Each time the shop opens, OnEveryStart points its canvases at
 * the GUI camera, lays out buttons for the screen's aspect ratio and language, rebuilds the shared
 * list of unbought characters, and decides whether to show the tutorial message and the watch-ad
 * button. The select, roll, back, plus and watch-ad buttons call the public Clicked methods. A
 * 100-shell roll runs as three chained coroutines: Roll_Timer greys the controls and holds the
 * scroller's is_rolling flag for a random 0.5 to 2 seconds, Roll steps through the unbought list
 * while that flag stays set, and Finish_Roll plays the unlock animations, spends the shells, marks
 * the character bought and restores the controls. Most state lives in the
 * GameInfoController.control singleton and the characterScroller reference, and purchases,
 * selections and ad rewards are saved locally and to the cloud.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GameAnalyticsSDK;
using ChartboostSDK;

public class characterShop : MonoBehaviour
{

    public GameObject backBTN;
    public GameObject shellsbox;
    public characterScroller charScrollerScriptRef;
    public Canvas scroll_canvas;
    public UnityEngine.UI.Button back_button_canvas, roll_button_canvas;
    /// <summary>
    /// Gate checked by the select, roll and back handlers. The plus icon and watch-ad handlers
    /// don't check it. OnEveryStart sets it false while the first-visit tutorial message is up, and
    /// Clicked_Ok_Tutorial sets it true again, so those buttons do nothing behind the message.
    /// </summary>
    public bool allowFirstLevelControlPC = true;
    /// <summary>
    /// Current delay between roll steps. It starts at roll_speed, grows by 0.005 s after every step
    /// so the cycling slows down, and is reset to roll_speed after a purchase.
    /// </summary>
    float how_fast_to_roll;
    /// <summary>
    /// Roll cursor. Roll_Timer seeds it, and Roll advances it by one and uses it as an index into
    /// available_unbought_numbers, wrapping to 0 past the end or at -1.
    /// </summary>
    int prev_random_num = -1;
    /// <summary>
    /// Base step delay. OnEveryStart replaces this default with a random value between 0.005 and
    /// 0.02 s on each opening.
    /// </summary>
    float roll_speed = 0.02f;

    /// <summary>
    /// Scratch counter used only by Roll_Timer's search. It starts at -2 and is incremented before
    /// each comparison, so it holds i - 1 when the match is at list index i.
    /// </summary>
    public int roll_initial_list_num_finder;

    public GameObject tutorial_message;

    public UnityEngine.UI.Text tut_1_txt, tut_1_ok_txt;

    public Canvas tutorial_btn_canvas;

    public Canvas plusbtn_btn_canvas;

    public UnityEngine.UI.Text roll_translation_txt;
    /// <summary>
    /// Filled by OnEveryStart on each opening. The outlines are recoloured grey-blue while the roll
    /// button is disabled and set back to outline_color_3 afterwards.
    /// </summary>
    public UnityEngine.UI.Outline[] roll_translation_txt_outlines;

    public Sprite[] select_selected;

    public UnityEngine.UI.Text select_translation_txt;
    /// <summary>
    /// Filled by OnEveryStart on each opening. The outlines are recoloured grey-blue during a roll
    /// and set back to outline_color_1 after a purchase.
    /// </summary>
    public UnityEngine.UI.Outline[] select_translation_txt_outlines;


    /// <summary>
    /// outline_color_1 is the normal outline colour of the select label and outline_color_3 that of
    /// the roll label.
    /// </summary>
    public Color outline_color_1, outline_color_2, outline_color_3;

    public Canvas watch_ad_btn_canvas;
    public UnityEngine.UI.Text watch_ad_txt;
    public UnityEngine.UI.Text random_txt;

    /// <summary>
    /// Plays the shake clip on the PC version when a roll or selection is tried with fewer than 100
    /// shells, in place of opening the buy-more-shells window.
    /// </summary>
    public Animator shells_holder_shake_animator;

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Converts 0-255 channel values to the 0-1 range Unity colours use; the Vector4 converts
    /// implicitly where it is assigned to a Color. For example (173, 207, 255, 255) gives about
    /// (0.678, 0.812, 1, 1), the pale blue tint this class pairs with the grey material on disabled
    /// controls.
    /// </summary>
    public static Vector4 hexColor(float r, float g, float b, float a)
    {
        Vector4 c = new Vector4(r / 255.0f, g / 255.0f, b / 255.0f, a / 255.0f);


        return c;
    }

    /// <summary>
    /// Runs each time the shop is opened. Order matters: the outline arrays must be filled before
    /// Check_If_All_Chars_Unlocked recolours them, and List_Unbought_Items must rebuild the shared
    /// list before that check reads it.
    /// </summary>
    public void OnEveryStart()
    {
        // When the random-unit option is on, the stored selection is reset to ID 19, the same ID
        // ClickedSelectButton treats as the random choice.
        if (GameInfoController.control.select_random_unit_enabled)
            GameInfoController.control.unitSelected = 19;


        // Registers this shop object with the game-over window's charSelectShop field.
        GameInfoController.control.gameOverScriptRef.charSelectShop = gameObject;
        // Every canvas the player clicks gets the GUI camera as its world camera, so its rendering
        // and click detection go through that camera.
        charScrollerScriptRef.plain_bg.transform.parent.transform.GetComponent<Canvas>().worldCamera = GameInfoController.control.GUICamera;
        backBTN.GetComponent<Canvas>().worldCamera = GameInfoController.control.GUICamera;
        charScrollerScriptRef.rollBtn.GetComponent<Canvas>().worldCamera = GameInfoController.control.GUICamera;
        charScrollerScriptRef.buyBtn.GetComponent<Canvas>().worldCamera = GameInfoController.control.GUICamera;

        tutorial_btn_canvas.worldCamera = GameInfoController.control.GUICamera;
        plusbtn_btn_canvas.worldCamera = GameInfoController.control.GUICamera;
        watch_ad_btn_canvas.worldCamera = GameInfoController.control.GUICamera;

        // Hands the shop's shells counter text to the buy-more-shells window, which stores it in
        // its charshop_shells_txt field.
        GameInfoController.control.GUIScriptRef.buy_more_shells_window.GetComponent<Buy_More_Shells_Window>().charshop_shells_txt = charScrollerScriptRef.shells_txt;


        // The scroller's StartOnOpen runs before List_Unbought_Items walks its bttns array further
        // down.
        charScrollerScriptRef.StartOnOpen();




        // Each label gets two Outline components with the same colour and a (2, -2) offset,
        // shifted right and down. The references are kept so Roll_Timer, Finish_Roll and
        // Check_If_All_Chars_Unlocked can recolour them.
        roll_translation_txt_outlines[0] = roll_translation_txt.gameObject.AddComponent<UnityEngine.UI.Outline>();
        roll_translation_txt_outlines[1] = roll_translation_txt.gameObject.AddComponent<UnityEngine.UI.Outline>();

        roll_translation_txt_outlines[0].effectColor = outline_color_3;
        roll_translation_txt_outlines[1].effectColor = outline_color_3;

        roll_translation_txt_outlines[0].effectDistance = new Vector2(2, -2);
        roll_translation_txt_outlines[1].effectDistance = new Vector2(2, -2);

        select_translation_txt_outlines[0] = select_translation_txt.gameObject.AddComponent<UnityEngine.UI.Outline>();
        select_translation_txt_outlines[1] = select_translation_txt.gameObject.AddComponent<UnityEngine.UI.Outline>();

        select_translation_txt_outlines[0].effectColor = outline_color_1;
        select_translation_txt_outlines[1].effectColor = outline_color_1;

        select_translation_txt_outlines[0].effectDistance = new Vector2(2, -2);
        select_translation_txt_outlines[1].effectDistance = new Vector2(2, -2);

        // The layout is picked by camera aspect ratio, widest first. 16:9 (about 1.78) takes the
        // first branch, 16:10 (1.6) the second, 4:3 (1.33) the third, and anything narrower the
        // last. The two narrower branches place the shells box by world position rather than local
        // position and shrink it to about 0.79.
        if (GameInfoController.control.GUICamera.aspect >= 1.77f)
        {
            backBTN.GetComponent<RectTransform>().anchoredPosition = new Vector2(-7.489f, -3.674f);
            shellsbox.transform.localPosition = new Vector2(5.35f, -4.12f);
            shellsbox.transform.localScale = Vector3.one * 0.996056f;

        }
        else if (GameInfoController.control.GUICamera.aspect >= 1.50f)

        {
            backBTN.GetComponent<RectTransform>().anchoredPosition = new Vector2(-6.099f, -3.628f);
            shellsbox.transform.localPosition = new Vector2(4.03f, -4.22f);
            shellsbox.transform.localScale = Vector3.one * 0.996056f;

        }
        else if (GameInfoController.control.GUICamera.aspect >= 1.30f)
        {
            backBTN.GetComponent<RectTransform>().anchoredPosition = new Vector2(-5.321f, -3.628f);
            shellsbox.transform.position = new Vector2(3.91f, -4.26f);
            shellsbox.transform.localScale = Vector3.one * 0.79143f;

        }
        else
        {
            backBTN.GetComponent<RectTransform>().anchoredPosition = new Vector2(-4.8f, -3.628f);
            shellsbox.transform.position = new Vector2(3.42f, -4.25f);
            shellsbox.transform.localScale = Vector3.one * 0.79143f;
        }

        // The plus icon for buying shells is hidden on the PC version.
        if (GameInfoController.control.PC_VERSION)
        {
            plusbtn_btn_canvas.gameObject.SetActive(false);
        }


        // Rebuilds the unbought list and makes sure the buy-more-shells window starts hidden.
        List_Unbought_Items();
        GameInfoController.control.GUIScriptRef.buy_more_shells_window.SetActive(false);


        // A new base speed is drawn on each opening, so the roll's cycling pace differs from one
        // visit to the next.
        roll_speed = Random.Range(0.005f, 0.02f);
        how_fast_to_roll = roll_speed;


        // Translates the buy window's FREE label into the current language.
        GameInfoController.control.GUIScriptRef.buy_more_shells_window.GetComponent<Buy_More_Shells_Window>().FREE_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.free);

        Check_If_All_Chars_Unlocked();


        //if player already explained button, dont show first level help
        if (GameInfoController.control.char_shop_explained_player_clicked_ok == false || GameInfoController.control.always_show_various_windows_for_translation_testing)
        {
            // Blocks the shop's buttons until the player presses OK on the message
            // (Clicked_Ok_Tutorial). The message appears on every opening until then, or always
            // when the translation-testing flag is set.
            allowFirstLevelControlPC = false;
            tutorial_message.SetActive(true);

            tut_1_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.unlock_a_random_char_at_100_shells);
            tut_1_ok_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.okay);


            //for arabics, slightly enlarge text
            if (GameInfoController.language == GameInfoController.Language.Arabic)
            {
                tut_1_txt.font = GameInfoController.control.special_arabic_font;
                tut_1_txt.lineSpacing = 1.3f;
                tut_1_txt.horizontalOverflow = HorizontalWrapMode.Overflow;

                tut_1_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, -0.09f);
                tut_1_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(673.36f, 188.99f);



                tut_1_ok_txt.font = GameInfoController.control.special_arabic_font;
                tut_1_ok_txt.lineSpacing = 1.3f;
                tut_1_ok_txt.horizontalOverflow = HorizontalWrapMode.Overflow;

                tut_1_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.04f, -0.31f);
                tut_1_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(620.42f, 238.54f);

            }

            //for chinese, change box sizes
            if (GameInfoController.language == GameInfoController.Language.Chinese_Sim ||
                GameInfoController.language == GameInfoController.Language.Chinese_Trd ||
                GameInfoController.language == GameInfoController.Language.Japanese)
            {
                tut_1_txt.font = GameInfoController.control.chinese_font;

                tut_1_ok_txt.font = GameInfoController.control.chinese_font;

                tut_1_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -0.03f);
                tut_1_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(590.74f, 196.81f);

                tut_1_ok_txt.fontSize = 132;
                tut_1_ok_txt.lineSpacing = 0.94f;
            }

            // Korean uses the same CJK font and OK-label layout as the Chinese and Japanese branch
            // above, plus its own font size, overflow and box for the message text.
            if (GameInfoController.language == GameInfoController.Language.Korean)
            {
                tut_1_txt.font = GameInfoController.control.chinese_font;
                tut_1_txt.verticalOverflow = VerticalWrapMode.Overflow;
                tut_1_txt.fontSize = 70;

                tut_1_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.01f, 0);
                tut_1_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(717.02f, 192.78f);



                tut_1_ok_txt.font = GameInfoController.control.chinese_font;

                tut_1_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -0.03f);
                tut_1_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(590.74f, 196.81f);

                tut_1_ok_txt.fontSize = 132;
                tut_1_ok_txt.lineSpacing = 0.94f;

            }

            // Thai only swaps both fonts and resizes the OK label; the message text keeps its
            // default box.
            if (GameInfoController.language == GameInfoController.Language.Thai)
            {
                tut_1_txt.font = GameInfoController.control.thai_font;
                tut_1_ok_txt.font = GameInfoController.control.thai_font;

                tut_1_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -0.03f);
                tut_1_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(514.82f, 162.53f);

            }



        }
        else
        {
            tutorial_message.SetActive(false);
        }


        //watch ad button
        if (GameInfoController.control.PC_VERSION == false)
        {
            // The watch-ad button's grandparent is shown only on mobile with 85 to 99 shells.
            // Adding the 15-shell reward lifts any of those balances to at least 100, the roll
            // price: 85 + 15 = 100, 99 + 15 = 114.
            if (GameInfoController.control.playerShells >= 85 && GameInfoController.control.playerShells < 100)
            {
                watch_ad_btn_canvas.gameObject.transform.parent.parent.gameObject.SetActive(true);
            }
            else
            {
                watch_ad_btn_canvas.gameObject.transform.parent.parent.gameObject.SetActive(false);
            }

        }
        else
        {
            watch_ad_btn_canvas.gameObject.transform.parent.parent.gameObject.SetActive(false);
        }


        Set_Words();


    }



    /// <summary>
    /// Fills the select, roll, watch-ad and random labels with translated words, then swaps fonts
    /// and adjusts RectTransforms for the languages that need it. English keeps the parent
    /// SpriteRenderers on and hides random_txt; every other language hides those sprites and shows
    /// random_txt.
    /// </summary>
    void Set_Words()
    {
        select_translation_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.select);
        roll_translation_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.roll);
        watch_ad_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.watch_ad);
        random_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.random);


        if (GameInfoController.language != GameInfoController.Language.English)
        {
            roll_translation_txt.transform.parent.GetComponent<SpriteRenderer>().enabled = false;
            select_translation_txt.transform.parent.GetComponent<SpriteRenderer>().enabled = false;

            random_txt.gameObject.SetActive(true);
        }
        else
        {
            random_txt.gameObject.SetActive(false);
        }



        if (GameInfoController.language == GameInfoController.Language.Arabic)
        {
            select_translation_txt.font = GameInfoController.control.special_arabic_font;


            select_translation_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.06f, -0.07f);
            select_translation_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(270.56f, 96.4f);


            roll_translation_txt.font = GameInfoController.control.special_arabic_font;

            random_txt.font = GameInfoController.control.special_arabic_font;

            watch_ad_txt.font = GameInfoController.control.special_arabic_font;

            watch_ad_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.64f, -0.57f);
            watch_ad_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(509.645f, 168.83f);

        }
        else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim ||
         GameInfoController.language == GameInfoController.Language.Chinese_Trd || GameInfoController.language == GameInfoController.Language.Korean ||
        GameInfoController.language == GameInfoController.Language.Japanese)
        {
            // Chinese, Korean and Japanese share the CJK font and base layout. Japanese then
            // tightens the select line spacing, and the Korean block below overrides both labels'
            // spacing, positions and sizes.
            select_translation_txt.font = GameInfoController.control.chinese_font;


            select_translation_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.02f, -0.09f);
            select_translation_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(395.52f, 183.87f);
            if (GameInfoController.language == GameInfoController.Language.Japanese) { select_translation_txt.lineSpacing = 1.03f; }


            roll_translation_txt.font = GameInfoController.control.chinese_font;


            roll_translation_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.08f, -0.08f);
            roll_translation_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(307.82f, 159.66f);

            random_txt.font = GameInfoController.control.chinese_font;

            watch_ad_txt.font = GameInfoController.control.chinese_font;


            if (GameInfoController.language == GameInfoController.Language.Korean)
            {

                select_translation_txt.lineSpacing = 0.8f;

                select_translation_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.02f, 0.02f);
                select_translation_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(263.17f, 96.4f);


                roll_translation_txt.lineSpacing = 0.8f;

                roll_translation_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.03f, -0.02f);
                roll_translation_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(274.05f, 132.16f);
            }

        }
        else if (GameInfoController.language == GameInfoController.Language.Thai)
        {
            // Thai gets its own font and boxes for the select and roll labels; random and watch-ad
            // only change font.
            select_translation_txt.font = GameInfoController.control.thai_font;

            select_translation_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.02f, -0.1f);
            select_translation_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(245.25f, 138.65f);

            roll_translation_txt.font = GameInfoController.control.thai_font;

            roll_translation_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.05f, 0.007f);
            roll_translation_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(210.648f, 99.563f);

            random_txt.font = GameInfoController.control.thai_font;

            watch_ad_txt.font = GameInfoController.control.thai_font;

        }
    }

    /// <summary>
    /// Called by the tutorial OK button. It records that the message was acknowledged and saves
    /// locally and to the cloud, so OnEveryStart keeps the message hidden on later openings. It
    /// then re-enables the shop's buttons.
    /// </summary>
    public void Clicked_Ok_Tutorial()
    {
        GameInfoController.control.char_shop_explained_player_clicked_ok = true;
        GameInfoController.control.Save();
        Social_Controller.control.SaveCloud();
        tutorial_message.SetActive(false);
        AudioController.control.clickMenuSound();
        allowFirstLevelControlPC = true;
    }

    /// <summary>
    /// When no unbought characters are left, greys the roll button and its label with the same grey
    /// material, tint and outline colour Roll_Timer uses. ClickedRollButton checks for that grey
    /// material and then refuses to roll. The analytics event is sent every time this runs with an
    /// empty list, including on each opening.
    /// </summary>
    void Check_If_All_Chars_Unlocked()
    {
        if (GameInfoController.control.available_unbought_numbers.Count <= 0)
        {
            charScrollerScriptRef.rollBtn.GetComponent<Image>().material = GameInfoController.control.grey;
            charScrollerScriptRef.rollBtn.GetComponent<Image>().color = hexColor(173, 207, 255, 255);

            roll_translation_txt.transform.parent.GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
            roll_translation_txt.transform.parent.GetComponent<SpriteRenderer>().color = hexColor(173, 207, 255, 255);

            roll_translation_txt_outlines[0].effectColor = hexColor(98, 117, 144, 255);
            roll_translation_txt_outlines[1].effectColor = hexColor(98, 117, 144, 255);

            GameAnalytics.NewDesignEvent("Item Bought:All Chars Unlocked");

        }

    }

    /// <summary>
    /// Rebuilds available_unbought_numbers from scratch. The list stores positions in the
    /// scroller's bttns array, not character IDs; ownership is looked up through each button's ID
    /// component. Example: if bttns[3] carries ID 7 and boughtCharacter[7] is false, 3 is added. An
    /// empty result means every character shown is owned.
    /// </summary>
    void List_Unbought_Items()
    {
        GameInfoController.control.available_unbought_numbers.Clear();
        for (int i = 0; i < charScrollerScriptRef.bttns.Length; i++)
        {
            if (!GameInfoController.control.boughtCharacter[charScrollerScriptRef.bttns[i].GetComponent<ID>().IDnum])
            {
                GameInfoController.control.available_unbought_numbers.Add(i);
            }
        }



    }

    /// <summary>
    /// Starts the fade that closes the shop. It is ignored while the tutorial message is up, or
    /// while isKeyboardAllowed is false, which ClickedRollButton sets at the start of a roll and
    /// Finish_Roll clears at its end.
    /// </summary>
    public void Clicked_Back_Button()
    {
        if (allowFirstLevelControlPC && charScrollerScriptRef.isKeyboardAllowed)
        {

            GameInfoController.control.fade.DoFade("close_charshop");


            AudioController.control.clickMenuSound();
            GameInfoController.control.shopOrCharShopCurrentlyOpen = false;

        }
    }


    /// <summary>
    /// Hands control back to the game-over window. It re-enables the settings button and main
    /// camera, moves the game-over window back to y = 0, and refreshes its gold (formatted "n0",
    /// with thousands separators) and shells. Destroy only takes effect at the end of the frame, so
    /// the lines after it still run.
    /// </summary>
    public void Close_CharShop()
    {
        GameInfoController.control.settings_button_ref.GetComponent<Button>().enabled = true;
        GameInfoController.control.cameramain.enabled = true;
        GameInfoController.control.gameOverScriptRef.gameObject.transform.localPosition = new Vector2(GameInfoController.control.gameOverScriptRef.gameObject.transform.localPosition.x, 0);
        GameInfoController.control.gameOverScriptRef.gameObject.GetComponent<GameOverWindowScript>().totalCashTXT.GetComponent<TMPro.TextMeshProUGUI>().text = "" + GameInfoController.control.playerGold.ToString("n0");
        GameInfoController.control.gameOverScriptRef.gameObject.GetComponent<GameOverWindowScript>().Update_Shells();

        Destroy(gameObject);
        Camera.main.enabled = false;

        GameInfoController.control.GameLevelControllerScriptRef.Delay_Clear_Grabage();


    }

    /// <summary>
    /// Handles the select button for the scroller's currentlySelectedItem. An unowned character
    /// with fewer than 100 shells opens the buy window on mobile or shakes the shells box on PC. An
    /// owned character that isn't already chosen becomes unitSelected.
    /// </summary>
    public void ClickedSelectButton()
    {

        if (allowFirstLevelControlPC)
        {


            if (GameInfoController.control.playerShells < 100 && !GameInfoController.control.boughtCharacter[charScrollerScriptRef.bttns[charScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum])
            {
                if (GameInfoController.control.PC_VERSION == false)
                {
                    GameInfoController.control.GUIScriptRef.buy_more_shells_window.SetActive(true);
                    GameInfoController.control.GUIScriptRef.buy_more_shells_window.GetComponent<Buy_More_Shells_Window>().Start_On_Open();
                }
                else
                {
                    shells_holder_shake_animator.Play("charshop_shake_shells_cuz_not_enough", -1, 0);
                    shells_holder_shake_animator.speed = 1;

                }

            }
            else
            {
                if (GameInfoController.control.boughtCharacter[charScrollerScriptRef.bttns[charScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum] && GameInfoController.control.unitSelected != charScrollerScriptRef.bttns[charScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum)
                {
                    GameInfoController.control.unitSelected = charScrollerScriptRef.bttns[charScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum;
                }

            }
            // For any owned character, the scroller's current x position is stored in
            // characterScrollerXpos and prevSelectedID is reset to -1.
            if (GameInfoController.control.boughtCharacter[charScrollerScriptRef.bttns[charScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum])
            {
                GameInfoController.control.characterScrollerXpos = charScrollerScriptRef.holderMover.GetComponent<RectTransform>().transform.localPosition.x;
                charScrollerScriptRef.prevSelectedID = -1;

            }

            //show random unit selected
            if (GameInfoController.control.boughtCharacter[charScrollerScriptRef.bttns[charScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum] && charScrollerScriptRef.bttns[charScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum == 19)
            {
                // Choosing owned ID 19 turns random-unit mode on, and choosing any other owned
                // character turns it off. Unowned characters leave the flag as it was.
                // OnEveryStart reads this flag to reset unitSelected to 19.
                GameInfoController.control.select_random_unit_enabled = true;
            }
            else if (GameInfoController.control.boughtCharacter[charScrollerScriptRef.bttns[charScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum])
            {
                GameInfoController.control.select_random_unit_enabled = false;
            }

            // On mobile the scroller recolours and the choice is saved locally and to the cloud;
            // the PC branch skips both here.
            if (GameInfoController.control.PC_VERSION == false)
            {
                charScrollerScriptRef.updateColors();
                GameInfoController.control.Save();
                Social_Controller.control.SaveCloud();
            }

            AudioController.control.clickMenuSound();
        }
    }

    /// <summary>
    /// Starts a roll if unbought characters remain, the roll button isn't greyed and no roll is
    /// running. With at least 100 shells it starts Roll_Timer, which cycles through candidates only
    /// when more than one is left; with a single candidate it goes straight to the unlock. Keyboard
    /// input stays off until Finish_Roll turns it back on. The shells are spent in Finish_Roll, not
    /// here.
    /// </summary>
    public void ClickedRollButton()
    {
        if (allowFirstLevelControlPC)
        {

            if (GameInfoController.control.available_unbought_numbers.Count > 0 && charScrollerScriptRef.rollBtn.GetComponent<Image>().material != GameInfoController.control.grey && !charScrollerScriptRef.is_rolling)
            {
                if (GameInfoController.control.playerShells >= 100)
                {
                    if (GameInfoController.control.available_unbought_numbers.Count > 1)
                    {
                        StartCoroutine(Roll_Timer(true));
                        charScrollerScriptRef.isKeyboardAllowed = false;
                        charScrollerScriptRef.isUsingKeyboard = false;

                    }
                    else
                    {
                        StartCoroutine(Roll_Timer(false));
                        charScrollerScriptRef.isKeyboardAllowed = false;
                        charScrollerScriptRef.isUsingKeyboard = false;
                    }
                }
                //ask for more shells
                else if (GameInfoController.control.playerShells < 100)
                {
                    // Too few shells: mobile opens the buy-more-shells window, while PC plays the
                    // shake on the shells box.
                    if (GameInfoController.control.PC_VERSION == false)
                    {
                        GameInfoController.control.GUIScriptRef.buy_more_shells_window.SetActive(true);
                        GameInfoController.control.GUIScriptRef.buy_more_shells_window.GetComponent<Buy_More_Shells_Window>().Start_On_Open();
                    }
                    else
                    {
                        shells_holder_shake_animator.Play("charshop_shake_shells_cuz_not_enough", -1, 0);
                        shells_holder_shake_animator.speed = 1;

                    }



                }

                // On mobile, the position save and cloud save run after every accepted press,
                // including one that has just started a roll.
                if (GameInfoController.control.PC_VERSION == false)
                {
                    GameInfoController.control.characterScrollerXpos = charScrollerScriptRef.holderMover.GetComponent<RectTransform>().transform.localPosition.x;
                    GameInfoController.control.Save();
                    Social_Controller.control.SaveCloud();
                    charScrollerScriptRef.prevSelectedID = -1;
                    charScrollerScriptRef.updateColors();
                }
            }
            AudioController.control.clickMenuSound();
        }
    }

    /// <summary>
    /// Opening phase of a roll. It greys the back, buy and roll buttons and their labels, seeds the
    /// cursor for Roll and blocks input. It then keeps the scroller's is_rolling flag true for a
    /// random 0.5 to 2 seconds while Roll cycles. Finish_Roll calls it again with false when its
    /// purchase check fails.
    /// </summary>
    IEnumerator Roll_Timer(bool show_randomiser)
    {

        // While the outcome is hidden, the name display shows the unknown_name sprite and the
        // random label is hidden.
        charScrollerScriptRef.name_sprite_renderer.sprite = charScrollerScriptRef.unknown_name;
        random_txt.gameObject.SetActive(false);
        charScrollerScriptRef.name_sprite_renderer.enabled = true;


        backBTN.GetComponent<Image>().material = GameInfoController.control.grey;
        backBTN.GetComponent<Image>().color = hexColor(173, 207, 255, 255);

        charScrollerScriptRef.buyBtn.GetComponent<Image>().material = GameInfoController.control.grey;
        charScrollerScriptRef.buyBtn.GetComponent<Image>().color = hexColor(173, 207, 255, 255);

        charScrollerScriptRef.rollBtn.GetComponent<Image>().material = GameInfoController.control.grey;
        charScrollerScriptRef.rollBtn.GetComponent<Image>().color = hexColor(173, 207, 255, 255);


        roll_translation_txt.transform.parent.GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
        roll_translation_txt.transform.parent.GetComponent<SpriteRenderer>().color = hexColor(173, 207, 255, 255);

        roll_translation_txt_outlines[0].effectColor = hexColor(98, 117, 144, 255);
        roll_translation_txt_outlines[1].effectColor = hexColor(98, 117, 144, 255);

        select_translation_txt.transform.parent.GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
        select_translation_txt.transform.parent.GetComponent<SpriteRenderer>().color = hexColor(173, 207, 255, 255);

        select_translation_txt_outlines[0].effectColor = hexColor(98, 117, 144, 255);
        select_translation_txt_outlines[1].effectColor = hexColor(98, 117, 144, 255);

        // Seeds the cursor from the currently centred button. The loop looks for that button in
        // the unbought list; the counter then holds the previous list index (clamped to 0 when the
        // match is the first entry), and the entry at that index is stored. Example: list [2, 5,
        // 7] with button 5 centred matches at index 1, the counter is 0, and prev_random_num
        // becomes 2. If the centred button isn't in the list, prev_random_num keeps the button
        // position.
        roll_initial_list_num_finder = -2;
        prev_random_num = charScrollerScriptRef.currentlySelectedItem;
        Debug.Log("charScrollerScriptRef.currentlySelectedItem " + charScrollerScriptRef.currentlySelectedItem);

        for (int i = 0; i < GameInfoController.control.available_unbought_numbers.Count; i++)
        {
            roll_initial_list_num_finder++;
            Debug.Log(roll_initial_list_num_finder);
            if (GameInfoController.control.available_unbought_numbers[i] == prev_random_num)
            {
                if (roll_initial_list_num_finder > GameInfoController.control.available_unbought_numbers.Count)
                {
                    roll_initial_list_num_finder = 0;
                }
                else if (roll_initial_list_num_finder < 0)
                {
                    roll_initial_list_num_finder = 0;
                }
                prev_random_num = GameInfoController.control.available_unbought_numbers[roll_initial_list_num_finder];

                break;
            }
        }

        // Turning off the scroll canvas and the back and roll Button components blocks scrolling,
        // leaving and re-rolling until Finish_Roll turns them back on after a purchase.
        scroll_canvas.enabled = false;
        back_button_canvas.enabled = false;
        roll_button_canvas.enabled = false;

        // Roll starts right away. The timer only decides when is_rolling drops, after which the
        // next Roll step hands over to Finish_Roll.
        charScrollerScriptRef.is_rolling = true;
        StartCoroutine(Roll(show_randomiser));
        yield return new WaitForSeconds(Random.Range(0.5f, 2f));


        charScrollerScriptRef.is_rolling = false;
    }


    /// <summary>
    /// One step of the cycling, restarted as a new coroutine after each step. With show_randomiser
    /// it first waits how_fast_to_roll. Then, while is_rolling holds, it advances the cursor and
    /// writes the scroller's distance array: 999 for every button and 0 for the candidate, when
    /// that candidate is unowned. The delay grows 0.005 s per step, e.g. 0.01, 0.015, 0.02. Once
    /// is_rolling is false, the next step starts Finish_Roll. Without show_randomiser it makes one
    /// step, starts Finish_Roll at once and clears is_rolling itself.
    /// </summary>
    IEnumerator Roll(bool show_randomiser)
    {
        //wait a bit
        if (show_randomiser)
        { yield return new WaitForSeconds(how_fast_to_roll); }

        if (charScrollerScriptRef.is_rolling)
        {
            prev_random_num = prev_random_num + 1;



            // Wrap-around: with three candidates the cursor goes 0, 1, 2, 0, and -1 also maps to
            // 0.
            if (prev_random_num >= GameInfoController.control.available_unbought_numbers.Count || prev_random_num == -1) { prev_random_num = 0; }

            // The list entry is a position in bttns, used below as the button to mark.
            int temprandomnum = GameInfoController.control.available_unbought_numbers[prev_random_num];






            for (int i = 0; i < charScrollerScriptRef.bttns.Length; i++)
            {
                if (!GameInfoController.control.boughtCharacter[charScrollerScriptRef.bttns[temprandomnum].GetComponent<ID>().IDnum])
                {
                    charScrollerScriptRef.distance[i] = 999;
                    charScrollerScriptRef.distance[temprandomnum] = 0;
                }
            }

            how_fast_to_roll = how_fast_to_roll + 0.005f;
            if (show_randomiser)
            {
                StartCoroutine(Roll(show_randomiser));
            }
            else
            {
                StartCoroutine(Finish_Roll());

                charScrollerScriptRef.is_rolling = false;

            }
        }
        else
        {
            StartCoroutine(Finish_Roll());
        }

    }



    /// <summary>
    /// Closing phase. After 0.2 s it plays the unlock sound and the jailbox and shine animations on
    /// the centred button, then waits 2 s before the reveal animation. It buys the centred
    /// character if that character is still unowned and at least 100 shells remain; otherwise it
    /// starts Roll_Timer(false) again. Either way it stores the scroller position, saves locally
    /// and to the cloud, and turns keyboard input back on.
    /// </summary>
    IEnumerator Finish_Roll()
    {




        yield return new WaitForSeconds(0.2f);

        // Resets the shared GUI audio source to pitch 1 so the unlock sound plays at normal pitch.
        AudioController.control.guiSoundSource.pitch = 1;


        AudioController.control.guiSoundSource.PlayOneShot(AudioController.control.character_unlock_electric_sound);
        AudioController.control.clickMenuSound();

        charScrollerScriptRef.bttns[charScrollerScriptRef.currentlySelectedItem].GetComponent<Animator>().enabled = true;
        charScrollerScriptRef.bttns[charScrollerScriptRef.currentlySelectedItem].GetComponent<Animator>().Play("jailbox_unlocking_animation", -1, 0);
        charScrollerScriptRef.bttns[charScrollerScriptRef.currentlySelectedItem].GetComponent<Animator>().speed = 1;

        charScrollerScriptRef.shine_animator.gameObject.SetActive(true);
        charScrollerScriptRef.shine_animator.enabled = true;
        charScrollerScriptRef.shine_animator.Play("shine_animation", -1, 0);
        charScrollerScriptRef.shine_animator.speed = 1;



        yield return new WaitForSeconds(2);
        charScrollerScriptRef.bttns[charScrollerScriptRef.currentlySelectedItem].GetComponent<Animator>().enabled = true;
        charScrollerScriptRef.bttns[charScrollerScriptRef.currentlySelectedItem].GetComponent<Animator>().Play("char_animation_after_jailbox_exploded", -1, 0);
        charScrollerScriptRef.bttns[charScrollerScriptRef.currentlySelectedItem].GetComponent<Animator>().speed = 1;

        // The purchase: 100 shells are taken (e.g. 130 leaves 30), the character is marked bought
        // and becomes unitSelected, and the unbought list is rebuilt so the next roll and
        // Check_If_All_Chars_Unlocked no longer see it.
        if (GameInfoController.control.playerShells >= 100 && !GameInfoController.control.boughtCharacter[charScrollerScriptRef.bttns[charScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum])
        {
            GameInfoController.control.playerShells = GameInfoController.control.playerShells - 100;
            GameInfoController.control.boughtCharacter[charScrollerScriptRef.bttns[charScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum] = true;
            // The button at the index equal to the bought character's ID gets the diffuse material
            // and a white colour on its first child's sprite.
            charScrollerScriptRef.bttns[charScrollerScriptRef.bttns[charScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.diffuse;
            charScrollerScriptRef.bttns[charScrollerScriptRef.bttns[charScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = Color.white;



            GameInfoController.control.unitSelected = charScrollerScriptRef.bttns[charScrollerScriptRef.currentlySelectedItem].GetComponent<ID>().IDnum;



            List_Unbought_Items();
            // Adds to the unlocked-characters counter before Unlock_Some_Chars_Achiv is called.
            GameInfoController.control.number_of_extra_unlocked_chars += 1;
            Social_Controller.control.Unlock_Some_Chars_Achiv();

            GameInfoController.control.Save();

            Social_Controller.control.SaveCloud();


            Debug.Log(charScrollerScriptRef.currentlySelectedItem);
            Debug.Log("bought");

            // Re-enables scrolling, back and roll and resets the step delay. It then restores the
            // normal materials, colours and outline colours on every control Roll_Timer greyed.
            scroll_canvas.enabled = true;
            back_button_canvas.enabled = true;
            roll_button_canvas.enabled = true;

            how_fast_to_roll = roll_speed;

            charScrollerScriptRef.updateColors();


            backBTN.GetComponent<Image>().material = GameInfoController.control.diffuse;
            backBTN.GetComponent<Image>().color = Color.white;

            charScrollerScriptRef.buyBtn.GetComponent<Image>().material = GameInfoController.control.diffuse;
            charScrollerScriptRef.buyBtn.GetComponent<Image>().color = Color.white;

            charScrollerScriptRef.rollBtn.GetComponent<Image>().material = GameInfoController.control.diffuse;
            charScrollerScriptRef.rollBtn.GetComponent<Image>().color = Color.white;

            roll_translation_txt.transform.parent.GetComponent<SpriteRenderer>().material = GameInfoController.control.diffuse;
            roll_translation_txt_outlines[0].effectColor = outline_color_3;
            roll_translation_txt_outlines[1].effectColor = outline_color_3;

            select_translation_txt.transform.parent.GetComponent<SpriteRenderer>().color = Color.white;
            roll_translation_txt.transform.parent.GetComponent<SpriteRenderer>().color = Color.white;

            select_translation_txt.transform.parent.GetComponent<SpriteRenderer>().material = GameInfoController.control.diffuse;
            select_translation_txt_outlines[0].effectColor = outline_color_1;
            select_translation_txt_outlines[1].effectColor = outline_color_1;


            // After the scroller refreshes, Check_If_All_Chars_Unlocked greys the roll button
            // again if this was the last unowned character.
            charScrollerScriptRef.DontConst(true);

            charScrollerScriptRef.Check_Character_Icon_Sizes();
            Check_If_All_Chars_Unlocked();
        }
        else
        {
            StartCoroutine(Roll_Timer(false));
        }

        // The centred button's icon gets sorting order 9 whether or not the purchase went through.
        charScrollerScriptRef.bttns[charScrollerScriptRef.currentlySelectedItem].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sortingOrder = 9;
        GameInfoController.control.characterScrollerXpos = charScrollerScriptRef.holderMover.GetComponent<RectTransform>().transform.localPosition.x;


        GameInfoController.control.Save();
        Social_Controller.control.SaveCloud();

        // Re-enables keyboard navigation and with it the back button, both of which
        // ClickedRollButton blocked.
        charScrollerScriptRef.isKeyboardAllowed = true;
    }

    /// <summary>
    /// Opens the buy-more-shells window through the GUI script unless a roll is running; the click
    /// sound plays either way.
    /// </summary>
    public void Clicked_Plus_Icon_For_More_Shells()
    {
        if (charScrollerScriptRef.is_rolling == false)
        {
            GameInfoController.control.GUIScriptRef.Clicked_Plus_Icon_For_More_Shells();
            GameInfoController.control.GUIScriptRef.buy_more_shells_window.GetComponent<Buy_More_Shells_Window>().Start_On_Open();

        }
        AudioController.control.clickMenuSound();
    }




    /// <summary>
    /// Rewarded ad worth 15 shells. Unity Ads is used when its default placement (null) is ready,
    /// with the game paused while the ad plays. Otherwise a Chartboost rewarded video is requested,
    /// and its reward arrives later through didCompleteRewardedVideo.
    /// </summary>
    public void Clicked_Watch_Ad()
    {
        //if Unity
        Debug.Log("clicked watch ad");
        if (UnityEngine.Advertisements.Advertisement.isReady(null))
        {
            UnityEngine.Advertisements.ShowOptions options = new UnityEngine.Advertisements.ShowOptions { pause = true };

            options.resultCallback = result =>
            {
                // The result enum is compared by its name. A finished view adds 15 shells, saves,
                // updates the counter and hides the watch-ad button; unlike WatchedAdFinished,
                // this path doesn't add to number_of_times_watched_ads. A skipped view grants
                // nothing and builds an error message instead.
                if (result.ToString() == "Finished")
                {
                    GameInfoController.control.playerShells = GameInfoController.control.playerShells + 15;
                    GameInfoController.control.Save();
                    Social_Controller.control.SaveCloud();
                    charScrollerScriptRef.shells_txt.text = GameInfoController.control.playerShells.ToString("n0");
                    watch_ad_btn_canvas.gameObject.transform.parent.parent.gameObject.SetActive(false);

                    MobileNativeMessage message = new MobileNativeMessage(GameInfoController.TranslateWord(GameInfoController.Word.rewarded), GameInfoController.TranslateWord(GameInfoController.Word.you_have_been_rewarded) + " (+15 " + GameInfoController.TranslateWord(GameInfoController.Word.for_shells) + ")", GameInfoController.TranslateWord(GameInfoController.Word.okay));

                }
                if (result.ToString() == "Skipped")
                {
                    MobileNativeMessage message_2 = new MobileNativeMessage(GameInfoController.TranslateWord(GameInfoController.Word.error), GameInfoController.TranslateWord(GameInfoController.Word.plz_dont_skip), GameInfoController.TranslateWord(GameInfoController.Word.okay));

                }
            };


            UnityEngine.Advertisements.Advertisement.Show(null, options);

        }
        else
        {
            //if Chartboost
            Chartboost.showRewardedVideo(CBLocation.IAPStore);




        }
    }

    //Chartboost Reward Video
    void didCompleteRewardedVideo(CBLocation location, int reward)
    {
        // The reward value from Chartboost is only logged; the amount granted is fixed at 15 in
        // WatchedAdFinished.
        Debug.Log(string.Format("Completed video with reward: {0}", reward));
        WatchedAdFinished();
    }

    void OnEnable()
    {
        // Subscribes to Chartboost's completion event while the shop is enabled. OnDisable removes
        // the handler, so a disabled or destroyed shop no longer receives rewards.
        Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
    }

    void OnDisable()
    {
        Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
    }


    /// <summary>
    /// Chartboost reward handler. It counts the view toward the ad achievement, adds 15 shells,
    /// saves locally and to the cloud, refreshes the shells counter and hides the watch-ad button.
    /// </summary>
    void WatchedAdFinished()
    {
        GameInfoController.control.number_of_times_watched_ads += 1;
        Social_Controller.control.Check_How_Many_Time_Watched_Ad_Achiv();
        Debug.Log("watched ad till the end");
        GameInfoController.control.playerShells = GameInfoController.control.playerShells + 15;
        GameInfoController.control.Save();
        Social_Controller.control.SaveCloud();
        charScrollerScriptRef.shells_txt.text = GameInfoController.control.playerShells.ToString("n0");
        watch_ad_btn_canvas.gameObject.transform.parent.parent.gameObject.SetActive(false);

        MobileNativeMessage message_3 = new MobileNativeMessage(GameInfoController.TranslateWord(GameInfoController.Word.rewarded), GameInfoController.TranslateWord(GameInfoController.Word.you_have_been_rewarded) + " (+15 " + GameInfoController.TranslateWord(GameInfoController.Word.for_shells) + ")", GameInfoController.TranslateWord(GameInfoController.Word.okay));

    }



}
