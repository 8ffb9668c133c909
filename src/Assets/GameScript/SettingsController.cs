using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ControlsManager;

/// <summary>
/// Holds the code for the 1) Main Settings Window (when in Main Menu) 2) InGame Main Window (when not in Main Menu).
/// </summary>
public class SettingsController : MonoBehaviour
{
	public bool isInMainMenu;

    public float deltaTimeMultiplierForSlowMo;
    public Canvas[] toGUIcamera; //my controller for the GUICAMERA, at least on android, doesn't consider every canvas in scene, thus this list of canvases so that they receive it.
    public List<Canvas> toGUICameraAUTO;
    public ButtonsOnTheLeft buttonsOnTheLeftMAINMENUScriptRef;

	public static SettingsController control; //Singleton pattern that prevents destroying when it's actually inside of the maingame scene

	public MainMenuController mm; //ref to the mainmenu script that already has this in it
    public GameObject ingame_main_window;
    public GameObject main_settings_window,controls_window,language_window,video_window,audio_window,achivs_window,leaderboards_window;

    public SettingsDefaultMenu settingsDefaultMenu;

    public AudioSource mainmenu_music_source;
	public GameObject bg; //the dark tinted background

	public bool usingKeyboardSoDisableMouseHover = true;

	public GameOverWindowPCVersion gameoverPC;

    public ForceChangeOnEnableFunctionCuzOpeningEitherAchivsOrLeaderboards forceChangeOnEnableFunctionCuzOpeningEitherAchivsOrLeaderboards = ForceChangeOnEnableFunctionCuzOpeningEitherAchivsOrLeaderboards.no;
    public GameOverSideButtons gameOverSideButtonsScriptRef;
	void Awake()
	{
		// Singleton: the first instance survives scene loads and sets up its child windows once;
		// any later copy destroys its own GameObject, so its setup never runs.
		if (control == null)
		{
			DontDestroyOnLoad(gameObject); //this code block is for the "controls" object, the entire parent holder of this class

			control = this;

			controls_window.GetComponent<SettingsControls> ().TakeRefToButtonCanvases ();
            // The first child of ingame_main_window must carry SettingsInGameMain; GetChild(0)
            // throws if there are no children, and a missing component makes the call fail.
            ingame_main_window.transform.GetChild(0).GetComponent<SettingsInGameMain>().TakeRefToButtonCanvases();

            ingame_main_window.transform.GetChild(0).GetComponent<SettingsInGameMain>().Init(); //initialize in-game main window languages

            usingKeyboardSoDisableMouseHover = true;
		}
		else if (control != this)
		{
			Destroy(gameObject);
		}
	}

	void Start()
	{
        StartCoroutine(LateStart());
		bg.SetActive(true);
	}
	IEnumerator LateStart()
	{
        // The achievements window stays active across two end-of-frame waits, so its Init runs on
        // an active window before it is hidden again.
        achivs_window.SetActive(true); //must turn it on for a frame or two to prevent on-demand lag spikes
        yield return new WaitForEndOfFrame();
        achivs_window.GetComponent<AchievementsWindowPC>().Init();//init achivs once, during the first script load

        yield return new WaitForEndOfFrame();
        achivs_window.SetActive(false); //turn it off again now that the lag spike is over
        // Hiding the whole object here also runs OnDisable, which resets the music low-pass once
        // at scene start.
        this.gameObject.SetActive(false); //turn off settingsouter object when scene loads
	}

	void OnEnable()
	{
		SetAllButtonsToCanvas (); //this is a function that handles every gui element with a worldcamera reference thing
        //update texts
        OnEveryOpen();

        if (isInMainMenu)
        {
            deltaTimeMultiplierForSlowMo = 1;

            // In the main menu the music is muffled while settings are open; OnDisable always
            // raises the cutoff again, including after in-game use where it was never lowered.
            AudioController.control.musicMixer.audioMixer.SetFloat("musicLowPass", 200);

        }
        else//slowmo
        {
            deltaTimeMultiplierForSlowMo = 8500;
        }
	}
    void OnDisable()
    {
        AudioController.control.musicMixer.audioMixer.SetFloat("musicLowPass", 10000000);
    }
    public void OnEveryOpen()
    {
	// With the flag left at "no", enabling this object resets to the main or in-game window and
	// hides achievements and leaderboards. Set it to achivs or leaderboards before activating so
	// that window stays open.
	if (forceChangeOnEnableFunctionCuzOpeningEitherAchivsOrLeaderboards == ForceChangeOnEnableFunctionCuzOpeningEitherAchivsOrLeaderboards.no)
	{
		if (isInMainMenu)
		{
			   main_settings_window.SetActive(true);
			   ingame_main_window.SetActive(false);
		}
		else //ingame
		{
			   main_settings_window.SetActive(false);
			   ingame_main_window.SetActive(true);
		}

		   achivs_window.SetActive(false);
		   leaderboards_window.SetActive(false);
	}
	else if (forceChangeOnEnableFunctionCuzOpeningEitherAchivsOrLeaderboards == ForceChangeOnEnableFunctionCuzOpeningEitherAchivsOrLeaderboards.achivs)
	{
		   achivs_window.SetActive(true);
	}
	else if (forceChangeOnEnableFunctionCuzOpeningEitherAchivsOrLeaderboards == ForceChangeOnEnableFunctionCuzOpeningEitherAchivsOrLeaderboards.leaderboards)
	{
		   leaderboards_window.SetActive(true);
	}

        controls_window.SetActive(false);
        language_window.SetActive(false);
        video_window.SetActive(false);
        audio_window.SetActive(false);

        //update ingame pause menu main window when opened again
        ingame_main_window.transform.GetChild(0).GetComponent<SettingsInGameMain>().SetWords();

    }
	void Update()
	{
		if (ControlsManagerPC.control.AnyKeyDown())
		{
			usingKeyboardSoDisableMouseHover = true;
		}
		// This runs after the keyboard check, so if a key and the mouse are both used in one
		// frame, mouse hover wins.
		if (Input.GetAxis ("Mouse X") != 0 || Input.GetAxis ("Mouse Y") != 0 || Input.GetMouseButton(0)) {
			usingKeyboardSoDisableMouseHover = false;
		}
	}

