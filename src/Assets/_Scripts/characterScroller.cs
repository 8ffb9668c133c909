/*
 * Drives a horizontally scrolling character shop strip. Each frame, Update measures how far every
 * button in bttns sits from the center marker and picks the nearest one, or the one chosen with
 * the left and right keys. It then glides the holder toward that button, enlarges and brightens
 * it, shrinks and fades the rest, and blends the background toward that character's palette or the
 * locked color. Whenever the selected button's ID changes, DontConst refreshes the buy and select
 * buttons, name sprite, label, animations, sound and shell count. StartOnOpen loads name and icon
 * sprites and, one frame later, sizes the icons and runs the first refresh. Ownership and the
 * equipped unit are read from GameInfoController.control throughout, and is_rolling together with
 * the shop's back-button canvas gates most visible changes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;


/// <summary>
/// Buttons are addressed two ways: by index in bttns (currentlySelectedItem, distance) and by the
/// character ID on each button's ID component (ownership, colors, name sprites), and the two
/// numbers are not interchangeable. Every button needs ID and ChildsMany components with at least
/// four child slots; slot 0 must be filled, while slots 1 to 3 may be null.
/// </summary>
public class characterScroller : MonoBehaviour
{
	/// <summary>
	/// Shop component supplying the back-button canvas, label text, outline colors and label
	/// sprites, and whose AudioSource plays the scroll sound.
	/// </summary>
	public characterShop charShopRef;
	/// <summary>
	/// Its Image switches between select_sprite and selected_sprite, and its parent's Animator is
	/// restarted on each refresh.
	/// </summary>
	public GameObject buyBtn;
	/// <summary>
	/// Only the parent's Animator is used here, restarted from its first frame in DontConst.
	/// </summary>
	public GameObject rollBtn;
	/// <summary>
	/// ID of the button DontConst last refreshed for; Update compares it with the selected button's
	/// ID so DontConst fires once per change instead of every frame.
	/// </summary>
	public int prevSelectedID;
	/// <summary>
	/// select_sprite is used for locked or unequipped characters, selected_sprite for the equipped
	/// one.
	/// </summary>
	public Sprite select_sprite, selected_sprite;
	/// <summary>
	/// Shows the selected character's drawn name, or unknown_name when the character is locked; its
	/// parent's Animator replays a scale animation on every refresh.
	/// </summary>
	public SpriteRenderer name_sprite_renderer;
	/// <summary>
	/// Indexed by character ID, not by button index; StartOnOpen replaces whatever the inspector
	/// assigned with a fresh 51-slot array.
	/// </summary>
	public Sprite[] char_drawn_name_sprites;
	/// <summary>
	/// Marker shown only while the selected button's ID equals the equipped unit.
	/// </summary>
	public SpriteRenderer selector_icon;
	public Sprite unknown_name;
	/// <summary>
	/// Background target used instead of the character palette while the selected character is not
	/// owned.
	/// </summary>
	public Color unknown_char_color_bg;
	/// <summary>
	/// While true, Update stops refreshing distance, and DontConst and updateColors skip their
	/// button and label changes.
	/// </summary>
	public bool is_rolling;
	/// <summary>
	/// Image layers whose colors Update blends toward the selected character's palette entries.
	/// </summary>
	public Image plain_bg, top_layer;
	/// <summary>
	/// Both arrays are indexed by character ID, so each must be longer than the highest ID on any
	/// button.
	/// </summary>
	public Color[] char_colors_plain, char_colors_toplayer;
	/// <summary>
	/// Parent of the buttons; LerpToBttn moves its anchored x, and Start restores that x from the
	/// saved scroller position.
	/// </summary>
	public RectTransform holderMover;
	public GameObject[] bttns;
	/// <summary>
	/// Marker whose world x defines the middle of the strip; selection, zoom and fade are all
	/// measured against it.
	/// </summary>
	public RectTransform center;
	/// <summary>
	/// One entry per button, in the same order as bttns, holding the absolute world x distance to
	/// the center; it keeps its last values while distances are not being updated.
	/// </summary>
	public float[] distance;
	/// <summary>
	/// The selected button grows in 0.2 steps until its x scale reaches _zoomedSize, and every
	/// other button shrinks in 0.2 steps while at or above _originalSize.
	/// </summary>
	private float _zoomedSize = 1.8f, _originalSize = 1.4f;
	/// <summary>
	/// Set by StartDrag and cleared by EndDrag; while set, Update does not pull the holder toward
	/// the selected button.
	/// </summary>
	bool dragging = false;
	/// <summary>
	/// Horizontal spacing between neighboring buttons in anchored units, measured from the first
	/// two buttons in Start and multiplied by the selected index to get the holder's target x.
	/// </summary>
	public int bttnsDistance;
	/// <summary>
	/// Index into bttns, not a character ID; set either from the button nearest the center or by
	/// the left and right keys.
	/// </summary>
	public int currentlySelectedItem;
	private float _yPos;
	/// <summary>
	/// Restarted at a random point in its animation on every refresh.
	/// </summary>
	public Animator lamp_animator;
	/// <summary>
	/// Receives the player's shell count, formatted with thousands separators, on every refresh.
	/// </summary>
	public Text shells_txt;
	/// <summary>
	/// Its GameObject is hidden one frame after the shop opens.
	/// </summary>
	public Animator shine_animator;
	public Animator small_plus_icon_animator;
	/// <summary>
	/// Turns keyboard navigation on; when false, Update also clears isUsingKeyboard every frame.
	/// </summary>
	public bool isKeyboardAllowed = true;
	/// <summary>
	/// Grows by 25 per second in KeyboardControls, and a key move is accepted only once it is above
	/// 10.
	/// </summary>
	private float click_delayer;
	/// <summary>
	/// While true, Update keeps the key-chosen index instead of snapping to the nearest button; any
	/// mouse movement clears it.
	/// </summary>
	public bool isUsingKeyboard;


	/// <summary>
	/// Divides each 0 to 255 channel by 255, e.g. (255, 51, 0, 255) gives (1, 0.2, 0, 1); Unity
	/// converts the Vector4 to a Color implicitly.
	/// </summary>
	public static Vector4 hexColor(float r, float g, float b, float a){//reference colors from hexadecimal
		Vector4 c = new Vector4(r / 255f, g / 255f, b / 255f, a / 255f);
		return c;
	}
	/// <summary>
	/// Runs updateColors first, before distance is allocated, so that call relies only on
	/// currentlySelectedItem's inspector value and the ownership data.
	/// </summary>
	void Start () {
		updateColors();
		is_rolling = false;
		// The holder's parent must carry a Canvas, which is given the shared GUI camera.
		holderMover.parent.GetComponent<Canvas>().worldCamera = GameInfoController.control.GUICamera;
		// Restores the saved scroll offset on x and keeps the current y.
		holderMover.GetComponent<RectTransform>().localPosition = new Vector2(GameInfoController.control.characterScrollerXpos, holderMover.transform.localPosition.y);
		int totalItems = bttns.Length;
		// Sized once here to match bttns; Update indexes it with the same loop counter, so bttns
		// must not grow after Start.
		distance = new float[totalItems];
		// Needs at least two buttons; e.g. anchored x values of 0 and 250 give a spacing of 250.
		// Only this first gap is measured, so the target positions in Update line up only if every
		// neighbor pair is the same distance apart.
		bttnsDistance = (int)Mathf.Abs(bttns[1].GetComponent<RectTransform>().anchoredPosition.x - bttns[0].GetComponent<RectTransform>().anchoredPosition.x);
	}
	/// <summary>
	/// Entry point when the shop opens: name sprites and icons are loaded now, while icon sizing
	/// and the first DontConst refresh wait for the coroutine.
	/// </summary>
	public void StartOnOpen(){
		// The coroutine body resumes only at the end of the current frame, so everything below in
		// this method finishes first.
		StartCoroutine(StartOneFrameDelay());
		is_rolling = false;
		// Slots are character IDs 0 to 50; slot 19 gets the random-character name and every other
		// slot gets a per-character name sprite.
		char_drawn_name_sprites = new Sprite[51];
		char_drawn_name_sprites[19] = Resources.Load<Sprite>("menus/03_character_shop/random_char_name");
		char_drawn_name_sprites[0] = Resources.Load<Sprite>("menus/03_character_shop/char_0_name");
		char_drawn_name_sprites[1] = Resources.Load<Sprite>("menus/03_character_shop/char_1_name");
		char_drawn_name_sprites[2] = Resources.Load<Sprite>("menus/03_character_shop/char_2_name");
		// For slots 3 to 18 the file number in the path differs from the slot, so changing a
		// character's name art means editing the line for its slot, not the one carrying its file
		// number.
		char_drawn_name_sprites[3] = Resources.Load<Sprite>("menus/03_character_shop/char_4_name");
		char_drawn_name_sprites[4] = Resources.Load<Sprite>("menus/03_character_shop/char_5_name");
		char_drawn_name_sprites[5] = Resources.Load<Sprite>("menus/03_character_shop/char_3_name");
		char_drawn_name_sprites[6] = Resources.Load<Sprite>("menus/03_character_shop/char_12_name");
		char_drawn_name_sprites[7] = Resources.Load<Sprite>("menus/03_character_shop/char_16_name");
		char_drawn_name_sprites[8] = Resources.Load<Sprite>("menus/03_character_shop/char_17_name");
		char_drawn_name_sprites[9] = Resources.Load<Sprite>("menus/03_character_shop/char_10_name");
		char_drawn_name_sprites[10] = Resources.Load<Sprite>("menus/03_character_shop/char_11_name");
		char_drawn_name_sprites[11] = Resources.Load<Sprite>("menus/03_character_shop/char_7_name");
		char_drawn_name_sprites[12] = Resources.Load<Sprite>("menus/03_character_shop/char_18_name");
		char_drawn_name_sprites[13] = Resources.Load<Sprite>("menus/03_character_shop/char_14_name");
		char_drawn_name_sprites[14] = Resources.Load<Sprite>("menus/03_character_shop/char_6_name");
		char_drawn_name_sprites[15] = Resources.Load<Sprite>("menus/03_character_shop/char_15_name");
		char_drawn_name_sprites[16] = Resources.Load<Sprite>("menus/03_character_shop/char_8_name");
		char_drawn_name_sprites[17] = Resources.Load<Sprite>("menus/03_character_shop/char_9_name");
		char_drawn_name_sprites[18] = Resources.Load<Sprite>("menus/03_character_shop/char_13_name");
		char_drawn_name_sprites[20] = Resources.Load<Sprite>("menus/03_character_shop/char_20_name");
		char_drawn_name_sprites[21] = Resources.Load<Sprite>("menus/03_character_shop/char_21_name");
		char_drawn_name_sprites[22] = Resources.Load<Sprite>("menus/03_character_shop/char_22_name");
		char_drawn_name_sprites[23] = Resources.Load<Sprite>("menus/03_character_shop/char_23_name");
		char_drawn_name_sprites[24] = Resources.Load<Sprite>("menus/03_character_shop/char_24_name");
		char_drawn_name_sprites[25] = Resources.Load<Sprite>("menus/03_character_shop/char_25_name");
		char_drawn_name_sprites[26] = Resources.Load<Sprite>("menus/03_character_shop/char_26_name");
		char_drawn_name_sprites[27] = Resources.Load<Sprite>("menus/03_character_shop/char_27_name");
		char_drawn_name_sprites[28] = Resources.Load<Sprite>("menus/03_character_shop/char_28_name");
		char_drawn_name_sprites[29] = Resources.Load<Sprite>("menus/03_character_shop/char_29_name");
		char_drawn_name_sprites[30] = Resources.Load<Sprite>("menus/03_character_shop/char_30_name");
		char_drawn_name_sprites[31] = Resources.Load<Sprite>("menus/03_character_shop/char_31_name");
		char_drawn_name_sprites[32] = Resources.Load<Sprite>("menus/03_character_shop/char_32_name");
		char_drawn_name_sprites[33] = Resources.Load<Sprite>("menus/03_character_shop/char_33_name");
		char_drawn_name_sprites[34] = Resources.Load<Sprite>("menus/03_character_shop/char_34_name");
		char_drawn_name_sprites[35] = Resources.Load<Sprite>("menus/03_character_shop/char_35_name");
		char_drawn_name_sprites[36] = Resources.Load<Sprite>("menus/03_character_shop/char_36_name");
		char_drawn_name_sprites[37] = Resources.Load<Sprite>("menus/03_character_shop/char_37_name");
		char_drawn_name_sprites[38] = Resources.Load<Sprite>("menus/03_character_shop/char_38_name");
		char_drawn_name_sprites[39] = Resources.Load<Sprite>("menus/03_character_shop/char_39_name");
		char_drawn_name_sprites[40] = Resources.Load<Sprite>("menus/03_character_shop/char_40_name");
		char_drawn_name_sprites[41] = Resources.Load<Sprite>("menus/03_character_shop/char_41_name");
		char_drawn_name_sprites[42] = Resources.Load<Sprite>("menus/03_character_shop/char_42_name");
		char_drawn_name_sprites[43] = Resources.Load<Sprite>("menus/03_character_shop/char_43_name");
		char_drawn_name_sprites[44] = Resources.Load<Sprite>("menus/03_character_shop/char_44_name");
		char_drawn_name_sprites[45] = Resources.Load<Sprite>("menus/03_character_shop/char_45_name");
		char_drawn_name_sprites[46] = Resources.Load<Sprite>("menus/03_character_shop/char_46_name");
		char_drawn_name_sprites[47] = Resources.Load<Sprite>("menus/03_character_shop/char_47_name");
		char_drawn_name_sprites[48] = Resources.Load<Sprite>("menus/03_character_shop/char_48_name");
		char_drawn_name_sprites[49] = Resources.Load<Sprite>("menus/03_character_shop/char_49_name");
		char_drawn_name_sprites[50] = Resources.Load<Sprite>("menus/03_character_shop/char_50_name");
		Load_Main_Unit_Icons();

	} 
	/// <summary>
	/// Sets the icon sprite in child slot 0 of each button from its character ID. For IDs 0 to 18
	/// the unit folder number is the ID plus one, and for 20 to 50 it equals the ID. ID 19 has no
	/// branch, so its button keeps the sprite it already had. Most branches load a launch frame,
	/// but ID 0 and ID 45 load other frames.
	/// </summary>
	private void Load_Main_Unit_Icons () {
		for (int i = 0; i < bttns.Length; i++) 
		{
			// A new character ID needs a branch of its own, or its button keeps its current
			// sprite.
			if (bttns[i].GetComponent<ID>().IDnum == 0) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_1/gameOver_5"); 
			} else if (bttns[i].GetComponent<ID>().IDnum == 1) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_2/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 2) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_3/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 5) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_6/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 4) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_5/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 14) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_15/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 11) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_12/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 16) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_17/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 17) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_18/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 9) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_10/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 10) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_11/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 6) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_7/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 18) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_19/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 13) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_14/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 3) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_4/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 15) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_16/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 7) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_8/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 8) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_9/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 12) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_13/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 21) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_21/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 20) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_20/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 22) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_22/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 23) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_23/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 24) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_24/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 25) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_25/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 26) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_26/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 27) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_27/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 28) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_28/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 29) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_29/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 30) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_30/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 31) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_31/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 32) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_32/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 33) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_33/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 34) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_34/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 35) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_35/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 36) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_36/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 37) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_37/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 38) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_38/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 39) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_39/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 40) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_40/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 41) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_41/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 42) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_42/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 43) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_43/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 44) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_44/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 45) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_45/survive_3");
			} else if (bttns[i].GetComponent<ID>().IDnum == 46) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_46/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 47) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_47/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 48) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_48/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 49) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_49/launch");
			} else if (bttns[i].GetComponent<ID>().IDnum == 50) {
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("units/unit_50/launch");
			}
		}
	}
	/// <summary>
	/// Waits for the end of the frame, so icon sizing and the first refresh run after the rest of
	/// StartOnOpen and after that frame's other updates.
	/// </summary>
	IEnumerator StartOneFrameDelay(){
		Debug.Log("start delay");
		yield return new WaitForEndOfFrame();
		SetWords();
		prevSelectedID = -1;
		shine_animator.gameObject.SetActive(false);
		// Sizes icons by ownership before DontConst, which sizes them again only when its gate
		// passes.
		Check_Character_Icon_Sizes();
		// Passing false means an owned selected character's animator is switched off during this
		// first refresh.
		DontConst(false);
	}
	/// <summary>
	/// Sets each icon's scale and its parent's local position from the character's ID and whether
	/// it is owned; in every listed case the locked scale is smaller than the owned one. The if
	/// blocks are independent, but they test distinct ID constants, so at most one matches a
	/// button. IDs 0 and 19 have no block and keep their current transform.
	/// </summary>
	public void Check_Character_Icon_Sizes () {
		for (int q = 0; q < bttns.Length; q++) { 
			// ID 1 changes only the scale; its parent position is left as it is.
			if (bttns[q].GetComponent<ID>().IDnum == 1) {			
				if (!GameInfoController.control.boughtCharacter[1]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*20;
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25;
				}
			}  

			if (bttns[q].GetComponent<ID>().IDnum == 2) {			
				if (!GameInfoController.control.boughtCharacter[2]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*19;
					// The offset is written to the parent of child slot 0, not to the icon itself.
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(3.6f, 2.6f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, 0);
				}
			}  

			if (bttns[q].GetComponent<ID>().IDnum == 5) {			
				if (!GameInfoController.control.boughtCharacter[5]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*22;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(3.6f, 2.6f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, 0);
				}
			}  

			if (bttns[q].GetComponent<ID>().IDnum == 4) {			
				if (!GameInfoController.control.boughtCharacter[4]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*22;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, 0);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, 0);
				}
			}  

			if (bttns[q].GetComponent<ID>().IDnum == 14) {			
				if (!GameInfoController.control.boughtCharacter[14]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*16;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, 0);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, 0);
				}
			}  			
			// For several IDs from here on the parent offset is the same in both states, so only
			// the scale changes when the character is bought.
			if (bttns[q].GetComponent<ID>().IDnum == 11) {			
				if (!GameInfoController.control.boughtCharacter[11]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*20;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-6.3f, 16.3f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-6.3f, 16.3f);
				}
			}  
			if (bttns[q].GetComponent<ID>().IDnum == 16) {			
				if (!GameInfoController.control.boughtCharacter[16]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*20;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, 0);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, 0);
				}
			}  
			if (bttns[q].GetComponent<ID>().IDnum == 17) {			
				if (!GameInfoController.control.boughtCharacter[17]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*16;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(8.1f, 8.2f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(8.1f, 8.2f);
				}
			}  
			if (bttns[q].GetComponent<ID>().IDnum == 9) {			
				if (!GameInfoController.control.boughtCharacter[9]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*14;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, 5f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, 5f);
				}
			}  
			if (bttns[q].GetComponent<ID>().IDnum == 10) {			
				if (!GameInfoController.control.boughtCharacter[10]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*20;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, 0);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, 0);
				}
			}  
			if (bttns[q].GetComponent<ID>().IDnum == 6) {			
				if (!GameInfoController.control.boughtCharacter[6]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*16;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, 4.1f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, 4.1f);
				}
			}  
			if (bttns[q].GetComponent<ID>().IDnum == 18) {			
				if (!GameInfoController.control.boughtCharacter[18]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*14;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, 8.5f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, 8.5f);
				}
			}  
			if (bttns[q].GetComponent<ID>().IDnum == 13) {			
				if (!GameInfoController.control.boughtCharacter[13]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*17;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, -11);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, 0);
				}
			}  
			if (bttns[q].GetComponent<ID>().IDnum == 3) {			
				if (!GameInfoController.control.boughtCharacter[3]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*21;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, -7.6f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, -7.6f);
				}
			}  
			if (bttns[q].GetComponent<ID>().IDnum == 15) {			
				if (!GameInfoController.control.boughtCharacter[15]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*19;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-11.5f, 7.5f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-11.5f, 7.5f);
				}
			}  
			if (bttns[q].GetComponent<ID>().IDnum == 7) {			
				if (!GameInfoController.control.boughtCharacter[7]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*17;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-4.3f, -3.4f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-4.3f, -3.4f);
				}
			}  
			if (bttns[q].GetComponent<ID>().IDnum == 8) {			
				if (!GameInfoController.control.boughtCharacter[8]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*15;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-9.9f, -1.7f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*24;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-9.9f, -1.7f);
				}
			}  
			if (bttns[q].GetComponent<ID>().IDnum == 12) {			
				if (!GameInfoController.control.boughtCharacter[12]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*13;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, 6.2f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*22;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, 6.2f);
				}
			}  
			// From ID 20 to ID 50, each block sets a different parent offset for the locked and
			// owned states.
			if (bttns[q].GetComponent<ID>().IDnum == 20) {			
				if (!GameInfoController.control.boughtCharacter[20]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*18;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, -3.2f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*26.1f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0,3f );
				}
			} 
			if (bttns[q].GetComponent<ID>().IDnum == 21) {			
				if (!GameInfoController.control.boughtCharacter[21]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*20;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, -3.2f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*27;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, -5.6f);
				}
			} 
			if (bttns[q].GetComponent<ID>().IDnum == 22) {			
				if (!GameInfoController.control.boughtCharacter[22]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*16.1f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-4.3f, 1.6f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25.73f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, 13);
				}
			} 
			if (bttns[q].GetComponent<ID>().IDnum == 23) {			
				if (!GameInfoController.control.boughtCharacter[23]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*16.1f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-4.3f, 1.6f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25.73f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, 13);
				}
			} 
			if (bttns[q].GetComponent<ID>().IDnum == 24) {			
				if (!GameInfoController.control.boughtCharacter[24]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*20.8f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(1.6f, 7f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*37.1f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-6.3f, 12.1f);
				}
			} 
			if (bttns[q].GetComponent<ID>().IDnum == 25) {			
				if (!GameInfoController.control.boughtCharacter[25]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*11.18f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(0, 6.2f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*20.1f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-20.3f, 8.3f);
				}
			} 
			if (bttns[q].GetComponent<ID>().IDnum == 26) {			
				if (!GameInfoController.control.boughtCharacter[26]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*13.199f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(6.3f, 11.3f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*23.91f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(9.7f, 35.4f);
				}
			} 
			if (bttns[q].GetComponent<ID>().IDnum == 27) {			
				if (!GameInfoController.control.boughtCharacter[27]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*18.1f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-5.7f, 6.4f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-8.4f, 8.2f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 28) {			
				if (!GameInfoController.control.boughtCharacter[28]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*18.96f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-8.5f, 2.4f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-9.7f, 20f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 29) {			
				if (!GameInfoController.control.boughtCharacter[29]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*19;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-4.7f, 7.9f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-8f, 8.2f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 30) {			
				if (!GameInfoController.control.boughtCharacter[30]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*20.5f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(6.3f, 11.3f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-9.1f, 12.8f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 31) {			
				if (!GameInfoController.control.boughtCharacter[31]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*13.9f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(6.3f, 11.3f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*21.2f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-9.09f, 7.8f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 32) {			
				if (!GameInfoController.control.boughtCharacter[32]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*16.94f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(1.9f, 9f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*23.25f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-9.1f, 12.8f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 33) {			
				if (!GameInfoController.control.boughtCharacter[33]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*14.7f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(1.2f, 10.7f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*20.8f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-9.09f, 18.7f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 34) {			
				if (!GameInfoController.control.boughtCharacter[34]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*9.96f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(1.2f, 10.7f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*22;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-20.2f, 14.8f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 35) {			
				if (!GameInfoController.control.boughtCharacter[35]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*12.2f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-5.6f, 12f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*22f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-9.09f, 18.7f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 36) {			
				if (!GameInfoController.control.boughtCharacter[36]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*15.2f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-5.6f, 12f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*26f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-13.9f, 4.7f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 37) {			
				if (!GameInfoController.control.boughtCharacter[37]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*16.2f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-5.6f, 12f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*26f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-4.3f, 5.4f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 38) {			
				if (!GameInfoController.control.boughtCharacter[38]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*19.9f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-5.6f, 12f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*26f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-5.8f, 4.5f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 39) {			
				if (!GameInfoController.control.boughtCharacter[39]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*19.9f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-5.6f, 12f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*26f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-9f, 17.3f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 40) {			
				if (!GameInfoController.control.boughtCharacter[40]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*19.9f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-5.6f, 12f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*26f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-12.2f, 2.3f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 41) {			
				if (!GameInfoController.control.boughtCharacter[41]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*19.9f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-5.6f, 12f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*26f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-13.3f, 4.5f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 42) {			
				if (!GameInfoController.control.boughtCharacter[42]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*19.9f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-5.6f, 12f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*26f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-14.4f, 9.3f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 43) {			
				if (!GameInfoController.control.boughtCharacter[43]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*19.9f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-5.6f, 12f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*26f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-5.8f, 4.5f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 44) {			
				if (!GameInfoController.control.boughtCharacter[44]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*16f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-5.6f, 12f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*22f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-9f, -3.5f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 45) {			
				if (!GameInfoController.control.boughtCharacter[45]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*48f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-5.8f, 4.5f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*75.56559f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-7.6f, 7.9f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 46) {			
				if (!GameInfoController.control.boughtCharacter[46]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*16f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-5.6f, 12f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*25f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-5.4f, 6.6f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 47) {			
				if (!GameInfoController.control.boughtCharacter[47]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*16f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-5.6f, 12f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*26f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-4.9f, 13f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 48) {			
				if (!GameInfoController.control.boughtCharacter[48]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*16f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-2.6f, 0.2f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*26f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-5.8f, 12.14f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 49) {			
				if (!GameInfoController.control.boughtCharacter[49]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*16f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-5.6f, 12f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*29f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-5.8f, 4.5f);
				}
			}
			if (bttns[q].GetComponent<ID>().IDnum == 50) {			
				if (!GameInfoController.control.boughtCharacter[50]) {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*16f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-5.6f, 12f);
				} else {
					bttns[q].GetComponent<ChildsMany>().child[0].transform.localScale = Vector3.one*26f;
					bttns[q].GetComponent<ChildsMany>().child[0].transform.parent.transform.localPosition = new Vector2(-5.8f, 4.8f);
				}
			}
		}
	}

	void SetWords(){
	}
	/// <summary>
	/// Moves the selection one index per accepted key press within 0 to numberOfCharactersInShop
	/// minus 1, throttled by click_delayer. Example: the delayer gains 25 per second, so after a
	/// move resets it to 0, the next move needs it back above 10, which takes 0.4 seconds.
	/// </summary>
	void KeyboardControls(){
		click_delayer+=Time.deltaTime*25;
		// This check gates the whole block; left is tested first, so holding both directions moves
		// left.
		if (ControlsManager.ControlsManagerPC.control.AnyKeyDown()){
			// Moves are refused until the delayer exceeds 10.
			if (click_delayer>10){
				if (ControlsManager.ControlsManagerPC.control.GetButtonHold((ControlsManager.ControlsManagerPC.ButtonTypes.left))){
					// At the left end the index stays put and the delayer is not reset, yet
					// isUsingKeyboard is still set, so nearest-button selection stays off.
					if (currentlySelectedItem>0){
						currentlySelectedItem--;
						click_delayer = 0;
					}
					isUsingKeyboard = true;
				} else if (ControlsManager.ControlsManagerPC.control.GetButtonHold((ControlsManager.ControlsManagerPC.ButtonTypes.right))){
					// The upper bound comes from the shop's character count, not from
					// bttns.Length.
					if (currentlySelectedItem<GameInfoController.control.numberOfCharactersInShop-1){
						currentlySelectedItem++;
						click_delayer = 0;
					}
						isUsingKeyboard = true;
				}
			}
		} else {
			// With no key reported, the delayer is preset to 10, so the next reported key passes
			// the greater-than-10 test after a single frame's increment instead of waiting 0.4
			// seconds.
			click_delayer = 10;
		}
	}
	/// <summary>
	/// Per frame: read input, choose the selected index, glide the holder, zoom and fade buttons,
	/// blend background colors, and call DontConst when the selected ID changes. The selection must
	/// be settled first, because every later step reads bttns[currentlySelectedItem].
	/// </summary>
	void Update () {
		if (isKeyboardAllowed){
			KeyboardControls();
		}
		// Any mouse motion hands control back to nearest-to-center selection, and so does
		// disabling the keyboard.
		if ((Input.GetAxis("Mouse X")!=0 || Input.GetAxis("Mouse Y")!=0) || !isKeyboardAllowed){
			isUsingKeyboard = false;
		}
		// Distances are frozen while rolling or while the back-button canvas is disabled, so
		// selection stays on whichever button was nearest when they were last measured.
		if (!is_rolling && charShopRef.back_button_canvas.enabled){
			for(int i = 0;i<bttns.Length;i++){
				distance[i] = Mathf.Abs(center.transform.position.x - bttns[i].transform.position.x);
			}	
		}
		// Uses the stored distances even on frames when they were not refreshed.
		float minDistance = Mathf.Min(distance);
		// The loop does not break, so if two buttons tie exactly, the later index wins.
		if (!isUsingKeyboard){
			for(int i = 0;i<bttns.Length;i++){
				if (minDistance==distance[i]){
					currentlySelectedItem = i;
				}
			}
		}
		if (!dragging){
			// The target x is the index times minus the spacing, e.g. index 3 with spacing 250
			// gives -750. A drag suspends this so the user's own movement is not pulled back.
			LerpToBttn(currentlySelectedItem*-bttnsDistance);
		}

		// Fades the selected icon toward full opacity. Every color is rebuilt as white with the
		// new alpha, so any tint held in these renderers' color is replaced.
		if (bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color.a<1){
			// A Lerp factor of deltaTime times 12 closes about 20 percent of the gap per frame at
			// 60 fps, e.g. alpha 0.5 becomes 0.6.
			float newValue = Mathf.Lerp(bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color.a, 1, Time.deltaTime * 12f);
			bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = new Color(1,1,1,newValue);
			// Slots 1 to 3 are optional and checked for null; slot 0 is not checked, so every
			// button must fill it.
			if (bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[1]!=null){
				bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[1].GetComponent<SpriteRenderer>().color = new Color(1,1,1,newValue);
			}
			if (bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[2]!=null){
				bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[2].GetComponent<SpriteRenderer>().color = new Color(1,1,1,newValue);
			}
			if (bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[3]!=null){
				bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[3].GetComponent<SpriteRenderer>().color = new Color(1,1,1,newValue);
			}
		}

		// The selected button zooms once its world x is past a point 2 units left of center;
		// otherwise it shrinks, so it stays small while still sliding in from the left.
		if (bttns[currentlySelectedItem].transform.position.x>center.transform.position.x-2){
			// Grows 0.2 per frame until its x scale reaches 1.8, which takes two frames starting
			// from 1.4. Sorting orders are written only on frames where the scale changes.
			if (bttns[currentlySelectedItem].transform.localScale.x < _zoomedSize) {
				bttns[currentlySelectedItem].transform.localScale += new Vector3(0.2f, 0.2f, 0.2f);
				// A locked character's icon is drawn at order 5, below child slots 1 to 3 (6, 8
				// and 7), while an owned one is raised to 9, above them.
				if (!GameInfoController.control.boughtCharacter[bttns[currentlySelectedItem].GetComponent<ID>().IDnum]){
					bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sortingOrder = 5;
				} else {
					bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sortingOrder = 9;
				}
				if (bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[1]!=null){
					bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[1].GetComponent<SpriteRenderer>().sortingOrder = 6;
				}
				if (bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[2]!=null){
					bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[2].GetComponent<SpriteRenderer>().sortingOrder = 8;
				}
				if (bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[3]!=null){
					bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[3].GetComponent<SpriteRenderer>().sortingOrder = 7;
				}
			}
		} else {
			// Shrinking mirrors the grow step and restores the resting sorting orders 1, 3, 5 and
			// 4.
			if (bttns[currentlySelectedItem].transform.localScale.x >= _originalSize) {
				bttns[currentlySelectedItem].transform.localScale -= new Vector3(0.2f, 0.2f, 0.2f);
				bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sortingOrder = 1;
				if (bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[1]!=null){
					bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[1].GetComponent<SpriteRenderer>().sortingOrder = 3;
				}
				if (bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[2]!=null){
					bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[2].GetComponent<SpriteRenderer>().sortingOrder = 5;
				}
				if (bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[3]!=null){
					bttns[currentlySelectedItem].GetComponent<ChildsMany>().child[3].GetComponent<SpriteRenderer>().sortingOrder = 4;
				}
			}
		}

		// Colors blend only while the plain background differs from the character's plain palette
		// entry. For a locked character the target is unknown_char_color_bg, so both layers
		// approach that color instead.
		if (plain_bg.color!=char_colors_plain[bttns[currentlySelectedItem].GetComponent<ID>().IDnum]){
			if (!GameInfoController.control.boughtCharacter[bttns[currentlySelectedItem].GetComponent<ID>().IDnum]){
				// A factor of deltaTime times 2 closes roughly 3 percent of the gap per frame at
				// 60 fps, giving a slow crossfade.
				plain_bg.color = Color.Lerp(plain_bg.color, unknown_char_color_bg, Time.deltaTime * 2f);		
				top_layer.color = Color.Lerp(top_layer.color, unknown_char_color_bg, Time.deltaTime * 2f);	
			} else {
				plain_bg.color = Color.Lerp(plain_bg.color, char_colors_plain[bttns[currentlySelectedItem].GetComponent<ID>().IDnum], Time.deltaTime * 2f);	
				top_layer.color = Color.Lerp(top_layer.color, char_colors_toplayer[bttns[currentlySelectedItem].GetComponent<ID>().IDnum], Time.deltaTime * 2f);
			}
		}

		// Every other button is pushed back to its resting state: shrunk, reset to sorting orders
		// 1, 3, 5 and 4, faded by distance, and stopped animating.
		for(int i = 0;i<bttns.Length;i++){
			if (bttns[i]!=bttns[currentlySelectedItem]){
				// Only x and y shrink here, unlike the three-axis steps applied to the selected
				// button.
				if (bttns[i].transform.localScale.x >= _originalSize) {
					bttns[i].transform.localScale -= new Vector3(0.2f, 0.2f, 0);
				}
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sortingOrder = 1;
				if (bttns[i].GetComponent<ChildsMany>().child[1]!=null){
					bttns[i].GetComponent<ChildsMany>().child[1].GetComponent<SpriteRenderer>().sortingOrder = 3;
				}
				if (bttns[i].GetComponent<ChildsMany>().child[2]!=null){
					bttns[i].GetComponent<ChildsMany>().child[2].GetComponent<SpriteRenderer>().sortingOrder = 5;
				}
				if (bttns[i].GetComponent<ChildsMany>().child[3]!=null){
					bttns[i].GetComponent<ChildsMany>().child[3].GetComponent<SpriteRenderer>().sortingOrder = 4;
				}
				// Full 2D world distance to the center, not only x; buttons 15 or more units away
				// keep whatever alpha they last had.
				float dist = Vector2.Distance(center.transform.position, bttns[i].transform.position);
				if (dist<15){
					// Target alpha is 1 minus 0.12 times dist minus 0.15, e.g. dist 2 gives 0.61
					// and dist 5 gives 0.25; beyond about 7.1 units the target falls below zero.
					float newValue = Mathf.Lerp(bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color.a, 1-(dist*.12f)-0.15f, Time.deltaTime * 12f);
					bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = new Color(1,1,1,newValue);
					if (bttns[i].GetComponent<ChildsMany>().child[1]!=null){
						bttns[i].GetComponent<ChildsMany>().child[1].GetComponent<SpriteRenderer>().color = new Color(1,1,1,newValue);
					}
					if (bttns[i].GetComponent<ChildsMany>().child[2]!=null){
						bttns[i].GetComponent<ChildsMany>().child[2].GetComponent<SpriteRenderer>().color = new Color(1,1,1,newValue);
					}
					if (bttns[i].GetComponent<ChildsMany>().child[3]!=null){
						bttns[i].GetComponent<ChildsMany>().child[3].GetComponent<SpriteRenderer>().color = new Color(1,1,1,newValue);
					}
				}
				// Stops any animator on unselected buttons; DontConst re-enables it only for a
				// locked selected character.
				if (bttns[i].GetComponent<Animator>()!=null){
					bttns[i].GetComponent<Animator>().enabled = false;
				}
			}
		}
		// prevSelectedID is written by DontConst, so this fires once per change of the selected
		// character ID.
		if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum!=prevSelectedID){
			DontConst(false);
		}
	}
	/// <summary>
	/// Refreshes everything tied to the selected character. The gated block sets the buy button,
	/// name sprite, select label and the button's animator from ownership and the equipped unit,
	/// then resizes icons. The rest always runs and updates prevSelectedID, the sound, the name and
	/// lamp animations, the equipped marker and the shell count. called_by_finish_roll only decides
	/// whether an owned character's animator is left running.
	/// </summary>
	public void DontConst(bool called_by_finish_roll){
		// Same gate as Update's distance refresh. prevSelectedID is still updated below when the
		// gate fails, so Update will not retry, and the skipped part waits for a later call.
		if (!is_rolling && charShopRef.back_button_canvas.enabled){
			// Playing at normalized time 0 restarts the animation from its first frame even when
			// it is already running.
			buyBtn.transform.parent.GetComponent<Animator>().Play("buyBtnAnimation", -1, 0);
			buyBtn.transform.parent.GetComponent<Animator>().speed = 1;
			rollBtn.transform.parent.GetComponent<Animator>().Play("buyBtnAnimation", -1, 0);
			rollBtn.transform.parent.GetComponent<Animator>().speed = 1;
			small_plus_icon_animator.GetComponent<Animator>().Play("charshop_plus_icon_animation", -1, 0);
			small_plus_icon_animator.GetComponent<Animator>().speed = 1;
			// A locked character shows the unknown name and the select label with outline_color_2.
			if (!GameInfoController.control.boughtCharacter[bttns[currentlySelectedItem].GetComponent<ID>().IDnum]){
				buyBtn.GetComponent<Image>().sprite = select_sprite;
				name_sprite_renderer.sprite = unknown_name;
				charShopRef.select_translation_txt.transform.parent.GetComponent<SpriteRenderer>().sprite = charShopRef.select_selected[0];
				charShopRef.select_translation_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.select);
				charShopRef.select_translation_txt_outlines[0].effectColor = charShopRef.outline_color_2;
				charShopRef.select_translation_txt_outlines[1].effectColor = charShopRef.outline_color_2;
				if (bttns[currentlySelectedItem].GetComponent<Animator>()!=null){
					bttns[currentlySelectedItem].GetComponent<Animator>().enabled = true;
					// Starts the box animation at a random normalized time between 0 and 1, so it
					// does not begin on the same frame each time.
					bttns[currentlySelectedItem].GetComponent<Animator>().Play("jailbox_currently_selected_animation", -1, UnityEngine.Random.Range(0f,1f));
					bttns[currentlySelectedItem].GetComponent<Animator>().speed = 1;
				}
			} else {
				// An owned character uses its drawn name from the ID-indexed array that
				// StartOnOpen filled.
				name_sprite_renderer.sprite = char_drawn_name_sprites[bttns[currentlySelectedItem].GetComponent<ID>().IDnum];
				// In any language other than English, ID 19 shows random_txt and hides the sprite
				// behind it; in every other case random_txt is hidden and that sprite is shown.
				if (GameInfoController.language!=GameInfoController.Language.English){
					if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 19) {
						charShopRef.random_txt.gameObject.SetActive(true);
						charShopRef.random_txt.transform.parent.GetComponent<SpriteRenderer>().enabled = false;
					} else {
						charShopRef.random_txt.gameObject.SetActive(false);
						charShopRef.random_txt.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
					}
				} else {
					charShopRef.random_txt.gameObject.SetActive(false);
					charShopRef.random_txt.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
				}
				// The equipped character, whose ID equals unitSelected, gets selected_sprite, the
				// selected label and outline_color_1.
				if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum == GameInfoController.control.unitSelected){	
					buyBtn.GetComponent<Image>().sprite = selected_sprite;
					charShopRef.select_translation_txt.transform.parent.GetComponent<SpriteRenderer>().sprite = charShopRef.select_selected[1];
					charShopRef.select_translation_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.selected);
					charShopRef.select_translation_txt_outlines[0].effectColor = charShopRef.outline_color_1;
					charShopRef.select_translation_txt_outlines[1].effectColor = charShopRef.outline_color_1;
				} else {
					buyBtn.GetComponent<Image>().sprite = select_sprite;
					charShopRef.select_translation_txt.transform.parent.GetComponent<SpriteRenderer>().sprite = charShopRef.select_selected[0];
					charShopRef.select_translation_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.select);
					charShopRef.select_translation_txt_outlines[0].effectColor = charShopRef.outline_color_2;
					charShopRef.select_translation_txt_outlines[1].effectColor = charShopRef.outline_color_2;
				}
				// After a finished roll, the owned character's animator is left running; any other
				// refresh turns it off.
				if (!called_by_finish_roll && bttns[currentlySelectedItem].GetComponent<Animator>()!=null){
					bttns[currentlySelectedItem].GetComponent<Animator>().enabled = false;
				}
			}
			// Re-applies icon scale and offset from the current ownership state.
			Check_Character_Icon_Sizes();
		}

		SetWords();
		// Recorded before the effects below, so Update's next change check treats this ID as
		// handled.
		prevSelectedID = bttns[currentlySelectedItem].GetComponent<ID>().IDnum;
		// Plays once per refresh through the AudioSource on the shop object.
		charShopRef.GetComponent<AudioSource>().PlayOneShot(AudioController.control.scrollerItemsScrollSound);
		name_sprite_renderer.transform.parent.GetComponent<Animator>().Play("scale_animation", -1, 0);
		name_sprite_renderer.transform.parent.GetComponent<Animator>().speed = 1;
		// The lamp restarts at a random point within the first 80 percent of its animation.
		lamp_animator.Play("lamp_animation", -1, UnityEngine.Random.Range(0f,0.8f));
		lamp_animator.speed = 1;
		// The equipped marker shows only when the selected character is the equipped unit, whether
		// or not the gate above passed.
		if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum == GameInfoController.control.unitSelected){
			selector_icon.enabled = true;
		} else {
			selector_icon.enabled = false;
		}
		// The n0 format groups thousands and drops decimals using the current culture, e.g. 12345
		// shows as 12,345 in an English culture.
		shells_txt.text = GameInfoController.control.playerShells.ToString("n0");
	}
	/// <summary>
	/// Eases the holder's anchored x toward position with a factor of deltaTime times 6. E.g. at 60
	/// fps, moving from 0 toward -750, the first frame lands at -75, and each later frame closes 10
	/// percent of the remaining gap.
	/// </summary>
	public void LerpToBttn(int position){
		float newX = Mathf.Lerp(holderMover.anchoredPosition.x, position, Time.deltaTime * 6f);
		// _yPos is never assigned in this class, so the holder's anchored y is set to 0 on every
		// call.
		Vector2 newPosition = new Vector2(newX, _yPos);

		holderMover.anchoredPosition = newPosition;
	}
	/// <summary>
	/// While dragging, Update skips LerpToBttn but still reselects the nearest button.
	/// </summary>
	public void StartDrag(){
		dragging = true;
	}
	/// <summary>
	/// After release, the holder resumes easing toward the selected button's slot from wherever the
	/// drag left it.
	/// </summary>
	public void EndDrag(){
		dragging = false;
	}
	/// <summary>
	/// Sets the buy button and label for the selected character, then restyles every button. Each
	/// button starts with the tint material and child slot 1 shown, and owned characters switch to
	/// the diffuse material with slots 1 to 3 hidden. The equipped unit always gets diffuse, even
	/// when it is not marked as owned. Finally the equipped marker is toggled.
	/// </summary>
	public void updateColors() {
		// Button and label changes are skipped while rolling or while the back-button canvas is
		// disabled, but the per-button styling below still runs.
		if (!is_rolling && charShopRef.back_button_canvas.enabled){
			Debug.Log("update colors");
			// Three cases: locked; owned and equipped; owned but not equipped. The first and last
			// produce the same select state.
			if (!GameInfoController.control.boughtCharacter[bttns[currentlySelectedItem].GetComponent<ID>().IDnum]){
				buyBtn.GetComponent<Image>().sprite = select_sprite;
				charShopRef.select_translation_txt.transform.parent.GetComponent<SpriteRenderer>().sprite = charShopRef.select_selected[0];
				charShopRef.select_translation_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.select);
				charShopRef.select_translation_txt_outlines[0].effectColor = charShopRef.outline_color_2;
				charShopRef.select_translation_txt_outlines[1].effectColor = charShopRef.outline_color_2;
			} else if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum == GameInfoController.control.unitSelected){
				buyBtn.GetComponent<Image>().sprite = selected_sprite;
				charShopRef.select_translation_txt.transform.parent.GetComponent<SpriteRenderer>().sprite = charShopRef.select_selected[1];
				charShopRef.select_translation_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.selected);
				charShopRef.select_translation_txt_outlines[0].effectColor = charShopRef.outline_color_1;
				charShopRef.select_translation_txt_outlines[1].effectColor = charShopRef.outline_color_1;
			} else {
				buyBtn.GetComponent<Image>().sprite = select_sprite;
				charShopRef.select_translation_txt.transform.parent.GetComponent<SpriteRenderer>().sprite = charShopRef.select_selected[0];
				charShopRef.select_translation_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.select);
				charShopRef.select_translation_txt_outlines[0].effectColor = charShopRef.outline_color_2;
				charShopRef.select_translation_txt_outlines[1].effectColor = charShopRef.outline_color_2;
			}
		}
		for(int i = 0;i<bttns.Length;i++){
			// Tint is applied first and then overwritten for owned or equipped characters, so each
			// call rebuilds the look from the locked state rather than from the previous one.
			bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.tint;
			if (bttns[i].GetComponent<ChildsMany>().child[1]!=null){
				// Slot 1 is shown again here and hidden only for owned characters; slots 2 and 3
				// are hidden for owned ones but never shown again by this method.
				bttns[i].GetComponent<ChildsMany>().child[1].SetActive(true);
			}
			if (GameInfoController.control.boughtCharacter[bttns[i].GetComponent<ID>().IDnum]){
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.diffuse;

				if (bttns[i].GetComponent<ChildsMany>().child[1]!=null){
					bttns[i].GetComponent<ChildsMany>().child[1].SetActive(false);
				}
				if (bttns[i].GetComponent<ChildsMany>().child[2]!=null){
					bttns[i].GetComponent<ChildsMany>().child[2].SetActive(false);
				}
				if (bttns[i].GetComponent<ChildsMany>().child[3]!=null){
					bttns[i].GetComponent<ChildsMany>().child[3].SetActive(false);
				}
			}
			if (GameInfoController.control.unitSelected == bttns[i].GetComponent<ID>().IDnum){
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.diffuse;
				Debug.Log("whiten");
			}
		}
		if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum == GameInfoController.control.unitSelected){
			selector_icon.enabled = true;
		} else {
			selector_icon.enabled = false;
		}
	}
}
