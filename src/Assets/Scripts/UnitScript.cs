/*
 * Drives the launched player character. It sets itself up once the session is authorised, steers
 * from touch or PC keys, shapes the flight with jetpack thrust, extra gravity and ground bounces,
 * and reacts to each enemy, pickup and hazard trigger by the name of the object that owns it.
 * Awake registers the instance as cc.unitScriptRef. Start either freezes and hides the unit or
 * runs Initialization, which leaves the initializing flag set so Update and FixedUpdate stay idle
 * until the spawned cache enemy's trigger clears it. Many hit handlers share the scratch fields
 * rememberXVelocity and rememberYVelocity: they read the speed, zero the velocity, then apply a
 * fresh impulse. Shooting walks cc.bulletSpritesListRef from the end using remainingBulletCounter,
 * Reload_Bullets rebuilds that counter from the icons' colours, and once cc.gameOver turns true
 * CheckGameOver calls GAMEOVERFUNCTION.
 */
using UnityEngine;
using System.Collections;
using ControlsManager;
using System.Collections.Generic;

/// <summary>
/// Expects a Rigidbody2D, Animator, LineRenderer and CircleCollider2D on the same GameObject, since
/// they are fetched with GetComponent and used without null checks.
/// </summary>
public class UnitScript:MonoBehaviour
{
    /// <summary>
    /// Assigned from GameInfoController.control in Awake and again in Initialization; most of the
    /// shared game state this class reads and writes goes through it, and the trigger handler does
    /// nothing while it is null.
    /// </summary>
    public GameInfoController cc;
    /// <summary>
    /// Copied from cc.GameLevelControllerRef in Initialization, only after that coroutine's
    /// end-of-frame wait.
    /// </summary>
    public GameObject GameLevelControllerRef;

    /// <summary>
    /// Fetched in Start (unauthorised path) or Initialization and kept kinematic until the
    /// cache-enemy trigger case or the first-shoot tutorial branch of Shoot makes it dynamic;
    /// several checks here treat a kinematic body as a frozen unit.
    /// </summary>
    public Rigidbody2D rb;
    /// <summary>
    /// Animator on this GameObject, enabled in Initialization and driven by Play_Hit_Animation and
    /// the bloody death cases; GameOverFromGoingTooSlow reaches the same component again through
    /// GetComponent.
    /// </summary>
    private Animator _anim;

    /// <summary>
    /// Gates the per-frame GroundCollision call in Update and the too-slow check at its end;
    /// cleared for unauthorised sessions in Start and when the enemy_34 case takes the unit.
    /// </summary>
    public bool allowedToCollideGround = true;
    /// <summary>
    /// When true, FixedUpdate adds a vertical force each physics step that blends between
    /// cc.upward_force and cc.downward_force according to vertical speed.
    /// </summary>
    public bool allowedToSmoothGravity = true;
    /// <summary>
    /// Gates the blood burst shown on each shot and the ground blood decals placed by
    /// ActivateBloodOnGround.
    /// </summary>
    public bool allowedToShowBlood = true;

    /// <summary>
    /// Read by GroundCollision once the unit has stopped on the ground: zero or below (the default
    /// is -1), or arcade mode, ends the run through GameOverFromGoingTooSlow, while a positive
    /// value asks the level controller to use the chest bomb instead.
    /// </summary>
    public int which_chest_bomb_selected = -1;

    /// <summary>
    /// The default of 50 is overwritten from cc.control_strength in Initialization; it scales both
    /// the PC arrow-key nudge in Update and the touch steering in FixedUpdate.
    /// </summary>
    private float unitControlStrength = 50f;

    /// <summary>
    /// Cleared by GAMEOVERFUNCTION to stop input dispatch in Update, and set back by CheckGameOver
    /// on any physics step where cc.gameOver is false.
    /// </summary>
    private bool _canMove = true;

    /// <summary>
    /// Height below which GroundCollision counts the unit as touching the ground; the unit is also
    /// snapped back to it (plus 0.1 on a bounce) so it does not stay under the surface.
    /// </summary>
    public float _groundPosFix = 0.364f;

    public PhysicsMaterial2D mtrl;

    /// <summary>
    /// Aiming line from the unit to the touch point. MouseHold enables and positions it, while
    /// MouseUp and turnOffLineAndCircle hide it. Update also ends a touch in a phase other than
    /// Began, Moved or Stationary while the line is visible.
    /// </summary>
    public LineRenderer lr;
    /// <summary>
    /// Marker shown under the finger while aiming; Initialization replaces the inspector value with
    /// the level controller's object.
    /// </summary>
    public GameObject clickCircle;

    /// <summary>
    /// Blood burst shown at each shot while allowedToShowBlood is set; while its sprite renderer is
    /// enabled, Update resets its rotation every frame so it does not turn with the spinning unit.
    /// </summary>
    public GameObject shootBloodExplosion;
    public SpriteRenderer shootBloodExplosion_sr;
    public SpriteRenderer unitSpriteRenderer;
    public Sprite unitLaunchSprite;
    /// <summary>
    /// Candidates for ChangeRandomHitSprite; must hold at least one sprite whenever that method
    /// reaches its random pick.
    /// </summary>
    public Sprite[] unitSprites;
    private Sprite currentlySelectedSprite;
    public Sprite unitGameOverSprite;
    public Sprite bloodyUnitSprite;

    private RectTransform settingsBTNRect;

    /// <summary>
    /// Three particle objects borrowed from the level controller in Initialization; BloodParticles
    /// reuses the first inactive one, so at most three bursts show at once.
    /// </summary>
    public GameObject[] blood_particles_pool;

    public GameObject smallRocketFab;

    /// <summary>
    /// When set, hits call its disconnect method: with true from HideUnitSprite and the enemy_16,
    /// enemy_24, enemy_34 and enemy_41 cases, and with false from the enemy_2, enemy_17, enemy_18,
    /// enemy_21 and enemy_22 cases. Shoot also skips its spin refresh while it is set.
    /// </summary>
    public bowArrow_Script spearArrowRef;

    public delegate void UnitScript_Delegate(bool forceDisconnectToo);
    /// <summary>
    /// Raised with true by GroundCollision on each ground contact that passes its timing limiter;
    /// being static, its handlers stay attached across unit instances until removed.
    /// </summary>
    public static event UnitScript_Delegate Ground_Collided_Handler;

    /// <summary>
    /// Spawned for rocket-gun shots, small-rocket hits and the tank-roof blast; each instance is
    /// destroyed after one second.
    /// </summary>
    public GameObject explosionFab;

    public GameOverWindowScript GameOverWindowScriptRef;
    /// <summary>
    /// Prefab instantiated by Add_Plus_Cash_Icon; its plus_cash component receives the amount to
    /// show.
    /// </summary>
    public GameObject plus_cash_gui;

    /// <summary>
    /// Scratch values shared by the hit handlers, the distance wrap, ground bounces, shots and
    /// goodies. Most callers store |vx| and |vy| just before zeroing the velocity, then apply an
    /// impulse of bounce constants plus four times these values. For velocity (40, -20) and
    /// constants of 50 forward and 100 up, the impulse is (210, 180), so downward speed comes back
    /// as lift.
    /// </summary>
    private float rememberXVelocity;
    private float rememberYVelocity;

    /// <summary>
    /// Both start hidden in Initialization; the enemy_34 capture hides the cape again.
    /// </summary>
    public Transform cape;
    public Transform shield_representation;

    /// <summary>
    /// Set to 800 in Initialization. Faster than this, cash bags and meteorites are moved onto the
    /// unit before they animate, and several bounces compare the speed against it to pick a
    /// multiplier.
    /// </summary>
    public float speed_needed_to_make_colliders_big;

    /// <summary>
    /// Eased toward 0.5, at half the physics step per step, while controlling with vertical speed
    /// under 5, and reset to 1 as soon as vertical speed reaches 5 while controlling.
    /// </summary>
    private float smoothly_lower_control_speed_multiplier = 1f;

    /// <summary>
    /// Optional prefab spawned at the sprite's position on each bloody death; null means no extra
    /// effect.
    /// </summary>
    public GameObject special_unit_prefab_fx_on_death;
    /// <summary>
    /// Optional prefab spawned by BloodParticles when speed exceeds 10, parented to the main camera
    /// and destroyed after four seconds.
    /// </summary>
    public GameObject special_unit_prefab_fx_on_ground_col;
    /// <summary>
    /// Spawned on a ground contact faster than 10, only when cc.levelSelected is 1 and this prefab
    /// is assigned.
    /// </summary>
    public GameObject snow_particles_when_hit_snowy_ground;

    /// <summary>
    /// Cleared in Initialization and set by On_Cannon_Shoot.
    /// </summary>
    public bool unitHasBeenShotFromTheCannon = false;

    /// <summary>
    /// True from the start of Initialization until the cache-enemy trigger case clears it. Update
    /// and FixedUpdate do nothing while it is set, so that trigger is the step that lets play
    /// begin.
    /// </summary>
    private bool initializing = false;

    /// <summary>
    /// Set for the duration of CarriedBy; it is cleared only when the carry ends before game over.
    /// </summary>
    public bool somethingIsCarryingUnit = false;

    /// <summary>
    /// Latch that makes CheckGameOver call GAMEOVERFUNCTION only once per instance after
    /// cc.gameOver turns true.
    /// </summary>
    private bool gameOverFunctionsActivated = false;

    /// <summary>
    /// Set by each death that switches to bloodyUnitSprite, and by the enemy_34 capture.
    /// </summary>
    public bool wasItABloodyEnd = false;

    /// <summary>
    /// Checked by Update's shoot key and by Shoot; cleared by HideUnitSprite(false) and for
    /// unauthorised sessions.
    /// </summary>
    public bool allowedToShootWithGun = false;

    /// <summary>
    /// Either flag, like isOnFire, lets the spike, spike-wall and flying-spike cases bounce the
    /// unit instead of killing it; a hit absorbed by shield_active without fire calls
    /// Deactivate_Shield on the level controller.
    /// </summary>
    public bool shield_active = false;
    public bool dbz_shield_active = false;
    public bool chestbomb4_shield_active = false;

    /// <summary>
    /// disallowToSkipLevel90000 blocks the distance wrap in FixedUpdate; isCurrentlySkipping90000
    /// is true only while that wrap is running.
    /// </summary>
    public bool disallowToSkipLevel90000 = false;
    public bool isCurrentlySkipping90000 = false;

    /// <summary>
    /// Jetpack thrust components, recomputed each frame while aiming. They persist between frames,
    /// so the touch path applies the last values again while no finger is down.
    /// </summary>
    private float _jetpack_x_power;
    private float _jetpack_y_power;

    public bool allowedToControl = false;

    /// <summary>
    /// Forward-nudge factor from x speed, Mathf.Lerp(0.35, 1, vx * 0.06): 0.35 at rest, about 0.74
    /// at vx 10, and 1 from about vx 16.7 up, so a slow unit is nudged less.
    /// </summary>
    private float control_speed_lerp_to_zero;

    /// <summary>
    /// Blocks touch steering in FixedUpdate while set; the input dispatch in Update is not
    /// affected.
    /// </summary>
    public bool doing_shoot_tutorial_so_dont_move_character = false;

    /// <summary>
    /// World point of the finger with z forced to 0, written only by MouseHold; jetpack aiming and
    /// touch steering read it.
    /// </summary>
    public Vector3 mousePos;

    /// <summary>
    /// Set by the fatal branches of the spike, spike-wall, flying-spike and tank-wheel cases. It
    /// stops jetpack handling, goodies, touch steering and the chest-bomb fallback, and keeps
    /// CheckGameOver from levelling the rotation.
    /// </summary>
    public bool dead = false;
    /// <summary>
    /// pos1 holds the last touch in screen pixels, and _pos1Converted holds the same point in
    /// viewport units for the settings-button test.
    /// </summary>
    private Vector2 pos1;
    private Vector2 pos2;
    private Vector2 _pos1Converted;

    /// <summary>
    /// DoTheActualShoot fires only while this is under 40 or an automatic gun is selected; it
    /// starts at 0.
    /// </summary>
    private float distPos1Pos2;

    /// <summary>
    /// Ramps the camera shake in. It starts at 0.001 and grows by 0.01 on each frame faster than
    /// 35, reaching 1 after about a hundred such frames, and this class does not reset it.
    /// </summary>
    private float enteranceMagDivider = 0.001f;

    /// <summary>
    /// Set by MouseDown and cleared by MouseUp; while true, FixedUpdate steers toward mousePos and
    /// Update aims the jetpack at it.
    /// </summary>
    public bool controlling = false;
    /// <summary>
    /// Unit vector from mousePos (or the PC aim point) to the unit; thrust uses its negative, so
    /// the push points toward the target.
    /// </summary>
    private Vector2 dir2;
    private Vector2 previousDir2;
    /// <summary>
    /// Per-step positional nudge rather than a physics force: only its x part is subtracted from
    /// transform.position.
    /// </summary>
    private Vector2 moveForce;

    private float shakeMag;

    public bool isClickingForwardOrBackward = false;
    public bool isClickingForward = false;

    /// <summary>
    /// Fly-sound pitch, 1 + speed * 0.005 capped at 1.9: speed 100 gives 1.5, and any speed of 180
    /// or more gives 1.9.
    /// </summary>
    private float pitchFromMagnitude;

    /// <summary>
    /// Created in Initialization. flySoundSource, jetpack_soundsource and voices_soundsource are
    /// added to this GameObject, while unit_soundsource and guns_soundsource are added to
    /// AudioController's GameObject, so deactivating the unit leaves those two running.
    /// </summary>
    public AudioSource flySoundSource;
    public AudioSource unit_soundsource;
    public AudioSource guns_soundsource;
    public AudioSource jetpack_soundsource;

    public AudioSource voices_soundsource;

    /// <summary>
    /// Target fly volume, speed * 0.05 - 0.6 capped at 1: silent up to speed 12 and full from speed
    /// 32. Update eases toward it, starting from prevFlySoundVolume.
    /// </summary>
    private float volumeFromMagnitude;
    private float prevFlySoundVolume;

    /// <summary>
    /// Counts every GroundCollision call, including frames in the air. A ground contact plays
    /// sound, particles and the event only when more than two calls have passed since the last
    /// counted contact, which then resets it.
    /// </summary>
    private int groundHitTimingLimiter = 0;

    /// <summary>
    /// Chance gate for Play_Audio_Voice. Random.Range(-100, 0) yields -100 to -1, and the voice
    /// passes when the draw is at least -how_often_voice, so a value of 30 passes 30 draws in 100.
    /// </summary>
    public float how_often_voice;

    /// <summary>
    /// Grows by 150 per second of physics time in FixedUpdate and stops once it passes
    /// voice_timer_limiter_to_reach. A voice needs it above that target and resets it to 0, so with
    /// 200 the voices are at least about 1.33 seconds apart.
    /// </summary>
    private float _voice_timer_limiter;

    public int voice_timer_limiter_to_reach = 200;

    public AudioClip[] voice_sounds;
    public AudioClip[] launch_char_sound;

    public AudioClip[] die_char_sound;
    public AudioClip[] recovery_voice_sound;

    /// <summary>
    /// Thrust scale: each frame the force is the aim direction times Time.deltaTime *
    /// jetpackStrength * 1000.
    /// </summary>
    public float jetpackStrength;

    public GameObject rocketObj;
    public SpriteRenderer rocketJetpackStriteRenderer;
    public ParticleSystem rocketSmokeParticles;

    /// <summary>
    /// True while a jetpack runs. It enables thrust and aiming in Update, replaces touch steering
    /// in FixedUpdate, and stops ChangeRandomHitSprite.
    /// </summary>
    public bool rocketActivated = false;

    private float randomRocketX;
    private float randomRocketY;

    /// <summary>
    /// Offset from the end of cc.bulletSpritesListRef: the next bullet icon is at Count -
    /// remainingBulletCounter. It starts at 1 (the last icon) and grows by one per shot, so with
    /// three icons the index goes 2, 1, 0; at 4 the index would be -1, which the shooting checks
    /// treat as empty.
    /// </summary>
    public int remainingBulletCounter;

    /// <summary>
    /// Added to cc.gunForceX in the horizontal recoil impulse of every shot.
    /// </summary>
    public float gunForceBenifit;

    public AudioClip[] gunShootSound;

    /// <summary>
    /// minigunStarting stops Shoot from starting a second wind-up while one is winding or firing;
    /// minigunButtonHolding is cleared on release and decides whether the minigun keeps firing.
    /// </summary>
    private bool minigunStarting = false;
    private bool minigunButtonHolding = false;

    /// <summary>
    /// Counts nice shots, which are fired while falling fast close to the ground.
    /// </summary>
    public int niceShot = 0;

    /// <summary>
    /// With an automatic gun selected, a press starts automaticShooting, which repeats every
    /// automaticGunSpeed seconds while isAutomaticGunAllowedToLoop stays true. Releasing, running
    /// empty, the distance gate and game over all clear that flag.
    /// </summary>
    public bool isAutomaticGunSelected = false;
    public float automaticGunSpeed = 1f;
    private bool isAutomaticGunAllowedToLoop = false;

    public bool gunShotSoundTail = true;

    /// <summary>
    /// Protects against the spike-type hazards and makes many hits call TurnFireWeakerFunc; the
    /// capture, trap, rescue, whale and tank-wheel cases clear it.
    /// </summary>
    public bool isOnFire = false;
    public SpriteRenderer fire;
    public SpriteRenderer fireGlow;

    /// <summary>
    /// Vertical offset of the PC jetpack aim point, which sits ten units ahead of the unit. The up
    /// and down keys change it by 1 per frame, clamped to 8.6 and -13.4, about 41 degrees above and
    /// 53 degrees below level; the start value 0.6 is about 3 degrees up.
    /// </summary>
    private float jetpack_angle_controllable_with_pc_only = 0.6f;

    /// <summary>
    /// Blocks all input dispatch in Update while the moving tutorial is shown.
    /// </summary>
    public bool currently_explaining_moving_tutorial = false;

    private GameObject expl;

    /// <summary>
    /// While isCurrentlyOnIce is set, iceImg shows; the next shot, counted ground contact or game
    /// over breaks the ice with particles, and a ground break also scales velocity by
    /// cc.e_37__ice_man_how_much_speed_remain percent.
    /// </summary>
    public bool isCurrentlyOnIce;
    public GameObject ice_break_particles;
    public SpriteRenderer iceImg;

    /// <summary>
    /// While the space monster holds the unit, each successful shot calls
    /// e38script.HasShotUnitSoKillTheMonster.
    /// </summary>
    public bool isCurrentlyGrabbedBySpaceMonster;
    public Enemy_38Script e38script;

    /// <summary>
    /// Optional effect prefab spawned per shot, parented to the main camera and destroyed after
    /// four seconds.
    /// </summary>
    public GameObject special_gun_fx_fab;
    public GameObject special_move_particles_after_gun_is_shot;

    void Awake()
    {
        // Registering in Awake means other components can already reach this instance through
        // cc.unitScriptRef in their Start methods.
        cc = GameInfoController.control;
        cc.unitScriptRef = this;
    }

    void Start()
    {
        // Only authorised sessions get a playable unit. Otherwise the body is frozen, this
        // component's Update and FixedUpdate are switched off, every permission is cleared, and
        // the GameObject is deactivated half a second later.
        if (cc.AuthorisedJson)
        {
            StartCoroutine(Initialization());

        }
        else
        {
            rb = GetComponent<Rigidbody2D>();
            rb.isKinematic = true;
            enabled = false;
            allowedToControl = false;
            allowedToShootWithGun = false;
            allowedToCollideGround = false;
            StartCoroutine(DelayDisableChar());
        }
    }

    public void HideUnitSprite(bool isVisible)
    {
        // true shows the unit and false hides it. Showing restores the fire and ice visuals only
        // when isOnFire or isCurrentlyOnIce is still set, because hiding turns those visuals off
        // without touching the flags; it also hands back control, shooting and goodies.
        if (isVisible)
        {
            unitSpriteRenderer.enabled = true;
            if (isOnFire)
            {
                fire.gameObject.SetActive(true);
            }
            if (isCurrentlyOnIce)
            {
                iceImg.enabled = true;
            }
            GetComponent<CircleCollider2D>().enabled = true;
            // Goes through cc.unitScriptRef, which Awake pointed at this instance.
            GameInfoController.control.unitScriptRef.rocketJetpackStriteRenderer.enabled = true;
            GameInfoController.control.unitScriptRef.allowedToControl = true;
            GameInfoController.control.unitScriptRef.allowedToShootWithGun = true;
            GameInfoController.control.GUIScriptRef.allowedToUseGoodies = true;
        }
        else
        {
            // Hiding also turns off the collider, so nothing can hit an invisible unit, and
            // releases any spear arrow.
            unitSpriteRenderer.enabled = false;
            fire.gameObject.SetActive(false);
            iceImg.enabled = false;
            GetComponent<CircleCollider2D>().enabled = false;
            GameInfoController.control.unitScriptRef.rocketJetpackStriteRenderer.enabled = false;
            if (GameInfoController.control.unitScriptRef.spearArrowRef != null)
            {
                GameInfoController.control.unitScriptRef.spearArrowRef.disconnect(true);
            }
            GameInfoController.control.unitScriptRef.allowedToControl = false;
            GameInfoController.control.unitScriptRef.allowedToShootWithGun = false;
            GameInfoController.control.GUIScriptRef.allowedToUseGoodies = false;
        }
    }

    private IEnumerator DelayDisableChar()
    {
        // Waits half a second of scaled time, then deactivates the unit, which also stops its
        // coroutines.
        yield return new WaitForSeconds(0.5f);
        gameObject.SetActive(false);
    }

