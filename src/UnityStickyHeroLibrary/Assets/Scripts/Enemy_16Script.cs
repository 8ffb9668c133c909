using System.Collections;
using UnityEngine;

public class Enemy_16Script : MonoBehaviour
{
    public Rigidbody2D rb;
    public bool spawnedInSpaceCanvas = false;
    public float deliveryTime = 3f;

    void Awake()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // The UFO has beamed up the slow unit (parented to it by UnitScript) and carries it forward at speedX.
    public IEnumerator doTheDelivery(float speedX)
    {
        UnitScript unit = GameInfoController.control.unitScriptRef;
        if (spawnedInSpaceCanvas)
            transform.SetParent(null);
        unit.somethingIsCarryingUnit = true;
        unit.allowedToControl = false;
        unit.rb.isKinematic = true;
        unit.rb.velocity = Vector2.zero;
        rb.velocity = new Vector2(speedX, 0f);
        yield return new WaitForSeconds(deliveryTime);
        unit.transform.SetParent(null);
        unit.rb.isKinematic = false;
        unit.rb.velocity = rb.velocity;
        unit.somethingIsCarryingUnit = false;
        unit.allowedToControl = !GameInfoController.control.gameOver;
        rb.velocity = new Vector2(speedX, 30f);
    }
}
