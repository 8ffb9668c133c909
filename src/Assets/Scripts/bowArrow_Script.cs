/*
 * Drives an arrow hinged to the player's unit that turns to face its velocity and spears the
 * enemies it touches. Each hit destroys the enemy and stacks a copy sprite on the arrow. The third
 * copy unlocks an achievement and, after a delay, sets off an explosion. disconnect detaches the
 * arrow when the unit's static ground event fires, at game over, or after the third kill.
 * Detaching frees the arrow to fall, spins the unit and destroys the arrow 3 seconds later.
 */
using UnityEngine;
using System.Collections;

public class bowArrow_Script : MonoBehaviour {

	Rigidbody2D rb;
	public GameObject blood;

	public HingeJoint2D arrowToUnitJoint;
	public GameObject arrowPointPos;

	public Transform spearedEnemiesHolder;

	public GameObject goombaFab;
	public GameObject birdFab;
	/// <summary>
	/// Counts the enemy copies stacked on the arrow, from 0 to 3; the count picks the slot for the
	/// next copy.
	/// </summary>
	private int attachedEnemiesToSpike = 0;
	/// <summary>
	/// When true, only disconnect(true) detaches the arrow, and ground hits that pass false are
	/// ignored.
	/// </summary>
	public bool isMetalArrowSoOnlyDisconnectInSpecialCase = false;

	// Use this for initialization
	void Start () {
	
		rb = GetComponent<Rigidbody2D> ();
		// The handler is on a static event, so it is removed on disconnect and again in OnDestroy
		// to keep a destroyed arrow from being called back.
		UnitScript.Ground_Collided_Handler += disconnect;
		if(GameInfoController.control.cannonSelected == 10){
			isMetalArrowSoOnlyDisconnectInSpecialCase = true;
		}

	}

	/// <summary>
	/// Detaches at most once: after the joint is disabled the first check fails, so repeated calls
	/// do nothing, including the per-frame calls during game over.
	/// </summary>
	public void disconnect(bool forceDisconnectToo){
		if(arrowToUnitJoint.enabled){
			if(!isMetalArrowSoOnlyDisconnectInSpecialCase || forceDisconnectToo){
				GetComponent<CircleCollider2D> ().enabled = false;
				if (!GameInfoController.control.gameOver) {
					// Spins the unit clockwise at 400 degrees per second with no angular drag, but
					// only while the game is still running.
					GameInfoController.control.unitScriptRef.rb.angularDrag = 0;
					GameInfoController.control.unitScriptRef.rb.angularVelocity = -400f;
				}
				UnitScript.Ground_Collided_Handler -= disconnect;
				// The delay is scheduled first, and the remaining steps still run this frame; the
				// arrow falls under gravity for 3 seconds before it is removed.
				Destroy(gameObject, 3);
				arrowToUnitJoint.enabled = false;
				rb.gravityScale = 1;
			}
		}
	}

	
	void OnDestroy () {
		UnitScript.Ground_Collided_Handler -= disconnect;
	}

	// Update is called once per frame
	void Update () {
		if(GameInfoController.control.gameOver){
			disconnect (true);
		}
		// The angle is measured from the +y axis so the arrow's up points along its velocity; for
		// velocity (1, 0), Atan2(-1, 0) gives -90 degrees, which points right.
		float rotationInDegrees = Mathf.Atan2 (-rb.velocity.x, (rb.velocity.y))*Mathf.Rad2Deg;
		// Time.time counts from startup and Quaternion.Lerp clamps the factor, so once Time.time
		// reaches 0.5 s the rotation is set outright each frame.
		transform.rotation = Quaternion.Lerp (transform.rotation, Quaternion.Euler (new Vector3 (0,0,rotationInDegrees)), Time.time * 2f);
	}

