/*
 * Shows the child sprite object and gives its renderer one sprite picked at random from
 * rockSprites on start.
 */
using UnityEngine;

public class Enemy_25Script : MonoBehaviour
{
    public GameObject sprite;
    public Sprite[] rockSprites;
    public int randomiser = 0;
    public GameObject small_rock_fab;

	// Use this for initialization
	void Start () {

        sprite.SetActive(true);
        randomiser = Random.Range(0, rockSprites.Length);
        sprite.GetComponent<SpriteRenderer>().sprite = rockSprites[randomiser];
    }
}
