/*
 * Reparents itself under the main camera's grandparent, then shows the cash sprite that matches
 * how_much.
 */
using UnityEngine;
using UnityEngine.UI;

public class plus_cash : MonoBehaviour {

	public Sprite[] plus_cash_sprites;
	public int how_much;

	public SpriteRenderer sr;


	void Start () {
        transform.SetParent(GameInfoController.control.cameramain.transform.parent.parent.transform);

        // Only 50, 100, 200, 500 and 1000 pick a sprite; any other amount leaves the renderer's
        // sprite unchanged.
        if (how_much == 50) {
			sr.sprite = plus_cash_sprites [0];
		} else if (how_much == 100) {
			sr.sprite = plus_cash_sprites [1];
		} else if (how_much == 200) {
			sr.sprite = plus_cash_sprites [2];
		} else if (how_much == 500) {
			sr.sprite = plus_cash_sprites [3];
		} else if (how_much == 1000) {
			sr.sprite = plus_cash_sprites [4];
		}

	}

}
