/*
 * On spawn, hides the optional particle object, picks a random scale from 0.6 to 1.2, and gives
 * the body 70% of the player unit's horizontal velocity plus a random spin impulse.
 */
using UnityEngine;

public class Enemy_29Script : MonoBehaviour {

	Rigidbody2D rb;
	public GameObject particlesobj;
	public GameObject sprite;
	public GameObject[] cols;
	public GameObject small_rock_fab;

	// Use this for initialization
	void Start () {
		if(particlesobj != null){
			particlesobj.SetActive(false);
		}
		transform.localScale = Vector3.one*Random.Range(0.6f,1.2f);

		rb = GetComponent<Rigidbody2D>();
		rb.velocity = new Vector2(GameInfoController.control.unitScriptRef.rb.velocity.x*0.7f,0f);
		rb.AddTorque(Random.Range(-50f,50f),ForceMode2D.Impulse);
	}
}
