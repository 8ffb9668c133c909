using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the PC controls page (SettingsControls.rows): the binding slots of one action.
/// buttons[i] is slot i (Animator, Canvas), texts[i] shows its key name, selector_pos[i] is where the selector goes for it.
/// </summary>
public class RowScript : MonoBehaviour
{
	public GameObject[] buttons;
	public Text[] texts;
	public GameObject[] selector_pos;
}
