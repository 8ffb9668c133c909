// Tests of the gameplay parts written from their callers: Set_Unit, the pickup (Enemy_7Script), hit enemies
// that move the unit (Enemy_39Script, Enemy_38Script) and the giant slingshot (cannon_5Script).
// Each builds only the objects its job touches, wired as the game scene and the prefabs wire them.
using System.Collections.Generic;
using System.Reflection;
using ControlsManager;
using UnityEngine;
using Xunit;

public class GameplayTests
{
    readonly GameInfoController cc;
    readonly UnitScript unit;
    readonly GameLevelController glc;

    static T Inactive<T>(string name) where T : Component
    {
        var go = new GameObject(name);
        go.SetActive(false); // built, not started: these parts are not under test
        return go.AddComponent<T>();
    }

    static void Call(object target, string method, params object[] args) =>
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);

    // An enemy as its prefab has it: the script on the root, the trigger collider two levels down
    // (UnitScript recognises an enemy by col.transform.parent.parent.name).
    static Collider2D Enemy<T>(string name, Vector2 pos, out T script) where T : MonoBehaviour
    {
        var root = new GameObject(name);
        root.transform.position = pos;
        var holder = new GameObject("holder");
        holder.transform.SetParent(root.transform, false);
        var col = new GameObject("col").AddComponent<CircleCollider2D>();
        col.transform.SetParent(holder.transform, false);
        root.AddComponent<Animator>();
        script = root.AddComponent<T>();
        return col;
    }

    public GameplayTests()
    {
        EngineHost.Reset();
        cc = Inactive<GameInfoController>("GameInfoController");
        GameInfoController.control = cc;
        cc.all_sounds_muted = true;
        cc.music_activated = false;
        AudioController.control = null;
        new GameObject("AudioController").AddComponent<AudioController>();
        Social_Controller.control = null;
        new GameObject("Social_Controller").AddComponent<Social_Controller>();
        var cam = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        cam.transform.position = new Vector3(0, 0, -10);
        cc.cameramain = cam;
        cc.pools = new GameObject("pools");
        glc = Inactive<GameLevelController>("GameLevelController");
        cc.GameLevelControllerScriptRef = glc;
        cc.gameOverScriptRef = Inactive<GameOverWindowScript>("gameOverWindow");

        var u = new GameObject("unit");
        var rb = u.AddComponent<Rigidbody2D>();
        rb.gravityScale = 0;
        rb.mass = 4; // the unit's bounces (velocity 0, then impulse |v|*4) keep its speed at mass 4
        u.AddComponent<CircleCollider2D>();
        unit = u.AddComponent<UnitScript>(); // Awake registers it as cc.unitScriptRef
        unit.enabled = false;                 // its run set-up (Start/Initialization) is not under test
        unit.rb = rb;
        unit.unit_soundsource = u.AddComponent<AudioSource>();
        typeof(UnitScript).GetField("_anim", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(unit, u.AddComponent<Animator>());
        unit.unitSpriteRenderer = unit.fire = unit.iceImg = unit.rocketJetpackStriteRenderer = new GameObject("sprite").AddComponent<SpriteRenderer>();
        cc.GUIScriptRef = Inactive<GUIScript>("GUI");
        cc.unit = u;
    }

    [Fact]
    public void SetUnitTakesTheSceneUnitAndResolvesTheRandomSlot()
    {
        cc.unit = null;
        typeof(GameLevelController).GetField("cc", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(glc, cc);
        cc.boughtCharacter = new List<bool>(new bool[51]);
        cc.boughtCharacter[7] = cc.boughtCharacter[19] = true;
        cc.select_random_unit_enabled = true;
        cc.unitSelected = 19;
        Call(glc, "Set_Unit");
        Assert.Same(unit.gameObject, cc.unit);
        Assert.Empty(EngineHost.Exceptions);
        Assert.Equal(7, cc.unitSelected); // the only bought character besides the random slot
    }

    [Fact]
    public void PickupPaysCashAndGoesBackToThePool()
    {
        Collider2D col = Enemy<Enemy_7Script>("enemy_7", Vector2.zero, out var pickup);
        pickup.col = col;
        pickup.extra_col = col.transform.parent.gameObject.AddComponent<CircleCollider2D>();
        pickup.item_sprites = new[] { new GameObject("bullets"), new GameObject("bigcash"), new GameObject("smallcash"), new GameObject("shell") };
        pickup.transform.SetParent(cc.pools.transform);
        cc.items_spawn_min = 0; cc.items_spawn_max = 100;
        cc.cash_big_start_offset = 0; cc.cash_big_possibility = 100;
        pickup.ReactivateItem();
        Assert.Equal(2, pickup.whichOneCurrently);
        Assert.True(pickup.item_sprites[1].activeSelf && !pickup.item_sprites[3].activeSelf);

        Call(unit, "OnTriggerEnter2D", col);
        Assert.Equal(100, cc.cashBagsCollected);
        EngineHost.RunFrames(70); // the collected animation, then back to the pool for Spawn_Pickup
        Assert.False(pickup.gameObject.activeSelf);
        Assert.Same(cc.pools.transform, pickup.transform.parent);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void NoShellPickupBeyondTheRunsLimit()
    {
        Collider2D col = Enemy<Enemy_7Script>("enemy_7", Vector2.zero, out var pickup);
        pickup.col = pickup.extra_col = col;
        pickup.item_sprites = new[] { new GameObject("1"), new GameObject("2"), new GameObject("3"), new GameObject("4") };
        cc.items_spawn_min = 0; cc.items_spawn_max = 10;
        cc.shells_start_offset = 0; cc.shells_possibility = 10;
        glc.random_limit_of_shells_per_run = 9;
        cc.gameOverScriptRef.temp_shell_num = 8;
        pickup.ReactivateItem();
        Assert.Equal(4, pickup.whichOneCurrently);
        pickup.gameObject.SetActive(false);
        cc.gameOverScriptRef.temp_shell_num = 9;
        pickup.ReactivateItem();
        Assert.Equal(0, pickup.whichOneCurrently);
        Assert.False(pickup.gameObject.activeSelf);
    }

    [Fact]
    public void GiantRobotHoldsTheUnitThenThrowsItWithItsShootPower()
    {
        Collider2D col = Enemy<Enemy_39Script>("enemy_39", new Vector2(10, 5), out _);
        cc.e_39_shoot_power = 800;
        unit.rb.velocity = new Vector2(30, -5);
        Call(unit, "OnTriggerEnter2D", col);
        EngineHost.RunFrames(30);
        Assert.Equal(new Vector2(10, 5), (Vector2)unit.transform.position);
        Assert.Equal(Vector2.zero, unit.rb.velocity);
        Assert.False(unit.unitSpriteRenderer.enabled); // inside the robot
        EngineHost.RunFrames(40);
        Assert.True(unit.unitSpriteRenderer.enabled);
        Vector2 want = new Vector2(1, 1).normalized * 800 / 4;
        Assert.True((unit.rb.velocity - want).magnitude < 0.01f, $"velocity {unit.rb.velocity}");
        Assert.Contains(61, cc.list_of_hit_items);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void SpaceMonsterHoldsAndSlowsTheUnitUntilShot()
    {
        Collider2D col = Enemy<Enemy_38Script>("enemy_38", new Vector2(3, 0), out var monster);
        cc.e_38_how_much_speed_remain = 50;
        unit.rb.velocity = new Vector2(100, 0);
        Call(unit, "OnTriggerEnter2D", col);
        Assert.True(unit.isCurrentlyGrabbedBySpaceMonster);
        Assert.Same(monster, unit.e38script);
        Vector2 caught = unit.rb.velocity;
        EngineHost.RunFrames(65);
        Assert.True((unit.rb.velocity - caught * 0.5f).magnitude < 0.01f, $"velocity {unit.rb.velocity}");
        Assert.Equal((Vector2)unit.transform.position, (Vector2)monster.transform.position);

        monster.HasShotUnitSoKillTheMonster();
        EngineHost.RunFrames(1);
        Assert.False(unit.isCurrentlyGrabbedBySpaceMonster);
        Assert.True(monster == null);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void GiantSlingshotLaunchesTheUnitWithItsPower()
    {
        new GameObject("ControlsManagerPC").AddComponent<ControlsManagerPC>();
        cc.fade = Inactive<FadeScript>("fade");
        cc.cameraFollowRef = Inactive<CameraFollow>("CAMERA_MAIN (holder)");
        var settings = new GameObject("settings", typeof(RectTransform));
        settings.GetComponent<RectTransform>().anchorMin = new Vector2(0.9f, 0.9f);
        cc.settings_button_ref = settings;
        cc.first_shoot_explained = true;
        cc.always_show_various_windows_for_translation_testing = false;
        cc.giant_slingshot_power = 400;
        unit.gameObject.SetActive(false); // hidden until the launch

        var sling = new GameObject("cannon5");
        var turret = new GameObject("turret");
        turret.transform.SetParent(sling.transform, false);
        var pouch = new GameObject("turretEnd");
        pouch.transform.SetParent(turret.transform, false);
        pouch.transform.localPosition = new Vector3(1, 0, 0);
        sling.AddComponent<Animator>();
        var script = sling.AddComponent<cannon_5Script>();
        script.turret = turret; script.turretEnd = pouch;
        script.bubbleHolder = new GameObject("bubble");
        script.anim = sling.GetComponent<Animator>();

        EngineHost.Click(cc.cameramain.WorldToScreenPoint(new Vector3(-1.5f, -1.5f, 0))); // pulled back 2.12 of 4
        EngineHost.RunFrames(2);
        Assert.True(unit.gameObject.activeSelf);
        Vector2 want = new Vector2(1, 1).normalized * (Mathf.Sqrt(4.5f) / 4f * 5) * 400 / 4; // strength 0..5
        Assert.True((unit.rb.velocity - want).magnitude < 0.05f, $"velocity {unit.rb.velocity}, want {want}");
        Assert.Same(unit.gameObject, cc.cameraFollowRef.objectToFollow);
        Assert.Empty(EngineHost.Exceptions);
    }
}
