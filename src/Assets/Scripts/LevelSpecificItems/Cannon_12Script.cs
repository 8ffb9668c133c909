/*
 * Runs the launch cannon at the start of a level. StartCall hands the player unit's Rigidbody2D to
 * the shared unit script, freezes the camera-follow and places the camera by aspect ratio. Each
 * frame before the shot, TurretControl turns the turret toward the first touch and runs the power
 * bar. Releasing the touch calls ShootTurret. It moves the unit to the barrel end, gives it an
 * impulse scaled by the bar, and gives control and camera-follow back. A repeating coroutine
 * destroys the cannon once the unit is past x = 30, and a delayed coroutine fires it on its own in
 * automated test modes.
 */
using UnityEngine;
using System.Collections;

public class Cannon_12Script : MonoBehaviour
{

    /// <summary>
    /// World-space point the turret aims at, taken from the first touch.
    /// </summary>
    Vector3 mousePos;

    public GameObject turret;
    public GameObject turretEnd;
    /// <summary>
    /// Set once by ShootTurret. It stops aiming and power-bar reading for the rest of the cannon's
    /// life.
    /// </summary>
    bool _hasShot = false;
    Vector2 _turretDirection;



    /// <summary>
    /// True from the first valid touch until the shot. It makes the power bar show and the turret
    /// follow `mousePos`.
    /// </summary>
    bool _aiming;

    /// <summary>
    /// Power read from the bar mask height each aiming frame: height 100 gives 5.
    /// </summary>
    float _strength;
    public float turretStrength;
    /// <summary>
    /// Added to every launch factor. Set to -20 by SetCannonStrength, so even zero bar strength
    /// still launches the unit.
    /// </summary>
    public float turretLowestOffSet;

    public UnitScript unit;
    public GameObject CameraFollowRef;

    // Animations
    public Animator anim;
    //--------------
    public GameObject powerBar;
    public RectTransform powerBarMaskStrengthRef;
    RectTransform settingsBTNRect;

    Vector2 _pos1;
    Vector2 _pos1Converted;

    bool hasSetBarAnimations = false;
    public GameObject bubbleHolder;
    public float cannon_rotate_speed;
    public GameObject turret_actual_center_pos;

    //Testing PC visuals--------
    bool hasClickedWhileInCannon;
    public GameObject dbz_shield;
    //--------------------------

    float keyboard_aiming_float;
    bool controllingWithKeyboard;
    float keyboard_rotate_speed;
    float keyboard_angle_max;
    float keyboard_angle_min;

    /// <summary>
    /// Copies launch power and aim speed from the shared game controller, so upgrades stored there
    /// take effect.
    /// </summary>
    void SetCannonStrength()
    {
        //1. check if upgraded and set the
        //   sound and turret strength accordingly
        turretStrength = GameInfoController.control.cannon_12_shoot_power;
        cannon_rotate_speed = GameInfoController.control.cannon_12_rotate_speed;
        turretLowestOffSet = -20f;
    }

    /// <summary>
    /// Restarts the bar animation from its first frame only on the first aiming frame. The flag
    /// keeps later frames from resetting the bar.
    /// </summary>
    void SetBarAnimation()
    {
        if (!hasSetBarAnimations)
        {
            powerBar.GetComponent<Animator>().Play("cannon7BarAnimation", -1, 0f);
            powerBar.GetComponent<Animator>().speed = 1;
            hasSetBarAnimations = true;
        }
    }
    // Use this for initialization
    void Start()
    {

        // 57.29578 is degrees per radian. Reading the z angle in radians and writing it back
        // leaves the turret's starting rotation unchanged. The limits below are about 59.6° and
        // -7.3°.
        keyboard_aiming_float = turret.transform.eulerAngles.z / 57.29578f;
        turret.transform.rotation = Quaternion.AngleAxis(keyboard_aiming_float * 57.29578f, Vector3.forward);
        keyboard_angle_max = 1.0402162f;
        keyboard_angle_min = -0.12740904f;

        keyboard_rotate_speed = 1.1f;


        // StartCall runs before the coroutines start, so `unit`, `anim` and the rigidbody
        // reference exist when they fire.
        StartCall();
        StartCoroutine(slowUpdate());
        StartCoroutine(Late_Start());
    }

