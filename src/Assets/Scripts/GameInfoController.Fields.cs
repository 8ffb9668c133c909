/*
 * Holds the state and tuning numbers of the game controller: player currency and purchases,
 * per-run statistics, tutorial flags, enemy spawn weights and bounce forces, and the stats of shop
 * items. Almost all of these are public fields, which Unity serializes, so a value saved on the
 * scene object in the Inspector replaces the initializer written here. The behaviour in this part
 * is small. DebugTxt shows a message on GUIScriptRef.debug_text through a coroutine that hides it
 * after ten seconds unless a newer message has replaced it. SetResolution maps resolutionSelected
 * to a screen size and, during play outside the main menu, asks the GUI to reposition itself after
 * a short delay.
 */
using System.IO.Compression;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using LitJson;
using ArabicSupport;
using DG.Tweening;
using System.Runtime.CompilerServices;

public partial class GameInfoController : MonoBehaviour
{
    /// <summary>
    /// Store target for Android builds; the default of GooglePlay holds only until the Inspector
    /// saves another value on the component.
    /// </summary>
    public enum AndroidPlatform { GooglePlay, Amazon }
    public AndroidPlatform ANDROIDPLATFORM = AndroidPlatform.GooglePlay;

    /// <summary>
    /// Build mode selector; the enum's member names are case-sensitive as written, so code
    /// comparing against them must use debug, TestRunning and Normal exactly.
    /// </summary>
    public enum BuildMode { debug, TestRunning, Normal }
    public BuildMode BUILDMODE = BuildMode.Normal;
    /// <summary>
    /// Key code stored as a field so a scene can rebind it in the Inspector without code changes;
    /// Escape is only the initial value.
    /// </summary>
    public KeyCode BackKey = KeyCode.Escape;

    /// <summary>
    /// Platform and mode switches read as plain booleans; nothing in this part enforces that
    /// PC_VERSION and arcade_mode are consistent with each other.
    /// </summary>
    public bool PC_VERSION = false;
    public bool arcade_mode = false;
    public bool always_show_various_windows_for_translation_testing = true;

    public bool allowed_to_show_debug;

    /// <summary>
    /// Currency and inventory counts kept as plain ints with no bounds or checks here, so callers
    /// that add or subtract must guard against going below zero or past int.MaxValue themselves.
    /// </summary>
    public int playerGold;
    public int playerShells;
    public int number_of_nukes_owned;
    public int unitSelected;
    public int remember_current_date = -1;

    /// <summary>
    /// Ownership flags held as lists of bools; Unity gives serialized public lists on a scene
    /// object an empty list rather than null, but their length is not tied here to any item count.
    /// </summary>
    public List<bool> boughtCharacter;
    public List<bool> boughtGun;

    /// <summary>
    /// selectedGun starts at -1 while cannonSelected starts at 0, so selectedGun cannot be used
    /// directly as an index into boughtGun until something sets it to a non-negative value.
    /// </summary>
    public int selectedGun = -1;
    public int cannonSelected;
    public List<bool> boughtCannon;

    /// <summary>
    /// References to other scene components and objects, wired in the Inspector; any left
    /// unassigned stay null, which is why DebugTxt and SetResolution test GUIScriptRef before using
    /// it.
    /// </summary>
    public Notifications notifications_script_ref;

    public GameObject unit;
    public UnitScript unitScriptRef;
    public GameObject cannonRef;
    public GameObject settings_button_ref;

    public GroundAndSky GroundAndSkyRef;

    public GameObject GameLevelControllerRef;
    public GameLevelController GameLevelControllerScriptRef;

    public GUIScript GUIScriptRef;

    public Camera GUICamera;
    public Camera cameramain;

    public GameOverWindowScript gameOverScriptRef;

    public CameraFollow cameraFollowRef;
    public GameObject pools;

    public Shop shop_script_ref;

    public bool if_low_memory_unload_enemies_on_gameover;

    /// <summary>
    /// One font per script family, kept side by side so text can switch font by language without
    /// loading assets at runtime.
    /// </summary>
    public Font special_arabic_font;
    public Font latin_font;
    public Font thai_font;
    public Font chinese_font;

    /// <summary>
    /// List of enemy GameObjects; entries are Unity objects, so a destroyed enemy left in the list
    /// compares equal to null.
    /// </summary>
    public List<GameObject> active_enemies;

    public AudioSource musicSoundSource;

    public Material diffuse;
    public Material grey;
    public Material tint;

    public Texture2D cursorTexture;

    public string game_version;

    public bool gameOver;
    public bool isPaused;
    public bool isAllowedToControlGamePC = true;
    public bool tutorial_active_so_pause_any_activity = true;

    /// <summary>
    /// The two defaults are kept in proportion: 0.02 × 0.92 = 0.0184, Unity's default fixed step
    /// scaled by gameTimeScale, so changing one value without the other breaks that ratio.
    /// </summary>
    public float gameTimeScale = 0.92f;
    public float gameFixedDeltaTime = 0.0184f;

    /// <summary>
    /// Multiplier stored with a default of 6; nothing in this part reads it, so its effect depends
    /// on the code that does.
    /// </summary>
    public float delta_time_multiplier = 6.0f;

