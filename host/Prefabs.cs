// The prefabs the code loads with Resources.Load: enemies, pickups, cannons, effects and the two shop menus.
// Each holds what the code looks up: names, child chains, components and the references its scripts read.
// Enemies: UnitScript.OnTriggerEnter2D (and bowArrow_Script) know an enemy by col.transform.parent.parent.name, so
// each enemy's trigger colliders sit two levels below its root (root > colliders > col). The ItemDeleter* scripts
// (their name checks tell which enemy carries which) free the spawner's slots when an enemy leaves the screen.
// Unity's animations do not run here: a cannon's power bar keeps the height its mask has (90 of 100: strength 4.5).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Autofill;

public static class Prefabs {
	static readonly Type Box = typeof(BoxCollider2D), Circle = typeof(CircleCollider2D), Anim = typeof(Animator),
		Rb = typeof(Rigidbody2D), Aud = typeof(AudioSource), Del = typeof(ItemDeleter), Far = typeof(ItemDeleterPureDistanceValue),
		Val = typeof(ItemDeleterWithValue);

	public static void RegisterAll() {
		Enemy(1, Box, null, Anim, Del);
		Enemy(2, Circle, null, Anim, Del);
		Enemy(4, Box, null, Anim, typeof(enemy_4Script), Del);
		Enemy(6, Circle, null, Rb, typeof(enemy_6Script), Far);
		Enemy(7, null, r => { // the pickup pool's bag: Enemy_7Script shows one of four items
			var s = r.GetComponent<Enemy_7Script>();
			s.col = Col(r, Box); s.extra_col = Col(r, Circle, "extra_col");
			s.item_sprites = Children<SpriteRenderer>(r.transform, "item", 4).Select(x => x.gameObject).ToArray();
		}, Anim, typeof(Enemy_7Script));
		Enemy(8, Box, null, typeof(enemy_8Script), typeof(ItemDeleterPureDistance));
		Enemy(9, Circle, null, typeof(enemy_9Script), Far);
		Enemy(10, null, r => { // the head squasher: crushed (rocks fly) or eats the unit between its corners
			var s = r.GetComponent<Enemy_10Script>();
			s.col_body = (BoxCollider2D)Col(r, Box, "col_body"); s.col_teeth = (BoxCollider2D)Col(r, Box, "col_teeth");
			s.mainSprite = Make("mainSprite", r.transform, null, typeof(SpriteRenderer));
			s.particleSys = Make("particleSys", r.transform, null, typeof(ParticleSystem));
			s.left_corner_pos = Make("left_corner_pos", r.transform).transform; s.left_corner_pos.localPosition = new Vector3(-1.5f, 2.5f);
			s.right_corner_pos = Make("right_corner_pos", r.transform).transform; s.right_corner_pos.localPosition = new Vector3(1.5f, 2.5f);
			s.small_rock_fab = Rock();
		}, Anim, Aud, typeof(Enemy_10Script), Val);
		Enemy(13, Box, null, Del);
		Enemy(14, Box, null, Aud, typeof(Enemy_14Script), Val);
		Enemy(15, Box, null, Anim, Del);
		Enemy(16, Box, null, Rb, typeof(Enemy_16Script), Far);
		Enemy(17, Circle, null, Anim, Aud, typeof(Enemy_17Script), Far);
		Enemy(18, Circle, null, Anim, Del);
		Enemy(19, Box, null, Anim, typeof(enemy_19Script), Del);
		Enemy(20, Box, null, Anim, Del);
		Enemy(21, Box, r => { // the fire guy jumps when the unit reaches enemy_21_jump_col (four levels below the root)
			var jump = Make("col_holder", Make("enemy_21_jump_col", Make("jump", r.transform).transform).transform);
			jump.transform.localPosition = new Vector3(-3, 0);
			Col(jump.transform, Box, "jump_trigger", null);
		}, Anim, typeof(Enemy_21Script), Del);
		Enemy(22, Circle, null, Anim, Aud, typeof(Enemy_22Script), Far);
		Enemy(23, Box, r => r.GetComponent<Enemy_23Script>().carGuy = Make("carGuy", r.transform, null, Rb),
			Anim, Rb, typeof(Enemy_23Script), Del);
		Enemy(24, Box, r => r.GetComponent<Enemy_24Script>().anim =
			Make("whale", r.transform, null, Anim, typeof(whale_spit_out_script)).GetComponent<Animator>(), typeof(Enemy_24Script), Del);
		Enemy(25, Box, r => { // the rock: one of four kinds (rock, iron, gold, diamond)
			var s = r.GetComponent<Enemy_25Script>();
			s.sprite = Make("sprite", r.transform, null, typeof(SpriteRenderer));
			s.rockSprites = Sprites("rock", 4); s.small_rock_fab = Rock();
		}, typeof(Enemy_25Script), Del);
		Enemy(26, Box, r => { // kogu: three teleports, each a holder with an Animator
			var s = r.GetComponent<Enemy_26Script>();
			s.teleport1 = Make("teleport1", r.transform, null, Anim); s.firstTeleportObj = Make("firstTeleportObj", r.transform, null, Anim);
		}, Rb, Aud, typeof(Enemy_26Script));
		Enemy(27, Box, null, Aud, typeof(enemy_27Script), Del);
		Enemy(28, null, r => { Col(r, Box, "col_wheels"); Col(r, Box, "col_roof").transform.localPosition = new Vector3(0, 2); },
			Rb, Aud, typeof(Enemy_28Script), Val);
		Enemy(29, null, r => { // the meteorite: two colliders the unit's hit switches off, rocks fly
			var s = r.GetComponent<Enemy_29Script>();
			s.cols = new[] { Col(r, Circle).gameObject, Col(r, Box, "col2").gameObject };
			s.small_rock_fab = Rock();
		}, Rb, typeof(Enemy_29Script), Far);
		Enemy(30, Box, null, Rb, typeof(enemy_30Script), Far);
		Enemy(32, Circle, null, Anim, Rb, typeof(Enemy_32Script), Far);
		Enemy(33, Circle, null, Rb, Aud, typeof(Enemy_33Script), Far);
		Enemy(34, null, r => r.GetComponent<Enemy_34Script>().col = Col(r, Box), Rb, typeof(Enemy_34Script), Far);
		Enemy(35, null, r => r.GetComponent<Enemy_35Script>().circle_col = Col(r, Circle), typeof(Enemy_35Script), Far);
		Enemy(36, Box, null, typeof(Enemy_36Script), Far);
		foreach (var kind in new[] { "iceman", "skeleton" })
			Register($"enemies/enemy_37/{kind}/enemy_37", "enemy_37", Box, r => { // the iceman / skeleton: particles where the unit hits
				var s = r.GetComponent<Enemy_37Script>();
				s.snowParticles = Prefab("enemies/enemy_37/snowParticles", () => new GameObject("snowParticles", typeof(ParticleSystem)));
				s.skeletonParticles = Prefab("enemies/enemy_37/skeletonParticles", () => new GameObject("skeletonParticles", typeof(ParticleSystem)));
			}, typeof(Enemy_37Script), Del);
		Enemy(38, Box, null, typeof(Enemy_38Script), Far);
		Enemy(39, Box, null, typeof(Enemy_39Script), Del);
		Enemy(40, Box, null, typeof(Enemy_40Script), Far);
		Enemy(41, Circle, null, typeof(Enemy_41Script), Far);
		Register("enemies/GunPickup/gunPickupObj", "gunPickupObj", Box, r => r.GetComponent<gunbox_script>().smallBulletFab =
			Prefab("enemies/GunPickup/smallBulletFab", () => new GameObject("smallBulletFab", typeof(SpriteRenderer), Anim)), typeof(gunbox_script), Val);
		Register("enemies/empty_enemy_to_cache/empty_enemy_to_cache", "empty_enemy_to_cache", Box, null); // UnitScript.Start makes it on the unit

		for (int n = 1; n <= 12; n++) Cannon(n);

		EngineHost.RegisterPrefab("fxs/firework/firework_animation", () => { // Shop.Clicked_Hat_Button reads Child.child's SpriteRenderer
			var r = Make("firework_animation", null, null, Anim, typeof(Child));
			r.GetComponent<Child>().child = Make("sprite", r.transform, null, typeof(SpriteRenderer));
			return r;
		});
		foreach (var fx in new[] { "fxs/chestbomb_4_expl_fab", "fxs/alien_gun_fx/alien_gun_fx", "fxs/golden_shotgun_fx/golden_shotgun_fx" })
			EngineHost.RegisterPrefab(fx, () => Make(fx.Substring(fx.LastIndexOf('/') + 1), null, null, typeof(SpriteRenderer), Anim));

		EngineHost.RegisterPrefab("menus/shop (delete this from scene)", Shop);
		EngineHost.RegisterPrefab("menus/charshop", CharShop);
	}

