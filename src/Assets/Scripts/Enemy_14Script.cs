/*
 * Slides the object left at a steady 4 units per second, scaled by each frame's delta time.
 */
using UnityEngine;

public class Enemy_14Script : MonoBehaviour
{
    float speedX;
    public SpriteRenderer blood;
    void Start()
    {
        speedX = 4;
    }

    void Update()
    {
        transform.position = new Vector2(transform.position.x - (Time.deltaTime * speedX), transform.position.y);
    }
}
