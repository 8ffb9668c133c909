using System.Collections;
using UnityEngine;

public class enemy_6Script : MonoBehaviour
{
    public float carryTime = 2f;
    Rigidbody2D rb;

    void Start()
    {
        // rb is only set here, so caughtTimer must not run before this object's Start, or the unit
        // is handed an unset body.
        rb = GetComponent<Rigidbody2D>();
    }

    // Started on the unit when the griffin catches it: the unit, parented to the bird, is carried, then let go.
    public IEnumerator caughtTimer() => GameInfoController.control.unitScriptRef.CarriedBy(rb, carryTime);
}
