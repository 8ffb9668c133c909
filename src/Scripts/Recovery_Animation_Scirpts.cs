/*
 * Provides handlers that play sounds, spawn effects, restart survive animations, and flash or
 * shake the screen during a unit's recovery. Every unit sound goes through the AudioSource on
 * GameInfoController.control.unitScriptRef, so a pitch set by one handler carries over to later
 * ones. Most sound handlers do nothing while the game-over screen object is active. Two counters
 * limit some sounds to one play for the life of this component, and nothing in this class resets
 * them. The loop handlers jump an Animator state to a fixed normalized time and set speed back to
 * 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Recovery_Animation_Scirpts : MonoBehaviour {
    /// <summary>
    /// Shared by Play_Recovery_Sound and Play_SeaTurtle_Sound: once either has counted a call, the
    /// other plays nothing, because the first needs 0 and the second needs 1 or less after its own
    /// increment.
    /// </summary>
    int number_of_times_played_sound;
    int number_of_times_played_harp_sound;

    /// <summary>
    /// The coroutine runs on this MonoBehaviour, so deactivating or destroying this object stops
    /// the shaking early.
    /// </summary>
    private void Unit_12_Shake_Camera()
    {
        StartCoroutine(Shake());
    }

    public void Play_Recovery_Sound()
    {
        // The counter rises only when the sound actually plays, so calls made while the game-over
        // screen is showing do not use up the single play.
        if (!GameInfoController.control.gameOverScriptRef.gameObject.activeSelf)
        {
            if (number_of_times_played_sound == 0)
            {
                number_of_times_played_sound += 1;
                // Pitch is reset to 1 because Unit_9_GrapeSoda and Unit_33_Random_Position leave
                // the shared source at a random pitch between 0.9 and 1.1.
                GameInfoController.control.unitScriptRef.unit_soundsource.pitch = 1;
                // The int overload of Random.Range excludes its upper bound, so any clip index can
                // be picked; the array must not be empty.
                GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(GameInfoController.control.unitScriptRef.recovery_voice_sound[Random.Range(0, GameInfoController.control.unitScriptRef.recovery_voice_sound.Length)]);
            }
        }
    }

    public void Play_SeaTurtle_Sound()
    {
        // Unlike Play_Recovery_Sound, the count rises before the game-over check, so only the
        // first call can play; if the game-over screen is up at that moment, the sound never
        // plays.
        number_of_times_played_sound += 1;
        if (!GameInfoController.control.gameOverScriptRef.gameObject.activeSelf)
        {
            if(number_of_times_played_sound <= 1)
            {
                GameInfoController.control.unitScriptRef.unit_soundsource.pitch = 1;
                GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(GameInfoController.control.unitScriptRef.recovery_voice_sound[Random.Range(0, GameInfoController.control.unitScriptRef.recovery_voice_sound.Length)]);
            }
        }
    }

    public void SpawnSpikesForSonic()
    {
          // Vector2 converts to a Vector3 with z = 0, so the effect appears at this object's x and
          // y but on z 0, and it is destroyed after 5 seconds whether or not it has finished.
          GameObject fx = (GameObject)Instantiate(GameInfoController.control.unitScriptRef.special_unit_prefab_fx_on_death, new Vector2(transform.position.x, transform.position.y), Quaternion.identity);
          Destroy(fx, 5);
    }


    public void SpawnExplosion()
    {
        GameObject fx = (GameObject)Instantiate(GameInfoController.control.unitScriptRef.explosionFab, new Vector2(transform.position.x, transform.position.y), Quaternion.identity);
        Destroy(fx,5);
    }

    public void KoguBananas()
    {
        // Four copies of the effect land at random points with x within 0.2 either side and y from
        // 0.1 to 2 above, or 0.4 to 3 for the fourth; they are destroyed after 5, 5.5, 7 and 6
        // seconds.
        GameObject fx1 = (GameObject)Instantiate(GameInfoController.control.unitScriptRef.special_unit_prefab_fx_on_death, new Vector2(Random.Range(transform.position.x - .2f,transform.position.x +.2f), Random.Range(transform.position.y + .1f, transform.position.y + 2f)), Quaternion.identity);
        GameObject fx2 = (GameObject)Instantiate(GameInfoController.control.unitScriptRef.special_unit_prefab_fx_on_death, new Vector2(Random.Range(transform.position.x - .2f, transform.position.x + .2f), Random.Range(transform.position.y + .1f, transform.position.y + 2f)), Quaternion.identity);
        GameObject fx3 = (GameObject)Instantiate(GameInfoController.control.unitScriptRef.special_unit_prefab_fx_on_death, new Vector2(Random.Range(transform.position.x - .2f, transform.position.x + .2f), Random.Range(transform.position.y + .1f, transform.position.y + 2f)), Quaternion.identity);
        GameObject fx4 = (GameObject)Instantiate(GameInfoController.control.unitScriptRef.special_unit_prefab_fx_on_death, new Vector2(Random.Range(transform.position.x - .2f, transform.position.x + .2f), Random.Range(transform.position.y + .4f, transform.position.y + 3f)), Quaternion.identity);
        Destroy(fx1, 5f);
        Destroy(fx2, 5.5f);
        Destroy(fx3, 7);
        Destroy(fx4, 6f);
    }

    private void KoguShakeScreen()
    {
        StartCoroutine(KoguShake());
    }


    public void FlashScreen()
    {
        GameInfoController.control.GUIScriptRef.screenflashAnim.gameObject.SetActive(true);
        GameInfoController.control.GUIScriptRef.screenflashAnim.Play("screenflashAnimation", -1, 0);
        // The flash restarts from time 0 and then runs at 0.0005 of normal speed, so a one-second
        // clip would take 2000 seconds; it stays nearly frozen until something else changes the
        // speed.
        GameInfoController.control.GUIScriptRef.screenflashAnim.speed = .0005f;
    }

    public void  UziDog_Loop()
    {
        // Layer -1 plays the first state with this name in any layer, and 0.5 starts it halfway
        // through; setting speed to 1 undoes any slower or paused rate left on this Animator.
        GetComponent<Animator>().Play("unit_36_survive_anim", -1, .5f);
        GetComponent<Animator>().speed = 1;
    }

    public void Seaturtle_Loop()
    {
        GetComponent<Animator>().Play("unit_21_survive_anim", -1, .5f);
        GetComponent<Animator>().speed = 1;
    }

    public void Unit_34_Loop()
    {
        GetComponent<Animator>().Play("unit_34_survive_anim", -1, .5f);
        GetComponent<Animator>().speed = 1;
    }

    public void Play_Unit29_Bear_Survive_Sound()
    {
        // Plays the first recovery clip at whatever pitch the shared source last had, and unlike
        // most handlers here it also plays while the game-over screen is showing.
        GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(GameInfoController.control.unitScriptRef.recovery_voice_sound[0]); 
    }

    public void Play_Harp_Sound()
    {
        // Plays at most once per component instance, since the counter is never lowered;
        // Piggy_Sounds plays the same harp clip with no such limit.
        if(number_of_times_played_harp_sound < 1)
        {
            number_of_times_played_harp_sound += 1;
            GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(AudioController.control.harp_sounds[0]);
        }
    }

    public void Unit28Loop()
    {
        GetComponent<Animator>().Play("unit_28_survive_anim", -1, .58f);
        GetComponent<Animator>().speed = 1;
    }

    //Eagle is unit 26
    public void TrumpEagle_Loop()
    {
        GetComponent<Animator>().Play("unit_26_survive_anim", -1, .5f);
        GetComponent<Animator>().speed = 1;
    }

    public void Unit_25_Fox_Loop()
    {
        GetComponent<Animator>().Play("unit_25_survive_anim", -1, .5f);
        GetComponent<Animator>().speed = 1;
    }

    public void Unit_23_Fish_Loop()
    {
        GetComponent<Animator>().Play("unit_23_survive_anim", -1, .5f);
        GetComponent<Animator>().speed = 1;
    }

    public void Unit_2_Dog()
    {
        GetComponent<Animator>().Play("unit_2_survive_anim", -1, .4f);
        GetComponent<Animator>().speed = 1;
    }

    public void Unit_19_Dolphin()
    {
        GetComponent<Animator>().Play("unit_19_survive_anim", -1, .4f);
        GetComponent<Animator>().speed = 1;
    }

    public void Unit_4_JearusPiggy_loop()
    {
        GetComponent<Animator>().Play("unit_4_survive_fly_animation", -1, 0);
        GetComponent<Animator>().speed = 1;
    }

    public void Unit_11_shop_guy_play_fall_sound()
    {
        if (!GameInfoController.control.gameOverScriptRef.gameObject.activeSelf)
        {
            // Uses AudioController's hit-ground sound rather than the unit's own source.
            AudioController.control.Play_Hit_Ground_Sound();
        }
    }

    public void Unit_7_Mexicanguy()
    {
        GetComponent<Animator>().Play("unit_7_survive_anim", -1, .15f);
        GetComponent<Animator>().speed = 1;
    }

    public void Unit_14_MonkeyKong_Play_Sound()
    {
        if (!GameInfoController.control.gameOverScriptRef.gameObject.activeSelf)
        {
            GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(GameInfoController.control.unitScriptRef.recovery_voice_sound[0]); 
        }
    }

    public void Unit_10_Play_Recovery_Sound()
    {
        if (!GameInfoController.control.gameOverScriptRef.gameObject.activeSelf)
        {
            GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(GameInfoController.control.unitScriptRef.recovery_voice_sound[0]);
        }
    }

    public void Unit_6_Snail_Play_Recovery_Sound()
    {
        if (!GameInfoController.control.gameOverScriptRef.gameObject.activeSelf)
        {
            GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(GameInfoController.control.unitScriptRef.recovery_voice_sound[0]);
        }
    }

    public void Cat_Walk_Sounds()
    {
        if (!GameInfoController.control.gameOverScriptRef.gameObject.activeSelf)
        {
            GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(GameInfoController.control.unitScriptRef.recovery_voice_sound[0]);
        }
    }

    public void Frog_Sounds()
    {
        if (!GameInfoController.control.gameOverScriptRef.gameObject.activeSelf)
        {
            // These handlers do not reset pitch, so after Unit_9_GrapeSoda or
            // Unit_33_Random_Position they play at that leftover random pitch.
            GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(GameInfoController.control.unitScriptRef.recovery_voice_sound[Random.Range(0, GameInfoController.control.unitScriptRef.recovery_voice_sound.Length)]);
        }
    }

    public void Piggy_Sounds()
    {
        if (!GameInfoController.control.gameOverScriptRef.gameObject.activeSelf)
        {
            GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(GameInfoController.control.unitScriptRef.recovery_voice_sound[Random.Range(0, GameInfoController.control.unitScriptRef.recovery_voice_sound.Length)]);
            // A second PlayOneShot overlaps the first rather than replacing it, so the voice and
            // the harp play together.
            GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(AudioController.control.harp_sounds[0]);
        }
    }

    public void Scorpion_Sounds()
    {
        if (!GameInfoController.control.gameOverScriptRef.gameObject.activeSelf)
        {
            GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(GameInfoController.control.unitScriptRef.recovery_voice_sound[Random.Range(0, GameInfoController.control.unitScriptRef.recovery_voice_sound.Length)]);
        }
    }

    public void Bonker_Sounds()
    {
        if (!GameInfoController.control.gameOverScriptRef.gameObject.activeSelf)
        {
            GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(GameInfoController.control.unitScriptRef.recovery_voice_sound[Random.Range(0, GameInfoController.control.unitScriptRef.recovery_voice_sound.Length)]);
        }
    }

    public void Unit_9_GrapeSoda()
    {
        // The pitch is randomised before the grip sound and stays at that value on the shared
        // source afterwards.
        GameInfoController.control.unitScriptRef.unit_soundsource.pitch = (Random.Range(.9f, 1.1f));
        GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(AudioController.control.bowGripSound);
        // Returns 0 to 14, giving weights 3, 5, 3 and 4 out of 15 for positions 1 to 4; for
        // example, rand = 9 falls in 8..10 and plays position 3.
        int rand = Random.Range(0, 15);
        if(rand <= 2)
        {
            GetComponent<Animator>().Play("unit_9_position_1", -1, 0f);
            GetComponent<Animator>().speed = 1;
        }
        else if(rand > 2 && rand <= 7)
        {
            GetComponent<Animator>().Play("unit_9_position_2", -1, 0f);
            GetComponent<Animator>().speed = 1;
        }
        else if(rand > 7 && rand <= 10)
        {
            GetComponent<Animator>().Play("unit_9_position_3", -1, 0f);
            GetComponent<Animator>().speed = 1;
        }
        else
        {
            GetComponent<Animator>().Play("unit_9_position_4", -1, 0f);
            GetComponent<Animator>().speed = 1;
        }
        
    }




    public void Unit_33_Random_Position()
    {
        GameInfoController.control.unitScriptRef.unit_soundsource.pitch = (Random.Range(.9f, 1.1f));
        GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(AudioController.control.bowGripSound);
        // Same weights as Unit_9_GrapeSoda: 0–2, 3–7, 8–10 and 11–14 select positions 1 to 4.
        int rand = Random.Range(0, 15);
        if (rand <= 2)
        {
            GetComponent<Animator>().Play("unit_33_position_1", -1, 0f);
            GetComponent<Animator>().speed = 1;
        }
        else if (rand > 2 && rand <= 7)
        {
            GetComponent<Animator>().Play("unit_33_position_2", -1, 0f);
            GetComponent<Animator>().speed = 1;
        }
        else if (rand > 7 && rand <= 10)
        {
            GetComponent<Animator>().Play("unit_33_position_3", -1, 0f);
            GetComponent<Animator>().speed = 1;
        }
        else
        {
            GetComponent<Animator>().Play("unit_33_position_4", -1, 0f);
            GetComponent<Animator>().speed = 1;
        }

    }

    /// <summary>
    /// Calls shakeNewScript(0.1) 140 times with a 0.01-second wait before each; every wait lasts at
    /// least one frame, so the shake lasts at least 1.4 seconds and 140 frames, about 2.3 seconds
    /// at 60 frames per second.
    /// </summary>
    IEnumerator Shake()
    {
        for (int i = 0; i < 140; i++)
        {
            yield return new WaitForSeconds(.01f);
            ShakeScript.control.shakeNewScript(.1f);
        }
    }

    /// <summary>
    /// Runs the same 140-step shake as Shake, started from KoguShakeScreen.
    /// </summary>
    IEnumerator KoguShake()
    {
        for (int i = 0; i < 140; i++)
        {
            yield return new WaitForSeconds(.01f);
            ShakeScript.control.shakeNewScript(.1f);
        }
    }

}
