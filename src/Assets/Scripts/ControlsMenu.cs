/*
 * Labels the move-left control with the shared back key, defaulting it to Alpha1, and shows "..."
 * while awaiting a new key press.
 */
using UnityEngine;
using UnityEngine.UI;
public class ControlsMenu : MonoBehaviour
{
    public void OnOpen()
    {
    }

    bool isCurrentlyAskingToPressAButton = false;

    public Text button_rep_txt_move_left;

    void Start () {
        // None means unassigned, so the default is stored back on the shared controller.
        if (GameInfoController.control.BackKey == KeyCode.None)
            GameInfoController.control.BackKey = KeyCode.Alpha1;
        button_rep_txt_move_left.text = GameInfoController.control.BackKey.ToString();
    }

    public void SetUp_Button(string which_one)
    {
        if (which_one == "move_left")
        {
            button_rep_txt_move_left.text = "...";
            isCurrentlyAskingToPressAButton = true;
        }
    }
}
