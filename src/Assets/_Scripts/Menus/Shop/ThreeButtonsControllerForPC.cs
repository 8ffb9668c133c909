using UnityEngine;

/// <summary>
/// The shop's three category buttons (guns, cannons, goodies) on PC. Shop.Controls moves currently_selected
/// (-1 = none yet) with the keys and drives buttonAnimators; this holds them and takes the animators from the buttons.
/// </summary>
public class ThreeButtonsControllerForPC : MonoBehaviour
{
	public int currently_selected = -1;
	public GameObject[] buttons;
	public Animator[] buttonAnimators;

	void Awake()
	{
		buttonAnimators = new Animator[buttons.Length];
		for (int i = 0; i < buttons.Length; i++)
		{
			buttonAnimators[i] = buttons[i].GetComponent<Animator>();
		}
	}
}
