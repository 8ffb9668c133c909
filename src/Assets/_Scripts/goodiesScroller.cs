/*
 * Runs the shop's horizontal carousel of goodie buttons: each frame it finds the button nearest a
 * center marker, eases the row so that button is centred, zooms it and shrinks the rest. When the
 * centred item ID changes, it rebuilds that item's caption, category heading, shopper face and
 * buy, equip or prestige button from the shared GameInfoController.control state. Prices and
 * captions are indexed by item ID, while currentlySelectedItem indexes bttns by position, and each
 * button's ID component links the two. Progressional_Locks computes the next buyable ID of each
 * item chain, which the buy checks and captions compare against. Dragging and keyboard steps both
 * drive the same selection.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start builds prices, captions, spacing, tints and locks once; StartOnOpen re-syncs the title and
/// scroll position through a coroutine whenever it is called.
/// </summary>
public class goodiesScroller : MonoBehaviour
{
    /// <summary>
    /// Shop screen this scroller writes into: title text, buy label and its outlines, equipped-slot
    /// selector sprites, shopper face and prestige widgets all live there.
    /// </summary>
    public Shop shopref;

    /// <summary>
    /// Buy/equip button whose Image sprite, material and color are rewritten whenever the centred
    /// item changes.
    /// </summary>
    public GameObject buyBtn;

    /// <summary>
    /// Prices indexed by item ID (the ID component value), not by position in bttns; Start fills
    /// IDs 0 to 15 from GameInfoController.control.
    /// </summary>
    public int[] goodiesPrice;
    /// <summary>
    /// Caption per item ID, filled by UpdateDescriptions and shown by SetWords; an entry stays null
    /// until its ID has been described.
    /// </summary>
    public string[] goodiesNames;

    /// <summary>
    /// RectTransform holding all buttons; its anchored x is what LerpToBttn moves to scroll the
    /// row.
    /// </summary>
    public RectTransform holderMover;

    /// <summary>
    /// Buttons in on-screen order; each carries an ID component holding its item ID and a
    /// ChildsMany component whose child[0] is the main sprite. Start needs at least 16 buttons,
    /// since prices are written up to index 15, and at least 2 to measure spacing.
    /// </summary>
    public GameObject[] bttns;
    /// <summary>
    /// Marker whose world x defines the selection point; the button with the smallest horizontal
    /// distance to it becomes the selection.
    /// </summary>
    public RectTransform center;

    /// <summary>
    /// Per-button distance to center, overwritten every frame; sized to bttns.Length in Start.
    /// </summary>
    private float[] distance;

    /// <summary>
    /// True between StartDrag and EndDrag; while set, Update skips the snap so the drag alone moves
    /// the row.
    /// </summary>
    private bool dragging = false;
    /// <summary>
    /// Horizontal spacing between neighbouring buttons, taken from the first two and truncated to
    /// an int; button i is centred when the holder's x is i times minus this value.
    /// </summary>
    private int bttnsDistance;
    /// <summary>
    /// Position in bttns, not an item ID; set by proximity in Update or stepped by
    /// KeyboardControls.
    /// </summary>
    public int currentlySelectedItem;
    /// <summary>
    /// Item ID the last selection refresh ran for; -1 matches no ID, so setting it forces Update to
    /// redo the refresh on the next frame.
    /// </summary>
    public int prevSelectedID = -1;

    /// <summary>
    /// Y that LerpToBttn writes every frame; nothing in this class assigns it, so it stays at its
    /// default of 0.
    /// </summary>
    private float _yPos;

    /// <summary>
    /// Scale the centred button grows toward in steps of 0.2 per frame.
    /// </summary>
    private float _zoomedSize = 2.1f;

    /// <summary>
    /// Scale the other buttons shrink toward; with 0.2 steps a scale can end up to one step past
    /// either bound.
    /// </summary>
    private float _originalSize = 0.9254803f;

    /// <summary>
    /// Category heading sprite; StartOneFrameDelay hides it in every language but English.
    /// </summary>
    public SpriteRenderer goodieTitleSprite;
    /// <summary>
    /// Heading images per category, loaded from Resources in Start only when the language is
    /// English.
    /// </summary>
    public Sprite jetpacksIMG;
    public Sprite chestBombsIMG;
    public Sprite specialIMG;
    public Sprite boostersIMG;

    /// <summary>
    /// Nuke count label, shown only while the nuke is centred and at least one is owned.
    /// </summary>
    public TextMeshProUGUI number_of_nukes;

    /// <summary>
    /// Translated category heading text; Start adds two outlines to it and picks a script-specific
    /// font.
    /// </summary>
    public Text boosters_translation_txt;
    /// <summary>
    /// The two Outline components Start adds to the heading text; Update sets their alpha per
    /// category.
    /// </summary>
    public Outline[] boosters_translation_txt_outlies;

    /// <summary>
    /// Renderers whose sprites Start loads from Resources by position 0 to 14; the order of the
    /// paths there decides which sprite each renderer gets.
    /// </summary>
    public SpriteRenderer[] sr_goodie_sprites_to_load;

    /// <summary>
    /// Item ID that may be bought next in the jetpack chain, set by Progressional_Locks; buy checks
    /// and captions compare the centred ID against it.
    /// </summary>
    public int next_allowed_id_to_buy_JETPACKS;
    /// <summary>
    /// Next buyable item ID in the chest bomb chain, set by Progressional_Locks.
    /// </summary>
    public int next_allowed_id_to_buy_CHESTBOMBS;
    /// <summary>
    /// Next buyable item ID in the booster chain, set by Progressional_Locks.
    /// </summary>
    public int next_allowed_id_to_buy_BOOSTERS;

    /// <summary>
    /// Turns 0-255 channel values into the 0-1 range Unity colors use; the Vector4 converts
    /// implicitly to Color where it is assigned. Example: (255, 255, 255, 150) gives (1, 1, 1,
    /// about 0.59), a semi-transparent white.
    /// </summary>
    public static Vector4 hexColor(float r, float g, float b, float a)
    {
        Vector4 c = new Vector4(r / 255, g / 255, b / 255, a / 255);
        return c;
    }
    /// <summary>
    /// Runs once, in this order: prices, captions, spacing, child tints, main-sprite colours, chain
    /// locks, heading styling and sprite loading.
    /// </summary>
    void Start()
    {
        // n0 formats with group separators and no decimals under the current culture, e.g. 1500
        // becomes 1,500 in English.
        number_of_nukes.text = GameInfoController.control.number_of_nukes_owned.ToString("n0");

        holderMover.parent.GetComponent<Canvas>().worldCamera = GameInfoController.control.GUICamera;
        // Indexed by item ID; with fewer than 16 buttons the writes below, which reach index 15,
        // throw IndexOutOfRangeException.
        goodiesPrice = new int[bttns.Length];
        goodiesPrice[0] = GameInfoController.control.jetpack_1_price;
        goodiesPrice[7] = GameInfoController.control.jetpack_2_price;
        goodiesPrice[8] = GameInfoController.control.jetpack_3_price;
        goodiesPrice[9] = GameInfoController.control.jetpack_4_price;
        goodiesPrice[10] = GameInfoController.control.jetpack_5_price;
        goodiesPrice[14] = GameInfoController.control.jetpack_6_price;
        goodiesPrice[11] = GameInfoController.control.chestbomb_1_price;
        goodiesPrice[12] = GameInfoController.control.chestbomb_2_price;
        goodiesPrice[13] = GameInfoController.control.chestbomb_3_price;
        goodiesPrice[15] = GameInfoController.control.chestbomb_4_price;
        goodiesPrice[5] = GameInfoController.control.nuke_price;
        // Booster prices map to IDs out of numeric order: booster_1 to booster_5 go to IDs 1, 4,
        // 6, 3 and 2.
        goodiesPrice[1] = GameInfoController.control.booster_1price;
        goodiesPrice[4] = GameInfoController.control.booster_2price;
        goodiesPrice[6] = GameInfoController.control.booster_3price;
        goodiesPrice[2] = GameInfoController.control.booster_5price;
        goodiesPrice[3] = GameInfoController.control.booster_4price;

        goodiesNames = new string[bttns.Length];
        // Each index is passed as an item ID; IDs without a case in UpdateDescriptions leave their
        // entry null. These calls run before Progressional_Locks below, so the lock tests inside
        // read the next-allowed fields as they stand at this point.
        for (int i = 0; i < bttns.Length; i++)
        {
            UpdateDescriptions(i);
        }
        // Describes the item at the starting position once more, so its caption and shopper face
        // are the last ones set.
        UpdateDescriptions(bttns[currentlySelectedItem].GetComponent<ID>().IDnum);
        int bttnLength = bttns.Length;
        distance = new float[bttnLength];
        // Measured from the first two buttons only, e.g. x of 0 and 320 gives 320; LerpToBttn
        // targets multiples of it, so evenly spaced buttons are needed for each to land on center.
        bttnsDistance = (int)Mathf.Abs(bttns[1].GetComponent<RectTransform>().anchoredPosition.x - bttns[0].GetComponent<RectTransform>().anchoredPosition.x);

        // Tints every SpriteRenderer child of each button: bought items get the diffuse material
        // and white, unbought ones grey; updateColors then restyles child[0].
        for (int i = 0; i < bttns.Length; i++)
        {
            // boughtGoodies is indexed by item ID, not by button position.
            if (GameInfoController.control.boughtGoodies[bttns[i].GetComponent<ID>().IDnum])
            {

                for (int j = 0; j < bttns[i].GetComponent<ChildsMany>().child.Length; j++)
                {
                    // Children without a SpriteRenderer are skipped.
                    if (bttns[i].GetComponent<ChildsMany>().child[j].GetComponent<SpriteRenderer>() != null)
                    {
                        bttns[i].GetComponent<ChildsMany>().child[j].GetComponent<SpriteRenderer>().material = GameInfoController.control.diffuse;
                        bttns[i].GetComponent<ChildsMany>().child[j].GetComponent<SpriteRenderer>().color = Color.white;
                    }
                }
            }
            else
            {

                for (int j = 0; j < bttns[i].GetComponent<ChildsMany>().child.Length; j++)
                {
                    if (bttns[i].GetComponent<ChildsMany>().child[j].GetComponent<SpriteRenderer>() != null)
                    {
                        bttns[i].GetComponent<ChildsMany>().child[j].GetComponent<SpriteRenderer>().color = Color.grey;
                    }
                }
            }

        }

        // Restyles each button's main sprite by bought, equipped and lock state, overriding the
        // child[0] tint set just above.
        updateColors();

        // Computes the next buyable ID per chain; Update's buy checks and the captions rely on
        // these values.
        Progressional_Locks();

        // Two outlines with different offsets stack into a thicker edge; each AddComponent adds a
        // new Outline, and Start runs once per component so they are added once.
        boosters_translation_txt_outlies = new Outline[2];
        boosters_translation_txt_outlies[0] = boosters_translation_txt.gameObject.AddComponent<Outline>();
        boosters_translation_txt_outlies[1] = boosters_translation_txt.gameObject.AddComponent<Outline>();

        // Full white here; Update lowers the alpha to 150 when a category heading is shown.
        boosters_translation_txt_outlies[0].effectColor = hexColor(255, 255, 255, 255);
        boosters_translation_txt_outlies[1].effectColor = hexColor(255, 255, 255, 255);
        boosters_translation_txt_outlies[0].effectDistance = new Vector2(2, -2);
        boosters_translation_txt_outlies[1].effectDistance = new Vector2(1, -1);

        // Arabic, Chinese, Korean, Japanese and Thai get dedicated fonts; other languages keep the
        // font already set on the Text.
        if (GameInfoController.language == GameInfoController.Language.Arabic)
        {
            boosters_translation_txt.font = GameInfoController.control.special_arabic_font;
        }
        else if(GameInfoController.language == GameInfoController.Language.Chinese_Sim|| GameInfoController.language == GameInfoController.Language.Chinese_Trd || GameInfoController.language == GameInfoController.Language.Korean || GameInfoController.language == GameInfoController.Language.Japanese)
        {
            boosters_translation_txt.font = GameInfoController.control.chinese_font;
        }
        else if (GameInfoController.language == GameInfoController.Language.Thai)
        {
            boosters_translation_txt.font = GameInfoController.control.thai_font;
        }
        // Resources.Load returns null for a missing path, which would leave that renderer without
        // a sprite.
        sr_goodie_sprites_to_load[0].sprite = Resources.Load<Sprite>("sprites/goodies/goodie_0");
        sr_goodie_sprites_to_load[1].sprite = Resources.Load<Sprite>("sprites/goodies/goodie_8");
        sr_goodie_sprites_to_load[2].sprite = Resources.Load<Sprite>("sprites/goodies/goodie_9");
        sr_goodie_sprites_to_load[3].sprite = Resources.Load<Sprite>("sprites/goodies/goodie_10");

        sr_goodie_sprites_to_load[4].sprite = Resources.Load<Sprite>("sprites/goodies/goodie_11");
        sr_goodie_sprites_to_load[5].sprite = Resources.Load<Sprite>("sprites/goodies/goodie_12");
        sr_goodie_sprites_to_load[6].sprite = Resources.Load<Sprite>("sprites/goodies/goodie_13");
        sr_goodie_sprites_to_load[7].sprite = Resources.Load<Sprite>("sprites/goodies/goodie_14");
        sr_goodie_sprites_to_load[8].sprite = Resources.Load<Sprite>("sprites/goodies/goodie_15");

        sr_goodie_sprites_to_load[9].sprite = Resources.Load<Sprite>("sprites/goodies/goodie_3");
        sr_goodie_sprites_to_load[10].sprite = Resources.Load<Sprite>("sprites/goodies/goodie_1");
        sr_goodie_sprites_to_load[11].sprite = Resources.Load<Sprite>("sprites/goodies/goodie_17");
        sr_goodie_sprites_to_load[12].sprite = Resources.Load<Sprite>("sprites/goodies/goodie_16");
        sr_goodie_sprites_to_load[13].sprite = Resources.Load<Sprite>("sprites/goodies/goodie_4");
        sr_goodie_sprites_to_load[14].sprite = Resources.Load<Sprite>("sprites/goodies/goodie_14_jetpack");

        // Heading images exist only for English; other languages use boosters_translation_txt and
        // StartOneFrameDelay hides goodieTitleSprite.
        if (GameInfoController.language == GameInfoController.Language.English)
        {
            jetpacksIMG = Resources.Load<Sprite>("menus/01_shop/jetpacksTXT");
            chestBombsIMG = Resources.Load<Sprite>("menus/01_shop/chestBombsTXT");
            specialIMG = Resources.Load<Sprite>("menus/01_shop/specialTXT");
            boostersIMG = Resources.Load<Sprite>("menus/01_shop/boostersTXT");
        }
    }

    /// <summary>
    /// Defers the reopen work to StartOneFrameDelay, which waits for the end of the frame before
    /// touching the UI.
    /// </summary>
    public void StartOnOpen()
    {
        StartCoroutine(StartOneFrameDelay());
    }
    /// <summary>
    /// Resets keyboard mode, then after the frame ends shows the stored title and restores the
    /// saved scroll x; two frame ends later it moves the shop's cannon selector. Setting
    /// prevSelectedID to -1 makes the next Update redo the full refresh for whichever item lands in
    /// the center.
    /// </summary>
    IEnumerator StartOneFrameDelay()
    {
        isUsingKeyboard = false;

        yield return new WaitForEndOfFrame();
        SetWords();
        prevSelectedID = -1;
        // Restores x from goodiesScrollerXpos and keeps the current y; written through
        // localPosition, while LerpToBttn works in anchoredPosition.
        holderMover.GetComponent<RectTransform>().localPosition = new Vector2(GameInfoController.control.goodiesScrollerXpos,holderMover.transform.localPosition.y);
        yield return new WaitForEndOfFrame();


        yield return new WaitForEndOfFrame();
        shopref.MoveCannonSelector();

        // The heading sprite is English-only; other languages show the translated heading text
        // instead.
        if (GameInfoController.language != GameInfoController.Language.English)
        {
            goodieTitleSprite.enabled = false;
        }
    }

    /// <summary>
    /// Copies the caption of the centred item, looked up by its ID, into the shop title and makes
    /// it visible; if that caption was never built the title receives null.
    /// </summary>
    private void SetWords()
    { 
        shopref.titletxt.text = goodiesNames[bttns[currentlySelectedItem].GetComponent<ID>().IDnum];
        shopref.titletxt.gameObject.SetActive(true);
    }

    /// <summary>
    /// Each frame: pick the nearest button, ease the row toward it, animate scales, refresh the
    /// whole UI when the centred ID changes, then handle keyboard and mouse input.
    /// </summary>
    void Update()
    {
        for (int i = 0; i < bttns.Length; i++)
        {
            // World-space x distance only; vertical offsets are ignored.
            distance[i] = Mathf.Abs(center.transform.position.x - bttns[i].transform.position.x);
        }

        // Mathf.Min over the array, so bttns must not be empty.
        float minDistance = Mathf.Min(distance);




        // In keyboard mode the index set by KeyboardControls stands; otherwise proximity decides.
        if (!isUsingKeyboard)
        {
            for (int i = 0; i < bttns.Length; i++)
            {
                // Exact float equality holds because minDistance is one of these values; on a tie
                // the later index wins, since the loop keeps overwriting.
                if (minDistance == distance[i])
                {
                    currentlySelectedItem = i;
                }
            }
        }
        // Target x is currentlySelectedItem times minus bttnsDistance, e.g. item 3 with spacing
        // 320 targets -960, so button 0 sits centred at holder x 0.
        if (!dragging)
        {
            LerpToBttn(currentlySelectedItem * -bttnsDistance);
        }

        // The centred button grows unless it sits at least 2 world units left of center; otherwise
        // it shrinks.
        if (bttns[currentlySelectedItem].transform.position.x > center.transform.position.x - 2)
        {
            // Steps of 0.2 from 0.9254803 reach about 2.125 after six frames, past _zoomedSize by
            // less than a step; sortingOrder 2 draws its main sprite above the neighbours, which
            // are set to 0 below.
            if (bttns[currentlySelectedItem].transform.localScale.x < _zoomedSize)
            {
                bttns[currentlySelectedItem].transform.localScale += new Vector3(0.2f, .2f, .2f);
                bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sortingOrder = 2;
            }

        }
        else
        {
            // Shrinks in 0.2 steps while still at or above _originalSize, so it can finish up to
            // one step below it.
            if (bttns[currentlySelectedItem].transform.localScale.x >= _originalSize)
            {
                bttns[currentlySelectedItem].transform.localScale -= new Vector3(0.2f, .2f, .2f);
                bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sortingOrder = 0;
            }
        }

        for (int i = 0; i < bttns.Length; i++)
        {
            // Compares GameObject references, so every button except the centred one shrinks.
            if (bttns[i] != bttns[currentlySelectedItem])
            {
                if (bttns[i].transform.localScale.x >= _originalSize)
                {
                    // Only x and y shrink for these buttons; z is left unchanged, unlike the
                    // centred button whose three axes all change.
                    bttns[i].transform.localScale -= new Vector3(0.2f, .2f, .0f);
                }
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sortingOrder = 0;
            }
        }

        // Full refresh: runs once per change of the centred item ID, and again whenever
        // prevSelectedID is reset to -1.
        if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum != prevSelectedID)
        {
            // Reset to white first; the branches below may tint both again.
            buyBtn.GetComponent<Image>().color = Color.white;
            shopref.buy_txt_drawn_english.color = Color.white;
            UpdateDescriptions(bttns[currentlySelectedItem].GetComponent<ID>().IDnum);
            //NEW
            shopref.selectorGoodies4.GetComponent<SpriteRenderer>().sortingOrder = 1;
            shopref.selectorGoodies3.GetComponent<SpriteRenderer>().sortingOrder = 1;
            shopref.selectorGoodies2.GetComponent<SpriteRenderer>().sortingOrder = 1;
            shopref.selectorGoodies1.GetComponent<SpriteRenderer>().sortingOrder = 1;

            // Restarts the buy button animation from time 0 for the new item.
            shopref.newBuyBtn.GetComponent<Animator>().Play("buyBtnAnimation", -1, 0.0f);
            shopref.newBuyBtn.GetComponent<Animator>().speed = 1;

            // Category by ID: 1, 2, 3, 4 and 6 are boosters, 5 is the nuke, 11, 12, 13 and 15
            // chest bombs, and 0, 7, 8, 9, 10 and 14 jetpacks. Each branch sets the heading sprite
            // and translated text, restarts the heading animation and colours the gradient;
            // outline alpha 150 is about 59%.
            if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 1 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 4 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 6 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 3 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 2)
            {
                goodieTitleSprite.sprite = boostersIMG;
                goodieTitleSprite.transform.parent.GetComponent<Animator>().Play("goodieTitleAnimation", -1, 0.0f);
                boosters_translation_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.boosters);

                boosters_translation_txt_outlies[0].effectColor = hexColor(255, 255, 255, 150);
                boosters_translation_txt_outlies[1].effectColor = hexColor(255, 255, 255, 150);
                boosters_translation_txt.GetComponent<Gradient>().topColor = hexColor(70, 179, 255, 255);
                boosters_translation_txt.GetComponent<Gradient>().bottomColor = hexColor(16, 117, 255, 255);
            }
            else if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 5)
            {
                goodieTitleSprite.sprite = specialIMG;
                goodieTitleSprite.transform.parent.GetComponent<Animator>().Play("goodieTitleAnimation", -1, 0.0f);
                // The nuke's marker is raised whatever the slots hold; other categories are raised
                // below only when their slot holds the centred ID.
                shopref.selectorGoodies3.GetComponent<SpriteRenderer>().sortingOrder = 4;
                boosters_translation_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.specialitems);


                boosters_translation_txt_outlies[0].effectColor = hexColor(255, 255, 255, 150);
                boosters_translation_txt_outlies[1].effectColor = hexColor(255, 255, 255, 150);
                boosters_translation_txt.GetComponent<Gradient>().topColor = hexColor(255, 188, 0, 255);
                boosters_translation_txt.GetComponent<Gradient>().bottomColor = hexColor(255, 140, 0, 255);
            }
            else if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 11 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 12 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 13 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 15)
            {
                goodieTitleSprite.sprite = chestBombsIMG;
                goodieTitleSprite.transform.parent.GetComponent<Animator>().Play("goodieTitleAnimation", -1, 0.0f);
                boosters_translation_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.chestbombs);

                boosters_translation_txt_outlies[0].effectColor = hexColor(255, 255, 255, 150);
                boosters_translation_txt_outlies[1].effectColor = hexColor(255, 255, 255, 150);
                boosters_translation_txt.GetComponent<Gradient>().topColor = hexColor(113, 111, 238, 255);
                boosters_translation_txt.GetComponent<Gradient>().bottomColor = hexColor(84, 67, 206, 255);
            }
            else if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 14 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 10 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 9 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 8 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 7 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 0)
            {
                goodieTitleSprite.sprite = jetpacksIMG;
                goodieTitleSprite.transform.parent.GetComponent<Animator>().Play("goodieTitleAnimation", -1, 0.0f);
                boosters_translation_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.jetpacks);

                boosters_translation_txt_outlies[0].effectColor = hexColor(255, 255, 255, 150);
                boosters_translation_txt_outlies[1].effectColor = hexColor(255, 255, 255, 150);
                boosters_translation_txt.GetComponent<Gradient>().topColor = hexColor(255, 146, 133, 255);
                boosters_translation_txt.GetComponent<Gradient>().bottomColor = hexColor(255, 37, 95, 255);
            }


            // Raises the category's slot marker when that slot already holds the centred item:
            // slot 4 for boosters, 2 for chest bombs, 1 for jetpacks.
            if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 1 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 4 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 6 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 3 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 2)
            {
                if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum == GameInfoController.control.goodie4BTNSelected)
                {
                    shopref.selectorGoodies4.GetComponent<SpriteRenderer>().sortingOrder = 4;
                }
            }
            else if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 11 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 12 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 13 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 15)
            {
                if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum == GameInfoController.control.goodie2BTNSelected)
                {
                    shopref.selectorGoodies2.GetComponent<SpriteRenderer>().sortingOrder = 4;
                }
            }
            else if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 14 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 10 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 9 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 8 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 7 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 0)
            {
                if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum == GameInfoController.control.goodie1BTNSelected)
                {
                    shopref.selectorGoodies1.GetComponent<SpriteRenderer>().sortingOrder = 4;
                }
            }

            //NEW

            shopref.GetComponent<AudioSource>().PlayOneShot(AudioController.control.scrollerItemsScrollSound);
            // ID 5 always shows Buy and depends on gold alone; every other item switches to Equip
            // once bought.
            if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum != 5)
            {
                // Base label and sprite: Buy when unbought, Equip when bought; the checks below
                // may override both.
                if (GameInfoController.control.boughtGoodies[bttns[currentlySelectedItem].GetComponent<ID>().IDnum] == false)
                {
                    shopref.buyTranslation.GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.Buy);
                    buyBtn.GetComponent<Image>().sprite = shopref.buySprite;

                    shopref.buy_txt_drawn_english.sprite = shopref.buy_equip_equipped_sprites_english[0];
                    shopref.buyTranslation_outlines[0].effectColor = shopref.outline_color_1;
                    shopref.buyTranslation_outlines[1].effectColor = shopref.outline_color_1;
                }
                else
                {
                    shopref.buyTranslation.GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.Equip);
                    buyBtn.GetComponent<Image>().sprite = shopref.equipSprire;

                    shopref.buy_txt_drawn_english.sprite = shopref.buy_equip_equipped_sprites_english[1];
                    shopref.buyTranslation_outlines[0].effectColor = shopref.outline_color_2;
                    shopref.buyTranslation_outlines[1].effectColor = shopref.outline_color_2;
                }

                // Lit (diffuse) when the item is the next allowed one in any chain and affordable,
                // or is already bought, and in either case is not held in any of the four equipped
                // slots.
                if ((bttns[currentlySelectedItem].GetComponent<ID>().IDnum == next_allowed_id_to_buy_JETPACKS && GameInfoController.control.playerGold >= goodiesPrice[bttns[currentlySelectedItem].GetComponent<ID>().IDnum] && GameInfoController.control.goodie1BTNSelected != bttns[currentlySelectedItem].GetComponent<ID>().IDnum && GameInfoController.control.goodie2BTNSelected != bttns[currentlySelectedItem].GetComponent<ID>().IDnum && GameInfoController.control.goodie3BTNSelected != bttns[currentlySelectedItem].GetComponent<ID>().IDnum && GameInfoController.control.goodie4BTNSelected != bttns[currentlySelectedItem].GetComponent<ID>().IDnum) ||
                    (bttns[currentlySelectedItem].GetComponent<ID>().IDnum == next_allowed_id_to_buy_CHESTBOMBS && GameInfoController.control.playerGold >= goodiesPrice[bttns[currentlySelectedItem].GetComponent<ID>().IDnum] && GameInfoController.control.goodie1BTNSelected != bttns[currentlySelectedItem].GetComponent<ID>().IDnum && GameInfoController.control.goodie2BTNSelected != bttns[currentlySelectedItem].GetComponent<ID>().IDnum && GameInfoController.control.goodie3BTNSelected != bttns[currentlySelectedItem].GetComponent<ID>().IDnum && GameInfoController.control.goodie4BTNSelected != bttns[currentlySelectedItem].GetComponent<ID>().IDnum) ||
                    (bttns[currentlySelectedItem].GetComponent<ID>().IDnum == next_allowed_id_to_buy_BOOSTERS && GameInfoController.control.playerGold >= goodiesPrice[bttns[currentlySelectedItem].GetComponent<ID>().IDnum] && GameInfoController.control.goodie1BTNSelected != bttns[currentlySelectedItem].GetComponent<ID>().IDnum && GameInfoController.control.goodie2BTNSelected != bttns[currentlySelectedItem].GetComponent<ID>().IDnum && GameInfoController.control.goodie3BTNSelected != bttns[currentlySelectedItem].GetComponent<ID>().IDnum && GameInfoController.control.goodie4BTNSelected != bttns[currentlySelectedItem].GetComponent<ID>().IDnum) ||
                     (GameInfoController.control.boughtGoodies[bttns[currentlySelectedItem].GetComponent<ID>().IDnum] && GameInfoController.control.goodie1BTNSelected != bttns[currentlySelectedItem].GetComponent<ID>().IDnum && GameInfoController.control.goodie2BTNSelected != bttns[currentlySelectedItem].GetComponent<ID>().IDnum && GameInfoController.control.goodie3BTNSelected != bttns[currentlySelectedItem].GetComponent<ID>().IDnum && GameInfoController.control.goodie4BTNSelected != bttns[currentlySelectedItem].GetComponent<ID>().IDnum))
                {
                    buyBtn.GetComponent<Image>().material = GameInfoController.control.diffuse;
                    shopref.buy_txt_drawn_english.material = GameInfoController.control.diffuse;
                }
                else
                {
                    // Greys the button when gold is short or the item is unbought: the three
                    // next-allowed IDs come from separate chains, so an unbought item always
                    // differs from at least two of them. The grey look always uses the Buy sprite.
                    if (GameInfoController.control.playerGold < goodiesPrice[bttns[currentlySelectedItem].GetComponent<ID>().IDnum] ||
                        (GameInfoController.control.boughtGoodies[bttns[currentlySelectedItem].GetComponent<ID>().IDnum] == false && bttns[currentlySelectedItem].GetComponent<ID>().IDnum != next_allowed_id_to_buy_JETPACKS) || (GameInfoController.control.boughtGoodies[bttns[currentlySelectedItem].GetComponent<ID>().IDnum] == false && bttns[currentlySelectedItem].GetComponent<ID>().IDnum != next_allowed_id_to_buy_CHESTBOMBS) ||
                         (GameInfoController.control.boughtGoodies[bttns[currentlySelectedItem].GetComponent<ID>().IDnum] == false && bttns[currentlySelectedItem].GetComponent<ID>().IDnum != next_allowed_id_to_buy_BOOSTERS) 
                        )
                    {
                        buyBtn.GetComponent<Image>().sprite = shopref.buySprite;
                        buyBtn.GetComponent<Image>().material = GameInfoController.control.grey;
                        buyBtn.GetComponent<Image>().color = hexColor(173, 207, 255, 255);
                        shopref.buy_txt_drawn_english.material = GameInfoController.control.grey;
                        shopref.buy_txt_drawn_english.color = hexColor(173, 207, 255, 255);
                        shopref.buy_txt_drawn_english.sprite = shopref.buy_equip_equipped_sprites_english[0];
                        shopref.buyTranslation_outlines[0].effectColor = hexColor(72, 88, 111, 255);
                        shopref.buyTranslation_outlines[1].effectColor = hexColor(72, 88, 111, 255);
                    }
                    // A bought item only reaches this else when it sits in an equipped slot, so it
                    // shows Equipped in full colour, overriding any grey applied above for price.
                    if (GameInfoController.control.boughtGoodies[bttns[currentlySelectedItem].GetComponent<ID>().IDnum] == true)
                    {
                        buyBtn.GetComponent<Image>().sprite = shopref.equippedSprire;
                        buyBtn.GetComponent<Image>().material = GameInfoController.control.diffuse;
                        buyBtn.GetComponent<Image>().color = Color.white;
                        shopref.buy_txt_drawn_english.material = GameInfoController.control.diffuse;
                        shopref.buy_txt_drawn_english.color = Color.white;
                        shopref.buyTranslation.GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.Equipped);

                        shopref.buy_txt_drawn_english.sprite = shopref.buy_equip_equipped_sprites_english[2];

                        shopref.buyTranslation_outlines[0].effectColor = shopref.outline_color_1;
                        shopref.buyTranslation_outlines[1].effectColor = shopref.outline_color_1;

                        Debug.Log("is currently selected already");
                    }

                }
            }
            else
            {
                // Label stays Buy; only gold against the nuke price decides between lit and grey.
                shopref.buyTranslation.GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.Buy);
                buyBtn.GetComponent<Image>().sprite = shopref.buySprite;
                if (GameInfoController.control.playerGold >= goodiesPrice[bttns[currentlySelectedItem].GetComponent<ID>().IDnum])
                {
                    buyBtn.GetComponent<Image>().material = GameInfoController.control.diffuse;
                    buyBtn.GetComponent<Image>().color = Color.white;
                    shopref.buy_txt_drawn_english.material = GameInfoController.control.diffuse;
                    shopref.buy_txt_drawn_english.color = Color.white;
                    shopref.buyTranslation_outlines[0].effectColor = shopref.outline_color_1;
                    shopref.buyTranslation_outlines[1].effectColor = shopref.outline_color_1;

                }
                else
                {
                    buyBtn.GetComponent<Image>().material = GameInfoController.control.grey;
                    buyBtn.GetComponent<Image>().color = hexColor(173, 207, 255, 255);
                    shopref.buy_txt_drawn_english.material = GameInfoController.control.grey;
                    shopref.buy_txt_drawn_english.color = hexColor(173, 207, 255, 255);
                    shopref.buyTranslation_outlines[0].effectColor = hexColor(72, 88, 111, 255);
                    shopref.buyTranslation_outlines[1].effectColor = hexColor(72, 88, 111, 255);
                }

                shopref.buy_txt_drawn_english.sprite = shopref.buy_equip_equipped_sprites_english[0];
            }
            // Shows the caption built by UpdateDescriptions above, then records the ID so this
            // block does not repeat next frame.
            SetWords();
            prevSelectedID = bttns[currentlySelectedItem].GetComponent<ID>().IDnum;

            // Canvas order 5 draws the nuke count above the item while it is visible.
            if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 5 && GameInfoController.control.number_of_nukes_owned > 0)
            {
                number_of_nukes.GetComponent<Canvas>().sortingOrder = 5;
                number_of_nukes.gameObject.SetActive(true);
            }
            else
            {
                number_of_nukes.GetComponent<Canvas>().sortingOrder = 0;
                number_of_nukes.gameObject.SetActive(false);
            }

            // Builds the caption again, which also re-sends the shopper face; titletxt keeps the
            // text from SetWords until SetWords runs again.
            UpdateDescriptions(bttns[currentlySelectedItem].GetComponent<ID>().IDnum);

            // Stops the prestige blink; it is switched back on below only for the prestige offer.
            if (shopref.prestige_blinking.activeSelf)
            {
                shopref.prestige_blinking.SetActive(false);
            }
            // Before prestige, centring ID 14 or 15 turns the buy button into a Prestige button
            // once Shop reports every pre-prestige item bought, overriding all styling above.
            if (!GameInfoController.control.prestigeActivated)
            {
                if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 14 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 15)
                {
                    shopref.CheckIfBoughtAllPrePrestigeItems();
                    if (shopref.hasBoughAllPrePrestigeItems)
                    {


                        shopref.buyTranslation.GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.prestige);
                        buyBtn.GetComponent<Image>().sprite = shopref.prestige_sprite_bg;

                        buyBtn.GetComponent<Image>().material = GameInfoController.control.diffuse;
                        buyBtn.GetComponent<Image>().color = Color.white;

                        shopref.buy_txt_drawn_english.sprite = shopref.prestige_english_img;

                        shopref.buy_txt_drawn_english.material = GameInfoController.control.diffuse;
                        shopref.buy_txt_drawn_english.color = Color.white;
                        shopref.buyTranslation_outlines[0].effectColor = shopref.prestige_outline_color;
                        shopref.buyTranslation_outlines[1].effectColor = shopref.prestige_outline_color;
                        shopref.prestige_blinking.SetActive(true);
                    }
                }
            }
        }

        // Keyboard input runs after the refresh, so a step taken now shows in the next frame's
        // lerp and refresh.
        KeyboardControls();

        // Any mouse movement returns control to proximity selection.
        if (Input.GetAxis("Mouse X") != 0 || Input.GetAxis("Mouse Y") != 0)
        {
            isUsingKeyboard = false;
        }
    }

    /// <summary>
    /// Eases the holder's anchored x toward position with t = deltaTime * 6, closing about 10% of
    /// the remaining gap per frame at 60 fps, so motion slows near the target; y is forced to
    /// _yPos.
    /// </summary>
    void LerpToBttn(int position)
    {
        float newX = Mathf.Lerp(holderMover.anchoredPosition.x, position, Time.deltaTime * 6);
        Vector2 newPosition = new Vector2(newX, _yPos);
        holderMover.anchoredPosition = newPosition;
    }

    /// <summary>
    /// While dragging, Update stops pulling the row back, so the drag position alone decides which
    /// button is nearest.
    /// </summary>
    public void StartDrag()
    {
        dragging = true;
    }

    /// <summary>
    /// Ends the drag; the next Update resumes easing toward the nearest button.
    /// </summary>
    public void EndDrag()
    {
        dragging = false;
    }

    /// <summary>
    /// Builds one item's caption into goodiesNames[which_cannon_name_id] and sets the shopper face.
    /// An item counts as unlocked when bought or when the centred button's ID equals a chain's
    /// next-allowed ID; the lock tests read the centred button rather than which_cannon_name_id,
    /// and the two match when Update describes the centred item.
    /// </summary>
    private void Desciption_Generator(bool bought_which, int which_cannon_price, int which_cannon_name_id,string item_name, string item_description, string free_or_bought, string which_shopper_face)
    {
        // Unbought items show "$" and the price with group separators, e.g. 12500 gives $12,500 in
        // English; bought ones show free_or_bought instead.
        string price_CURRENT = "";
        if (bought_which == false)
        {
            price_CURRENT = "$" + which_cannon_price.ToString("n0");
        }
        else
        {
            price_CURRENT = free_or_bought;
        }

        if ((bought_which == false && next_allowed_id_to_buy_JETPACKS == bttns[currentlySelectedItem].GetComponent<ID>().IDnum) || (bought_which == false && next_allowed_id_to_buy_CHESTBOMBS == bttns[currentlySelectedItem].GetComponent<ID>().IDnum) || (bought_which == false && next_allowed_id_to_buy_BOOSTERS == bttns[currentlySelectedItem].GetComponent<ID>().IDnum) || bought_which == true)
        {
            if (GameInfoController.language != GameInfoController.Language.Arabic)
            {
                // && binds tighter than ||, so this reads (affordable and unbought) or bought.
                if (GameInfoController.control.playerGold >= which_cannon_price && bought_which == false || bought_which == true)
                {
                    // Layout: name, dash, price, then the description on a new line, with the
                    // item's own shopper face.
                    goodiesNames[which_cannon_name_id] = item_name + " - " + price_CURRENT + "\n" + item_description;
                    shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show(which_shopper_face);
                }
                else
                {
                    // Unaffordable: a translated notice with the price in parentheses and the
                    // normal face.
                    goodiesNames[which_cannon_name_id] = GameInfoController.TranslateWord(GameInfoController.Word.you_cant_afford_this) + " (" + price_CURRENT + ")";
                    shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show("normal");
                }


            }
            else
            {
                // Arabic puts the price before the name and breaks the unaffordable notice onto a
                // second line.
                if (GameInfoController.control.playerGold >= which_cannon_price && bought_which == false || bought_which == true)
                {
                    goodiesNames[which_cannon_name_id] = price_CURRENT + " - " + item_name + "\n" + item_description;
                    shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show(which_shopper_face);
                }
                else
                {
                    goodiesNames[which_cannon_name_id] = GameInfoController.TranslateWord(GameInfoController.Word.you_cant_afford_this) + "\n(" + price_CURRENT + ")";
                    shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show("normal");
                }
            }
   
        }
        else
        {
            // Locked item: shows the translated notice that an earlier item must be bought first.
            goodiesNames[which_cannon_name_id] = GameInfoController.TranslateWord(GameInfoController.Word.cant_buy_this_until_you_buy_other_one);

            // A translation of exactly "--" hides the shopper face; any other text gets the
            // worried face.
            if (GameInfoController.TranslateWord(GameInfoController.Word.cant_buy_this_until_you_buy_other_one) == "--")
            { shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show("none"); }
            else
            { shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show("worried"); }
            // Before prestige, locked IDs 14 and 15 show the prestige notice with a happy face
            // instead.
            if (!GameInfoController.control.prestigeActivated)
            {
                if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 14 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 15)
                {
                    shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show("happy");
                    goodiesNames[which_cannon_name_id] = GameInfoController.TranslateWord(GameInfoController.Word.cant_buy_this_until_get_prestige);
                }
            }
        }
    }

    /// <summary>
    /// Maps an item ID to its word keys, price and shopper-face field, then builds its caption; IDs
    /// without a case change nothing. Jetpack IDs 0, 7, 8, 9, 10 and 14 use jet_1 to jet_6; chest
    /// bomb IDs 11, 12, 13 and 15 use chestbomb_1 to chestbomb_4.
    /// </summary>
    public void UpdateDescriptions(int currently_selected)
    {

        switch (currently_selected)
        {
            case 0:
                {

                    Desciption_Generator(GameInfoController.control.boughtGoodies[0], goodiesPrice[0], 0, GameInfoController.TranslateWord(GameInfoController.Word.jet_1name), GameInfoController.TranslateWord(GameInfoController.Word.jet_1descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.jetpack_1_shopper_face);

                    break;
                }
            case 7:
                {
                    Desciption_Generator(GameInfoController.control.boughtGoodies[7], goodiesPrice[7], 7, GameInfoController.TranslateWord(GameInfoController.Word.jet_2name), GameInfoController.TranslateWord(GameInfoController.Word.jet_2descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.jetpack_2_shopper_face);

                    break;
                }
            case 8:
                {
                    Desciption_Generator(GameInfoController.control.boughtGoodies[8], goodiesPrice[8], 8, GameInfoController.TranslateWord(GameInfoController.Word.jet_3name), GameInfoController.TranslateWord(GameInfoController.Word.jet_3descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.jetpack_3_shopper_face);
                    break;
                }
            case 9:
                {
                    Desciption_Generator(GameInfoController.control.boughtGoodies[9], goodiesPrice[9], 9, GameInfoController.TranslateWord(GameInfoController.Word.jet_4name), GameInfoController.TranslateWord(GameInfoController.Word.jet_4descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.jetpack_4_shopper_face);
                    break;
                }
            case 10:
                {
                    Desciption_Generator(GameInfoController.control.boughtGoodies[10], goodiesPrice[10], 10, GameInfoController.TranslateWord(GameInfoController.Word.jet_5name), GameInfoController.TranslateWord(GameInfoController.Word.jet_5descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.jetpack_5_shopper_face);
                    break;
                }
            case 14:
                {
                    Desciption_Generator(GameInfoController.control.boughtGoodies[14], goodiesPrice[14], 14, GameInfoController.TranslateWord(GameInfoController.Word.jet_6name), GameInfoController.TranslateWord(GameInfoController.Word.jet_6descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.jetpack_6_shopper_face);
                    break;
                }
            case 11:
                {
                    Desciption_Generator(GameInfoController.control.boughtGoodies[11], goodiesPrice[11], 11, GameInfoController.TranslateWord(GameInfoController.Word.chestbomb_1name), GameInfoController.TranslateWord(GameInfoController.Word.chestbomb_1descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.chestbomb_1_shopper_face);
                    break;
                }
            case 12:
                {
                    Desciption_Generator(GameInfoController.control.boughtGoodies[12], goodiesPrice[12], 12, GameInfoController.TranslateWord(GameInfoController.Word.chestbomb_2name), GameInfoController.TranslateWord(GameInfoController.Word.chestbomb_2descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.chestbomb_2_shopper_face);
                    break;
                }
            case 13:
                {
                    Desciption_Generator(GameInfoController.control.boughtGoodies[13], goodiesPrice[13], 13, GameInfoController.TranslateWord(GameInfoController.Word.chestbomb_3name), GameInfoController.TranslateWord(GameInfoController.Word.chestbomb_3descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.chestbomb_3_shopper_face);
                    break;
                }
            case 15:
                {
                    Desciption_Generator(GameInfoController.control.boughtGoodies[15], goodiesPrice[15], 15, GameInfoController.TranslateWord(GameInfoController.Word.chestbomb_4name), GameInfoController.TranslateWord(GameInfoController.Word.chestbomb_4descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.chestbomb_4_shopper_face);
                    break;
                }
            // The nuke bypasses Desciption_Generator, so no lock applies: its caption depends only
            // on gold against its price and the language layout.
            case 5:
                {

                    string price_CURRENT_nuke = "$" + goodiesPrice[5].ToString("n0");

                    if (GameInfoController.control.boughtGoodies[5] == false || GameInfoController.control.boughtGoodies[5] == true)
                    {
                        if (GameInfoController.language != GameInfoController.Language.Arabic)
                        {
                            if (GameInfoController.control.playerGold >= goodiesPrice[5])
                            {
                                goodiesNames[5] = GameInfoController.TranslateWord(GameInfoController.Word.nuke_item_name) + " - " + price_CURRENT_nuke + "\n" + GameInfoController.TranslateWord(GameInfoController.Word.nuke_item_description);
                                shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show(GameInfoController.control.nuke_shopper_face);

                            }
                            else
                            {
                                goodiesNames[5] = GameInfoController.TranslateWord(GameInfoController.Word.you_cant_afford_this) + " (" + price_CURRENT_nuke + ")";
                                shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show("normal");

                            }


                        }
                        else
                        {
                            if (GameInfoController.control.playerGold >= goodiesPrice[5])
                            {
                                goodiesNames[5] = price_CURRENT_nuke + " - " + GameInfoController.TranslateWord(GameInfoController.Word.nuke_item_name) + "\n" + GameInfoController.TranslateWord(GameInfoController.Word.nuke_item_description);
                                shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show(GameInfoController.control.nuke_shopper_face);
                            }
                            else
                            {
                                goodiesNames[5] = GameInfoController.TranslateWord(GameInfoController.Word.you_cant_afford_this) + "\n(" + price_CURRENT_nuke + ")";
                                shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show("normal");

                            }


                        }
                    }
                    else
                    {
                        goodiesNames[5] = "--";
                    }
                    break;
                }
            // Booster word keys are numbered one below their price and face fields: ID 1 uses
            // booster_0 words with booster_1 price and face, through ID 2 with booster_4 words and
            // booster_5 price and face.
            case 1:
                {
                    Desciption_Generator(GameInfoController.control.boughtGoodies[1], goodiesPrice[1], 1, GameInfoController.TranslateWord(GameInfoController.Word.booster_0name), GameInfoController.TranslateWord(GameInfoController.Word.booster_0descr), GameInfoController.TranslateWord(GameInfoController.Word.bought) , GameInfoController.control.booster_1shopper_face);

                    break;
                }
            case 4:
                {
                    Desciption_Generator(GameInfoController.control.boughtGoodies[4], goodiesPrice[4], 4, GameInfoController.TranslateWord(GameInfoController.Word.booster_1name), GameInfoController.TranslateWord(GameInfoController.Word.booster_1descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.booster_2shopper_face);

                    break;
                }
            case 6:
                {
                    Desciption_Generator(GameInfoController.control.boughtGoodies[6], goodiesPrice[6], 6, GameInfoController.TranslateWord(GameInfoController.Word.booster_2name), GameInfoController.TranslateWord(GameInfoController.Word.booster_2descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.booster_3shopper_face);

                    break;
                }
            case 3:
                {
                    Desciption_Generator(GameInfoController.control.boughtGoodies[3], goodiesPrice[3], 3, GameInfoController.TranslateWord(GameInfoController.Word.booster_3name), GameInfoController.TranslateWord(GameInfoController.Word.booster_3descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.booster_4shopper_face);

                    break;
                }
            case 2:
                {
                    Desciption_Generator(GameInfoController.control.boughtGoodies[2], goodiesPrice[2], 2, GameInfoController.TranslateWord(GameInfoController.Word.booster_4name), GameInfoController.TranslateWord(GameInfoController.Word.booster_4descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.booster_5shopper_face);

                    break;
                }

        }
    }
    /// <summary>
    /// Restyles each button's main sprite from shared state; later checks overwrite earlier ones,
    /// so their order sets priority. Bought items get diffuse at 80% grey, or white when equipped;
    /// the next buyable item in each chain, and the nuke when none are owned, get the grey material
    /// with a light blue tint; other unbought items keep the tint material.
    /// </summary>
    public void updateColors()
    {
        Color give_bright_blue_color = hexColor(177, 186, 248, 255);
        for (int i = 0; i < bttns.Length; i++)
        {
                        // Default for every button, replaced below for bought, equipped and
                        // next-buyable items.
                        bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.tint;

            if (GameInfoController.control.boughtGoodies[bttns[i].GetComponent<ID>().IDnum])
            {
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.diffuse;
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = new Color(0.8f, 0.8f, 0.8f, 1f);

                //NEW
                if (GameInfoController.control.goodie1BTNSelected == bttns[i].GetComponent<ID>().IDnum || GameInfoController.control.goodie2BTNSelected == bttns[i].GetComponent<ID>().IDnum || GameInfoController.control.goodie3BTNSelected == bttns[i].GetComponent<ID>().IDnum || GameInfoController.control.goodie4BTNSelected == bttns[i].GetComponent<ID>().IDnum)
                {
                    bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.diffuse;
                    bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = Color.white;
                }
            }
            //NEW
            if (GameInfoController.control.boughtGoodies[0] == false && bttns[i].GetComponent<ID>().IDnum == 0)
            {
                // These checks mark the next buyable item using the same chains as
                // Progressional_Locks: jetpacks 0, 7, 8, 9, 10; chest bombs 11, 12, 13; boosters
                // 2, 1, 6, 4, 3.
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = give_bright_blue_color;

            }

            if (GameInfoController.control.boughtGoodies[0] == true && GameInfoController.control.boughtGoodies[7] == false && bttns[i].GetComponent<ID>().IDnum == 7)
            {
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = give_bright_blue_color;
            }
            if (GameInfoController.control.boughtGoodies[7] == true && GameInfoController.control.boughtGoodies[8] == false && bttns[i].GetComponent<ID>().IDnum == 8)
            {
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = give_bright_blue_color;
            }
            if (GameInfoController.control.boughtGoodies[8] == true && GameInfoController.control.boughtGoodies[9] == false && bttns[i].GetComponent<ID>().IDnum == 9)
            {
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = give_bright_blue_color;
            }
            if (GameInfoController.control.boughtGoodies[9] == true && GameInfoController.control.boughtGoodies[10] == false && bttns[i].GetComponent<ID>().IDnum == 10)
            {
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = give_bright_blue_color;
            }

            if (GameInfoController.control.boughtGoodies[11] == false && bttns[i].GetComponent<ID>().IDnum == 11)
            {
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = give_bright_blue_color;
            }
            if (GameInfoController.control.boughtGoodies[11] == true && GameInfoController.control.boughtGoodies[12] == false && bttns[i].GetComponent<ID>().IDnum == 12)
            {
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = give_bright_blue_color;
            }
            if (GameInfoController.control.boughtGoodies[12] == true && GameInfoController.control.boughtGoodies[13] == false && bttns[i].GetComponent<ID>().IDnum == 13)
            {
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = give_bright_blue_color;
            }

            // The nuke is marked when none are owned, whatever boughtGoodies[5] holds.
            if (bttns[i].GetComponent<ID>().IDnum == 5 && GameInfoController.control.number_of_nukes_owned < 1)
            {
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = give_bright_blue_color;
            }

            if (GameInfoController.control.boughtGoodies[2] == false && bttns[i].GetComponent<ID>().IDnum == 2)
            {
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = give_bright_blue_color;
            }

            if (GameInfoController.control.boughtGoodies[2] == true && GameInfoController.control.boughtGoodies[1] == false && bttns[i].GetComponent<ID>().IDnum == 1)
            {
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = give_bright_blue_color;
            }
            if (GameInfoController.control.boughtGoodies[1] == true && GameInfoController.control.boughtGoodies[6] == false && bttns[i].GetComponent<ID>().IDnum == 6)
            {
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = give_bright_blue_color;
            }
            if (GameInfoController.control.boughtGoodies[6] == true && GameInfoController.control.boughtGoodies[4] == false && bttns[i].GetComponent<ID>().IDnum == 4)
            {
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = give_bright_blue_color;
            }
            if (GameInfoController.control.boughtGoodies[4] == true && GameInfoController.control.boughtGoodies[3] == false && bttns[i].GetComponent<ID>().IDnum == 3)
            {
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = give_bright_blue_color;
            }



            // Prestige-only items 14 and 15 join their chains once prestige is activated.
            if (GameInfoController.control.prestigeActivated)
            {
                if (GameInfoController.control.boughtGoodies[10] == true && GameInfoController.control.boughtGoodies[14] == false && bttns[i].GetComponent<ID>().IDnum == 14)
                {
                    bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                    bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = give_bright_blue_color;
                }
                if (GameInfoController.control.boughtGoodies[13] == true && GameInfoController.control.boughtGoodies[15] == false && bttns[i].GetComponent<ID>().IDnum == 15)
                {
                    bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                    bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = give_bright_blue_color;
                }
            }
        }
    }

    /// <summary>
    /// Sets the next buyable ID per chain from the first bought/unbought pair that matches:
    /// jetpacks 0, 7, 8, 9, 10, then 14 after prestige; chest bombs 11, 12, 13, then 15 after
    /// prestige; boosters 2, 1, 6, 4, 3. When every item in a chain is bought no branch matches and
    /// the field keeps its previous value.
    /// </summary>
    public void Progressional_Locks()
    {
        if (GameInfoController.control.boughtGoodies[0] == false)
        {
            next_allowed_id_to_buy_JETPACKS = 0;
        }
        else if (GameInfoController.control.boughtGoodies[0] == true && GameInfoController.control.boughtGoodies[7] == false )
        {
            next_allowed_id_to_buy_JETPACKS = 7;
        }
        else if (GameInfoController.control.boughtGoodies[7] == true && GameInfoController.control.boughtGoodies[8] == false)
        {
            // Example: with 0 and 7 bought and 8 not, the first two tests fail and this one gives
            // 8.
            next_allowed_id_to_buy_JETPACKS = 8;
        }
        else if (GameInfoController.control.boughtGoodies[8] == true && GameInfoController.control.boughtGoodies[9] == false)
        {
            next_allowed_id_to_buy_JETPACKS = 9;
        }
        else if (GameInfoController.control.boughtGoodies[9] == true && GameInfoController.control.boughtGoodies[10] == false)
        {
            next_allowed_id_to_buy_JETPACKS = 10;
        }

        if (GameInfoController.control.prestigeActivated == true)
        {
            // After prestige, 14 replaces the jetpack value only once 10 is bought and 14 is not.
            if (GameInfoController.control.boughtGoodies[10] == true && GameInfoController.control.boughtGoodies[14] == false)
            {
                next_allowed_id_to_buy_JETPACKS = 14;
            }
        }

        //CHESTBOMBS

        if (GameInfoController.control.boughtGoodies[11] == false)
        {
            next_allowed_id_to_buy_CHESTBOMBS = 11;
        }
        else if (GameInfoController.control.boughtGoodies[11] == true && GameInfoController.control.boughtGoodies[12] == false)
        {
            next_allowed_id_to_buy_CHESTBOMBS = 12;
        }
        else if (GameInfoController.control.boughtGoodies[12] == true && GameInfoController.control.boughtGoodies[13] == false)
        {
            next_allowed_id_to_buy_CHESTBOMBS = 13;
        }
        if (GameInfoController.control.prestigeActivated == true )
        {
            // After prestige, 15 replaces the chest bomb value only once 13 is bought and 15 is
            // not.
            if (GameInfoController.control.boughtGoodies[13] == true && GameInfoController.control.boughtGoodies[15] == false)
            {
                next_allowed_id_to_buy_CHESTBOMBS = 15;
            }
        }

        //BOOSTERS

        if (GameInfoController.control.boughtGoodies[2] == false)
        {
            // The booster chain starts at ID 2, not at its lowest ID.
            next_allowed_id_to_buy_BOOSTERS = 2;
        }
        else if (GameInfoController.control.boughtGoodies[2] == true && GameInfoController.control.boughtGoodies[1] == false)
        {
            next_allowed_id_to_buy_BOOSTERS = 1;
        }
        else if (GameInfoController.control.boughtGoodies[1] == true && GameInfoController.control.boughtGoodies[6] == false)
        {
            next_allowed_id_to_buy_BOOSTERS = 6;
        }
        else if (GameInfoController.control.boughtGoodies[6] == true && GameInfoController.control.boughtGoodies[4] == false)
        {
            next_allowed_id_to_buy_BOOSTERS = 4;
        }
        else if (GameInfoController.control.boughtGoodies[4] == true && GameInfoController.control.boughtGoodies[3] == false)
        {
            next_allowed_id_to_buy_BOOSTERS = 3;
        }



        Debug.Log("next allowed jetpack: " + next_allowed_id_to_buy_JETPACKS);
    }

    /// <summary>
    /// Repeat timer for keyboard steps: it grows by 25 per second and a step needs it above 10, so
    /// after one step the next needs about 0.4 s.
    /// </summary>
    private float click_delayer;
    /// <summary>
    /// True after a keyboard step; while set, Update stops choosing by proximity. Mouse movement
    /// and StartOneFrameDelay clear it.
    /// </summary>
    public bool isUsingKeyboard;
    /// <summary>
    /// Steps the selection by one button with left or right, only while the shop allows first-level
    /// PC control.
    /// </summary>
    private void KeyboardControls()
    {
        click_delayer += Time.deltaTime * 25;
        if (shopref.allowedFirstLevelControlPC == true)
        {
            if (ControlsManager.ControlsManagerPC.control.AnyKeyDown())
            {
                if (click_delayer > 10)
                {
                    if (ControlsManager.ControlsManagerPC.control.GetButtonHold(ControlsManager.ControlsManagerPC.ButtonTypes.left))
                    {
                        // Stops at index 0; isUsingKeyboard is still set when already at the edge,
                        // which pins the selection there.
                        if (currentlySelectedItem > 0)
                        {
                            currentlySelectedItem--;
                            click_delayer = 0;
                        }
                        isUsingKeyboard = true;
                    }
                    else if (ControlsManager.ControlsManagerPC.control.GetButtonHold(ControlsManager.ControlsManagerPC.ButtonTypes.right))
                    {
                        // The upper bound comes from numberOfGoodiesItemsInShop rather than
                        // bttns.Length.
                        if (currentlySelectedItem < (GameInfoController.control.numberOfGoodiesItemsInShop - 1))
                        {
                            currentlySelectedItem++;
                            click_delayer = 0;
                        }
                        isUsingKeyboard = true;
                    }
                }
            }
            else
            {
                // A frame without a key down primes the timer at 10, so the next press steps at
                // once.
                click_delayer = 10;
            }
        }
    }
}
