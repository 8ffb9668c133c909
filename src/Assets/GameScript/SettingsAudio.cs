using UnityEngine;

/// <summary>
/// PC audio settings (SettingsController.audio_window): music on/off, mute/unmute all sounds, back (buttons 0-2).
/// The same toggles as the mobile Settings panel, for the main-menu music as well as the game's. Each button: child(0) = selector spot, child(1) = Text.
/// </summary>
public class SettingsAudio : SettingsPage
{
	void Awake()
	{
		SetUpButtons(true);
	}

	public void OnEveryOpen()
	{
		SetWords();
		Select(0);
	}

	void SetWords()
	{
		GameInfoController cc = GameInfoController.control;
		buttons_txts[0].text = GameInfoController.TranslateWord(cc.music_activated ? GameInfoController.Word.Disable_Music : GameInfoController.Word.Enable_Music);
		buttons_txts[1].text = GameInfoController.TranslateWord(cc.all_sounds_muted ? GameInfoController.Word.Unmute_Audio : GameInfoController.Word.Mute_Audio);
		buttons_txts[2].text = GameInfoController.TranslateWord(GameInfoController.Word.Back);
	}

	public override void TryToClickOrTypeEnter()
	{
		GameInfoController cc = GameInfoController.control;
		if (currently_selected == 0)
		{
			cc.music_activated = !cc.music_activated;
			AudioSource menuMusic = SettingsController.control.isInMainMenu ? SettingsController.control.mainmenu_music_source : null;
			if (menuMusic != null)
			{
				menuMusic.clip = AudioController.control.main_menu_music;
				menuMusic.enabled = cc.music_activated;
				if (cc.music_activated) menuMusic.Play();
			}
			else if (!cc.music_activated)
			{
				cc.musicSoundSource.clip = null;
				AudioController.control.musicTrack_game = null;
				cc.musicSoundSource.enabled = false;
			}
			else
			{
				cc.GameLevelControllerScriptRef.Load_Random_Music_Track();
				cc.Start_Playing_Music();
			}
		}
		else if (currently_selected == 1)
		{
			cc.all_sounds_muted = !cc.all_sounds_muted;
			AudioController.control.settingsMixer.audioMixer.SetFloat("sfxVol2", cc.all_sounds_muted ? -80 : -5);
			if (SettingsController.control.isInMainMenu) cc.CheckVolumes(); //in game the pause keeps sfxVol down until it ends
		}
		else
		{
			ClickedReturn();
			return;
		}
		cc.Save();
		SetWords();
		buttonAnimators[currently_selected].SetBool("Pressed", true);
		AudioController.control.clickMenuSound();
	}
}
