using UnityEngine;

/// <summary>
/// The PC game-over panel (GameOverWindowScript.pc_gameover): retry, shop, characters, main menu, driven by keyboard/pad and mouse.
/// Each button: child(0) = selector spot, child(1) = Text. Init() runs each time the game-over window opens on PC.
/// </summary>
public class GameOverWindowPCVersion : PCButtonList
{
	public GameOverSideButtons sideButtons; //achievements/leaderboards beside this panel; while one of them is selected, confirm is theirs

	bool initialised;

	public void Init()
	{
		if (!initialised)
		{
			SetUpButtons(true);
			initialised = true;
		}
		SettingsController.control.gameoverPC = this;
		buttons_txts[0].text = GameInfoController.TranslateWord(GameInfoController.Word.Retry);
		buttons_txts[1].text = GameInfoController.TranslateWord(GameInfoController.Word.shop);
		buttons_txts[2].text = GameInfoController.TranslateWord(GameInfoController.Word.chars);
		buttons_txts[3].text = GameInfoController.TranslateWord(GameInfoController.Word.MainMenu);
		Select(0);
	}

	protected override bool AllowedToControl()
	{
		GameInfoController cc = GameInfoController.control;
		return initialised && cc.isAllowedToControlGamePC && !cc.shopOrCharShopCurrentlyOpen && !SettingsController.control.gameObject.activeSelf && !cc.fade.gameObject.activeSelf;
	}

	protected override void Update()
	{
		if (initialised) //nothing to drive before the first Init
			base.Update();
	}

	protected override void Confirm()
	{
		if (sideButtons == null || !sideButtons.enabled || sideButtons.currently_selected == -1)
			TryToClickOrTypeEnter();
	}

	public override void TryToClickOrTypeEnter()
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
