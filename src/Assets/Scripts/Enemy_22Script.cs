/*
 * Chooses the AudioSource volume once, at spawn. It is 1 only if the player unit exists and is
 * moving faster than 60; in every other case it stays 0.
 */
using UnityEngine;

public class Enemy_22Script : MonoBehaviour {

    private AudioSource aud;

		void Start () {
        aud = GetComponent<AudioSource>();
        aud.volume = 0;
        if (GameInfoController.control.unit != null)
        {
            if (GameInfoController.control.unit.GetComponent<UnitScript>().rb.velocity.magnitude > 60)
            {
                aud.volume = 1;
            }
            else
            {
                aud.volume = 0;
            }
        }
        else
        {
            aud.volume = 0;
        }
    }

}
