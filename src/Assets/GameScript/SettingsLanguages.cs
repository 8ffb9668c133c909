using UnityEngine;
using UnityEngine.UI;
using ControlsManager;

/// <summary>
/// PC language page (first child of SettingsController.language_window). buttons[i] is GameInfoController.Language i
/// (the names are on the buttons); the last button is back. Picking one sets the language, refreshes every menu text and saves.
/// Each button: child(0) = selector spot.
/// </summary>
public class SettingsLanguages : MonoBehaviour
{
	public GameObject selector;
	public GameObject[] buttons;
	public Animator[] buttonAnimators;
	public Text title_translation;
	public Text back_txt;

	int currently_selected;
	float click_delayer;

	void Awake()
	{
		buttonAnimators = new Animator[buttons.Length];
		for (int i = 0; i < buttons.Length; i++)
		{
			buttonAnimators[i] = buttons[i].GetComponent<Animator>();
			int tmpnum = i;
			if (buttons[i].GetComponent<Button>() != null)
				buttons[i].GetComponent<Button>().onClick.AddListener(() => { currently_selected = tmpnum; TryToClickOrTypeEnter(); });
		}
	}

	public void OnEveryOpen()
	{
		title_translation.text = GameInfoController.TranslateWord(GameInfoController.Word.Language);
		back_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.Back);
		Select((int)GameInfoController.language);
	}

	void Update()
	{
		click_delayer += Time.deltaTime * 25f * SettingsController.control.deltaTimeMultiplierForSlowMo;
		if (ControlsManagerPC.control.AnyKeyDown())
		{
			if (click_delayer > 10f)
			{
				if (ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.down) || ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.right))
					Select(currently_selected + 1);
				else if (ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.up) || ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.left))
					Select(currently_selected - 1);
				if (ControlsManagerPC.control.GetButtonDown(ControlsManagerPC.ButtonTypes.confirm))
					TryToClickOrTypeEnter();
				if (ControlsManagerPC.control.GetButtonDown(ControlsManagerPC.ButtonTypes.cancel))
					ClickedReturn();
			}
		}
		else
		{
			click_delayer = 10f;
		}
		selector.transform.position = Vector2.Lerp(selector.transform.position, buttons[currently_selected].transform.GetChild(0).position, Time.deltaTime * 30f * SettingsController.control.deltaTimeMultiplierForSlowMo);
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

	public void TryToClickOrTypeEnter()
	{
		if (currently_selected == buttons.Length - 1)
		{
			ClickedReturn();
			return;
		}
		GameInfoController cc = GameInfoController.control;
		GameInfoController.language = (GameInfoController.Language)currently_selected;
		cc.hasPickedDifferentLanguage = true;
		GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:" + GameInfoController.language + " (Manual)");

		SettingsController.control.ClickedNewLanguageSoUpdateAllMainMenuTexts();
		if (!SettingsController.control.isInMainMenu && cc.GUIScriptRef != null) //in game the HUD and game-over texts change too
		{
			cc.GUIScriptRef.SetWordsOnDistanceBox();
			cc.gameOverScriptRef.SetWords();
		}
		cc.Save();
		ClickedReturn();
	}

	public void ClickedReturn()
	{
		SettingsController.control.BackToMainWindow();
		AudioController.control.clickMenuSound();
	}
}
