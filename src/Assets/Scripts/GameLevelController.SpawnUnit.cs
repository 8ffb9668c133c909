/*
 * Rolls two random numbers on each call and uses them to pick at most one ground enemy and, in the
 * air, possibly the BirdSpawnAllower coroutine plus at most one branch of the main air chain,
 * placing each new enemy relative to the main camera and cc.unit. Ground spawns happen only while
 * cc.unit is below y 100, and most ground branches check their spot against
 * lastEnemyPositionsToNotRepeatGROUND before passing it to UpdateEnemyNonOverlappingPos. Many
 * branches also gate on the unit's height, speed or x, and on a per-kind bool set after spawning.
 * Spawned objects are named after their prefab field and mostly handed to
 * Add_Obj_To_Active_Enemies; some are not, and several of those are parented to space_game_holder.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class GameLevelController : MonoBehaviour
{
	/// <summary>
	/// Runs one spawn roll. Both random values are redrawn on every call, so randomizer and
	/// randomizerAir only hold the latest roll. The ground part is an if/else-if ladder, so the
	/// first band containing randomizer wins and later bands are not tested. A ground branch that
	/// finds its spot taken returns from the whole method, which also skips every air spawn for
	/// that call.
	/// </summary>
	private void SpawnUnit()
	{
		// Each band below is the half-open range start <= value < start + possibility: with
		// e_2_start_offset 20 and e_2_possibility 10, a roll from 20 up to just under 30 picks
		// enemy_2, while 30 falls to the next test. Where bands overlap, the one tested first
		// takes the roll.
		randomizer = UnityEngine.Random.Range (cc.spawnMin, cc.spawnMax);
		// Drawn independently of randomizer, so one call can produce both a ground enemy and an
		// air spawn.
		randomizerAir = UnityEngine.Random.Range (cc.spawnMinAir, cc.spawnMaxAir);

		// Above y 100 the whole ground ladder is skipped and only the air rolls below matter.
		if (cc.unit.transform.position.y < 100f) 
		{
			// Unlike every other band, this one ends at e_1_possibility itself rather than at the
			// start offset plus it, so e_1_possibility acts as an absolute upper bound.
			if (randomizer >= cc.e_1_start_offset && randomizer < cc.e_1_possibility) {

				// The int Random.Range excludes 20, so the offset past camera x + cameraDivided is
				// 12 to 19: with camera x 100 and cameraDivided 15, x lands from 127 to 134, at y
				// 0.
				Vector2 pos = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + UnityEngine.Random.Range(12,20)), 0f);
				// Any listed position within 3 units of the candidate cancels the spawn. The
				// return leaves SpawnUnit entirely, so no air spawn happens on this call either.
				for (int i = 0; i < lastEnemyPositionsToNotRepeatGROUND.Length; i++) {
					if (Vector2.Distance (pos, lastEnemyPositionsToNotRepeatGROUND [i]) < 3f) {
						return;
					}
				}

				GameObject si = Instantiate (enemy_1, pos, Quaternion.identity);
				si.name = "enemy_1";
				// The Animator is switched off before the die state is requested at normalized
				// time 0. A disabled Animator does not update, so the object holds still until
				// something enables it.
				si.GetComponent<Animator> ().enabled = false;
				si.GetComponent<Animator> ().Play ("enemy_1dieAnimation", -1, 0f);
				Add_Obj_To_Active_Enemies (si);

				// Receives the same spot that was just checked against
				// lastEnemyPositionsToNotRepeatGROUND.
				UpdateEnemyNonOverlappingPos (pos);
			} else if (randomizer >= cc.e_2_start_offset && randomizer < cc.e_2_start_offset + cc.e_2_possibility) {

				// A fixed offset of 12 past camera x + cameraDivided, so repeated picks at the
				// same camera x fall on one spot and the 3-unit test can reject them.
				Vector2 pos = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 12), 0f);
				for (int i = 0; i < lastEnemyPositionsToNotRepeatGROUND.Length; i++) {
					if (Vector2.Distance (pos, lastEnemyPositionsToNotRepeatGROUND [i]) < 3f) {
						return;
					}
				}

				GameObject si = Instantiate (enemy_2, pos, Quaternion.identity);
				si.name = "enemy_2";
				Add_Obj_To_Active_Enemies (si);

				UpdateEnemyNonOverlappingPos (pos);
			}  else if (randomizer >= cc.e_4_start_offset && randomizer < cc.e_4_start_offset + cc.e_4_possibility) {
				// Nothing in this method clears spikesOnGroundSpawned, so while it is true a roll
				// in this band is spent without spawning.
				if (!spikesOnGroundSpawned) {



					Vector2 pos = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 12), 0f);
					for (int i = 0; i < lastEnemyPositionsToNotRepeatGROUND.Length; i++) {
						if (Vector2.Distance (pos, lastEnemyPositionsToNotRepeatGROUND [i]) < 3f) {
							return;
						}
					}

					GameObject si = Instantiate (enemy_4, pos, Quaternion.identity);
					si.name = "enemy_4";
					// Here the state is requested first and the Animator disabled after, the
					// reverse of enemy_1's order.
					si.GetComponent<Animator> ().Play ("enemy_4Animation", -1, 0f);
					si.GetComponent<Animator> ().enabled = false;
					spikesOnGroundSpawned = true;
					Add_Obj_To_Active_Enemies (si);

					UpdateEnemyNonOverlappingPos (pos);
				}
			} else if (randomizer >= cc.e_10_start_offset && randomizer < cc.e_10_start_offset + cc.e_10_possibility) {
				// All three gates must hold: no enemy_10 yet, the unit below y 8, and rightward
				// speed over 20. Failing any one of them wastes the roll.
				if (!headSquashSpawned) {
					if (cc.unit.transform.position.y < 8f) {
						if (cc.unitScriptRef.rb.velocity.x > 20f) {
								// Only 2 past camera x + cameraDivided and raised to y 2.36,
								// closer in than the usual offset of 12.
								Vector2 pos = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2), 2.36f);
								for (int i = 0; i < lastEnemyPositionsToNotRepeatGROUND.Length; i++) {
									if (Vector2.Distance (pos, lastEnemyPositionsToNotRepeatGROUND [i]) < 3f) {
										return;
									}
								}
								GameObject si = Instantiate (enemy_10, pos, Quaternion.identity);
								si.name = "enemy_10";
								// A random start between 0.4 and 0.6 of normalized time puts each
								// copy partway into its animation instead of at the beginning.
								si.GetComponent<Animator> ().Play ("enemy_10Animation", -1, UnityEngine.Random.Range (0.4f, 0.6f));
								si.GetComponent<Animator> ().speed = 1f;
								headSquashSpawned = true;
								Add_Obj_To_Active_Enemies (si);
								UpdateEnemyNonOverlappingPos (pos);
						}
					}
				}
			} else if (randomizer >= cc.e_11_start_offset && randomizer < cc.e_11_start_offset + cc.e_11_possibility) {
				// Requires total speed under 40, the first entry of cc.boughtCannon to be true,
				// and no extra cannon yet.
				if (cc.unitScriptRef.rb.velocity.magnitude < 40f) {
					if(cc.boughtCannon[0]){
						if(!extraCannonSpawned){
							Vector2 pos = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 12), 0f);
							for (int i = 0; i < lastEnemyPositionsToNotRepeatGROUND.Length; i++) {
								if (Vector2.Distance (pos, lastEnemyPositionsToNotRepeatGROUND [i]) < 3f) {
									return;
								}
							}

							GameObject si = Instantiate (enemy_11, pos, Quaternion.identity);
							si.name = "enemy_11";
							// StartCall is invoked directly first. The bubbleHolder is then hidden
							// and the component disabled, which stops Unity's per-frame callbacks
							// on that script.
							si.GetComponent<CannonScript> ().StartCall ();
							si.GetComponent<CannonScript> ().bubbleHolder.SetActive (false);
							si.GetComponent<CannonScript> ().enabled = false;
							extraCannonSpawned = true;
							Add_Obj_To_Active_Enemies (si);
							UpdateEnemyNonOverlappingPos (pos);
						}
					}
				}
			} else if (randomizer >= cc.e_13_start_offset && randomizer < cc.e_13_start_offset + cc.e_13_possibility) {
				// enemy_13 follows the plain pattern: offset 12 at ground level, the distance
				// test, then registration, with no other gate.
				Vector2 pos = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 12), 0f);
				for (int i = 0; i < lastEnemyPositionsToNotRepeatGROUND.Length; i++) {
					if (Vector2.Distance (pos, lastEnemyPositionsToNotRepeatGROUND [i]) < 3f) {
						return;
					}
				}
				GameObject si = Instantiate (enemy_13, pos, Quaternion.identity);
				si.name = "enemy_13";
				Add_Obj_To_Active_Enemies (si);
				UpdateEnemyNonOverlappingPos (pos);
			} else if (randomizer >= cc.e_14_start_offset && randomizer < cc.e_14_start_offset + cc.e_14_possibility) {
				// enemy_14 skips the distance test and is not passed to
				// UpdateEnemyNonOverlappingPos. It spawns 25 past camera x + cameraDivided,
				// further out than most, and chainSawSpawned limits it to one while true.
				if (!chainSawSpawned) {
					GameObject si = Instantiate (enemy_14, 
						new Vector2 (Camera.main.transform.position.x + (cc.cameraDivided + 25), 0f), 
						Quaternion.identity);
					si.name = "enemy_14";
					chainSawSpawned = true;
					Add_Obj_To_Active_Enemies (si);
				}
			} else if (randomizer >= cc.e_15_start_offset && randomizer < cc.e_15_start_offset + cc.e_15_possibility) {
				// Raised to y 1.79. The distance test is two-dimensional, so this height counts
				// toward the 3-unit gap.
				Vector2 pos = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 12), 1.79f);
				for (int i = 0; i < lastEnemyPositionsToNotRepeatGROUND.Length; i++) {
					if (Vector2.Distance (pos, lastEnemyPositionsToNotRepeatGROUND [i]) < 3f) {
						return;
					}
				}
				UpdateEnemyNonOverlappingPos (pos);
				GameObject si = Instantiate (enemy_15, pos, Quaternion.identity);
				si.name = "enemy_15";
				Add_Obj_To_Active_Enemies (si);
			}  else if (randomizer >= cc.e_18_start_offset && randomizer < cc.e_18_start_offset + cc.e_18_possibility) {
				// Because height counts, a listed spot at (130, 0) against this candidate at (131,
				// 1) is about 1.41 away and still rejects it.
				Vector2 pos = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 12), 1f);
				for (int i = 0; i < lastEnemyPositionsToNotRepeatGROUND.Length; i++) {
					if (Vector2.Distance (pos, lastEnemyPositionsToNotRepeatGROUND [i]) < 3f) {
						return;
					}
				}
				UpdateEnemyNonOverlappingPos (pos);
				// The position is rebuilt from the same expression as pos, so it is the same point
				// at y 1.
				GameObject si = Instantiate (enemy_18, new Vector2 (Camera.main.transform.position.x + (cc.cameraDivided + 12), 1f), Quaternion.identity);
				si.name = "enemy_18";
				Add_Obj_To_Active_Enemies (si);
			} else if (randomizer >= cc.e_19_start_offset && randomizer < cc.e_19_start_offset + cc.e_19_possibility) {
				// enemy_19 has no distance test and is not passed to UpdateEnemyNonOverlappingPos.
				GameObject si = Instantiate (enemy_19, new Vector2 (Camera.main.transform.position.x + (cc.cameraDivided + 12), 0f), Quaternion.identity);
				si.name = "enemy_19";
				Add_Obj_To_Active_Enemies (si);
			} else if (randomizer >= cc.e_20_start_offset && randomizer < cc.e_20_start_offset + cc.e_20_possibility) {
				// Only one enemy_20 while spikeWallSpawned stays true. Its Animator is disabled
				// right after creation.
				if (!spikeWallSpawned) {
					Vector2 pos = new Vector2 (Camera.main.transform.position.x + (cc.cameraDivided + 12), 0f);

					for (int i = 0; i < lastEnemyPositionsToNotRepeatGROUND.Length; i++) {
						if (Vector2.Distance (pos, lastEnemyPositionsToNotRepeatGROUND [i]) < 3f) {
							return;
						}
					}
					UpdateEnemyNonOverlappingPos(pos);
					GameObject si = Instantiate (enemy_20, 
						pos,
						Quaternion.identity);
					si.name = "enemy_20";
					si.GetComponent<Animator> ().enabled = false;
					spikeWallSpawned = true;
					Add_Obj_To_Active_Enemies (si);
				}
			} else if (randomizer >= cc.e_21_start_offset && randomizer < cc.e_21_start_offset + cc.e_21_possibility) {

				Vector2 pos = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 12), 0f);
				for (int i = 0; i < lastEnemyPositionsToNotRepeatGROUND.Length; i++) {
					if (Vector2.Distance (pos, lastEnemyPositionsToNotRepeatGROUND [i]) < 3f) {
						return;
					}
				}
				UpdateEnemyNonOverlappingPos (pos);

				GameObject si = Instantiate (enemy_21, 
					pos, 
					Quaternion.identity);
				si.name = "enemy_21";
				// Normalized times above 1 count whole passes through the state, so for a looping
				// jump this gives each copy a random phase.
				si.GetComponent<Animator> ().Play ("enemy_21JumpAnimation", -1, UnityEngine.Random.Range (0.1f, 200f));
				Add_Obj_To_Active_Enemies (si);
			} else if (randomizer >= cc.e_23_start_offset && randomizer < cc.e_23_start_offset + cc.e_23_possibility) {
				if (!carSpawned) {
					// The car appears on the other side, at camera x minus (cameraDivided + 2),
					// with no distance test. carSpawned keeps it to one.
					GameObject si = Instantiate (enemy_23, 
						new Vector2 (Camera.main.transform.position.x - (cc.cameraDivided + 2), 0f), 
						Quaternion.identity);
					si.name = "enemy_23";
					carSpawned = true;
					Add_Obj_To_Active_Enemies (si);
				}
			} else if (randomizer >= cc.e_24_start_offset && randomizer < cc.e_24_start_offset + cc.e_24_possibility) {
				if (!whaleSpawned) {
					// The whale needs rightward speed under 80 as well as no earlier whale.
					if (cc.unitScriptRef.rb.velocity.x < 80f) {
						Vector2 pos = new Vector2 (Camera.main.transform.position.x + (cc.cameraDivided + 12), 0f);
						for (int i = 0; i < lastEnemyPositionsToNotRepeatGROUND.Length; i++) {
							if (Vector2.Distance (pos, lastEnemyPositionsToNotRepeatGROUND [i]) < 3f) {
								return;
							}
						}

						UpdateEnemyNonOverlappingPos (pos);
						GameObject si = Instantiate (enemy_24, 
							pos,
							Quaternion.identity);
						si.name = "enemy_24";
						whaleSpawned = true;
						Add_Obj_To_Active_Enemies (si);
					}
				}
			} else if (randomizer >= cc.e_25_start_offset && randomizer < cc.e_25_start_offset + cc.e_25_possibility) {

				// Uses the same random 12-to-19 offset as enemy_1.
				Vector2 pos = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + UnityEngine.Random.Range(12,20)), 0f);
				for (int i = 0; i < lastEnemyPositionsToNotRepeatGROUND.Length; i++) {
					if (Vector2.Distance (pos, lastEnemyPositionsToNotRepeatGROUND [i]) < 3f) {
						return;
					}
				}

				UpdateEnemyNonOverlappingPos (pos);
				GameObject si = Instantiate (enemy_25, pos, Quaternion.identity);
				si.name = "enemy_25";
				Add_Obj_To_Active_Enemies (si);

			} else if (randomizer >= cc.e_28_start_offset && randomizer < cc.e_28_start_offset + cc.e_28_possibility) {
				// The tank also comes from behind, at camera x − (cameraDivided + 10), and only at
				// rightward speed over 20. It skips the distance test.
				if (!tankSpawned) {
					if (cc.unitScriptRef.rb.velocity.x > 20f) {
						GameObject si = Instantiate (enemy_28, 
							new Vector2 (Camera.main.transform.position.x - (cc.cameraDivided + 10), 0f), 
							Quaternion.identity);
						si.name = "enemy_28";
						tankSpawned = true;
						Add_Obj_To_Active_Enemies (si);
					}
				}
			} else if (randomizer >= cc.e_37_start_offset && randomizer < cc.e_37_start_offset + cc.e_37_possibility) {
				Vector2 pos = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 12), 0f);
				for (int i = 0; i < lastEnemyPositionsToNotRepeatGROUND.Length; i++) {
					if (Vector2.Distance (pos, lastEnemyPositionsToNotRepeatGROUND [i]) < 3f) {
						return;
					}
				}
				// The spot is passed on before the level test, so in a level not listed below, a
				// roll here records a spot but spawns nothing.
				UpdateEnemyNonOverlappingPos (pos);
				if (currentLevel == LevelTypes.winter || currentLevel == LevelTypes.desert || currentLevel == LevelTypes.lava || currentLevel == LevelTypes.city || currentLevel == LevelTypes.beach || currentLevel == LevelTypes.halloween) {
					GameObject si = Instantiate (enemy_37, 
						pos, 
						Quaternion.identity);
					si.name = "enemy_37";
					// Winter gives the ice type and each of the other five listed levels gives
					// skeleton, so every enemy_37 made here gets a type.
					if (currentLevel == LevelTypes.winter) {
						si.GetComponent<Enemy_37Script> ().currentType = Enemy_37Script.EnemyTypes.ice;
					} else if (currentLevel == LevelTypes.desert || currentLevel == LevelTypes.lava || currentLevel == LevelTypes.city || currentLevel == LevelTypes.beach || currentLevel == LevelTypes.halloween) {
						si.GetComponent<Enemy_37Script> ().currentType = Enemy_37Script.EnemyTypes.skeleton;
					}

					Add_Obj_To_Active_Enemies (si);
				}
			} else if (randomizer >= cc.e_39_start_offset && randomizer < cc.e_39_start_offset + cc.e_39_possibility && currentLevel == LevelTypes.city) {
				// Requires rightward speed under 100.
				if (cc.unitScriptRef.rb.velocity.x < 100f) {
					Vector2 pos = new Vector2 (Camera.main.transform.position.x + (cc.cameraDivided + 12), 0f);
					for (int i = 0; i < lastEnemyPositionsToNotRepeatGROUND.Length; i++) {
						if (Vector2.Distance (pos, lastEnemyPositionsToNotRepeatGROUND [i]) < 3f) {
							return;
						}
					}

					UpdateEnemyNonOverlappingPos (pos);
					GameObject si = Instantiate (enemy_39, 
						pos,
						Quaternion.identity);
					si.name = "enemy_39";
					Add_Obj_To_Active_Enemies (si);
				}
			}
		}


		// Tested on its own, outside the chain below, so it can fire on the same call as another
		// air branch. It spawns nothing directly; above y 20 it starts BirdSpawnAllower, and a new
		// coroutine starts on every such hit.
		if (randomizerAir >= cc.e_12_start_offset && randomizerAir < cc.e_12_start_offset + cc.e_12_possibility) {
			if (cc.unit.transform.position.y > 20f) {

					StartCoroutine (BirdSpawnAllower ());
			}
		}

		// One else-if chain starts here. A roll outside the e_6, e_9 and e_8 bands reaches the
		// longer chain in the final else. A roll inside a band whose inner gates fail still blocks
		// every later band.
		if (randomizerAir >= cc.e_6_start_offset && randomizerAir < cc.e_6_start_offset + cc.e_6_possibility) {
			if (cc.unit.transform.position.y < cc.deep_space_appear_at) {
				// The griffin needs height between 35 and cc.deep_space_appear_at, total speed
				// under 250, and no earlier griffin.
				if (!griffinSpawned) {
					if (cc.unit.transform.position.y > 35f) {
						if (cc.unitScriptRef.rb.velocity.magnitude < 250f) {
							// Created at camera x + cameraDivided and the unit's height, then
							// moved at once, so only the next position matters.
							GameObject clone_go = Instantiate(enemy_6, new Vector2 (Camera.main.transform.position.x + cc.cameraDivided, cc.unit.transform.position.y), Quaternion.identity);
							clone_go.name = "enemy_6";

							// Places the griffin behind and above the unit: with margin 0 and the
							// unit at (1000, 50), it lands at x 988 to 992 and y 55 to 65. Copying
							// the unit's velocity starts it moving with the unit.
							clone_go.transform.position = new Vector2(cc.unit.transform.position.x - (10f + additional_spawn_margin_for_PC + UnityEngine.Random.Range(-2f,2f)), cc.unit.transform.position.y + (10f + additional_spawn_margin_for_PC + UnityEngine.Random.Range(-5f,5f)));
							clone_go.GetComponent<Rigidbody2D> ().velocity = cc.unit.GetComponent<Rigidbody2D> ().velocity;
							griffinSpawned = true;
							Add_Obj_To_Active_Enemies (clone_go);
						}
					}
				}
			}
		} else if (randomizerAir >= cc.e_9_start_offset && randomizerAir < cc.e_9_start_offset + cc.e_9_possibility) {
			if (cc.unit.transform.position.y < cc.deep_space_appear_at) {
				if (cc.unit.transform.position.x > 500f) {
					// Requires unit x over 500 and height below cc.deep_space_appear_at. enemy_9
					// has no once-only flag.
					GameObject clone_go = Instantiate(enemy_9, new Vector2 (Camera.main.transform.position.x + (cc.cameraDivided), cc.unit.transform.position.y), Quaternion.identity);
					clone_go.name = "enemy_9";

					// The normalized velocity places the enemy ahead along the unit's heading:
					// velocity (30, 40) gives (0.6, 0.8), and with margin 0 the offset is (18,
					// 24). A zero velocity normalizes to zero, which puts it on the unit itself.
					Vector2 velNorm = cc.unitScriptRef.rb.velocity.normalized;
					clone_go.transform.position = new Vector2 (cc.unit.transform.position.x + velNorm.x * (30f + additional_spawn_margin_for_PC * 0.5f), cc.unit.transform.position.y + velNorm.y * (30f + additional_spawn_margin_for_PC * 0.5f));


					// A spawn past camera x + cameraDivided gets up to 12 of vertical jitter;
					// otherwise it gets up to 12 of horizontal jitter.
					if (clone_go.transform.position.x > Camera.main.transform.position.x + (cc.cameraDivided)) {
						clone_go.transform.position = new Vector2 (clone_go.transform.position.x, clone_go.transform.position.y + UnityEngine.Random.Range (-12f, 12f));
					} else {
						clone_go.transform.position = new Vector2 (clone_go.transform.position.x + UnityEngine.Random.Range (-12f, 12f), clone_go.transform.position.y);
					}


					// Keeps the enemy at or above y 4 by lifting it to 4 and pushing it forward 0
					// to 14. If it is still before camera x + cameraDivided, it is placed 2 to 16
					// beyond that line instead.
					if (clone_go.transform.position.y < 4f) {
						clone_go.transform.position = new Vector2 (clone_go.transform.position.x + UnityEngine.Random.Range(0f,14f), 4f);
						if (clone_go.transform.position.x < Camera.main.transform.position.x + (cc.cameraDivided)) {
							clone_go.transform.position = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2)+UnityEngine.Random.Range(0f,14f), 4f);
						}
					}

					Add_Obj_To_Active_Enemies (clone_go);
				}
			}
		} else if (randomizerAir >= cc.e_8_start_offset && randomizerAir < cc.e_8_start_offset + cc.e_8_possibility) {
			// Five gates must hold: no aeroplane yet, unit x over 600, height between 250 and
			// cc.deep_space_appear_at, and upward speed over 200.
			if (!aeroplaneSpawned) {
				if (cc.unit.transform.position.x > 600f) {
					if (cc.unit.transform.position.y < cc.deep_space_appear_at) {
						if (cc.unitScriptRef.rb.velocity.y > 200f) {
							if (cc.unit.transform.position.y > 250f) {
								GameObject clone_go = Instantiate(enemy_8, new Vector2 (Camera.main.transform.position.x + (cc.cameraDivided + 2), cc.unit.transform.position.y), Quaternion.identity);
								clone_go.name = "enemy_8";

								Vector2 velNorm = cc.unitScriptRef.rb.velocity.normalized;
								// Same heading placement as enemy_9, but a fixed 27 units out with
								// no margin, and jitter of at most 1.
								clone_go.transform.position = new Vector2(cc.unit.transform.position.x + velNorm.x * 27f, cc.unit.transform.position.y + velNorm.y * 27f);


								if (clone_go.transform.position.x > Camera.main.transform.position.x + (cc.cameraDivided)) {
									clone_go.transform.position = new Vector2(clone_go.transform.position.x, clone_go.transform.position.y + UnityEngine.Random.Range(-1f, 1f));
								} else {
									clone_go.transform.position = new Vector2(clone_go.transform.position.x + UnityEngine.Random.Range(-1f, 1f), clone_go.transform.position.y);
								}


								if (clone_go.transform.position.y < 4f) {
									clone_go.transform.position = new Vector2(clone_go.transform.position.x + UnityEngine.Random.Range(0f,14f), 4f);
									if (clone_go.transform.position.x < Camera.main.transform.position.x + (cc.cameraDivided)) {
										clone_go.transform.position = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2) + UnityEngine.Random.Range(0f,14f), 4f);
									}
								}

								aeroplaneSpawned = true;
								Add_Obj_To_Active_Enemies (clone_go);
							}
						}
					}
				}
			}
		} else {
			
			// Reached only when randomizerAir is outside the e_6, e_9 and e_8 bands.
			if (randomizerAir >= cc.e_16_start_offset && randomizerAir < cc.e_16_start_offset + cc.e_16_possibility) {
				if (!realUfoSpawned) {
					if (cc.unit.transform.position.y > 45f) {
						// Above rightward speed 1800 the UFO is made in the space layer; otherwise
						// it is placed in front of the unit. Both paths set realUfoSpawned,
						// allowing one UFO while it stays true.
						if (cc.unitScriptRef.rb.velocity.x > 1800f) {

							GameObject clone_go = Instantiate(enemy_16, new Vector2 (cc.unit.transform.position.x - 30f, cc.unit.transform.position.y), Quaternion.identity);
							clone_go.name = "enemy_16";

							// Parented to space_game_holder and flagged spawnedInSpaceCanvas. This
							// path does not call Add_Obj_To_Active_Enemies.
							clone_go.transform.SetParent (space_game_holder);
							// The int Range(0, 10) gives 0 to 9, so rand > 5 (6 to 9) puts it
							// above the unit 4 times in 10 and below it 6 times in 10.
							int rand = UnityEngine.Random.Range (0, 10);
							if (rand > 5) {
								clone_go.transform.position = new Vector2 (clone_go.transform.position.x, cc.unit.transform.position.y + UnityEngine.Random.Range (2f, 7f));
							} else {
								clone_go.transform.position = new Vector2 (clone_go.transform.position.x, cc.unit.transform.position.y + UnityEngine.Random.Range (-2f, -7f));
							}
							clone_go.GetComponent<Enemy_16Script> ().spawnedInSpaceCanvas = true;
							// A fixed velocity of (20, 0), independent of the unit's speed.
							clone_go.GetComponent<Enemy_16Script> ().rb.velocity = new Vector2 (20f, 0f);
							realUfoSpawned = true;
						} else {

							GameObject clone_go = Instantiate(enemy_16, new Vector2 (Camera.main.transform.position.x + (cc.cameraDivided), cc.unit.transform.position.y), Quaternion.identity);
							clone_go.name = "enemy_16";

							Vector2 velNorm = cc.unitScriptRef.rb.velocity.normalized;
							// The full additional_spawn_margin_for_PC is added to x only, unscaled
							// by heading, while most heading-placed kinds use half the margin
							// along the heading.
							clone_go.transform.position = new Vector2 (cc.unit.transform.position.x + (velNorm.x * 25f + additional_spawn_margin_for_PC), cc.unit.transform.position.y + velNorm.y * 25f);
							if (clone_go.transform.position.x > Camera.main.transform.position.x + (cc.cameraDivided)) {
								clone_go.transform.position = new Vector2(clone_go.transform.position.x, clone_go.transform.position.y + UnityEngine.Random.Range (-6f, 6f));
							} else {
								clone_go.transform.position = new Vector2(clone_go.transform.position.x + UnityEngine.Random.Range (-6f, 6f), clone_go.transform.position.y);
							}
							// Minimum height 5. If it is also before camera x + cameraDivided, it
							// is snapped to exactly 2 past that line at y 5, with no random push.
							if (clone_go.transform.position.y < 5f) {
								clone_go.transform.position = new Vector2 (clone_go.transform.position.x, 5f);
								if (clone_go.transform.position.x < Camera.main.transform.position.x + (cc.cameraDivided)) {
									clone_go.transform.position = new Vector2 (Camera.main.transform.position.x + (cc.cameraDivided + 2), 5f);
								}
							}
							realUfoSpawned = true;
							Add_Obj_To_Active_Enemies (clone_go);
						}
					}
				}
			} else if (randomizerAir >= cc.e_17_start_offset && randomizerAir < cc.e_17_start_offset + cc.e_17_possibility) {
				if (cc.unit.transform.position.y < cc.deep_space_appear_at) {



					GameObject clone_go = Instantiate(enemy_17, new Vector2 (Camera.main.transform.position.x + (cc.cameraDivided), cc.unit.transform.position.y), Quaternion.identity);
					clone_go.name = "enemy_17";

					Vector2 velNorm = cc.unitScriptRef.rb.velocity.normalized;
					// Heading placement at 25 plus half the margin.
					clone_go.transform.position = new Vector2(cc.unit.transform.position.x + velNorm.x * (25f + additional_spawn_margin_for_PC * 0.5f), cc.unit.transform.position.y + velNorm.y * (25f + additional_spawn_margin_for_PC * 0.5f));


					if (clone_go.transform.position.x > Camera.main.transform.position.x + (cc.cameraDivided)) {
						clone_go.transform.position = new Vector2(clone_go.transform.position.x, clone_go.transform.position.y + UnityEngine.Random.Range (-6f, 6f));
					} else {
						// Sideways jitter here runs from −6 to 12, biased forward.
						clone_go.transform.position = new Vector2(clone_go.transform.position.x + UnityEngine.Random.Range (-6f, 12f), clone_go.transform.position.y);
					}


					if (clone_go.transform.position.y < 5f) {
						// The int Range(5, 15) gives a height of 5 to 14, but the fallback just
						// below resets it to exactly 5.
						clone_go.transform.position = new Vector2(clone_go.transform.position.x + UnityEngine.Random.Range(0f,14f), UnityEngine.Random.Range(5,15));
						if (clone_go.transform.position.x < Camera.main.transform.position.x + (cc.cameraDivided)) {
							clone_go.transform.position = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2)+UnityEngine.Random.Range(0f,14f), 5f);
						}
					}
					Add_Obj_To_Active_Enemies (clone_go);
				}
			} else if (randomizerAir >= cc.e_22_start_offset && randomizerAir < cc.e_22_start_offset + cc.e_22_possibility) {
				// enemy_22 needs the unit above y 35 and has no once-only flag or upper height
				// limit.
				if (cc.unit.transform.position.y > 35f) {

					GameObject clone_go = Instantiate(enemy_22, new Vector2 (Camera.main.transform.position.x + (cc.cameraDivided), cc.unit.transform.position.y), Quaternion.identity);
					clone_go.name = "enemy_22";


					Vector2 velNorm = cc.unitScriptRef.rb.velocity.normalized;
					clone_go.transform.position = new Vector2(cc.unit.transform.position.x + velNorm.x * (25f + additional_spawn_margin_for_PC * 0.5f), cc.unit.transform.position.y + velNorm.y * (25f + additional_spawn_margin_for_PC * 0.5f));

					if (clone_go.transform.position.x > Camera.main.transform.position.x + (cc.cameraDivided)) {
						clone_go.transform.position = new Vector2(clone_go.transform.position.x, clone_go.transform.position.y + UnityEngine.Random.Range (-6f, 6f));
					} else {
						clone_go.transform.position = new Vector2(clone_go.transform.position.x + UnityEngine.Random.Range (-6f, 6f), clone_go.transform.position.y);
					}


					// Held at y 15 or higher, higher than the other heading-placed kinds.
					if (clone_go.transform.position.y < 15f) {
						clone_go.transform.position = new Vector2(clone_go.transform.position.x, 15f);
						if (clone_go.transform.position.x < Camera.main.transform.position.x + (cc.cameraDivided)) {
							clone_go.transform.position = new Vector2 (Camera.main.transform.position.x + (cc.cameraDivided + 2), 15f);
						}
					}
					Add_Obj_To_Active_Enemies (clone_go);
				}
			} else if (randomizerAir >= cc.e_26_start_offset && randomizerAir < cc.e_26_start_offset + cc.e_26_possibility) {
				// Above rightward speed 1800, enemy_26 is made in the space layer behind the unit;
				// between 10 and 1800 it can appear in normal play under more gates. koguSpawned
				// limits both paths to one while it stays true.
				if (cc.unitScriptRef.rb.velocity.x > 1800f) {
					if (!koguSpawned) {

						// Starts 40 plus the margin behind the unit, is parented to
						// space_game_holder, and is not passed to Add_Obj_To_Active_Enemies.
						GameObject clone_go = Instantiate(enemy_26, new Vector2 (cc.unit.transform.position.x - (40f + additional_spawn_margin_for_PC), cc.unit.transform.position.y), Quaternion.identity);
						clone_go.name = "enemy_26";

						clone_go.transform.SetParent (space_game_holder);
						// rand 6 to 9 (4 of 10) offsets it above the unit; otherwise it goes
						// below.
						int rand = UnityEngine.Random.Range (0, 10);
						if (rand > 5) {
							clone_go.transform.position = new Vector2 (clone_go.transform.position.x, cc.unit.transform.position.y + UnityEngine.Random.Range (5f, 7f));
						} else {
							clone_go.transform.position = new Vector2 (clone_go.transform.position.x, cc.unit.transform.position.y + UnityEngine.Random.Range (-5f, -7f));
						}
						clone_go.GetComponent<Enemy_26Script> ().spawnedInSpaceCanvas = true;
						clone_go.GetComponent<Enemy_26Script> ().rb.velocity = new Vector2 (21f, UnityEngine.Random.Range (-5f, 5f));
						koguSpawned = true;
					}
				} else if (cc.unitScriptRef.rb.velocity.x > 10f) {
					if (cc.unit.transform.position.y > 300f) {
						// Requires height over 300 and unit x more than 1000 short of
						// cc.skipLevelAt: with skipLevelAt 5000, x must be under 4000.
						if (cc.unit.transform.position.x < cc.skipLevelAt - 1000) {
							// The int Range(1, 10) gives 1 to 9, so rand < 5 picks the behind path
							// 4 times in 9 and the ahead path 5 times in 9.
							int rand = UnityEngine.Random.Range (1, 10);
							if (rand < 5) {
								if (!koguSpawned) {
									GameObject si = Instantiate (enemy_26, 
										new Vector2 (Camera.main.transform.position.x - (cc.cameraDivided + (2 + additional_spawn_margin_for_PC)), 0f), 
										Quaternion.identity);
									si.name = "enemy_26";
									koguSpawned = true;
									if (si.transform.position.y < 5f) {
										si.transform.position = new Vector2 (si.transform.position.x, 5f);
									}
									// It ends up 15 behind the unit at the unit's height, starting
									// 0.4 faster than the unit's rightward speed with no vertical
									// speed.
									si.transform.position = new Vector2 (cc.unit.transform.position.x - (15f), cc.unit.transform.position.y);
									si.GetComponent<Rigidbody2D> ().velocity = new Vector2 (cc.unitScriptRef.rb.velocity.x + 0.4f, 0f);
									Add_Obj_To_Active_Enemies (si);
								}
							} else {
								if (!koguSpawned) {
									GameObject si = Instantiate (enemy_26, 
										new Vector2 (Camera.main.transform.position.x + ((cc.cameraDivided + (2 + additional_spawn_margin_for_PC))), 0f), 
										Quaternion.identity);
									si.name = "enemy_26";
									koguSpawned = true;
									if (si.transform.position.y < 5f) {
										si.transform.position = new Vector2 (si.transform.position.x, 5f);
									}
									// Ahead path: 20 in front, with x velocity 5 below the unit's,
									// so the unit starts out closing on it.
									si.transform.position = new Vector2 (cc.unit.transform.position.x + (20f), cc.unit.transform.position.y);
									si.GetComponent<Rigidbody2D> ().velocity = new Vector2 (cc.unitScriptRef.rb.velocity.x - 5f, 0f);
									Add_Obj_To_Active_Enemies (si);
								}
							}
						}
					}
				}
			} else if (randomizerAir >= cc.e_27_start_offset && randomizerAir < cc.e_27_start_offset + cc.e_27_possibility) {
				if (cc.unit.transform.position.y < cc.deep_space_appear_at) {

					GameObject clone_go = Instantiate(enemy_27, new Vector2 (Camera.main.transform.position.x + (cc.cameraDivided), cc.unit.transform.position.y), Quaternion.identity);
					clone_go.name = "enemy_27";

					Vector2 velNorm = cc.unitScriptRef.rb.velocity.normalized;
					// Heading placement at 25 plus half the margin, like enemy_17 and enemy_22.
					clone_go.transform.position = new Vector2(cc.unit.transform.position.x + velNorm.x * (25f + additional_spawn_margin_for_PC * 0.5f), cc.unit.transform.position.y + velNorm.y * (25f + additional_spawn_margin_for_PC * 0.5f));


					if (clone_go.transform.position.x > Camera.main.transform.position.x + (cc.cameraDivided)) {
						// Vertical jitter here runs from −6 to 16, biased upward.
						clone_go.transform.position = new Vector2(clone_go.transform.position.x, clone_go.transform.position.y + UnityEngine.Random.Range (-6f, 16f));
					} else {
						clone_go.transform.position = new Vector2(clone_go.transform.position.x + UnityEngine.Random.Range (-6f, 6f), clone_go.transform.position.y);
					}


					if (clone_go.transform.position.y < 8f) {
						clone_go.transform.position = new Vector2(clone_go.transform.position.x + UnityEngine.Random.Range(0f,14f), 8f);
						if (clone_go.transform.position.x < Camera.main.transform.position.x + (cc.cameraDivided)) {
							clone_go.transform.position = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + (2+additional_spawn_margin_for_PC))+UnityEngine.Random.Range(0f,14f), 8f);
						}
					}


					// Anything still below y 16 after the clamp to 8 is moved to 20 past camera x
					// + cameraDivided at the same height, so low spawns start well ahead of that
					// line.
					if (clone_go.transform.position.y < 16f) {
						clone_go.transform.position = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 20f), clone_go.transform.position.y);
					}
					Add_Obj_To_Active_Enemies (clone_go);
				}
			} else if (randomizerAir >= cc.e_29_start_offset && randomizerAir < cc.e_29_start_offset + cc.e_29_possibility) {
				// One big meteorite while big_meteorite_spawned is true, and only above
				// cc.space_appear_at. The flag is set before the placement math.
				if (!big_meteorite_spawned) {
					if (cc.unit.transform.position.y > cc.space_appear_at) {

						GameObject clone_go = Instantiate(enemy_29, new Vector2 (Camera.main.transform.position.x + (cc.cameraDivided), cc.unit.transform.position.y), Quaternion.identity);
						clone_go.name = "enemy_29";

						big_meteorite_spawned = true;
						Vector2 velNorm = cc.unitScriptRef.rb.velocity.normalized;
						// Closer than the other heading-placed kinds: 10 plus half the margin.
						clone_go.transform.position = new Vector2(cc.unit.transform.position.x + velNorm.x * (10f + additional_spawn_margin_for_PC * 0.5f), cc.unit.transform.position.y + velNorm.y * (10f + additional_spawn_margin_for_PC * 0.5f));


						if (clone_go.transform.position.x > Camera.main.transform.position.x + (cc.cameraDivided)) {
							clone_go.transform.position = new Vector2(clone_go.transform.position.x, clone_go.transform.position.y + UnityEngine.Random.Range (-6f, 6f));
						} else {
							clone_go.transform.position = new Vector2(clone_go.transform.position.x + UnityEngine.Random.Range (-6f, 6f), clone_go.transform.position.y);
						}


						if (clone_go.transform.position.y < 5f) {
							clone_go.transform.position = new Vector2(clone_go.transform.position.x, 5f);
							if (clone_go.transform.position.x < Camera.main.transform.position.x + (cc.cameraDivided)) {
								clone_go.transform.position = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2), 5f);
							}
						}
						Add_Obj_To_Active_Enemies (clone_go);
					}
				}
			} else if (randomizerAir >= cc.e_30_start_offset && randomizerAir < cc.e_30_start_offset + cc.e_30_possibility) {
				
				// This log runs on every roll in the band, before any gate.
				Debug.Log ("spawn red baron");
				if (cc.unit.transform.position.y > cc.space_appear_at) {
					if (!red_baron_spawned) {
						// Above rightward speed 2200 the baron is made in the space layer: 25
						// behind, offset up or down from the unit, moving 16 right with up to 3 of
						// vertical speed. It is not passed to Add_Obj_To_Active_Enemies.
						if (cc.unitScriptRef.rb.velocity.x > 2200f) {
							int rand = UnityEngine.Random.Range (0, 10);
							float posY = 0f;
							if (rand > 5) {
								posY = cc.unit.transform.position.y + UnityEngine.Random.Range (4f, 7f);
							} else {
								posY = cc.unit.transform.position.y + UnityEngine.Random.Range (-4f, -7f);
							}



							// x comes from GameInfoController.control.unit, while the height gates
							// above read cc.unit.
							GameObject clone_go = Instantiate(enemy_30, 
								new Vector2 (GameInfoController.control.unit.transform.position.x - 25f, posY), 
								Quaternion.identity);
							clone_go.name = "enemy_30";

							clone_go.transform.SetParent (space_game_holder);
							clone_go.GetComponent<enemy_30Script> ().rb.velocity = new Vector2 (16f, UnityEngine.Random.Range (-3f, 3f));
							clone_go.GetComponent<enemy_30Script> ().spawnedInSpaceCanvas = true;
						} else {
							float posX = 0f;
							// The distance is 25 below total speed 800 and 40 otherwise, plus the
							// margin. Range(1, 10) gives 1 to 9, so rand > 5 puts it behind 4
							// times in 9 and ahead 5 times in 9.
							if (cc.unitScriptRef.rb.velocity.magnitude < 800f) {
								posX = 25f;
							} else {
								posX = 40f;
							}
							int rand = UnityEngine.Random.Range (1, 10);

							if (rand > 5) {

								GameObject clone_go = Instantiate(enemy_30, new Vector2 (GameInfoController.control.unit.transform.position.x - (posX + additional_spawn_margin_for_PC), cc.unit.transform.position.y), Quaternion.identity);
								clone_go.name = "enemy_30";

								// appearedInfrontOfPlayer records the chosen side: false here for
								// behind, true in the ahead path.
								clone_go.GetComponent<enemy_30Script> ().appearedInfrontOfPlayer = false;
								clone_go.GetComponent<enemy_30Script> ().spawnedInSpaceCanvas = false;
								Add_Obj_To_Active_Enemies (clone_go);
							} else {

								GameObject clone_go = Instantiate(enemy_30, new Vector2 (GameInfoController.control.unit.transform.position.x + (posX + additional_spawn_margin_for_PC), cc.unit.transform.position.y), Quaternion.identity);
								clone_go.name = "enemy_30";

								clone_go.GetComponent<enemy_30Script> ().appearedInfrontOfPlayer = true;
								clone_go.GetComponent<enemy_30Script> ().spawnedInSpaceCanvas = false;
								Add_Obj_To_Active_Enemies (clone_go);
							}

						}
						// Set whichever path ran, so there is only one baron while
						// red_baron_spawned stays true.
						red_baron_spawned = true;
					}
				}
			} else if (randomizerAir >= cc.e_35_start_offset && randomizerAir < cc.e_35_start_offset + cc.e_35_possibility) {
				Debug.Log ("gorilla");
				// The gorilla needs rightward speed under 1800, height between 5 and
				// cc.space_appear_at, and no earlier one.
				if (cc.unitScriptRef.rb.velocity.x < 1800f) {
					if (cc.unit.transform.position.y > 5f) {
						if (cc.unit.transform.position.y < cc.space_appear_at) {
							if (!heli_gorilla_spawned) {

								// Subtracting Range(−10, 30) spreads the height from 30 below to
								// 10 above the unit. The result is then held at y 10 or higher.
								GameObject clone_go = Instantiate(enemy_35, new Vector2 (GameInfoController.control.unit.transform.position.x + (25f + additional_spawn_margin_for_PC), cc.unit.transform.position.y - UnityEngine.Random.Range (-10f, 30f)), Quaternion.identity);
								clone_go.name = "enemy_35";


								if (clone_go.transform.position.y < 10f) {
									clone_go.transform.position = new Vector2 (clone_go.transform.position.x, 10f);
								}
								heli_gorilla_spawned = true;
								Add_Obj_To_Active_Enemies (clone_go);
							}
						}
					}
				}
			} else if (randomizerAir >= cc.e_32_start_offset && randomizerAir < cc.e_32_start_offset + cc.e_32_possibility) {
				if (cc.unit.transform.position.y < cc.deep_space_appear_at) {

					// Placed 4 plus the margin past camera x + cameraDivided, within 4 of the
					// unit's height. A height below 9 is redrawn between 9 and 12.
					GameObject clone_go = Instantiate(enemy_32, new Vector2 (Camera.main.transform.position.x + (cc.cameraDivided + (4 + additional_spawn_margin_for_PC)), cc.unit.transform.position.y - UnityEngine.Random.Range (-4f, 4f)), Quaternion.identity);
					clone_go.name = "enemy_32";


					if (clone_go.transform.position.y < 9f) {
						clone_go.transform.position = new Vector2 (clone_go.transform.position.x, UnityEngine.Random.Range(9f,12f));
					}
					Add_Obj_To_Active_Enemies (clone_go);
				}
			} else if (randomizerAir >= cc.e_33_start_offset && randomizerAir < cc.e_33_start_offset + cc.e_33_possibility) {
				if (cc.unit.transform.position.y < cc.deep_space_appear_at) {
					if (cc.unit.transform.position.y > 35f) {

						// Requires height between 35 and cc.deep_space_appear_at, and holds the
						// spawn at y 9 or higher.
						GameObject clone_go = Instantiate(enemy_33, new Vector2 (Camera.main.transform.position.x + (cc.cameraDivided + (2 + additional_spawn_margin_for_PC)), cc.unit.transform.position.y - UnityEngine.Random.Range (-4f, 4f)), Quaternion.identity);
						clone_go.name = "enemy_33";


						if (clone_go.transform.position.y < 9f) {
							clone_go.transform.position = new Vector2 (clone_go.transform.position.x, 9f);
						}
						Add_Obj_To_Active_Enemies (clone_go);
					}
				}
			} else if (randomizerAir >= cc.e_34_start_offset && randomizerAir < cc.e_34_start_offset + cc.e_34_possibility) {
				// A slow unit (total speed under 300), low (y under 800) and past x 1000 selects
				// the lower-air baron. Any other state falls to the space path in the else branch.
				if (cc.unitScriptRef.rb.velocity.magnitude < 300f && cc.unit.transform.position.y < 800f && cc.unit.transform.position.x > 1000f) {
					if (cc.unit.transform.position.x < 85000f) {
						if (cc.unitScriptRef.rb.velocity.x > 40f) {
							if (!black_baron_spawned) {
								Debug.Log ("black baron, unit: " + cc.unit.transform.position.y);
								float posX = 40f;
								// Range(0, 20) gives 0 to 19, so rand >= 10 is an even split
								// between ahead and behind.
								int rand = UnityEngine.Random.Range (0, 20);
								if (rand >= 10) {

									// Ahead: 40 plus the margin past the unit, from 4 below to 15
									// above it, at least at y 18, and moving at 0.8 of the unit's
									// rightward speed, slower than the unit.
									GameObject clone_go = Instantiate(enemy_34, new Vector2 (cc.unit.transform.position.x + (posX + additional_spawn_margin_for_PC), cc.unit.transform.position.y - UnityEngine.Random.Range (-15f, 4f)), Quaternion.identity);
									clone_go.name = "enemy_34";


									if (clone_go.transform.position.y < 18f) {
										clone_go.transform.position = new Vector2 (clone_go.transform.position.x, 18f);
									}
									Add_Obj_To_Active_Enemies (clone_go);

									clone_go.GetComponent<Enemy_34Script> ().spawnedInSpaceCanvas = false;
									clone_go.GetComponent<Enemy_34Script> ().appearedInFront = true;
									clone_go.gameObject.SetActive (true);
									clone_go.GetComponent<Enemy_34Script> ().rb.velocity = new Vector2 (GameInfoController.control.unitScriptRef.rb.velocity.x * 0.8f, 0f);
								} else {

									// Behind: measured from camera x rather than unit x, and
									// moving at 1.2 of the unit's rightward speed, faster than the
									// unit.
									GameObject clone_go = Instantiate(enemy_34, new Vector2 (Camera.main.transform.position.x - (posX + additional_spawn_margin_for_PC), cc.unit.transform.position.y - UnityEngine.Random.Range (-15f, 4f)), Quaternion.identity);
									clone_go.name = "enemy_34";
									if (clone_go.transform.position.y < 18f) {
										clone_go.transform.position = new Vector2 (clone_go.transform.position.x, 18f);
									}
									Add_Obj_To_Active_Enemies (clone_go);

									clone_go.GetComponent<Enemy_34Script> ().spawnedInSpaceCanvas = false;
									clone_go.GetComponent<Enemy_34Script> ().appearedInFront = false;
									clone_go.gameObject.SetActive (true);
									clone_go.GetComponent<Enemy_34Script> ().rb.velocity = new Vector2 (GameInfoController.control.unitScriptRef.rb.velocity.x * 1.2f, 0f);
								}
								black_baron_spawned = true;
							}
						}
					}
				} else {
					if (cc.unit.transform.position.y > cc.space_appear_at) {
						// rand is drawn before the x and speed tests and read only inside them.
						// Values 6 to 9 (4 of 10) let the space baron through.
						int rand = UnityEngine.Random.Range (0, 10);
						if (cc.unit.transform.position.x < 85000f) {
							if (cc.unitScriptRef.rb.velocity.x > 40f) {
								if (!black_baron_spawned) {
									if (rand > 5) {
										Debug.Log ("space baron, unit: " + cc.unit.transform.position.y);
										float posX = 0f;
										// The spawn distance is 40 below rightward speed 600 and
										// 80 at or above it.
										if (cc.unitScriptRef.rb.velocity.x < 600f) {
											posX = 40f;
										} else {
											posX = 80f;
										}
										// Range(0, 13) gives 0 to 12, so rand2 > 5 puts it ahead 7
										// times in 13, with velocity (−8, 0); otherwise it goes
										// behind camera x with (5, 0).
										int rand2 = UnityEngine.Random.Range (0, 13);
										if (rand2 > 5) {

											GameObject clone_go = Instantiate(enemy_34, new Vector2 (cc.unit.transform.position.x + (posX + additional_spawn_margin_for_PC), cc.unit.transform.position.y - UnityEngine.Random.Range (-4f, 4f)), Quaternion.identity);
											clone_go.name = "enemy_34";

											clone_go.GetComponent<Enemy_34Script> ().appearedInFront = true;
											clone_go.GetComponent<Enemy_34Script> ().spawnedInSpaceCanvas = true;

											clone_go.transform.SetParent (space_game_holder);
											Add_Obj_To_Active_Enemies (clone_go);
											clone_go.gameObject.SetActive (true);
											clone_go.GetComponent<Enemy_34Script> ().rb.velocity = new Vector2 (-8f, 0f);
										} else {

											GameObject clone_go = Instantiate(enemy_34, new Vector2 (Camera.main.transform.position.x - (posX + additional_spawn_margin_for_PC), cc.unit.transform.position.y - UnityEngine.Random.Range (-4f, 4f)), Quaternion.identity);
											clone_go.name = "enemy_34";

											clone_go.GetComponent<Enemy_34Script> ().appearedInFront = false;
											clone_go.GetComponent<Enemy_34Script> ().spawnedInSpaceCanvas = true;

											clone_go.transform.SetParent (space_game_holder);
											Add_Obj_To_Active_Enemies (clone_go);
											clone_go.gameObject.SetActive (true);
											clone_go.GetComponent<Enemy_34Script> ().rb.velocity = new Vector2 (5f, 0f);
										}
										black_baron_spawned = true;
									}
								}
							}

						}
					} else {
						// Reached only when the lower-air gates fail and the unit is not above
						// cc.space_appear_at.
						Debug.Log ("cant spawn either of the black barons");
					}
				}
			} else if (randomizerAir >= cc.e_36_start_offset && randomizerAir < cc.e_36_start_offset + cc.e_36_possibility) {
				// enemy_36 needs height below cc.space_appear_at and total speed under 500. It has
				// no once-only flag.
				if (cc.unit.transform.position.y < cc.space_appear_at) {
					if (cc.unitScriptRef.rb.velocity.magnitude < 500f) {

						GameObject clone_go = Instantiate(enemy_36, new Vector2 (Camera.main.transform.position.x + (cc.cameraDivided), cc.unit.transform.position.y), Quaternion.identity);
						clone_go.name = "enemy_36";


						Vector2 velNorm = cc.unitScriptRef.rb.velocity.normalized;
						clone_go.transform.position = new Vector2 (cc.unit.transform.position.x + velNorm.x * (25f + additional_spawn_margin_for_PC * 0.5f), cc.unit.transform.position.y + velNorm.y * (25f + additional_spawn_margin_for_PC * 0.5f));


						if (clone_go.transform.position.x > Camera.main.transform.position.x + (cc.cameraDivided)) {
							clone_go.transform.position = new Vector2(clone_go.transform.position.x, clone_go.transform.position.y + UnityEngine.Random.Range (-6f, 6f));
						} else {
							clone_go.transform.position = new Vector2(clone_go.transform.position.x + UnityEngine.Random.Range (-6f, 6f), clone_go.transform.position.y);
						}


						if (clone_go.transform.position.y < 5f) {
							clone_go.transform.position = new Vector2(clone_go.transform.position.x + UnityEngine.Random.Range (0f, 14f), 5f);
							if (clone_go.transform.position.x < Camera.main.transform.position.x + (cc.cameraDivided)) {
								clone_go.transform.position = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + (2 + additional_spawn_margin_for_PC)) + UnityEngine.Random.Range (0f, 14f), 5f);
							}
						}
					}
				}
			} else if (randomizerAir >= cc.e_38_start_offset && randomizerAir < cc.e_38_start_offset + cc.e_38_possibility) {
				if (cc.unit.transform.position.y > 200f) {
					if (!space_monster_spawned) {

						// Placed 20 plus the margin ahead, from 2 above to 8 below the unit, and
						// parented to space_game_holder. space_monster_spawned limits it to one
						// while true.
						GameObject clone_go = Instantiate(enemy_38, new Vector2 (cc.unit.transform.position.x + (20f + additional_spawn_margin_for_PC), cc.unit.transform.position.y - UnityEngine.Random.Range (-2f, 8f)), Quaternion.identity);
						clone_go.name = "enemy_38";


						clone_go.transform.SetParent (space_game_holder);
						space_monster_spawned = true;
					}
				}
			} else if (randomizerAir >= cc.e_40_start_offset && randomizerAir < cc.e_40_start_offset + cc.e_40_possibility) {
				if (cc.unit.transform.position.y > cc.space_appear_at) {
					// rand 6 to 9 (4 of 10) spawns the ship ahead at 20 plus the margin; otherwise
					// it goes 20 behind. Only the ahead case adds the margin.
					bool frontSpawn = false;
					int rand = UnityEngine.Random.Range (0, 10);
					if (rand > 5) {
						frontSpawn = true;
					}

					if (frontSpawn) {
						SpawnSpaceship (20f + additional_spawn_margin_for_PC, true);
					} else {
						SpawnSpaceship (-20f, false);
					}
					// Range(0, 1000) gives 0 to 999, so rand2 > 992 (993 to 999) starts
					// SpawnManySpaceShips 7 times in 1000 hits, on top of the single ship.
					int rand2 = UnityEngine.Random.Range (0, 1000);
					if (rand2 > 992) {
						StartCoroutine (SpawnManySpaceShips ());
					}
				}
			} else if (randomizerAir >= cc.e_41_start_offset && randomizerAir < cc.e_41_start_offset + cc.e_41_possibility) {
				if (cc.unit.transform.position.y > cc.space_appear_at) {
					// Same 4-in-10 front split as the spaceship band, but at 30 units, with the
					// margin added only in front.
					bool frontSpawn = false;
					int rand = UnityEngine.Random.Range (0, 10);
					if (rand > 5) {
						frontSpawn = true;
					}

					if (frontSpawn) {
						SpawnSpaceSpike (30f + additional_spawn_margin_for_PC, true);
					} else {
						SpawnSpaceSpike (-30f, false);
					}
					// The same 7-in-1000 chance starts SpawnManySpaceSpikes on top of the single
					// spike.
					int rand2 = UnityEngine.Random.Range (0, 1000);
					if (rand2 > 992) {
						StartCoroutine (SpawnManySpaceSpikes ());
					}
				}
			}
		}
	}
}
