/*
 * Pauses the game while a bow explanation window is shown and resumes it when the player confirms.
 * Start nearly freezes time, sets the shared pause flag, enables the camera blur, fills both
 * labels with translated text and applies per-language fonts and layout. Clicked_Ok restores the
 * stored game time scale, clears the pause flag and blur, hides the window, re-enables controls
 * and goodies, sets the explained flag and saves.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public class Explain_Bow_Window_Script : MonoBehaviour {

	public Text hit3items_txt,ok_txt;

	// Use this for initialization
	void Start () {
		// A tiny positive scale rather than zero keeps scaled time moving, so anything driven by
		// deltaTime or WaitForSeconds crawls instead of stopping outright.
		Time.timeScale = 0.00001f;
		GameInfoController.control.isPaused = true;
		GameInfoController.control.cameramain.GetComponent<Blur>().enabled = true;

		hit3items_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.bow_explanation);
		ok_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.okay);

		// Arabic lets the explanation overflow sideways with 1.3 line spacing, while the Chinese,
		// Japanese and Korean branches enlarge the fonts and allow vertical overflow.
		if(GameInfoController.language == GameInfoController.Language.Arabic){
			hit3items_txt.font = GameInfoController.control.special_arabic_font;
			hit3items_txt.horizontalOverflow = HorizontalWrapMode.Overflow;
			hit3items_txt.lineSpacing = 1.3f;
			hit3items_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,2.03f);
			hit3items_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(1073.11f, 295.76f);
			ok_txt.font = GameInfoController.control.special_arabic_font;
			ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,-0.19f);
			ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(605.25f,210.1f);
		}
		else if(GameInfoController.language == GameInfoController.Language.Chinese_Sim || GameInfoController.language == GameInfoController.Language.Chinese_Trd){
			hit3items_txt.font = GameInfoController.control.chinese_font;
			hit3items_txt.verticalOverflow = VerticalWrapMode.Overflow;
			hit3items_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,1.63f);
			hit3items_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(1073.11f, 383.54f);
			hit3items_txt.fontSize = 88;
			ok_txt.font = GameInfoController.control.chinese_font;
			ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f,-0.06f);
			ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(605.25f, 178.77f);
			ok_txt.fontSize = 159;
			ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
		}
		else if(GameInfoController.language == GameInfoController.Language.Japanese){
			hit3items_txt.font = GameInfoController.control.chinese_font;
			hit3items_txt.verticalOverflow = VerticalWrapMode.Overflow;
			hit3items_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,1.63f);
			hit3items_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(1073.11f, 383.54f);
			hit3items_txt.fontSize = 88;
			ok_txt.font = GameInfoController.control.chinese_font;
			ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f,-0.06f);
			ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(605.25f, 178.77f);
			ok_txt.fontSize = 159;
			ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
		}
		else if(GameInfoController.language == GameInfoController.Language.Korean){
			hit3items_txt.font = GameInfoController.control.chinese_font;
			hit3items_txt.verticalOverflow = VerticalWrapMode.Overflow;
			hit3items_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,1.63f);
			hit3items_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(1073.11f, 383.54f);
			hit3items_txt.fontSize = 117;
			ok_txt.font = GameInfoController.control.chinese_font;
			ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f,-0.06f);
			ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(605.25f, 178.77f);
			ok_txt.fontSize = 159;
			ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
		}
		else if(GameInfoController.language == GameInfoController.Language.Thai){
			hit3items_txt.font = GameInfoController.control.thai_font;
			ok_txt.font = GameInfoController.control.thai_font;
			ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.09f,-0.03f);
			ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(605.25f,178.77f);
		}
	}
	
	/// <summary>
	/// Time resumes at GameInfoController's gameTimeScale rather than 1, so any changed game speed
	/// is kept. Save runs only after the explained flag is set, so the saved state includes it.
	/// </summary>
	public void Clicked_Ok () {
		AudioController.control.clickMenuSound();
		Time.timeScale = GameInfoController.control.gameTimeScale;
		GameInfoController.control.isPaused = false;
		GameInfoController.control.cameramain.GetComponent<Blur>().enabled = false;
		gameObject.SetActive(false);
		GameInfoController.control.isAllowedToControlGamePC = true;
		GameInfoController.control.GUIScriptRef.allowedToUseGoodies = true;
		GameInfoController.control.bow_arrow_explained_player_clicked_ok = true;
		GameInfoController.control.Save();
	}
}