    /// <summary>
    /// After 0.2 s the hint bubble is hidden on PC. After 2.2 s in total, the cash-collecting or
    /// full-power test modes fire without input, using ShootTurret's fixed-direction branch.
    /// </summary>
    IEnumerator Late_Start()
    {
        yield return new WaitForSeconds(0.2f);
        if (GameInfoController.control.PC_VERSION == true)
        {
            bubbleHolder.SetActive(false);
        }
        yield return new WaitForSeconds(2f);
        if (GameInfoController.control.automatic_cash_collecting == true || GameInfoController.control.automatic_cannon_shooting_at_100_percent == true)
        {
            this.ShootTurret();
        }
    }

    /// <summary>
    /// Checks every 2 s by starting a fresh copy of itself. Once a camera exists and the unit is
    /// past x = 30, the cannon object is destroyed and the chain ends.
    /// </summary>
    IEnumerator slowUpdate()
    {
        yield return new WaitForSeconds(2f);
        if (Camera.main != null)
        {
            if (GameInfoController.control.unit.transform.position.x > 30)
            {
                Destroy(this.gameObject);
                yield break;
            }
        }
        StartCoroutine(slowUpdate());
    }

    public void StartCall()
    {
        GameInfoController.control.list_of_hit_items.Add(57);
        // Found by name, so the scene must contain an object called exactly this, or the camera
        // hand-off in ShootTurret fails.
        CameraFollowRef = GameObject.Find("CAMERA_MAIN (holder)");
        unit = GameInfoController.control.unit.GetComponent<UnitScript>();
        settingsBTNRect = GameInfoController.control.settings_button_ref.GetComponent<RectTransform>();
        // The shared unit script's rigidbody is set here, and ShootTurret zeroes and pushes this
        // same body.
        GameInfoController.control.unitScriptRef.rb = unit.GetComponent<Rigidbody2D>();


        GameInfoController.control.unitScriptRef.rb.AddForce(_turretDirection * 30f, ForceMode2D.Impulse);

        anim = this.GetComponent<Animator>();
        // The shoot animator stays off until the first aiming touch turns it on.
        anim.enabled = false;

        turret.transform.rotation = Quaternion.identity;

        powerBar.GetComponent<Animator>().enabled = false;
        powerBar.SetActive(false);
        SetCannonStrength();



        //Camera follow position set, not for firsthitpoop------------
        GameInfoController.control.cameraFollowRef.enabled = false;
        // Wider screens get the camera further right. For example, a 16:9 PC screen (aspect about
        // 1.78) gets size 15 at (9.59, 13.48).
        if (GameInfoController.control.PC_VERSION)
        {
            if (Camera.main.aspect >= 1.7f)
            {
                Camera.main.orthographicSize = 15f;
                GameInfoController.control.cameraFollowRef.transform.position = new Vector2(9.59f, 13.48f);
            }
            else if (Camera.main.aspect >= 1.5)
            {
                Camera.main.orthographicSize = 15f;
                GameInfoController.control.cameraFollowRef.transform.position = new Vector2(5.77f, 13.48f);
            }
            else
            {
                Camera.main.orthographicSize = 16f;
                GameInfoController.control.cameraFollowRef.transform.position = new Vector2(3.54f, 14.13f);
            }
        }
        else
        {
            if (Camera.main.aspect >= 2f)
            {
                Camera.main.orthographicSize = 12.6f;
                GameInfoController.control.cameraFollowRef.originalYpos = 2.2f;
                GameInfoController.control.cameraFollowRef.transform.position = new Vector2(6.96f, 11.3f);
            }
            else if (Camera.main.aspect >= 1.7)
            {
                Camera.main.orthographicSize = 12.6f;
                GameInfoController.control.cameraFollowRef.originalYpos = 2.2f;
                GameInfoController.control.cameraFollowRef.transform.position = new Vector2(3.2f, 11.3f);
            }
            else if (Camera.main.aspect >= 1.5)
            {
                Camera.main.orthographicSize = 12.8f;
                GameInfoController.control.cameraFollowRef.originalYpos = 2.2f;
                GameInfoController.control.cameraFollowRef.transform.position = new Vector2(2.8f, 11.5f);
            }
            else
            {
                Camera.main.orthographicSize = 14.3f;
                GameInfoController.control.cameraFollowRef.originalYpos = 2.2f;
                GameInfoController.control.cameraFollowRef.transform.position = new Vector2(2.8f, 11.9f);
            }
        }

        //--------------------------------------------------------------

    }

