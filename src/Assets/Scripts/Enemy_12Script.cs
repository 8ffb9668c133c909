/*
 * Moves the object right on each physics step by a random 0.1 to 0.4 units.
 */
using UnityEngine;

public class Enemy_12Script : MonoBehaviour
{
    float xSpeed;
    void Start()
    {
        xSpeed = Random.Range(0.1f, 0.4f);
    }

    void FixedUpdate()
    {
        transform.position = new Vector2(transform.position.x + xSpeed, transform.position.y);
    }
}
