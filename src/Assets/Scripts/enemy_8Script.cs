using UnityEngine;

public class enemy_8Script : MonoBehaviour
{
    public float xSpeed = 40f;

    // The aeroplane flies towards the unit; UnitScript disables this script when the unit lands on it.
    void Update()
    {
        // This moves the transform directly rather than the physics body, at xSpeed units per
        // second towards negative x.
        transform.position = new Vector2(transform.position.x - xSpeed * Time.deltaTime, transform.position.y);
    }
}
