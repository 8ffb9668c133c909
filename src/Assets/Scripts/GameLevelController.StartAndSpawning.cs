/*
 * Sets up a level run and drives the periodic spawning and height checks for the player's unit.
 * Start launches Late_Start, which waits four frames, reads the shared GameInfoController into cc,
 * picks the cannon and gun (fixed values in arcade mode), places the record markers, pads
 * active_enemies with free slots and then starts three coroutines: Init_Load_Stuff,
 * Very_Slow_Update and Spawn_Things_Updater. Spawn_Things_Updater runs every fixed step and, once
 * the unit has moved past a distance threshold, activates scenery and may spawn a pickup and an
 * enemy into a null slot. Very_Slow_Update runs once a second to set the air spawn cap, report
 * achievements and hide old blood decals. Null_All_Enemies drops prefab references once per
 * session and schedules asset unloading.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

using DarkTonic.MasterAudio;
using DG.Tweening;
using UnityStandardAssets.ImageEffects;

public partial class GameLevelController : MonoBehaviour
{

	public LevelTypes currentLevel;
	private GameInfoController cc;
	private int randomizer;
	private int randomizerAir;

	private AudioSource temp_audio_source;
	/// <summary>
	/// Brightness factor applied to the scene after a bomb hit; 0.6 keeps 60 percent of the normal
	/// level.
	/// </summary>
	private float dark_color_after_hitting_bomb = 0.6f;
	private bool shield_ended;
	public GameObject distanceRecordBox;
	public UnityEngine.UI.Text distanceRecordTXT;
	public GameObject distanceRecordBoxDaily;
	public UnityEngine.UI.Text distanceRecordTXTDaily;
	public bool lightness_enabled;
	public Transform space_game_holder;

	public GroundAndSky GroundAndSkyRef;
	public GameObject settingsBTNRef;

	public Camera GUICamera;
	public GUIScript GUIScriptRef;
	public GameObject pools;
	public GameObject clickCircle;
	public GameObject[] bloodOnGround;
	public GameObject bloodOnGroundBIG;
	public GameObject[] blood_particles_pool;
	public GameObject tank_trails_on_big_blood;
	 /// <summary>
	 /// Guards Null_All_Enemies so its clearing runs at most once for this controller's lifetime.
	 /// </summary>
	 bool has_done_null_enemoes_1_in_this_session;
	public GameObject cannonObj;
	public GameObject boost_popup;

	void Awake ()
	{
		Debug.Log("game level controller initiated");
	}

	void Start ()
	{
		Debug.Log("game level controller  start");
		StartCoroutine(Late_Start());
	}

	public IEnumerator Late_Start ()
	{
		// GameInfoController.control and everything read through cc is touched only after these
		// four frame waits, so it must be set up by then.
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		cc = GameInfoController.control;
		Time.timeScale = cc.gameTimeScale;
		Time.fixedDeltaTime = cc.gameFixedDeltaTime;

		cannonAimingAllowed = true;
		if (!cc.arcade_mode)
		{
			tmp_cannonSelected = cc.cannonSelected;
			tmp_selectedGun = cc.selectedGun;
			// Distance the unit must travel between spawn attempts in Spawn_Things_Updater; arcade
			// uses 1 instead, so it tries almost every fixed step.
			dist_needed_to_try_to_spawn_something_new = 25;
		} else
		{
			tmp_cannonSelected = 3;//what cannon is chosen for the arcade
			tmp_selectedGun = 1;
			GameInfoController.control.GUIScriptRef.goodiesMainHolder.SetActive(false);
			dist_needed_to_try_to_spawn_something_new = 1;

		}

		StartCoroutine(Very_Slow_Update());

		// The record marker sits at the stored record minus the offset, so it lines up with world
		// x; for example a record of 90500 with an offset of 90000 puts it at x = 500.
		distanceRecordBox.transform.position = new Vector3(cc.distanceRecord - cc.distanceOffsetter90000, 0.6f, distanceRecordBox.transform.position.z);
		distanceRecordTXT.text = cc.distanceRecord.ToString("n0") + "m";

		// The daily marker is shown only when it lies ahead of the origin and differs from the
		// overall record; otherwise it is parked at x = -50, behind the start.
		if (cc.distanceRecord_daily - cc.distanceOffsetter90000 > 0 && cc.distanceRecord_daily != cc.distanceRecord)
		{
			distanceRecordBoxDaily.transform.position = new Vector3(cc.distanceRecord_daily - cc.distanceOffsetter90000, 0.6f, distanceRecordBoxDaily.transform.position.z);
		} else
		{
			distanceRecordBoxDaily.transform.position = new Vector3(-50, 0.6f, distanceRecordBoxDaily.transform.position.z);
		}

		distanceRecordTXTDaily.text = cc.distanceRecord_daily.ToString("n0") + "m";

		prevPos = Vector2.zero;
		// A null entry counts as a free enemy slot for Spawn_Unit_For. A list with fewer than
		// three entries gets four more nulls, so a count of 0 becomes 4 and a count of 2 becomes
		// 6.
		if (cc.active_enemies.Count < 3)
		{
			cc.active_enemies.Add(null);
			cc.active_enemies.Add(null);
			cc.active_enemies.Add(null);
			cc.active_enemies.Add(null);
		}

		something_went_wrong_window.SetActive(true);

		// The music source is created only once on cc's object and starts disabled;
		// Load_Random_Music_Track assigns its clip.
		if (cc.musicSoundSource == null)
		{
			cc.musicSoundSource = cc.gameObject.AddComponent<AudioSource>();
			cc.musicSoundSource.spatialBlend = 0;
			cc.musicSoundSource.loop = true;
			cc.musicSoundSource.outputAudioMixerGroup = AudioController.control.musicMixer;
			cc.musicSoundSource.enabled = false;
			Load_Random_Music_Track();
		}

		Set_Unit();
		Set_Cannon();
		LevelSpritesSetter();

		CreateCashBagPool();

		StartCoroutine(Init_Load_Stuff());

		SetGunPickUp_ForArcade();

		// Forces asset unloading and a full collection once setup is done, before play begins.
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
		System.GC.WaitForPendingFinalizers();

		oc.enabled = true;
		cc.list_of_hit_items.Clear();

		if (cc.number_of_nukes_owned > 0)
		{
			cc.GUIScriptRef.nuke_anim.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("sprites/bgitems/nuke_bg");
		}

		cc.gameOverScriptRef.cash_booster_ended_window.SetActive(false);
		cc.GUIScriptRef.buy_more_shells_window.SetActive(false);

		if (!cc.boughtCannon[1])
		{
			// The (int) cast truncates before halving, so a time of 7.8 becomes 7 and then 3.5.
			// These halved values are written back to cc.
			cc.booster_1_lightness_active_time = (int)cc.booster_1_lightness_active_time * 0.5f;
			cc.booster_3_shield_active_time = (int)cc.booster_3_shield_active_time * 0.5f;
			cc.booster_4_active_time = (int)cc.booster_4_active_time * 0.5f;

		}

		cc.how_many_times_has_used_nukes_in_current_launch = 0;

		shotsFiredThisRound = 0;

		if (Social.localUser.authenticated)
		{
			cc.was_called_of_clear_info_so_need_to_precheck_cloud_once = true;
			Social_Controller.control.hasAlreadyFoundAnotherBetterSaveOnInitialGameStart = false;
			Social_Controller.control.PreLoadCloud();
		}

		if (cc.ANDROIDPLATFORM == GameInfoController.AndroidPlatform.Amazon && GameCircleSocial.Instance.localUser.authenticated)
		{

			cc.Auto_Sign_In = true;
			cc.Logged_In = true;
		}

		// Only here is gameOver reset and the spawn loop started; with the testing flag set,
		// neither happens.
		if (!cc.disable_all_enemies_spawn_for_testing)
		{
			cc.gameOver = false;
			StartCoroutine(Spawn_Things_Updater());
		}
		GameInfoController.control.CheckVolumes();

		if (!cc.PC_VERSION)
		{
			// Integer Random.Range excludes its upper bound, so the limit is 9 to 24 on mobile and
			// 70 to 89 on PC.
			random_limit_of_shells_per_run = Random.Range(9, 25);
		} else
		{
			random_limit_of_shells_per_run = Random.Range(70, 90);
		}


		yield return new WaitForSeconds(1f);

		if (cc.Auto_Sign_In && !cc.PC_VERSION)
		{
			Social_Controller.control.Sign_In();

			StartCoroutine(If_Circle_Loads_For_Too_Long_Hide_it());

		}

		Check_If_Need_To_Hide_GUI_For_Recording();

		Social_Controller.control.enabled = true;


		if (cc.playerGold < -1)
		{
			cc.playerGold = 200000;
		}

		// Bloom follows the player's setting only on PC and is always switched off on other
		// builds.
		if (cc.PC_VERSION)
		{
			if (GameInfoController.control.bloomIsActive)
			{
				GameInfoController.control.cameramain.GetComponent<Bloom>().enabled = true;
			} else
			{
				GameInfoController.control.cameramain.GetComponent<Bloom>().enabled = false;

			}

			additional_spawn_margin_for_PC = 20;
		} else
		{
			GameInfoController.control.cameramain.GetComponent<Bloom>().enabled = false;

			additional_spawn_margin_for_PC = 0;
		}

		if (GameInfoController.control.PC_VERSION && cc.allowed_to_show_debug)
		{
			// Time.time counts from application start, so this jump to the main menu happens only
			// if the level reached this point within two seconds of launch.
			if (Time.time < 2f)
			{
				Application.LoadLevel("00_MAIN_MENU");
			}

		}

		// Three remembered ground enemy positions, all reset to zero at the start of each run.
		lastEnemyPositionsToNotRepeatGROUND = new Vector2[3];
		for (int ed = 0; ed < lastEnemyPositionsToNotRepeatGROUND.Length; ed++)
		{
			lastEnemyPositionsToNotRepeatGROUND[ed] = Vector2.zero;
		}

		// The chest bomb explosion prefab is loaded only when goodie 15 is selected.
		if( cc.goodie2BTNSelected == 15 ){
			chestbomb_4_expl_fab = Resources.Load("fxs/chestbomb_4_expl_fab") as GameObject;
		}

		
		// Set last, so spawning in Spawn_Things_Updater waits until all of the setup above has
		// run.
		cc.allowed_to_spawn_enemies = true;
	}

	public void Load_Random_Music_Track ()
	{
		if (cc.music_activated)
		{
			if (AudioController.control.musicTrack_game == null)
			{
				// Range(1, 100) yields 1 to 99, so 59 of the 99 values pick music_2 and the other
				// 40 pick music_1. A track is loaded only when none is cached yet, and the
				// source's clip is assigned only in that case.
				int rng_music_selector = UnityEngine.Random.Range(1, 100);
				if (rng_music_selector < 60)
				{
					AudioController.control.musicTrack_game = Resources.Load<AudioClip>("sounds/music_2");
				} else
				{
					AudioController.control.musicTrack_game = Resources.Load<AudioClip>("sounds/music_1");
				}


				cc.musicSoundSource.clip = AudioController.control.musicTrack_game;
			}
		}
	}

	IEnumerator If_Circle_Loads_For_Too_Long_Hide_it ()
	{
		// Hides the loading circle after 20 seconds, whether or not sign-in has finished.
		yield return new WaitForSeconds(20f);
		cc.GUIScriptRef.loading_circle.SetActive(false);
	}

	IEnumerator Init_Load_Stuff ()
	{
		yield return new WaitForSeconds(0.1f);

		yield return new WaitForSeconds(0.1f);

		
		// An explosion is created at the camera and destroyed 0.01 seconds later.
		GameObject explosion = (GameObject)Instantiate(cc.unitScriptRef.explosionFab, Camera.main.transform.position, Quaternion.identity);
		Destroy(explosion, 0.01f);

		// For every cannon except 2, 4, 6 and 10, the unit is switched on for a single frame with
		// ground collision off. Collision is turned back on only after the unit is disabled again,
		// so that frame registers no ground hit.
		if (tmp_cannonSelected != 2 && tmp_cannonSelected != 4 && tmp_cannonSelected != 6 && tmp_cannonSelected != 10)
		{
			yield return new WaitForEndOfFrame();
			cc.unitScriptRef.allowedToCollideGround = false;
			cc.unit.SetActive(true);
			yield return new WaitForEndOfFrame();
			cc.unit.SetActive(false);
			cc.unitScriptRef.allowedToCollideGround = true;
		}


		// The game over window and its script are enabled for one frame and then switched off
		// again.
		cc.GUIScriptRef.gameOverWindow.SetActive(true);
		cc.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().enabled = true;
		yield return new WaitForEndOfFrame();
		cc.GUIScriptRef.gameOverWindow.SetActive(false);
		cc.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().enabled = false;


		yield return new WaitForEndOfFrame();
		Load_Enemies();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		firework_prefab = Resources.Load("fxs/firework/firework_animation") as GameObject;
	}

	IEnumerator Spawn_Things_Updater ()
	{

		// Reschedules itself once per fixed step. It stops for good the first time it sees
		// gameOver set, and only a new call starts it again.
		yield return new WaitForFixedUpdate();
		if (!cc.gameOver)
		{

			// prevPos is a Vector2, so it is compared with z = 0. With a threshold of 25, prevPos
			// at (0,0) and the unit at (26,0), the distance is 26, so a spawn attempt fires and
			// prevPos moves to 26.
			float dist = Vector3.Distance(cc.unit.transform.position, prevPos);

			if (dist > dist_needed_to_try_to_spawn_something_new)
			{
				Spawn_Bushes();
				// prevPos moves even when enemy spawning is not allowed, so the next attempt needs
				// another full threshold of travel.
				prevPos = cc.unit.transform.position;

				if (cc.unitScriptRef.allowedToControl && cc.allowed_to_spawn_enemies)
				{
					Spawn_Pickup();
					Spawn_Unit_For();
				}
			}

			StartCoroutine(Spawn_Things_Updater());
		}
	}

	void Spawn_Unit_For ()
	{
		// Calls SpawnUnit at most once per call, and only if some slot in active_enemies is null.
		for ( var i = 0; i < cc.active_enemies.Count; i++ ) {
			if ( cc.active_enemies[i] == null ) {
				SpawnUnit();
				return;
			}
		}
	}

	void Spawn_Bushes ()
	{
		// Scenery is requested at the camera's x plus cc.cameraDivided, at ground height 0.
		GroundAndSkyRef.ActivateTreeOrBush(new Vector2(Camera.main.transform.position.x + cc.cameraDivided, 0));
	}

	IEnumerator Very_Slow_Update ()
	{
		if (cc.unit != null)
		{
			if (!cc.gameOver)
			{
				if (cc.unit.transform.position.y > cc.deep_space_appear_at && !GameInfoController.control.GroundAndSkyRef.deep_space.activeSelf)
				{
					GameInfoController.control.GroundAndSkyRef.deep_space.SetActive(true);
					GameInfoController.control.GroundAndSkyRef.deep_space.GetComponent<Deep_Space_BG_Script>().OnOpen();

				}
				// The air spawn cap is the unit's speed times the multiplier, truncated and
				// capped, and then scaled by height. The cap comes before the scaling, so the
				// result can exceed the limiter. For example, speed 10 times 0.5 gives 5, the
				// limiter of 4 cuts it to 4, and a height of 900 doubles it to 8.
				cc.spawnMaxAir = (int)(cc.unitScriptRef.rb.velocity.magnitude * cc.air_emptyness_multiplier);
				if (cc.spawnMaxAir > cc.air_emptyness_limiter)
				{
					cc.spawnMaxAir = cc.air_emptyness_limiter;
				}


				// The branches are checked from highest to lowest, so only one factor applies:
				// above 1500 gives 4, above 800 gives 2, and above 400 gives 3.
				if (cc.unit.transform.position.y > 1500f)
				{
					cc.spawnMaxAir *= 4;
				} else if (cc.unit.transform.position.y > 800f)
				{
					cc.spawnMaxAir *= 2;
				} else if (cc.unit.transform.position.y > 400f)
				{
					cc.spawnMaxAir *= 3;
				}
				if (cc.Logged_In)
				{
					// Each tick reports only the highest height band reached, and only while
					// reached_deep_space is false.
					if (!cc.reached_deep_space)
					{
						if (cc.unit.transform.position.y >= GameInfoController.control.deep_space_appear_at)
						{
							Social_Controller.control.Height_DeepSpace_Achiv();
						} else if (cc.unit.transform.position.y >= 1200)
						{
							Social_Controller.control.Height_Space_Rocket_Achiv();
						} else if (cc.unit.transform.position.y >= 500)
						{
							Social_Controller.control.Height_Jet_Achiv();
						} else if (cc.unit.transform.position.y >= 150)
						{
							Social_Controller.control.Height_Helicopter_Achiv();
						}
					}

					// Distance is world x plus the offset. As with height, only the highest band
					// reached is reported each tick, and the 5 km one only while it is not yet
					// owned.
					if (cc.unit.transform.position.x + cc.distanceOffsetter90000 >= 1000000)
					{
						Social_Controller.control.Distance_1000km_Achiv();
					} else if (cc.unit.transform.position.x + cc.distanceOffsetter90000 >= 500000)
					{
						Social_Controller.control.Distance_500km_Achiv();
					} else if (cc.unit.transform.position.x + cc.distanceOffsetter90000 >= 100000)
					{
						Social_Controller.control.Distance_100km_Achiv();
					} else if (cc.unit.transform.position.x + cc.distanceOffsetter90000 >= 50000)
					{
						Social_Controller.control.Distance_50km_Achiv();
					} else if (cc.unit.transform.position.x + cc.distanceOffsetter90000 >= 20000)
					{
						Social_Controller.control.Distance_20km_Achiv();
					} else if (cc.unit.transform.position.x + cc.distanceOffsetter90000 >= 10000)
					{
						Social_Controller.control.Distance_10km_Achiv();
					} else if (cc.unit.transform.position.x + cc.distanceOffsetter90000 >= 5000 && !cc.Got_Distance_5km_Achiv)
					{
						Social_Controller.control.Distance_5km_Achiv();
					}
				}

				//blood stuff
				for (int i = 0; i < bloodOnGround.Length; i++)
				{
					// Small blood decals more than 40 units behind the camera are switched off;
					// the big decal uses 60.
					if (bloodOnGround[i].transform.position.x < cc.cameramain.transform.position.x - 40)
					{
						bloodOnGround[i].SetActive(false);
					}
				}

				if (bloodOnGroundBIG.transform.position.x < cc.cameramain.transform.position.x - 60)
				{
					bloodOnGroundBIG.SetActive(false);
				}
			}
		}



		// Keeps rescheduling every second for as long as this object runs, including after game
		// over.
		yield return new WaitForSeconds(1);
		StartCoroutine(Very_Slow_Update());
	}

	public void Null_All_Enemies ()
	{
		// Runs only on the low-memory setting and only once per session. It clears the listed
		// prefab references both on cc and on this controller, then schedules unloading.
		if (cc.if_low_memory_unload_enemies_on_gameover && !has_done_null_enemoes_1_in_this_session)
		{
			cc.enemy_1 = null;
			cc.enemy_2 = null;
			cc.enemy_4 = null;
			cc.enemy_6 = null;
			cc.enemy_8 = null;
			cc.enemy_9 = null;
			cc.enemy_10 = null;
			cc.enemy_11 = null;
			cc.enemy_13 = null;
			cc.enemy_14 = null;
			cc.enemy_15 = null;
			cc.enemy_16 = null;
			cc.enemy_17 = null;
			cc.enemy_18 = null;
			cc.enemy_19 = null;
			cc.enemy_20 = null;
			cc.enemy_21 = null;
			cc.enemy_22 = null;
			cc.enemy_23 = null;
			cc.enemy_24 = null;
			cc.enemy_25 = null;
			cc.enemy_26 = null;
			cc.enemy_27 = null;
			cc.enemy_28 = null;
			cc.enemy_29 = null;
			cc.enemy_30 = null;
			cc.enemy_32 = null;
			cc.enemy_33 = null;
			cc.enemy_34 = null;
			cc.enemy_35 = null;
			cc.enemy_36 = null;
			cc.enemy_37 = null;
			cc.enemy_38 = null;
			cc.enemy_39 = null;
			cc.enemy_40 = null;
			cc.enemy_41 = null;


			enemy_1 = null;
			enemy_2 = null;
			enemy_4 = null;
			enemy_6 = null;
			enemy_8 = null;
			enemy_9 = null;
			enemy_10 = null;
			enemy_11 = null;
			enemy_13 = null;
			enemy_14 = null;
			enemy_15 = null;
			enemy_16 = null;
			enemy_17 = null;
			enemy_18 = null;
			enemy_19 = null;
			enemy_20 = null;
			enemy_21 = null;
			enemy_22 = null;
			enemy_23 = null;
			enemy_24 = null;
			enemy_25 = null;
			enemy_26 = null;
			enemy_27 = null;
			enemy_28 = null;
			enemy_29 = null;
			enemy_30 = null;
			enemy_32 = null;
			enemy_33 = null;
			enemy_34 = null;
			enemy_35 = null;
			enemy_36 = null;
			enemy_37 = null;
			enemy_38 = null;
			enemy_39 = null;
			enemy_40 = null;
			enemy_41 = null;

			//bullets
			cc.unitScriptRef.explosionFab = null;

			Delay_Clear_Grabage();

			has_done_null_enemoes_1_in_this_session = true;
		}
	}

	void Spawn_And_Delete_Enemies ()
	{

		// Listed enemies are created far off-screen at (-500,-500), or (-1500,-1500) for enemy_13,
		// and destroyed after 0.2 seconds; enemy_39 is used only if assigned. All of the
		// once-per-run spawn flags are then cleared.
		GameObject temp_enemy = (GameObject)Instantiate(enemy_10, Vector2.one * -500, Quaternion.identity);
		Destroy(temp_enemy, 0.2f);

		GameObject temp_enemy2 = (GameObject)Instantiate(enemy_23, Vector2.one * -500, Quaternion.identity);
		Destroy(temp_enemy2, 0.2f);

		GameObject temp_enemy3 = (GameObject)Instantiate(enemy_13, Vector2.one * -1500, Quaternion.identity);
		Destroy(temp_enemy3, 0.2f);

		GameObject temp_enemy4 = (GameObject)Instantiate(enemy_14, Vector2.one * -500, Quaternion.identity);
		Destroy(temp_enemy4, 0.2f);

		GameObject temp_enemy6 = (GameObject)Instantiate(enemy_35, Vector2.one * -500, Quaternion.identity);
		Destroy(temp_enemy6, 0.2f);
		if (enemy_39 != null)
		{
			GameObject temp_enemy8 = (GameObject)Instantiate(enemy_39, Vector2.one * -500, Quaternion.identity);
			Destroy(temp_enemy8, 0.2f);
		}

		chainSawSpawned = false;
		extraCannonSpawned = false;
		realUfoSpawned = false;
		spikeWallSpawned = false;
		headSquashSpawned = false;
		spikesOnGroundSpawned = false;
		griffinSpawned = false;
		aeroplaneSpawned = false;
		carSpawned = false;
		whaleSpawned = false;
		koguSpawned = false;
		tankSpawned = false;
		big_meteorite_spawned = false;
		black_baron_spawned = false;
		red_baron_spawned = false;
		heli_gorilla_spawned = false;
		space_monster_spawned = false;
	}

	public void Delay_Clear_Grabage ()
	{
		StartCoroutine(Delay_Clear_Grabage_ROUTINE());
	}

	IEnumerator Delay_Clear_Grabage_ROUTINE ()
	{
		// Waits until the end of the frame before unloading assets and collecting, so objects
		// released during this frame can be reclaimed.
		yield return new WaitForEndOfFrame();
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
		System.GC.WaitForPendingFinalizers();
	}

	public GameObject enemy_1;
	public GameObject enemy_2;
	public GameObject enemy_4;
	public GameObject enemy_6;
	public GameObject[] enemy_7;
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

	public bool chainSawSpawned;
	public bool extraCannonSpawned;
	public bool realUfoSpawned;
	public bool spikeWallSpawned;
	public bool headSquashSpawned;
	public bool spikesOnGroundSpawned;
	public bool griffinSpawned;
	public bool aeroplaneSpawned;
	public bool carSpawned;
	public bool whaleSpawned;
	public bool koguSpawned;
	public bool tankSpawned;
	public bool big_meteorite_spawned;
	public bool black_baron_spawned;
	public bool red_baron_spawned;
	public bool heli_gorilla_spawned;
	public bool space_monster_spawned;
	public bool gun_pickup_spawned;

	public Vector2 prevPos;
	public bool superSpawnerBool;

	public void Check_If_Need_To_Hide_GUI_For_Recording ()
	{
		// Hides the HUD panels and makes the click circle and the unit's line fully clear. The
		// settings button is left at alpha 0.01 rather than 0.
		if (cc.clicked_hide_gui)
		{
			GUIScriptRef.goodieIcon1.transform.parent.parent.gameObject.SetActive(false);
			GUIScriptRef.distance_panel.gameObject.SetActive(false);
			GUIScriptRef.gunImage.transform.parent.parent.gameObject.SetActive(false);
			GUIScriptRef.settingsScript.settings_btn_img.color = new Color(0, 0, 0, 0.01f);
			clickCircle.GetComponent<SpriteRenderer>().color = Color.clear;


			cc.unitScriptRef.lr.material = cc.diffuse;
			cc.unitScriptRef.lr.SetColors(Color.clear, Color.clear);

		}
	}

	private Vector2 remember_vel_for_move_tutorial;
	public GameObject tapobj;
	public GameObject simple_window_with_text;
	public GameObject tut_window;

	/// <summary>
	/// Extra spawn distance, set in Late_Start to 20 on PC and 0 on other builds.
	/// </summary>
	public float additional_spawn_margin_for_PC;
	public float remember_shield_scale;

	public Overlay_Controller oc;

	public GUIScript guiRef;
	public Vector2 remember_prev_enemy7_pos;

	Vector2[] lastEnemyPositionsToNotRepeatGROUND;
	int lastEnemyPositionsToNotRepeatGROUND_which_to_change;

	public GameObject firework_prefab;
	public GameObject hearts_particles;
	public GameObject something_went_wrong_window;

	public int shotsFiredThisRound;
	public int tmp_cannonSelected;
	public int tmp_selectedGun;
	private float dist_needed_to_try_to_spawn_something_new;
	private GameObject gunPickupObj;
	public GameObject chestbomb_4_expl_fab;
	private int _howToCheckToSpawnEnemyOrNot = 5;

	float firecolorupdater_1 = 1.0f;
	float firecolorupdater_2 = 0.2f;
	private bool automatic_aiming_for_jetpack_enabled = true;

	public static string RemoveDuplicates (string input)
	{
		// Keeps one copy of each character, so "banana" yields the three characters b, a and n. A
		// null input throws.
		return new string(input.ToCharArray().Distinct().ToArray());
	}

	/// <summary>
	/// Overwritten in Late_Start with a random per-run limit, so 100 holds only until then.
	/// </summary>
	public int random_limit_of_shells_per_run = 100;
	public bool cannonAimingAllowed = true;
}
