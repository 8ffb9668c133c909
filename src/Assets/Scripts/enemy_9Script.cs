/*
 * Shows the bloodless sprite and hides the blood sprite's object at start.
 */
using UnityEngine;

public class enemy_9Script : MonoBehaviour
{
    public SpriteRenderer nobloodsprite, bloodsprite;

    void Start()
    {
        nobloodsprite.enabled = true;
        bloodsprite.gameObject.SetActive(false);
    }
}
