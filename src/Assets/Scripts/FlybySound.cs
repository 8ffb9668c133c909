/*
 * Sets this sound's volume once at start to full when the tracked unit is moving faster than 60,
 * and to silent otherwise.
 */
using UnityEngine;

public class FlybySound : MonoBehaviour {

	AudioSource aud;

	void Start () {
		aud = GetComponent<AudioSource>();
		if (GameInfoController.control.unit != null && GameInfoController.control.unit.GetComponent<UnitScript>().rb != null) {
			if (GameInfoController.control.unit.GetComponent<UnitScript>().rb.velocity.magnitude > 60) {
				aud.volume = 1;
			}
			else {
				aud.volume = 0;
			}
		}
		else {
			aud.volume = 0;
		}
	}

}
