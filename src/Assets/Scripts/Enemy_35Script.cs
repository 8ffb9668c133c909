using UnityEngine;

public class Enemy_35Script : MonoBehaviour
{
    public Collider2D circle_col;
    public bool has_hit_unit;
    public GameObject blood;

    void Start()
    {
        blood.SetActive(false);
    }

    // The helicopter gorilla keeps to the unit's height until it has hit it.
    void Update()
    {
        if (!has_hit_unit && GameInfoController.control.unit != null)
        {
            float y = Mathf.Lerp(transform.position.y, GameInfoController.control.unit.transform.position.y, Time.deltaTime * 0.5f);
            transform.position = new Vector2(transform.position.x, Mathf.Max(y, 10f));
        }
    }
}