    public bool music_activated = true;

    public bool prestigeActivated;
    public bool need_to_show_message_before_game_over;
    public int how_many_times_has_asked_to_review_game;
    public int gameover_watch_ad_for_shells_timeout;
    public float cameraDivided;

    public bool allowed_to_spawn_enemies = true;

    /// <summary>
    /// Load-status flags that start false; they are plain fields, so every reader sees whatever
    /// value was last written, with no locking or events.
    /// </summary>
    public bool AuthorisedJson = false;
    public bool loadedSave = false;
    public string ControlsSave;

    public bool shopOrCharShopCurrentlyOpen = false;
    public bool alreadyShowedGameIntro = false;

    public bool isUsingJoystick = false;
    public bool all_sounds_muted;

    /// <summary>
    /// Level index starting at 1, not 0, so code that uses it to index a zero-based list has to
    /// subtract one.
    /// </summary>
    public int levelSelected = 1;

    public bool Auto_Sign_In = true;

    public bool has_1_free_cash_boost = true;

    /// <summary>
    /// Both default to 1f, the neutral value if they are applied as factors, so a scene that never
    /// edits them leaves bounces unscaled in that case.
    /// </summary>
    public float goomba_bonus_bounce = 1f;
    public float bombs_bonus_bounce = 1f;

    public int skipLevelAt;

    /// <summary>
    /// Distance records stored as floats; there is no comparison or update logic here, so keeping
    /// the record the maximum is up to the writer.
    /// </summary>
    public float distanceRecord;
    public float distanceRecord_daily;
    public float distanceOffsetter90000;

    public float space_appear_at;
    public float deep_space_appear_at;

    public List<int> list_of_hit_items;

    /// <summary>
    /// Per-run histories and their averages are separate fields; nothing here recomputes an average
    /// when a list changes, so the two can disagree until the owning code updates both.
    /// </summary>
    public int cashBagsCollected;
    public int timealive;
    public List<int> cash_made_on_every_run;
    public int average_cash_all_runs;

    public List<int> time_took_on_every_run;
    public int average_time_took_all_runs;
    public int total_grinding_time;

    public List<int> shells_made_on_every_run;
    public int average_shells_all_runs;

    public bool Logged_In = false;

    public string[] random_screen_names;

    public bool need_to_initialise = true;

    /// <summary>
    /// Cash booster state: a purchase flag with its chosen duration and percentage, then the
    /// running activation flag and remaining time, all starting at zero or false.
    /// </summary>
    public bool bought_cashbooster_waiting_to_start_counter = false;
    public float bought_cashbooster_which_one_time = 0;
    public float bought_cashbooster_which_one_percentage = 0;

    public bool cash_booster_has_been_activated = false;
    public float cash_booster_remaining_time = 0;

    public int total_cash_booster_profit;
    public bool booster_finished_on_this_level_but_still_need_to_reward;
    public int num_specialoffer_has_been_showed_in_this_game;

    /// <summary>
    /// Lifetime statistics counters starting at zero; they are ints with no overflow handling in
    /// this part.
    /// </summary>
    public int number_of_times_hit_goomba = 0;
    public int number_of_times_hit_small_bird = 0;
    public int number_of_times_hit_bombs = 0;
    public int number_of_times_got_on_fire = 0;
    public int number_of_times_hit_ground_spikes = 0;
    public int number_of_times_hit_spikes = 0;
    public int number_of_times_clicked_fireworks_button = 0;
    public int number_of_times_launched_from_cannon = 0;
    public int number_of_bullets_shot = 0;
    public int number_of_nukes_used = 0;
    public int total_number_of_cash_spent = 0;
    public int number_of_times_watched_ads = 0;
    public bool reached_deep_space;
    public bool reached_space_achiv;
    public int number_of_extra_unlocked_chars = 0;
    public bool Got_Distance_5km_Achiv;

    public int how_many_times_has_used_nukes_in_current_launch = 0;

    /// <summary>
    /// One-time tutorial and explanation flags, all starting false, so a fresh component shows
    /// every explanation unless saved data sets them.
    /// </summary>
    public bool shop_explained_goodies_player_clicked_ok = false;
    public bool char_shop_explained_player_clicked_ok = false;
    public bool bow_arrow_explained_player_clicked_ok = false;
    public bool youve_collected_100_shells_explained = false;
    public bool first_shoot_explained = false;
    public bool has_said_to_get_your_free_cash_booster = false;

    public GameObject tap_for_shoot_tutorial;
    public Vector2 remember_velocity_before_first_shoot_tutorial;

    /// <summary>
    /// Counter starting at 0 with no cap enforced here.
    /// </summary>
    public int how_many_times_has_gives_a_25_shells_present = 0;

    public bool showed_thanks_for_activating_prestige_msg = false;

    public bool has_clicked_do_prestige = false;

    public bool has_showed_deep_space_glide_tutorial = false;

    public bool select_random_unit_enabled = true;

    public Sprite[] random_spiked_characters;

    /// <summary>
    /// Pool of numbers kept as a list of ints; duplicates are not prevented in this part.
    /// </summary>
    public List<int> available_unbought_numbers;