    private IEnumerator Initialization()
    {
        // Set first so Update and FixedUpdate skip the frames before setup finishes; it stays set
        // after this coroutine ends, until the cache enemy spawned below touches the unit.
        initializing = true;
        // Reads cc's references only after the end of the first frame, so anything other scripts
        // assign in their Awake and Start during that frame is already in place.
        yield return new WaitForEndOfFrame();
        cc = GameInfoController.control;
        GameLevelControllerRef = cc.GameLevelControllerRef;
        clickCircle = cc.GameLevelControllerScriptRef.clickCircle;

        // Goodies stay unavailable until something sets allowedToUseGoodies again, for example
        // HideUnitSprite(true).
        cc.GUIScriptRef.allowedToUseGoodies = false;

        unitHasBeenShotFromTheCannon = false;

        // The unit stays frozen until launch; the camera follows this body from now on.
        rb = GetComponent<Rigidbody2D>();
        rb.isKinematic = true;
        cc.cameraFollowRef.GetComponent<CameraFollow>().followRB = rb;

        unitSpriteRenderer.sprite = unitLaunchSprite;

        GameOverWindowScriptRef = cc.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>();

        // The fly source loops the shared fly clip starting at volume 0; Update raises and lowers
        // its volume and pitch with speed.
        flySoundSource = gameObject.AddComponent<AudioSource>();
        flySoundSource.spatialBlend = 0;
        flySoundSource.loop = true;
        flySoundSource.pitch = 1;
        flySoundSource.volume = 0f;
        flySoundSource.clip = AudioController.control.flySound;
        flySoundSource.outputAudioMixerGroup = AudioController.control.ingameSFXMixer;

        // One-shot sources for unit and gun sounds are placed on AudioController's GameObject; a
        // reverbZoneMix of 0 keeps reverb zones from affecting them.
        unit_soundsource = AudioController.control.gameObject.AddComponent<AudioSource>();
        unit_soundsource.spatialBlend = 0;
        unit_soundsource.loop = false;
        unit_soundsource.pitch = 1;
        unit_soundsource.volume = 0.4f;
        unit_soundsource.reverbZoneMix = 0;
        unit_soundsource.outputAudioMixerGroup = AudioController.control.ingameSFXMixer;

        guns_soundsource = AudioController.control.gameObject.AddComponent<AudioSource>();
        guns_soundsource.spatialBlend = 0;
        guns_soundsource.loop = false;
        guns_soundsource.pitch = 1;
        guns_soundsource.volume = 0.4f;
        guns_soundsource.reverbZoneMix = 0;
        guns_soundsource.outputAudioMixerGroup = AudioController.control.ingameSFXMixer;

        // The jetpack source starts disabled with no clip; the enemy_34 capture disables it again.
        jetpack_soundsource = gameObject.AddComponent<AudioSource>();
        jetpack_soundsource.spatialBlend = 0;
        jetpack_soundsource.loop = true;
        jetpack_soundsource.pitch = 1;
        jetpack_soundsource.volume = 0.4f;
        jetpack_soundsource.clip = null;
        jetpack_soundsource.outputAudioMixerGroup = AudioController.control.ingameSFXMixer;
        jetpack_soundsource.enabled = false;

        // With goodie 14 selected, looping is turned off for the jetpack sound; the same selection
        // also slows jetpack turning in Update.
        if (cc.goodie1BTNSelected == 14)
        {
            cc.unitScriptRef.jetpack_soundsource.loop = false;
        }

        voices_soundsource = gameObject.AddComponent<AudioSource>();
        voices_soundsource.spatialBlend = 0;
        voices_soundsource.loop = false;
        voices_soundsource.pitch = 1;
        voices_soundsource.volume = 0.4f;
        voices_soundsource.clip = null;
        voices_soundsource.outputAudioMixerGroup = AudioController.control.ingameSFXMixer;
        voices_soundsource.enabled = true;

        // A fresh run starts as not over; the record boxes' positioners stay off until
        // GAMEOVERFUNCTION enables them again.
        cc.gameOver = false;

        cc.GameLevelControllerScriptRef.distanceRecordBox.GetComponent<YourBestRecordBoxPositioner>().enabled = false;
        cc.GameLevelControllerScriptRef.distanceRecordBoxDaily.GetComponent<YourBestRecordBoxPositionerDaily>().enabled = false;

        // The burst stays hidden until the first shot; its renderer is cached for the rotation
        // reset in Update.
        shootBloodExplosion.SetActive(false);
        shootBloodExplosion_sr = shootBloodExplosion.GetComponent<SpriteRenderer>();

        _anim = GetComponent<Animator>();
        _anim.enabled = true;

        // The sprite child's Animator stays off until a too-slow ending turns it on through
        // DelayPlaySurviveAnimation.
        unitSpriteRenderer.GetComponent<Animator>().enabled = false; 

        // The line stays hidden until MouseHold draws it.
        lr = GetComponent<LineRenderer>();
        lr.enabled = false;
        lr.sortingLayerName = "unit";

        clickCircle.SetActive(false);
        // Cached for MouseHold, which ignores touches beyond this button's lower-left anchor in
        // the upper-right corner of the screen.
        settingsBTNRect = cc.settings_button_ref.GetComponent<RectTransform>();

        rocketObj.SetActive(false);

        // Starts at the last bullet icon; see remainingBulletCounter.
        remainingBulletCounter = 1;

        allowedToControl = true;
        allowedToShootWithGun = true;

        rocketActivated = false;

        fire.gameObject.SetActive(false);

        cape.gameObject.SetActive(false);
        shield_representation.gameObject.SetActive(false);

        // blood particle pools
        blood_particles_pool = new GameObject[3]; // start empty
        // The slots reference the level controller's own objects, and all three start inactive so
        // BloodParticles can pick any of them.
        blood_particles_pool[0] = cc.GameLevelControllerScriptRef.blood_particles_pool[0];
        blood_particles_pool[1] = cc.GameLevelControllerScriptRef.blood_particles_pool[1];
        blood_particles_pool[2] = cc.GameLevelControllerScriptRef.blood_particles_pool[2];
        blood_particles_pool[0].SetActive(false);
        blood_particles_pool[1].SetActive(false);
        blood_particles_pool[2].SetActive(false);

        AudioController.control.LoadSoundsForUnit(false);

        // Gravity and control strength both come from cc, overriding the body's setting and the
        // default of 50.
        rb.gravityScale = GameInfoController.control.unit_gravity;
        unitControlStrength = GameInfoController.control.control_strength;

        // Picks the jetpack animation by the selected goodie: 0, 7, 8, 9, 10 and 14 map to
        // jetpack_1 through jetpack_6 in that order, and any other value keeps the animator's
        // current controller.
        if (cc.goodie1BTNSelected == 0)
            rocketObj.transform.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/jetpacks/jetpack_1");
        else if (cc.goodie1BTNSelected == 7)
            rocketObj.transform.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/jetpacks/jetpack_2");
        else if (cc.goodie1BTNSelected == 8)
            rocketObj.transform.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/jetpacks/jetpack_3");
        else if (cc.goodie1BTNSelected == 9)
            rocketObj.transform.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/jetpacks/jetpack_4");
        else if (cc.goodie1BTNSelected == 10)
            rocketObj.transform.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/jetpacks/jetpack_5");
        else if (cc.goodie1BTNSelected == 14)
            rocketObj.transform.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/jetpacks/jetpack_6");

        // The cache enemy is spawned on top of the unit so its trigger meets the unit's collider;
        // the "empty_enemy_to_cache(Clone)" case then deactivates the unit, clears initializing,
        // makes the body dynamic and destroys the cache object.
        GameObject empty_enemy_to_cache = Instantiate(Resources.Load<GameObject>("enemies/empty_enemy_to_cache/empty_enemy_to_cache"), transform.position, Quaternion.identity);

        speed_needed_to_make_colliders_big = 800f;

        // The ice overlay starts hidden.
        iceImg.enabled = false;
    }

    public void On_Cannon_Shoot()
    {
        // Called at launch. It marks the unit as fired, starts any enabled test helpers, starts a
        // pending cash booster and shows first-launch tutorials, then spins the unit and counts
        // the launch.
        unitHasBeenShotFromTheCannon = true;
        if (cc.automatic_shooting_gun_for_testing)
        {
            // The test helpers are started on the level controller or GUI objects, so they keep
            // running even if this unit is deactivated.
            cc.GameLevelControllerScriptRef.StartCoroutine(cc.GameLevelControllerScriptRef.Automatic_Shooting_Gun_For_Testing());
        }
        if (cc.automatic_jetpack_testing)
        {
            cc.GameLevelControllerScriptRef.StartCoroutine(cc.GameLevelControllerScriptRef.Automatic_Jetpack_Testing());
        }
        // Automatic cash collecting also starts the gun and jetpack testers, an FPS display and a
        // real-time timer.
        if (cc.automatic_cash_collecting)
        {
            cc.GameLevelControllerScriptRef.StartCoroutine(cc.GameLevelControllerScriptRef.Automatic_Cash_Collector());
            cc.GameLevelControllerScriptRef.StartCoroutine(cc.GameLevelControllerScriptRef.Automatic_Shooting_Gun_For_Testing());
            cc.GameLevelControllerScriptRef.StartCoroutine(cc.GameLevelControllerScriptRef.Automatic_Jetpack_Testing());
            cc.GUIScriptRef.StartCoroutine(cc.GUIScriptRef.Slow_FPS());
            cc.GUIScriptRef.fpsTXT.gameObject.SetActive(true);
            cc.GUIScriptRef.debug_text.gameObject.SetActive(false);
            cc.GUIScriptRef.StartCoroutine(cc.GUIScriptRef.timer_real_seconds());
        }

        // The launch voice plays only if the unit has launch clips assigned.
        if (launch_char_sound.Length > 0)
        {
            AudioController.control.Play_Launch_Character_Voice_Sound();
        }

        // A booster bought earlier starts counting at the first launch: the chosen duration is
        // copied into the remaining time, the pending flag is cleared and the state saved, so this
        // happens once.
        if (cc.bought_cashbooster_waiting_to_start_counter == true)
        {
            cc.cash_booster_remaining_time = GameInfoController.control.bought_cashbooster_which_one_time;
            cc.bought_cashbooster_waiting_to_start_counter = false;
            cc.cash_booster_has_been_activated = true;
            cc.Save();
        }

        // For cannons 2 and 6 (logged as bow or ballista), the bow explanation shows until the
        // player has confirmed it; the translation-testing flag forces this and the next window
        // every time.
        if (cc.cannonSelected == 2 || cc.cannonSelected == 6 || cc.always_show_various_windows_for_translation_testing)
        {
            Debug.Log("bow or ballista");
            if (cc.bow_arrow_explained_player_clicked_ok == false || cc.always_show_various_windows_for_translation_testing)
            {
                GameInfoController.control.GameLevelControllerScriptRef.Delay_Show_Bow_Explain();
            }
        }


        // The first-shoot tutorial runs until cc.first_shoot_explained is set (Shoot sets it),
        // except during automatic cash collecting; translation testing clears the flag first so
        // the tutorial repeats.
        if ((cc.first_shoot_explained == false && !cc.automatic_cash_collecting) ||
            cc.always_show_various_windows_for_translation_testing)
        {
            if (cc.always_show_various_windows_for_translation_testing)
            {
                cc.first_shoot_explained = false;
            }
            cc.GameLevelControllerScriptRef.StartCoroutine(cc.GameLevelControllerScriptRef.First_Shoot_Tut());
        }

        // Launch spin of 400 degrees per second, clockwise since the value is negative.
        rb.angularVelocity = -400;

        // Counts launches for the thousand-launch achievement check that follows.
        cc.number_of_times_launched_from_cannon ++;
        Social_Controller.control.Check_1000_Launches_From_Cannon();
    }

    public void GAMEOVERFUNCTION(bool need_to_click_for_gameover_to_appear)
    {
        // Reached from CheckGameOver once cc.gameOver is set, and directly from the tank-wheel
        // death. The death voice plays only when the run ended with dead set and death clips
        // exist.
        if (dead && die_char_sound.Length > 0)
        {
            AudioController.control.Play_Character_Death_Voice_Sound();
        }

        // Any ice still on the unit shatters at game over.
        if (isCurrentlyOnIce)
        {
            GameObject part = Instantiate(ice_break_particles, transform.position, Quaternion.identity);
            part.transform.SetParent(GameInfoController.control.cameramain.transform);
            Destroy(part, 5f);
            iceImg.enabled = false;
            isCurrentlyOnIce = false;
        }

        cc.GameLevelControllerScriptRef.space_game_holder.gameObject.SetActive(false);

        isAutomaticGunAllowedToLoop = false;

        // The all-time record box starts following again; the daily box does so only when the
        // total distance, unit x plus cc.distanceOffsetter90000, has reached the daily record.
        cc.GameLevelControllerScriptRef.distanceRecordBox.GetComponent<YourBestRecordBoxPositioner>().enabled = true;

        if (GameInfoController.control.unit.transform.position.x + GameInfoController.control.distanceOffsetter90000 >= GameInfoController.control.distanceRecord_daily)
            cc.GameLevelControllerScriptRef.distanceRecordBoxDaily.GetComponent<YourBestRecordBoxPositionerDaily>().enabled = true;

        cc.GUIScriptRef.allowedToUseGoodies = false;
        // Resets Time.timeScale and Time.fixedDeltaTime to cc's game values, whatever an earlier
        // effect left them at.
        Time.timeScale = cc.gameTimeScale;
        Time.fixedDeltaTime = cc.gameFixedDeltaTime;
        turnOffLineAndCircle();
        // The body is frozen and input blocked before cc.GAMEOVERFUNCTION runs;
        // need_to_click_for_gameover_to_appear is passed on unchanged.
        rb.isKinematic = true;
        _canMove = false;
        cc.GAMEOVERFUNCTION(need_to_click_for_gameover_to_appear);
        // Stops the minigun and automatic loops so no further shots fire after game over.
        minigunButtonHolding = false;
        isAutomaticGunAllowedToLoop = false;

        // Unit 26 keeps launching fireworks until the game over window becomes active.
        if (cc.unitSelected == 26)
        {
            StartCoroutine(ShootFireworksAtGameOver());
        }
    }

    private IEnumerator DelaySpawnHearts()
    {
        // Spawns the level's heart particles on the sprite, 0.3 units up, one second after the
        // coroutine starts.
        yield return new WaitForSeconds(1f);
        GameObject heartfab = Instantiate(cc.GameLevelControllerScriptRef.hearts_particles, transform.position, Quaternion.identity);
        heartfab.transform.SetParent(unitSpriteRenderer.transform);
        heartfab.transform.localPosition = new Vector2(0, 0.3f);
    }