    // Update is called once per frame
    void Update()
    {
        // No aiming or bar reading happens while the fade overlay is active.
        if (GameInfoController.control.fade.gameObject.activeSelf == false)
        {

            // Aiming also waits for the level controller's permission.
            if (!_hasShot && GameInfoController.control.GameLevelControllerScriptRef.cannonAimingAllowed == true)
            {


                TurretControl();
            }


            // moving the power bar.
            if (_aiming && !_hasShot)
            {
                // The bar animation changes the mask's height. Its absolute value times 0.05
                // becomes the launch strength, so the power is set by where the bar is at the
                // moment of release.
                _strength = Mathf.Abs(powerBarMaskStrengthRef.rect.height * .05f);
            }

        }
    }

    /// <summary>
    /// Turns the aiming state into a launch. It clears the unit's velocity, gives control back,
    /// puts the unit at the barrel end with its own z, and pushes it. It then hands the camera to
    /// the unit, plays the shot effects, and adds a shield if the bar was high enough.
    /// </summary>
    void ShootTurret()
    {


        if (GameInfoController.control.music_activated == true)
        {
            GameInfoController.control.Start_Playing_Music();
        }

        GameInfoController.control.GUIScriptRef.guns_cannons_flash_anim.Play("rail_cannon_flash_animation", -1, 0f);
        GameInfoController.control.GUIScriptRef.guns_cannons_flash_anim.speed = 1f;


        GameInfoController.control.unitScriptRef.rb.velocity = new Vector2(0f, 0f);
        GameInfoController.control.unitScriptRef.allowedToControl = true;
        GameInfoController.control.unitScriptRef.allowedToShootWithGun = true;
        GameInfoController.control.GUIScriptRef.allowedToUseGoodies = true;
        bubbleHolder.SetActive(false);
        _hasShot = true;

        GameInfoController.control.cameraFollowRef.enabled = true;


        unit.transform.position = new Vector3(turretEnd.transform.position.x, turretEnd.transform.position.y, unit.transform.position.z);
        unit.gameObject.SetActive(true);


        // shooting test
        if (GameInfoController.control.automatic_shooting_gun_for_testing == false &&
            GameInfoController.control.automatic_jetpack_testing == false &&
            GameInfoController.control.automatic_cash_collecting == false &&
            GameInfoController.control.automatic_cannon_shooting_at_100_percent == false)
        {




            // This vector points from the barrel end back toward the centre. The factor below is
            // negative, so the impulse points out of the barrel. For example, strength 5 and power
            // 10 give -50 - 20 = -70, which is 70 units outward.
            _turretDirection = (turret_actual_center_pos.transform.position - turretEnd.transform.position).normalized;

            GameInfoController.control.unitScriptRef.rb.AddForce(_turretDirection * (-_strength * turretStrength + turretLowestOffSet), ForceMode2D.Impulse);
        }

        else
        {
            // Test modes use a fixed bar value of 5.09. The negative factor flips this vector, so
            // the unit is pushed toward (+0.9, +0.5), up and to the right.
            _turretDirection = new Vector2(-.9f, -.5f);

            GameInfoController.control.unitScriptRef.rb.AddForce(_turretDirection * (-5.09f * turretStrength + turretLowestOffSet), ForceMode2D.Impulse);
        }



        Debug.Log("dir: " + _turretDirection);
        Debug.Log("str: " + _strength);



        CameraFollowRef.GetComponent<CameraFollow>().objectToFollow = unit.gameObject;


        _aiming = false;


        anim.Play("cannon_12shootAnimation", -1, 0f);
        anim.speed = 1f;
        powerBar.GetComponent<Animator>().enabled = false;
        AudioController.control.Play_Launch_Cannon_Sound();

        // Restores the follow camera's saved base height, which StartCall had overridden on
        // mobile.
        GameInfoController.control.cameraFollowRef.originalYpos = GameInfoController.control.cameraFollowRef.rememberOriginalYPos;
        Debug.Log(Mathf.Abs(powerBarMaskStrengthRef.rect.height) + "woohoo 100000%%%%%% shoot crit");
        // A bar mask height above 10 in magnitude spawns the shield. It is made a child of the
        // unit's sprite at its centre and scaled by 7.065139.
        if (Mathf.Abs(powerBarMaskStrengthRef.rect.height) > 10)
        {
            GameObject dbz_ = (GameObject)Instantiate(dbz_shield, GameInfoController.control.unitScriptRef.unitSpriteRenderer.transform.position, Quaternion.identity);
            dbz_.transform.SetParent(GameInfoController.control.unitScriptRef.unitSpriteRenderer.transform);
            dbz_.transform.localPosition = Vector2.zero;
            dbz_.transform.localScale = Vector2.one * 7.065139f;
        }
        GameInfoController.control.unitScriptRef.On_Cannon_Shoot();
    }


