/*
 * Runs a level's launch cannon, which fires the player unit into the level. On start it frames the
 * camera according to platform and aspect ratio, hides the power bar and schedules two coroutines.
 * One destroys the cannon once the unit is past x = 30. The other hides the hint bubble on PC and,
 * if an auto-play flag is set, fires after 2 s. Each frame, the first touch aims the turret,
 * clamped to a range of angles, while the power bar animation drives the shot strength. Releasing
 * the touch calls ShootTurret, which places the unit at the muzzle, applies the launch impulse and
 * gives control back to the player.
 */
using UnityEngine;
using System.Collections;

public class Cannon_10Script : MonoBehaviour
{
	private Vector3 mousePos;
	private bool hasClickedWhileInCannon;

	public GameObject turret;
	public GameObject turretEnd;

	public GameObject secondTurret;

	private bool _hasShot;
	private Vector2 _turretDirection;

	private bool _aiming;
	/// <summary>
	/// Set in Update from the power bar mask height times 0.05, so a height of 100 gives 5.
	/// </summary>
	private float _strength;
	public float turretStrength;
	public float turretLowestOffSet;
	public UnitScript unit;
	public GameObject CameraFollowRef;
	public Animator anim;

	public GameObject powerBar;

	public RectTransform powerBarMaskStrengthRef;
	private RectTransform settingsBTNRect;
	private Vector2 _pos1;
	private Vector2 _pos1Converted;
	private bool hasSetBarAnimations;

	public GameObject bubbleHolder;

	public float cannon_rotate_speed;

	public GameObject turret_actual_center_pos;

	private float keyboard_aiming_float;
	private bool controllingWithKeyboard;
	private float keyboard_rotate_speed;
	private float keyboard_angle_max;
	private float keyboard_angle_min;

	void SetCannonStrength ()
	{
		// Shot power and rotate speed come from GameInfoController; the -20 offset is added to
		// every launch impulse.
		turretStrength = GameInfoController.control.cannon_10_shoot_power;
		cannon_rotate_speed = GameInfoController.control.cannon_10_rotate_speed;
		turretLowestOffSet = -20;
	}

	void SetBarAnimation ()
	{

		// The bar animation restarts from frame 0 only the first time aiming starts, not on every
		// aiming frame.
		if (!hasSetBarAnimations) {
			powerBar.GetComponent<Animator> ().Play ("cannon10BarAnimation", -1, 0f);
			powerBar.GetComponent<Animator> ().speed = 1f;         
			hasSetBarAnimations = true;
		}
	}

	void Start ()
	{
		StartCall ();
		StartCoroutine (slowUpdate ());
		StartCoroutine (Late_Start ());
	}

	IEnumerator Late_Start ()
	{
		// Waits three frames before hiding the bubble on PC.
		yield return new WaitForEndOfFrame ();
		yield return new WaitForEndOfFrame ();
		yield return new WaitForEndOfFrame ();

		if (GameInfoController.control.PC_VERSION) {
			bubbleHolder.SetActive (false);
		}

		yield return new WaitForSeconds (2f);

		if (GameInfoController.control.automatic_cash_collecting || GameInfoController.control.automatic_cannon_shooting_at_100_percent) {
			ShootTurret ();
		}
	}

	/// <summary>
	/// Every 2 s it checks whether the unit has passed x = 30 and, if so, destroys the cannon.
	/// Otherwise it starts a fresh copy of itself, so the check keeps repeating until the cannon is
	/// destroyed. The check is skipped while Camera.main is null.
	/// </summary>
	IEnumerator slowUpdate ()
	{
		yield return new WaitForSeconds (2f);
		if (Camera.main != null) {
			if (GameInfoController.control.unit.transform.position.x > 30) {
				Destroy (gameObject);
				yield break;
			}
		}
		StartCoroutine (slowUpdate ());
	}

