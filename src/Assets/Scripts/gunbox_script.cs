using UnityEngine;

public class gunbox_script : MonoBehaviour
{
    public GameObject smallBulletFab; // the bullets that burst out when the unit catches the box

    // Arcade: the gun box is spawned behind the camera and flies to the unit.
    void Update()
    {
        if (!GameInfoController.control.gameOver)
        {
            float speed = GameInfoController.control.unitScriptRef.rb.velocity.magnitude + 10f;
            transform.position = Vector2.MoveTowards(transform.position, GameInfoController.control.unit.transform.position, speed * Time.deltaTime);
        }
    }
}