    /// <summary>
    /// Scroller positions for each shop page are stored separately, so switching pages can restore
    /// each page's own offset; the character page starts at -200 and the others at 0.
    /// </summary>
    public float characterScrollerXpos = -200f;

    /// <summary>
    /// numOfBullets defaults to 10; bulletsInaGun is a serialized public array, which Unity gives
    /// as an empty array on a scene object, so indexing it before it is filled throws
    /// IndexOutOfRangeException.
    /// </summary>
    public int numOfBullets = 10;
    public int[] bulletsInaGun;

    public List<GameObject> bulletSpritesListRef;

    public float gunForce = 50f;
    public float gunForceX;
    public float gunScrollerXpos = 0;

    /// <summary>
    /// Written as -0.0f; a negative zero compares equal to 0f, so equality tests treat it as zero.
    /// </summary>
    public float gun_amplification_value = -0.0f;
    public float cannonScrollerXpos = 0;

    public List<bool> boughtGoodies;
    public float goodiesScrollerXpos = 0;
    /// <summary>
    /// Goodie slot selections start at -1, outside any zero-based index, while the number_of_times
    /// counter below starts at 1 rather than 0.
    /// </summary>
    public int goodie1BTNSelected = -1;
    public int goodie2BTNSelected = -1;
    public int goodie3BTNSelected = -1;
    public int goodie4BTNSelected = -1;
    public int number_of_times_showed_star_on_gameover_screen_tnx_to_nuke = 1;

    /// <summary>
    /// Item counts start at 0, so any loop bounded by them runs no iterations until they are set.
    /// </summary>
    public int numberOfCharactersInShop = 0;
    public int numberOfCannonItemsInShop = 0;
    public int numberOfGunsItemsInShop = 0;
    public int numberOfGoodiesItemsInShop = 0;

    public FadeScript fade;

    public bool fadedIn;
    public bool initialFadePresentationDone;

    public bool doingrestartfade = false;

    public string remember_hint_txt;

    public bool clicked_hide_gui;

    public int how_many_times_has_asked_to_load_a_better_save;

    /// <summary>
    /// Index into the switch in SetResolution; the default -1 matches no case, so a call leaves the
    /// screen size unchanged but can still trigger the GUI reposition.
    /// </summary>
    public int resolutionSelected = -1;

    /// <summary>
    /// fullscreen is passed as the third argument to every Screen.SetResolution call below, so it
    /// must be set before calling SetResolution for the change to apply.
    /// </summary>
    public bool bloomIsActive = true;
    public bool fullscreen = true;

    /// <summary>
    /// Private and not marked for serialization, so Unity neither saves nor shows it in the
    /// Inspector; it holds LitJson data only for the component's lifetime.
    /// </summary>
    private JsonData jsonDataConvert;

    /// <summary>
    /// Testing toggles, all off by default, plus a counter that starts at zero.
    /// </summary>
    public bool automatic_shooting_gun_for_testing = false;
    public bool automatic_cannon_shooting_at_100_percent = false;
    public bool disable_all_enemies_spawn_for_testing = false;
    public bool automatic_jetpack_testing = false;
    public bool automatic_cash_collecting = false;
    public int automatic_cash_collecting_type = 0;
    public int total_cash_made_in_5_mins_testing = 0;
    public bool zoom_out_for_testing = false;

    /// <summary>
    /// Starts at -1, distinct from any non-negative index.
    /// </summary>
    public int force_phone_or_tablet_resolution = -1;
    public bool was_called_of_clear_info_so_need_to_precheck_cloud_once = true;
    