	/// <summary>
	/// Enemies are recognised by the name of the collider's grandparent, so both parent links must
	/// exist; nothing happens after game over.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col){
		if (!GameInfoController.control.gameOver) {
			if (col.transform.parent != null) {
				if (col.transform.parent.parent != null) {
						if (col.transform.parent.parent.name == "enemy_1") {
							GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot (AudioController.control.goombaDeadSound);
							Destroy (col.transform.parent.parent.gameObject);
							// Each kill adds a copy at the next slot, at local heights 1.66, 3.2
							// and 5.51 with sorting orders 5 to 7. The third also disables the
							// collider, so a fourth hit never registers.
							if (attachedEnemiesToSpike == 0) {
								GameObject obj = (GameObject)Instantiate (goombaFab, Vector2.zero, Quaternion.identity);
								obj.transform.SetParent (spearedEnemiesHolder);
								obj.transform.localPosition = new Vector2 (-1.05f, 1.66f);
								obj.GetComponent<SpriteRenderer> ().sortingOrder = 5;
								attachedEnemiesToSpike = 1;
							} else if (attachedEnemiesToSpike == 1) {
								GameObject obj = (GameObject)Instantiate (goombaFab, Vector2.zero, Quaternion.identity);
								obj.transform.SetParent (spearedEnemiesHolder);
								obj.transform.localPosition = new Vector2 (-1.05f, 3.2f);
								obj.GetComponent<SpriteRenderer> ().sortingOrder = 6;
								attachedEnemiesToSpike = 2;
							} else if (attachedEnemiesToSpike == 2) {
								GameObject obj = (GameObject)Instantiate (goombaFab, Vector2.zero, Quaternion.identity);
								obj.transform.SetParent (spearedEnemiesHolder);
								obj.transform.localPosition = new Vector2 (-1.05f, 5.51f);
								GetComponent<CircleCollider2D> ().enabled = false;
								obj.GetComponent<SpriteRenderer> ().sortingOrder = 7;
								attachedEnemiesToSpike = 3;
								Third_Unit_On_Spike ();
							}
						} else if (col.transform.parent.parent.name == "enemy_27") {
							GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot (AudioController.control.goombaDeadSound);
							Destroy (col.transform.parent.parent.gameObject);
							if (attachedEnemiesToSpike == 0) {
								GameObject obj = (GameObject)Instantiate (goombaFab, Vector2.zero, Quaternion.identity);
								obj.transform.SetParent (spearedEnemiesHolder);
								obj.transform.localPosition = new Vector2 (-1.05f, 1.66f);
								obj.GetComponent<SpriteRenderer> ().sortingOrder = 5;
								attachedEnemiesToSpike = 1;
							} else if (attachedEnemiesToSpike == 1) {
								GameObject obj = (GameObject)Instantiate (goombaFab, Vector2.zero, Quaternion.identity);
								obj.transform.SetParent (spearedEnemiesHolder);
								obj.transform.localPosition = new Vector2 (-1.05f, 3.2f);
								obj.GetComponent<SpriteRenderer> ().sortingOrder = 6;
								attachedEnemiesToSpike = 2;
							} else if (attachedEnemiesToSpike == 2) {
								GameObject obj = (GameObject)Instantiate (goombaFab, Vector2.zero, Quaternion.identity);
								obj.transform.SetParent (spearedEnemiesHolder);
								obj.transform.localPosition = new Vector2 (-1.05f, 5.51f);
								GetComponent<CircleCollider2D> ().enabled = false;
								obj.GetComponent<SpriteRenderer> ().sortingOrder = 7;
								attachedEnemiesToSpike = 3;
								Third_Unit_On_Spike ();
							}
						} else if (col.transform.parent.parent.name == "enemy_12" || col.transform.parent.parent.name == "enemy_32") {
							GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot (AudioController.control.goombaDeadSound);
							Destroy (col.transform.parent.parent.gameObject);
							// Destroy takes effect after this frame, so the grandparent's Animator
							// can still be used here.
							col.transform.parent.parent.GetComponent<Animator> ().Play ("enemy_12DieAnimation", -1, 0);
							col.transform.parent.parent.GetComponent<Animator> ().speed = 1;
							// The integer overload excludes the upper bound, so the index is 0, 1
							// or 2.
							GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot (AudioController.control.seagullSounds [Random.Range (0, 3)]);
							if (attachedEnemiesToSpike == 0) {
								GameObject obj = (GameObject)Instantiate (birdFab, Vector2.zero, Quaternion.identity);
								obj.transform.SetParent (spearedEnemiesHolder);
								obj.transform.localPosition = new Vector2 (-1.05f, 1.66f);
								obj.GetComponent<SpriteRenderer> ().sortingOrder = 5;
								attachedEnemiesToSpike = 1;
							} else if (attachedEnemiesToSpike == 1) {
								GameObject obj = (GameObject)Instantiate (birdFab, Vector2.zero, Quaternion.identity);
								obj.transform.SetParent (spearedEnemiesHolder);
								obj.transform.localPosition = new Vector2 (-1.05f, 3.2f);
								obj.GetComponent<SpriteRenderer> ().sortingOrder = 6;
								attachedEnemiesToSpike = 2;
							} else if (attachedEnemiesToSpike == 2) {
								GameObject obj = (GameObject)Instantiate (birdFab, Vector2.zero, Quaternion.identity);
								obj.transform.SetParent (spearedEnemiesHolder);
								obj.transform.localPosition = new Vector2 (-1.05f, 5.51f);
								GetComponent<CircleCollider2D> ().enabled = false;
								obj.GetComponent<SpriteRenderer> ().sortingOrder = 7;
								attachedEnemiesToSpike = 3;
								Third_Unit_On_Spike ();
							}
						}
					}
				}
			}
		}




	void Third_Unit_On_Spike(){
		StartCoroutine (Delay_Explode ());
		Social_Controller.control.Three_Enemies_On_Arrow_Achiv ();
	}


	/// <summary>
	/// Waits 1.2 s, then forces detachment and spawns the boost popup at the unit as a child of the
	/// camera so it moves with the view. It then plays a sound and starts the mass explosion on the
	/// level controller, where that coroutine runs rather than on this arrow.
	/// </summary>
	IEnumerator Delay_Explode(){
		yield return new WaitForSeconds (1.2f);
		disconnect (true);
		GameObject obj = (GameObject)Instantiate (GameInfoController.control.GameLevelControllerScriptRef.boost_popup, GameInfoController.control.unit.transform.position, Quaternion.identity);
		obj.transform.SetParent (Camera.main.transform);
		GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot (AudioController.control.nice_shot_sound);
		GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController> ().StartCoroutine (GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController> ().Mass_Explosion_On_Unit ());
	}
}
