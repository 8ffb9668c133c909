/*
 * Runs the timed power-ups ("goodies") and hit effects for the player unit, as coroutines on this
 * controller that change the unit's physics, sprites, sounds and the HUD icons reached through cc,
 * cc.unitScriptRef and guiRef. Most goodies follow one pattern: note the icon's parent scale,
 * start its Animator, apply the effect, wait the configured active time, blink the icon six times,
 * then undo the effect and restore the scale. A HUD icon set to alpha 0.3 marks a goodie as used
 * up, and the shield code reads that colour back. The slow-motion hits change Time.timeScale and
 * Time.fixedDeltaTime together and restore both from cc at the end. The chest bombs and explosion
 * boosts share one impulse formula: clear the velocity, then push with a base power plus four
 * times the absolute speed.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using ArabicSupport;

public partial class GameLevelController : MonoBehaviour
{
    /// <summary>
    /// Fades the unit's fire over time, restarting itself one frame later while the fire sprite's
    /// alpha is above 0.01. Each pass lowers both fire alphas by Time.deltaTime * 0.35, so a fade
    /// from alpha 1 takes about 1 / 0.35 ≈ 2.9 seconds of game time. It reads and writes the
    /// firecolorupdater_1 and firecolorupdater_2 fields, so those must hold the starting alphas
    /// before the first call.
    /// </summary>
    private IEnumerator settingFireWeaker()
    {
        yield return new WaitForEndOfFrame();

        if (cc.unitScriptRef.fire.color.a > 0.01f)
        {
            // The unit stays darkened for as long as the fire is still visible.
            cc.unitScriptRef.unitSpriteRenderer.color = new Color(dark_color_after_hitting_bomb, dark_color_after_hitting_bomb, dark_color_after_hitting_bomb, 1f);
            firecolorupdater_1 -= Time.deltaTime * 0.35f;
            cc.unitScriptRef.fire.color = new Color(1f, 1f, 1f, firecolorupdater_1);
            firecolorupdater_2 -= Time.deltaTime * 0.35f;
            cc.unitScriptRef.fireGlow.color = new Color(1f, 1f, 1f, firecolorupdater_2);
            // The fire's sound volume follows the fire alpha, so the crackle fades out with the
            // flames.
            cc.unitScriptRef.fire.GetComponent<AudioSource>().volume = firecolorupdater_1;

            // Started by name, so the next pass can also be stopped by name. Each pass waits one
            // frame before checking the alpha again.
            StartCoroutine("settingFireWeaker");
        }
        else
        {
            // Fire alpha has reached 0.01 or below, so the sprites are cleared fully rather than
            // left faintly visible.
            cc.unitScriptRef.fire.color = Color.clear;
            cc.unitScriptRef.fireGlow.color = Color.clear;
            cc.unitScriptRef.isOnFire = false;
            cc.unitScriptRef.fire.gameObject.SetActive(false);
            // Greying runs only after the fire is gone and isOnFire has been cleared.
            TurnUnitGreyAfterExplosionFunc();
        }
    }

    public void UseStrongBulletsGoodie()
    {
        StartCoroutine(Strong_Bullets_Timer());
    }

    /// <summary>
    /// Strong-bullet goodie. While it runs, the gun force bonus is gunForceX times the multiplier
    /// read as a percentage: a multiplier of 150 gives 1.5 × gunForceX. After
    /// cc.booster_4_active_time the icon blinks 6 × 0.4 s = 2.4 s before the bonus ends, so the
    /// full length is the active time plus 2.4 seconds.
    /// </summary>
    IEnumerator Strong_Bullets_Timer()
    {
        cc.unitScriptRef.guns_soundsource.PlayOneShot(AudioController.control.critical_bullet_sound);
        cc.critical_bullets_currently_active = true;
        // The icon Animator changes the parent's scale, so the scale is saved here and put back
        // when the effect ends.
        float rememberscale = guiRef.goodieIcon4.transform.parent.localScale.x;
        guiRef.goodieIcon4.transform.parent.GetComponent<Animator>().enabled = true;
        cc.unitScriptRef.gunForceBenifit = cc.gunForceX * (cc.booster_4_buller_power_multiplier * 0.01f);
        yield return new WaitForSeconds(cc.booster_4_active_time);
        for (int e = 0; e < 6; e++)
        {
            yield return new WaitForSeconds(0.2f);
            guiRef.goodieIcon4.enabled = false;
            guiRef.goodie4LifesTXT.enabled = false;
            yield return new WaitForSeconds(0.2f);
            guiRef.goodieIcon4.enabled = true;
            guiRef.goodie4LifesTXT.enabled = true;
        }
        // Puts the bonus back to the plain gunForceX value, whatever it was when the goodie
        // started.
        cc.unitScriptRef.gunForceBenifit = cc.gunForceX * 1f;
        guiRef.goodieIcon4.transform.parent.GetComponent<Animator>().enabled = false;
        guiRef.goodieIcon4.transform.parent.localScale = Vector3.one * rememberscale;
        cc.critical_bullets_currently_active = false;
        // Dims the icon and hides its counter only when no uses remain; otherwise the icon stays
        // usable.
        if (cc.GUIScriptRef.goodie4Lifes <= 0)
        {
            cc.GUIScriptRef.goodieIcon4.color = new Color(1, 1, 1, 0.3f);
            cc.GUIScriptRef.goodie4LifesTXT.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Lightness goodie. It shows the cape and launch sprite, then replaces the current velocity
    /// with an impulse of (50 + 4·vx, 4·vy). For velocity (10, -5) that is (90, -20). The y term
    /// keeps its sign. LightessEnabled then limits the fall while lightness_enabled is true. After
    /// the active time and a 2.4 s blink, the flag is cleared and gravity, spin and the icon are
    /// restored.
    /// </summary>
    public IEnumerator UseGoodieLightnessRoutine()
    {
        float rememberscale = guiRef.goodieIcon4.transform.parent.localScale.x;
        guiRef.goodieIcon4.transform.parent.GetComponent<Animator>().enabled = true;
        lightness_enabled = true;
        cc.unitScriptRef.cape.gameObject.SetActive(true);
        cc.unitScriptRef.unitSpriteRenderer.sprite = cc.unitScriptRef.unitLaunchSprite;
        // Spin is saved before the boost so it can be put back at the end. LightessEnabled brings
        // the spin down toward zero during the effect.
        float remember_angular_velocity = cc.unitScriptRef.rb.angularVelocity;
        var rememberVelocity = cc.unitScriptRef.rb.velocity;
        cc.unitScriptRef.rb.velocity = new Vector2(0, 0);
        cc.unitScriptRef.rb.AddForce(new Vector2(50 + (rememberVelocity.x) * 4f, (rememberVelocity.y) * 4f), ForceMode2D.Impulse);
        cc.unitScriptRef.unit_soundsource.PlayOneShot(AudioController.control.boostSound);
        StartCoroutine(LightessEnabled());
        yield return new WaitForSeconds(cc.booster_1_lightness_active_time);
        for (int e = 0; e < 6; e++)
        {
            yield return new WaitForSeconds(0.2f);
            guiRef.goodieIcon4.enabled = false;
            guiRef.goodie4LifesTXT.enabled = false;
            // The cape blinks with the icon but only comes back if the game is still running and
            // the unit is visible.
            cc.unitScriptRef.cape.gameObject.SetActive(false);
            yield return new WaitForSeconds(0.2f);
            guiRef.goodieIcon4.enabled = true;
            guiRef.goodie4LifesTXT.enabled = true;
            if (!cc.gameOver && cc.unitScriptRef.unitSpriteRenderer.enabled)
            {
                cc.unitScriptRef.cape.gameObject.SetActive(true);
            }
        }
        lightness_enabled = false;
        cc.unitScriptRef.cape.gameObject.SetActive(false);
        // The saved spin is not put back after game over or while spearArrowRef is set.
        if (!cc.gameOver && cc.unitScriptRef.spearArrowRef == null)
        {
            cc.unitScriptRef.rb.angularVelocity = remember_angular_velocity;
        }
        if (cc.GUIScriptRef.goodie4Lifes <= 0)
        {
            cc.GUIScriptRef.goodieIcon4.color = new Color(1, 1, 1, 0.3f);
            cc.GUIScriptRef.goodie4LifesTXT.gameObject.SetActive(false);
        }
        // Gravity is reset to cc.unit_gravity, not to the value it had when the goodie started.
        cc.unitScriptRef.rb.gravityScale = cc.unit_gravity;
        guiRef.goodieIcon4.transform.parent.GetComponent<Animator>().enabled = false;
        guiRef.goodieIcon4.transform.parent.localScale = Vector3.one * rememberscale;
    }

    /// <summary>
    /// Runs every 0.01 s while lightness_enabled is true, by starting a new copy of itself each
    /// time. The flag is checked before the wait, so one more pass can run after the flag is
    /// cleared.
    /// </summary>
    public IEnumerator LightessEnabled()
    {
        if (lightness_enabled)
        {
            yield return new WaitForSeconds(0.01f);
            // Only acts when falling at 2.8 or faster. It caps the fall at -2.8, so for a velocity
            // of (6, -9) the unit continues at (6, -2.8). Rising or slow falls are left alone.
            if (cc.unitScriptRef.rb.velocity.y <= -2.8f)
            {
                cc.unitScriptRef.rb.velocity = new Vector2(cc.unitScriptRef.rb.velocity.x, -2.8f);
                // Lerp by Time.deltaTime * 6 eases spin and rotation toward upright a little on
                // each pass instead of snapping them.
                var lerp_ang_vel = Mathf.Lerp(cc.unitScriptRef.rb.angularVelocity, 0, Time.deltaTime * 6f);
                cc.unitScriptRef.rb.angularVelocity = lerp_ang_vel;
                cc.unit.transform.rotation = Quaternion.Lerp(cc.unit.transform.rotation, Quaternion.Euler(0f, 0f, 0f), Time.deltaTime * 6f);
            }
            StartCoroutine(LightessEnabled());
        }
    }

    /// <summary>
    /// Jetpack goodie for types 1 to 6. Each type picks its animation, strength and active time.
    /// Any other value keeps the animation and strength already set and leaves the delay at 0, so
    /// the blink starts at once. The coroutine ends by turning off the rocket, restoring gravity,
    /// silencing the jet sound and, unless the game is over, setting a spin of -400.
    /// </summary>
    public IEnumerator useRocketRoutine(int whichJetPack)
    {
        cc.unitScriptRef.jetpack_soundsource.enabled = true;
        cc.unitScriptRef.jetpack_soundsource.clip = AudioController.control.jetpack_sound;
        cc.unitScriptRef.jetpack_soundsource.Play();
        // A spear arrow attached to the unit is disconnected before the jetpack takes over.
        if (cc.unitScriptRef.spearArrowRef)
            cc.unitScriptRef.spearArrowRef.disconnect(true);
        cc.unitScriptRef.rocketActivated = true;
        cc.unitScriptRef.rocketObj.SetActive(true);
        float rocketTimeDelay = 0;
        if (whichJetPack == 1)
        {
            cc.unitScriptRef.rocketObj.GetComponent<Animator>().Play("jetpackAnimation_1", -1, 0f);
            cc.unitScriptRef.rocketObj.GetComponent<Animator>().speed = 1;
            cc.unitScriptRef.jetpackStrength = cc.jetpack_1_power;
            rocketTimeDelay = cc.jetpack_1_time_active;
        }
        else if (whichJetPack == 2)
        {
            cc.unitScriptRef.rocketObj.GetComponent<Animator>().Play("jetpackAnimation_2", -1, 0f);
            cc.unitScriptRef.rocketObj.GetComponent<Animator>().speed = 1;
            // Types 2, 3, 4 and 6 hide the smoke particles; types 1 and 5 leave them as they were.
            cc.unitScriptRef.rocketSmokeParticles.gameObject.SetActive(false);
            cc.unitScriptRef.jetpackStrength = cc.jetpack_2_power;
            rocketTimeDelay = cc.jetpack_2_time_active;
        }
        else if (whichJetPack == 3)
        {
            cc.unitScriptRef.rocketObj.GetComponent<Animator>().Play("jetpackAnimation_3", -1, 0f);
            cc.unitScriptRef.rocketObj.GetComponent<Animator>().speed = 1;
            cc.unitScriptRef.rocketSmokeParticles.gameObject.SetActive(false);
            cc.unitScriptRef.jetpackStrength = cc.jetpack_3_power;
            rocketTimeDelay = cc.jetpack_3_time_active;
        }
        else if (whichJetPack == 4)
        {
            cc.unitScriptRef.rocketObj.GetComponent<Animator>().Play("jetpackAnimation_4", -1, 0f);
            cc.unitScriptRef.rocketObj.GetComponent<Animator>().speed = 1;
            cc.unitScriptRef.rocketSmokeParticles.gameObject.SetActive(false);
            cc.unitScriptRef.jetpackStrength = cc.jetpack_4_power;
            rocketTimeDelay = cc.jetpack_4_time_active;
        }
        else if (whichJetPack == 5)
        {
            cc.unitScriptRef.rocketObj.GetComponent<Animator>().Play("jetpackAnimation_5", -1, 0f);
            cc.unitScriptRef.rocketObj.GetComponent<Animator>().speed = 1;
            cc.unitScriptRef.jetpackStrength = cc.jetpack_5_power;
            rocketTimeDelay = cc.jetpack_5_time_active;
        }
        else if (whichJetPack == 6)
        {
            cc.unitScriptRef.rocketObj.GetComponent<Animator>().Play("jetpackAnimation_6", -1, 0f);
            cc.unitScriptRef.rocketObj.GetComponent<Animator>().speed = 1;
            cc.unitScriptRef.jetpackStrength = cc.jetpack_6_power;
            cc.unitScriptRef.rocketSmokeParticles.gameObject.SetActive(false);
            // Type 6 alone starts from a fixed 15° tilt with no spin.
            cc.unitScriptRef.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 15f));
            cc.unitScriptRef.rb.angularVelocity = 0;
            rocketTimeDelay = cc.jetpack_6_time_active;
        }
        cc.unitScriptRef.unitSpriteRenderer.sprite = cc.unitScriptRef.unitLaunchSprite;
        float rememberscale = guiRef.goodieIcon1.transform.parent.localScale.x;
        guiRef.goodieIcon1.transform.parent.GetComponent<Animator>().enabled = true;
        // The jetpack stays active for this delay plus the 2.4 s blink that follows.
        yield return new WaitForSeconds(rocketTimeDelay);
        for (int e = 0; e < 6; e++)
        {
            yield return new WaitForSeconds(0.2f);
            guiRef.goodieIcon1.enabled = false;
            guiRef.goodie1LifesTXT.enabled = false;
            yield return new WaitForSeconds(0.2f);
            guiRef.goodieIcon1.enabled = true;
            guiRef.goodie1LifesTXT.enabled = true;
        }
        // This goodie uses the goodie1 icon and counter, not the goodie4 set used by the other
        // timed goodies.
        if (cc.GUIScriptRef.goodie1Lifes <= 0)
        {
            cc.GUIScriptRef.goodieIcon1.color = new Color(1, 1, 1, 0.3f);
            cc.GUIScriptRef.goodie1LifesTXT.gameObject.SetActive(false);
        }
        guiRef.goodieIcon1.transform.parent.GetComponent<Animator>().enabled = false;
        guiRef.goodieIcon1.transform.parent.localScale = Vector3.one * rememberscale;

        cc.unitScriptRef.rocketActivated = false;
        cc.unitScriptRef.rocketObj.SetActive(false);
        cc.unitScriptRef.rb.gravityScale = cc.unit_gravity;
        Debug.Log("disable jet sound");
        cc.unitScriptRef.jetpack_soundsource.enabled = false;
        if (!cc.gameOver)
        {
            // Spin is only applied while the game is still running.
            cc.unitScriptRef.rb.angularVelocity = -400;
        }
    }

    /// <summary>
    /// Fires cc.arrow_booster_number_of_explosions blasts 0.09 s apart; a count of zero or less
    /// does nothing. Each blast clears the velocity and pushes with the forward and upward powers
    /// plus four times the absolute speed on each axis. Because absolute values are used, moving
    /// backward still adds forward push.
    /// </summary>
    public IEnumerator Mass_Explosion_On_Unit()
    {
        for (int e = 0; e < cc.arrow_booster_number_of_explosions; e++)
        {
            yield return new WaitForSeconds(0.09f);
            float rememberXVelocity = Mathf.Abs(cc.unitScriptRef.rb.velocity.x);
            float rememberYVelocity = Mathf.Abs(cc.unitScriptRef.rb.velocity.y);
            cc.unitScriptRef.rb.velocity = new Vector2(0, 0);

            cc.unitScriptRef.rb.AddForce(new Vector2(cc.arrow_booster_forward_power + (rememberXVelocity) * 4f, cc.arrow_booster_upward_power + (rememberYVelocity) * 4f), ForceMode2D.Impulse);
            AudioController.control.Play_Small_Explosion_Sound();
            GameObject expl = (GameObject)Instantiate(cc.unitScriptRef.explosionFab, cc.unit.transform.position, Quaternion.identity);
            // Each explosion effect is removed after one second.
            Destroy(expl, 1f);
        }
    }

    /// <summary>
    /// Starts or stops Shield_Time_Out by name, so the stop call matches the name used to start it.
    /// </summary>
    public void Start_Shield_Timer(bool to_start)
    {
        if (to_start)
            StartCoroutine("Shield_Time_Out");
        else
            StopCoroutine("Shield_Time_Out");
    }

    /// <summary>
    /// Turns the shield on once and runs it for cc.booster_3_shield_active_time plus a 2.4 s blink,
    /// then calls Deactivate_Shield. It does nothing if the shield is already on or shield_ended is
    /// set. If the start condition fails, it checks again every 0.2 s by starting a new copy of
    /// itself.
    /// </summary>
    public IEnumerator Shield_Time_Out()
    {
        if (!cc.unitScriptRef.shield_active && !shield_ended)
        {
            // The start condition holds when the goodie4 icon already has the 0.3-alpha "used up"
            // colour, or when the unit is active and allowed to shoot.
            if (guiRef.goodieIcon4.color == new Color(1, 1, 1, 0.3f) || cc.unitScriptRef != null && cc.unit.gameObject.activeSelf && cc.unitScriptRef.allowedToShootWithGun)
            {
                Debug.Log("shield activated");
                cc.unitScriptRef.shield_active = true;
                // The scale is kept in a field because Deactivate_Shield needs it and can be
                // called from elsewhere.
                remember_shield_scale = guiRef.goodieIcon4.transform.parent.localScale.x;
                guiRef.goodieIcon4.transform.parent.GetComponent<Animator>().enabled = true;
                cc.unitScriptRef.Shield_Animation(true);
                cc.unitScriptRef.shield_representation.gameObject.SetActive(true);
                // A looping 2D sound source is added to the unit for the shield hum and removed
                // again in Deactivate_Shield.
                temp_audio_source = cc.unit.gameObject.AddComponent<AudioSource>();
                temp_audio_source.outputAudioMixerGroup = AudioController.control.ingameSFXMixer;
                temp_audio_source.spatialBlend = 0f;
                temp_audio_source.loop = true;
                temp_audio_source.pitch = 1f;
                temp_audio_source.volume = 0.4f;
                temp_audio_source.clip = AudioController.control.shield_loop_sound;
                temp_audio_source.Play();

                yield return new WaitForSeconds(cc.booster_3_shield_active_time);
                for (int i = 0; i < 6; i++)
                {
                    yield return new WaitForSeconds(0.2f);
                    guiRef.goodieIcon4.enabled = false;
                    guiRef.goodie4LifesTXT.enabled = false;
                    cc.unitScriptRef.shield_representation.gameObject.SetActive(false);
                    yield return new WaitForSeconds(0.2f);
                    guiRef.goodieIcon4.enabled = true;
                    guiRef.goodie4LifesTXT.enabled = true;
                    // The shield sprite only comes back during the blink if the shield has not
                    // been ended and the unit is still visible.
                    if (!shield_ended && !cc.gameOver && cc.unitScriptRef.unitSpriteRenderer.enabled)
                    {
                        cc.unitScriptRef.shield_representation.gameObject.SetActive(true);
                    }
                }
                Deactivate_Shield(remember_shield_scale);
            }
            else
            {
                yield return new WaitForSeconds(0.2f);
                StartCoroutine(Shield_Time_Out());
            }
        }
    }

    /// <summary>
    /// Turns the shield off, unless dbz_shield_active is set, in which case it changes nothing. It
    /// stops the timer, removes the looping sound, restores the icon scale, greys out the goodie4
    /// icon and sets shield_ended. Once shield_ended is set, Shield_Time_Out will not turn the
    /// shield on again.
    /// </summary>
    public void Deactivate_Shield(float remember_shield_scale)
    {
        if (!cc.unitScriptRef.dbz_shield_active)
        {
            Start_Shield_Timer(false);
            Destroy(temp_audio_source);
            Debug.Log("shield deactivated");
            cc.unitScriptRef.shield_active = false;
            guiRef.goodieIcon4.transform.parent.GetComponent<Animator>().enabled = false;
            guiRef.goodieIcon4.transform.parent.localScale = Vector3.one * remember_shield_scale;
            cc.unitScriptRef.Shield_Animation(false);
            cc.GUIScriptRef.goodieIcon4.color = new Color(1, 1, 1, 0.3f);
            cc.GUIScriptRef.goodie4LifesTXT.gameObject.SetActive(false);
            cc.unitScriptRef.shield_representation.gameObject.SetActive(false);
            shield_ended = true;
        }
    }

    /// <summary>
    /// Turns 0–255 channel values into the 0–1 range as a Vector4. For example, (255, 128, 0, 255)
    /// gives about (1, 0.502, 0, 1). Float arguments keep the division from rounding down to whole
    /// numbers.
    /// </summary>
    public static Vector4 hexColor(float r, float g, float b, float a)
    {
        Vector4 c = new Vector4(r / 255, g / 255, b / 255, a / 255);
        return c;
    }

    /// <summary>
    /// Short hit-pause with a screen flash. WaitForSeconds counts scaled time, so waiting 0.0006 s
    /// at time scale 0.001 lasts about 0.6 real seconds. The next 0.002 s at 0.2 lasts about 0.01
    /// s. When show_enemy_instead_of_turtle is true, camera following is turned off and the camera
    /// rig is moved to pos for the pause.
    /// </summary>
    public IEnumerator SlowMoHit(bool show_enemy_instead_of_turtle, Vector2 pos)
    {
        if (show_enemy_instead_of_turtle)
        {
            GameInfoController.control.GUIScriptRef.CameraFollowRef.enabled = false;
            GameInfoController.control.cameramain.transform.parent.parent.position = pos;
        }

        Debug.Log("DO THE SLOWMO");

        Time.timeScale = 0.001f;
        // fixedDeltaTime is scaled with timeScale so physics keeps the same number of steps per
        // unit of game time. At 0.001 the step becomes 0.00002.
        Time.fixedDeltaTime = 0.02f * Time.timeScale;
        cc.unitScriptRef.allowedToControl = false;
        clickCircle.SetActive(false);
        cc.GUIScriptRef.screenflashAnim.gameObject.SetActive(true);
        cc.GUIScriptRef.screenflashAnim.Play("screenflashAnimation", -1, 0f);
        cc.GUIScriptRef.screenflashAnim.speed = 1;
        // The camera's left offset is saved and set to zero during the pause, then put back
        // afterwards.
        var previousMoveToLeft = cc.cameraFollowRef.moveCameraToTheLeft;
        cc.cameraFollowRef.moveCameraToTheLeft = 0;
        yield return new WaitForSeconds(0.0006f);
        Time.timeScale = 0.2f;
        Time.fixedDeltaTime = 0.02f * Time.timeScale;
        yield return new WaitForSeconds(0.002f);
        cc.GUIScriptRef.screenflashAnim.gameObject.SetActive(false);
        cc.cameraFollowRef.moveCameraToTheLeft = previousMoveToLeft;
        cc.unitScriptRef.allowedToControl = true;
        // Normal time comes from cc.gameTimeScale and cc.gameFixedDeltaTime rather than fixed
        // values.
        Time.timeScale = cc.gameTimeScale;
        Time.fixedDeltaTime = cc.gameFixedDeltaTime;
        // Camera following is turned back on here in every case, even when it was not turned off.
        GameInfoController.control.GUIScriptRef.CameraFollowRef.enabled = true;
    }

    /// <summary>
    /// Hit on the enemy in scr. Level skipping and control are blocked while both bodies are frozen
    /// as kinematic and the camera rig sits on the enemy. The pause is 0.004 s at time scale 0.004
    /// (about one real second), then 0.002 s at 0.2. Afterwards the unit gets back its saved spin
    /// and an impulse of (600 + 4·|vx|, 4·|vy|), and the enemy is sent left at speed 10.
    /// </summary>
    public IEnumerator RedBaronSlowMoHit(Vector2 pos, enemy_30Script scr)
    {
        GameInfoController.control.unitScriptRef.disallowToSkipLevel90000 = true;
        AudioController.control.Play_Boost_Sound();
        cc.unitScriptRef.unit_soundsource.PlayOneShot(AudioController.control.redbaron_prop_hit);
        // Speeds are saved before the bodies become kinematic, because the boost uses them after
        // the pause.
        float rememberXVelocity = Mathf.Abs(GameInfoController.control.unitScriptRef.rb.velocity.x);
        float rememberYVelocity = Mathf.Abs(GameInfoController.control.unitScriptRef.rb.velocity.y);
        float remember_unit_torque = cc.unitScriptRef.rb.angularVelocity;
        cc.GUIScriptRef.CameraFollowRef.enabled = false;
        scr.rb.isKinematic = true;
        cc.unitScriptRef.rb.isKinematic = true;

        cc.unitScriptRef.transform.transform.position = scr.transform.position;
        // For the pause the unit ends up at the camera-follow transform's position.
        cc.unitScriptRef.transform.position = cc.cameraFollowRef.transform.position;
        GameInfoController.control.cameramain.transform.parent.parent.position = scr.transform.position;
        Time.timeScale = 0.004f;
        Time.fixedDeltaTime = 0.02f * Time.timeScale;
        cc.unitScriptRef.allowedToControl = false;
        clickCircle.SetActive(false);
        cc.GUIScriptRef.screenflashAnim.gameObject.SetActive(true);
        cc.GUIScriptRef.screenflashAnim.Play("screenflashAnimation", -1, 0f);
        cc.GUIScriptRef.screenflashAnim.speed = 1;
        yield return new WaitForSeconds(0.004f);
        Time.timeScale = 0.2f;
        Time.fixedDeltaTime = 0.02f * Time.timeScale;
        yield return new WaitForSeconds(0.002f);
        Time.timeScale = cc.gameTimeScale;
        Time.fixedDeltaTime = cc.gameFixedDeltaTime;
        cc.GUIScriptRef.screenflashAnim.gameObject.SetActive(false);
        cc.unitScriptRef.allowedToControl = true;
        cc.GUIScriptRef.CameraFollowRef.enabled = true;
        cc.unitScriptRef.rb.isKinematic = false;
        cc.unitScriptRef.rb.angularVelocity = remember_unit_torque;
        GameInfoController.control.unitScriptRef.rb.velocity = new Vector2(0, 0);
        // With a saved speed of (5, 2) the impulse is (620, 8).
        GameInfoController.control.unitScriptRef.rb.AddForce(new Vector2(600 + (rememberXVelocity) * 4f, (rememberYVelocity) * 4f), ForceMode2D.Impulse);
        scr.rb.isKinematic = false;
        scr.rb.velocity = new Vector2(-10, 0);
        AudioController.control.Play_Boost_Sound();
        cc.unitScriptRef.unit_soundsource.PlayOneShot(AudioController.control.redbaron_superspeed);
        GameInfoController.control.unitScriptRef.disallowToSkipLevel90000 = false;
    }

    /// <summary>
    /// Uses the selected chest bomb, types 1 to 4. Any other value, including -1, does nothing.
    /// Each type clears the velocity, applies its forward and upward power plus four times the
    /// absolute speed, plays the hit effects, dims goodie icon 2 and resets the selection to -1.
    /// Because of that reset, a second call does nothing until a bomb is selected again.
    /// </summary>
    public void Use_Chest_Bomb(bool ch4_auto_used_on_spikes)
    {
        if (cc.unitScriptRef.which_chest_bomb_selected == 1)
        {
            float rememberXVelocity = Mathf.Abs(cc.unitScriptRef.rb.velocity.x);
            float rememberYVelocity = Mathf.Abs(cc.unitScriptRef.rb.velocity.y);
            cc.unitScriptRef.rb.velocity = new Vector2(0, 0);
            // With a forward power of 100, an upward power of 50 and a velocity of (-3, 5), the
            // impulse is (112, 70).
            cc.unitScriptRef.rb.AddForce(new Vector2(cc.chestbomb_1_fw_power + (rememberXVelocity) * 4f, cc.chestbomb_1_up_power + (rememberYVelocity) * 4f), ForceMode2D.Impulse);
            AudioController.control.Play_Small_Explosion_Sound();
            GameObject expl = (GameObject)Instantiate(cc.unitScriptRef.explosionFab, cc.unitScriptRef.transform.position, Quaternion.identity);
            Destroy(expl, 1);
            cc.unitScriptRef.which_chest_bomb_selected = -1;
            cc.GUIScriptRef.goodieIcon2.color = new Color(1, 1, 1, 0.3f);
            cc.unitScriptRef.Play_Hit_Animation();
            cc.unitScriptRef.ChangeRandomHitSprite();
            cc.unitScriptRef.BloodParticles();
        }
        else if (cc.unitScriptRef.which_chest_bomb_selected == 2)
        {
            float rememberXVelocity = Mathf.Abs(cc.unitScriptRef.rb.velocity.x);
            float rememberYVelocity = Mathf.Abs(cc.unitScriptRef.rb.velocity.y);
            cc.unitScriptRef.rb.velocity = new Vector2(0, 0);
            cc.unitScriptRef.rb.AddForce(new Vector2(cc.chestbomb_2_fw_power + (rememberXVelocity) * 4f, cc.chestbomb_2_up_power + (rememberYVelocity) * 4f), ForceMode2D.Impulse);
            AudioController.control.Play_Big_Explosion_Sound();
            GameObject expl = (GameObject)Instantiate(cc.unitScriptRef.explosionFab, cc.unitScriptRef.transform.position, Quaternion.identity);
            Destroy(expl, 1);
            cc.unitScriptRef.which_chest_bomb_selected = -1;
            cc.GUIScriptRef.goodieIcon2.color = new Color(1, 1, 1, 0.3f);
            cc.unitScriptRef.Play_Hit_Animation();
            cc.unitScriptRef.ChangeRandomHitSprite();
            cc.unitScriptRef.BloodParticles();
        }
        else if (cc.unitScriptRef.which_chest_bomb_selected == 3)
        {
            float rememberXVelocity = Mathf.Abs(cc.unitScriptRef.rb.velocity.x);
            float rememberYVelocity = Mathf.Abs(cc.unitScriptRef.rb.velocity.y);
            cc.unitScriptRef.rb.velocity = new Vector2(0, 0);
            cc.unitScriptRef.rb.AddForce(new Vector2(cc.chestbomb_3_fw_power + (rememberXVelocity) * 4f, cc.chestbomb_3_up_power + (rememberYVelocity) * 4f), ForceMode2D.Impulse);
            AudioController.control.Play_Big_Explosion_Sound();
            GameObject expl = (GameObject)Instantiate(cc.unitScriptRef.explosionFab, cc.unitScriptRef.transform.position, Quaternion.identity);
            Destroy(expl, 1);
            cc.unitScriptRef.which_chest_bomb_selected = -1;
            cc.GUIScriptRef.goodieIcon2.color = new Color(1, 1, 1, 0.3f);
            cc.unitScriptRef.Play_Hit_Animation();
            cc.unitScriptRef.ChangeRandomHitSprite();
            cc.unitScriptRef.BloodParticles();
        }
        else if (cc.unitScriptRef.which_chest_bomb_selected == 4)
        {
            float cb4_fw_power = cc.chestbomb_4_fw_power;
            float cb4_up_power = cc.chestbomb_4_up_power;

            // When bomb 4 is triggered automatically on spikes, the base powers are zeroed. Only
            // the 4× speed term remains, so the unit is not launched further.
            if (ch4_auto_used_on_spikes)
            {
                cb4_fw_power = 0;
                cb4_up_power = 0;
            }

            float rememberXVelocity = Mathf.Abs(cc.unitScriptRef.rb.velocity.x);
            float rememberYVelocity = Mathf.Abs(cc.unitScriptRef.rb.velocity.y);
            cc.unitScriptRef.rb.velocity = new Vector2(0, 0);
            cc.unitScriptRef.rb.AddForce(new Vector2(cb4_fw_power + (rememberXVelocity) * 4f, cb4_up_power + (rememberYVelocity) * 4f), ForceMode2D.Impulse);
            AudioController.control.Play_Big_Explosion_Sound();

            cc.unitScriptRef.which_chest_bomb_selected = -1;
            cc.GUIScriptRef.goodieIcon2.color = new Color(1, 1, 1, 0.3f);
            cc.unitScriptRef.Play_Hit_Animation();
            cc.unitScriptRef.ChangeRandomHitSprite();
            cc.unitScriptRef.BloodParticles();
            // Bomb 4 also ends its own shield state and plays a cannon flash and the
            // critical-bullet sound.
            cc.unitScriptRef.chestbomb4_shield_active = false;
            cc.unitScriptRef.guns_soundsource.PlayOneShot(AudioController.control.critical_bullet_sound);
            cc.GUIScriptRef.guns_cannons_flash_anim.Play("cannon_2_shoot_flash_animation", -1, 0f);
            cc.GUIScriptRef.guns_cannons_flash_anim.speed = 1;
            GameObject expl_4 = (GameObject)Instantiate(chestbomb_4_expl_fab, cc.unit.transform.position, Quaternion.identity);
            // The bomb 4 explosion is parented to the camera so it moves with the view, and it is
            // removed after two seconds.
            expl_4.transform.SetParent(cc.cameramain.transform);
            Destroy(expl_4, 2);
        }
    }

    /// <summary>
    /// Starts the Delay_Show_Bow_ExplainROUTINE coroutine on this controller.
    /// </summary>
    public void Delay_Show_Bow_Explain()
    {
        StartCoroutine(Delay_Show_Bow_ExplainROUTINE());
    }
}