    /// <summary>
    /// Spawn range and emptiness tuning for ground and air; no min-not-above-max rule is enforced
    /// in this part, so each pair must be kept ordered by whoever sets it.
    /// </summary>
    public int spawnMin;
    public int spawnMax;
    public int spawnMinAir;
    public int spawnMaxAir;
    public int remember_spawnMaxAir;
    public int emptyness_possibility;
    public int air_emptyness_possibility;
    public int air_emptyness_multiplier;
    public int air_emptyness_limiter;
    /// <summary>
    /// Per-enemy spawn weights keyed by number; the numbering has gaps (no 3 or 5 here, and the
    /// prefab list below has no enemy_7), so entries must be matched by number rather than by
    /// position.
    /// </summary>
    public int e_1_possibility;
    public int e_2_possibility;
    public int e_4_possibility;
    public int e_6_possibility;
    public int e_7_possibility;
    public int e_8_possibility;
    public int e_9_possibility;
    public int e_10_possibility;
    public int e_11_possibility;
    public int e_12_possibility;
    public int e_13_possibility;
    public int e_14_possibility;
    public int e_15_possibility;
    public int e_16_possibility;
    public int e_17_possibility;
    public int e_18_possibility;
    public int e_19_possibility;
    public int e_20_possibility;
    public int e_21_possibility;
    public int e_22_possibility;
    public int e_23_possibility;
    public int e_24_possibility;
    public int e_25_possibility;
    public int e_26_possibility;
    public int e_27_possibility;
    public int e_28_possibility;
    public int e_29_possibility;
    public int e_30_possibility;
    public int e_31_possibility;
    public int e_32_possibility;
    public int e_33_possibility;
    public int e_34_possibility;
    public int e_35_possibility;
    public int e_36_possibility;
    public int e_37_possibility;
    public int e_38_possibility;
    public int e_39_possibility;
    public int e_40_possibility;
    public int e_41_possibility;
    /// <summary>
    /// Start offsets for the same enemy numbers as the weights above, all defaulting to 0.
    /// </summary>
    public int e_1_start_offset = 0;
    public int e_2_start_offset = 0;
    public int e_4_start_offset = 0;
    public int e_6_start_offset = 0;
    public int e_7_start_offset = 0;
    public int e_8_start_offset = 0;
    public int e_9_start_offset = 0;
    public int e_10_start_offset = 0;
    public int e_11_start_offset = 0;
    public int e_12_start_offset = 0;
    public int e_13_start_offset = 0;
    public int e_14_start_offset = 0;
    public int e_15_start_offset = 0;
    public int e_16_start_offset = 0;
    public int e_17_start_offset = 0;
    public int e_18_start_offset = 0;
    public int e_19_start_offset = 0;
    public int e_20_start_offset = 0;
    public int e_21_start_offset = 0;
    public int e_22_start_offset = 0;
    public int e_23_start_offset = 0;
    public int e_24_start_offset = 0;
    public int e_25_start_offset = 0;
    public int e_26_start_offset = 0;
    public int e_27_start_offset = 0;
    public int e_28_start_offset = 0;
    public int e_29_start_offset = 0;
    public int e_30_start_offset = 0;
    public int e_31_start_offset = 0;
    public int e_32_start_offset = 0;
    public int e_33_start_offset = 0;
    public int e_34_start_offset = 0;
    public int e_35_start_offset = 0;
    public int e_36_start_offset = 0;
    public int e_37_start_offset = 0;
    public int e_38_start_offset = 0;
    public int e_39_start_offset = 0;
    public int e_40_start_offset = 0;
    public int e_41_start_offset = 0;
    /// <summary>
    /// Per-enemy bounce forces split into an upward and a forward part; only some enemy numbers
    /// have pairs, and enemy 15 and enemy 25 carry several variants instead of one pair.
    /// </summary>
    public float e_1bounc_up;
    public float e_1bounc_fw;
    public float e_2bounc_up;
    public float e_2bounc_fw;
    public float e_10bounc_up;
    public float e_10bounc_fw;
    public float e_12bounc_up;
    public float e_12bounc_fw;
    public float e_13bounc_up;
    public float e_13bounc_fw;
    public float e_14bounc_up;
    public float e_14bounc_fw;
    public float e_15bounc_up_normal;
    public float e_15bounc_fw_normal;
    public float e_15bounc_up_special;
    public float e_15bounc_fw_special;
    /// <summary>
    /// Slow-motion switches for enemies 15 and 19, false by default.
    /// </summary>
    public bool e_15IsSlowMo = false;
    public float e16speedX;
    public float e_16bounc_up;
    public float e_16bounc_fw;
    public float e_17bounc_up;
    public float e_17bounc_fw;
    public float e_18bounc_up;
    public float e_18bounc_fw;
    public float e_19bounc_up;
    public float e_19bounc_fw;
    public bool e_19IsSlowMo = false;
    public float e_21bounc_up;
    public float e_21bounc_fw;
    public float e_22bounc_up;
    public float e_22bounc_fw;
    public float e_23bounc_up;
    public float e_23bounc_fw;
    public float e_24shoot_strength;
    public float e_25bounc_up_rock;
    public float e_25bounc_fw_rock;
    public float e_25bounc_up_iron;
    public float e_25bounc_fw_iron;
    public float e_25bounc_up_gold;
    public float e_25bounc_fw_gold;
    public float e_25bounc_up_diamond;
    public float e_25bounc_fw_diamond;
    public float e_26kick_strength_downward;
    public float e_26kick_strength_forward;
    public float e_26punch_strength_downward;
    public float e_26punch_strength_forward;
    public float e_32bounc_up;
    public float e_32bounc_fw;
    public float e_33bounc_up;
    public float e_33bounc_fw;
    public float e_37_iceman_bounc_up;
    public float e_37_iceman_bounc_fw;
    /// <summary>
    /// These two are ints while the neighbouring force values are floats, so fractional values
    /// cannot be stored in them.
    /// </summary>
    public int e_37__ice_man_how_much_speed_remain;
    public int e_38_how_much_speed_remain;
    public float e_39_shoot_power;
    public float e_40bounc_up;
    public float e_40bounc_fw;
    public float e_41bounc_up;
    public float e_41bounc_fw;

    /// <summary>
    /// Shop records for launchers, each a face key, English name and description, price, shoot
    /// power and rotate speed; the numbered sets are not consecutive, and the slingshot and bow
    /// records use their own field layouts.
    /// </summary>
    public string cannon_4_shopper_face;
    public string cannon_4_name_EN;
    public string cannon_4_description_EN;
    public float cannon_4_price;
    public float cannon_4_shoot_power;
    public float cannon_4_rotate_speed;

