// What both scenes hold: the GameInfoController object with the singletons that live on it (kept by its
// DontDestroyOnLoad), the SettingsController object ("controls") with its windows, the GUI camera and a FadeScript.
// Both scenes build the GameInfoController object; in the second scene its singletons destroy the new copy
// themselves. The settings object is built only while there is none: a second copy would destroy itself too,
// but its OnEnable (run after Awake, as in Unity) opens windows whose buttons only the kept copy has set up.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using ControlsManager;

public static class Persistent {
	// This scene's GUI camera (a root in each scene; SettingsController finds it by name on every enable).
	public static Camera GuiCamera { get; private set; }

	public static void Build() {
		GameInfo();
		GuiCamera = Autofill.Make<Camera>("GUICAMERA_(don't rename)");
		if (SettingsController.control == null) Settings();
	}

	// GameInfoController first, so that its Awake (control, Load) runs before the singletons that cache it.
	// Time_Controller starts disabled: GameInfoController.Awake enables it on the object it keeps.
	static void GameInfo() {
		var go = Autofill.Make("GameInfoController", null, null, typeof(GameInfoController), typeof(Time_Controller),
			typeof(AudioController), typeof(Social_Controller), typeof(ControlsManagerPC), typeof(Soomla_Store_Controller));
		go.GetComponent<Time_Controller>().enabled = false;
		if (Builders.PcVersion) go.AddComponent<SteamManager>();   // Steam, with a local user, on the PC build only
		var gic = go.GetComponent<GameInfoController>();
		gic.PC_VERSION = Builders.PcVersion;
		if (Builders.Amazon) {   // the Amazon build's scene: its platform, and GameCircle's object (Awake looks for its tag)
			gic.ANDROIDPLATFORM = GameInfoController.AndroidPlatform.Amazon;
			Autofill.Make("GameCircleManager", null, "amazon_prefab");
		}
		gic.always_show_various_windows_for_translation_testing = false; // a test mode: the release scene has it off
		gic.tutorial_active_so_pause_any_activity = false; // nothing in the code clears it, and while set the cannon never shoots
		// the inspector sets only art here; every other engine reference is found at run time
		gic.special_arabic_font = Autofill.Asset<Font>("special_arabic_font"); gic.latin_font = Autofill.Asset<Font>("latin_font");
		gic.thai_font = Autofill.Asset<Font>("thai_font"); gic.chinese_font = Autofill.Asset<Font>("chinese_font");
		gic.diffuse = Autofill.Asset<Material>("diffuse"); gic.grey = Autofill.Asset<Material>("grey"); gic.tint = Autofill.Asset<Material>("tint");
		gic.tap_for_shoot_tutorial = Autofill.Prefab("host/tap_for_shoot_tutorial", () => new GameObject("tap_for_shoot_tutorial", typeof(SpriteRenderer)));
		gic.random_spiked_characters = Enumerable.Range(0, 4).Select(i => Autofill.Asset<Sprite>("spiked_character_" + i)).ToArray();
		gic.random_screen_names = new[] { "xX_turtle_Xx", "cannonball", "shellshock", "NoScope99" }; // names on the spiked players
		Autofill.Arrays(Autofill.Fill(go.GetComponent<AudioController>(), "guiSoundSource", "pauseGameSoundSource", "tmp_audioclip", "musicTrack_game"), 6);   // the music track stays empty, as in the scene: the level picks it
	}

	// A menu button as the settings pages use it: Image, Animator, Canvas, Button; child 0 the selector spot, child 1 its Text.
	static GameObject Button(string name, Transform parent) {
		var b = Autofill.Make(name, parent, null, typeof(RectTransform), typeof(Image), typeof(Animator), typeof(Canvas), typeof(Button));
		Autofill.Make("selector_pos", b.transform, null, typeof(RectTransform));
		Autofill.Make<Text>("txt", b.transform);
		return b;
	}
	static GameObject[] Buttons(Transform parent, params string[] names) => names.Select(n => Button(n, parent)).ToArray();
	static GameObject Window(string name, Transform parent) { var w = Autofill.Make(name, parent); w.SetActive(false); return w; }

