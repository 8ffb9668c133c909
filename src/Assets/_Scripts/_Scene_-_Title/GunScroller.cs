/*
 * Runs a horizontal gun shop carousel. Each frame it picks the button nearest the center marker,
 * eases the holder toward it and enlarges it. When the selected gun ID changes, it rebuilds the
 * title text and restyles the buy button as buy, equip, equipped, greyed out or prestige. Start
 * loads prices from GameInfoController before the per-gun texts are built into gunNames. Those
 * texts depend on next_allowed_id_to_buy, which Progressional_Locks sets by walking a fixed
 * purchase chain. Keyboard steps set isUsingKeyboard, which suspends the nearest-to-center pick
 * until the mouse moves.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;

/// <summary>
/// currentlySelectedItem is an index into bttns, while gunprice, gunNames and boughtGun are indexed
/// by the gun ID read from each button's ID component; the two only match if the buttons are laid
/// out in ID order.
/// </summary>
public class GunScroller : MonoBehaviour {
	public Shop shopref;
	public GameObject buyBtn;
	/// <summary>
	/// Gun ID whose text and button style were last built; Update rebuilds only when the selected
	/// ID differs from it, and StartOneFrameDelay sets it to -1 to force a rebuild.
	/// </summary>
	public int prevSelectedID;
	public int[] gunprice;
	public string[] gunNames;
	public RectTransform holderMover;
	public GameObject[] bttns;
	public RectTransform center;
	/// <summary>
	/// Per-frame horizontal distance from each button to the center marker, refilled at the top of
	/// Update and sized in Start to bttns.Length.
	/// </summary>
	float[] distance;
	/// <summary>
	/// Set and cleared by StartDrag and EndDrag; while it is true Update skips LerpToBttn so the
	/// holder is not pulled back mid-drag.
	/// </summary>
	bool dragging = false;
	/// <summary>
	/// Spacing between neighbouring buttons in anchored units, measured once in Start and truncated
	/// to an int.
	/// </summary>
	int bttnsDistance;
	public int currentlySelectedItem = 0;
	/// <summary>
	/// Private and never assigned in this class, so it stays 0 and LerpToBttn pins the holder's y
	/// to 0.
	/// </summary>
	float _yPos;
	float _zoomedSize = 2.1f;
	/// <summary>
	/// Scale below which a button counts as unzoomed; the shrink loops in Update stop once a
	/// button's x scale drops under this value.
	/// </summary>
	float _originalSize = 0.9254803f; // needs to be same as scale of item

	/// <summary>
	/// Start fills this by index, so it must hold at least 17 renderers.
	/// </summary>
	public SpriteRenderer[] sr_gun_icons_to_load;
	/// <summary>
	/// Takes 0–255 channel values and returns 0–1 floats, e.g. (255, 0, 0, 255) gives (1, 0, 0, 1);
	/// callers assign the result to Color fields through Unity's Vector4-to-Color conversion.
	/// </summary>
	public static Vector4 hexColor(float r, float g, float b, float a) {
		Vector4 c = new Vector4 (r / 255, g / 255, b / 255, a / 255);
		return c;
	}

	/// <summary>
	/// Gun ID the player may buy next, written only by Progressional_Locks; a gun that is neither
	/// owned nor equal to this shows the "can't buy until" text and a greyed button.
	/// </summary>
	public int next_allowed_id_to_buy;

	/// <summary>
	/// Order matters here: updateColors needs boughtGun and selectedGun, and gunprice must be
	/// filled before UpdateDescriptions reads it.
	/// </summary>
	void Start() {
		updateColors ();
		holderMover.parent.GetComponent<Canvas> ().worldCamera = GameInfoController.control.GUICamera;
		// Sized from bttns but written at indices 0 to 16, so bttns needs at least 17 entries or
		// these writes throw IndexOutOfRangeException.
		gunprice = new int[bttns.Length];
		//Soldiers:
		gunprice[0] = (int)GameInfoController.control.gun_0price;
		gunprice[1] = (int)GameInfoController.control.gun_1price;
		gunprice[2] = (int)GameInfoController.control.gun_2price;
		//Hunters:
		gunprice[3] = (int)GameInfoController.control.gun_3price;
		gunprice[4] = (int)GameInfoController.control.gun_4price;
		gunprice[5] = (int)GameInfoController.control.gun_5price;
		//Miners:
		gunprice[6] = (int)GameInfoController.control.gun_6price;
		gunprice[7] = (int)GameInfoController.control.gun_7price;
		//Cowboys:
		gunprice[8] = (int)GameInfoController.control.gun_8price;
		gunprice[9] = (int)GameInfoController.control.gun_9price;
		gunprice[10] = (int)GameInfoController.control.gun_10price;
		gunprice[11] = (int)GameInfoController.control.gun_11price;
		gunprice[12] = (int)GameInfoController.control.gun_12price;
		//Divers:
		gunprice[13] = (int)GameInfoController.control.gun_13price;
		gunprice[14] = (int)GameInfoController.control.gun_14price;
		gunprice[15] = (int)GameInfoController.control.gun_15price;
		//Engineers:
		gunprice[16] = (int)GameInfoController.control.gun_16price;

		gunNames = new string[bttns.Length];
		// The loop treats each index i as a gun ID. The lock test inside Desciption_Generator
		// reads the currently selected button, so every entry built here is judged against that
		// one selection.
		for(int i = 0; i < bttns.Length; i++){
			UpdateDescriptions (i);
		}
		// Rebuilds the entry for the selected button's own ID so the title shown first matches
		// that button.
		UpdateDescriptions(bttns[currentlySelectedItem].GetComponent<ID>().IDnum);
		// Runs after the description pass above, so that pass uses whatever value
		// next_allowed_id_to_buy already held.
		Progressional_Locks ();
		
		int bttnLength = bttns.Length;
		distance = new float[bttnLength];

		// Distance between items
		bttnsDistance = (int)Mathf.Abs(bttns[1].GetComponent<RectTransform>().anchoredPosition.x - bttns[0].GetComponent<RectTransform>().anchoredPosition.x);

		// Slots 0–13 load gun_1 to gun_14 (slot i loads gun_(i+1)); slot 14 loads gun_14_2, and
		// slots 15 and 16 load gun_15 and gun_16.
		sr_gun_icons_to_load[0].sprite = Resources.Load<Sprite>("sprites/gunicons/gun_1");
		sr_gun_icons_to_load[1].sprite = Resources.Load<Sprite>("sprites/gunicons/gun_2");
		sr_gun_icons_to_load[2].sprite = Resources.Load<Sprite>("sprites/gunicons/gun_3");
		sr_gun_icons_to_load[3].sprite = Resources.Load<Sprite>("sprites/gunicons/gun_4");
		sr_gun_icons_to_load[4].sprite = Resources.Load<Sprite>("sprites/gunicons/gun_5");
		sr_gun_icons_to_load[5].sprite = Resources.Load<Sprite>("sprites/gunicons/gun_6");
		sr_gun_icons_to_load[6].sprite = Resources.Load<Sprite>("sprites/gunicons/gun_7");
		sr_gun_icons_to_load[7].sprite = Resources.Load<Sprite>("sprites/gunicons/gun_8");
		sr_gun_icons_to_load[8].sprite = Resources.Load<Sprite>("sprites/gunicons/gun_9");
		sr_gun_icons_to_load[9].sprite = Resources.Load<Sprite>("sprites/gunicons/gun_10");
		sr_gun_icons_to_load[10].sprite = Resources.Load<Sprite>("sprites/gunicons/gun_11");
		sr_gun_icons_to_load[11].sprite = Resources.Load<Sprite>("sprites/gunicons/gun_12");
		sr_gun_icons_to_load[12].sprite = Resources.Load<Sprite>("sprites/gunicons/gun_13");
		sr_gun_icons_to_load[13].sprite = Resources.Load<Sprite>("sprites/gunicons/gun_14");
		sr_gun_icons_to_load[14].sprite = Resources.Load<Sprite>("sprites/gunicons/gun_14_2");
		sr_gun_icons_to_load[15].sprite = Resources.Load<Sprite>("sprites/gunicons/gun_15");
		sr_gun_icons_to_load[16].sprite = Resources.Load<Sprite>("sprites/gunicons/gun_16");
	}

	/// <summary>
	/// Builds one gun's text into gunNames[which_cannon_name_id] and sets the shopper's face as a
	/// side effect. The text is price or owned-status, name and description, or a can't-afford or
	/// locked message. The lock check compares next_allowed_id_to_buy with the currently selected
	/// button's ID, not with which_cannon_name_id.
	/// </summary>
	void Desciption_Generator(bool bought_which,int which_cannon_price, int which_cannon_name_id, string item_name,string item_description, string free_or_bought, string which_shopper_face){
		string p = "";
		if (!bought_which) {
			// "n0" formats with group separators and no decimals under the current culture, e.g.
			// 12500 becomes "$12,500" in an English culture.
			p = "$" + which_cannon_price.ToString("n0");
		} else {
			p = free_or_bought;
		}

		// Parses as (not owned and selected ID is next in the chain) or owned; every other case
		// falls through to the locked message below.
		if (!bought_which && next_allowed_id_to_buy == bttns[currentlySelectedItem].GetComponent<ID>().IDnum || bought_which) {
			if (GameInfoController.language != GameInfoController.Language.Arabic) {
				// Parses as owned, or (not owned and enough gold); e.g. 900 gold against a price
				// of 1000 takes the can't-afford branch.
				if (bought_which || GameInfoController.control.playerGold >= which_cannon_price && !bought_which) {
					gunNames [which_cannon_name_id] = item_name + " - " + p + "\n" + item_description;
					shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script> ().Which_Face_To_Show (which_shopper_face);
				} else {
					gunNames [which_cannon_name_id] = GameInfoController.TranslateWord(GameInfoController.Word.you_cant_afford_this) + " (" + p + ")";
					shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script> ().Which_Face_To_Show ("normal");
				}
			} else {
				// Arabic uses the same tests but puts the price before the name, and in the
				// can't-afford text the price goes on its own line.
				if (bought_which || GameInfoController.control.playerGold >= which_cannon_price && !bought_which) {
					gunNames [which_cannon_name_id] = p + " - " + item_name  + "\n" + item_description;
					shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script> ().Which_Face_To_Show (which_shopper_face);
				} else {
					gunNames [which_cannon_name_id] = GameInfoController.TranslateWord(GameInfoController.Word.you_cant_afford_this) + "\n(" + p + ")";
					shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script> ().Which_Face_To_Show ("normal");
				}
			}
		} else {
			//shopper will say sth depending on language
			gunNames [which_cannon_name_id] = GameInfoController.TranslateWord(GameInfoController.Word.cant_buy_this_until_you_buy_other_one);

			// When the translation for this word is exactly "--", the shopper shows the "none"
			// face instead of "worried".
			if (GameInfoController.TranslateWord (GameInfoController.Word.cant_buy_this_until_you_buy_other_one) == "--") {
				shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script> ().Which_Face_To_Show ("none");
			} else {
				shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script> ().Which_Face_To_Show ("worried");
			}

			// prestige items before prestige is activated:
			if (!GameInfoController.control.prestigeActivated) {
				if (bttns [currentlySelectedItem].GetComponent<ID> ().IDnum == 14 ||
					bttns [currentlySelectedItem].GetComponent<ID> ().IDnum == 15 ||
					bttns [currentlySelectedItem].GetComponent<ID> ().IDnum == 16) {
					shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script> ().Which_Face_To_Show ("happy");
					gunNames [which_cannon_name_id] = GameInfoController.TranslateWord (GameInfoController.Word.cant_buy_this_until_get_prestige);
				}
			}
		}
	}

	/// <summary>
	/// Maps a gun ID from 0 to 16 to its translated name and description, its price and its shopper
	/// face; any other ID falls through the switch and leaves gunNames unchanged.
	/// </summary>
	public void UpdateDescriptions(int currently_selected){
		switch (currently_selected) {
		case 0:		
			// Only gun 0 passes the "free" word as its owned status; every other gun passes
			// "bought".
			Desciption_Generator (GameInfoController.control.boughtGun [0], gunprice [0], 0, GameInfoController.TranslateWord(GameInfoController.Word.gun_0name), GameInfoController.TranslateWord(GameInfoController.Word.gun_0descr), GameInfoController.TranslateWord(GameInfoController.Word.free), GameInfoController.control.gun_0_shopper_face);
			break;
		case 1:
			Desciption_Generator (GameInfoController.control.boughtGun [1], gunprice [1], 1, GameInfoController.TranslateWord(GameInfoController.Word.gun_1name), GameInfoController.TranslateWord(GameInfoController.Word.gun_1descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.gun_1_shopper_face);
			break;
		case 2:
			Desciption_Generator (GameInfoController.control.boughtGun [2], gunprice [2], 2, GameInfoController.TranslateWord(GameInfoController.Word.gun_2name), GameInfoController.TranslateWord(GameInfoController.Word.gun_2descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.gun_2_shopper_face);
			break;
		case 3:
			Desciption_Generator (GameInfoController.control.boughtGun [3], gunprice [3], 3, GameInfoController.TranslateWord(GameInfoController.Word.gun_3name), GameInfoController.TranslateWord(GameInfoController.Word.gun_3descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.gun_3_shopper_face);
			break;
		case 4:
			Desciption_Generator (GameInfoController.control.boughtGun [4], gunprice [4], 4, GameInfoController.TranslateWord(GameInfoController.Word.gun_4name), GameInfoController.TranslateWord(GameInfoController.Word.gun_4descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.gun_4_shopper_face);
			break;
		case 5:
			Desciption_Generator (GameInfoController.control.boughtGun [5], gunprice [5], 5, GameInfoController.TranslateWord(GameInfoController.Word.gun_5name), GameInfoController.TranslateWord(GameInfoController.Word.gun_5descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.gun_5_shopper_face);
			break;
		case 6:
			Desciption_Generator (GameInfoController.control.boughtGun [6], gunprice [6], 6, GameInfoController.TranslateWord(GameInfoController.Word.gun_6name), GameInfoController.TranslateWord(GameInfoController.Word.gun_6descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.gun_6_shopper_face);
			break;
		case 7:
			Desciption_Generator (GameInfoController.control.boughtGun [7], gunprice [7], 7, GameInfoController.TranslateWord(GameInfoController.Word.gun_7name), GameInfoController.TranslateWord(GameInfoController.Word.gun_7descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.gun_7_shopper_face);
			break;
		case 8:
			Desciption_Generator (GameInfoController.control.boughtGun [8], gunprice [8], 8, GameInfoController.TranslateWord(GameInfoController.Word.gun_8name), GameInfoController.TranslateWord(GameInfoController.Word.gun_8descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.gun_8_shopper_face);
			break;
		case 9:
			Desciption_Generator (GameInfoController.control.boughtGun [9], gunprice [9], 9, GameInfoController.TranslateWord(GameInfoController.Word.gun_9name), GameInfoController.TranslateWord(GameInfoController.Word.gun_9descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.gun_9_shopper_face);
			break;
		case 10:
			Desciption_Generator (GameInfoController.control.boughtGun [10], gunprice [10], 10, GameInfoController.TranslateWord(GameInfoController.Word.gun_10name), GameInfoController.TranslateWord(GameInfoController.Word.gun_10descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.gun_10_shopper_face);
			break;
		case 11:
			Desciption_Generator (GameInfoController.control.boughtGun [11], gunprice [11], 11, GameInfoController.TranslateWord(GameInfoController.Word.gun_11name), GameInfoController.TranslateWord(GameInfoController.Word.gun_11descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.gun_11_shopper_face);
			break;
		case 12:
			Desciption_Generator (GameInfoController.control.boughtGun [12], gunprice [12], 12, GameInfoController.TranslateWord(GameInfoController.Word.gun_12name), GameInfoController.TranslateWord(GameInfoController.Word.gun_12descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.gun_12_shopper_face);
			break;
		case 13:
			Desciption_Generator (GameInfoController.control.boughtGun [13], gunprice [13], 13, GameInfoController.TranslateWord(GameInfoController.Word.gun_13name), GameInfoController.TranslateWord(GameInfoController.Word.gun_13descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.gun_13_shopper_face);
			break;
		case 14:
			Desciption_Generator (GameInfoController.control.boughtGun [14], gunprice [14], 14, GameInfoController.TranslateWord(GameInfoController.Word.gun_14name), GameInfoController.TranslateWord(GameInfoController.Word.gun_14descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.gun_14_shopper_face);
			break;
		case 15:
			Desciption_Generator (GameInfoController.control.boughtGun [15], gunprice [15], 15, GameInfoController.TranslateWord(GameInfoController.Word.gun_15name), GameInfoController.TranslateWord(GameInfoController.Word.gun_15descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.gun_15_shopper_face);
			break;
		case 16:
			Desciption_Generator (GameInfoController.control.boughtGun [16], gunprice [16], 16, GameInfoController.TranslateWord(GameInfoController.Word.gun_16name), GameInfoController.TranslateWord(GameInfoController.Word.gun_16descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.gun_16_shopper_face);
			break;
		}
	}

	/// <summary>
	/// Entry point for reopening the scroller; the work runs in a coroutine so it can wait for
	/// end-of-frame points.
	/// </summary>
	public void StartOnOpen(){
		StartCoroutine(StartOneFrameDelay());
	}
		
	/// <summary>
	/// Clears keyboard mode, then waits for the frame to end before writing the title. It restores
	/// the holder x saved in gunScrollerXpos and sets prevSelectedID to -1 so the next Update
	/// restyles the button. After two more end-of-frame waits it asks the shop to move its gun
	/// selector.
	/// </summary>
	IEnumerator StartOneFrameDelay(){
		isUsingKeyboard = false;
		yield return new WaitForEndOfFrame ();

		SetWords();
		prevSelectedID = -1;
		holderMover.GetComponent<RectTransform> ().localPosition = new Vector2 (GameInfoController.control.gunScrollerXpos, holderMover.transform.localPosition.y);
		yield return new WaitForEndOfFrame ();
		yield return new WaitForEndOfFrame ();
		shopref.MoveGunSelector ();	
	}

	/// <summary>
	/// Reads gunNames by the selected button's gun ID, so that entry must already be built by
	/// UpdateDescriptions.
	/// </summary>
	void SetWords(){
		shopref.titletxt.text = 
			gunNames[bttns[currentlySelectedItem].GetComponent<ID>().IDnum].ToString();
		shopref.titletxt.gameObject.SetActive (true);
	}
	/// <summary>
	/// Repeat timer for keyboard stepping; KeyboardControls raises it by 25 per second and allows a
	/// step once it passes 10.
	/// </summary>
	float click_delayer;
	public bool isUsingKeyboard;

	/// <summary>
	/// Frame loop: find the button nearest the center, snap and zoom it, restyle on selection
	/// change, then handle keyboard input. Keyboard handling runs after the selection logic, so a
	/// key press only takes visual effect on the next frame.
	/// </summary>
	void Update(){
		for(int i = 0; i < bttns.Length; i++){
			distance[i] = Mathf.Abs(center.transform.position.x - bttns[i].transform.position.x);
		}
		// Exact float equality below works because the minimum is one of the stored values; on a
		// tie the loop keeps the last matching index.
		float selected_dist_transform_wise = Mathf.Min (distance); //min distance to center = selected button
		// In keyboard mode the index comes from KeyboardControls, and the holder is eased to that
		// button instead of to whatever is nearest the center.
		if (!isUsingKeyboard) {
			for (int i = 0; i < bttns.Length; i++) {
				if (selected_dist_transform_wise == distance [i]) {
					currentlySelectedItem = i;
				}
			}
		}

		if(!dragging){
			// Target x is index times minus the spacing, e.g. item 3 with spacing 250 gives -750,
			// which puts that button over the holder's origin.
			LerpToBttn (currentlySelectedItem * -bttnsDistance);
		}

		//zoom selected
		if (bttns [currentlySelectedItem].transform.position.x > center.transform.position.x - 2.0f) {
			if (bttns [currentlySelectedItem].transform.localScale.x < _zoomedSize) {
				bttns [currentlySelectedItem].transform.localScale += new Vector3 (0.2f, 0.2f, 0.2f);
				bttns [currentlySelectedItem].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer> ().sortingOrder = 1;
			}
		} else if (bttns [currentlySelectedItem].transform.localScale.x >= _originalSize) {
			bttns [currentlySelectedItem].transform.localScale -= new Vector3 (0.2f, 0.2f, 0.2f);
			bttns [currentlySelectedItem].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer> ().sortingOrder = 0;
		}

		//unzoom all others
		for (int i = 0; i < bttns.Length; i++) {
			if (bttns [i] != bttns [currentlySelectedItem]) {
				if (bttns [i].transform.localScale.x >= _originalSize) {
					bttns [i].transform.localScale -= new Vector3 (0.2f, 0.2f, 0.0f);
				}
				bttns [i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer> ().sortingOrder = 0;
			}
		}

		// update shop txt stuff
		if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum != prevSelectedID) {
			UpdateDescriptions (bttns [currentlySelectedItem].GetComponent<ID>().IDnum);
			var spr_oldRendererGun = shopref.selectorGuns.GetComponent<SpriteRenderer>();
			// Resets the selector's sorting order each time; only the equipped branch below raises
			// it to 3.
			spr_oldRendererGun.sortingOrder = 1;
			// Restarts the buy button animation from time 0 on every selection change.
			shopref.newBuyBtn.GetComponent<Animator> ().Play ("buyBtnAnimation", -1, 0);
			shopref.newBuyBtn.GetComponent<Animator> ().speed = 1;
			shopref.GetComponent<AudioSource>().PlayOneShot(AudioController.control.scrollerItemsScrollSound);

			// Resets colours to white first so the grey tint from a previous selection does not
			// carry over.
			buyBtn.GetComponent<Image>().color = Color.white;
			shopref.buy_txt_drawn_english.color = Color.white;
			// These two blocks pick the label and sprite from ownership: unowned shows Buy with
			// english sprite 0 and outline colour 1, owned shows Equip with sprite 1 and outline
			// colour 2. The checks below may override them.
			if (GameInfoController.control.boughtGun [bttns [currentlySelectedItem].GetComponent<ID> ().IDnum] == false) {
				shopref.buyTranslation.GetComponent<Text> ().text = GameInfoController.TranslateWord(GameInfoController.Word.Buy);
				buyBtn.GetComponent<Image> ().sprite = shopref.buySprite;

				shopref.buy_txt_drawn_english.sprite = shopref.buy_equip_equipped_sprites_english [0];
				shopref.buyTranslation_outlines [0].effectColor = shopref.outline_color_1;
				shopref.buyTranslation_outlines [1].effectColor = shopref.outline_color_1;
			}
			if(GameInfoController.control.boughtGun[bttns[currentlySelectedItem].GetComponent<ID>().IDnum] == true) {
				shopref.buyTranslation.GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.Equip);
				buyBtn.GetComponent<Image>().sprite = shopref.equipSprire;

				shopref.buy_txt_drawn_english.sprite = shopref.buy_equip_equipped_sprites_english [1];
				shopref.buyTranslation_outlines [0].effectColor = shopref.outline_color_2;
				shopref.buyTranslation_outlines [1].effectColor = shopref.outline_color_2;
			}
			// Active style when the gun is not equipped and is either owned or next in the chain
			// and affordable; e.g. next ID 5, 1200 gold, price 1000 qualifies. Otherwise an
			// equipped gun gets the Equipped style and any other gun is greyed.
			if( (next_allowed_id_to_buy == bttns [currentlySelectedItem].GetComponent<ID> ().IDnum) && (GameInfoController.control.playerGold >= gunprice [bttns [currentlySelectedItem].GetComponent<ID> ().IDnum]) && (GameInfoController.control.selectedGun != bttns [currentlySelectedItem].GetComponent<ID> ().IDnum)
			|| GameInfoController.control.boughtGun [bttns [currentlySelectedItem].GetComponent<ID> ().IDnum] && (GameInfoController.control.selectedGun != bttns [currentlySelectedItem].GetComponent<ID> ().IDnum)) {
				buyBtn.GetComponent<Image>().material = GameInfoController.control.diffuse;
				buyBtn.GetComponent<Image>().color = Color.white;
				shopref.buy_txt_drawn_english.material = GameInfoController.control.diffuse;
				shopref.buy_txt_drawn_english.color = Color.white;
			}else if(GameInfoController.control.selectedGun == bttns[currentlySelectedItem].GetComponent<ID>().IDnum){
				buyBtn.GetComponent<Image>().sprite = shopref.equippedSprire;
				buyBtn.GetComponent<Image>().material = GameInfoController.control.diffuse;
				buyBtn.GetComponent<Image>().color = Color.white;
				shopref.buy_txt_drawn_english.material = GameInfoController.control.diffuse;
				shopref.buy_txt_drawn_english.color = Color.white;
				shopref.buyTranslation.GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.Equipped);
				SpriteRenderer spr_renderercurrent = shopref.selectorGuns.GetComponent<SpriteRenderer>();
				spr_renderercurrent.sortingOrder = 3;
				shopref.buy_txt_drawn_english.sprite = shopref.buy_equip_equipped_sprites_english [2];
				shopref.buyTranslation_outlines [0].effectColor = shopref.outline_color_1;
				shopref.buyTranslation_outlines [1].effectColor = shopref.outline_color_1;
			}else{
				buyBtn.GetComponent<Image>().sprite = shopref.buySprite;
				buyBtn.GetComponent<Image>().material = GameInfoController.control.grey;
				buyBtn.GetComponent<Image>().color = hexColor(173,207,255,255);
				shopref.buy_txt_drawn_english.material = GameInfoController.control.grey;
				shopref.buy_txt_drawn_english.color = hexColor(173,207,255,255);
				shopref.buy_txt_drawn_english.sprite = shopref.buy_equip_equipped_sprites_english [0];
				shopref.buyTranslation_outlines [0].effectColor = hexColor(72,88,111,255);
				shopref.buyTranslation_outlines [1].effectColor = hexColor(72,88,111,255);
			}
			SetWords ();
			// Stores the ID so this block does not run again until the selection moves to a
			// different gun.
			prevSelectedID = bttns [currentlySelectedItem].GetComponent<ID> ().IDnum;

			// Hides the prestige blink on every selection change so it stays on only while an
			// eligible prestige item is selected.
			if (shopref.prestige_blinking.activeSelf) {
				shopref.prestige_blinking.SetActive (false);
			}
		
			// Before prestige is active, selecting IDs 14–16 turns the buy button into a prestige
			// button once the shop reports every pre-prestige item bought; this overrides any
			// style set above.
			if (!GameInfoController.control.prestigeActivated) {
				if (bttns [currentlySelectedItem].GetComponent<ID> ().IDnum == 14 ||
					bttns [currentlySelectedItem].GetComponent<ID> ().IDnum == 15 ||
					bttns [currentlySelectedItem].GetComponent<ID> ().IDnum == 16) {

					shopref.CheckIfBoughtAllPrePrestigeItems ();
					if (shopref.hasBoughAllPrePrestigeItems) {
						shopref.buyTranslation.GetComponent<Text> ().text = GameInfoController.TranslateWord (GameInfoController.Word.prestige);
						buyBtn.GetComponent<Image> ().sprite = shopref.prestige_sprite_bg;
						buyBtn.GetComponent<Image> ().material = GameInfoController.control.diffuse;
						buyBtn.GetComponent<Image> ().color = Color.white;


						shopref.buy_txt_drawn_english.sprite = shopref.prestige_english_img;
						shopref.buy_txt_drawn_english.material = GameInfoController.control.diffuse;
						shopref.buy_txt_drawn_english.color = Color.white;

						shopref.buyTranslation_outlines [0].effectColor = shopref.prestige_outline_color;
						shopref.buyTranslation_outlines [1].effectColor = shopref.prestige_outline_color;
						shopref.prestige_blinking.SetActive (true);
					}
				}
			}
		}
		// Runs after selection handling. Mouse movement on either axis afterwards clears keyboard
		// mode, so the next frame goes back to picking the button nearest the center.
		KeyboardControls ();
		if(Input.GetAxis ("Mouse X") != 0 || 
			Input.GetAxis("Mouse Y") != 0){
			isUsingKeyboard = false;
		}
	}

	/// <summary>
	/// Moves the holder a fraction deltaTime × 6 of the remaining gap each frame; at 60 fps that is
	/// about 10%, so it eases in and never quite reaches the target.
	/// </summary>
	void LerpToBttn(int position){
		holderMover.anchoredPosition = 
			new Vector2 (Mathf.Lerp (holderMover.anchoredPosition.x, position, Time.deltaTime * (float)6.0), _yPos);
	}


	public void StartDrag(){
		dragging = true;
	}

	public void EndDrag(){
		dragging = false;
	}


	/// <summary>
	/// Styles every button icon from ownership and the purchase chain. The base is the tint
	/// material, owned guns get diffuse at 0.8 grey, and the equipped gun gets diffuse white. Then
	/// only the next gun in the chain is greyed with locked_color. Later assignments win, so the
	/// lock style overrides the earlier ones for that button.
	/// </summary>
	public void updateColors(){
		for (int i = 0; i < bttns.Length; i++) {
			bttns [i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer> ().material = GameInfoController.control.tint; 
			if (GameInfoController.control.boughtGun [bttns [i].GetComponent<ID> ().IDnum] == true) {
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().material = GameInfoController.control.diffuse;
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().color = new Color (0.8f, 0.8f, 0.8f, 1f);
			}
			if (GameInfoController.control.selectedGun == bttns [i].GetComponent<ID> ().IDnum) {
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().material = GameInfoController.control.diffuse;
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().color = Color.white;
			}

			Color locked_color = hexColor (177, 186, 248, 255);
			//SOLDIERS:
			if (!GameInfoController.control.boughtGun [0] && bttns [i].GetComponent<ID> ().IDnum == 0) {
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().material = GameInfoController.control.grey;
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().color = locked_color;
			}
			// Each rule greys gun B only when its predecessor A is owned and B is not. The chain
			// is 0, 1, 2, 5, 4, 3, 7, 10, 8, 11, 6, 9, 12, 13, the same order Progressional_Locks
			// follows.
			if (GameInfoController.control.boughtGun [0] && !GameInfoController.control.boughtGun [1] && bttns [i].GetComponent<ID> ().IDnum == 1) {
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().material = GameInfoController.control.grey;
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().color = locked_color;
			}
			if (GameInfoController.control.boughtGun [1] && !GameInfoController.control.boughtGun [2] && bttns [i].GetComponent<ID> ().IDnum == 2) {
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().material = GameInfoController.control.grey;
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().color = locked_color;
			}

			//HUNTERS:
			if (GameInfoController.control.boughtGun [2] && !GameInfoController.control.boughtGun [5] && bttns [i].GetComponent<ID> ().IDnum == 5) {
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().material = GameInfoController.control.grey;
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().color = locked_color;
			}
			if (GameInfoController.control.boughtGun [5] && !GameInfoController.control.boughtGun [4] && bttns [i].GetComponent<ID> ().IDnum == 4) {
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().material = GameInfoController.control.grey;
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().color = locked_color;
			}
			if (GameInfoController.control.boughtGun [4] && !GameInfoController.control.boughtGun [3] && bttns [i].GetComponent<ID> ().IDnum == 3) {
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().material = GameInfoController.control.grey;
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().color = locked_color;
			}

			//MINERS:
			if (GameInfoController.control.boughtGun [3] && !GameInfoController.control.boughtGun [7] && bttns [i].GetComponent<ID> ().IDnum == 7) {
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().material = GameInfoController.control.grey;
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().color = locked_color;
			}

			//COWBOYS:
			if (GameInfoController.control.boughtGun [7] && !GameInfoController.control.boughtGun [10] && bttns [i].GetComponent<ID> ().IDnum == 10) {
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().material = GameInfoController.control.grey;
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().color = locked_color;
			}
			if (GameInfoController.control.boughtGun [10] && !GameInfoController.control.boughtGun [8] && bttns [i].GetComponent<ID> ().IDnum == 8) {
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().material = GameInfoController.control.grey;
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().color = locked_color;
			}
			if (GameInfoController.control.boughtGun [8] && !GameInfoController.control.boughtGun [11] && bttns [i].GetComponent<ID> ().IDnum == 11) {
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().material = GameInfoController.control.grey;
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().color = locked_color;
			}
			if (GameInfoController.control.boughtGun [11] && !GameInfoController.control.boughtGun [6] && bttns [i].GetComponent<ID> ().IDnum == 6) {
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().material = GameInfoController.control.grey;
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().color = locked_color;
			}
			if (GameInfoController.control.boughtGun [6] && !GameInfoController.control.boughtGun [9] && bttns [i].GetComponent<ID> ().IDnum == 9) {
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().material = GameInfoController.control.grey;
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().color = locked_color;
			}
			if (GameInfoController.control.boughtGun [9] && !GameInfoController.control.boughtGun [12] && bttns [i].GetComponent<ID> ().IDnum == 12) {
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().material = GameInfoController.control.grey;
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().color = locked_color;
			}

			//DIVERS:
			if (GameInfoController.control.boughtGun [12] && !GameInfoController.control.boughtGun [13] && bttns [i].GetComponent<ID> ().IDnum == 13) {
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().material = GameInfoController.control.grey;
				bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().color = locked_color;
			}

			//PRESTIGE items, only once prestige is activated
			if (GameInfoController.control.prestigeActivated) {
				if (GameInfoController.control.boughtGun [13] && !GameInfoController.control.boughtGun [14] && bttns [i].GetComponent<ID> ().IDnum == 14) {
					bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().material = GameInfoController.control.grey;
					bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().color = locked_color;
				}
				if (GameInfoController.control.boughtGun [14] && !GameInfoController.control.boughtGun [15] && bttns [i].GetComponent<ID> ().IDnum == 15) {
					bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().material = GameInfoController.control.grey;
					bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().color = locked_color;
				}
				if (GameInfoController.control.boughtGun [15] && !GameInfoController.control.boughtGun [16] && bttns [i].GetComponent<ID> ().IDnum == 16) {
					bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().material = GameInfoController.control.grey;
					bttns [i].GetComponent<ChildsMany> ().child [0].GetComponent<SpriteRenderer> ().color = locked_color;
				}
			}
		}
	}
		
	/// <summary>
	/// Walks the chain 0, 1, 2, 5, 4, 3, 7, 10, 8, 11, 6, 9, 12, 13, and the first pair with the
	/// predecessor owned and the successor not wins. E.g. owning 0, 1 and 2 but not 5 gives 5. If
	/// no pair matches, as when gun 0 is unowned or all are owned, the field keeps its previous
	/// value.
	/// </summary>
	public void Progressional_Locks(){
		//SOLDIERS
		if (GameInfoController.control.boughtGun [0] && !GameInfoController.control.boughtGun [1]) {
			next_allowed_id_to_buy = 1;
		} else if (GameInfoController.control.boughtGun [1] && !GameInfoController.control.boughtGun [2]) {
			next_allowed_id_to_buy = 2;
		}

		//HUNTERS
		else if (GameInfoController.control.boughtGun [2] && !GameInfoController.control.boughtGun [5]) {
			next_allowed_id_to_buy = 5;
		} else if (GameInfoController.control.boughtGun [5] && !GameInfoController.control.boughtGun [4]) {
			next_allowed_id_to_buy = 4;
		} else if (GameInfoController.control.boughtGun [4] && !GameInfoController.control.boughtGun [3]) {
			next_allowed_id_to_buy = 3;
		}

		//MINER
		else if (GameInfoController.control.boughtGun [3] && !GameInfoController.control.boughtGun [7]) {
			next_allowed_id_to_buy = 7;
		}

		//COWBOYS
		else if (GameInfoController.control.boughtGun [7] && !GameInfoController.control.boughtGun [10]) {
			next_allowed_id_to_buy = 10;
		} else if (GameInfoController.control.boughtGun [10] && !GameInfoController.control.boughtGun [8]) {
			next_allowed_id_to_buy = 8;
		} else if (GameInfoController.control.boughtGun [8] && !GameInfoController.control.boughtGun [11]) {
			next_allowed_id_to_buy = 11;
		} else if (GameInfoController.control.boughtGun [11] && !GameInfoController.control.boughtGun [6]) {
			next_allowed_id_to_buy = 6;
		} else if (GameInfoController.control.boughtGun [6] && !GameInfoController.control.boughtGun [9]) {
			next_allowed_id_to_buy = 9;
		} else if (GameInfoController.control.boughtGun [9] && !GameInfoController.control.boughtGun [12]) {
			next_allowed_id_to_buy = 12;
		}

		//DIVER
		else if (GameInfoController.control.boughtGun [12] && !GameInfoController.control.boughtGun [13]) {
			next_allowed_id_to_buy = 13;
		} 
		//PRESTIGE items, only once prestige is activated
		if (GameInfoController.control.prestigeActivated) {
			if (GameInfoController.control.boughtGun [13] && !GameInfoController.control.boughtGun [14]) {
				next_allowed_id_to_buy = 14;
			} else if (GameInfoController.control.boughtGun [14] && !GameInfoController.control.boughtGun [15]) {
				next_allowed_id_to_buy = 15;
			} else if (GameInfoController.control.boughtGun [15] && !GameInfoController.control.boughtGun [16]) {
				next_allowed_id_to_buy = 16;
			}
		}
	}

	/// <summary>
	/// Steps the selection one index per key hold. The timer needs more than 10, i.e. about 0.4 s
	/// at 25 per second, so a held key repeats at that rate. Whenever AnyKeyDown reports false the
	/// timer is set to 10, so the next press passes on its first frame.
	/// </summary>
	void KeyboardControls () {
		click_delayer += Time.deltaTime * 25;
		if (shopref.allowedFirstLevelControlPC) {
			if (ControlsManager.ControlsManagerPC.control.AnyKeyDown ()) {
				if (click_delayer > 10) {
					if (ControlsManager.ControlsManagerPC.control.GetButtonHold (ControlsManager.ControlsManagerPC.ButtonTypes.left)) {
						// At the left end nothing moves and the timer is not reset, but keyboard
						// mode is still switched on.
						if (currentlySelectedItem > 0) {
							currentlySelectedItem--;
							click_delayer = 0;
						}
						isUsingKeyboard = true;
					} else if (ControlsManager.ControlsManagerPC.control.GetButtonHold (ControlsManager.ControlsManagerPC.ButtonTypes.right)) {
						// The right-hand limit comes from numberOfGunsItemsInShop, not
						// bttns.Length, so that value must not exceed the button count or Update
						// indexes past bttns.
						if (currentlySelectedItem < GameInfoController.control.numberOfGunsItemsInShop - 1) {
							currentlySelectedItem++;
							click_delayer = 0;
						}
						isUsingKeyboard = true;
					}
				}
			} else {
				click_delayer = 10;
			}
		}
	}
}
