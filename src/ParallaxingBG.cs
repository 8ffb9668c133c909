/*
 * Scrolls three side-by-side background sprites at a fraction of the camera's x movement and
 * recycles them so the strip never runs out. Start records the height, fixes the scroll constants
 * and gives each piece a random sprite. Update places all three from the camera each frame, then
 * moves at most one piece by three widths if it has fallen too far behind or ahead of the camera.
 * Each piece's offset is the only state that changes, and it carries a recycled piece to its new
 * slot.
 */
using UnityEngine;

public class ParallaxingBG : MonoBehaviour
{
    // positional control
    private float _parallaxFixing;
    private float _parallaxPosFix;
    private float _yPos;

    // set different bg
    public GameObject bg1;
    public GameObject bg2;
    public GameObject bg3;

    //bg offset control
    private float _bg1Offset;
    private float _bg2Offset;
    private float _bg3Offset;

    //parallax offset
    private float _bg1ParallaxOffset;
    private float _bg2ParallaxOffset;
    private float _bg3ParallaxOffset;

    private float _parallaxSpeed = 0.4f;

    private SpriteRenderer _bg1spriteRenderer;
    private SpriteRenderer _bg2spriteRenderer;
    private SpriteRenderer _bg3spriteRenderer;

    public Sprite[] bgImagesToRandomize;

    public Sprite stars;

    // Use this for initialization
    void Start ()
    {
        _yPos = bg1.transform.position.y;
        // With speed 0.4 this is 36000, so _parallaxPosFix is 54000. The shared base term, camera
        // x times 0.4 minus 54000, is therefore zero when the camera sits at x 135000.
        _parallaxFixing = 90000f * _parallaxSpeed;
        _parallaxPosFix = 90000f - _parallaxFixing;
        // Each background needs a SpriteRenderer; its bounds set the spacing and the recycle
        // thresholds.
        _bg1spriteRenderer = bg1.GetComponent<SpriteRenderer>();
        _bg2spriteRenderer = bg2.GetComponent<SpriteRenderer>();
        _bg3spriteRenderer = bg3.GetComponent<SpriteRenderer>();

        _bg1spriteRenderer.sprite = bgImagesToRandomize[Random.Range(0, bgImagesToRandomize.Length)];
        _bg2spriteRenderer.sprite = bgImagesToRandomize[Random.Range(0, bgImagesToRandomize.Length)];
        _bg3spriteRenderer.sprite = bgImagesToRandomize[Random.Range(0, bgImagesToRandomize.Length)];
    }

	// Update is called once per frame
	void Update ()
    {
        // bg2 and bg3 sit one and two bg1 widths to the right of bg1, and all three take bg1's z.
        bg1.transform.position = new Vector3((Camera.main.transform.position.x * _parallaxSpeed) - _parallaxPosFix + _bg1ParallaxOffset, _yPos, bg1.transform.position.z);
        bg2.transform.position = new Vector3((Camera.main.transform.position.x * _parallaxSpeed) - _parallaxPosFix + (_bg2ParallaxOffset + _bg1spriteRenderer.bounds.size.x), _yPos, bg1.transform.position.z);
        bg3.transform.position = new Vector3((Camera.main.transform.position.x * _parallaxSpeed) - _parallaxPosFix + (_bg3ParallaxOffset + _bg1spriteRenderer.bounds.size.x * 2), _yPos, bg1.transform.position.z);

        // A piece recycles once its x lies more than cameraDivided plus half its width plus 3 to
        // the left of the camera; with width 20 and cameraDivided 10 that is 23 units. Adding
        // three widths moves it past the other two, and it gets a new random sprite. Because this
        // is an else-if chain, only one piece moves per frame.
        if (bg1.transform.position.x < Camera.main.transform.position.x - GameInfoController.control.cameraDivided - (_bg1spriteRenderer.bounds.size.x) * 0.5f - 3)
        {
            _bg1ParallaxOffset += (_bg1spriteRenderer.bounds.size.x * 3);
            _bg1spriteRenderer.sprite = bgImagesToRandomize[Random.Range(0, bgImagesToRandomize.Length)];
        }
        else if (bg2.transform.position.x < Camera.main.transform.position.x - GameInfoController.control.cameraDivided - (_bg2spriteRenderer.bounds.size.x) * 0.5f - 3)
        {
            _bg2ParallaxOffset += (_bg2spriteRenderer.bounds.size.x * 3);
            _bg2spriteRenderer.sprite = bgImagesToRandomize[Random.Range(0, bgImagesToRandomize.Length)];
        }
        else if (bg3.transform.position.x < Camera.main.transform.position.x - GameInfoController.control.cameraDivided - (_bg3spriteRenderer.bounds.size.x) * 0.5f - 3)
        {
            _bg3ParallaxOffset += (_bg3spriteRenderer.bounds.size.x * 3);
            _bg3spriteRenderer.sprite = bgImagesToRandomize[Random.Range(0, bgImagesToRandomize.Length)];
        }
        // because player can move camera backwards, we need a check about backgrounds appearing in front of the camera
        else if (bg1.transform.position.x > Camera.main.transform.position.x + GameInfoController.control.cameraDivided + (_bg1spriteRenderer.bounds.size.x) * 0.5f + (_bg1spriteRenderer.bounds.size.x) * 1.6f)
        {
            // A piece more than cameraDivided plus 2.1 widths to the right of the camera moves
            // back three widths; unlike the forward case, its sprite is not rerolled.
            _bg1ParallaxOffset -= (_bg1spriteRenderer.bounds.size.x * 3);
        }
        else if (bg2.transform.position.x > Camera.main.transform.position.x + GameInfoController.control.cameraDivided + (_bg2spriteRenderer.bounds.size.x) * 0.5f + (_bg2spriteRenderer.bounds.size.x) * 1.6f)
        {
            _bg2ParallaxOffset -= (_bg2spriteRenderer.bounds.size.x * 3);
        }
        else if (bg3.transform.position.x > Camera.main.transform.position.x + GameInfoController.control.cameraDivided + (_bg3spriteRenderer.bounds.size.x) * 0.5f + (_bg3spriteRenderer.bounds.size.x) * 1.6f)
        {
            _bg3ParallaxOffset -= (_bg3spriteRenderer.bounds.size.x * 3);
        }
    }
}