	// ---- enemies ----
	static void Enemy(int n, Type col, Action<GameObject> wire, params Type[] components) =>
		Register($"enemies/enemy_{n}/enemy_{n}", $"enemy_{n}", col, wire, components);
	static void Register(string path, string name, Type col, Action<GameObject> wire, params Type[] components) =>
		EngineHost.RegisterPrefab(path, () => Build(name, col, wire, components));

	// Root `name` with its components (a Rigidbody2D floats: the code gives it its speed), the trigger `col` of
	// type `col` (when given), what `wire` sets, then every script filled with the engine objects it only reads.
	static GameObject Build(string name, Type col, Action<GameObject> wire, Type[] components) {
		var r = Make(name, null, null, components);
		if (r.GetComponent<Rigidbody2D>() is Rigidbody2D rb) rb.gravityScale = 0;
		if (r.GetComponent<ItemDeleterPureDistanceValue>() is ItemDeleterPureDistanceValue d) d.distance = 60;
		if (r.GetComponent<ItemDeleterWithValue>() is ItemDeleterWithValue v) v.howFar = 20;
		if (col != null) Col(r, col);
		wire?.Invoke(r);
		foreach (var t in components) if (r.GetComponent(t) is MonoBehaviour m) Fill(m);
		return r;
	}
	// A trigger collider `name` under root > colliders (or under `root` itself when holder is null).
	static Collider2D Col(GameObject root, Type type, string name = "col") => Col(root.transform, type, name, "colliders");
	static Collider2D Col(Transform root, Type type, string name, string holder) {
		Transform h = holder == null ? root : root.Find(holder) ?? Make(holder, root).transform;
		var c = (Collider2D)Make(name, h, null, type).GetComponent(type);
		c.isTrigger = true;
		if (c is BoxCollider2D b) b.size = new Vector2(2, 2); else ((CircleCollider2D)c).radius = 1;
		return c;
	}
	// The small rocks a broken enemy scatters: Rock_Move_To_Position with its child sprite and the four rock sprites.
	static GameObject Rock() => Prefab("enemies/small_rock_fab", () => {
		var r = Make<Rock_Move_To_Position>("small_rock_fab");
		r.child = Make("child", r.transform, null, typeof(SpriteRenderer));
		r.rock_sprites = Sprites("rock", 4);
		return r.gameObject;
	});
	static Sprite[] Sprites(string name, int n) {
		var s = new Sprite[n];
		for (int i = 0; i < n; i++) s[i] = new Sprite { name = name + i };
		return s;
	}

