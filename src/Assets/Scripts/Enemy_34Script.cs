using System.Collections;
using UnityEngine;

public class Enemy_34Script : MonoBehaviour
{
    public bool spawnedInSpaceCanvas = false;
    public bool appearedInFront = false;
    public Rigidbody2D rb;
    public Collider2D col;
    public Vector2 remember_unit_vel_before_hit;
    public GameObject sprite;
    public GameObject eyes;

    void Awake()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    void Start()
    {
        eyes.SetActive(false);
    }

    // The black baron has caught the unit on its sprite: it falls with it and the run ends where it lands.
    public void Start_Ground_Col_Checker()
    {
        StartCoroutine(Ground_Col_Checker());
    }

    IEnumerator Ground_Col_Checker()
    {
        UnitScript unit = GameInfoController.control.unitScriptRef;
        if (spawnedInSpaceCanvas)
            transform.SetParent(null); // the space canvas is hidden at game over
        unit.rb.velocity = Vector2.zero;
        unit.rb.isKinematic = true;
        rb.velocity = remember_unit_vel_before_hit;
        while (transform.position.y > unit._groundPosFix)
            yield return new WaitForFixedUpdate();
        rb.velocity = Vector2.zero;
        rb.isKinematic = true;
        transform.position = new Vector2(transform.position.x, unit._groundPosFix);
        AudioController.control.Play_Hit_Ground_Sound();
        unit.dead = true;
        GameInfoController.control.gameOver = true;
    }
}
