/*
 * Launches the unit from the slingshot once. Each frame, while there is no fade, nothing has been
 * shot and aiming and control are allowed, TurretControl reads the keys or the first touch into an
 * angle in radians and a strength. On release it calls ShootTurret, which gives back control, puts
 * the unit at turretEnd, pushes it along the turret's right axis, hands it to the camera and may
 * give the perfect-shot reward. A coroutine checks every 2 s and destroys the sling once the unit
 * is 30 units past it.
 */
using UnityEngine;
using System.Collections;
using ControlsManager;

// The giant slingshot (cannon_5). Pull back (touch: drag away from the sling; PC: hold shoot/confirm,
// aim with up/down) and let go: the unit leaves the pouch towards the sling's aim with
// strength * giant_slingshot_power, strength 0..5 as the other cannons' power bar (a full pull is 5).
public class cannon_5Script : MonoBehaviour
{
    public GameObject turret;
    public GameObject turretEnd;
    public GameObject bubbleHolder;
    public Animator anim;
    public float maxPull = 4f;

    UnitScript unit;
    RectTransform settingsBTNRect;
    bool _hasShot;
    bool _aiming;
    float _strength;
    float keyboard_aiming_float;
    /// <summary>
    /// The aim is kept in radians: 0.1 to 1.3 rad is about 6 to 74 degrees.
    /// </summary>
    float keyboard_angle_max = 1.3f;
    float keyboard_angle_min = 0.1f;

    void Start()
    {
        unit = GameInfoController.control.unit.GetComponent<UnitScript>();
        settingsBTNRect = GameInfoController.control.settings_button_ref.GetComponent<RectTransform>();
        // eulerAngles.z runs 0 to 360, so a turret tilted slightly down (350 degrees, about 6.1
        // rad) is clamped to the maximum of 1.3, not to the minimum.
        keyboard_aiming_float = Mathf.Clamp(turret.transform.eulerAngles.z * Mathf.Deg2Rad, keyboard_angle_min, keyboard_angle_max);
        anim.enabled = false;
        if (GameInfoController.control.PC_VERSION)
            bubbleHolder.SetActive(false);
        StartCoroutine(slowUpdate());
    }

    IEnumerator slowUpdate()
    {
        yield return new WaitForSeconds(2f);
        if (GameInfoController.control.unit.transform.position.x > transform.position.x + 30f)
        {
            Destroy(gameObject);
            yield break;
        }
        // Each run waits 2 s and then starts a new run, so the check repeats until the sling is
        // destroyed.
        StartCoroutine(slowUpdate());
    }

    void Update()
    {
        if (!GameInfoController.control.fade.gameObject.activeSelf && !_hasShot && GameInfoController.control.GameLevelControllerScriptRef.cannonAimingAllowed && GameInfoController.control.isAllowedToControlGamePC)
            TurretControl();
    }

    void TurretControl()
    {
        ControlsManagerPC pc = ControlsManagerPC.control;
        if (pc.GetButtonHold(ControlsManagerPC.ButtonTypes.up))
            keyboard_aiming_float = Mathf.Min(keyboard_aiming_float + Time.deltaTime, keyboard_angle_max);
        else if (pc.GetButtonHold(ControlsManagerPC.ButtonTypes.down))
            keyboard_aiming_float = Mathf.Max(keyboard_aiming_float - Time.deltaTime, keyboard_angle_min);
        bool holding = pc.GetButtonHold(ControlsManagerPC.ButtonTypes.confirm) || pc.GetButtonHold(ControlsManagerPC.ButtonTypes.shoot);
        // The press frame only starts aiming; each held frame after it adds 5 per second, so a
        // full pull of 5 takes 1 s of holding.
        if (pc.GetButtonDown(ControlsManagerPC.ButtonTypes.confirm) || pc.GetButtonDown(ControlsManagerPC.ButtonTypes.shoot))
            _aiming = true;
        else if (_aiming && holding)
            _strength = Mathf.Min(_strength + Time.deltaTime * 5f, 5f);
        else if (_aiming && Input.touchCount == 0)
        {
            ShootTurret();
            return;
        }

        if (Input.touchCount > 0)
        {
            Vector2 viewport = Camera.main.ScreenToViewportPoint(Input.GetTouch(0).position);
            if (Input.GetTouch(0).phase == TouchPhase.Began)
                _aiming = !(viewport.x > settingsBTNRect.anchorMin.x && viewport.y > settingsBTNRect.anchorMin.y);
            if (_aiming)
            {
                // The pull points from the finger to the turret. A finger 2 below and 2 to the
                // left gives (2, 2): angle 0.785 rad (45 degrees) and, with maxPull 4, strength
                // 2.83 / 4 * 5 = 3.54.
                Vector2 pull = turret.transform.position - Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                keyboard_aiming_float = Mathf.Clamp(Mathf.Atan2(pull.y, pull.x), keyboard_angle_min, keyboard_angle_max);
                _strength = Mathf.Clamp01(pull.magnitude / maxPull) * 5f;
                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    // The turret is turned here because the return skips the rotation below and
                    // ShootTurret reads turret.transform.right.
                    turret.transform.rotation = Quaternion.AngleAxis(keyboard_aiming_float * Mathf.Rad2Deg, Vector3.forward);
                    ShootTurret();
                    return;
                }
            }
        }

        turret.transform.rotation = Quaternion.AngleAxis(keyboard_aiming_float * Mathf.Rad2Deg, Vector3.forward);
        if (_aiming)
        {
            bubbleHolder.SetActive(false);
            anim.enabled = true;
        }
    }

    void ShootTurret()
    {
        GameInfoController cc = GameInfoController.control;
        cc.Start_Playing_Music();
        // Zeroing the velocity first makes the impulse alone decide the launch speed.
        cc.unitScriptRef.rb.velocity = Vector2.zero;
        cc.unitScriptRef.allowedToControl = true;
        cc.unitScriptRef.allowedToShootWithGun = true;
        cc.GUIScriptRef.allowedToUseGoodies = true;
        bubbleHolder.SetActive(false);
        // Update tests _hasShot, so once it is set TurretControl is not called again and the unit
        // is launched once.
        _hasShot = true;
        _aiming = false;
        unit.transform.position = new Vector3(turretEnd.transform.position.x, turretEnd.transform.position.y, unit.transform.position.z);
        unit.gameObject.SetActive(true);
        // The impulse is strength times giant_slingshot_power along the aim; a full pull of 5
        // gives 5 times the power.
        cc.unitScriptRef.rb.AddForce((Vector2)turret.transform.right * (_strength * cc.giant_slingshot_power), ForceMode2D.Impulse);
        cc.cameraFollowRef.objectToFollow = unit.gameObject;
        cc.cameraFollowRef.originalYpos = cc.cameraFollowRef.rememberOriginalYPos;
        anim.Play("cannon5ShootAnimation", -1, 0f);
        anim.speed = 1f;
        AudioController.control.Play_Launch_Cannon_Sound();
        // A touch reaches above 4.9 only at 98% of maxPull (3.92 units with maxPull 4); a key held
        // for 1 s reaches 5.
        if (_strength > 4.9f)
        {
            Social_Controller.control.Perfect_Cannon_Shot_Achiv();
            cc.GameLevelControllerScriptRef.Shot_Cannon_At_100_Percent_So_Give_Reward();
        }
        cc.unitScriptRef.On_Cannon_Shoot();
    }
}
