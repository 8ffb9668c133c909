/*
 * Once a second, destroys the object when it is more than 20 units from the main camera on either
 * axis. For enemy_8 it also clears the aeroplane spawned flag so another aeroplane can spawn.
 */
using UnityEngine;
using System.Collections;

public class ItemDeleterPureDistance : MonoBehaviour
{
	void Start ()
	{
		StartCoroutine (slowUpdate ());
	}

	IEnumerator slowUpdate ()
	{
		yield return new WaitForSeconds (1);
		if (Camera.main != null) {
			if (transform.position.x < Camera.main.transform.position.x - 20 || transform.position.x > Camera.main.transform.position.x + 20 || transform.position.y < Camera.main.transform.position.y - 20 || transform.position.y > Camera.main.transform.position.y + 20) {
				Destroy (gameObject);
				if (name == "enemy_8") {
					GameInfoController.control.GameLevelControllerScriptRef.aeroplaneSpawned = false;
				}
			}
		}
		StartCoroutine (slowUpdate());
	}
}
