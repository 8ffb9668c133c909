/*
 * Runs a shop window where shells are bought through the Soomla store and spent on one of four
 * timed cash boosters. It also manages four sub-windows: confirm, bought, not-enough and
 * currently-active. Start_On_Open moves the game-over window up, greys or disables the booster
 * buttons from the shared GameInfoController state, shows any remaining booster time and applies
 * translated texts through Set_Words. Clicked_Buy_Money_Boost stores the chosen tier in
 * whichone_selected and opens either the confirm or the not-enough dialog.
 * Clicked_Confirm_Buy_Cash_Booster then reads that tier, writes duration, percentage and shell
 * balance back to GameInfoController and saves. Closing moves the game-over window back down and
 * refreshes its shell display.
 */
using UnityEngine;
using Soomla.Store;
using UnityEngine.UI;
using System;

/// <summary>
/// Nearly every handler reads or writes the singleton GameInfoController.control, so the window
/// keeps little state of its own beyond whichone_selected.
/// </summary>
public class Buy_More_Shells_Window : MonoBehaviour
{

    public GameObject reenable_mask_obj_to_fix_items;
    public GameObject all_btns_holder;
    /// <summary>
    /// Read only in Clicked_Close_Window. When true, closing moves the game-over window back to y 0
    /// unless a character shop exists and is active. Nothing in this class sets it.
    /// </summary>
    public bool Closed_GameOver_Window_To_Open_This_One = false;
    /// <summary>
    /// Confirmation dialog for a booster. Start hides it, Clicked_Buy_Money_Boost shows it, and
    /// confirm or cancel hides it again.
    /// </summary>
    public GameObject buy_money_boosts_window_ref;
    /// <summary>
    /// confirm_amount_of_shells_txt shows the cost as a negative number, such as -199, or the
    /// translated free word for the free first booster.
    /// </summary>
    public Text confirm_purchase_title_txt, confirm_buy_txt, confirm_cancel_txt, confirm_amount_of_shells_txt;

    /// <summary>
    /// Holds the tier 1 to 4 chosen in Clicked_Buy_Money_Boost and used by
    /// Clicked_Confirm_Buy_Cash_Booster. It starts at 0 and is left unchanged when the not-enough
    /// window opens, so it keeps the last tier that passed the shell check.
    /// </summary>
    int whichone_selected;

    /// <summary>
    /// Shown after a confirmed purchase. Its OK button hides it and also closes the whole window.
    /// </summary>
    public GameObject bought_window;
    public Text bought_window_info_txt, bought_window_ok_txt;

    /// <summary>
    /// Shown when the chosen tier is unaffordable or not 1 to 4. Its OK button only hides this
    /// dialog and leaves the shop open.
    /// </summary>
    public GameObject notenoughwindow;
    public Text notenoughshells_title_txt, notenough_ok_txt;

    /// <summary>
    /// Visible only while a booster timer runs. Start_On_Open writes a hh:mm:ss string into
    /// currentlyactive_timer.
    /// </summary>
    public GameObject currentlyactive_window;
    public Text currentlyactive_title_txt, currentlyactive_time_remaining_txt, currentlyactive_timer;

    /// <summary>
    /// Tint paired with the grey material on booster images whose tier can't be bought right now.
    /// </summary>
    public Color greyout_color;

    /// <summary>
    /// Optional shell counter in the character shop. Every write is null-checked, so the window
    /// works without it. It is formatted with n0, so 1234 shows as 1,234 under a culture that
    /// groups by thousands.
    /// </summary>
    public Text charshop_shells_txt;

    /// <summary>
    /// Badge over the first booster. Its final visibility in Start_On_Open depends only on
    /// has_1_free_cash_boost.
    /// </summary>
    public GameObject FREE_holder;
    public Text FREE_txt;

    /// <summary>
    /// Index 0 to 3 matches boosters 1 to 4 and the four price fields. Each element must carry a
    /// Button component, because Start_On_Open enables and disables it.
    /// </summary>
    public Image[] all_cash_booster_images;

    /// <summary>
    /// Shell price per booster tier. Each price is compared when greying images and when a tier is
    /// clicked, and subtracted on confirmation.
    /// </summary>
    int cash_boost_1_price = 99;
    int cash_boost_2_price = 199;
    int cash_boost_3_price = 499;
    int cash_boost_4_price = 999;

    // Use this for initialization
    void Start()
    {

        // Unity calls Start once, before the first frame the object is active, so the three
        // sub-windows begin hidden. Reopening later does not run it again; after that, each dialog
        // is hidden by its own handler.
        buy_money_boosts_window_ref.SetActive(false);
        bought_window.SetActive(false);
        notenoughwindow.SetActive(false);

    }

