/*
 * Once a second, destroys the object when it is farther than distance from the main camera on
 * either axis, unless allowedToBeDestroyed is false. Before destroying a recognised enemy, it
 * clears that enemy's spawned flag on the level controller so the enemy can spawn again. The check
 * reschedules itself as a new coroutine each time.
 */
using UnityEngine;
using System.Collections;

public class ItemDeleterPureDistanceValue : MonoBehaviour
{
	public float distance;
	public bool allowedToBeDestroyed = true;

	void Start ()
	{
		StartCoroutine (slowUpdate ());
	}

	IEnumerator slowUpdate ()
	{
		yield return new WaitForSeconds (1);
		if ((Camera.main != null) && (allowedToBeDestroyed == true)) {
			// The box is square. Example: with distance 30 and the camera at (100, 5), the object
			// survives while x is between 70 and 130 and y is between -25 and 35.
			if (transform.position.x < Camera.main.transform.position.x - distance || transform.position.x > Camera.main.transform.position.x + distance || transform.position.y < Camera.main.transform.position.y - distance || transform.position.y > Camera.main.transform.position.y + distance) {
				if (name == "enemy_16") {
					GameInfoController.control.GameLevelControllerScriptRef.realUfoSpawned = false;
				} else if (name == "enemy_6") {
					GameInfoController.control.GameLevelControllerScriptRef.griffinSpawned = false;
				} else if (name == "enemy_29") {
					GameInfoController.control.GameLevelControllerScriptRef.big_meteorite_spawned = false;
				} else if (name == "enemy_30") {
					GameInfoController.control.GameLevelControllerScriptRef.red_baron_spawned = false;
				} else if (name == "enemy_35") {
					GameInfoController.control.GameLevelControllerScriptRef.heli_gorilla_spawned = false;
				} else if (name == "enemy_34") {
					GameInfoController.control.GameLevelControllerScriptRef.black_baron_spawned = false;
				} else if (name == "enemy_38") {
					GameInfoController.control.GameLevelControllerScriptRef.space_monster_spawned = false;
				}
				Destroy (gameObject);
			}
		}
		StartCoroutine (slowUpdate());
	}
}