    void Update()
    {
        // Nothing runs until the session is authorised and initialised, and only while the game
        // over object exists and is inactive; once it is shown, all per-frame handling below
        // stops.
        if (cc.AuthorisedJson && !initializing)
        {
            if (GameInfoController.control.gameOverScriptRef != null)
            {
                if (GameInfoController.control.gameOverScriptRef.gameObject.activeSelf == false)
                {
                    if (allowedToCollideGround)
                    {
                        // Ground bounces and the too-slow check are driven by position every frame
                        // rather than by collision callbacks.
                        GroundCollision();
                    }

                    if (shootBloodExplosion_sr.enabled == true)
                    {
                        // Keeps the shot blood burst upright while the unit spins.
                        shootBloodExplosion.transform.rotation = Quaternion.identity;
                    }

                    // Volume eases toward the speed-based target computed further down, so the
                    // target used here is last frame's; the rate is scaled by
                    // cc.delta_time_multiplier.
                    flySoundSource.volume = Mathf.Lerp(prevFlySoundVolume, volumeFromMagnitude, Time.deltaTime * (0.4f * cc.delta_time_multiplier));

                    // Pitch follows speed directly each frame, without easing.
                    pitchFromMagnitude = 1f + rb.velocity.magnitude * 0.005f;
                    if (pitchFromMagnitude > 1.9f)
                    {
                        pitchFromMagnitude = 1.9f;
                    }
                    else if (pitchFromMagnitude < -2f)
                    {
                        pitchFromMagnitude = -2f;
                    }
                    flySoundSource.pitch = pitchFromMagnitude;

                    prevFlySoundVolume = flySoundSource.volume;

                    // Camera shake only happens above speed 35. temp_mag fades it with height,
                    // from 1 at y 0 to 0 from about y 1429 up; at speed 100 at ground level with
                    // the ramp at 1, the shake is 100 * 0.0002 = 0.02.
                    if (rb.velocity.magnitude > 35)
                    {
                        float temp_mag = Mathf.Lerp(1f, 0, transform.position.y * 0.0007f);
                        shakeMag = rb.velocity.magnitude * (0.0002f * enteranceMagDivider) * temp_mag;
                        ShakeScript.control.shakeNewScript(shakeMag);
                        if (enteranceMagDivider < 1)
                        {
                            enteranceMagDivider += 0.01f;
                        }
                    }

                    volumeFromMagnitude = (rb.velocity.magnitude * 0.05f) - 0.6f;
                    if (volumeFromMagnitude > 1f)
                    {
                        volumeFromMagnitude = 1f;
                    }

                    // While flying, x velocity is raised to at least 0.2 each frame, so the unit
                    // keeps moving forward; a kinematic unit or a finished run is left alone.
                    if (!GameInfoController.control.gameOver && !rb.isKinematic)
                    {
                        if (rb.velocity.x < 0.2f)
                        {
                            rb.velocity = new Vector2(0.2f, rb.velocity.y);
                        }
                    }

                    // Player input is ignored during the moving tutorial and whenever an automatic
                    // testing mode drives the unit.
                    if (_canMove && !currently_explaining_moving_tutorial && !cc.automatic_shooting_gun_for_testing && !cc.automatic_jetpack_testing && !cc.automatic_cash_collecting)
                    {
                        if (cc.PC_VERSION)
                        {
                            // PC keys move the unit directly. Right shifts it forward by
                            // unitControlStrength * 0.0035 (0.175 at strength 50) times
                            // control_speed_lerp_to_zero, and each arrow also scrolls
                            // space_game_holder at 10 units per second opposite to the key.
                            if (cc.isAllowedToControlGamePC && allowedToControl)
                            {
                                if (ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.right))
                                {
                                    moveForce = new Vector2(-1, 0) * unitControlStrength * 0.0035f;
                                    control_speed_lerp_to_zero = Mathf.Lerp(0.35f, 1f, rb.velocity.x * 0.06f);
                                    transform.position = new Vector2(transform.position.x - (moveForce.x * control_speed_lerp_to_zero), transform.position.y);
                                    float tempX = cc.GameLevelControllerScriptRef.space_game_holder.transform.localPosition.x - 10 * Time.deltaTime;
                                    float tempY = cc.GameLevelControllerScriptRef.space_game_holder.transform.localPosition.y;
                                    cc.GameLevelControllerScriptRef.space_game_holder.transform.localPosition = new Vector2(tempX, tempY);
                                }
                                else if (ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.left))
                                {
                                    // Left only pulls the unit back, by the full 0.175 at strength
                                    // 50, while it is still moving forward faster than 15.
                                    moveForce = new Vector2(1, 0) * unitControlStrength * 0.0035f;
                                    if (rb.velocity.x > 15f)
                                    {
                                        transform.position = new Vector2(transform.position.x - (moveForce.x), transform.position.y);
                                    }
                                    float tempX = cc.GameLevelControllerScriptRef.space_game_holder.transform.localPosition.x + 10 * Time.deltaTime;
                                    float tempY = cc.GameLevelControllerScriptRef.space_game_holder.transform.localPosition.y;
                                    cc.GameLevelControllerScriptRef.space_game_holder.transform.localPosition = new Vector2(tempX, tempY);
                                }

                                // Up and down change the PC jetpack aim only while a jetpack runs;
                                // the offset moves by 1 per frame, so holding a key sweeps the
                                // whole range in about 22 frames.
                                if (ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.up))
                                {
                                    float tempX = cc.GameLevelControllerScriptRef.space_game_holder.transform.localPosition.x;
                                    float tempY = cc.GameLevelControllerScriptRef.space_game_holder.transform.localPosition.y - 10 * Time.deltaTime;
                                    cc.GameLevelControllerScriptRef.space_game_holder.transform.localPosition = new Vector2(tempX, tempY);

                                    if (rocketActivated)
                                    {
                                        jetpack_angle_controllable_with_pc_only += 1f;
                                        if (jetpack_angle_controllable_with_pc_only >= 8.6f)
                                        {
                                            jetpack_angle_controllable_with_pc_only = 8.6f;
                                        }
                                    }
                                }
                                else if (ControlsManagerPC.control.GetButtonHold(ControlsManagerPC.ButtonTypes.down))
                                {
                                    float tempX = cc.GameLevelControllerScriptRef.space_game_holder.transform.localPosition.x;
                                    float tempY = cc.GameLevelControllerScriptRef.space_game_holder.transform.localPosition.y + 10 * Time.deltaTime;
                                    cc.GameLevelControllerScriptRef.space_game_holder.transform.localPosition = new Vector2(tempX, tempY);

                                    if (rocketActivated)
                                    {
                                        jetpack_angle_controllable_with_pc_only -= 1f;
                                        if (jetpack_angle_controllable_with_pc_only <= -13.4f)
                                        {
                                            jetpack_angle_controllable_with_pc_only = -13.4f;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Touch builds follow the first touch only. Began starts control and
                            // Stationary or Moved aims; any other phase ends control if the touch
                            // ended or the line is still visible.
                            if (Input.touchCount > 0)
                            {
                                if (Input.GetTouch(0).phase == TouchPhase.Began)
                                {
                                    MouseDown(Input.GetTouch(0).position);
                                }
                                else if ((Input.GetTouch(0).phase == TouchPhase.Stationary)
                                    || (Input.GetTouch(0).phase == TouchPhase.Moved))
                                {
                                    MouseHold(Input.GetTouch(0).position);
                                }
                                else if ((Input.GetTouch(0).phase == TouchPhase.Ended) || lr.enabled)
                                {
                                    MouseUp(Input.GetTouch(0).position);
                                }
                            }
                        }
                    }

                    // Jetpack thrust and aiming run only for a living unit during play; touch aims
                    // at the finger, and PC aims at a point set by the arrow keys.
                    if (rocketActivated && allowedToControl)
                    {
                        if (!dead)
                        {
                            if (!cc.gameOver)
                            {
                                if (!cc.PC_VERSION)
                                {
                                    if (controlling)
                                    {
                                        // dir2 runs from the finger to the unit, so its negative
                                        // gives thrust toward the finger.
                                        dir2 = (transform.position - mousePos).normalized;
                                        _jetpack_x_power = (-dir2.x) * (Time.deltaTime * (jetpackStrength * 1000f));
                                        _jetpack_y_power = (-dir2.y) * (Time.deltaTime * (jetpackStrength * 1000f));

                                        // A negative dir2.y means the finger is above the unit, so
                                        // upward thrust stays allowed even while falling fast.
                                        bool need_to_allow_y_force = false;
                                        if (dir2.y < 0)
                                        {
                                            need_to_allow_y_force = true;
                                        }
                                        // Each axis is cut once the unit already exceeds cc's
                                        // jetpack speed limit. Vertical thrust is also cut while
                                        // falling faster than a tenth of the limit, unless it
                                        // pushes upward; with a limit of 100, falling at 15 blocks
                                        // downward thrust but not upward thrust.
                                        if (rb.velocity.x > cc.current_jetpack_x_max_speed)
                                        {
                                            _jetpack_x_power = 0;
                                        }
                                        if (rb.velocity.y > cc.current_jetpack_y_max_speed)
                                        {
                                            _jetpack_y_power = 0;
                                        }
                                        else if (rb.velocity.y < -cc.current_jetpack_y_max_speed * 0.1f && !need_to_allow_y_force)
                                        {
                                            _jetpack_y_power = 0;
                                        }

                                        // The jetpack owns the rotation: spin is stopped and the
                                        // unit turns toward the finger in screen space, with the
                                        // quaternion's x and y set to 0 before the blend.
                                        rb.angularVelocity = 0;

                                        Quaternion lookRotate = Quaternion.LookRotation(Camera.main.WorldToScreenPoint(mousePos) - Camera.main.WorldToScreenPoint(transform.position), Vector3.forward) * Quaternion.Euler(0, 0, -90);
                                        lookRotate.x = 0.0f;
                                        lookRotate.y = 0.0f;
                                        // Goodie 14 turns ten times slower, at a rate of 0.6
                                        // instead of 6.
                                        if (GameInfoController.control.goodie1BTNSelected != 14)
                                        {
                                            transform.rotation = Quaternion.Lerp(transform.rotation, lookRotate, Time.deltaTime * 6f);
                                        }
                                        else
                                        {
                                            transform.rotation = Quaternion.Lerp(transform.rotation, lookRotate, Time.deltaTime * 0.6f);
                                        }
                                    }
                                    else
                                    {
                                        // With goodie 14 and no finger down, the spin stays
                                        // stopped.
                                        if (GameInfoController.control.goodie1BTNSelected == 14)
                                        {
                                            rb.angularVelocity = 0;
                                        }
                                    }


                                    // Backward thrust at a forward speed under 5 is replaced by
                                    // setting x velocity to 5. Otherwise the force is applied,
                                    // including the powers kept from the last aiming frame when no
                                    // finger is down.
                                    if (_jetpack_x_power < 0 && rb.velocity.x < 5)
                                    {
                                        _jetpack_x_power = 0;
                                        rb.velocity = new Vector2(5f, rb.velocity.y);
                                    }
                                    else
                                    {
                                        rb.AddForce(new Vector2(_jetpack_x_power, _jetpack_y_power), ForceMode2D.Force);
                                    }
                                }
                                else
                                {

                                    // PC aims at a point ten units ahead, offset vertically by
                                    // jetpack_angle_controllable_with_pc_only; with the starting
                                    // 0.6 the push is almost level. This path applies no speed
                                    // limits.
                                    Vector2 tempPos = new Vector2((transform.position.x + 10), transform.position.y + jetpack_angle_controllable_with_pc_only);

                                    dir2 = ((Vector2)transform.position - tempPos).normalized;
                                    _jetpack_x_power = (-dir2.x) * (Time.deltaTime * (jetpackStrength * 1000f));
                                    _jetpack_y_power = (-dir2.y) * (Time.deltaTime * (jetpackStrength * 1000f));

                                    rb.AddForce(new Vector2(_jetpack_x_power, _jetpack_y_power), ForceMode2D.Force);

                                    rb.angularVelocity = 0;

                                    Quaternion lookRotate = Quaternion.LookRotation(Camera.main.WorldToScreenPoint(tempPos) - Camera.main.WorldToScreenPoint(transform.position), Vector3.forward) * Quaternion.Euler(0, 0, -90);
                                    lookRotate.x = 0.0f;
                                    lookRotate.y = 0.0f;

                                    // PC turns faster, at rate 30, except with goodie 14 (0.6).
                                    if (GameInfoController.control.goodie1BTNSelected != 14)
                                    {
                                        transform.rotation = Quaternion.Lerp(transform.rotation, lookRotate, Time.deltaTime * 30f);
                                    }
                                    else
                                    {
                                        transform.rotation = Quaternion.Lerp(transform.rotation, lookRotate, Time.deltaTime * 0.6f);
                                    }
                                }
                            }
                        }
                    }

                    // The shoot key is polled through ControlsManagerPC on every build. An
                    // automatic gun starts a repeating chain on each press, and a single-shot gun
                    // fires once per press.
                    if (allowedToShootWithGun)
                    {
                        if (ControlsManagerPC.control.GetButtonDown(ControlsManagerPC.ButtonTypes.shoot))
                        {
                            if (isAutomaticGunSelected)
                            {
                                StartCoroutine(automaticShooting());
                                isAutomaticGunAllowedToLoop = true;
                            }
                            else if (!isAutomaticGunSelected)
                            {
                                Shoot();
                            }
                        }

                        if (ControlsManagerPC.control.GetButtonUp(ControlsManagerPC.ButtonTypes.shoot))
                        {
                            // Releasing clears both the minigun hold and the automatic loop, so
                            // running chains stop after their current wait.
                            minigunButtonHolding = false;
                            isAutomaticGunAllowedToLoop = false;
                        }
                    }
                }
            }
        }
    }

    void FixedUpdate()
    {
        // Same gate as Update, checked at physics rate.
        if (cc.AuthorisedJson && !initializing)
        {
            if (GameInfoController.control.gameOverScriptRef != null)
            {
                if (GameInfoController.control.gameOverScriptRef.gameObject.activeSelf == false)
                {
                    // While aiming, a slow or falling unit eases the multiplier toward 0.5, and
                    // climbing at 5 or more resets it to 1 at once.
                    if (controlling == true)
                    {
                        if (rb.velocity.y < 5f)
                        {
                            smoothly_lower_control_speed_multiplier = Mathf.Lerp(smoothly_lower_control_speed_multiplier, 0.5f, Time.deltaTime * 0.5f);
                        }
                        else
                        {
                            smoothly_lower_control_speed_multiplier = 1f;
                        }
                    }

                    if (_voice_timer_limiter <= voice_timer_limiter_to_reach)
                    {
                        _voice_timer_limiter += (150 * Time.deltaTime);
                    }

                    if (allowedToSmoothGravity)
                    {
                        // Extra vertical force each physics step with t = |vy| * 0.01: a unit at
                        // vertical rest gets cc.upward_force, one moving vertically at 100 or
                        // faster gets cc.downward_force, and 50 gets the midpoint.
                        float tempLerp = Mathf.Abs(rb.velocity.y) * 0.01f;
                        float gravitySmoothVariable = Mathf.Lerp(GameInfoController.control.upward_force, GameInfoController.control.downward_force, tempLerp);

                        rb.AddForce(new Vector2(0, gravitySmoothVariable), ForceMode2D.Force);
                    }

                    // The game-over check runs at physics rate, so GAMEOVERFUNCTION follows
                    // cc.gameOver on the next physics step.
                    CheckGameOver();

                    // Distance wrap: once the camera passes cc.skipLevelAt, the world shifts left
                    // by that amount. The offset accumulates in cc.distanceOffsetter90000, so true
                    // distance is x plus the offset, and the record boxes are placed at their
                    // record minus the offset.
                    if (Camera.main.transform.position.x > cc.skipLevelAt && disallowToSkipLevel90000 == false && !isCurrentlySkipping90000)
                    {
                        isCurrentlySkipping90000 = true;
                        cc.distanceOffsetter90000 += cc.skipLevelAt;
                        cc.GameLevelControllerScriptRef.distanceRecordBox.transform.position = new Vector3(cc.distanceRecord - cc.distanceOffsetter90000, 0.6f, cc.GameLevelControllerScriptRef.distanceRecordBox.transform.position.z);
                        cc.GameLevelControllerScriptRef.distanceRecordBoxDaily.transform.position = new Vector3(cc.distanceRecord_daily - cc.distanceOffsetter90000, 0.6f, cc.GameLevelControllerScriptRef.distanceRecordBoxDaily.transform.position.z);
                        // The unit moves to x 0 with its y kept, and its velocity is rebuilt as an
                        // impulse of four times |vx| and four times vy (sign kept); the camera
                        // follow object is moved to the unit's new position at once.
                        rememberXVelocity = Mathf.Abs(rb.velocity.x);
                        rememberYVelocity = rb.velocity.y;
                        rb.velocity = new Vector2(0, 0);
                        transform.position = new Vector3(0, transform.position.y, transform.position.z);
                        rb.AddForce(new Vector2(rememberXVelocity * 4f, rememberYVelocity * 4), ForceMode2D.Impulse);
                        GameInfoController.control.cameraFollowRef.transform.position = transform.position;

                        // Every live enemy moves left by the same amount, null entries in
                        // cc.active_enemies are skipped, and ground and sky then reset their own
                        // positions.
                        for (int i = 0; i < cc.active_enemies.Count; i++)
                        {
                            if (cc.active_enemies[i] != null)
                            {
                                cc.active_enemies[i].transform.position = new Vector3(cc.active_enemies[i].transform.position.x - cc.skipLevelAt, cc.active_enemies[i].transform.position.y, cc.active_enemies[i].transform.position.z);
                            }
                        }
                        cc.GroundAndSkyRef.GetComponent<GroundAndSky>().ResetPositions();
                        isCurrentlySkipping90000 = false;
                    }
                }
            }

            // Touch steering without a jetpack. With previousDir2 at its default of zero,
            // moveForce.x is dir2.x * unitControlStrength * 0.001, so at strength 50 a finger
            // straight ahead gives -0.05 and moves the unit forward by 0.05 times
            // control_speed_lerp_to_zero per step. A finger behind the unit only pulls it back
            // while x speed is above 15.
            if (controlling && allowedToControl && !doing_shoot_tutorial_so_dont_move_character)
            {
                if (!dead)
                {
                    if (!cc.gameOver)
                    {
                        if (!rocketActivated)
                        {
                            dir2 = (transform.position - mousePos).normalized;
                            moveForce = (dir2 - previousDir2) * unitControlStrength * 0.001f;

                            if (dir2.x >= 0)
                            {
                                if (rb.velocity.x > 15f)
                                {
                                    transform.position = new Vector2(transform.position.x - (moveForce.x), transform.position.y);
                                }
                            }
                            else
                            {
                                control_speed_lerp_to_zero = Mathf.Lerp(0.35f, 1f, rb.velocity.x * 0.06f);
                                transform.position = new Vector2(transform.position.x - (moveForce.x * control_speed_lerp_to_zero), transform.position.y);
                            }
                        }
                    }
                }
            }
        }
    }

    public void Shield_Animation(bool enable)
    {
    }

    public void Play_Hit_Animation()
    {
        // Skipped while shield_active is set or the game is over; otherwise hitAnimation restarts
        // from its first frame at normal speed.
        if (!shield_active && !cc.gameOver)
        {
            _anim.Play("hitAnimation", -1, 0f);
            _anim.speed = 1f;
            _anim.enabled = true;
        }
    }

    public void Play_Audio_Voice(bool bypassRandom)
    {
        // Both the chance gate (or bypassRandom) and the _voice_timer_limiter cooldown must pass,
        // and voice clips must exist; a played voice restarts the cooldown.
        int randomVoice = Random.Range(-100, 0);
        if (randomVoice >= -how_often_voice || bypassRandom)
        {
            if (voice_sounds.Length > 0)
            {
                if (_voice_timer_limiter > voice_timer_limiter_to_reach)
                {
                    AudioController.control.Play_Character_Voice_Hit();
                    _voice_timer_limiter = 0f;
                }
            }
        }
    }

    public void ChangeRandomHitSprite()
    {
        // The sprite does not change while a jetpack runs or lightness is enabled. Up to three
        // random picks are tried and the first one that differs from the current sprite is used,
        // so with a single sprite, or three unlucky picks, the sprite stays as it is.
        if (!rocketActivated && !cc.GameLevelControllerScriptRef.lightness_enabled)
        {
            for (int i = 0; i < 3; i++)
            {
                currentlySelectedSprite = unitSprites[Random.Range(0, unitSprites.Length)];
                if (currentlySelectedSprite != unitSpriteRenderer.sprite)
                {
                    unitSpriteRenderer.sprite = currentlySelectedSprite;
                    return;
                }
            }
        }
    }

    private IEnumerator DelayEnableOrDisableItem(GameObject obj, float howLong, bool toEnableOrDisable)
    {
        // Sets obj active or inactive after howLong seconds of scaled time.
        yield return new WaitForSeconds(howLong);
        obj.SetActive(toEnableOrDisable);
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        // Every trigger collider that reaches here must have a parent, since the name test reads
        // col.transform.parent.parent. Hits are ignored once the game is over, the switch picks
        // the reaction by the name of the collider's grandparent (the enemy's root object), and
        // unknown names do nothing.
        if (cc != null && col.transform.parent.parent != null && !cc.gameOver)
        {
            switch (col.transform.parent.parent.name)
            {
                case "enemy_1":
                    // Stomp enemy: its collider is turned off first so the same enemy cannot
                    // trigger twice, then the unit bounces with the cc.e_1bounc constants scaled
                    // by cc.goomba_bonus_bounce.
                    col.GetComponent<BoxCollider2D>().enabled = false;
                    Play_Hit_Animation();
                    ChangeRandomHitSprite();
                    BloodParticles();
                    col.transform.parent.parent.GetComponent<Animator>().enabled = true;

                    rememberXVelocity = Mathf.Abs(rb.velocity.x);
                    rememberYVelocity = Mathf.Abs(rb.velocity.y);
                    rb.velocity = new Vector2(0, 0);
                    // On fire, the fire visual is kept on and TurnFireWeakerFunc is called before
                    // the bounce.
                    if (isOnFire)
                    {
                        fire.gameObject.SetActive(true);
                        cc.GameLevelControllerScriptRef.TurnFireWeakerFunc();

                        float fireFix;
                        if (rb.velocity.magnitude < speed_needed_to_make_colliders_big)
                        {
                            fireFix = 1.1f;
                        }
                        else
                        {
                            fireFix = 1f;
                        }

                        rb.AddForce(new Vector2((cc.e_1bounc_fw + (rememberXVelocity * 4f * fireFix)) * cc.goomba_bonus_bounce, cc.e_1bounc_up + ((rememberYVelocity * 4f)) * cc.goomba_bonus_bounce), ForceMode2D.Impulse);
                    }
                    else
                    {
                        // Without fire the whole bounce is scaled: with e_1bounc_fw 50,
                        // e_1bounc_up 100, a bonus of 1 and velocity (40, -20), the impulse is
                        // (210, 180).
                        rb.AddForce(new Vector2((cc.e_1bounc_fw + (rememberXVelocity * 4f)) * cc.goomba_bonus_bounce, (cc.e_1bounc_up + (rememberYVelocity * 4)) * cc.goomba_bonus_bounce), ForceMode2D.Impulse);
                    }

                    // Goomba hits are counted for the achievement and id 1 is appended to
                    // cc.list_of_hit_items; the other cases append their own ids.
                    cc.number_of_times_hit_goomba++;
                    Social_Controller.control.Check_Goomba_Achiv();
                    GameInfoController.control.list_of_hit_items.Add(1);
                    AudioController.control.Play_Nabob_Die_Sound();
                    break;
                case "enemy_27":
                    // Same bounce as enemy_1, but the enemy's own sprite switches to its bloody
                    // version instead of spawning blood particles.
                    enemy_27Script temp27 = col.transform.parent.parent.gameObject.GetComponent<enemy_27Script>();
                    col.GetComponent<BoxCollider2D>().enabled = false;
                    Play_Hit_Animation();
                    ChangeRandomHitSprite();
                    temp27.bloodsprite.gameObject.SetActive(true);
                    temp27.bloodsprite.enabled = true;
                    temp27.nobloodsprite.enabled = false;

                    rememberXVelocity = Mathf.Abs(rb.velocity.x);
                    rememberYVelocity = Mathf.Abs(rb.velocity.y);
                    rb.velocity = new Vector2(0, 0);
                    if (isOnFire)
                    {
                        fire.gameObject.SetActive(true);
                        cc.GameLevelControllerScriptRef.TurnFireWeakerFunc();

                        float fireFix;
                        if (rb.velocity.magnitude < speed_needed_to_make_colliders_big)
                        {
                            fireFix = 1.1f;
                        }
                        else
                        {
                            fireFix = 1f;
                        }

                        rb.AddForce(new Vector2((cc.e_1bounc_fw + (rememberXVelocity * 4f * fireFix)) * cc.goomba_bonus_bounce, cc.e_1bounc_up + ((rememberYVelocity * 4f)) * cc.goomba_bonus_bounce), ForceMode2D.Impulse);
                    }
                    else
                    {
                        rb.AddForce(new Vector2(cc.e_1bounc_fw + (rememberXVelocity * 4f) * cc.goomba_bonus_bounce, cc.e_1bounc_up + (rememberYVelocity * 4) * cc.goomba_bonus_bounce), ForceMode2D.Impulse);
                    }

                    cc.number_of_times_hit_goomba++;
                    Social_Controller.control.Check_Goomba_Achiv();
                    GameInfoController.control.list_of_hit_items.Add(1);
                    AudioController.control.Play_Nabob_Die_Sound();
                    break;
                case "enemy_2":
                    // Large bomb: it plays the enemy's death animation, greys the unit, starts
                    // slow motion and releases the spear arrow, then bounces with the cc.e_2bounc
                    // constants and cc.bombs_bonus_bounce.
                    Animator _e2Anim = col.transform.parent.parent.GetComponent<Animator>();
                    col.GetComponent<CircleCollider2D>().enabled = false;
                    Play_Hit_Animation();
                    ChangeRandomHitSprite();
                    BloodParticles();
                    Play_Audio_Voice(false);
                    _e2Anim.enabled = true;
                    _e2Anim.Play("enemy_2dieAnimation", -1, 0f);
                    _e2Anim.speed = 1f;
                    cc.GameLevelControllerScriptRef.TurnUnitGreyAfterExplosionFunc();
                    AudioController.control.Play_Big_Explosion_Sound();
                    if (spearArrowRef != null)
                    {
                        spearArrowRef.disconnect(false);
                    }
                    cc.GameLevelControllerScriptRef.StartCoroutine(cc.GameLevelControllerScriptRef.SlowMoHit(false, Vector2.zero));
                    rememberXVelocity = Mathf.Abs(rb.velocity.x);
                    rememberYVelocity = Mathf.Abs(rb.velocity.y);
                    rb.velocity = new Vector2(0, 0);
                    if (isOnFire)
                    {
                        float fireFix;
                        if (rb.velocity.magnitude < speed_needed_to_make_colliders_big)
                        {
                            fireFix = 1.1f;
                        }
                        else
                        {
                            fireFix = 1f;
                        }

                        fire.gameObject.SetActive(true);
                        cc.GameLevelControllerScriptRef.TurnFireWeakerFunc();
                        rb.AddForce(new Vector2((cc.e_2bounc_fw + (rememberXVelocity * 4f * fireFix)) * cc.bombs_bonus_bounce, (cc.e_2bounc_up + (rememberYVelocity * 4 * 1.1f)) * cc.bombs_bonus_bounce), ForceMode2D.Impulse);
                    }
                    else
                    {
                        rb.AddForce(new Vector2((cc.e_2bounc_fw + (rememberXVelocity * 4f)) * cc.bombs_bonus_bounce, cc.e_2bounc_up + (rememberYVelocity * 4)) * cc.bombs_bonus_bounce, ForceMode2D.Impulse);
                    }
                    // Counted both for the bomb-hit total and the big-bomb achievement.
                    cc.number_of_times_hit_bombs++;
                    Social_Controller.control.Big_Bomb_Achiv();
                    Social_Controller.control.Check_Number_of_Bombs_Hit_Achiv();
                    GameInfoController.control.list_of_hit_items.Add(2);
                    break;
                case "enemy_4":
                    // Ground spikes. Fire, a shield or the chestbomb4 shield turn the hit into an
                    // e_2bounc bounce, and only a hit without fire uses up protection:
                    // shield_active goes through Deactivate_Shield, otherwise
                    // CheckIfNeedToExplodeChestbomb may set off the chest bomb.
                    if (isOnFire || shield_active || chestbomb4_shield_active)
                    {
                        Play_Hit_Animation();
                        ChangeRandomHitSprite();
                        rememberXVelocity = Mathf.Abs(rb.velocity.x);
                        rememberYVelocity = Mathf.Abs(rb.velocity.y);
                        rb.velocity = new Vector2(0, 0);
                        rb.AddForce(new Vector2(cc.e_2bounc_fw + (rememberXVelocity * 4f), cc.e_2bounc_up + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                        unit_soundsource.PlayOneShot(AudioController.control.onFireSoSpikesDontHurtSound);
                        if (!isOnFire)
                        {
                            if (shield_active)
                            {
                                cc.GameLevelControllerScriptRef.Deactivate_Shield(cc.GameLevelControllerScriptRef.remember_shield_scale);
                            }
                            else
                            {
                                CheckIfNeedToExplodeChestbomb();
                            }
                        }
                        GameInfoController.control.list_of_hit_items.Add(49);
                    }
                    else
                    {
                        // Unprotected: a 100 cash icon, then death in place. The unit is pinned
                        // upright at y 0.63, made kinematic with its collider off, and cc.gameOver
                        // is set so CheckGameOver finishes the run on the next physics step; units
                        // 14, 38 and 39 skip the bloody sprite animation.
                        Add_Plus_Cash_Icon(100, new Vector2(transform.position.x, transform.position.y + 2));
                        dead = true;
                        wasItABloodyEnd = true;
                        unitSpriteRenderer.sprite = bloodyUnitSprite;
                        transform.position = new Vector2(transform.position.x, 0.63f);
                        transform.rotation = Quaternion.identity;
                        cc.gameOver = true;
                        GetComponent<CircleCollider2D>().enabled = false;
                        rb.velocity = new Vector2(rb.velocity.x, 0);
                        rb.isKinematic = true;
                        if (GameInfoController.control.unitSelected != 14 && GameInfoController.control.unitSelected != 38 && GameInfoController.control.unitSelected != 39)
                        {
                            _anim.Play("bloodyUnitSpriteAnimation", -1, 0f);
                            _anim.speed = 1f;
                        }
                        col.transform.parent.parent.GetComponent<Animator>().enabled = true;
                        BloodParticles();
                        ActivateBloodOnGround(true, false);
                        unit_soundsource.PlayOneShot(AudioController.control.spikesWetDieSound);
                        cc.number_of_times_hit_spikes++;
                        Social_Controller.control.Check_Number_of_Spikes_Hit_Achiv();
                        Social_Controller.control.Spikes_Achiv();
                        GameInfoController.control.list_of_hit_items.Add(4);
                        if (special_unit_prefab_fx_on_death != null)
                        {
                            GameObject death_fx = Instantiate(special_unit_prefab_fx_on_death, unitSpriteRenderer.transform.position, Quaternion.identity) as GameObject;
                        }
                    }
                    // The spike collider is disabled in both outcomes.
                    col.GetComponent<BoxCollider2D>().enabled = false;
                    break;
                case "enemy_6":
                    // Big bird: the unit is attached to the bird's root at its origin only while
                    // control is allowed; any fire is put out whether or not it attaches.
                    if (allowedToControl)
                    {
                        col.GetComponent<CircleCollider2D>().enabled = false;
                        StartCoroutine(col.transform.parent.parent.GetComponent<enemy_6Script>().caughtTimer());
                        transform.SetParent(col.transform.parent.parent.transform);
                        transform.localPosition = Vector2.zero;
                    }
                    if (isOnFire)
                    {
                        fire.gameObject.SetActive(false);
                        isOnFire = false;
                    }

                    Social_Controller.control.Big_Bird_Achiv();
                    GameInfoController.control.list_of_hit_items.Add(6);
                    break;
                case "enemy_33":
                    // Boost pickup: bounce with the cc.e_33bounc constants; it records hit id 6,
                    // the same as enemy_6.
                    col.GetComponent<CircleCollider2D>().enabled = false;
                    Play_Hit_Animation();
                    ChangeRandomHitSprite();
                    AudioController.control.Play_Boost_Sound();
                    rememberXVelocity = Mathf.Abs(rb.velocity.x);
                    rememberYVelocity = Mathf.Abs(rb.velocity.y);
                    rb.velocity = new Vector2(0, 0);
                    rb.AddForce(new Vector2(cc.e_33bounc_fw + (rememberXVelocity * 4f), cc.e_33bounc_up + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                    if (isOnFire)
                    {
                        fire.gameObject.SetActive(true);
                        cc.GameLevelControllerScriptRef.TurnFireWeakerFunc();
                    }
                    GameInfoController.control.list_of_hit_items.Add(6);
                    break;
                case "enemy_7":
                    // Collectable: both of its colliders go off, the object moves under the main
                    // camera and plays its collected animation, and the trigger's local z is set
                    // to 10.
                    col.transform.parent.parent.GetComponent<Enemy_7Script>().col.enabled = false;
                    col.transform.parent.parent.GetComponent<Enemy_7Script>().extra_col.enabled = false;
                    col.transform.parent.parent.SetParent(cc.cameramain.transform);
                    col.transform.localPosition = new Vector3(col.transform.localPosition.x, col.transform.localPosition.y, 10f);
                    col.transform.parent.parent.GetComponent<Animator>().Play("cashbagCollectedAnimation", -1, 0f);
                    col.transform.parent.parent.GetComponent<Animator>().speed = 1f;

                    // Above speed_needed_to_make_colliders_big, the collectable is placed within
                    // 1.4 units of the unit before it animates.
                    if (rb.velocity.magnitude > speed_needed_to_make_colliders_big)
                    {
                        col.transform.parent.parent.transform.position = new Vector2(transform.position.x + Random.Range(-1.4f, 1.4f), transform.position.y + Random.Range(-1.4f, 1.4f));
                    }

                    DelayEnableOrDisableItem(col.gameObject, 1f, false);
                    Play_Hit_Animation();
                    // whichOneCurrently picks the reward. 2 adds 100 and 3 adds 50 to
                    // cc.cashBagsCollected, 4 adds a shell (10 on PC builds) to the saved total
                    // and to the game over window's count, and 1 refills bullets through
                    // Reload_Bullets.
                    if (col.transform.parent.parent.GetComponent<Enemy_7Script>().whichOneCurrently == 2)
                    {
                        cc.cashBagsCollected += 100;
                        unit_soundsource.pitch = 1f;
                        AudioController.control.Play_Pick_Up_Cash();
                    }
                    else if (col.transform.parent.parent.GetComponent<Enemy_7Script>().whichOneCurrently == 3)
                    {
                        cc.cashBagsCollected += 50;
                        AudioController.control.Play_Pick_Up_Cash();
                    }
                    else if (col.transform.parent.parent.GetComponent<Enemy_7Script>().whichOneCurrently == 4)
                    {
                        GameOverWindowScriptRef.caught_at_least_one_new_shell = true;
                        if (!cc.PC_VERSION)
                        {
                            cc.playerShells += 1;
                            GameOverWindowScriptRef.temp_shell_num += 1;
                        }
                        else
                        {
                            cc.playerShells += 10;
                            GameOverWindowScriptRef.temp_shell_num += 10;
                        }
                        AudioController.control.Play_Pick_Up_Shell();
                    }
                    else if (col.transform.parent.parent.GetComponent<Enemy_7Script>().whichOneCurrently == 1)
                    {
                        Reload_Bullets();
                        AudioController.control.Play_Gun_Reload_Sound();
                    }
                    break;
                case "enemy_8":
                    // Aeroplane: it moves to 0.5 above the unit, its script stops, and slow motion
                    // centres on it. The unit is knocked down: vertical velocity is zeroed and an
                    // impulse of -4 * |vy| applied, so vy of +30 or -30 both give -120.
                    col.transform.parent.parent.transform.position = new Vector2(col.transform.parent.parent.position.x, transform.position.y + 0.5f);
                    col.transform.parent.parent.GetComponent<enemy_8Script>().enabled = false;
                    cc.GameLevelControllerScriptRef.StartCoroutine(cc.GameLevelControllerScriptRef.SlowMoHit(true, col.transform.parent.parent.transform.position));
                    col.GetComponent<BoxCollider2D>().enabled = false;
                    Play_Hit_Animation();
                    ChangeRandomHitSprite();
                    Play_Audio_Voice(false);
                    rememberYVelocity = Mathf.Abs(rb.velocity.y);
                    rb.velocity = new Vector2(rb.velocity.x, 0);
                    rb.AddForce(new Vector2(0, 0f - (rememberYVelocity * 4)), ForceMode2D.Impulse);
                    AudioController.control.Play_Hit_Ground_Sound();
                    Social_Controller.control.Aeroplane_Achiv();
                    GameInfoController.control.list_of_hit_items.Add(8);
                    break;
                case "enemy_9":
                    // Flying spike, protected exactly like the ground spikes.
                    if (isOnFire || shield_active || chestbomb4_shield_active)
                    {
                        Play_Hit_Animation();
                        ChangeRandomHitSprite();
                        rememberXVelocity = Mathf.Abs(rb.velocity.x);
                        rememberYVelocity = Mathf.Abs(rb.velocity.y);
                        rb.velocity = new Vector2(0, 0);
                        rb.AddForce(new Vector2(cc.e_2bounc_fw + (rememberXVelocity * 4f), cc.e_2bounc_up + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                        unit_soundsource.PlayOneShot(AudioController.control.onFireSoSpikesDontHurtSound);
                        if (!isOnFire)
                        {
                            if (shield_active)
                            {
                                cc.GameLevelControllerScriptRef.Deactivate_Shield(cc.GameLevelControllerScriptRef.remember_shield_scale);
                            }
                            else
                            {
                                CheckIfNeedToExplodeChestbomb();
                            }
                        }
                        GameInfoController.control.list_of_hit_items.Add(49);
                    }
                    else
                    {
                        Add_Plus_Cash_Icon(100, new Vector2(transform.position.x, transform.position.y + 1));

                        // Unprotected: the unit is impaled. It is parented to the spike collider,
                        // frozen, and rotated so its local down axis points at the spike, using
                        // the angle of the direction minus 270 degrees; a spike to the right gives
                        // -270 (the same as 90 degrees), and one straight above gives -180.
                        transform.parent = col.transform;
                        dead = true;
                        wasItABloodyEnd = true;
                        cc.gameOver = true;
                        unitSpriteRenderer.sprite = bloodyUnitSprite;
                        col.GetComponent<CircleCollider2D>().enabled = false;
                        GetComponent<CircleCollider2D>().enabled = false;
                        rb.isKinematic = true;
                        Vector2 direction = (col.transform.position - transform.position).normalized;
                        float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg - 270;
                        transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
                        transform.position = col.transform.position;
                        // The sprite sits 0.3 units along the unit's local up, away from the
                        // spike.
                        unitSpriteRenderer.transform.localPosition = new Vector2(0, 0.3f);
                        col.transform.parent.parent.GetComponent<enemy_9Script>().nobloodsprite.enabled = false;
                        col.transform.parent.parent.GetComponent<enemy_9Script>().bloodsprite.gameObject.SetActive(true);
                        if (GameInfoController.control.unitSelected != 14 && GameInfoController.control.unitSelected != 38)
                        {
                            _anim.Play("bloodyUnitSpriteAnimation", -1, 0f);
                            _anim.speed = 1f;
                        }
                        BloodParticles();
                        unit_soundsource.PlayOneShot(AudioController.control.spikesWetDieSound);
                        cc.number_of_times_hit_spikes++;
                        Social_Controller.control.Check_Number_of_Spikes_Hit_Achiv();
                        Social_Controller.control.Flying_Spike_Achiv();
                        GameInfoController.control.list_of_hit_items.Add(9);
                        if (special_unit_prefab_fx_on_death != null)
                        {
                            GameObject death_fx = Instantiate(special_unit_prefab_fx_on_death, unitSpriteRenderer.transform.position, Quaternion.identity) as GameObject;
                        }
                    }
                    break;
                case "enemy_10":
                    Enemy_10Script ee10 = col.transform.parent.parent.gameObject.GetComponent<Enemy_10Script>();

                    // Squasher. Between its corner x positions and below the left corner, without
                    // either shield and slower than 50, the unit is trapped; otherwise the unit
                    // crushes it.
                    if (transform.position.x > ee10.left_corner_pos.position.x && transform.position.y < ee10.left_corner_pos.position.y && transform.position.x < ee10.right_corner_pos.position.x && !shield_active && !chestbomb4_shield_active && rb.velocity.magnitude < 50)
                    {
                        if (!rb.isKinematic)
                        {
                            // Trapped: parented to the trigger at local y -0.4, fire put out,
                            // blood shown, and the body frozen with the enemy's colliders off.
                            transform.parent = col.transform;

                            if (rb.velocity.x < 100)
                            {
                                transform.localPosition = new Vector2(transform.localPosition.x, -0.4f);
                            }
                            else
                            {
                                transform.localPosition = new Vector2(0, -0.4f);
                            }
                            if (isOnFire)
                            {
                                fire.gameObject.SetActive(false);
                                isOnFire = false;
                            }
                            BloodParticles();
                            ActivateBloodOnGround(true, false);

                            float rememberVelocity = rb.velocity.x;
                            col.GetComponent<BoxCollider2D>().enabled = false;
                            rb.isKinematic = true;
                            Play_Hit_Animation();
                            col.transform.parent.parent.gameObject.GetComponent<Enemy_10Script>().col_body.enabled = false;
                            col.transform.parent.parent.gameObject.GetComponent<Enemy_10Script>().col_teeth.enabled = false;
                            if (rememberVelocity > 200)
                            {
                                transform.SetParent(col.transform);
                                transform.position = col.transform.parent.parent.gameObject.GetComponent<Enemy_10Script>().fix_pos_when_going_fast.transform.position;
                            }
                            unit_soundsource.PlayOneShot(AudioController.control.spikesWetDieSound);
                        }
                    }
                    else
                    {
                        // crush enemy
                        unit_soundsource.PlayOneShot(AudioController.control.squareGuyBreaksToPiecesSound);
                        // Crushing spawns 20 rock pieces within one unit of the trigger, each
                        // under the camera's grandparent and destroyed after five seconds, and
                        // adds 100 cash.
                        AudioController.control.Play_GoldBreak_Sound();
                        for (int i = 0; i < 20; i++)
                        {
                            GameObject rockfab = Instantiate(ee10.small_rock_fab,
                                new Vector2(Random.Range(col.transform.position.x - 1, col.transform.position.x + 1),
                                Random.Range(col.transform.position.y - 1, col.transform.position.y + 1)), Quaternion.identity);
                            Destroy(rockfab, 5f);
                            rockfab.transform.SetParent(Camera.main.transform.parent.parent);
                            rockfab.GetComponent<Rock_Move_To_Position>().child.GetComponent<SpriteRenderer>().sprite = rockfab.GetComponent<Rock_Move_To_Position>().rock_sprites[0];
                        }

                        Add_Plus_Cash_Icon(100, new Vector2(col.transform.position.x, col.transform.position.y));
                        cc.cashBagsCollected += 100;
                        // The bounce applies the remembered |vx| and |vy| times fireFix, with no
                        // constant term.
                        rememberXVelocity = Mathf.Abs(rb.velocity.x);
                        rememberYVelocity = Mathf.Abs(rb.velocity.y);
                        rb.velocity = new Vector2(0, 0);
                        float fireFix;
                        if (rb.velocity.magnitude < speed_needed_to_make_colliders_big)
                        {
                            fireFix = 8.5f;
                        }
                        else
                        {
                            fireFix = 4f;
                        }
                        rb.AddForce(new Vector2(rememberXVelocity * fireFix, rememberYVelocity * fireFix), ForceMode2D.Impulse);

                        // The enemy switches to its debris drifting with the unit's velocity, and
                        // its particles are moved under the camera for 2.5 seconds at a speed
                        // taken from the unit's.
                        col.transform.parent.parent.gameObject.GetComponent<Animator>().enabled = false;
                        ee10.col_body.enabled = false;
                        ee10.col_teeth.enabled = false;
                        ee10.debreeHolder.SetActive(true);
                        ee10.mainSprite.SetActive(false);
                        ee10.moveX = rb.velocity.x * 0.05f;
                        ee10.moveY = rb.velocity.y * 0.05f;

                        ee10.pointOfImpact = transform.position;
                        ee10.particleSys.gameObject.transform.SetParent(Camera.main.transform.transform);
                        Destroy(ee10.particleSys.gameObject, 2.5f);
                        ee10.particleSys.GetComponent<ParticleSystem>().startSpeed = rb.velocity.magnitude * 0.4f;
                        ChangeRandomHitSprite();
                        Social_Controller.control.Squasher_Achiv();
                        GameInfoController.control.list_of_hit_items.Add(50);

                        // When the unit was inside the jaw area without fire or shield_active, the
                        // chest-bomb check runs.
                        if (!isOnFire && !shield_active)
                        {
                            if (transform.position.x > ee10.left_corner_pos.position.x && transform.position.y < ee10.left_corner_pos.position.y &&
                                transform.position.x < ee10.right_corner_pos.position.x)
                            {
                                CheckIfNeedToExplodeChestbomb();
                            }
                        }
                    }
                    break;
                case "enemy_11":
                    // Rescue cannon: the unit is deactivated at once, which also stops its
                    // coroutines, and the camera follows the trigger object; the cannon script is
                    // enabled and told the unit is inside, and its bubble shows on non-PC builds.
                    col.GetComponent<BoxCollider2D>().enabled = false;
                    gameObject.SetActive(false);
                    turnOffLineAndCircle();

                    cc.cameraFollowRef.objectToFollow = col.gameObject;
                    if (!cc.PC_VERSION)
                    {
                        col.transform.parent.parent.GetComponent<CannonScript>().bubbleHolder.SetActive(true);
                    }
                    col.transform.parent.parent.GetComponent<CannonScript>().enabled = true;
                    col.transform.parent.parent.GetComponent<CannonScript>().CameraSettingsForCannon1orRescueCannon();
                    col.transform.parent.parent.GetComponent<CannonScript>().unitHasFallenInsideRescueCannonSoCanShootNow = true;
                    if (isOnFire)
                    {
                        fire.gameObject.SetActive(false);
                        isOnFire = false;
                    }

                    Social_Controller.control.Dark_Knign_Rescue_Achiv();
                    GameInfoController.control.list_of_hit_items.Add(11);
                    break;
                case "enemy_12":
                    // Small bird: bounce with the cc.e_12bounc constants and its death animation;
                    // counted for the small-bird achievement.
                    col.GetComponent<CircleCollider2D>().enabled = false;
                    Play_Hit_Animation();
                    ChangeRandomHitSprite();
                    rememberXVelocity = Mathf.Abs(rb.velocity.x);
                    rememberYVelocity = Mathf.Abs(rb.velocity.y);
                    rb.velocity = new Vector2(0, 0);
                    rb.AddForce(new Vector2(cc.e_12bounc_fw + (rememberXVelocity * 4f), cc.e_12bounc_up + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                    col.transform.parent.parent.GetComponent<Animator>().Play("enemy_12DieAnimation", -1, 0f);
                    col.transform.parent.parent.GetComponent<Animator>().speed = 1f;
                    AudioController.control.Play_Seagull_Sound();
                    if (isOnFire)
                    {
                        fire.gameObject.SetActive(true);
                        cc.GameLevelControllerScriptRef.TurnFireWeakerFunc();
                    }
                    cc.number_of_times_hit_small_bird++;
                    Social_Controller.control.Small_Bird_Achiv();
                    GameInfoController.control.list_of_hit_items.Add(12);
                    break;
                case "enemy_32":
                    // Uses its own e_32bounc constants but the same animation name, sound, counter
                    // and hit id as enemy_12.
                    col.GetComponent<CircleCollider2D>().enabled = false;
                    Play_Hit_Animation();
                    ChangeRandomHitSprite();
                    rememberXVelocity = Mathf.Abs(rb.velocity.x);
                    rememberYVelocity = Mathf.Abs(rb.velocity.y);
                    rb.velocity = new Vector2(0, 0);
                    rb.AddForce(new Vector2(cc.e_32bounc_fw + (rememberXVelocity * 4f), cc.e_32bounc_up + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                    col.transform.parent.parent.GetComponent<Animator>().Play("enemy_12DieAnimation", -1, 0f);
                    col.transform.parent.parent.GetComponent<Animator>().speed = 1f;
                    AudioController.control.Play_Seagull_Sound();
                    if (isOnFire)
                    {
                        fire.gameObject.SetActive(true);
                        cc.GameLevelControllerScriptRef.TurnFireWeakerFunc();
                    }
                    cc.number_of_times_hit_small_bird++;
                    Social_Controller.control.Small_Bird_Achiv();
                    GameInfoController.control.list_of_hit_items.Add(12);
                    break;
                case "enemy_14":
                    // Chainsaw: blood, slow motion and a fast clockwise spin of -1200; the enemy's
                    // audio source is switched off.
                    col.GetComponent<BoxCollider2D>().enabled = false;
                    BloodParticles();
                    Play_Hit_Animation();
                    ChangeRandomHitSprite();
                    Play_Audio_Voice(false);
                    col.transform.parent.parent.gameObject.GetComponent<Enemy_14Script>().blood.gameObject.SetActive(true);
                    rememberXVelocity = Mathf.Abs(rb.velocity.x);
                    rememberYVelocity = Mathf.Abs(rb.velocity.y);
                    rb.velocity = new Vector2(0, 0);
                    rb.AddForce(new Vector2(cc.e_14bounc_fw + (rememberXVelocity * 4f), cc.e_14bounc_up + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                    unit_soundsource.PlayOneShot(AudioController.control.chainsaw_boost_sound);
                    if (isOnFire)
                    {
                        fire.gameObject.SetActive(true);
                        cc.GameLevelControllerScriptRef.TurnFireWeakerFunc();
                    }
                    cc.GameLevelControllerScriptRef.StartCoroutine(cc.GameLevelControllerScriptRef.SlowMoHit(false, Vector2.zero));
                    col.transform.parent.parent.GetComponent<AudioSource>().enabled = false;
                    rb.angularVelocity = -1200;
                    Social_Controller.control.Chainsaw_Achiv();
                    GameInfoController.control.list_of_hit_items.Add(14);
                    break;
                case "enemy_15":
                    col.GetComponent<BoxCollider2D>().enabled = false;
                    Play_Hit_Animation();
                    ChangeRandomHitSprite();
                    // Random.Range(0, 25) on ints yields 0 to 24, so 23 draws in 25 (92%) give the
                    // normal bounce and 2 in 25 (8%) give the rare one, with its own constants,
                    // the boost sound and optional slow motion.
                    int _e15rand = Random.Range(0, 25);
                    if (_e15rand < 23)
                    {
                        col.transform.parent.parent.GetComponent<Animator>().enabled = true;
                        col.transform.parent.parent.GetComponent<Animator>().Play("enemy_15Animation", -1, 0f);
                        col.transform.parent.parent.GetComponent<Animator>().speed = 1f;
                        rememberXVelocity = Mathf.Abs(rb.velocity.x);
                        rememberYVelocity = Mathf.Abs(rb.velocity.y);
                        rb.velocity = new Vector2(0, 0);
                        rb.AddForce(new Vector2(cc.e_15bounc_fw_normal + (rememberXVelocity * 4f), cc.e_15bounc_up_normal + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                        AudioController.control.Play_Potatohead_1_Sound();
                        GameInfoController.control.list_of_hit_items.Add(15);
                    }
                    else
                    {
                        AudioController.control.Play_Potatohead_2_Sound();
                        col.transform.parent.parent.GetComponent<Animator>().enabled = true;
                        col.transform.parent.parent.GetComponent<Animator>().Play("enemy_15rareAnimation", -1, 0f);
                        col.transform.parent.parent.GetComponent<Animator>().speed = 1f;
                        if (cc.e_15IsSlowMo)
                        {
                            cc.GameLevelControllerScriptRef.StartCoroutine(cc.GameLevelControllerScriptRef.SlowMoHit(false, Vector2.zero));
                        }
                        rememberXVelocity = Mathf.Abs(rb.velocity.x);
                        rememberYVelocity = Mathf.Abs(rb.velocity.y);
                        rb.velocity = new Vector2(0, 0);
                        rb.AddForce(new Vector2(cc.e_15bounc_fw_special + (rememberXVelocity * 4f), cc.e_15bounc_up_special + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                        AudioController.control.Play_Boost_Sound();
                        GameInfoController.control.list_of_hit_items.Add(48);
                    }
                    if (isOnFire)
                    {
                        fire.gameObject.SetActive(true);
                        cc.GameLevelControllerScriptRef.TurnFireWeakerFunc();
                    }
                    Social_Controller.control.Potato_Head_Achiv();
                    break;
                case "enemy_16":

                    // UFO: slower than 200 and at least 10000 short of cc.skipLevelAt, the unit is
                    // carried off on the delivery at cc.e16speedX; otherwise it bounces off, and a
                    // UFO spawned in the space canvas is sent away at (-300, -20).
                    if (rb.velocity.magnitude < 200f && transform.position.x < (cc.skipLevelAt - 10000f))
                    {
                        col.transform.parent.parent.GetComponent<Enemy_16Script>().StartCoroutine(col.transform.parent.parent.GetComponent<Enemy_16Script>().doTheDelivery(cc.e16speedX));
                        transform.SetParent(col.transform.parent.parent.transform);
                        transform.localPosition = Vector2.zero;
                        col.GetComponent<BoxCollider2D>().enabled = false;
                        turnOffLineAndCircle();
                        if (isOnFire)
                        {
                            fire.gameObject.SetActive(false);
                            isOnFire = false;
                        }
                        Social_Controller.control.UFO_Achiv();
                        GameInfoController.control.list_of_hit_items.Add(16);
                    }
                    else
                    {
                        col.GetComponent<BoxCollider2D>().enabled = false;
                        rememberXVelocity = Mathf.Abs(rb.velocity.x);
                        rememberYVelocity = Mathf.Abs(rb.velocity.y);
                        rb.velocity = new Vector2(0, 0);
                        rb.AddForce(new Vector2(cc.e_16bounc_fw + (rememberXVelocity * 4f), cc.e_16bounc_up + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                        AudioController.control.Play_Boost_Sound();
                        if (col.transform.parent.parent.GetComponent<Enemy_16Script>().spawnedInSpaceCanvas)
                        {
                            col.transform.parent.parent.GetComponent<Enemy_16Script>().rb.velocity = new Vector2(-300, -20);
                        }
                    }
                    // The spear arrow is released in both outcomes.
                    if (spearArrowRef != null)
                    {
                        spearArrowRef.disconnect(true);
                    }
                    break;
                case "enemy_17":
                    // Small bomb: like enemy_2 but with its own constants, the small explosion
                    // sound and no slow motion.
                    col.GetComponent<CircleCollider2D>().enabled = false;
                    Play_Hit_Animation();
                    ChangeRandomHitSprite();
                    Play_Audio_Voice(false);
                    col.transform.parent.parent.GetComponent<Animator>().Play("enemy_17dieAnimation", -1, 0f);
                    col.transform.parent.parent.GetComponent<Animator>().speed = 1f;
                    rememberXVelocity = Mathf.Abs(rb.velocity.x);
                    rememberYVelocity = Mathf.Abs(rb.velocity.y);
                    rb.velocity = new Vector2(0, 0);
                    rb.AddForce(new Vector2((cc.e_17bounc_fw + (rememberXVelocity * 4f)) * cc.bombs_bonus_bounce, cc.e_17bounc_up + (rememberYVelocity * 4)) * cc.bombs_bonus_bounce, ForceMode2D.Impulse);
                    cc.GameLevelControllerScriptRef.TurnUnitGreyAfterExplosionFunc();
                    AudioController.control.Play_Small_Explosion_Sound();
                    BloodParticles();
                    if (spearArrowRef != null)
                    {
                        spearArrowRef.disconnect(false);
                    }
                    if (isOnFire)
                    {
                        fire.gameObject.SetActive(true);
                        cc.GameLevelControllerScriptRef.TurnFireWeakerFunc();
                    }
                    cc.number_of_times_hit_bombs++;
                    Social_Controller.control.Check_Number_of_Bombs_Hit_Achiv();
                    GameInfoController.control.list_of_hit_items.Add(17);
                    break;
                case "enemy_18":
                    // Same handling as enemy_17 with the cc.e_18bounc constants; the animator is
                    // enabled before the animation plays.
                    col.GetComponent<CircleCollider2D>().enabled = false;
                    Play_Hit_Animation();
                    ChangeRandomHitSprite();
                    Play_Audio_Voice(false);
                    col.transform.parent.parent.GetComponent<Animator>().enabled = true;
                    col.transform.parent.parent.GetComponent<Animator>().Play("enemy_18dieAnimation", -1, 0f);
                    col.transform.parent.parent.GetComponent<Animator>().speed = 1f;
                    rememberXVelocity = Mathf.Abs(rb.velocity.x);
                    rememberYVelocity = Mathf.Abs(rb.velocity.y);
                    rb.velocity = new Vector2(0, 0);
                    rb.AddForce(new Vector2((cc.e_18bounc_fw + (rememberXVelocity * 4f)) * cc.bombs_bonus_bounce, cc.e_18bounc_up + (rememberYVelocity * 4)) * cc.bombs_bonus_bounce, ForceMode2D.Impulse);
                    cc.GameLevelControllerScriptRef.TurnUnitGreyAfterExplosionFunc();
                    AudioController.control.Play_Small_Explosion_Sound();
                    BloodParticles();
                    if (spearArrowRef != null)
                    {
                        spearArrowRef.disconnect(false);
                    }
                    if (isOnFire)
                    {
                        fire.gameObject.SetActive(true);
                        cc.GameLevelControllerScriptRef.TurnFireWeakerFunc();
                    }
                    cc.number_of_times_hit_bombs++;
                    Social_Controller.control.Check_Number_of_Bombs_Hit_Achiv();
                    GameInfoController.control.list_of_hit_items.Add(18);
                    break;
                case "enemy_19":
                    // Puncher: the unit bounces with the e_19bounc constants, the enemy stops
                    // walking and is destroyed after one second, and the unit catches fire after a
                    // tiny delay through delayStartFire.
                    col.GetComponent<BoxCollider2D>().enabled = false;
                    Play_Hit_Animation();
                    ChangeRandomHitSprite();
                    Play_Audio_Voice(false);
                    col.transform.parent.parent.GetComponent<Animator>().Play("enemy_19punchAnimation", -1, 0f);
                    col.transform.parent.parent.GetComponent<Animator>().speed = 1f;

                    rememberXVelocity = Mathf.Abs(rb.velocity.x);
                    rememberYVelocity = Mathf.Abs(rb.velocity.y);
                    rb.velocity = new Vector2(0, 0);
                    rb.AddForce(new Vector2(cc.e_19bounc_fw + (rememberXVelocity * 4f), cc.e_19bounc_up + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                    if (cc.e_19IsSlowMo)
                    {
                        cc.GameLevelControllerScriptRef.StartCoroutine(cc.GameLevelControllerScriptRef.SlowMoHit(false, Vector2.zero));
                    }
                    unit_soundsource.pitch = 1f;
                    AudioController.control.Play_Boost_Sound();
                    unit_soundsource.PlayOneShot(AudioController.control.nanayukenSound);
                    unit_soundsource.PlayOneShot(AudioController.control.bananaFirePunchSound);
                    col.transform.parent.parent.GetComponent<enemy_19Script>().allowedToWalk = false;
                    Destroy(col.transform.parent.parent.gameObject, 1f);
                    StartCoroutine(delayStartFire(0.0006f));
                    Social_Controller.control.Banana_Achiv();
                    GameInfoController.control.list_of_hit_items.Add(19);
                    break;
                case "enemy_20":
                    // Spike wall, protected like the ground spikes.
                    if (isOnFire || shield_active || chestbomb4_shield_active)
                    {
                        Play_Hit_Animation();
                        ChangeRandomHitSprite();
                        rememberXVelocity = Mathf.Abs(rb.velocity.x);
                        rememberYVelocity = Mathf.Abs(rb.velocity.y);
                        rb.velocity = new Vector2(0, 0);
                        rb.AddForce(new Vector2(cc.e_2bounc_fw + (rememberXVelocity * 4f), cc.e_2bounc_up + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                        unit_soundsource.PlayOneShot(AudioController.control.onFireSoSpikesDontHurtSound);
                        if (!isOnFire)
                        {
                            if (shield_active)
                            {
                                cc.GameLevelControllerScriptRef.Deactivate_Shield(cc.GameLevelControllerScriptRef.remember_shield_scale);
                            }
                            else
                            {
                                CheckIfNeedToExplodeChestbomb();
                            }
                        }
                        GameInfoController.control.list_of_hit_items.Add(49);
                    }
                    else
                    {
                        // Unprotected: pinned 1.1 units left of the wall's parent x, turned to 90
                        // degrees, and lifted to at least y 0.75.
                        Add_Plus_Cash_Icon(100, new Vector2(transform.position.x, transform.position.y + 1));
                        dead = true;
                        wasItABloodyEnd = true;
                        unitSpriteRenderer.sprite = bloodyUnitSprite;
                        transform.position = new Vector2(col.transform.parent.position.x - 1.1f, transform.position.y); // fix position
                        transform.eulerAngles = new Vector3(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, 90.0f);
                        cc.gameOver = true;
                        GetComponent<CircleCollider2D>().enabled = false;
                        col.GetComponent<BoxCollider2D>().enabled = false;
                        rb.velocity = new Vector2(rb.velocity.x, 0);
                        rb.isKinematic = true;
                        if (GameInfoController.control.unitSelected != 14 && GameInfoController.control.unitSelected != 38)
                        {
                            _anim.Play("bloodyUnitSpriteAnimation", -1, 0f);
                            _anim.speed = 1f;
                        }

                        col.transform.parent.parent.GetComponent<Animator>().enabled = true;
                        if (transform.position.y < 0.75f)
                        {
                            transform.position = new Vector2(transform.position.x, 0.75f); // fix position
                        }
                        BloodParticles();
                        ActivateBloodOnGround(true, false);
                        unit_soundsource.PlayOneShot(AudioController.control.spikesWetDieSound);
                        cc.number_of_times_hit_spikes++;
                        Social_Controller.control.Check_Number_of_Spikes_Hit_Achiv();
                        Social_Controller.control.Spike_Wall_Achiv();
                        GameInfoController.control.list_of_hit_items.Add(20);
                        if (special_unit_prefab_fx_on_death != null)
                        {
                            GameObject death_fx = Instantiate(special_unit_prefab_fx_on_death, unitSpriteRenderer.transform.position, Quaternion.identity) as GameObject;
                        }
                    }
                    break;
                case "enemy_21_jump_col":
                    // The jump trigger sits four levels below the animated object, so the animator
                    // is fetched from the great-great-grandparent.
                    col.transform.parent.parent.parent.parent.GetComponent<Animator>().enabled = true;
                    col.transform.parent.parent.parent.parent.GetComponent<Animator>().Play("enemy_21JumpAnimation", -1, 0f);
                    col.transform.parent.parent.parent.parent.GetComponent<Animator>().speed = 1f;
                    col.GetComponent<BoxCollider2D>().enabled = false;
                    break;
                case "enemy_21":
                    // Fire enemy: bounces with the e_21bounc constants, releases the spear arrow,
                    // and turns on the fire visual whatever the unit's state, counting it as a
                    // fire.
                    col.GetComponent<BoxCollider2D>().enabled = false;
                    Play_Hit_Animation();
                    ChangeRandomHitSprite();
                    Play_Audio_Voice(false);
                    rememberXVelocity = Mathf.Abs(rb.velocity.x);
                    rememberYVelocity = Mathf.Abs(rb.velocity.y);
                    rb.velocity = new Vector2(0, 0);
                    rb.AddForce(new Vector2(cc.e_21bounc_fw + (rememberXVelocity * 4f), cc.e_21bounc_up + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                    if (spearArrowRef != null)
                    {
                        spearArrowRef.disconnect(false);
                    }
                    fire.gameObject.SetActive(true);
                    cc.GameLevelControllerScriptRef.TurnFireWeakerFunc();
                    cc.number_of_times_got_on_fire++;
                    Social_Controller.control.Check_Number_of_Fires_Achiv();
                    Social_Controller.control.Fire_Guy_Achiv();
                    GameInfoController.control.list_of_hit_items.Add(21);
                    break;
                case "enemy_22":
                    // Same as enemy_21, with slow motion centred on the enemy and its death
                    // animation.
                    cc.GameLevelControllerScriptRef.StartCoroutine(cc.GameLevelControllerScriptRef.SlowMoHit(true, col.transform.parent.parent.transform.position));
                    col.GetComponent<CircleCollider2D>().enabled = false;
                    Play_Hit_Animation();
                    ChangeRandomHitSprite();
                    Play_Audio_Voice(false);
                    col.transform.parent.parent.GetComponent<Animator>().Play("enemy_22dieAnimation", -1, 0f);
                    col.transform.parent.parent.GetComponent<Animator>().speed = 1f;

                    rememberXVelocity = Mathf.Abs(rb.velocity.x);
                    rememberYVelocity = Mathf.Abs(rb.velocity.y);
                    rb.velocity = new Vector2(0, 0);
                    rb.AddForce(new Vector2(cc.e_22bounc_fw + (rememberXVelocity * 4f), cc.e_22bounc_up + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                    
                    if (spearArrowRef != null)
                    {
                        spearArrowRef.disconnect(false);
                    }
                    fire.gameObject.SetActive(true);
                    cc.GameLevelControllerScriptRef.TurnFireWeakerFunc();
                    cc.number_of_times_got_on_fire++;
                    Social_Controller.control.Check_Number_of_Fires_Achiv();
                    Social_Controller.control.Sun_Guy_Achiv();
                    GameInfoController.control.list_of_hit_items.Add(22);
                    break;
                case "enemy_23":
                    // Jeep: blood, bounce with the e_23bounc constants, its explosions and the car
                    // guy are activated, slow motion, and the unit is greyed.
                    col.GetComponent<BoxCollider2D>().enabled = false;
                    Play_Hit_Animation();
                    ChangeRandomHitSprite();
                    Play_Audio_Voice(false);
                    BloodParticles();
                    rememberXVelocity = Mathf.Abs(rb.velocity.x);
                    rememberYVelocity = Mathf.Abs(rb.velocity.y);
                    rb.velocity = new Vector2(0, 0);
                    rb.AddForce(new Vector2(cc.e_23bounc_fw + (rememberXVelocity * 4f), cc.e_23bounc_up + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                    col.transform.parent.parent.GetComponent<Animator>().enabled = false;
                    col.transform.parent.parent.GetComponent<Enemy_23Script>().explosions.SetActive(true);
                    col.transform.parent.parent.GetComponent<Enemy_23Script>().activateCarGuy();
                    cc.GameLevelControllerScriptRef.StartCoroutine(cc.GameLevelControllerScriptRef.SlowMoHit(false, Vector2.zero));
                    cc.GameLevelControllerScriptRef.TurnUnitGreyAfterExplosionFunc();
                    AudioController.control.Play_Boost_Sound();
                    AudioController.control.Play_Big_Explosion_Sound();
                    Social_Controller.control.Jeep_Achiv();
                    GameInfoController.control.list_of_hit_items.Add(23);
                    break;
                case "enemy_13":
                    // Contact only gives feedback here; the continuous push comes from
                    // OnTriggerStay2D.
                    Social_Controller.control.Uzi_Dog_Achiv();
                    Play_Hit_Animation();
                    ChangeRandomHitSprite();
                    Play_Audio_Voice(false);
                    BloodParticles();
                    GameInfoController.control.list_of_hit_items.Add(43);
                    break;
                case "enemy_24":
                    // Whale: its trigger object is deactivated so it fires once, the buildup clip
                    // replaces unit_soundsource's clip, the enemy starts its animations, and any
                    // spear arrow and fire are dropped.
                    GameInfoController.control.list_of_hit_items.Add(24);
                    unit_soundsource.clip = AudioController.control.whale_buildup_sound;
                    unit_soundsource.Play();
                    col.transform.parent.parent.GetComponent<Enemy_24Script>().eatSoSrartAnimations();
                    col.gameObject.SetActive(false);
                    if (spearArrowRef != null)
                    {
                        spearArrowRef.disconnect(true);
                    }
                    if (isOnFire)
                    {
                        fire.gameObject.SetActive(false);
                        isOnFire = false;
                    }
                    break;
                case "enemy_25":
                    // Ore rock: the rock vanishes and breaks into 20 pieces whose sprite index
                    // matches its randomiser. Randomiser 0 to 3 picks the reward and bounce set
                    // (100, 200, 500 or 1000 cash); any other value leaves the unit with zero
                    // velocity and no reward.
                    col.transform.parent.parent.GetComponent<Enemy_25Script>().sprite.SetActive(false);
                    col.gameObject.SetActive(false);
                    col.GetComponent<BoxCollider2D>().enabled = false;
                    Play_Audio_Voice(false);
                    ChangeRandomHitSprite();
                    rememberXVelocity = Mathf.Abs(rb.velocity.x);
                    rememberYVelocity = Mathf.Abs(rb.velocity.y);
                    rb.velocity = new Vector2(0, 0);
                    AudioController.control.Play_GoldBreak_Sound();
                    GameObject rockerFab = col.transform.parent.parent.GetComponent<Enemy_25Script>().small_rock_fab;

                    for (int i = 0; i < 20; i++)
                    {
                        GameObject rockfab = Instantiate(rockerFab, new Vector2(Random.Range(col.transform.position.x - 1, col.transform.position.x + 1), Random.Range(col.transform.position.y - 1, col.transform.position.y + 1)), Quaternion.identity);
                        Destroy(rockfab, 5f);
                        rockfab.transform.SetParent(Camera.main.transform.parent.parent);
                        if (col.transform.parent.parent.GetComponent<Enemy_25Script>().randomiser == 0)
                        {
                            rockfab.GetComponent<Rock_Move_To_Position>().child.GetComponent<SpriteRenderer>().sprite = rockfab.GetComponent<Rock_Move_To_Position>().rock_sprites[0];
                        }
                        else if (col.transform.parent.parent.GetComponent<Enemy_25Script>().randomiser == 1)
                        {
                            rockfab.GetComponent<Rock_Move_To_Position>().child.GetComponent<SpriteRenderer>().sprite = rockfab.GetComponent<Rock_Move_To_Position>().rock_sprites[1];
                        }
                        else if (col.transform.parent.parent.GetComponent<Enemy_25Script>().randomiser == 2)
                        {
                            rockfab.GetComponent<Rock_Move_To_Position>().child.GetComponent<SpriteRenderer>().sprite = rockfab.GetComponent<Rock_Move_To_Position>().rock_sprites[2];
                        }
                        else if (col.transform.parent.parent.GetComponent<Enemy_25Script>().randomiser == 3)
                        {
                            rockfab.GetComponent<Rock_Move_To_Position>().child.GetComponent<SpriteRenderer>().sprite = rockfab.GetComponent<Rock_Move_To_Position>().rock_sprites[3];
                        }
                    }

                    if (col.transform.parent.parent.GetComponent<Enemy_25Script>().randomiser == 0)
                    {
                        Add_Plus_Cash_Icon(100, transform.position);
                        GameInfoController.control.list_of_hit_items.Add(25);
                        cc.cashBagsCollected += 100;
                        rb.AddForce(new Vector2(cc.e_25bounc_fw_rock + (rememberXVelocity * 4f), cc.e_25bounc_up_rock + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                    }
                    else if (col.transform.parent.parent.GetComponent<Enemy_25Script>().randomiser == 1)
                    {
                        Add_Plus_Cash_Icon(200, transform.position);
                        GameInfoController.control.list_of_hit_items.Add(45);
                        cc.cashBagsCollected += 200;
                        rb.AddForce(new Vector2(cc.e_25bounc_fw_iron + (rememberXVelocity * 4f), cc.e_25bounc_up_iron + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                    }
                    else if (col.transform.parent.parent.GetComponent<Enemy_25Script>().randomiser == 2)
                    {
                        Add_Plus_Cash_Icon(500, transform.position);
                        GameInfoController.control.list_of_hit_items.Add(46);
                        cc.cashBagsCollected += 500;
                        rb.AddForce(new Vector2(cc.e_25bounc_fw_gold + (rememberXVelocity * 4f), cc.e_25bounc_up_gold + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                    }
                    else if (col.transform.parent.parent.GetComponent<Enemy_25Script>().randomiser == 3)
                    {
                        Add_Plus_Cash_Icon(1000, transform.position);
                        GameInfoController.control.list_of_hit_items.Add(47);
                        cc.cashBagsCollected += 1000;
                        rb.AddForce(new Vector2(cc.e_25bounc_fw_diamond + (rememberXVelocity * 4f), cc.e_25bounc_up_diamond + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                        Social_Controller.control.Hit_Diamond_Achiv();
                    }
                    break;
                case "enemy_29":
                    // Meteorite: above speed_needed_to_make_colliders_big it is moved onto the
                    // unit first. Slow motion starts, its colliders go off, and its sprite moves
                    // under the camera's grandparent and is hidden shortly after.
                    if (rb.velocity.magnitude > speed_needed_to_make_colliders_big)
                    {
                        col.transform.parent.parent.position = transform.position;
                    }

                    cc.GameLevelControllerScriptRef.StartCoroutine(cc.GameLevelControllerScriptRef.SlowMoHit(false, Vector2.zero));
                    col.transform.parent.parent.GetComponent<Enemy_29Script>().cols[0].SetActive(false);
                    col.transform.parent.parent.GetComponent<Enemy_29Script>().cols[1].SetActive(false);
                    StartCoroutine(Delay_Disable_Meteorite(col));
                    col.transform.parent.parent.GetComponent<Enemy_29Script>().sprite.transform.SetParent(Camera.main.transform.parent.parent);
                    Play_Audio_Voice(false);
                    Add_Plus_Cash_Icon(100, new Vector2(col.transform.position.x, col.transform.position.y));
                    // Adds 100 cash and bursts into 20 rock pieces, and its particles move under
                    // the camera for five seconds.
                    cc.cashBagsCollected += 100;
                    unit_soundsource.PlayOneShot(AudioController.control.squareGuyBreaksToPiecesSound);
                    AudioController.control.Play_GoldBreak_Sound();

                    for (int i = 0; i < 20; i++)
                    {
                        GameObject rockfab = Instantiate(col.transform.parent.parent.GetComponent<Enemy_29Script>().small_rock_fab, new Vector2(Random.Range(col.transform.position.x - 1, col.transform.position.x + 1), Random.Range(col.transform.position.y - 1, col.transform.position.y + 1)), Quaternion.identity);
                        Destroy(rockfab, 5f);
                        rockfab.transform.SetParent(Camera.main.transform.parent.parent);
                        rockfab.GetComponent<Rock_Move_To_Position>().child.GetComponent<SpriteRenderer>().sprite = rockfab.GetComponent<Rock_Move_To_Position>().rock_sprites[0];
                    }

                    col.transform.parent.parent.GetComponent<Enemy_29Script>().cols[0].SetActive(false);
                    col.transform.parent.parent.GetComponent<Enemy_29Script>().cols[1].SetActive(false);
                    col.transform.parent.parent.GetComponent<Enemy_29Script>().particlesobj.transform.SetParent(Camera.main.transform);
                    col.transform.parent.parent.GetComponent<Enemy_29Script>().particlesobj.SetActive(true);
                    Destroy(col.transform.parent.parent.GetComponent<Enemy_29Script>().particlesobj, 5f);

                    // Horizontal speed comes back at 90% (|vx| * 4 * 0.9) while vy is applied once
                    // with its sign, so velocity (50, -20) gives the impulse (180, -20).
                    rememberXVelocity = Mathf.Abs(rb.velocity.x);
                    rememberYVelocity = rb.velocity.y;
                    rb.velocity = new Vector2(0, 0);
                    rb.AddForce(new Vector2((rememberXVelocity * 4f) * 0.9f, rememberYVelocity), ForceMode2D.Impulse);

                    Social_Controller.control.Meteorite_Achiv();
                    GameInfoController.control.list_of_hit_items.Add(52);
                    break;
                case "enemy_26":
                    // Teleporter: starts its first teleport and deactivates its trigger object.
                    col.transform.parent.parent.GetComponent<Enemy_26Script>().firstTeleport();
                    col.gameObject.SetActive(false);
                    Social_Controller.control.Kogu_Achiv();
                    GameInfoController.control.list_of_hit_items.Add(26);
                    break;
                case "enemy_30":
                    // Red baron: it is moved to the camera follow object, its slow-motion sequence
                    // runs on the level controller, and the GUI background animation plays; the
                    // collider is disabled so this happens once.
                    col.transform.parent.parent.gameObject.transform.position = GameInfoController.control.cameraFollowRef.transform.position; // move to camera position
                    cc.GameLevelControllerScriptRef.StartCoroutine(cc.GameLevelControllerScriptRef.RedBaronSlowMoHit((Vector2)col.transform.position, col.transform.parent.parent.GetComponent<enemy_30Script>()));
                    cc.GUIScriptRef.red_baron_bg_animation.gameObject.SetActive(true);
                    cc.GUIScriptRef.red_baron_bg_animation.Play("red_baron_bg_animation", -1, 0f);
                    cc.GUIScriptRef.red_baron_bg_animation.speed = 1f;
                    GameInfoController.control.list_of_hit_items.Add(54);
                    col.enabled = false;
                    Social_Controller.control.Check_RedBaron_Achiv();
                    break;
                case "enemy_34":
                    // Black baron, protected: a fixed bounce of 80 plus four times the speed on
                    // both axes, and the enemy's collider is disabled.
                    if (isOnFire || shield_active || chestbomb4_shield_active)
                    {
                        Play_Hit_Animation();
                        ChangeRandomHitSprite();
                        rememberXVelocity = Mathf.Abs(rb.velocity.x);
                        rememberYVelocity = Mathf.Abs(rb.velocity.y);
                        rb.velocity = new Vector2(0, 0);
                        rb.AddForce(new Vector2(80 + (rememberXVelocity * 4f), 80 + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                        col.transform.parent.parent.gameObject.GetComponent<Enemy_34Script>().col.enabled = false;
                        unit_soundsource.PlayOneShot(AudioController.control.onFireSoSpikesDontHurtSound);
                        if (!isOnFire)
                        {
                            if (shield_active)
                            {
                                cc.GameLevelControllerScriptRef.Deactivate_Shield(cc.GameLevelControllerScriptRef.remember_shield_scale);
                            }
                            else
                            {
                                CheckIfNeedToExplodeChestbomb();
                            }
                        }
                        GameInfoController.control.list_of_hit_items.Add(49);
                    }
                    else
                    {
                        // Unprotected: the enemy stores the unit's velocity, the jetpack and
                        // control are switched off, and the unit is parented to the enemy's
                        // sprite. The camera then follows the enemy, which drops with gravity 12;
                        // this path sets neither dead nor cc.gameOver itself.
                        col.transform.parent.parent.gameObject.GetComponent<Enemy_34Script>().remember_unit_vel_before_hit = rb.velocity;
                        Add_Plus_Cash_Icon(50, new Vector2(col.transform.position.x, col.transform.position.y));

                        rocketActivated = false;
                        rocketObj.SetActive(false);
                        BloodParticles();
                        Play_Audio_Voice(false);
                        allowedToControl = false;
                        AudioController.control.Play_Hit_Ground_Sound();
                        transform.SetParent(col.transform.parent.parent.gameObject.GetComponent<Enemy_34Script>().sprite.transform);
                        // Faster than 160, or with the collider radius already 0.75 or more, the
                        // unit is turned toward the enemy and placed at a fixed local offset on
                        // its sprite.
                        if (rb.velocity.magnitude > 160 || GetComponent<CircleCollider2D>().radius >= 0.75f)
                        {
                            Vector2 direction = (col.transform.position - transform.position).normalized;
                            float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg - 270;
                            transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
                            unitSpriteRenderer.transform.localPosition = new Vector2(0, 0.97f);
                            transform.localPosition = new Vector2(1.61f, -0.3f);
                        }
                        allowedToCollideGround = false;
                        cc.GUIScriptRef.allowedToUseGoodies = false;
                        wasItABloodyEnd = true;
                        unitSpriteRenderer.sprite = bloodyUnitSprite;
                        GetComponent<CircleCollider2D>().enabled = false;
                        col.transform.parent.parent.gameObject.GetComponent<Enemy_34Script>().eyes.SetActive(true);
                        col.transform.parent.parent.gameObject.GetComponent<Enemy_34Script>().col.enabled = false;
                        if (GameInfoController.control.unitSelected != 14 && GameInfoController.control.unitSelected != 38)
                        {
                            _anim.Play("bloodyUnitSpriteAnimation", -1, 0f);
                            _anim.speed = 1f;
                        }
                        unit_soundsource.PlayOneShot(AudioController.control.spikesWetDieSound);
                        col.transform.parent.parent.gameObject.GetComponent<Rigidbody2D>().gravityScale = 12f;
                        col.transform.parent.parent.gameObject.GetComponent<Enemy_34Script>().Start_Ground_Col_Checker();
                        jetpack_soundsource.enabled = false;
                        if (spearArrowRef != null)
                        {
                            spearArrowRef.disconnect(true);
                        }

                        Social_Controller.control.Black_Baron_Achiv();
                        if (special_unit_prefab_fx_on_death != null)
                        {
                            GameObject death_fx = Instantiate(special_unit_prefab_fx_on_death, unitSpriteRenderer.transform.position, Quaternion.identity) as GameObject;
                        }

                        cc.cameraFollowRef.objectToFollow = col.transform.parent.parent.gameObject;
                        cc.cameraFollowRef.followRB = col.transform.parent.parent.gameObject.GetComponent<Rigidbody2D>();
                        cc.GameLevelControllerScriptRef.lightness_enabled = false;
                        cc.unitScriptRef.cape.gameObject.SetActive(false);
                    }
                    break;
                case "enemy_35":
                    // Helicopter gorilla: slow motion centred on it, its collider off and its
                    // blood shown, and the unit bounces with a fixed 200 forward and 35 up plus
                    // four times its speed.
                    cc.GameLevelControllerScriptRef.StartCoroutine(cc.GameLevelControllerScriptRef.SlowMoHit(true, col.transform.parent.parent.transform.position));
                    col.transform.parent.parent.gameObject.GetComponent<Enemy_35Script>().circle_col.enabled = false;
                    col.transform.parent.parent.gameObject.GetComponent<Enemy_35Script>().has_hit_unit = true;
                    col.transform.parent.parent.gameObject.GetComponent<Enemy_35Script>().blood.SetActive(true);

                    rememberXVelocity = Mathf.Abs(rb.velocity.x);
                    rememberYVelocity = Mathf.Abs(rb.velocity.y);
                    rb.velocity = new Vector2(0, 0);
                    rb.AddForce(new Vector2(200 + (rememberXVelocity * 4f), 35 + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                    unit_soundsource.PlayOneShot(AudioController.control.chainsaw_boost_sound);
                    AudioController.control.Play_Boost_Sound();
                    BloodParticles();
                    GameInfoController.control.list_of_hit_items.Add(53);
                    col.enabled = false;
                    Social_Controller.control.Helicopter_Gorilla_Achiv();
                    break;
                case "smallrocket":
                    // Rockets from gun 12 are named "smallrocket" on their root, so their collider
                    // must sit two levels below it. The unit gets the rocket impulse, an explosion
                    // that is destroyed after one second and a random bloody sound, and the rocket
                    // is destroyed.
                    rememberXVelocity = Mathf.Abs(rb.velocity.x);
                    rememberYVelocity = Mathf.Abs(rb.velocity.y);
                    rb.velocity = new Vector2(0, 0);
                    rb.AddForce(new Vector2(cc.gun_small_rocket_12_fw_force + (rememberXVelocity * 4f), cc.gun_small_rocket_12_up_force + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                    Play_Audio_Voice(false);
                    cc.GameLevelControllerScriptRef.TurnUnitGreyAfterExplosionFunc();
                    AudioController.control.Play_Big_Explosion_Sound();
                    expl = Instantiate(explosionFab, transform.position, Quaternion.identity) as GameObject;
                    Destroy(expl, 1f);
                    expl.transform.SetParent(Camera.main.transform.parent.parent);
                    Destroy(col.transform.parent.parent.gameObject);
                    col.gameObject.SetActive(false);
                    guns_soundsource.PlayOneShot(AudioController.control.bloodySounds[Random.Range(0, AudioController.control.bloodySounds.Length)]);
                    break;
                case "enemy_36":
                    // Barrel: the trigger is disabled and the enemy's IsInsideBarrel takes over.
                    col.enabled = false;
                    Play_Hit_Animation();
                    col.transform.parent.parent.gameObject.GetComponent<Enemy_36Script>().IsInsideBarrel();
                    GameInfoController.control.list_of_hit_items.Add(54);
                    unit_soundsource.PlayOneShot(AudioController.control.fall_inside_barrel);
                    Social_Controller.control.Hit_Barrel_Achiv();
                    break;
                case "enemy_37":
                    // The trigger is disabled and Enemy_37Script.OnUnitCollideTriggered handles
                    // the rest.
                    col.enabled = false;
                    Play_Hit_Animation();
                    col.transform.parent.parent.gameObject.GetComponent<Enemy_37Script>().OnUnitCollideTriggered();
                    break;
                case "enemy_38":
                    col.enabled = false;
                    Play_Hit_Animation();
                    col.transform.parent.parent.gameObject.GetComponent<Enemy_38Script>().OnCaught();
                    GameInfoController.control.list_of_hit_items.Add(60);
                    Social_Controller.control.Hit_Space_Grabber_Monster();
                    rememberXVelocity = Mathf.Abs(rb.velocity.x);
                    // vy is kept with its sign and 2000 is subtracted: after zeroing vertical
                    // velocity, vy of 10 gives a downward impulse of -1990, plus four times |vx|
                    // forward.
                    rememberYVelocity = rb.velocity.y;
                    rb.velocity = new Vector2(rb.velocity.x, 0);
                    rb.AddForce(new Vector2(0 + (rememberXVelocity * 4f), (rememberYVelocity) - 2000), ForceMode2D.Impulse);
                    AudioController.control.Play_Hit_Ground_Sound();
                    break;
                case "enemy_39":
                    // Giant robot: the trigger is disabled and the enemy's OnHitRobot handles the
                    // rest.
                    col.enabled = false;
                    Play_Hit_Animation();
                    col.transform.parent.parent.gameObject.GetComponent<Enemy_39Script>().OnHitRobot();
                    unit_soundsource.PlayOneShot(AudioController.control.robot_load_animation_sound);
                    GameInfoController.control.list_of_hit_items.Add(61);
                    Social_Controller.control.Hit_Giant_Robot_Achiv();
                    break;
                case "enemy_40":
                    col.enabled = false;
                    Play_Hit_Animation();
                    col.transform.parent.parent.gameObject.GetComponent<Enemy_40Script>().xSpeed = -200f; // slow it down
                    // The enemy's teleport object is shown, and the unit bounces with the
                    // e_40bounc constants.
                    GameObject teleportObj = col.transform.parent.parent.gameObject.GetComponent<Enemy_40Script>().teleport;
                    teleportObj.SetActive(true);
                    AudioController.control.Play_Enemy_40_Teleport();
                    rememberXVelocity = Mathf.Abs(rb.velocity.x);
                    rememberYVelocity = Mathf.Abs(rb.velocity.y);
                    rb.velocity = new Vector2(0, 0);
                    rb.AddForce(new Vector2(cc.e_40bounc_fw + (rememberXVelocity * 4f), cc.e_40bounc_up + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                    GameInfoController.control.list_of_hit_items.Add(62);
                    Social_Controller.control.Hit_Circling_Alien_Ship_Achiv();
                    break;
                case "enemy_41":
                    // Protected like the other spikes; the enemy is also slowed to an x speed of
                    // -300 and its trigger disabled.
                    if (isOnFire || shield_active || chestbomb4_shield_active)
                    {
                        Play_Hit_Animation();
                        ChangeRandomHitSprite();
                        rememberXVelocity = Mathf.Abs(rb.velocity.x);
                        rememberYVelocity = Mathf.Abs(rb.velocity.y);
                        rb.velocity = new Vector2(0, 0);
                        rb.AddForce(new Vector2(cc.e_2bounc_fw + (rememberXVelocity * 4f), cc.e_2bounc_up + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                        unit_soundsource.PlayOneShot(AudioController.control.onFireSoSpikesDontHurtSound);
                        if (!isOnFire)
                        {
                            if (shield_active)
                            {
                                cc.GameLevelControllerScriptRef.Deactivate_Shield(cc.GameLevelControllerScriptRef.remember_shield_scale);
                            }
                            else
                            {
                                CheckIfNeedToExplodeChestbomb();
                            }
                        }
                        GameInfoController.control.list_of_hit_items.Add(49);
                        col.transform.parent.parent.GetComponent<Enemy_41Script>().xSpeed = -300;
                        col.enabled = false;
                    }
                    else
                    {
                        Add_Plus_Cash_Icon(100, new Vector2(transform.position.x, transform.position.y + 1));

                        // Unprotected: the enemy leaves its parent and the unit is impaled as with
                        // enemy_9, but its body stays dynamic with spin stopped, and the enemy's
                        // OnSpiked runs.
                        col.transform.parent.parent.SetParent(null);
                        dead = true;
                        wasItABloodyEnd = true;
                        cc.gameOver = true;
                        unitSpriteRenderer.sprite = bloodyUnitSprite;
                        col.GetComponent<CircleCollider2D>().enabled = false;
                        GetComponent<CircleCollider2D>().enabled = false;
                        rb.isKinematic = false;
                        Vector2 direction = (col.transform.position - transform.position).normalized;
                        float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg - 270;
                        transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
                        transform.position = col.transform.position;
                        unitSpriteRenderer.transform.localPosition = new Vector2(0, 0.3f);
                        if (spearArrowRef != null)
                        {
                            spearArrowRef.disconnect(true);
                        }
                        rb.angularVelocity = 0;
                        col.transform.parent.parent.gameObject.GetComponent<Enemy_41Script>().OnSpiked();
                        if (GameInfoController.control.unitSelected != 14 && GameInfoController.control.unitSelected != 38)
                        {
                            _anim.Play("bloodyUnitSpriteAnimation", -1, 0f);
                            _anim.speed = 1f;
                        }
                        BloodParticles();
                        unit_soundsource.PlayOneShot(AudioController.control.spikesWetDieSound);
                        cc.number_of_times_hit_spikes++;
                        Social_Controller.control.Check_Number_of_Spikes_Hit_Achiv();
                        Social_Controller.control.Flying_Spike_Achiv();
                        GameInfoController.control.list_of_hit_items.Add(9);
                        if (special_unit_prefab_fx_on_death != null)
                        {
                            GameObject death_fx = Instantiate(special_unit_prefab_fx_on_death, unitSpriteRenderer.transform.position, Quaternion.identity) as GameObject;
                        }
                    }
                    break;
                case "enemy_28":
                    // Tank. The wheel collider kills unless shield_active or
                    // chestbomb4_shield_active is set, since fire gives no protection here; the
                    // roof collider is a bounce.
                    if (col.name == "col_wheels")
                    {
                        if (shield_active || chestbomb4_shield_active)
                        {
                            Play_Hit_Animation();
                            ChangeRandomHitSprite();
                            rememberXVelocity = Mathf.Abs(rb.velocity.x);
                            rememberYVelocity = Mathf.Abs(rb.velocity.y);
                            rb.velocity = new Vector2(0, 0);
                            rb.AddForce(new Vector2(cc.e_2bounc_fw + (rememberXVelocity * 4f), cc.e_2bounc_up + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                            col.enabled = false;
                            unit_soundsource.PlayOneShot(AudioController.control.onFireSoSpikesDontHurtSound);
                            if (!isOnFire)
                            {
                                if (shield_active)
                                {
                                    cc.GameLevelControllerScriptRef.Deactivate_Shield(cc.GameLevelControllerScriptRef.remember_shield_scale);
                                }
                                else
                                {
                                    CheckIfNeedToExplodeChestbomb();
                                }
                            }
                            GameInfoController.control.list_of_hit_items.Add(49);
                        }
                        else
                        {
                            // Wheel death calls GAMEOVERFUNCTION directly, leaves the big blood
                            // decal with tank trails, and hides the sprite and fire.
                            dead = true;
                            wasItABloodyEnd = true;
                            unitSpriteRenderer.sprite = bloodyUnitSprite;
                            transform.position = new Vector2(transform.position.x, 0.63f);
                            transform.rotation = Quaternion.identity;
                            cc.gameOver = true;
                            GAMEOVERFUNCTION(true);
                            rb.velocity = new Vector2(rb.velocity.x, 0);
                            rb.isKinematic = true;
                            ActivateBloodOnGround(true, true);
                            unit_soundsource.PlayOneShot(AudioController.control.spikesWetDieSound);
                            GetComponent<CircleCollider2D>().enabled = false;
                            unitSpriteRenderer.enabled = false;
                            if (isOnFire)
                            {
                                fire.gameObject.SetActive(false);
                                isOnFire = false;
                            }
                            Add_Plus_Cash_Icon(100, new Vector2(transform.position.x, transform.position.y + 1));
                            GameInfoController.control.list_of_hit_items.Add(28);
                            if (special_unit_prefab_fx_on_death != null)
                            {
                                GameObject death_fx = Instantiate(special_unit_prefab_fx_on_death, unitSpriteRenderer.transform.position, Quaternion.identity) as GameObject;
                            }
                        }
                    }
                    else if (col.name == "col_roof")
                    {
                        Play_Audio_Voice(false);
                        GameInfoController.control.list_of_hit_items.Add(28);
                        Play_Hit_Animation();
                        ChangeRandomHitSprite();
                        BloodParticles();
                        AudioController.control.Play_Hit_Ground_Sound();
                        // Random.Range(0, 5) on ints yields 0 to 4, so one draw in five (the 4)
                        // blows the tank up for an 80-plus bounce; the rest give the 120-plus
                        // bounce.
                        float whichWayToDisplay2 = Random.Range(0, 5);
                        if (whichWayToDisplay2 >= 4f)
                        {
                            // blow up
                            col.transform.parent.parent.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
                            AudioController.control.Play_Big_Explosion_Sound();
                            expl = Instantiate(explosionFab, col.transform.position, Quaternion.identity) as GameObject;
                            Destroy(expl, 1f);
                            col.transform.parent.parent.gameObject.GetComponent<AudioSource>().enabled = false;
                            rememberXVelocity = Mathf.Abs(rb.velocity.x);
                            rememberYVelocity = Mathf.Abs(rb.velocity.y);
                            rb.velocity = new Vector2(0, 0);
                            rb.AddForce(new Vector2(80 + (rememberXVelocity * 4f), 80 + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                            Social_Controller.control.Destroy_Tank_Achiv();
                        }
                        else
                        {
                            rememberXVelocity = Mathf.Abs(rb.velocity.x);
                            rememberYVelocity = Mathf.Abs(rb.velocity.y);
                            rb.velocity = new Vector2(0, 0);
                            rb.AddForce(new Vector2(120 + (rememberXVelocity * 4f), 120 + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                        }
                    }
                    break;
                case "empty_enemy_to_cache(Clone)":
                    // Ends setup: the unit is deactivated, initializing is cleared so Update and
                    // FixedUpdate work once it is active again, the body is made dynamic, and the
                    // cache object is destroyed.
                    gameObject.SetActive(false);
                    initializing = false;
                    rb.isKinematic = false;
                    Destroy(col.transform.parent.parent.gameObject);
                    Debug.Log("HAS HIT CACHE ENEMY");
                    break;
                case "gunPickupObj":
                    // Gun box: 20 small bullet pieces burst out, Random.Range(0, 8) picks gun 0 to
                    // 7 as the temporary gun, its icon and bullets are loaded, the spawn flag is
                    // cleared, and the box is destroyed.
                    GameObject smallfab = col.transform.parent.parent.GetComponent<gunbox_script>().smallBulletFab;
                    for (int i = 0; i < 20; i++)
                    {
                        GameObject smallBulletFab = Instantiate(smallfab,
                            new Vector2(Random.Range(col.transform.position.x - 1, col.transform.position.x + 1),
                            Random.Range(col.transform.position.y - 1, col.transform.position.y + 1)), Quaternion.identity);
                        Destroy(smallBulletFab, 5f);
                        smallBulletFab.transform.SetParent(Camera.main.transform.parent.parent);
                    }
                    col.enabled = false;
                    cc.GameLevelControllerScriptRef.tmp_selectedGun = Random.Range(0, 8);
                    cc.GameLevelControllerScriptRef.GUIScriptRef.LoadGunIconAndBullets();
                    unit_soundsource.PlayOneShot(AudioController.control.reloadGunSound);
                    cc.GameLevelControllerScriptRef.gun_pickup_spawned = false;
                    Destroy(col.transform.parent.parent.gameObject);
                    break;
            }
        }
    }

    private IEnumerator Delay_Disable_Meteorite(Collider2D col)
    {
        // Hides the meteorite sprite after 0.002 seconds, which resumes on a later frame; by then
        // the sprite has already been moved out from under the meteorite root.
        yield return new WaitForSeconds(0.002f);
        col.transform.parent.parent.GetComponent<Enemy_29Script>().sprite.SetActive(false);
    }

    private void OnCollisionEnter2D(Collision2D col)
    {
    }

    void OnTriggerStay2D(Collider2D col)
    {
        // While overlapping an enemy_13 trigger, a constant force of cc.e_13bounc_fw and
        // cc.e_13bounc_up is added on every physics step; like OnTriggerEnter2D, it needs the
        // collider to have a parent.
        if (col.transform.parent.parent != null)
        {
            if (col.transform.parent.parent.name == "enemy_13")
            {
                rb.AddForce(new Vector2(cc.e_13bounc_fw, cc.e_13bounc_up), ForceMode2D.Force);
            }
        }
    }

    public void MouseDown(Vector3 pos)
    {
        // Starts control only; mousePos keeps its previous value until MouseHold runs on a later
        // Moved or Stationary phase.
        pos1 = pos;
        controlling = true;
    }

    public void MouseHold(Vector3 pos)
    {
        pos1 = pos;

        _pos1Converted = Camera.main.ScreenToViewportPoint(pos1);

        // Touches right of and above the settings button's lower-left anchor, in viewport units,
        // hide the line and circle and leave mousePos unchanged; controlling stays true, so
        // steering keeps the last aim point.
        if (_pos1Converted.x > settingsBTNRect.anchorMin.x && _pos1Converted.y > settingsBTNRect.anchorMin.y)
        {
            lr.enabled = false;
            clickCircle.SetActive(false);
            return;
        }

        if (allowedToControl)
        {
            // z is set to 0 so distances and directions stay in the 2D plane.
            mousePos = Camera.main.ScreenToWorldPoint(pos);
            mousePos.z = 0f;

            lr.enabled = true;
            // The texture scrolls by two per second of level time and tiles once per world unit of
            // line length; both ends are drawn at z -1.9.
            lr.material.SetTextureOffset("_MainTex", new Vector2(-Time.timeSinceLevelLoad * 2, 0));
            float lineDistance = Vector2.Distance(mousePos, transform.position);
            lr.material.SetTextureScale("_MainTex", new Vector2(lineDistance, 1));
            lr.SetPosition(0, new Vector3(transform.position.x, transform.position.y, -1.9f));
            lr.SetPosition(1, new Vector3(mousePos.x, mousePos.y, -1.9f));
            clickCircle.SetActive(true);
            clickCircle.transform.position = new Vector3(mousePos.x, mousePos.y, transform.position.z - 1);

            // adjust platform if needed
            Vector2 dirFix = ((transform.position - mousePos)).normalized;
            // space_game_holder moves 0.1 local units along the direction from the finger to the
            // unit on every hold call.
            float _tempPosX = cc.GameLevelControllerScriptRef.space_game_holder.transform.localPosition.x + (dirFix.x * 0.1f);
            float _tempPosY = cc.GameLevelControllerScriptRef.space_game_holder.transform.localPosition.y + (dirFix.y * 0.1f);
            cc.GameLevelControllerScriptRef.space_game_holder.transform.localPosition = new Vector2(_tempPosX, _tempPosY);
        }
    }

    private void MouseUp(Vector3 pos)
    {
        // Ends control and hides the aiming visuals; the jetpack powers computed while aiming are
        // kept.
        controlling = false;
        lr.enabled = false;
        clickCircle.SetActive(false);
    }

    public void clickedUnitButtonToShoot(bool isClickingDown)
    {
        // UI-button counterpart of the shoot-key handling in Update; release goes through
        // MouseUpFromShooting, and each press with an automatic gun starts its own repeat chain.
        if (isClickingDown)
        {
            if (isAutomaticGunSelected)
            {
                StartCoroutine(automaticShooting());
                isAutomaticGunAllowedToLoop = true;
            }
            else if (!isAutomaticGunSelected)
            {
                Shoot();
            }
        }
    }

    private IEnumerator automaticShooting()
    {
        // Fires, waits automaticGunSpeed seconds, and restarts itself only if the loop flag is
        // still set, so clearing the flag stops the chain after at most one more wait.
        Shoot();
        yield return new WaitForSeconds(automaticGunSpeed);
        if (isAutomaticGunAllowedToLoop)
        {
            StartCoroutine(automaticShooting());
        }
    }

    private IEnumerator MiniGunWindUp()
    {
        // Sets both flags, waits half a second, then starts firing if the button is still held, or
        // winds down and frees the minigun for a new start if it is not.
        AudioController.control.Play_MiniGunWindup();
        minigunStarting = true;
        minigunButtonHolding = true;
        Debug.Log("winding up");
        yield return new WaitForSeconds(0.5f);
        Debug.Log("ready");
        if (minigunButtonHolding)
        {
            Debug.Log("shoot!");
            StartCoroutine(MiniGunShooting());
        }
        else
        {
            minigunStarting = false;
            AudioController.control.Play_MiniGunWinddown();
        }
    }

    private IEnumerator MiniGunShooting()
    {
        // Fires and flashes every cc.gun_14_reload_speed seconds while held. After release it
        // fires 20 more shots before winding down, so at 0.05 seconds the tail lasts about one
        // second; shots with no bullet left play the can't-shoot sound instead.
        Debug.Log("shooting auto!");
        DoTheActualShoot();
        PlayGunShineAnimation();
        yield return new WaitForSeconds(cc.gun_14_reload_speed);

        if (minigunButtonHolding)
        {
            StartCoroutine(MiniGunShooting());
        }
        else
        {
            for (int i = 0; i < 20; i++)
            {
                DoTheActualShoot();
                PlayGunShineAnimation();
                yield return new WaitForSeconds(cc.gun_14_reload_speed);
            }
            minigunStarting = false;
            AudioController.control.Play_MiniGunWinddown();
        }
    }

    public void MouseUpFromShooting()
    {
        // UI release for the shoot button; both automatic loops stop after their current wait.
        minigunButtonHolding = false;
        isAutomaticGunAllowedToLoop = false;
    }

    private void PlayGunShineAnimation()
    {
        // Restarts the gun icon's shoot animation from its first frame; it is used both on shots
        // and on empty clicks.
        cc.GUIScriptRef.gunImage.transform.parent.GetComponent<Animator>().enabled = true;
        cc.GUIScriptRef.gunImage.transform.parent.GetComponent<Animator>().Play("gunIconShootAnimation", -1, 0f);
        cc.GUIScriptRef.gunImage.transform.parent.GetComponent<Animator>().speed = 1f;
    }

    public void Shoot()
    {
        // A shot needs PC control permission and shooting permission, and either a dynamic body or
        // the first-shoot tutorial still pending.
        if (cc.isAllowedToControlGamePC)
        {
            if (allowedToShootWithGun)
            {
                if (!rb.isKinematic || cc.first_shoot_explained == false)
                {
                    // Tutorial shot: the body becomes dynamic again with the velocity cc saved
                    // before the tutorial froze it, the tutorial is marked done and saved, and the
                    // moving tutorial follows.
                    if (cc.first_shoot_explained == false && rb.isKinematic == true && !cc.gameOver)
                    {
                        rb.isKinematic = false;
                        rb.velocity = cc.remember_velocity_before_first_shoot_tutorial;

                        cc.first_shoot_explained = true;
                        rb.angularVelocity = -400;
                        cc.Save();

                        cc.GameLevelControllerScriptRef.StartCoroutine(cc.GameLevelControllerScriptRef.Tut_Explain_Moving_Turtle());
                        cc.GameLevelControllerScriptRef.tut_window.SetActive(false);

                        Debug.Log("shoot explained");
                    }

                    // With goodie 4 set to 2, its icon dims to alpha 0.3 on each shot.
                    if (GameInfoController.control.goodie4BTNSelected == 2)
                    {
                        cc.GUIScriptRef.goodieIcon4.color = new Color(1f, 1f, 1f, 0.3f);
                    }

                    // The icon at Count - remainingBulletCounter must exist and be non-null. With
                    // five icons and a counter of 6 the index would be -1, so the first test fails
                    // and the empty-clip branch runs without reading the list.
                    if ((cc.bulletSpritesListRef.Count - remainingBulletCounter >= 0) &&
                        cc.bulletSpritesListRef[cc.bulletSpritesListRef.Count - remainingBulletCounter] != null)
                    {
                        // now shoot! with gun!

                        if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 14)
                        {
                            // Gun 14 (logged as minigun) starts a wind-up only if none is running;
                            // its bullets are spent by MiniGunShooting.
                            Debug.Log("minigun");
                            if (minigunStarting == false)
                            {
                                StartCoroutine(MiniGunWindUp());
                            }
                        }
                        else
                        {
                            // Other guns fire unless the reload circle is showing; with
                            // gunReloadSpeed above 0.5 the circle is ignored.
                            if (!cc.GUIScriptRef.reloadCircle.gameObject.activeSelf || cc.GUIScriptRef.gunReloadSpeed > 0.5f)
                            {
                                DoTheActualShoot();
                                PlayGunShineAnimation();
                            }
                        }
                    }
                    else
                    {
                        // No bullet left: empty-clip sound, the automatic loop stops, and the icon
                        // flashes.
                        AudioController.control.Play_Empty_Clip_Sound();
                        isAutomaticGunAllowedToLoop = false;
                        PlayGunShineAnimation();
                    }

                    // refresh angular velocity
                    if (rb.angularVelocity == 0 && spearArrowRef == null)
                    {
                        // A unit that has stopped spinning is set spinning again, unless a spear
                        // arrow holds it.
                        rb.angularVelocity = -400;
                    }
                }
            }
        }
    }

    private void DoTheActualShoot()
    {
        // The bullet check is repeated because MiniGunShooting calls this method directly.
        if ((cc.bulletSpritesListRef.Count - remainingBulletCounter >= 0) &&
        cc.bulletSpritesListRef[cc.bulletSpritesListRef.Count - remainingBulletCounter] != null)
        {
            // Shots are refused when distPos1Pos2 is 40 or more, unless an automatic gun is
            // selected; a refused shot only clears the automatic loop flag.
            if (distPos1Pos2 < 40 || isAutomaticGunSelected)
            {
                // Nice shot: outside arcade mode, falling faster than 200 and below y 80, the shot
                // shows three 100 cash icons scattered within half a unit, plays the cash and
                // nice-shot sounds and counts it; the automatic test modes are excluded.
                if (!cc.arcade_mode)
                {
                    if (rb.velocity.y < -200)
                    {
                        if (transform.position.y < 80)
                        {
                            if (!cc.automatic_cash_collecting && !cc.automatic_shooting_gun_for_testing)
                            {
                                Add_Plus_Cash_Icon(100, new Vector2(transform.position.x + Random.Range(-0.5f, 0.5f), transform.position.y + Random.Range(-0.5f, 0.5f)));
                                Add_Plus_Cash_Icon(100, new Vector2(transform.position.x + Random.Range(-0.5f, 0.5f), transform.position.y + Random.Range(-0.5f, 0.5f)));
                                Add_Plus_Cash_Icon(100, new Vector2(transform.position.x + Random.Range(-0.5f, 0.5f), transform.position.y + Random.Range(-0.5f, 0.5f)));
                                AudioController.control.Play_Pick_Up_Cash();
                                unit_soundsource.PlayOneShot(AudioController.control.nice_shot_sound);
                                niceShot++;
                                Social_Controller.control.Nice_Shot_Achiv();
                            }
                        }
                    }
                }
                // Spends the bullet: its icon dims to alpha 0.3 and the counter moves to the next
                // icon toward the front. Reload_Bullets recognises spent icons by exactly this
                // colour.
                cc.bulletSpritesListRef[cc.bulletSpritesListRef.Count - remainingBulletCounter].GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, 0.3f);
                remainingBulletCounter++;
                cc.GameLevelControllerScriptRef.shotsFiredThisRound++;
                // With reload speeds of 0.5 or less, the reload circle is shown full, which blocks
                // single shots in Shoot while it is visible.
                if (cc.GUIScriptRef.gunReloadSpeed <= 0.5f)
                {
                    cc.GUIScriptRef.reloadCircle.fillAmount = 100;
                    cc.GUIScriptRef.reloadCircle.gameObject.SetActive(true);
                }

                // Per-gun effects: gun 8 plays a boost sound when cc.bulletsInaGun[8] is 3, 4 or
                // 5, guns 6 and 13 flash and play one of the first two harp sounds, and guns 15
                // and 16 play their flash animations.
                if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 8)
                {
                    if (cc.bulletsInaGun[8] == 3 || cc.bulletsInaGun[8] == 4 || cc.bulletsInaGun[8] == 5)
                    {
                        AudioController.control.Play_Boost_Sound();
                    }
                }
                else if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 6)
                {
                    cc.GUIScriptRef.gun6_love_flash.gameObject.SetActive(true);
                    cc.GUIScriptRef.gun6_love_flash.Play("gun_6_love_flash_animation", -1, 0f);
                    cc.GUIScriptRef.gun6_love_flash.speed = 1f;
                    unit_soundsource.pitch = 1.0f;
                    unit_soundsource.PlayOneShot(AudioController.control.harp_sounds[Random.Range(0, 2)]);
                }
                else if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 12)
                {
                    // ROCKET GUN
                    AudioController.control.Play_Big_Explosion_Sound();
                    expl = Instantiate(explosionFab, transform.position, Quaternion.identity) as GameObject;
                    Destroy(expl, 1f);
                    expl.transform.SetParent(Camera.main.transform.parent.parent);

                    // Three rockets spawn left of the camera, 100, 20000 and 3000000 units beyond
                    // cc.cameraDivided plus 2 to 5, at the unit's height plus a random lift.
                    // Naming them "smallrocket" lets the trigger handler recognise them when they
                    // reach the unit.
                    GameObject rocketFab4500 = Instantiate(smallRocketFab, new Vector2(Camera.main.transform.position.x - (cc.cameraDivided + Random.Range(2, 5f)) - 100, cc.unit.transform.position.y + Random.Range(0, 10f)), Quaternion.identity);
                    GameObject rocketFab20000 = Instantiate(smallRocketFab, new Vector2(Camera.main.transform.position.x - (cc.cameraDivided + Random.Range(2, 5f)) - 20000, cc.unit.transform.position.y + Random.Range(0, 8f)), Quaternion.identity);
                    GameObject rocketFab3000000 = Instantiate(smallRocketFab, new Vector2(Camera.main.transform.position.x - (cc.cameraDivided + Random.Range(2, 5f)) - 3000000, cc.unit.transform.position.y + Random.Range(0, 5f)), Quaternion.identity);
                    rocketFab4500.name = "smallrocket";
                    rocketFab20000.name = "smallrocket";
                    rocketFab3000000.name = "smallrocket";
                    rocketFab4500.transform.SetParent(Camera.main.transform.parent.parent);
                    rocketFab20000.transform.SetParent(Camera.main.transform.parent.parent);
                    rocketFab3000000.transform.SetParent(Camera.main.transform.parent.parent);
                }
                else if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 13)
                {
                    cc.GUIScriptRef.gun13_gold_flash.gameObject.SetActive(true);
                    cc.GUIScriptRef.gun13_gold_flash.Play("gun_13_gold_flash", -1, 0f);
                    cc.GUIScriptRef.gun13_gold_flash.speed = 1f;
                    unit_soundsource.pitch = 1.0f;
                    unit_soundsource.PlayOneShot(AudioController.control.harp_sounds[Random.Range(0, 2)]);
                }
                else if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 15)
                {
                    cc.GUIScriptRef.guns_cannons_flash_anim.Play("alien_gun_flash", -1, 0f);
                    cc.GUIScriptRef.guns_cannons_flash_anim.speed = 1f;
                }
                else if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 16)
                {
                    cc.GUIScriptRef.guns_cannons_flash_anim.Play("gold_shotgun_flash_animation", -1, 0f);
                    cc.GUIScriptRef.guns_cannons_flash_anim.speed = 1f;
                }

                if (special_gun_fx_fab != null)
                {
                    GameObject specialGunFX = Instantiate(special_gun_fx_fab, transform.position, Quaternion.identity);
                    specialGunFX.transform.SetParent(cc.cameramain.transform);
                    Destroy(specialGunFX, 4f);
                }

                if (allowedToShowBlood)
                {
                    // The burst object is activated if needed and its animation restarted from the
                    // first frame, unrotated.
                    if (!shootBloodExplosion.activeSelf)
                        shootBloodExplosion.SetActive(true);
                    shootBloodExplosion_sr.enabled = true;
                    shootBloodExplosion.GetComponent<Animator>().Play("bloodExplosion", -1, 0f);
                    shootBloodExplosion.GetComponent<Animator>().speed = 1;
                    shootBloodExplosion.transform.rotation = Quaternion.identity;
                }

                // Recoil: vertical velocity is zeroed and replaced by an impulse of cc.gunForce
                // plus |vy| times 4 when rising, or times 4 + cc.gun_amplification_value when
                // falling, so falling speed turns into a bigger kick. Falling at 100 with a
                // gunForce of 200 and an amplification of 1 gives 200 + 500 = 700 up, and
                // horizontally cc.gunForceX + gunForceBenifit is added to the kept x velocity.
                rememberYVelocity = Mathf.Abs(rb.velocity.y);
                if (rb.velocity.y > 0)
                {
                    rb.velocity = new Vector2(rb.velocity.x, 0);
                    rb.AddForce(new Vector2(cc.gunForceX + gunForceBenifit, cc.gunForce + (rememberYVelocity * 4)), ForceMode2D.Impulse);
                }
                else
                {
                    rb.velocity = new Vector2(rb.velocity.x, 0);
                    rb.AddForce(new Vector2(cc.gunForceX + gunForceBenifit, cc.gunForce + (rememberYVelocity * (4 + cc.gun_amplification_value))), ForceMode2D.Impulse);
                }
                // Vertical speed is clamped at -500 after the impulse.
                if (rb.velocity.y <= -500f)
                {
                    rb.velocity = new Vector2(rb.velocity.x, -500f);
                }
                Play_Hit_Animation();
                ChangeRandomHitSprite();
                Play_Audio_Voice(false);

                BloodParticles();
                AudioController.control.Play_Gun_Sound();

                // A shot breaks any ice, with particles and the ice-break sound, without the speed
                // loss a ground break causes.
                if (isCurrentlyOnIce)
                {
                    GameObject part = Instantiate(ice_break_particles, transform.position, Quaternion.identity);
                    part.transform.SetParent(GameInfoController.control.cameramain.transform);
                    Destroy(part, 5f);
                    iceImg.enabled = false;
                    isCurrentlyOnIce = false;
                    GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(AudioController.control.ice_break);
                }

                // A shot while grabbed by the space monster kills it.
                if (isCurrentlyGrabbedBySpaceMonster)
                {
                    e38script.HasShotUnitSoKillTheMonster();
                }
            }
            else
            {
                isAutomaticGunAllowedToLoop = false;
            }

            // The critical-bullet sound and the shot counter apply whenever a bullet was
            // available, even if the distance gate refused the shot.
            if (cc.goodie4BTNSelected == 3 && cc.critical_bullets_currently_active == true)
            {
                guns_soundsource.PlayOneShot(AudioController.control.critical_bullet_sound);
            }
            cc.number_of_bullets_shot++;
        }
        else
        {
            // No bullet left: can't-shoot sound and icon flash.
            AudioController.control.Play_Cant_Shoot_Sound();
            PlayGunShineAnimation();
        }
    }

    public void BloodParticles()
    {
        // The optional unit effect only appears above speed 10.
        if (special_unit_prefab_fx_on_ground_col != null)
        {
            if (rb.velocity.magnitude > 10f)
            {
                GameObject death_fx = Instantiate(special_unit_prefab_fx_on_ground_col, transform.position, Quaternion.identity) as GameObject;
                death_fx.transform.SetParent(cc.cameramain.transform);
                Destroy(death_fx, 4f);
            }
        }

        // Takes the first inactive pool object, places it at the unit, and has its Disabler turn
        // it off after one second; when all three are active, nothing is shown.
        for (int i = 0; i < blood_particles_pool.Length; i++)
        {
            if (blood_particles_pool[i].activeSelf == false)
            {
                blood_particles_pool[i].transform.position = new Vector2(transform.position.x, transform.position.y);
                blood_particles_pool[i].SetActive(true);
                blood_particles_pool[i].GetComponent<Disabler>().Disable_Timer(1f);
                return;
            }
        }
    }

    public void Reload_Bullets()
    {
        // Refills bullet icons by colour. helper counts fully opaque icons, which are the front
        // ones because shots dim icons from the back. Guns 0, 3, 4, 6, 7, 11, 12 and 13 get one
        // bullet back, guns 1, 2, 5, 8 and 10 get two, any other gun gets three, each only while
        // icons remain; the counter is then rebuilt as the number of dimmed icons plus one.
        unit_soundsource.PlayOneShot(AudioController.control.picked_up_bullets_sound);
        Color _tempColor;
        if (GameInfoController.control.goodie4BTNSelected == 3)
        {
            _tempColor = new Color(1f, 1f, 1f, 1f);
        }
        else
        {
            _tempColor = new Color(1f, 1f, 1f, 1f);
        }

        if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 13 ||
             GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 12 ||
             GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 11 ||
             GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 4 ||
             GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 7 ||
             GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 6 ||
             GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 0 ||
             GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 3)
        {
            // With five icons and three spent (indices 4, 3 and 2 dim), helper is 2, so a
            // one-bullet gun refills index 2; two icons stay dim, the counter becomes 3, and the
            // next shot uses index 5 - 3 = 2 again.
            int helper = 0;
            for (int i = 0; i < cc.bulletSpritesListRef.Count; i++)
            {
                if (cc.bulletSpritesListRef[i].GetComponent<UnityEngine.UI.Image>().color == _tempColor)
                {
                    helper++;
                }
            }
            if (helper + 1 <= cc.bulletSpritesListRef.Count)
            {
                cc.bulletSpritesListRef[helper].GetComponent<UnityEngine.UI.Image>().color = _tempColor;
            }

            int helperRemaining = 0;
            for (int i = 0; i < cc.bulletSpritesListRef.Count; i++)
            {
                if (cc.bulletSpritesListRef[i].GetComponent<UnityEngine.UI.Image>().color == new Color(1f, 1f, 1f, 0.3f))
                {
                    helperRemaining++;
                }
            }
            // Icons in any colour other than opaque white or white at alpha 0.3 count as neither
            // full nor spent, so these exact colours must be kept.
            remainingBulletCounter = helperRemaining + 1;
        }
        else if (GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 8 ||
            GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 10 ||
            GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 5 ||
            GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 1 ||
            GameInfoController.control.GameLevelControllerScriptRef.tmp_selectedGun == 2)
        {
            int helper = 0;
            for (int i = 0; i < cc.bulletSpritesListRef.Count; i++)
            {
                if (cc.bulletSpritesListRef[i].GetComponent<UnityEngine.UI.Image>().color == _tempColor)
                {
                    helper++;
                }
            }
            // Two-bullet guns refill the first two dimmed icons after the full ones, stopping at
            // the end of the list.
            if (helper + 1 <= cc.bulletSpritesListRef.Count)
            {
                cc.bulletSpritesListRef[helper].GetComponent<UnityEngine.UI.Image>().color = _tempColor;
            }
            if (helper + 2 <= cc.bulletSpritesListRef.Count)
            {
                cc.bulletSpritesListRef[helper + 1].GetComponent<UnityEngine.UI.Image>().color = _tempColor;
            }

            int helperRemaining = 0;
            for (int i = 0; i < cc.bulletSpritesListRef.Count; i++)
            {
                if (cc.bulletSpritesListRef[i].GetComponent<UnityEngine.UI.Image>().color == new Color(1f, 1f, 1f, 0.3f))
                {
                    helperRemaining++;
                }
            }
            remainingBulletCounter = helperRemaining + 1;
        }
        else
        {
            int helper = 0;
            for (int i = 0; i < cc.bulletSpritesListRef.Count; i++)
            {
                if (cc.bulletSpritesListRef[i].GetComponent<UnityEngine.UI.Image>().color == _tempColor)
                {
                    helper++;
                }
            }
            // Guns outside both lists refill up to three icons in the same way.
            if (helper + 1 <= cc.bulletSpritesListRef.Count)
            {
                cc.bulletSpritesListRef[helper].GetComponent<UnityEngine.UI.Image>().color = _tempColor;
            }
            if (helper + 2 <= cc.bulletSpritesListRef.Count)
            {
                cc.bulletSpritesListRef[helper + 1].GetComponent<UnityEngine.UI.Image>().color = _tempColor;
            }
            if (helper + 3 <= cc.bulletSpritesListRef.Count)
            {
                cc.bulletSpritesListRef[helper + 2].GetComponent<UnityEngine.UI.Image>().color = _tempColor;
            }

            int helperRemaining = 0;
            for (int i = 0; i < cc.bulletSpritesListRef.Count; i++)
            {
                if (cc.bulletSpritesListRef[i].GetComponent<UnityEngine.UI.Image>().color == new Color(1f, 1f, 1f, 0.3f))
                {
                    helperRemaining++;

                }
            }
            remainingBulletCounter = helperRemaining + 1;
        }
    }

    public void ActivateBloodOnGround(bool wantBigOne, bool killed_by_tank)
    {
        // Small decals need speed above 8 and use the first inactive one in the level's pool,
        // placed at the unit's x on y 0 with its own z kept; if all are active, nothing shows. The
        // big decal is a single object that is moved, so only one exists, and a tank death adds
        // its trails.
        if (allowedToShowBlood)
        {
            if (!wantBigOne)
            {
                if (rb.velocity.magnitude > 8f)
                {
                    for (int i = 0; i < cc.GameLevelControllerScriptRef.bloodOnGround.Length; i++)
                    {
                        if (!cc.GameLevelControllerScriptRef.bloodOnGround[i].activeSelf)
                        {
                            cc.GameLevelControllerScriptRef.bloodOnGround[i].transform.position = new Vector3(transform.position.x, 0, cc.GameLevelControllerScriptRef.bloodOnGround[i].transform.position.z);
                            cc.GameLevelControllerScriptRef.bloodOnGround[i].SetActive(true);
                            return;
                        }
                    }
                }
            }
            else
            {
                cc.GameLevelControllerScriptRef.bloodOnGroundBIG.transform.position = new Vector3(transform.position.x, 0, cc.GameLevelControllerScriptRef.bloodOnGroundBIG.transform.position.z);
                cc.GameLevelControllerScriptRef.bloodOnGroundBIG.SetActive(true);
                if (killed_by_tank)
                {
                    cc.GameLevelControllerScriptRef.tank_trails_on_big_blood.SetActive(true);
                }
            }
        }
    }

    private void GroundCollision()
    {
        // Runs every frame from Update; the counter advances on every call, airborne or not.
        groundHitTimingLimiter++;
        // Ground contact is a height test: below _groundPosFix while play continues.
        if (transform.position.y < _groundPosFix && !cc.gameOver)
        {
            if (GameInfoController.control.levelSelected == 1 && snow_particles_when_hit_snowy_ground != null)
            {
                if (rb.velocity.magnitude > 10f)
                {
                    GameObject snow_particle = Instantiate(snow_particles_when_hit_snowy_ground, transform.position, Quaternion.identity) as GameObject;
                    snow_particle.transform.SetParent(cc.cameramain.transform);
                    Destroy(snow_particle, 4f);
                }
            }
            // A small blood decal is tried on every contact frame, while sound, particles, the
            // event and ice breaking wait for the limiter.
            ActivateBloodOnGround(false, false);
            if (groundHitTimingLimiter > 2)
            {
                unit_soundsource.pitch = Random.Range(0.9f, 1.1f);
                AudioController.control.Play_Hit_Ground_Sound();
                if (rb.velocity.magnitude > 3f && !rocketActivated)
                {
                    ChangeRandomHitSprite();
                }
                Play_Audio_Voice(false);
                groundHitTimingLimiter = 0;
                BloodParticles();
                // The static event is raised only when it has handlers.
                if (Ground_Collided_Handler != null)
                    Ground_Collided_Handler(true);

                if (isCurrentlyOnIce)// break the ice
                {
                    GameObject part = Instantiate(ice_break_particles, transform.position, Quaternion.identity);
                    part.transform.SetParent(GameInfoController.control.cameramain.transform);
                    Destroy(part, 5f);
                    iceImg.enabled = false;
                    isCurrentlyOnIce = false;

                    // Breaking ice on the ground keeps cc.e_37__ice_man_how_much_speed_remain
                    // percent of the velocity, so 40 turns (100, -50) into (40, -20).
                    rb.velocity = new Vector2(rb.velocity.x * (cc.e_37__ice_man_how_much_speed_remain * 0.01f), rb.velocity.y * (cc.e_37__ice_man_how_much_speed_remain * 0.01f));
                    GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(AudioController.control.ice_break);
                }
            }
            // Bounce: X already includes the factor 4 and Y does not. The unit is lifted 0.1 above
            // ground and given (X * 0.6, Y * 4 * 0.65), or X * 1 when X is 15 or less and Y is
            // above 15; velocity (10, -30) gives X 40, Y 30 and the impulse (24, 78), while (2,
            // -20) gives X 8 and the impulse (8, 52).
            rememberYVelocity = Mathf.Abs(rb.velocity.y);
            rememberXVelocity = rb.velocity.x * 4f;
            rb.velocity = new Vector2(0, 0);
            rb.angularVelocity = 0;
            // Spin is reset to -400 on each contact frame.
            rb.angularVelocity = -400f;

            if (!cc.gameOver)
            {
                gameObject.transform.position = new Vector3(transform.position.x, _groundPosFix + 0.1f, transform.position.z);
                if (rememberYVelocity > 5f)
                {
                    float firstIf = 0.6f;
                    float secondIf = 0.65f;
                    if (rememberXVelocity <= 15f && rememberYVelocity > 15f)
                    {
                        firstIf = 1f;
                    }
                    rb.AddForce(new Vector2(rememberXVelocity * firstIf, rememberYVelocity * 4 * secondIf), ForceMode2D.Impulse);
                }
                else
                {
                    float firstIf = 0.6f;
                    float secondIf = 0.65f;
                    rb.AddForce(new Vector2(rememberXVelocity * firstIf, rememberYVelocity * 4 * secondIf), ForceMode2D.Impulse);
                }
            }
            else
            {
                gameObject.transform.position = new Vector3(transform.position.x, _groundPosFix, transform.position.z);
            }
        }
        // Too-slow ending: below y 0.6 and slower than 0.6, the run ends unless the chest bomb is
        // used instead for a living unit; a hidden sprite blocks the too-slow ending.
        if (allowedToCollideGround)
        {
            if (transform.position.y < 0.6f)
            {
                if (rb.velocity.magnitude < 0.6f)
                {
                    if (which_chest_bomb_selected <= 0 || cc.arcade_mode)
                    { // game over without the chest bomb set, or in arcade mode
                        if (!cc.gameOver && unitSpriteRenderer.enabled == true)
                        {
                            StartCoroutine(GameOverFromGoingTooSlow());
                        }
                    }
                    else
                    {
                        if (!dead)
                        { // need to explode chest bomb because we were going too slow
                            cc.GameLevelControllerScriptRef.Use_Chest_Bomb(false);
                        }
                    }
                }
            }
        }
    }

    private IEnumerator DelayPlaySurviveAnimation()
    {
        // Turns on the sprite child's Animator half a second after the too-slow ending.
        yield return new WaitForSeconds(0.5f);
        unitSpriteRenderer.GetComponent<Animator>().enabled = true;
    }

    private IEnumerator GameOverFromGoingTooSlow()
    {
        // For a living unit it switches off this object's Animator, moves the sprite to local y 0,
        // asks for the shield animation, and schedules the sprite's Animator to start; after one
        // end-of-frame wait it sets the game-over state.
        Debug.Log("Game Over!");
        if (!dead)
        {
            StartCoroutine(DelayPlaySurviveAnimation());
            GetComponent<Animator>().enabled = false;
            unitSpriteRenderer.transform.localPosition = new Vector3(unitSpriteRenderer.transform.localPosition.x, 0, unitSpriteRenderer.transform.localPosition.z);
            GetComponent<Animator>().Play("unitShieldAnimation", -1, 0f);
            yield return new WaitForEndOfFrame();
        }
        cc.GUIScriptRef.allowedToUseGoodies = false;
        isAutomaticGunAllowedToLoop = false;
        rb.angularDrag = 5;
        // Setting cc.gameOver here is what lets CheckGameOver call GAMEOVERFUNCTION; a dead unit
        // reaches this line in the same frame it started.
        cc.gameOver = true;
        lr.enabled = false;
        clickCircle.SetActive(false);
        transform.position = new Vector3(transform.position.x, _groundPosFix, transform.position.z);
        fire.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.5f);
    }

    private void CheckGameOver()
    {
        // While the game is over, a living unit eases back upright and the camera's
        // moveCameraToTheLeft eases toward 0; the first such step calls GAMEOVERFUNCTION.
        if (cc.gameOver)
        {
            if (!dead)
            {
                transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.identity, Time.deltaTime * (0.5f * cc.delta_time_multiplier));
            }
            Camera.main.transform.parent.parent.transform.GetComponent<CameraFollow>().moveCameraToTheLeft = Mathf.Lerp(Camera.main.transform.parent.parent.transform.GetComponent<CameraFollow>().moveCameraToTheLeft, 0, Time.deltaTime);
            if (!gameOverFunctionsActivated)
            {
                GAMEOVERFUNCTION(true);
                gameOverFunctionsActivated = true;
            }
        }
        else
        {
            // During play, _canMove is restored on every step, undoing the block set by
            // GAMEOVERFUNCTION once cc.gameOver is false again.
            if (!_canMove)
            {
                _canMove = true;
            }
            // A unit that has dropped below y -5 is put back at y 0.
            if (transform.position.y < -5)
            {
                Debug.Log("bug happened, flew through ground, so teleport up");
                transform.position = new Vector2(transform.position.x, 0);
            }
        }
    }

    private IEnumerator ShootFireworksAtGameOver()
    {
        // Each firework appears at a random spot around the main camera after 0.2 to 0.8 seconds
        // and is destroyed after two seconds; the chain continues while the game over window is
        // inactive.
        yield return new WaitForSeconds(Random.Range(0.2f, 0.8f));
        GameObject fw = Instantiate(cc.GameLevelControllerScriptRef.firework_prefab, new Vector2(cc.cameramain.transform.position.x + Random.Range(-8f, 8f), cc.cameramain.transform.position.y + Random.Range(-2f, 8f)), Quaternion.identity);

        AudioController.control.Play_Firework_Sound();
        Destroy(fw, 2f);
        if (!GameOverWindowScriptRef.gameObject.activeSelf)
        {
            StartCoroutine(ShootFireworksAtGameOver());
        }
    }

    public void turnOffLineAndCircle()
    {
        // Hides the aiming line and touch marker without changing controlling.
        lr.enabled = false;
        clickCircle.SetActive(false);
    }

    public void UseRocket(int whichJetPack)
    {
        // Ignored while the unit is inactive or dead; the routine is started on the level
        // controller, so it keeps running independently of this object.
        if (gameObject.activeSelf && !dead)
        {
            cc.GameLevelControllerScriptRef.StartCoroutine(cc.GameLevelControllerScriptRef.useRocketRoutine(whichJetPack));
        }
    }

    public void UseGoodieLightness()
    {
        // Also ignored while inactive or dead, but started on this object, so deactivating the
        // unit stops it.
        if (gameObject.activeSelf && !dead)
        {
            StartCoroutine(cc.GameLevelControllerScriptRef.UseGoodieLightnessRoutine());
        }
    }

    public void UseGoodieSetOnFire()
    {
        // Lights the unit and kicks it forward: 120 plus four times |vx| horizontally, and four
        // times vy with its sign kept, so (30, -10) gives (240, -40).
        fire.gameObject.SetActive(true);
        cc.GameLevelControllerScriptRef.TurnFireWeakerFunc();
        rememberXVelocity = Mathf.Abs(rb.velocity.x);
        rememberYVelocity = rb.velocity.y;
        rb.velocity = new Vector2(0, 0);
        rb.AddForce(new Vector2((rememberXVelocity * 4f) + 120, (rememberYVelocity * 4)), ForceMode2D.Impulse);
        cc.number_of_times_got_on_fire++;
        Social_Controller.control.Check_Number_of_Fires_Achiv();
    }

    public void GoodieSpawnSmallBombs(int whichOneClicked)
    {
        // Ignored while the unit is inactive or dead.
        if (gameObject.activeSelf && !dead)
        {
            StartCoroutine(GoodieSpawnSmallBombsRoutine(whichOneClicked));
        }
    }

    private IEnumerator GoodieSpawnSmallBombsRoutine(int whichOneClicked)
    {
        // Tints the clicked goodie slot (1 to 3) green and raises superSpawnerBool for three
        // seconds of scaled time, then dims the icon to translucent white; other slot numbers only
        // toggle the flag.
        if (whichOneClicked == 1)
        {
            cc.GUIScriptRef.goodieIcon1.color = new Color(0, 1f, 0, 0.3f);
        }
        if (whichOneClicked == 2)
        {
            cc.GUIScriptRef.goodieIcon2.color = new Color(0, 1f, 0, 0.3f);
        }
        if (whichOneClicked == 3)
        {
            cc.GUIScriptRef.goodieIcon3.color = new Color(0, 1f, 0, 0.3f);
        }

        cc.GameLevelControllerScriptRef.superSpawnerBool = true;
        yield return new WaitForSeconds(3f);
        cc.GameLevelControllerScriptRef.superSpawnerBool = false;
        if (whichOneClicked == 1)
        {
            cc.GUIScriptRef.goodieIcon1.color = new Color(1f, 1f, 1f, 0.3f);
        }
        if (whichOneClicked == 2)
        {
            cc.GUIScriptRef.goodieIcon2.color = new Color(1f, 1f, 1f, 0.3f);
        }
        if (whichOneClicked == 3)
        {
            cc.GUIScriptRef.goodieIcon3.color = new Color(1f, 1f, 1f, 0.3f);
        }
    }

    private IEnumerator delayStartFire(float howLong)
    {
        // Lights the unit after howLong seconds; with the 0.0006 used by enemy_19, that is the
        // first frame the wait allows.
        yield return new WaitForSeconds(howLong);
        fire.gameObject.SetActive(true);
        cc.GameLevelControllerScriptRef.TurnFireWeakerFunc();
        cc.number_of_times_got_on_fire++;
        Social_Controller.control.Check_Number_of_Fires_Achiv();
    }

    public void Use_Nuke_Goodie()
    {
        // Nuke: logs id 51, starts a screen flash at speed 0.0005, throws the unit with cc's nuke
        // powers plus four times its speed, sets the nuke clip on guns_soundsource (replacing its
        // clip), and calls the level controller's Use_Nuke.
        GameInfoController.control.list_of_hit_items.Add(51);
        cc.GUIScriptRef.screenflashAnim.gameObject.SetActive(true);
        cc.GUIScriptRef.screenflashAnim.Play("screenflashAnimation", -1, 0f);
        cc.GUIScriptRef.screenflashAnim.speed = 0.0005f;
        rememberXVelocity = Mathf.Abs(rb.velocity.x);
        rememberYVelocity = Mathf.Abs(rb.velocity.y);
        rb.velocity = new Vector2(0, 0);
        rb.AddForce(new Vector2(GameInfoController.control.nuke_fw_power + (rememberXVelocity * 4f), cc.nuke_up_power + ((rememberYVelocity) * 4)), ForceMode2D.Impulse);
        AudioController.control.Play_Big_Explosion_Sound();
        guns_soundsource.clip = AudioController.control.nuke_sound;
        guns_soundsource.Play();
        GameInfoController.control.GUIScriptRef.nuke_anim.transform.parent.gameObject.SetActive(true);
        GameInfoController.control.GUIScriptRef.nuke_anim.Play("nuke_animation", -1, 0f);
        GameInfoController.control.GUIScriptRef.nuke_anim.speed = 1f;
        cc.GameLevelControllerScriptRef.Use_Nuke();
        // Started by name so StopCoroutine with the same name can cancel an overlay that is still
        // running; a second nuke restarts the timing.
        StopCoroutine("Nuke_Change_Overlay");
        StartCoroutine("Nuke_Change_Overlay");
    }

    private IEnumerator Nuke_Change_Overlay()
    {
        // Sets the overlay colour on oc.overlay for 200 waits of 0.01 seconds, which is at least
        // 200 frames (about 3.3 seconds at 60 frames per second), then restores a change speed of
        // 6 after 3 more seconds.
        cc.GameLevelControllerScriptRef.oc.speed_of_overlay_change = 0.1f;
        for (int i = 0; i < 200; i++)
        {
            cc.GameLevelControllerScriptRef.oc.overlay.color = new Color(1f, 0.2f, 0.2f, 0.27f);
            yield return new WaitForSeconds(0.01f);
        }
        yield return new WaitForSeconds(3f);
        cc.GameLevelControllerScriptRef.oc.speed_of_overlay_change = 6f;
    }

    public void Add_Plus_Cash_Icon(int which_icon_to_show, Vector2 pos)
    {
        // No icon is shown in arcade mode. Only 50, 100, 200, 500 and 1000 set how_much; any other
        // value still spawns the icon with the prefab's own amount.
        if (!cc.arcade_mode)
        {
            GameObject plus_cash_gui_obj = Instantiate(plus_cash_gui, pos, Quaternion.identity) as GameObject;
            if (which_icon_to_show == 50)
            {
                plus_cash_gui_obj.GetComponent<plus_cash>().how_much = 50;
            }
            else if (which_icon_to_show == 100)
            {
                plus_cash_gui_obj.GetComponent<plus_cash>().how_much = 100;
            }
            else if (which_icon_to_show == 200)
            {
                plus_cash_gui_obj.GetComponent<plus_cash>().how_much = 200;
            }
            else if (which_icon_to_show == 500)
            {
                plus_cash_gui_obj.GetComponent<plus_cash>().how_much = 500;
            }
            else if (which_icon_to_show == 1000)
            {
                plus_cash_gui_obj.GetComponent<plus_cash>().how_much = 1000;
            }
        }
    }

    public IEnumerator DelayIsCurrentlyOnIce()
    {
        // Sets the ice flag after 0.3 seconds on whichever unit cc.unitScriptRef points to by
        // then.
        yield return new WaitForSeconds(0.3f);
        GameInfoController.control.unitScriptRef.isCurrentlyOnIce = true;
    }

    private void CheckIfNeedToExplodeChestbomb()
    {
        // Called from the protected spike-type branches when neither fire nor shield_active
        // applied, and from the squasher crush.
        if (!GameInfoController.control.arcade_mode && GameInfoController.control.goodie2BTNSelected == 15)
        { // need to explode now because unit has the chest bomb equipt (set) and because arcade mode is off (the bomb has not been set yet)
            GameInfoController.control.GameLevelControllerScriptRef.Use_Chest_Bomb(true);
        }
    }

    // Carried by an enemy (the griffin, the UFO) that holds the unit as its child: for `time` seconds, then let go with the
    // carrier's speed; once the game is over it is let go where it is.
    public IEnumerator CarriedBy(Rigidbody2D carrier, float time)
    {
        // The unit is frozen and uncontrolled while held; the carrier moves it as its parent.
        somethingIsCarryingUnit = true;
        allowedToControl = false;
        rb.isKinematic = true;
        rb.velocity = Vector2.zero;
        // Counts scaled frame time and stops early at game over; with a time of 0 or less no frame
        // passes, and the release runs inside the StartCoroutine call itself.
        for (float t = 0f; t < time && !GameInfoController.control.gameOver; t += Time.deltaTime)
            yield return null;
        transform.SetParent(null);
        // After a game over the unit stays kinematic, with control off and somethingIsCarryingUnit
        // still true.
        if (GameInfoController.control.gameOver)
            yield break;
        rb.isKinematic = false;
        rb.velocity = carrier.velocity;
        somethingIsCarryingUnit = false;
        allowedToControl = true;
    }
}
