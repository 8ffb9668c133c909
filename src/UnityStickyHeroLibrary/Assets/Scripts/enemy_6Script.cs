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

    // Started on the unit when the griffin catches it: the unit, parented to the bird, is carried, then let go (where it is, once the game is over).
    public IEnumerator caughtTimer()
    {
        UnitScript unit = GameInfoController.control.unitScriptRef;
        unit.somethingIsCarryingUnit = true;
        unit.allowedToControl = false;
        unit.rb.isKinematic = true;
        unit.rb.velocity = Vector2.zero;
        for (float t = 0f; t < carryTime && !GameInfoController.control.gameOver; t += Time.deltaTime)
            yield return null;
        unit.transform.SetParent(null);
        if (GameInfoController.control.gameOver)
            yield break;
        unit.rb.isKinematic = false;
        unit.rb.velocity = rb.velocity;
        unit.somethingIsCarryingUnit = false;
        unit.allowedToControl = !GameInfoController.control.gameOver;
    }
}