	// ---- cannons ----
	// cannons/cannon_N/cannon_Nfab: the root's Animator (the shoot animation), the turret with turretEnd (where the
	// unit leaves, the aim is turret -> turretEnd), the power bar (Animator) with its mask, the hint bubble.
	// cannon_1 is also the rescue cannon (enemy_11): a trigger for the falling unit. Cannons 3, 7 and 11 (bow,
	// ballista, metal bow) launch the unit on their arrow.
	static void Cannon(int n) => EngineHost.RegisterPrefab($"cannons/cannon_{n}/cannon_{n}fab", () => {
		Type script = n == 5 ? typeof(cannon_5Script) : n == 10 ? typeof(Cannon_10Script) : n == 12 ? typeof(Cannon_12Script) : typeof(CannonScript);
		var r = Make($"cannon_{n}fab", null, null, Anim);
		var s = (MonoBehaviour)r.AddComponent(script);
		var turret = Make("turret", r.transform);
		turret.transform.localRotation = Quaternion.Euler(0, 0, 45);
		var end = Make("turretEnd", turret.transform);
		end.transform.localPosition = new Vector3(2, 0);
		Set(s, "turret", turret); Set(s, "turretEnd", end);
		Set(s, "bubbleHolder", Make("bubbleHolder", r.transform));
		if (n != 5) {
			var bar = Make("powerBar", r.transform, null, Anim);
			var mask = Make<RectTransform>("powerBarMask", bar.transform);
			mask.sizeDelta = new Vector2(20, 90);
			Set(s, "powerBar", bar); Set(s, "powerBarMaskStrengthRef", mask);
		}
		if (n == 1) { Col(r, Box); r.AddComponent<ItemDeleterWithValue>().howFar = 20; }
		if (n == 8) { r.AddComponent<LineRenderer>().enabled = false; r.AddComponent<cannon_8LaserScript>().enabled = false; }
		if (n == 3 || n == 7 || n == 11) Set(s, "arrowFab", Arrow());
		if (n == 3) Set(s, "cannon_rotate_speed", 7f);   // the bow's own (the tuning file has none for it)
		Fill(s, "unit", "CameraFollowRef", "arrowFab");
		return r;
	});
	// The bows' arrow: bowArrow_Script with its joint to the unit on a weightless body (the joint carries it), its
	// collider (not a trigger: it meets the enemies' triggers, not the unit it carries) and the sprites of speared enemies.
	static GameObject Arrow() => Prefab("bow/arrowFab", () => {
		var r = Make("arrowFab", null, null, Rb, typeof(HingeJoint2D), Circle, typeof(bowArrow_Script));
		r.GetComponent<Rigidbody2D>().gravityScale = 0;
		var s = r.GetComponent<bowArrow_Script>();
		s.arrowToUnitJoint = r.GetComponent<HingeJoint2D>();
		s.goombaFab = Prefab("bow/goombaFab", () => Make("goombaFab", null, null, typeof(SpriteRenderer)));
		s.birdFab = Prefab("bow/birdFab", () => Make("birdFab", null, null, typeof(SpriteRenderer)));
		Fill(s);
		return r;
	});