    public string slingshot_shopper_face;
    public string slingshot_name_EN;
    public string slingshot_description_EN;
    public float slingshot_price;
    public float giant_slingshot_power;
    public string cannon_6_shopper_face;
    public string cannon_6_name_EN;
    public string cannon_6_description_EN;
    public float cannon_6_price;
    public float cannon_6_shoot_power;
    public float cannon_6_rotate_speed;

    public string bow_shopper_face;
    public string bow_name_EN;
    public string bow_description_EN;
    public float bow_price;
    public float bow_power;
    /// <summary>
    /// Declared as float although named as a count, so it can hold fractions.
    /// </summary>
    public float arrow_booster_number_of_explosions;
    public float arrow_booster_forward_power;
    public float arrow_booster_upward_power;
    public string cannon_1_shopper_face;
    public string cannon_1_name_EN;
    public string cannon_1_description_EN;
    public float cannon_1_price;
    public float cannon_1_shoot_power;
    public float cannon_1_rotate_speed;

    public string cannon_2_shopper_face;
    public string cannon_2_name_EN;
    public string cannon_2_description_EN;
    public float cannon_2_price;
    public float cannon_2_shoot_power;
    public float cannon_2_rotate_speed;

    public string cannon_7_shopper_face;
    public string cannon_7_name_EN;
    public string cannon_7_description_EN;
    public float cannon_7_price;
    public float cannon_7_shoot_power;
    public float cannon_7_rotate_speed;

    public string cannon_8_shopper_face;
    public string cannon_8_name_EN;
    public string cannon_8_description_EN;
    public float cannon_8_price;
    public float cannon_8_shoot_power;
    public float cannon_8_rotate_speed;

    public string cannon_9_shopper_face;
    public string cannon_9_name_EN;
    public string cannon_9_description_EN;
    public float cannon_9_price;
    public float cannon_9_shoot_power;
    public float cannon_9_rotate_speed;

    public string cannon_10_shopper_face;
    public string cannon_10_name_EN;
    public string cannon_10_description_EN;
    public float cannon_10_price;
    public float cannon_10_shoot_power;
    public float cannon_10_rotate_speed;

    public string cannon_11_shopper_face;
    public string cannon_11_name_EN;
    public string cannon_11_description_EN;
    public float cannon_11_price;
    public float cannon_11_shoot_power;
    public float cannon_11_rotate_speed;

    public string cannon_12_shopper_face;
    public string cannon_12_name_EN;
    public string cannon_12_description_EN;
    public float cannon_12_price;
    public float cannon_12_shoot_power;
    public float cannon_12_rotate_speed;

    /// <summary>
    /// Movement and gravity tuning for the launched unit.
    /// </summary>
    public float control_strength;
    public float unit_gravity;
    public float upward_force;
    public float downward_force;

    /// <summary>
    /// Gun records: face key, English name and description, price, bullet count, forces and
    /// amplification; guns 3, 8, 9, 10 and 11 have no reload speed field, gun 8 adds a bullet power
    /// multiplier, and gun 12 adds small-rocket forces.
    /// </summary>
    public string gun_0_shopper_face;
    public string gun_0nameEN;
    public string gun_0descrEN;
    public float gun_0price;
    public int gun_0bul_num;
    public float gun_0_up_force;
    public float gun_0_fw_force;
    public float gun_0_reload_speed;
    public float gun_0_amp;

    public string gun_1_shopper_face;
    public string gun_1nameEN;
    public string gun_1descrEN;
    public float gun_1price;
    public int gun_1bul_num;
    public float gun_1_up_force;
    public float gun_1_fw_force;
    public float gun_1_reload_speed;
    public float gun_1_amp;

    public string gun_2_shopper_face;
    public string gun_2nameEN;
    public string gun_2descrEN;
    public float gun_2price;
    public int gun_2bul_num;
    public float gun_2_up_force;
    public float gun_2_fw_force;
    public float gun_2_reload_speed;
    public float gun_2_amp;

    public string gun_3_shopper_face;
    public string gun_3nameEN;
    public string gun_3descrEN;
    public float gun_3price;
    public int gun_3bul_num;
    public float gun_3_up_force;
    public float gun_3_fw_force;
    public float gun_3_amp;

    public string gun_4_shopper_face;
    public string gun_4nameEN;
    public string gun_4descrEN;
    public float gun_4price;
    public int gun_4bul_num;
    public float gun_4_up_force;
    public float gun_4_fw_force;
    public float gun_4_reload_speed;
    public float gun_4_amp;

    public string gun_5_shopper_face;
    public string gun_5nameEN;
    public string gun_5descrEN;
    public float gun_5price;
    public int gun_5bul_num;
    public float gun_5_up_force;
    public float gun_5_fw_force;
    public float gun_5_reload_speed;
    public float gun_5_amp;

    public string gun_6_shopper_face;
    public string gun_6nameEN;
    public string gun_6descrEN;
    public float gun_6price;
    public int gun_6bul_num;
    public float gun_6_up_force;
    public float gun_6_fw_force;
    public float gun_6_reload_speed;
    public float gun_6_amp;

