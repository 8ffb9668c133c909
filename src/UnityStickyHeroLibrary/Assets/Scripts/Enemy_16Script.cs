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

    // The UFO has beamed up the slow unit (parented to it by UnitScript) and carries it forward at speedX (it lets go where it is once the game is over).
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
        for (float t = 0f; t < deliveryTime && !GameInfoController.control.gameOver; t += Time.deltaTime)
            yield return null;
        unit.transform.SetParent(null);
        if (GameInfoController.control.gameOver)
            yield break;
        unit.rb.isKinematic = false;
        unit.rb.velocity = rb.velocity;
        unit.somethingIsCarryingUnit = false;
        unit.allowedToControl = !GameInfoController.control.gameOver;
        rb.velocity = new Vector2(speedX, 30f);
    }
}
