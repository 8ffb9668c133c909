using UnityEngine;
using UnityEngine.UI;
using ControlsManager;

/// <summary>
/// A PC menu: a column of buttons driven by keyboard/pad through ControlsManagerPC and by the mouse (each Button's onClick, MoveSelectorForMOUSE on hover).
/// Down/up go through the buttons and wrap; the selector glides to child(0) of the selected button. The menus fill in what is theirs through the hooks.
/// </summary>
public abstract class PCButtonList : MonoBehaviour
{
	public GameObject selector;
	public GameObject[] buttons;
	public Animator[] buttonAnimators;
	public Text[] buttons_txts; //child(1) of each button, for the menus that take them (SetUpButtons)
	public int currently_selected;
	protected float click_delayer;

	protected void SetUpButtons(bool takeTexts)
	{
		buttonAnimators = new Animator[buttons.Length];
		if (takeTexts)
			buttons_txts = new Text[buttons.Length];
		for (int i = 0; i < buttons.Length; i++)
		{
			buttonAnimators[i] = buttons[i].GetComponent<Animator>();
			if (takeTexts)
				buttons_txts[i] = buttons[i].transform.GetChild(1).GetComponent<Text>();
			int tmpnum = i;
			if (buttons[i].GetComponent<Button>() != null)
				buttons[i].GetComponent<Button>().onClick.AddListener(() => ClickedButton(tmpnum));
		}
	}

	protected virtual bool AllowedToControl()
	{
		return true;
	}

	protected virtual float SlowMo() //the settings pages run on the settings object's clock
	{
		return 1f;
	}

	protected virtual void Update()
	{
		click_delayer += Time.deltaTime * 25f * SlowMo();
		if (!AllowedToControl())
		{
			click_delayer = 0; //a window over this one has the keys: they come back from the next frame, not with the key that closes it
		}
		else if (ControlsManagerPC.control.AnyKeyDown())
		{
			if (click_delayer > 10f)
			{
				Navigate();
				if (ControlsManagerPC.control.GetButtonDown(ControlsManagerPC.ButtonTypes.confirm))
					Confirm();
				if (ControlsManagerPC.control.GetButtonDown(ControlsManagerPC.ButtonTypes.cancel))
					Cancel();
			}
		}
		else
		{
			click_delayer = 10f;
		}
		if (selector != null)
			selector.transform.position = Vector2.Lerp(selector.transform.position, buttons[currently_selected].transform.GetChild(0).position, Time.deltaTime * 30f * SlowMo());
	}

	protected virtual void Navigate()
	{
		if (ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.down))
			Select(currently_selected + 1);
		else if (ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.up))
			Select(currently_selected - 1);
		else if (ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.right))
			Sideways(1);
		else if (ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.left))
			Sideways(-1);
	}

	protected virtual void Sideways(int step)
	{
	}

	protected virtual void Confirm()
	{
		TryToClickOrTypeEnter();
	}

	protected virtual void Cancel()
	{
	}

	protected void Select(int which)
	{
		Highlight((which + buttons.Length) % buttons.Length);
	}

	protected void Highlight(int which) //-1 = none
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

	public void MoveSelectorForMOUSE(int which)
	{
		if (AllowedToControl() && !SettingsController.control.usingKeyboardSoDisableMouseHover && which != currently_selected)
			Select(which);
	}

	public virtual void ClickedButton(int which)
	{
		if (AllowedToControl())
		{
			currently_selected = which;
			TryToClickOrTypeEnter();
		}
	}

	public abstract void TryToClickOrTypeEnter();

	protected static void OpenAchivsOrLeaderboards(bool achivs) //in the settings object, for the main menu and the game over alike
	{
		SettingsController sc = SettingsController.control;
		if (achivs)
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
}
