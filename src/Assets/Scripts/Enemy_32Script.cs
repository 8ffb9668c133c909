/*
 * On start, moves the body horizontally at a random 20 to 90 percent of the unit's horizontal
 * speed.
 */
using UnityEngine;

public class Enemy_32Script : MonoBehaviour {

    Rigidbody2D myrb;
    // Use this for initialization
    void Start () {
        myrb = GetComponent<Rigidbody2D>();
        myrb.velocity = new Vector2(GameInfoController.control.unitScriptRef.rb.velocity.x * Random.Range(0.2f, 0.9f), 0);
    }
	

}
