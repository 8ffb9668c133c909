/*
 * Shows a one-time thank-you popup after prestige has been activated, and blocks play until it is
 * closed. Start checks the shared GameInfoController flag: if it is not set, the object hides
 * itself at once; if it is set, PC control is locked straight away and DelayStart fills in the
 * popup 0.2 s later. DelayStart also blocks cannon aiming, sets per-language fonts and layout, and
 * fires the prestige achievement. ClickedCloseWindow undoes both locks, clears the flag and
 * destroys the popup, so it must be called to give control back.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PrestigeHasBeenActivatedMessage : MonoBehaviour
{
	public Canvas ok_btn_canvas;
	public Text thank_you_text;

	public Text ok_text;
	public SpriteRenderer sr;

	void Start ()
	{
		// The popup only appears on a load where the prestige flag is still set, and
		// ClickedCloseWindow clears that flag.
		if (GameInfoController.control.has_clicked_do_prestige) {
			StartCoroutine (DelayStart ());
			// PC control is locked now, but cannon aiming is only locked inside DelayStart, 0.2 s
			// later.
			GameInfoController.control.isAllowedToControlGamePC = false;
		} else {
			 // Deactivating, rather than destroying, leaves the object in the scene with no
			 // coroutine started.
			 gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Runs 0.2 s after Start, then sets the texts, camera, sprite and language-specific layout, in
	/// that order, before firing the achievement.
	/// </summary>
	IEnumerator DelayStart ()
	{
		yield return new WaitForSeconds (0.2f);
		thank_you_text.text = GameInfoController.TranslateWord (GameInfoController.Word.thanks_for_activating_prestige);
		ok_text.text = GameInfoController.TranslateWord (GameInfoController.Word.okay);

		// The button canvas renders through the shared GUI camera.
		ok_btn_canvas.worldCamera = GameInfoController.control.GUICamera;
		GameInfoController.control.GameLevelControllerScriptRef.cannonAimingAllowed = false;

		sr.sprite = Resources.Load<Sprite> ("menus/prestige_turtle");
		// Only the languages listed below get layout overrides; any other language keeps the
		// prefab's font, size and position. The Japanese branch changes only the thank-you text,
		// so the OK text keeps its defaults.
		if (GameInfoController.language == GameInfoController.Language.Japanese) {
			thank_you_text.font = GameInfoController.control.chinese_font;
			thank_you_text.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-0.03f, 2.85f);
			thank_you_text.GetComponent<RectTransform> ().sizeDelta = new Vector2 (1123.33f, 245.34f);
			thank_you_text.verticalOverflow = VerticalWrapMode.Overflow;
			thank_you_text.fontSize = 70;
			thank_you_text.resizeTextForBestFit = false;
		} else if (GameInfoController.language == GameInfoController.Language.Thai) {
			thank_you_text.font = GameInfoController.control.thai_font;
			thank_you_text.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-0.03f, 2.95f);
			thank_you_text.GetComponent<RectTransform> ().sizeDelta = new Vector2 (1123.33f, 245.34f);
			thank_you_text.verticalOverflow = VerticalWrapMode.Overflow;
			thank_you_text.fontSize = 70;
			thank_you_text.resizeTextMaxSize = 77;
			// Thai is the only branch that turns on best fit for the thank-you text, capped at
			// size 77; every other branch turns best fit off.
			thank_you_text.resizeTextForBestFit = true;

			ok_text.font = GameInfoController.control.thai_font;
			ok_text.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-0.076f, -2.995f);
			ok_text.GetComponent<RectTransform> ().sizeDelta = new Vector2 (224.45f, 102.49f);
			ok_text.verticalOverflow = VerticalWrapMode.Overflow;
			ok_text.fontSize = 64;
			ok_text.resizeTextForBestFit = false;
		} else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim || GameInfoController.language == GameInfoController.Language.Chinese_Trd) {
			thank_you_text.font = GameInfoController.control.chinese_font;
			thank_you_text.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-0.03f, 2.85f);
			thank_you_text.GetComponent<RectTransform> ().sizeDelta = new Vector2 (1123.33f, 245.34f);
			thank_you_text.verticalOverflow = VerticalWrapMode.Overflow;
			thank_you_text.fontSize = 77;
			thank_you_text.resizeTextForBestFit = false;

			ok_text.font = GameInfoController.control.chinese_font;
			ok_text.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0f, -3.01f);
			ok_text.GetComponent<RectTransform> ().sizeDelta = new Vector2 (224.45f, 102.49f);
			ok_text.verticalOverflow = VerticalWrapMode.Overflow;
			ok_text.fontSize = 53;
			ok_text.resizeTextForBestFit = false;
		} else if (GameInfoController.language == GameInfoController.Language.Korean) {
			thank_you_text.font = GameInfoController.control.chinese_font;
			thank_you_text.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-0.03f, 2.85f);
			thank_you_text.GetComponent<RectTransform> ().sizeDelta = new Vector2 (1123.33f, 245.34f);
			thank_you_text.verticalOverflow = VerticalWrapMode.Overflow;
			thank_you_text.fontSize = 77;
			thank_you_text.resizeTextForBestFit = false;

			// Korean uses chinese_font for the thank-you text but latin_font for the OK label.
			ok_text.font = GameInfoController.control.latin_font;
			ok_text.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-0.07f, -2.92f);
			ok_text.GetComponent<RectTransform> ().sizeDelta = new Vector2 (354.98f, 116.6f);
			ok_text.verticalOverflow = VerticalWrapMode.Overflow;
			ok_text.fontSize = 71;
			ok_text.resizeTextForBestFit = false;
		} else if (GameInfoController.language == GameInfoController.Language.Arabic) {
			thank_you_text.font = GameInfoController.control.special_arabic_font;
			thank_you_text.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-0.03f, 2.85f);
			thank_you_text.GetComponent<RectTransform> ().sizeDelta = new Vector2 (1123.33f, 245.34f);
			thank_you_text.verticalOverflow = VerticalWrapMode.Overflow;
			thank_you_text.fontSize = 77;
			thank_you_text.resizeTextForBestFit = false;

			ok_text.font = GameInfoController.control.special_arabic_font;
			ok_text.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-0.046f, -3.069f);
			ok_text.GetComponent<RectTransform> ().sizeDelta = new Vector2 (224.45f, 102.49f);
			ok_text.verticalOverflow = VerticalWrapMode.Overflow;
			ok_text.fontSize = 75;
			ok_text.resizeTextForBestFit = false;
		}

		// Runs each time the popup is shown, after the layout is done.
		Social_Controller.control.Activate_Prestige_Achiv ();
	}

	/// <summary>
	/// The close handler restores both input locks set by Start and DelayStart and clears the
	/// prestige flag, so the popup will not show again on the next load.
	/// </summary>
	public void ClickedCloseWindow ()
	{
		AudioController.control.clickMenuSound ();
		GameInfoController.control.isAllowedToControlGamePC = true;
		GameInfoController.control.GameLevelControllerScriptRef.cannonAimingAllowed = true;
		GameInfoController.control.has_clicked_do_prestige = false;

		Destroy (gameObject);
	}
}
