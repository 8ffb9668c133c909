/*
 * Runs a popup before play on non-PC builds and hides it on PC. Start launches a short delayed
 * routine once, and that routine calls Delayed_Start. If Time_Controller reports a win,
 * Delayed_Start shows a present, grants 20 shells, saves and blocks cannon aiming; otherwise it
 * hides the window. In both cases it then applies fonts and layout for the current language.
 * Clicked_Close_Window hides the popup, opens a deferred game-over window if one is pending and
 * re-enables aiming. Show_Present_And_Review_Game shows the window and grants 35 shells.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Message_Before_Start_Script : MonoBehaviour
{
	public Text txt2;
	public Text txtBtn;
	public int randomiser;
	public SpriteRenderer sr;
	public Sprite goomba_2;
	public Sprite shell;
	public Text shells_reward_num;

	/// <summary>
	/// Set the first time Start runs on a non-PC build, so the delayed routine is started at most
	/// once.
	/// </summary>
	private bool initialised;
	private int num_of_bought_guns;
	private int num_of_bought_cannon;

	// Use this for initialization
	void Start ()
	{
		if(!GameInfoController.control.PC_VERSION) {
			if (initialised == false) {
				initialised = true;
				StartCoroutine (Delayed_Start_ROUTINE ());
			}
		} else {
			gameObject.transform.parent.gameObject.SetActive (false);
			this.gameObject.SetActive(false);
		}
	}
		
	public IEnumerator Delayed_Start_ROUTINE ()
	{
		// Waits 0.01 seconds of scaled game time, so Delayed_Start runs slightly after Start
		// rather than in the same call.
		yield return new WaitForSeconds (0.01f);
		Delayed_Start ();
	}

	public void Delayed_Start ()
	{
		// The reward counter's grandparent is hidden by default. Only the win branch shows it
		// again.
		shells_reward_num.transform.parent.parent.gameObject.SetActive (false);
		if (GameInfoController.control.always_show_various_windows_for_translation_testing == true) {
			// The testing flag forces the win branch, so every Delayed_Start grants the 20 shells.
			Time_Controller.control.won_something = true;
		}
		if (Time_Controller.control.won_something == true) {
			sr.sprite = goomba_2;
			txt2.text = GameInfoController.TranslateWord (GameInfoController.Word.new_present);
			txt2.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (1.73f, 2.6399f);
			txt2.GetComponent<RectTransform> ().sizeDelta = new Vector2 (689.99f, 158.13f);
			txt2.resizeTextMaxSize = 200;
			shells_reward_num.text = "+20";
			shells_reward_num.transform.parent.parent.gameObject.SetActive (true);
			txtBtn.text = GameInfoController.TranslateWord (GameInfoController.Word.okay);
			GameInfoController.control.playerShells += 20;
			// Clearing the flag keeps a later Delayed_Start from granting the same reward again.
			Time_Controller.control.won_something = false;
			GameInfoController.control.Save();
			// Aiming stays blocked until Clicked_Close_Window sets it back to true.
			GameInfoController.control.GameLevelControllerScriptRef.cannonAimingAllowed = false;
		} else {
			gameObject.transform.parent.gameObject.SetActive (false);
			this.gameObject.SetActive(false);
		}
		// These language adjustments run after both branches, including after the window has been
		// hidden.
		if (GameInfoController.language == GameInfoController.Language.Arabic) {
			txt2.font = GameInfoController.control.special_arabic_font;
			txt2.horizontalOverflow = HorizontalWrapMode.Overflow;
			txtBtn.font = GameInfoController.control.special_arabic_font;
			txtBtn.horizontalOverflow = HorizontalWrapMode.Overflow;
			txtBtn.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -0.14f);
			txtBtn.GetComponent<RectTransform> ().sizeDelta = new Vector2 (600, 183.89f);
		} else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim || GameInfoController.language == GameInfoController.Language.Chinese_Trd) {
			txt2.font = GameInfoController.control.chinese_font;
			txt2.fontSize = 132;
			txt2.verticalOverflow = VerticalWrapMode.Overflow;
			txtBtn.font = GameInfoController.control.chinese_font;
			txtBtn.verticalOverflow = VerticalWrapMode.Overflow;
			txtBtn.fontSize = 149;
			txtBtn.lineSpacing = 0.93f;
		} else if (GameInfoController.language == GameInfoController.Language.Japanese) {
			txt2.font = GameInfoController.control.chinese_font;
			txt2.fontSize = 84;
			txt2.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (1.78f, 2.6399f);
			txt2.GetComponent<RectTransform> ().sizeDelta = new Vector2 (689.99f, 158.13f);
			txt2.verticalOverflow = VerticalWrapMode.Overflow;
			txtBtn.font = GameInfoController.control.chinese_font;
			txtBtn.verticalOverflow = VerticalWrapMode.Overflow;
			txtBtn.fontSize = 149;
			txtBtn.lineSpacing = 0.93f;
		} else if (GameInfoController.language == GameInfoController.Language.Korean) {
			txt2.font = GameInfoController.control.chinese_font;
			txt2.fontSize = 142;
			txt2.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (1.49f, 2.95f);
			txt2.GetComponent<RectTransform> ().sizeDelta = new Vector2 (742.67f, 192.69f);
			txt2.verticalOverflow = VerticalWrapMode.Overflow;
			txtBtn.font = GameInfoController.control.chinese_font;
			txtBtn.verticalOverflow = VerticalWrapMode.Overflow;
			txtBtn.fontSize = 149;
			txtBtn.lineSpacing = 0.93f;
		} else if (GameInfoController.language == GameInfoController.Language.Thai) {
			txt2.font = GameInfoController.control.thai_font;
			txtBtn.font = GameInfoController.control.thai_font;
			txtBtn.lineSpacing = 0.93f;
		}
	}

	private void Check_How_Many_Guns_And_Cannons_Currently_Bought ()
	{
		// Counts the true entries in boughtGun and boughtCannon and stores the totals in the two
		// fields. Both counts are reset first so repeated calls do not add up.
		num_of_bought_guns = 0;
		num_of_bought_cannon = 0;
		for (int i = 0; i < GameInfoController.control.boughtGun.Count; i++) {
			if (GameInfoController.control.boughtGun [i]) {
				num_of_bought_guns++;
			}
		}
		for (int i = 0; i < GameInfoController.control.boughtCannon.Count; i++) {
			if (GameInfoController.control.boughtCannon [i]) {
				num_of_bought_cannon++;
			}
		}
	}

	public void Clicked_Close_Window ()
	{
		this.gameObject.SetActive (false);
		// When the game-over screen was postponed for this message, this opens and initialises it,
		// turns off camera following and clears the flag so this happens only once.
		if (GameInfoController.control.need_to_show_message_before_game_over) {
			GameInfoController.control.GUIScriptRef.gameOverWindow.SetActive (true);
			GameInfoController.control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript> ().enabled = true;
			GameInfoController.control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript> ().Init();
			GameInfoController.control.cameraFollowRef.enabled = false;
			GameInfoController.control.need_to_show_message_before_game_over = false;
		}
		AudioController.control.clickMenuSound ();
		// Refreshes the shell display so that it includes any reward granted by this window.
		GameInfoController.control.gameOverScriptRef.Update_Shells();
		GameInfoController.control.GameLevelControllerScriptRef.cannonAimingAllowed = true;
	}

	public void Show_Present_And_Review_Game()
	{
		// Does nothing on PC builds.
		if(!GameInfoController.control.PC_VERSION) {
			sr.sprite = goomba_2;
			txt2.text = GameInfoController.TranslateWord (GameInfoController.Word.new_present);
			shells_reward_num.transform.parent.parent.gameObject.SetActive (true);
			shells_reward_num.text = "+35";
			txtBtn.text = GameInfoController.TranslateWord (GameInfoController.Word.okay);
			txt2.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (1.73f, 2.6399f);
			txt2.GetComponent<RectTransform> ().sizeDelta = new Vector2 (689.99f, 158.13f);
			txt2.resizeTextMaxSize = 200;
			// Adds 35 shells and saves. Unlike Delayed_Start, it leaves won_something and cannon
			// aiming unchanged.
			GameInfoController.control.playerShells += 35;
			txt2.gameObject.SetActive (true);
			// Reactivates the parent as well, because Start or Delayed_Start may have deactivated
			// both objects.
			gameObject.transform.parent.gameObject.SetActive (true);
			this.gameObject.SetActive(true);
			GameInfoController.control.Save();
		}
	}
}
