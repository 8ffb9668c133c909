using UnityEngine;

public class Enemy_41Script : MonoBehaviour
{
    public bool spawnedInFront;
    public float xSpeed = 10f;

    // The space spike crosses the space canvas towards the unit.
    void Start()
    {
        if (spawnedInFront)
            xSpeed = -xSpeed;
    }

    void Update()
    {
        transform.position = new Vector2(transform.position.x + xSpeed * Time.deltaTime, transform.position.y);
    }

    // The unit is impaled (UnitScript has taken the spike out of the space canvas): the spike stays in it
    // and knocks the two of them by e_41bounc_fw/up.
    public void OnSpiked()
    {
        xSpeed = 0f;
        transform.SetParent(GameInfoController.control.unit.transform);
        GameInfoController.control.unitScriptRef.rb.velocity = Vector2.zero;
        GameInfoController.control.unitScriptRef.rb.AddForce(new Vector2(GameInfoController.control.e_41bounc_fw, GameInfoController.control.e_41bounc_up), ForceMode2D.Impulse);
    }
}
