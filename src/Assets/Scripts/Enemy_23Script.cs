/*
 * Spawns moving at 1.1 times the unit's horizontal speed, with explosions and carGuy hidden.
 * activateCarGuy reveals carGuy with 0.88 of the unit's velocity and the unit's spin reversed.
 */
using UnityEngine;

public class Enemy_23Script : MonoBehaviour
{

    public GameObject explosions;
    public GameObject carGuy;

    void Start()
    {
        carGuy.SetActive(false);
        explosions.SetActive(false);
        GetComponent<Rigidbody2D>().velocity = new Vector2(GameInfoController.control.unitScriptRef.rb.velocity.x*1.1f, 0);
    }




    public void activateCarGuy()
    {
        carGuy.SetActive(true);
        carGuy.GetComponent<Rigidbody2D>().velocity = GameInfoController.control.unitScriptRef.rb.velocity * 0.88f;
        carGuy.GetComponent<Rigidbody2D>().angularVelocity = -GameInfoController.control.unitScriptRef.rb.angularVelocity;
        // Unparenting lets carGuy move on its own rigidbody instead of following this object.
        carGuy.transform.SetParent(null);
    }

}