    /// <summary>
    /// Must run each time the window opens, since none of this state is refreshed in Start.
    /// </summary>
    public void Start_On_Open()
    {

        // Keeps the game-over window's x and sets its local y to 500 while this window is open.
        // Clicked_Close_Window sets y back to 0 when its flag check passes.
        GameInfoController.control.gameOverScriptRef.gameObject.transform.localPosition = new Vector2(GameInfoController.control.gameOverScriptRef.gameObject.transform.localPosition.x, 500);

        // The button is enabled again before the checks because an earlier opening may have
        // disabled it while a timer ran. Without this, the tier would stay unclickable after the
        // booster ended.
        all_cash_booster_images[0].GetComponent<Button>().enabled = true;
        // && binds tighter than ||, so tier 1 is greyed when shells are below 99 and no free
        // booster is owned, or when any booster timer runs. Example: 40 shells plus a free booster
        // and no timer keeps it white; 40 shells without the free booster greys it.
        if (GameInfoController.control.playerShells < cash_boost_1_price && GameInfoController.control.has_1_free_cash_boost == false || GameInfoController.control.cash_booster_remaining_time > 0)
        {
            all_cash_booster_images[0].material = GameInfoController.control.grey;
            all_cash_booster_images[0].color = greyout_color;

            // A running timer also disables the button and hides the FREE badge. Being short of
            // shells only greys the image, so the click still reaches Clicked_Buy_Money_Boost,
            // which opens the not-enough window.
            if (GameInfoController.control.cash_booster_remaining_time > 0)
            {
                all_cash_booster_images[0].GetComponent<Button>().enabled = false;

                FREE_holder.SetActive(false);
            }

        }
        else
        {
            // Affordable with no timer: the normal material and white colour replace any greying
            // left from an earlier opening.
            all_cash_booster_images[0].material = GameInfoController.control.diffuse;
            all_cash_booster_images[0].color = Color.white;
        }

        // Tiers 2 to 4 repeat the same pattern without the free-booster exception, each with its
        // own price.
        all_cash_booster_images[1].GetComponent<Button>().enabled = true;
        // Example: with 300 shells and no timer, tier 2 at 199 stays white, while tiers 3 at 499
        // and 4 at 999 are greyed but keep working buttons.
        if (GameInfoController.control.playerShells < cash_boost_2_price || GameInfoController.control.cash_booster_remaining_time > 0)
        {
            all_cash_booster_images[1].material = GameInfoController.control.grey;
            all_cash_booster_images[1].color = greyout_color;

            if (GameInfoController.control.cash_booster_remaining_time > 0)
            {
                all_cash_booster_images[1].GetComponent<Button>().enabled = false;
            }

        }
        else
        {
            all_cash_booster_images[1].material = GameInfoController.control.diffuse;
            all_cash_booster_images[1].color = Color.white;
        }

        all_cash_booster_images[2].GetComponent<Button>().enabled = true;
        if (GameInfoController.control.playerShells < cash_boost_3_price || GameInfoController.control.cash_booster_remaining_time > 0)
        {
            all_cash_booster_images[2].material = GameInfoController.control.grey;
            all_cash_booster_images[2].color = greyout_color;

            if (GameInfoController.control.cash_booster_remaining_time > 0)
            {
                all_cash_booster_images[2].GetComponent<Button>().enabled = false;
            }

        }
        else
        {
            all_cash_booster_images[2].material = GameInfoController.control.diffuse;
            all_cash_booster_images[2].color = Color.white;
        }


        all_cash_booster_images[3].GetComponent<Button>().enabled = true;
        if (GameInfoController.control.playerShells < cash_boost_4_price || GameInfoController.control.cash_booster_remaining_time > 0)
        {
            all_cash_booster_images[3].material = GameInfoController.control.grey;
            all_cash_booster_images[3].color = greyout_color;

            if (GameInfoController.control.cash_booster_remaining_time > 0)
            {
                all_cash_booster_images[3].GetComponent<Button>().enabled = false;
            }

        }
        else
        {
            all_cash_booster_images[3].material = GameInfoController.control.diffuse;
            all_cash_booster_images[3].color = Color.white;
        }


        // Hides the parent object of the game-over window's free-booster prompt every time this
        // window opens.
        GameInfoController.control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().activate_your_free_cash_boost_txt.transform.parent.gameObject.SetActive(false);

        // A positive remaining time means a booster is active, which shows the active panel with
        // its countdown.
        if (GameInfoController.control.cash_booster_remaining_time > 0)
        {
            currentlyactive_window.SetActive(true);

            // The remaining time is read as seconds: 300 gives 00:05:00 and 3725 gives 01:02:05.
            // This class sets the text once per opening, not every frame.
            TimeSpan t = TimeSpan.FromSeconds(GameInfoController.control.cash_booster_remaining_time);

            currentlyactive_timer.text = string.Format("{0:D2}:{1:D2}:{2:D2}",
                t.Hours,
                t.Minutes,
                t.Seconds);

        }
        else
        {
            currentlyactive_window.SetActive(false);

        }

        // This runs after the timer branch above, so the badge ends up visible whenever
        // has_1_free_cash_boost is true, even though that branch hid it while a timer ran.
        if (GameInfoController.control.has_1_free_cash_boost == false)
        {
            FREE_holder.SetActive(false);
        }
        else
        {
            FREE_holder.SetActive(true);

        }

        // Texts and per-language layout are applied again on every opening, so a language change
        // shows the next time the window opens.
        Set_Words();

    }