	public void StartCall ()
	{
		// Dividing by 57.29578 turns degrees into radians, the unit also used for the angle limits
		// below.
		keyboard_aiming_float = turret.transform.eulerAngles.z / 57.29578f;
		turret.transform.rotation = Quaternion.AngleAxis (keyboard_aiming_float * 57.29578f, Vector3.forward);
		keyboard_angle_max = 1.23918376229701f; //71
		keyboard_angle_min = -0.1308996938995747f; //-7.5	
		keyboard_rotate_speed = .9f;

		GameInfoController.control.list_of_hit_items.Add (41);
		CameraFollowRef = GameObject.Find ("CAMERA_MAIN (holder)");
		unit = GameInfoController.control.unit.GetComponent<UnitScript> ();
		settingsBTNRect = GameInfoController.control.settings_button_ref.GetComponent <RectTransform> ();
		GameInfoController.control.unitScriptRef.rb = unit.GetComponent<Rigidbody2D> ();
		GameInfoController.control.unitScriptRef.rb.AddForce (_turretDirection * 30.0f, ForceMode2D.Impulse);
		anim = GetComponent<Animator> ();
		// The cannon animator stays off until a touch begins aiming.
		anim.enabled = false;
		powerBar.GetComponent<Animator> ().enabled = false;
		powerBar.SetActive (false);

		SetCannonStrength ();
		GameInfoController.control.cameraFollowRef.enabled = false;
		// Camera framing is chosen by aspect ratio, with thresholds at 1.7 and 1.5. For example, a
		// 16:10 screen (aspect 1.6) on PC gets orthographic size 13.09 and camera position (2.44,
		// 10.9).
		if (GameInfoController.control.PC_VERSION) {
			if (Camera.main.aspect >= 1.7f) {
				Camera.main.orthographicSize = 11.87f;
				GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (4.33f, 10.03f);
			} else if (Camera.main.aspect >= 1.50f) {
				Camera.main.orthographicSize = 13.09f;
				GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (2.44f, 10.9f);
			} else {
				Camera.main.orthographicSize = 14.97f;
				GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (1.9f, 12.20f);
			}
		} else {
			if (Camera.main.aspect >= 1.7f) {
				Camera.main.orthographicSize = 10.4f;
				GameInfoController.control.cameraFollowRef.originalYpos = 2.2f;
				GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (3.2f, 8.90f);
			} else if (Camera.main.aspect >= 1.5) {
				Camera.main.orthographicSize = 11.1f;
				GameInfoController.control.cameraFollowRef.originalYpos = 2.2f;
				GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (2.8f, 9.70f);
			} else {
				Camera.main.orthographicSize = 12.4f;
				GameInfoController.control.cameraFollowRef.originalYpos = 2.2f;
				GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (2.8f, 9.70f);
			}
		}
	}

	void Update ()
	{
		// All aiming and strength updates pause while the fade object is active.
		if (!GameInfoController.control.fade.gameObject.activeSelf) {
			if (!_hasShot && GameInfoController.control.GameLevelControllerScriptRef.cannonAimingAllowed) {
				TurretControl ();
			}

			if (_aiming) {
				if (!_hasShot) {
					_strength = Mathf.Abs (powerBarMaskStrengthRef.rect.height * 0.05f);
				}
			}
		}
	}

	/// <summary>
	/// Can be reached from a touch release or from the auto-play path in Late_Start.
	/// </summary>
	void ShootTurret ()
	{
		if (GameInfoController.control.music_activated) {
			GameInfoController.control.Start_Playing_Music ();
		}
		// Zeroing the velocity first means the launch impulse is the unit's whole starting motion.
		GameInfoController.control.unitScriptRef.rb.velocity = new Vector2 (0, 0);

		GameInfoController.control.unitScriptRef.allowedToControl = true;
		GameInfoController.control.unitScriptRef.allowedToShootWithGun = true;
		GameInfoController.control.GUIScriptRef.allowedToUseGoodies = true;

		bubbleHolder.SetActive (false);

		_hasShot = true;
		GameInfoController.control.cameraFollowRef.enabled = true;
		unit.transform.position = new Vector3 (turretEnd.transform.position.x, turretEnd.transform.position.y, unit.transform.position.z);
		unit.gameObject.SetActive (true);

		if (!GameInfoController.control.automatic_shooting_gun_for_testing && !GameInfoController.control.automatic_jetpack_testing && !GameInfoController.control.automatic_cash_collecting && !GameInfoController.control.automatic_cannon_shooting_at_100_percent) {
			// This direction points from the muzzle back toward the turret center. Because the
			// multiplier below is negative for any non-negative strength, the impulse points out
			// of the muzzle. For example, strength 5 with turretStrength 10 gives -50 - 20 = -70,
			// an impulse of 70 along the barrel.
			_turretDirection = (turret_actual_center_pos.transform.position - turretEnd.transform.position).normalized;
			GameInfoController.control.unitScriptRef.rb.AddForce (_turretDirection * (-_strength * turretStrength + turretLowestOffSet), ForceMode2D.Impulse);	
		} else {
			// Auto-play uses a fixed direction and a fixed strength of 5.09 instead of the aim.
			_turretDirection = new Vector2 (-.90f, -.50f);
			GameInfoController.control.unitScriptRef.rb.AddForce (_turretDirection * (-5.09f * turretStrength + turretLowestOffSet), ForceMode2D.Impulse);
		}

		Debug.Log ("dir: " + _turretDirection);
		Debug.Log ("str: " + _strength);

		CameraFollowRef.GetComponent<CameraFollow> ().objectToFollow = unit.gameObject;
		_aiming = false;
		anim.Play ("cannon10ShootAnimation", -1, 0f);
		anim.speed = 1.0f;
		powerBar.GetComponent<Animator> ().enabled = false;
		AudioController.control.Play_Launch_Cannon_Sound ();
		GameInfoController.control.cameraFollowRef.originalYpos = GameInfoController.control.cameraFollowRef.rememberOriginalYPos;

		Debug.Log (Mathf.Abs (powerBarMaskStrengthRef.rect.height) + "woohoo 100000%%%%%% shoot");
		// A mask height above 98 counts as a full-power shot and triggers the level reward.
		if (Mathf.Abs (powerBarMaskStrengthRef.rect.height) > 98) {
			GameInfoController.control.GameLevelControllerScriptRef.Shot_Cannon_At_100_Percent_So_Give_Reward ();
		}
		GameInfoController.control.unitScriptRef.On_Cannon_Shoot ();
	}

