/*
 * Shows the pre-purchase view. When the player has less than 100000 gold, it also hides btn1 and
 * moves btn2 to local x -2.62.
 */
using UnityEngine;

public class Locked_Shop_Window : MonoBehaviour
{
	public GameObject btn1;
	public GameObject btn2;

	public GameObject before_bought;
	public GameObject bought_confirmation;

	void Start ()
	{
		before_bought.SetActive (true);
		bought_confirmation.SetActive (false);
		if (GameInfoController.control.playerGold < 100000) {
			btn1.SetActive (false);
			btn2.transform.localPosition = new Vector2 (-2.62f, btn2.transform.localPosition.y);
		}
	}
}
