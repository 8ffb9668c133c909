/*
 * Keeps a side-scrolling scene's background under the unit: five ground tiles, three mountain
 * tiles, a pool of horizon props (trees, bushes, clouds or planets), one special cloud, and a sky
 * material whose gradient follows camera height. Start caches renderers, loads per-level sprites
 * through SetUpMountains, lays everything out with ResetPositions and then launches Late_Start.
 * Late_Start starts one self-restarting per-level coroutine, which recycles mountain tiles and
 * calls BackgroundGradient about every 0.01 seconds. FixedUpdate recycles or snaps the ground,
 * hides props that leave the view and applies parallax. ActivateTreeOrBush, called from elsewhere,
 * reuses hidden props according to the unit's altitude.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// All positions are read and written through the shared GameInfoController.control object (unit,
/// camera, rigidbody, level number), so that object must be set up before Start runs.
/// </summary>
public class GroundAndSky : MonoBehaviour
{
    /// <summary>
    /// Ground height, taken once in Start from ground1's y. Every later ground placement reuses it,
    /// so ground tiles never move vertically.
    /// </summary>
    private float _yPosGround;
    /// <summary>
    /// Only declared here; no method in this class reads or writes it.
    /// </summary>
    private float _yPosCol;
    /// <summary>
    /// ground_closest_to_unit is set only by Align_Ground_on_Game_Over, and that method then uses
    /// it as the anchor for the other tiles.
    /// </summary>
    public GameObject ground1, ground2, ground3, ground4, ground5, ground_closest_to_unit;
    public SpriteRenderer ground1_sr, ground2_sr, ground3_sr, ground4_sr, ground5_sr;
    /// <summary>
    /// Half the rendered width of each ground tile, taken from SpriteRenderer bounds. It is
    /// recomputed in ResetPositions because SetUpMountains can swap the sprites, and that changes
    /// the bounds.
    /// </summary>
    private float _ground1Offset, _ground2Offset, _ground3Offset, _ground4Offset, _ground5Offset;
    /// <summary>
    /// Mountain sprites loaded for the selected level in SetUpMountains. The level updaters later
    /// pick among them when they recycle a mountain tile.
    /// </summary>
    private Sprite _bg_1, _bg_2, _bg_3, _bg_2alt, _bg_3alt;
    public Material SkyMaterial;
    /// <summary>
    /// Sky gradient keyframes. Level 1 uses colorSegments and levels 2 to 8 use the matching _LVL_
    /// list. Late_Start hands the chosen list to the level's updater coroutine, which passes it to
    /// BackgroundGradient.
    /// </summary>
    public List<ColorSegment> colorSegments;
    public List<ColorSegment> colorSegmentsLVL_2;
    public List<ColorSegment> colorSegmentsLVL_3;
    public List<ColorSegment> colorSegmentsLVL_4;
    public List<ColorSegment> colorSegmentsLVL_5;
    public List<ColorSegment> colorSegmentsLVL_6;
    public List<ColorSegment> colorSegmentsLVL_7;
    public List<ColorSegment> colorSegmentsLVL_8;
    /// <summary>
    /// Fixed pool of props, reused for trees, bushes, clouds and planets. The tree-hiding check in
    /// FixedUpdate reads indices 0, 1 and 2 directly, so the pool needs at least three entries.
    /// </summary>
    public GameObject[] treesAndBushes;
    public GameObject special_cloud;
    public SpriteRenderer special_cloud_sr;
    /// <summary>
    /// RGB tint for clouds, on a 0–255 scale. Start fills it from the selected level and hexColor
    /// later turns it into a 0–1 color. For any level number not listed in Start, these fields keep
    /// their default 0.
    /// </summary>
    float cloud_hex_color_r;
    float cloud_hex_color_g;
    float cloud_hex_color_b;
    /// <summary>
    /// Cloud alpha (0–255) at ground height. It fades toward 30 as the unit climbs.
    /// </summary>
    float cloud_alpha_max_no_alpha;
    /// <summary>
    /// Converts unit altitude into the Lerp factor used for cloud fading. With 0.0009 the fade
    /// reaches 30 at about y = 1111; with 0.001 it reaches 30 at y = 1000.
    /// </summary>
    float cloud_alpha_multiplier_custom_for_each_level;
    /// <summary>
    /// Floor for cloud placement. Clouds that would spawn lower are lifted to this height, and they
    /// are hidden instead if the unit is below y = 40.
    /// </summary>
    public float clouds_lowest_possible_y_pos;
    /// <summary>
    /// Y for ground-level trees and bushes, copied in Start from the first prop in the pool.
    /// </summary>
    private float treesAndBushesPos;
    public Sprite[] cloudSprites;
    public Color cloud_lvl_color;
    public Sprite[] treesAndBushesSprites;
    public SpriteRenderer[] treesAndBushes_sr;
    public Sprite[] planets;
    public Material galaxylight;
    public Material diffuse;
    /// <summary>
    /// Camera position at the end of the previous FixedUpdate. FixedUpdate subtracts it from the
    /// current camera position to get difference.
    /// </summary>
    private Vector2 previousPos;
    /// <summary>
    /// Camera movement during one physics step. Planet parallax and ParallaxingMountains scale it
    /// by their speed factors.
    /// </summary>
    public Vector2 difference;
    /// <summary>
    /// Fraction of the camera step that planets follow. With 0.94, a camera move of 10 units moves
    /// a planet's local position 9.4 units, so it trails by 0.6.
    /// </summary>
    public float planetsParallaxSpeed = 0.94f;
    public float mountainsParallaxSpeed = 0.94f;
    /// <summary>
    /// Unit position when the last planet was spawned. It starts at the zero vector, so the first
    /// space planet needs the unit to be more than 200 units from the origin, and a deep-space one
    /// more than 15500.
    /// </summary>
    private Vector2 lastPositionSinceLastSpawnedPlanet;
    /// <summary>
    /// Exactly three mountain tiles are expected. Start allocates MOUNTAINS_sr with length 3, and
    /// every method indexes 0 to 2 directly.
    /// </summary>
    public GameObject[] MOUNTAINS;
    public SpriteRenderer[] MOUNTAINS_sr;
    /// <summary>
    /// World y used whenever a mountain tile is recycled at low speed.
    /// </summary>
    private float MountYPos = -1.6f;
    /// <summary>
    /// Z used for every prop, set in Start to half a unit behind ground1 (ground z + 0.5).
    /// </summary>
    private float zPosForBushes;
    public GameObject deep_space;
    /// <summary>
    /// Parent for deep-space props. FixedUpdate slides it horizontally, and props parented to it
    /// move along with it.
    /// </summary>
    public GameObject deep_space_props_holder;
    public Sprite[] deep_space_sprites;

    /// <summary>
    /// Puts ground, mountains and the special cloud back into their starting layout and moves
    /// leftover enemies away. Start calls it, and so does SetUpMountains, so the half widths must
    /// be recomputed here from the current sprites before any tile is placed.
    /// </summary>
    public void ResetPositions()
    {
        // Half widths are recalculated each time because SetUpMountains may have just assigned new
        // ground sprites with different bounds.
        _ground1Offset = ground1_sr.bounds.size.x * .5f;
        _ground2Offset = ground2_sr.bounds.size.x * .5f;
        _ground3Offset = ground3_sr.bounds.size.x * .5f;
        _ground4Offset = ground4_sr.bounds.size.x * .5f;
        _ground5Offset = ground5_sr.bounds.size.x * .5f;
        // Tiles are laid edge to edge from x = -15, each one a full width (2 × half width) right
        // of the last. With a width of 20 they sit at -15, 5, 25, 45 and 65. All five use
        // ground1's half width, so the layout assumes equal tile widths.
        ground1.transform.position = new Vector2(-15, _yPosGround);
        ground2.transform.position = new Vector2(ground1.transform.position.x + _ground1Offset * 2.0f, _yPosGround);
        ground3.transform.position = new Vector2(ground1.transform.position.x + _ground1Offset * 4.0f, _yPosGround);
        ground4.transform.position = new Vector2(ground1.transform.position.x + _ground1Offset * 6.0f, _yPosGround);
        ground5.transform.position = new Vector2(ground1.transform.position.x + _ground1Offset * 8.0f, _yPosGround);
        // An x scale of 1.0001 makes each tile 0.01% wider than its spacing, so neighbouring edges
        // overlap slightly instead of meeting exactly.
        ground1.transform.localScale = new Vector2(1.0001f, 1f);
        ground2.transform.localScale = new Vector2(1.0001f, 1f);
        ground3.transform.localScale = new Vector2(1.0001f, 1f);
        ground4.transform.localScale = new Vector2(1.0001f, 1f);
        ground5.transform.localScale = new Vector2(1.0001f, 1f);
        // Mountains start at x = -20 and z = 100. Each next tile is placed one tile width minus
        // 0.01 further right, so neighbours overlap by 0.01. With a width of 30: -20, -10.01,
        // -0.02. Every step uses the width of tile 0.
        MOUNTAINS[0].transform.position = new Vector3(-20, MountYPos, 100.0f);
        MOUNTAINS[1].transform.position = new Vector3((MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MOUNTAINS[0].transform.position.y, 100f);
        MOUNTAINS[2].transform.position = new Vector3((MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MOUNTAINS[0].transform.position.y, 100f);

        /////////CHACKING SPECIAL CLOUD
        special_cloud.transform.position = new Vector3(special_cloud.transform.position.x - GameInfoController.control.distanceOffsetter90000, special_cloud.transform.position.y, special_cloud.transform.position.z);

        ////////REMOVING LEFTOVER ENEMIES
        for (int i = 0; i < GameInfoController.control.GameLevelControllerScriptRef.enemy_7.Length; i++)
        {
            // Each enemy_7 entry is detached from its parent before it is moved to (-200, -200),
            // so that parent no longer carries it along.
            GameInfoController.control.GameLevelControllerScriptRef.enemy_7[i].transform.SetParent(null);
            GameInfoController.control.GameLevelControllerScriptRef.enemy_7[i].transform.position = new Vector2(-200, -200);
        }
    }

    // Use this for initialization
    void Start()
    {
        /////GROUND AND MOUNTAINS
        MOUNTAINS_sr = new SpriteRenderer[3];
        // The mountain renderers are cached before SetUpMountains runs, because that method writes
        // sprites through MOUNTAINS_sr.
        MOUNTAINS_sr[0] = MOUNTAINS[0].GetComponent<SpriteRenderer>();
        MOUNTAINS_sr[1] = MOUNTAINS[1].GetComponent<SpriteRenderer>();
        MOUNTAINS_sr[2] = MOUNTAINS[2].GetComponent<SpriteRenderer>();
        ground1_sr = ground1.GetComponent<SpriteRenderer>();
        ground2_sr = ground2.GetComponent<SpriteRenderer>();
        ground3_sr = ground3.GetComponent<SpriteRenderer>();
        ground4_sr = ground4.GetComponent<SpriteRenderer>();
        ground5_sr = ground5.GetComponent<SpriteRenderer>();
        special_cloud_sr = special_cloud.GetComponent<SpriteRenderer>();
        // Ground y is captured before any repositioning. Every later ground placement uses this
        // cached value.
        _yPosGround = ground1.transform.position.y;
        // First calculation of the half widths, from the sprites set in the scene, before any
        // level sprite swap.
        _ground1Offset = ground1_sr.bounds.size.x * .5f;
        _ground2Offset = ground2_sr.bounds.size.x * .5f;
        _ground3Offset = ground3_sr.bounds.size.x * .5f;
        _ground4Offset = ground4_sr.bounds.size.x * .5f;
        _ground5Offset = ground5_sr.bounds.size.x * .5f;
        // First layout starts at x = -25 and keeps ground1's z. ResetPositions later places
        // ground1 at x = -15 again.
        ground1.transform.position = new Vector3(-25, _yPosGround, ground1.transform.position.z);
        ground2.transform.position = new Vector3(ground1.transform.position.x + _ground1Offset * 2.0f, _yPosGround, ground1.transform.position.z);
        ground3.transform.position = new Vector3(ground1.transform.position.x + _ground1Offset * 4.0f, _yPosGround, ground1.transform.position.z);
        ground4.transform.position = new Vector3(ground1.transform.position.x + _ground1Offset * 6.0f, _yPosGround, ground1.transform.position.z);
        ground5.transform.position = new Vector3(ground1.transform.position.x + _ground1Offset * 8.0f, _yPosGround, ground1.transform.position.z);

        /////GROUND'S NON-PARALLAX ITEMS
        treesAndBushesPos = treesAndBushes[0].transform.position.y;
        // Props sit half a unit behind the ground plane.
        zPosForBushes = (ground1.transform.position.z + 0.5f);

        /////RESET POSITIONS
        SetUpMountains();
        // Runs again after SetUpMountains, which already called ResetPositions itself, so the
        // layout reflects the level's ground and mountain sprites.
        ResetPositions();

        /////TREE SPRITE TO USE
        treesAndBushes_sr = new SpriteRenderer[treesAndBushes.Length];
        treesAndBushes_sr = new SpriteRenderer[treesAndBushes.Length];
        for (int i = 0; i < treesAndBushes.Length; i++)
        {
            treesAndBushes_sr[i] = treesAndBushes[i].GetComponent<SpriteRenderer>();
            // Random.Range with int arguments excludes its upper bound, so any index from 0 to
            // length−1 can be picked.
            treesAndBushes_sr[i].sprite = treesAndBushesSprites[Random.Range(0, treesAndBushesSprites.Length)];
        }

        //////BEGININNNG CACHING FOR CLOUD COLOR
        if (GameInfoController.control.levelSelected == 1 || GameInfoController.control.levelSelected == 2 || GameInfoController.control.levelSelected == 5 || GameInfoController.control.levelSelected == 7)
        {
            // Levels 1, 2, 5 and 7 use opaque white clouds. 255 divided by 255 in hexColor gives
            // 1.
            cloud_hex_color_r = 255;
            cloud_hex_color_g = 255;
            cloud_hex_color_b = 255;
            cloud_alpha_max_no_alpha = 255;
        }
        else if (GameInfoController.control.levelSelected == 3)
        {
            cloud_hex_color_r = 65;
            cloud_hex_color_g = 76;
            cloud_hex_color_b = 91;
            cloud_alpha_max_no_alpha = 255;
        }
        else if (GameInfoController.control.levelSelected == 4)
        {
            // Levels 4 and 8 start clouds at alpha 160, which hexColor turns into about 0.63.
            cloud_hex_color_r = 89;
            cloud_hex_color_g = 90;
            cloud_hex_color_b = 176;
            cloud_alpha_max_no_alpha = 160;
        }
        else if (GameInfoController.control.levelSelected == 6)
        {
            cloud_hex_color_r = 255;
            cloud_hex_color_g = 255;
            cloud_hex_color_b = 255;
            cloud_alpha_max_no_alpha = 255;
        }
        else if (GameInfoController.control.levelSelected == 8)
        {
            cloud_hex_color_r = 57;
            cloud_hex_color_g = 0;
            cloud_hex_color_b = 49;
            cloud_alpha_max_no_alpha = 160;
        }

        ///TUNING THE CLOUD ALPHA TO LEVELS
        if (GameInfoController.control.levelSelected == 1)
        {
            // Per-level fade rate, used as cloud_alpha = Lerp(cloud_alpha_max_no_alpha, 30, y ×
            // rate).
            cloud_alpha_multiplier_custom_for_each_level = 0.0009f;
        }
        if (GameInfoController.control.levelSelected == 2 || GameInfoController.control.levelSelected == 5)
        {
            cloud_alpha_multiplier_custom_for_each_level = 0.001f;
        }
        if (GameInfoController.control.levelSelected == 3 || GameInfoController.control.levelSelected == 4)
        {
            cloud_alpha_multiplier_custom_for_each_level = 0.001f;
        }
        if (GameInfoController.control.levelSelected == 6)
        {
            cloud_alpha_multiplier_custom_for_each_level = 0.0009f;
        }
        if (GameInfoController.control.levelSelected == 7)
        {
            cloud_alpha_multiplier_custom_for_each_level = 0.0009f;
        }
        if (GameInfoController.control.levelSelected == 8)
        {
            cloud_alpha_multiplier_custom_for_each_level = 0.0009f;
        }

        ///////LATE START TO HANDLE BACKGROUNDS (SELECTED LEVEL IN THAT CASE, NOT SCENE)
        StartCoroutine(Late_Start());
    }

    ///////LATE START COROUTINE TO HANDLE BACKGROUND UPDATERS (SELECTED LEVEL IN THAT CASE, NOT SCENE)
    IEnumerator Late_Start()
    {
        ///////0.5 sec WAIT (NEEDED FOR THE COLOR SEG LIST INITIALIZE)
        yield return new WaitForSeconds(0.5f);

        ///////CALLS BACKGROUND COLOR UPDATER COROUTINE
        if (GameInfoController.control.levelSelected == 1)
        {
            // Only one updater coroutine is started, chosen by level number. A level outside 1 to
            // 8 gets no updater, so neither the sky gradient nor the mountain recycling runs.
            StartCoroutine(BackgroundUpdater_LVL_1(colorSegments));
        }
        else if (GameInfoController.control.levelSelected == 2)
        {
            StartCoroutine(BackgroundUpdater_LVL_2(colorSegmentsLVL_2));
        }
        else if (GameInfoController.control.levelSelected == 3)
        {
            StartCoroutine(BackgroundUpdater_LVL_3(colorSegmentsLVL_3));
        }
        else if (GameInfoController.control.levelSelected == 4)
        {
            StartCoroutine(BackgroundUpdater_LVL_4(colorSegmentsLVL_4));
        }
        else if (GameInfoController.control.levelSelected == 5)
        {
            StartCoroutine(BackgroundUpdater_LVL_5(colorSegmentsLVL_5));
        }
        else if (GameInfoController.control.levelSelected == 6)
        {
            StartCoroutine(BackgroundUpdater_LVL_6(colorSegmentsLVL_6));
        }
        else if (GameInfoController.control.levelSelected == 7)
        {
            StartCoroutine(BackgroundUpdater_LVL_7(colorSegmentsLVL_7));
        }
        else if (GameInfoController.control.levelSelected == 8)
        {
            StartCoroutine(BackgroundUpdater_LVL_8(colorSegmentsLVL_8));
        }

        ////////0.5 sec WAIT (NEEDED FOR THE COLORS TO DEFINE BEFORE SPAWNING THE CLOUD)
        yield return new WaitForSeconds(0.5f);

        ////////SPAWN A CLOUD TO THE SKY (SPECIAL CLOUD)
        special_cloud_sr.transform.position = new Vector2(Random.Range(-14.0f, 20.0f), clouds_lowest_possible_y_pos + Random.Range(0.0f, 9.0f));
        // Mathf.Lerp clamps its factor to 0–1. For level 1 at y = 500: t = 0.45 and alpha = 255 −
        // 225 × 0.45 = 153.75. At y = 0 the alpha stays 255.
        float cloud_alpha = Mathf.Lerp(cloud_alpha_max_no_alpha, 30, GameInfoController.control.unit.transform.position.y * cloud_alpha_multiplier_custom_for_each_level);
        // The tint is stored in cloud_lvl_color and also assigned to the special cloud's renderer.
        cloud_lvl_color = hexColor(cloud_hex_color_r, cloud_hex_color_g, cloud_hex_color_b, cloud_alpha);
        special_cloud_sr.color = cloud_lvl_color;
        // The cloud is placed at a random x between -14 and 20, and at a height 0 to 9 units above
        // the cloud floor, before it is shown.
        special_cloud_sr.sprite = cloudSprites[Random.Range(0, cloudSprites.Length)];
        special_cloud_sr.enabled = true;
        special_cloud.gameObject.SetActive(true);
    }

    /// <summary>
    /// Called at game over. It picks whichever of ground1, ground2 or ground3 is strictly closest
    /// to the unit and lines up the other four tiles around it. It then turns this component off,
    /// which stops FixedUpdate from moving the ground again. Coroutines that are already running
    /// keep going.
    /// </summary>
    public void Align_Ground_on_Game_Over()
    {
        // Vector2.Distance converts both Transform positions to 2D, so z does not count.
        float ground1_distance = Vector2.Distance(ground1.transform.position, GameInfoController.control.unit.transform.position);
        float ground2_distance = Vector2.Distance(ground2.transform.position, GameInfoController.control.unit.transform.position);
        float ground3_distance = Vector2.Distance(ground3.transform.position, GameInfoController.control.unit.transform.position);
        float ground4_distance = Vector2.Distance(ground4.transform.position, GameInfoController.control.unit.transform.position);
        float ground5_distance = Vector2.Distance(ground5.transform.position, GameInfoController.control.unit.transform.position);

        // Strict comparisons mean that if two of the three distances tie, no branch runs and
        // ground_closest_to_unit keeps whatever value it had before.
        if (ground1_distance < ground2_distance && ground1_distance < ground3_distance)
        {
            ground_closest_to_unit = ground1;
        }
        else if (ground2_distance < ground1_distance && ground2_distance < ground3_distance)
        {
            ground_closest_to_unit = ground2;
        }
        else if (ground3_distance < ground1_distance && ground3_distance < ground2_distance)
        {
            ground_closest_to_unit = ground3;
        }

        // Two tiles are placed on each side of the anchor, each step 1.999 half widths (just under
        // one full width), so tiles overlap slightly. With a half width of 10 and the anchor at 0,
        // the other tiles go to 19.99, -19.99, 39.98 and -39.98.
        if (ground_closest_to_unit == ground1)
        {
            ground2.transform.position = new Vector2(ground_closest_to_unit.transform.position.x + _ground1Offset * 1.999f, _yPosGround);
            ground3.transform.position = new Vector2(ground_closest_to_unit.transform.position.x - _ground1Offset * 1.999f, _yPosGround);
            ground5.transform.position = new Vector2(ground2.transform.position.x + _ground1Offset * 1.999f, _yPosGround);
            ground4.transform.position = new Vector2(ground3.transform.position.x - _ground1Offset * 1.999f, _yPosGround);
        }
        else if (ground_closest_to_unit == ground2)
        {
            ground1.transform.position = new Vector2(ground_closest_to_unit.transform.position.x + _ground1Offset * 1.999f, _yPosGround);
            ground3.transform.position = new Vector2(ground_closest_to_unit.transform.position.x - _ground1Offset * 1.999f, _yPosGround);
            ground5.transform.position = new Vector2(ground1.transform.position.x + _ground1Offset * 1.999f, _yPosGround);
            ground4.transform.position = new Vector2(ground3.transform.position.x - _ground1Offset * 1.999f, _yPosGround);
        }
        else if (ground_closest_to_unit == ground3)
        {
            ground1.transform.position = new Vector2(ground_closest_to_unit.transform.position.x + _ground1Offset * 1.999f, _yPosGround);
            ground2.transform.position = new Vector2(ground_closest_to_unit.transform.position.x - _ground1Offset * 1.999f, _yPosGround);
            ground5.transform.position = new Vector2(ground1.transform.position.x + _ground1Offset * 1.999f, _yPosGround);
            ground4.transform.position = new Vector2(ground2.transform.position.x - _ground1Offset * 1.999f, _yPosGround);
        }

        // Disabling the component stops FixedUpdate, so the aligned ground stays where it is.
        this.enabled = false;
    }

    /// <summary>
    /// Runs once per physics step. It keeps ground tiles under the camera, hides props and the
    /// special cloud once they leave the view, moves parallax layers by the camera's step, and at
    /// the end stores the camera position for the next step.
    /// </summary>
    private void FixedUpdate()
    {
        //////CHECKING THE SKYLINE GROUND END
        if (GameInfoController.control.unitScriptRef.rb != null)
        {
            // Below unit altitude 20 the ground scrolls normally. At 20 or above, it is snapped to
            // the unit every step in the else branch further down.
            if (GameInfoController.control.unit.transform.position.y < 20)
            {
                // At horizontal speeds under 150, tiles are recycled one at a time. Faster than
                // that, the whole row is rebuilt around the unit, because recycling one tile per
                // step could not keep up.
                if (GameInfoController.control.unitScriptRef.rb.velocity.x < 150)
                {
                    // A tile is recycled once its center plus half width falls left of camera x −
                    // cameraDivided − 15. With camera x = 100 and cameraDivided = 10, the limit is
                    // 75. Because this is an else-if chain, at most one tile moves per step.
                    if (ground1.transform.position.x + _ground1Offset < (GameInfoController.control.cameramain.transform.position.x - GameInfoController.control.cameraDivided - 15))
                    {
                        // A recycled tile goes one full width after the tile that comes before it
                        // in the fixed cycle 5 → 1 → 2 → 3 → 4 → 5, which keeps the row continuous
                        // as long as that cycle matches the left-to-right order.
                        ground1.transform.position = new Vector2(ground5.transform.position.x + _ground1Offset * 2.0f, _yPosGround);
                    }
                    else if (ground2.transform.position.x + _ground1Offset < (GameInfoController.control.cameramain.transform.position.x - GameInfoController.control.cameraDivided - 15))
                    {
                        ground2.transform.position = new Vector2(ground1.transform.position.x + _ground1Offset * 2.0f, _yPosGround);
                    }
                    else if (ground3.transform.position.x + _ground1Offset < (GameInfoController.control.cameramain.transform.position.x - GameInfoController.control.cameraDivided - 15))
                    {
                        ground3.transform.position = new Vector2(ground2.transform.position.x + _ground1Offset * 2.0f, _yPosGround);
                    }
                    else if (ground4.transform.position.x + _ground1Offset < (GameInfoController.control.cameramain.transform.position.x - GameInfoController.control.cameraDivided - 15))
                    {
                        ground4.transform.position = new Vector2(ground3.transform.position.x + _ground1Offset * 2.0f, _yPosGround);
                    }
                    else if (ground5.transform.position.x + _ground1Offset < (GameInfoController.control.cameramain.transform.position.x - GameInfoController.control.cameraDivided - 15))
                    {
                        ground5.transform.position = new Vector2(ground4.transform.position.x + _ground1Offset * 2.0f, _yPosGround);
                    }
                }
                else
                {
                    // The rebuild runs only while Time.timeScale equals the game's normal scale,
                    // so it does not run while time is slowed or paused.
                    if (Time.timeScale == GameInfoController.control.gameTimeScale)
                    {
                        // The row starts 10 units behind the unit, shifted by a random amount
                        // between -3 and 3. With the unit at x = 500 it starts between 487 and
                        // 493.
                        float randomizeVector = Random.Range(-3f, 3f);
                        ground1.transform.position = new Vector2(GameInfoController.control.unit.transform.position.x - 10 + randomizeVector, _yPosGround);
                        // Steps of 1.999 half widths are just under a full width, so each tile
                        // overlaps the next slightly.
                        ground2.transform.position = new Vector2(ground1.transform.position.x + _ground2Offset * 1.999f, _yPosGround);
                        ground3.transform.position = new Vector2(ground2.transform.position.x + _ground3Offset * 1.999f, _yPosGround);
                        ground4.transform.position = new Vector2(ground3.transform.position.x + _ground4Offset * 1.999f, _yPosGround);
                        ground5.transform.position = new Vector2(ground4.transform.position.x + _ground5Offset * 1.999f, _yPosGround);
                    }
                }
            }
            else
            {
                // High above the ground, the row simply follows the unit, starting 10 units behind
                // it, so ground is already in place when the unit comes back down.
                ground1.transform.position = new Vector2(GameInfoController.control.unit.transform.position.x - 10, _yPosGround);
                ground2.transform.position = new Vector2(ground1.transform.position.x + _ground2Offset * 2.0f, _yPosGround);
                ground3.transform.position = new Vector2(ground2.transform.position.x + _ground3Offset * 2.0f, _yPosGround);
                ground4.transform.position = new Vector2(ground3.transform.position.x + _ground4Offset * 2.0f, _yPosGround);
                ground5.transform.position = new Vector2(ground4.transform.position.x + _ground5Offset * 2.0f, _yPosGround);
            }
        }
        else
        {
            // Same snap as above, used when the unit has no rigidbody.
            ground1.transform.position = new Vector2(GameInfoController.control.unit.transform.position.x - 10, _yPosGround);
            ground2.transform.position = new Vector2(ground1.transform.position.x + _ground2Offset * 2.0f, _yPosGround);
            ground3.transform.position = new Vector2(ground2.transform.position.x + _ground3Offset * 2.0f, _yPosGround);
            ground4.transform.position = new Vector2(ground3.transform.position.x + _ground4Offset * 2.0f, _yPosGround);
            ground5.transform.position = new Vector2(ground4.transform.position.x + _ground5Offset * 2.0f, _yPosGround);
        }

        //////CHECKING THE TREES AND BUSHES DISTANCE FROM GROUND AND SKY
        if (GameInfoController.control.unitScriptRef.isCurrentlySkipping90000 == false)
        {
            // The tree and bush pool is checked only while isCurrentlySkipping90000 is false.
            // Props far behind the camera or more than 40 units above or below it are switched off
            // so ActivateTreeOrBush can reuse them.
            if (treesAndBushes[0].activeSelf && treesAndBushes[0].transform.position.x < (GameInfoController.control.cameramain.transform.position.x - GameInfoController.control.cameraDivided - 40) || treesAndBushes[0].transform.position.y > GameInfoController.control.cameramain.transform.position.y + 40 || treesAndBushes[0].transform.position.y < GameInfoController.control.cameramain.transform.position.y - 40)
            {
                treesAndBushes[0].SetActive(false);
            }
            if (treesAndBushes[1].activeSelf && treesAndBushes[1].transform.position.x < (GameInfoController.control.cameramain.transform.position.x - GameInfoController.control.cameraDivided - 40) || treesAndBushes[1].transform.position.y > GameInfoController.control.cameramain.transform.position.y + 40 || treesAndBushes[1].transform.position.y < GameInfoController.control.cameramain.transform.position.y - 40)
            {
                treesAndBushes[1].SetActive(false);
            }
            if (treesAndBushes[2].activeSelf && treesAndBushes[2].transform.position.x < (GameInfoController.control.cameramain.transform.position.x - GameInfoController.control.cameraDivided - 40) || treesAndBushes[2].transform.position.y > GameInfoController.control.cameramain.transform.position.y + 40 || treesAndBushes[2].transform.position.y < GameInfoController.control.cameramain.transform.position.y - 40)
            {
                treesAndBushes[2].SetActive(false);
            }
        }

        //////CHECKING SPECIAL CLOUD
        if (special_cloud.activeSelf && special_cloud.transform.position.x < (GameInfoController.control.cameramain.transform.position.x - GameInfoController.control.cameraDivided - 25) || special_cloud.transform.position.y > GameInfoController.control.cameramain.transform.position.y + 60 || special_cloud.transform.position.y < GameInfoController.control.cameramain.transform.position.y - 60)
        {
            // The special cloud uses wider limits than the other props: 25 behind the camera and
            // 60 above or below it. Once inactive, ActivateTreeOrBush may place it again.
            special_cloud.SetActive(false);
        }

        if (GameInfoController.control.unitScriptRef.rb != null)
        {
            float unit_altitude = GameInfoController.control.unit.transform.position.y;
            if (!GameInfoController.control.unitScriptRef.isCurrentlySkipping90000)
            {
                // The camera step since the last physics update. ParallaxingMountains also reads
                // this value further down.
                difference = (Vector2)GameInfoController.control.cameramain.transform.position - previousPos;

                /////PARALLAX HORIZON PROPS
                if (unit_altitude > 400 && !deep_space.activeSelf)
                {
                    for (int i = 0; i < treesAndBushes.Length; i++)
                    {
                        if ((treesAndBushes[i].activeSelf && treesAndBushes_sr[i].sprite == planets[0]) || (treesAndBushes[i].activeSelf && treesAndBushes_sr[i].sprite == planets[1]) || (treesAndBushes[i].activeSelf && treesAndBushes_sr[i].sprite == planets[2]) || (treesAndBushes[i].activeSelf && treesAndBushes_sr[i].sprite == planets[3]))
                        {
                            // Above altitude 400, while deep space is inactive, only active props
                            // showing one of planets[0] to planets[3] are moved by 94% of the
                            // camera step. Clouds and trees in the pool are not moved here.
                            treesAndBushes[i].transform.localPosition = new Vector3(treesAndBushes[i].transform.localPosition.x + difference.x * planetsParallaxSpeed, treesAndBushes[i].transform.localPosition.y + difference.y * planetsParallaxSpeed, zPosForBushes);
                        }
                    }
                }
                else
                {
                    // At or below altitude 400, or while deep space is active, the deep-space
                    // holder slides left by 0.00002 × horizontal velocity each step. At velocity x
                    // = 500 that is 0.01 units per step.
                    deep_space_props_holder.transform.localPosition = new Vector3(deep_space_props_holder.transform.localPosition.x - GameInfoController.control.unitScriptRef.rb.velocity.x * 0.00002f, deep_space_props_holder.transform.localPosition.y, zPosForBushes);
                }
            }
        }

        ////////PARALLAX MOUNTAINS
        ParallaxingMountains();

        //////RESET PARALLAX
        if ((Vector2)GameInfoController.control.cameramain.transform.position != previousPos)
        {
            // The camera position is stored last, so the next step's difference covers exactly one
            // physics step.
            previousPos = GameInfoController.control.cameramain.transform.position;
        }
    }

    /// <summary>
    /// Loads the selected level's ground and mountain sprites from Resources and names the mountain
    /// tiles. The level updaters use those names as state to decide which sprite comes next.
    /// Loading runs only while MOUNTAINS[0] is still named "BG1"; renaming it to "bg_1" means a
    /// second call skips the loading and only resets positions.
    /// </summary>
    private void SetUpMountains()
    {
        if (GameInfoController.control.levelSelected == 1)
        {
            // All five ground tiles get the same sprite, which keeps the equal-width assumption
            // used by the ground layout.
            if (MOUNTAINS[0].transform.name == "BG1")
            {
                _bg_1 = Resources.Load<Sprite>("sprites/bgitems/l1_bg_1");
                _bg_2 = Resources.Load<Sprite>("sprites/bgitems/l1_bg_2");
                _bg_3 = Resources.Load<Sprite>("sprites/bgitems/l1_bg_3");
                _bg_2alt = Resources.Load<Sprite>("sprites/bgitems/l1_bg_2alt");
                _bg_3alt = Resources.Load<Sprite>("sprites/bgitems/l1_bg_3alt");
                ground1_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l1_ground_1");
                ground2_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l1_ground_1");
                ground3_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l1_ground_1");
                ground4_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l1_ground_1");
                ground5_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l1_ground_1");
                MOUNTAINS_sr[0].sprite = _bg_1;
                MOUNTAINS[0].transform.name = "bg_1";
            }
            if (MOUNTAINS[1].transform.name == "BG2")
            {
                // Random.Range(0, 6) gives 0 to 5. Values 0 to 2 give the plain second tile and 3
                // to 5 give the alternative, so each has a 50% chance.
                int randomizeBG_2 = Random.Range(0, 6);
                if (randomizeBG_2 <= 2)
                {
                    MOUNTAINS_sr[1].sprite = _bg_2;
                    MOUNTAINS[1].transform.name = "bg_2";
                }
                else if (randomizeBG_2 >= 1)
                {
                    MOUNTAINS_sr[1].sprite = _bg_2alt;
                    MOUNTAINS[1].transform.name = "bg_2alt";
                }
            }
            if (MOUNTAINS[2].transform.name == "BG3")
            {
                // The third tile matches the variant chosen for the second, so a plain second tile
                // is followed by plain bg_3 and an alternative one by bg_3alt.
                if (MOUNTAINS[1].name == "bg_2")
                {
                    MOUNTAINS[2].transform.name = "bg_3";
                    MOUNTAINS_sr[2].sprite = _bg_3;
                }
                else if (MOUNTAINS[1].name == "bg_2alt")
                {
                    MOUNTAINS_sr[2].sprite = _bg_3alt;
                    MOUNTAINS[2].transform.name = "bg_3alt";
                }
            }
        }
        else if (GameInfoController.control.levelSelected == 2)
        {
            if (MOUNTAINS[0].transform.name == "BG1")
            {
                _bg_1 = Resources.Load<Sprite>("sprites/bgitems/l2_bg_1");
                _bg_2 = Resources.Load<Sprite>("sprites/bgitems/l2_bg_3");
                _bg_3 = Resources.Load<Sprite>("sprites/bgitems/l2_bg_2");
                ground1_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l2_ground_1");
                ground2_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l2_ground_1");
                ground3_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l2_ground_1");
                ground4_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l2_ground_1");
                ground5_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l2_ground_1");
                MOUNTAINS_sr[0].sprite = _bg_1;
                MOUNTAINS[0].transform.name = "bg_1";
                // Random.Range(0, 15) gives 0 to 14. Tile 0 gets _bg_2 for 0–2 (3 in 15), _bg_3
                // for 3–6 (4 in 15), and _bg_1 for 7–14 (8 in 15). Its name stays "bg_1" whatever
                // sprite it gets.
                int randomizeBG = Random.Range(0, 15);
                if (randomizeBG < 3)
                {
                    MOUNTAINS_sr[0].sprite = _bg_2;
                }
                else if (randomizeBG >= 3 && randomizeBG < 7)
                {
                    MOUNTAINS_sr[0].sprite = _bg_3;
                }
                else if (randomizeBG >= 7 && randomizeBG < 15)
                {
                    MOUNTAINS_sr[0].sprite = _bg_1;
                }
                MOUNTAINS_sr[1].sprite = _bg_1;
                MOUNTAINS[1].transform.name = "bg_1";
                MOUNTAINS_sr[2].sprite = _bg_1;
                MOUNTAINS[2].transform.name = "bg_1";
            }
        }
        else if (GameInfoController.control.levelSelected == 3)
        {
            if (MOUNTAINS[0].transform.name == "BG1")
            {
                _bg_1 = Resources.Load<Sprite>("sprites/bgitems/l3_bg_1");
                _bg_2 = Resources.Load<Sprite>("sprites/bgitems/l3_bg_2");
                _bg_3 = Resources.Load<Sprite>("sprites/bgitems/l3_bg_1");
                ground1_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l3_ground_1");
                ground2_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l3_ground_1");
                ground3_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l3_ground_1");
                ground4_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l3_ground_1");
                ground5_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l3_ground_1");
                MOUNTAINS_sr[0].sprite = _bg_1;
                MOUNTAINS[0].transform.name = "bg_1";
                MOUNTAINS_sr[1].sprite = _bg_2;
                MOUNTAINS[1].transform.name = "bg_1";
                MOUNTAINS_sr[2].sprite = _bg_1;
                MOUNTAINS[2].transform.name = "bg_1";
            }
        }
        else if (GameInfoController.control.levelSelected == 4)
        {
            if (MOUNTAINS[0].transform.name == "BG1")
            {
                _bg_1 = Resources.Load<Sprite>("sprites/bgitems/l4_bg_1");
                _bg_2 = Resources.Load<Sprite>("sprites/bgitems/l4_bg_1");
                _bg_3 = Resources.Load<Sprite>("sprites/bgitems/l4_bg_1");
                ground1_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l4_ground_1");
                ground2_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l4_ground_1");
                ground3_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l4_ground_1");
                ground4_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l4_ground_1");
                ground5_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l4_ground_1");
                MOUNTAINS_sr[0].sprite = _bg_1;
                MOUNTAINS[0].transform.name = "bg_1";
                MOUNTAINS_sr[1].sprite = _bg_1;
                MOUNTAINS[1].transform.name = "bg_1";
                MOUNTAINS_sr[2].sprite = _bg_1;
                MOUNTAINS[2].transform.name = "bg_1";
            }
        }
        else if (GameInfoController.control.levelSelected == 5)
        {
            if (MOUNTAINS[0].transform.name == "BG1")
            {
                _bg_1 = Resources.Load<Sprite>("sprites/bgitems/l5_bg_1");
                _bg_2 = Resources.Load<Sprite>("sprites/bgitems/l5_bg_1");
                _bg_3 = Resources.Load<Sprite>("sprites/bgitems/l5_bg_1");
                ground1_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l5_ground_1");
                ground2_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l5_ground_1");
                ground3_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l5_ground_1");
                ground4_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l5_ground_1");
                ground5_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l5_ground_1");
                MOUNTAINS_sr[0].sprite = _bg_1;
                MOUNTAINS[0].transform.name = "bg_1";
                MOUNTAINS_sr[1].sprite = _bg_1;
                MOUNTAINS[1].transform.name = "bg_1";
                MOUNTAINS_sr[2].sprite = _bg_1;
                MOUNTAINS[2].transform.name = "bg_1";
            }
        }
        else if (GameInfoController.control.levelSelected == 6)
        {
            if (MOUNTAINS[0].transform.name == "BG1")
            {
                _bg_1 = Resources.Load<Sprite>("sprites/bgitems/l6_bg_1");
                _bg_2 = Resources.Load<Sprite>("sprites/bgitems/l6_bg_1");
                _bg_3 = Resources.Load<Sprite>("sprites/bgitems/l6_bg_1");
                ground1_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l6_ground_1");
                ground2_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l6_ground_1");
                ground3_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l6_ground_1");
                ground4_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l6_ground_1");
                ground5_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l6_ground_1");
                MOUNTAINS_sr[0].sprite = _bg_1;
                MOUNTAINS[0].transform.name = "bg_1";
                MOUNTAINS_sr[1].sprite = _bg_1;
                MOUNTAINS[1].transform.name = "bg_1";
                MOUNTAINS_sr[2].sprite = _bg_1;
                MOUNTAINS[2].transform.name = "bg_1";
            }
        }
        else if (GameInfoController.control.levelSelected == 7)
        {
            if (MOUNTAINS[0].transform.name == "BG1")
            {
                _bg_1 = Resources.Load<Sprite>("sprites/bgitems/l7_bg_1");
                _bg_2 = Resources.Load<Sprite>("sprites/bgitems/l7_bg_1");
                _bg_3 = Resources.Load<Sprite>("sprites/bgitems/l7_bg_1");
                ground1_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l7_ground_1");
                ground2_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l7_ground_1");
                ground3_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l7_ground_1");
                ground4_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l7_ground_1");
                ground5_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l7_ground_1");
                MOUNTAINS_sr[0].sprite = _bg_1;
                MOUNTAINS[0].transform.name = "bg_1";
                MOUNTAINS_sr[1].sprite = _bg_1;
                MOUNTAINS[1].transform.name = "bg_1";
                MOUNTAINS_sr[2].sprite = _bg_1;
                MOUNTAINS[2].transform.name = "bg_1";
            }
        }
        else if (GameInfoController.control.levelSelected == 8)
        {
            if (MOUNTAINS[0].transform.name == "BG1")
            {
                _bg_1 = Resources.Load<Sprite>("sprites/bgitems/l8_bg_1");
                _bg_2 = Resources.Load<Sprite>("sprites/bgitems/l8_bg_1");
                _bg_3 = Resources.Load<Sprite>("sprites/bgitems/l8_bg_1");
                ground1_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l8_ground_1");
                ground2_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l8_ground_1");
                ground3_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l8_ground_1");
                ground4_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l8_ground_1");
                ground5_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l8_ground_1");
                MOUNTAINS_sr[0].sprite = _bg_1;
                MOUNTAINS[0].transform.name = "bg_1";
                MOUNTAINS_sr[1].sprite = _bg_1;
                MOUNTAINS[1].transform.name = "bg_1";
                MOUNTAINS_sr[2].sprite = _bg_1;
                MOUNTAINS[2].transform.name = "bg_1";
            }
        }

        // Called after the sprite swap so ground half widths and mountain spacing are measured
        // from the new sprites.
        ResetPositions();
    }

    /// <summary>
    /// Below unit altitude 100, mountains move by a share of the camera step. Above it, they are
    /// pinned at a fixed distance from the unit.
    /// </summary>
    private void ParallaxingMountains()
    {
        if (GameInfoController.control.unit.transform.position.y < 100)
        {
            // Each tile's local x moves by 94% of the camera's x step, while local y and z are
            // fixed at -1.6 and 100. If the parent does not move, a 10-unit camera move shifts the
            // mountains by 9.4, so they trail by 0.6.
            MOUNTAINS[0].transform.localPosition = new Vector3(MOUNTAINS[0].transform.localPosition.x + difference.x * mountainsParallaxSpeed, -1.6f, 100);
            MOUNTAINS[1].transform.localPosition = new Vector3(MOUNTAINS[1].transform.localPosition.x + difference.x * mountainsParallaxSpeed, -1.6f, 100);
            MOUNTAINS[2].transform.localPosition = new Vector3(MOUNTAINS[2].transform.localPosition.x + difference.x * mountainsParallaxSpeed, -1.6f, 100);
        }
        else
        {
            // At height, the row is rebuilt every step starting 25 units behind the unit. The
            // tiles are spaced by tile 0's width minus 0.01, as in ResetPositions.
            MOUNTAINS[0].transform.position = new Vector3(GameInfoController.control.unit.transform.position.x - 25, -0.08768610f, 100);
            MOUNTAINS[1].transform.position = new Vector3((MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MOUNTAINS[0].transform.position.y, 100f);
            MOUNTAINS[2].transform.position = new Vector3((MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MOUNTAINS[0].transform.position.y, 100f);
        }
    }

    /// <summary>
    /// Called from elsewhere with a spawn point. First, if the special cloud is hidden and the unit
    /// is below y = 930, it is placed ahead of the unit. Then the first inactive prop in the pool
    /// is set up as a planet, cloud or tree, depending on the unit's altitude band. At most one
    /// prop is changed per call.
    /// </summary>
    public void ActivateTreeOrBush(Vector3 position)
    {
        //////SPECIAL CLOUD SPAWN
        if (special_cloud.activeSelf == false)
        {
            if (GameInfoController.control.unit.transform.position.y < 930)
            {
                Vector2 speedRatio_normalized;
                speedRatio_normalized = GameInfoController.control.unitScriptRef.rb.velocity.normalized;
                // The cloud is placed along the unit's direction of motion, 80 units out
                // horizontally and 25 vertically. With velocity (3, 4), the normalized direction
                // (0.6, 0.8) places it 48 units ahead and 20 above. A zero velocity normalizes to
                // zero, which puts the cloud on the unit.
                special_cloud.transform.position = new Vector2(GameInfoController.control.unit.transform.position.x + speedRatio_normalized.x * 80, GameInfoController.control.unit.transform.position.y + speedRatio_normalized.y * 25);

                /////DISPLAYING THE CLOUD ON THE VISIBLE SCREEN (NOT CUTTING OFF BY THE CAMERA)
                if (special_cloud.transform.position.x > GameInfoController.control.cameramain.transform.position.x + GameInfoController.control.cameraDivided)
                {
                    // If the cloud lands past the camera's right edge (camera x + cameraDivided),
                    // only its y is varied by up to 6 units so its x stays put. Otherwise its x is
                    // varied. Either way z is set to 95.
                    special_cloud.transform.position = new Vector3(special_cloud.transform.position.x, special_cloud.transform.position.y + UnityEngine.Random.Range(-6f, 6f), 95f);
                }
                else
                {
                    special_cloud.transform.position = new Vector3(special_cloud.transform.position.x + UnityEngine.Random.Range(-6f, 6f), special_cloud.transform.position.y, 95f);
                }

                // A cloud below the floor is lifted to clouds_lowest_possible_y_pos. It is shown
                // only if the unit is at altitude 40 or more; otherwise it stays hidden until a
                // later call.
                if (special_cloud.transform.position.y < clouds_lowest_possible_y_pos)
                {
                    special_cloud.transform.position = new Vector3(special_cloud.transform.position.x, clouds_lowest_possible_y_pos, 95f);
                    if (GameInfoController.control.unit.transform.position.y < 40)
                    {
                        special_cloud.SetActive(false);
                    }
                    else
                    {
                        special_cloud.SetActive(true);
                    }
                }
                else
                {
                    special_cloud.SetActive(true);
                }

                // Alpha uses the same fade as in Late_Start, based on the unit's current height.
                // For level 2 at y = 300 the factor is 0.3 and the alpha is 255 − 225 × 0.3 =
                // 187.5.
                float cloud_alpha = Mathf.Lerp(cloud_alpha_max_no_alpha, 30, GameInfoController.control.unit.transform.position.y * cloud_alpha_multiplier_custom_for_each_level);
                cloud_lvl_color = hexColor(cloud_hex_color_r, cloud_hex_color_g, cloud_hex_color_b, cloud_alpha);
                special_cloud_sr.color = cloud_lvl_color;
                special_cloud_sr.sprite = cloudSprites[UnityEngine.Random.Range(0, cloudSprites.Length)];
            }
        }

        /////CHECKING WHICH ONE OF THE TREES/BUSHES IS AVAILABLE FOR ACTIVATION
        for (int i = 0; i < treesAndBushes.Length; i++)
        {
            // Only the first inactive prop is considered. The break at the end of this block runs
            // even when no altitude band spawns anything, for example when a planet would be too
            // close to the last one.
            if (treesAndBushes[i].activeSelf == false)
            {
                ///////////CHECK IF THE DEEP SPACE SECTION IS ALREADY IN PLACE + PLANETS TO RENDER (IF YES)
                if (GameInfoController.control.unit.transform.position.y >= (GameInfoController.control.deep_space_appear_at + 1000))
                {
                    /////CHEKCING IF UNIT IS\N'T IN 90K SKIP
                    if (GameInfoController.control.unitScriptRef.isCurrentlySkipping90000 == false)
                    {
                        int planetDistancer;
                        // Straight-line distance from the last planet spawn point, cast to int, so
                        // the fractional part is dropped.
                        planetDistancer = (int)Vector2.Distance(lastPositionSinceLastSpawnedPlanet, GameInfoController.control.unit.transform.position);
                        // Deep-space props are spaced far apart and need more than 15500 units
                        // between spawns. Ordinary space planets below need only 200.
                        if (planetDistancer > 15500)
                        {
                            // With int arguments, the index can be any entry of
                            // deep_space_sprites.
                            int random_planet_index = Random.Range(0, deep_space_sprites.Length);
                            treesAndBushes_sr[i].sprite = deep_space_sprites[random_planet_index];
                            float upscaler = UnityEngine.Random.Range(2.8f, 3.0f);
                            treesAndBushes[i].transform.localScale = new Vector2(upscaler, upscaler);
                            // Random.Range(1, 5) gives 1 to 4. Value 1 keeps the sprite upright, 2
                            // mirrors x, 3 mirrors y and 4 mirrors both. The sprite at index 3
                            // instead draws from 1 to 9 and mirrors x on 6 to 9, a chance of 4 in
                            // 9.
                            if (random_planet_index != 3)
                            {
                                int randomFlipper = Random.Range(1, 5);
                                if (randomFlipper == 2)
                                {
                                    treesAndBushes[i].transform.localScale = new Vector2(-upscaler, treesAndBushes[i].transform.localScale.y);
                                }
                                if (randomFlipper == 3)
                                {
                                    treesAndBushes[i].transform.localScale = new Vector2(treesAndBushes[i].transform.localScale.y, -upscaler);
                                }
                                if (randomFlipper == 4)
                                {
                                    treesAndBushes[i].transform.localScale = new Vector2(-upscaler, -upscaler);
                                }
                            }
                            else
                            {
                                int randomFlipper = Random.Range(1, 10);
                                if (randomFlipper > 5)
                                {
                                    treesAndBushes[i].transform.localScale = new Vector2(-upscaler, treesAndBushes[i].transform.localScale.y);
                                }
                            }

                            //////////UPDATING PROPLOCATION AND LASTPOSOFPLANET VARIABLE
                            lastPositionSinceLastSpawnedPlanet = GameInfoController.control.unit.transform.position;
                            treesAndBushes[i].SetActive(true);
                            // Parenting to deep_space_props_holder makes the prop slide with the
                            // holder's drift in FixedUpdate. The world position set on the next
                            // line puts it 35 units ahead of the unit and up to 6 units above or
                            // below it.
                            treesAndBushes[i].transform.SetParent(deep_space_props_holder.transform);
                            treesAndBushes[i].transform.position = new Vector3(GameInfoController.control.unit.transform.position.x + 35, GameInfoController.control.unit.transform.position.y + UnityEngine.Random.Range(-6f, 6f), zPosForBushes);
                            treesAndBushes_sr[i].color = new Vector4(1f, 1f, 1f, 1f);
                        }
                    }
                }
                ///////////CHECK IF SPACE IS ALREADY IN PLACE OR UNIT FALLS FROM OUTER SPACE (IF YES)
                else if (GameInfoController.control.unit.transform.position.y >= (GameInfoController.control.space_appear_at - 20) && GameInfoController.control.unitScriptRef.rb.velocity.y > 0 || GameInfoController.control.unit.transform.position.y >= 1500 && GameInfoController.control.unitScriptRef.rb.velocity.y < 0)
                {
                    // The space band applies while climbing from 20 below space_appear_at, or
                    // while falling from y = 1500 or higher. No planet is spawned while deep_space
                    // is active.
                    if (deep_space.activeSelf == false)
                    {
                        Vector2 speedRatio_normalized;
                        // The camera's last step, normalized, is used as the direction for placing
                        // the planet ahead of the view.
                        speedRatio_normalized = difference.normalized;

                        int planetDistancer;
                        planetDistancer = (int)Vector2.Distance(lastPositionSinceLastSpawnedPlanet, GameInfoController.control.unit.transform.position);
                        if (planetDistancer > 200)
                        {
                            // Random.Range(0, 4) gives 0 to 3, so planets[] needs at least four
                            // entries. These are the same four sprites that the parallax check in
                            // FixedUpdate looks for.
                            int random_planet_index = Random.Range(0, 4);
                            treesAndBushes_sr[i].sprite = planets[random_planet_index];
                            float upscaler = UnityEngine.Random.Range(0.8f, 1.0f);
                            treesAndBushes[i].transform.localScale = new Vector2(upscaler, upscaler);
                            // Same flip table as for deep space: 1 upright, 2 mirrored x, 3
                            // mirrored y, 4 mirrored in both directions.
                            int randomFlipper = Random.Range(1, 5);
                            if (randomFlipper == 2)
                            {
                                treesAndBushes[i].transform.localScale = new Vector2(-upscaler, treesAndBushes[i].transform.localScale.y);
                            }
                            if (randomFlipper == 3)
                            {
                                treesAndBushes[i].transform.localScale = new Vector2(treesAndBushes[i].transform.localScale.y, -upscaler);
                            }
                            if (randomFlipper == 4)
                            {
                                treesAndBushes[i].transform.localScale = new Vector2(-upscaler, -upscaler);
                            }

                            ////////UPDATING PROPLOCATION AND LASTPOSOFPLANET VARIABLE
                            treesAndBushes[i].transform.SetParent(transform);
                            // The spawn point is recorded before placement, so the next planet
                            // must be more than 200 units from here.
                            lastPositionSinceLastSpawnedPlanet = GameInfoController.control.unit.transform.position;
                            // The planet goes 40 units ahead along the camera's horizontal
                            // direction and 35 along its vertical direction, plus up to 5 units of
                            // random offset on each axis. Moving right at (1, 0), it lands 35 to
                            // 45 units ahead and within 5 units above or below.
                            treesAndBushes[i].transform.position = new Vector3(GameInfoController.control.unit.transform.position.x + speedRatio_normalized.x * 40 + UnityEngine.Random.Range(-5f, 5f), GameInfoController.control.unit.transform.position.y + speedRatio_normalized.y * 35 + UnityEngine.Random.Range(-5f, 5f), zPosForBushes);
                            treesAndBushes[i].SetActive(true);
                            treesAndBushes_sr[i].color = new Vector4(1f, 1f, 1f, 1f);
                        }
                    }
                }
                ///////////CHECK IF CLOUDS ARE ALREADY IN PLACE OR UNIT IS CLOSE TO SUCEEDING THE HEIGHT OF THE CLOUDS (IF YES)
                else if (GameInfoController.control.unit.transform.position.y >= 16 && GameInfoController.control.unit.transform.position.y < (GameInfoController.control.space_appear_at - 20))
                {
                    // The cloud band runs from y = 16 up to 20 below space_appear_at, so it meets
                    // the space band's climbing threshold exactly.
                    treesAndBushes_sr[i].sprite = cloudSprites[Random.Range(0, cloudSprites.Length)];
                    // Clouds are scaled uniformly between 0.9 and 2.0 before any mirroring.
                    float upscaler = UnityEngine.Random.Range(0.9f, 2.0f);
                    treesAndBushes[i].transform.localScale = new Vector2(upscaler, upscaler);
                    int randomFlipper = Random.Range(1, 2);
                    if (randomFlipper == 0)
                    {
                        treesAndBushes[i].transform.localScale = new Vector2(upscaler, upscaler);
                    }
                    if (randomFlipper == 1)
                    {
                        treesAndBushes[i].transform.localScale = new Vector2(-upscaler, upscaler);
                    }
                    // Clouds use the diffuse material.
                    treesAndBushes_sr[i].material = diffuse;
                    treesAndBushes[i].SetActive(true);
                    // X is offset by half the cloud's rendered width from the given spawn point,
                    // and y is the unit's height plus or minus 10, so clouds surround the unit
                    // rather than the ground.
                    treesAndBushes[i].transform.position = new Vector3(position.x + treesAndBushes_sr[i].bounds.size.x * .5f, GameInfoController.control.unit.transform.position.y + Random.Range(-10f, 10f), zPosForBushes);
                    ///////////CHECKING IF CLOUD HEIGHT IS BELOW THE LIMIT
                    if (treesAndBushes[i].transform.position.y < clouds_lowest_possible_y_pos)
                    {
                        treesAndBushes[i].transform.position = new Vector3(treesAndBushes[i].transform.position.x, clouds_lowest_possible_y_pos, zPosForBushes);
                        if (GameInfoController.control.unit.transform.position.y < 40)
                        {
                            treesAndBushes[i].SetActive(false);
                        }
                    }

                    // Clouds in the pool get the same altitude-based tint as the special cloud.
                    float cloud_alpha = Mathf.Lerp(cloud_alpha_max_no_alpha, 30, GameInfoController.control.unit.transform.position.y * cloud_alpha_multiplier_custom_for_each_level);
                    cloud_lvl_color = hexColor(cloud_hex_color_r, cloud_hex_color_g, cloud_hex_color_b, cloud_alpha);
                    treesAndBushes_sr[i].color = cloud_lvl_color;
                }

                //////////GROUND LEVEL: TREES AND BUSHES
                else if (GameInfoController.control.unit.transform.position.y < 16)
                {
                    // Ground band, below altitude 16: a random tree or bush sprite is placed on
                    // the stored prop row, one full sprite width to the right of the spawn point.
                    treesAndBushes_sr[i].sprite = treesAndBushesSprites[Random.Range(0, treesAndBushesSprites.Length)];
                    treesAndBushes[i].transform.position = new Vector3(position.x + treesAndBushes_sr[i].bounds.size.x * 1f, treesAndBushesPos, zPosForBushes);
                    treesAndBushes[i].SetActive(true);

                    /////CASTING PROPS TO THE SAME RANDOMIZED DIRECTION (IF UNIT IS SKIPS FROM ONE PROP TO OTHER)
                    if (treesAndBushes[i].transform.localScale.y < 0)
                    {
                        treesAndBushes[i].transform.localScale = new Vector2(Mathf.Abs(treesAndBushes[i].transform.localScale.x), Mathf.Abs(treesAndBushes[i].transform.localScale.x));
                    }
                    // Random.Range(1, 3) gives 1 or 2, so trees and bushes are mirrored on x half
                    // the time, after being scaled uniformly between 0.8 and 1.0.
                    float upscaler = UnityEngine.Random.Range(0.8f, 1.0f);
                    treesAndBushes[i].transform.localScale = new Vector2(upscaler, upscaler);
                    int randomFlipper = Random.Range(1, 3);
                    if (randomFlipper == 2)
                    {
                        treesAndBushes[i].transform.localScale = new Vector2(-upscaler, treesAndBushes[i].transform.localScale.y);
                    }
                    treesAndBushes_sr[i].color = new Vector4(1f, 1f, 1f, 1f);
                }

                // Stops after the first inactive prop so a single call never fills more than one
                // pool slot.
                break;
            }
        }
    }

    /// <summary>
    /// Turns 0–255 channel values into the 0–1 range Unity colors use, for example (89, 90, 176,
    /// 160) → (0.349, 0.353, 0.690, 0.627). The Vector4 result converts implicitly wherever a Color
    /// is expected. Values are not clamped.
    /// </summary>
    public static Vector4 hexColor(float r, float g, float b, float a)
    {
        Vector4 color = new Vector4(r / 255.0f, g / 255.0f, b / 255.0f, a / 255.0f);
        return color;
    }

    /// <summary>
    /// One tick of the level 1 updater. Near the ground it either rebuilds the mountain row (at
    /// high speed) or recycles one mountain tile, choosing its sprite from the tile it will follow.
    /// It then updates the sky gradient, waits 0.01 seconds and starts a new copy of itself. The
    /// loop continues until the coroutines on this object are stopped.
    /// </summary>
    IEnumerator BackgroundUpdater_LVL_1(List<ColorSegment> color_segments)
    {
        // Mountain handling happens only below altitude 100. Above that, ParallaxingMountains pins
        // the row to the unit.
        if (GameInfoController.control.unit.transform.position.y < 100)
        {
            // Above speed 1000, the mountains' parent is moved to camera x plus or minus 10 at a
            // fixed height. The tiles are then laid out from local x = -10, each spaced one tile-0
            // width minus 0.01 apart.
            if (GameInfoController.control.unitScriptRef.rb.velocity.magnitude > 1000)
            {
                MOUNTAINS[0].transform.parent.transform.position = new Vector3(GameInfoController.control.cameramain.transform.position.x + Random.Range(-10.0f, 10.0f), 1.512314f, 0.0f);
                MOUNTAINS[0].transform.localPosition = new Vector3(-10, MOUNTAINS[0].transform.localPosition.y, 100);
                MOUNTAINS[1].transform.localPosition = new Vector3((MOUNTAINS[0].transform.localPosition.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MOUNTAINS[0].transform.localPosition.y, 100f);
                MOUNTAINS[2].transform.localPosition = new Vector3((MOUNTAINS[1].transform.localPosition.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MOUNTAINS[0].transform.localPosition.y, 100f);
            }
            else
            {
                // A tile is recycled once its x + 10 falls behind camera x minus its own width.
                // With camera x = 200 and a width of 30, tile 0 is recycled when its x drops below
                // 160.
                if (MOUNTAINS[0].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[0].bounds.size.x))
                {
                    // The tile names form a chain: bg_1 is followed by bg_2 or bg_2alt, those by
                    // bg_3, and bg_3 by bg_1. A recycled tile 0 follows tile 2, so tile 2's name
                    // picks the next sprite.
                    if (MOUNTAINS[2].name == "bg_1")
                    {
                        // Random.Range(0, 20) gives 0 to 19. Values 0 to 15 (16 in 20) give _bg_2
                        // and 16 to 19 (4 in 20) give _bg_2alt.
                        int randomizedBG = Random.Range(0, 20);
                        if (randomizedBG <= 15)
                        {
                            MOUNTAINS_sr[0].sprite = _bg_2;
                            MOUNTAINS[0].transform.name = "bg_2";
                        }
                        else if (randomizedBG >= 1)
                        {
                            MOUNTAINS_sr[0].sprite = _bg_2alt;
                            MOUNTAINS[0].transform.name = "bg_2alt";
                        }
                    }
                    else if (MOUNTAINS[2].name == "bg_2")
                    {
                        MOUNTAINS_sr[0].sprite = _bg_3;
                        MOUNTAINS[0].transform.name = "bg_3";
                    }
                    else if (MOUNTAINS[2].name == "bg_2alt")
                    {
                        // The alternative third sprite is still named "bg_3", so the next tile in
                        // the chain after it goes back to bg_1.
                        MOUNTAINS_sr[0].sprite = _bg_3alt;
                        MOUNTAINS[0].transform.name = "bg_3";
                    }
                    else if (MOUNTAINS[2].name == "bg_3")
                    {
                        MOUNTAINS_sr[0].sprite = _bg_1;
                        MOUNTAINS[0].transform.name = "bg_1";
                    }
                    // The recycled tile goes after tile 2, one width minus 0.01 further right, at
                    // height MountYPos and z = 100.
                    MOUNTAINS[0].transform.position = new Vector3((MOUNTAINS[2].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[1].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[1].bounds.size.x))
                {
                    if (MOUNTAINS[0].name == "bg_1")
                    {
                        int randomizedBG = Random.Range(0, 2);
                        if (randomizedBG == 0)
                        {
                            MOUNTAINS_sr[1].sprite = _bg_2;
                            MOUNTAINS[1].transform.name = "bg_2";
                        }
                        else if (randomizedBG >= 1)
                        {
                            MOUNTAINS_sr[1].sprite = _bg_2alt;
                            MOUNTAINS[1].transform.name = "bg_2alt";
                        }
                    }
                    else if (MOUNTAINS[0].name == "bg_2")
                    {
                        MOUNTAINS_sr[1].sprite = _bg_3;
                        MOUNTAINS[1].transform.name = "bg_3";
                    }
                    else if (MOUNTAINS[0].name == "bg_2alt")
                    {
                        MOUNTAINS_sr[1].sprite = _bg_3alt;
                        MOUNTAINS[1].transform.name = "bg_3";
                    }
                    else if (MOUNTAINS[0].name == "bg_3")
                    {
                        MOUNTAINS_sr[1].sprite = _bg_1;
                        MOUNTAINS[1].transform.name = "bg_1";
                    }
                    MOUNTAINS[1].transform.position = new Vector3((MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[1].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[2].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[2].bounds.size.x))
                {
                    if (MOUNTAINS[1].name == "bg_1")
                    {
                        int randomizedBG = Random.Range(0, 2);
                        if (randomizedBG == 0)
                        {
                            MOUNTAINS_sr[2].sprite = _bg_2;
                            MOUNTAINS[2].transform.name = "bg_2";
                        }
                        else if (randomizedBG >= 1)
                        {
                            MOUNTAINS_sr[2].sprite = _bg_2alt;
                            MOUNTAINS[2].transform.name = "bg_2alt";
                        }
                    }
                    else if (MOUNTAINS[1].name == "bg_2")
                    {
                        MOUNTAINS_sr[2].sprite = _bg_3;
                        MOUNTAINS[2].transform.name = "bg_3";
                    }
                    else if (MOUNTAINS[1].name == "bg_2alt")
                    {
                        MOUNTAINS_sr[2].sprite = _bg_3alt;
                        MOUNTAINS[2].transform.name = "bg_3";
                    }
                    else if (MOUNTAINS[1].name == "bg_3")
                    {
                        MOUNTAINS_sr[2].sprite = _bg_1;
                        MOUNTAINS[2].transform.name = "bg_1";
                    }
                    MOUNTAINS[2].transform.position = new Vector3((MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[2].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
            }
        }

        BackgroundGradient(color_segments);
        yield return new WaitForSeconds(0.01f);
        // Each tick ends by starting a fresh copy of this coroutine instead of looping inside it,
        // so only one copy is ever waiting at a time.
        StartCoroutine(BackgroundUpdater_LVL_1(color_segments));
    }

    /// <summary>
    /// Level 2 updater. Unlike level 1, it does not use tile names: each recycled tile draws a
    /// fresh weighted-random sprite.
    /// </summary>
    IEnumerator BackgroundUpdater_LVL_2(List<ColorSegment> color_segments)
    {
        if (GameInfoController.control.unit.transform.position.y < 100)
        {
            if (GameInfoController.control.unitScriptRef.rb.velocity.magnitude > 1000)
            {
                MOUNTAINS[0].transform.parent.transform.position = new Vector3(GameInfoController.control.cameramain.transform.position.x + Random.Range(-10.0f, 10.0f), 1.512314f, 0.0f);
                MOUNTAINS[0].transform.localPosition = new Vector3(-10, MOUNTAINS[0].transform.localPosition.y, 100);
                MOUNTAINS[1].transform.localPosition = new Vector3((MOUNTAINS[0].transform.localPosition.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MOUNTAINS[0].transform.localPosition.y, 100f);
                MOUNTAINS[2].transform.localPosition = new Vector3((MOUNTAINS[1].transform.localPosition.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MOUNTAINS[0].transform.localPosition.y, 100f);
            }
            else
            {
                if (MOUNTAINS[0].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[0].bounds.size.x))
                {
                    // Random.Range(0, 100) with int arguments gives a whole number from 0 to 99,
                    // stored as a float. Values 0 to 92 (93%) give _bg_1, 93 to 96 (4%) give _bg_2
                    // and 97 to 99 (3%) give _bg_3.
                    float randomiser = Random.Range(0, 100);
                    if (randomiser <= 92)
                    {
                        MOUNTAINS_sr[0].sprite = _bg_1;
                    }
                    else if (randomiser > 92 && randomiser < 97)
                    {
                        MOUNTAINS_sr[0].sprite = _bg_2;
                    }
                    else if (randomiser >= 97)
                    {
                        MOUNTAINS_sr[0].sprite = _bg_3;
                    }
                    // The tile is placed after the trailing end of the row, spaced by its own new
                    // width minus 0.01.
                    MOUNTAINS[0].transform.position = new Vector3((MOUNTAINS[2].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[1].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[1].bounds.size.x))
                {
                    float randomiser = Random.Range(0, 100);
                    if (randomiser <= 92)
                    {
                        MOUNTAINS_sr[1].sprite = _bg_1;
                    }
                    else if (randomiser > 92 && randomiser < 97)
                    {
                        MOUNTAINS_sr[1].sprite = _bg_2;
                    }
                    else if (randomiser >= 97)
                    {
                        MOUNTAINS_sr[1].sprite = _bg_3;
                    }
                    MOUNTAINS[1].transform.position = new Vector3((MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[1].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[2].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[2].bounds.size.x))
                {
                    float randomiser = Random.Range(0, 100);
                    if (randomiser <= 92)
                    {
                        MOUNTAINS_sr[2].sprite = _bg_1;
                    }
                    else if (randomiser > 92 && randomiser < 97)
                    {
                        MOUNTAINS_sr[2].sprite = _bg_2;
                    }
                    else if (randomiser >= 97)
                    {
                        MOUNTAINS_sr[2].sprite = _bg_3;
                    }
                    MOUNTAINS[2].transform.position = new Vector3((MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[2].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
            }
        }

        BackgroundGradient(color_segments);
        yield return new WaitForSeconds(0.01f);
        StartCoroutine(BackgroundUpdater_LVL_2(color_segments));
    }

    /// <summary>
    /// Level 3 updater. Recycled tiles alternate between _bg_1 and _bg_2 based on the name of the
    /// tile they follow. The recycle check runs twice per tick, so up to two tiles can move in one
    /// tick when the camera has jumped ahead.
    /// </summary>
    IEnumerator BackgroundUpdater_LVL_3(List<ColorSegment> color_segments)
    {
        if (GameInfoController.control.unit.transform.position.y < 100)
        {
            if (GameInfoController.control.unitScriptRef.rb.velocity.magnitude > 1000)
            {
                MOUNTAINS[0].transform.parent.transform.position = new Vector3(GameInfoController.control.cameramain.transform.position.x + Random.Range(-10.0f, 10.0f), 1.512314f, 0.0f);
                MOUNTAINS[0].transform.localPosition = new Vector3(-10, MOUNTAINS[0].transform.localPosition.y, 100);
                MOUNTAINS[1].transform.localPosition = new Vector3((MOUNTAINS[0].transform.localPosition.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MOUNTAINS[0].transform.localPosition.y, 100f);
                MOUNTAINS[2].transform.localPosition = new Vector3((MOUNTAINS[1].transform.localPosition.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MOUNTAINS[0].transform.localPosition.y, 100f);
            }
            else
            {
                if (MOUNTAINS[0].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[0].bounds.size.x))
                {
                    // bg_1 is followed by bg_2 and bg_2 by bg_1. A tile with any other name keeps
                    // its sprite and name but is still moved.
                    if (MOUNTAINS[2].name == "bg_1")
                    {
                        MOUNTAINS_sr[0].sprite = _bg_2;
                        MOUNTAINS[0].transform.name = "bg_2";
                    }
                    else if (MOUNTAINS[2].name == "bg_2")
                    {
                        MOUNTAINS_sr[0].sprite = _bg_1;
                        MOUNTAINS[0].transform.name = "bg_1";
                    }
                    MOUNTAINS[0].transform.position = new Vector3((MOUNTAINS[2].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[1].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[1].bounds.size.x))
                {
                    if (MOUNTAINS[0].name == "bg_1")
                    {
                        MOUNTAINS_sr[1].sprite = _bg_2;
                        MOUNTAINS[1].transform.name = "bg_2";
                    }
                    else if (MOUNTAINS[0].name == "bg_2")
                    {
                        MOUNTAINS_sr[1].sprite = _bg_1;
                        MOUNTAINS[1].transform.name = "bg_1";
                    }
                    MOUNTAINS[1].transform.position = new Vector3((MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[1].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[2].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[2].bounds.size.x))
                {
                    if (MOUNTAINS[1].name == "bg_1")
                    {
                        MOUNTAINS_sr[2].sprite = _bg_2;
                        MOUNTAINS[2].transform.name = "bg_2";
                    }
                    else if (MOUNTAINS[1].name == "bg_2")
                    {
                        MOUNTAINS_sr[2].sprite = _bg_1;
                        MOUNTAINS[2].transform.name = "bg_1";
                    }
                    MOUNTAINS[2].transform.position = new Vector3((MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[2].bounds.size.x - 0.01f)), MountYPos, 100f);
                }

                // This second pass uses positions already updated by the first pass, so a tile
                // moved there counts as ahead of the camera here.
                if (MOUNTAINS[0].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[0].bounds.size.x))
                {
                    if (MOUNTAINS[2].name == "bg_1")
                    {
                        MOUNTAINS_sr[0].sprite = _bg_2;
                        MOUNTAINS[0].transform.name = "bg_2";
                    }
                    else if (MOUNTAINS[2].name == "bg_2")
                    {
                        MOUNTAINS_sr[0].sprite = _bg_1;
                        MOUNTAINS[0].transform.name = "bg_1";
                    }
                    MOUNTAINS[0].transform.position = new Vector3((MOUNTAINS[2].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[1].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[1].bounds.size.x))
                {
                    if (MOUNTAINS[0].name == "bg_1")
                    {
                        MOUNTAINS_sr[1].sprite = _bg_2;
                        MOUNTAINS[1].transform.name = "bg_2";
                    }
                    else if (MOUNTAINS[0].name == "bg_2")
                    {
                        MOUNTAINS_sr[1].sprite = _bg_1;
                        MOUNTAINS[1].transform.name = "bg_1";
                    }
                    MOUNTAINS[1].transform.position = new Vector3((MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[1].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[2].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[2].bounds.size.x))
                {
                    if (MOUNTAINS[1].name == "bg_1")
                    {
                        MOUNTAINS_sr[2].sprite = _bg_2;
                        MOUNTAINS[2].transform.name = "bg_2";
                    }
                    else if (MOUNTAINS[1].name == "bg_2")
                    {
                        MOUNTAINS_sr[2].sprite = _bg_1;
                        MOUNTAINS[2].transform.name = "bg_1";
                    }
                    MOUNTAINS[2].transform.position = new Vector3((MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[2].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
            }
        }

        BackgroundGradient(color_segments);
        yield return new WaitForSeconds(0.01f);
        StartCoroutine(BackgroundUpdater_LVL_3(color_segments));
    }

    /// <summary>
    /// Level 4 updater: mountain tiles are recycled without changing their sprites, since
    /// SetUpMountains gave all three the same sprite for this level. Each tick checks twice and the
    /// gradient is then updated.
    /// </summary>
    IEnumerator BackgroundUpdater_LVL_4(List<ColorSegment> color_segments)
    {
        if (GameInfoController.control.unit.transform.position.y < 100)
        {
            if (GameInfoController.control.unitScriptRef.rb.velocity.magnitude > 1000)
            {
                MOUNTAINS[0].transform.parent.transform.position = new Vector3(GameInfoController.control.cameramain.transform.position.x + Random.Range(-10.0f, 10.0f), 1.512314f, 0.0f);
                MOUNTAINS[0].transform.localPosition = new Vector3(-10, MOUNTAINS[0].transform.localPosition.y, 100);
                MOUNTAINS[1].transform.localPosition = new Vector3((MOUNTAINS[0].transform.localPosition.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MOUNTAINS[0].transform.localPosition.y, 100f);
                MOUNTAINS[2].transform.localPosition = new Vector3((MOUNTAINS[1].transform.localPosition.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MOUNTAINS[0].transform.localPosition.y, 100f);
            }
            else
            {
                // First pass: at most one tile is moved.
                if (MOUNTAINS[0].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[0].bounds.size.x))
                {
                    MOUNTAINS[0].transform.position = new Vector3((MOUNTAINS[2].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[1].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[1].bounds.size.x))
                {
                    MOUNTAINS[1].transform.position = new Vector3((MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[1].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[2].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[2].bounds.size.x))
                {
                    MOUNTAINS[2].transform.position = new Vector3((MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[2].bounds.size.x - 0.01f)), MountYPos, 100f);
                }

                // Second pass. Tile 0 is checked on its own and tiles 1 and 2 share an else-if, so
                // up to two more tiles can be moved in the same tick.
                if (MOUNTAINS[0].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[0].bounds.size.x))
                {
                    MOUNTAINS[0].transform.position = new Vector3((MOUNTAINS[2].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                if (MOUNTAINS[1].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[1].bounds.size.x))
                {
                    MOUNTAINS[1].transform.position = new Vector3((MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[1].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[2].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[2].bounds.size.x))
                {
                    MOUNTAINS[2].transform.position = new Vector3((MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[2].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
            }
        }

        BackgroundGradient(color_segments);
        yield return new WaitForSeconds(0.01f);
        StartCoroutine(BackgroundUpdater_LVL_4(color_segments));
    }

    /// <summary>
    /// Level 5 updater. It behaves like level 4: tiles are moved without sprite changes, with two
    /// passes per tick, and the loop restarts every 0.01 seconds.
    /// </summary>
    IEnumerator BackgroundUpdater_LVL_5(List<ColorSegment> color_segments)
    {
        if (GameInfoController.control.unit.transform.position.y < 100)
        {
            if (GameInfoController.control.unitScriptRef.rb.velocity.magnitude > 1000)
            {
                MOUNTAINS[0].transform.parent.transform.position = new Vector3(GameInfoController.control.cameramain.transform.position.x + Random.Range(-10.0f, 10.0f), 1.512314f, 0.0f);
                MOUNTAINS[0].transform.localPosition = new Vector3(-10, MOUNTAINS[0].transform.localPosition.y, 100);
                MOUNTAINS[1].transform.localPosition = new Vector3((MOUNTAINS[0].transform.localPosition.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MOUNTAINS[0].transform.localPosition.y, 100f);
                MOUNTAINS[2].transform.localPosition = new Vector3((MOUNTAINS[1].transform.localPosition.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MOUNTAINS[0].transform.localPosition.y, 100f);
            }
            else
            {
                if (MOUNTAINS[0].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[0].bounds.size.x))
                {
                    MOUNTAINS[0].transform.position = new Vector3((MOUNTAINS[2].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[1].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[1].bounds.size.x))
                {
                    MOUNTAINS[1].transform.position = new Vector3((MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[1].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[2].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[2].bounds.size.x))
                {
                    MOUNTAINS[2].transform.position = new Vector3((MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[2].bounds.size.x - 0.01f)), MountYPos, 100f);
                }

                if (MOUNTAINS[0].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[0].bounds.size.x))
                {
                    MOUNTAINS[0].transform.position = new Vector3((MOUNTAINS[2].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                if (MOUNTAINS[1].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[1].bounds.size.x))
                {
                    MOUNTAINS[1].transform.position = new Vector3((MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[1].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[2].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[2].bounds.size.x))
                {
                    MOUNTAINS[2].transform.position = new Vector3((MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[2].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
            }
        }

        BackgroundGradient(color_segments);
        yield return new WaitForSeconds(0.01f);
        StartCoroutine(BackgroundUpdater_LVL_5(color_segments));
    }

    /// <summary>
    /// Level 6 updater. It behaves like level 4: tiles are moved without sprite changes, with two
    /// passes per tick, and the loop restarts every 0.01 seconds.
    /// </summary>
    IEnumerator BackgroundUpdater_LVL_6(List<ColorSegment> color_segments)
    {
        if (GameInfoController.control.unit.transform.position.y < 100)
        {
            if (GameInfoController.control.unitScriptRef.rb.velocity.magnitude > 1000)
            {
                MOUNTAINS[0].transform.parent.transform.position = new Vector3(GameInfoController.control.cameramain.transform.position.x + Random.Range(-10.0f, 10.0f), 1.512314f, 0.0f);
                MOUNTAINS[0].transform.localPosition = new Vector3(-10, MOUNTAINS[0].transform.localPosition.y, 100);
                MOUNTAINS[1].transform.localPosition = new Vector3((MOUNTAINS[0].transform.localPosition.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MOUNTAINS[0].transform.localPosition.y, 100f);
                MOUNTAINS[2].transform.localPosition = new Vector3((MOUNTAINS[1].transform.localPosition.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MOUNTAINS[0].transform.localPosition.y, 100f);
            }
            else
            {
                if (MOUNTAINS[0].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[0].bounds.size.x))
                {
                    MOUNTAINS[0].transform.position = new Vector3((MOUNTAINS[2].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[1].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[1].bounds.size.x))
                {
                    MOUNTAINS[1].transform.position = new Vector3((MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[1].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[2].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[2].bounds.size.x))
                {
                    MOUNTAINS[2].transform.position = new Vector3((MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[2].bounds.size.x - 0.01f)), MountYPos, 100f);
                }

                if (MOUNTAINS[0].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[0].bounds.size.x))
                {
                    MOUNTAINS[0].transform.position = new Vector3((MOUNTAINS[2].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                if (MOUNTAINS[1].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[1].bounds.size.x))
                {
                    MOUNTAINS[1].transform.position = new Vector3((MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[1].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[2].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[2].bounds.size.x))
                {
                    MOUNTAINS[2].transform.position = new Vector3((MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[2].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
            }
        }

        BackgroundGradient(color_segments);
        yield return new WaitForSeconds(0.01f);
        StartCoroutine(BackgroundUpdater_LVL_6(color_segments));
    }

    /// <summary>
    /// Level 7 updater. It behaves like level 4: tiles are moved without sprite changes, with two
    /// passes per tick, and the loop restarts every 0.01 seconds.
    /// </summary>
    IEnumerator BackgroundUpdater_LVL_7(List<ColorSegment> color_segments)
    {
        if (GameInfoController.control.unit.transform.position.y < 100)
        {
            if (GameInfoController.control.unitScriptRef.rb.velocity.magnitude > 1000)
            {
                MOUNTAINS[0].transform.parent.transform.position = new Vector3(GameInfoController.control.cameramain.transform.position.x + Random.Range(-10.0f, 10.0f), 1.512314f, 0.0f);
                MOUNTAINS[0].transform.localPosition = new Vector3(-10, MOUNTAINS[0].transform.localPosition.y, 100);
                MOUNTAINS[1].transform.localPosition = new Vector3((MOUNTAINS[0].transform.localPosition.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MOUNTAINS[0].transform.localPosition.y, 100f);
                MOUNTAINS[2].transform.localPosition = new Vector3((MOUNTAINS[1].transform.localPosition.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MOUNTAINS[0].transform.localPosition.y, 100f);
            }
            else
            {
                if (MOUNTAINS[0].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[0].bounds.size.x))
                {
                    MOUNTAINS[0].transform.position = new Vector3((MOUNTAINS[2].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[1].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[1].bounds.size.x))
                {
                    MOUNTAINS[1].transform.position = new Vector3((MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[1].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[2].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[2].bounds.size.x))
                {
                    MOUNTAINS[2].transform.position = new Vector3((MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[2].bounds.size.x - 0.01f)), MountYPos, 100f);
                }

                if (MOUNTAINS[0].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[0].bounds.size.x))
                {
                    MOUNTAINS[0].transform.position = new Vector3((MOUNTAINS[2].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                if (MOUNTAINS[1].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[1].bounds.size.x))
                {
                    MOUNTAINS[1].transform.position = new Vector3((MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[1].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[2].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[2].bounds.size.x))
                {
                    MOUNTAINS[2].transform.position = new Vector3((MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[2].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
            }
        }

        BackgroundGradient(color_segments);
        yield return new WaitForSeconds(0.01f);
        StartCoroutine(BackgroundUpdater_LVL_7(color_segments));
    }

    /// <summary>
    /// Level 8 updater. It behaves like level 4: tiles are moved without sprite changes, with two
    /// passes per tick, and the loop restarts every 0.01 seconds.
    /// </summary>
    IEnumerator BackgroundUpdater_LVL_8(List<ColorSegment> color_segments)
    {
        if (GameInfoController.control.unit.transform.position.y < 100)
        {
            if (GameInfoController.control.unitScriptRef.rb.velocity.magnitude > 1000)
            {
                MOUNTAINS[0].transform.parent.transform.position = new Vector3(GameInfoController.control.cameramain.transform.position.x + Random.Range(-10.0f, 10.0f), 1.512314f, 0.0f);
                MOUNTAINS[0].transform.localPosition = new Vector3(-10, MOUNTAINS[0].transform.localPosition.y, 100);
                MOUNTAINS[1].transform.localPosition = new Vector3((MOUNTAINS[0].transform.localPosition.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MOUNTAINS[0].transform.localPosition.y, 100f);
                MOUNTAINS[2].transform.localPosition = new Vector3((MOUNTAINS[1].transform.localPosition.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MOUNTAINS[0].transform.localPosition.y, 100f);
            }
            else
            {
                if (MOUNTAINS[0].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[0].bounds.size.x))
                {
                    MOUNTAINS[0].transform.position = new Vector3((MOUNTAINS[2].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[1].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[1].bounds.size.x))
                {
                    MOUNTAINS[1].transform.position = new Vector3((MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[1].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[2].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[2].bounds.size.x))
                {
                    MOUNTAINS[2].transform.position = new Vector3((MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[2].bounds.size.x - 0.01f)), MountYPos, 100f);
                }

                if (MOUNTAINS[0].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[0].bounds.size.x))
                {
                    MOUNTAINS[0].transform.position = new Vector3((MOUNTAINS[2].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                if (MOUNTAINS[1].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[1].bounds.size.x))
                {
                    MOUNTAINS[1].transform.position = new Vector3((MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[1].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
                else if (MOUNTAINS[2].transform.position.x + 10 < (GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[2].bounds.size.x))
                {
                    MOUNTAINS[2].transform.position = new Vector3((MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[2].bounds.size.x - 0.01f)), MountYPos, 100f);
                }
            }
        }

        BackgroundGradient(color_segments);
        yield return new WaitForSeconds(0.01f);
        StartCoroutine(BackgroundUpdater_LVL_8(color_segments));
    }

    /// <summary>
    /// Sets the sky material's bottom color, top color and gradient scale by blending the two
    /// keyframes that bracket the camera's height. Segments must be in ascending altitude order.
    /// With fewer than two segments, or with the camera below the first or at or above the last
    /// altitude, nothing changes and the material keeps its previous values.
    /// </summary>
    void BackgroundGradient(List<ColorSegment> color_segments)
    {
        // Starts at 1 so each pass looks at a pair of neighbouring keyframes, i − 1 and i.
        for (int i = 1; i < color_segments.Count; i++)
        {
            ColorSegment nextSegment = color_segments[i];
            ColorSegment previousSegment = color_segments[i - 1];

            // The first pair whose range holds the camera's y wins. Ranges include their lower
            // bound and exclude their upper bound.
            if (GameInfoController.control.cameramain.transform.position.y >= previousSegment.altitude)
            {
                // If two neighbouring keyframes share an altitude, this test can never pass for
                // that pair, so the division below never divides by zero.
                if (GameInfoController.control.cameramain.transform.position.y < nextSegment.altitude)
                {
                    // Fraction of the way through the segment. With keyframes at 0 and 100 and the
                    // camera at y = 25, t = 0.25.
                    float t = (GameInfoController.control.cameramain.transform.position.y - previousSegment.altitude) / (nextSegment.altitude - previousSegment.altitude);

                    // "_Color", "_Color2" and "_Scale" are the property names passed to
                    // SkyMaterial. The material's shader must declare them for these settings to
                    // take effect.
                    SkyMaterial.SetColor("_Color", Color.Lerp(previousSegment.botColor, nextSegment.botColor, t));
                    SkyMaterial.SetColor("_Color2", Color.Lerp(previousSegment.topColor, nextSegment.topColor, t));
                    SkyMaterial.SetFloat("_Scale", Mathf.Lerp(previousSegment.gradientScale, nextSegment.gradientScale, t));

                    break;
                }
            }
        }
    }
}
