/*
 * Drives the settings menu's two panels (main and language) and the buttons on them, including the
 * translated text of every label. SetWords is the hub: it applies the build- and
 * platform-dependent button visibility via OnOpen, puts each label's layout back to its scene
 * values, writes the translations, then applies font and layout changes for the current language.
 * Button handlers change shared state on GameInfoController.control or AudioController.control,
 * refresh the affected text, and call Save so the choice persists. WhichLanguage also has other
 * screens rewrite their words, so every visible text follows the new language.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using ArabicSupport;

public class Settings: MonoBehaviour {
	public Image settings_btn_img;
	/// <summary>
	/// Main panel; it and languagesettings are toggled as a pair by StartOnOpen, ClickLanguageMenu,
	/// WhichLanguage and clickBackFromLanguages, so only one of them is active after any of those
	/// calls.
	/// </summary>
	public GameObject mainsettings;
	public GameObject languagesettings;
	public Credits_Window credits_script_ref;

	public Text settings;
	public Text language;
	public Text languageBtnTxt;
	public Text resumeGameBtnTXT;
	public Text creditsTXT;
	public Text logintxt;
	public Text credits_btn_txt;
	public Text musicofftxt;
	public Text give_up_txt;
	public Text cloud_load_txt;
	public Text mute_txt;
	public GameObject login_small_icon;
	public GameObject login_button;
	/// <summary>
	/// Gets the result of ArabicFixer.Fix on a fixed Arabic string each time SetWords runs,
	/// whatever the current language is.
	/// </summary>
	public Text arabicLanguageTXTtoFix;
	public Button give_up_btn, cloud_load_btn;
	/// <summary>
	/// Shown by OnOpen only when the build mode is debug, and hidden otherwise.
	/// </summary>
	public GameObject debug_cheats_button;

	/// <summary>
	/// Dimmed and hidden together with the cloud load button and text on the Amazon platform.
	/// </summary>
	public SpriteRenderer cloud_img;

	/// <summary>
	/// A disabled MonoBehaviour does not get Start, so Start and its first SetWords call wait until
	/// something enables this component.
	/// </summary>
	void Awake() {
		this.enabled=false;
	}

	/// <summary>
	/// Begins with the language panel and the credits window hidden, then fills in every label.
	/// </summary>
	void Start() {
		this.languagesettings.SetActive(false);
		this.credits_script_ref.gameObject.SetActive(false);
		float ratio=3.7f*Screen.width/Screen.height;
		SetWords();
	}

	/// <summary>
	/// Reapplies visibility that depends on the store platform and the build mode; SetWords calls
	/// it first, so every refresh keeps these buttons correct.
	/// </summary>
	void OnOpen() {
		if (GameInfoController.control.ANDROIDPLATFORM==GameInfoController.AndroidPlatform.Amazon)
		{
			// The colours are half transparent (alpha 100 of 255 gives about 0.39) and are set
			// before the objects are hidden, so they are what shows if something activates them
			// again.
			cloud_load_btn.GetComponent<Image>().color=Settings.hexColor(255,255,255,100);
			cloud_load_txt.color=Settings.hexColor(255,255,204,100);
			cloud_img.color=Settings.hexColor(255,255,255,100);
			cloud_load_btn.gameObject.SetActive(false);
			cloud_load_txt.gameObject.SetActive(false);
			cloud_img.gameObject.SetActive(false);
		}
		  
		if (GameInfoController.control.BUILDMODE==GameInfoController.BuildMode.debug) {
			debug_cheats_button.SetActive(true);
		} else {
			debug_cheats_button.SetActive(false);
		}
		 
	}
	/// <summary>
	/// Turns 0–255 channel values into the 0–1 range Unity colours use; for example,
	/// hexColor(255,255,204,100) gives (1, 1, 0.8, 0.392). The result is a Vector4 and is assigned
	/// straight to colour properties.
	/// </summary>
	public static Vector4 hexColor(float r, float g, float b, float a){
		Vector4 color= new Vector4(r/255f,g/255f,b/255f,a/255f);
		return color;
	}
	// what SetWords changes for some languages, as the scene sets it, so that the next language starts from it
	private struct TextLayout {
		public int fontSize, maxSize;
		public float lineSpacing;
		public Vector2 position, size;
		public VerticalWrapMode overflow;
	}
	/// <summary>
	/// Parallel to default_layouts: entry i of that array holds the captured layout of
	/// resettable_texts[i]. Both stay null until RestoreTextDefaults first runs.
	/// </summary>
	private Text[] resettable_texts;
	private TextLayout[] default_layouts;

	/// <summary>
	/// Puts the nine button and title labels back to the layout they had when this method first
	/// ran. Fonts are not part of the snapshot, so each branch of SetWords assigns fonts itself.
	/// </summary>
	private void RestoreTextDefaults() {
		if (resettable_texts==null) {
			// The snapshot is taken only once, on the first call. That call comes from SetWords in
			// Start, before any per-language tweak, so the captured values are the ones the scene
			// set.
			resettable_texts=new Text[]{settings, credits_btn_txt, resumeGameBtnTXT, give_up_txt, musicofftxt, languageBtnTxt, logintxt, cloud_load_txt, mute_txt};
			default_layouts=Array.ConvertAll(resettable_texts, t => new TextLayout {
				fontSize=t.fontSize, maxSize=t.resizeTextMaxSize, lineSpacing=t.lineSpacing, overflow=t.verticalOverflow,
				position=t.GetComponent<RectTransform>().anchoredPosition, size=t.GetComponent<RectTransform>().sizeDelta });
		}
		// Every captured field is written back. A language that changes nothing, such as the Latin
		// branch, then shows the scene layout and not the previous language's layout.
		for (int i=0; i<resettable_texts.Length; i++) {
			Text t=resettable_texts[i];
			TextLayout d=default_layouts[i];
			t.fontSize=d.fontSize;
			t.resizeTextMaxSize=d.maxSize;
			t.lineSpacing=d.lineSpacing;
			t.verticalOverflow=d.overflow;
			t.GetComponent<RectTransform>().anchoredPosition=d.position;
			t.GetComponent<RectTransform>().sizeDelta=d.size;
		}
	}

	/// <summary>
	/// Refreshes every label in the menu. StartOnOpen, ClickLanguageMenu, WhichLanguage and
	/// Clicked_Log_In call it after the language, login, music or mute state may have changed.
	/// </summary>
	public void SetWords() {
		this.OnOpen();
		// Must run before the language branches below. Otherwise tweaks would pile up across
		// switches: after Korean set font size 66, choosing English would keep 66, because the
		// Latin branch touches only fonts.
		RestoreTextDefaults();
		
		arabicLanguageTXTtoFix.text=ArabicFixer.Fix("الرصاص");
		settings.text=GameInfoController.TranslateWord(GameInfoController.Word.Settings);
		language.text=GameInfoController.TranslateWord(GameInfoController.Word.Language);
		languageBtnTxt.text=GameInfoController.TranslateWord(GameInfoController.Word.Language);
		give_up_txt.text=GameInfoController.TranslateWord(GameInfoController.Word.give_up_game);
		cloud_load_txt.text=GameInfoController.TranslateWord(GameInfoController.Word.load_game);
		// The login button label names the action the click will take: log in when signed out, log
		// out when signed in. The music and mute labels below work the same way.
		if (!GameInfoController.control.Logged_In) {
			logintxt.text=GameInfoController.TranslateWord(GameInfoController.Word.login);
		} else {
			logintxt.text=GameInfoController.TranslateWord(GameInfoController.Word.logout);
		}
		if (GameInfoController.control.music_activated) {
			musicofftxt.text=GameInfoController.TranslateWord(GameInfoController.Word.Disable_Music);
		} else {
			musicofftxt.text=GameInfoController.TranslateWord(GameInfoController.Word.Enable_Music);
		}
		if (!GameInfoController.control.all_sounds_muted) {
			mute_txt.text=GameInfoController.TranslateWord(GameInfoController.Word.Mute_Audio);
		} else {
			mute_txt.text=GameInfoController.TranslateWord(GameInfoController.Word.Unmute_Audio);
		}
		resumeGameBtnTXT.text=GameInfoController.TranslateWord(GameInfoController.Word.resume_game);
		credits_btn_txt.text=GameInfoController.TranslateWord(GameInfoController.Word.credits);
		// Uses the current year, formatted as four digits, and the game version from the
		// controller, so the text changes each year without any other edit.
		creditsTXT.text="JalroVik "+DateTime.Now.ToString("yyyy")+" © v"+GameInfoController.control.game_version+string.Empty;

		// Arabic uses its own font and moves or resizes several labels to fixed anchored positions
		// and sizes. RestoreTextDefaults undoes all of these on the next refresh.
		if (GameInfoController.language==GameInfoController.Language.Arabic) {
			settings.font=GameInfoController.control.special_arabic_font;
			language.font=GameInfoController.control.special_arabic_font;
			languageBtnTxt.font=GameInfoController.control.special_arabic_font;
			resumeGameBtnTXT.font=GameInfoController.control.special_arabic_font;
			logintxt.font=GameInfoController.control.special_arabic_font;
			credits_btn_txt.font=GameInfoController.control.special_arabic_font;
			musicofftxt.font=GameInfoController.control.special_arabic_font;
			mute_txt.font=GameInfoController.control.special_arabic_font;
			give_up_txt.font=GameInfoController.control.special_arabic_font;
			cloud_load_txt.font=GameInfoController.control.special_arabic_font;
			settings.GetComponent<RectTransform>().sizeDelta=new Vector2(727f,112.83f);

			languageBtnTxt.GetComponent<RectTransform>().anchoredPosition=new Vector2(-2.97f,3.043f);
			musicofftxt.GetComponent<RectTransform>().anchoredPosition=new Vector2(3.98f,3.12f);

			logintxt.GetComponent<RectTransform>().anchoredPosition=new Vector2(-3.04f,0.98f);
			logintxt.GetComponent<RectTransform>().sizeDelta=new Vector2(366.66f,119.9f);
			mute_txt.GetComponent<RectTransform>().anchoredPosition=new Vector2(4.03f,0.931f);


			cloud_load_txt.GetComponent<RectTransform>().anchoredPosition=new Vector2(-2.81f,-1.2f);
			cloud_load_txt.GetComponent<RectTransform>().sizeDelta=new Vector2(351.65f,53.09f);
			settings.GetComponent<RectTransform>().anchoredPosition=new Vector2(0f,4.74f);

			credits_btn_txt.resizeTextMaxSize=46;
			credits_btn_txt.GetComponent<RectTransform>().anchoredPosition=new Vector2(4.1f,-1.21f);
			credits_btn_txt.GetComponent<RectTransform>().sizeDelta=new Vector2(523.31f,119.9f);

			resumeGameBtnTXT.GetComponent<RectTransform>().anchoredPosition=new Vector2(-2.99f,-3.39f);

			give_up_txt.GetComponent<RectTransform>().anchoredPosition=new Vector2(3.97f,-3.41f);

		} else if (GameInfoController.language==GameInfoController.Language.Chinese_Sim
			|| GameInfoController.language==GameInfoController.Language.Chinese_Trd
			|| GameInfoController.language==GameInfoController.Language.Korean
			|| GameInfoController.language==GameInfoController.Language.Japanese) {
			// Simplified and traditional Chinese, Korean and Japanese share one font and a tighter
			// line spacing of 0.82. Japanese and Korean then get the extra changes below.
			settings.font=GameInfoController.control.chinese_font;
			language.font=GameInfoController.control.chinese_font;
			languageBtnTxt.font=GameInfoController.control.chinese_font;
			resumeGameBtnTXT.font=GameInfoController.control.chinese_font;
			logintxt.font=GameInfoController.control.chinese_font;
			credits_btn_txt.font=GameInfoController.control.chinese_font;
			musicofftxt.font=GameInfoController.control.chinese_font;
			give_up_txt.font=GameInfoController.control.chinese_font;
			cloud_load_txt.font=GameInfoController.control.chinese_font;
			mute_txt.font=GameInfoController.control.chinese_font;
			settings.lineSpacing=0.82f;
			credits_btn_txt.lineSpacing=0.82f;
			resumeGameBtnTXT.lineSpacing=0.82f;
			give_up_txt.lineSpacing=0.82f;
			musicofftxt.lineSpacing=0.82f;
			languageBtnTxt.lineSpacing=0.82f;
			logintxt.lineSpacing=0.82f;
			cloud_load_txt.lineSpacing=0.82f;
			mute_txt.lineSpacing=0.82f;

			// Japanese lets the resume and login labels overflow vertically and gives them new
			// rects. It also shrinks the cloud load text to size 33 with spacing 0.67.
			if (GameInfoController.language==GameInfoController.Language.Japanese) {
				resumeGameBtnTXT.GetComponent<RectTransform>().anchoredPosition=new Vector2(-2.85f,-3.27f);
				resumeGameBtnTXT.GetComponent<RectTransform>().sizeDelta=new Vector2(356.52f,123.95f);
				resumeGameBtnTXT.verticalOverflow=VerticalWrapMode.Overflow;

				logintxt.verticalOverflow=VerticalWrapMode.Overflow;
				logintxt.GetComponent<RectTransform>().anchoredPosition=new Vector2(-2.64f,1.01f);
				logintxt.GetComponent<RectTransform>().sizeDelta=new Vector2(331.36f,119.9f);

				cloud_load_txt.fontSize=33;
				cloud_load_txt.lineSpacing=0.67f;
			} else if (GameInfoController.language==GameInfoController.Language.Korean) {
				// Korean raises the font size of eight of the labels to 66. It also tightens the
				// resume and give-up spacing further, to 0.68, overriding the 0.82 set just above.
				settings.fontSize=66;
				credits_btn_txt.fontSize=66;
				resumeGameBtnTXT.fontSize=66;
				give_up_txt.fontSize=66;
				musicofftxt.fontSize=66;
				languageBtnTxt.fontSize=66;
				logintxt.fontSize=66;
				cloud_load_txt.fontSize=66;
				resumeGameBtnTXT.lineSpacing=0.68f;
				give_up_txt.lineSpacing=0.68f;
			}
		} else if (GameInfoController.language==GameInfoController.Language.Thai) {
			// Thai gets its own font and per-label line spacing, ranging from 0.55 for the cloud
			// load text to 0.82. The login, music and mute labels are moved to fixed positions.
			settings.font=GameInfoController.control.thai_font;
			language.font=GameInfoController.control.thai_font;
			languageBtnTxt.font=GameInfoController.control.thai_font;
			resumeGameBtnTXT.font=GameInfoController.control.thai_font;
			logintxt.font=GameInfoController.control.thai_font;
			credits_btn_txt.font=GameInfoController.control.thai_font;
			musicofftxt.font=GameInfoController.control.thai_font;
			mute_txt.font=GameInfoController.control.thai_font;
			give_up_txt.font=GameInfoController.control.thai_font;
			cloud_load_txt.font=GameInfoController.control.thai_font;
			settings.lineSpacing=0.82f;
			credits_btn_txt.lineSpacing=0.82f;
			resumeGameBtnTXT.lineSpacing=0.73f;
			give_up_txt.lineSpacing=0.73f;
			cloud_load_txt.lineSpacing=0.55f;
			languageBtnTxt.lineSpacing=0.82f;
			logintxt.lineSpacing=0.82f;
			logintxt.GetComponent<RectTransform>().anchoredPosition=new Vector2(-2.71f,1.01f);
			logintxt.GetComponent<RectTransform>().sizeDelta=new Vector2(364.87f,118.85f);
			musicofftxt.lineSpacing=0.82f;
			musicofftxt.GetComponent<RectTransform>().anchoredPosition=new Vector2(4.11f,3.172f);
			musicofftxt.GetComponent<RectTransform>().sizeDelta=new Vector2(408.25f,125f);
			mute_txt.GetComponent<RectTransform>().anchoredPosition=new Vector2(4.03f,0.92f);
		} else {
			// Every other language uses the Latin font; this is the only branch that also sets the
			// credits text font.
			settings.font=GameInfoController.control.latin_font;
			language.font=GameInfoController.control.latin_font;
			languageBtnTxt.font=GameInfoController.control.latin_font;
			resumeGameBtnTXT.font=GameInfoController.control.latin_font;
			creditsTXT.font=GameInfoController.control.latin_font;
			logintxt.font=GameInfoController.control.latin_font;
			credits_btn_txt.font=GameInfoController.control.latin_font;
			musicofftxt.font=GameInfoController.control.latin_font;
			give_up_txt.font=GameInfoController.control.latin_font;
			cloud_load_txt.font=GameInfoController.control.latin_font;
			mute_txt.font=GameInfoController.control.latin_font;
		}
	}

	/// <summary>
	/// Opens the menu on the main panel, closes the bow explanation window if it is showing, and
	/// refreshes every label.
	/// </summary>
	public void StartOnOpen() {
		mainsettings.SetActive(true);
		languagesettings.SetActive(false);
		if (GameInfoController.control.GUIScriptRef.explain_bow_window_scr.gameObject.activeSelf) {
			GameInfoController.control.GUIScriptRef.explain_bow_window_scr.gameObject.SetActive(false);
		}
		SetWords();
	}
				
	/// <summary>
	/// Switches to the language panel and refreshes the words.
	/// </summary>
	public void ClickLanguageMenu() {
		AudioController.control.clickMenuSound();
		Debug.Log("clicked language window");
		this.languagesettings.SetActive(true);
		this.mainsettings.SetActive(false);
		SetWords();
	}

	/// <summary>
	/// Takes the lowercase key passed in by a language button and sets the global language, logging
	/// a matching design event to GameAnalytics.
	/// </summary>
	public void WhichLanguage(string l) {
		AudioController.control.clickMenuSound();
		Debug.Log("trying to change lang");
		// A key that matches no branch leaves the language unchanged, but the steps after the
		// chain still run.
		if (l=="english") {
			GameInfoController.language=GameInfoController.Language.English;
			Debug.Log("now english");
			GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:English (Manual)");
		} else if (l=="french") {
			GameInfoController.language=GameInfoController.Language.French;
			Debug.Log("now french");
			GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:French (Manual)");
		} else if (l=="german") {
			GameInfoController.language=GameInfoController.Language.German;
			Debug.Log("now german");
			GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:German (Manual)");
		} else if (l=="italian") {
			GameInfoController.language=GameInfoController.Language.Italian;
			Debug.Log("now italian");
			GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:Italian (Manual)");
		} else if (l=="spanish") {
			GameInfoController.language=GameInfoController.Language.Spanish;
			Debug.Log("now spanish");
			GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:Spanish (Manual)");
		} else if (l=="portuguese") {
			GameInfoController.language=GameInfoController.Language.Portuguese;
			Debug.Log("now portuguese");
			GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:Portuguese (Manual)");
		} else if (l=="japanese") {
			GameInfoController.language=GameInfoController.Language.Japanese;
			Debug.Log("now japanese");
			GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:Japanese (Manual)");
		} else if (l=="korean") {
			GameInfoController.language=GameInfoController.Language.Korean;
			Debug.Log("now korean");
			GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:Korean (Manual)");
		} else if (l=="russian") {
			GameInfoController.language=GameInfoController.Language.Russian;
			Debug.Log("now russian");
			GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:Russian (Manual)");
		} else if (l=="arabic") {
			GameInfoController.language=GameInfoController.Language.Arabic;
			Debug.Log("now arabic");
			GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:Arabic (Manual)");
		} else if (l=="cn_trd") {
			GameInfoController.language=GameInfoController.Language.Chinese_Trd;
			Debug.Log("now chinese traditional");
			GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:ChineseTraditional (Manual)");
		} else if (l=="cn_sim") {
			GameInfoController.language=GameInfoController.Language.Chinese_Sim;
			Debug.Log("now chinese simplified");
			GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:ChineseSimplified (Manual)");
		} else if (l=="thai") {
			GameInfoController.language=GameInfoController.Language.Thai;
			Debug.Log("now thai");
			GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:Thai (Manual)");
		} else if (l=="indonesian") {
			GameInfoController.language=GameInfoController.Language.Indonesian;
			Debug.Log("now Indonesian");
			GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:Indonesian (Manual)");
		} else if (l=="turkish") {
			GameInfoController.language=GameInfoController.Language.Turkish;
			Debug.Log("now turkish");
			GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:Turkish (Manual)");
		}
		// The language is already set at this point, so each SetWords call below translates into
		// it: the distance box, this menu and both game-over screens. Save runs last, so the
		// choice is stored with the flag.
		GameInfoController.control.hasPickedDifferentLanguage=true;
		GameInfoController.control.GUIScriptRef.SetWordsOnDistanceBox();
		SetWords();
		GameInfoController.control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().SetWords();
		GameInfoController.control.gameOverScriptRef.SetWords();
		mainsettings.SetActive(true);
		languagesettings.SetActive(false);
		GameInfoController.control.Save();
	}

	/// <summary>
	/// Only writes a log line and changes no state.
	/// </summary>
	public void ChangeLanguage() {
		Debug.Log("yes, clicked");
	}

	/// <summary>
	/// Goes back to the main panel without refreshing the words; the words were last refreshed when
	/// the language panel opened.
	/// </summary>
	public void clickBackFromLanguages() {
		AudioController.control.clickMenuSound();
		this.languagesettings.SetActive(false);
		this.mainsettings.SetActive(true);
	}
		
	// clicked music off in main settings..
	public void Clicked_Music_Button() {

			// Toggles music. Turning it off clears the music source's clip and the controller's
			// game track and disables the source. Turning it on picks a random track, then starts
			// playback. Either way the label flips and the setting is saved.
			AudioController.control.clickMenuSound();
			if (GameInfoController.control.music_activated) {
				GameInfoController.control.music_activated=false;
				GameInfoController.control.musicSoundSource.clip=null;
				AudioController.control.musicTrack_game=null;
				GameInfoController.control.musicSoundSource.enabled=false;

				musicofftxt.text=GameInfoController.TranslateWord(GameInfoController.Word.Enable_Music);
			} else {
				GameInfoController.control.music_activated=true;
				GameInfoController.control.GameLevelControllerScriptRef.Load_Random_Music_Track();
				GameInfoController.control.Start_Playing_Music();
				musicofftxt.text=GameInfoController.TranslateWord(GameInfoController.Word.Disable_Music);
			}
			GameInfoController.control.Save();
	}
		
	// clicked sounds off in main settings..
	public void Clicked_Sounds_Button() {
		// Toggles all sound effects by setting the exposed parameters of two mixers. The in-game
		// mixer uses "sfxVol" and the settings mixer uses "sfxVol2".
		AudioController.control.clickMenuSound();
		if (!GameInfoController.control.all_sounds_muted) {
			// -80 dB is the lowest level an AudioMixer volume takes, so these effects are silent.
			// Unmuting restores -5 dB.
			AudioController.control.ingameSFXMixer.audioMixer.SetFloat("sfxVol", -80f);
			AudioController.control.settingsMixer.audioMixer.SetFloat("sfxVol2", -80f);
			mute_txt.text=GameInfoController.TranslateWord(GameInfoController.Word.Unmute_Audio);
			GameInfoController.control.all_sounds_muted=true;
		} else {
			AudioController.control.ingameSFXMixer.audioMixer.SetFloat("sfxVol", -5f);
			AudioController.control.settingsMixer.audioMixer.SetFloat("sfxVol2", -5f);
			mute_txt.text=GameInfoController.TranslateWord(GameInfoController.Word.Mute_Audio);
			GameInfoController.control.all_sounds_muted=false;
		}
		GameInfoController.control.Save();
	}

	/// <summary>
	/// Signs in or out through Social_Controller and stores the auto-sign-in choice. On sign-out,
	/// Logged_In is cleared here, so the following SetWords shows the login label.
	/// </summary>
	public void Clicked_Log_In() {
		if (!GameInfoController.control.Logged_In) {
			AudioController.control.clickMenuSound();
			Social_Controller.control.Sign_In(); // global script
			GameInfoController.control.Auto_Sign_In=true;
			GameInfoController.control.Save();
		} else {
			AudioController.control.clickMenuSound();
			Social_Controller.control.Sign_Out(); // global script
			GameInfoController.control.Auto_Sign_In=false;
			GameInfoController.control.Logged_In=false;
			SetWords();
			GameInfoController.control.Save();
		}
		SetWords();
	}

	/// <summary>
	/// Does anything only on the Google Play platform. A signed-in user gets the saved-games
	/// screen. Otherwise a field on the game-over script is set to 3 and a sign-in starts, and no
	/// click sound is played.
	/// </summary>
	public void Clicked_Cloud_Save() {
		if (GameInfoController.control.ANDROIDPLATFORM==GameInfoController.AndroidPlatform.GooglePlay) {
			if (Social.localUser.authenticated) {
				Social_Controller.control.Show_Cloud_Saved_Games();
				AudioController.control.clickMenuSound();
			} else {
				// The value 3 is stored in the game-over script's field for a leaderboard or
				// achievements click made while not logged in.
				GameInfoController.control.gameOverScriptRef.has_clicked_leaderboard_or_achivs_but_was_not_logged_in=3;
				Social_Controller.control.Sign_In();
			}
		}
	}

	/// <summary>
	/// Flips the shared flag that allows debug display.
	/// </summary>
	public void Clicked_Show_Hide_Debug_Buttons() {
		if (GameInfoController.control.allowed_to_show_debug) {
			GameInfoController.control.allowed_to_show_debug=false;
		} else {
			GameInfoController.control.allowed_to_show_debug=true;
		}
	}

	// clicked give up행동그만두기
	public void Clicked_Give_Up() {
		// Ends the run as a loss by calling the unit's and the controller's game-over functions
		// with false. It marks the game over and closes the settings window through the GUI
		// script.
		GameInfoController.control.unitScriptRef.GAMEOVERFUNCTION(false);
		GameInfoController.control.gameOver=true;
		GameInfoController.control.GAMEOVERFUNCTION(false);
		GameInfoController.control.GUIScriptRef.clickSettings(false);
		// Null entries in the active enemy list are skipped. Any enemy whose object is named
		// "enemy_34" has its Rigidbody2D made kinematic.
		for (int i=0; i<GameInfoController.control.active_enemies.Count; i++) {
			if (GameInfoController.control.active_enemies[i]!=null) {
				if (GameInfoController.control.active_enemies[i].name=="enemy_34") {
					GameInfoController.control.active_enemies[i].GetComponent<Rigidbody2D>().isKinematic=true;
				}
			}
		}
		// Deactivates this settings object last, after the game-over calls and the enemy loop have
		// run.
		this.gameObject.SetActive(false);
	}

	/// <summary>
	/// Activates and enables the credits window first, then calls its On_Every_Start, then plays
	/// the click sound.
	/// </summary>
	public void Clicked_Credits() {
		this.credits_script_ref.gameObject.SetActive(true);
		this.credits_script_ref.enabled=true;
		this.credits_script_ref.On_Every_Start();
		AudioController.control.clickMenuSound();
	}
}