    public string gun_7_shopper_face;
    public string gun_7nameEN;
    public string gun_7descrEN;
    public float gun_7price;
    public int gun_7bul_num;
    public float gun_7_up_force;
    public float gun_7_fw_force;
    public float gun_7_reload_speed;
    public float gun_7_amp;

    public string gun_8_shopper_face;
    public string gun_8nameEN;
    public string gun_8descrEN;
    public float gun_8price;
    public int gun_8bul_num;
    public int gun_8bul_power_multiplier;
    public float gun_8_up_force;
    public float gun_8_fw_force;
    public float gun_8_amp;

    public string gun_9_shopper_face;
    public string gun_9nameEN;
    public string gun_9descrEN;
    public float gun_9price;
    public int gun_9bul_num;
    public float gun_9_up_force;
    public float gun_9_fw_force;
    public float gun_9_amp;

    public string gun_10_shopper_face;
    public string gun_10nameEN;
    public string gun_10descrEN;
    public float gun_10price;
    public int gun_10bul_num;
    public float gun_10_up_force;
    public float gun_10_fw_force;
    public float gun_10_amp;

    public string gun_11_shopper_face;
    public string gun_11nameEN;
    public string gun_11descrEN;
    public float gun_11price;
    public int gun_11bul_num;
    public float gun_11_up_force;
    public float gun_11_fw_force;
    public float gun_11_amp;

    public string gun_12_shopper_face;
    public string gun_12nameEN;
    public string gun_12descrEN;
    public float gun_12price;
    public int gun_12bul_num;
    public float gun_12_up_force;
    public float gun_12_fw_force;
    public float gun_small_rocket_12_up_force;
    public float gun_small_rocket_12_fw_force;
    public float gun_12_reload_speed;
    public float gun_12_amp;

    public string gun_13_shopper_face;
    public string gun_13nameEN;
    public string gun_13descrEN;
    public float gun_13price;
    public int gun_13bul_num;
    public float gun_13_up_force;
    public float gun_13_fw_force;
    public float gun_13_reload_speed;
    public float gun_13_amp;

    public string gun_14_shopper_face;
    public string gun_14nameEN;
    public string gun_14descrEN;
    public float gun_14price;
    public int gun_14bul_num;
    public float gun_14_up_force;
    public float gun_14_fw_force;
    public float gun_14_reload_speed;
    public float gun_14_amp;

    public string gun_15_shopper_face;
    public string gun_15nameEN;
    public string gun_15descrEN;
    public float gun_15price;
    public int gun_15bul_num;
    public float gun_15_up_force;
    public float gun_15_fw_force;
    public float gun_15_reload_speed;
    public float gun_15_amp;

    public string gun_16_shopper_face;
    public string gun_16nameEN;
    public string gun_16descrEN;
    public float gun_16price;
    public int gun_16bul_num;
    public float gun_16_up_force;
    public float gun_16_fw_force;
    public float gun_16_reload_speed;
    public float gun_16_amp;

    /// <summary>
    /// Speed limits of the jetpack currently in use, kept apart from the per-model limits below.
    /// </summary>
    public float current_jetpack_x_max_speed;
    public float current_jetpack_y_max_speed;

    /// <summary>
    /// Jetpack models, each with price as an int (unlike the float prices of cannons and guns),
    /// power, speed limits, active time and reuse count.
    /// </summary>
    public string jetpack_1_nameEN;
    public string jetpack_1_descrEN;
    public string jetpack_1_shopper_face;
    public int jetpack_1_price;
    public float jetpack_1_power;
    public float jetpack_1_x_max_speed;
    public float jetpack_1_y_max_speed;
    public float jetpack_1_time_active;
    public int jetpack_1_number_of_reuses;

    public string jetpack_2_nameEN;
    public string jetpack_2_descrEN;
    public string jetpack_2_shopper_face;
    public int jetpack_2_price;
    public float jetpack_2_power;
    public float jetpack_2_x_max_speed;
    public float jetpack_2_y_max_speed;
    public float jetpack_2_time_active;
    public int jetpack_2_number_of_reuses;

    public string jetpack_3_nameEN;
    public string jetpack_3_descrEN;
    public string jetpack_3_shopper_face;
    public int jetpack_3_price;
    public float jetpack_3_power;
    public float jetpack_3_x_max_speed;
    public float jetpack_3_y_max_speed;
    public float jetpack_3_time_active;
    public int jetpack_3_number_of_reuses;

    public string jetpack_4_nameEN;
    public string jetpack_4_descrEN;
    public string jetpack_4_shopper_face;
    public int jetpack_4_price;
    public float jetpack_4_power;
    public float jetpack_4_x_max_speed;
    public float jetpack_4_y_max_speed;
    public float jetpack_4_time_active;
    public int jetpack_4_number_of_reuses;

    public string jetpack_5_nameEN;
    public string jetpack_5_descrEN;
    public string jetpack_5_shopper_face;
    public int jetpack_5_price;
    public float jetpack_5_power;
    public float jetpack_5_x_max_speed;
    public float jetpack_5_y_max_speed;
    public float jetpack_5_time_active;
    public int jetpack_5_number_of_reuses;

