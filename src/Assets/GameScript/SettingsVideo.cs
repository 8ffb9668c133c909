/*
 * Lets the player change the PC video options on GameInfoController.control: a resolution index
 * into the parallel widths/heights arrays, fullscreen and bloom. Every change goes through Apply,
 * which has GameInfoController apply the settings, saves, refreshes the label and ticks, and plays
 * the click. OnEveryOpen replaces a negative resolutionSelected before UpdateValues indexes the
 * arrays with it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// PC video settings (SettingsController.video_window): resolution (left/right through GameInfoController.SetResolution's list),
/// fullscreen, bloom, back (buttons 0-3). Each button: child(0) = selector spot, child(1) = Text; the ticks show fullscreen/bloom on.
/// </summary>
public class SettingsVideo : SettingsPage
{
	public GameObject fullscreen_tick, bloom_tick;
	public Text title_translation;

	//same order as GameInfoController.SetResolution()
	static readonly int[] widths = { 1024, 1344, 1280, 1440, 1280, 1600, 1280, 1600, 1300, 1920 };
	static readonly int[] heights = { 768, 1008, 720, 900, 960, 900, 1024, 1200, 756, 1080 };

	void Awake()
	{
		SetUpButtons(true);
	}

	public void OnEveryOpen()
	{
		GameInfoController cc = GameInfoController.control;
		// When the screen size matches no pair, the last one (1920 x 1080) stays selected; when it
		// matches, e.g. 1280 x 720, the index becomes 2.
		if (cc.resolutionSelected < 0) //never picked: show the one the screen has
		{
			cc.resolutionSelected = widths.Length - 1;
			for (int i = 0; i < widths.Length; i++)
				if (widths[i] == Screen.width && heights[i] == Screen.height) cc.resolutionSelected = i;
		}
		title_translation.text = GameInfoController.TranslateWord(GameInfoController.Word.Video);
		buttons_txts[1].text = GameInfoController.TranslateWord(GameInfoController.Word.Fullscreen);
		buttons_txts[2].text = GameInfoController.TranslateWord(GameInfoController.Word.Bloom);
		buttons_txts[3].text = GameInfoController.TranslateWord(GameInfoController.Word.Back);
		UpdateValues();
		Select(0);
	}

	void UpdateValues()
	{
		GameInfoController cc = GameInfoController.control;
		buttons_txts[0].text = "< " + widths[cc.resolutionSelected] + " x " + heights[cc.resolutionSelected] + " >";
		fullscreen_tick.SetActive(cc.fullscreen);
		bloom_tick.SetActive(cc.bloomIsActive);
	}

	protected override void Sideways(int step)
	{
		if (currently_selected == 0)
			ChangeResolution(step);
	}

	public void ChangeResolution(int step)
	{
		GameInfoController cc = GameInfoController.control;
		// Adding widths.Length keeps the sum non-negative for step -1: from 0 it gives (0 - 1 +
		// 10) % 10 = 9, and from 9 a step of +1 gives 0.
		cc.resolutionSelected = (cc.resolutionSelected + step + widths.Length) % widths.Length;
		// PCButtonList.Update only acts on a key once click_delayer is above 10, so resetting it
		// ignores keys for about 0.4 s (25 per second at SlowMo 1) and a tap moves one step.
		click_delayer = 0;
		Apply();
	}

	public override void TryToClickOrTypeEnter()
	{
		GameInfoController cc = GameInfoController.control;
		if (currently_selected == 0)
		{
			// Enter on the resolution button steps forward, as right does.
			ChangeResolution(1);
		}
		else if (currently_selected == 1)
		{
			cc.fullscreen = !cc.fullscreen;
			Apply();
		}
		else if (currently_selected == 2)
		{
			cc.bloomIsActive = !cc.bloomIsActive;
			if (!SettingsController.control.isInMainMenu) //the menu camera has no bloom; the game camera takes it at once
				cc.cameramain.GetComponent<Bloom>().enabled = cc.bloomIsActive;
			Apply();
		}
		else
		{
			ClickedReturn();
			return;
		}
		buttonAnimators[currently_selected].SetBool("Pressed", true);
	}

	void Apply()
	{
		// SetResolution runs before Save and UpdateValues, so the stored values and the shown ones
		// are the ones just applied.
		GameInfoController.control.SetResolution();
		GameInfoController.control.Save();
		UpdateValues();
		AudioController.control.clickMenuSound();
	}
}
