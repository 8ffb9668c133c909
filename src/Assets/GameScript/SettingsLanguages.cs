using UnityEngine;
using UnityEngine.UI;
using ControlsManager;

/// <summary>
/// PC language page (first child of SettingsController.language_window). buttons[i] is GameInfoController.Language i
/// (the names are on the buttons); the last button is back. Picking one sets the language, refreshes every menu text and saves.
/// Each button: child(0) = selector spot.
/// </summary>
public class SettingsLanguages : SettingsPage
{
	public Text title_translation;
	public Text back_txt;

	void Awake()
	{
		SetUpButtons(false);
	}

	public void OnEveryOpen()
	{
		title_translation.text = GameInfoController.TranslateWord(GameInfoController.Word.Language);
		back_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.Back);
		Select((int)GameInfoController.language);
	}

	protected override void Navigate() //left/right go through the languages as down/up do
	{
		if (ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.down) || ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.right))
			Select(currently_selected + 1);
		else if (ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.up) || ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.left))
			Select(currently_selected - 1);
	}

	public override void TryToClickOrTypeEnter()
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
}
