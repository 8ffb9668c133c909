/*
 * Deactivates its GameObject when it falls more than 20 units left of the main camera, which
 * StartRoutine checks every half second, or after a set delay through Disable_Timer.
 */
using UnityEngine;
using System.Collections;

public class Disabler : MonoBehaviour {
	public void StartRoutine () {
		StartCoroutine (SlowUpdate ());
	}

	IEnumerator SlowUpdate () {
		if (Camera.main != null) {
			if (transform.position.x < Camera.main.transform.position.x - 20) {
				gameObject.SetActive (false);
			}
		}
		yield return new WaitForSeconds (0.5f);
		StartCoroutine (SlowUpdate ());
	}

	public void Disable_Timer (float time) {
		StartCoroutine (Disable_Timer_Routine (time));
	}
	IEnumerator Disable_Timer_Routine (float time) {
		yield return new WaitForSeconds (time);
		gameObject.SetActive (false);
	}
}
