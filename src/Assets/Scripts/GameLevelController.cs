/*
 * Loads enemy prefabs for the current level, spawns arcade gun pickups and cash-bag pickups, gives
 * the on-fire reward, and records recent ground enemy positions. Load_Enemies caches prefabs on
 * the shared cc object, adds level-specific variants, copies every reference into this
 * controller's fields, and then calls Spawn_And_Delete_Enemies. In arcade mode, a coroutine
 * restarts itself every 2 seconds until cc.gameOver. Cash bags come from a four-slot pool created
 * offscreen, and Spawn_Pickup reuses whichever slot is inactive.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class GameLevelController : MonoBehaviour
{
	//------------------------------------------------------------------------------------------------
	//------------------------------------------------------------------------------------------------

	public void Load_Enemies() {
		// The null check on cc.enemy_1 guards the whole batch, so once the prefabs are cached on
		// cc, later calls skip these loads.
		if (cc.enemy_1 == null) {
			cc.enemy_1 = Resources.Load<GameObject>("enemies/enemy_1/enemy_1");
			cc.enemy_2 = Resources.Load<GameObject>("enemies/enemy_2/enemy_2");
			cc.enemy_4 = Resources.Load<GameObject>("enemies/enemy_4/enemy_4");
			cc.enemy_6 = Resources.Load<GameObject>("enemies/enemy_6/enemy_6");
			cc.enemy_8 = Resources.Load<GameObject>("enemies/enemy_8/enemy_8");
			cc.enemy_9 = Resources.Load<GameObject>("enemies/enemy_9/enemy_9");
			cc.enemy_10 = Resources.Load<GameObject>("enemies/enemy_10/enemy_10");
			// The enemy_11 slot is filled from the cannons folder, not the enemies folder.
			cc.enemy_11 = Resources.Load<GameObject>("cannons/cannon_1/cannon_1fab");
			cc.enemy_13 = Resources.Load<GameObject>("enemies/enemy_13/enemy_13");
			cc.enemy_14 = Resources.Load<GameObject>("enemies/enemy_14/enemy_14");
			cc.enemy_15 = Resources.Load<GameObject>("enemies/enemy_15/enemy_15");
			cc.enemy_16 = Resources.Load<GameObject>("enemies/enemy_16/enemy_16");
			cc.enemy_17 = Resources.Load<GameObject>("enemies/enemy_17/enemy_17");
			cc.enemy_18 = Resources.Load<GameObject>("enemies/enemy_18/enemy_18");
			cc.enemy_19 = Resources.Load<GameObject>("enemies/enemy_19/enemy_19");
			cc.enemy_20 = Resources.Load<GameObject>("enemies/enemy_20/enemy_20");
			cc.enemy_21 = Resources.Load<GameObject>("enemies/enemy_21/enemy_21");
			cc.enemy_22 = Resources.Load<GameObject>("enemies/enemy_22/enemy_22");
			cc.enemy_23 = Resources.Load<GameObject>("enemies/enemy_23/enemy_23");
			cc.enemy_24 = Resources.Load<GameObject>("enemies/enemy_24/enemy_24");
			cc.enemy_25 = Resources.Load<GameObject>("enemies/enemy_25/enemy_25");
			cc.enemy_26 = Resources.Load<GameObject>("enemies/enemy_26/enemy_26");
			cc.enemy_27 = Resources.Load<GameObject>("enemies/enemy_27/enemy_27");
			cc.enemy_28 = Resources.Load<GameObject>("enemies/enemy_28/enemy_28");
			cc.enemy_29 = Resources.Load<GameObject>("enemies/enemy_29/enemy_29");
			cc.enemy_30 = Resources.Load<GameObject>("enemies/enemy_30/enemy_30");
			cc.enemy_32 = Resources.Load<GameObject>("enemies/enemy_32/enemy_32");
			cc.enemy_33 = Resources.Load<GameObject>("enemies/enemy_33/enemy_33");
			cc.enemy_34 = Resources.Load<GameObject>("enemies/enemy_34/enemy_34");
			cc.enemy_35 = Resources.Load<GameObject>("enemies/enemy_35/enemy_35");
			cc.enemy_36 = Resources.Load<GameObject>("enemies/enemy_36/enemy_36");
			cc.enemy_38 = Resources.Load<GameObject>("enemies/enemy_38/enemy_38");
			cc.enemy_40 = Resources.Load<GameObject>("enemies/enemy_40/enemy_40");
			cc.enemy_41 = Resources.Load<GameObject>("enemies/enemy_41/enemy_41");
		}

		// These loads sit outside the guard, so they run on every call. enemy_37 is the iceman on
		// winter and the skeleton on the five listed levels. On any other level it keeps whatever
		// cc already held.
		if (currentLevel == LevelTypes.winter) {
			cc.enemy_37 = Resources.Load<GameObject>("enemies/enemy_37/iceman/enemy_37");
		}
		else if (currentLevel == LevelTypes.desert || currentLevel == LevelTypes.lava || currentLevel == LevelTypes.city || currentLevel == LevelTypes.beach || currentLevel == LevelTypes.halloween) {
			cc.enemy_37 = Resources.Load<GameObject>("enemies/enemy_37/skeleton/enemy_37");
		}

		// enemy_39 is loaded only for city. Other levels keep cc's earlier value, which is null if
		// it was never loaded.
		if (currentLevel == LevelTypes.city) {
			cc.enemy_39 = Resources.Load<GameObject>("enemies/enemy_39/enemy_39");
		}

		enemy_1 	= cc.enemy_1;
		enemy_2 	= cc.enemy_2;
		enemy_4 	= cc.enemy_4;
		enemy_6 	= cc.enemy_6;
		enemy_8 	= cc.enemy_8;
		enemy_9 	= cc.enemy_9;
		enemy_10 	= cc.enemy_10;
		enemy_11 	= cc.enemy_11;
		enemy_13 	= cc.enemy_13;
		enemy_14 	= cc.enemy_14;
		enemy_15 	= cc.enemy_15;
		enemy_16 	= cc.enemy_16;
		enemy_17 	= cc.enemy_17;
		enemy_18 	= cc.enemy_18;
		enemy_19 	= cc.enemy_19;
		enemy_20 	= cc.enemy_20;
		enemy_21 	= cc.enemy_21;
		enemy_22 	= cc.enemy_22;
		enemy_23 	= cc.enemy_23;
		enemy_24 	= cc.enemy_24;
		enemy_25 	= cc.enemy_25;
		enemy_26 	= cc.enemy_26;
		enemy_27 	= cc.enemy_27;
		enemy_28 	= cc.enemy_28;
		enemy_29 	= cc.enemy_29;
		enemy_30 	= cc.enemy_30;
		enemy_32 	= cc.enemy_32;
		enemy_33 	= cc.enemy_33;
		enemy_34 	= cc.enemy_34;
		enemy_35 	= cc.enemy_35;
		enemy_36 	= cc.enemy_36;
		enemy_37 	= cc.enemy_37;
		enemy_38 	= cc.enemy_38;
		enemy_39 	= cc.enemy_39;
		enemy_40 	= cc.enemy_40;
		enemy_41 	= cc.enemy_41;

		// Spawning runs only after every reference field has been assigned.
		Spawn_And_Delete_Enemies();
	}

	//**********************************************************************
	private void SetGunPickUp_ForArcade() {  //ARCADE ONLY
		// Outside arcade mode this does nothing, so the pickup loop never starts.
		if (cc.arcade_mode) {
			gunPickupObj = Resources.Load<GameObject>("enemies/GunPickup/gunPickupObj");
			StartCoroutine(GunPickUpListener_ForArcade());
		}
    }

	//**********************************************************************
	private IEnumerator GunPickUpListener_ForArcade() {  //ARCADE ONLY
		// After each 2-second wait the coroutine schedules itself again, so the loop ends on the
		// first tick that finds cc.gameOver true.
		yield return new WaitForSeconds (2f);
		if (!cc.gameOver) {
			// While the flag stays set, later ticks spawn nothing and only reschedule.
			if (!gun_pickup_spawned) {
				// The pickup spawns 30 units left of the camera centre, 5 to 13 units above the
				// unit.
				GameObject newObj = Instantiate(gunPickupObj, new Vector2(Camera.main.transform.position.x - 30, cc.unit.transform.position.y + Random.Range(5f,13f)), Quaternion.identity);
				newObj.name = "gunPickupObj";
				Vector2 differenceNorm = cc.unitScriptRef.rb.velocity.normalized;
				gun_pickup_spawned = true;

				// Random.Range(12f, 12f) always returns 12. For example, a unit at y 2 plus an
				// offset of 5 gives 7, which is below 9, so the pickup moves to y 12.
				if (newObj.transform.position.y < 9f) {
					newObj.transform.position = new Vector2(Camera.main.transform.position.x - 30, Random.Range(12f, 12f));

					if (newObj.transform.position.x < Camera.main.transform.position.x + cc.cameraDivided) {
						newObj.transform.position = new Vector2(Camera.main.transform.position.x - 30, 12);
					}
				}
			}
			StartCoroutine(GunPickUpListener_ForArcade());
		}
	}

	//**********************************************************************
	private void CreateCashBagPool() {
		GameObject pickupGO = Resources.Load<GameObject>("enemies/enemy_7/enemy_7");
		int poolSize = 4;
		enemy_7 = new GameObject[poolSize];

		for (int a=0; a < poolSize; a++) {
			// Pool objects wait at x -200 under cc.pools. Spawn_Pickup treats an inactive object
			// as free.
			enemy_7[a] = Instantiate(pickupGO, new Vector2(-200, 0), Quaternion.identity);
			enemy_7[a].transform.SetParent(cc.pools.transform);
			enemy_7[a].name = "enemy_7";
		}
	}

	//*****************************
	public void Shot_Cannon_At_100_Percent_So_Give_Reward () {
		AudioController.control.Play_Boost_Sound();
		// Activates the unit's fire object, then TurnFireWeakerFunc runs on the controller
		// referenced by cc.
		cc.unitScriptRef.fire.gameObject.SetActive(true);
		cc.GameLevelControllerRef.GetComponent<GameLevelController>().TurnFireWeakerFunc();
		// The fire counter and the achievement check run only when logged in.
		if (cc.Logged_In) {
			cc.number_of_times_got_on_fire++;
			Social_Controller.control.Check_Number_of_Fires_Achiv();
		}
	}

	private void Add_Obj_To_Active_Enemies(GameObject obj) {
		// The pickup is stored in the first null slot. If no slot is null it is dropped, because
		// the list never grows here.
		for (int a=0; a<cc.active_enemies.Count; a++) {
			if (cc.active_enemies[a] == null) {
				cc.active_enemies[a] = obj;
				break;
			}
		}
	}

	private void Spawn_Pickup() {
		// The upper bound is scaled by a percentage. For example, spawnMaxAir 100 with
		// how_often_pickups_appear 50 allows randomizerAir from spawnMinAir up to just under 50.
		if (randomizerAir >= cc.spawnMinAir && randomizerAir < cc.spawnMaxAir * (cc.how_often_pickups_appear * 0.01f)) {
			for (int a=0; a < enemy_7.Length; a++) {
				if (!enemy_7[a].activeSelf) {
					Vector2 differenceNorm = cc.unitScriptRef.rb.velocity.normalized;
					// The bag is placed ahead of the unit along its direction of travel, 23 units
					// out plus the PC margin on x. At zero velocity the normalized vector is zero,
					// so the bag lands on the unit itself.
					enemy_7[a].transform.position = new Vector2(cc.unit.transform.position.x + (differenceNorm.x * (23 + additional_spawn_margin_for_PC)), cc.unit.transform.position.y + (differenceNorm.y * 23));
					// Past the right screen edge, the bag is jittered vertically by up to 14.
					// Otherwise it is jittered horizontally.
					if (enemy_7[a].transform.position.x > Camera.main.transform.position.x + cc.cameraDivided) {
						enemy_7[a].transform.position = new Vector2(enemy_7[a].transform.position.x, enemy_7[a].transform.position.y + Random.Range(-14f, 14f));
					}
					else {
						enemy_7[a].transform.position = new Vector2(enemy_7[a].transform.position.x + Random.Range(-14f, 14f), enemy_7[a].transform.position.y);
					}

					// y is clamped to 4 and the bag is nudged right by 0 to 14. If it is still
					// left of the screen edge, it moves 2 units beyond the edge.
					if (enemy_7[a].transform.position.y < 4)  {
						enemy_7[a].transform.position = new Vector2(enemy_7[a].transform.position.x + Random.Range(0f, 14f), 4);

						if (enemy_7[a].transform.position.x < Camera.main.transform.position.x + cc.cameraDivided) {
							enemy_7[a].transform.position = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2), 4);
						}
					}

					// A bag within 20 units of the previous one is not reactivated. The break
					// still ends the loop, so no other slot is tried on this call.
					if (Vector2.Distance(remember_prev_enemy7_pos, enemy_7[a].transform.position) > 20) {
						enemy_7[a].GetComponent<Enemy_7Script>().ReactivateItem();
						remember_prev_enemy7_pos = enemy_7[a].transform.position;
					}

					break;
				}
			}
		}
	}

	//**********************************
	private void UpdateEnemyNonOverlappingPos(Vector2 pos) {
		// A three-slot ring buffer. The index cycles 1, 2, 0 from a start of 0, and each new
		// position overwrites the oldest slot.
		lastEnemyPositionsToNotRepeatGROUND_which_to_change++;
		if (lastEnemyPositionsToNotRepeatGROUND_which_to_change > 2) {
			lastEnemyPositionsToNotRepeatGROUND_which_to_change = 0;
		}
		lastEnemyPositionsToNotRepeatGROUND[lastEnemyPositionsToNotRepeatGROUND_which_to_change] = pos;
	}
}
