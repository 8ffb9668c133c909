// The gameplay parts as the program joins them: the phone build's game scene (host/GameScene.cs: the unit,
// GameLevelController and its pickup pool) with the enemy and cannon prefabs of host/Prefabs.cs, run frame by frame.
using System;
using UnityEngine;
using Xunit;

public class GameplayTests
{
    static GameInfoController cc => GameInfoController.control;
    /// <summary>
    /// A property, not a stored field, so after Builders.Start it gives the unit of the new scene.
    /// </summary>
    static UnitScript unit => cc.unitScriptRef;

    // The phone build's game. `save` sets what the save holds when the level starts: the first launch clears the
    // data, then `save` runs, GameInfoController.Save writes it and the game starts again from it.
    static void Start(Action save = null)
    {
        NewGame.Start(false);
        if (save != null) {
            // The first launch runs before save(), so its clearing of the data happens before what
            // save() sets, not after it.
            EngineHost.RunFrames(10);
            save();
            cc.Save();
            Builders.Start(false);
        }
        EngineHost.RunFrames(200);
    }

    // The unit flies from `pos` with `velocity`, the camera following it as after a launch.
    static void Fly(Vector2 pos, Vector2 velocity)
    {
        // Switched on first, because the unit may be inactive before a launch.
        cc.unit.SetActive(true);
        cc.unit.transform.position = pos;
        unit.rb.velocity = velocity;
        cc.cameraFollowRef.objectToFollow = cc.unit;
    }

    // An enemy prefab spawned at `pos`, named as GameLevelController names its spawns.
    static T Spawn<T>(int n, Vector2 pos) where T : Component
    {
        // For n = 39 the path is enemies/enemy_39/enemy_39.
        var enemy = UnityEngine.Object.Instantiate(Resources.Load<GameObject>($"enemies/enemy_{n}/enemy_{n}"), pos, Quaternion.identity);
        // Instantiate adds "(Clone)" to the name, so without this line code that goes by the name
        // would not recognise the spawn.
        enemy.name = "enemy_" + n;
        return enemy.GetComponent<T>();
    }

    // A bag of GameLevelController's pool, reactivated as Spawn_Pickup does with the kind that starts at `offset`.
    static Enemy_7Script Bag(int offset)
    {
        // Always the pool's first bag, so calling Bag again gives back the same object.
        var bag = cc.GameLevelControllerScriptRef.enemy_7[0].GetComponent<Enemy_7Script>();
        bag.transform.position = new Vector2(5000, 20);
        // The spawn range is narrowed to the one kind that starts at offset, and cc keeps this
        // range for the rest of the test.
        cc.items_spawn_min = offset;
        cc.items_spawn_max = offset + 1;
        bag.ReactivateItem();
        return bag;
    }
    // The unit passes the bag by at a corner: only its box trigger meets the unit's (not also its extra_col inside).
    static void PassBy(Enemy_7Script bag) => Fly((Vector2)bag.transform.position + new Vector2(1.25f, 1.25f), new Vector2(5, 0));

