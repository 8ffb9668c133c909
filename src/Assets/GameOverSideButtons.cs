using UnityEngine;
using UnityEngine.UI;
using ControlsManager;

/// <summary>
/// The PC game-over side buttons: achievements and leaderboards (opened in the settings object, as from the main menu).
/// Right/left moves into and out of them (-1 = none, the main panel has the keys). The windows disable this while open.
/// </summary>
public class GameOverSideButtons : MonoBehaviour
{
	public GameObject[] buttons; //0 achievements, 1 leaderboards; child(1) = Text
	public Animator[] buttonAnimators;
	public int currently_selected = -1;
	float click_delayer;

	void Awake()
	{
		buttonAnimators = new Animator[buttons.Length];
		for (int i = 0; i < buttons.Length; i++)
		{
			buttonAnimators[i] = buttons[i].GetComponent<Animator>();
			int tmpnum = i;
			if (buttons[i].GetComponent<Button>() != null)
				buttons[i].GetComponent<Button>().onClick.AddListener(() => ClickedButton(tmpnum));
		}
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

	void Update()
	{
		click_delayer += Time.deltaTime * 25f;
		if (GameInfoController.control.isAllowedToControlGamePC && !GameInfoController.control.shopOrCharShopCurrentlyOpen && ControlsManagerPC.control.AnyKeyDown())
		{
			if (click_delayer > 10f)
			{
				if (ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.right) && currently_selected < buttons.Length - 1)
					Select(currently_selected + 1);
				else if (ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.left) && currently_selected > -1)
					Select(currently_selected - 1);
				if (ControlsManagerPC.control.GetButtonDown(ControlsManagerPC.ButtonTypes.confirm) && currently_selected != -1)
					ClickedButton(currently_selected);
			}
		}
		else
		{
			click_delayer = 10f;
		}
	}

	void Select(int which)
	{
		currently_selected = which;
		click_delayer = 0;
		for (int i = 0; i < buttons.Length; i++)
		{
			buttonAnimators[i].SetBool("Highlighted", i == currently_selected);
			buttonAnimators[i].SetBool("Normal", i != currently_selected);
		}
		AudioController.control.guiSoundSource.PlayOneShot(AudioController.control.scrollerItemsScrollSound);
	}

	public void ClickedButton(int which)
	{
		SettingsController sc = SettingsController.control;
		if (!enabled || sc.gameObject.activeSelf) return;
		GameInfoController.control.isAllowedToControlGamePC = false; //the windows' close code gives it back
		if (which == 0)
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
		sc.forceChangeOnEnableFunctionCuzOpeningEitherAchivsOrLeaderboards = SettingsController.ForceChangeOnEnableFunctionCuzOpeningEitherAchivsOrLeaderboards.no;
		buttonAnimators[which].SetBool("Pressed", true);
		AudioController.control.clickMenuSound();
	}
}
