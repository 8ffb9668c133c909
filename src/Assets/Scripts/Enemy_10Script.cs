/*
 * Reacts when the player unit meets this enemy. checkIfEaten either kills the unit or just plays a
 * ground-hit sound, and after that it may launch the unit forward. The kill path sets the
 * game-over flags on GameInfoController and on the unit, places the blood at the unit's x, and
 * starts stopAnimation, which freezes the Animator 0.4 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Enemy_10Script : MonoBehaviour
{

    public GameObject debreeHolder;
    public GameObject bloodSpatter;
    public BoxCollider2D col_body;
    public BoxCollider2D col_teeth;
    public GameObject mainSprite;
    public Sprite killedCharSprite;

    public AudioClip lowgroundhitSound;
    public AudioClip swooshSound;
    public float moveX;
    public float moveY;
    public Vector2 pointOfImpact;
    public GameObject airHolder;
    public GameObject particleSys;
    public GameObject small_rock_fab;
    public Transform left_corner_pos;
    public Transform right_corner_pos;
    public GameObject fix_pos_when_going_fast;

    void Start()
    {
        // Blood and debris start hidden; checkIfEaten shows the blood only on a kill.
        bloodSpatter.SetActive(false);
        debreeHolder.SetActive(false);
    }

    public void checkIfEaten()
    {
        // A disabled teeth collider is the kill condition. With it enabled the unit survives: the
        // hit is only heard, or the animation is stopped if the game is already over.
        if (col_teeth.enabled == false)
        {
            //kills car guy here
            GameInfoController.control.list_of_hit_items.Add(10);
            mainSprite.GetComponent<SpriteRenderer>().sprite = killedCharSprite;
            GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(AudioController.control.squareGuy_voice);
            GameInfoController.control.unit.GetComponent<UnitScript>().dead = true;
            GameInfoController.control.unit.GetComponent<UnitScript>().wasItABloodyEnd = true;
            GameInfoController.control.gameOver = true;
            GameInfoController.control.unit.GetComponent<UnitScript>().GAMEOVERFUNCTION(true);
            Debug.Log("eaten");
            // The unit is deactivated here, but its position is still read below to place the
            // blood and the cash icon.
            GameInfoController.control.unit.gameObject.SetActive(false);
            bloodSpatter.transform.position = new Vector2(GameInfoController.control.unit.transform.position.x, bloodSpatter.transform.position.y);
            bloodSpatter.SetActive(true);
            StartCoroutine(stopAnimation());
            GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(AudioController.control.squareGuyBreaksToPiecesSound);
            //add extra points
            GameInfoController.control.cameraFollowRef.GetComponent<CameraFollow>().moveCameraToTheLeft = 0;
            GameInfoController.control.unitScriptRef.Add_Plus_Cash_Icon(100,GameInfoController.control.unit.transform.position);
        }
        else
        {
            if (GameInfoController.control.gameOver == true)
            {
                StartCoroutine(stopAnimation());
            }
            else
            {
                GetComponent<AudioSource>().PlayOneShot(lowgroundhitSound);
            }
        }
        float distToUnit = Vector2.Distance(GameInfoController.control.unit.transform.position, transform.position);
        // The bounce needs the unit more than 1 unit to the right of this enemy, within 12 units,
        // and the game still running. It therefore never follows the kill branch, which has just
        // set gameOver.
        if (GameInfoController.control.unit.transform.position.x > transform.position.x + 1f && distToUnit < 12f && GameInfoController.control.gameOver == false)
        {
            GameInfoController.control.list_of_hit_items.Add(50);
            float unitRBVelX = Mathf.Abs(GameInfoController.control.unitScriptRef.rb.velocity.x);
            float unitRBVelY = Mathf.Abs(GameInfoController.control.unitScriptRef.rb.velocity.y);
            // Velocity is zeroed so the impulse replaces it. The old speed comes back scaled by 4:
            // a prior velocity of (10, -5) gives an impulse of (e_10bounc_fw + 40, e_10bounc_up +
            // 20).
            GameInfoController.control.unitScriptRef.rb.velocity = new Vector2(0, 0);
            GameInfoController.control.unitScriptRef.rb.AddForce(new Vector2(GameInfoController.control.e_10bounc_fw+ (unitRBVelX*4), GameInfoController.control.e_10bounc_up+(unitRBVelY*4)), ForceMode2D.Impulse);
            AudioController.control.Play_Boost_Sound();
            if (GameInfoController.control.unitScriptRef.isOnFire == true)
            {
                GameInfoController.control.unitScriptRef.fire.gameObject.SetActive(true);
                GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().TurnFireWeakerFunc();
            }
        }
    }


    IEnumerator stopAnimation()
    {
        // The 0.4 second delay lets the animation play briefly before the Animator and airHolder
        // are switched off.
        yield return new WaitForSeconds(0.4f);
        GetComponent<Animator>().enabled = false;
        airHolder.gameObject.SetActive(false);
    }


    public void playFastFlySound()
    {
        GetComponent<AudioSource>().PlayOneShot(swooshSound);
        GetComponent<AudioSource>().volume = 1;
    }


}
