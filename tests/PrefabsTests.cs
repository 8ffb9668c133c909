// The prefabs of host/Prefabs.cs as the game uses them: enemies hit by the unit, every prefab in the running
// game scene, and the two shop menus opened from the game-over window.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PrefabsTests
{
    static GameInfoController cc => GameInfoController.control;

    static void StartPhone()
    {
        NewGame.Start(false);
        EngineHost.RunFrames(200);
    }

    [Theory]
    [InlineData("enemies/enemy_1/enemy_1", "enemy_1", 1)]                       // bounce off the goomba
    [InlineData("enemies/enemy_16/enemy_16", "enemy_16", 16)]                   // the UFO carries the unit
    [InlineData("enemies/enemy_37/iceman/enemy_37", "enemy_37", 58)]            // Enemy_37Script.OnUnitCollideTriggered
    [InlineData("cannons/cannon_1/cannon_1fab", "enemy_11", 11)]                // the rescue cannon catches the unit
    public void TheUnitKnowsAnEnemyByTheTriggerTwoLevelsBelowIt(string path, string name, int hitId)
    {
        StartPhone();
        cc.unit.SetActive(true);
        cc.unit.transform.position = new Vector3(5000, 1);
        cc.unitScriptRef.rb.velocity = new Vector2(30, 0);
        int before = EngineHost.Exceptions.Count;
        var enemy = UnityEngine.Object.Instantiate(Resources.Load<GameObject>(path), cc.unit.transform.position, Quaternion.identity);
        enemy.name = name;                                                       // as GameLevelController names a spawn
        EngineHost.RunFrames(5);
        Assert.Contains(hitId, cc.list_of_hit_items);
        Assert.Equal(before, EngineHost.Exceptions.Count);
    }

    [Fact]
    public void EveryGameplayPrefabRunsInTheGameScene()
    {
        StartPhone();
        var builders = (Dictionary<string, Func<GameObject>>)typeof(EngineHost)
            .GetField("prefabBuilders", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        var paths = builders.Keys.Where(p => p.StartsWith("enemies/") || p.StartsWith("cannons/") || p.StartsWith("fxs/")).ToList();
        Assert.Equal(12, paths.Count(p => p.StartsWith("cannons/")));
        Assert.Equal(4, paths.Count(p => p.StartsWith("fxs/")));
        Assert.Contains("enemies/enemy_37/skeleton/enemy_37", paths);
        int before = EngineHost.Exceptions.Count;
        foreach (var p in paths)
            UnityEngine.Object.Instantiate(Resources.Load<GameObject>(p), new Vector3(-300, 0), Quaternion.identity);
        EngineHost.RunFrames(120);
        Assert.Equal(before, EngineHost.Exceptions.Count);
    }

    [Fact]
    public void TheShopSellsTheNextCannonAndTheCharacterShopRolls()
    {
        StartPhone();
        Autofill.Set(cc.gameOverScriptRef, "remember_camera_ref", Camera.main); // what the game-over window remembers
        cc.playerGold = 100000000;
        cc.playerShells = 1000;
        int before = EngineHost.Exceptions.Count;
        cc.gameOverScriptRef.Open_Shop();
        EngineHost.RunFrames(30);
        var shop = (Shop)Commands.Live(typeof(Shop));
        shop.ClickedOneOfTheCategories(1);                                       // cannons
        EngineHost.RunFrames(30);
        var cannons = shop.cannonsscrollerScriptRef;
        int next = cannons.next_allowed_id_to_buy;
        cannons.holderMover.localPosition = new Vector3(-132 * next, 0);         // scroll the next cannon to the centre
        EngineHost.RunFrames(30);
        shop.ClickedBuyButton();
        Assert.True(cc.boughtCannon[next]);
        Assert.Equal(next, cc.cannonSelected);
        shop.Close_Shop();
        EngineHost.RunFrames(30);

        cc.gameOverScriptRef.Open_CharShop();
        var charShop = (characterShop)Commands.Live(typeof(characterShop));
        EngineHost.RunFrames(30);
        charShop.Clicked_Ok_Tutorial();
        cc.gameOverScriptRef.Update_Shells();
        charShop.ClickedRollButton();
        EngineHost.RunFrames(600);
        Assert.Equal(900, cc.playerShells);
        Assert.Equal(before, EngineHost.Exceptions.Count);
    }
}