	//main settings window
	public void OpenPauseMenuFromInGame()
    {
        main_settings_window.SetActive(false);
        ingame_main_window.SetActive(true);
        controls_window.SetActive(false);
        language_window.SetActive(false);
        video_window.SetActive(false);
        audio_window.SetActive(false);
    }
    public void GoFromInGameMainMenuToOtherMainMenuAkaSettings()
    {
        main_settings_window.SetActive(true); //activate main settings
        ingame_main_window.SetActive(false); //deactivate pause in game main menu thing
        controls_window.SetActive(false);
        language_window.SetActive(false);
        video_window.SetActive(false);
        audio_window.SetActive(false);
    }
    public void BackToMainWindow()
    {
        main_settings_window.SetActive(true);
        ingame_main_window.SetActive(false);
        controls_window.SetActive(false);
        language_window.SetActive(false);
        video_window.SetActive(false);
        audio_window.SetActive(false);
    }
    public void OpenLanguagesWindow()
    {
        language_window.SetActive(true);
        main_settings_window.SetActive(false);
        ingame_main_window.SetActive(false);
        controls_window.SetActive(false);

        language_window.transform.GetChild(0).GetComponent<SettingsLanguages>().OnEveryOpen();
    }
	public void ClickedNewLanguageSoUpdateAllMainMenuTexts()
	{
		if (mm != null) {
			mm.buttonsOnTheLeftRef.SetWords ();
		}

		settingsDefaultMenu.SetWords ();
		ingame_main_window.transform.GetChild(0).GetComponent<SettingsInGameMain>().SetWords();
	}
    public void OpenVideoSettings()
    {
        video_window.SetActive(true);
        main_settings_window.SetActive(false);
        ingame_main_window.SetActive(false);

        video_window.GetComponent<SettingsVideo>().OnEveryOpen();
    }
    public void OpenAudioSettings()
    {
        audio_window.SetActive(true);
        main_settings_window.SetActive(false);
        ingame_main_window.SetActive(false);

        audio_window.GetComponent<SettingsAudio>().OnEveryOpen();
   }
    public void ClickedOpenAchivs()
    {
        achivs_window.SetActive(true);
        leaderboards_window.SetActive(false);

        main_settings_window.SetActive(false);
        ingame_main_window.SetActive(false);
        controls_window.SetActive(false);
        language_window.SetActive(false);
        video_window.SetActive(false);
        audio_window.SetActive(false);

        // Activating last triggers OnEnable, and through it OnEveryOpen, if the object was
        // inactive; the windows set above then depend on the force flag.
        this.gameObject.SetActive(true);
    }
    public void ClickedOpenLeaderboards()
    {
        leaderboards_window.SetActive(true);
        achivs_window.SetActive(false);

        main_settings_window.SetActive(false);
        ingame_main_window.SetActive(false);
        controls_window.SetActive(false);
        language_window.SetActive(false);
        video_window.SetActive(false);
        audio_window.SetActive(false);

        this.gameObject.SetActive(true);
    }
    /// <summary>
    /// Tells OnEveryOpen whether to open the normal settings view or jump straight to achievements
    /// or leaderboards.
    /// </summary>
    public enum ForceChangeOnEnableFunctionCuzOpeningEitherAchivsOrLeaderboards
    {
        no,
        achivs,
        leaderboards
    }
    public void SetAllButtonsToCanvas()
    {
        //first find cam2 so that i can pass it along to every other canvas
        GameObject defaultCanvasCam2GO = GameObject.Find("GUICAMERA_(don't rename)");
        // The camera is found by exact object name; if it is renamed, Find returns null and this
        // line throws on every enable.
        Camera cam2s = defaultCanvasCam2GO.GetComponent<Camera>();

        // Both the hand-set array and the auto list get the same camera, so a canvas listed in
        // either one is covered.
        for (int i = 0; i < toGUIcamera.Length; i++)//passes on cam2's reference
        {
            toGUIcamera[i].worldCamera = cam2s;
        }
        for (int i = 0; i < toGUICameraAUTO.Count; i++)//same thing but auto added canvases
        {
            toGUICameraAUTO[i].worldCamera = cam2s;
        }
    }
}
