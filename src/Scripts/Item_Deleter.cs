/*
 * Once a second, destroys the object when it is more than 9 units beyond the left edge of the
 * camera view or 100 units beyond the right edge. For certain enemy names it also clears the
 * matching spawned flag on the level controller, so that enemy can spawn again. Nothing is checked
 * while allowedToBeDestroyed is false or there is no main camera.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

public class ItemDeleter : MonoBehaviour
{
	private static Dictionary<string, int> pp;
	public bool allowedToBeDestroyed = true;

	void Start ()
	{
		StartCoroutine (slowUpdate ());
	}

	IEnumerator slowUpdate ()
	{
		yield return new WaitForSeconds (1);
		if ((Camera.main != null) && (allowedToBeDestroyed == true)) {
			// The orthographic size times the aspect ratio is half the visible width. Example:
			// size 5 on a 16:9 screen gives about 8.89.
			float cameraDivided = Camera.main.orthographicSize * Screen.width / Screen.height;
			if (transform.position.x < Camera.main.transform.position.x - (cameraDivided + 9) || transform.position.x > Camera.main.transform.position.x + (cameraDivided + 100))
			{
				Destroy (gameObject);
				if (name == "enemy_4") {
					GameInfoController.control.GameLevelControllerScriptRef.spikesOnGroundSpawned = false;
				} else if (name == "enemy_20") {
					GameInfoController.control.GameLevelControllerScriptRef.spikeWallSpawned = false;
				} else if (name == "enemy_23") {
					GameInfoController.control.GameLevelControllerScriptRef.carSpawned = false;
				} else if (name == "enemy_24") {
					GameInfoController.control.GameLevelControllerScriptRef.whaleSpawned = false;
				} else if (name == "enemy_28") {
					GameInfoController.control.GameLevelControllerScriptRef.tankSpawned = false;
				} else if (name == "enemy_35") {
					GameInfoController.control.GameLevelControllerScriptRef.heli_gorilla_spawned = false;
				}
			}
		}
		// Each tick starts a new coroutine for the next one. The chain ends once the object is
		// destroyed.
		StartCoroutine (slowUpdate());
	}
}
