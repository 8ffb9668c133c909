/*
 * Mutes its audio source unless the player unit exists and its speed is above 60.
 */
using UnityEngine;

public class Enemy_5_Script : MonoBehaviour {
	AudioSource aud;
	// Use this for initialization
	void Start () {
		aud = GetComponent<AudioSource>();

		if(GameInfoController.control.unit != null){
			if(GameInfoController.control.unit.GetComponent<UnitScript>().rb.velocity.magnitude>60){
				aud.volume = 1;
			}
			else{
				aud.volume = 0;
			}
		}
		else{
			aud.volume = 0;
		}
	}
}
