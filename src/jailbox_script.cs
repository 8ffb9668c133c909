/*
 * Plays one of four chain sounds, picked at random, through the shared audio controller.
 */
using UnityEngine;

public class jailbox_script : MonoBehaviour {

	public void Play_Chain_Sound(){

		AudioController.control.GetComponent<AudioSource>().PlayOneShot (AudioController.control.chain_sounds [Random.Range (0, 4)]);
	}
}
