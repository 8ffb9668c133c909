/*
 * Runs keyboard navigation of the character shop's select and roll buttons on the PC build. Up and
 * down move a wrapping selection index, and each move sets Animator bools so the chosen button
 * shows "Highlighted" and every other one "Normal". Confirm runs the shop action for the selected
 * index. Cancel goes back. Mouse and tap handlers call the same shop methods and animator flags,
 * so keyboard and pointer input share the `currently_selected` state. Input is only read while the
 * shop's `allowFirstLevelControlPC` flag is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;




public class CharshopButtonsPC : MonoBehaviour
{
    public enum ButtonId
    {
        //this is arranged corresponding to the arr 
        select_btn,
        roll_btn

    };

    /// <summary>
    /// Shop that receives the select, roll and back actions and whose flags decide whether this
    /// input is read.
    /// </summary>
    public characterShop charshopref;
    bool anykeydown = false;
    /// <summary>
    /// Grows by 25 per second in Update. A navigation step needs it above 10, so held keys repeat
    /// every 0.4 s (10 / 25).
    /// </summary>
    float click_delayer;

    public GameObject[] buttons;


    /// <summary>
    /// Index into `buttons` and `buttonAnimators`. The action code treats 0 as select and 1 as
    /// roll, so the inspector order of `buttons` must match.
    /// </summary>
    int currently_selected;
    public Animator[] buttonAnimators;

    public ButtonId[] button_ids_rearranged;

    /// <summary>
    /// Only re-enables more than a second after level load run the delayed reset. The first enable
    /// at load is left to Start and Init.
    /// </summary>
    private void OnEnable()
    {
        if (Time.timeSinceLevelLoad > 1f)
        {
            StartCoroutine(DelayOnEnable());
        }
    }

    /// <summary>
    /// Resets the selection to the first button, then waits four frames before writing the animator
    /// bools, so the Animators are active when the values are set.
    /// </summary>
    IEnumerator DelayOnEnable()
    {
        currently_selected = 0;
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        //first button
        buttonAnimators[1].SetBool("Normal", true);
        buttonAnimators[0].SetBool("Highlighted", true);
    }

    /// <summary>
    /// Fills the animator array from `buttons` in the same order, so the indices match. Init must
    /// run before Update or any handler, because they all index `buttonAnimators`.
    /// </summary>
    public void Init()
    {
        buttonAnimators = new Animator[buttons.Length];
        for (int i = 0; i < buttons.Length; i++)
        {
            buttonAnimators[i] = buttons[i].transform.GetComponent<Animator>();
        }

        // Maps each button to a ButtonId by its GameObject name. A button with any other name
        // keeps the default value, select_btn.
        button_ids_rearranged = new ButtonId[buttons.Length];

        //rearrange
        for (int i = 0; i < buttons.Length; i++)
        {
            if (buttons[i].name == "SELECT_BTN")
            {
                button_ids_rearranged[i] = ButtonId.select_btn;
            }
            else if (buttons[i].name == "ROLL_BTN")
            {
                button_ids_rearranged[i] = ButtonId.roll_btn;
            }

        }

        for (int index = 0; index < buttons.Length; ++index)
        {
            if (index != currently_selected)
            {
                buttonAnimators[index].SetBool("Normal", true);
            }
        }
    }
    // Use this for initialization
    void Start()
    {
        if (GameInfoController.control.PC_VERSION == false)
        {
            this.enabled = false;
        }

        // Init still runs after the component disables itself on non-PC builds, so the mouse and
        // tap handlers can use the animators.
        Init();
    }

    // Update is called once per frame
    void Update()
    {

        click_delayer += Time.deltaTime * 25f;
        // Key repeat and selection are skipped while the shop has not granted first-level PC
        // control.
        if (charshopref.allowFirstLevelControlPC == true)
        {
            if (ControlsManager.ControlsManagerPC.control.AnyKeyDown() == true)
            {
                if (click_delayer > 10f)
                {
                    if (ControlsManager.ControlsManagerPC.control.GetButtonHold(ControlsManager.ControlsManagerPC.ButtonTypes.down) == true)
                    {
                        currently_selected++;
                        // Moving down past the last button wraps to 0 without the scroll sound.
                        // Any other step plays it.
                        if (currently_selected > buttons.Length - 1)
                        {
                            currently_selected = 0;
                        }
                        else
                        {
                            AudioController.control.guiSoundSource.PlayOneShot(AudioController.control.scrollerItemsScrollSound);
                        }


                        click_delayer = 0f;
                        buttonAnimators[currently_selected].SetBool("Highlighted", true);
                        for (int index = 0; index < buttons.Length; ++index)
                        {
                            if (index != currently_selected)
                            {
                                buttonAnimators[index].SetBool("Normal", true);
                            }
                        }
                    }
                    else if (ControlsManager.ControlsManagerPC.control.GetButtonHold(ControlsManager.ControlsManagerPC.ButtonTypes.up) == true)
                    {
                        currently_selected--;
                        // Moving up from 0 wraps to the last index, also silently.
                        if (currently_selected < 0)
                        {
                            currently_selected = buttons.Length - 1;
                        }
                        else
                        {
                            AudioController.control.guiSoundSource.PlayOneShot(AudioController.control.scrollerItemsScrollSound);
                        }
                        click_delayer = 0f;
                        buttonAnimators[currently_selected].SetBool("Highlighted", true);
                        for (int index = 0; index < buttons.Length; ++index)
                        {
                            if (index != currently_selected)
                            {
                                buttonAnimators[index].SetBool("Normal", true);
                            }
                        }
                    }
                }
                // Confirm and cancel are checked on every key-down frame, not only when
                // `click_delayer` is above 10, so they are not rate-limited.
                if (ControlsManager.ControlsManagerPC.control.GetButtonDown(ControlsManager.ControlsManagerPC.ButtonTypes.confirm) == true)
                {
                    TryToClickOrTypeEnter();
                }
                // Back is only triggered while the character scroller also allows keyboard input.
                if (ControlsManager.ControlsManagerPC.control.GetButtonDown(ControlsManager.ControlsManagerPC.ButtonTypes.cancel) == true && charshopref.charScrollerScriptRef.isKeyboardAllowed == true)
                {
                    charshopref.Clicked_Back_Button();
                }
            }
            else
            {
                // With no key down the delay is primed at 10. The next press then acts at once,
                // because the delay has already grown past 10 by Update's check.
                click_delayer = 10f;
            }
        }
    }

    /// <summary>
    /// Matches the selection to the hovered button, so a later keyboard confirm acts on it. Strings
    /// other than "select" and "roll" keep the current index but still replay the highlight and the
    /// sound.
    /// </summary>
    public void MoveSelectorForMOUSE(string whichone)
    {
        if (whichone == "select")
        {
            currently_selected = 0;
        }
        else if (whichone == "roll")
        {
            currently_selected = 1;
        }
        buttonAnimators[currently_selected].SetBool("Highlighted", true);
        for (int index = 0; index < buttons.Length; ++index)
        {
            if (index != currently_selected)
            {
                buttonAnimators[index].SetBool("Normal", true);
            }
        }
        AudioController.control.guiSoundSource.PlayOneShot(AudioController.control.scrollerItemsScrollSound);
    }

    /// <summary>
    /// Runs the shop action for the selected index, marks that button "Pressed" and resets the
    /// others. Any index other than 0 or 1 still gets the animation and click sound but no shop
    /// action.
    /// </summary>
    public void TryToClickOrTypeEnter()
    {
        if (currently_selected != -1)
        {

            if (currently_selected == 0)
            {
                charshopref.ClickedSelectButton();
            }

            else if (currently_selected == 1)
            {
                charshopref.ClickedRollButton();
            }
            buttonAnimators[currently_selected].SetBool("Pressed", true);
            for (int index = 0; index < buttons.Length; ++index)
            {
                if (index != currently_selected)
                {
                    buttonAnimators[index].SetBool("Normal", true);
                }
            }
            AudioController.control.clickMenuSound();
        }
    }

    /// <summary>
    /// The pointer path sets "Pressed" on index 0 directly and does not move `currently_selected`.
    /// </summary>
    public void ClickedSELECTWithMouseOrMobileTap()
    {
        charshopref.ClickedSelectButton();
        buttonAnimators[0].SetBool("Pressed", true);
    }

    /// <summary>
    /// Same as the select handler, for index 1.
    /// </summary>
    public void ClickedROLLWithMouseOrMobileTap()
    {
        charshopref.ClickedRollButton();
        buttonAnimators[1].SetBool("Pressed", true);
    }

}
