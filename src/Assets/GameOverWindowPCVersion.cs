using UnityEngine;
using UnityEngine.UI;
using ControlsManager;

/// <summary>
/// The PC game-over panel (GameOverWindowScript.pc_gameover): retry, shop, characters, main menu, driven by keyboard/pad and mouse.
/// Each button: child(0) = selector spot, child(1) = Text. Init() runs each time the game-over window opens on PC.
/// </summary>
public class GameOverWindowPCVersion : MonoBehaviour
{
	public GameObject selector;
	public GameObject[] buttons;
	public Animator[] buttonAnimators;
	public Text[] buttons_txts;
	public GameOverSideButtons sideButtons; //achievements/leaderboards beside this panel; while one of them is selected, confirm is theirs

	int currently_selected;
	float click_delayer;
	bool initialised;

	public void Init()
	{
		if (!initialised)
		{
			buttonAnimators = new Animator[buttons.Length];
			buttons_txts = new Text[buttons.Length];
			for (int i = 0; i < buttons.Length; i++)
			{
				buttonAnimators[i] = buttons[i].GetComponent<Animator>();
				buttons_txts[i] = buttons[i].transform.GetChild(1).GetComponent<Text>();
				int tmpnum = i;
				if (buttons[i].GetComponent<Button>() != null)
					buttons[i].GetComponent<Button>().onClick.AddListener(() => ClickedButton(tmpnum));
			}
			initialised = true;
		}
		SettingsController.control.gameoverPC = this;
		buttons_txts[0].text = GameInfoController.TranslateWord(GameInfoController.Word.Retry);
		buttons_txts[1].text = GameInfoController.TranslateWord(GameInfoController.Word.shop);
		buttons_txts[2].text = GameInfoController.TranslateWord(GameInfoController.Word.chars);
		buttons_txts[3].text = GameInfoController.TranslateWord(GameInfoController.Word.MainMenu);
		Select(0);
	}

	bool AllowedToControl()
	{
		GameInfoController cc = GameInfoController.control;
		return initialised && cc.isAllowedToControlGamePC && !cc.shopOrCharShopCurrentlyOpen && !SettingsController.control.gameObject.activeSelf && !cc.fade.gameObject.activeSelf;
	}

	void Update()
	{
		click_delayer += Time.deltaTime * 25f;
		if (AllowedToControl() && ControlsManagerPC.control.AnyKeyDown())
		{
			if (click_delayer > 10f)
			{
				if (ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.down))
					Select(currently_selected + 1);
				else if (ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.up))
					Select(currently_selected - 1);
				if (ControlsManagerPC.control.GetButtonDown(ControlsManagerPC.ButtonTypes.confirm) && (sideButtons == null || !sideButtons.enabled || sideButtons.currently_selected == -1))
					TryToClickOrTypeEnter();
			}
		}
		else
		{
			click_delayer = 10f;
		}
		if (selector != null && initialised)
			selector.transform.position = Vector2.Lerp(selector.transform.position, buttons[currently_selected].transform.GetChild(0).position, Time.deltaTime * 30f);
	}

	void Select(int which)
	{
		currently_selected = (which + buttons.Length) % buttons.Length;
		click_delayer = 0;
		for (int i = 0; i < buttons.Length; i++)
		{
			buttonAnimators[i].SetBool("Highlighted", i == currently_selected);
			buttonAnimators[i].SetBool("Normal", i != currently_selected);
		}
		AudioController.control.guiSoundSource.PlayOneShot(AudioController.control.scrollerItemsScrollSound);
	}

	public void MoveSelectorForMOUSE(int which)
	{
		if (AllowedToControl() && !SettingsController.control.usingKeyboardSoDisableMouseHover && which != currently_selected)
			Select(which);
	}

	public void ClickedButton(int which)
	{
		if (AllowedToControl())
		{
			currently_selected = which;
			TryToClickOrTypeEnter();
		}
	}

	public void TryToClickOrTypeEnter()
	{
		GameInfoController cc = GameInfoController.control;
		buttonAnimators[currently_selected].SetBool("Pressed", true);
		if (currently_selected == 0)
		{
			cc.GUIScriptRef.ClickRestartGame();
		}
		else if (currently_selected == 1)
		{
			cc.gameOverScriptRef.ClickedShop();
		}
		else if (currently_selected == 2)
		{
			cc.gameOverScriptRef.ClickedCharacterShop();
		}
		else //back to main menu, as the pause menu does it
		{
			Destroy(cc.musicSoundSource);
			cc.fade.DoFade("back_to_main_menu");
			AudioController.control.clickMenuSound();
		}
	}
}
