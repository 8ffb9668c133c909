using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using ControlsManager;

/// <summary>
/// The main menu's column of buttons on the left: campaign, arcade, settings, achievements, leaderboards, quit.
/// Keyboard/pad through ControlsManagerPC, mouse through each button's onClick. Each button: child(0) = selector spot, child(1) = Text.
/// </summary>
public class ButtonsOnTheLeft : MonoBehaviour
{
	public GameObject selector;
	public GameObject[] buttons;
	public Animator[] buttonAnimators;
	public Text[] buttons_txts;

	public bool allowedToControl = true; //false while settings/achievements/leaderboards are open; their close code turns it back on
	int currently_selected;
	float click_delayer;

	void Awake()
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

	void Update()
	{
		click_delayer += Time.deltaTime * 25f;
		if (allowedToControl && ControlsManagerPC.control.AnyKeyDown())
		{
			if (click_delayer > 10f)
			{
				if (ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.down))
					Select(currently_selected + 1);
				else if (ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.up))
					Select(currently_selected - 1);
				if (ControlsManagerPC.control.GetButtonDown(ControlsManagerPC.ButtonTypes.confirm))
					TryToClickOrTypeEnter();
			}
		}
		else
		{
			click_delayer = 10f;
		}
		if (selector != null)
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
		if (allowedToControl && !SettingsController.control.usingKeyboardSoDisableMouseHover && which != currently_selected)
			Select(which);
	}

	public void ClickedButton(int which)
	{
		if (allowedToControl)
		{
			currently_selected = which;
			TryToClickOrTypeEnter();
		}
	}

	public void TryToClickOrTypeEnter()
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
			else if (currently_selected == 3)
			{
				sc.forceChangeOnEnableFunctionCuzOpeningEitherAchivsOrLeaderboards = SettingsController.ForceChangeOnEnableFunctionCuzOpeningEitherAchivsOrLeaderboards.achivs;
				sc.ClickedOpenAchivs();
				sc.achivs_window.GetComponent<AchievementsWindowPC>().OnEveryOpen();
			}
			else
			{
				sc.forceChangeOnEnableFunctionCuzOpeningEitherAchivsOrLeaderboards = SettingsController.ForceChangeOnEnableFunctionCuzOpeningEitherAchivsOrLeaderboards.leaderboards;
				sc.ClickedOpenLeaderboards();
				sc.leaderboards_window.transform.GetChild(0).GetComponent<LeaderboardsFirstPagePC>().OnEveryOpen();
			}
			sc.forceChangeOnEnableFunctionCuzOpeningEitherAchivsOrLeaderboards = SettingsController.ForceChangeOnEnableFunctionCuzOpeningEitherAchivsOrLeaderboards.no; //so that closing goes back to the main settings
		}
		buttonAnimators[currently_selected].SetBool("Pressed", true);
		AudioController.control.clickMenuSound();
	}
}
