using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SettingsInGameMain : MonoBehaviour {

	//this script deals with scrolling through the menu and selecting the different buttons

	//reference to selector
	public GameObject selector;
	public GameObject currentlySelctedObj;

	//buttons
	public GameObject[] buttons;

	//button ids.  need to know what order the buttons are in to associate them with what order they are called in the 
	//settingscontroler.  If this is done the settings controller can be the central hub that controls all settings pages
	public enum ButtonId {retry,settings,credits,mainmenu,backtogame}
	public Animator[] buttonAnimators;
	public ButtonId[] button_ids_rearranged;

	//animators on buttons
	public Transform[] buttons_selector_pos;

	public Text[] buttons_txts;
	bool anykeydown;
	float click_delayer;
	int currently_selected;

	//hands the button canvases to the settings controller
	public void TakeRefToButtonCanvases(){
		for (int i = 0; i < buttons.Length; i++){
			// Every button is expected to carry its own Canvas, and each one is handed to the
			// settings controller's list.
			SettingsController.control.toGUICameraAUTO.Add(buttons[i].GetComponent<Canvas>());
		}
	}

	//sets the buttons
	public void Init(){
		// Start is empty, so Init must be called before this menu is enabled or gets input. Until
		// then the per-button arrays are not built from buttons.
		buttonAnimators = new Animator[buttons.Length];
		button_ids_rearranged = new ButtonId[buttons.Length];
		//loops through and gets animators for the buttons
		for (int i = 0; i < buttons.Length; i++){
			buttonAnimators[i] = buttons[i].GetComponent<Animator>();
		}
		buttons_selector_pos = new Transform[buttons.Length];
		buttons_txts = new Text[buttons.Length];
		//grabs ids from names
		for (int i = 0; i < buttons.Length; i++){
			// A name that matches none of these leaves the entry at ButtonId.retry (0).
			if (buttons[i].name == "VIDEO"){
				button_ids_rearranged[i] = ButtonId.retry;
			}else if (buttons[i].name == "AUDIO"){
				button_ids_rearranged[i] = ButtonId.settings;
			}else if (buttons[i].name == "CONTROLS"){
				button_ids_rearranged[i] = ButtonId.credits;
			}else if (buttons[i].name == "LANGUAGE"){
				button_ids_rearranged[i] = ButtonId.mainmenu;
			}else if (buttons[i].name == "BACK_BTN"){
				button_ids_rearranged[i] = ButtonId.backtogame;
			}
			// Same hierarchy rule: child 0 is the selector anchor and child 1 holds the Text.
			buttons_selector_pos[i] = buttons[i].transform.GetChild(0).gameObject.transform;
			buttons_txts[i] = buttons[i].transform.GetChild(1).transform.GetComponent<Text>();
			currentlySelctedObj = buttons_selector_pos[currently_selected].gameObject;
		}
		for (int i = 0; i < buttons.Length; i++){
			if (i != currently_selected){
				// Init leaves every button except the current one on Normal.
				buttonAnimators[i].SetBool("Normal", true);
			}
		}
		SetWords();
	}

	public GameObject settings_window_ref;  //this is hte reference to the settings content window how does it know whether to close the window or to open the settings menu sub window
	//for the sound options.  Because we make the ref active or inactive with the actual game settings.
	void Start(){
	}

	public void OnEveryOpen(){
		StartCoroutine (DelayOnEveryStart ());
	}
	IEnumerator DelayOnEveryStart () {
		yield return new WaitForEndOfFrame ();

		currentlySelctedObj = buttons_selector_pos[currently_selected].gameObject;
		buttonAnimators [currently_selected].SetBool ("Highlighted", true);
		for (int i = 0; i < buttons.Length; i++) {
			//sets all buttons to normal
			buttonAnimators[i].SetBool("Highlighted",false);
			buttonAnimators[i].SetBool("Pressed", false);
			buttonAnimators[i].SetBool("Normal", true);
		}
	}

	void OnEnable(){
		if (Time.timeSinceLevelLoad > 1){
			StartCoroutine(DelayOnEnable());
		}
		//if the game info controller has game over set to true due to us dying
		if (GameInfoController.control.gameOver){
			// After game over the selectable range becomes 1 to 4, and the Update wrap rules
			// follow giveUpButtonIsHidden.
			buttons[0].transform.parent.gameObject.SetActive (false);  //deactivates retry the button in the panel
			transform.localPosition = new Vector3(0,0.69f,0);  //changes the position a little to account for the change in width the new panel is filled
			//with 4 buttons since its smaller
			giveUpButtonIsHidden = true;  //tell the update function to use new contitions wheen with listeniong for input 0 is now full and we should instead be listening for full 4
			if (currently_selected == 0){  //if the player wass hovering over the retry button first we need to move the selector to the settings button otherwise the game will break and try looking at values outside the o-4 range of the active buttons
				currently_selected = 1;  //move selector the one would have thought
			}
			// Reopening here re-targets the selector at the adjusted selection.
			OnEveryOpen ();
		} else {
			buttons[0].transform.parent.gameObject.SetActive (true);  //activates retry the button in the panel
			transform.localPosition = new Vector3(0,0f,0);  //normal position
			giveUpButtonIsHidden = false;  //opposite of above
		}
	}

	//needs to wait a second on enable sincce the buttons need to become enabled
	IEnumerator DelayOnEnable(){
		// The reset and the re-highlight finish on two separate frames, so only the current button
		// ends up Highlighted.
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
		// The fixed-index texts below need at least five buttons, in the order retry, settings,
		// credits, main menu, back. Fewer throws IndexOutOfRangeException.
		if (GameInfoController.language == GameInfoController.Language.English) {
			for (int i = 0; i < buttons.Length; i++) {
				buttons[i].GetComponent<Image> ().color = new Color (1, 1, 1, 1);
				buttons_txts [i].gameObject.SetActive (false);
			}
		} else {
			for (int i = 0; i < buttons.Length; i++) {
				// The image is made transparent rather than disabled, and the translated Text
				// shows instead.
				buttons[i].GetComponent<Image> ().color = new Color (1, 1, 1, 0);
				buttons_txts [i].gameObject.SetActive (true);
			}
		}
		//sets hte words
		buttons_txts[0].text = GameInfoController.TranslateWord(GameInfoController.Word.Retry);
		buttons_txts[1].text = GameInfoController.TranslateWord(GameInfoController.Word.Settings);
		buttons_txts[2].text = GameInfoController.TranslateWord(GameInfoController.Word.credits);
		buttons_txts[3].text = GameInfoController.TranslateWord(GameInfoController.Word.MainMenu);
		buttons_txts[4].text = GameInfoController.TranslateWord(GameInfoController.Word.Back);
	}

	public void MoveSelectorForMOUSE(string whichone){
		if (!SettingsController.control.usingKeyboardSoDisableMouseHover) {
			// These strings must match exactly. An unmatched value keeps the old selection but
			// still re-highlights it and plays the sound.
			if (whichone == "retry") {
				currently_selected = 0;
			} else if (whichone == "settings") {
				currently_selected = 1;
			} else if (whichone == "credits") {
				currently_selected = 2;
			} else if (whichone == "mainmenu") {
				currently_selected = 3;
			} else if (whichone == "backtogame") {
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

	bool giveUpButtonIsHidden;
	/// <summary>
	/// The delayer gains 25 per second at a multiplier of 1, so a held direction steps every 0.4 s.
	/// A key going down from the parked value of 10 acts on that same frame.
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
					// With retry shown, down from 4 wraps to 0. With it hidden, down from 4 wraps
					// to 1, so the hidden index 0 is never reached from the keyboard.
					if (currently_selected > buttons.Length - 1) {
						//if the buttons length is 5 then thast give us a non hidden button state so give up starts at zero.  otherwise its
						//the thinger that starts at 1
						if (!giveUpButtonIsHidden) {
							currently_selected = 0;
						} else {
							currently_selected = 1;
						}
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
					if (!giveUpButtonIsHidden) {
						if (currently_selected < 0) {
							currently_selected = buttons.Length - 1;
						} else {
							AudioController.control.guiSoundSource.PlayOneShot (AudioController.control.scrollerItemsScrollSound);
						}
					} else {
						// Hidden case: up from 1 gives 0, which is below 1, so it wraps to 4
						// without a sound.
						if (currently_selected < 1) {
							currently_selected = buttons.Length - 1;
						} else {
							AudioController.control.guiSoundSource.PlayOneShot (AudioController.control.scrollerItemsScrollSound);
						}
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
					TryToClickOrTypeEnter ();
				}
				//if you click cancel just go back to game
				if (ControlsManager.ControlsManagerPC.control.GetButtonDown (ControlsManager.ControlsManagerPC.ButtonTypes.cancel) || ControlsManager.ControlsManagerPC.control.GetButtonDown (ControlsManager.ControlsManagerPC.ButtonTypes.pause)) {
					// Pause closes this menu the same way cancel does.
					ClickedReturn ();
				}
			}
		} else {
			// Parked at exactly 10 so the first frame of a new press already passes the > 10
			// check.
			click_delayer = 10;
		}
		// Vector2.Lerp clamps t to 0..1, so a frame longer than 1/30 s at multiplier 1 snaps the
		// selector onto the target. Assigning a Vector2 to the position also sets its z to 0.
		if (currentlySelctedObj != null) {
			//lerps the selector to where the button is
			selector.transform.position = Vector2.Lerp (selector.transform.position, currentlySelctedObj.transform.position, Time.deltaTime * 30f * SettingsController.control.deltaTimeMultiplierForSlowMo);
		}
	}

	//the click function and the type function are very similar except the click one i find also turns off the other button
	//when its selected for the css hover style buttons
	public void TryToClickOrTypeEnter(){
		if (currently_selected == 0){  //retry - note we dont need to actually reset the game.
			GameInfoController.control.unitScriptRef.GAMEOVERFUNCTION (false);
			GameInfoController.control.gameOver = true;
			GameInfoController.control.GAMEOVERFUNCTION (false);
			GameInfoController.control.GUIScriptRef.clickSettings (false);
			for (int i = 0; i < GameInfoController.control.active_enemies.Count; i++) {
				// Null entries in active_enemies are skipped, and only an object named exactly
				// "enemy_34" is made kinematic.
				if (GameInfoController.control.active_enemies [i] != null) {
					if (GameInfoController.control.active_enemies [i].name == "enemy_34") {  //giant robo
						GameInfoController.control.active_enemies [i].GetComponent<Rigidbody2D> ().isKinematic = true;  //safetxy net to ensure the druve system script deactivates his body woth full kinematic instead of the bf2 stationary null stop
					}
				}
			}
			// Retry ends by deactivating the settings controller's GameObject after the game-over
			// calls above.
			SettingsController.control.gameObject.SetActive(false);
			AudioController.control.clickMenuSound();
		}else if (currently_selected == 1){  //settings
			SettingsController.control.GoFromInGameMainMenuToOtherMainMenuAkaSettings ();
			AudioController.control.clickMenuSound();
		}else if (currently_selected == 2){  //puts you to the credits.  no credits for now.
			// This branch only plays the click sound.
			AudioController.control.clickMenuSound();
		}else if (currently_selected == 3){  //back to main menu
			// Destroy takes effect at the end of the frame, so the music source still exists while
			// the rest of this branch runs.
			Destroy(GameInfoController.control.musicSoundSource);
			GameInfoController.control.GUIScriptRef.clickSettings (false);
			GameInfoController.control.fade.DoFade("back_to_main_menu");
			AudioController.control.clickMenuSound();
		}else if (currently_selected == 4){  //go back to game
			//things that alse happen in the pause function as it obviously should
			GameInfoController.control.GUIScriptRef.clickSettings (false);
		}
		//after the name is set make the aniimator set to highlighted and perssed to false.  for the rest
		currentlySelctedObj = buttons_selector_pos[currently_selected].gameObject;
		// Only the chosen button gets Pressed. The others are set to Normal, and their remaining
		// flags are left as they were.
		buttonAnimators[currently_selected].SetBool("Pressed", true);
		for (int i = 0; i < buttons.Length; i++){
			if (i != currently_selected){

				buttonAnimators[i].SetBool("Normal", true);
			}
		}
	}

	//decativaes the current settings window and reactivates the previous one.  uses congtrol script to deal with it takes a bool to 
	//set whether it's the main menu or not
	public void ClickedReturn(){
		// Closing here plays no click sound. After four frames it always hides the window, reopens
		// the controller and calls clickSettings(false).
		StartCoroutine (DelayCloseSettings ());
	}

	IEnumerator DelayCloseSettings () {
		//has to be so long fgoddamn tryto clicks enter calls itself after 4 frmae points zn hte ern function because we have to wait for the animations
		//to finish or something before we can proceed.  this is a MASSIVE AMOUNT OF TIME DELAY BUT HEY WHATEVER
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		settings_window_ref.SetActive(false);
		settings_window_ref.GetComponent<SettingsController>().OnEveryOpen();
		GameInfoController.control.GUIScriptRef.clickSettings (false);
		print("go back");
	}
}
