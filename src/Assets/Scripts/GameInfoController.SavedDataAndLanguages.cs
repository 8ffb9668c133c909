/*
 * Defines the saved player record and the two enums used by GameInfoController, plus an integrity
 * check on a tuning file's text. PlayerData is a serializable group of public fields covering
 * stats, purchases, selections, settings, one-time message flags and cash-booster timing. Fields
 * with initializers start at those values when an instance is constructed; the rest take their
 * type defaults. JsonSecurity hashes the text it is given with SHA-256 and sets the shared
 * AuthorisedJson flag from a comparison against shippedJsonDigest. Language and Word are plain
 * enums numbered by declaration order.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine.SceneManagement;


/// <summary>
/// Marked serializable so Unity's serializers can write and read its public fields. Unity's field
/// serialization matches data by field name, so renaming a field here would leave a value saved
/// under the old name unread.
/// </summary>
[System.Serializable]
class PlayerData
{
    public int total_grinding_time;
    /// <summary>
    /// Distances are floats while most counters are ints, so comparisons against a new run's
    /// distance stay in floating point.
    /// </summary>
    public float distanceRecord;
    public float distanceRecord_daily;
    public int playerGold;
    public int playerShells;
    public int number_of_times_hit_goomba;
    public int number_of_times_hit_bombs;
    public int number_of_times_hit_small_bird;
    public int number_of_times_got_on_fire;
    public int number_of_times_hit_ground_spikes;
    public int number_of_times_hit_spikes;
    public int number_of_times_launched_from_cannon;
    public int number_of_bullets_shot;
    public int number_of_nukes_used;
    public int total_number_of_cash_spent;
    public int number_of_times_watched_ads;
    public bool reached_deep_space;
    public bool reached_space_achiv;
    public int number_of_extra_unlocked_chars;

    public int unitSelected;
    /// <summary>
    /// The lists have no initializer, so a PlayerData created with new holds null in
    /// boughtCharacter, available_unbought_numbers, boughtGun, boughtCannon and boughtGoodies until
    /// something assigns them. Code that indexes or adds to them must fill them first.
    /// </summary>
    public List<bool> boughtCharacter;

    // random select
    public bool select_random_unit_enabled;
    /// <summary>
    /// A list of ints rather than bools, unlike the bought lists around it, so it holds values
    /// rather than one flag per position.
    /// </summary>
    public List<int> available_unbought_numbers;

    public List<bool> boughtGun;
    public int selectedGun;
    /// <summary>
    /// The scroller positions are floats stored alongside the matching selection, one pair per shop
    /// tab; characterScrollerXpos is the only one with a non-zero initializer.
    /// </summary>
    public float gunScrollerXpos;

    public List<bool> boughtCannon;
    public int cannonSelected;
    public float cannonScrollerXpos;
    public int number_of_nukes_owned;
    public int number_of_times_showed_star_on_gameover_screen_tnx_to_nuke;

    public List<bool> boughtGoodies;
    public int goodiesSelected;
    public float goodiesScrollerXpos;
    /// <summary>
    /// This and the other initialized fields below give a freshly constructed record true, 1f,
    /// -200f or -1 instead of the false or 0 it would otherwise get. A record built any other way
    /// only has these values if they are written into it.
    /// </summary>
    public bool Auto_Sign_In = true;
    public float goomba_bonus_bounce = 1f;
    public float bombs_bonus_bounce = 1f;
    public float characterScrollerXpos = -200f;
    /// <summary>
    /// The four goodie button slots start at -1 rather than the int default of 0, so an untouched
    /// slot can be told apart from one set to 0.
    /// </summary>
    public int goodie1BTNSelected = -1;
    public int goodie2BTNSelected = -1;
    public int goodie3BTNSelected = -1;
    public int goodie4BTNSelected = -1;
    public bool music_activated = true;
    public bool all_sounds_muted;
    public bool hasPickedDifferentLanguage;
    /// <summary>
    /// No initializer, so a new record holds the enum's first member, English, whose value is 0.
    /// </summary>
    public GameInfoController.Language language;
    public bool has_1_free_cash_boost = true;
    /// <summary>
    /// Starts at -1 rather than 0, so a record that has never stored a date differs from any stored
    /// value of 0.
    /// </summary>
    public int remember_current_date = -1;
    /// <summary>
    /// Starts true, unlike the other one-time flags below, which all start false.
    /// </summary>
    public bool was_called_of_clear_info_so_need_to_precheck_cloud_once = true;

    public bool prestigeActivated;

    // messages

    public bool shop_explained_goodies_player_clicked_ok;
    public bool char_shop_explained_player_clicked_ok;
    public bool bow_arrow_explained_player_clicked_ok;
    public bool youve_collected_100_shells_explained;
    public bool first_shoot_explained;
    public bool has_said_to_get_your_free_cash_booster;
    public bool showed_thanks_for_activating_prestige_msg;

    public bool has_showed_deep_space_glide_tutorial;

    /// <summary>
    /// Counters rather than flags, so repeated prompts or gifts can be limited by count instead of
    /// shown at most once.
    /// </summary>
    public int how_many_times_has_asked_to_review_game;
    public int how_many_times_has_gives_a_25_shells_present;

    public bool fullscreen = true;
    public bool bloomIsActive = true;
    public int resolutionSelected;

    public bool bought_cashbooster_waiting_to_start_counter;
    /// <summary>
    /// The booster's duration and percentage are kept as floats beside the waiting flag, so a
    /// bought booster's settings survive until its counter starts.
    /// </summary>
    public float bought_cashbooster_which_one_time;
    public float bought_cashbooster_which_one_percentage;
    public bool cash_booster_has_been_activated;
    public float cash_booster_remaining_time;
    public int total_cash_booster_profit;
    public int num_specialoffer_has_been_showed_in_this_game;
    public bool Got_Distance_5km_Achiv;

    /// <summary>
    /// A string with no initializer, so it is null in a new record until a value is stored.
    /// </summary>
    public string ControlsSave;
}
    public partial class GameInfoController : MonoBehaviour
    {
        // SHA-256 of StreamingAssets/info_load_file.json as shipped (UTF-8, no BOM): `sha256sum info_load_file.json`.
        const string shippedJsonDigest = "155b71c062a5b5c9b868be3c20545d451e0fe0eec3bd39dc26bb699b65c6384f";

        // Only the tuning file as shipped lets the units play; a changed file leaves AuthorisedJson false.
        void JsonSecurity(string text)
        {
            // The using block disposes the hash object once the digest is taken; each call creates
            // its own.
            using (SHA256 sha = SHA256.Create())
            {
                // The text is encoded as UTF-8 and hashed. BitConverter.ToString gives uppercase
                // pairs joined by dashes, such as bytes 0x1F 0xA0 becoming "1F-A0"; removing
                // dashes and lowering gives "1fa0", the same form sha256sum prints. The == is an
                // ordinal, case-sensitive comparison, which is why ToLower is needed. Any change
                // to the text, even one character or a different line ending, gives a different
                // digest and sets AuthorisedJson to false. A null text makes GetBytes throw before
                // the flag is assigned.
                AuthorisedJson = System.BitConverter.ToString(sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLower() == shippedJsonDigest;
            }
        }

        /// <summary>
        /// Members are numbered by position, English = 0 through Turkish = 14. PlayerData.language
        /// holds one of these, so inserting or reordering members changes which language an already
        /// stored number maps to.
        /// </summary>
        public enum Language
        {
            /// <summary>
            /// Being first, English is also the value any Language field holds before it is set.
            /// </summary>
            English,
            French,
            German,
            Italian,
            Spanish,
            Portuguese,
            Japanese,
            Korean,
            Russian,
            Arabic,
            Chinese_Trd,
            Chinese_Sim,
            Thai,
            Indonesian,
            Turkish
        }

        /// <summary>
        /// Members take values by declaration order starting at Buy = 0, so any array or table
        /// indexed by a Word value must follow this exact order. Adding a member anywhere but the
        /// end shifts every value after it.
        /// </summary>
        public enum Word
        {
            Buy,
            okay,
            cancel,
            confirm_purchase,
            watch_ad,
            SPECIAL_OFFER,
            free,
            success,
            Next,
            Activate,
            exit,
            campaign,
            arcade,
            Video,
            Audio,
            Controls,
            Back,
            ResetDefault,
            Fullscreen,
            Bloom,
            MainMenu,
            Retry,
            /// <summary>
            /// The cm_ entries form one contiguous run from cm_move_up to cm_shoot_gun, so a loop
            /// over that range covers all of them only while nothing is inserted between them.
            /// </summary>
            cm_move_up,
            cm_move_down,
            cm_move_left,
            cm_move_right,
            cm_confirm,
            cm_cancel,
            cm_use_jetpack,
            cm_use_chestbomb,
            cm_use_nuke,
            cm_use_booster,
            cm_pause_game,
            cm_shoot_gun,
            Language,
            Settings,
            Enable_Music,
            Disable_Music,
            Mute_Audio,
            Unmute_Audio,
            resume_game,
            give_up_game,
            credits,
            load_game,
            Guns,
            Cannons,
            OtherGoodies,
            Equip,
            Equipped,
            bought,
            prestige,
            cant_buy_this_until_you_buy_other_one,
            cant_buy_this_until_get_prestige,
            on_enter_shopper_txt_1,
            on_enter_shopper_txt_2,
            on_enter_shopper_txt_3,
            on_enter_shopper_txt_4,
            on_enter_shopper_txt_5,
            you_cant_afford_this,
            activate_prestige_page_1,
            activate_prestige_page_2,
            are_you_sure,
            thanks_for_activating_prestige,
            /// <summary>
            /// Cannon, gun, jetpack, chest bomb and booster entries come as name/description pairs,
            /// each description directly after its name, so the two differ by exactly 1.
            /// </summary>
            cannon_4name,
            cannon_4descr,
            slingshot_name,
            slingshot_descr,
            cannon_6name,
            cannon_6descr,
            bow_name,
            bow_descr,
            cannon_1name,
            cannon_1descr,
            cannon_2name,
            cannon_2descr,
            cannon_7name,
            cannon_7descr,
            cannon_8name,
            cannon_8descr,
            cannon_9name,
            cannon_9descr,
            cannon_10name,
            cannon_10descr,
            cannon_11name,
            cannon_11descr,
            cannon_12name,
            cannon_12descr,
            gun_0name,
            gun_0descr,
            gun_1name,
            gun_1descr,
            gun_2name,
            gun_2descr,
            gun_3name,
            gun_3descr,
            gun_4name,
            gun_4descr,
            gun_5name,
            gun_5descr,
            gun_6name,
            gun_6descr,
            gun_7name,
            gun_7descr,
            gun_8name,
            gun_8descr,
            gun_9name,
            gun_9descr,
            gun_10name,
            gun_10descr,
            gun_11name,
            gun_11descr,
            gun_12name,
            gun_12descr,
            gun_13name,
            gun_13descr,
            gun_14name,
            gun_14descr,
            gun_15name,
            gun_15descr,
            gun_16name,
            gun_16descr,
            jet_1name,
            jet_1descr,
            jet_2name,
            jet_2descr,
            jet_3name,
            jet_3descr,
            jet_4name,
            jet_4descr,
            jet_5name,
            jet_5descr,
            jet_6name,
            jet_6descr,
            chestbomb_1name,
            chestbomb_1descr,
            chestbomb_2name,
            chestbomb_2descr,
            chestbomb_3name,
            chestbomb_3descr,
            chestbomb_4name,
            chestbomb_4descr,
            nuke_item_name,
            nuke_item_description,
            booster_0name,
            booster_0descr,
            booster_1name,
            booster_1descr,
            booster_2name,
            booster_2descr,
            booster_3name,
            booster_3descr,
            booster_4name,
            booster_4descr,
            jetpacks,
            chestbombs,
            specialitems,
            boosters,
            stuff_explanation,
            bow_explanation,
            tap_turtle_to_shoot,
            tap_outside_to_control_speed,
            drag_away_to_avoid_griding_enemies,
            unlock_a_random_char_at_100_shells,
            select,
            selected,
            roll,
            random,
            YourBest,
            YourDailyBest,
            DistanceReached,
            forDistance,
            forCashBags,
            forBloodyEnding,
            forEffort,
            for_nice_shots,
            for_shells,
            for_cash_boost,
            for_prestige,
            total_earned,
            for_gun_shots,
            for_hit_enemies,
            score_earned,
            leaderboards,
            achivs,
            chars,
            shop,
            quit,
            retryOrContinue,
            cash_booster_bought,
            cash_booster_expired,
            not_enough_shells,
            get_your_free_cash_booster,
            yourenotloggedin,
            pleaselogintogetachievements,
            login,
            logout,
            youve_received_shells,
            come_pick_them_up_before_they_go,
            youve_collected_first_100_shells,
            new_present,
            /// <summary>
            /// hint_0 to hint_8 are consecutive, nine values in a row, so a hint can be chosen as
            /// hint_0 plus an offset from 0 to 8.
            /// </summary>
            hint_0,
            hint_1,
            hint_2,
            hint_3,
            hint_4,
            hint_5,
            hint_6,
            hint_7,
            hint_8,
            rate_the_game_title,
            rate_the_game_txt,
            rate,
            rate_later,
            rate_never,
            rewarded,
            you_have_been_rewarded,
            error,
            plz_dont_skip,
            jalrovik_roles,
            pz_roles,
            previous_game,
            voices_credits,
            art_assist_credits,
            programming_assist_credits,
            music_credits,
            sound_assist_credits,
            management_assist_credits,
            original_ttt_credits,
            translated_by,
            nabob_1,
            nabob_2,
            nabob_3,
            nabob_4,
            nabob_5,
            fireguy,
            sun,
            fire_burnt_1,
            fire_burnt_2,
            fire_burnt_inferno_3,
            fat_bomb,
            book_of_bombs,
            b29bomber,
            bomberman,
            hit_first_spikes,
            spike_wall_hit,
            flying_spikes,
            hit_20_spikes,
            hit_first_seagull,
            hit_many_seagulls,
            eagle_got_caught,
            uzi_dog,
            potato_head,
            chainsaw,
            jeep,
            banana,
            ufo,
            aeroplane_bounce,
            height_heli,
            height_plane,
            height_rocket,
            dist5km,
            dist10km,
            dist20km,
            dist50km,
            dist100km,
            dist500km,
            dist1000km,
            destroy_tank,
            whale,
            space_debree,
            squasher,
            black_baron,
            meteorite,
            kogu,
            time_spent_1h,
            time_spent_2h,
            time_spent_3h,
            time_spent_6h,
            unlock_first_char,
            unlock_5_chars,
            unlock_15_chars,
            unlock_all_chars,
            bow_at_100,
            shish,
            niceshot,
            perfect_cannon_shot,
            nuke_used,
            nuke_used_many,
            rescue_cannon,
            buy_jetpack,
            use_matches,
            hit_diamond,
            goliath_at_100,
            red_baron,
            heli_gorilla,
            fireworks,
            prestige_activated,
            shot_cannon_many_times,
            shot_gun_many_times,
            bought_all_in_shop,
            spent_10mil,
            spent_50mil,
            enter_deep_space,
            hit_friendly_drone,
            hit_barrel,
            hit_space_monster,
            hit_snowman,
            hit_giant_robot,
            /// <summary>
            /// The enum ends with the four leaderboard entries; adding new members after them is
            /// the only change that leaves every earlier value unchanged.
            /// </summary>
            leaderboard_1_nonukes_name,
            leaderboard_2_with_nukes_name,
            leaderboard_3_cash_name,
            leaderboard_4_arcade_name
        }
    }
