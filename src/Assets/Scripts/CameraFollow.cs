/*
 * Moves an orthographic camera to follow a 2D target, widening its view and raising its minimum
 * height as a unit's rigidbody speeds up. Start picks a zoom range, a sideways offset and a base
 * height from the platform, the phone-or-tablet check and the aspect ratio. It then copies the
 * offset and height into the remember fields and starts the game. FixedUpdate places the camera
 * each physics step, and a coroutine two seconds later may swap in wider testing values. On PC, an
 * intro coroutine shifts the camera 12 units right and eases it back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraFollow : MonoBehaviour {
    public GameObject objectToFollow;
    public Rigidbody2D followRB;
    /// <summary>
    /// Smoothed zoom factor between 0 and 1, starting at 0; it drives both the orthographic size
    /// and the height floor.
    /// </summary>
    float _zoom;
    public float maxZoom = 6.5f;
    public float minZoom;
    public float originalYpos;
    public float moveCameraToTheLeft;
    public float rememberOriginalYPos;

    Vector2 zpositionfix;
    float yFix;
    Vector3 pos;

    /// <summary>
    /// Scales speed into the maximum distance velocity may push the camera from its offset point.
    /// </summary>
    float camera_follow_fix;

    public float rememberOriginalToTheLeft;

    bool is_a_tablet;
    Vector3 rememberPosBeforeIntroMove;

    /// <summary>
    /// A short side under 800 pixels sets phone, but the physical diagonal can still set tablet,
    /// and the forced setting (1 phone, 2 tablet) overrides both. Example: 1920x1080 at 326 dpi
    /// gives about 5.89 by 3.31 inches, a 6.76-inch diagonal, so tablet.
    /// </summary>
    void Check_If_Tablet()
    {
        float largestSide = 0;

        if (Screen.width > Screen.height)
        {
            largestSide = Screen.width;
        }
        else
        {
            largestSide = Screen.height;
        }

        if (largestSide < 800)
        {
            is_a_tablet = false;
        }

        // Calculate physical diagonal size of device
        float sizeX = Screen.width / Screen.dpi;
        float sizeY = Screen.height / Screen.dpi;

        float sizeInches = Mathf.Sqrt(Mathf.Pow(sizeX, 2) + Mathf.Pow(sizeY, 2));

        if (sizeInches >= 6.5f)
        {
            is_a_tablet = true;
        }

        //Forcing it to be phone or tablet to the public settings variable
        if(GameInfoController.control.force_phone_or_tablet_resolution == 1)
        {
            is_a_tablet = false;
        }
        else if(GameInfoController.control.force_phone_or_tablet_resolution == 2)
        {
            is_a_tablet = true;
        }
    }


    public void DoZoomForPC()
    {
        // Thresholds run from widest down, so 16:9 (aspect 1.78) takes the first branch. Equal min
        // and max keep the PC view size fixed whatever the speed.
        if (Camera.main.aspect >= 1.7f)
        {
            minZoom = 9;
            maxZoom = 9;
            moveCameraToTheLeft = 9.2f;

            originalYpos = 7.04f;
        }
        else if (Camera.main.aspect >= 1.5f)
        {
            minZoom = 12f;
            maxZoom = 12f;
            moveCameraToTheLeft = 8.6f;

            originalYpos = 9.29f;
        }
        else if(Camera.main.aspect >= 1.3f)
        {
            minZoom = 12;
            maxZoom = 12;
            moveCameraToTheLeft = 8.6f;

            originalYpos = 9.29f;
        }
        else
        {
            minZoom = 12f;
            maxZoom = 12f;

            moveCameraToTheLeft = 6;

            originalYpos = 9.29f;
        }

        // Only the PC path starts the intro move.
        StartCoroutine(DoCameraMoveIntro());
    }



    // Use this for initialization
    void Start () {

        if (GameInfoController.control.PC_VERSION)
        {
            Camera.main.GetComponent<UnityStandardAssets.ImageEffects.Bloom>().enabled = true;

            if (SettingsController.control != null)
            {
                SettingsController.control.isInMainMenu = false;
            }


            DoZoomForPC();
        }
        else
        {
            //Turning bloom off in mobile
            Camera.main.GetComponent<UnityStandardAssets.ImageEffects.Bloom>().enabled = false;

            Check_If_Tablet();

            if (is_a_tablet == false)
            {
                Debug.Log("is a phone");

                if (Camera.main.aspect >= 1.7f)
                {
                    minZoom = 4.4f;
                    maxZoom = 6;
                    moveCameraToTheLeft = 3.5f;

                    originalYpos = 1.8f;
                }
                else if (Camera.main.aspect >= 1.5f)
                {
                    minZoom = 5.64f;
                    maxZoom = 7.2f;
                    moveCameraToTheLeft = 3.5f;

                    originalYpos = 3.24f;
                }
                else
                {
                    minZoom = 5.64f;
                    maxZoom = 7.2f;

                    moveCameraToTheLeft = 2.7f;

                    originalYpos = 3.24f;
                }
            }
            else
            {
                Debug.Log("is a tablet");

                if (Camera.main.aspect >= 1.7f)
                {
                    minZoom = 5.5f;
                    maxZoom = 6.5f;
                    moveCameraToTheLeft = 3.5f;

                    originalYpos = 3.65f;
                }
                else
                {
                    minZoom = 7f;
                    maxZoom = 8f;
                    moveCameraToTheLeft = 4.5f;

                    originalYpos = 5.1f;
                }
            }
        }

        // These copies keep the platform values even if Late_Start later swaps in the testing
        // ones.
        rememberOriginalYPos = originalYpos;

        rememberOriginalToTheLeft = moveCameraToTheLeft;

        camera_follow_fix = 0.0035f;

        GameInfoController.control.StartOnGame();

        GameInfoController.control.StartCoroutine(GameInfoController.control.FindJsonFile());

        StartCoroutine(Late_Start());
    }


    IEnumerator Late_Start()
    {
        // Runs two seconds after Start, so the platform values apply until then.
        yield return new WaitForSeconds(2);

        if (GameInfoController.control.zoom_out_for_testing)
        {
            minZoom = 18;
            maxZoom = 20;
            moveCameraToTheLeft = 4.5f;

            originalYpos = 16.4f;

            camera_follow_fix = 0.003f;
        }
    }

    public void Restart()
    {
        GameInfoController.control.StartOnGame();
        transform.position = Vector2.zero;
    }

    void FixedUpdate () {
		if(objectToFollow != null)
        {
            zpositionfix = new Vector2((objectToFollow.transform.position.x + moveCameraToTheLeft), objectToFollow.transform.position.y);
            // The lead comes from followRB's velocity, but its length limit uses the unit's speed.
            // Example: speed 100, _zoom 0.4, factor 0.0035 gives at most 0.14 units of lead.
            transform.position = zpositionfix + Vector2.ClampMagnitude(followRB.velocity, _zoom * (GameInfoController.control.unitScriptRef.rb.velocity.magnitude * camera_follow_fix));
            // The target factor reaches 1 at speed 250. Inside FixedUpdate deltaTime is the fixed
            // step, so at 0.02 s the factor moves 8% of the way each step.
            _zoom = Mathf.Lerp(_zoom, Mathf.Clamp(GameInfoController.control.unitScriptRef.rb.velocity.magnitude * .004f, 0, 1), Time.deltaTime* 4f);
            if (Camera.main != null)
            {
                Camera.main.orthographicSize = Mathf.Lerp(minZoom, maxZoom, _zoom);
            }

            // The floor rises by the same amount the view size grows. Example: phone at 16:9 with
            // _zoom 0.5 gives size 5.2 and floor 1.8 + 0.8 = 2.6.
            yFix = originalYpos + Mathf.Lerp(0, maxZoom - minZoom, _zoom);
            // The floor only pushes the camera up and never pulls it down.
            if (transform.position.y < yFix)
            {
                pos = transform.position;
                pos.y = yFix;
                transform.position = pos;
            }
        }
    }

    IEnumerator DoCameraMoveIntro()
    {
        yield return new WaitForSeconds(.5f);

        // Saved before the shift, so the updater eases back to this point.
        rememberPosBeforeIntroMove = transform.position;

        transform.position = new Vector3(transform.position.x + 12, transform.position.y, transform.position.z);

        yield return new WaitForSeconds(1);

        StartCoroutine(DoCameraMoveIntroUpdater());
    }

    IEnumerator DoCameraMoveIntroUpdater()
    {
        yield return new WaitForSeconds(.01f);

        // The inner Lerp parameter (deltaTime × 0.2) is tiny, so each step covers about deltaTime
        // of the remaining distance.
        transform.position = Vector3.Lerp(transform.position, rememberPosBeforeIntroMove, Mathf.Lerp(1 * Time.deltaTime, 100 * Time.deltaTime, Time.deltaTime * .2f));

        // The coroutine restarts itself while the camera is still more than 0.1 right of the saved
        // x and the unit has not left the cannon.
        if ((transform.position.x - .1f) >= rememberPosBeforeIntroMove.x)
        {
            if (GameInfoController.control.unitScriptRef.unitHasBeenShotFromTheCannon == false)
            {
                StartCoroutine(DoCameraMoveIntroUpdater());
            }
        }
    }
}
