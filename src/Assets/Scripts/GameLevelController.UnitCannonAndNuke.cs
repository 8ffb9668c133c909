/*
 * Prepares a run's scene and drives timed effects on the player unit. Set_Unit takes the
 * registered unit object and can swap in a random owned character. Set_Cannon spawns one cannon
 * prefab chosen by index. LevelSpritesSetter rolls a level, lets the unit and the distance record
 * override that roll, and then fills the GroundAndSky component before enabling it. The coroutines
 * spawn a burst of birds, tint the unit dark and fade it back, and run the six-second nuke window.
 * Most coroutines are started and stopped by string name, so renaming one means changing every
 * string that refers to it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class GameLevelController : MonoBehaviour
{
    /// <summary>
    /// Points cc.unit at the unit script's GameObject. When random selection is on, it also
    /// replaces cc.unitSelected with an owned index, where ownership means a true entry in
    /// cc.boughtCharacter. For example, if indices {0, 3, 19} are owned, the pool is {0, 3} and
    /// each is picked half the time. If no index other than 19 is owned, the pool is empty and the
    /// earlier selection is kept.
    /// </summary>
    private void Set_Unit() // the unit of the game scene (UnitScript.Awake registered it); slot 19 = a random bought character
    {
        cc.unit = cc.unitScriptRef.gameObject;
        List<int> bought = new List<int>();
        for (int i = 0; i < cc.boughtCharacter.Count; i++)
            if (cc.boughtCharacter[i] && i != 19) bought.Add(i);
        if (cc.select_random_unit_enabled && bought.Count > 0)
        {
            // The integer overload of Random.Range excludes its max, so the result is always a
            // valid index from 0 to Count-1.
            cc.unitSelected = bought[Random.Range(0, bought.Count)];
            // Sounds are reloaded only on this path, after cc.unitSelected has been replaced, so
            // they follow the new selection.
            AudioController.control.LoadSoundsForUnit(false);
        }
    }

    /// <summary>
    /// Maps tmp_cannonSelected 0..11 to the prefab at cannons/cannon_{n+1}/cannon_{n+1}fab, then
    /// spawns it at a per-cannon position and names it cannon{n+1}. Any other value spawns nothing
    /// and leaves cannonObj and cc.cannonRef as they were. cannonObj holds the loaded prefab, while
    /// cc.cannonRef holds the scene instance.
    /// </summary>
    private void Set_Cannon()
    {
        if (tmp_cannonSelected == 0)
        {
            cannonObj = (GameObject)Resources.Load("cannons/cannon_1/cannon_1fab");
            GameObject tmp = (GameObject)Instantiate(cannonObj, new Vector2(0, 0), Quaternion.identity);
            tmp.name = "cannon1";
            cc.cannonRef = tmp;
            // Only indices 0 and 1 hand their CannonScript to guiRef. The other branches leave
            // guiRef.cannonRef untouched.
            guiRef.cannonRef = tmp.GetComponent<CannonScript>();

        }
        else if (tmp_cannonSelected == 1)
        {
            cannonObj = (GameObject)Resources.Load("cannons/cannon_2/cannon_2fab");
            GameObject tmp = (GameObject)Instantiate(cannonObj, new Vector2(0, 0), Quaternion.identity);
            tmp.name = "cannon2";
            cc.cannonRef = tmp;
            guiRef.cannonRef = tmp.GetComponent<CannonScript>();
        }
        else if (tmp_cannonSelected == 2)
        {
            cannonObj = (GameObject)Resources.Load("cannons/cannon_3/cannon_3fab");
            // Index 2 spawns at (1.19, 2.51) instead of the origin. Indices 4 and 7 through 11
            // also use their own offsets.
            GameObject tmp = (GameObject)Instantiate(cannonObj, new Vector2(1.19f, 2.51f), Quaternion.identity);
            tmp.name = "cannon3";
            cc.cannonRef = tmp;
        }
        else if (tmp_cannonSelected == 3)
        {
            cannonObj = (GameObject)Resources.Load("cannons/cannon_4/cannon_4fab");
            GameObject tmp = (GameObject)Instantiate(cannonObj, new Vector2(0, 0), Quaternion.identity);
            tmp.name = "cannon4";
            cc.cannonRef = tmp;

        }
        else if (tmp_cannonSelected == 4)
        {
            cannonObj = (GameObject)Resources.Load("cannons/cannon_5/cannon_5fab");
            GameObject tmp = (GameObject)Instantiate(cannonObj, new Vector2(2.52f, 0), Quaternion.identity);
            tmp.name = "cannon5";
            cc.cannonRef = tmp;
            // This is the only branch that switches on a component after spawning.
            tmp.GetComponent<cannon_5Script>().enabled = true;
        }
        else if (tmp_cannonSelected == 5)
        {
            cannonObj = (GameObject)Resources.Load("cannons/cannon_6/cannon_6fab");
            GameObject tmp = (GameObject)Instantiate(cannonObj, new Vector2(0, 0), Quaternion.identity);
            tmp.name = "cannon6";
            cc.cannonRef = tmp;
        }
        else if (tmp_cannonSelected == 6)
        {
            cannonObj = (GameObject)Resources.Load("cannons/cannon_7/cannon_7fab");
            GameObject tmp = (GameObject)Instantiate(cannonObj, new Vector2(0, 0), Quaternion.identity);
            tmp.name = "cannon7";
            cc.cannonRef = tmp;
        }
        else if (tmp_cannonSelected == 7)
        {
            cannonObj = (GameObject)Resources.Load("cannons/cannon_8/cannon_8fab");
            GameObject tmp = (GameObject)Instantiate(cannonObj, new Vector2(-1.61f, 0f), Quaternion.identity);
            tmp.name = "cannon8";
            cc.cannonRef = tmp;
        }
        else if (tmp_cannonSelected == 8)
        {
            cannonObj = (GameObject)Resources.Load("cannons/cannon_9/cannon_9fab");
            GameObject tmp = (GameObject)Instantiate(cannonObj, new Vector2(-1.78f, 0f), Quaternion.identity);
            tmp.name = "cannon9";
            cc.cannonRef = tmp;
        }
        else if (tmp_cannonSelected == 9)
        {
            cannonObj = (GameObject)Resources.Load("cannons/cannon_10/cannon_10fab");
            GameObject tmp = (GameObject)Instantiate(cannonObj, new Vector2(-1.5f, 0f), Quaternion.identity);
            tmp.name = "cannon10";
            cc.cannonRef = tmp;
        }
        else if (tmp_cannonSelected == 10)
        {
            cannonObj = (GameObject)Resources.Load("cannons/cannon_11/cannon_11fab");
            GameObject tmp = (GameObject)Instantiate(cannonObj, new Vector2(-1.5f, 1f), Quaternion.identity);
            tmp.name = "cannon11";
            cc.cannonRef = tmp;
        }
        else if (tmp_cannonSelected == 11)
        {
            cannonObj = (GameObject)Resources.Load("cannons/cannon_12/cannon_12fab");
            GameObject tmp = (GameObject)Instantiate(cannonObj, new Vector2(0.43f, 3.43f), Quaternion.identity);
            tmp.name = "cannon12";
            cc.cannonRef = tmp;
        }
    }

    /// <summary>
    /// Picks the level in three passes, each able to overwrite the previous one: a weighted random
    /// roll, a themed override that depends on the unit, and a forced forest for short distance
    /// records. It then loads that level's background data into GroundAndSky.
    /// </summary>
    private void LevelSpritesSetter()
    {
        //-----------DETERMINING LEVEL-----------
        int levelChance = Random.Range(0, 120);
        // Random.Range(0, 120) yields 0..119, so the bands hold 35, 20, 20, 15, 10 and 20 outcomes
        // out of 120. For example, a roll of 97 falls in 90..99 and selects lava, level 5.
        if (levelChance >= 0 && levelChance < 35)
        {
            cc.levelSelected = 1;
            currentLevel = LevelTypes.forest;
        }
        else if (levelChance >= 35 && levelChance < 55)
        {
            cc.levelSelected = 2;
            currentLevel = LevelTypes.desert;
        }
        else if (levelChance >= 55 && levelChance < 75)
        {
            cc.levelSelected = 3;
            currentLevel = LevelTypes.city;
        }
        else if (levelChance >= 75 && levelChance < 90)
        {
            cc.levelSelected = 4;
            currentLevel = LevelTypes.winter;
        }
        else if (levelChance >= 90 && levelChance < 100)
        {
            cc.levelSelected = 5;
            currentLevel = LevelTypes.lava;
        }
        else if (levelChance >= 100 && levelChance <= 120)
        {
            // Canyon covers 100..119. Because 120 is never returned, the <= bound behaves the same
            // as <.
            cc.levelSelected = 6;
            currentLevel = LevelTypes.canyon;
        }

        //-----------UNIT EXCITMENTS -----------

        int unitExcitmentChance = 0;
        // Range(0, 9) yields 0..8. Values 0..3 pass the check below, so the themed override is
        // tried with a chance of 4 in 9.
        unitExcitmentChance = Random.Range(0, 9);
        if (unitExcitmentChance <= 3)
        {
            // Units 45 to 50 get halloween (level 8). Units 39, 40, 41, 44, 21 and 18 get beach
            // (level 7). Any other unit keeps its rolled level even when the roll passes.
            if (cc.unitSelected == 45 || cc.unitSelected == 46 ||
                cc.unitSelected == 47 || cc.unitSelected ==
                48 || cc.unitSelected == 49 || cc.unitSelected == 50)
            {
                cc.levelSelected = 8;
                currentLevel = LevelTypes.halloween;
            }
            else if (cc.unitSelected == 39 || cc.unitSelected == 40 || cc.unitSelected == 41 || cc.unitSelected == 44 ||
                cc.unitSelected == 21 || cc.unitSelected == 18)
            {
                cc.levelSelected = 7;
                currentLevel = LevelTypes.beach;
            }
        }

        // This runs after the themed override, so a distanceRecord under 5 forces forest over both
        // the random roll and a halloween or beach choice. Moving it earlier would let the
        // override win.
        if (cc.distanceRecord < 5)
        {
            cc.levelSelected = 1;
            currentLevel = LevelTypes.forest;
        }

        //--------DEEP SPACE FIRST OR SECOND------
        int deepSpaceChance = Random.Range(0, 10);
        // Range(0, 10) yields 0..9. Values 6..9 (4 in 10) choose deep_space_1 and 0..5 choose
        // deep_space_2. The `as Material` cast gives null if the loaded asset is not a Material.
        if (deepSpaceChance > 5)
        {
            GroundAndSkyRef.GetComponent<GroundAndSky>().deep_space.GetComponent<MeshRenderer>().material = Resources.Load("sprites/bgitems/deep_space_1") as Material;
        }
        else
        {
            GroundAndSkyRef.GetComponent<GroundAndSky>().deep_space.GetComponent<MeshRenderer>().material = Resources.Load("sprites/bgitems/deep_space_2") as Material;
        }

        //-----------SETTING PARALLAX-----------
        if (cc.levelSelected == 1)
        {
            // Every level branch sets the same five things: mountain parallax speed, the lowest
            // cloud y, the cloud sprite array, the cloud colour and the bush sprite array. Here
            // the parallax speed is the cc setting scaled by 0.01, so a setting of 30 becomes 0.3.
            cc.GroundAndSkyRef.GetComponent<GroundAndSky>().mountainsParallaxSpeed = cc.mountain_parallax_lvl_1 * 0.01f;
            // The cloud floor is a per-level offset plus the ground's y. For example, ground at -2
            // with offset 15 gives 13.
            GroundAndSkyRef.clouds_lowest_possible_y_pos = 15f + GameInfoController.control.GameLevelControllerScriptRef.GroundAndSkyRef.transform.position.y;
            // The arrays are replaced with new ones sized per level: two or three cloud sprites
            // and four or five bush sprites.
            GroundAndSkyRef.cloudSprites = new Sprite[2];
            GroundAndSkyRef.cloudSprites[0] = Resources.Load<Sprite>("sprites/bgitems/l1_cloud_1");
            GroundAndSkyRef.cloudSprites[1] = Resources.Load<Sprite>("sprites/bgitems/l1_cloud_2");
            GroundAndSkyRef.cloud_lvl_color = hexColor(255, 255, 255, 50);

            GroundAndSkyRef.treesAndBushesSprites = new Sprite[5];
            GroundAndSkyRef.treesAndBushesSprites[0] = Resources.Load<Sprite>("sprites/bgitems/l1_bush_1");
            GroundAndSkyRef.treesAndBushesSprites[1] = Resources.Load<Sprite>("sprites/bgitems/l1_bush_2");
            GroundAndSkyRef.treesAndBushesSprites[2] = Resources.Load<Sprite>("sprites/bgitems/l1_bush_3");
            GroundAndSkyRef.treesAndBushesSprites[3] = Resources.Load<Sprite>("sprites/bgitems/l1_bush_4");
            GroundAndSkyRef.treesAndBushesSprites[4] = Resources.Load<Sprite>("sprites/bgitems/l1_bush_5");
        }
        else if (cc.levelSelected == 2)
        {
            cc.GroundAndSkyRef.GetComponent<GroundAndSky>().mountainsParallaxSpeed = cc.mountain_parallax_lvl_2 * 0.01f;
            GroundAndSkyRef.clouds_lowest_possible_y_pos = 11f + GameInfoController.control.GameLevelControllerScriptRef.GroundAndSkyRef.transform.position.y;
            GroundAndSkyRef.cloudSprites = new Sprite[3];
            GroundAndSkyRef.cloudSprites[0] = Resources.Load<Sprite>("sprites/bgitems/l2_cloud_1");
            GroundAndSkyRef.cloudSprites[1] = Resources.Load<Sprite>("sprites/bgitems/l2_cloud_2");
            GroundAndSkyRef.cloudSprites[2] = Resources.Load<Sprite>("sprites/bgitems/l2_cloud_3");
            GroundAndSkyRef.cloud_lvl_color = Color.white;


            GroundAndSkyRef.treesAndBushesSprites = new Sprite[5];
            GroundAndSkyRef.treesAndBushesSprites[0] = Resources.Load<Sprite>("sprites/bgitems/l2_bush_1");
            GroundAndSkyRef.treesAndBushesSprites[1] = Resources.Load<Sprite>("sprites/bgitems/l2_bush_2");
            GroundAndSkyRef.treesAndBushesSprites[2] = Resources.Load<Sprite>("sprites/bgitems/l2_bush_3");
            GroundAndSkyRef.treesAndBushesSprites[3] = Resources.Load<Sprite>("sprites/bgitems/l2_bush_4");
            GroundAndSkyRef.treesAndBushesSprites[4] = Resources.Load<Sprite>("sprites/bgitems/l2_bush_5");

        }
        else if (cc.levelSelected == 3)
        {
            cc.GroundAndSkyRef.GetComponent<GroundAndSky>().mountainsParallaxSpeed = cc.mountain_parallax_lvl_3 * 0.01f;
            GroundAndSkyRef.clouds_lowest_possible_y_pos = 16f + GameInfoController.control.GameLevelControllerScriptRef.GroundAndSkyRef.transform.position.y;
            GroundAndSkyRef.cloudSprites = new Sprite[2];
            GroundAndSkyRef.cloudSprites[0] = Resources.Load<Sprite>("sprites/bgitems/l3_cloud_1");
            GroundAndSkyRef.cloudSprites[1] = Resources.Load<Sprite>("sprites/bgitems/l3_cloud_2");
            GroundAndSkyRef.cloud_lvl_color = hexColor(65, 76, 91, 255);
            // Levels 3, 4, 7 and 8 also tint special_cloud with the cloud colour. Levels 1, 2, 5
            // and 6 leave its colour unchanged.
            GroundAndSkyRef.special_cloud.GetComponent<SpriteRenderer>().color = GroundAndSkyRef.cloud_lvl_color;

            GroundAndSkyRef.treesAndBushesSprites = new Sprite[5];
            GroundAndSkyRef.treesAndBushesSprites[0] = Resources.Load<Sprite>("sprites/bgitems/l3_bush_1");
            GroundAndSkyRef.treesAndBushesSprites[1] = Resources.Load<Sprite>("sprites/bgitems/l3_bush_2");
            GroundAndSkyRef.treesAndBushesSprites[2] = Resources.Load<Sprite>("sprites/bgitems/l3_bush_3");
            GroundAndSkyRef.treesAndBushesSprites[3] = Resources.Load<Sprite>("sprites/bgitems/l3_bush_4");
            GroundAndSkyRef.treesAndBushesSprites[4] = Resources.Load<Sprite>("sprites/bgitems/l3_bush_5");
        }
        else if (cc.levelSelected == 4)
        {
            cc.GroundAndSkyRef.GetComponent<GroundAndSky>().mountainsParallaxSpeed = cc.mountain_parallax_lvl_4 * 0.01f;
            GroundAndSkyRef.clouds_lowest_possible_y_pos = 16f + GameInfoController.control.GameLevelControllerScriptRef.GroundAndSkyRef.transform.position.y;
            GroundAndSkyRef.cloudSprites = new Sprite[2];
            // Winter and halloween reuse the city's l3 cloud sprites.
            GroundAndSkyRef.cloudSprites[0] = Resources.Load<Sprite>("sprites/bgitems/l3_cloud_1");
            GroundAndSkyRef.cloudSprites[1] = Resources.Load<Sprite>("sprites/bgitems/l3_cloud_2");
            GroundAndSkyRef.cloud_lvl_color = hexColor(89, 90, 176, 160);
            GroundAndSkyRef.special_cloud.GetComponent<SpriteRenderer>().color = GroundAndSkyRef.cloud_lvl_color;

            GroundAndSkyRef.treesAndBushesSprites = new Sprite[4];
            GroundAndSkyRef.treesAndBushesSprites[0] = Resources.Load<Sprite>("sprites/bgitems/l4_bush_1");
            GroundAndSkyRef.treesAndBushesSprites[1] = Resources.Load<Sprite>("sprites/bgitems/l4_bush_2");
            GroundAndSkyRef.treesAndBushesSprites[2] = Resources.Load<Sprite>("sprites/bgitems/l4_bush_3");
            GroundAndSkyRef.treesAndBushesSprites[3] = Resources.Load<Sprite>("sprites/bgitems/l4_bush_4");

        }
        else if (cc.levelSelected == 5)
        {
            cc.GroundAndSkyRef.GetComponent<GroundAndSky>().mountainsParallaxSpeed = cc.mountain_parallax_lvl_5 * 0.01f;
            GroundAndSkyRef.clouds_lowest_possible_y_pos = 23f + GameInfoController.control.GameLevelControllerScriptRef.GroundAndSkyRef.transform.position.y;
            GroundAndSkyRef.cloudSprites = new Sprite[3];
            // Lava and canyon reuse the desert's l2 cloud sprites, and beach reuses the forest's
            // l1 clouds.
            GroundAndSkyRef.cloudSprites[0] = Resources.Load<Sprite>("sprites/bgitems/l2_cloud_1");
            GroundAndSkyRef.cloudSprites[1] = Resources.Load<Sprite>("sprites/bgitems/l2_cloud_2");
            GroundAndSkyRef.cloudSprites[2] = Resources.Load<Sprite>("sprites/bgitems/l2_cloud_3");
            GroundAndSkyRef.cloud_lvl_color = hexColor(255, 255, 255, 255);

            GroundAndSkyRef.treesAndBushesSprites = new Sprite[4];
            GroundAndSkyRef.treesAndBushesSprites[0] = Resources.Load<Sprite>("sprites/bgitems/l5_bush_1");
            GroundAndSkyRef.treesAndBushesSprites[1] = Resources.Load<Sprite>("sprites/bgitems/l5_bush_2");
            GroundAndSkyRef.treesAndBushesSprites[2] = Resources.Load<Sprite>("sprites/bgitems/l5_bush_3");
            GroundAndSkyRef.treesAndBushesSprites[3] = Resources.Load<Sprite>("sprites/bgitems/l5_bush_4");
        }
        else if (cc.levelSelected == 6)
        {
            // Canyon and beach read mountain_parallax_lvl_5, the same setting as lava, rather than
            // a setting of their own.
            cc.GroundAndSkyRef.GetComponent<GroundAndSky>().mountainsParallaxSpeed = cc.mountain_parallax_lvl_5 * 0.01f;
            GroundAndSkyRef.clouds_lowest_possible_y_pos = 19f + GameInfoController.control.GameLevelControllerScriptRef.GroundAndSkyRef.transform.position.y;
            GroundAndSkyRef.cloudSprites = new Sprite[3];
            GroundAndSkyRef.cloudSprites[0] = Resources.Load<Sprite>("sprites/bgitems/l2_cloud_1");
            GroundAndSkyRef.cloudSprites[1] = Resources.Load<Sprite>("sprites/bgitems/l2_cloud_2");
            GroundAndSkyRef.cloudSprites[2] = Resources.Load<Sprite>("sprites/bgitems/l2_cloud_3");
            GroundAndSkyRef.cloud_lvl_color = hexColor(255, 255, 255, 255);

            GroundAndSkyRef.treesAndBushesSprites = new Sprite[4];
            GroundAndSkyRef.treesAndBushesSprites[0] = Resources.Load<Sprite>("sprites/bgitems/l6_bush_1");
            GroundAndSkyRef.treesAndBushesSprites[1] = Resources.Load<Sprite>("sprites/bgitems/l6_bush_2");
            GroundAndSkyRef.treesAndBushesSprites[2] = Resources.Load<Sprite>("sprites/bgitems/l6_bush_3");
            GroundAndSkyRef.treesAndBushesSprites[3] = Resources.Load<Sprite>("sprites/bgitems/l6_bush_4");
        }
        else if (cc.levelSelected == 7)
        {
            cc.GroundAndSkyRef.GetComponent<GroundAndSky>().mountainsParallaxSpeed = cc.mountain_parallax_lvl_5 * 0.01f;
            GroundAndSkyRef.clouds_lowest_possible_y_pos = 19f + GameInfoController.control.GameLevelControllerScriptRef.GroundAndSkyRef.transform.position.y;
            GroundAndSkyRef.cloudSprites = new Sprite[2];
            GroundAndSkyRef.cloudSprites[0] = Resources.Load<Sprite>("sprites/bgitems/l1_cloud_1");
            GroundAndSkyRef.cloudSprites[1] = Resources.Load<Sprite>("sprites/bgitems/l1_cloud_2");
            GroundAndSkyRef.cloud_lvl_color = hexColor(89, 90, 176, 160);
            GroundAndSkyRef.special_cloud.GetComponent<SpriteRenderer>().color = GroundAndSkyRef.cloud_lvl_color;

            GroundAndSkyRef.treesAndBushesSprites = new Sprite[4];
            GroundAndSkyRef.treesAndBushesSprites[0] = Resources.Load<Sprite>("sprites/bgitems/l7_bush_1");
            GroundAndSkyRef.treesAndBushesSprites[1] = Resources.Load<Sprite>("sprites/bgitems/l7_bush_2");
            GroundAndSkyRef.treesAndBushesSprites[2] = Resources.Load<Sprite>("sprites/bgitems/l7_bush_3");
            GroundAndSkyRef.treesAndBushesSprites[3] = Resources.Load<Sprite>("sprites/bgitems/l7_bush_4");

        }
        else if (cc.levelSelected == 8)
        {
            // Halloween uses a fixed speed of 0.6 instead of a cc setting.
            cc.GroundAndSkyRef.GetComponent<GroundAndSky>().mountainsParallaxSpeed = 0.6f;
            GroundAndSkyRef.clouds_lowest_possible_y_pos = 11f + GameInfoController.control.GameLevelControllerScriptRef.GroundAndSkyRef.transform.position.y;
            GroundAndSkyRef.cloudSprites = new Sprite[2];
            GroundAndSkyRef.cloudSprites[0] = Resources.Load<Sprite>("sprites/bgitems/l3_cloud_1");
            GroundAndSkyRef.cloudSprites[1] = Resources.Load<Sprite>("sprites/bgitems/l3_cloud_2");
            GroundAndSkyRef.cloud_lvl_color = hexColor(89, 90, 176, 160);
            GroundAndSkyRef.special_cloud.GetComponent<SpriteRenderer>().color = GroundAndSkyRef.cloud_lvl_color;

            GroundAndSkyRef.treesAndBushesSprites = new Sprite[4];
            GroundAndSkyRef.treesAndBushesSprites[0] = Resources.Load<Sprite>("sprites/bgitems/l8_bush_1");
            GroundAndSkyRef.treesAndBushesSprites[1] = Resources.Load<Sprite>("sprites/bgitems/l8_bush_2");
            GroundAndSkyRef.treesAndBushesSprites[2] = Resources.Load<Sprite>("sprites/bgitems/l8_bush_3");
            GroundAndSkyRef.treesAndBushesSprites[3] = Resources.Load<Sprite>("sprites/bgitems/l8_bush_4");

        }
        // GroundAndSky is enabled only after all its fields are filled, so its Unity callbacks see
        // the values chosen above.
        GroundAndSkyRef.enabled = true;
    }


    /// <summary>
    /// Spawns a burst of birds and holds superSpawnerBool true while it runs. The count is 5..19,
    /// because the integer Range excludes 20. Each bird takes one 0.1 s tick, and a tick spawns
    /// only if the unit's y is between 10 and 400 and neither the unit nor the game is over. The
    /// flag is cleared 2.2 s after the last tick, so 10 birds keep it set for about 3.2 s.
    /// </summary>
    private IEnumerator BirdSpawnAllower()
    {
        superSpawnerBool = true;
        var randomnumofbirds = Random.Range(5, 20);
        for (var i = 0; i < randomnumofbirds; i++)
        {
            yield return new WaitForSeconds(0.1f);
            if (cc.unit.transform.position.y < 400)
            {
                if (cc.unit.transform.position.y > 10 && !cc.unitScriptRef.dead && !cc.gameOver)
                {
                    // The initial position is overwritten two lines below, so only the later
                    // placement decides where the bird appears.
                    GameObject bird = (GameObject)Instantiate(enemy_32, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2), cc.unit.transform.position.y), Quaternion.identity);
                    bird.name = "enemy_32";

                    // If the unit is not moving, the normalized velocity is zero and the bird
                    // lands within ±5 of the unit itself.
                    var differenceNorm = cc.unitScriptRef.rb.velocity.normalized;

                    // Places the bird ahead along the unit's direction of travel, at distance 26
                    // plus half of additional_spawn_margin_for_PC, with ±5 jitter on each axis.
                    // For example, with a margin of 4 and velocity pointing right, x is unit.x +
                    // 28 ± 5.
                    bird.transform.position = new Vector2((cc.unit.transform.position.x + differenceNorm.x * (26 + additional_spawn_margin_for_PC * 0.5f)) + Random.Range(-5f, 5f), (cc.unit.transform.position.y + differenceNorm.y * (26 + additional_spawn_margin_for_PC * 0.5f)) + Random.Range(-5f, 5f));
                    // Restarts the animation state from normalized time 0 on the default layer, at
                    // normal speed.
                    bird.GetComponent<Animator>().Play("enemy_12Animation", -1, 0);
                    bird.GetComponent<Animator>().speed = 1;
                    // A bird that would appear below y 10 is lifted to a random height from 10 to
                    // 30. If it is still left of camera x + cc.cameraDivided, it is moved to
                    // camera x + cc.cameraDivided + 2 at height 10.
                    if (bird.transform.position.y < 10)
                    {
                        bird.transform.position = new Vector2(bird.transform.position.x, Random.Range(10f, 30f));
                        if (bird.transform.position.x < Camera.main.transform.position.x + cc.cameraDivided)
                        {
                            bird.transform.position = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2), 10);
                        }
                    }
                }
            }
        }
        yield return new WaitForSeconds(2.2f);
        superSpawnerBool = false;
    }

    public void TurnUnitGreyAfterExplosionFunc()
    {
        // Started by name so the string-based StopCoroutine calls elsewhere in this class can find
        // it. Unity's StopCoroutine(string) only stops coroutines that were started with a string.
        StartCoroutine("TurnUnitGreyAfterExplosion");
    }
    private IEnumerator TurnUnitGreyAfterExplosion()
    {
        // Stops any fade that is under way, so it cannot brighten the unit during the 0.5 s dark
        // hold that follows.
        StopCoroutine("setColorBackToWhite");
        // The same dark_color_after_hitting_bomb value goes into red, green and blue with alpha 1,
        // giving a uniform grey tint.
        cc.unitScriptRef.unitSpriteRenderer.color = new Color(dark_color_after_hitting_bomb, dark_color_after_hitting_bomb, dark_color_after_hitting_bomb, 1);
        yield return new WaitForSeconds(0.5f);
        StartCoroutine("setColorBackToWhite");
    }



    /// <summary>
    /// Fades the unit toward white. Each step waits about 0.01 s, closes a deltaTime × 4 share of
    /// the gap, and then starts a fresh copy of itself instead of looping. At a deltaTime of 0.02,
    /// each step covers 8% of the remaining gap. The chain ends once Unity's approximate Color
    /// comparison treats the colour as white.
    /// </summary>
    private IEnumerator setColorBackToWhite()
    {

        yield return new WaitForSeconds(0.01f);
        if (cc.unitScriptRef.unitSpriteRenderer.color != Color.white)
        {
            Color lerpedColor = Color.Lerp(cc.unitScriptRef.unitSpriteRenderer.color, Color.white, Time.deltaTime * 4f);
            cc.unitScriptRef.unitSpriteRenderer.color = lerpedColor;
            // Each step is a new coroutine started by name, so
            // StopCoroutine("setColorBackToWhite") cancels whichever step is pending.
            StartCoroutine("setColorBackToWhite");
        }

    }


    /// <summary>
    /// Restarts fire weakening only while the unit is on fire, then restarts the nuke routine. A
    /// second nuke therefore begins a new six-second window instead of running alongside the first
    /// one.
    /// </summary>
    public void Use_Nuke()
    {
        // Stopped before the optional restart, so this call leaves at most one instance that it
        // started.
        StopCoroutine("settingFireWeaker");
        if (cc.unitScriptRef.isOnFire)
        {
            StartCoroutine("settingFireWeaker");
        }
        // Stopping the old routine matters: left running, its six-second end would re-enable the
        // collider and enemy spawning partway through the new nuke's window.
        StopCoroutine("Use_Nuke_Routine");
        StartCoroutine("Use_Nuke_Routine");
    }

    /// <summary>
    /// Counts the use, then blocks enemy spawning and disables the unit's CircleCollider2D for 6 s
    /// while the unit is tinted dark. After that it restores both and eases the colour toward white
    /// over 500 steps.
    /// </summary>
    private IEnumerator Use_Nuke_Routine()
    {
        cc.how_many_times_has_used_nukes_in_current_launch++;
        cc.allowed_to_spawn_enemies = false;
        cc.unit.GetComponent<CircleCollider2D>().enabled = false;
        cc.unitScriptRef.unitSpriteRenderer.color = new Color(dark_color_after_hitting_bomb, dark_color_after_hitting_bomb, dark_color_after_hitting_bomb, 1);
        yield return new WaitForSeconds(6f);
        cc.allowed_to_spawn_enemies = true;
        cc.unit.GetComponent<CircleCollider2D>().enabled = true;
        // Runs exactly 500 steps, each closing a deltaTime × 0.5 share of the gap. That is about
        // 0.83% per step at 60 fps. WaitForSeconds resumes on a frame, so the loop lasts at least
        // about 5 s and longer at low frame rates.
        for (var i = 0; i < 500; i++)
        {
            Color lerpedcolor = Color.Lerp(cc.unitScriptRef.unitSpriteRenderer.color, Color.white, Time.deltaTime * 0.5f);
            cc.unitScriptRef.unitSpriteRenderer.color = lerpedcolor;
            yield return new WaitForSeconds(0.01f);
        }

    }

    public void TurnFireWeakerFunc()
    {
        // Started by name, like the other coroutines here, so the string-based stop calls in this
        // class stay consistent.
        StartCoroutine("TurnFireWeaker");
    }

    /// <summary>
    /// Stops settingFireWeaker and resets the flame to opaque white and the glow to alpha 0.18. It
    /// then darkens the unit and puts the two firecolorupdater fields back to 1 and 0.2. After 0.5
    /// s it starts settingFireWeaker again from those values.
    /// </summary>
    private IEnumerator TurnFireWeaker()
    {
        StopCoroutine("settingFireWeaker");
        cc.unitScriptRef.fire.color = new Color(1, 1, 1, 1);
        cc.unitScriptRef.fireGlow.color = new Color(1, 1, 1, 0.18f);
        cc.unitScriptRef.unitSpriteRenderer.color = new Color(dark_color_after_hitting_bomb, dark_color_after_hitting_bomb, dark_color_after_hitting_bomb, 1);
        firecolorupdater_1 = 1;
        firecolorupdater_2 = 0.2f;
        // Use_Nuke checks this flag to decide whether to restart settingFireWeaker.
        cc.unitScriptRef.isOnFire = true;
        // The fire's AudioSource is set to full volume each time the fire is renewed.
        cc.unitScriptRef.fire.GetComponent<AudioSource>().volume = 1f;
        yield return new WaitForSeconds(0.5f);
        StartCoroutine("settingFireWeaker");
    }
}