    public string jetpack_6_nameEN;
    public string jetpack_6_descrEN;
    public string jetpack_6_shopper_face;
    public int jetpack_6_price;
    public float jetpack_6_power;
    public float jetpack_6_x_max_speed;
    public float jetpack_6_y_max_speed;
    public float jetpack_6_time_active;
    public int jetpack_6_number_of_reuses;

    /// <summary>
    /// Chest bomb models with price, upward and forward power, and reuse count.
    /// </summary>
    public string chestbomb_1_nameEN;
    public string chestbomb_1_descrEN;
    public string chestbomb_1_shopper_face;
    public int chestbomb_1_price;
    public float chestbomb_1_up_power;
    public float chestbomb_1_fw_power;
    public int chestbomb_1_number_of_reuses;

    public string chestbomb_2_nameEN;
    public string chestbomb_2_descrEN;
    public string chestbomb_2_shopper_face;
    public int chestbomb_2_price;
    public float chestbomb_2_up_power;
    public float chestbomb_2_fw_power;
    public int chestbomb_2_number_of_reuses;

    public string chestbomb_3_nameEN;
    public string chestbomb_3_descrEN;
    public string chestbomb_3_shopper_face;
    public int chestbomb_3_price;
    public float chestbomb_3_up_power;
    public float chestbomb_3_fw_power;
    public int chestbomb_3_number_of_reuses;

    public string chestbomb_4_nameEN;
    public string chestbomb_4_descrEN;
    public string chestbomb_4_shopper_face;
    public int chestbomb_4_price;
    public float chestbomb_4_up_power;
    public float chestbomb_4_fw_power;
    public int chestbomb_4_number_of_reuses;

    /// <summary>
    /// Nuke shop entry with its price and launch powers.
    /// </summary>
    public string nuke_nameEN;
    public string nuke_descrEN;
    public string nuke_shopper_face;
    public int nuke_price;
    public float nuke_up_power;
    public float nuke_fw_power;

    /// <summary>
    /// Boosters do not share one field layout: booster 1 has a lightness time, booster 3 a shield
    /// time with no reuse count, and booster 4 a multiplier and active time.
    /// </summary>
    public string booster_1nameEN;
    public string booster_1descrEN;
    public string booster_1shopper_face;
    public int booster_1price;
    public float booster_1_lightness_active_time;
    public int booster_1_reuses;

    public string booster_2nameEN;
    public string booster_2descrEN;
    public string booster_2shopper_face;
    public int booster_2price;
    public int booster_2_reuses;

    public string booster_3nameEN;
    public string booster_3descrEN;
    public string booster_3shopper_face;
    public int booster_3price;
    public float booster_3_shield_active_time;

    public string booster_4nameEN;
    public string booster_4descrEN;
    public string booster_4shopper_face;
    public int booster_4price;
    public int booster_4_reuses;
    public float booster_4_buller_power_multiplier;
    public float booster_4_active_time;
    /// <summary>
    /// Plain flag with no timer of its own in this part; turning it off depends on code that reads
    /// booster_4_active_time.
    /// </summary>
    public bool critical_bullets_currently_active;

    public string booster_5nameEN;
    public string booster_5descrEN;
    public string booster_5shopper_face;
    public int booster_5price;
    public int booster_5_reuses;

    /// <summary>
    /// Pickup spawn tuning, with offset and weight pairs for each pickup kind and a min/max item
    /// count, following the same pattern as the enemy fields.
    /// </summary>
    public float how_often_pickups_appear;
    public int cash_small_start_offset;
    public int cash_small_possibility;
    public int cash_big_start_offset;
    public int cash_big_possibility;
    public int bullets_start_offset;
    public int bullets_possibility;
    public int shells_start_offset;
    public int shells_possibility;
    public int items_spawn_min;
    public int items_spawn_max;
    /// <summary>
    /// Single multiplier for shop prices, stored without a default, so it is 0f unless set.
    /// </summary>
    public float prices_multiplier;

    /// <summary>
    /// Five greeting texts with matching face keys; text N pairs with face N, so the two sets must
    /// be edited together.
    /// </summary>
    public string shop_guy_on_enter_txt_1;
    public string shop_guy_on_enter_txt_2;
    public string shop_guy_on_enter_txt_3;
    public string shop_guy_on_enter_txt_4;
    public string shop_guy_on_enter_txt_5;
    public string shop_guy_on_enter_face_1;
    public string shop_guy_on_enter_face_2;
    public string shop_guy_on_enter_face_3;
    public string shop_guy_on_enter_face_4;
    public string shop_guy_on_enter_face_5;

    /// <summary>
    /// Parallax factors for five mountain layers.
    /// </summary>
    public float mountain_parallax_lvl_1;
    public float mountain_parallax_lvl_2;
    public float mountain_parallax_lvl_3;
    public float mountain_parallax_lvl_4;
    public float mountain_parallax_lvl_5;

