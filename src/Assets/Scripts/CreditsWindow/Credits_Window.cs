/*
 * Drives a credits panel that shows either pre-drawn English text sprites or translated Text
 * labels, chosen from the global language setting. Start and On_Every_Start both run SetWords,
 * which switches between the two sets, fills each label through GameInfoController.TranslateWord,
 * applies per-language fonts, sizes and rect layouts, and loads the panel's two sprites from
 * Resources. Close_Credits hides the panel and nulls those sprites, so SetWords has to run again
 * before the panel is shown or its images stay empty. Two link buttons open an external page, play
 * the menu click and log an analytics design event.
 */
using UnityEngine;
using UnityEngine.UI;

public class Credits_Window : MonoBehaviour {

	/// <summary>
	/// Root transform of the panel; Start scales it down once for narrow screens.
	/// </summary>
	public Transform holder;
	/// <summary>
	/// Pre-drawn English text sprites, enabled only when the language is English and disabled for
	/// every other language.
	/// </summary>
	public SpriteRenderer[] drawn_english_texts; //EN
	/// <summary>
	/// The eleven translated labels, filled by SetWords for any non-English language;
	/// Show_Or_Hide_Translations enables or disables all eleven together.
	/// </summary>
	public Text jalrovik_roles_credits_translation_txt, pz_roles_credits_translation_txt, previous_game_translation_txt, voices_translation_txt, art_assist_translation_txt,
	programming_assist_translation_txt, music_translation_txt, sound_assist_translation_txt, management_assist_translation_txt, original_ttt_by_translation_txt, translated_by;

	/// <summary>
	/// main_credits_image gets its sprite in SetWords for every language, while
	/// english_texts_credits is an English-only overlay whose GameObject is active only for
	/// English; Close_Credits nulls both sprites.
	/// </summary>
	public SpriteRenderer main_credits_image, english_texts_credits; //EN

	/// <summary>
	/// Runs once per component lifetime, so the scaling below happens only here and not on later
	/// openings.
	/// </summary>
	void Start () {
		SetWords();
		// Example: a 5:4 screen has aspect 1.25, which is below 1.3, so the holder becomes 0.9
		// scale; a 4:3 screen is about 1.333 and keeps its scale. Nothing in this class sets the
		// scale back.
		if(GameInfoController.control.cameramain.aspect < 1.3f){
			holder.localScale = Vector3.one*.9f;
		}
	}

	/// <summary>
	/// Refresh entry for each time the panel is shown again; it re-reads the current language and
	/// reloads the sprites that Close_Credits cleared.
	/// </summary>
	public void On_Every_Start () {
		SetWords();
	}