	static void Settings() {
		var sc = Autofill.Make<SettingsController>("controls");
		Transform root = sc.transform;
		sc.bg = Autofill.Make("bg", root, null, typeof(Image));

		sc.main_settings_window = Window("main_settings", root);
		var dm = sc.settingsDefaultMenu = sc.main_settings_window.AddComponent<SettingsDefaultMenu>();
		dm.buttons = Buttons(dm.transform, "VIDEO", "AUDIO", "CONTROLS", "LANGUAGE", "BACK_BTN");
		dm.settings_window_ref = sc.gameObject;
		Autofill.Fill(dm, "currentlySelctedObj");

		sc.ingame_main_window = Window("ingame_main", root);
		var im = Autofill.Make<SettingsInGameMain>("ingame_main_buttons", sc.ingame_main_window.transform);
		var retryPanel = Autofill.Make("retry_panel", im.transform);   // hidden after a game over
		im.buttons = Buttons(retryPanel.transform, "VIDEO").Concat(Buttons(im.transform, "AUDIO", "CONTROLS", "LANGUAGE", "BACK_BTN")).ToArray();
		im.settings_window_ref = sc.gameObject;
		Autofill.Fill(im, "currentlySelctedObj");

		sc.controls_window = Window("controls_window", root);
		var ctl = sc.controls_window.AddComponent<SettingsControls>();
		ctl.main_settings_script_ref = sc;
		ctl.main_holder_to_move = Autofill.Make("main_holder", ctl.transform).transform;
		int[] slots = { 4, 4, 4, 4, 4, 4, 2, 2, 2, 2, 3, 3, 2 };   // one row per action; the last: back, reset defaults
		ctl.rows = slots.Select((n, r) => {
			var row = Autofill.Make<RowScript>("row" + r, ctl.main_holder_to_move);
			row.transform.localPosition = new Vector3(0, -r, 0);   // rows one under another, slots side by side
			row.buttons = Enumerable.Range(0, n).Select(i => Autofill.Make("slot" + i, row.transform, null, typeof(Animator), typeof(Canvas), typeof(Button))).ToArray();
			for (int i = 0; i < n; i++) row.buttons[i].transform.localPosition = new Vector3(2 * i, 0, 0);
			row.texts = row.buttons.Select(b => b.AddComponent<Text>()).ToArray();
			row.selector_pos = row.buttons;
			return row;
		}).ToArray();
		ctl.descriptions = Autofill.Children<Text>(ctl.transform, "description", 12);
		Autofill.Fill(ctl);

		sc.language_window = Window("language_window", root);
		var lang = Autofill.Make<SettingsLanguages>("languages", sc.language_window.transform);
		lang.buttons = Buttons(lang.transform, Enum.GetNames(typeof(GameInfoController.Language)).Append("BACK_BTN").ToArray());
		Autofill.Fill(lang);

		sc.video_window = Window("video_window", root);
		var video = sc.video_window.AddComponent<SettingsVideo>();
		video.buttons = Buttons(video.transform, "RESOLUTION", "FULLSCREEN", "BLOOM", "BACK_BTN");
		Autofill.Fill(video);

		sc.audio_window = Window("audio_window", root);
		var audio = sc.audio_window.AddComponent<SettingsAudio>();
		audio.buttons = Buttons(audio.transform, "MUSIC", "SOUNDS", "BACK_BTN");
		Autofill.Fill(audio);

		sc.achivs_window = Window("achivs_window", root);
		var ach = sc.achivs_window.AddComponent<AchievementsWindowPC>();
		ach.achivButtonFab = Autofill.Prefab("host/achiv_button", () => {   // Canvas, EventTrigger, Animator; child 0 > the sprite, its lock
			var b = new GameObject("achiv_button", typeof(RectTransform), typeof(Canvas), typeof(EventTrigger), typeof(Animator));
			var holder = Autofill.Make("holder", b.transform);
			Autofill.Make("sprite", holder.transform, null, typeof(SpriteRenderer));
			Autofill.Make("lock", holder.transform, null, typeof(SpriteRenderer));
			return b;
		});
		ach.achivSprites = Enumerable.Range(0, 79).Select(i => Autofill.Asset<Sprite>("achiv_" + i)).ToArray();
		Autofill.Fill(ach);

		sc.leaderboards_window = Window("leaderboards_window", root);
		var first = Autofill.Make<LeaderboardsFirstPagePC>("first_page", sc.leaderboards_window.transform);
		first.secondPage = Autofill.Make("second_page", sc.leaderboards_window.transform, null, typeof(LapinerTools.Steam.UI.SteamLeaderboardsUI), typeof(SecondPageLeaderboards));
		Autofill.Fill(first.secondPage.GetComponent<SecondPageLeaderboards>());
		first.leaderboardFAB = Autofill.Prefab("host/leaderboard_button", () => ItemButton("leaderboard_button", typeof(Text), typeof(SpriteRenderer)));
		first.images = Enumerable.Range(0, 4).Select(i => Autofill.Asset<Sprite>("leaderboard_" + i)).ToArray();
		Autofill.Fill(first);
	}

	// The leaderboard buttons: Canvas + EventTrigger, child 0 > child 0 (Animator) > the two given parts.
	static GameObject ItemButton(string name, Type part0, Type part1) {
		var b = new GameObject(name, typeof(RectTransform), typeof(Canvas), typeof(EventTrigger));
		var inner = Autofill.Make("button", Autofill.Make("holder", b.transform).transform, null, typeof(Animator));
		Autofill.Make("part0", inner.transform, null, part0);
		Autofill.Make("part1", inner.transform, null, part1);
		return b;
	}

	// The scene's FadeScript (one in each scene): full-screen backdrop, sliding title, hints box.
	public static FadeScript Fade() {
		var fade = Autofill.Make<FadeScript>("FADE");
		fade.cameraGUI = GuiCamera;
		fade.fadeColor = Color.black;
		fade.title = Autofill.Make("title", fade.transform, null, typeof(RectTransform), typeof(Image));
		fade.img = fade.backdrop_image = Autofill.Make<Image>("backdrop_image", fade.transform);
		fade.hints_box = Autofill.Make("hints_box", fade.transform, null, typeof(RectTransform), typeof(Animator));
		fade.hints_box.SetActive(false);
		fade.hint_txt = Autofill.Make<Text>("hint_txt", fade.hints_box.transform);
		foreach (var n in new[] { "hints_panel", "hints_darker_panel", "hints_txt_panel" })
			Autofill.Set(fade, n, Autofill.Make<RectTransform>(n, fade.hints_box.transform));
		Autofill.Fill(fade);
		return fade;
	}
}