    [Fact]
    public void SetUnitTakesTheSceneUnitAndResolvesTheRandomSlotToABoughtCharacter()
    {
        // With character 0 unbought, 7 is the only bought character, so the random pick is not
        // left to chance.
        Start(() => { cc.unitSelected = 19; cc.select_random_unit_enabled = true; cc.boughtCharacter[0] = false; cc.boughtCharacter[7] = true; });
        Assert.Same(unit.gameObject, cc.unit);
        Assert.Equal(7, cc.unitSelected);   // the only bought character besides the random slot
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void ABigCashBagFromThePoolPaysItsCashWhenTheUnitMeetsIt()
    {
        Start();
        var bag = Bag(cc.cash_big_start_offset);
        // Kind 2 shows item_sprites[1]: the sprite index is not the kind number.
        Assert.Equal(2, bag.whichOneCurrently);
        Assert.True(bag.item_sprites[1].activeSelf && !bag.item_sprites[3].activeSelf);
        // Read before the pass, so a rise of exactly 100 over five frames shows the bag paid once.
        int cash = cc.cashBagsCollected;
        PassBy(bag);
        EngineHost.RunFrames(5);
        Assert.Equal(cash + 100, cc.cashBagsCollected);   // once, what UnitScript pays for a big bag
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void TheLastShellOfTheRunIsPaidThenNoShellBagComes()
    {
        Start();
        var glc = cc.GameLevelControllerScriptRef;
        // One below the run's limit, so this bag brings the last shell.
        cc.gameOverScriptRef.temp_shell_num = glc.random_limit_of_shells_per_run - 1;
        var bag = Bag(cc.shells_start_offset);
        Assert.Equal(4, bag.whichOneCurrently);
        PassBy(bag);
        EngineHost.RunFrames(80);   // caught, the collected animation, then back to the pool
        Assert.Equal(glc.random_limit_of_shells_per_run, cc.gameOverScriptRef.temp_shell_num);   // one shell on the phone
        Assert.False(bag.gameObject.activeSelf);
        Assert.Same(cc.pools.transform, bag.transform.parent);
        // Once the limit is reached, asking for shells again leaves the bag at kind 0 and switched
        // off, so no shell bag comes.
        Bag(cc.shells_start_offset);
        Assert.Equal(0, bag.whichOneCurrently);
        Assert.False(bag.gameObject.activeSelf);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void TheGiantRobotHoldsTheUnitThenThrowsItWithItsShootPower()
    {
        Start();
        // The unit starts where the robot will be spawned, so the two meet at once.
        Fly(new Vector2(5000, 20), new Vector2(30, -5));
        var robot = Spawn<Enemy_39Script>(39, new Vector2(5000, 20));
        EngineHost.RunFrames(30);
        Assert.Equal((Vector2)robot.transform.position, (Vector2)cc.unit.transform.position);
        Assert.Equal(Vector2.zero, unit.rb.velocity);
        Assert.False(unit.unitSpriteRenderer.enabled);   // inside the robot
        // Allows up to 60 frames for the robot to throw; the sprite shows again when it does.
        for (int i = 0; i < 60 && !unit.unitSpriteRenderer.enabled; i++) EngineHost.RunFrames(1);
        // Thrown up and to the right at 45°. With power 100 and mass 2 the speed is 50, which is
        // about (35.36, 35.36).
        Vector2 want = new Vector2(1, 1).normalized * cc.e_39_shoot_power / unit.rb.mass;
        Assert.True((unit.rb.velocity - want).magnitude < 0.01f, $"velocity {unit.rb.velocity}, want {want}");
        Assert.Contains(61, cc.list_of_hit_items);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void TheSpaceMonsterHoldsAndSlowsTheUnitUntilTheUnitShootsIt()
    {
        Start();
        Fly(new Vector2(5000, 3000), new Vector2(30, -5));
        var monster = Spawn<Enemy_38Script>(38, new Vector2(5000, 3000));
        EngineHost.RunFrames(1);
        Assert.True(unit.isCurrentlyGrabbedBySpaceMonster);
        Assert.Same(monster, unit.e38script);
        // Waits until the first drain changes x, for at most 2 s of game time, so a monster that
        // never drains fails the test instead of looping forever.
        float caught = unit.rb.velocity.x, since = Time.time;
        while (unit.rb.velocity.x == caught && Time.time < since + 2) EngineHost.RunFrames(1);
        Assert.InRange(Time.time - since, 0.95f, 1.05f);   // drained once a second, down to e_38_how_much_speed_remain %
        // A unit caught at 30 with 50 % set to remain is left at 15; checked to 3 decimal places.
        Assert.Equal(caught * cc.e_38_how_much_speed_remain / 100f, unit.rb.velocity.x, 3);
        Assert.Equal((Vector2)cc.unit.transform.position, (Vector2)monster.transform.position);

        Commands.Run("call UnitScript.clickedUnitButtonToShoot true");
        EngineHost.RunFrames(1);
        Assert.False(unit.isCurrentlyGrabbedBySpaceMonster);
        // Unity's == treats a destroyed object as null, whereas Assert.Null would see the C#
        // reference and fail.
        Assert.True(monster == null);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void TheGiantSlingshotLaunchesTheUnitWithItsPower()
    {
        // cannonSelected 4 is the object named cannon5, because the object names count from 1.
        Start(() => cc.cannonSelected = 4);   // Set_Cannon: the giant slingshot
        var sling = GameObject.Find("cannon5").GetComponent<cannon_5Script>();
        // A pull down and to the left with equal x and y launches up and to the right at atan2(1,
        // 1) = 45°, hence the 44 to 46 range below.
        Vector3 pulled = sling.turret.transform.position + new Vector3(-4, -4);   // a full pull (beyond maxPull), down-left
        // The click is given in screen pixels, so the world point is converted first.
        EngineHost.Click(Camera.main.WorldToScreenPoint(pulled));
        EngineHost.RunFrames(2);   // the touch begins, then ends: let go
        Assert.True(cc.unit.activeSelf);
        Assert.Equal((Vector2)sling.turretEnd.transform.position, (Vector2)cc.unit.transform.position);
        // With giant_slingshot_power 20 and mass 2, the speed is 5 × 20 / 2 = 50.
        Assert.Equal(5 * cc.giant_slingshot_power / unit.rb.mass, unit.rb.velocity.magnitude, 2);   // strength 5 of 5
        Assert.InRange(Mathf.Atan2(unit.rb.velocity.y, unit.rb.velocity.x) * Mathf.Rad2Deg, 44f, 46f);   // the pull's direction
        Assert.True(unit.fire.gameObject.activeSelf);   // a full pull is a perfect shot: the unit is set on fire
        Assert.Same(cc.unit, cc.cameraFollowRef.objectToFollow);
        Assert.Empty(EngineHost.Exceptions);
    }
}
