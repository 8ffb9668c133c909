/*
 * On start, mutes the audio source unless the unit exists and its body moves faster than 60 units
 * per second, in which case it plays at full volume.
 */
using UnityEngine;

public class enemy_27Script : MonoBehaviour {

    AudioSource aud;

    public SpriteRenderer nobloodsprite, bloodsprite;
	// Use this for initialization
	void Start () {

        aud = GetComponent<AudioSource>();
        aud.volume = 0;
        if(GameInfoController.control.unit != null)
        {
            if(GameInfoController.control.unit.GetComponent<UnitScript>().rb.velocity.magnitude > 60)
            {
                aud.volume = 1;
            }else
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
