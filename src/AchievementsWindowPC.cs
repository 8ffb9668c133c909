/*
 * Builds and runs a grid of 79 achievement buttons whose locked or unlocked look is read from
 * Steam, with a localized description panel for the one that is selected. Init runs once and
 * creates one button per AchivId value from achivButtonFab. It caches each button's Animator, icon
 * renderer and lock renderer in arrays indexed by that value, and it hooks pointer-enter to mouse
 * selection. Each time the window is shown, OnEveryOpen refreshes the locks, fonts and layout.
 * Update moves the shared currently_selected index with directional input, and mouse hover sets it
 * through UpdateCurrentlySelectedByMouse; both paths end in UpdateDescription and in setting
 * animator flags. ClickedBackButton closes the window a few frames later and hands control back to
 * the menus.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Steamworks;
using UnityStandardAssets.ImageEffects;
using ControlsManager;

/// <summary>
/// Init must run before OnEveryOpen or Update does much, because they index the per-achievement
/// arrays that Init fills. When Steam is not initialized, Init returns early, so no buttons are
/// built and those arrays keep whatever they held before.
/// </summary>
public class AchievementsWindowPC : MonoBehaviour {

	/// <summary>
	/// Values run without gaps from 0 to 78 and are used directly as indices into locks,
	/// achivSpriteRenderers, achivAnimators and the sprite arrays, and as the order in which Init
	/// creates buttons. Adding an entry means raising numOfAchivs in Init and adding matching cases
	/// in UpdateDescription, CheckAllLocks and the sprite copy.
	/// </summary>
	public enum AchivId {
		none = -1,
		nabob_1 = 0,
		nabob_2 = 1,
		nabob_3 = 2,
		nabob_4 = 3,
		/// <summary>
		/// UpdateDescription shows Word.nabob_5 for this entry and CheckAllLocks queries Steam as
		/// "nabob_5", so its text and Steam name follow the nabob numbering rather than this enum
		/// name.
		/// </summary>
		diamondNabob = 4,
		fireguy = 5,
		sun = 6,
		fire_burnt_1 = 7,
		fire_burnt_2 = 8,
		fire_burnt_inferno_3 = 9,
		fat_bomb = 10,
		book_of_bombs = 11,
		b29bomber = 12,
		bomberman = 13,
		hit_first_spikes = 14,
		spike_wall_hit = 15,
		flying_spikes = 16,
		hit_20_spikes = 17,
		hit_first_seagull = 18,
		hit_many_seagulls = 19,
		eagle_got_caught = 20,
		uzi_dog = 21,
		potato_head = 22,
		chainsaw = 23,
		jeep = 24,
		banana = 25,
		ufo = 26,
		aeroplane_bounce = 27,
		height_heli = 28,
		height_plane = 29,
		height_rocket = 30,
		dist5km = 31,
		dist10km = 32,
		dist20km = 33,
		dist50km = 34,
		dist100km = 35,
		dist500km = 36,
		dist1000km = 37,
		destroy_tank = 38,
		whale = 39,
		space_debree = 40,
		squasher = 41,
		black_baron = 42,
		meteorite = 43,
		kogu = 44,
		time_spent_1h = 45,
		time_spent_2h = 46,
		time_spent_3h = 47,
		time_spent_6h = 48,
		unlock_first_char = 49,
		unlock_5_chars = 50,
		unlock_15_chars = 51,
		unlock_all_chars = 52,
		bow_at_100 = 53,
		shish = 54,
		niceshot = 55,
		perfect_cannon_shot = 56,
		nuke_used = 57,
		nuke_used_many = 58,
		rescue_cannon = 59,
		buy_jetpack = 60,
		use_matches = 61,
		hit_diamond = 62,
		goliath_at_100 = 63,
		red_baron = 64,
		heli_gorilla = 65,
		fireworks = 66,
		prestige_activated = 67,
		shot_cannon_many_times = 68,
		shot_gun_many_times = 69,
		bought_all_in_shop = 70,
		spent_10mil = 71,
		spent_50mil = 72,
		enter_deep_space = 73,
		hit_friendly_drone = 74,
		hit_barrel = 75,
		hit_space_monster = 76,
		hit_snowman = 77,
		hit_giant_robot = 78
	}

	/// <summary>
	/// UpdateResolutions moves, resizes and rescales this grid for each aspect band.
	/// </summary>
	public GridLayoutGroup gridHolder;
	public Transform backBtn;
	public RectTransform descriptionHolder;

	/// <summary>
	/// Set to 79 in Init, which is one more than the highest AchivId value. It sizes the
	/// per-achievement arrays and caps keyboard movement at index 78.
	/// </summary>
	int numOfAchivs;
	/// <summary>
	/// Index step for up and down moves, meaning how many buttons one grid row holds.
	/// UpdateResolutions sets it to 16 at aspect 1.77 and above and to 14 below that; with 16, the
	/// 79 buttons fill 5 rows (16 × 5 = 80 slots).
	/// </summary>
	int numRow;
	int numCol;
	/// <summary>
	/// A value of -1 means nothing is selected, and the description then shows "--". Any other
	/// value is an index from 0 to 78 into the button arrays.
	/// </summary>
	int currently_selected = -1;
	/// <summary>
	/// Must hold at least 79 sprites, in AchivId order. The copy in
	/// RepositionCacheSpritesToAppropriateNames reads indices 0 to 78 and throws if the array is
	/// shorter.
	/// </summary>
	public Sprite[] achivSprites;
	/// <summary>
	/// Recreated in Init with 79 slots and filled before the buttons are built, because each new
	/// button reads its icon from here.
	/// </summary>
	public Sprite[] repositionedSpritesToAppropriateEnumNames;

	public AchievementsWindowPC.AchivId achivId;

	public GameObject achivButtonFab;
	public GameObject achivsHolder;
	/// <summary>
	/// These arrays and locks are replaced in Init with fresh arrays of numOfAchivs length, so any
	/// values set in the inspector are discarded once Steam is running.
	/// </summary>
	public Animator[] achivAnimators;
	public SpriteRenderer[] achivSpriteRenderers;
	public SpriteRenderer[] locks;

	bool anykeydown;
	/// <summary>
	/// Input repeat timer that grows by 25 per second. A keyboard move needs it above 10, so
	/// holding a direction steps once every 10 / 25 = 0.4 s.
	/// </summary>
	float click_delayer;

	public Text titleTranslation;
	public GameObject titleEnglish;

	public Text achivDescription;

	public void Init() {
		
		// Without a Steam client nothing below runs, so the grid is never built and the
		// per-achievement arrays are not recreated.
		if (!SteamManager.Initialized) {
			//Steam ID is null due to player having steam not open
			return;
		}
		// this is called once at the beginning of the game
		
		SetWords ();
		// Starts with no selection, so the UpdateDescription call at the end of Init shows "--".
		currently_selected = -1;

		// These three values must match the enum (0 to 78) and the 16-per-row layout that
		// UpdateResolutions also uses for wide screens.
		numOfAchivs = 79;
		numRow = 16;
		numCol = 5;

		achivAnimators = new Animator[numOfAchivs];
		locks = new SpriteRenderer[numOfAchivs];
		achivSpriteRenderers = new SpriteRenderer[numOfAchivs];

		repositionedSpritesToAppropriateEnumNames = new Sprite[numOfAchivs];
		// Must run after the array above is allocated and before the loop below, which assigns
		// each icon from it.
		RepositionCacheSpritesToAppropriateNames ();

		for (int i = 0; i < numOfAchivs; i++) {
			// Buttons are created in index order under achivsHolder, so the child order, and with
			// it the grid position, matches the AchivId value.
			GameObject newAchivButton = (GameObject)Instantiate (achivButtonFab, transform.position, Quaternion.identity);
			newAchivButton.transform.SetParent (achivsHolder.transform);
			achivAnimators [i] = newAchivButton.GetComponent<Animator> ();
			// Relies on the prefab layout: the first child holds the icon renderer as its first
			// child and the lock renderer as its second.
			achivSpriteRenderers [i] = newAchivButton.transform.GetChild (0).transform.GetChild (0).GetComponent<SpriteRenderer> ();
			achivSpriteRenderers[i].sprite = repositionedSpritesToAppropriateEnumNames[i];

			locks[i] = newAchivButton.transform.GetChild (0).transform.GetChild (1).GetComponent<SpriteRenderer> ();
			
			// Each button's Canvas is added to a list kept by SettingsController, alongside that
			// controller's other registered canvases.
			SettingsController.control.toGUICameraAUTO.Add(newAchivButton.GetComponent<Canvas>());

			// GetComponentInParent checks the button itself first and then its parents, so the
			// trigger may sit on the prefab root or above it.
			EventTrigger trigger = newAchivButton.GetComponentInParent<EventTrigger> ();
			EventTrigger.Entry entry = new EventTrigger.Entry ();
			entry.eventID = EventTriggerType.PointerEnter;
			// A C# for-loop variable is shared across iterations, so the lambda would otherwise
			// see the final value 79. Copying i gives each listener its own index.
			int tmpnum = i;
			entry.callback.AddListener((eventData) => { UpdateCurrentlySelectedByMouse(tmpnum); } );
			trigger.triggers.Add (entry);
		}

		// With currently_selected at -1, this writes "--" into the description.
		UpdateDescription ();
	}

	public void OnEveryOpen() {
		// Locks are only ever removed (see CheckLock), so this pass picks up achievements earned
		// since the window was last shown. It does nothing without Steam.
		CheckAllLocks ();

		SetWords ();
		UpdateResolutions ();
		// called every time 

		if (SettingsController.control.gameOverSideButtonsScriptRef != null) {
			// Turns off the game-over side buttons while this window is open; DelayCloseSettings
			// turns them back on when the window closes.
			SettingsController.control.gameOverSideButtonsScriptRef.enabled = false;
		}

		// Clears the index only; the description text and animator flags from the previous visit
		// are left as they were.
		currently_selected = -1;
	}

	/// <summary>
	/// Picks the title object and the description font and line spacing for the current language.
	/// Languages not matched below keep the Latin font with spacing 1.
	/// </summary>
	public void SetWords() {

		// Resets the font and spacing to Latin defaults first, so switching from a language with
		// its own font back to a Latin one does not keep the old settings.
		achivDescription.font = GameInfoController.control.latin_font;
		achivDescription.lineSpacing = 1f;

		// English shows the separate English title object; other languages show titleTranslation
		// filled from the translation table.
		if (GameInfoController.language == GameInfoController.Language.English) {
			titleTranslation.gameObject.SetActive (false);
			titleEnglish.gameObject.SetActive (true);
		} else {
			titleTranslation.gameObject.SetActive (true);
			titleEnglish.gameObject.SetActive (false);
			titleTranslation.text = GameInfoController.TranslateWord (GameInfoController.Word.achivs);

			if (GameInfoController.language == GameInfoController.Language.Chinese_Trd ||
				GameInfoController.language == GameInfoController.Language.Chinese_Sim) {
				achivDescription.font = GameInfoController.control.chinese_font;
				achivDescription.lineSpacing = 0.75f;
			} else if (GameInfoController.language == GameInfoController.Language.Korean) { 
				// Korean uses the same font object as Chinese, but with tighter spacing (0.66
				// instead of 0.75).
				achivDescription.font = GameInfoController.control.chinese_font;
				achivDescription.lineSpacing = 0.66f;
			} else if (GameInfoController.language == GameInfoController.Language.Arabic) {
				achivDescription.font = GameInfoController.control.special_arabic_font;
				achivDescription.lineSpacing = 0.85f;
				// Arabic uses its own description font but switches back to the English title
				// object, undoing the activation just made above.
				titleTranslation.gameObject.SetActive (false);
				titleEnglish.gameObject.SetActive (true);

			} else if (GameInfoController.language == GameInfoController.Language.Thai) {
				achivDescription.font = GameInfoController.control.thai_font;
				achivDescription.lineSpacing = 0.77f;
			}
		}



	}

	/// <summary>
	/// Picks one of three hard-coded layouts by main camera aspect: 1.77 and above (16:9 is about
	/// 1.778), at least 1.5 (3:2), and anything narrower such as 4:3 (about 1.333). It also resets
	/// numRow, which Update uses for vertical moves.
	/// </summary>
	void UpdateResolutions() {
	
		// Bands are tested from widest down, so a 16:10 screen (1.6) falls into the 1.5 band.
		if (GameInfoController.control.cameramain.aspect >= 1.77f) {
			//16/9

			backBtn.localPosition = new Vector2 (-7.29f, -3.67f);

			// Position, size and scale are set together; the grid and description holder are
			// placed in anchored units and the back button in local units.
			gridHolder.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0.43f);
			gridHolder.GetComponent<RectTransform>().sizeDelta = new Vector2(1152.74f, 398.83f);
			gridHolder.transform.localScale = (Vector3.one * 0.0149752f);

			descriptionHolder.anchoredPosition = new Vector2(0f, -3.663f);

			numRow = 16;
			numCol = 5;

		} else if (GameInfoController.control.cameramain.aspect >= 1.5f) {
			//3/2

			backBtn.localPosition = new Vector2 (-6.228f, -3.765f);

			gridHolder.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0.899f);
			gridHolder.GetComponent<RectTransform>().sizeDelta = new Vector2(977.8200f, 398.83f);
			gridHolder.transform.localScale = (Vector3.one * 0.0138666f);

			descriptionHolder.anchoredPosition = new Vector2(0f, -3.663f);

			// Narrower screens use 14 buttons per row, so 79 buttons need 6 rows (14 × 6 = 84
			// slots), and down/up steps become 14 instead of 16.
			numRow = 14;
			numCol = 6;

		} else if (GameInfoController.control.cameramain.aspect < 1.5f) {
			//4/3

			backBtn.localPosition = new Vector2 (-4.979f, -3.765f);

			gridHolder.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0.8989f);
			gridHolder.GetComponent<RectTransform>().sizeDelta = new Vector2(994.62f, 398.83f);
			gridHolder.transform.localScale = (Vector3.one * 0.0119930f);

			descriptionHolder.anchoredPosition = new Vector2(1.123f, -3.663f);

			numRow = 14;
			numCol = 6;

		}

	}


	/// <summary>
	/// Writes the translated text for currently_selected into achivDescription. Cases are listed
	/// out of order (53–56 and 63–64 are shuffled), but every index from 0 to 78 plus -1 has
	/// exactly one case, and any other value leaves the text unchanged.
	/// </summary>
	void UpdateDescription() {
	
		switch (currently_selected) {
		case -1: achivDescription.text = "--"; break;
		case 0:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.nabob_1);
			break;
		case 1:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.nabob_2);
			break;
		case 2:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.nabob_3);
			break;
		case 3:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.nabob_4);
			break;
		case 4:
			// Index 4 (diamondNabob) is shown with the nabob_5 word, in line with its Steam name.
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.nabob_5);
			break;
		case 5:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.fireguy);
			break;
		case 6:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.sun);
			break;
		case 7:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.fire_burnt_1);
			break;
		case 8:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.fire_burnt_2);
			break;
		case 9:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.fire_burnt_inferno_3);
			break;
		case 10:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.fat_bomb);
			break;
		case 11:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.book_of_bombs);
			break;
		case 12:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.b29bomber);
			break;
		case 13:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.bomberman);
			break;


		case 14:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.hit_first_spikes);
			break;
		case 15:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.spike_wall_hit);
			break;
		case 16:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.flying_spikes);
			break;
		case 17:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.hit_20_spikes);
			break;

		case 18:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.hit_first_seagull);
			break;
		case 19:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.hit_many_seagulls);
			break;
		case 20:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.eagle_got_caught);
			break;

		case 21:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.uzi_dog);
			break;
		case 22:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.potato_head);
			break;
		case 23:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.chainsaw);
			break;
		case 24:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.jeep);
			break;
		case 25:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.banana);
			break;
		case 26:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.ufo);
			break;

		case 27:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.aeroplane_bounce);
			break;
		case 28:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.height_heli);
			break;
		case 29:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.height_plane);
			break;
		case 30:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.height_rocket);
			break;
		case 31:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.dist5km);
			break;
		case 32:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.dist10km);
			break;
		case 33:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.dist20km);
			break;
		case 34:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.dist50km);
			break;
		case 35:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.dist100km);
			break;
		case 36:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.dist500km);
			break;
		case 37:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.dist1000km);
			break;
		case 38:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.destroy_tank);
			break;
		case 39:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.whale);
			break;
		case 40:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.space_debree);
			break;
		case 41:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.squasher);
			break;
		case 42:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.black_baron);
			break;
		case 43:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.meteorite);
			break;
		case 44:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.kogu);
			break;


		case 45:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.time_spent_1h);
			break;
		case 46:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.time_spent_2h);
			break;
		case 47:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.time_spent_3h);
			break;
		case 48:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.time_spent_6h);
			break;
		case 49:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.unlock_first_char);
			break;
		case 50:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.unlock_5_chars);
			break;
		case 51:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.unlock_15_chars);
			break;
		case 52:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.unlock_all_chars);
			break;
		case 54:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.shish);
			break;
		case 56:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.perfect_cannon_shot);
			break;
		case 55:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.niceshot);
			break;
		case 57:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.nuke_used);
			break;
		case 58:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.nuke_used_many);
			break;
		case 59:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.rescue_cannon);
			break;
		case 60:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.buy_jetpack);
			break;
		case 61:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.use_matches);
			break;
		case 62:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.hit_diamond);
			break;
	

		case 64:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.red_baron);
			break;
		case 53:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.bow_at_100);
			break;
		case 63:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.goliath_at_100);
			break;
		case 65:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.heli_gorilla);
			break;
		case 66:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.fireworks);
			break;
		case 67:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.prestige_activated);
			break;
		case 68:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.shot_cannon_many_times);
			break;
		case 69:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.shot_gun_many_times);
			break;
		case 70:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.bought_all_in_shop);
			break;
		case 71:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.spent_10mil);
			break;
		case 72:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.spent_50mil);
			break;
		case 73:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.enter_deep_space);
			break;
		case 74:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.hit_friendly_drone);
			break;
		case 75:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.hit_barrel);
			break;
		case 76:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.hit_space_monster);
			break;
		case 77:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.hit_snowman);
			break;
		case 78:
			achivDescription.text = GameInfoController.TranslateWord (GameInfoController.Word.hit_giant_robot);
			break;


		}
	}

	/// <summary>
	/// Queries Steam once per achievement; every AchivId from 0 to 78 appears in exactly one call
	/// below, so all 79 buttons are checked. The Steam names differ from the enum names in many
	/// cases, so this list is the only mapping between the two.
	/// </summary>
	void CheckAllLocks(){

		// Needed on every open, not just in Init, because SteamUser and SteamUserStats calls
		// require an initialized Steam API.
		if (!SteamManager.Initialized) {
			//Steam ID is null due to player having steam not open
			return;
		}

		CheckLock (AchivId.nabob_1, steam_achiv_id: "nabob_1");
		CheckLock (AchivId.nabob_2, steam_achiv_id: "nabob_2");
		CheckLock (AchivId.nabob_3, steam_achiv_id: "nabob_3");
		CheckLock (AchivId.nabob_4, steam_achiv_id: "nabob_4");
		CheckLock (AchivId.diamondNabob, steam_achiv_id: "nabob_5");
		CheckLock (AchivId.fireguy, steam_achiv_id: "fire_1");
		CheckLock (AchivId.sun, steam_achiv_id: "fire_2");

		CheckLock (AchivId.fire_burnt_1, steam_achiv_id: "fire_3");
		CheckLock (AchivId.fire_burnt_2, steam_achiv_id: "fire_4");
		CheckLock (AchivId.fire_burnt_inferno_3, steam_achiv_id: "fire_5");
		CheckLock (AchivId.fat_bomb, steam_achiv_id: "hit_big_bomb");

		CheckLock (AchivId.book_of_bombs, steam_achiv_id: "bombs_1");
		CheckLock (AchivId.b29bomber, steam_achiv_id: "bombs_2");
		CheckLock (AchivId.bomberman, steam_achiv_id: "bombs_3");

		CheckLock (AchivId.hit_first_spikes, steam_achiv_id: "spikes_1");
		CheckLock (AchivId.spike_wall_hit, steam_achiv_id: "wall_spikes");
		CheckLock (AchivId.flying_spikes, steam_achiv_id: "floating_spikes");
		CheckLock (AchivId.hit_20_spikes, steam_achiv_id: "spikes_2");
		CheckLock (AchivId.hit_first_seagull, steam_achiv_id: "small_birds_1");
		CheckLock (AchivId.hit_many_seagulls, steam_achiv_id: "small_birds_2");

		CheckLock (AchivId.eagle_got_caught, steam_achiv_id: "big_bird_1");
		CheckLock (AchivId.uzi_dog, steam_achiv_id: "uzi_dog");
		CheckLock (AchivId.potato_head, steam_achiv_id: "potato_head_1");
		CheckLock (AchivId.chainsaw, steam_achiv_id: "chainsaw_1");
		CheckLock (AchivId.jeep, steam_achiv_id: "jeep_1");
		CheckLock (AchivId.banana, steam_achiv_id: "banana_1");
		CheckLock (AchivId.ufo, steam_achiv_id: "ufo_1");

		CheckLock (AchivId.aeroplane_bounce, steam_achiv_id: "plane_bounce");
		CheckLock (AchivId.height_heli, steam_achiv_id: "height_1");
		CheckLock (AchivId.height_plane, steam_achiv_id: "height_2");
		CheckLock (AchivId.height_rocket, steam_achiv_id: "height_3");
		CheckLock (AchivId.dist5km, steam_achiv_id: "distance_1");
		CheckLock (AchivId.dist10km, steam_achiv_id: "distance_2");

		CheckLock (AchivId.dist20km, steam_achiv_id: "distance_3");
		CheckLock (AchivId.dist50km, steam_achiv_id: "distance_4");
		CheckLock (AchivId.dist100km, steam_achiv_id: "distance_5");
		CheckLock (AchivId.dist500km, steam_achiv_id: "distance_6");
		CheckLock (AchivId.dist1000km, steam_achiv_id: "distance_7");
		CheckLock (AchivId.destroy_tank, steam_achiv_id: "destroy_tank");
		CheckLock (AchivId.whale, steam_achiv_id: "whale_1");
		CheckLock (AchivId.space_debree, steam_achiv_id: "die_in_space");
		CheckLock (AchivId.squasher, steam_achiv_id: "destroy_squasher");
		CheckLock (AchivId.black_baron, steam_achiv_id: "black_baron_crash");
		CheckLock (AchivId.meteorite, steam_achiv_id: "break_meteor");
		CheckLock (AchivId.kogu, steam_achiv_id: "kogu_1");

		CheckLock (AchivId.time_spent_1h, steam_achiv_id: "time_played_1");
		CheckLock (AchivId.time_spent_2h, steam_achiv_id: "time_played_2");
		CheckLock (AchivId.time_spent_3h, steam_achiv_id: "time_played_3");
		CheckLock (AchivId.time_spent_6h, steam_achiv_id: "time_played_6");

		CheckLock (AchivId.unlock_first_char, steam_achiv_id: "unlocked_chars_1");
		CheckLock (AchivId.unlock_5_chars, steam_achiv_id: "unlocked_chars_2");
		CheckLock (AchivId.unlock_15_chars, steam_achiv_id: "unlocked_chars_3");
		CheckLock (AchivId.unlock_all_chars, steam_achiv_id: "unlocked_chars_4");
		CheckLock (AchivId.bow_at_100, steam_achiv_id: "bow_1");

		CheckLock (AchivId.shish, steam_achiv_id: "arrow_boost");
		CheckLock (AchivId.niceshot, steam_achiv_id: "nice_shot");
		CheckLock (AchivId.perfect_cannon_shot, steam_achiv_id: "perfect_cannon_shot");

		CheckLock (AchivId.nuke_used, steam_achiv_id: "use_nuke_1");

		CheckLock (AchivId.rescue_cannon, steam_achiv_id: "cannon_rescue");
		CheckLock (AchivId.buy_jetpack, steam_achiv_id: "buy_first_jetpack");
		CheckLock (AchivId.use_matches, steam_achiv_id: "use_matches");
		CheckLock (AchivId.hit_diamond, steam_achiv_id: "hit_diamond");
		CheckLock (AchivId.goliath_at_100, steam_achiv_id: "goliath_perfect_shot");

		CheckLock (AchivId.red_baron, steam_achiv_id: "hit_red_baron");
		CheckLock (AchivId.heli_gorilla, steam_achiv_id: "hit_chopper_gorilla");
		CheckLock (AchivId.fireworks, steam_achiv_id: "fireworks");

		CheckLock (AchivId.prestige_activated, steam_achiv_id: "prestige_activated");
		CheckLock (AchivId.shot_cannon_many_times, steam_achiv_id: "launch_from_cannon_many_times");
		CheckLock (AchivId.shot_gun_many_times, steam_achiv_id: "shoot_gun_many_times");
		// nuke_used_many is checked here, out of enum order; the order of calls has no effect
		// because each call touches only its own index.
		CheckLock (AchivId.nuke_used_many, steam_achiv_id: "used_many_nukes");
		CheckLock (AchivId.bought_all_in_shop, steam_achiv_id: "buy_everything_in_shop");
		CheckLock (AchivId.spent_10mil, steam_achiv_id: "cash_spent_1");
		CheckLock (AchivId.spent_50mil, steam_achiv_id: "cash_spent_2");
		CheckLock (AchivId.enter_deep_space, steam_achiv_id: "enter_deep_space");
		CheckLock (AchivId.hit_friendly_drone, steam_achiv_id: "hit_friendly_drone");
		CheckLock (AchivId.hit_barrel, steam_achiv_id: "hit_barrel");
		CheckLock (AchivId.hit_space_monster, steam_achiv_id: "get_grabbed_by_monster");
		CheckLock (AchivId.hit_snowman, steam_achiv_id: "hit_snowman");
		CheckLock (AchivId.hit_giant_robot, steam_achiv_id: "get_inside_big_robot");

	}

	/// <summary>
	/// Unlocks one button when Steam reports the achievement as earned. It hides that button's lock
	/// sprite and switches its icon to GameInfoController's diffuse material. Nothing here turns a
	/// lock back on, so a button stays unlocked for as long as it exists.
	/// </summary>
	void CheckLock(AchivId ingameId, string steam_achiv_id){

		bool achieved;
		// Only the out value is used; the call's bool return is not checked, so achieved is read
		// as left by the call.
		SteamUserStats.GetUserAchievement (SteamUser.GetSteamID(), steam_achiv_id, out achieved);

		// When the achievement is not earned, the button is left exactly as it is, so whatever
		// look the prefab gave it remains.
		if (achieved){
			locks [(int)ingameId].enabled = false;
			// Indexes the arrays by the enum's integer value, which is why the enum values must
			// stay contiguous from 0.
			achivSpriteRenderers [(int)ingameId].material = GameInfoController.control.diffuse;
		}
	}

	/// <summary>
	/// Pointer-enter handler attached to every button in Init, with whichone set to that button's
	/// index. Hover is ignored once any keyboard move has set usingKeyboardSoDisableMouseHover, and
	/// nothing in this class clears that flag.
	/// </summary>
	public void UpdateCurrentlySelectedByMouse(int whichone){
		if (!SettingsController.control.usingKeyboardSoDisableMouseHover) {
			currently_selected = whichone;
			UpdateDescription();

			AudioController.control.guiSoundSource.PlayOneShot(AudioController.control.scrollerItemsScrollSound);

			// Highlights the hovered button, then resets every other button to Normal and clears
			// their Highlighted and Pressed flags, so only one button looks selected.
			achivAnimators [currently_selected].SetBool ("Highlighted", true);

			for (int i = 0; i < achivAnimators.Length; i++) {
				if (i != currently_selected) {
					achivAnimators [i].SetBool ("Highlighted", false);
					achivAnimators [i].SetBool ("Pressed", false);
					achivAnimators [i].SetBool ("Normal", true);
				}
			}
		}
	}

	/// <summary>
	/// Handles one direction per frame, checked in the order right, left, down, up. Each move
	/// updates the description, highlights the new button, sets Normal on the others and sets the
	/// flag that blocks mouse hover.
	/// </summary>
	void Update () {
		// Time-based rather than frame-based, so the 0.4 s repeat rate holds at any frame rate.
		click_delayer += Time.deltaTime * 25f;

		// A frame with no key down sets the timer to 10, so the next press passes the "> 10" check
		// on its own frame as soon as any time has elapsed.
		if (ControlsManagerPC.control.AnyKeyDown ()) {
			
			if (click_delayer > 10f) {
				if (ControlsManagerPC.control.GetButtonHold (ControlsManagerPC.ButtonTypes.right)) {
					
					// Right stops at index 78. The first press from -1 selects 0 instead of 1.
					if (currently_selected < numOfAchivs - 1) {
						if (currently_selected == -1) {
							currently_selected = 0;
						} else {
							currently_selected++;
						}

						AudioController.control.guiSoundSource.PlayOneShot (AudioController.control.scrollerItemsScrollSound);
						click_delayer = 0f;
						UpdateDescription();

						// Unlike the mouse path, keyboard moves only set Normal on the other
						// buttons; they do not clear Highlighted or Pressed.
						achivAnimators [currently_selected].SetBool ("Highlighted", true);

						for (int i = 0; i < achivAnimators.Length; i++) {
							if (i != currently_selected) {
								achivAnimators [i].SetBool ("Normal", true);
							}
						}

						SettingsController.control.usingKeyboardSoDisableMouseHover = true;
					}
					 
				} else if (ControlsManagerPC.control.GetButtonHold (ControlsManagerPC.ButtonTypes.left)) {

					// From -1, left selects 0, the same as the other directions. At 0 nothing
					// happens, because the else-if needs a value above 0.
					if (currently_selected == -1) {
						currently_selected = 0;
						AudioController.control.guiSoundSource.PlayOneShot (AudioController.control.scrollerItemsScrollSound);
						click_delayer = 0f;
						UpdateDescription();

						achivAnimators [currently_selected].SetBool ("Highlighted", true);

						for (int i = 0; i < achivAnimators.Length; i++) {
							if (i != currently_selected) {
								achivAnimators [i].SetBool ("Normal", true);
							}
						}

						SettingsController.control.usingKeyboardSoDisableMouseHover = true;
					} else if (currently_selected > 0) {
						currently_selected--;
						AudioController.control.guiSoundSource.PlayOneShot (AudioController.control.scrollerItemsScrollSound);
						click_delayer = 0f;
						UpdateDescription();

						achivAnimators [currently_selected].SetBool ("Highlighted", true);

						for (int i = 0; i < achivAnimators.Length; i++) {
							if (i != currently_selected) {
								achivAnimators [i].SetBool ("Normal", true);
							}
						}

						SettingsController.control.usingKeyboardSoDisableMouseHover = true;
					}
				} else if (ControlsManagerPC.control.GetButtonHold (ControlsManagerPC.ButtonTypes.down)) {
					// The check uses the value before any change, so from -1 with numRow 16 it
					// reads -1 + 16 = 15 <= 78 and then selects 0. From 70 it reads 70 + 16 = 86 >
					// 78, so the press is ignored and the selection does not wrap.
					if (currently_selected + numRow <= numOfAchivs-1) {
						if (currently_selected == -1) {
							currently_selected = 0;
						} else {
							// Moves one row down. For example, 20 becomes 36 when numRow is 16.
							currently_selected += numRow;
						}
						
						AudioController.control.guiSoundSource.PlayOneShot (AudioController.control.scrollerItemsScrollSound);
						click_delayer = 0f;
						UpdateDescription();

						achivAnimators [currently_selected].SetBool ("Highlighted", true);

						for (int i = 0; i < achivAnimators.Length; i++) {
							if (i != currently_selected) {
								achivAnimators [i].SetBool ("Normal", true);
							}
						}

						SettingsController.control.usingKeyboardSoDisableMouseHover = true;
					}
				} else if (ControlsManagerPC.control.GetButtonHold (ControlsManagerPC.ButtonTypes.up)) {
					// From -1, up selects 0. Otherwise it moves only when a full row fits above:
					// 20 goes to 4 with numRow 16, and 4 stays where it is.
					if (currently_selected == -1) {
						currently_selected = 0;
						AudioController.control.guiSoundSource.PlayOneShot (AudioController.control.scrollerItemsScrollSound);
						click_delayer = 0f;
						UpdateDescription();

						achivAnimators [currently_selected].SetBool ("Highlighted", true);

						for (int i = 0; i < achivAnimators.Length; i++) {
							if (i != currently_selected) {
								achivAnimators [i].SetBool ("Normal", true);
							}
						}

						SettingsController.control.usingKeyboardSoDisableMouseHover = true;
					} else if (currently_selected - numRow >= 0) {
						currently_selected -= numRow;
						AudioController.control.guiSoundSource.PlayOneShot (AudioController.control.scrollerItemsScrollSound);
						click_delayer = 0f;
						UpdateDescription();

						achivAnimators [currently_selected].SetBool ("Highlighted", true);

						for (int i = 0; i < achivAnimators.Length; i++) {
							if (i != currently_selected) {
								achivAnimators [i].SetBool ("Normal", true);
							}
						}

						SettingsController.control.usingKeyboardSoDisableMouseHover = true;
					}
				}

				// Sits inside the timer check, so cancel only closes the window when it is pressed
				// on a frame where the timer is above 10, and not within 0.4 s of a keyboard move.
				if (ControlsManagerPC.control.GetButtonDown (ControlsManagerPC.ButtonTypes.cancel)) {
					ClickedBackButton ();
				}
			}

		} else {
			// Setting exactly 10 rather than resetting to 0 means releasing and pressing again
			// skips the 0.4 s wait.
			click_delayer = 10f;
		}
	}


	/// <summary>
	/// Fills the icon array that Init assigns to buttons. Each slot i receives achivSprites[i], so
	/// the two arrays end up in the same order, and achivSprites must already be sorted by AchivId
	/// value. To give one achievement a different icon, change the source index on its line.
	/// </summary>
	void RepositionCacheSpritesToAppropriateNames(){
		repositionedSpritesToAppropriateEnumNames [0] = achivSprites [0];
		repositionedSpritesToAppropriateEnumNames [1] = achivSprites [1];
		repositionedSpritesToAppropriateEnumNames [2] = achivSprites [2];
		repositionedSpritesToAppropriateEnumNames [3] = achivSprites [3];
		repositionedSpritesToAppropriateEnumNames [4] = achivSprites [4];
		repositionedSpritesToAppropriateEnumNames [5] = achivSprites [5];
		repositionedSpritesToAppropriateEnumNames [6] = achivSprites [6];


		repositionedSpritesToAppropriateEnumNames [7] = achivSprites [7];
		repositionedSpritesToAppropriateEnumNames [8] = achivSprites [8];
		repositionedSpritesToAppropriateEnumNames [9] = achivSprites [9];
		repositionedSpritesToAppropriateEnumNames [10] = achivSprites [10];

		repositionedSpritesToAppropriateEnumNames [11] = achivSprites [11];
		repositionedSpritesToAppropriateEnumNames [12] = achivSprites [12];
		repositionedSpritesToAppropriateEnumNames [13] = achivSprites [13];
		repositionedSpritesToAppropriateEnumNames [14] = achivSprites [14];
		repositionedSpritesToAppropriateEnumNames [15] = achivSprites [15];
		repositionedSpritesToAppropriateEnumNames [16] = achivSprites [16];

		repositionedSpritesToAppropriateEnumNames [17] = achivSprites [17];
		repositionedSpritesToAppropriateEnumNames [18] = achivSprites [18];
		repositionedSpritesToAppropriateEnumNames [19] = achivSprites [19];
		repositionedSpritesToAppropriateEnumNames [20] = achivSprites [20];

		repositionedSpritesToAppropriateEnumNames [21] = achivSprites [21];
		repositionedSpritesToAppropriateEnumNames [22] = achivSprites [22];
		repositionedSpritesToAppropriateEnumNames [23] = achivSprites [23];
		repositionedSpritesToAppropriateEnumNames [24] = achivSprites [24];
		repositionedSpritesToAppropriateEnumNames [25] = achivSprites [25];
		repositionedSpritesToAppropriateEnumNames [26] = achivSprites [26];

		repositionedSpritesToAppropriateEnumNames [27] = achivSprites [27];
		repositionedSpritesToAppropriateEnumNames [28] = achivSprites [28];
		repositionedSpritesToAppropriateEnumNames [29] = achivSprites [29];
		repositionedSpritesToAppropriateEnumNames [30] = achivSprites [30];
		repositionedSpritesToAppropriateEnumNames [31] = achivSprites [31];
		repositionedSpritesToAppropriateEnumNames [32] = achivSprites [32];

		repositionedSpritesToAppropriateEnumNames [33] = achivSprites [33];
		repositionedSpritesToAppropriateEnumNames [34] = achivSprites [34];
		repositionedSpritesToAppropriateEnumNames [35] = achivSprites [35];
		repositionedSpritesToAppropriateEnumNames [36] = achivSprites [36];
		repositionedSpritesToAppropriateEnumNames [37] = achivSprites [37];
		repositionedSpritesToAppropriateEnumNames [38] = achivSprites [38];

		repositionedSpritesToAppropriateEnumNames [39] = achivSprites [39];
		repositionedSpritesToAppropriateEnumNames [40] = achivSprites [40];
		repositionedSpritesToAppropriateEnumNames [41] = achivSprites [41];
		repositionedSpritesToAppropriateEnumNames [42] = achivSprites [42];
		repositionedSpritesToAppropriateEnumNames [43] = achivSprites [43];
		repositionedSpritesToAppropriateEnumNames [44] = achivSprites [44];

		repositionedSpritesToAppropriateEnumNames [45] = achivSprites [45];
		repositionedSpritesToAppropriateEnumNames [46] = achivSprites [46];
		repositionedSpritesToAppropriateEnumNames [47] = achivSprites [47];
		repositionedSpritesToAppropriateEnumNames [48] = achivSprites [48];

		repositionedSpritesToAppropriateEnumNames [49] = achivSprites [49];
		repositionedSpritesToAppropriateEnumNames [50] = achivSprites [50];
		repositionedSpritesToAppropriateEnumNames [51] = achivSprites [51];
		repositionedSpritesToAppropriateEnumNames [52] = achivSprites [52];
		repositionedSpritesToAppropriateEnumNames [53] = achivSprites [53];
		repositionedSpritesToAppropriateEnumNames [54] = achivSprites [54];
		repositionedSpritesToAppropriateEnumNames [55] = achivSprites [55];

		repositionedSpritesToAppropriateEnumNames [56] = achivSprites [56];
		repositionedSpritesToAppropriateEnumNames [57] = achivSprites [57];
		repositionedSpritesToAppropriateEnumNames [58] = achivSprites [58];
		repositionedSpritesToAppropriateEnumNames [59] = achivSprites [59];

		repositionedSpritesToAppropriateEnumNames [60] = achivSprites [60];
		repositionedSpritesToAppropriateEnumNames [61] = achivSprites [61];
		repositionedSpritesToAppropriateEnumNames [62] = achivSprites [62];
		repositionedSpritesToAppropriateEnumNames [63] = achivSprites [63];
		repositionedSpritesToAppropriateEnumNames [64] = achivSprites [64];
		repositionedSpritesToAppropriateEnumNames [65] = achivSprites [65];
		repositionedSpritesToAppropriateEnumNames [66] = achivSprites [66];

		repositionedSpritesToAppropriateEnumNames [67] = achivSprites [67];
		repositionedSpritesToAppropriateEnumNames [68] = achivSprites [68];
		repositionedSpritesToAppropriateEnumNames [69] = achivSprites [69];
		repositionedSpritesToAppropriateEnumNames [70] = achivSprites [70];
		repositionedSpritesToAppropriateEnumNames [71] = achivSprites [71];
		repositionedSpritesToAppropriateEnumNames [72] = achivSprites [72];

		repositionedSpritesToAppropriateEnumNames [73] = achivSprites [73];
		repositionedSpritesToAppropriateEnumNames [74] = achivSprites [74];
		repositionedSpritesToAppropriateEnumNames [75] = achivSprites [75];
		repositionedSpritesToAppropriateEnumNames [76] = achivSprites [76];
		repositionedSpritesToAppropriateEnumNames [77] = achivSprites [77];
		repositionedSpritesToAppropriateEnumNames [78] = achivSprites [78];



	}

	/// <summary>
	/// Starts the delayed close and plays the click sound right away. It is called from Update on
	/// cancel and may also be wired to the back button.
	/// </summary>
	public void ClickedBackButton(){
		StartCoroutine (DelayCloseSettings ());

		AudioController.control.clickMenuSound ();
	}

	/// <summary>
	/// Waits for the end of four frames, then closes the settings UI and this window and gives
	/// control back to the menus and the game. The steps here reverse what OnEveryOpen did, for
	/// example re-enabling gameOverSideButtonsScriptRef.
	/// </summary>
	IEnumerator DelayCloseSettings(){
		// Each WaitForEndOfFrame resumes after that frame has rendered, so the close happens four
		// frames after the back action.
		yield return new WaitForEndOfFrame ();
		yield return new WaitForEndOfFrame ();
		yield return new WaitForEndOfFrame ();
		yield return new WaitForEndOfFrame ();
		// The settings object is deactivated before its OnEveryOpen is called.
		SettingsController.control.gameObject.SetActive (false);
		SettingsController.control.OnEveryOpen ();

		// Turns off the Blur component on the main camera.
		GameInfoController.control.cameramain.GetComponent<Blur> ().enabled = false;

		// Each menu reference is null-checked, because either one may be missing depending on
		// which screen opened the window.
		if (SettingsController.control.buttonsOnTheLeftMAINMENUScriptRef != null) {
			SettingsController.control.buttonsOnTheLeftMAINMENUScriptRef.allowedToControl = true;
		}

		if (SettingsController.control.gameOverSideButtonsScriptRef != null) {
			SettingsController.control.gameOverSideButtonsScriptRef.enabled = true;
		}


		// Gives gameplay input back; this is set only after the menu references above have been
		// handled.
		GameInfoController.control.isAllowedToControlGamePC = true;

		// Deactivates this window last. After this only the log line runs, since the coroutine has
		// no yields left.
		gameObject.SetActive (false);

		Debug.Log ("go back");
	}
}
