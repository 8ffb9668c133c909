/*
 * Chases the player unit and deletes the rocket once it strays too far or the game ends. Each
 * frame, Update turns the rocket to the angle of the line from the unit to the rocket. It then
 * pushes the rocket back on any axis where it is more than one unit away. A coroutine that
 * restarts itself checks the distance every two seconds.
 */
using UnityEngine;
using System.Collections;

public class smallrocket_script : MonoBehaviour {

	private Vector2 pos;

	private Rigidbody2D myrb;

	public GameObject spriteObj, col;

	void Start(){

		StartCoroutine (checkDistanceToDelete ());

		myrb = GetComponent<Rigidbody2D> ();


	}


	void Update(){

		pos.x = transform.position.x - GameInfoController.control.unit.transform.position.x;
		pos.y = transform.position.y - GameInfoController.control.unit.transform.position.y;

		float angle = (Mathf.Atan2 (pos.y, pos.x) * Mathf.Rad2Deg);

		transform.rotation = Quaternion.Euler (new Vector3 (0, 0, angle));

		// Impulses apply only outside a one-unit band on each axis, so inside that band the rocket
		// keeps its current velocity.
		if (transform.position.x > GameInfoController.control.unit.transform.position.x + 1) {

			myrb.AddForce(new Vector2(-0.5f, 0), ForceMode2D.Impulse);

		} else if (transform.position.x < GameInfoController.control.unit.transform.position.x - 1) {

			myrb.AddForce(new Vector2(0.5f, 0), ForceMode2D.Impulse);

		}

		if (transform.position.y > GameInfoController.control.unit.transform.position.y + 1) {

			myrb.AddForce(new Vector2(0, -0.5f), ForceMode2D.Impulse);

		} else if (transform.position.y < GameInfoController.control.unit.transform.position.y - 1) {

			myrb.AddForce(new Vector2(0, 0.5f), ForceMode2D.Impulse);

		}


	}



	IEnumerator checkDistanceToDelete(){


		yield return new WaitForSeconds (2f);


		float dist = Vector3.Distance (gameObject.transform.position, GameInfoController.control.unit.transform.position);

		if (dist > 40f || GameInfoController.control.gameOver) {

			Destroy (gameObject);

		} else {

			// Starting a fresh coroutine repeats the two-second check until the object is
			// destroyed.
			StartCoroutine (checkDistanceToDelete ());
		}



	}



}