	/// <summary>
	/// Picks English or translated mode from GameInfoController.language. For non-English it sets
	/// every label text, then overrides fonts and layout only for Arabic, both Chinese scripts,
	/// Japanese, Korean and Thai; any other language keeps the labels' current font, size and
	/// layout. The sprites are loaded at the end whichever language is active.
	/// </summary>
	private void SetWords () {
		
		if(GameInfoController.language == GameInfoController.Language.English){ //EN
			for(int x = 0; x < drawn_english_texts.Length; x++){
				drawn_english_texts[x].enabled = true;
			}
			// The English overlay object is activated here and deactivated in the non-English
			// branch, so only one of the two text sets is visible.
			english_texts_credits.gameObject.SetActive(true);
			// Hides the Text labels so they do not draw over the English sprites.
			Show_Or_Hide_Translations(false);
		}
		else{
			for(int x = 0; x < drawn_english_texts.Length; x++){
				drawn_english_texts[x].enabled = false;
			}
			english_texts_credits.gameObject.SetActive(false);
			Show_Or_Hide_Translations(true);
			// Each label gets its string from TranslateWord using its matching Word key; the two
			// role labels, the previous game label and the translated_by label each use their own
			// key.
			jalrovik_roles_credits_translation_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.jalrovik_roles);
			pz_roles_credits_translation_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.pz_roles);
			previous_game_translation_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.previous_game);
			voices_translation_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.voices_credits);
			art_assist_translation_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.art_assist_credits);
			programming_assist_translation_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.programming_assist_credits);
			music_translation_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.music_credits);
			sound_assist_translation_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.sound_assist_credits);
			management_assist_translation_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.management_assist_credits);
			original_ttt_by_translation_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.original_ttt_credits);
			translated_by.text = GameInfoController.TranslateWord(GameInfoController.Word.translated_by);

			// Arabic swaps the font on four labels only and lets the two role labels overflow
			// sideways instead of wrapping; their sizes and positions stay as authored.
			if(GameInfoController.language == GameInfoController.Language.Arabic){
				jalrovik_roles_credits_translation_txt.horizontalOverflow = HorizontalWrapMode.Overflow;
				pz_roles_credits_translation_txt.horizontalOverflow = HorizontalWrapMode.Overflow;
				jalrovik_roles_credits_translation_txt.font = GameInfoController.control.special_arabic_font;
				pz_roles_credits_translation_txt.font = GameInfoController.control.special_arabic_font;
				previous_game_translation_txt.font = GameInfoController.control.special_arabic_font;
				original_ttt_by_translation_txt.font = GameInfoController.control.special_arabic_font;
			}
			else if(GameInfoController.language == GameInfoController.Language.Chinese_Sim || GameInfoController.language == GameInfoController.Language.Chinese_Trd){
				jalrovik_roles_credits_translation_txt.font = GameInfoController.control.chinese_font;
				pz_roles_credits_translation_txt.font = GameInfoController.control.chinese_font;
				previous_game_translation_txt.font = GameInfoController.control.chinese_font;
				original_ttt_by_translation_txt.font = GameInfoController.control.chinese_font;
				translated_by.font = GameInfoController.control.chinese_font;
				voices_translation_txt.font = GameInfoController.control.chinese_font;
				art_assist_translation_txt.font = GameInfoController.control.chinese_font;
				programming_assist_translation_txt.font = GameInfoController.control.chinese_font;
				music_translation_txt.font = GameInfoController.control.chinese_font;
				sound_assist_translation_txt.font = GameInfoController.control.chinese_font;
				management_assist_translation_txt.font = GameInfoController.control.chinese_font;

				//font sizes
				voices_translation_txt.fontSize = 19;
				voices_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				art_assist_translation_txt.fontSize = 26;
				art_assist_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				programming_assist_translation_txt.fontSize = 29;
				programming_assist_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				music_translation_txt.fontSize = 39;
				music_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				sound_assist_translation_txt.fontSize = 35;
				sound_assist_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				management_assist_translation_txt.fontSize = 37;
				management_assist_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;

				jalrovik_roles_credits_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				jalrovik_roles_credits_translation_txt.fontSize = 48;
				// anchoredPosition and sizeDelta here are absolute values that replace the
				// authored rect layout rather than offsetting it.
				jalrovik_roles_credits_translation_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.44f,8.23f);
				jalrovik_roles_credits_translation_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(490.92f,126.37f);
				previous_game_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				previous_game_translation_txt.fontSize = 46;
				pz_roles_credits_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				pz_roles_credits_translation_txt.fontSize = 42;
				pz_roles_credits_translation_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.44f,-1.97f);
				pz_roles_credits_translation_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(453.48f,127.04f);
			}
			else if(GameInfoController.language == GameInfoController.Language.Japanese){
				jalrovik_roles_credits_translation_txt.font = GameInfoController.control.chinese_font;
				pz_roles_credits_translation_txt.font = GameInfoController.control.chinese_font;
				previous_game_translation_txt.font = GameInfoController.control.chinese_font;
				original_ttt_by_translation_txt.font = GameInfoController.control.chinese_font;
				translated_by.font = GameInfoController.control.chinese_font;
				voices_translation_txt.font = GameInfoController.control.chinese_font;
				art_assist_translation_txt.font = GameInfoController.control.chinese_font;
				programming_assist_translation_txt.font = GameInfoController.control.chinese_font;
				music_translation_txt.font = GameInfoController.control.chinese_font;
				sound_assist_translation_txt.font = GameInfoController.control.chinese_font;
				management_assist_translation_txt.font = GameInfoController.control.chinese_font;

				//font sizes
				voices_translation_txt.fontSize = 19;
				voices_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				art_assist_translation_txt.fontSize = 26;
				art_assist_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				programming_assist_translation_txt.fontSize = 29;
				programming_assist_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				music_translation_txt.fontSize = 39;
				music_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				sound_assist_translation_txt.fontSize = 35;
				sound_assist_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				management_assist_translation_txt.fontSize = 32;
				management_assist_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;

				jalrovik_roles_credits_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				jalrovik_roles_credits_translation_txt.fontSize = 48;
				jalrovik_roles_credits_translation_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.44f,8.23f);
				jalrovik_roles_credits_translation_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(490.92f,126.37f);
				previous_game_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				previous_game_translation_txt.fontSize = 46;
				pz_roles_credits_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				pz_roles_credits_translation_txt.fontSize = 33;
				pz_roles_credits_translation_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.44f,-2.1f);
				pz_roles_credits_translation_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(453.48f,127.04f);
			}
			else if(GameInfoController.language == GameInfoController.Language.Korean){
				jalrovik_roles_credits_translation_txt.font = GameInfoController.control.chinese_font;
				pz_roles_credits_translation_txt.font = GameInfoController.control.chinese_font;
				previous_game_translation_txt.font = GameInfoController.control.chinese_font;
				original_ttt_by_translation_txt.font = GameInfoController.control.chinese_font;
				translated_by.font = GameInfoController.control.chinese_font;
				voices_translation_txt.font = GameInfoController.control.chinese_font;
				art_assist_translation_txt.font = GameInfoController.control.chinese_font;
				programming_assist_translation_txt.font = GameInfoController.control.chinese_font;
				music_translation_txt.font = GameInfoController.control.chinese_font;
				sound_assist_translation_txt.font = GameInfoController.control.chinese_font;
				management_assist_translation_txt.font = GameInfoController.control.chinese_font;

				//font sizes
				voices_translation_txt.fontSize = 19;
				voices_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				art_assist_translation_txt.fontSize = 26;
				art_assist_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				programming_assist_translation_txt.fontSize = 29;
				programming_assist_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				music_translation_txt.fontSize = 39;
				music_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				sound_assist_translation_txt.fontSize = 35;
				sound_assist_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				management_assist_translation_txt.fontSize = 37;
				management_assist_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;

				jalrovik_roles_credits_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				jalrovik_roles_credits_translation_txt.fontSize = 48;
				jalrovik_roles_credits_translation_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.18f,8.12f);
				jalrovik_roles_credits_translation_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(490.92f,126.37f);
				previous_game_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				previous_game_translation_txt.fontSize = 60;
				pz_roles_credits_translation_txt.verticalOverflow = VerticalWrapMode.Overflow;
				pz_roles_credits_translation_txt.fontSize = 42;
				pz_roles_credits_translation_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(2.44f,-1.97f);
				pz_roles_credits_translation_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(453.48f,127.04f);
				translated_by.fontSize = 39;
				translated_by.verticalOverflow = VerticalWrapMode.Overflow;
			}
			else if(GameInfoController.language == GameInfoController.Language.Thai){
				jalrovik_roles_credits_translation_txt.font = GameInfoController.control.thai_font;
				pz_roles_credits_translation_txt.font = GameInfoController.control.thai_font;
				previous_game_translation_txt.font = GameInfoController.control.thai_font;
				original_ttt_by_translation_txt.font = GameInfoController.control.thai_font;
				translated_by.font = GameInfoController.control.thai_font;
				voices_translation_txt.font = GameInfoController.control.thai_font;
				art_assist_translation_txt.font = GameInfoController.control.thai_font;
				programming_assist_translation_txt.font = GameInfoController.control.thai_font;
				music_translation_txt.font = GameInfoController.control.thai_font;
				sound_assist_translation_txt.font = GameInfoController.control.thai_font;
				management_assist_translation_txt.font = GameInfoController.control.thai_font;
			}

		}

		//Load Images
		main_credits_image.sprite = Resources.Load<Sprite>("sprites/credits/credits");
		// Both sprites are loaded on every call, including non-English runs where the English
		// overlay's object is inactive; Close_Credits is what releases them again.
		english_texts_credits.sprite = Resources.Load<Sprite>("sprites/credits/credits_english_texts_smaller"); //EN
	}

	/// <summary>
	/// Sets only the Text components' enabled flags, not their GameObjects, so hidden labels keep
	/// their text and layout; true shows them and false hides them.
	/// </summary>
	private void Show_Or_Hide_Translations(bool show_or_hide){
		jalrovik_roles_credits_translation_txt.enabled = show_or_hide;
		pz_roles_credits_translation_txt.enabled = show_or_hide;
		previous_game_translation_txt.enabled = show_or_hide;
		voices_translation_txt.enabled = show_or_hide;
		art_assist_translation_txt.enabled = show_or_hide;
		programming_assist_translation_txt.enabled = show_or_hide;
		music_translation_txt.enabled = show_or_hide;
		sound_assist_translation_txt.enabled = show_or_hide;
		management_assist_translation_txt.enabled = show_or_hide;
		original_ttt_by_translation_txt.enabled = show_or_hide;
		translated_by.enabled = show_or_hide;
	}

	/// <summary>
	/// Hides the panel, plays the menu click and drops both sprite references; reopening needs
	/// On_Every_Start to run so SetWords can reload them.
	/// </summary>
	public void Close_Credits () {
		gameObject.SetActive(false);
		AudioController.control.clickMenuSound();
		main_credits_image.sprite = null;
		english_texts_credits.sprite = null; //EN
	}

	/// <summary>
	/// Opens an external video channel page with Application.OpenURL, plays the menu click and
	/// records a design event whose colon-separated id groups it under referral links.
	/// </summary>
	public void Clicked_Jalrovik_Youtube () {
		Application.OpenURL("https://www.youtube.com/user/Jalrovik");
		AudioController.control.clickMenuSound();
		GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Referral Links:Clicked Jalrovik Youtube");
	}

	/// <summary>
	/// Same pattern as the video link, for an app store page, logged under the same referral-links
	/// event group.
	/// </summary>
	public void Clicked_Crafty_Mountain () {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.pz.craftyMountain");
		AudioController.control.clickMenuSound();
		GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Referral Links:Clicked Crafty Mountain");
	}
}
