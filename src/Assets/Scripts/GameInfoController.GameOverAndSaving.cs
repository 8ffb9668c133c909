/*
 * Ends a run and shows the game-over flow, resets or restores the player's persistent state, and
 * picks a language. GAMEOVERFUNCTION stops gameplay components, settles the cash booster timer
 * against the level's elapsed time and clears scenery sprite slots. It then opens either a message
 * window or the game-over window, at once or after a click polled by a self-restarting coroutine.
 * Load reads playerInfo.dat through a BinaryFormatter limited by PlayerDataBinder; when the file
 * is absent it calls Clear_Info, whose delayed coroutine resets the tracked fields, pads the
 * ownership lists, grants default items and writes a fresh file with Save. Save and Load mirror
 * each other field by field between this controller and PlayerData, so a field added to one needs
 * adding to the other.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;
using ControlsManager;

using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using System;
using DG.Tweening;

using ChartboostSDK;
using GameAnalyticsSDK;

public partial class GameInfoController : MonoBehaviour {

    /// <summary>
    /// Only ever switches the music source on; when music_activated is false it leaves the source's
    /// enabled state as it is.
    /// </summary>
    public void Start_Playing_Music()
    {
        if(music_activated)
        {
            musicSoundSource.enabled = true;
        }
    }

    /// <summary>
    /// need_to_click_for_gameover_to_appear chooses whether the next window opens at once or waits
    /// for a click, tap or confirm press. The gameplay components are switched off before any
    /// window is shown, so nothing keeps moving behind it.
    /// </summary>
    public void GAMEOVERFUNCTION(bool need_to_click_for_gameover_to_appear)
    {
        Debug.Log("game over function");

        //Stop the catching controller
        GameLevelControllerScriptRef.enabled = false;

        //Stop the scrolling of g/s and Mover Script
        cameramain.GetComponent<MoverScript>().enabled = false;

        //Turn Off Particle Trails
        unitScriptRef.rocketObj.SetActive(false);
        unitScriptRef.jetpack_soundsource.enabled = false;

        //Turn off the cape
        unitScriptRef.cape.gameObject.SetActive(false);

        //Wind Align and Adjust
        if(unit.transform.position.y < 500f)
        {
            GroundAndSkyRef.Align_Ground_on_Game_Over();
        }

        //*** SET BOOSTER INFO ***
        control.cash_booster_remaining_time -= Time.timeSinceLevelLoad;

        //Check if has died in space
        if(unitScriptRef.dead)
        {
            // A death counts for the space achievement only at or above space_appear_at, and dead
            // is checked first, so a run that ends without the unit dying never grants it.
            if(unit.transform.position.y >= space_appear_at)
            {
                Social_Controller.control.Die_In_Space_Achiv();
            }
        }
       

        //Stop SFX on all active enemies
        for(int i = 0; i < active_enemies.Count;i++)
        {
            // Entries may be null or lack an AudioSource, so both are checked before the source is
            // disabled.
            if(active_enemies[i] != null && active_enemies[i].GetComponent<AudioSource>() != null)
            {
                active_enemies[i].GetComponent<AudioSource>().enabled = false;
            }
        }

        // && binds tighter than ||, so this reads as (activated and expired) or (bought but
        // waiting and expired). When it holds, both booster states are cleared and the reward is
        // left pending through booster_finished_on_this_level_but_still_need_to_reward.
        if(cash_booster_has_been_activated && control.cash_booster_remaining_time < 0f
        || bought_cashbooster_waiting_to_start_counter && control.cash_booster_remaining_time < 0f)
        {
             booster_finished_on_this_level_but_still_need_to_reward = true;
             bought_cashbooster_waiting_to_start_counter = false;
             cash_booster_has_been_activated = false;
        }

        //Clear Environment, to prevent bug where
        //it creates clouds, trees at same position as end of the level
        for(int i = 0; i < GameLevelControllerScriptRef.GroundAndSkyRef.cloudSprites.Length;i++)
        {
            // Slots are set to null rather than removed, so the arrays keep their lengths for
            // whatever refills them.
            GameLevelControllerScriptRef.GroundAndSkyRef.cloudSprites[i] = null;
        }
        for(int i = 0; i < GameLevelControllerScriptRef.GroundAndSkyRef.treesAndBushesSprites.Length;i++)
        {
            GameLevelControllerScriptRef.GroundAndSkyRef.treesAndBushesSprites[i] = null;
        }
   

        for(int i = 0; i < GameLevelControllerScriptRef.GroundAndSkyRef.planets.Length;i++)
        {
            GameLevelControllerScriptRef.GroundAndSkyRef.planets[i] = null;
        }

        //Show Message Before GameOver Screen
        
        if(need_to_show_message_before_game_over && !automatic_cash_collecting)
        {
            // The message window takes priority over the game-over window, and
            // automatic_cash_collecting suppresses both. Here the click variant starts the polling
            // coroutine; otherwise the message opens in this same call.
            if(need_to_click_for_gameover_to_appear)
            {
                StartCoroutine(Message_Before_Game_Over_Window_Listener());
                Debug.Log("show message before game over");
            }
            else
            {
                Show_MSG();
            }
            
        }
        else
        {
            // The game-over window is opened only if it is not already visible, which keeps a
            // second call from starting another listener or replaying the click sound.
            if(control.GUIScriptRef.gameOverWindow.activeSelf == false && !automatic_cash_collecting)
            {
                Debug.Log("need or no : " + need_to_click_for_gameover_to_appear);

                if(need_to_click_for_gameover_to_appear)
                {
                    // Waits for input before Show_GameOver; the else branch opens the window
                    // immediately.
                    StartCoroutine(Game_Over_Window_Listener());
                }
                else
                {
                    Show_GameOver();
                }
            }
        }

        //Close Shield
        if(unitScriptRef.shield_active)
        {
            // The shield is closed using the scale stored earlier in remember_shield_scale.
            GameLevelControllerScriptRef.Deactivate_Shield(GameLevelControllerScriptRef.remember_shield_scale);
        }
    }


    /// <summary>
    /// Guarded by the window's active state, so repeated calls from the listener or
    /// GAMEOVERFUNCTION open it once and play the click sound once. Disabling CameraFollow on the
    /// main camera's grandparent stops the view from tracking the unit while the window is up.
    /// </summary>
    void Show_MSG()
    {
        if(control.GUIScriptRef.message_before_game_window.activeSelf == false)
        {
            control.GUIScriptRef.message_before_game_window.gameObject.SetActive(true);

            //Set game focus to UI
            UnityEngine.Camera.main.transform.parent.parent.transform.GetComponent<CameraFollow>().enabled = false;

            AudioController.control.clickMenuSound();
            Debug.Log("clicked show msg screen");
        }
    }

    /// <summary>
    /// Checks for input about every 0.01 seconds. GetMouseButtonDown and a touch in its Began phase
    /// are true only on the frame the press starts, so the check must run often; when nothing is
    /// pressed the coroutine starts a fresh copy of itself and ends instead of looping. After a
    /// press, showing the window is delayed until the current frame has finished rendering.
    /// </summary>
    public IEnumerator Message_Before_Game_Over_Window_Listener()
    {

        yield return new WaitForSeconds(0.01f);

        if(Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) || ControlsManager.ControlsManagerPC.control.GetButtonDown(ControlsManager.ControlsManagerPC.ButtonTypes.confirm))
        {
            yield return new WaitForEndOfFrame();

            Show_MSG();
        }
        else
        {
            StartCoroutine(Message_Before_Game_Over_Window_Listener());
        }
    }


    /// <summary>
    /// Activates the window, enables GameOverWindowScript and calls its Init, then stops the camera
    /// following. Unlike Show_MSG it has no guard of its own; GAMEOVERFUNCTION checks the window's
    /// active state before reaching it on the direct path.
    /// </summary>
    public void Show_GameOver()
    {
        control.GUIScriptRef.gameOverWindow.SetActive(true);
        control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().enabled = true;
        control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().Init();
        control.cameraFollowRef.enabled = false;
        AudioController.control.clickMenuSound();
        Debug.Log("clicked show gameover screen");
    }
    /// <summary>
    /// Same polling pattern as Message_Before_Game_Over_Window_Listener, ending in Show_GameOver
    /// instead of Show_MSG.
    /// </summary>
    IEnumerator Game_Over_Window_Listener()
    {
        yield return new WaitForSeconds(0.01f);

        if(Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) || ControlsManager.ControlsManagerPC.control.GetButtonDown(ControlsManager.ControlsManagerPC.ButtonTypes.confirm))
        {
            yield return new WaitForEndOfFrame();

            Show_GameOver();
        }
        else
        {
            StartCoroutine(Game_Over_Window_Listener());
        }
    }






//DEbug
    void OnGUI()
    {
        // Both immediate-mode buttons are drawn only while allowed_to_show_debug is set. OnGUI can
        // run several times per frame, and GUI.Button returns true only on the event where the
        // click lands.
        if(allowed_to_show_debug)
        {
            if(GUI.Button(new Rect(0, 0, 35,35), "X"))
            {
                // Pressing X clears the flag, so neither button is drawn again until the flag is
                // set elsewhere.
                allowed_to_show_debug = false;
            }
            if (GUI.Button (new Rect(50, 25, 500, 50), "give 100mil cash and 50k shells"))
            {
                // Overwrites rather than adds: gold becomes exactly 100,000,000 and shells exactly
                // 50,000.
                playerGold = 100000000;
                playerShells = 50000;
            }

        }
    }

    /// <summary>
    /// Handler for Chartboost's rewarded-video completion; it only logs the reward amount.
    /// </summary>
    private void didCompleteRewardedVideo(CBLocation location, int reward)
    {
        Debug.Log(String.Format("Completed video with reward: {0}", reward));
    }

    /// <summary>
    /// OnEnable and OnDisable pair the subscription with its removal, so the static event stops
    /// calling into this component once it is disabled or destroyed.
    /// </summary>
    void OnEnable()
    {
        Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
    }

    void OnDisable()
    {
        Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
    }

    /// <summary>
    /// Turns 0 to 255 channel values into 0 to 1 values by dividing each by 255; for example (255,
    /// 128, 0, 255) gives (1, about 0.502, 0, 1). Inputs above 255 give components above 1, since
    /// nothing clamps them.
    /// </summary>
    public static Vector4 hexColor(float r, float g, float b, float a)
    {

        Vector4 c = new Vector4(r / 255f, g / 255f, b / 255f, a / 255f);

        return c;
    }

    /// <summary>
    /// Sets the exposed parameter sfxVol on the in-game SFX mixer and sfxVol2 on the settings
    /// mixer, in decibels: -80 when all sounds are muted, -5 otherwise. Both mixers are set
    /// together so menu and gameplay effects follow one setting.
    /// </summary>
    public void CheckVolumes()
    {
        if(control.all_sounds_muted)
        {
            AudioController.control.ingameSFXMixer.audioMixer.SetFloat("sfxVol", -80);
            AudioController.control.settingsMixer.audioMixer.SetFloat("sfxVol2", -80);
        }
        else
        {
            AudioController.control.ingameSFXMixer.audioMixer.SetFloat("sfxVol", -5);
            AudioController.control.settingsMixer.audioMixer.SetFloat("sfxVol2", -5);
            
        }
    }
    public void Update_Bought_Lists()
    {
        // Fixed shop sizes are written to the shared control instance before the lists are padded
        // below.
        control.numberOfCharactersInShop = 51;
        control.numberOfCannonItemsInShop = 15;
        control.numberOfGunsItemsInShop = 17;
        control.numberOfGoodiesItemsInShop = 16;

        // Pads boughtCharacter with false up to the shop size and never shortens it. The loop runs
        // once per shop slot but adds only while the list is short; a 45-entry list gains 6
        // entries in the first 6 passes and the rest do nothing. After an add, entry 0 is forced
        // true, so the first character is owned even when the list started empty.
        for(int i = 0; i < numberOfCharactersInShop; i++)
        {
            if(boughtCharacter.Count < numberOfCharactersInShop)
            {
                boughtCharacter.Add(false);

                if(boughtCharacter[0] == false)
                {
                    boughtCharacter[0] = true;
                }
            }
        }

        // Same padding for guns, with gun 0 kept owned.
        for(int i = 0; i < numberOfGunsItemsInShop; i++)
        {
            if(boughtGun.Count < numberOfGunsItemsInShop)
            {
                boughtGun.Add(false);

                if(boughtGun[0] == false)
                {
                    boughtGun[0] = true;
                }
            }
        }

        //Cannons
        for(int i = 0; i < numberOfCannonItemsInShop; i++)
        {
            // Cannons and goodies are padded the same way but get no default owned entry here;
            // Delay_Clear grants cannon 5 itself.
            if(boughtCannon.Count < numberOfCannonItemsInShop)
            {
                control.boughtCannon.Add(false);
            }
        }

        //Goodies
        for(int i = 0; i < numberOfGoodiesItemsInShop; i++)
        {
            if(boughtGoodies.Count < numberOfGoodiesItemsInShop)
            {
                boughtGoodies.Add(false);
            }
        }

    }
    /// <summary>
    /// Returns at once; the reset and the save happen later in Delay_Clear, so callers such as Load
    /// see the old values until that coroutine runs.
    /// </summary>
    public void Clear_Info()
    {
        StartCoroutine(Delay_Clear());
    }
    /// <summary>
    /// Waits two end-of-frame points before touching anything, then zeroes currency, records, flags
    /// and counters, rebuilds ownership, and finally saves. loadedSave becomes true only at the
    /// very end, after Save has written the file.
    /// </summary>
    IEnumerator Delay_Clear()
    {
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();

        Debug.Log("<<<do the clear!>>>");


        playerGold = 0;
        playerShells = 0;
        total_grinding_time = 0;
        distanceRecord = 0;
        distanceRecord_daily = 0;
        Time_Controller.control.won_something = false;

        hasPickedDifferentLanguage = false;
        
        // Padding must come before the ownership loops and the fixed-index grants below, which
        // need at least 20 character entries and 6 cannon entries.
        Update_Bought_Lists();

        prestigeActivated = false;

        //Mobs

        for(int i = 0; i < boughtCharacter.Count;i++)
        {
            // Clears entry 0 too, even though Update_Bought_Lists just forced it true; the
            // defaults are granted again after the next frame.
            if(boughtCharacter[i] == true)
            {
                boughtCharacter[i] = false;
            }
        }




        unitSelected = 0;
        characterScrollerXpos = -200f;
        select_random_unit_enabled = false;

        //Guns
        for(int i = 0; i < boughtGun.Count; i++)
        {
            if(boughtGun[i] == true)
            {
                boughtGun[i] = false;
            }
        }
        selectedGun = 0;
        gunScrollerXpos = 0f;

        //Cannons
        for(int i = 0; i < boughtCannon.Count; i++)
        {
            if(boughtCannon[i] == true)
            {
                boughtCannon[i] = false;

            }
        }
        // Cannon 5 is the default selection, matching the cannon granted after the frame wait
        // below.
        cannonSelected = 5;
        cannonScrollerXpos = 0f;
        //Goodies
        for(int i = 0; i < boughtGoodies.Count; i++)
        {
            if(boughtGoodies[i] == true)
            {
                boughtGoodies[i] = false;
            }
        }
        goodie1BTNSelected = -1;
        goodie2BTNSelected = -1;
        goodie3BTNSelected = -1;
        goodie4BTNSelected = -1;

        goodiesScrollerXpos = 0f;

        //Nukes
        number_of_nukes_owned = 0;
        number_of_times_showed_star_on_gameover_screen_tnx_to_nuke = 0;

        // The default grants must stay after the clearing loops above, which would otherwise undo
        // them.
        yield return new WaitForEndOfFrame();

        // Character 0, cannon 5, gun 0 and character 19 start owned, so the selections set above
        // (unit 0, cannon 5, gun 0) point at owned items.
        boughtCharacter[0] = true;
        boughtCannon[5] = true;
        boughtGun[0] = true;
        boughtCharacter[19] = true; //Space Woman
        
        //GUI
        shop_explained_goodies_player_clicked_ok = false;
        char_shop_explained_player_clicked_ok = false;
        bow_arrow_explained_player_clicked_ok = false;
        youve_collected_100_shells_explained = false;
        first_shoot_explained = false;
        has_said_to_get_your_free_cash_booster = false;
        showed_thanks_for_activating_prestige_msg = false;
        has_showed_deep_space_glide_tutorial = false;
        how_many_times_has_gives_a_25_shells_present = 0;

        //Achiv
        number_of_times_hit_goomba = 0;
        number_of_times_hit_small_bird = 0;
        number_of_times_hit_bombs = 0;
        number_of_times_got_on_fire = 0;
        number_of_times_hit_ground_spikes = 0;
        number_of_times_hit_spikes = 0;
        number_of_times_launched_from_cannon = 0;
        number_of_bullets_shot = 0;
        number_of_nukes_used = 0;
        total_number_of_cash_spent = 0;
        number_of_times_watched_ads = 0;
        
        reached_deep_space = false;

        // The two bounce values go back to 1 rather than to 0 like the counters above.
        goomba_bonus_bounce = 1f;
        bombs_bonus_bounce = 1f;

        reached_space_achiv = false;
        number_of_extra_unlocked_chars = 0;
        Got_Distance_5km_Achiv = false;

        bought_cashbooster_waiting_to_start_counter = false;
        bought_cashbooster_which_one_time = 0f;
        bought_cashbooster_which_one_percentage = 0f;

        cash_booster_has_been_activated = false;
        cash_booster_remaining_time = 0f;
        total_cash_booster_profit = 0;

        // Unlike the other booster fields this one resets to true, so a fresh profile starts with
        // one free booster.
        has_1_free_cash_boost = true;
        
        //old
        how_many_times_has_asked_to_review_game = 0;

        //Booster
        num_specialoffer_has_been_showed_in_this_game = 0;

        // Not among the fields Save writes to PlayerData, so it is not restored by Load.
        was_called_of_clear_info_so_need_to_precheck_cloud_once = true;


        //Settings
        music_activated = true;
        all_sounds_muted = false;
        fullscreen = true;
        bloomIsActive = true;
        resolutionSelected = 0;

        //Controls

        ControlsSave = string.Empty;
        //Test builds get extra player info
        if (BUILDMODE == BuildMode.TestRunning)
        {
            // Applied before the first save, so in test-running builds the boosted profile is what
            // gets written to disk.
            SPECIAL_USER();
        }

        // Writing playerInfo.dat here means the next Load finds a file and restores it instead of
        // clearing again.
        Save();
        Debug.Log("FIRST EVER GAME LAUNCH, SO CLEAR DATA");
        loadedSave = true;
    }



    /// <summary>
    /// Marks every character as owned, takes back characters 39 through 44, and sets large balances
    /// of gold, shells and nukes. It indexes up to 44, so boughtCharacter needs at least 45 entries
    /// by the time Delay_Clear calls it.
    /// </summary>
    void SPECIAL_USER()
    {
        playerGold = 200000000;
        playerShells = 750;
        number_of_nukes_owned = 9999;
        
        for(int i = 0; i < boughtCharacter.Count;i++)
        {
            boughtCharacter[i] = true;
        }
        boughtCharacter[39] = false;
        boughtCharacter[40] = false;
        boughtCharacter[41] = false;
        boughtCharacter[42] = false;
        boughtCharacter[43] = false;
        boughtCharacter[44] = false;
    }



    /********************************* SAVE LOAD Related **********************************/

    public void Save()
    {
        // File.Create replaces any existing playerInfo.dat with a new empty file before anything
        // is written. The ownership lists are handed to PlayerData by reference, so their contents
        // are serialized as they stand at this moment.
        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Create (Application.persistentDataPath + "/playerInfo.dat");

        PlayerData data = new PlayerData();
            
        data.total_grinding_time = total_grinding_time;
        data.distanceRecord = distanceRecord;
        data.distanceRecord_daily = distanceRecord_daily;

        //Language
        data.language = language;
        data.hasPickedDifferentLanguage = hasPickedDifferentLanguage;

        data.prestigeActivated = prestigeActivated;
        data.playerGold = playerGold;
        data.playerShells = playerShells;

        data.unitSelected = unitSelected;
        data.boughtCharacter = boughtCharacter;
        data.characterScrollerXpos = characterScrollerXpos;
        data.select_random_unit_enabled = select_random_unit_enabled;

        data.Auto_Sign_In = Auto_Sign_In;

        data.number_of_times_hit_goomba = number_of_times_hit_goomba;
        data.number_of_times_hit_small_bird = number_of_times_hit_small_bird;
        data.number_of_times_hit_bombs = number_of_times_hit_bombs;
        data.number_of_times_hit_spikes = number_of_times_hit_spikes;
        data.number_of_times_got_on_fire = number_of_times_got_on_fire;
        data.number_of_times_hit_ground_spikes = number_of_times_hit_ground_spikes;
        data.goomba_bonus_bounce = goomba_bonus_bounce;
        data.bombs_bonus_bounce = bombs_bonus_bounce;

        data.reached_space_achiv = reached_space_achiv;
        data.number_of_extra_unlocked_chars = number_of_extra_unlocked_chars;
        data.Got_Distance_5km_Achiv = Got_Distance_5km_Achiv;

        data.number_of_times_launched_from_cannon = number_of_times_launched_from_cannon;

        data.number_of_bullets_shot = number_of_bullets_shot;
        data.number_of_nukes_used = number_of_nukes_used;
        data.total_number_of_cash_spent = total_number_of_cash_spent;
        data.number_of_times_watched_ads = number_of_times_watched_ads;
        data.reached_deep_space = reached_deep_space;



        data.selectedGun = selectedGun;
        data.boughtGun = boughtGun;
        data.gunScrollerXpos = gunScrollerXpos;

        data.cannonSelected = cannonSelected;
        data.cannonScrollerXpos = cannonScrollerXpos;
        data.boughtCannon = boughtCannon;

        data.goodiesScrollerXpos = goodiesScrollerXpos;
        data.boughtGoodies = boughtGoodies;
        data.goodie1BTNSelected = goodie1BTNSelected;
        data.goodie2BTNSelected = goodie2BTNSelected;
        data.goodie3BTNSelected = goodie3BTNSelected;
        data.goodie4BTNSelected = goodie4BTNSelected;


        data.number_of_nukes_owned = number_of_nukes_owned;
        data.number_of_times_showed_star_on_gameover_screen_tnx_to_nuke = number_of_times_showed_star_on_gameover_screen_tnx_to_nuke;

        //GUI Achib
        data.music_activated = music_activated;
        data.all_sounds_muted = all_sounds_muted;
        data.shop_explained_goodies_player_clicked_ok = shop_explained_goodies_player_clicked_ok;
        data.char_shop_explained_player_clicked_ok = char_shop_explained_player_clicked_ok;
        data.bow_arrow_explained_player_clicked_ok = bow_arrow_explained_player_clicked_ok;
        data.youve_collected_100_shells_explained = youve_collected_100_shells_explained;
        data.first_shoot_explained = first_shoot_explained;
        data.has_said_to_get_your_free_cash_booster = has_said_to_get_your_free_cash_booster;
        data.showed_thanks_for_activating_prestige_msg = showed_thanks_for_activating_prestige_msg;
        data.has_showed_deep_space_glide_tutorial = has_showed_deep_space_glide_tutorial;
        data.how_many_times_has_asked_to_review_game = how_many_times_has_asked_to_review_game;
        data.how_many_times_has_gives_a_25_shells_present = how_many_times_has_gives_a_25_shells_present;

        //BSOSTER
        data.bought_cashbooster_waiting_to_start_counter = bought_cashbooster_waiting_to_start_counter;
        data.bought_cashbooster_which_one_time = bought_cashbooster_which_one_time;
        data.bought_cashbooster_which_one_percentage = bought_cashbooster_which_one_percentage;

        data.cash_booster_has_been_activated = cash_booster_has_been_activated;
        data.cash_booster_remaining_time = cash_booster_remaining_time;
        data.total_cash_booster_profit = total_cash_booster_profit;
        data.has_1_free_cash_boost = has_1_free_cash_boost;
        data.num_specialoffer_has_been_showed_in_this_game = num_specialoffer_has_been_showed_in_this_game;

        //new date
        data.remember_current_date = remember_current_date;

        //Resolution
        data.fullscreen = fullscreen;
        data.bloomIsActive = bloomIsActive;
        data.resolutionSelected = resolutionSelected;

        // ControlsSave is replaced on each save by the bindings read from the controls manager, so
        // a value cleared or loaded earlier does not reach the file.
        ControlsSave = ControlsManager.ControlsManagerPC.control.playerActions.Save();

        data.ControlsSave = ControlsSave;

        bf.Serialize (file, data);
        file.Close();

    }



    public void Load()
    {
        // With no save file, Clear_Info schedules a reset that also writes one, so a first launch
        // ends with a file on disk. With a file, the data is deserialized through
        // PlayerDataBinder, which throws on any type outside its allowed set before any field is
        // assigned.
        if (File.Exists(Application.persistentDataPath + "/playerInfo.dat"))
        {
               
            Debug.Log("Loaded Save");
                
            BinaryFormatter bf = new BinaryFormatter();
            // Without a binder the formatter would create any type named in the file; with this
            // one, only types that IsAllowed accepts can be created.
            bf.Binder = new PlayerDataBinder();
            FileStream file = File.Open (Application.persistentDataPath + "/playerInfo.dat", FileMode.Open);
            PlayerData data = (PlayerData)bf.Deserialize(file);
            file.Close();

            //Distance
            total_grinding_time = data.total_grinding_time;
            distanceRecord = data.distanceRecord;
            distanceRecord_daily = data.distanceRecord_daily;

            //Language
            language = data.language;
            hasPickedDifferentLanguage = data.hasPickedDifferentLanguage;


            prestigeActivated = data.prestigeActivated;
            playerGold = data.playerGold;
            playerShells = data.playerShells;
            unitSelected = data.unitSelected;
            // The saved lists replace the live ones outright and keep whatever length they were
            // saved with.
            boughtCharacter = data.boughtCharacter;
            characterScrollerXpos = data.characterScrollerXpos;
            select_random_unit_enabled = data.select_random_unit_enabled;

            Auto_Sign_In = data.Auto_Sign_In;

            number_of_times_hit_goomba = data.number_of_times_hit_goomba;
            number_of_times_hit_small_bird = data.number_of_times_hit_small_bird;
            number_of_times_hit_bombs = data.number_of_times_hit_bombs;
            number_of_times_got_on_fire = data.number_of_times_got_on_fire;
            number_of_times_hit_ground_spikes = data.number_of_times_hit_ground_spikes;
            number_of_times_hit_spikes = data.number_of_times_hit_spikes;
            number_of_times_launched_from_cannon = data.number_of_times_launched_from_cannon;

            number_of_bullets_shot = data.number_of_bullets_shot;
            number_of_nukes_used = data.number_of_nukes_used;
            total_number_of_cash_spent = data.total_number_of_cash_spent;
            number_of_times_watched_ads = data.number_of_times_watched_ads;
            reached_deep_space = data.reached_deep_space;

            goomba_bonus_bounce = data.goomba_bonus_bounce;
            bombs_bonus_bounce = data.bombs_bonus_bounce;

            reached_space_achiv = data.reached_space_achiv;
            number_of_extra_unlocked_chars = data.number_of_extra_unlocked_chars;
            Got_Distance_5km_Achiv = data.Got_Distance_5km_Achiv;


            selectedGun = data.selectedGun;
            boughtGun = data.boughtGun;
            gunScrollerXpos = data.gunScrollerXpos;

            cannonSelected = data.cannonSelected;
            cannonScrollerXpos = data.cannonScrollerXpos;
            boughtCannon = data.boughtCannon;

            goodiesScrollerXpos = data.goodiesScrollerXpos;
            boughtGoodies = data.boughtGoodies;
            goodie1BTNSelected = data.goodie1BTNSelected;
            goodie2BTNSelected = data.goodie2BTNSelected;
            goodie3BTNSelected = data.goodie3BTNSelected;
            goodie4BTNSelected = data.goodie4BTNSelected;

            number_of_nukes_owned = data.number_of_nukes_owned;
            number_of_times_showed_star_on_gameover_screen_tnx_to_nuke = data.number_of_times_showed_star_on_gameover_screen_tnx_to_nuke;

            //GUI Achiv
            music_activated = data.music_activated;
            all_sounds_muted = data.all_sounds_muted;
            
            shop_explained_goodies_player_clicked_ok = data.shop_explained_goodies_player_clicked_ok;
            char_shop_explained_player_clicked_ok = data.char_shop_explained_player_clicked_ok;
            bow_arrow_explained_player_clicked_ok = data.bow_arrow_explained_player_clicked_ok;
            youve_collected_100_shells_explained = data.youve_collected_100_shells_explained;
            first_shoot_explained = data.first_shoot_explained;
            has_said_to_get_your_free_cash_booster = data.has_said_to_get_your_free_cash_booster;
            showed_thanks_for_activating_prestige_msg = data.showed_thanks_for_activating_prestige_msg;
            has_showed_deep_space_glide_tutorial = data.has_showed_deep_space_glide_tutorial;
            how_many_times_has_asked_to_review_game = data.how_many_times_has_asked_to_review_game;
            how_many_times_has_gives_a_25_shells_present = data.how_many_times_has_gives_a_25_shells_present;
            //Booster
            bought_cashbooster_waiting_to_start_counter = data.bought_cashbooster_waiting_to_start_counter;
            bought_cashbooster_which_one_time = data.bought_cashbooster_which_one_time;
            bought_cashbooster_which_one_percentage = data.bought_cashbooster_which_one_percentage;

            cash_booster_has_been_activated = data.cash_booster_has_been_activated;
            cash_booster_remaining_time = data.cash_booster_remaining_time;
            total_cash_booster_profit = data.total_cash_booster_profit;
            has_1_free_cash_boost = data.has_1_free_cash_boost;
            num_specialoffer_has_been_showed_in_this_game = data.num_specialoffer_has_been_showed_in_this_game;

            //new date
            remember_current_date = data.remember_current_date;

            //***** Controls
            ControlsSave = data.ControlsSave;

            //Resolution
            fullscreen = data.fullscreen;
            bloomIsActive = data.bloomIsActive;
            resolutionSelected = data.resolutionSelected;
            
            //loaded save
            loadedSave = true;

            // On PC the stored resolution is applied right after loading, and
            // first_shoot_explained is forced true, overriding the loaded value.
            if(PC_VERSION)
            {
                SetResolution();

                //Don't force tweens on PC
                first_shoot_explained = true;
            }
        }
        else
        {
            Clear_Info();
        }

    }

    //Only lets the save file bring back plain data types
    sealed class PlayerDataBinder : SerializationBinder
    {
        /// <summary>
        /// Called by the formatter for each type name in the stream. The name is resolved with its
        /// assembly qualifier; a type that cannot be found or is not allowed ends deserialization
        /// with a SerializationException.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type t = Type.GetType(typeName + ", " + assemblyName);
            if (t != null && IsAllowed(t))
            {
                return t;
            }
            throw new SerializationException("Type not allowed in save data: " + typeName);
        }

        /// <summary>
        /// Checks recursively. Arrays are judged by their element type; generic types need every
        /// type argument allowed and are then judged by their open definition. For
        /// List&lt;bool&gt;, bool passes as a primitive and List&lt;&gt; passes by namespace, so it
        /// is accepted; a generic type with any refused argument is refused.
        /// </summary>
        static bool IsAllowed(Type t)
        {
            if (t.IsArray)
            {
                return IsAllowed(t.GetElementType());
            }
            if (t.IsGenericType)
            {
                foreach (Type arg in t.GetGenericArguments())
                {
                    if (!IsAllowed(arg))
                    {
                        return false;
                    }
                }
                t = t.GetGenericTypeDefinition();
            }
            // Besides primitives, enums, string, decimal and DateTime, any type in
            // System.Collections.Generic and any type from PlayerData's own assembly passes.
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                || t.Namespace == "System.Collections.Generic"
                || t.Assembly == typeof(PlayerData).Assembly;
        }
    }



    //********************* LANGUAGE **********************************
    //Translate Any Word

    public static string TranslateWord(Word w)
    {
        // Two-level lookup: the table for the current static language, then the entry for the
        // word.
        return structureOfLanguages [language] [w];
    }


    /// <summary>
    /// Maps only while the player has not chosen a language by hand. Each recognised system
    /// language sets the matching Language value and sends a GameAnalytics design event tagged
    /// Auto; any other system language leaves language as it was, for example a value restored by
    /// Load.
    /// </summary>
    void SetLanguageBasedOnSystemLanguage()
    {
        if(hasPickedDifferentLanguage == false)
        {
            //English
            if(Application.systemLanguage == SystemLanguage.English)
            {
                language = Language.English;
                Debug.Log("autoset language");
                GameAnalytics.NewDesignEvent("Language:English (Auto)");
            }
            //French
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                language = Language.French;
                Debug.Log("autoset language");
                GameAnalytics.NewDesignEvent("Language:French (Auto)");
            }
            //German
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                language = Language.German;
                Debug.Log("autoset language");
                GameAnalytics.NewDesignEvent("Language:German (Auto)");
            }
            //Italian
            else if (Application.systemLanguage == SystemLanguage.Italian)
            {
                language = Language.Italian;
                Debug.Log("autoset language");
                GameAnalytics.NewDesignEvent("Language:Italian (Auto)");
            }
            //Spanish
            else if (Application.systemLanguage == SystemLanguage.Spanish)
            {
                language = Language.Spanish;
                Debug.Log("autoset language");
                GameAnalytics.NewDesignEvent("Language:Spanish (Auto)");
            }
            //Portuguese
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                language = Language.Portuguese;
                Debug.Log("autoset language");
                GameAnalytics.NewDesignEvent("Language:Portuguese (Auto)");
            }
            //Japanese
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {              
                language = Language.Japanese;
                Debug.Log("autoset language");
                GameAnalytics.NewDesignEvent("Language:Japanese (Auto)");
            }
            //Korean
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                language = Language.Korean;
                Debug.Log("autoset language");
                GameAnalytics.NewDesignEvent("Language:Korean (Auto)");
            }
            //Russian
            else if (Application.systemLanguage == SystemLanguage.Russian)
            {
                language = Language.Russian;
                Debug.Log("autoset language");
                GameAnalytics.NewDesignEvent("Language:Russian (Auto)");
            }
            //Arabic
            else if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                language = Language.Arabic;
                Debug.Log("autoset language");
                GameAnalytics.NewDesignEvent("Language:Arabic (Auto)");
            }
            //Chinese Tradition
            else if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                // Unity reports traditional and simplified Chinese as separate system languages,
                // and each maps to its own Language value.
                language = Language.Chinese_Trd;
                Debug.Log("autoset chinese trd language");
                GameAnalytics.NewDesignEvent("Language:ChineseTraditional (Auto)");
            }
            //Chinese Simplified
            else if (Application.systemLanguage == SystemLanguage.ChineseSimplified)
            {
                language = Language.Chinese_Sim;
                Debug.Log("autoset chinese sim language");
                GameAnalytics.NewDesignEvent("Language:ChineseSimplified (Auto)");
            }
            else if (Application.systemLanguage == SystemLanguage.Thai)
            {
                language = Language.Thai;
                Debug.Log("autoset thai language");
                GameAnalytics.NewDesignEvent("Language:Thai (Auto)");
            }
            else if (Application.systemLanguage == SystemLanguage.Indonesian)
            {
                language = Language.Indonesian;
                Debug.Log("autoset Indonesian language");
                GameAnalytics.NewDesignEvent("Language:Indonesian (Auto)");
            }
            else if (Application.systemLanguage == SystemLanguage.Turkish)
            {
                language = Language.Turkish;
                Debug.Log("autoset Turkish language");
                GameAnalytics.NewDesignEvent("Language:Turkish (Auto)");
            }       
        }
    }
}
