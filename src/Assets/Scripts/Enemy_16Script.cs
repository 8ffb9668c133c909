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

    // The UFO has beamed up the slow unit (parented to it by UnitScript) and carries it forward at speedX, then flies up.
    public IEnumerator doTheDelivery(float speedX)
    {
        if (spawnedInSpaceCanvas)
            transform.SetParent(null);
        rb.velocity = new Vector2(speedX, 0f);
        yield return GameInfoController.control.unitScriptRef.CarriedBy(rb, deliveryTime);
        if (!GameInfoController.control.gameOver)
            rb.velocity = new Vector2(speedX, 30f);
    }
}
