/*
 * Fills a sign-in prompt with translated text when it starts and, for Arabic, Chinese, Japanese,
 * Korean and Thai, swaps in a matching font and adjusts font sizes, wrapping and label rects. Both
 * button handlers hide the window and play the menu click sound, and the log-in handler first asks
 * Social_Controller to sign in. Start runs once per component, so the texts and layout are applied
 * only the first time the window becomes active and are not refreshed if the language changes
 * later.
 */
using UnityEngine;
using UnityEngine.UI;

public class Please_Log_in_Window : MonoBehaviour {
    public Text txt_big;
    public Text text_small;
    public Text cancel_txt;
    public Text login_txt;

    /// <summary>
    /// Sign_In is requested before the window is deactivated; SetActive(false) does not stop this
    /// method, so the click sound still plays after the window is hidden.
    /// </summary>
    public void Clicked_Log_In() {
        Social_Controller.control.Sign_In();
        this.gameObject.SetActive(false);
        AudioController.control.clickMenuSound();

    }

    /// <summary>
    /// Dismisses the prompt with no sign-in call; if the window is shown again later, Start does
    /// not rerun.
    /// </summary>
    public void Clicked_Cancel() {
        this.gameObject.SetActive(false);
        AudioController.control.clickMenuSound();
    }

    // Use this for initialization
    void Start () {
        // The translations are written for every language; the branches below change only fonts
        // and layout, never the text itself.
        txt_big.text = GameInfoController.TranslateWord(GameInfoController.Word.yourenotloggedin);
        text_small.text = GameInfoController.TranslateWord(GameInfoController.Word.pleaselogintogetachievements);  
        cancel_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.cancel);
        login_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.login);
        // Only one branch runs, chosen by the global language setting; a language not listed keeps
        // the scene's default font and layout.
        if(GameInfoController.language == GameInfoController.Language.Arabic)
        {
            txt_big.font = GameInfoController.control.special_arabic_font;
            text_small.font = GameInfoController.control.special_arabic_font;
            cancel_txt.font = GameInfoController.control.special_arabic_font;
            login_txt.font = GameInfoController.control.special_arabic_font;

            // Overflow lets the body text run past the rect's width instead of wrapping;
            // resizeTextMaxSize only caps the size that best-fit sizing may pick, so it matters
            // only when best fit is on for this label.
            text_small.horizontalOverflow = HorizontalWrapMode.Overflow;
            text_small.resizeTextMaxSize = 75;
            txt_big.lineSpacing = 1.3f;
            text_small.lineSpacing = 1.3f;
            text_small.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -0.37f);
            text_small.GetComponent<RectTransform>().sizeDelta = new Vector2(1129.32f, 351.03f);
            login_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.09f, -0.06f);
            login_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(589.03f, 178.49f);
            cancel_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.187f, -0.150f);
            cancel_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(925.73f, 152.49f);

        }
        else if(GameInfoController.language == GameInfoController.Language.Chinese_Trd || GameInfoController.language == GameInfoController.Language.Chinese_Sim)
        {
            // Both Chinese variants share one font and identical settings, while line spacing and
            // wrapping stay as in the scene.
            txt_big.font = GameInfoController.control.chinese_font;
            txt_big.fontSize = 88;
            text_small.font = GameInfoController.control.chinese_font;
            text_small.fontSize = 70;
            text_small.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -0.86f);
            cancel_txt.font = GameInfoController.control.chinese_font;
            cancel_txt.fontSize = 139;
            login_txt.font = GameInfoController.control.chinese_font;
            login_txt.fontSize = 139;
            login_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.06f, -0.06f);
            login_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(567.66f, 201.76f);
            cancel_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.06f, -0.06f);
            cancel_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(563.35f, 212.89f);

        }
        else if (GameInfoController.language == GameInfoController.Language.Japanese)
        {
            // Japanese reuses chinese_font and the Chinese sizes and rects, except for a smaller
            // cancel label and vertical overflow on both button labels.
            txt_big.font = GameInfoController.control.chinese_font;
            txt_big.fontSize = 88;
            text_small.font = GameInfoController.control.chinese_font;
            text_small.fontSize = 70;
            text_small.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -0.86f);
            cancel_txt.font = GameInfoController.control.chinese_font;
            cancel_txt.fontSize = 107;
            // VerticalWrapMode.Overflow lets glyphs draw beyond the rect's height instead of
            // cutting off lines that do not fit.
            cancel_txt.verticalOverflow = VerticalWrapMode.Overflow;
            login_txt.font = GameInfoController.control.chinese_font;
            login_txt.fontSize = 139;
            login_txt.verticalOverflow = VerticalWrapMode.Overflow;
            login_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.06f, -0.06f);
            login_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(567.66f, 201.76f);
            cancel_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.06f, -0.06f);
            cancel_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(563.35f, 212.89f);
        }
        else if (GameInfoController.language == GameInfoController.Language.Korean)
        {
            // Korean also draws with chinese_font but uses larger sizes and is the only branch
            // that moves and resizes the title.
            txt_big.font = GameInfoController.control.chinese_font;
            txt_big.fontSize = 127;
            txt_big.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 3.27f);
            txt_big.GetComponent<RectTransform>().sizeDelta = new Vector2(1168.28f, 133.79f);
            txt_big.verticalOverflow = VerticalWrapMode.Overflow;
            text_small.font = GameInfoController.control.chinese_font;
            text_small.fontSize = 91;
            text_small.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -0.29f);
            text_small.GetComponent<RectTransform>().sizeDelta = new Vector2(1129.32f, 422.33f);
            text_small.verticalOverflow = VerticalWrapMode.Overflow;
            cancel_txt.font = GameInfoController.control.chinese_font;
            cancel_txt.fontSize = 162;
            cancel_txt.verticalOverflow = VerticalWrapMode.Overflow;
            cancel_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.06f, -0.06f);
            cancel_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(567.66f, 201.76f);
            login_txt.font = GameInfoController.control.chinese_font;
            login_txt.fontSize = 141;
            login_txt.verticalOverflow = VerticalWrapMode.Overflow;
            login_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.007f, -0.117f);
            login_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(567.66f, 201.76f);
            // These replace the cancel label position and size assigned a few lines above, so only
            // these values apply for Korean.
            cancel_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.06f, -0.194f);
            cancel_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(563.35f, 212.89f);
        }
        else if(GameInfoController.language == GameInfoController.Language.Thai)
        {
            // Thai only swaps fonts and moves and resizes the two button labels; font sizes,
            // spacing and the title and body rects keep their scene values.
            txt_big.font = GameInfoController.control.thai_font;
            text_small.font = GameInfoController.control.thai_font;
            cancel_txt.font = GameInfoController.control.thai_font;
            login_txt.font = GameInfoController.control.thai_font;
            login_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.0f, -0.064f);
            login_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(567.665f, 210.108f);
            cancel_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.038f, -0.072f);
            cancel_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(563.353f, 157.025f);

        }
    }
}
