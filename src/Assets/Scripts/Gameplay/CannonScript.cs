/*
 * Drives one launcher in a level: it takes its tuning and camera framing from the GameObject's
 * name, lets the player aim by keyboard or touch, and fires the unit with a physics impulse. Awake
 * calls StartCall, which starts LateStart and the repeating slowUpdate check. LateStart waits
 * three frames, resolves shared references through GameInfoController.control and runs
 * SetCannonValues, whose finishing flag lets Update pass input to TurretControl. Pressing confirm
 * or shoot, or touching, starts aiming and shows the power bar; Update turns the bar's animated
 * mask height into _strength each frame, and releasing calls ShootTurret. The object named
 * enemy_11 only takes input once unitHasFallenInsideRescueCannonSoCanShootNow is set from
 * elsewhere, and it renames itself after firing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;
using UnityEngine.UI;

public class CannonScript : MonoBehaviour {

    public GameInfoController cc;
    Vector3 mousePos;
    /// <summary>
    /// Set on a press or touch that began while this cannon takes input; a release only fires if it
    /// is set, so a button held from earlier play can't shoot on release alone.
    /// </summary>
    bool hasClickedWhileInCannon;

    public GameObject turret, turretEnd, secondTurret;
    /// <summary>
    /// Once true, Update stops calling TurretControl and stops refreshing _strength, so each cannon
    /// fires at most once.
    /// </summary>
    bool _hasShot;
    bool _aiming;
    /// <summary>
    /// Launch power read from the power bar mask each aiming frame: height times 0.05, so a height
    /// of 100 gives 5.
    /// </summary>
    float _strength;
    /// <summary>
    /// Points from turretEnd back toward the turret pivot, which is why the impulse multiplier in
    /// ShootTurret is negative.
    /// </summary>
    Vector2 _turretDirection;
    public float turretStrength;
    /// <summary>
    /// Added to the scaled strength before the impulse; every configured cannon sets it to -20,
    /// which adds 20 units of push along the barrel.
    /// </summary>
    public float turretLowestOffSet;
    public UnitScript unit;
    public GameObject CameraFollowRef;
    public GameObject powerBar;
    public RectTransform powerBarMaskStrengthRef;
    RectTransform settingsBTNRect;

    Vector2 _pos1;
    Vector2 _pos1Converted;
    public Animator anim;
    bool hasSetBarAnimations;

    public GameObject bubbleHolder;
    /// <summary>
    /// Cleared only for cannon8 in SetCannonValues; slowUpdate removes the cannon only while this
    /// is true.
    /// </summary>
    public bool allowed_to_be_destroyed = true;
    public GameObject arrowFab; // the bows (cannon3, cannon7, cannon11): the arrow the unit rides

    public float cannon_rotate_speed;
    /// <summary>
    /// Turret angle in radians around z, changed by the keyboard and compared with
    /// keyboard_angle_min and keyboard_angle_max.
    /// </summary>
    float	keyboard_aiming_float;
    /// <summary>
    /// Once set, it stays true, so touch-driven rotation in TurretControl is skipped for this
    /// cannon from then on.
    /// </summary>
    bool controllingWithKeyboard;
	float keyboard_rotate_speed;
	float keyboard_angle_max, keyboard_angle_min;

	/// <summary>
	/// Stays false until SetCannonValues finishes, which keeps Update from passing input before the
	/// tuning values and limits are set.
	/// </summary>
	bool hasFinishedSettingUpSoCanShootNow;
	/// <summary>
	/// Set from outside this class; for enemy_11 it is the only gate, besides setup and game
	/// permission, on taking input.
	/// </summary>
	public bool unitHasFallenInsideRescueCannonSoCanShootNow;
	bool initialized;




    void Awake () {
        // StartCall is public and sets initialized, so this guard keeps a second run from starting
        // duplicate coroutines.
        if (!initialized) {
            StartCall ();
        }
    }



    public void StartCall () {

        // Resolved again in LateStart, since the singleton may not be set yet at Awake time.
        cc = GameInfoController.control;

        // eulerAngles.z is in degrees from 0 to 360; it is turned into radians and reapplied as a
        // pure z rotation, so keyboard aiming starts from the placed angle.
        keyboard_aiming_float = turret.transform.eulerAngles.z * Mathf.Deg2Rad;
        turret.transform.rotation =Quaternion.AngleAxis (keyboard_aiming_float * Mathf.Rad2Deg, Vector3.forward);



        hasFinishedSettingUpSoCanShootNow = false;
        unitHasFallenInsideRescueCannonSoCanShootNow = false;
        // slowUpdate restarts itself every two seconds, so this single call keeps the distance
        // check running for the cannon's life.
        StartCoroutine (slowUpdate ());
        StartCoroutine (LateStart ());
        initialized = true;


    }




    IEnumerator LateStart () {

        // Three end-of-frame waits push everything below past the first frames, while
        // hasFinishedSettingUpSoCanShootNow is still false and Update ignores input.
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        // Debug-only auto test: fires at once, before the references below are refreshed, so it
        // relies on values set in the inspector.
        if (GameInfoController.control.BUILDMODE == GameInfoController.BuildMode.debug) {
            if (cc.automatic_cash_collecting || cc.automatic_cannon_shooting_at_100_percent) {
                ShootTurret ();
            }
        }

		cc = GameInfoController.control;

        CameraFollowRef = GameInfoController.control.cameramain.gameObject;
        unit = GameInfoController.control.unit.GetComponent<UnitScript>();
        settingsBTNRect = cc.settings_button_ref.GetComponent<RectTransform>();
        cc.unitScriptRef.rb = unit.GetComponent<Rigidbody2D>();
        // The unit's body is cached on unitScriptRef here; ShootTurret later zeroes its velocity
        // and applies the launch impulse through this same reference.
        cc.unitScriptRef.rb.AddForce(_turretDirection * 30, ForceMode2D.Impulse);
        anim = GetComponent<Animator>();
        // The cannon and bar Animators stay off until aiming starts in TurretControl, which
        // freezes them on their first pose.
        anim.enabled = false;
        powerBar.GetComponent<Animator>().enabled = false;

        powerBar.SetActive(false);
        // Reset before SetCannonValues, which clears it for cannon8; in the other order cannon8
        // would become removable.
        allowed_to_be_destroyed = true;

		SetCannonValues ();
		if (cc.PC_VERSION) {
			bubbleHolder.SetActive (false);
		}

    }

	/// <summary>
	/// Frames the camera by screen aspect, with thresholds of 1.7, 1.5 and 1.3 checked from widest
	/// down; a 16:10 screen (1.6) takes the second branch. On PC it moves the follow target to a
	/// fixed point, and on mobile it sets originalYpos and keeps the camera's current x. enemy_11
	/// is excluded on PC and not matched on mobile, so it gets no camera change here.
	/// </summary>
	public void CameraSettingsForCannon1orRescueCannon () {
		if (cc.PC_VERSION) {
			if (name != "enemy_11") {
				if (Camera.main.aspect >= 1.7f) {
					Camera.main.orthographicSize = 7.11f;
					cc.cameraFollowRef.transform.position = new Vector2 (7.77f, 4.43f);
				} else if (Camera.main.aspect >= 1.5f) {
					Camera.main.orthographicSize = 7.11f;
					cc.cameraFollowRef.transform.position = new Vector2 (5.66f, 5.09f);
				} else if (Camera.main.aspect >= 1.3f) {
					Camera.main.orthographicSize = 7.11f;
					cc.cameraFollowRef.transform.position = new Vector2 (4.46f, 5.09f);
				} else {
					Camera.main.orthographicSize = 8f;
					cc.cameraFollowRef.transform.position = new Vector2 (4.21f, 5.84f);
				}
			}
		} else {
			if (name == "cannon1") {
				if (Camera.main.aspect >= 1.7f) {
					Camera.main.orthographicSize = 4.4f;
					cc.cameraFollowRef.originalYpos = 3;
					cc.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, cc.cameraFollowRef.originalYpos);
				} else if (Camera.main.aspect >= 1.5f) {
					Camera.main.orthographicSize = 5;
					cc.cameraFollowRef.originalYpos = 3.0f;
					cc.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, cc.cameraFollowRef.originalYpos);

				} else {
					Camera.main.orthographicSize = 5f;
					cc.cameraFollowRef.originalYpos = 3f;
					cc.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, cc.cameraFollowRef.originalYpos);
				}
			}
		}

	}

	/// <summary>
	/// Sets strength, touch rotate speed, lowest offset and keyboard limits by the object's name.
	/// Names with no branch keep their inspector values but still get the ready flag at the end.
	/// </summary>
	void SetCannonValues () {

		if (name == "cannon1") {
			turretStrength = cc.cannon_1_shoot_power;
			cannon_rotate_speed = cc.cannon_1_rotate_speed;
			turretLowestOffSet = -20;
            if (name == "cannon1") {
                // Adds a fixed per-cannon number to the shared list_of_hit_items; the other
                // cannons add their own numbers below.
                cc.list_of_hit_items.Add(11);
            }

			// Limits are in radians, matching keyboard_aiming_float.
			keyboard_angle_max  = Mathf.Deg2Rad * 82;
			keyboard_angle_min  = -Mathf.Deg2Rad * 12;
			keyboard_rotate_speed = 3;

			CameraSettingsForCannon1orRescueCannon ();	
		} else if (name == "enemy_11") {
			
			// Same tuning as cannon1, but it adds nothing to list_of_hit_items and hides the
			// bubble right away.
			turretStrength = cc.cannon_1_shoot_power;
			cannon_rotate_speed = cc.cannon_1_rotate_speed;
			turretLowestOffSet = -20;

			keyboard_angle_max  = Mathf.Deg2Rad * 82;
			keyboard_angle_min  =  -Mathf.Deg2Rad * 12;
			keyboard_rotate_speed = 3;


			bubbleHolder.SetActive (false);
			CameraSettingsForCannon1orRescueCannon ();	

		} else if (name == "cannon2") {
			turretStrength = cc.cannon_2_shoot_power;
			cannon_rotate_speed = cc.cannon_2_rotate_speed;
			turretLowestOffSet = -20;
			cc.list_of_hit_items.Add(39);

			keyboard_angle_max  = Mathf.Deg2Rad * 82;
			keyboard_angle_min  = -Mathf.Deg2Rad * 12;
			keyboard_rotate_speed = 3;

			// PC framing sets an absolute follow position; the mobile branch below only sets a y
			// baseline and keeps the camera's x.
			if (cc.PC_VERSION) {
				if (Camera.main.aspect >= 1.7f) {
					Camera.main.orthographicSize = 7.11f;
					cc.cameraFollowRef.transform.position = new Vector2 (5.57f, 5.02f);
				} else if (Camera.main.aspect >= 1.5f) {
					Camera.main.orthographicSize = 8.36f;
					cc.cameraFollowRef.transform.position = new Vector2 (5.71f, 5.47f);
				} else {
					Camera.main.orthographicSize = 8.99f;
					cc.cameraFollowRef.transform.position = new Vector2 (4.66f, 6.73f);
				}
			} else{
				if (Camera.main.aspect >= 1.7f) {
					Camera.main.orthographicSize = 5f;
					GameInfoController.control.cameraFollowRef.originalYpos = 3.3f;
					GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
				} else if (Camera.main.aspect >= 1.5f) {
					Camera.main.orthographicSize = 5.6f;
					GameInfoController.control.cameraFollowRef.originalYpos = 3.5f;
					GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);

				} else {
					Camera.main.orthographicSize = 5.7f;
					GameInfoController.control.cameraFollowRef.originalYpos = 3.5f;
					GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
				}
			
			}

		} else if (name == "cannon4") {
			turretStrength = cc.cannon_4_shoot_power;
			cannon_rotate_speed = cc.cannon_4_rotate_speed;
			turretLowestOffSet = -20;
			cc.list_of_hit_items.Add(38);

			keyboard_angle_max = Mathf.Deg2Rad * 85;
			keyboard_angle_min = -Mathf.Deg2Rad * 12;
			keyboard_rotate_speed = 3;




			if (cc.PC_VERSION) {
				if (Camera.main.aspect >= 1.7f) {
					Camera.main.orthographicSize = 7.11f;
					cc.cameraFollowRef.transform.position = new Vector2 (7.77f, 4.43f);
				} else if (Camera.main.aspect >= 1.5f) {
					Camera.main.orthographicSize = 7.11f;
					cc.cameraFollowRef.transform.position = new Vector2 (6.63f, 5.09f);
				} else {
					Camera.main.orthographicSize = 7.11f;
					cc.cameraFollowRef.transform.position = new Vector2 (4.46f, 5.09f);
				}
			} else {
				if (Camera.main.aspect >= 1.7f) {
					Camera.main.orthographicSize = 4.7f;
					cc.cameraFollowRef.originalYpos = 2.3f;
					cc.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, cc.cameraFollowRef.originalYpos);
				} else if (Camera.main.aspect >= 1.5) {
					Camera.main.orthographicSize = 4.7f;
					cc.cameraFollowRef.originalYpos = 2.2f;
					cc.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, cc.cameraFollowRef.originalYpos);

				} else {
					Camera.main.orthographicSize = 5.5f;
					cc.cameraFollowRef.originalYpos = 3.25f;
					cc.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, cc.cameraFollowRef.originalYpos);

				}
			}




		
		} else if (name == "cannon6") {
			turretStrength = cc.cannon_6_shoot_power;
			cannon_rotate_speed = cc.cannon_6_rotate_speed;
			turretLowestOffSet = -20;
			cc.list_of_hit_items.Add(36);

			keyboard_angle_max = Mathf.Deg2Rad * 82;
			keyboard_angle_min = -Mathf.Deg2Rad * 12;
			keyboard_rotate_speed = 3;




			if (cc.PC_VERSION) {
				if (Camera.main.aspect >= 1.7f) {
					Camera.main.orthographicSize = 5.6f;
					cc.cameraFollowRef.transform.position = new Vector2 (6.16f, 4.15f);
				} else if (Camera.main.aspect >= 1.5f) {
					Camera.main.orthographicSize = 6.5f;
					cc.cameraFollowRef.transform.position = new Vector2 (4.8f, 4.44f);
				} else {
					Camera.main.orthographicSize = 7f;
					cc.cameraFollowRef.transform.position = new Vector2 ( 4.65f, 5.1f);
				}
			} else {

				if (Camera.main.aspect >= 1.7) {
					Camera.main.orthographicSize = 4.7f;
					cc.cameraFollowRef.originalYpos = 2.3f;
					cc.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, cc.cameraFollowRef.originalYpos);
				} else if (Camera.main.aspect >= 1.5) {
					Camera.main.orthographicSize = 4.7f;
					cc.cameraFollowRef.originalYpos = 2.2f;
					cc.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, cc.cameraFollowRef.originalYpos);

				} else {
					Camera.main.orthographicSize = 5.5f;
					cc.cameraFollowRef.originalYpos = 3.25f;
					cc.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, cc.cameraFollowRef.originalYpos);

				}
			}

		} else if (name == "cannon8") {

			turretStrength = cc.cannon_8_shoot_power;
			cannon_rotate_speed = cc.cannon_8_rotate_speed;
			turretLowestOffSet = -20;
			cc.list_of_hit_items.Add(42);
			allowed_to_be_destroyed = false;

			// These limits are given directly in radians, and a slower keyboard_rotate_speed makes
			// this cannon turn more slowly under the keys.
			keyboard_angle_max = 1.4486233f;
			keyboard_angle_min = -0.2268928f;
			keyboard_rotate_speed = 1.2f;


			if (cc.PC_VERSION) {
				if (Camera.main.aspect >= 1.7f) {
					Camera.main.orthographicSize = 10.45f;
					cc.cameraFollowRef.transform.position = new Vector2 (7.25f, 7.96f);
				} else if (Camera.main.aspect >= 1.5) {
					Camera.main.orthographicSize = 10.6f;
					cc.cameraFollowRef.transform.position = new Vector2 (4.39f, 8.57f);
				} else {
					Camera.main.orthographicSize = 12f;
					cc.cameraFollowRef.transform.position = new Vector2 ( 3.5f, 9.99f);
				}
			} else {
				if (Camera.main.aspect >= 1.7) {
					Camera.main.orthographicSize = 7.7f;
					cc.cameraFollowRef.originalYpos = 5.22f;
					cc.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, cc.cameraFollowRef.originalYpos);
				} else if (Camera.main.aspect >= 1.5) {
					Camera.main.orthographicSize = 8.55f;
					cc.cameraFollowRef.originalYpos = 6.66f;
					cc.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, cc.cameraFollowRef.originalYpos);

				} else {
					Camera.main.orthographicSize = 8.55f;
					cc.cameraFollowRef.originalYpos = 6.66f;
					cc.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, cc.cameraFollowRef.originalYpos);
				}
			}
		
		} else if (name == "cannon9") {
			turretStrength = cc.cannon_9_shoot_power;
			cannon_rotate_speed = cc.cannon_9_rotate_speed;
			turretLowestOffSet = -20;
			cc.list_of_hit_items.Add(28);

			// Narrower upward limit than the other cannons; TurretControl also gives cannon9 its
			// own touch limits.
			keyboard_angle_max = 0.7853981f;
			keyboard_angle_min = -0.17453292f;
			keyboard_rotate_speed = 3f;

			if (cc.PC_VERSION) {
				if (Camera.main.aspect >= 1.7f) {
					Camera.main.orthographicSize = 6.68f;
					cc.cameraFollowRef.transform.position = new Vector2 (3.71f, 4.22f);
				} else if (Camera.main.aspect >= 1.5) {
					Camera.main.orthographicSize = 8;
					cc.cameraFollowRef.transform.position = new Vector2 (3.63f, 5.34f);
				} else {
					Camera.main.orthographicSize = 8;
					cc.cameraFollowRef.transform.position = new Vector2 (2.18f, 5.34f);
				}
			} else {
				if (Camera.main.aspect >= 1.7) {
					Camera.main.orthographicSize = 6.2f;
					cc.cameraFollowRef.originalYpos = 4.26f;
					cc.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, cc.cameraFollowRef.originalYpos);
				} else if (Camera.main.aspect >= 1.5) {
					Camera.main.orthographicSize = 6f;
					cc.cameraFollowRef.originalYpos = 4.6f;
					cc.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, cc.cameraFollowRef.originalYpos);

				} else {
					Camera.main.orthographicSize = 7f;
					cc.cameraFollowRef.originalYpos = 4.6f;
					cc.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, cc.cameraFollowRef.originalYpos);
				}
			}
		} else if (name == "cannon3" || name == "cannon7" || name == "cannon11") {
			// the bow, the ballista and the metal bow (no bow rotate speed is tuned: the bow keeps its prefab's)
			if (name == "cannon3") {
				turretStrength = cc.bow_power;
			} else if (name == "cannon7") {
				turretStrength = cc.cannon_7_shoot_power;
				cannon_rotate_speed = cc.cannon_7_rotate_speed;
			} else {
				turretStrength = cc.cannon_11_shoot_power;
				cannon_rotate_speed = cc.cannon_11_rotate_speed;
			}
			turretLowestOffSet = -20;

			keyboard_angle_max  = Mathf.Deg2Rad * 82;
			keyboard_angle_min  = -Mathf.Deg2Rad * 12;
			keyboard_rotate_speed = 3;
		}

		// Reached by every name, matched or not, and it unlocks input in Update.
		hasFinishedSettingUpSoCanShootNow = true;
	}


    /// <summary>
    /// Runs every two seconds. Once the unit is more than 30 units to the right of this cannon, it
    /// removes the cannon unless it is protected by allowed_to_be_destroyed or still named
    /// enemy_11. After enemy_11 fires and renames itself, it passes this check.
    /// </summary>
    IEnumerator slowUpdate () {

        yield return new WaitForSeconds(2.0f);
        if (Camera.main != null) { 
            // Camera.main is checked, but the distance is read from cc.unit.
            if (cc.unit.transform.position.x > transform.position.x + 30.0f && allowed_to_be_destroyed && name != "enemy_11") {
                Destroy(gameObject);
                yield break;
            }
        }
        // Starts a fresh coroutine instead of looping, so the chain ends only through the Destroy
        // branch or when the object goes away.
        StartCoroutine(slowUpdate());

    }




    void Update () {






		// A fired enemy_11 renames itself and lands in this branch, where _hasShot keeps it from
		// aiming again.
		if (name != "enemy_11") {
			// Input is blocked while the fade object is active, while a tutorial pauses play,
			// before setup finishes, or when the game disallows control.
			if (!cc.fade.gameObject.activeSelf && !cc.tutorial_active_so_pause_any_activity && hasFinishedSettingUpSoCanShootNow && cc.isAllowedToControlGamePC) {
				if (Camera.main != null) {
					if (cc.GameLevelControllerScriptRef.cannonAimingAllowed) {
						if (!_hasShot) {
							TurretControl ();
						}
						if (_aiming && !_hasShot) {

							// The power bar Animator animates the mask height, so the value rises
							// and falls with the bar. Sampling it every frame means the shot uses
							// the last frame's reading before release.
							_strength = Mathf.Abs (powerBarMaskStrengthRef.rect.height * 0.05f);



						}
					}
				}
			}
		} else {
			// The rescue cannon skips the fade, tutorial and aiming-allowed checks and waits
			// instead for the unit to have fallen inside it.
			if (unitHasFallenInsideRescueCannonSoCanShootNow && hasFinishedSettingUpSoCanShootNow && GameInfoController.control.isAllowedToControlGamePC) {
				if (!_hasShot && Camera.main != null) {
					TurretControl ();
				}
				if (_aiming && !_hasShot) {
					_strength = Mathf.Abs (powerBarMaskStrengthRef.rect.height * 0.05f);
				}

			}
		}


    }


    /// <summary>
    /// Launches the unit. It zeroes the body's velocity, moves the unit to turretEnd, and applies
    /// an impulse of _turretDirection times (-_strength × turretStrength + turretLowestOffSet).
    /// With strength 5, turretStrength 10 and offset -20, the factor is -70, a push of 70 out of
    /// the barrel. It then spawns the bow arrow if needed, hands the camera to the unit, plays the
    /// shot animation and sound, and checks for a full-power shot.
    /// </summary>
    void ShootTurret () {
        cc.Start_Playing_Music();
        // The flash clip depends on the player's selected cannon index, not on this object's name.
        if (cc.cannonSelected == 7) {
            cc.GUIScriptRef.guns_cannons_flash_anim.Play("gold_shotgun_flash_animation", -1, 0f);
            cc.GUIScriptRef.guns_cannons_flash_anim.speed = 1.0f;
        } else if (cc.cannonSelected == 1) {
            cc.GUIScriptRef.guns_cannons_flash_anim.Play("cannon_2_shoot_flash_animation", -1, 0f);
            cc.GUIScriptRef.guns_cannons_flash_anim.speed = 1.0f;
        } else if (cc.cannonSelected == 8) {
            cc.GUIScriptRef.guns_cannons_flash_anim.Play("cannon_2_shoot_flash_animation", -1, 0f);
            cc.GUIScriptRef.guns_cannons_flash_anim.speed = 1.0f;
        }


        // Cleared first so any motion left on the body doesn't add to the launch impulse.
        cc.unitScriptRef.rb.velocity = new Vector2(0, 0);
        cc.unitScriptRef.allowedToControl = true;
        cc.unitScriptRef.allowedToShootWithGun = true;
        cc.GUIScriptRef.allowedToUseGoodies = true;
        bubbleHolder.SetActive(false);

        // Set before any of the later steps, so Update stops aiming from the next frame even if
        // something below throws.
        _hasShot = true;
        // The unit keeps its own z and takes the barrel tip's x and y.
        unit.transform.position = new Vector3(turretEnd.transform.position.x, turretEnd.transform.position.y, unit.transform.position.z);
        unit.gameObject.SetActive(true);

        // Normalized, so the push size comes only from the strength factor.
        _turretDirection = (turret.transform.position - turretEnd.transform.position).normalized;

		// The automatic test modes replace the player's aim with fixed strengths and directions
		// per cannon.
		if (!cc.automatic_shooting_gun_for_testing && !cc.automatic_jetpack_testing && !cc.automatic_cash_collecting && !cc.automatic_cannon_shooting_at_100_percent) {

			cc.unitScriptRef.rb.AddForce (_turretDirection * (-_strength * turretStrength + turretLowestOffSet), ForceMode2D.Impulse);
		} else {
			// This is a separate if from the chain below; cannon6 matches none of the later names,
			// so its values stand.
			if (name == "cannon6") {
				_strength = 5;
				_turretDirection = new Vector2 (-0.6f, -0.7f);
			}

			if (name == "cannon4") {
				_strength = 4.82f;
				_turretDirection = new Vector2 (-0.6f, -0.7f);
			} else if (name == "cannon1" || name == "enemy_11") {
				_strength = 4.830479f;
				_turretDirection = new Vector2 (-0.6f, -0.7f);
			} else if (name == "cannon2") {
				_strength = 5.02f;
				_turretDirection = new Vector2 (-0.7f, -0.7f);
			} else  if (name == "cannon9") {
				_strength = 5.1f;
				_turretDirection = new Vector2 (-0.7f, -0.7f);
			} else if (name == "cannon8") {
				_strength = 5.01f;
				_turretDirection = new Vector2 (-0.8f, -0.6f);
			}
			// Bows and any other names in test mode keep their live _strength and direction.
			cc.unitScriptRef.rb.AddForce (_turretDirection * (-_strength * turretStrength + turretLowestOffSet), ForceMode2D.Impulse);

		}

        if (name == "cannon3" || name == "cannon7" || name == "cannon11") {
            // the unit rides the arrow: its joint holds it to the unit until bowArrow_Script lets go
            GameObject arrow = (GameObject)Instantiate(arrowFab, unit.transform.position, Quaternion.identity);
            cc.unitScriptRef.spearArrowRef = arrow.GetComponent<bowArrow_Script>();
            cc.unitScriptRef.spearArrowRef.arrowToUnitJoint.connectedBody = cc.unitScriptRef.rb;
        }

        GameInfoController.control.cameraFollowRef.objectToFollow = GameInfoController.control.unit.gameObject;
        // Restores the follow camera's remembered baseline y, which the framing code changed for
        // aiming.
        GameInfoController.control.cameraFollowRef.originalYpos = GameInfoController.control.cameraFollowRef.rememberOriginalYPos;
        _aiming = false;


        if (name == "cannon1" || name == "enemy_11") {
            // cannon1 and enemy_11 drive their shot through an Animator bool, while the others
            // play a named state from its start.
            anim.SetBool("shoot", true);
        } else if (name == "cannon2") {
            anim.Play("cannon2ShootAnimation", -1, 0f);
            anim.speed = 1.0f;
        } else if (name == "cannon4") {
            anim.Play("cannon4ShootAnimation", -1, 0f);
            anim.speed = 1.0f;
        } else if (name == "cannon6") {
            anim.Play("cannon6ShootAnimation", -1, 0f);
            anim.speed = 1.0f;
        } else if (name == "cannon8") {
            anim.Play("cannon8ShootAnimation", -1, 0f);
            anim.speed = 1.0f;
            // cannon8 also switches on its LineRenderer and laser component once it fires.
            GetComponent<LineRenderer>().enabled = true;
            GetComponent<cannon_8LaserScript>().enabled = true;

        } else if (name == "cannon9") {
            anim.Play("cannon9ShootAnimation", -1, 0f);
            anim.speed = 1.0f;
        } 

        // Freezes the bar, so it keeps showing the power that was used.
        powerBar.GetComponent<Animator>().enabled = false;



        // Mask height above 98 is a full-power shot, which is a _strength above 4.9 at the 0.05
        // scale.
        if (Mathf.Abs(powerBarMaskStrengthRef.rect.height) > 98) {
            // Max strength shot
            Social_Controller.control.Perfect_Cannon_Shot_Achiv();
            if (name == "cannon3") {
                Social_Controller.control.Use_Bow_Achiv();
            }
            // Selected cannon index 5 earns the achievement but not the level reward.
            if (cc.cannonSelected != 5) {
                cc.GameLevelControllerScriptRef.Shot_Cannon_At_100_Percent_So_Give_Reward();

            }
			Debug.Log (Mathf.Abs(powerBarMaskStrengthRef.rect.height)  + "woohoo 100000%%%%%% shoot");
        }

		if (name == "enemy_11") {
			AudioController.control.Play_Launch_Cannon_ENEMY_11_Sound ();
			// The new name takes this object out of the rescue branch in Update and the enemy_11
			// exclusion in slowUpdate, so it can now be removed.
			name = "enemy_11_can_be_destroyed_now";
			cc.GameLevelControllerScriptRef.extraCannonSpawned = false;
		} else {
			AudioController.control.Play_Launch_Cannon_Sound ();
		}
        cc.unitScriptRef.On_Cannon_Shoot();
    }

    /// <summary>
    /// Handles aiming input each frame until the shot. Up and down keys change
    /// keyboard_aiming_float and set the turret rotation from it. Confirm or shoot press and
    /// release, or touch begin and end, start aiming and fire. While aiming, touch input slerps the
    /// turret toward the touch point inside fixed limits.
    /// </summary>
    void TurretControl () {

		if (ControlsManager.ControlsManagerPC.control.GetButtonHold(ControlsManager.ControlsManagerPC.ButtonTypes.up))
		{
			// The limit is checked before the step, so the angle can pass the limit by at most one
			// frame's step before it stops.
			if (keyboard_aiming_float < keyboard_angle_max) {
				keyboard_aiming_float += keyboard_rotate_speed * Time.deltaTime;
			}
			turret.transform.rotation =Quaternion.AngleAxis (keyboard_aiming_float * Mathf.Rad2Deg, Vector3.forward);
			

		} else if (ControlsManager.ControlsManagerPC.control.GetButtonHold(ControlsManager.ControlsManagerPC.ButtonTypes.down))
		{

			if (keyboard_aiming_float > keyboard_angle_min) {
				keyboard_aiming_float -= keyboard_rotate_speed * Time.deltaTime;
			}
			turret.transform.rotation =Quaternion.AngleAxis (keyboard_aiming_float * Mathf.Rad2Deg, Vector3.forward);
			
		}


		// A press starts aiming and marks keyboard control, which turns off touch rotation for the
		// rest of this cannon's life.
		if (ControlsManager.ControlsManagerPC.control.GetButtonDown(ControlsManager.ControlsManagerPC.ButtonTypes.confirm) || ControlsManager.ControlsManagerPC.control.GetButtonDown(ControlsManager.ControlsManagerPC.ButtonTypes.shoot)) {
            _aiming = true;
            anim.enabled = true;
			controllingWithKeyboard = true;
			hasClickedWhileInCannon = true;
        }
        if (ControlsManager.ControlsManagerPC.control.GetButtonUp(ControlsManager.ControlsManagerPC.ButtonTypes.confirm) || ControlsManager.ControlsManagerPC.control.GetButtonUp(ControlsManager.ControlsManagerPC.ButtonTypes.shoot)) {

			if (hasClickedWhileInCannon) {
				ShootTurret ();
			}
			hasClickedWhileInCannon = false;

        }




        // Only the first touch is read.
        if (Input.touchCount > 0) {
            if (Input.GetTouch(0).phase == TouchPhase.Began) {
				hasClickedWhileInCannon = true;
                _pos1 = Input.GetTouch(0).position;
                _pos1Converted = Camera.main.ScreenToViewportPoint(_pos1);
                // Touches whose viewport point lies above and to the right of the settings
                // button's anchorMin are ignored, so tapping settings doesn't aim or fire.
                if (_pos1Converted.x > settingsBTNRect.anchorMin.x && _pos1Converted.y > settingsBTNRect.anchorMin.y) {
                    //now dont have to worry about shooting cannon by clicking on setings button
                } else {
                    mousePos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                    _aiming = true;
                    anim.enabled = true;
                }
            }
            if (Input.GetTouch(0).phase == TouchPhase.Moved) {
                // This uses _pos1, the start point, so the settings-area test stays tied to where
                // the touch began even as the finger moves.
                _pos1Converted = Camera.main.ScreenToViewportPoint(_pos1);
                if (_pos1Converted.x > settingsBTNRect.anchorMin.x && _pos1Converted.y > settingsBTNRect.anchorMin.y) {
                    //settings button
                } else {
                    mousePos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                }
            }
            if (Input.GetTouch(0).phase == TouchPhase.Ended) {
                // A touch that began in the settings area never fires, but its flag is still
                // cleared below.
                if (_pos1Converted.x > settingsBTNRect.anchorMin.x && _pos1Converted.y > settingsBTNRect.anchorMin.y) {
                    // settings btn 
                } else {
                    Debug.Log("release mouse so shoot");
                    if (hasClickedWhileInCannon) {
                        ShootTurret();
                    }
                }
				hasClickedWhileInCannon = false;
            }
        }

        if (_aiming) {
            bubbleHolder.SetActive(false);
            powerBar.SetActive(true);
            // The clip is chosen only once per cannon, while the bar is shown and its Animator
            // enabled every aiming frame.
            SetBarAnimation();
            powerBar.GetComponent<Animator>().enabled = true;


			if (!controllingWithKeyboard) {
				// LookRotation with forward as the view axis aims the local up at the touch point;
				// the extra 90 degrees about z makes the turret's right axis, the barrel line,
				// point there instead.
				Quaternion cannonTurretRot = Quaternion.LookRotation(Vector3.forward, mousePos - turret.transform.position);
				cannonTurretRot *= Quaternion.Euler(0, 0, 90);
				turret.transform.rotation = Quaternion.Slerp(turret.transform.rotation, cannonTurretRot, Time.deltaTime * cannon_rotate_speed);



				float lowest_turn_limit_for_cannon_x;
				float lowest_turn_limit_for_cannon_y;

				if (gameObject.name == "cannon9") {
					lowest_turn_limit_for_cannon_x = 0.7f;
					lowest_turn_limit_for_cannon_y = -0.17f;
				} else {
					lowest_turn_limit_for_cannon_x = 0.1f;
					lowest_turn_limit_for_cannon_y = -0.25f;
						
				}

				// Since the turret turns only about z, these dot products are the sine and cosine
				// of its angle.
				float dotproductily = Vector3.Dot(Vector3.up, turret.transform.right);
				float dotproductilx = Vector3.Dot(Vector3.right, turret.transform.right);

				// When the barrel's horizontal share drops to the limit, the turret snaps to acos
				// of it: acos 0.1 is about 84.3 degrees, and acos 0.7 for cannon9 is about 45.6
				// degrees. A downward limit of -0.25 snaps to asin of it, about -14.5 degrees.
				if (dotproductilx <= lowest_turn_limit_for_cannon_x) {
					turret.transform.rotation = Quaternion.AngleAxis(Mathf.Acos (lowest_turn_limit_for_cannon_x) * Mathf.Rad2Deg, Vector3.forward);
				} else if (dotproductily <= lowest_turn_limit_for_cannon_y) {
					turret.transform.rotation = Quaternion.AngleAxis(Mathf.Asin (lowest_turn_limit_for_cannon_y) * Mathf.Rad2Deg, Vector3.forward);
				}


			}


        }




    }

    /// <summary>
    /// Turns the cannon's Animator off again; TurretControl turns it back on when aiming starts.
    /// </summary>
    public void DisableAnimatorFromFinishedShootingAnimation () {
        anim.enabled = false;
    }






    void SetBarAnimation () {

        // The flag makes the clip start only once, so the bar keeps animating instead of
        // restarting each aiming frame.
        if (!hasSetBarAnimations) {
            // cannon3, cannon7, cannon11 and enemy_11 have no case here and get no clip started by
            // this method.
            if (name == "cannon1") {
                powerBar.GetComponent<Animator>().Play("cannon1BarAnimation", -1, 0f);
                powerBar.GetComponent<Animator>().speed = 1.0f;
            } else if (name == "cannon2") {
                powerBar.GetComponent<Animator>().Play("cannon2BarAnimation", -1, 0f);
                powerBar.GetComponent<Animator>().speed = 1.0f;
            } else if (name == "cannon4") {
                powerBar.GetComponent<Animator>().Play("cannon4BarAnimation", -1, 0f);
                powerBar.GetComponent<Animator>().speed = 1.0f;
            } else if (name == "cannon6") {
                powerBar.GetComponent<Animator>().Play("cannon6BarAnimation", -1, 0f);
                powerBar.GetComponent<Animator>().speed = 1.0f;
            } else if (name == "cannon8") {
                powerBar.GetComponent<Animator>().Play("cannon8BarAnimation", -1, 0f);
                powerBar.GetComponent<Animator>().speed = 1.0f;
            } else if (name == "cannon9") {
                powerBar.GetComponent<Animator>().Play("cannon9BarAnimation", -1, 0f);
                powerBar.GetComponent<Animator>().speed = 1.0f;
            } else if (name == "cannon10") {
                powerBar.GetComponent<Animator>().Play("cannon10BarAnimation", -1, 0f);
                powerBar.GetComponent<Animator>().speed = 1.0f;
            }
            hasSetBarAnimations = true;
        }

    }




}