    /// <summary>
    /// Enemy prefab references following the enemy numbering above, with gaps at 3, 5 and 7.
    /// </summary>
    public GameObject enemy_1;
    public GameObject enemy_2;
    public GameObject enemy_4;
    public GameObject enemy_6;
    public GameObject enemy_8;
    public GameObject enemy_9;
    public GameObject enemy_10;
    public GameObject enemy_11;
    public GameObject enemy_12;
    public GameObject enemy_13;
    public GameObject enemy_14;
    public GameObject enemy_15;
    public GameObject enemy_16;
    public GameObject enemy_17;
    public GameObject enemy_18;
    public GameObject enemy_19;
    public GameObject enemy_20;
    public GameObject enemy_21;
    public GameObject enemy_22;
    public GameObject enemy_23;
    public GameObject enemy_24;
    public GameObject enemy_25;
    public GameObject enemy_26;
    public GameObject enemy_27;
    public GameObject enemy_28;
    public GameObject enemy_29;
    public GameObject enemy_30;
    public GameObject enemy_31;
    public GameObject enemy_32;
    public GameObject enemy_33;
    public GameObject enemy_34;
    public GameObject enemy_35;
    public GameObject enemy_36;
    public GameObject enemy_37;
    public GameObject enemy_38;
    public GameObject enemy_39;
    public GameObject enemy_40;
    public GameObject enemy_41;

    /// <summary>
    /// Static, so one table and one current language are shared by all instances and are not
    /// serialized by Unity; the table is null until assigned, and lookups are keyed first by
    /// Language, then by Word.
    /// </summary>
    public static Dictionary<Language, Dictionary<Word, string>> structureOfLanguages;
    public static Language language;
    public bool hasPickedDifferentLanguage;

    /// <summary>
    /// Static slot that starts null; being static, it survives scene loads.
    /// </summary>
    public static GameInfoController control = null;

    /// <summary>
    /// Shows a debug message; without GUIScriptRef it does nothing. StartCoroutine runs on this
    /// component, so the message timer stops if its GameObject is disabled or destroyed.
    /// </summary>
    public void DebugTxt(string txt)
    {
        if (GUIScriptRef != null)
        {
            StartCoroutine(DebugTxtCoroutine(txt));
        }
    }

    /// <summary>
    /// Sets and shows the text, then hides it ten seconds later only if the text is unchanged.
    /// Example: message A at t=0, B at t=4; at t=10 A's coroutine sees B and leaves it, and B's
    /// coroutine hides it at t=14. The same text sent twice gets hidden by the first coroutine, ten
    /// seconds after the first call.
    /// </summary>
    IEnumerator DebugTxtCoroutine(string txt)
    {
        GUIScriptRef.debug_text.text = txt;
        GUIScriptRef.debug_text.gameObject.SetActive(true);
        // WaitForSeconds counts scaled time, so a Time.timeScale of 0 holds the message on screen
        // until time runs again.
        yield return new WaitForSeconds(10);
        if (GUIScriptRef.debug_text.text == txt)
        {
            GUIScriptRef.debug_text.gameObject.SetActive(false);
        }
    }

    void OnMouseEnter()
    {
        if (PC_VERSION)
        {
        }
    }

    void OnMouseExit()
    {
        if (PC_VERSION)
        {
        }
    }

    /// <summary>
    /// Applies the preset screen size for resolutionSelected using the current fullscreen flag.
    /// Example: resolutionSelected = 9 gives 1920×1080; 5 gives 1600×900. Values outside 0–9,
    /// including the default -1, change nothing.
    /// </summary>
    public void SetResolution()
    {
        switch (resolutionSelected)
        {
            case 0: Screen.SetResolution(1024, 768, fullscreen); break;
            case 1: Screen.SetResolution(1344, 1008, fullscreen); break;
            case 2: Screen.SetResolution(1280, 720, fullscreen); break;
            case 3: Screen.SetResolution(1440, 900, fullscreen); break;
            case 4: Screen.SetResolution(1280, 960, fullscreen); break;
            case 5: Screen.SetResolution(1600, 900, fullscreen); break;
            case 6: Screen.SetResolution(1280, 1024, fullscreen); break;
            case 7: Screen.SetResolution(1600, 1200, fullscreen); break;
            case 8: Screen.SetResolution(1300, 756, fullscreen); break;
            case 9: Screen.SetResolution(1920, 1080, fullscreen); break;
        }
        // The GUI reposition runs only during play outside the main menu and only when both
        // SettingsController.control and GUIScriptRef exist; it also runs when no case matched
        // above.
        if (SettingsController.control != null && !SettingsController.control.isInMainMenu && GUIScriptRef != null)
        {
            StartCoroutine(DelayInGameGUIResolutionReposition());
        }
    }

    /// <summary>
    /// Waits briefly and then tells the GUI to rearrange for the new size. Unity applies
    /// Screen.SetResolution after the current frame rather than at once, so repositioning
    /// immediately could use the old screen size.
    /// </summary>
    IEnumerator DelayInGameGUIResolutionReposition()
    {
        // Two tenths of a second in scaled time, so a zero Time.timeScale delays the GUI update
        // until time runs again.
        yield return new WaitForSeconds(0.2f);
        GUIScriptRef.ChangedResolutionSoUpdateGUI();
    }
}
