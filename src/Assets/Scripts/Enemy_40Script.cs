using UnityEngine;

public class Enemy_40Script : MonoBehaviour
{
    public bool spawnedInFront;
    public float xSpeed = 10f;
    public GameObject teleport;

    // The alien ship crosses the space canvas towards the unit; a hit sends it back at -200 (UnitScript).
    void Start()
    {
        teleport.SetActive(false);
        if (spawnedInFront)
            xSpeed = -xSpeed;
    }

    void Update()
    {
        transform.position = new Vector2(transform.position.x + xSpeed * Time.deltaTime, transform.position.y);
    }
}
