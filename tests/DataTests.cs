// Tests of the tuning and text file: GameInfoController.FindJsonFile reads StreamingAssets/info_load_file.json,
// JsonSecurity authorises only the file as shipped and LoadJsonValues fills the fields and the language tables.
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using Xunit;
using Word = GameInfoController.Word;

/// <summary>
/// Each test gets a fresh instance, so the constructor gives each one a reset engine and its own
/// controller.
/// </summary>
public class DataTests
{
    /// <summary>
    /// The shipped data file, which the refusal test rewrites and then restores.
    /// </summary>
    static readonly string file = Path.Combine(Application.streamingAssetsPath, "info_load_file.json");
    readonly GameInfoController cc;

    public DataTests()
    {
        EngineHost.Reset();
        var go = new GameObject("GameInfoController");
        go.SetActive(false); // built, not started: its Awake (save file, services) is not under test
        cc = go.AddComponent<GameInfoController>();
        // Sets the shared static so code reading GameInfoController.control, such as
        // TranslateWord, finds this controller.
        GameInfoController.control = cc;
    }

    /// <summary>
    /// Drives FindJsonFile's iterator to its end by hand, so the fields are filled by the time
    /// ReadFile returns.
    /// </summary>
    void ReadFile()
    {
        var routine = cc.FindJsonFile(); // a plain path: read at once, no yield
        while (routine.MoveNext()) { }
    }

    [Fact]
    public void ShippedFileIsAuthorisedAndFillsTuningAndTexts()
    {
        ReadFile();
        Assert.True(cc.AuthorisedJson);
        Assert.Equal(120, cc.spawnMax);
        Assert.Equal(64f, cc.cannon_6_shoot_power);
        Assert.True(cc.e_15IsSlowMo);
        Assert.Equal("excited", cc.cannon_8_shopper_face);

        // The expected French word is read from the file itself rather than written as a literal.
        var languages = JsonDocument.Parse(File.ReadAllText(file)).RootElement.GetProperty("Languages");
        // There must be one table per Language value and one entry per Word value in each table.
        Assert.Equal(Enum.GetValues<GameInfoController.Language>().Length, GameInfoController.structureOfLanguages.Count);
        Assert.All(GameInfoController.structureOfLanguages.Values, t => Assert.Equal(Enum.GetValues<Word>().Length, t.Count));
        GameInfoController.language = GameInfoController.Language.French;
        Assert.Equal(languages.GetProperty("French").GetProperty("Buy").GetString(), GameInfoController.TranslateWord(Word.Buy));
    }

    [Fact]
    public void SpawnWindowsDoNotOverlapAndPricesRiseAlongEachChain()
    {
        ReadFile();
        // Reads a public field of the controller by name through reflection and converts it to
        // int.
        int F(string name) => Convert.ToInt32(typeof(GameInfoController).GetField(name).GetValue(cc));
        void Partition(int min, int max, params int[] enemies)
        {
            // A window runs from start_offset to start_offset plus possibility, except enemy 1,
            // whose end is e_1_possibility itself; for example, offset 10 and possibility 5 give
            // 10 to 15.
            var windows = enemies.Select(n => (from: F($"e_{n}_start_offset"), to: n == 1 ? F("e_1_possibility") : F($"e_{n}_start_offset") + F($"e_{n}_possibility")))
                .OrderBy(w => w.from).ToList();
            Assert.All(windows, w => Assert.True(w.from >= min && w.to > w.from && w.to <= max));
            // After sorting by start, each window must end at or before the next one begins:
            // (0,10) then (10,15) passes, (0,11) then (10,15) fails.
            Assert.All(windows.Zip(windows.Skip(1)), p => Assert.True(p.First.to <= p.Second.from));
        }
        Partition(cc.spawnMin, cc.spawnMax, 1, 2, 4, 10, 11, 13, 14, 15, 18, 19, 20, 21, 23, 24, 25, 28, 37, 39);
        Partition(cc.spawnMinAir, cc.spawnMaxAir, 12, 6, 9, 8, 16, 17, 22, 26, 27, 29, 30, 35, 32, 33, 34, 36, 38, 40, 41);

        // The prices, taken in the order given, must already be in ascending order; equal
        // neighbours pass.
        void Rising(params string[] prices) => Assert.Equal(prices.Select(F).OrderBy(p => p), prices.Select(F));
        Rising("cannon_6_price", "slingshot_price", "cannon_4_price", "bow_price", "cannon_1_price", "cannon_7_price", "cannon_2_price",
            "cannon_9_price", "cannon_10_price", "cannon_8_price", "cannon_11_price", "cannon_12_price");
        // These names have no underscore before "price": gun_0price, gun_1price, gun_2price,
        // gun_5price and so on, in this order.
        Rising(new[] { 0, 1, 2, 5, 4, 3, 7, 10, 8, 11, 6, 9, 12, 13, 14, 15, 16 }.Select(n => $"gun_{n}price").ToArray());
        Rising("jetpack_1_price", "jetpack_2_price", "jetpack_3_price", "jetpack_4_price", "jetpack_5_price", "jetpack_6_price");
        Rising("chestbomb_1_price", "chestbomb_2_price", "chestbomb_3_price", "chestbomb_4_price");
        Rising("booster_5price", "booster_1price", "booster_3price", "booster_2price", "booster_4price");
    }

    [Fact]
    public void ChangedFileIsRefusedAndTheUnitStaysDisabled()
    {
        string shipped = File.ReadAllText(file);
        // The finally block restores the shipped file even if the read throws, so later tests see
        // it unchanged.
        try
        {
            // Changing a single value is enough to fail authorisation.
            File.WriteAllText(file, shipped.Replace("\"spawnMax\": 120", "\"spawnMax\": 121"));
            ReadFile();
        }
        finally { File.WriteAllText(file, shipped); }
        Assert.False(cc.AuthorisedJson);
        Assert.Equal(0, cc.spawnMax); // a changed file sets no field (a key could name AuthorisedJson or playerGold)

        // A bare unit with its body and script, started after the refused read.
        var unit = new GameObject("unit");
        var rb = unit.AddComponent<Rigidbody2D>();
        var script = unit.AddComponent<UnitScript>();
        EngineHost.RunFrames(60); // Start, then 0.5 s until the unit is switched off
        Assert.True(rb.isKinematic);
        Assert.False(script.enabled);
        Assert.False(unit.activeSelf);
        Assert.Empty(EngineHost.Exceptions);
    }
}
