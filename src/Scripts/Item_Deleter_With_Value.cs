/*
 * Once a second, destroys the object when it lies more than howFar beyond either side edge of the
 * camera view. For listed names it also clears the matching spawned flag so the item can spawn
 * again.
 */
using UnityEngine;
using System.Collections;

public class ItemDeleterWithValue : MonoBehaviour
{
	public float howFar;
	void Start ()
	{
		StartCoroutine (SlowUpdate());
	}

	IEnumerator SlowUpdate ()
	{
		yield return new WaitForSeconds (1);
		if (Camera.main != null) {
			// Example: orthographic size 5 on a 16:9 screen with howFar 10 gives a margin of about
			// 18.89 units each side of camera x.
			float cameraDivided = Camera.main.orthographicSize * Screen.width / Screen.height;
			if (transform.position.x < Camera.main.transform.position.x - (cameraDivided + howFar) || transform.position.x > Camera.main.transform.position.x + (cameraDivided + howFar))
			{
				Destroy (gameObject);
				if (name == "enemy_10") {
					GameInfoController.control.GameLevelControllerScriptRef.headSquashSpawned = false;
				} else if (name == "enemy_11") {
					GameInfoController.control.GameLevelControllerScriptRef.extraCannonSpawned = false;
				} else if (name == "enemy_14") {
					GameInfoController.control.GameLevelControllerScriptRef.chainSawSpawned = false;
				} else if (name == "enemy_28") {
					GameInfoController.control.GameLevelControllerScriptRef.tankSpawned = false;
				} else if (name == "gunPickupObj") {
					GameInfoController.control.GameLevelControllerScriptRef.gun_pickup_spawned = false;
				}
			}
		}
		StartCoroutine (SlowUpdate());
	}
}
