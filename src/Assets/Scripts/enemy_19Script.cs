/*
 * Walks the object left at 4 units per second while allowedToWalk is true; clearing the flag stops
 * it.
 */
using UnityEngine;

public class enemy_19Script : MonoBehaviour {

	public bool allowedToWalk = true;
	float bananaWalkSpeed = 4;
	
	void Update () {
		if (allowedToWalk == true)
		{
			transform.position = new Vector2(transform.position.x-(Time.deltaTime * bananaWalkSpeed), transform.position.y);
		}
	}
}