	// ---- the shop menus (GameOverWindowScript.Open_Shop / Open_CharShop instantiate them under the GUI) ----
	static GameObject Ui(string name, Transform parent, params Type[] components) =>
		Make(name, parent, null, components.Prepend(typeof(RectTransform)).ToArray());
	static GameObject Canvas(string name, Transform parent, params Type[] components) =>
		Ui(name, parent, components.Prepend(typeof(Canvas)).ToArray());
	// A scroller with its items: n buttons under holderMover (in a Canvas), 132 apart (cannonScroller's fixed step), each
	// with ID (IDnum = i), an Animator and ChildsMany of `kids` sprites (child[0] the icon). Returns the scroller.
	static T Scroller<T>(string name, Transform parent, int n, int kids) where T : MonoBehaviour {
		var s = Ui(name, parent).AddComponent<T>();
		var holder = Ui("holderMover", Canvas("scroll_canvas", s.transform).transform).GetComponent<RectTransform>();
		var bttns = new GameObject[n];
		for (int i = 0; i < n; i++) {
			bttns[i] = Ui("bttn" + i, holder, typeof(ID), typeof(ChildsMany), Anim);
			bttns[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(132 * i, 0);
			bttns[i].GetComponent<ID>().IDnum = i;
			bttns[i].GetComponent<ChildsMany>().child = Children<SpriteRenderer>(bttns[i].transform, "child", kids).Select(x => x.gameObject).ToArray();
		}
		Set(s, "holderMover", holder); Set(s, "bttns", bttns); Set(s, "center", Ui("center", holder.parent).GetComponent<RectTransform>());
		Set(s, "buyBtn", Canvas("buyBtn", s.transform, typeof(Image)));
		return s;
	}
	// A menu button: Animator and Button on it, child(0) the selector spot, child(1) its Text.
	static GameObject MenuButton(string name, Transform parent) {
		var b = Ui(name, parent, typeof(Image), Anim, typeof(Button));
		Ui("selector_pos", b.transform); Ui("txt", b.transform, typeof(Text));
		return b;
	}

	static GameObject Shop() {
		var s = Ui("shop (delete this from scene)", null, typeof(Shop), Aud).GetComponent<Shop>();
		Transform t = s.transform;
		var three = Canvas("threeBtnsWindow", t, Anim, typeof(ChildsMany), typeof(ThreeButtonsControllerForPC), typeof(animationdisablerScript));
		three.GetComponent<Animator>().clipEndEvents["3windowsGoUpAnimation"] = "DisableObject";   // gone up: off, so confirm buys
		var buttons = new[] { "cannons", "guns", "goodies" }.Select(n => MenuButton(n, three.transform)).ToArray();
		three.GetComponent<ChildsMany>().child = buttons;
		s.threeButtonsControlsPCref = three.GetComponent<ThreeButtonsControllerForPC>();
		s.threeButtonsControlsPCref.buttons = buttons;
		s.threeBtnsWindow = three;
		s.newBuyBtn = Ui("newBuyBtn", t, Anim, typeof(ChildsMany));
		s.newBuyBtn.GetComponent<ChildsMany>().child = new[] { Canvas("buy_canvas", s.newBuyBtn.transform, typeof(SpriteRenderer)) };
		s.backBTNRT = Canvas("backBTN", Ui("back_holder", t).transform, Anim, typeof(Image), typeof(Button)).GetComponent<RectTransform>();
		s.shopperGuyGroup = Ui("shopperGuyGroup", t, typeof(Shopper_Guy_Script));
		Fill(s.shopperGuyGroup.GetComponent<Shopper_Guy_Script>());
		s.scrollersObj = Ui("scrollersObj", t, Anim);
		Transform sc = s.scrollersObj.transform;
		s.GunScrollerScriptRef = Scroller<GunScroller>("gunsScrollerWindow", sc, 17, 1);
		s.cannonsscrollerScriptRef = Scroller<cannonScroller>("cannonsScrollerWindow", sc, 12, 1);
		s.goodiesScrollerScriptRef = Scroller<goodiesScroller>("goodiesScrollerWindow", sc, 16, 1);
		s.gunsScrollerWindow = s.GunScrollerScriptRef.gameObject; s.cannonsScrollerWindow = s.cannonsscrollerScriptRef.gameObject;
		s.goodiesScrollerWindow = s.goodiesScrollerScriptRef.gameObject;
		s.GunScrollerScriptRef.shopref = s.cannonsscrollerScriptRef.shopref = s.goodiesScrollerScriptRef.shopref = s;
		var goodies = s.goodiesScrollerScriptRef;
		goodies.boosters_translation_txt = Ui("boosters_translation_txt", goodies.transform, typeof(Text), typeof(Gradient)).GetComponent<Text>();
		goodies.number_of_nukes = Canvas("number_of_nukes", goodies.transform, typeof(TMPro.TextMeshProUGUI)).GetComponent<TMPro.TextMeshProUGUI>();
		goodies.goodieTitleSprite = Make<SpriteRenderer>("goodieTitleSprite", Ui("title_holder", goodies.transform, Anim).transform);
		Arrays(Fill(s.GunScrollerScriptRef), 17, "sr_gun_icons_to_load");
		Arrays(Fill(goodies), 16, "sr_goodie_sprites_to_load");
		Fill(s.cannonsscrollerScriptRef);
		foreach (var f in new[] { "selectorGuns", "selectorCannons", "selectorGoodies1", "selectorGoodies2", "selectorGoodies3", "selectorGoodies4" })
			Set(s, f, Make(f, t, null, typeof(SpriteRenderer)));
		s.buy_equip_equipped_sprites_english = Sprites("buy_equip_equipped", 3);
		s.prestige_warning_msg = PrestigeWindow("prestige_warning_msg", s, typeof(PrestigeWindowControlsPC));
		s.prestige_activate_confirm_window = PrestigeWindow("prestige_activate_confirm_window", s, typeof(PrestigeConfirmWIndowPC));
		// what the shop reaches through a parent: each in a holder of its own
		s.prestige_blackout_fade_animation = Canvas("prestige_blackout_fade_animation", Ui("prestige_blackout", t).transform).GetComponent<Canvas>();
		s.titletxt = Ui("titletxt", Ui("title_holder", t).transform, typeof(Text)).GetComponent<Text>();
		s.cashbox_bg = Ui("cashbox_bg", Ui("cashbox", t).transform).GetComponent<RectTransform>();
		foreach (var f in new[] { "category_cannons_sr", "category_guns_sr", "category_goodies_sr" })
			Set(s, f, Ui(f, Ui(f + "_holder", t).transform, typeof(Image)).GetComponent<Image>());
		Fill(s);
		return s.gameObject;
	}

	// A prestige window (the warning, the are-you-sure), off until the shop shows it: its keys' script with the shop
	// and the CANCEL and OK buttons it reads.
	static GameObject PrestigeWindow(string name, Shop s, Type keys) {
		var w = Ui(name, s.transform, keys);
		var buttons = new[] { "CANCEL_BTN", "OK_BTN" }.Select(n => Ui(n, w.transform, Anim)).ToArray();
		var k = w.GetComponent(keys);
		Set(k, "shopref", s); Set(k, "buttons", buttons); Set(k, "buttonAnimators", buttons.Select(b => b.GetComponent<Animator>()).ToArray());
		w.SetActive(false);
		return w;
	}

	static GameObject CharShop() {
		var c = Ui("charshop", null, typeof(characterShop), Aud).GetComponent<characterShop>();
		var s = c.charScrollerScriptRef = Scroller<characterScroller>("charScroller", c.transform, 51, 4);
		s.charShopRef = c;
		s.rollBtn = Canvas("rollBtn", Ui("ROLL_BTN", c.transform, Anim).transform, typeof(Image), typeof(Button));
		s.buyBtn.transform.SetParent(Ui("SELECT_BTN", c.transform, Anim).transform, false);
		var keys = c.gameObject.AddComponent<CharshopButtonsPC>();   // SELECT and ROLL by keys, Escape goes back
		keys.charshopref = c;
		keys.buttons = new[] { s.buyBtn.transform.parent.gameObject, s.rollBtn.transform.parent.gameObject };
		s.plain_bg = Ui("plain_bg", Canvas("bg_canvas", c.transform).transform, typeof(Image)).GetComponent<Image>();
		s.name_sprite_renderer = Make<SpriteRenderer>("name_sprite_renderer", Ui("name_holder", c.transform, Anim).transform);
		s.char_colors_plain = new Color[51]; s.char_colors_toplayer = new Color[51];
		Fill(s);
		c.backBTN = Canvas("backBTN", c.transform, typeof(Image), typeof(Button));
		c.watch_ad_btn_canvas = Canvas("watch_ad_btn", Ui("watch_ad_holder", Ui("watch_ad_group", c.transform).transform).transform).GetComponent<Canvas>();
		c.roll_translation_txt = Ui("roll_translation_txt", Ui("roll_txt_holder", c.transform, typeof(SpriteRenderer)).transform, typeof(Text)).GetComponent<Text>();
		c.select_translation_txt = Ui("select_translation_txt", Ui("select_txt_holder", c.transform, typeof(SpriteRenderer)).transform, typeof(Text)).GetComponent<Text>();
		c.random_txt = Ui("random_txt", Ui("random_txt_holder", c.transform, typeof(SpriteRenderer)).transform, typeof(Text)).GetComponent<Text>();
		c.roll_translation_txt_outlines = new UnityEngine.UI.Outline[2]; c.select_translation_txt_outlines = new UnityEngine.UI.Outline[2];
		c.select_selected = Sprites("select", 2);
		Fill(c);
		return c.gameObject;
	}
}
