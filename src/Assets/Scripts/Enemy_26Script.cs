/*
 * Moves an enemy along with the player unit and, once firstTeleport is called, runs a timed attack
 * sequence. The enemy vanishes, reappears beside the unit to punch it, and later reappears again
 * to kick it; each hit briefly near-freezes time through SlowMoHit and launches the unit with an
 * impulse, and then the enemy destroys itself. Update chooses the movement mode from three flags:
 * spawnedInSpaceCanvas, disable_kogu_movement and isDoindSecondTeleport. firstTeleport clears
 * canBeDeleted so that the off-screen removal in Update cannot end the sequence partway. Each time
 * the object is removed it clears the level controller's koguSpawned flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Enemy_26Script : MonoBehaviour {


    /// <summary>
    /// Public, but Start overwrites it with this object's own Rigidbody2D.
    /// </summary>
    public Rigidbody2D rb;

    public GameObject teleport1;
    public GameObject teleport2;
    public GameObject teleport3;

    public GameObject enemy1;
    public GameObject enemy2;
    public GameObject enemy3;

    public GameObject firstTeleportObj;
    public GameObject secondTeleportObj;
    public GameObject thirdTeleportObj;
    /// <summary>
    /// When true, Update stops steering velocity and pins the enemy beside the unit every frame.
    /// </summary>
    bool isDoindSecondTeleport = false;

    /// <summary>
    /// True only during the first second after firstTeleport; Update then leaves the body alone.
    /// </summary>
    bool disable_kogu_movement = false;

    /// <summary>
    /// Gates off-screen removal; firstTeleport clears it and nothing here sets it back.
    /// </summary>
    bool canBeDeleted = true;
    public bool spawnedInSpaceCanvas = false;
	// Use this for initialization
	void Start () {


        // At start only the first-stage object and its Animator are live; later stage objects and
        // teleport1 are switched on by the sequence.
        firstTeleportObj.SetActive(true);
        secondTeleportObj.SetActive(false);
        thirdTeleportObj.SetActive(false);

        teleport1.SetActive(false);
        teleport1.GetComponent<Animator>().enabled = false;

        firstTeleportObj.GetComponent<Animator>().enabled = true;


        rb = GetComponent<Rigidbody2D>();


    }

    // Update is called once per frame
    void Update() {
        if (!spawnedInSpaceCanvas)
        {
            if (!disable_kogu_movement)
            {

                if (!isDoindSecondTeleport)
                {
                    // Above y 5 the vertical speed eases toward the unit's at t = deltaTime*18,
                    // e.g. about 0.3 at 60 fps, closing roughly 30% of the gap per frame;
                    // otherwise it rises at a fixed 5.
                    if (GameInfoController.control.unit.transform.position.y > 5)
                    {
                        rb.velocity = new Vector2(rb.velocity.x, Mathf.Lerp(rb.velocity.y, GameInfoController.control.unitScriptRef.rb.velocity.y * 1, Time.deltaTime * 18));
                    }
                    else
                    {
                        rb.velocity = new Vector2(rb.velocity.x, 5);
                    }
                }
                else
                {
                    // Holds 2.5 units left of the unit at the same height.
                    transform.position = new Vector2(GameInfoController.control.unit.transform.position.x - 2.5f, GameInfoController.control.unit.transform.position.y);
                }
            }



        }
        else
        {
            
            // Space branch: rises at 100 while the unit is below y 1200, and on game over also
            // flies right at 100, which soon trips the off-screen removal below.
            if(GameInfoController.control.unit.transform.position.y < 1200)
            {
                rb.velocity = new Vector2(rb.velocity.x, 100);


            }

          

            if(GameInfoController.control.gameOver == true)
            {
                rb.velocity = new Vector2(100,rb.velocity.y);
            }
        }

        if(canBeDeleted == true)
        {
            if(Camera.main != null)
            {

            
            // orthographicSize is half the view height, so times width/height gives half the view
            // width; e.g. size 10 at 1920x1080 gives about 17.8, so removal happens beyond about
            // 57.8 units from the camera centre.
            float orthographicsize = Camera.main.orthographicSize * Screen.width / Screen.height;

            if(transform.position.x < Camera.main.transform.position.x - (orthographicsize + 40)|| transform.position.x > Camera.main.transform.position.x + (orthographicsize + 40))
            {
                Destroy(gameObject);
                // Destroy is deferred to the end of the frame, so this flag write still runs.
                GameInfoController.control.GameLevelControllerScriptRef.koguSpawned = false;
            }
            }
        }

        if (GameInfoController.control.gameOver == true)
            GetComponent<AudioSource>().enabled = false;

    }

    public void firstTeleport()
    {
        // Clearing the clip and loop leaves only one-shots playing; spatialBlend 0 makes them
        // non-positional.
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().clip = null;

        GetComponent<AudioSource>().spatialBlend = 0;

        GetComponent<AudioSource>().volume = 0.4f;
        GetComponent<AudioSource>().PlayOneShot(AudioController.control.kogu_teleport);
        disable_kogu_movement = true;

        // Parenting under the camera's grandparent carries the enemy with the camera rig while it
        // waits hidden.
        transform.SetParent(Camera.main.transform.parent.parent.transform);




        canBeDeleted = false;


        isDoindSecondTeleport = true;

        firstTeleportObj.GetComponent<Animator>().enabled = false;

        teleport1.SetActive(true);

        teleport1.GetComponent<Animator>().enabled = true;

        enemy1.gameObject.SetActive(false);
        // Kinematic so gravity and forces stop moving it while hidden; secondTeleport restores it
        // after one second.
        rb.isKinematic = true;
        StartCoroutine(secondTeleport());



    }

    /// <summary>
    /// Timeline: wait 1 s, appear beside the unit, show teleport2 for 0.1 s, then punch; wait 2 s,
    /// show teleport3 for 0.1 s, then kick; after 1.5 s show teleport3 again, and 0.5 s later
    /// re-enable spawning and destroy. WaitForSeconds counts scaled time, so the slow motion from
    /// SlowMoHit lengthens these waits in real time.
    /// </summary>
    IEnumerator secondTeleport()
    {
        yield return new WaitForSeconds(1);

        GetComponent<AudioSource>().PlayOneShot(AudioController.control.kogu_teleport);
        disable_kogu_movement = false;
        transform.position = new Vector2(GameInfoController.control.unit.transform.position.x - 2.5f, GameInfoController.control.unit.transform.position.y);
        transform.SetParent(Camera.main.transform.parent.parent.transform);
        firstTeleportObj.SetActive(false);
        rb.isKinematic = false;
        isDoindSecondTeleport = true;
        secondTeleportObj.SetActive(true);
        teleport2.SetActive(true);



        enemy2.SetActive(false);

        yield return new WaitForSeconds(0.1f);

        enemy2.SetActive(true);
        teleport2.SetActive(false);



        transform.SetParent(null);
        transform.SetParent(Camera.main.transform.parent.parent.transform);


        transform.position = new Vector2(GameInfoController.control.unit.transform.position.x - 2.5f, GameInfoController.control.unit.transform.position.y);

        if (GameInfoController.control.unitScriptRef.dead == false)
        {
            GameInfoController.control.unitScriptRef.ChangeRandomHitSprite();
        }

        // Hosted on the unit's script, so this object's deactivation or destruction does not stop
        // it.
        GameInfoController.control.unitScriptRef.StartCoroutine(SlowMoHit());

        // The unit is zeroed and then launched by the punch constants plus four times its old
        // absolute speed per axis; e.g. old velocity (20,-10) adds 80 forward and 40 to the
        // downward term, so the old direction is discarded.
        float rememberXVelocity = Mathf.Abs(GameInfoController.control.unitScriptRef.rb.velocity.x);

        float rememberYVelocity = Mathf.Abs(GameInfoController.control.unitScriptRef.rb.velocity.y);
        GameInfoController.control.unitScriptRef.rb.velocity = new Vector2(0, 0);

        GameInfoController.control.unitScriptRef.rb.AddForce(new Vector2(GameInfoController.control.e_26punch_strength_forward + rememberXVelocity*4, GameInfoController.control.e_26punch_strength_downward + rememberYVelocity* 4), ForceMode2D.Impulse);

        isDoindSecondTeleport = false;
        transform.SetParent(null);

        GetComponent<AudioSource>().PlayOneShot(AudioController.control.kogu_punches[0]);

        AudioController.control.Play_Boost_Sound();
        GameInfoController.control.unitScriptRef.Play_Audio_Voice(false);



        yield return new WaitForSeconds(2);
        GetComponent<AudioSource>().PlayOneShot(AudioController.control.kogu_teleport);
        transform.SetParent(Camera.main.transform.parent.parent.transform);

        transform.position = new Vector2(GameInfoController.control.unit.transform.position.x - 3.5f, GameInfoController.control.unit.transform.position.y);

        // Pins the enemy to the unit again until the kick clears the flag.
        isDoindSecondTeleport = true;








        thirdTeleportObj.SetActive(true);
        teleport3.SetActive(true);
        enemy2.SetActive(false);
        enemy3.SetActive(false);




        transform.SetParent(Camera.main.transform.parent.parent.transform);

        transform.position = new Vector2(GameInfoController.control.unit.transform.position.x - 2.5f, GameInfoController.control.unit.transform.position.y);

        yield return new WaitForSeconds(0.1f);

        teleport3.SetActive(false);

        enemy3.SetActive(true);


        transform.SetParent(Camera.main.transform.parent.parent.transform);

        if (GameInfoController.control.unitScriptRef.dead == false)
        {
            GameInfoController.control.unitScriptRef.ChangeRandomHitSprite();
        }

        GameInfoController.control.unitScriptRef.StartCoroutine(SlowMoHit());

        rememberXVelocity = Mathf.Abs(GameInfoController.control.unitScriptRef.rb.velocity.x);

        rememberYVelocity = Mathf.Abs(GameInfoController.control.unitScriptRef.rb.velocity.y);
        GameInfoController.control.unitScriptRef.rb.velocity = new Vector2(0, 0);

        // Unlike the punch, the vertical part is just the downward constant times 4 and ignores
        // the unit's previous vertical speed.
        GameInfoController.control.unitScriptRef.rb.AddForce(new Vector2(GameInfoController.control.e_26kick_strength_forward + rememberXVelocity * 4, GameInfoController.control.e_26kick_strength_downward * 4), ForceMode2D.Impulse);

        isDoindSecondTeleport = false;
        transform.SetParent(null);

        GetComponent<AudioSource>().PlayOneShot(AudioController.control.kogu_punches[1]);

        AudioController.control.Play_Boost_Sound();

        // Enemy spawning stays blocked from the kick until just before this object is destroyed.
        GameInfoController.control.allowed_to_spawn_enemies = false;
        GameInfoController.control.unitScriptRef.Play_Audio_Voice(false);

        yield return new WaitForSeconds(1.5f);

        enemy3.SetActive(false);
        teleport3.SetActive(true);

        yield return new WaitForSeconds(0.5f);

        GameInfoController.control.allowed_to_spawn_enemies = true;



        Destroy(gameObject);

        // Destroy is deferred, so this flag clear still runs; it reaches the controller through
        // GameLevelControllerRef rather than the reference used in Update.
        GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().koguSpawned = false;
    }

    /// <summary>
    /// Places the enemy beside the unit and snaps the camera rig to it with follow disabled, then
    /// runs time at 0.001 for 0.0006 scaled s (about 0.6 s real) and at 0.2 for 0.002 scaled s
    /// (about 0.01 s real). Meanwhile unit control is off, the click circle hidden and a screen
    /// flash played from its start; afterwards camera offset, control, follow and the stored game
    /// time scale are restored.
    /// </summary>
    public IEnumerator SlowMoHit()
    {


        transform.SetParent(Camera.main.transform.parent.parent.transform);

        transform.position = new Vector2(GameInfoController.control.unit.transform.position.x - 2.5f, GameInfoController.control.unit.transform.position.y);


        GameInfoController.control.GUIScriptRef.CameraFollowRef.enabled = false;

        GameInfoController.control.cameramain.transform.parent.parent.position = transform.position;


        Time.timeScale = 0.001f;
        // Scaling fixedDeltaTime with timeScale keeps physics stepping at the same real-time rate,
        // so slow motion stays smooth.
        Time.fixedDeltaTime = 0.02f * Time.timeScale;

        GameInfoController.control.unitScriptRef.allowedToControl = false;
        GameInfoController.control.unitScriptRef.clickCircle.SetActive(false);


        GameInfoController.control.GUIScriptRef.screenflashAnim.gameObject.SetActive(true);

        GameInfoController.control.GUIScriptRef.screenflashAnim.Play("screenflashAnimation", -1, 0f);

        GameInfoController.control.GUIScriptRef.screenflashAnim.speed = 1;
        GameInfoController.control.cameraFollowRef.moveCameraToTheLeft = 0f;
        yield return new WaitForSeconds(0.0006f);

        Time.timeScale = 0.2f;
        Time.fixedDeltaTime = 0.02f * Time.timeScale;




        yield return new WaitForSeconds(0.002f);
        GameInfoController.control.GUIScriptRef.screenflashAnim.gameObject.SetActive(false);

        GameInfoController.control.cameraFollowRef.moveCameraToTheLeft = GameInfoController.control.cameraFollowRef.rememberOriginalToTheLeft; ;

        // Control comes back only if the unit is alive and the game is not over.
        if (GameInfoController.control.unitScriptRef.dead == false && GameInfoController.control.gameOver == false)
        {
            GameInfoController.control.unitScriptRef.allowedToControl = true;
        }

        transform.SetParent(null);

        // Restores the game's stored values rather than 1.
        Time.timeScale = GameInfoController.control.gameTimeScale;
        Time.fixedDeltaTime = GameInfoController.control.gameFixedDeltaTime;

        GameInfoController.control.GUIScriptRef.CameraFollowRef.enabled = true;
    }

}
