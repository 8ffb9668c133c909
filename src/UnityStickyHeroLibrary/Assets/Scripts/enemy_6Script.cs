using System.Collections;
using UnityEngine;

public class enemy_6Script : MonoBehaviour
{
    public float carryTime = 2f;
    Rigidbody2D rb;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Started on the unit when the griffin catches it: the unit, parented to the bird, is carried, then let go.
    public IEnumerator caughtTimer()
    {
        UnitScript unit = GameInfoController.control.unitScriptRef;
        unit.somethingIsCarryingUnit = true;
        unit.allowedToControl = false;
        unit.rb.isKinematic = true;
        unit.rb.velocity = Vector2.zero;
        yield return new WaitForSeconds(carryTime);
        unit.transform.SetParent(null);
        unit.rb.isKinematic = false;
        unit.rb.velocity = rb.velocity;
        unit.somethingIsCarryingUnit = false;
        unit.allowedToControl = !GameInfoController.control.gameOver;
    }
}
