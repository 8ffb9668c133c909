/*
 * Acts as the game's single sound hub. One instance keeps itself in a static field and builds two
 * Unity AudioSources, and most effects play through the AndroidNativeAudio plugin. A loader
 * coroutine, started through LoadSoundsForUnit or by the polling coroutine once a unit exists,
 * does four things: it fetches three clips over WWW from the APK's streaming assets, makes a
 * native pool, loads the shared effects, the chosen cannon's shot and the chosen unit's voices,
 * and then hands off to the gun-sound loader. Each load returns a file id that is kept in a
 * *_file_id field. Each Play_ method checks the global mute flag, plays a stored id at a fixed
 * volume and keeps the returned stream id in the matching *_sound_id field. The loaders reach
 * selection state and the unit script through cc, which is only set in Start, so they must not run
 * before Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class AudioController : MonoBehaviour {

	/// <summary>
	/// Holds the first instance whose Awake ran. A later copy destroys its own GameObject instead
	/// of replacing this reference, so the reference stays on the first object for the rest of the
	/// run.
	/// </summary>
	public static AudioController control;
    /// <summary>
    /// Cached from GameInfoController.control in Start and null until then. The loader coroutines
    /// and Play_Launch_Cannon_ENEMY_11_Sound go through it without a null check, while the Play_
    /// mute checks read GameInfoController.control directly.
    /// </summary>
    GameInfoController cc;
    public AudioClip tmp_audioclip;
    /// <summary>
    /// Overwritten in Awake by a freshly added component, so any AudioSource assigned here in the
    /// Inspector is replaced. This one loops and is routed to the in-game SFX group.
    /// </summary>
    public AudioSource guiSoundSource;
    /// <summary>
    /// Also replaced in Awake. It plays once, with no loop, through the settings mixer group, and
    /// PlayErrorSound is the method in this class that plays on it.
    /// </summary>
    public AudioSource pauseGameSoundSource;
	//Audio Mixer
	public AudioMixer masterMixer;
	/// <summary>
	/// Mixer groups assigned in the Inspector. Awake gives ingameSFXMixer to guiSoundSource and
	/// settingsMixer to pauseGameSoundSource, and both must be set before Awake runs for that
	/// routing to take effect.
	/// </summary>
	public AudioMixerGroup musicMixer;
	public AudioMixerGroup ingameSFXMixer;
	public AudioMixerGroup settingsMixer;
	public AudioMixerSnapshot unpaused;
	public AudioMixerSnapshot paused;
	public AudioMixerSnapshot slowmoSnap;
	public AudioMixerSnapshot mutedSFX;
	public AudioMixerSnapshot in_shop;
	//Sounds
	public AudioClip musicTrack_game;
	public AudioClip main_menu_music;
	public AudioClip flySound;
	public AudioClip enemyFastFlySound;
	public AudioClip[] hitGroundSound;
    /// <summary>
    /// Holds the Time.frameCount value of the last menu click that actually played. clickMenuSound
    /// compares it with the current frame count to let at most one click through per frame.
    /// </summary>
    float menuClickSoundTimerLimiter;
	public AudioClip menuClickSound;
	public AudioClip cannonShootSound;
	public AudioClip scrollerItemsScrollSound;
	public AudioClip reloadGunSound;
	public AudioClip[] emptyClipSound;
	public AudioClip[] seagullSounds;
	public AudioClip boostSound;
	public AudioClip explodeSound;
	public AudioClip explode_big_Sound;
	public AudioClip fireLoopSound;
    public AudioClip onFireSoSpikesDontHurtSound;
	public AudioClip whaleShootSound;
	public AudioClip whale_buildup_sound;
	public AudioClip potatohead_1;
	public AudioClip potatohead_2;
	public AudioClip goombaDeadSound;
	public AudioClip goldBreak;
	public AudioClip spikesWetDieSound;
	public AudioClip birdWignsFlapSound;
	public AudioClip squareGuyBreaksToPiecesSound;
	public AudioClip squareGuySquishUnitSound;
	public AudioClip squareGuy_voice;
	public AudioClip bowGripSound;
	public AudioClip eagleSounds;
	public AudioClip[] bloodySounds;
	public AudioClip nuke_sound;
	public AudioClip[] chain_sounds;
	public AudioClip chainsaw_boost_sound;
	public AudioClip character_unlock_electric_sound;
	public AudioClip jetpack_sound;
	public AudioClip shell_pick_up_sound;
	public AudioClip cash_pick_up_sound;
	public AudioClip nice_shot_sound;
	public AudioClip picked_up_bullets_sound;
	public AudioClip nanayukenSound;
	public AudioClip bananaFirePunchSound;
	public AudioClip kogu_teleport;
	public AudioClip[] kogu_punches;
	public AudioClip shop_buy_item_sound;
	public AudioClip redbaron_prop_hit;
	public AudioClip redbaron_superspeed;
	public AudioClip shield_loop_sound;
	public AudioClip shop_bell_sound;
	public AudioClip critical_bullet_sound;
	public AudioClip[] harp_sounds;
	public AudioClip black_knight_cannon_shoot_sound;
	public AudioClip[] firework_sounds;
	public AudioClip minigunWindup;
	public AudioClip minigunWinddown;
	public AudioClip[] shopguy_greet;
	public AudioClip enemy_38_shout;
	public AudioClip enemy_38_death;
	public AudioClip barrel_explode;
	public AudioClip fall_inside_barrel;
	public AudioClip skeleton_explode;
	public AudioClip enemy_40_teleport;
	public AudioClip robot_load_animation_sound;
	public AudioClip giant_robot_shoot;
	public AudioClip ice_break;
	public AudioClip hit_ice_man;
	public AudioClip prestige_appear_sound;
	/// <summary>
	/// Played by PlayErrorSound on pauseGameSoundSource as a Unity clip rather than through the
	/// native plugin, so it takes the settings mixer route and its volume, not
	/// android_sound_volume.
	/// </summary>
	public AudioClip error_sound;
	/// <summary>
	/// The Unity clip fields are Inspector-assigned, with three exceptions that the loader fills
	/// over WWW: black_knight_cannon_shoot_sound, nanayukenSound and picked_up_bullets_sound. Those
	/// three are overwritten each time the loader runs.
	/// </summary>
	public AudioClip intro_video_whoosh_sound;
	public AudioClip gun_pick_up_sound;
    /// <summary>
    /// Each natively played sound uses a pair of fields. The *_file_id holds what
    /// AndroidNativeAudio.load returned, and the *_sound_id holds what the most recent play of that
    /// file returned. Both are 0 until the loader runs, and nothing in this class reads the sound
    /// ids back.
    /// </summary>
    int menu_click_file_id;
    int menu_click_sound_id;
    /// <summary>
    /// Array pairs hold one entry per variant of a sound. Whenever the loader creates a file-id
    /// array it makes the sound-id array the same length, so a random index taken from the file
    /// array is also valid for the sound array.
    /// </summary>
    int[] hit_ground_file_id;
    int[] hit_ground_sound_id;
    /// <summary>
    /// Filled only by LoadSelectedGunSoundsRoutine, with a length from 1 to 4 depending on the gun.
    /// Until that routine runs these arrays are null, and Play_Gun_Sound reads their Length.
    /// </summary>
    int[] gun_shoot_file_id;
    int[] gun_shoot_sound_id;
    /// <summary>
    /// The reload file id is set only by the gun branches that load a reload file. Branches that
    /// skip it leave the previous value in place, and Play_Gun_Reload_Sound always plays whatever
    /// value is stored.
    /// </summary>
    int gun_reload_file_id;
    int gun_reload_sound_id;
    int[] cant_shoot_file_id;
    int[] cant_shoot_sound_id;
    int empty_clip_file_id;
    int empty_clip_sound_id;
    /// <summary>
    /// The windup and winddown ids are loaded only in the branch for gun 14. For any other gun they
    /// keep their earlier values, or 0 if that branch has never run.
    /// </summary>
    int minigunWindup_file_id;
    int minigunWindup_sound_id;
    int minigunWinddown_file_id;
    int minigunWinddown_sound_id;
    int shop_buy_file_id;
    int shop_buy_sound_id;
    int boost_file_id;
    int boost_sound_id;
    int pickup_cash_file_id;
    int pickup_cash_sound_id;
    int pickup_shell_file_id;
    int pickup_shell_sound_id;
    int explosion_big_file_id;
    int explosion_big_sound_id;
    int explosion_small_file_id;
    int explosion_small_sound_id;
    /// <summary>
    /// Set by the cannon chain in the loader and passed to unload right after each play in
    /// Play_Launch_Cannon_Sound, so a fresh value comes only from the next loader run.
    /// </summary>
    int cannon_shoot_file_id;
    int cannon_shoot_sound_id;
    /// <summary>
    /// Replaced per unit by the loader. A unit branch that does not set one of these arrays leaves
    /// it as an earlier run left it, or null if no run ever set it. The matching Play_ methods
    /// index these arrays directly.
    /// </summary>
    int[] voice_file_id;
    int[] voice_sound_id;
    int[] death_voice_file_id;
    int[] death_voice_sound_id;
    int[] launch_voice_file_id;
    int[] launch_voice_sound_id;
    int nabob_die_file_id;
    int nabob_die_sound_id;
    int potato_head_1_file_id;
    int potato_head_1_sound_id;
    int potato_head_2_file_id;
    int potato_head_2_sound_id;
    int[] fireworks_file_id;
    int[] fireworks_sound_id;
    int barrel_explode_file_id;
    int barrel_explode_sound_id;
    int enemy_40_teleport_file_id;
    int enemy_40_teleport_sound_id;
    int[] seagulls_file_id;
    int[] seagulls_sound_id;
    int goldbreak_file_id;
    int goldbreak_sound_id;
    string streaming_assets_folder = string.Empty;
    string file_prefix = string.Empty;
    /// <summary>
    /// Passed as both the left and right volume of every native play call in this class. It has no
    /// effect on the two Unity AudioSources, which Awake and PlayErrorSound set to volume 1.
    /// </summary>
    float android_sound_volume = 0.4f;

    /// <summary>
    /// Awake runs before any Start, so the sources exist before another script's Start can reach
    /// control. It does not touch cc, which is still null at this point.
    /// </summary>
    private void Awake()
	{
		// The first instance to reach this line claims the static slot, and any later instance
		// finds it taken.
		if (control == null)
		{
			control = this;
		}
		else if (control != this)
		{
			// Destroy only takes effect at the end of the frame, so a duplicate still runs the
			// rest of Awake and adds two AudioSources to the object being destroyed.
			Destroy(gameObject);
		}

        // A spatialBlend of 0 makes the source fully 2D, so where the GameObject sits in the scene
        // doesn't change how loud it is.
        pauseGameSoundSource = gameObject.AddComponent<AudioSource>();
        pauseGameSoundSource.outputAudioMixerGroup = settingsMixer;
        pauseGameSoundSource.spatialBlend = 0f;
        pauseGameSoundSource.loop = false;
        pauseGameSoundSource.pitch = 1f;
        pauseGameSoundSource.volume = 1f;

        // Unlike the pause source, this one is set to loop. Nothing in this class assigns it a
        // clip or calls Play on it.
        guiSoundSource = gameObject.AddComponent<AudioSource>();
        guiSoundSource.outputAudioMixerGroup = ingameSFXMixer;
        guiSoundSource.spatialBlend = 0f;
        guiSoundSource.loop = true;
        guiSoundSource.pitch = 1f;
        guiSoundSource.volume = 1f;
	}

    /// <summary>
    /// Called at the end of the loader when loadOnlyForMainMenu is false. It can also be called on
    /// its own to reload just the gun set after the gun selection changes.
    /// </summary>
    public void LoadSelectedGunSounds()
    {
        StartCoroutine(LoadSelectedGunSoundsRoutine());
    }
    /// <summary>
    /// Each branch does its loads synchronously in one frame, then the routine waits for the end of
    /// that frame and finishes. It needs cc, cc.GameLevelControllerScriptRef and cc.unitScriptRef
    /// to be non-null. Selections outside 0 to 16 match no branch, so they load nothing and leave
    /// every gun field unchanged.
    /// </summary>
    IEnumerator LoadSelectedGunSoundsRoutine()
    {
        // The chain is tested in order, 0 to 16. Exactly one branch can match, because each
        // compares tmp_selectedGun with a different constant.
        if (cc.GameLevelControllerScriptRef.tmp_selectedGun == 0)
        {
            // gun_shoot_sound_id is sized from gun_shoot_file_id.Length rather than from a
            // literal, so the two arrays stay the same length even if the variant count here
            // changes.
            gun_shoot_file_id = new int[1];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];

            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_1.wav");
            // No reload file is loaded for this gun. Instead the reload id left by an earlier gun
            // is passed to unload, and gun_reload_file_id keeps that same value afterwards.
            AndroidNativeAudio.unload(gun_reload_file_id);

            // The unit script's gunShotSoundTail is set in every branch. Guns 1 and 5 set it to
            // false, and the other branches set it to true.
            cc.unitScriptRef.gunShotSoundTail = true;
        }
        else if (cc.GameLevelControllerScriptRef.tmp_selectedGun == 1)
        {
            gun_shoot_file_id = new int[1];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];

            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_2_1.wav");
            // This gun has a single shot variant, so Play_Gun_Sound's Random.Range(0, 1) always
            // returns index 0.
            gun_reload_file_id = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/reloadSound_2.wav");

            cc.unitScriptRef.gunShotSoundTail = false;
        }
        else if (cc.GameLevelControllerScriptRef.tmp_selectedGun == 2)
        {
            gun_shoot_file_id = new int[1];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];

            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_3_1.wav");
            gun_reload_file_id = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/reloadSound_3.wav");

            cc.unitScriptRef.gunShotSoundTail = true;
        }
        else if (cc.GameLevelControllerScriptRef.tmp_selectedGun == 3)
        {
            // Gun 3 has three shot variants and no reload line, so gun_reload_file_id stays as an
            // earlier gun left it. Play_Gun_Sound picks index 0, 1 or 2.
            gun_shoot_file_id = new int[3];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];

            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_4_1.wav");
            gun_shoot_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_4_2.wav");
            gun_shoot_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_4_3.wav");

            cc.unitScriptRef.gunShotSoundTail = true;
        }
        else if (cc.GameLevelControllerScriptRef.tmp_selectedGun == 4)
        {
            gun_shoot_file_id = new int[1];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];

            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_5_1.wav");
            gun_reload_file_id = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/reloadSound_5.wav");

            cc.unitScriptRef.gunShotSoundTail = true;
        }
        else if (cc.GameLevelControllerScriptRef.tmp_selectedGun == 5)
        {
            // Two shot variants plus a reload file. With an array length of 2, Random.Range(0, 2)
            // in Play_Gun_Sound yields 0 or 1 with equal odds.
            gun_shoot_file_id = new int[2];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];

            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_6_1.wav");
            gun_shoot_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_6_2.wav");
            gun_reload_file_id = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/reloadSound_6.wav");

            // This is the second of the two branches, with gun 1, that turn gunShotSoundTail off.
            cc.unitScriptRef.gunShotSoundTail = false;
        }
        else if (cc.GameLevelControllerScriptRef.tmp_selectedGun == 6)
        {
            gun_shoot_file_id = new int[1];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];

            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_7_1.wav");
            gun_reload_file_id = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/reloadSound_7.wav");

            cc.unitScriptRef.gunShotSoundTail = true;
        }
        else if (cc.GameLevelControllerScriptRef.tmp_selectedGun == 7)
        {
            gun_shoot_file_id = new int[1];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];

            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_8_1.wav");
            gun_reload_file_id = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/reloadSound_8.wav");

            cc.unitScriptRef.gunShotSoundTail = true;
        }
        else if (cc.GameLevelControllerScriptRef.tmp_selectedGun == 8)
        {
            // Four shot variants and no reload load. Play_Gun_Sound's Random.Range(0, 4) gives 0
            // to 3, because the int overload excludes its upper bound.
            gun_shoot_file_id = new int[4];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];

            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_9_1.wav");
            gun_shoot_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_9_2.wav");
            gun_shoot_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_9_3.wav");
            gun_shoot_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_9_4.wav");

            cc.unitScriptRef.gunShotSoundTail = true;
        }
        else if (cc.GameLevelControllerScriptRef.tmp_selectedGun == 9)
        {
            // This branch has the same four-variant, no-reload shape as gun 8, only with a
            // different file set.
            gun_shoot_file_id = new int[4];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];

            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_10_1.wav");
            gun_shoot_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_10_2.wav");
            gun_shoot_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_10_3.wav");
            gun_shoot_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_10_4.wav");

            cc.unitScriptRef.gunShotSoundTail = true;
        }
        else if (cc.GameLevelControllerScriptRef.tmp_selectedGun == 10)
        {
            gun_shoot_file_id = new int[4];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];

            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_11_1.wav");
            gun_shoot_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_11_2.wav");
            gun_shoot_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_11_3.wav");
            gun_shoot_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_11_4.wav");

            cc.unitScriptRef.gunShotSoundTail = true;
        }
        else if (cc.GameLevelControllerScriptRef.tmp_selectedGun == 11)
        {
            // Three variants, and the reload id is left as it was, as in the branches for guns 3,
            // 8, 9 and 10.
            gun_shoot_file_id = new int[3];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];

            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_12_1.wav");
            gun_shoot_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_12_2.wav");
            gun_shoot_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_12_3.wav");

            cc.unitScriptRef.gunShotSoundTail = true;
        } else if (cc.GameLevelControllerScriptRef.tmp_selectedGun == 12)
        {
            gun_shoot_file_id = new int[1];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];

            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_13_1.wav");
            // Guns 12, 13, 14 and 15 all load reloadSound_5.wav, the same file the branch for gun
            // 4 loads and the file the loader fetches over WWW for picked_up_bullets_sound.
            gun_reload_file_id = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/reloadSound_5.wav");

            cc.unitScriptRef.gunShotSoundTail = true;
        }
        else if (cc.GameLevelControllerScriptRef.tmp_selectedGun == 13)
        {
            gun_shoot_file_id = new int[1];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];

            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_14_1.wav");
            gun_reload_file_id = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/reloadSound_5.wav");

            cc.unitScriptRef.gunShotSoundTail = true;
        }
        else if (cc.GameLevelControllerScriptRef.tmp_selectedGun == 14)
        {
            gun_shoot_file_id = new int[1];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];

            // Only this branch sets minigunWindup_file_id and minigunWinddown_file_id, which
            // Play_MiniGunWindup and Play_MiniGunWinddown play.
            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/minigun/shoot.wav");
            minigunWindup_file_id = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/minigun/windup.wav");
            minigunWinddown_file_id = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/minigun/winddown.wav");
            gun_reload_file_id = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/reloadSound_5.wav");

            cc.unitScriptRef.gunShotSoundTail = true;
        }
        else if (cc.GameLevelControllerScriptRef.tmp_selectedGun == 15)
        {
            gun_shoot_file_id = new int[1];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];

            // A single shot file, with reloadSound_5.wav again as the reload file.
            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_15.wav");
            gun_reload_file_id = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/reloadSound_5.wav");

            cc.unitScriptRef.gunShotSoundTail = true;
        }
        else if (cc.GameLevelControllerScriptRef.tmp_selectedGun == 16)
        {
            gun_shoot_file_id = new int[1];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];

            // Gun 16 loads one shot file and no reload file, so the reload id from an earlier
            // selection stays in place.
            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_16.wav");

            cc.unitScriptRef.gunShotSoundTail = true;
        }
        // This is the routine's only yield, so the coroutine ends one end-of-frame after it
        // starts, with every load already issued.
        yield return new WaitForEndOfFrame();
    }

    /// <summary>
    /// Start runs after every Awake, so GameInfoController.control has had its own Awake by now.
    /// Until this line runs, anything that reaches cc throws.
    /// </summary>
    void Start ()
    {
        cc = GameInfoController.control;
    }
    /// <summary>
    /// Polls every 0.8 seconds until a unit script exists, or until the selection state shows no
    /// unit is coming. It then starts the full loader with loadOnlyForMainMenu false, which also
    /// loads the gun set.
    /// </summary>
    IEnumerator Load_Gun_Sounds_Only_After_Unit_Has_Appeared_On_Game_Field()
    {
        yield return new WaitForSeconds(0.8f);
        // The routine keeps waiting only while all three hold: no unit script yet, a gun selected
        // (selectedGun not -1), and a cannon present. If any of them fails, control falls through
        // to the loader.
        if (cc.unitScriptRef == null && cc.selectedGun != -1 && cc.cannonRef != null)
        {
            // Rather than looping, the routine starts a new copy of itself and lets the current
            // one end. Only one poll is alive at a time, and the waits add up: three retries take
            // about 2.4 seconds before the final check.
            StartCoroutine(Load_Gun_Sounds_Only_After_Unit_Has_Appeared_On_Game_Field());
        }
        else
        {
            // The extra 0.2 seconds comes after the unit is found and before the loader runs. If
            // the unit appeared during the last wait, the total delay from that point is between
            // 0.2 and 1.0 seconds.
            yield return new WaitForSeconds(0.2f);
            StartCoroutine(Load_Sounds_Based_On_What_Items_Currently_Selected(false));
        }
    }
    /// <summary>
    /// This is the public entry for the loader. With true it loads the shared and cannon sounds and
    /// skips the gun set, as the main menu needs. With false it also loads the gun set, provided a
    /// unit script exists.
    /// </summary>
    public void LoadSoundsForUnit(bool loadOnlyForMainMenu)
    {
        StartCoroutine(Load_Sounds_Based_On_What_Items_Currently_Selected(loadOnlyForMainMenu));
    }
    /// <summary>
    /// The order of the work matters. The three WWW fetches come first, then makePool, then the
    /// shared effects, the cannon, the unit voices and finally the guns. It returns early through
    /// yield break when no unit script exists, which skips both the voices and the gun set.
    /// </summary>
    public IEnumerator Load_Sounds_Based_On_What_Items_Currently_Selected(bool loadOnlyForMainMenu)
    {
        streaming_assets_folder = "!/assets/Android_Native_Audio/";
        file_prefix = "jar:file://";

        WWW black_knight_cannon_shoot_soundtmp = new WWW(file_prefix + Application.dataPath + (streaming_assets_folder + "cannon_sounds/power_3.wav"));
        // Yielding a WWW object suspends the coroutine until that download finishes, so the three
        // fetches run one after another rather than in parallel.
        yield return black_knight_cannon_shoot_soundtmp;
        // The audioClip property is read only after the download completes. This clip is the one
        // Play_Launch_Cannon_ENEMY_11_Sound passes to PlayOneShot.
        black_knight_cannon_shoot_sound = black_knight_cannon_shoot_soundtmp.audioClip;

        WWW nanayukenSound_tmp = new WWW(file_prefix + Application.dataPath + (streaming_assets_folder + "voices/banana/nanayuken.wav"));
        yield return nanayukenSound_tmp;
        nanayukenSound = nanayukenSound_tmp.audioClip;

        // The picked-up-bullets clip comes from reloadSound_5.wav, the same file several gun
        // branches load natively as their reload sound.
        WWW pickupbullets_tmp = new WWW(file_prefix + Application.dataPath + (streaming_assets_folder + "gunSounds/reloadSound_5.wav"));
        yield return pickupbullets_tmp;
        picked_up_bullets_sound = pickupbullets_tmp.audioClip;

        // The pool is created before any load in this run, so every load below goes into it. Every
        // run of the loader calls makePool again.
        AndroidNativeAudio.makePool(16);

        // The shared effects below are loaded on every run, including the main-menu one. The ids
        // stored before are simply replaced without being passed to unload.
        menu_click_file_id = AndroidNativeAudio.load("Android_Native_Audio/menu_click.wav");
        // hit_ground_sound_id is sized with the literal 3 to match its file array, here and for
        // the cant_shoot and fireworks arrays. Changing one count without the other lets a random
        // index run past the shorter array.
        hit_ground_file_id = new int[3];
        hit_ground_sound_id = new int[3];
        hit_ground_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/hitGround1.wav");
        hit_ground_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/hitGround2.wav");
        hit_ground_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/hitGround3.wav");
        cant_shoot_file_id = new int[2];
        cant_shoot_sound_id = new int[2];
        cant_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/cant_shoot_1.wav");
        cant_shoot_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/cant_shoot_2.wav");
        empty_clip_file_id = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/empty_clip.wav");
        shop_buy_file_id = AndroidNativeAudio.load("Android_Native_Audio/buy_item_shop_sound.wav");
        boost_file_id = AndroidNativeAudio.load("Android_Native_Audio/boostSound.wav");
        pickup_cash_file_id = AndroidNativeAudio.load("Android_Native_Audio/pick_up_coin_sfx.wav");
        pickup_shell_file_id = AndroidNativeAudio.load("Android_Native_Audio/pick_up_shell_sfx.wav");
        explosion_big_file_id = AndroidNativeAudio.load("Android_Native_Audio/explode_big.wav");
        explosion_small_file_id = AndroidNativeAudio.load("Android_Native_Audio/explode.wav");
        nabob_die_file_id = AndroidNativeAudio.load("Android_Native_Audio/nabob_die.wav");
        potato_head_1_file_id = AndroidNativeAudio.load("Android_Native_Audio/potatohead_1.wav");
        // Both potato-head ids are loaded from potatohead_1.wav, so Play_Potatohead_1_Sound and
        // Play_Potatohead_2_Sound play the same audio through separate ids.
        potato_head_2_file_id = AndroidNativeAudio.load("Android_Native_Audio/potatohead_1.wav");
        fireworks_file_id = new int[2];
        fireworks_sound_id = new int[2];
        fireworks_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/firework_sound_1.wav");
        fireworks_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/firework_sound_2.wav");

        barrel_explode_file_id = AndroidNativeAudio.load("Android_Native_Audio/barrel_explode.wav");
        enemy_40_teleport_file_id = AndroidNativeAudio.load("Android_Native_Audio/enemy_40_teleport.wav");
        // The seagull arrays use the Length-based sizing, so Play_Seagull_Sound's random index,
        // from 0 to 2, stays within both arrays.
        seagulls_file_id = new int[3];
        seagulls_sound_id = new int[seagulls_file_id.Length];
        seagulls_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/seagull_1.wav");
        seagulls_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/seagull_2.wav");
        seagulls_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/seagull_3.wav");
        goldbreak_file_id = AndroidNativeAudio.load("Android_Native_Audio/goldBreak.wav");

        // The checks are not in numeric order, but each compares with a distinct constant, so only
        // one can match. A cannonSelected value outside 0 to 11 loads nothing and leaves
        // cannon_shoot_file_id as before. Value 0 loads power_3.wav, the file also fetched over
        // WWW above.
        if (cc.cannonSelected == 5)
        {
            cannon_shoot_file_id = AndroidNativeAudio.load("Android_Native_Audio/cannon_sounds/power_1.wav");
        } else if (cc.cannonSelected == 4)
        {
            cannon_shoot_file_id = AndroidNativeAudio.load("Android_Native_Audio/cannon_sounds/giant_slingshot_shoot.wav");
        }else if (cc.cannonSelected == 3)
        {
            cannon_shoot_file_id = AndroidNativeAudio.load("Android_Native_Audio/cannon_sounds/power_2.wav");
        }else if(cc.cannonSelected == 2)
        {
            cannon_shoot_file_id = AndroidNativeAudio.load("Android_Native_Audio/cannon_sounds/bow_shoot_sound.wav");
        }else if(cc.cannonSelected == 0)
        {
            cannon_shoot_file_id = AndroidNativeAudio.load("Android_Native_Audio/cannon_sounds/power_3.wav");
        }else if(cc.cannonSelected == 6)
        {
            cannon_shoot_file_id = AndroidNativeAudio.load("Android_Native_Audio/cannon_sounds/balista_shoot_sound.wav");
        }else if(cc.cannonSelected == 1)
        {
            cannon_shoot_file_id = AndroidNativeAudio.load("Android_Native_Audio/cannon_sounds/power_4.wav");
        }else if(cc.cannonSelected == 8)
        {
            cannon_shoot_file_id = AndroidNativeAudio.load("Android_Native_Audio/cannon_sounds/power_5.wav");
        }else if(cc.cannonSelected == 9)
        {
            cannon_shoot_file_id = AndroidNativeAudio.load("Android_Native_Audio/cannon_sounds/power_6.wav");
        }else if(cc.cannonSelected == 7)
        {
            cannon_shoot_file_id = AndroidNativeAudio.load("Android_Native_Audio/cannon_sounds/power_7.wav");
        }else if(cc.cannonSelected == 10)
        {
            cannon_shoot_file_id = AndroidNativeAudio.load("Android_Native_Audio/cannon_sounds/cannon_11.wav");
        }else if(cc.cannonSelected == 11)
        {
            cannon_shoot_file_id = AndroidNativeAudio.load("Android_Native_Audio/cannon_sounds/cannon_12.wav");
        }

        if (cc.unitScriptRef == null) yield break; // the main menu has no unit to give voices to
        // This default is set for every unit before the branch. Of the branches below, only unit
        // 39 changes it to something else, to 1, while units 40 to 50 set the same 200 again.
        cc.unitScriptRef.voice_timer_limiter_to_reach = 200;
        // Each unit branch follows one shape. It sets how_often_voice, loads the idle voice, death
        // and launch arrays with matching sound-id arrays, and gives the unit script AudioClip
        // arrays of the same lengths. The AudioClip arrays are only allocated here, with no clips
        // placed in them.
        if (cc.unitSelected == 2)
        {
            cc.unitScriptRef.how_often_voice = 80f;
            voice_file_id = new int[5];
            voice_sound_id = new int[voice_file_id.Length];
            // This array gets one slot per voice file, five here, and this method puts no clip
            // into it, so its entries stay null.
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/cat/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/cat/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/cat/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/voices/cat/voice_4.wav");
            voice_file_id[4] = AndroidNativeAudio.load("Android_Native_Audio/voices/cat/voice_5.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/cat/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/cat/launch_1.wav");

            // Resources.Load returns null when no asset exists at that path under a Resources
            // folder, and the `as AudioClip` cast also yields null for a non-clip asset. Either
            // way recovery_voice_sound[0] can end up null.
            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_3/recovery_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 1)
        {
            // The dog branch sets no recovery_voice_sound, so the unit script keeps whatever array
            // it already had.
            cc.unitScriptRef.how_often_voice = 45f;

            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];

            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/dog/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/dog/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/dog/voice_3.wav");

            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            // The dog's death slot loads launch_1.wav, the same file as its launch slot, through a
            // separate load call.
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/dog/launch_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/dog/launch_1.wav");
        }
        else if (cc.unitSelected == 3)
        {
            // Pig: four idle voices. Its death slot reuses voice_3.wav, so that file is loaded
            // twice and gets two ids.
            cc.unitScriptRef.how_often_voice = 80f;
            voice_file_id = new int[4];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/pig/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/pig/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/pig/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/voices/pig/voice_4.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/pig/voice_3.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/pig/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_4/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 4)
        {
            cc.unitScriptRef.how_often_voice = 80f;
            voice_file_id = new int[5];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/frog/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/frog/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/frog/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/voices/frog/voice_4.wav");
            voice_file_id[4] = AndroidNativeAudio.load("Android_Native_Audio/voices/frog/voice_5.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/frog/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/frog/launch_1.wav");

            // The frog has two recovery clips, so the array is sized 2 and both slots are filled
            // from separate Resources paths.
            cc.unitScriptRef.recovery_voice_sound = new AudioClip[2];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_5/survive_1", typeof(AudioClip)) as AudioClip;
            cc.unitScriptRef.recovery_voice_sound[1] = Resources.Load("units/unit_5/survive_2", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 5)
        {
            // The snail branch sets no launch arrays, so launch_voice_file_id keeps the value from
            // an earlier unit, or null, and Play_Launch_Character_Voice_Sound reads its Length.
            cc.unitScriptRef.how_often_voice = 45f;
            voice_file_id = new int[5];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/snail/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/snail/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/snail/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/voices/snail/voice_4.wav");
            voice_file_id[4] = AndroidNativeAudio.load("Android_Native_Audio/voices/snail/voice_5.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            // The snail's death voice is voice_2.wav, the same file as its second idle voice.
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/snail/voice_2.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_6/recovery_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 6)
        {
            // The jefe branch has the lowest how_often_voice except for the pufffish, lobster and
            // dolphin branches, and it loads no recovery clip.
            cc.unitScriptRef.how_often_voice = 25f;
            voice_file_id = new int[4];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/jefe/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/jefe/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/jefe/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/voices/jefe/voice_4.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/jefe/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/jefe/launch_1.wav");
        }
        else if (cc.unitSelected == 7)
        {
            cc.unitScriptRef.how_often_voice = 60f;
            voice_file_id = new int[4];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/panda/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/panda/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/panda/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/voices/panda/voice_4.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/panda/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/panda/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_8/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 8)
        {
            cc.unitScriptRef.how_often_voice = 60f;
            voice_file_id = new int[4];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/grape/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/grape/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/grape/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/voices/grape/voice_4.wav");
            // The grape has three death slots. Two of them load launch_2 and launch_3, which the
            // launch array loads again below, so the same files are loaded twice.
            death_voice_file_id = new int[3];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/grape/death_1.wav");
            death_voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/grape/launch_2.wav");
            death_voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/grape/launch_3.wav");
            launch_voice_file_id = new int[3];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/grape/launch_1.wav");
            launch_voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/grape/launch_2.wav");
            launch_voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/grape/launch_3.wav");
        }
        else if (cc.unitSelected == 9)
        {
            // The pufffish has a 15f voice value, and its death slot reuses voice_2.wav.
            cc.unitScriptRef.how_often_voice = 15f;
            voice_file_id = new int[4];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/pufffish/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/pufffish/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/pufffish/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/voices/pufffish/voice_4.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/pufffish/voice_2.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/pufffish/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_10/recovery_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 10)
        {
            cc.unitScriptRef.how_often_voice = 60f;
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/shopguy/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/shopguy/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/shopguy/voice_3.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/shopguy/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/shopguy/launch_1.wav");
        }
        else if (cc.unitSelected == 11)
        {
            cc.unitScriptRef.how_often_voice = 60f;
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/lizard/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/lizard/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/lizard/voice_3.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/lizard/death_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_12/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 12)
        {
            cc.unitScriptRef.how_often_voice = 60f;
            voice_file_id = new int[2];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/banana/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/banana/voice_2.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/banana/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/banana/nanayuken.wav");
        }
        else if (cc.unitSelected == 13)
        {
            cc.unitScriptRef.how_often_voice = 80f;
            voice_file_id = new int[4];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/monkey/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/monkey/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/monkey/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/voices/monkey/voice_4.wav");
            // All three monkey death slots load death_1.wav, and both launch slots load
            // launch_1.wav. The random pick in the Play_ methods therefore always plays the same
            // file, through three or two distinct ids.
            death_voice_file_id = new int[3];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/monkey/death_1.wav");
            death_voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/monkey/death_1.wav");
            death_voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/monkey/death_1.wav");
            launch_voice_file_id = new int[2];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/monkey/launch_1.wav");
            launch_voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/monkey/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_14/recovery_1", typeof(AudioClip)) as AudioClip;

        }
        else if (cc.unitSelected == 15)
        {
            // There is no branch for unit 14, so selecting it leaves every voice field as a
            // previous unit left it.
            cc.unitScriptRef.how_often_voice = 80f;
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/scorpion/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/scorpion/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/scorpion/voice_3.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/scorpion/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/scorpion/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_16/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 16)
        {
            // The penguin sets only its idle voice arrays, with no death, launch or recovery set.
            cc.unitScriptRef.how_often_voice = 80f;
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/penguin/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/penguin/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/penguin/voice_3.wav");
        }
        else if (cc.unitSelected == 17)
        {
            cc.unitScriptRef.how_often_voice = 65f;
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/squirrel/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/squirrel/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/squirrel/voice_3.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/squirrel/voice_3.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/squirrel/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_18/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 18)
        {
            // The dolphin has a single idle voice and the smallest how_often_voice, 5f, in this
            // method. Random.Range(0, 1) always picks index 0.
            cc.unitScriptRef.how_often_voice = 5f;
            voice_file_id = new int[1];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/dolphin/voice_1.wav");
        }
        else if (cc.unitSelected == 21)
        {
            // Unit 21 is tested before unit 20. The order is harmless because each branch compares
            // with a different value.
            cc.unitScriptRef.how_often_voice = 65f;
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/seaturtle/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/seaturtle/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/seaturtle/voice_3.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/seaturtle/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/seaturtle/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_21/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 20)
        {
            // The cryguy sets voice and launch arrays but no death array, so the death voice
            // fields keep their earlier values.
            cc.unitScriptRef.how_often_voice = 65f;
            voice_file_id = new int[2];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/cryguy/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/cryguy/voice_2.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/cryguy/launch_1.wav");
        }
        else if (cc.unitSelected == 22)
        {
            cc.unitScriptRef.how_often_voice = 65f;
            voice_file_id = new int[4];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/reberto/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/reberto/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/reberto/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/voices/reberto/voice_4.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/reberto/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/reberto/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_22/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 23)
        {
            cc.unitScriptRef.how_often_voice = 65f;
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/fishinaglass/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/fishinaglass/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/fishinaglass/voice_3.wav");
            death_voice_file_id = new int[2];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/fishinaglass/death_1.wav");
            death_voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/fishinaglass/death_2.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/fishinaglass/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_23/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 24)
        {
            cc.unitScriptRef.how_often_voice = 65f;
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/smallbug/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/smallbug/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/smallbug/voice_3.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/smallbug/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/smallbug/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_24/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 25)
        {
            cc.unitScriptRef.how_often_voice = 65f;
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/magicfox/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/magicfox/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/magicfox/voice_3.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/magicfox/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/magicfox/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_25/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 26)
        {
            // The trumpeagle sets no death array. Like the cryguy, it depends on whatever
            // death_voice_file_id already holds.
            cc.unitScriptRef.how_often_voice = 30f;
            voice_file_id = new int[4];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/trumpeagle/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/trumpeagle/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/trumpeagle/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/voices/trumpeagle/voice_4.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/trumpeagle/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_26/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 27)
        {
            cc.unitScriptRef.how_often_voice = 30f;
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/chocolates/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/chocolates/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/chocolates/voice_3.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/chocolates/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/chocolates/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_27/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 28)
        {
            cc.unitScriptRef.how_often_voice = 30f;
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/angel/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/angel/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/angel/voice_3.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/angel/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            // The angel's launch slot reuses voice_3.wav from its idle set.
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/angel/voice_3.wav");
        }
        else if (cc.unitSelected == 29)
        {
            // The bear assigns its recovery clip before the voice loads, unlike the other
            // branches. The order doesn't matter, because the two steps touch separate fields.
            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_29/survive_1", typeof(AudioClip)) as AudioClip;

            cc.unitScriptRef.how_often_voice = 60f;
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/bear/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/bear/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/bear/voice_3.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            // The bear's death slot reuses voice_1.wav, and no launch array is set for it.
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/bear/voice_1.wav");
        }
        else if (cc.unitSelected == 30)
        {
            cc.unitScriptRef.how_often_voice = 30f;
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/rose/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/rose/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/rose/voice_3.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/rose/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/rose/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_30/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 31)
        {
            cc.unitScriptRef.how_often_voice = 30f;
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/oldman/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/oldman/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/oldman/voice_3.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/oldman/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/oldman/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_31/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 32)
        {
            cc.unitScriptRef.how_often_voice = 30f;
            voice_file_id = new int[4];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/homelessman/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/homelessman/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/homelessman/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/voices/homelessman/voice_4.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/homelessman/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/homelessman/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_32/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 33)
        {
            cc.unitScriptRef.how_often_voice = 30f;
            voice_file_id = new int[4];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/alien/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/alien/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/alien/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/voices/alien/voice_4.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/alien/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/alien/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_33/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 34)
        {
            cc.unitScriptRef.how_often_voice = 30f;
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/chainsawman/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/chainsawman/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/chainsawman/voice_3.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/chainsawman/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/chainsawman/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_34/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 35)
        {
            cc.unitScriptRef.how_often_voice = 30f;
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/kugo/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/kugo/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/kugo/voice_3.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/kugo/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/kugo/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_35/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 36)
        {
            cc.unitScriptRef.how_often_voice = 30f;
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/uzidog/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/uzidog/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/uzidog/voice_3.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/uzidog/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/uzidog/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_36/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 37)
        {
            cc.unitScriptRef.how_often_voice = 30f;
            voice_file_id = new int[4];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/fast/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/fast/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/fast/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/voices/fast/voice_4.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/fast/death_1.wav");
            launch_voice_file_id = new int[3];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/fast/launch_1.wav");
            launch_voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/fast/launch_2.wav");
            launch_voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/fast/launch_3.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_37/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 38)
        {
            cc.unitScriptRef.how_often_voice = 30f;
            voice_file_id = new int[2];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/salad/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/salad/voice_2.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/salad/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            // The salad's launch slot loads voice_1.wav, its first idle voice, as a second id.
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/salad/voice_1.wav");
        }
        else if (cc.unitSelected == 39)
        {
            // This is the only branch that lowers voice_timer_limiter_to_reach, from the default
            // of 200 down to 1, together with a how_often_voice of 100f.
            cc.unitScriptRef.how_often_voice = 100f;
            cc.unitScriptRef.voice_timer_limiter_to_reach = 1;
            voice_file_id = new int[1];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/beachball/voice_1.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/beachball/death_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_39/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 40)
        {
            cc.unitScriptRef.how_often_voice = 30f;
            // This branch and the ones after it set the limiter to 200 again, the same value
            // already assigned before the chain, so the result is unchanged.
            cc.unitScriptRef.voice_timer_limiter_to_reach = 200;
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/squid/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/squid/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/squid/voice_3.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/squid/death_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_40/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 41)
        {
            cc.unitScriptRef.how_often_voice = 30f;
            cc.unitScriptRef.voice_timer_limiter_to_reach = 200;
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/clam/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/clam/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/clam/voice_3.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/clam/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/clam/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_41/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 42)
        {
            cc.unitScriptRef.how_often_voice = 15f;
            cc.unitScriptRef.voice_timer_limiter_to_reach = 200;
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/lobster/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/lobster/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/lobster/voice_3.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/lobster/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/lobster/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_42/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 43)
        {
            cc.unitScriptRef.how_often_voice = 30f;
            cc.unitScriptRef.voice_timer_limiter_to_reach = 200;
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/mine/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/mine/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/mine/voice_3.wav");
            death_voice_file_id = new int[2];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/mine/death_1.wav");
            death_voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/mine/death_2.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/mine/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_43/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 44)
        {
            cc.unitScriptRef.how_often_voice = 30f;
            cc.unitScriptRef.voice_timer_limiter_to_reach = 200;
            voice_file_id = new int[4];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/shark/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/shark/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/shark/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/voices/shark/voice_4.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/shark/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/shark/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_44/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 46)
        {
            cc.unitScriptRef.how_often_voice = 30f;
            cc.unitScriptRef.voice_timer_limiter_to_reach = 200;
            voice_file_id = new int[4];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/warewolf/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/warewolf/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/warewolf/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/voices/warewolf/voice_4.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/warewolf/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/warewolf/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_46/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 47)
        {
            cc.unitScriptRef.how_often_voice = 30f;
            cc.unitScriptRef.voice_timer_limiter_to_reach = 200;
            voice_file_id = new int[4];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/mummy/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/mummy/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/mummy/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/voices/mummy/voice_4.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/mummy/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/mummy/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_47/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 48)
        {
            cc.unitScriptRef.how_often_voice = 30f;
            cc.unitScriptRef.voice_timer_limiter_to_reach = 200;
            voice_file_id = new int[4];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/zombie/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/zombie/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/zombie/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/voices/zombie/voice_4.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/zombie/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/zombie/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_48/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 49)
        {
            cc.unitScriptRef.how_often_voice = 30f;
            cc.unitScriptRef.voice_timer_limiter_to_reach = 200;
            voice_file_id = new int[4];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/pumpkin/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/pumpkin/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/pumpkin/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/voices/pumpkin/voice_4.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/pumpkin/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/pumpkin/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_49/survive_1", typeof(AudioClip)) as AudioClip;
        }
        else if (cc.unitSelected == 50)
        {
            cc.unitScriptRef.how_often_voice = 30f;
            cc.unitScriptRef.voice_timer_limiter_to_reach = 200;
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/vampire/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/vampire/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/vampire/voice_3.wav");
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/vampire/death_1.wav");
            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/vampire/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load("units/unit_50/survive_1", typeof(AudioClip)) as AudioClip;
        }
        // This line is reached only when a unit script exists, because of the early yield break.
        // The gun set is therefore loaded only for a unit and only when the call is not for the
        // main menu. It starts a separate coroutine and doesn't wait for it.
        if (!loadOnlyForMainMenu)
        {
            LoadSelectedGunSounds();
        }
    }

    /// <summary>
    /// Plays the menu click through the native pool, at most once per frame. The mute flag is
    /// checked before the frame limit is.
    /// </summary>
    public void clickMenuSound()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            // Example: if a click played at frame 100, the limiter is 100. A second call in frame
            // 100 tests 100.2 < 100, which is false, so it is skipped. At frame 101, 100.2 < 101
            // is true, so it plays. The 0.2 only separates equal frame counts.
            if (menuClickSoundTimerLimiter + 0.2f < Time.frameCount)
            {
                menu_click_sound_id = AndroidNativeAudio.play(menu_click_file_id, android_sound_volume, android_sound_volume);
                // The limiter is updated only when a click actually plays, so skipped or muted
                // calls don't push the next allowed frame back.
                menuClickSoundTimerLimiter = Time.frameCount;
            }
        }
    }

    /// <summary>
    /// Sets pitch and volume back to 1 on each call, so any change another script made to this
    /// shared public source doesn't carry into the error sound.
    /// </summary>
    public void PlayErrorSound()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            pauseGameSoundSource.pitch = 1f;
            pauseGameSoundSource.volume = 1f;
            pauseGameSoundSource.clip = error_sound;
            pauseGameSoundSource.Play();
        }
    }
    /// <summary>
    /// Every random-variant Play_ method follows this pattern. It picks an index, plays that file
    /// id, and stores the returned stream id at the same index of the sound-id array.
    /// </summary>
    public void Play_Hit_Ground_Sound()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            // Random.Range with int arguments excludes the upper bound. With three hit-ground
            // files it returns 0, 1 or 2, so index 3 never occurs.
            int i = Random.Range(0, hit_ground_file_id.Length);
            hit_ground_sound_id[i] = AndroidNativeAudio.play(hit_ground_file_id[i], android_sound_volume, android_sound_volume);
        }
    }
    /// <summary>
    /// This needs LoadSelectedGunSoundsRoutine to have filled gun_shoot_file_id, because the method
    /// reads its Length straight away. For gun 8, Random.Range(0, 4) picks one of four shot files.
    /// </summary>
    public void Play_Gun_Sound()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            int i = Random.Range(0, gun_shoot_file_id.Length);
            gun_shoot_sound_id[i] = AndroidNativeAudio.play(gun_shoot_file_id[i], android_sound_volume, android_sound_volume);
        }
    }
    /// <summary>
    /// Plays whatever reload id the last gun branch left. For guns whose branch loads no reload
    /// file, that is an earlier gun's id.
    /// </summary>
    public void Play_Gun_Reload_Sound()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            gun_reload_sound_id = AndroidNativeAudio.play(gun_reload_file_id, android_sound_volume, android_sound_volume);
        }
    }
    /// <summary>
    /// This uses the two-entry cant-shoot pair loaded with the shared effects on every loader run,
    /// so it works in the main menu too.
    /// </summary>
    public void Play_Cant_Shoot_Sound()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            int i = Random.Range(0, cant_shoot_file_id.Length);
            cant_shoot_sound_id[i] = AndroidNativeAudio.play(cant_shoot_file_id[i], android_sound_volume, android_sound_volume);
        }
    }
    /// <summary>
    /// A single file with no variants. The returned stream id replaces the previous one in
    /// empty_clip_sound_id.
    /// </summary>
    public void Play_Empty_Clip_Sound()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            empty_clip_sound_id = AndroidNativeAudio.play(empty_clip_file_id, android_sound_volume, android_sound_volume);
        }
    }

    /// <summary>
    /// The shop, boost, pickup and explosion methods below share one shape: a single file id loaded
    /// with the shared effects, played at the fixed volume.
    /// </summary>
    public void Play_Shop_Buy_Sound()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            shop_buy_sound_id = AndroidNativeAudio.play(shop_buy_file_id, android_sound_volume, android_sound_volume);
        }
    }
    public void Play_Boost_Sound()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            boost_sound_id = AndroidNativeAudio.play(boost_file_id, android_sound_volume, android_sound_volume);
        }
    }
    public void Play_Pick_Up_Cash()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            pickup_cash_sound_id = AndroidNativeAudio.play(pickup_cash_file_id, android_sound_volume, android_sound_volume);
        }
    }
    public void Play_Pick_Up_Shell()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            pickup_shell_sound_id = AndroidNativeAudio.play(pickup_shell_file_id, android_sound_volume, android_sound_volume);
        }
    }
    public void Play_Big_Explosion_Sound()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            explosion_big_sound_id = AndroidNativeAudio.play(explosion_big_file_id, android_sound_volume, android_sound_volume);
        }
    }
    public void Play_Small_Explosion_Sound()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            explosion_small_sound_id = AndroidNativeAudio.play(explosion_small_file_id, android_sound_volume, android_sound_volume);
        }
    }
    /// <summary>
    /// The file id is passed to unload straight after play. cannon_shoot_file_id is given a new
    /// value only when the loader's cannon chain next matches.
    /// </summary>
    public void Play_Launch_Cannon_Sound()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            cannon_shoot_sound_id = AndroidNativeAudio.play(cannon_shoot_file_id, android_sound_volume, android_sound_volume);
            AndroidNativeAudio.unload(cannon_shoot_file_id);
        }
    }
    /// <summary>
    /// This plays the WWW-fetched Unity clip on the unit's own AudioSource instead of using the
    /// native pool, so it needs cc and cc.unitScriptRef to be set.
    /// </summary>
    public void Play_Launch_Cannon_ENEMY_11_Sound()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            cc.unitScriptRef.unit_soundsource.PlayOneShot(black_knight_cannon_shoot_sound);
        }
    }
    /// <summary>
    /// Picks one of the unit's idle voices. The range comes from voice_file_id.Length, which the
    /// loader's unit branch set.
    /// </summary>
    public void Play_Character_Voice_Hit()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            int whichId = Random.Range(0, voice_file_id.Length);
            voice_sound_id[whichId] = AndroidNativeAudio.play(voice_file_id[whichId], android_sound_volume, android_sound_volume);
        }
    }
    /// <summary>
    /// Plays one random launch voice, then passes every launch file id to unload. The array keeps
    /// those ids until the loader runs again.
    /// </summary>
    public void Play_Launch_Character_Voice_Sound()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            int whichId;
            whichId = Random.Range(0, launch_voice_file_id.Length);
            launch_voice_sound_id[whichId] = AndroidNativeAudio.play(launch_voice_file_id[whichId], android_sound_volume, android_sound_volume);
            // The loop covers every entry, including slots that loaded the same file twice, as for
            // the monkey and grape.
            for (int i = 0; i < launch_voice_file_id.Length; i++)
            {
                AndroidNativeAudio.unload(launch_voice_file_id[i]);
            }
        }
    }
    /// <summary>
    /// Works like the launch voice. One random death voice plays, then all death file ids are
    /// passed to unload, and the array is refilled only by the next loader run.
    /// </summary>
    public void Play_Character_Death_Voice_Sound()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            int whichId;
            whichId = Random.Range(0, death_voice_file_id.Length);
            death_voice_sound_id[whichId] = AndroidNativeAudio.play(death_voice_file_id[whichId], android_sound_volume, android_sound_volume);
            for (int i = 0; i < death_voice_file_id.Length; i++)
            {
                AndroidNativeAudio.unload(death_voice_file_id[i]);
            }
        }
    }
    public void Play_Nabob_Die_Sound()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            nabob_die_sound_id = AndroidNativeAudio.play(nabob_die_file_id, android_sound_volume, android_sound_volume);
        }
    }
    /// <summary>
    /// The three seagull ids come from the shared loads, so this works whether or not a unit branch
    /// ran.
    /// </summary>
    public void Play_Seagull_Sound()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            int whichId;
            whichId = Random.Range(0, seagulls_file_id.Length);
            seagulls_sound_id[whichId] = AndroidNativeAudio.play(seagulls_file_id[whichId], android_sound_volume, android_sound_volume);
        }
    }
    public void Play_Potatohead_1_Sound()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            potato_head_1_sound_id = AndroidNativeAudio.play(potato_head_1_file_id, android_sound_volume, android_sound_volume);
        }
    }
    public void Play_Potatohead_2_Sound()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            potato_head_2_sound_id = AndroidNativeAudio.play(potato_head_2_file_id, android_sound_volume, android_sound_volume);
        }
    }
    /// <summary>
    /// One of the two firework files is chosen at random, with Random.Range(0, 2) giving 0 or 1.
    /// </summary>
    public void Play_Firework_Sound()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            int whichFirework = Random.Range(0, fireworks_file_id.Length);
            fireworks_sound_id[whichFirework] = AndroidNativeAudio.play(fireworks_file_id[whichFirework], android_sound_volume, android_sound_volume);
        }
    }
    /// <summary>
    /// minigunWindup_file_id is set only when the branch for gun 14 ran. For other guns the stored
    /// id is whatever an earlier gun-14 load left, or 0.
    /// </summary>
    public void Play_MiniGunWindup()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            minigunWindup_sound_id = AndroidNativeAudio.play(minigunWindup_file_id, android_sound_volume, android_sound_volume);
        }
    }
    public void Play_MiniGunWinddown()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            minigunWinddown_sound_id = AndroidNativeAudio.play(minigunWinddown_file_id, android_sound_volume, android_sound_volume);
        }
    }
    /// <summary>
    /// The barrel, teleport and gold-break methods below play single ids loaded with the shared
    /// effects.
    /// </summary>
    public void Play_Barrel_Explode()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            barrel_explode_sound_id = AndroidNativeAudio.play(barrel_explode_file_id, android_sound_volume, android_sound_volume);
        }
    }
    public void Play_Enemy_40_Teleport()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            enemy_40_teleport_sound_id = AndroidNativeAudio.play(enemy_40_teleport_file_id, android_sound_volume, android_sound_volume);
        }
    }
    /// <summary>
    /// Like the other single-file methods, this overwrites goldbreak_sound_id with the latest
    /// stream id on every call.
    /// </summary>
    public void Play_GoldBreak_Sound()
    {
        if (!GameInfoController.control.all_sounds_muted)
        {
            goldbreak_sound_id = AndroidNativeAudio.play(goldbreak_file_id, android_sound_volume, android_sound_volume);
        }
    }
}