	void TurretControl ()
	{
		// Only the first touch is read.
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				hasClickedWhileInCannon = true;
				_pos1 = Input.GetTouch (0).position;
				_pos1Converted = Camera.main.ScreenToViewportPoint (_pos1);
				// A touch that starts above and right of the settings button's anchorMin, in
				// viewport space, is ignored for aiming.
				if (_pos1Converted.x > settingsBTNRect.anchorMin.x && _pos1Converted.y > settingsBTNRect.anchorMin.y) {
				} else {
					mousePos = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
					_aiming = true;
					anim.enabled = true;
				}
			} else if (Input.GetTouch (0).phase == TouchPhase.Moved) {
				// The region check uses _pos1 from the touch start, so a drag that began on the
				// settings area stays ignored.
				_pos1Converted = Camera.main.ScreenToViewportPoint (_pos1);
				if (_pos1Converted.x > settingsBTNRect.anchorMin.x && _pos1Converted.y > settingsBTNRect.anchorMin.y) {
				} else {
					mousePos = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
				}
			} else if (Input.GetTouch (0).phase == TouchPhase.Ended) {
				if (_pos1Converted.x > settingsBTNRect.anchorMin.x && _pos1Converted.y > settingsBTNRect.anchorMin.y) {

				} else {
					Debug.Log ("release mouse so shoot");
					// Only touches that began while in the cannon, and outside the settings area,
					// fire on release.
					if (hasClickedWhileInCannon) {
						ShootTurret ();
					}
				}
				hasClickedWhileInCannon = false;
			}
		}

		if (_aiming) {
			bubbleHolder.SetActive (false);

			powerBar.SetActive (true);

			SetBarAnimation ();
			powerBar.GetComponent<Animator> ().enabled = true;

			if (!controllingWithKeyboard) {

				// The look rotation points the turret's up axis at the touch, and the extra 90
				// degrees about z turns its right axis toward the touch instead. Slerp then eases
				// toward that rotation at cannon_rotate_speed.
				Quaternion rotation = Quaternion.LookRotation (Vector3.forward, mousePos - turret_actual_center_pos.transform.position);
				rotation *= Quaternion.Euler (0f, 0f, 90f);
				turret.transform.rotation = Quaternion.Slerp (turret.transform.rotation, rotation, Time.deltaTime * cannon_rotate_speed);

				float dotproductily = Vector3.Dot (Vector3.up, turret.transform.right);
				float dotproductilx = Vector3.Dot (Vector3.right, turret.transform.right);
				float lowest_turn_limit_x = 0.3f;
				float lowest_turn_limit_y = -0.14f;
				// Clamps the barrel direction. If its x component is at most 0.3, the turret snaps
				// to acos(0.3), about 72.5 degrees; otherwise, if its y component is at most
				// -0.14, it snaps to asin(-0.14), about -8 degrees.
				if (dotproductilx <= lowest_turn_limit_x) {
					turret.transform.rotation = Quaternion.AngleAxis (Mathf.Acos (lowest_turn_limit_x) * 57.29578f, Vector3.forward);
				} else if (dotproductily <= lowest_turn_limit_y) {
					turret.transform.rotation = Quaternion.AngleAxis (Mathf.Asin (lowest_turn_limit_y) * 57.29578f, Vector3.forward);
				}
			}

		}
	}

	/// <summary>
	/// Turns the cannon animator off again after the shot; TurretControl is what re-enables it when
	/// aiming starts.
	/// </summary>
	public void DisableAnimatorFromFinishedShootingAnimation ()
	{
		anim.enabled = false;
	}
}
