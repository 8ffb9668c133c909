using UnityEngine;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// The main menu's column of buttons on the left: campaign, arcade, settings, achievements, leaderboards, quit.
/// Keyboard/pad through ControlsManagerPC, mouse through each button's onClick. Each button: child(0) = selector spot, child(1) = Text.
/// </summary>
public class ButtonsOnTheLeft : PCButtonList
{
	public bool allowedToControl = true; //false while settings/achievements/leaderboards are open; their close code turns it back on

	void Awake()
	{
		SetUpButtons(true);
	}

	void Start()
	{
		SettingsController.control.buttonsOnTheLeftMAINMENUScriptRef = this; //the settings object outlives this scene, so it takes the ref from each new menu
		SetWords();
		Select(0);
	}

	public void SetWords()
	{
		buttons_txts[0].text = GameInfoController.TranslateWord(GameInfoController.Word.campaign);
		buttons_txts[1].text = GameInfoController.TranslateWord(GameInfoController.Word.arcade);
		buttons_txts[2].text = GameInfoController.TranslateWord(GameInfoController.Word.Settings);
		buttons_txts[3].text = GameInfoController.TranslateWord(GameInfoController.Word.achivs);
		buttons_txts[4].text = GameInfoController.TranslateWord(GameInfoController.Word.leaderboards);
		buttons_txts[5].text = GameInfoController.TranslateWord(GameInfoController.Word.quit);
	}

	protected override bool AllowedToControl()
	{
		return allowedToControl;
	}

	public override void TryToClickOrTypeEnter()
	{
		GameInfoController cc = GameInfoController.control;
		SettingsController sc = SettingsController.control;
		if (currently_selected <= 1) //campaign or arcade
		{
			if (cc.fade.gameObject.activeSelf) return; //the fade is busy and would drop the request
			cc.arcade_mode = currently_selected == 1;
			allowedToControl = false;
			cc.fade.DoFade("play_campaign_or_arcade");
		}
		else if (currently_selected == 5)
		{
			Application.Quit();
		}
		else
		{
			allowedToControl = false;
			cc.cameramain.GetComponent<Blur>().enabled = true;
			if (currently_selected == 2)
			{
				sc.forceChangeOnEnableFunctionCuzOpeningEitherAchivsOrLeaderboards = SettingsController.ForceChangeOnEnableFunctionCuzOpeningEitherAchivsOrLeaderboards.no;
				sc.gameObject.SetActive(true); //OnEnable opens the main settings window
			}
			else
			{
				OpenAchivsOrLeaderboards(currently_selected == 3);
			}
		}
		buttonAnimators[currently_selected].SetBool("Pressed", true);
		AudioController.control.clickMenuSound();
	}
}
