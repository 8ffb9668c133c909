/*
 * Runs the level's timed tutorial prompts and its automated test loops as coroutines. None of them
 * uses a loop: each one starts a fresh copy of itself after a yield until its exit condition
 * holds. The shoot tutorial waits for the falling unit, freezes it, and creates tapobj and
 * tut_window. Tut_Explain_Moving_Turtle must run after that, because it reuses both objects. It
 * starts an icon animator and a click listener, and the click listener ends both through
 * currently_explaining_moving_tutorial. The testing coroutines shoot, use goodies, restart and
 * report results through fields on cc. automatic_aiming_for_jetpack_enabled is shared between the
 * shooting and jetpack loops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class GameLevelController : MonoBehaviour
{
    /// <summary>
    /// Eight level themes. Their declaration order fixes the underlying ints (forest = 0 through
    /// halloween = 7), so reordering them changes any integer value stored or compared for them.
    /// </summary>
    public enum LevelTypes
    {
        forest, desert, city, winter, lava, canyon, beach, halloween
    };

    /// <summary>
    /// After one second, opens the bow explanation window and blocks both player control and goodie
    /// use.
    /// </summary>
    public IEnumerator Delay_Show_Bow_ExplainROUTINE()
    {
        yield return new WaitForSeconds(1);
        // && binds tighter than ||, so the test reads (not game over and not auto-collecting) or
        // translation testing. With the translation flag on, the window opens even after game
        // over.
        if (cc.gameOver == false && cc.automatic_cash_collecting == false || cc.always_show_various_windows_for_translation_testing == true)
        {
            cc.GUIScriptRef.explain_bow_window_scr.gameObject.SetActive(true);
            GameInfoController.control.isAllowedToControlGamePC = false;
            GameInfoController.control.GUIScriptRef.allowedToUseGoodies = false;
        }
    }

    /// <summary>
    /// The 0.2 s delay comes before polling begins. The flag set here keeps
    /// Move_Icons_For_Moving_Tutorial running later, and only Click_Listener_For_Move_Tutorial
    /// clears it.
    /// </summary>
    public IEnumerator First_Shoot_Tut()
    {
        yield return new WaitForSeconds(.2f);
        StartCoroutine(First_Shoot_Tut_Update());
        cc.unitScriptRef.currently_explaining_moving_tutorial = true;
    }

    /// <summary>
    /// Polls once per frame by restarting itself whenever a check fails. It fires only when the
    /// unit is below y 2.5, falling faster than 10 units per second, and not already kinematic. For
    /// example, y 2.0 with vy −12 triggers it, while vy −8 waits another frame.
    /// </summary>
    IEnumerator First_Shoot_Tut_Update()
    {
        yield return new WaitForEndOfFrame();
        if (cc.unit.transform.position.y < 2.5f)
        {
            if (cc.unitScriptRef.rb.velocity.y < -10f)
            {
                if (cc.unitScriptRef.rb.isKinematic == false)
                {
                    // Arms the gun and hides the fire object. It records the falling velocity on
                    // cc, then makes the body kinematic so physics stops moving it while the
                    // prompt is up.
                    cc.unitScriptRef.allowedToShootWithGun = true;
                    cc.unitScriptRef.fire.gameObject.SetActive(false);
                    cc.remember_velocity_before_first_shoot_tutorial = cc.unitScriptRef.rb.velocity;
                    cc.unitScriptRef.rb.isKinematic = true;
                    // The tap hint spawns at the unit's position, rotated 277.8 degrees about the
                    // z axis.
                    tapobj = Instantiate(cc.tap_for_shoot_tutorial, cc.unit.transform.position, Quaternion.AngleAxis(277.8f, Vector3.forward));
                    float xfixer_for_tutorial;

                    // Aspect is width over height. A 4:3 screen (1.33) takes the −1.63 shift to
                    // the left, while 16:9 (1.78) keeps the window centred at x 0.
                    if (cc.cameramain.aspect < 1.5f)
                    {
                        xfixer_for_tutorial = -1.63f;
                    }
                    else
                    {
                        xfixer_for_tutorial = 0f;
                    }

                    // The window is kept in tut_window so the moving tutorial can reuse it and the
                    // click listener can destroy it.
                    tut_window = Instantiate(simple_window_with_text, new Vector2(xfixer_for_tutorial, 0), Quaternion.AngleAxis(0, Vector3.forward));
                    // Languages not matched below keep the prefab's font and layout.
                    tut_window.GetComponent<Child>().child.GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.tap_turtle_to_shoot);

                    // Arabic uses the special font and allows horizontal overflow. It also gets a
                    // narrow 93.52-high text box tuned for this one-line prompt.
                    if (GameInfoController.language == GameInfoController.Language.Arabic)
                    {
                        tut_window.GetComponent<Child>().child.GetComponent<Text>().font = cc.special_arabic_font;

                        tut_window.GetComponent<Child>().child.GetComponent<Text>().horizontalOverflow = HorizontalWrapMode.Overflow;
                        tut_window.GetComponent<Child>().child.GetComponent<Text>().lineSpacing = 1.3f;
                        tut_window.GetComponent<Child>().child.GetComponent<Text>().resizeTextMaxSize = 250;
                        tut_window.GetComponent<Child>().child.GetComponent<RectTransform>().anchoredPosition = new Vector2(3.97f, 1.46f);
                        tut_window.GetComponent<Child>().child.GetComponent<RectTransform>().sizeDelta = new Vector2(596.6f, 93.52f);
                    }
                    else if (GameInfoController.language == GameInfoController.Language.Chinese_Trd || GameInfoController.language == GameInfoController.Language.Chinese_Sim)
                    {
                        // Both Chinese variants share one font, size 61, vertical overflow and a
                        // 600.95 × 245.14 box.
                        tut_window.GetComponent<Child>().child.GetComponent<Text>().font = cc.chinese_font;
                        tut_window.GetComponent<Child>().child.GetComponent<Text>().lineSpacing = 1f;
                        tut_window.GetComponent<Child>().child.GetComponent<Text>().fontSize = 61;
                        tut_window.GetComponent<Child>().child.GetComponent<Text>().verticalOverflow = VerticalWrapMode.Overflow;
                        tut_window.GetComponent<Child>().child.GetComponent<RectTransform>().anchoredPosition = new Vector2(4f, 1.7f);
                        tut_window.GetComponent<Child>().child.GetComponent<RectTransform>().sizeDelta = new Vector2(600.95f, 245.14f);
                    }
                    else if (GameInfoController.language == GameInfoController.Language.Japanese)
                    {
                        // Japanese uses exactly the same font and layout values as Chinese.
                        tut_window.GetComponent<Child>().child.GetComponent<Text>().font = cc.chinese_font;
                        tut_window.GetComponent<Child>().child.GetComponent<Text>().lineSpacing = 1f;
                        tut_window.GetComponent<Child>().child.GetComponent<Text>().fontSize = 61;
                        tut_window.GetComponent<Child>().child.GetComponent<Text>().verticalOverflow = VerticalWrapMode.Overflow;
                        tut_window.GetComponent<Child>().child.GetComponent<RectTransform>().anchoredPosition = new Vector2(4f, 1.7f);
                        tut_window.GetComponent<Child>().child.GetComponent<RectTransform>().sizeDelta = new Vector2(600.95f, 245.14f);
                    }
                    else if (GameInfoController.language == GameInfoController.Language.Korean)
                    {
                        // Korean reuses the same font but at size 70 and in a wider 669.91 box.
                        tut_window.GetComponent<Child>().child.GetComponent<Text>().font = cc.chinese_font;
                        tut_window.GetComponent<Child>().child.GetComponent<Text>().lineSpacing = 1f;
                        tut_window.GetComponent<Child>().child.GetComponent<Text>().fontSize = 70;
                        tut_window.GetComponent<Child>().child.GetComponent<Text>().verticalOverflow = VerticalWrapMode.Overflow;
                        tut_window.GetComponent<Child>().child.GetComponent<RectTransform>().anchoredPosition = new Vector2(4f, 1.7f);
                        tut_window.GetComponent<Child>().child.GetComponent<RectTransform>().sizeDelta = new Vector2(669.91f, 245.14f);
                    }
                    else if (GameInfoController.language == GameInfoController.Language.Thai)
                    {
                        // Thai swaps only the font and leaves the prefab's sizes untouched.
                        tut_window.GetComponent<Child>().child.GetComponent<Text>().font = cc.thai_font;
                    }
                }
                else
                {
                    // Not yet the moment to freeze, so check again next frame.
                    StartCoroutine(First_Shoot_Tut_Update());
                }
            }
            else
            {
                StartCoroutine(First_Shoot_Tut_Update());
            }
        }  
        else
        {
            StartCoroutine(First_Shoot_Tut_Update());
        }
    }

    /// <summary>
    /// Expects tapobj and tut_window to already exist from the shoot tutorial, since both are
    /// hidden or shown here without being created. It swaps the window text, re-freezes the unit
    /// and then waits for a tap.
    /// </summary>
    public IEnumerator Tut_Explain_Moving_Turtle()
    {
        tapobj.SetActive(false);
        yield return new WaitForSeconds(.5f);
        tut_window.SetActive(true);
        // Only Arabic is re-laid out here, with a taller 173.71 box for this text. Every other
        // language keeps whatever font and size the window got in the shoot tutorial, because it
        // is the same object.
        tut_window.GetComponent<Child>().child.GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.tap_outside_to_control_speed);

        if (GameInfoController.language == GameInfoController.Language.Arabic)
        {
            tut_window.GetComponent<Child>().child.GetComponent<Text>().font = cc.special_arabic_font;

            tut_window.GetComponent<Child>().child.GetComponent<Text>().horizontalOverflow = HorizontalWrapMode.Overflow;
            tut_window.GetComponent<Child>().child.GetComponent<Text>().lineSpacing = 1.3f;
            tut_window.GetComponent<Child>().child.GetComponent<Text>().resizeTextMaxSize = 250;
            tut_window.GetComponent<Child>().child.GetComponent<RectTransform>().anchoredPosition = new Vector2(3.95f, 1.55f);
            tut_window.GetComponent<Child>().child.GetComponent<RectTransform>().sizeDelta = new Vector2(596.6f, 173.71f);
        }

        tapobj.SetActive(true);
        // The current velocity is saved before freezing so the click listener can hand it back
        // when physics resumes.
        remember_vel_for_move_tutorial = cc.unitScriptRef.rb.velocity;
        cc.unitScriptRef.rb.isKinematic = true;
        cc.unitScriptRef.doing_shoot_tutorial_so_dont_move_character = true;
        // The texture offset is set once from the current time, so the aim line's texture does not
        // scroll during this tutorial.
        cc.unitScriptRef.lr.material.SetTextureOffset("_MainTex", new Vector2(-Time.timeSinceLevelLoad * 2f, 0f));
        // Both coroutines run side by side: one animates the aim hint each frame, and the other
        // waits for the tap that ends the tutorial.
        StartCoroutine(Move_Icons_For_Moving_Tutorial());
        StartCoroutine(Click_Listener_For_Move_Tutorial());
    }
    /// <summary>
    /// Each frame while the tutorial flag is set, moves the aim point around a 0.5-radius circle
    /// centred 4 units right and 0.5 up from the unit. At t = 0 the offset is (4.5, 0.5). The line,
    /// click circle and tap hint all follow that point.
    /// </summary>
    IEnumerator Move_Icons_For_Moving_Tutorial()
    {
        yield return new WaitForEndOfFrame();
        if (cc.unitScriptRef.currently_explaining_moving_tutorial == true)
        {
            Vector3 movement = new Vector3(Mathf.Cos(Time.timeSinceLevelLoad * 1) * .5f, Mathf.Sin(Time.timeSinceLevelLoad * 1) * .5f, 0);
            Vector2 where_to_aim = new Vector2(cc.unit.transform.position.x + 4f + movement.x, cc.unit.transform.position.y + .5f - movement.y);
            float dist = Vector2.Distance(cc.unit.transform.position, where_to_aim);
            // Scaling the texture by the line's length keeps its tiling constant, about one repeat
            // per world unit.
            cc.unitScriptRef.lr.material.SetTextureScale("_MainTex", new Vector2(dist, 1f));
            cc.unitScriptRef.lr.SetPosition(0, new Vector3(cc.unit.transform.position.x, cc.unit.transform.position.y, -1.9f));
            cc.unitScriptRef.lr.SetPosition(1, new Vector3(where_to_aim.x, where_to_aim.y, -1.9f));
            // The circle is placed one unit nearer the camera on z than this controller, so it
            // draws in front.
            cc.unitScriptRef.clickCircle.transform.position = new Vector3(where_to_aim.x, where_to_aim.y, this.transform.position.z - 1f);
            tapobj.transform.position = where_to_aim;
            cc.unitScriptRef.clickCircle.SetActive(true);
            cc.unitScriptRef.lr.enabled = true;
            StartCoroutine(Move_Icons_For_Moving_Tutorial());
        }
    }
    /// <summary>
    /// Checks for a mouse press or a new first touch roughly every 0.01 s, or at least once a
    /// frame. Until one arrives it restarts itself.
    /// </summary>
    IEnumerator Click_Listener_For_Move_Tutorial()
    {
        yield return new WaitForSeconds(.01f);
        if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
        {
            // Waiting for the end of the frame lets the icon loop finish its current pass before
            // the flag is cleared.
            yield return new WaitForEndOfFrame();
            cc.unitScriptRef.currently_explaining_moving_tutorial = false;
            // Restores physics and the saved velocity. It then replays the tap through MouseDown
            // and MouseHold, so the same tap that closes the tutorial also counts as the first
            // control input.
            cc.unitScriptRef.rb.isKinematic = false;
            cc.unitScriptRef.rb.velocity = remember_vel_for_move_tutorial;
            cc.unitScriptRef.doing_shoot_tutorial_so_dont_move_character = false;
            cc.unitScriptRef.MouseDown(Input.mousePosition);
            cc.unitScriptRef.MouseHold(Input.mousePosition);
            cc.unitScriptRef.rb.angularVelocity = 0f;
            // The second assignment overwrites the first, so the unit leaves the tutorial spinning
            // at −400, which is clockwise.
            cc.unitScriptRef.rb.angularVelocity = -400f;

            Destroy(tapobj);
            Destroy(tut_window);
        }
        else
        {
            StartCoroutine(Click_Listener_For_Move_Tutorial());
        }
    }

    /// <summary>
    /// Test autopilot that runs every fixed step until game over. It fires whenever the unit is
    /// low, past x 10 and falling while a bullet slot remains, and it keeps aiming 3 units straight
    /// ahead.
    /// </summary>
    public IEnumerator Automatic_Shooting_Gun_For_Testing()
    {
        if (cc.gameOver == false)
        {
            // if there are more bullets to shoot
            if (cc.unitScriptRef.transform.position.y < 10f)
            {
                if (cc.unitScriptRef.transform.position.x > 10f)
                {
                    if (cc.unitScriptRef.rb.velocity.y < 0f)
                    {
                        // The next bullet's index is Count minus remaining. For example, 5 sprites
                        // with 2 remaining gives index 3, and the null check skips slots whose
                        // sprite was removed.
                        if (cc.bulletSpritesListRef.Count - cc.unitScriptRef.remainingBulletCounter >= 0)
                        {
                            if (cc.bulletSpritesListRef[cc.bulletSpritesListRef.Count - cc.unitScriptRef.remainingBulletCounter] != null)
                            {
                                cc.unitScriptRef.Shoot();
                                // A shot turns off jetpack aiming, so Automatic_Jetpack_Testing
                                // stops steering until it uses goodie 1 again.
                                automatic_aiming_for_jetpack_enabled = false;
                            }
                        }
                    }
                }
            }


            // Fakes a held touch 3 units to the right at the same height. The line is drawn from
            // the unit to that point with its texture scaled to the distance, here 3. This uses
            // the controller's own clickCircle, not the one on unitScriptRef that the tutorial
            // moves.
            cc.unitScriptRef.controlling = true;
            cc.unitScriptRef.mousePos = new Vector2(cc.unitScriptRef.transform.position.x + 3f, cc.unitScriptRef.transform.position.y);
            cc.unitScriptRef.mousePos.z = 0f;

            cc.unitScriptRef.lr.enabled = true;
            cc.unitScriptRef.lr.material.SetTextureOffset("_MainTex", new Vector2(-Time.timeSinceLevelLoad * 2f, 0f));
            float dist = Vector2.Distance(cc.unitScriptRef.mousePos, cc.unitScriptRef.transform.position);
            cc.unitScriptRef.lr.material.SetTextureScale("_MainTex", new Vector2(dist, 1f));
            cc.unitScriptRef.lr.SetPosition(0, new Vector3(cc.unitScriptRef.transform.position.x, cc.unitScriptRef.transform.position.y, -1.9f));
            cc.unitScriptRef.lr.SetPosition(1, new Vector3(cc.unitScriptRef.mousePos.x, cc.unitScriptRef.mousePos.y, -1.9f));
            clickCircle.SetActive(true);
            clickCircle.transform.position = new Vector3(cc.unitScriptRef.mousePos.x, cc.unitScriptRef.mousePos.y, cc.unitScriptRef.transform.position.z - 1f);
            yield return new WaitForFixedUpdate();
            StartCoroutine(Automatic_Shooting_Gun_For_Testing());
        }
    }

    /// <summary>
    /// While no spear arrow exists and the game is not over, steps once per fixed update. If a
    /// spear arrow exists, it retries every 2 seconds. Game over ends the loop.
    /// </summary>
    public IEnumerator Automatic_Jetpack_Testing()
    {
        if (cc.unitScriptRef.spearArrowRef == null)
        {
            if (cc.gameOver == false)
            {
                // Any remaining goodie-1 life turns jetpack aiming on. This happens even when the
                // selected id is none of 0, 7, 8, 9 or 10, in which case no goodie is used.
                if (cc.GUIScriptRef.goodie1Lifes >= 1)
                {
                    if (cc.goodie1BTNSelected == 0)
                    {
                        cc.GUIScriptRef.ClickedUseGoodie(0, 1);
                    }
                    else if (cc.goodie1BTNSelected == 7)
                    {
                        cc.GUIScriptRef.ClickedUseGoodie(7, 1);
                    }
                    else if (cc.goodie1BTNSelected == 8)
                    {
                        cc.GUIScriptRef.ClickedUseGoodie(8, 1);
                    }
                    else if (cc.goodie1BTNSelected == 9)
                    {
                        cc.GUIScriptRef.ClickedUseGoodie(9, 1);
                    }
                    else if (cc.goodie1BTNSelected == 10)
                    {
                        cc.GUIScriptRef.ClickedUseGoodie(10, 1);
                    }

                    automatic_aiming_for_jetpack_enabled = true;
                }

                if (automatic_aiming_for_jetpack_enabled == true)
                {
                    cc.unitScriptRef.controlling = true;
                    // Aims 3 right and 2 up, so the line length is √13 ≈ 3.61.
                    cc.unitScriptRef.mousePos = new Vector2(cc.unitScriptRef.transform.position.x + 3f, cc.unitScriptRef.transform.position.y + 2f);
                    cc.unitScriptRef.mousePos.z = 0f;

                    cc.unitScriptRef.lr.enabled = true;
                    cc.unitScriptRef.lr.material.SetTextureOffset("_MainTex", new Vector2(-Time.timeSinceLevelLoad * 2f, 0f));
                    float dist = Vector2.Distance(cc.unitScriptRef.mousePos, cc.unitScriptRef.transform.position);
                    cc.unitScriptRef.lr.material.SetTextureScale("_MainTex", new Vector2(dist, 1f));
                    cc.unitScriptRef.lr.SetPosition(0, new Vector3(cc.unitScriptRef.transform.position.x, cc.unitScriptRef.transform.position.y, -1.9f));
                    cc.unitScriptRef.lr.SetPosition(1, new Vector3(cc.unitScriptRef.mousePos.x, cc.unitScriptRef.mousePos.y, -1.9f));
                    clickCircle.SetActive(true);
                    clickCircle.transform.position = new Vector3(cc.unitScriptRef.mousePos.x, cc.unitScriptRef.mousePos.y, cc.unitScriptRef.transform.position.z - 1f);
                }

                yield return new WaitForFixedUpdate();
                StartCoroutine(Automatic_Jetpack_Testing());
            }
        }
        else
        {
            yield return new WaitForSeconds(2);
            StartCoroutine(Automatic_Jetpack_Testing());
        }
    }

    /// <summary>
    /// Runs an automated play session. Each pass handles game over, sometimes uses the
    /// parachute-type goodies, waits one second, and then applies the restart or report rule for
    /// the chosen collecting type.
    /// </summary>
    public IEnumerator Automatic_Cash_Collector()
    {
        // if game over
        if (cc.gameOver == true || (cc.unitScriptRef.dead == true && cc.gameOverScriptRef.gameObject.activeSelf == false))
        {
            // Also covers a dead unit whose game over screen is still hidden.
            cc.Show_GameOver();
        }

        // SET PARACHUTE IF YOU HAVE IT

        if (cc.GUIScriptRef.goodie4Lifes >= 1)
        {
            // Random.Range with ints excludes the upper bound, so this yields 1 to 99. Values 91
            // to 99 pass, about a 9.1% chance per pass.
            int randomiser = Random.Range(1, 100);
            if (randomiser > 90)
            {
                if (cc.unitScriptRef.rb.velocity.y < 0f)
                {
                    // A goodie is used only while the unit is falling, and only for selected ids
                    // 1, 6, 4, 3 or 2.
                    if (cc.goodie4BTNSelected == 1)
                    {
                        cc.GUIScriptRef.ClickedUseGoodie(1, 4);
                    }
                    else if (cc.goodie4BTNSelected == 6)
                    {
                        cc.GUIScriptRef.ClickedUseGoodie(6, 4);
                    }
                    else if (cc.goodie4BTNSelected == 4)
                    {
                        cc.GUIScriptRef.ClickedUseGoodie(4, 4);
                    }
                    else if (cc.goodie4BTNSelected == 3)
                    {
                        cc.GUIScriptRef.ClickedUseGoodie(3, 4);
                    }
                    else if (cc.goodie4BTNSelected == 2)
                    {
                        cc.GUIScriptRef.ClickedUseGoodie(2, 4);
                    }
                }
            }
        }

        if (cc.GUIScriptRef.goodie3Lifes >= 1)
        {
            int randomiser = Random.Range(1, 100);
            if (randomiser > 90)
            {
                if (cc.unitScriptRef.rb.velocity.y < 0f)
                {
                    // Goodie 3 is used only when id 5 is selected, under the same falling and
                    // chance rules.
                    if (cc.goodie3BTNSelected == 5)
                    {
                        cc.GUIScriptRef.ClickedUseGoodie(5, 3);
                    }
                }
            }
        }

        yield return new WaitForSeconds(1);

        // restart after buying a key for the first time
        if (cc.automatic_cash_collecting_type == 1 && cc.shop_script_ref == null)
        {
            // Type 1 restarts from the game over screen until the shop star's animator is enabled.
            // The first game over after that shows the grind time instead.
            if (cc.gameOverScriptRef.gameObject.activeSelf == true && cc.gameOverScriptRef.smallstar_shop.GetComponent<Animator>().enabled == false)
            {
                cc.GUIScriptRef.ClickRestartGame();
            }
            else if (cc.gameOverScriptRef.gameObject.activeSelf == true && cc.gameOverScriptRef.smallstar_shop.GetComponent<Animator>().enabled == true && cc.GUIScriptRef.debug_text.gameObject.activeSelf == false)
            {
                // record how much grinding it took to get 1 of the purchasable items
                cc.GUIScriptRef.debug_text.text = "Amount of time it took to grind until something purchasable appeared:\n" + string.Format("{0}:{1:00}", cc.total_grinding_time / 60, cc.total_grinding_time % 60);
                cc.GUIScriptRef.debug_text.gameObject.SetActive(true);
                cc.total_grinding_time = 0;
                cc.Save();
            }
        }

        // restart every restart after 5 mins of play time and record total amount of money made
        if (cc.automatic_cash_collecting_type == 2 && cc.shop_script_ref == null)
        {
            // Type 2 restarts after each game over until 300 seconds of grinding have accumulated.
            // The next game over then shows the cash total, formatted with thousands separators.
            if (cc.gameOverScriptRef.gameObject.activeSelf == true && cc.total_grinding_time < 60 * 5)
            {
                cc.GUIScriptRef.ClickRestartGame();
            }
            else if (cc.gameOverScriptRef.gameObject.activeSelf == true && cc.GUIScriptRef.debug_text.gameObject.activeSelf == false)
            {
                // record how much money was made in that 5 minutes 
                cc.GUIScriptRef.debug_text.text = "Amount of cash made in 5 minutes:\n$" + cc.total_cash_made_in_5_mins_testing.ToString("n0");
                cc.GUIScriptRef.debug_text.gameObject.SetActive(true);
                cc.total_grinding_time = 0;
                cc.total_cash_made_in_5_mins_testing = 0;
                cc.Save();
            }
        }


        // Showing either report is what stops this loop. Until then it starts itself again
        // immediately after the one-second wait.
        if (cc.GUIScriptRef.debug_text.gameObject.activeSelf == false)
        {
            StartCoroutine(Automatic_Cash_Collector());
        }
    }
}
