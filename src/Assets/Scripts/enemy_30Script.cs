using UnityEngine;

public class enemy_30Script : MonoBehaviour
{
    public Rigidbody2D rb;
    public bool spawnedInSpaceCanvas = false;
    public bool appearedInfrontOfPlayer = false;

    void Awake()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // The red baron flies level: slower than the unit when it appears in front, faster when behind.
    // In the space canvas the spawner gives its speed.
    void Start()
    {
        // Speed is read from the unit once, at Start, so later changes in the unit's speed do not
        // reach it. For example, a unit moving at 10 gives 8 in front or 12 behind.
        if (!spawnedInSpaceCanvas)
        {
            float unitSpeedX = GameInfoController.control.unitScriptRef.rb.velocity.x;
            rb.velocity = new Vector2(unitSpeedX * (appearedInfrontOfPlayer ? 0.8f : 1.2f), 0f);
        }
    }
}
