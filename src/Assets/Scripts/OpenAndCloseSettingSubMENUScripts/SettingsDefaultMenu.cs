using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public class SettingsDefaultMenu : MonoBehaviour {

	//this script deals with scrolling through the menu and selecting the different buttons

	//reference to selector
	public GameObject selector;
	public GameObject currentlySelctedObj;

	//buttons
	public GameObject[] buttons;

	//button ids.  need to know what order the buttons are in to associate them with what order they are called in the 
	//settingscontroler.  If this is done the settings controller can be the central hub that controls all settings pages
	public enum ButtonId {video,audio,controls,language,back_btn}
	public Animator[] buttonAnimators;
	public ButtonId[] button_ids_rearranged;

	//animators on buttons
	public Transform[] buttons_selector_pos;

	public Text[] buttons_txts;
	bool anykeydown;
	float click_delayer;
	int currently_selected;
	bool initialised;

	//sets the buttons
	void Awake(){
		// Every per-button array is sized from buttons here, so the inspector length of buttons
		// decides the rest. Start fills them afterwards.
		buttonAnimators = new Animator[buttons.Length];
		button_ids_rearranged = new ButtonId[buttons.Length];
		//loops through and gets animators for the buttons
		for (int i = 0; i < buttons.Length; i++){
			buttonAnimators[i] = buttons[i].GetComponent<Animator>();
		}
		buttons_selector_pos = new Transform[buttons.Length];
		buttons_txts = new Text[buttons.Length];
	}

	public GameObject settings_window_ref;  //this is hte reference to the settings content window how does it know whether to close the window or to open the settings menu sub window
	//for the sound options.  Because we make the ref active or inactive with the actual game settings.
	//grabs ids from names
	void Start(){
		for (int i = 0; i < buttons.Length; i++){
			//set the button id depending on the name.
			if (buttons[i].name == "VIDEO"){
				// A name that matches none of these leaves the entry at its default value,
				// ButtonId.video (0).
				button_ids_rearranged[i] = ButtonId.video;
			}else if (buttons[i].name == "AUDIO"){
				button_ids_rearranged[i] = ButtonId.audio;
			}else if (buttons[i].name == "CONTROLS"){
				button_ids_rearranged[i] = ButtonId.controls;
			}else if (buttons[i].name == "LANGUAGE"){
				button_ids_rearranged[i] = ButtonId.language;
			}else if (buttons[i].name == "BACK_BTN"){
				button_ids_rearranged[i] = ButtonId.back_btn;
			}
			// Each button must keep its selector anchor as child 0 and a Text on child 1. A
			// different hierarchy order breaks both lookups.
			buttons_selector_pos[i] = buttons[i].transform.GetChild(0).gameObject.transform;  //grab the child from the button object and then select the things
			//that i peasonally refer to as the animatable ends on the end of the buttons
			buttons_txts[i] = buttons[i].transform.GetChild(1).transform.GetComponent<Text>();
			// currently_selected is still 0 here and index 0 is filled on the first pass, so this
			// read stays in range.
			currentlySelctedObj = buttons_selector_pos[currently_selected].gameObject;
			//sets what the current selector needs to bt
		}
		SetWords();
		initialised = true;
	}

	void OnEnable(){
		// Enables during the first second after a level load skip the animator reset.
		if (Time.timeSinceLevelLoad > 1){
			StartCoroutine(DelayOnEnable());
		}
	}

	//needs to wait a second on enable sincce the buttons need to become enabled
	IEnumerator DelayOnEnable(){
		// The reset and the re-highlight finish on two separate frames. The current button is
		// switched to Highlighted only after every button has been put back to Normal.
		yield return new WaitForEndOfFrame();
		//sets all buttons to normal
		for (int i = 0; i < buttons.Length; i++){
			buttonAnimators[i].SetBool("Highlighted", false);
			buttonAnimators[i].SetBool("Pressed", false);
			buttonAnimators[i].SetBool("Disabled",false);
			buttonAnimators[i].SetBool("Normal", true);
		}
		yield return new WaitForEndOfFrame();
		//resets the button that the player had hovering over last time they playeed
		buttonAnimators[currently_selected].SetBool("Normal", false);
		buttonAnimators[currently_selected].SetBool("Highlighted", true);
	}

	//sets the words on the buttons
	public void SetWords(){
		if (GameInfoController.language == GameInfoController.Language.English) {
			for (int i = 0; i < buttons.Length; i++) {
				buttons[i].GetComponent<Image> ().color = new Color (1, 1, 1, 1);
				buttons_txts [i].gameObject.SetActive (false);
			}
		} else {
			for (int i = 0; i < buttons.Length; i++) {
				// Other languages make the image fully transparent instead of disabling it, and
				// show the translated Text over it.
				buttons[i].GetComponent<Image> ().color = new Color (1, 1, 1, 0);
				buttons_txts [i].gameObject.SetActive (true);
			}
		}
		// Texts are filled by fixed index, so buttons must hold at least five entries in the order
		// video, audio, controls, language, back. Fewer throws IndexOutOfRangeException, and the
		// mouse and confirm handlers rely on the same order.
		buttons_txts[0].text = GameInfoController.TranslateWord(GameInfoController.Word.Video);
		buttons_txts[1].text = GameInfoController.TranslateWord(GameInfoController.Word.Audio);
		buttons_txts[2].text = GameInfoController.TranslateWord(GameInfoController.Word.Controls);
		buttons_txts[3].text = GameInfoController.TranslateWord(GameInfoController.Word.Language);
		buttons_txts[4].text = GameInfoController.TranslateWord(GameInfoController.Word.Back);
	}

	public void MoveSelectorForMOUSE(string whichone){
		if (!SettingsController.control.usingKeyboardSoDisableMouseHover) {
			// These strings must match exactly. Any other value keeps the previous selection but
			// still re-highlights it and plays the scroll sound.
			if (whichone == "video") {
				currently_selected = 0;
			} else if (whichone == "audio") {
				currently_selected = 1;
			} else if (whichone == "controls") {
				currently_selected = 2;
			} else if (whichone == "language") {
				currently_selected = 3;
			} else if (whichone == "back_btn") {
				currently_selected = 4;
			}
			//moves the selector
			currentlySelctedObj = buttons_selector_pos [currently_selected].gameObject;
			//handles animation
			buttonAnimators [currently_selected].SetBool ("Highlighted", true);
			for (int i = 0; i < buttons.Length; i++) {
				if (i != currently_selected) {
					buttonAnimators [i].SetBool ("Highlighted", false);
					buttonAnimators [i].SetBool ("Pressed", false);
					buttonAnimators [i].SetBool ("Disabled", false);
					buttonAnimators [i].SetBool ("Normal", true);
				}
			}
			AudioController.control.guiSoundSource.PlayOneShot (AudioController.control.scrollerItemsScrollSound);
		}
	}
		

	/// <summary>
	/// With the slow-mo multiplier at 1 the delayer gains 25 per second, so holding up or down
	/// steps once every 10 / 25 = 0.4 s. A larger multiplier shortens that interval in proportion.
	/// </summary>
	void Update(){
		//delay between allowed keyboard inputs
		click_delayer = click_delayer + Time.deltaTime*25f*SettingsController.control.deltaTimeMultiplierForSlowMo;  //2 delta is the speed of the menu scroll through
		//so when a key is down
		if (ControlsManager.ControlsManagerPC.control.AnyKeyDown ()) {
			//if the delayer has gone past zero we can proceed
			if (click_delayer > 10f) {  //10 delta is how long you have to wait before settings the next button.  so this is the speed of the hold you decideé
				//checks to see whhich key is pressed
				if (ControlsManager.ControlsManagerPC.control.GetButtonHold (ControlsManager.ControlsManagerPC.ButtonTypes.down)) {  //down
					currently_selected = currently_selected + 1;
					// Down wraps from the last button to 0 and up wraps from 0 to the last. The
					// wrap itself plays no scroll sound.
					if (currently_selected > buttons.Length - 1) {
						currently_selected = 0;
					} else {  //plasy sound only if the new selection id not zero
						AudioController.control.guiSoundSource.PlayOneShot (AudioController.control.scrollerItemsScrollSound);
					}
					click_delayer = 0;
					currentlySelctedObj = buttons_selector_pos [currently_selected].gameObject;
					buttonAnimators [currently_selected].SetBool ("Highlighted", true);
					for (int i = 0; i < buttons.Length; i++) {
						if (i != currently_selected) {
							buttonAnimators [i].SetBool ("Normal", true);
						}
					}
				//same as above but for up
				} else if (ControlsManager.ControlsManagerPC.control.GetButtonHold (ControlsManager.ControlsManagerPC.ButtonTypes.up)) {
					currently_selected = currently_selected - 1;
					if (currently_selected < 0) {
						currently_selected = buttons.Length - 1;
					} else {
						AudioController.control.guiSoundSource.PlayOneShot (AudioController.control.scrollerItemsScrollSound);
					}
						click_delayer = 0;
						currentlySelctedObj = buttons_selector_pos [currently_selected].gameObject;
						buttonAnimators [currently_selected].SetBool ("Highlighted", true);
						for (int i = 0; i < buttons.Length; i++) {
							if (i != currently_selected) {
								buttonAnimators [i].SetBool ("Normal", true);
							}

						}
				}
				//this is if you click enter
				//if you click confirm after a movement just recalls the type function to make sure that the thing opens now
				if (ControlsManager.ControlsManagerPC.control.GetButtonDown (ControlsManager.ControlsManagerPC.ButtonTypes.confirm)) {
					// Confirm and cancel are checked after the move, in the same frame and inside
					// the same delayer check. So confirm acts on the index just moved to, even
					// though the move has zeroed the delayer.
					TryToClickOrTypeEnter ();
				}
				if (ControlsManager.ControlsManagerPC.control.GetButtonDown (ControlsManager.ControlsManagerPC.ButtonTypes.cancel)) {
					ClickedReturn ();
				}
			}
		} else {
			// Parking the delayer at exactly 10 means the first frame a key goes down adds a
			// little time and passes the > 10 check. A fresh press therefore acts at once, and
			// only holding is throttled.
			click_delayer = 10;
		}
		// Vector2.Lerp clamps t to 0..1. At 60 fps t is 0.5, so half the remaining gap closes each
		// frame, and any frame longer than 1/30 s snaps straight onto the target. Assigning a
		// Vector2 to the position also sets the selector's z to 0.
		if (currentlySelctedObj != null) {
			//lerps the selector to where the button is
			selector.transform.position = Vector2.Lerp (selector.transform.position, currentlySelctedObj.transform.position, Time.deltaTime * 30f * SettingsController.control.deltaTimeMultiplierForSlowMo);
		}
	}

	//previously best ever version heavily modded to make for easier sharing in deltaTime settings menu
	public void TryToClickOrTypeEnter(){
		if (currently_selected == 0){  //open videos settings
			print("video");
			//enables video settings window
			//sets up what settings to display
			settings_window_ref.GetComponent<SettingsController> ().OpenVideoSettings ();
		}else if (currently_selected == 1){  //open audio
			print("audio");
			settings_window_ref.GetComponent<SettingsController> ().OpenAudioSettings ();
		}else if (currently_selected == 2){  //open controls
			print("controls");
			settings_window_ref.GetComponent<SettingsController> ().main_settings_window.SetActive (false);
			settings_window_ref.GetComponent<SettingsController> ().controls_window.SetActive (true);
		}else if (currently_selected == 3){  //open langauge
			print("language");
			settings_window_ref.GetComponent<SettingsController> ().OpenLanguagesWindow ();
		}else if (currently_selected == 4){  //completley close the settings page full stop
			print("back");
			ClickedReturn ();  //can just call this function back seen as it does exactly they same thing
		}

		//after the name is set make the aniimator set to highlighted and perssed to false.  for the rest
		currentlySelctedObj = buttons_selector_pos[currently_selected].gameObject;
		// Only the chosen button gets Pressed. The others go back to Normal, and their other
		// animator flags are left as they were.
		buttonAnimators[currently_selected].SetBool("Pressed", true);
		for (int i = 0; i < buttons.Length; i++){
			if (i != currently_selected){

				buttonAnimators[i].SetBool("Normal", true);
			}
		}
		AudioController.control.clickMenuSound();
	}

	//decativaes the current settings window and reactivates the previous one.  uses congtrol script to deal with it takes a bool to 
	//set whether it's the main menu or not
	public void ClickedReturn(){
		StartCoroutine (DelayCloseSettings ());
		AudioController.control.clickMenuSound();
	}

	/// <summary>
	/// Closing waits for the ends of four frames before the window is touched.
	/// </summary>
	IEnumerator DelayCloseSettings () {
		//has to be so long fgoddamn tryto clicks enter calls itself after 4 frmae points zn hte ern function because we have to wait for the animations
		//to finish or something before we can proceed.  this is a MASSIVE AMOUNT OF TIME DELAY BUT HEY WHATEVER
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		// In the main menu the window is hidden, the camera Blur is switched off and control
		// returns to the left-hand main menu buttons. Elsewhere only the settings controller's
		// OnEveryOpen runs.
		if (SettingsController.control.isInMainMenu) {
			//disabled the selector controls and then disables hte UI camera, hides the UI, reactiviates the car selecting input
			//for the css style of acrvig hte selector over the thin gales
			settings_window_ref.SetActive(false);
			settings_window_ref.GetComponent<SettingsController>().OnEveryOpen();
			GameInfoController.control.cameramain.GetComponent<Blur>().enabled = false;
			SettingsController.control.buttonsOnTheLeftMAINMENUScriptRef.allowedToControl = true;
		} else {
			SettingsController.control.OnEveryOpen();
		}
		print("go back");
	}
}
