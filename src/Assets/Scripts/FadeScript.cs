/*
 * Runs the full-screen fade overlay that covers scene loads and menu changes by sliding a title
 * across the screen while fading a backdrop image's alpha, and shows a hint box during restarts.
 * Start registers the instance on GameInfoController.control and picks the opening state from
 * shared flags there. Other code calls DoFade, which runs a FadeIn chain ending in WhatToDo (load
 * a scene or open/close a shop) or a FadeOut chain. FadeIn and FadeOut each advance one step per
 * frame by starting a new copy of themselves and share _lerpTimer and _currentlyFading.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FadeScript : MonoBehaviour {

	public Camera cameraGUI;
	public GameObject title;
	/// <summary>
	/// Progress added per second of frame time; at 5 a fade finishes after about 1/5 s of summed
	/// deltaTime, not counting the waits.
	/// </summary>
	private float fadeSpeed = 5f;
	/// <summary>
	/// Fade progress from 0 to 1, shared by FadeIn and FadeOut and reset to 0 when each fade starts
	/// and ends.
	/// </summary>
	private float _lerpTimer;
	public Image img;
	/// <summary>
	/// While true, DoFade ignores new requests, so only one fade chain runs at a time.
	/// </summary>
	private bool _currentlyFading;
	
	public Color fadeColor;

	public GameObject hints_box;
	public Text hint_txt;
	public RectTransform hints_panel;
	public RectTransform hints_darker_panel;
	public RectTransform hints_txt_panel;
	public Image backdrop_image;
	public GameObject child;

	/// <summary>
	/// Turns 0-255 channel values into 0-1 floats; float parameters mean no integer division, e.g.
	/// (255, 128, 0, 255) gives (1, 0.502, 0, 1).
	/// </summary>
	public static Vector4 hexColor(float r, float g, float b, float a) {
		Vector4 c = new Vector4(r / 255, g / 255, b / 255, a / 255);
		return c;
	}

	void Awake() {
		child.SetActive(true);
	}

	void Start() {

		GameInfoController.control.fade = this;
		// Scales the backdrop to the screen shape; 16:9 (aspect 1.777) gets 1.4, and the 1.5, 1.3
		// and lower cases all share 1.276419.
		if (Camera.main.aspect >= 2.0f) {
			backdrop_image.transform.localScale = Vector3.one*1.608287f;
		}
		else if (Camera.main.aspect >= 1.7) {
			backdrop_image.transform.localScale = Vector3.one*1.4f;
		}
		else if (Camera.main.aspect >= 1.5f) {
			backdrop_image.transform.localScale = Vector3.one*1.276419f;
		}
		else if (Camera.main.aspect >= 1.3) {
			backdrop_image.transform.localScale = Vector3.one*1.276419f;
		}
		else {			
			backdrop_image.transform.localScale = Vector3.one*1.276419f;
		}	

		// Restores the hint picked before the scene load, since hints_open stores it on the shared
		// controller.
		if (hint_txt != null) {
			hint_txt.text = GameInfoController.control.remember_hint_txt;
		}
			
		img = backdrop_image;

		// Set by WhatToDo on a restart; it keeps the hint box visible without replaying its
		// animation and places the title in the same spot DoFade("restart") uses, then the flag is
		// cleared.
		if (GameInfoController.control.doingrestartfade) {

			Set_Hints_Window ();
			hints_box.gameObject.SetActive (true);
			hints_box.GetComponent<Animator> ().enabled = false;
			GameInfoController.control.doingrestartfade = false;
			title.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 117);
			title.transform.localScale = Vector2.one * 1.55229f;
		}


		// The first presentation forces fadedIn so the overlay starts opaque and fades out after
		// 1.9 s; later scenes follow whatever fadedIn the last fade left.
		if (!GameInfoController.control.initialFadePresentationDone) {
			_currentlyFading = true;
			GameInfoController.control.fadedIn = true;
		}
		else {
			_currentlyFading = false;
		}

		// Nothing is covering the screen, so the overlay hides itself with the title parked
		// off-screen left and the image transparent.
		if (!GameInfoController.control.fadedIn) {
			
			gameObject.SetActive (false);
			_lerpTimer = 0;
			title.transform.localPosition = new Vector2(-Screen.width*2, title.transform.localPosition.y);

			img.color = new Color(fadeColor.r, fadeColor.g, fadeColor.b, 0);
		}

		else if (GameInfoController.control.fadedIn) {

			gameObject.SetActive(true);
			_lerpTimer = 0;
			img.color = new Color (fadeColor.r, fadeColor.g, fadeColor.b, 1);
			// Later scenes wait four end-of-frame steps plus 1.2 s before uncovering.
			if (!GameInfoController.control.initialFadePresentationDone) {
				StartCoroutine(FadeOut(1.9f));
				GameInfoController.control.initialFadePresentationDone = true;
			}
			else {
				StartCoroutine(DelayFadeOut());
			}
		}
	}

	IEnumerator DelayFadeOut() {
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		StartCoroutine(FadeOut(1.2f));
	}

	/// <summary>
	/// Opaque overlay fades out at once; transparent overlay fades in and then runs whatToDo. The
	/// title is first placed higher and smaller for "restart" so the hint box fits below it; any
	/// other value uses the centered, larger layout.
	/// </summary>
	public void DoFade(string whatToDo) {
		
		if (!_currentlyFading) {
			
			
			if (whatToDo == "restart") {
				title.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 117);
				title.transform.localScale = Vector2.one * 1.55229f;
			}
			else if (whatToDo == "restart_no_hints"){
				title.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 0);
				title.transform.localScale = Vector2.one * 1.85522f;
			}
			else {
				title.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 0);
				title.transform.localScale = Vector2.one * 1.85522f;
			}
				gameObject.SetActive (true);
				_lerpTimer = 0;

				// Starting from hidden, the title begins two screen widths to the left and slides
				// to center as the image becomes opaque.
				if (!GameInfoController.control.fadedIn) {
					title.transform.localPosition = new Vector2(-Screen.width*2, title.transform.localPosition.y);

					img.color = new Color (fadeColor.r, fadeColor.g, fadeColor.b, 0);
					StartCoroutine (FadeIn(whatToDo));
				}

				else if (GameInfoController.control.fadedIn) {

					img.color = new Color (fadeColor.r, fadeColor.g, fadeColor.b, 1);
					_currentlyFading = true;
					StartCoroutine (FadeOut(0.0f));
				}
			
		}
	}

	/// <summary>
	/// Runs once FadeIn completes, while the screen is fully covered; scene loads leave the new
	/// scene's FadeScript to uncover it, and shop changes fade out here after a short pause.
	/// </summary>
	void WhatToDo(string whatToDo) {
		
		if (whatToDo == "restart") {

			Application.LoadLevel("00_GAME");
			// Start in the newly loaded scene reads and clears this flag.
			GameInfoController.control.doingrestartfade = true;
			Set_Hints_Window();
			hints_box.gameObject.SetActive (true);
		}
		else if (whatToDo == "restart_no_hints") {

			Application.LoadLevel(0);
			GameInfoController.control.doingrestartfade = true;
			Set_Hints_Window();
		}

		else if (whatToDo == "open_shop") {
			GameInfoController.control.gameOverScriptRef.Open_Shop();
			StartCoroutine (FadeOut(0.5f));
		}
		else if (whatToDo == "close_shop") {
			GameInfoController.control.shop_script_ref.Close_Shop();
			StartCoroutine (FadeOut(0.5f));
		}
		else if (whatToDo == "open_charshop") {
			GameInfoController.control.gameOverScriptRef.Open_CharShop();
			StartCoroutine (FadeOut(0.2f));
		}
		else if (whatToDo == "close_charshop") {
			GameInfoController.control.gameOverScriptRef.charSelectShop.GetComponent<characterShop>().Close_CharShop();
			StartCoroutine (FadeOut(0.2f));
		}
		else if (whatToDo == "play_campaign_or_arcade") {
			Application.LoadLevel("00_GAME");
			StartCoroutine (FadeOut(0.2f));
		}
		else if (whatToDo == "back_to_main_menu") {
			Application.LoadLevel("00_MAIN_MENU");
			StartCoroutine (FadeOut(0.2f));
		}

	}


	/// <summary>
	/// Each run waits one end of frame, adds deltaTime * fadeSpeed, positions title and alpha, then
	/// starts a new copy; e.g. at 60 fps each step adds about 0.083, so about 12 steps reach 1.
	/// </summary>
	public IEnumerator FadeIn(string whatToDo) {
		_currentlyFading = true;
		yield return new WaitForEndOfFrame();
		if (_lerpTimer < 1) {
			_lerpTimer += Time.deltaTime * fadeSpeed;
			// SmoothStep clamps the timer to 0-1 and eases both ends, so an overshoot past 1 still
			// lands exactly at x = 0 and full alpha.
			float xPosLerp = Mathf.Lerp(-Screen.width*2, 0, Mathf.SmoothStep(0f, 1f, _lerpTimer));
			float alphaLerp = Mathf.Lerp(0, 1, Mathf.SmoothStep(0f, 1f, _lerpTimer));
			img.color = new Color(fadeColor.r, fadeColor.g, fadeColor.b, alphaLerp);
			title.transform.localPosition = new Vector2(xPosLerp, title.transform.localPosition.y);
			StartCoroutine (FadeIn(whatToDo));

		}
		else if (_lerpTimer >= 1) {
			WhatToDo(whatToDo);
			GameInfoController.control.fadedIn = true;
			_lerpTimer = 0;
			_currentlyFading = false;
		}
	}

	/// <summary>
	/// Mirror of FadeIn that moves the title from center to two screen widths right while alpha
	/// drops to 0; only the first run uses delayIntro, since each later step passes 0.
	/// </summary>
	public IEnumerator FadeOut(float delayIntro) {
		_currentlyFading = true;
		yield return new WaitForEndOfFrame();
		yield return new WaitForSeconds(delayIntro);

		if (_lerpTimer < 1) {
			_lerpTimer += Time.deltaTime * fadeSpeed;
			float xPosLerp = Mathf.Lerp(0, Screen.width*2, Mathf.SmoothStep(0f, 1f, _lerpTimer));
			float alphaLerp = Mathf.Lerp(1, 0, Mathf.SmoothStep(0f, 1f, _lerpTimer));


			img.color = new Color(fadeColor.r, fadeColor.g, fadeColor.b, alphaLerp);
			title.transform.localPosition = new Vector2(xPosLerp, title.transform.localPosition.y);
			StartCoroutine (FadeOut(0.0f));
			// Restarts the hint-disappear animation from its first frame on every step.
			hints_close();
		}
		else if (_lerpTimer >= 1) {
			GameInfoController.control.fadedIn = false;
			_lerpTimer = 0;
			// Hiding the overlay happens after the flags are reset, so fadedIn is false by the
			// time the object goes inactive.
			gameObject.SetActive (false);
			_currentlyFading = false;
			hints_close();
		}
	}

	public void hints_open() {
		
		// The integer overload excludes the upper bound, giving 0 to 8, one per branch below.
		int whichHint = Random.Range (0, 9);

		if (whichHint == 0) {
			GameInfoController.control.remember_hint_txt = GameInfoController.TranslateWord(GameInfoController.Word.hint_0);
		}
		else if (whichHint == 1) {
			GameInfoController.control.remember_hint_txt = GameInfoController.TranslateWord(GameInfoController.Word.hint_1);
		}
		else if (whichHint == 2) {
			// The PC build swaps hints 2 and 7 for hint 1, which makes hint 1 three times as
			// likely there.
			if (!GameInfoController.control.PC_VERSION) {
				GameInfoController.control.remember_hint_txt = GameInfoController.TranslateWord(GameInfoController.Word.hint_2);
			}
			else {
				GameInfoController.control.remember_hint_txt = GameInfoController.TranslateWord(GameInfoController.Word.hint_1);
			}
		}
		else if (whichHint == 3) {
			GameInfoController.control.remember_hint_txt = GameInfoController.TranslateWord(GameInfoController.Word.hint_3);
		}
		else if (whichHint == 4) {
			GameInfoController.control.remember_hint_txt = GameInfoController.TranslateWord(GameInfoController.Word.hint_4);
		}
		else if (whichHint == 5) {
			GameInfoController.control.remember_hint_txt = GameInfoController.TranslateWord(GameInfoController.Word.hint_5);
		}
		else if (whichHint == 6) {
			GameInfoController.control.remember_hint_txt = GameInfoController.TranslateWord(GameInfoController.Word.hint_6);
		}
		else if (whichHint == 7) {
			if (!GameInfoController.control.PC_VERSION) {
				GameInfoController.control.remember_hint_txt = GameInfoController.TranslateWord(GameInfoController.Word.hint_7);
			}
			else {
				GameInfoController.control.remember_hint_txt = GameInfoController.TranslateWord(GameInfoController.Word.hint_1);
			}
		}
		else if (whichHint == 8) {
			GameInfoController.control.remember_hint_txt = GameInfoController.TranslateWord(GameInfoController.Word.hint_8);
		}
		// Layout is set before the box is shown so the first visible frame has the right sizes and
		// fonts.
		hint_txt.text = GameInfoController.control.remember_hint_txt;
		Set_Hints_Window();
		hints_box.SetActive(true);
		hints_box.GetComponent<Animator>().enabled = true;
		hints_box.GetComponent<Animator>().Play("hints_appear_animation", -1, 0);
		hints_box.GetComponent<Animator>().speed = 1.0f;
	}

	void hints_close() {
		Set_Hints_Window();
		hints_box.GetComponent<Animator>().enabled = true;
		hints_box.GetComponent<Animator>().Play("hints_disappear_animation", -1, 0);
		hints_box.GetComponent<Animator>().speed = 1.0f;
	}

	/// <summary>
	/// Sizes the three hint panels by screen aspect, then applies per-language font and spacing;
	/// nothing happens when hint_txt is not assigned.
	/// </summary>
	void Set_Hints_Window() {
		

		if (hint_txt != null) {

			// Breakpoints run from widest down; 1.5 to 1.77 all use the 541.54 width, e.g. 16:10
			// (1.6) matches the 1.55 case.
			if (GameInfoController.control.cameramain.aspect >= 1.77f) {
				hints_panel.sizeDelta = new Vector2(643.73f, 82.7f);
				hints_darker_panel.sizeDelta = new Vector2(632, 64);
				hints_txt_panel.sizeDelta = new Vector2(1790.86f, 109.5f);
			}
			else if (GameInfoController.control.cameramain.aspect >= 1.55f) {
				hints_panel.sizeDelta = new Vector2(541.54f, 82.7f);
				hints_darker_panel.sizeDelta = new Vector2(526.7f, 64.2f);
				hints_txt_panel.sizeDelta = new Vector2(1481.14f, 109.5f);
			}
			else if (GameInfoController.control.cameramain.aspect >= 1.5f) {
				hints_panel.sizeDelta = new Vector2(541.54f, 82.7f);
				hints_darker_panel.sizeDelta = new Vector2(526.7f, 64.2f);
				hints_txt_panel.sizeDelta = new Vector2(1481.14f, 109.5f);
			}
			else if (GameInfoController.control.cameramain.aspect >= 1.3) {
				hints_panel.sizeDelta = new Vector2(478.2f, 82.7f);
				hints_darker_panel.sizeDelta = new Vector2(464.7f, 64.2f);
				hints_txt_panel.sizeDelta = new Vector2(1289.1f, 109.5f);
			}
			else {
				hints_panel.sizeDelta = new Vector2(448.2f, 82.7f);
				hints_darker_panel.sizeDelta = new Vector2(434.2f, 64.2f);
				hints_txt_panel.sizeDelta = new Vector2(1214.7f, 109.5f);
			}

			if (GameInfoController.language == GameInfoController.Language.Arabic) {
				hint_txt.horizontalOverflow = HorizontalWrapMode.Wrap;
				hint_txt.font = GameInfoController.control.special_arabic_font;
				hint_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -3.83f);
				hint_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(1214.7f, 54.68f);

				// Hint 7 is detected by comparing the shown text to its translation and gets a box
				// twice as tall.
				if (GameInfoController.control.remember_hint_txt == GameInfoController.TranslateWord(GameInfoController.Word.hint_7)) {
					hint_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(1214.7f, 110.24f);
				}
			}
			else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim || GameInfoController.language == GameInfoController.Language.Chinese_Trd) {
				hint_txt.font = GameInfoController.control.chinese_font;
				hint_txt.lineSpacing = 0.82f;

				if (GameInfoController.language == GameInfoController.Language.Chinese_Trd) {
					hint_txt.font = GameInfoController.control.chinese_font;
					hint_txt.lineSpacing = 0.82f;
					hint_txt.fontSize = 49;
				}
			}
			else if (GameInfoController.language == GameInfoController.Language.Japanese) {
				hint_txt.font = GameInfoController.control.chinese_font;
				hint_txt.lineSpacing = 0.62f;
				hint_txt.fontSize = 41;
			}
			else if (GameInfoController.language == GameInfoController.Language.Korean) {
				hint_txt.font = GameInfoController.control.chinese_font;
				hint_txt.lineSpacing = 0.67f;
				hint_txt.fontSize = 50;
			}
			else if (GameInfoController.language == GameInfoController.Language.Thai) {
				hint_txt.font = GameInfoController.control.thai_font;
				hint_txt.lineSpacing = 0.82f;
			}
		}

		
	}
}
