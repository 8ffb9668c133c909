/*
 * Drives the popup shown when the cash booster runs out. On start it fills the title and OK button
 * with translated words from GameInfoController. For Arabic, Chinese, Japanese and Korean it also
 * swaps the font and rewrites the size, position and overflow of the text boxes. Clicking OK plays
 * the menu click sound and hides the window by deactivating its GameObject. For any other language
 * the fonts and layout set in the inspector stay as they are.
 */
using UnityEngine;
using UnityEngine.UI;


public class Cash_Booster_Ended_Window : MonoBehaviour {

	public Text title_txt;
	/// <summary>
	/// small_txt gets no text from this script and only has its layout changed per language;
	/// cash_number_txt is never touched here.
	/// </summary>
	public Text small_txt;
	public Text cash_number_txt;
	public Text ok_btn_txt;


	// Use this for initialization
	void Start () {

		// Start runs once per component, so words and layout are applied on the first activation
		// only; hiding and reshowing the window through Clicked_Ok does not reapply them, even if
		// the language has changed since.
		Set_Words();
	
	}//Start
	
	// the OK button
	public void Clicked_Ok(){
		AudioController.control.clickMenuSound();
		// Deactivating rather than destroying keeps the window and its applied layout for whatever
		// code activates it next.
		gameObject.SetActive(false);
	}


	void Set_Words(){

		title_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.cash_booster_expired);

		ok_btn_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.okay);




		// Each branch sets absolute values instead of adjusting the current ones, so running it
		// twice gives the same layout; a language matching no branch keeps the inspector values.
		if (GameInfoController.language == GameInfoController.Language.Arabic){
			
			title_txt.font = GameInfoController.control.special_arabic_font;
			// Arabic lets lines run past the box horizontally instead of wrapping, while the East
			// Asian branches below let text run past vertically and set explicit font sizes.
			title_txt.horizontalOverflow = HorizontalWrapMode.Overflow;
			title_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0.99f );
			title_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(826.64f, 133.79f);
			
			small_txt.font = GameInfoController.control.special_arabic_font;
			small_txt.horizontalOverflow = HorizontalWrapMode.Overflow;
			small_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -0.25f );
			small_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(891.43f, 60.28f);
			
			ok_btn_txt.font = GameInfoController.control.special_arabic_font;
			ok_btn_txt.horizontalOverflow = HorizontalWrapMode.Overflow;
			ok_btn_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -0.1f);
			ok_btn_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(605.25f, 184.48f);
		
		}else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim || 
		          GameInfoController.language == GameInfoController.Language.Chinese_Trd){

			
			// Simplified and Traditional Chinese share one layout; Japanese and Korean below use
			// the same chinese_font but different title widths, sizes and positions.
			title_txt.font = GameInfoController.control.chinese_font;
			title_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0.99f );
			title_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(865.4f, 133.79f);
			title_txt.verticalOverflow = VerticalWrapMode.Overflow;
			title_txt.fontSize = 105;
			
			small_txt.font = GameInfoController.control.chinese_font;
			small_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -0.25f );
			small_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(892.43f, 108.12f);
			small_txt.verticalOverflow = VerticalWrapMode.Overflow;
			small_txt.fontSize = 76;

			ok_btn_txt.font = GameInfoController.control.chinese_font;
			ok_btn_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.015f, -0.07f);
			ok_btn_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(600.583f, 201.97f);
			ok_btn_txt.verticalOverflow = VerticalWrapMode.Overflow;
			ok_btn_txt.fontSize = 158;

		}else if (GameInfoController.language == GameInfoController.Language.Japanese){

			// Japanese differs from the Chinese branch in title width (956.64 against 865.4), a
			// smaller title size of 67, and the small text placed at -0.2 instead of -0.25; the OK
			// button settings are identical.
			title_txt.font = GameInfoController.control.chinese_font;
			title_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0.99f );
			title_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(956.64f, 133.79f);
			title_txt.verticalOverflow = VerticalWrapMode.Overflow;
			title_txt.fontSize = 67;
			
			small_txt.font = GameInfoController.control.chinese_font;
			small_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -0.2f );
			small_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(892.43f, 108.12f);
			small_txt.verticalOverflow = VerticalWrapMode.Overflow;
			small_txt.fontSize = 76;

			ok_btn_txt.font = GameInfoController.control.chinese_font;
			ok_btn_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.015f, -0.07f);
			ok_btn_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(600.583f, 201.97f);
			ok_btn_txt.verticalOverflow = VerticalWrapMode.Overflow;
			ok_btn_txt.fontSize = 158;

		}else if (GameInfoController.language == GameInfoController.Language.Korean){

			// Korean places the title at 0.75 and the small text at -0.42, and uses the largest
			// title size of any branch, 121.
			title_txt.font = GameInfoController.control.chinese_font;
			title_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0.75f );
			title_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(956.64f, 133.79f);
			title_txt.verticalOverflow = VerticalWrapMode.Overflow;
			title_txt.fontSize = 121;
			
			small_txt.font = GameInfoController.control.chinese_font;
			small_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -0.42f );
			small_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(892.43f, 108.12f);
			small_txt.verticalOverflow = VerticalWrapMode.Overflow;
			small_txt.fontSize = 76;

			ok_btn_txt.font = GameInfoController.control.chinese_font;
			ok_btn_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.015f, -0.07f);
			ok_btn_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(600.583f, 201.97f);
			ok_btn_txt.verticalOverflow = VerticalWrapMode.Overflow;
			ok_btn_txt.fontSize = 158;

		}
	}
		
	
}//Cash_Booster_Ended_Window
