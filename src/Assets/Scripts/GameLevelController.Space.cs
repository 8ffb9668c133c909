/*
 * Spawns two kinds of space enemies near the player. Each coroutine spawns 20 times, waiting a
 * random 0.5 to 1 second before each spawn, and picks whether the enemy appears ahead of or behind
 * the player. Its helper then creates the prefab at an offset from cc.unit, puts it under
 * space_game_holder and tells the enemy script which side it came from.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ArabicSupport;
using UnityEngine.UI;
using DG.Tweening;

public partial class GameLevelController : MonoBehaviour
{
    IEnumerator SpawnManySpaceShips()
    {


        float dist_num;

        for (int i = 0; i < 20; i++)
        {
            yield return new WaitForSeconds(UnityEngine.Random.Range(0.5f, 1.0f));
            bool inFront = false;
            int front_or_back = UnityEngine.Random.Range(0, 10);
            // Integer Random.Range excludes 10, so only values 6 to 9 count as in front: four
            // chances in ten.
            if (front_or_back > 5)
            {
                inFront = true;
            }

            if (inFront)
            {
                // With a margin of 0 the enemy appears 30 units ahead; spawns behind always use
                // -30, with no margin added.
                dist_num = 30 + additional_spawn_margin_for_PC;
                SpawnSpaceship(dist_num, true);

            }
            else
            {
                SpawnSpaceship(-30, false);
            }



        }

    }
    void SpawnSpaceship(float location, bool inFrontOrNot)
    {
        // Subtracting Range(-2, 8) puts the height between 2 units above and 8 units below the
        // player.
        GameObject spaceship = Instantiate(enemy_40, new Vector2(cc.unit.transform.position.x + location, cc.unit.transform.position.y - UnityEngine.Random.Range(-2.0f, 8.0f)), Quaternion.identity) as GameObject;
        spaceship.name = "enemy_40";
        spaceship.transform.SetParent(space_game_holder);
        spaceship.GetComponent<Enemy_40Script>().spawnedInFront = inFrontOrNot;
    }

    IEnumerator SpawnManySpaceSpikes()
    {
        float dist_num;

        for (int i = 0; i < 20; i++)
        {
            yield return new WaitForSeconds(UnityEngine.Random.Range(0.5f, 1.0f));
            bool inFront = false;
            // Same four-in-ten front rule as the spaceship loop above.
            int front_or_back = UnityEngine.Random.Range(0, 10);
            if (front_or_back > 5)
            {
                inFront = true;
            }

            if (inFront)
            {
                dist_num = 30 + additional_spawn_margin_for_PC;
                SpawnSpaceSpike(dist_num, true);

            }
            else
            {
                SpawnSpaceSpike(-30, false);
            }



        }

    }
    void SpawnSpaceSpike(float location, bool inFrontOrNot)
    {
        GameObject spike = Instantiate(enemy_41, new Vector2(cc.unit.transform.position.x + location, cc.unit.transform.position.y - UnityEngine.Random.Range(-2.0f, 8.0f)), Quaternion.identity) as GameObject;
        spike.name = "enemy_41";
        spike.transform.SetParent(space_game_holder);

        //For spawning them in front of and behind the player
        spike.GetComponent<Enemy_41Script>().spawnedInFront = inFrontOrNot;
    }
}
