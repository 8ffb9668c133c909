using UnityEngine;
using UnityEngine.UI;
using ControlsManager;

/// <summary>
/// The PC game-over side buttons: achievements and leaderboards (opened in the settings object, as from the main menu).
/// Right/left moves into and out of them (-1 = none, the main panel has the keys). The windows disable this while open.
/// buttons: 0 achievements, 1 leaderboards; child(1) = Text. No selector: the buttons' own highlight shows the choice.
/// </summary>
public class GameOverSideButtons : PCButtonList
{
	void Awake()
	{
		currently_selected = -1;
		SetUpButtons(false);
	}

	void Start()
	{
		if (!GameInfoController.control.PC_VERSION)
		{
			enabled = false;
			return;
		}
		SettingsController.control.gameOverSideButtonsScriptRef = this;
		buttons[0].transform.GetChild(1).GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.achivs);
		buttons[1].transform.GetChild(1).GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.leaderboards);
	}

	protected override bool AllowedToControl()
	{
		return GameInfoController.control.isAllowedToControlGamePC && !GameInfoController.control.shopOrCharShopCurrentlyOpen;
	}

	protected override void Navigate()
	{
		if (ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.right) && currently_selected < buttons.Length - 1)
			Highlight(currently_selected + 1);
		else if (ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.left) && currently_selected > -1)
			Highlight(currently_selected - 1);
	}

	public override void TryToClickOrTypeEnter()
	{
		if (currently_selected != -1)
			ClickedButton(currently_selected);
	}

	public override void ClickedButton(int which)
	{
		SettingsController sc = SettingsController.control;
		if (!enabled || sc.gameObject.activeSelf) return;
		GameInfoController.control.isAllowedToControlGamePC = false; //the windows' close code gives it back
		OpenAchivsOrLeaderboards(which == 0);
		buttonAnimators[which].SetBool("Pressed", true);
		AudioController.control.clickMenuSound();
	}
}
