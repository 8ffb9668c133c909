/*
 * Runs the controls page of the settings menu as a grid of rows. Rows 0 to 11 each show and rebind
 * one player action's inputs through InControl, and row 12 holds back and reset-default buttons.
 * Update moves a cursor by row and by slot from held directions, the mouse wheel or mouse hover.
 * It also eases a selector object toward the chosen slot and scrolls the content holder to keep
 * that slot in view. Confirming a binding slot puts that slot's binding into InControl's listen
 * mode, and the listen callbacks registered in Start then relabel the rows, play a sound and save.
 * MaxRowFixer has to run before the cursor is used as an index, because moving between rows of
 * different widths can leave the slot index past the row's end.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using InControl;

public class SettingsControls : MonoBehaviour {

	/// <summary>
	/// Settings window that GoBackToMainSettings hands control back to.
	/// </summary>
	public SettingsController main_settings_script_ref;
	/// <summary>
	/// Object eased each frame toward the selected slot's selector_pos entry; its world y also
	/// drives the scrolling of main_holder_to_move.
	/// </summary>
	public GameObject selector;
	bool anykeydown = false;
	/// <summary>
	/// Key-repeat timer. It grows by 25 units a second, scaled by the slow-motion multiplier, and a
	/// held key acts only once it passes 5, which resets it to 0.
	/// </summary>
	float click_delayer = 0;

	/// <summary>
	/// Rows 0 to 11 follow the same order as descriptions and as the blocks in DoTexts and
	/// SetUpBindings; row 12 holds the back button in slot 0 and the reset-default button in slot
	/// 1.
	/// </summary>
	public RowScript[] rows;
	/// <summary>
	/// Cursor as a row index into rows and a slot index into that row's buttons, texts and
	/// selector_pos; the slot can briefly run past the row's last index until MaxRowFixer pulls it
	/// back.
	/// </summary>
	int currentlySelectedRow;
	int currentSelectedItemInARow;
	public Transform main_holder_to_move;
	/// <summary>
	/// Target local y that main_holder_to_move eases toward. Update keeps it no lower than 2.55 and
	/// no higher than 11.65, or 9.62 for a wheel step down.
	/// </summary>
	float main_holder_y_pos;

	/// <summary>
	/// Set by SetUp_Button and cleared by delayFinishSettingUpButton at the end of a frame; while
	/// it is set, mouse hover, keyboard navigation and the highlight redraw are skipped.
	/// </summary>
	bool isSettingsUpNewButtonSoDisallowArrowMoevementKeys = false;

	/// <summary>
	/// Labels beside the binding rows, indexed 0 to 11 like rows.
	/// </summary>
	public Text[] descriptions;
	public Text resetDefaultTxt;
	public Text backTxt;
	public Image title_english;
	public Text title_translation;


	/// <summary>
	/// Adds the Canvas of every non-null button in every row to
	/// SettingsController.control.toGUICameraAUTO.
	/// </summary>
	public void TakeRefToButtonCanvases()
	{
		for(int k = 0; k < rows.Length;k++)
		{
			for(int m = 0; m < rows[k].buttons.Length;m++)
			{
				if(rows[k].buttons[m] != null)
				{SettingsController.control.toGUICameraAUTO.Add(rows[k].buttons[m].GetComponent<Canvas>());}
			}
		}
	}

	// Use this for initialization
	void Start () {
	
		// Takes the holder's starting y as the scroll target, so the holder stays put until the
		// selector leaves the band from -2.5 to 2.5 or the wheel turns.
		main_holder_y_pos = main_holder_to_move.localPosition.y;
		// With the row and slot at their default 0, the first button of row 0 is lit.
		HighlightButtons();


		DoTexts();
		SetDescriptionTranslations();


		// Runs when InControl accepts a new binding: relabel the slots, clear the setup flag at
		// frame end, re-highlight and save so the new key persists.
		ControlsManager.ControlsManagerPC.control.playerActions.ListenOptions.OnBindingAdded  += (action, binding) => {
			DoTexts();
			StartCoroutine(delayFinishSettingUpButton());
			HighlightButtons();
			AudioController.control.clickMenuSound();
			GameInfoController.control.Save();
			Debug.Log("accepted new binding");
		};

		// Assigned with =, so this replaces any OnBindingFound handler set earlier on the same
		// ListenOptions. Escape works as a cancel: listening stops and the labels are rewritten
		// from the unchanged bindings, replacing the "..." placeholder. Returning false keeps
		// Escape from being bound, while any other input returns true and goes on to
		// OnBindingAdded or OnBindingRejected.
		ControlsManager.ControlsManagerPC.control.playerActions.ListenOptions.OnBindingFound = (action,binding) => {
			if (binding == new KeyBindingSource(Key.Escape))
			{
				DoTexts();

				action.StopListeningForBinding();
				StartCoroutine(delayFinishSettingUpButton());
				HighlightButtons();
				AudioController.control.PlayErrorSound();
				GameInfoController.control.Save();

				Debug.Log("binding pressed cancel");
				return false;
			}
			
			return true;
		};
		
		// When InControl refuses the captured input, listening stops and the labels are redrawn so
		// the slot shows its old binding again instead of "...", then the set is saved.
		ControlsManager.ControlsManagerPC.control.playerActions.ListenOptions.OnBindingRejected +=
			(action, binding, reason) => {
				Debug.Log( "Binding rejected... " + reason );
				action.StopListeningForBinding();
				AudioController.control.PlayErrorSound();
				DoTexts();
				HighlightButtons();
				GameInfoController.control.Save();
			};


	}

	public void OnOpen()
	{

	}

	/// <summary>
	/// Fills the twelve row labels, each ending in a colon, and the two bottom buttons with words
	/// translated for the current language.
	/// </summary>
	public void SetDescriptionTranslations()
	{
		descriptions[0].text = GameInfoController.TranslateWord(GameInfoController.Word.cm_move_left)+":";
		descriptions[1].text = GameInfoController.TranslateWord(GameInfoController.Word.cm_move_right)+":";
		descriptions[2].text = GameInfoController.TranslateWord(GameInfoController.Word.cm_move_up)+":";
		descriptions[3].text = GameInfoController.TranslateWord(GameInfoController.Word.cm_move_down)+":";
		descriptions[4].text = GameInfoController.TranslateWord(GameInfoController.Word.cm_confirm)+":";
		descriptions[5].text = GameInfoController.TranslateWord(GameInfoController.Word.cm_cancel)+":";
		descriptions[6].text = GameInfoController.TranslateWord(GameInfoController.Word.cm_use_jetpack)+":";
		descriptions[7].text = GameInfoController.TranslateWord(GameInfoController.Word.cm_use_chestbomb)+":";
		descriptions[8].text = GameInfoController.TranslateWord(GameInfoController.Word.cm_use_nuke)+":";
		descriptions[9].text = GameInfoController.TranslateWord(GameInfoController.Word.cm_use_booster)+":";
		descriptions[10].text = GameInfoController.TranslateWord(GameInfoController.Word.cm_shoot_gun)+":";
		descriptions[11].text = GameInfoController.TranslateWord(GameInfoController.Word.cm_pause_game)+":";





		resetDefaultTxt.text =GameInfoController.TranslateWord(GameInfoController.Word.ResetDefault);
		backTxt.text =GameInfoController.TranslateWord(GameInfoController.Word.Back);
		
		// English shows the title image; any other language hides the image and shows the
		// translated word in its place.
		if(GameInfoController.language == GameInfoController.Language.English)
		{
			title_english.enabled = true;
			title_translation.gameObject.SetActive(false);
		}
		else
		{
			title_english.enabled = false;
			title_translation.gameObject.SetActive(true);
			title_translation.text = GameInfoController.TranslateWord(GameInfoController.Word.Controls);
		}
	}

	/// <summary>
	/// Copies the Name of each binding into the matching row's text slots, in binding order. A row
	/// is written only when its action has at least as many bindings as the slots used here. That
	/// is 4 for the direction, confirm and cancel rows, 2 for the jetpack, chestbomb, nuke and
	/// booster rows, and 3 for the shoot and pause rows. With fewer bindings, that row keeps
	/// whatever text it had.
	/// </summary>
	public void DoTexts()
	{
		if(ControlsManager.ControlsManagerPC.control.playerActions.ArrowLeft.Bindings.Count >= 4)
		{
			rows[0].texts[0].text = ControlsManager.ControlsManagerPC.control.playerActions.ArrowLeft.Bindings[0].Name;
			rows[0].texts[1].text = ControlsManager.ControlsManagerPC.control.playerActions.ArrowLeft.Bindings[1].Name;
			rows[0].texts[2].text = ControlsManager.ControlsManagerPC.control.playerActions.ArrowLeft.Bindings[2].Name;
			rows[0].texts[3].text = ControlsManager.ControlsManagerPC.control.playerActions.ArrowLeft.Bindings[3].Name;
		}

		if(ControlsManager.ControlsManagerPC.control.playerActions.ArrowRight.Bindings.Count >= 4)
		{
			rows[1].texts[0].text = ControlsManager.ControlsManagerPC.control.playerActions.ArrowRight.Bindings[0].Name;
			rows[1].texts[1].text = ControlsManager.ControlsManagerPC.control.playerActions.ArrowRight.Bindings[1].Name;
			rows[1].texts[2].text = ControlsManager.ControlsManagerPC.control.playerActions.ArrowRight.Bindings[2].Name;
			rows[1].texts[3].text = ControlsManager.ControlsManagerPC.control.playerActions.ArrowRight.Bindings[3].Name;
		}

		if(ControlsManager.ControlsManagerPC.control.playerActions.ArrowUp.Bindings.Count >= 4)
		{
			rows[2].texts[0].text = ControlsManager.ControlsManagerPC.control.playerActions.ArrowUp.Bindings[0].Name;
			rows[2].texts[1].text = ControlsManager.ControlsManagerPC.control.playerActions.ArrowUp.Bindings[1].Name;
			rows[2].texts[2].text = ControlsManager.ControlsManagerPC.control.playerActions.ArrowUp.Bindings[2].Name;
			rows[2].texts[3].text = ControlsManager.ControlsManagerPC.control.playerActions.ArrowUp.Bindings[3].Name;
		}

		if(ControlsManager.ControlsManagerPC.control.playerActions.ArrowDown.Bindings.Count >= 4)
		{
			rows[3].texts[0].text = ControlsManager.ControlsManagerPC.control.playerActions.ArrowDown.Bindings[0].Name;
			rows[3].texts[1].text = ControlsManager.ControlsManagerPC.control.playerActions.ArrowDown.Bindings[1].Name;
			rows[3].texts[2].text = ControlsManager.ControlsManagerPC.control.playerActions.ArrowDown.Bindings[2].Name;
			rows[3].texts[3].text = ControlsManager.ControlsManagerPC.control.playerActions.ArrowDown.Bindings[3].Name;
		}

		if(ControlsManager.ControlsManagerPC.control.playerActions.Confirm.Bindings.Count >= 4)
		{
			rows[4].texts[0].text = ControlsManager.ControlsManagerPC.control.playerActions.Confirm.Bindings[0].Name;
			rows[4].texts[1].text = ControlsManager.ControlsManagerPC.control.playerActions.Confirm.Bindings[1].Name;
			rows[4].texts[2].text = ControlsManager.ControlsManagerPC.control.playerActions.Confirm.Bindings[2].Name;
			rows[4].texts[3].text = ControlsManager.ControlsManagerPC.control.playerActions.Confirm.Bindings[3].Name;
		}

		if(ControlsManager.ControlsManagerPC.control.playerActions.Cancel.Bindings.Count >= 4)
		{
			rows[5].texts[0].text = ControlsManager.ControlsManagerPC.control.playerActions.Cancel.Bindings[0].Name;
			rows[5].texts[1].text = ControlsManager.ControlsManagerPC.control.playerActions.Cancel.Bindings[1].Name;
			rows[5].texts[2].text = ControlsManager.ControlsManagerPC.control.playerActions.Cancel.Bindings[2].Name;
			rows[5].texts[3].text = ControlsManager.ControlsManagerPC.control.playerActions.Cancel.Bindings[3].Name;
		}

		if(ControlsManager.ControlsManagerPC.control.playerActions.UseJetpack.Bindings.Count >= 2)
		{
			rows[6].texts[0].text = ControlsManager.ControlsManagerPC.control.playerActions.UseJetpack.Bindings[0].Name;
			rows[6].texts[1].text = ControlsManager.ControlsManagerPC.control.playerActions.UseJetpack.Bindings[1].Name;
		}

		if(ControlsManager.ControlsManagerPC.control.playerActions.UseChestbomb.Bindings.Count >= 2)
		{
			rows[7].texts[0].text = ControlsManager.ControlsManagerPC.control.playerActions.UseChestbomb.Bindings[0].Name;
			rows[7].texts[1].text = ControlsManager.ControlsManagerPC.control.playerActions.UseChestbomb.Bindings[1].Name;
		}

		if(ControlsManager.ControlsManagerPC.control.playerActions.UseNuke.Bindings.Count >= 2)
		{
			rows[8].texts[0].text = ControlsManager.ControlsManagerPC.control.playerActions.UseNuke.Bindings[0].Name;
			rows[8].texts[1].text = ControlsManager.ControlsManagerPC.control.playerActions.UseNuke.Bindings[1].Name;
		}
		if(ControlsManager.ControlsManagerPC.control.playerActions.UseBooster.Bindings.Count >= 2)
		{
			rows[9].texts[0].text = ControlsManager.ControlsManagerPC.control.playerActions.UseBooster.Bindings[0].Name;
			rows[9].texts[1].text = ControlsManager.ControlsManagerPC.control.playerActions.UseBooster.Bindings[1].Name;
		}

		// Logs the Shoot and PauseGame binding counts to the console each time the labels are
		// redrawn.
		print(ControlsManager.ControlsManagerPC.control.playerActions.Shoot.Bindings.Count);
		if(ControlsManager.ControlsManagerPC.control.playerActions.Shoot.Bindings.Count >= 3)
		{
			rows[10].texts[0].text = ControlsManager.ControlsManagerPC.control.playerActions.Shoot.Bindings[0].Name;
			rows[10].texts[1].text = ControlsManager.ControlsManagerPC.control.playerActions.Shoot.Bindings[1].Name;
			rows[10].texts[2].text = ControlsManager.ControlsManagerPC.control.playerActions.Shoot.Bindings[2].Name;
		}

		print(ControlsManager.ControlsManagerPC.control.playerActions.PauseGame.Bindings.Count);
		if(ControlsManager.ControlsManagerPC.control.playerActions.PauseGame.Bindings.Count >= 3)
		{
			rows[11].texts[0].text = ControlsManager.ControlsManagerPC.control.playerActions.PauseGame.Bindings[0].Name;
			rows[11].texts[1].text = ControlsManager.ControlsManagerPC.control.playerActions.PauseGame.Bindings[1].Name;
			rows[11].texts[2].text = ControlsManager.ControlsManagerPC.control.playerActions.PauseGame.Bindings[2].Name;
		}
	}

	/// <summary>
	/// Hover handler for a row. It is ignored once any key has switched the menu to keyboard mode,
	/// which nothing in this class switches off, and ignored while a rebind is starting. The slot
	/// index is left as it is and is clamped by MaxRowFixer on the next Update.
	/// </summary>
	public void MoveSelectorByMouseROW(int row)
	{
		if(SettingsController.control.usingKeyboardSoDisableMouseHover == false)
		{
			if(isSettingsUpNewButtonSoDisallowArrowMoevementKeys == false)
			{
				currentlySelectedRow = row;
			}
		}
	}

	/// <summary>
	/// Hover handler for a slot, with the same guards as MoveSelectorByMouseROW, playing the scroll
	/// sound on each accepted call.
	/// </summary>
	public void MoveSelectorByMouseNUM_IN_ROW(int num_in_row)
	{
		if(SettingsController.control.usingKeyboardSoDisableMouseHover == false)
		{
			if(isSettingsUpNewButtonSoDisallowArrowMoevementKeys == false)
			{
				currentSelectedItemInARow = num_in_row;

				AudioController.control.guiSoundSource.PlayOneShot(AudioController.control.scrollerItemsScrollSound);

			}
		}
	}

	/// <summary>
	/// Width (buttons.Length) and selected slot of the row left by the last up or down press.
	/// MaxRowFixer reads them and sets both to -1 once it has used them; both start at 0.
	/// </summary>
	int rememberPrevMaxRow;
	int rememberPrevSelInARow;

	/// <summary>
	/// Clamps the cursor first. Unless a rebind is starting, it then sets every button's Animator
	/// to Normal and not Highlighted, lights only the selected one and plays the scroll sound.
	/// </summary>
	void HighlightButtons()
	{
		MaxRowFixer();

		// can highlight and all that
		if(isSettingsUpNewButtonSoDisallowArrowMoevementKeys == false)
		{
			// reset all buttons
			for(int i = 0;i < rows.Length;i++)
			{
				for(int k = 0;k < rows[i].buttons.Length;k++)
				{
					// Null buttons are skipped, so a row may leave slots empty.
					if(rows[i].buttons[k]!= null)
						rows[i].buttons[k].GetComponent<Animator>().SetBool("Highlighted",false);
					if(rows[i].buttons[k]!= null)
						rows[i].buttons[k].GetComponent<Animator>().SetBool("Normal",true);

				}
			}
			
			
			if(rows[currentlySelectedRow].buttons[currentSelectedItemInARow] != null)
				rows[currentlySelectedRow].buttons[currentSelectedItemInARow].GetComponent<Animator>().SetBool("Highlighted",true);

			AudioController.control.guiSoundSource.PlayOneShot(AudioController.control.scrollerItemsScrollSound);
		}
	}

	/// <summary>
	/// Keeps the slot index valid after a row change. If the slot is past the current row's last
	/// button, it goes to slot 2 when the row just left had 2 buttons and this one has 3 or 4, and
	/// otherwise to the last button. For example, slot 3 on a 4-button row followed by a down press
	/// onto a 2-button row gives 3 &gt; 1 with rememberPrevMaxRow at 4, so the slot becomes 1.
	/// </summary>
	void MaxRowFixer()
	{
		if(currentSelectedItemInARow > rows[currentlySelectedRow].buttons.Length-1)
		{
			if(rememberPrevMaxRow == 2 && rows[currentlySelectedRow].buttons.Length == 3)
			{
				currentSelectedItemInARow = 2;
				rememberPrevSelInARow = -1;
				rememberPrevMaxRow = -1;
			}
			else if(rememberPrevMaxRow == 2 && rows[currentlySelectedRow].buttons.Length == 4)
			{
				currentSelectedItemInARow = 2;
				rememberPrevSelInARow = -1;
				rememberPrevMaxRow = -1;
			}
			else
			{
				currentSelectedItemInARow = rows[currentlySelectedRow].buttons.Length-1;
				rememberPrevSelInARow = -1;
				rememberPrevMaxRow = -1;
			}
		}

		// For example, slot 1 on a 2-button row followed by a down press onto a 3-button row
		// leaves 1 in range, so the block above does nothing, but this block moves the slot to 2.
		// Resetting both remembered values to -1 makes the jump happen only once.
		if(rememberPrevSelInARow == 1)
		{
			if(rememberPrevMaxRow == 2 && rows[currentlySelectedRow].buttons.Length == 3)
			{
				currentSelectedItemInARow = 2;
				rememberPrevSelInARow = -1;
				rememberPrevMaxRow = -1;
			}
			else if(rememberPrevMaxRow == 2 && rows[currentlySelectedRow].buttons.Length == 4)
			{
				currentSelectedItemInARow = 2;
				rememberPrevSelInARow = -1;
				rememberPrevMaxRow = -1;
			}
		}
	}

	void Update () {

		// MaxRowFixer runs first so the indices used by the selector Lerp below are in range. The
		// selector then closes deltaTime*30 of its remaining gap each frame; at 60 fps with a
		// multiplier of 1, that is half the gap.
		MaxRowFixer();

		// move the selector

		selector.transform.position = Vector2.Lerp(selector.transform.position, 
		                                           rows[currentlySelectedRow].selector_pos[currentSelectedItemInARow].transform.position,
		                                           Time.deltaTime*30f*SettingsController.control.deltaTimeMultiplierForSlowMo);



		//move the main holder
		main_holder_to_move.localPosition = new Vector3(main_holder_to_move.localPosition.x,Mathf.Lerp(main_holder_to_move.localPosition.y,main_holder_y_pos,Time.deltaTime*20f*SettingsController.control.deltaTimeMultiplierForSlowMo),0);
		// The holder eases toward main_holder_y_pos by deltaTime*20 each frame. While the selector
		// sits above world y 2.5, the target drops 0.4 a frame and is floored at 2.55. While the
		// selector sits below -2.5, the target rises 0.4 a frame and is capped at 11.65, so the
		// content keeps scrolling until the selector is back inside the band.
		if(selector.transform.position.y > 2.5f)
		{
			main_holder_y_pos -= 0.4f;
			if(main_holder_y_pos <= 2.55f)
			{
				main_holder_y_pos = 2.55f;
			}
		}
		
		if(selector.transform.position.y < -2.5f)
		{
			main_holder_y_pos += 0.4f;
			if(main_holder_y_pos >= 11.65f)
			{
				main_holder_y_pos = 11.65f;
			}
		}



		// Wheel up (positive) lowers the target by 0.4, floored at 2.55, and moves the cursor up
		// one row. Wheel down raises it by 0.4, capped at 9.62, and moves the cursor down one row.
		// Wheel steps act on every frame they report, without the click_delayer wait, and they
		// leave the rememberPrev fields untouched.
		float scroll = Input.GetAxis("Mouse ScrollWheel");
		if( scroll > 0.0f ) // back
		{
			main_holder_y_pos -= 0.4f;
			if(main_holder_y_pos <= 2.55f)
			{
				main_holder_y_pos = 2.55f;
			}


			currentlySelectedRow--;
			if(currentlySelectedRow < 0)
			{
				currentlySelectedRow = 0;
			}

			// Zeroing the delay here means a key pressed right after an upward wheel step waits
			// for click_delayer to pass 5 again.
			click_delayer = 0;



		}
		else if( scroll < 0.0f ) // forward
		{
			main_holder_y_pos += 0.4f;
			if(main_holder_y_pos >= 9.62f)
			{
				main_holder_y_pos = 9.62f;
			}



			currentlySelectedRow++;
			if(currentlySelectedRow > rows.Length-1)
			{
				currentlySelectedRow = rows.Length-1;
			}

		}





		// Keyboard navigation runs only when no rebind is starting.
		if(isSettingsUpNewButtonSoDisallowArrowMoevementKeys == false)
		{
			click_delayer += Time.deltaTime*25f*SettingsController.control.deltaTimeMultiplierForSlowMo;
			if(ControlsManager.ControlsManagerPC.control.AnyKeyDown())
			{
				// Any key switches to keyboard mode, which makes the mouse hover handlers ignore
				// input.
				SettingsController.control.usingKeyboardSoDisableMouseHover = true;

				// At 60 fps with a multiplier of 1, each frame adds 25/60, about 0.42, so after a
				// move resets the timer the next repeat comes about 12 frames later. When no key
				// is down the timer is set to 10, so the next fresh press acts at once.
				if(click_delayer > 5)
				{
					if(ControlsManager.ControlsManagerPC.control.GetButtonHold(ControlsManager.ControlsManagerPC.ButtonTypes.right))
					{
						// Right may set the slot to buttons.Length, one past the last button;
						// MaxRowFixer, at the start of the HighlightButtons call further down,
						// brings it back into range.
						currentSelectedItemInARow ++;
						if(currentSelectedItemInARow > rows[currentlySelectedRow].buttons.Length-1)
						{
							currentSelectedItemInARow = rows[currentlySelectedRow].buttons.Length;
						}
						else
						{
						}
						click_delayer = 0;
					}
					else if(ControlsManager.ControlsManagerPC.control.GetButtonHold(ControlsManager.ControlsManagerPC.ButtonTypes.left))
					{
						// Left stops at slot 0.
						currentSelectedItemInARow --;
						if(currentSelectedItemInARow < 0)
						{
							currentSelectedItemInARow = 0;
						}
						else
						{
						}
						click_delayer = 0;
					}



					// Up and down record the current row's width and slot before changing row, so
					// that MaxRowFixer can place the slot on the new row. Either of them can act
					// in the same frame as a left or right press.
					if(ControlsManager.ControlsManagerPC.control.GetButtonHold(ControlsManager.ControlsManagerPC.ButtonTypes.down))
					{
						rememberPrevMaxRow = rows[currentlySelectedRow].buttons.Length;
						rememberPrevSelInARow = currentSelectedItemInARow;
						currentlySelectedRow++;
						if(currentlySelectedRow > rows.Length-1)
						{
							currentlySelectedRow = rows.Length-1;
						}
						else
						{
						}
						click_delayer = 0;
					}
					
					else if(ControlsManager.ControlsManagerPC.control.GetButtonHold(ControlsManager.ControlsManagerPC.ButtonTypes.up))
					{
						rememberPrevMaxRow = rows[currentlySelectedRow].buttons.Length;
						rememberPrevSelInARow = currentSelectedItemInARow;
						currentlySelectedRow--;
						if(currentlySelectedRow < 0)
						{
							currentlySelectedRow = 0;
						}
						else
						{
						}
						click_delayer = 0;
					}


					

					

					// Confirm on rows 0 to 11 starts a rebind of the selected slot. On row 12,
					// slot 0 returns to the main settings and slot 1 restores the default
					// bindings; after either, the pressed button's Animator gets Pressed set.
					if(ControlsManager.ControlsManagerPC.control.GetButtonDown(ControlsManager.ControlsManagerPC.ButtonTypes.confirm))
					{
						if(currentlySelectedRow != 12)
						{SetUp_Button();}
						else
						{
							if(currentSelectedItemInARow == 0)
							{GoBackToMainSettings();}
							else if(currentSelectedItemInARow == 1)
							{ResetDefaultsControls();}
						}

						rows[currentlySelectedRow].buttons[currentSelectedItemInARow].GetComponent<Animator>().SetBool("Pressed",true);
					}

					// Cancel always leaves for the main settings, even from a binding row.
					if(ControlsManager.ControlsManagerPC.control.GetButtonDown(ControlsManager.ControlsManagerPC.ButtonTypes.cancel))
					{
						GoBackToMainSettings();
					}


					// The highlight and scroll sound update only on frames where a direction
					// passed the delay.
					if(ControlsManager.ControlsManagerPC.control.GetButtonHold(ControlsManager.ControlsManagerPC.ButtonTypes.left) ||
					   ControlsManager.ControlsManagerPC.control.GetButtonHold(ControlsManager.ControlsManagerPC.ButtonTypes.right) ||
					   ControlsManager.ControlsManagerPC.control.GetButtonHold(ControlsManager.ControlsManagerPC.ButtonTypes.up) ||
					   ControlsManager.ControlsManagerPC.control.GetButtonHold(ControlsManager.ControlsManagerPC.ButtonTypes.down))
					{
						HighlightButtons();
					}

				}
			}

			else
			{
				// Priming the timer above 5 lets the first press after all keys are released act
				// immediately.
				click_delayer = 10;
			}
		}
	}



	/// <summary>
	/// Clears the setup flag at the end of the frame in which it was started. Because SetUpBindings
	/// starts this itself, the flag stays set only for the rest of the frame in which the rebind
	/// began, and navigation resumes on the next frame.
	/// </summary>
	IEnumerator delayFinishSettingUpButton()
	{
		yield return new WaitForEndOfFrame();	
		isSettingsUpNewButtonSoDisallowArrowMoevementKeys = false;
	}

	/// <summary>
	/// Starts a rebind of the selected slot from the confirm key or a button click. It raises the
	/// setup flag before SetUpBindings so that the HighlightButtons call there only clamps the
	/// cursor.
	/// </summary>
	public void SetUp_Button()
	{
		isSettingsUpNewButtonSoDisallowArrowMoevementKeys = true;
		AudioController.control.clickMenuSound();
		SetUpBindings();
	}

	/// <summary>
	/// Shows "..." in the selected slot as a placeholder until DoTexts next rewrites the labels. It
	/// then starts InControl listening for that slot, saves, and queues the flag reset.
	/// </summary>
	void SetUpBindings()
	{
		// change the text of selcetd button
		rows[currentlySelectedRow].texts[currentSelectedItemInARow].text = "...";

		// Each case passes the binding currently in the selected slot to
		// ListenForBindingReplacing, so the next captured input takes that slot's place in the
		// action. Rows 0 to 5 handle slots 0 to 3, rows 6 to 9 handle slots 0 and 1, and rows 10
		// and 11 handle slots 0 to 2. A slot outside these starts no listening and leaves "..."
		// shown until DoTexts next runs.
		BindingSource newBind;
		// setup the bindings data refenreces
		switch(currentlySelectedRow)
		{
		case 0:

			if(currentSelectedItemInARow == 0)
			{
				newBind = ControlsManager.ControlsManagerPC.control.playerActions.ArrowLeft.Bindings[0];
				ControlsManager.ControlsManagerPC.control.playerActions.ArrowLeft.ListenForBindingReplacing(newBind);
			}
			else if(currentSelectedItemInARow == 1)
			{
				newBind = ControlsManager.ControlsManagerPC.control.playerActions.ArrowLeft.Bindings[1];
				ControlsManager.ControlsManagerPC.control.playerActions.ArrowLeft.ListenForBindingReplacing(newBind);
			}
			else if(currentSelectedItemInARow == 2)
			{
				newBind = ControlsManager.ControlsManagerPC.control.playerActions.ArrowLeft.Bindings[2];
				ControlsManager.ControlsManagerPC.control.playerActions.ArrowLeft.ListenForBindingReplacing(newBind);
			}
			else if(currentSelectedItemInARow == 3)
			{
				newBind = ControlsManager.ControlsManagerPC.control.playerActions.ArrowLeft.Bindings[3];
				ControlsManager.ControlsManagerPC.control.playerActions.ArrowLeft.ListenForBindingReplacing(newBind);
			}

		break;




		case 1:
			
			{
				if(currentSelectedItemInARow == 0)
				{
					newBind = ControlsManager.ControlsManagerPC.control.playerActions.ArrowRight.Bindings[0];
					ControlsManager.ControlsManagerPC.control.playerActions.ArrowRight.ListenForBindingReplacing(newBind);
				}
				else if(currentSelectedItemInARow == 1)
				{
					newBind = ControlsManager.ControlsManagerPC.control.playerActions.ArrowRight.Bindings[1];
					ControlsManager.ControlsManagerPC.control.playerActions.ArrowRight.ListenForBindingReplacing(newBind);
				}
				else if(currentSelectedItemInARow == 2)
				{
					newBind = ControlsManager.ControlsManagerPC.control.playerActions.ArrowRight.Bindings[2];
					ControlsManager.ControlsManagerPC.control.playerActions.ArrowRight.ListenForBindingReplacing(newBind);
				}
				else if(currentSelectedItemInARow == 3)
				{
					newBind = ControlsManager.ControlsManagerPC.control.playerActions.ArrowRight.Bindings[3];
					ControlsManager.ControlsManagerPC.control.playerActions.ArrowRight.ListenForBindingReplacing(newBind);
				}
			}

			break;


		case 2:
			
			{
				if(currentSelectedItemInARow == 0)
				{
					newBind = ControlsManager.ControlsManagerPC.control.playerActions.ArrowUp.Bindings[0];
					ControlsManager.ControlsManagerPC.control.playerActions.ArrowUp.ListenForBindingReplacing(newBind);
				}
				else if(currentSelectedItemInARow == 1)
				{
					newBind = ControlsManager.ControlsManagerPC.control.playerActions.ArrowUp.Bindings[1];
					ControlsManager.ControlsManagerPC.control.playerActions.ArrowUp.ListenForBindingReplacing(newBind);
				}
				else if(currentSelectedItemInARow == 2)
				{
					newBind = ControlsManager.ControlsManagerPC.control.playerActions.ArrowUp.Bindings[2];
					ControlsManager.ControlsManagerPC.control.playerActions.ArrowUp.ListenForBindingReplacing(newBind);
				}
				else if(currentSelectedItemInARow == 3)
				{
					newBind = ControlsManager.ControlsManagerPC.control.playerActions.ArrowUp.Bindings[3];
					ControlsManager.ControlsManagerPC.control.playerActions.ArrowUp.ListenForBindingReplacing(newBind);
				}
			}

			break;


		case 3:

			{
				if(currentSelectedItemInARow == 0)
				{
					newBind = ControlsManager.ControlsManagerPC.control.playerActions.ArrowDown.Bindings[0];
					ControlsManager.ControlsManagerPC.control.playerActions.ArrowDown.ListenForBindingReplacing(newBind);
				}
				else if(currentSelectedItemInARow == 1)
				{
					newBind = ControlsManager.ControlsManagerPC.control.playerActions.ArrowDown.Bindings[1];
					ControlsManager.ControlsManagerPC.control.playerActions.ArrowDown.ListenForBindingReplacing(newBind);
				}
				else if(currentSelectedItemInARow == 2)
				{
					newBind = ControlsManager.ControlsManagerPC.control.playerActions.ArrowDown.Bindings[2];
					ControlsManager.ControlsManagerPC.control.playerActions.ArrowDown.ListenForBindingReplacing(newBind);
				}
				else if(currentSelectedItemInARow == 3)
				{
					newBind = ControlsManager.ControlsManagerPC.control.playerActions.ArrowDown.Bindings[3];
					ControlsManager.ControlsManagerPC.control.playerActions.ArrowDown.ListenForBindingReplacing(newBind);
				}
			}

			break;


		case 4:

				{
					if(currentSelectedItemInARow == 0)
					{
						newBind = ControlsManager.ControlsManagerPC.control.playerActions.Confirm.Bindings[0];
						ControlsManager.ControlsManagerPC.control.playerActions.Confirm.ListenForBindingReplacing(newBind);
					}
					else if(currentSelectedItemInARow == 1)
					{
						newBind = ControlsManager.ControlsManagerPC.control.playerActions.Confirm.Bindings[1];
						ControlsManager.ControlsManagerPC.control.playerActions.Confirm.ListenForBindingReplacing(newBind);
					}
					else if(currentSelectedItemInARow == 2)
					{
						newBind = ControlsManager.ControlsManagerPC.control.playerActions.Confirm.Bindings[2];
						ControlsManager.ControlsManagerPC.control.playerActions.Confirm.ListenForBindingReplacing(newBind);
					}
					else if(currentSelectedItemInARow == 3)
					{
						newBind = ControlsManager.ControlsManagerPC.control.playerActions.Confirm.Bindings[3];
						ControlsManager.ControlsManagerPC.control.playerActions.Confirm.ListenForBindingReplacing(newBind);
					}
				}

			break;

		case 5:
			
			{
				if(currentSelectedItemInARow == 0)
				{
					newBind = ControlsManager.ControlsManagerPC.control.playerActions.Cancel.Bindings[0];
					ControlsManager.ControlsManagerPC.control.playerActions.Cancel.ListenForBindingReplacing(newBind);
				}
				else if(currentSelectedItemInARow == 1)
				{
					newBind = ControlsManager.ControlsManagerPC.control.playerActions.Cancel.Bindings[1];
					ControlsManager.ControlsManagerPC.control.playerActions.Cancel.ListenForBindingReplacing(newBind);
				}
				else if(currentSelectedItemInARow == 2)
				{
					newBind = ControlsManager.ControlsManagerPC.control.playerActions.Cancel.Bindings[2];
					ControlsManager.ControlsManagerPC.control.playerActions.Cancel.ListenForBindingReplacing(newBind);
				}
				else if(currentSelectedItemInARow == 3)
				{
					newBind = ControlsManager.ControlsManagerPC.control.playerActions.Cancel.Bindings[3];
					ControlsManager.ControlsManagerPC.control.playerActions.Cancel.ListenForBindingReplacing(newBind);
				}
			}

			break;

		case 6:
			
				{
					if(currentSelectedItemInARow == 0)
					{
						newBind = ControlsManager.ControlsManagerPC.control.playerActions.UseJetpack.Bindings[0];
						ControlsManager.ControlsManagerPC.control.playerActions.UseJetpack.ListenForBindingReplacing(newBind);
					}
					else if(currentSelectedItemInARow == 1)
					{
						newBind = ControlsManager.ControlsManagerPC.control.playerActions.UseJetpack.Bindings[1];
						ControlsManager.ControlsManagerPC.control.playerActions.UseJetpack.ListenForBindingReplacing(newBind);
					}
				}



			break;

		case 7:
				{
					if(currentSelectedItemInARow == 0)
					{
						newBind = ControlsManager.ControlsManagerPC.control.playerActions.UseChestbomb.Bindings[0];
						ControlsManager.ControlsManagerPC.control.playerActions.UseChestbomb.ListenForBindingReplacing(newBind);
					}
					else if(currentSelectedItemInARow == 1)
					{
						newBind = ControlsManager.ControlsManagerPC.control.playerActions.UseChestbomb.Bindings[1];
						ControlsManager.ControlsManagerPC.control.playerActions.UseChestbomb.ListenForBindingReplacing(newBind);
					}
				}

			break;

		case 8:
			
				{
					if(currentSelectedItemInARow == 0)
					{
						newBind = ControlsManager.ControlsManagerPC.control.playerActions.UseNuke.Bindings[0];
						ControlsManager.ControlsManagerPC.control.playerActions.UseNuke.ListenForBindingReplacing(newBind);
					}
					else if(currentSelectedItemInARow == 1)
					{
						newBind = ControlsManager.ControlsManagerPC.control.playerActions.UseNuke.Bindings[1];
						ControlsManager.ControlsManagerPC.control.playerActions.UseNuke.ListenForBindingReplacing(newBind);
					}
				}

			break;

		case 9:

				{
					if(currentSelectedItemInARow == 0)
					{
						newBind = ControlsManager.ControlsManagerPC.control.playerActions.UseBooster.Bindings[0];
						ControlsManager.ControlsManagerPC.control.playerActions.UseBooster.ListenForBindingReplacing(newBind);
					}
					else if(currentSelectedItemInARow == 1)
					{
						newBind = ControlsManager.ControlsManagerPC.control.playerActions.UseBooster.Bindings[1];
						ControlsManager.ControlsManagerPC.control.playerActions.UseBooster.ListenForBindingReplacing(newBind);
					}
				}
			break;

		case 10:

			{
				if(currentSelectedItemInARow == 0)
				{
					newBind = ControlsManager.ControlsManagerPC.control.playerActions.Shoot.Bindings[0];
					ControlsManager.ControlsManagerPC.control.playerActions.Shoot.ListenForBindingReplacing(newBind);
				}
				else if(currentSelectedItemInARow == 1)
				{
					newBind = ControlsManager.ControlsManagerPC.control.playerActions.Shoot.Bindings[1];
					ControlsManager.ControlsManagerPC.control.playerActions.Shoot.ListenForBindingReplacing(newBind);
				}
				else if(currentSelectedItemInARow == 2)
				{
					newBind = ControlsManager.ControlsManagerPC.control.playerActions.Shoot.Bindings[2];
					ControlsManager.ControlsManagerPC.control.playerActions.Shoot.ListenForBindingReplacing(newBind);
				}
			}
			break;

		case 11:
			
			{
				if(currentSelectedItemInARow == 0)
				{
					newBind = ControlsManager.ControlsManagerPC.control.playerActions.PauseGame.Bindings[0];
					ControlsManager.ControlsManagerPC.control.playerActions.PauseGame.ListenForBindingReplacing(newBind);
				}
				else if(currentSelectedItemInARow == 1)
				{
					newBind = ControlsManager.ControlsManagerPC.control.playerActions.PauseGame.Bindings[1];
					ControlsManager.ControlsManagerPC.control.playerActions.PauseGame.ListenForBindingReplacing(newBind);
				}
				else if(currentSelectedItemInARow == 2)
				{
					newBind = ControlsManager.ControlsManagerPC.control.playerActions.PauseGame.Bindings[2];
					ControlsManager.ControlsManagerPC.control.playerActions.PauseGame.ListenForBindingReplacing(newBind);
				}
			}
			break;
		}

		// Saves right after listening starts; each listen callback in Start saves again once the
		// capture ends.
		GameInfoController.control.Save();
		StartCoroutine(delayFinishSettingUpButton());
		HighlightButtons();
	}

	/// <summary>
	/// Restores the action set's default bindings, then relabels every row and saves so the
	/// defaults persist.
	/// </summary>
	public void ResetDefaultsControls()
	{
		ControlsManager.ControlsManagerPC.control.playerActions.Reset();
		DoTexts();

		GameInfoController.control.Save();

		AudioController.control.clickMenuSound();
	}

	/// <summary>
	/// Hands control back to the main settings window through main_settings_script_ref and plays
	/// the click sound.
	/// </summary>
	public void GoBackToMainSettings()
	{
		main_settings_script_ref.BackToMainWindow();
		AudioController.control.clickMenuSound();
		Debug.Log("go back");
	}
}
