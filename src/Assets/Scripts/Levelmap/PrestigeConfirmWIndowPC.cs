/*
 * Runs the two-button prestige confirmation window on PC, where index 0 is cancel and index 1 is
 * ok, as the mouse handlers map them. OnEnable highlights cancel and clears the shop's
 * allowedToControlFirstLevelPRESTIGEwindow flag at the end of that frame. Update then moves the
 * highlight with left and right and sends confirm or cancel to Shop, while mouse events call
 * MoveSelectorForMOUSE and PressButtonForMOUSE. Keyboard and mouse share currently_selected and
 * the button Animators. On non-PC builds Start disables the component, and the PC_VERSION checks
 * make OnEnable and the mouse handlers do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class PrestigeConfirmWIndowPC : MonoBehaviour {

	
	public Shop shopref;

	public int currently_selected; //two options
	public GameObject currentlySelctedObj;
	public GameObject[] buttons; // cancel, ok

	public Animator[] buttonAnimators;


	/// <summary>
	/// Filled by Init from the button GameObject names.
	/// </summary>
	public ButtonId[] button_ids_rearranged; // as the old ones are DEFAULT




	public enum ButtonId
	{
		cancel, ok
	}

	/// <summary>
	/// Grows by 25 per second, so a held arrow repeats once the value passes 10, about every 0.4
	/// seconds.
	/// </summary>
	float click_delayer;



	void OnEnable()
	{
		if (GameInfoController.control.PC_VERSION)
		{
		
			// The window always opens with cancel highlighted.
			currently_selected = 0;

			if (currently_selected != -1)
			{
				buttonAnimators[currently_selected].SetBool("Disabled", false);
				buttonAnimators[currently_selected].SetBool("Pressed", false);
				buttonAnimators[currently_selected].SetBool("Normal", false);
				buttonAnimators[currently_selected].SetBool("Highlighted", true);

				for(int i = 0; i < buttons.Length; i++)
				{
					if (i != currently_selected)
						buttonAnimators[i].SetBool("Normal", true);
				}
			}
			
			for(int i = 0; i < buttons.Length; i++)
			{
				if (i != currently_selected)
					buttonAnimators[i].SetBool("Normal", true);
			}

			StartCoroutine(DelayOnEnable());

		}
	}

	/// <summary>
	/// Waiting for the end of the frame means the shop flag is cleared only after the rest of that
	/// frame's updates have run.
	/// </summary>
	IEnumerator DelayOnEnable()
	{
		yield return new WaitForEndOfFrame();

		shopref.allowedToControlFirstLevelPRESTIGEwindow = false;

	}

	/// <summary>
	/// Buttons whose names are neither CANCEL_BTN nor OK_BTN keep the enum default, which is
	/// cancel.
	/// </summary>
	public void Init()
	{

		currently_selected = 0;

		button_ids_rearranged = new ButtonId[buttons.Length];
		for(int i = 0; i < buttons.Length; i++)
		{
			if (buttons[i].name == "CANCEL_BTN")
				button_ids_rearranged[i] = ButtonId.cancel;
			else if (buttons[i].name == "OK_BTN")
				button_ids_rearranged[i] = ButtonId.ok;


		}
		
		for(int i = 0; i < buttons.Length; i++)
		{
			if (i != currently_selected)
				buttonAnimators[i].SetBool("Normal", true);
		}
		
	}


	// Use this for initialization
	void Start () {
	
		if (GameInfoController.control.PC_VERSION)
		{

			Init();
		}
		else
		{
			// Disabling the component stops Update on non-PC builds.
			enabled = false;
		}

	}



	/// <summary>
	/// Animates and plays the sound only when the selection actually changes, so staying on the
	/// same button is silent. An unknown name leaves the selection unchanged, so nothing happens.
	/// </summary>
	public void MoveSelectorForMOUSE(string whichone)
	{
		if (GameInfoController.control.PC_VERSION)
		{
			int tmp = currently_selected;
			
			if (whichone == "cancel")
				currently_selected = 0;
			else if (whichone == "ok")
				currently_selected = 1;
			
			
			if (currently_selected != tmp)
			{
				buttonAnimators[currently_selected].SetBool("Disabled", false);
				buttonAnimators[currently_selected].SetBool("Pressed", false);
				buttonAnimators[currently_selected].SetBool("Normal", false);
				buttonAnimators[currently_selected].SetBool("Highlighted", true);
				
				for(int i = 0; i < buttons.Length; i++)
				{
					if (i != currently_selected)
						buttonAnimators[i].SetBool("Normal", true);
				}
				
				AudioController.control.guiSoundSource.PlayOneShot(AudioController.control.scrollerItemsScrollSound);
				
			}
		}
	}
	
	/// <summary>
	/// Pressed is cleared and then set, so it ends true. An unknown or empty name keeps the current
	/// selection and presses that button.
	/// </summary>
	public void PressButtonForMOUSE(string whichone)
	{
		if (GameInfoController.control.PC_VERSION)
		{
			if (whichone == "cancel")
			{
				currently_selected = 0;

			}
			else if (whichone == "ok")
			{
				currently_selected = 1;

			}

			buttonAnimators[currently_selected].SetBool("Disabled", false);
			buttonAnimators[currently_selected].SetBool("Pressed", false);
			buttonAnimators[currently_selected].SetBool("Highlighted", false);
			buttonAnimators[currently_selected].SetBool("Pressed", true);
			
			

			for(int i = 0; i < buttons.Length; i++)
			{
				if (i != currently_selected)
					buttonAnimators[i].SetBool("Normal", true);
			}
		
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if (GameInfoController.control.PC_VERSION)
		{
			Controls();
		}

	}

	/// <summary>
	/// Wrapping right from the last button to 0, or left from 0 to the last button, plays no scroll
	/// sound; the other moves do. Keyboard moves set only Highlighted, while the mouse handlers
	/// also clear Disabled, Pressed and Normal.
	/// </summary>
	void Controls()
	{
		click_delayer += Time.deltaTime * 25;
		
		if (ControlsManager.ControlsManagerPC.control.AnyKeyDown())
		{
			if (click_delayer > 10)
			{
				
				
				if (ControlsManager.ControlsManagerPC.control.GetButtonHold(ControlsManager.ControlsManagerPC.ButtonTypes.right))
				{
					currently_selected++;
					if (currently_selected > buttons.Length -1)
						currently_selected = 0;
					else
						AudioController.control.guiSoundSource.PlayOneShot(AudioController.control.scrollerItemsScrollSound);
					
					click_delayer = 0;
					
					buttonAnimators[currently_selected].SetBool("Highlighted", true);
					
					for(int i = 0; i < buttons.Length; i++)
					{
						if (i != currently_selected)
							buttonAnimators[i].SetBool("Normal", true);
					}
					
					
					
				}
				else if (ControlsManager.ControlsManagerPC.control.GetButtonHold(ControlsManager.ControlsManagerPC.ButtonTypes.left))
				{
					currently_selected--;
					if (currently_selected < 0)
						currently_selected = buttons.Length - 1;
					else
						AudioController.control.guiSoundSource.PlayOneShot(AudioController.control.scrollerItemsScrollSound);
					
					click_delayer = 0;
					
					buttonAnimators[currently_selected].SetBool("Highlighted", true);
					
					for(int i = 0; i < buttons.Length; i++)
					{
						if (i != currently_selected)
							buttonAnimators[i].SetBool("Normal", true);
					}
					
				}
				
				
				// Calls the shop action first and then shows the matching press animation. A
				// selection outside 0 and 1 leaves whichone empty, so the current button is shown
				// pressed with no shop call.
				if (ControlsManager.ControlsManagerPC.control.GetButtonDown(ControlsManager.ControlsManagerPC.ButtonTypes.confirm))
				{
					string whichone = string.Empty;
					
					if (currently_selected == 0)
					{
						whichone = "cancel";
						shopref.Clicked_Prestige_Confirm_Cancel();
						
						
					}
					else if (currently_selected == 1)
					{
						whichone = "ok";
						shopref.Clicked_Activate_Prestige();
					}
					
					PressButtonForMOUSE(whichone);
					
				}
				// The cancel key always cancels, whatever is highlighted, and shows the cancel
				// button pressed.
				if (ControlsManager.ControlsManagerPC.control.GetButtonDown(ControlsManager.ControlsManagerPC.ButtonTypes.cancel))
				{
					PressButtonForMOUSE("cancel");
					shopref.Clicked_Prestige_Confirm_Cancel();
				}
				
				
			}
			
			
		}
		else
		{
			// Parks the counter at 10 while no key is down, so a fresh press acts on its first
			// frame.
			click_delayer = 10;
		}
	}
	



}