    /// <summary>
    /// Fills each dialog label from GameInfoController.TranslateWord. For Arabic, Chinese,
    /// Japanese, Korean and Thai it then swaps in the matching font and fixed positions, sizes,
    /// font sizes and wrap modes. Other languages keep the scene layout. Properties are only set
    /// here, never reset, so any field a branch skips keeps whatever the scene or an earlier call
    /// left.
    /// </summary>
    void Set_Words()
    {
        // confirm_amount_of_shells_txt gets no translation here, because Clicked_Buy_Money_Boost
        // writes the price or the free word into it on each click.
        confirm_purchase_title_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.confirm_purchase);
        confirm_buy_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.Buy);
        confirm_cancel_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.cancel);

        bought_window_info_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.cash_booster_bought);
        bought_window_ok_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.okay);
        notenoughshells_title_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.not_enough_shells);
        notenough_ok_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.okay);
        FREE_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.free);

        // The Arabic branch uses special_arabic_font with horizontal overflow, so lines are not
        // wrapped to the rect width. resizeTextMaxSize caps the size only when best-fit is enabled
        // on the Text component.
        if (GameInfoController.language == GameInfoController.Language.Arabic)
        {
            bought_window_info_txt.font = GameInfoController.control.special_arabic_font;
            bought_window_info_txt.horizontalOverflow = HorizontalWrapMode.Overflow;
            bought_window_info_txt.resizeTextMaxSize = 300;

            bought_window_info_txt.lineSpacing = 1.3f;

            // Each label gets its own fixed anchoredPosition and sizeDelta, both relative to its
            // RectTransform anchors.
            bought_window_info_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(1.35f, 0.09f);
            bought_window_info_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(979.96f, 437.43f);

            bought_window_ok_txt.font = GameInfoController.control.special_arabic_font;
            bought_window_ok_txt.horizontalOverflow = HorizontalWrapMode.Overflow;
            bought_window_ok_txt.resizeTextMaxSize = 300;

            bought_window_ok_txt.lineSpacing = 1;

            bought_window_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.04f, -0.1f);
            bought_window_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(525.32f, 161.64f);

            FREE_txt.font = GameInfoController.control.special_arabic_font;
            FREE_txt.horizontalOverflow = HorizontalWrapMode.Overflow;

            FREE_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-4.629f, -3.29f);
            FREE_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(141.19f, 40.37f);

            confirm_purchase_title_txt.font = GameInfoController.control.special_arabic_font;
            confirm_purchase_title_txt.horizontalOverflow = HorizontalWrapMode.Overflow;

            confirm_purchase_title_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(1.37f, 1.2f);
            confirm_purchase_title_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(849f, 150.15f);

            confirm_amount_of_shells_txt.font = GameInfoController.control.special_arabic_font;
            confirm_amount_of_shells_txt.horizontalOverflow = HorizontalWrapMode.Overflow;

            confirm_amount_of_shells_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(1.45f, 0.404f);
            confirm_amount_of_shells_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(386.97f, 200.25f);

            confirm_cancel_txt.font = GameInfoController.control.special_arabic_font;
            confirm_cancel_txt.horizontalOverflow = HorizontalWrapMode.Overflow;

            confirm_cancel_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.11f, -0.13f);
            confirm_cancel_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(514.14f, 209.41f);

            confirm_buy_txt.font = GameInfoController.control.special_arabic_font;
            confirm_buy_txt.horizontalOverflow = HorizontalWrapMode.Overflow;

            confirm_buy_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.02f, -0.08f);
            confirm_buy_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(549.12f, 192.98f);

            notenoughshells_title_txt.font = GameInfoController.control.special_arabic_font;
            notenoughshells_title_txt.horizontalOverflow = HorizontalWrapMode.Overflow;

            notenoughshells_title_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(1.38f, 0.97f);
            notenoughshells_title_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(826.55f, 184.43f);

            notenough_ok_txt.font = GameInfoController.control.special_arabic_font;
            notenough_ok_txt.horizontalOverflow = HorizontalWrapMode.Overflow;

            notenough_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.04f, -0.13f);
            notenough_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(616.51f, 174.78f);

            notenough_ok_txt.resizeTextMaxSize = 300;

        }
        else if (GameInfoController.language == GameInfoController.Language.Chinese_Trd || GameInfoController.language == GameInfoController.Language.Chinese_Sim)
        {
            // Both Chinese variants share this branch and chinese_font. Vertical overflow lets
            // glyphs extend past the rect height instead of being clipped.
            FREE_txt.font = GameInfoController.control.chinese_font;
            FREE_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-4.594f, -3.308f);
            FREE_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(284.45f, 126.63f);
            // FREE_txt is sized through its transform scale as well as its rect. Only the Chinese,
            // Japanese and Korean branches set this scale, and nothing here resets it.
            FREE_txt.fontSize = 0;
            FREE_txt.transform.localScale = Vector3.one * 0.0079114f;

            confirm_purchase_title_txt.font = GameInfoController.control.chinese_font;
            confirm_purchase_title_txt.verticalOverflow = VerticalWrapMode.Overflow;
            confirm_purchase_title_txt.fontSize = 113;

            confirm_purchase_title_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(1.41f, 1.03f);
            confirm_purchase_title_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(845.68f, 150.15f);

            confirm_amount_of_shells_txt.font = GameInfoController.control.chinese_font;
            confirm_amount_of_shells_txt.verticalOverflow = VerticalWrapMode.Overflow;

            confirm_buy_txt.font = GameInfoController.control.chinese_font;
            confirm_buy_txt.lineSpacing = 0.87f;
            confirm_buy_txt.verticalOverflow = VerticalWrapMode.Overflow;
            confirm_buy_txt.fontSize = 132;

            confirm_buy_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0.008f);
            confirm_buy_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(532.651f, 159.921f);

            confirm_cancel_txt.font = GameInfoController.control.chinese_font;
            confirm_cancel_txt.lineSpacing = 0.87f;
            confirm_cancel_txt.verticalOverflow = VerticalWrapMode.Overflow;
            confirm_cancel_txt.fontSize = 132;

            confirm_cancel_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);
            confirm_cancel_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(550f, 169f);

            bought_window_info_txt.font = GameInfoController.control.chinese_font;

            bought_window_info_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(1.36f, 0.05f);
            bought_window_info_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(945.45f, 476.94f);

            bought_window_ok_txt.font = GameInfoController.control.chinese_font;

            bought_window_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -0.07f);
            bought_window_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(532.651f, 191.599f);

            bought_window_ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
            bought_window_ok_txt.fontSize = 132;

            notenoughshells_title_txt.font = GameInfoController.control.chinese_font;

            notenoughshells_title_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(1.37f, 1.02f);
            notenoughshells_title_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(823.53f, 150.15f);

            notenoughshells_title_txt.verticalOverflow = VerticalWrapMode.Overflow;
            notenoughshells_title_txt.fontSize = 106;

            notenough_ok_txt.font = GameInfoController.control.chinese_font;

            notenough_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -0.07f);
            notenough_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(532.651f, 191.599f);

            notenough_ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
            notenough_ok_txt.fontSize = 132;
        }
        else if (GameInfoController.language == GameInfoController.Language.Japanese)
        {
            // Japanese also uses chinese_font. It matches the Chinese branch except for the title
            // size, the cancel label's spacing, size and rect, and the bought-window info label's
            // rect and size.
            FREE_txt.font = GameInfoController.control.chinese_font;
            FREE_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-4.594f, -3.308f);
            FREE_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(284.45f, 126.63f);
            FREE_txt.fontSize = 0;
            FREE_txt.transform.localScale = Vector3.one * 0.0079114f;

            confirm_purchase_title_txt.font = GameInfoController.control.chinese_font;
            confirm_purchase_title_txt.verticalOverflow = VerticalWrapMode.Overflow;
            confirm_purchase_title_txt.fontSize = 101;

            confirm_purchase_title_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(1.41f, 1.03f);
            confirm_purchase_title_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(845.68f, 150.15f);

            confirm_amount_of_shells_txt.font = GameInfoController.control.chinese_font;
            confirm_amount_of_shells_txt.verticalOverflow = VerticalWrapMode.Overflow;

            confirm_buy_txt.font = GameInfoController.control.chinese_font;
            confirm_buy_txt.lineSpacing = 0.87f;
            confirm_buy_txt.verticalOverflow = VerticalWrapMode.Overflow;
            confirm_buy_txt.fontSize = 132;

            confirm_buy_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0.008f);
            confirm_buy_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(532.651f, 159.921f);

            confirm_cancel_txt.font = GameInfoController.control.chinese_font;
            confirm_cancel_txt.lineSpacing = 1f;
            confirm_cancel_txt.verticalOverflow = VerticalWrapMode.Overflow;
            confirm_cancel_txt.fontSize = 99;

            confirm_cancel_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.005f, -0.028f);
            confirm_cancel_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(548.502f, 178.021f);

            bought_window_info_txt.font = GameInfoController.control.chinese_font;

            bought_window_info_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(1.39f, 0.08f);
            bought_window_info_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(978.64f, 499.15f);
            bought_window_info_txt.fontSize = 109;

            bought_window_ok_txt.font = GameInfoController.control.chinese_font;

            bought_window_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -0.07f);
            bought_window_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(532.651f, 191.599f);

            bought_window_ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
            bought_window_ok_txt.fontSize = 132;

            notenoughshells_title_txt.font = GameInfoController.control.chinese_font;

            notenoughshells_title_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(1.37f, 1.02f);
            notenoughshells_title_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(823.53f, 150.15f);

            notenoughshells_title_txt.verticalOverflow = VerticalWrapMode.Overflow;
            notenoughshells_title_txt.fontSize = 106;

            notenough_ok_txt.font = GameInfoController.control.chinese_font;

            notenough_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -0.07f);
            notenough_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(532.651f, 191.599f);

            notenough_ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
            notenough_ok_txt.fontSize = 132;
        }
        else if (GameInfoController.language == GameInfoController.Language.Korean)
        {
            // Korean also uses chinese_font, with its own sizes for the title, buy and cancel
            // labels and a shorter FREE rect.
            FREE_txt.font = GameInfoController.control.chinese_font;
            FREE_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-4.594f, -3.356f);
            FREE_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(284.45f, 96.901f);
            FREE_txt.fontSize = 0;
            FREE_txt.transform.localScale = Vector3.one * 0.0079114f;

            confirm_purchase_title_txt.font = GameInfoController.control.chinese_font;
            confirm_purchase_title_txt.verticalOverflow = VerticalWrapMode.Overflow;
            confirm_purchase_title_txt.fontSize = 114;

            confirm_purchase_title_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(1.41f, 1.03f);
            confirm_purchase_title_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(845.68f, 150.15f);

            confirm_amount_of_shells_txt.font = GameInfoController.control.chinese_font;
            confirm_amount_of_shells_txt.verticalOverflow = VerticalWrapMode.Overflow;

            confirm_buy_txt.font = GameInfoController.control.chinese_font;
            confirm_buy_txt.lineSpacing = 0.87f;
            confirm_buy_txt.verticalOverflow = VerticalWrapMode.Overflow;
            confirm_buy_txt.fontSize = 139;

            confirm_buy_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.04f, -0.02f);
            confirm_buy_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(532.651f, 159.921f);

            confirm_cancel_txt.font = GameInfoController.control.chinese_font;
            confirm_cancel_txt.lineSpacing = 1f;
            confirm_cancel_txt.verticalOverflow = VerticalWrapMode.Overflow;
            confirm_cancel_txt.fontSize = 148;

            confirm_cancel_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.005f, -0.151f);
            confirm_cancel_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(548.502f, 178.021f);

            bought_window_info_txt.font = GameInfoController.control.chinese_font;

            bought_window_info_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(1.39f, 0.08f);
            bought_window_info_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(978.64f, 499.15f);
            bought_window_info_txt.fontSize = 109;

            bought_window_ok_txt.font = GameInfoController.control.chinese_font;

            bought_window_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -0.07f);
            bought_window_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(532.651f, 191.599f);

            bought_window_ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
            bought_window_ok_txt.fontSize = 132;

            notenoughshells_title_txt.font = GameInfoController.control.chinese_font;

            notenoughshells_title_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(1.37f, 1.02f);
            notenoughshells_title_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(823.53f, 150.15f);

            notenoughshells_title_txt.verticalOverflow = VerticalWrapMode.Overflow;
            notenoughshells_title_txt.fontSize = 106;

            notenough_ok_txt.font = GameInfoController.control.chinese_font;

            notenough_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -0.07f);
            notenough_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(532.651f, 191.599f);

            notenough_ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
            notenough_ok_txt.fontSize = 132;

        }
        else if (GameInfoController.language == GameInfoController.Language.Thai)
        {
            // Thai only swaps fonts on every label and moves the FREE, buy, cancel and not-enough
            // OK labels. No wrap modes or font sizes change.
            bought_window_info_txt.font = GameInfoController.control.thai_font;
            bought_window_ok_txt.font = GameInfoController.control.thai_font;

            FREE_txt.font = GameInfoController.control.thai_font;
            FREE_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-4.588f, -3.364f);
            FREE_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(148.4f, 50.576f);

            confirm_purchase_title_txt.font = GameInfoController.control.thai_font;
            confirm_amount_of_shells_txt.font = GameInfoController.control.thai_font;

            confirm_buy_txt.font = GameInfoController.control.thai_font;
            confirm_buy_txt.lineSpacing = 0.87f;

            confirm_buy_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f, -0.1f);
            confirm_buy_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(532.651f, 159.921f);

            confirm_cancel_txt.font = GameInfoController.control.thai_font;
            confirm_cancel_txt.lineSpacing = 0.87f;

            confirm_cancel_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.06f, 0f);
            confirm_cancel_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(550.7441f, 169f);

            notenoughshells_title_txt.font = GameInfoController.control.thai_font;

            notenough_ok_txt.font = GameInfoController.control.thai_font;

            notenough_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.025f, -0.04f);
            notenough_ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(532.651f, 159.921f);
        }
    }

    /// <summary>
    /// Closes the window and moves the game-over window back down when it was left to open this
    /// one. It then refreshes the game-over shells and its booster star check.
    /// </summary>
    public void Clicked_Close_Window()
    {
        // Short-circuit evaluation avoids reading charShopScriptRef.gameObject when the reference
        // is null, because the first clause is already true in that case. With the flag set, y
        // returns to 0 unless a character shop exists and is active; in that case the game-over
        // window stays at y 500.
        if ((Closed_GameOver_Window_To_Open_This_One == true && GameInfoController.control.GUIScriptRef.charShopScriptRef == null) || (Closed_GameOver_Window_To_Open_This_One == true && GameInfoController.control.GUIScriptRef.charShopScriptRef.gameObject.activeSelf == false))
        {

            GameInfoController.control.gameOverScriptRef.gameObject.transform.localPosition = new Vector2(GameInfoController.control.gameOverScriptRef.gameObject.transform.localPosition.x, 0);

        }

        // These refreshes run before deactivation, so the game-over window shows the balance after
        // any booster bought here.
        GameInfoController.control.gameOverScriptRef.Update_Shells();
        GameInfoController.control.gameOverScriptRef.Check_If_Need_To_Show_Star_On_Cash_Booster();

        // Deactivating does not make Start run again on the next activation, so Start_On_Open is
        // what refreshes the window later.
        this.gameObject.SetActive(false);

        AudioController.control.clickMenuSound();
    }

    /// <summary>
    /// Starts a Soomla purchase for the pack's item ID. This handler itself changes neither
    /// playerShells nor any text.
    /// </summary>
    public void Clicked_Buy_Shells_1()
    {
        StoreInventory.BuyItem(My_Soomla_Shop_Items.SHELLS_1.ItemId);

        AudioController.control.clickMenuSound();

        // The debug note is written only when BUILDMODE is debug.
        if (GameInfoController.control.BUILDMODE == GameInfoController.BuildMode.debug)
        {
            GameInfoController.control.DebugTxt("clicked buy shells 1");
        }
    }

    /// <summary>
    /// Same flow as Clicked_Buy_Shells_1, using the SHELLS_2 item.
    /// </summary>
    public void Clicked_Buy_Shells_2()
    {
        StoreInventory.BuyItem(My_Soomla_Shop_Items.SHELLS_2.ItemId);

        AudioController.control.clickMenuSound();

        if (GameInfoController.control.BUILDMODE == GameInfoController.BuildMode.debug)
        {
            GameInfoController.control.DebugTxt("clicked buy shells 2");
        }
    }

    /// <summary>
    /// Same flow, using the SHELLS_3 item.
    /// </summary>
    public void Clicked_Buy_Shells_3()
    {
        StoreInventory.BuyItem(My_Soomla_Shop_Items.SHELLS_3.ItemId);

        AudioController.control.clickMenuSound();

        if (GameInfoController.control.BUILDMODE == GameInfoController.BuildMode.debug)
        {
            GameInfoController.control.DebugTxt("clicked buy shells 3");
        }
    }

    /// <summary>
    /// Same flow, using the SHELLS_4 item.
    /// </summary>
    public void Clicked_Buy_Shells_4()
    {
        StoreInventory.BuyItem(My_Soomla_Shop_Items.SHELLS_4.ItemId);

        AudioController.control.clickMenuSound();

        if (GameInfoController.control.BUILDMODE == GameInfoController.BuildMode.debug)
        {
            GameInfoController.control.DebugTxt("clicked buy shells 4");
        }
    }

    /// <summary>
    /// Unlike the four shell packs, the special offer writes no debug note.
    /// </summary>
    public void Clicked_Buy_SPECIAL_OFFER_1()
    {
        StoreInventory.BuyItem(My_Soomla_Shop_Items.SHELLS_SPECIAL_OFFER_1.ItemId);

        AudioController.control.clickMenuSound();
    }

    /// <summary>
    /// whichone is the tier 1 to 4 sent by the booster button. Only checks happen here; no shells
    /// are spent until Clicked_Confirm_Buy_Cash_Booster.
    /// </summary>
    public void Clicked_Buy_Money_Boost(int whichone)
    {
        // The free booster is checked first, so a player who owns one is not charged for tier 1
        // even when they have enough shells.
        if (whichone == 1 && GameInfoController.control.has_1_free_cash_boost == true)
        {
            confirm_amount_of_shells_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.free);
            buy_money_boosts_window_ref.SetActive(true);
            whichone_selected = whichone;
        }
        else if (whichone == 1 && GameInfoController.control.playerShells >= cash_boost_1_price)
        {
            // Example: tier 1 with 150 shells and no free booster shows -99 in the confirm dialog.
            confirm_amount_of_shells_txt.text = "-" + cash_boost_1_price;

            buy_money_boosts_window_ref.SetActive(true);

            whichone_selected = whichone;
        }
        else if (whichone == 2 && GameInfoController.control.playerShells >= cash_boost_2_price)
        {
            confirm_amount_of_shells_txt.text = "-" + cash_boost_2_price;

            buy_money_boosts_window_ref.SetActive(true);

            whichone_selected = whichone;
        }
        else if (whichone == 3 && GameInfoController.control.playerShells >= cash_boost_3_price)
        {
            confirm_amount_of_shells_txt.text = "-" + cash_boost_3_price;

            buy_money_boosts_window_ref.SetActive(true);

            whichone_selected = whichone;
        }
        else if (whichone == 4 && GameInfoController.control.playerShells >= cash_boost_4_price)
        {
            confirm_amount_of_shells_txt.text = "-" + cash_boost_4_price;

            buy_money_boosts_window_ref.SetActive(true);

            whichone_selected = whichone;
        }
        else
        {
            // Reached when shells are short or whichone is outside 1 to 4. A running timer is not
            // tested here; those clicks are stopped by the buttons Start_On_Open disabled.
            notenoughwindow.SetActive(true);
        }

        // Refreshes the character shop counter even though no shells change in this method.
        if (charshop_shells_txt != null)
        {
            charshop_shells_txt.text = GameInfoController.control.playerShells.ToString("n0");
        }

        AudioController.control.clickMenuSound();
    }

    /// <summary>
    /// Applies the tier in whichone_selected. It hides the confirm dialog, shows the bought window,
    /// sets the waiting-to-start flag, stores a 300 duration that is copied into
    /// cash_booster_remaining_time, sets a tier-specific percentage and subtracts the price. Any
    /// other value skips that block but still runs the refresh and save steps below.
    /// </summary>
    public void Clicked_Confirm_Buy_Cash_Booster()
    {
        if (whichone_selected == 1)
        {
            buy_money_boosts_window_ref.SetActive(false);

            AudioController.control.clickMenuSound();

            bought_window.SetActive(true);
            GameInfoController.control.bought_cashbooster_waiting_to_start_counter = true;

            // The same 300 goes into the remaining time, which Start_On_Open would show as
            // 00:05:00.
            GameInfoController.control.bought_cashbooster_which_one_time = 300;
            GameInfoController.control.cash_booster_remaining_time = GameInfoController.control.bought_cashbooster_which_one_time;
            // Tiers 1 to 4 store 0.15, 0.5, 1.5 and 5 here. Duration and the shared steps are the
            // same for every tier.
            GameInfoController.control.bought_cashbooster_which_one_percentage = 0.15f;

            // This check runs before the flag is cleared below. Swapping the two blocks would
            // charge 99 shells for the free booster.
            if (GameInfoController.control.has_1_free_cash_boost == false)
            {
                GameInfoController.control.playerShells -= cash_boost_1_price;
            }

            if (GameInfoController.control.has_1_free_cash_boost == true)
            {
                GameInfoController.control.has_1_free_cash_boost = false;
                // Saving right after clearing the flag records that the free booster is used. Save
                // runs again in the shared steps.
                GameInfoController.control.Save();
                FREE_holder.SetActive(false);
            }

        }
        else if (whichone_selected == 2)
        {
            buy_money_boosts_window_ref.SetActive(false);

            AudioController.control.clickMenuSound();
            bought_window.SetActive(true);
            GameInfoController.control.bought_cashbooster_waiting_to_start_counter = true;

            GameInfoController.control.bought_cashbooster_which_one_time = 300;
            GameInfoController.control.cash_booster_remaining_time = GameInfoController.control.bought_cashbooster_which_one_time;
            GameInfoController.control.bought_cashbooster_which_one_percentage = 0.5f;

            // Affordability was checked against 199 when Clicked_Buy_Money_Boost opened the
            // dialog.
            GameInfoController.control.playerShells -= cash_boost_2_price;
        }
        else if (whichone_selected == 3)
        {
            buy_money_boosts_window_ref.SetActive(false);

            AudioController.control.clickMenuSound();
            bought_window.SetActive(true);
            GameInfoController.control.bought_cashbooster_waiting_to_start_counter = true;

            GameInfoController.control.bought_cashbooster_which_one_time = 300;
            GameInfoController.control.cash_booster_remaining_time = GameInfoController.control.bought_cashbooster_which_one_time;
            GameInfoController.control.bought_cashbooster_which_one_percentage = 1.5f;

            GameInfoController.control.playerShells -= cash_boost_3_price;
        }
        else if (whichone_selected == 4)
        {
            buy_money_boosts_window_ref.SetActive(false);

            AudioController.control.clickMenuSound();
            bought_window.SetActive(true);
            GameInfoController.control.bought_cashbooster_waiting_to_start_counter = true;

            GameInfoController.control.bought_cashbooster_which_one_time = 300;
            GameInfoController.control.cash_booster_remaining_time = GameInfoController.control.bought_cashbooster_which_one_time;
            GameInfoController.control.bought_cashbooster_which_one_percentage = 5;

            GameInfoController.control.playerShells -= cash_boost_4_price;
        }

        // In translation-testing mode only the stored duration is zeroed here;
        // cash_booster_remaining_time keeps the 300 it already received.
        if (GameInfoController.control.always_show_various_windows_for_translation_testing == true)
        {
            GameInfoController.control.bought_cashbooster_which_one_time = 0;
        }

        // Shared steps for every confirmation: refresh the game-over shells, switch the booster
        // icon to plus_icon_and_tick[1], save, update the character shop counter and rerun the
        // star check.
        GameInfoController.control.gameOverScriptRef.Update_Shells();

        GameInfoController.control.gameOverScriptRef.cashbooster_plusicon.sprite = GameInfoController.control.gameOverScriptRef.plus_icon_and_tick[1];
        GameInfoController.control.Save();

        if (charshop_shells_txt != null)
        {
            charshop_shells_txt.text = GameInfoController.control.playerShells.ToString("n0");
        }

        GameInfoController.control.gameOverScriptRef.Check_If_Need_To_Show_Star_On_Cash_Booster();
    }

    /// <summary>
    /// Hides only the confirm dialog. No shells were spent, and whichone_selected keeps its value
    /// until the next tier that passes the check.
    /// </summary>
    public void Clicked_Cancel_Buy_Money_Boost()
    {
        GameInfoController.control.gameOverScriptRef.Update_Shells();
        buy_money_boosts_window_ref.SetActive(false);
        AudioController.control.clickMenuSound();
    }

    /// <summary>
    /// Goes through Clicked_Close_Window, so the click sound plays there and the whole window
    /// closes, not just the bought dialog.
    /// </summary>
    public void Clicked_Ok_On_Bought_Window()
    {
        GameInfoController.control.gameOverScriptRef.Update_Shells();
        bought_window.SetActive(false);
        Clicked_Close_Window();
    }

    /// <summary>
    /// Hides only the not-enough dialog and leaves the shop open for buying shells.
    /// </summary>
    public void Clicked_Ok_On_notenoughshells_Window()
    {
        GameInfoController.control.gameOverScriptRef.Update_Shells();
        notenoughwindow.SetActive(false);
        AudioController.control.clickMenuSound();
    }
}
