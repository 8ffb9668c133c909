// The prefabs of host/Prefabs.cs as the game uses them: the two shop menus opened from the game-over window.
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

    [Fact]
    public void TheShopSellsTheNextCannonAndTheCharacterShopRolls()
    {
        StartPhone();
        // Open_Shop uses the camera that Freeze_Image remembers, so this call has to come first.
        cc.gameOverScriptRef.Freeze_Image();                                     // as the game-over window opens (it remembers the camera)
        cc.playerGold = 100000000;
        cc.playerShells = 1000;
        // Exceptions are counted from here on, so anything thrown while starting does not fail
        // this test.
        int before = EngineHost.Exceptions.Count;
        cc.gameOverScriptRef.Open_Shop();
        EngineHost.RunFrames(30);
        var shop = (Shop)Commands.Live(typeof(Shop));
        shop.ClickedOneOfTheCategories(1);                                       // cannons
        EngineHost.RunFrames(30);
        var cannons = shop.cannonsscrollerScriptRef;
        int next = cannons.next_allowed_id_to_buy;
        // Each cannon is 132 units further along the holder. next_allowed_id_to_buy decides which
        // one the buy button can take.
        cannons.holderMover.localPosition = new Vector3(-132 * next, 0);         // scroll the next cannon to the centre
        EngineHost.RunFrames(30);
        shop.ClickedBuyButton();
        Assert.True(cc.boughtCannon[next]);
        Assert.Equal(next, cc.cannonSelected);
        shop.ClickedOneOfTheCategories(3);                                       // goodies: the title names the centred one's kind
        EngineHost.RunFrames(30);
        var title = shop.goodiesScrollerScriptRef.boosters_translation_txt;
        Assert.Equal(GameInfoController.TranslateWord(GameInfoController.Word.jetpacks), title.text);
        // Casting to Color32 compares whole channel bytes and avoids float rounding.
        Assert.Equal(new Color32(255, 146, 133, 255), (Color32)title.GetComponent<Gradient>().topColor);   // in the jetpacks' colours
        Assert.Equal(new Color32(255, 37, 95, 255), (Color32)title.GetComponent<Gradient>().bottomColor);
        shop.Close_Shop();
        EngineHost.RunFrames(30);

        cc.gameOverScriptRef.Open_CharShop();
        var charShop = (characterShop)Commands.Live(typeof(characterShop));
        EngineHost.RunFrames(30);
        // The character shop's first-visit tip has to be dismissed before the roll button is used.
        charShop.Clicked_Ok_Tutorial();
        cc.gameOverScriptRef.Update_Shells();
        charShop.ClickedRollButton();
        EngineHost.RunFrames(600);
        // One roll takes 100 of the 1000 shells.
        Assert.Equal(900, cc.playerShells);
        Assert.Equal(before, EngineHost.Exceptions.Count);
    }
}
