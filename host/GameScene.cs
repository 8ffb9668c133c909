// The 00_GAME scene: the persistent objects, the camera chain, GameLevelController with its scene objects,
// the GUI (GUIScript and its windows), the unit, the ground and sky, the overlay and a FadeScript.
// Built as the code looks it up: names, tags, parent chains, components, and the references the scene sets.
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public static class GameScene {
	static GameObject Go(string name, Transform parent, params Type[] components) => Autofill.Make(name, parent, null, components);
	static T Ui<T>(string name, Transform parent) where T : Component => Go(name, parent, typeof(RectTransform), typeof(T)).GetComponent<T>();
	static GameObject Off(GameObject go) { go.SetActive(false); return go; }
	// A chain of holders under `parent` (outermost first); returns the innermost.
	static Transform Chain(Transform parent, params string[] names) {
		foreach (var n in names) parent = Go(n, parent, typeof(RectTransform)).transform;
		return parent;
	}
	// A menu button as the game-over panels use it: Animator and Button, child(0) the selector spot, child(1) a Text.
	static GameObject MenuButton(string name, Transform parent) {
		var b = Go(name, parent, typeof(RectTransform), typeof(Image), typeof(Animator), typeof(Button));
		Go("selector_pos", b.transform, typeof(RectTransform));
		Ui<Text>("txt", b.transform);
		return b;
	}

	public static void Build() {
		Persistent.Build();
		var follow = Camera();
		var glc = Go("GameLevelController", null, typeof(GameLevelController)).GetComponent<GameLevelController>();
		glc.enabled = false;   // GameInfoController.Late_Start enables it
		var gui = Gui();
		gui.CameraFollowRef = follow;
		gui.GameLevelControllerRef = glc.gameObject;
		var ground = GroundAndSky();
		Level(glc, gui, ground);
		Unit();
		Persistent.Fade();
		// the local notifications, as on the menu: built when this is the app's first scene (the phone build), so that
		// a start cancels and schedules them once and a restart (a reload of this scene) does not again
		if (GameInfoController.control == null) Autofill.Make<Notifications>("Notifications");
	}

	// "CAMERA_MAIN (holder)" [CameraFollow] > shake [ShakeScript] > Main Camera [Camera, Blur, Bloom, MoverScript].
	static CameraFollow Camera() {
		var follow = Autofill.Make<CameraFollow>("CAMERA_MAIN (holder)");
		var shake = Go("shake", follow.transform, typeof(ShakeScript));
		var cam = Autofill.Make("Main Camera", shake.transform, "MainCamera", typeof(Camera), typeof(Blur), typeof(Bloom), typeof(MoverScript));
		cam.transform.localPosition = new Vector3(0, 0, -10);
		cam.GetComponent<Camera>().orthographicSize = 5;
		cam.GetComponent<Blur>().enabled = false;
		cam.GetComponent<MoverScript>().zPos = -10f / 3;   // its idle sway sets localPosition to 3 x (sway, zPos): the camera stays at z -10
		return follow;
	}

	static void Level(GameLevelController glc, GUIScript gui, GroundAndSky ground) {
		Transform t = glc.transform;
		glc.GroundAndSkyRef = ground;
		glc.GUICamera = Persistent.GuiCamera;
		glc.GUIScriptRef = glc.guiRef = gui;
		glc.settingsBTNRef = gui.settingsScript.settings_btn_img.gameObject;
		glc.pools = Go("pools", null);
		glc.space_game_holder = Go("space_game_holder", null).transform;

		var box = glc.distanceRecordBox = Go("distanceRecordBox", null, typeof(YourBestRecordBoxPositioner));
		box.GetComponent<YourBestRecordBoxPositioner>().distanceRecordTXT = glc.distanceRecordTXT = Ui<Text>("distanceRecordTXT", box.transform);
		box.GetComponent<YourBestRecordBoxPositioner>().enabled = false;   // UnitScript.GAMEOVERFUNCTION enables them
		var daily = glc.distanceRecordBoxDaily = Go("distanceRecordBoxDaily", null, typeof(YourBestRecordBoxPositionerDaily));
		daily.GetComponent<YourBestRecordBoxPositionerDaily>().distanceRecordTXT = glc.distanceRecordTXTDaily = Ui<Text>("distanceRecordTXTDaily", daily.transform);
		daily.GetComponent<YourBestRecordBoxPositionerDaily>().enabled = false;

		glc.clickCircle = Go("clickCircle", null, typeof(SpriteRenderer));
		glc.bloodOnGround = Enumerable.Range(0, 3).Select(i => Off(Go("bloodOnGround" + i, t, typeof(SpriteRenderer)))).ToArray();
		glc.bloodOnGroundBIG = Off(Go("bloodOnGroundBIG", t, typeof(SpriteRenderer)));
		glc.tank_trails_on_big_blood = Off(Go("tank_trails_on_big_blood", glc.bloodOnGroundBIG.transform, typeof(SpriteRenderer)));
		glc.blood_particles_pool = Enumerable.Range(0, 3).Select(i => Go("blood_particles" + i, t, typeof(ParticleSystem), typeof(Disabler))).ToArray();
		glc.boost_popup = Autofill.Prefab("scene/boost_popup", () => new GameObject("boost_popup", typeof(SpriteRenderer)));
		glc.hearts_particles = Autofill.Prefab("scene/hearts_particles", () => new GameObject("hearts_particles", typeof(ParticleSystem)));
		glc.simple_window_with_text = Autofill.Prefab("scene/simple_window_with_text", () => {
			var w = new GameObject("simple_window_with_text", typeof(RectTransform), typeof(Canvas), typeof(Child));
			w.GetComponent<Child>().child = Ui<Text>("txt", w.transform).gameObject;
			return w;
		});
		glc.tut_window = Off(Go("tut_window", t));
		glc.something_went_wrong_window = Off(Go("something_went_wrong_window", gui.transform, typeof(RectTransform)));

		var oc = glc.oc = Go("OVERLAY", null, typeof(Overlay_Controller)).GetComponent<Overlay_Controller>();
		oc.enabled = false;   // GameLevelController.Late_Start enables it once the level is picked
		oc.overlay = Ui<Image>("overlay", oc.transform);
		Color a = new Color(1, 1, 1, 0), b = new Color(0.2f, 0.3f, 0.6f, 0.1f);
		oc.lvl1_colors = oc.lvl2_colors = oc.lvl3_colors = oc.lvl4_colors = oc.lvl5_colors = oc.lvl6_colors = oc.lvl7_colors = oc.lvl8_colors = new[] { a, b, a };
		Autofill.Fill(oc);
		Autofill.Fill(glc, "cannonObj", "firework_prefab", "chestbomb_4_expl_fab", "tapobj", "enemy_1", "enemy_2", "enemy_4", "enemy_6", "enemy_8",
			"enemy_9", "enemy_10", "enemy_11", "enemy_12", "enemy_13", "enemy_14", "enemy_15", "enemy_16", "enemy_17", "enemy_18", "enemy_19",
			"enemy_20", "enemy_21", "enemy_22", "enemy_23", "enemy_24", "enemy_25", "enemy_26", "enemy_27", "enemy_28", "enemy_29", "enemy_30",
			"enemy_32", "enemy_33", "enemy_34", "enemy_35", "enemy_36", "enemy_37", "enemy_38", "enemy_39", "enemy_40", "enemy_41");
	}

	// The unit: UnitScript (registers itself in Awake; GameLevelController.Set_Unit takes it), its body and the parts it shows.
	static void Unit() {
		var go = Go("unit", null, typeof(Rigidbody2D), typeof(CircleCollider2D), typeof(LineRenderer), typeof(Animator), typeof(UnitScript));
		go.transform.position = new Vector3(0, 1, 0);
		go.GetComponent<Rigidbody2D>().mass = 4;   // a bounce zeroes the velocity and gives back 4 x the speed as an impulse (UnitScript:809 keeps it)
		var u = go.GetComponent<UnitScript>();
		u.unitSpriteRenderer = Go("unitSprite", go.transform, typeof(SpriteRenderer), typeof(Animator)).GetComponent<SpriteRenderer>();
		u.shootBloodExplosion = Go("shootBloodExplosion", go.transform, typeof(SpriteRenderer), typeof(Animator));
		u.rocketObj = Go("rocketObj", go.transform, typeof(Animator));
		u.rocketJetpackStriteRenderer = Go("rocketJetpack", u.rocketObj.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
		u.rocketSmokeParticles = Go("rocketSmokeParticles", u.rocketObj.transform, typeof(ParticleSystem)).GetComponent<ParticleSystem>();
		u.fire = Go("fire", go.transform, typeof(SpriteRenderer), typeof(AudioSource)).GetComponent<SpriteRenderer>();   // the fire's crackle fades with it
		u.explosionFab = Autofill.Prefab("scene/explosionFab", () => new GameObject("explosionFab", typeof(SpriteRenderer), typeof(Animator)));
		u.smallRocketFab = Autofill.Prefab("scene/smallRocketFab", () => new GameObject("smallRocketFab", typeof(SpriteRenderer), typeof(smallrocket_script)));
		u.plus_cash_gui = Autofill.Prefab("scene/plus_cash_gui", () => {   // one sprite for each amount plus_cash.Start knows
			var p = new GameObject("plus_cash_gui", typeof(SpriteRenderer), typeof(plus_cash)).GetComponent<plus_cash>();
			p.sr = p.GetComponent<SpriteRenderer>();
			p.plus_cash_sprites = new[] { 50, 100, 2000, 500, 1000 }.Select(n => Autofill.Asset<Sprite>("plus_" + n)).ToArray();
			return p.gameObject;
		});
		u.ice_break_particles = Autofill.Prefab("scene/ice_break_particles", () => new GameObject("ice_break_particles", typeof(ParticleSystem)));
		u.snow_particles_when_hit_snowy_ground = Autofill.Prefab("scene/snow_particles", () => new GameObject("snow_particles", typeof(ParticleSystem)));
		Autofill.Arrays(u, 3, "unitSprites");   // the voices stay empty: AudioController.LoadSoundsForUnit gives them to the characters that have some
		Autofill.Fill(u, "cc", "GameLevelControllerRef", "rb", "lr", "clickCircle", "shootBloodExplosion_sr", "spearArrowRef", "GameOverWindowScriptRef",
			"flySoundSource", "unit_soundsource", "guns_soundsource", "jetpack_soundsource", "voices_soundsource", "e38script",
			"special_gun_fx_fab", "special_move_particles_after_gun_is_shot", "special_unit_prefab_fx_on_death", "special_unit_prefab_fx_on_ground_col", "mtrl");
	}

	static GroundAndSky GroundAndSky() {
		var g = Go("GroundAndSky", null, typeof(GroundAndSky)).GetComponent<GroundAndSky>();
		g.enabled = false;   // GameLevelController.LevelSpritesSetter enables it
		Transform t = g.transform;
		g.ground1 = Go("ground1", t, typeof(SpriteRenderer)); g.ground2 = Go("ground2", t, typeof(SpriteRenderer));
		g.ground3 = Go("ground3", t, typeof(SpriteRenderer)); g.ground4 = Go("ground4", t, typeof(SpriteRenderer));
		g.ground5 = Go("ground5", t, typeof(SpriteRenderer));
		var mountains = Go("mountains", t);
		g.MOUNTAINS = new[] { "BG1", "BG2", "BG3" }.Select(n => Go(n, mountains.transform, typeof(SpriteRenderer))).ToArray();
		var trees = Go("treesAndBushes", t);
		g.treesAndBushes = Enumerable.Range(0, 3).Select(i => Off(Go("treeOrBush" + i, trees.transform, typeof(SpriteRenderer)))).ToArray();
		g.special_cloud = Off(Go("special_cloud", t, typeof(SpriteRenderer)));
		g.deep_space = Off(Go("deep_space", t, typeof(MeshRenderer), typeof(Deep_Space_BG_Script)));
		g.deep_space_props_holder = Go("deep_space_props_holder", t);
		g.planets = Enumerable.Range(0, 4).Select(i => Autofill.Asset<Sprite>("planet_" + i)).ToArray();
		g.deep_space_sprites = Enumerable.Range(0, 4).Select(i => Autofill.Asset<Sprite>("deep_space_prop_" + i)).ToArray();
		g.SkyMaterial = Autofill.Asset<Material>("SkyMaterial");
		// the sky gradient keys of each level, altitude rising
		ColorSegment Seg(float alt, Color bot, Color top) => new ColorSegment { altitude = alt, botColor = bot, topColor = top, gradientScale = 1 };
		Func<System.Collections.Generic.List<ColorSegment>> sky = () => new System.Collections.Generic.List<ColorSegment> {
			Seg(-100, new Color(0.6f, 0.8f, 1), new Color(0.3f, 0.5f, 0.9f)), Seg(400, new Color(0.2f, 0.3f, 0.7f), new Color(0.1f, 0.1f, 0.4f)),
			Seg(1200, new Color(0.05f, 0.05f, 0.2f), Color.black), Seg(100000, Color.black, Color.black) };
		g.colorSegments = sky(); g.colorSegmentsLVL_2 = sky(); g.colorSegmentsLVL_3 = sky(); g.colorSegmentsLVL_4 = sky();
		g.colorSegmentsLVL_5 = sky(); g.colorSegmentsLVL_6 = sky(); g.colorSegmentsLVL_7 = sky(); g.colorSegmentsLVL_8 = sky();
		Autofill.Fill(g, "ground_closest_to_unit", "ground1_sr", "ground2_sr", "ground3_sr", "ground4_sr", "ground5_sr", "special_cloud_sr");
		return g;
	}

	// The GUI object [GUIScript (enabled by GameInfoController.Late_Start), HiResScreenShots, Screenshot_Script] and its windows.
	static GUIScript Gui() {
		var go = Go("GUI", null, typeof(RectTransform), typeof(Canvas), typeof(GUIScript), typeof(HiResScreenShots), typeof(Screenshot_Script));
		var gui = go.GetComponent<GUIScript>();
		gui.enabled = false;
		Transform t = go.transform;

		// settings panel [Settings] with its settings button; languages and credits hidden (Settings.Start never runs)
		var settings = gui.settingsScript = Go("settings_panel", t, typeof(RectTransform), typeof(Settings)).GetComponent<Settings>();
		var btn = Go("settings_btn", t, typeof(RectTransform), typeof(Image), typeof(Button));
		var rt = (RectTransform)btn.transform;
		rt.anchorMin = new Vector2(0.9f, 0.85f); rt.anchorMax = Vector2.one;
		settings.settings_btn_img = btn.GetComponent<Image>();
		settings.languagesettings = Off(Go("languagesettings", settings.transform, typeof(RectTransform)));
		var credits = settings.credits_script_ref = Go("credits", settings.transform, typeof(RectTransform), typeof(Credits_Window)).GetComponent<Credits_Window>();
		credits.gameObject.SetActive(false);
		Autofill.Fill(credits);
		settings.cloud_load_btn = Go("cloud_load_btn", settings.transform, typeof(RectTransform), typeof(Image), typeof(Button)).GetComponent<Button>();
		Autofill.Fill(settings);

		// the game-over window: active with its script enabled at load, so that its Start runs (GUIScript.Start hides it)
		var over = gui.gameOverWindow = Go("gameOverWindow", t, typeof(RectTransform), typeof(Animator), typeof(GameOverWindowScript));
		GameOver(over.GetComponent<GameOverWindowScript>());

		// the message before the start, under an inactive parent; its script starts disabled
		var msgParent = Off(Go("message_before_game_holder", t, typeof(RectTransform)));
		var msg = gui.message_before_game_window = Go("message_before_game_window", msgParent.transform, typeof(RectTransform), typeof(Message_Before_Start_Script));
		var mbs = msg.GetComponent<Message_Before_Start_Script>();
		mbs.enabled = false;
		mbs.shells_reward_num = Ui<Text>("shells_reward_num", Chain(msg.transform, "shells_reward", "shells_reward_box"));
		Autofill.Fill(mbs);

		// buy more shells (cash boosters)
		var shells = gui.buy_more_shells_window = Go("buy_more_shells_window", t, typeof(RectTransform), typeof(Buy_More_Shells_Window));
		var bms = shells.GetComponent<Buy_More_Shells_Window>();
		Autofill.Fill(Autofill.Arrays(bms, 4, "all_cash_booster_images"));   // one image for each of the 4 boosters
		foreach (var image in bms.all_cash_booster_images) image.gameObject.AddComponent<Button>();   // disabled while a booster runs

		// explain bow: active, script disabled (GUIScript.Start hides it and enables the script; its Start pauses the game)
		var bow = gui.explain_bow_window_scr = Go("explain_bow_window", t, typeof(RectTransform), typeof(Explain_Bow_Window_Script)).GetComponent<Explain_Bow_Window_Script>();
		bow.enabled = false;
		Autofill.Fill(bow);

		Autofill.Fill(Off(gui.please_log_in_window = Go("please_log_in_window", t, typeof(RectTransform), typeof(Please_Log_in_Window))).GetComponent<Please_Log_in_Window>());

		// nuke: nuke_anim (Animator + SpriteRenderer) under its panel
		gui.nuke_anim = Go("nuke_anim", Go("nuke_panel", t).transform, typeof(SpriteRenderer), typeof(Animator)).GetComponent<Animator>();

		// goodies: goodiesMainHolder > goodies_panel > slotN [Image, Animator] > goodieIconN [Image, Button] + lifes text
		gui.goodiesMainHolder = Go("goodiesMainHolder", t, typeof(RectTransform));
		var panel = Go("goodies_panel", gui.goodiesMainHolder.transform, typeof(RectTransform)).transform;
		for (int i = 1; i <= 4; i++) {
			var slot = Go("goodie_slot" + i, panel, typeof(RectTransform), typeof(Image), typeof(Animator)).transform;
			Autofill.Set(gui, "goodieIcon" + i, Go("goodieIcon" + i, slot, typeof(RectTransform), typeof(Image), typeof(Button)).GetComponent<Image>());
			Autofill.Set(gui, $"goodie{i}LifesTXT", Ui<TextMeshProUGUI>($"goodie{i}LifesTXT", slot));
		}

		// gun HUD: gun_hud (x-placed) > gun_panel (hidden on pause/game over) > gun_box > gunImageHolder [Animator] > gunImage
		var box = Chain(t, "gun_hud", "gun_panel", "gun_box");
		gui.gunImageHolder = Go("gunImageHolder", box, typeof(RectTransform), typeof(Animator));
		gui.gunImage = Go("gunImage", gui.gunImageHolder.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
		gui.bulletGrid = Go("bulletGrid", Go("bullet_holder", box.parent, typeof(RectTransform)).transform, typeof(RectTransform), typeof(GridLayoutGroup));
		gui.bulletPrefab = Autofill.Prefab("scene/bulletPrefab", () => new GameObject("bullet", typeof(RectTransform), typeof(Image)));
		gui.reloadCircle = Ui<Image>("reloadCircle", box);
		gui.left_top_ref = Go("left_top_ref", t, typeof(RectTransform));
		gui.right_top_ref = Go("right_top_ref", t, typeof(RectTransform));

		// distance box: distance_panel > distance (TextMeshProUGUI), your best / daily best (Text + LetterSpacing)
		gui.distance_panel = Go("distance_panel", t, typeof(RectTransform)).transform;
		gui.distance = Ui<TextMeshProUGUI>("distance", gui.distance_panel);
		gui.yourbest = Go("yourbest", gui.distance_panel, typeof(RectTransform), typeof(Text), typeof(LetterSpacing)).GetComponent<Text>();
		gui.yourdailybest = Go("yourdailybest", gui.distance_panel, typeof(RectTransform), typeof(Text), typeof(LetterSpacing)).GetComponent<Text>();

		// the screenshot record text sits in a box moved to the top right corner
		gui.screenshot_txt_number_record = Go("screenshot_txt_number_record", Go("screenshot_record_box", t, typeof(RectTransform)).transform, typeof(RectTransform)).transform;
		gui.thanks_for_activating_prestige_window = Off(Go("thanks_for_activating_prestige_window", t, typeof(RectTransform), typeof(PrestigeHasBeenActivatedMessage)));
		Autofill.Fill(gui.thanks_for_activating_prestige_window.GetComponent<PrestigeHasBeenActivatedMessage>());
		gui.loading_circle = Go("loading_circle", t, typeof(RectTransform), typeof(Image));
		gui.guns_cannons_flash = Go("guns_cannons_flash", t, typeof(RectTransform), typeof(Image), typeof(Animator)).GetComponent<Image>();
		gui.guns_cannons_flash_anim = gui.guns_cannons_flash.GetComponent<Animator>();
		Autofill.Fill(gui, "cannonRef", "charShopScriptRef", "CameraFollowRef", "GameLevelControllerRef", "bulletImage");

		// screenshots: a separate capture camera; the overlay images of the screenshot
		var hires = go.GetComponent<HiResScreenShots>();
		hires.cameraToCapture = Autofill.Make<Camera>("screenshot_camera", t);
		hires.myScreenShot = Go("myScreenShot", t, typeof(RectTransform), typeof(Image));
		hires.diffusion = Go("diffusion", t, typeof(Diffusion)).GetComponent<Diffusion>();
		Autofill.Fill(hires);
		var shot = go.GetComponent<Screenshot_Script>();
		shot.enabled = false;   // HiResScreenShots enables it for a shot the player takes
		shot.icons_holder = Go("icons_holder", t, typeof(RectTransform)).transform;
		shot.screenshot_enemy_icon_fab = Autofill.Prefab("scene/screenshot_enemy_icon", () => {   // Child.child: the combo count, in a box
			var icon = new GameObject("screenshot_enemy_icon", typeof(RectTransform), typeof(Image), typeof(Child));
			icon.GetComponent<Child>().child = Ui<Text>("combo_txt", Go("combo_box", icon.transform, typeof(RectTransform)).transform).gameObject;
			return icon;
		});
		shot.txt_outline_colors_for_levels = Enumerable.Repeat(Color.white, 9).ToArray();
		Autofill.Fill(shot);
		return gui;
	}

	static void GameOver(GameOverWindowScript w) {
		Transform t = w.transform;
		w.GameOverRewardPrefab = Autofill.Prefab("scene/GameOverRewardPrefab", () => {
			var r = new GameObject("GameOverReward", typeof(RectTransform), typeof(TwoTextChilds));
			Ui<Text>("txt1", r.transform);
			var two = r.GetComponent<TwoTextChilds>();
			two.child1 = r.transform.GetChild(0).GetComponent<Text>();
			two.child2 = Ui<Text>("txt2", r.transform);
			return r;
		});
		w.distanceReachedTXTTranslation = Go("distanceReachedTXTTranslation", t, typeof(RectTransform), typeof(Text), typeof(LetterSpacing)).GetComponent<Text>();
		w.smallstar_char_animator = Go("smallstar_char", t, typeof(RectTransform), typeof(Animator)).GetComponent<Animator>();
		w.cash_booster_ended_window = Off(Go("cash_booster_ended_window", t, typeof(RectTransform), typeof(Cash_Booster_Ended_Window)));
		Autofill.Fill(w.cash_booster_ended_window.GetComponent<Cash_Booster_Ended_Window>());
		w.plus_icon_and_tick = new[] { Autofill.Asset<Sprite>("plus_icon"), Autofill.Asset<Sprite>("tick_icon") };
		w.ad_button = Ui<Button>("ad_button", Chain(t, "ad_holder", "ad_box"));
		w.specialoffer_button = Ui<Button>("specialoffer_button", Chain(t, "specialoffer_holder", "specialoffer_box"));
		w.youve_collected_first_100_shells_txt = Ui<Text>("youve_collected_first_100_shells_txt", Off(Go("first_100_shells_box", t, typeof(RectTransform))).transform);
		w.activate_your_free_cash_boost_txt = Ui<Text>("activate_your_free_cash_boost_txt", Off(Go("free_cash_boost_box", t, typeof(RectTransform))).transform);
		w.mobile_gameover = Go("mobile_gameover", t, typeof(RectTransform));
		// pc_gameover carries GameOverWindowPCVersion on every build (Init reads it on mobile too), with its side buttons
		var pc = w.pc_gameover = Go("pc_gameover", t, typeof(RectTransform), typeof(GameOverWindowPCVersion));
		var pcv = pc.GetComponent<GameOverWindowPCVersion>();
		pcv.buttons = new[] { "RETRY", "SHOP", "CHARS", "MAIN_MENU" }.Select(n => MenuButton(n, pc.transform)).ToArray();
		pcv.selector = Go("selector", pc.transform, typeof(RectTransform));
		var side = pcv.sideButtons = Go("side_buttons", pc.transform, typeof(RectTransform), typeof(GameOverSideButtons)).GetComponent<GameOverSideButtons>();
		side.buttons = new[] { "ACHIEVEMENTS", "LEADERBOARDS" }.Select(n => MenuButton(n, side.transform)).ToArray();
		Autofill.Fill(w, "shop_fab", "charSelectShop");
	}
}