    /// <summary>
    /// Reads only the first touch. Touches that begin in the screen corner beyond the settings
    /// button's lower-left anchor are ignored, so that button can be tapped without aiming or
    /// firing.
    /// </summary>
    void TurretControl()
    {

        if (UnityEngine.Input.touchCount > 0)
        {
            if (UnityEngine.Input.GetTouch(0).phase == TouchPhase.Began)
            {
                hasClickedWhileInCannon = true;
                _pos1 = UnityEngine.Input.GetTouch(0).position;
                _pos1Converted = Camera.main.ScreenToViewportPoint(_pos1);
                if (_pos1Converted.x > settingsBTNRect.anchorMin.x && _pos1Converted.y > settingsBTNRect.anchorMin.y)
                {

                }
                else
                {


                    mousePos = UnityEngine.Camera.main.ScreenToWorldPoint(UnityEngine.Input.GetTouch(0).position);
                    _aiming = true;
                    anim.enabled = true;
                }
            }

            else if (UnityEngine.Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                // Checks the touch's starting position, not its current one, so a drag that began
                // on the settings area never moves the aim.
                _pos1Converted = Camera.main.ScreenToViewportPoint(_pos1);
                if (_pos1Converted.x > settingsBTNRect.anchorMin.x && _pos1Converted.y > settingsBTNRect.anchorMin.y)
                {

                }
                else
                {
                    mousePos = UnityEngine.Camera.main.ScreenToWorldPoint(UnityEngine.Input.GetTouch(0).position);
                }

            }

            else if (UnityEngine.Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                // A release only fires if the press began outside the settings area and this
                // script saw the press.
                if (_pos1Converted.x > settingsBTNRect.anchorMin.x && _pos1Converted.y > settingsBTNRect.anchorMin.y)
                {

                }
                else
                {
                    Debug.Log("release mouse so shoot");
                    if (hasClickedWhileInCannon)
                    {
                        ShootTurret();
                    }
                }
                hasClickedWhileInCannon = false;
            }
        }
        if (_aiming)
        {
            bubbleHolder.SetActive(false);
            powerBar.SetActive(true);
            SetBarAnimation();
            powerBar.GetComponent<Animator>().enabled = true;

            if (controllingWithKeyboard == false)
            {
                // LookRotation points the turret's up axis at the target, and the extra 90° about
                // z turns its right axis, the barrel, toward it. Slerp by deltaTime times the
                // rotate speed eases the turn over several frames.
                Quaternion rotation = Quaternion.LookRotation(Vector3.forward, mousePos - turret_actual_center_pos.transform.position);
                rotation *= Quaternion.Euler(0, 0, 90);
                turret.transform.rotation = Quaternion.Slerp(turret.transform.rotation, rotation, Time.deltaTime * cannon_rotate_speed);

                // The dot products are the cosine and sine of the barrel angle from horizontal.
                float dot_for_top_clamping = Vector3.Dot(Vector3.up, turret.transform.right);
                float dot_for_horizontal_clamping = Vector3.Dot(Vector3.right, turret.transform.right);

                float maxAngleRightSide = 0.5f;
                float maxAngleLeft = -.14f;



                // A cosine of 0.5 or less means 60° or more from horizontal, including any
                // leftward aim, so the turret snaps to 60°. Otherwise a sine of -0.14 or less
                // snaps it to about -8°, which keeps the aim roughly between -8° and 60°.
                if (dot_for_horizontal_clamping <= maxAngleRightSide)
                {
                    turret.transform.rotation = Quaternion.AngleAxis(Mathf.Acos(maxAngleRightSide) * (180 / Mathf.PI), Vector3.forward);
                }
                else if (dot_for_top_clamping <= maxAngleLeft)
                {
                    turret.transform.rotation = Quaternion.AngleAxis(Mathf.Asin(maxAngleLeft) * (180 / Mathf.PI), Vector3.forward);
                }
            }
        }


    }

    /// <summary>
    /// Turns the cannon animator back off when the shoot animation has ended.
    /// </summary>
    public void DisableAnimatorFromFinishedShootingAnimation()
    {
        anim.enabled = false;
    }
}
