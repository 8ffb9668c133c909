using UnityEngine;
using UnityEngine.UI;
using ControlsManager;

/// <summary>
/// PC audio settings (SettingsController.audio_window): music on/off, mute/unmute all sounds, back.
/// The same toggles as the mobile Settings panel, for the main-menu music as well as the game's. Each button: child(0) = selector spot, child(1) = Text.
/// </summary>
public class SettingsAudio : MonoBehaviour
{
	public GameObject selector;
	public GameObject[] buttons; //0 music, 1 sounds, 2 back
	public Animator[] buttonAnimators;
	public Text[] buttons_txts;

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
				buttons[i].GetComponent<Button>().onClick.AddListener(() => { currently_selected = tmpnum; TryToClickOrTypeEnter(); });
		}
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

	void Update()
	{
		click_delayer += Time.deltaTime * 25f * SettingsController.control.deltaTimeMultiplierForSlowMo;
		if (ControlsManagerPC.control.AnyKeyDown())
		{
			if (click_delayer > 10f)
			{
				if (ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.down))
					Select(currently_selected + 1);
				else if (ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.up))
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

	public void ClickedReturn()
	{
		SettingsController.control.BackToMainWindow();
		AudioController.control.clickMenuSound();
	}
}
