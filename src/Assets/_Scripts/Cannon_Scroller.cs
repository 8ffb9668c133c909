/*
 * Runs a horizontally scrolling shop of cannon buttons. Each frame Update measures how far every
 * button sits from a center marker and selects the nearest one, unless keyboard input has chosen
 * it. It then eases the holder toward that slot, zooms the selected button and lowers the others.
 * Whenever the selected button's ID changes, Update rebuilds its text through UpdateDescriptions
 * and Desciption_Generator and restyles the shared buy button as buy, equip, equipped, greyed or
 * prestige. Purchases follow a fixed chain of IDs: Progressional_Locks stores the next buyable ID
 * and updateColors greys that next locked icon. Start must run before Update, because it sizes
 * distance, cannonPrice and cannonName to bttns.Length.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class cannonScroller : MonoBehaviour {
	public Shop shopref; 
	public GameObject buyBtn; 
	/// <summary>
	/// A value of -1 matches none of the IDs 0–11 this shop handles, so the next Update treats the
	/// selection as changed and restyles the buy button.
	/// </summary>
	public int prevSelectedID = -1;
	/// <summary>
	/// Prices are indexed by button ID, not by position in bttns. Start overwrites this array, so
	/// values set in the inspector are discarded.
	/// </summary>
	public int[] cannonPrice; 
	/// <summary>
	/// Holds one text per ID, written by Desciption_Generator. Only the entry for the ID most
	/// recently described is up to date.
	/// </summary>
	public string[] cannonName; 
	public RectTransform holderMover; 
	/// <summary>
	/// Buttons in scroll order. Each one needs an ID and a ChildsMany component, and child[0] must
	/// carry the SpriteRenderer used as the cannon icon.
	/// </summary>
	public GameObject[] bttns; 
	public RectTransform center; 
	
	/// <summary>
	/// Horizontal world distance from each button to center, refreshed at the top of every Update.
	/// </summary>
	float[] distance; 
	/// <summary>
	/// While true, Update skips the easing so the drag alone positions the holder.
	/// </summary>
	bool dragging = false; 
	/// <summary>
	/// Spacing between slots in the holder's anchored units; Start sets it to 132.
	/// </summary>
	int bttnsDistance; 
	/// <summary>
	/// An index into bttns, not an ID. The ID is read from that button's ID component, and the two
	/// orders differ.
	/// </summary>
	public int currentlySelectedItem; 

	/// <summary>
	/// LerpToBttn pins the holder's anchored y to this value, which is never assigned here and so
	/// stays 0.
	/// </summary>
	float _yPos; 

	/// <summary>
	/// The only unbought ID whose price can be paid. Progressional_Locks sets it, and
	/// Desciption_Generator and Update read it.
	/// </summary>
	public int next_allowed_id_to_buy; 
	string tmp_letter_by_letter; 
	/// <summary>
	/// Rises by 25 per second. Once a move is accepted it is zeroed, so the next move must wait
	/// about 0.4 seconds for it to pass 10 again. While no key is down it is held at 10, so a fresh
	/// press passes after one frame's increment.
	/// </summary>
	float click_delayer;
	/// <summary>
	/// The selected button grows in steps of 0.2 until its x scale reaches this; from 0.925 that
	/// takes six frames, ending at 2.125.
	/// </summary>
	float _zoomedSize = 2.1f;
	float _originalSize = 0.9254803f;

	/// <summary>
	/// When true, Update stops choosing the nearest button so arrow-key selection is kept; any
	/// mouse movement clears it.
	/// </summary>
	public bool isUsingKeyboard;


	/// <summary>
	/// Converts 0–255 channel values to the 0–1 range; the Vector4 is converted to a Color where it
	/// is assigned. For example (173,207,255,255) gives about (0.678, 0.812, 1, 1).
	/// </summary>
	public static UnityEngine.Vector4 hexColor(float r, float g, float b, float a) {
		UnityEngine.Vector4 col = new UnityEngine.Vector4(r/255f,g/255f,b/255f,a/255f);
		return col;
	}

	/// <summary>
	/// Prepares prices, text and icons, then tints every button by ownership. The steps run in this
	/// order so the array sizes and the lock state exist before anything reads them.
	/// </summary>
	void Start(){
		// The holder's parent must have a Canvas, which is given the GUI camera so world-space
		// buttons render through it.
		holderMover.parent.GetComponent<Canvas> ().worldCamera = GameInfoController.control.GUICamera;



		// Writing indexes 0 to 11 requires bttns to have at least twelve entries. The casts to int
		// drop any fractional part of the stored prices.
		cannonPrice = new int[bttns.Length];
		cannonPrice [3] = (int)GameInfoController.control.cannon_4_price;
		cannonPrice [4] = (int)GameInfoController.control.slingshot_price;
		cannonPrice [5] = (int)GameInfoController.control.cannon_6_price;
		cannonPrice [2] = (int)GameInfoController.control.bow_price;
		cannonPrice [0] = (int)GameInfoController.control.cannon_1_price;
		cannonPrice [1] = (int)GameInfoController.control.cannon_2_price;
		cannonPrice [6] = (int)GameInfoController.control.cannon_7_price;
		cannonPrice [7] = (int)GameInfoController.control.cannon_8_price;
		cannonPrice [8] = (int)GameInfoController.control.cannon_9_price;
		cannonPrice [9] = (int)GameInfoController.control.cannon_10_price;
		cannonPrice [10] = (int)GameInfoController.control.cannon_11_price;
		cannonPrice [11] = (int)GameInfoController.control.cannon_12_price;

  		// cannonName must exist before UpdateDescriptions writes into it on the next call.
  		cannonName = new string [bttns.Length];

		// This first description runs before Progressional_Locks, so it uses whatever
		// next_allowed_id_to_buy held until then. The first Update rebuilds the text anyway,
		// because prevSelectedID starts at -1.
		UpdateDescriptions (bttns [currentlySelectedItem].GetComponent<ID> ().IDnum);
		Progressional_Locks ();
		Load_Cannon_Images ();


		int bttnLen = bttns.Length; 
		distance = new float [bttnLen]; 
		// Must match the real button spacing in the layout, since LerpToBttn aims the holder at
		// index times -132.
		bttnsDistance = 132; 

		for(int i =0; i < bttns.Length; i++){ 

			// Owned buttons get the diffuse material in white on every sprite child, and unowned
			// ones are tinted grey. updateColors then overrides child[0], the icon.
			if(GameInfoController.control.boughtCannon[bttns[i].GetComponent<ID>().IDnum]){
			
				for(int x=0; x < bttns[i].GetComponent<ChildsMany>().child.Length; x++){
					if(bttns[i].GetComponent<ChildsMany>().child[x].GetComponent<SpriteRenderer>() != null){

						bttns[i].GetComponent<ChildsMany>().child[x].GetComponent<SpriteRenderer>().material = GameInfoController.control.diffuse; 
						bttns[i].GetComponent<ChildsMany>().child[x].GetComponent<SpriteRenderer>().color = Color.white;
					}
				}
			}else{
				for(int x=0; x < bttns[i].GetComponent<ChildsMany>().child.Length; x++){
					if(bttns[i].GetComponent<ChildsMany>().child[x].GetComponent<SpriteRenderer>() != null){
						bttns[i].GetComponent<ChildsMany>().child[x].GetComponent<SpriteRenderer>().color = Color.grey;
					}
				}
			}
		}


		// Runs last so the icon's material and color win over the general tint set above.
		updateColors (); 
	}

	/// <summary>
	/// Writes the text for one ID into cannonName and picks the shopper face. An owned item shows
	/// its name plus the given status word. The next buyable item shows its price if it can be
	/// paid, otherwise a cannot-afford line. Any other item shows a lock message. The lock test
	/// compares against the currently selected button's ID, so callers pass that same ID.
	/// </summary>
	void Desciption_Generator(bool bought_which, int which_cannon_price, int which_cannon_name_id, string item_name, string item_description, string free_or_bought, string which_shopper_face){
	

		string item_price_status;  
		if(bought_which == false){ 


			// "n0" formats with group separators and no decimals under the current culture; for
			// example 12500 becomes "$12,500" where commas group digits.
			item_price_status = "$"+which_cannon_price.ToString("n0");

		}else{
			item_price_status = free_or_bought;
		}

		// Owned items always reach the normal text. Unowned items reach it only when they are the
		// next ID in the purchase chain.
		if((bought_which == false && next_allowed_id_to_buy == bttns[currentlySelectedItem].GetComponent<ID>().IDnum) || bought_which == true){
			// Arabic swaps the order so the price comes before the name.
			if( GameInfoController.language != GameInfoController.Language.Arabic){

		
				// Gold must be at least the price; equal gold counts as affordable.
				if((GameInfoController.control.playerGold >= which_cannon_price && bought_which == false) ||
					bought_which == true
				){
					cannonName [which_cannon_name_id] = item_name +" - " + item_price_status+"\n"+item_description ;
					shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show (which_shopper_face);
		
				}else{
										
		 
					// The price stays in the message so the player sees how much is missing, and
					// the face falls back to "normal".
					cannonName [which_cannon_name_id] = GameInfoController.TranslateWord(GameInfoController.Word.you_cant_afford_this) + " (" + item_price_status + ")";
					shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show ("normal");
				}
				
			}else{

				

				if((GameInfoController.control.playerGold >= which_cannon_price && bought_which == false)  || bought_which == true){
					cannonName [which_cannon_name_id] = item_price_status + " - " +item_name +"\n"+item_description;
					shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show (which_shopper_face);
				}else{	
				
	 				cannonName [which_cannon_name_id] = GameInfoController.TranslateWord(GameInfoController.Word.you_cant_afford_this) +"\n("+item_price_status+")";
					shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show ("normal");
				}
			}
		}else{
			cannonName [which_cannon_name_id] = GameInfoController.TranslateWord(GameInfoController.Word.cant_buy_this_until_you_buy_other_one);

			// When this line's translation is the literal "--", the face is set to "none" instead
			// of "worried".
			if(GameInfoController.TranslateWord(GameInfoController.Word.cant_buy_this_until_you_buy_other_one) == "--"){
 
				shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show ("none");
			}else{
				shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show ("worried");
			}

			// Before prestige, IDs 10 and 11 replace the lock text with the prestige message and a
			// happy face, and this overrides the lines above.
			if(GameInfoController.control.prestigeActivated == false){

				if(bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 10 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 11){


					shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show ("happy");
					cannonName [which_cannon_name_id] = GameInfoController.TranslateWord(GameInfoController.Word.cant_buy_this_until_get_prestige);
				}

			}
 

		}

	}

	/// <summary>
	/// Maps an ID to its translated name, description and shopper face, then hands them to
	/// Desciption_Generator. Any ID outside 0–11 falls through, leaving cannonName unchanged.
	/// </summary>
	public void UpdateDescriptions(int currently_selected){

		switch(currently_selected){

		// ID 5 is the first link in the purchase chain and is the only one that passes "free" as
		// its owned status; the rest pass "bought".
		case 5:
			Desciption_Generator(GameInfoController.control.boughtCannon[5], 
				cannonPrice [5],5,
				GameInfoController.TranslateWord(GameInfoController.Word.cannon_6name),
			    GameInfoController.TranslateWord(GameInfoController.Word.cannon_6descr),
				GameInfoController.TranslateWord(GameInfoController.Word.free),
				GameInfoController.control.cannon_6_shopper_face);
			break;
		case 4:
			Desciption_Generator(GameInfoController.control.boughtCannon[4], 
				cannonPrice [4],4,
				GameInfoController.TranslateWord(GameInfoController.Word.slingshot_name),
				GameInfoController.TranslateWord(GameInfoController.Word.slingshot_descr),
				GameInfoController.TranslateWord(GameInfoController.Word.bought),
				GameInfoController.control.slingshot_shopper_face);
			break;
		case 3:
			Desciption_Generator(GameInfoController.control.boughtCannon[3], 
				cannonPrice [3],3,
				GameInfoController.TranslateWord(GameInfoController.Word.cannon_4name),
				GameInfoController.TranslateWord(GameInfoController.Word.cannon_4descr),
				GameInfoController.TranslateWord(GameInfoController.Word.bought),
				GameInfoController.control.cannon_4_shopper_face);
			break;
		case 2:
			
			Desciption_Generator(GameInfoController.control.boughtCannon[2], 
				cannonPrice [2],2,
				GameInfoController.TranslateWord(GameInfoController.Word.bow_name),
				GameInfoController.TranslateWord(GameInfoController.Word.bow_descr),
				GameInfoController.TranslateWord(GameInfoController.Word.bought),
				GameInfoController.control.bow_shopper_face);

			break;
		case 0:
		
			Desciption_Generator(GameInfoController.control.boughtCannon[0], 
				cannonPrice [0],0,
				GameInfoController.TranslateWord(GameInfoController.Word.cannon_1name),
				GameInfoController.TranslateWord(GameInfoController.Word.cannon_1descr),
				GameInfoController.TranslateWord(GameInfoController.Word.bought),
				GameInfoController.control.cannon_1_shopper_face);
			break;
		case 6:
			Desciption_Generator(GameInfoController.control.boughtCannon[6], 
				cannonPrice [6],6,
				GameInfoController.TranslateWord(GameInfoController.Word.cannon_7name),
				GameInfoController.TranslateWord(GameInfoController.Word.cannon_7descr),
				GameInfoController.TranslateWord(GameInfoController.Word.bought),
				GameInfoController.control.cannon_7_shopper_face);
			
			break;
		case 1:
			Desciption_Generator(GameInfoController.control.boughtCannon[1], 
				cannonPrice [1],1,
				GameInfoController.TranslateWord(GameInfoController.Word.cannon_2name),
				GameInfoController.TranslateWord(GameInfoController.Word.cannon_2descr),
				GameInfoController.TranslateWord(GameInfoController.Word.bought),
				GameInfoController.control.cannon_2_shopper_face);
			break;
		case 8:
			Desciption_Generator(GameInfoController.control.boughtCannon[8], 
				cannonPrice [8],8,
				GameInfoController.TranslateWord(GameInfoController.Word.cannon_9name),
				GameInfoController.TranslateWord(GameInfoController.Word.cannon_9descr),
				GameInfoController.TranslateWord(GameInfoController.Word.bought),
				GameInfoController.control.cannon_9_shopper_face);
			break;
		case 9:
			Desciption_Generator(GameInfoController.control.boughtCannon[9], 
				cannonPrice [9],9,
				GameInfoController.TranslateWord(GameInfoController.Word.cannon_10name),
				GameInfoController.TranslateWord(GameInfoController.Word.cannon_10descr),
				GameInfoController.TranslateWord(GameInfoController.Word.bought),
				GameInfoController.control.cannon_10_shopper_face);
			break;
		case 7:
			Desciption_Generator(GameInfoController.control.boughtCannon[7], 
				cannonPrice [7],7,
				GameInfoController.TranslateWord(GameInfoController.Word.cannon_8name),
				GameInfoController.TranslateWord(GameInfoController.Word.cannon_8descr),
				GameInfoController.TranslateWord(GameInfoController.Word.bought),
				GameInfoController.control.cannon_8_shopper_face);
			break;
		case 10:
			Desciption_Generator(GameInfoController.control.boughtCannon[10], 
				cannonPrice [10],10,
				GameInfoController.TranslateWord(GameInfoController.Word.cannon_11name),
				GameInfoController.TranslateWord(GameInfoController.Word.cannon_11descr),
				GameInfoController.TranslateWord(GameInfoController.Word.bought),
				GameInfoController.control.cannon_11_shopper_face);
			break;
		case 11:

		
			Desciption_Generator(GameInfoController.control.boughtCannon[11], 
				cannonPrice [11],11,
				GameInfoController.TranslateWord(GameInfoController.Word.cannon_12name),
				GameInfoController.TranslateWord(GameInfoController.Word.cannon_12descr),
				GameInfoController.TranslateWord(GameInfoController.Word.bought),
				GameInfoController.control.cannon_12_shopper_face);
			break;

		}
		
	}
	

	/// <summary>
	/// Called when the shop opens; the setup runs in a coroutine so it can wait whole frames.
	/// </summary>
	public void StartOnOpen(){
		StartCoroutine (StartOneFrameDelay());
	}

	/// <summary>
	/// Waits for the end of a frame, restores the holder's saved x position and forces a buy button
	/// refresh. After two more frames it places the cannon selector.
	/// </summary>
	IEnumerator StartOneFrameDelay(){
		isUsingKeyboard = false;
		yield return new WaitForEndOfFrame();
		SetWords ();
		// Resetting this makes the next Update rebuild the text and buy button even if the same ID
		// is still selected.
		prevSelectedID = -1; 
		holderMover.GetComponent<RectTransform> ().localPosition = new Vector2(GameInfoController.control.cannonScrollerXpos,
		                                                                       holderMover.transform.localPosition.y);  

		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		shopref.MoveCannonSelector ();




	}

	void SetWords(){
		shopref.titletxt.gameObject.SetActive (true); 
	}
	 
	/// <summary>
	/// Selects a button, eases and zooms, restyles on an ID change, and then reads keys. A keyboard
	/// move is therefore applied on the following frame.
	/// </summary>
	void Update(){

		for(int i=0; i < bttns.Length; i++){
			distance [i] = Mathf.Abs (center.transform.position.x - bttns [i].transform.position.x); 

		}

		// If two buttons are equally near, the loop below keeps the later index, because it
		// overwrites on every match.
		float minDist = Mathf.Min (distance); 

		if (isUsingKeyboard == false) {
			for (int i = 0; i < bttns.Length; i++) {
					
				if (minDist == distance [i]) { 
					currentlySelectedItem = i; 
				}
			}
		}

		if (!dragging) {
			// The target x is index times -132; for example index 3 aims at -396.
			LerpToBttn (currentlySelectedItem * -bttnsDistance); 
		}

	
	
		// The selected button counts as centered once its x is above center minus 2 world units.
		// It then grows 0.2 per frame up to _zoomedSize; otherwise it shrinks.
		if(bttns[currentlySelectedItem].transform.position.x > (center.transform.position.x - 2f)){
			if(bttns[currentlySelectedItem].transform.localScale.x < _zoomedSize){ 
				bttns [currentlySelectedItem].transform.localScale += new Vector3 (0.2f,0.2f,0.2f);


				// Every button's children are raised to sorting order 2, but the loop further down
				// sets every non-selected button back to 0 in the same frame, so only the selected
				// one stays raised.
				for(int z = 0; z < bttns.Length; z++){  
					for( int j=0; j < bttns[z].GetComponent<ChildsMany>().child.Length; j++){
				
						if(bttns[z].GetComponent<ChildsMany>().child[j].GetComponent<SpriteRenderer>() != null){
							bttns[z].GetComponent<ChildsMany>().child[j].GetComponent<SpriteRenderer>().sortingOrder = 2;
						}

  						if(bttns[z].GetComponent<ChildsMany>().child[j].GetComponent<Canvas>() != null){
							bttns[z].GetComponent<ChildsMany>().child[j].GetComponent<Canvas>().sortingOrder = 2;
						}
						
					}
				}
			}
		}else{
			// Shrinking continues while the scale is at least _originalSize, so it stops at the
			// first step that goes below that value.
			if(bttns[currentlySelectedItem].transform.localScale.x >= _originalSize){ 
				bttns [currentlySelectedItem].transform.localScale -= new Vector3 (0.2f,0.2f,0.2f);

				for(int z = 0; z < bttns.Length; z++){  
					for( int j=0; j < bttns[z].GetComponent<ChildsMany>().child.Length; j++){
					
						if(bttns[z].GetComponent<ChildsMany>().child[j].GetComponent<SpriteRenderer>() != null){
							bttns[z].GetComponent<ChildsMany>().child[j].GetComponent<SpriteRenderer>().sortingOrder = 0;
						}
						
						if(bttns[z].GetComponent<ChildsMany>().child[j].GetComponent<Canvas>() != null){
							bttns[z].GetComponent<ChildsMany>().child[j].GetComponent<Canvas>().sortingOrder = 0;
						}
						
					}
				}
			}
		}

		for(int i=0; i< bttns.Length; i++){ 
			
			if(bttns[i] != bttns[currentlySelectedItem]){ 
				if(bttns[i].transform.localScale.x >= _originalSize){ 
					// Non-selected buttons shrink only on x and y; z is left alone.
					bttns [i].transform.localScale -= new Vector3 (0.2f,0.2f,0f);
				}

			 
				for( int j=0; j < bttns[i].GetComponent<ChildsMany>().child.Length; j++){
					
					if(bttns[i].GetComponent<ChildsMany>().child[j].GetComponent<SpriteRenderer>() != null){
						bttns[i].GetComponent<ChildsMany>().child[j].GetComponent<SpriteRenderer>().sortingOrder = 0;
					}
					
					if(bttns[i].GetComponent<ChildsMany>().child[j].GetComponent<Canvas>() != null){
						bttns[i].GetComponent<ChildsMany>().child[j].GetComponent<Canvas>().sortingOrder = 0;
					}
					
				}
			}
		}
		 
	  
		
		// Everything in this block runs once per change of selected ID, not on every frame.
		if(bttns[currentlySelectedItem].GetComponent<ID>().IDnum != prevSelectedID){
 
			shopref.selectorCannons.GetComponent<SpriteRenderer>().sortingOrder = 1;

 

			// Restarts the buy button animation from its first frame.
			shopref.newBuyBtn.gameObject.GetComponent<Animator>().Play ("buyBtnAnimation",-1,0);
			shopref.newBuyBtn.gameObject.GetComponent<Animator>().speed = 1; 


			shopref.GetComponent<AudioSource>().PlayOneShot(AudioController.control.scrollerItemsScrollSound);
			int cNum = bttns [currentlySelectedItem].GetComponent<ID> ().IDnum; 

			 
			UpdateDescriptions (cNum);

		
			// Reads back the entry UpdateDescriptions just wrote for this ID.
			shopref.titletxt.text = cannonName [cNum];  
			

			// The base label and sprite depend only on ownership; the checks below can still
			// replace them.
			if(GameInfoController.control.boughtCannon [bttns [currentlySelectedItem].GetComponent<ID> ().IDnum] == false){ 
				shopref.buyTranslation.GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.Buy);
				buyBtn.GetComponent<Image>().sprite = shopref.buySprite;
				
			    shopref.buy_txt_drawn_english.sprite = shopref.buy_equip_equipped_sprites_english[0];
					
			    shopref.buyTranslation_outlines[0].effectColor = shopref.outline_color_1;
			    shopref.buyTranslation_outlines[1].effectColor = shopref.outline_color_1;

 
			
			}else{
			
				shopref.buyTranslation.GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.Equip);
				buyBtn.GetComponent<Image>().sprite = shopref.equipSprire;  
					
			    shopref.buy_txt_drawn_english.sprite = shopref.buy_equip_equipped_sprites_english[1];
					
			    shopref.buyTranslation_outlines[0].effectColor = shopref.outline_color_2;
			    shopref.buyTranslation_outlines[1].effectColor = shopref.outline_color_2;

			}
			buyBtn.GetComponent<Image>().color = Color.white;
			shopref.buy_txt_drawn_english.color = Color.white; 
 
			
			// The button is active when the item is the next buyable one and affordable, or
			// already owned, and in both cases not the one equipped.
			if( (next_allowed_id_to_buy == bttns [currentlySelectedItem].GetComponent<ID> ().IDnum &&
			    GameInfoController.control.playerGold >= cannonPrice [bttns [currentlySelectedItem].GetComponent<ID> ().IDnum] &&
			   GameInfoController.control.cannonSelected != bttns [currentlySelectedItem].GetComponent<ID> ().IDnum) ||
			   (GameInfoController.control.boughtCannon [bttns [currentlySelectedItem].GetComponent<ID> ().IDnum] == true &&
			   GameInfoController.control.cannonSelected != bttns [currentlySelectedItem].GetComponent<ID> ().IDnum)){

 
				buyBtn.GetComponent<Image>().material = GameInfoController.control.diffuse;
				buyBtn.GetComponent<Image>().color = Color.white; 

				shopref.buy_txt_drawn_english.material = GameInfoController.control.diffuse;
				shopref.buy_txt_drawn_english.color = Color.white;
				
			}else if(GameInfoController.control.cannonSelected == bttns[currentlySelectedItem].GetComponent<ID>().IDnum){
 
				buyBtn.GetComponent<Image>().sprite = shopref.equippedSprire;
				buyBtn.GetComponent<Image>().material = GameInfoController.control.diffuse;
				buyBtn.GetComponent<Image>().color = Color.white; 

				shopref.buy_txt_drawn_english.material = GameInfoController.control.diffuse;
				shopref.buy_txt_drawn_english.color = Color.white;
				shopref.buyTranslation.GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.Equipped);
				shopref.selectorCannons.GetComponent<SpriteRenderer>().sortingOrder = 3;

				shopref.buy_txt_drawn_english.sprite = shopref.buy_equip_equipped_sprites_english[2];
				
			    shopref.buyTranslation_outlines[0].effectColor = shopref.outline_color_1;
			    shopref.buyTranslation_outlines[1].effectColor = shopref.outline_color_1;
				
			}else{
				
		
				// Locked, unaffordable or out-of-order items get the grey material with a pale
				// blue tint and darker outlines.
				buyBtn.GetComponent<Image>().sprite =  shopref.buySprite;
				buyBtn.GetComponent<Image>().material = GameInfoController.control.grey;
				buyBtn.GetComponent<Image>().color = hexColor (173f,207f,255f,255f);

 	
				shopref.buy_txt_drawn_english.material = GameInfoController.control.grey;
				shopref.buy_txt_drawn_english.color = hexColor (173f,207f,255f,255f);
				shopref.buy_txt_drawn_english.sprite = shopref.buy_equip_equipped_sprites_english[0];

 
				shopref.buyTranslation_outlines[0].effectColor = hexColor (72f,88f,111f,255f);
				shopref.buyTranslation_outlines[1].effectColor = hexColor (72f,88f,111f,255f);
	
			}

			SetWords();

			// Recording the ID stops this block from running again until the selection moves.
			prevSelectedID = bttns[currentlySelectedItem].GetComponent<ID>().IDnum;
 
  

			// The blink is hidden on every change and turned back on only in the prestige case
			// below.
			if(shopref.prestige_blinking.activeSelf){
				shopref.prestige_blinking.SetActive(false);
			}
			
			if(GameInfoController.control.prestigeActivated == false){

				// Before prestige, selecting ID 10 or 11 after every earlier item is owned turns
				// the button into a prestige button.
				if(bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 10 || bttns[currentlySelectedItem].GetComponent<ID>().IDnum == 11){

					shopref.CheckIfBoughtAllPrePrestigeItems();

					if(shopref.hasBoughAllPrePrestigeItems){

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


		KeyboardControls ();

		// Any mouse movement hands selection back to nearest-to-center.
		if (Input.GetAxis ("Mouse X") != 0 || Input.GetAxis("Mouse Y") != 0) {
			isUsingKeyboard = false;
		}
	}

	 

	/// <summary>
	/// Moves a fraction of the remaining gap each frame. At 60 fps the fraction is 0.1, so a move
	/// from 0 toward -396 lands at -39.6. Mathf.Lerp clamps the fraction at 1 on long frames.
	/// </summary>
	void LerpToBttn(int position){ 
		holderMover.anchoredPosition = new Vector2(Mathf.Lerp(holderMover.anchoredPosition.x, position, Time.deltaTime* 6f), _yPos); 
	}

	/// <summary>
	/// While dragging is true, Update skips LerpToBttn.
	/// </summary>
	public void StartDrag (){
		dragging = true; 
	}


	/// <summary>
	/// Clearing this lets Update ease the holder again toward the current selection.
	/// </summary>
	public void EndDrag (){
		 dragging = false; 
	}
	 

	/// <summary>
	/// Colors each button's icon (child[0]): tint material by default, diffuse at 0.8 grey if
	/// owned, and pure white if equipped. After that, the next locked link of the chain
	/// 5→4→3→2→0→6→1→8→9→7 is greyed. Later checks override earlier ones, so their order matters.
	/// </summary>
	public void updateColors(){

		for(int i=0; i < bttns.Length; i++){ 




			bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.tint;

			if(GameInfoController.control.boughtCannon[bttns[i].GetComponent<ID>().IDnum]){
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.diffuse;
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = new Color(.8f, .8f, .8f, 1f);
			}

			if(GameInfoController.control.cannonSelected == bttns[i].GetComponent<ID>().IDnum){ 
 

				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.diffuse;
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = Color.white;

			}

			// Items further down the chain than the next locked one keep the tint material and
			// whatever color they already had.
			Color greyed_out_color = hexColor (177f,186f,248f,255f);

			if(!GameInfoController.control.boughtCannon[5] && bttns[i].GetComponent<ID>().IDnum == 5){
				
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey; 
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color =greyed_out_color;
			}
			
			
			if(GameInfoController.control.boughtCannon[5] && !GameInfoController.control.boughtCannon[4]
			   && bttns[i].GetComponent<ID>().IDnum == 4){
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color =greyed_out_color;
				
			}
			
			if(GameInfoController.control.boughtCannon[4] && !GameInfoController.control.boughtCannon[3]
			   && bttns[i].GetComponent<ID>().IDnum == 3){
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color =greyed_out_color;
				
			}
			
			if(GameInfoController.control.boughtCannon[3] && !GameInfoController.control.boughtCannon[2]
			   && bttns[i].GetComponent<ID>().IDnum == 2){
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color =greyed_out_color;
				
			}
			
			if(GameInfoController.control.boughtCannon[2] && !GameInfoController.control.boughtCannon[0]
			   && bttns[i].GetComponent<ID>().IDnum == 0){
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = greyed_out_color;
				
			}
			
			
			if(GameInfoController.control.boughtCannon[0] && !GameInfoController.control.boughtCannon[6]
			   && bttns[i].GetComponent<ID>().IDnum == 6){
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color =greyed_out_color;
				
			}
			
			if(GameInfoController.control.boughtCannon[6] && !GameInfoController.control.boughtCannon[1]
			   && bttns[i].GetComponent<ID>().IDnum == 1){
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = greyed_out_color;
				
			}
			
			if(GameInfoController.control.boughtCannon[1] && !GameInfoController.control.boughtCannon[8]
			   && bttns[i].GetComponent<ID>().IDnum == 8){
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = greyed_out_color;
				
			}
			
			
			if(GameInfoController.control.boughtCannon[8] && !GameInfoController.control.boughtCannon[9]
			   && bttns[i].GetComponent<ID>().IDnum == 9){
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = greyed_out_color;
				
			}
			
			if(GameInfoController.control.boughtCannon[9] && !GameInfoController.control.boughtCannon[7]
			   && bttns[i].GetComponent<ID>().IDnum == 7){
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color =greyed_out_color;
			
			}

			// IDs 10 and 11 join the chain, after 7, only once prestige is active.
			if(GameInfoController.control.prestigeActivated){
				if(GameInfoController.control.boughtCannon[7] && !GameInfoController.control.boughtCannon[10]
				   && bttns[i].GetComponent<ID>().IDnum == 10){
					bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
					bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color =greyed_out_color;
					
				}
				
				if(GameInfoController.control.boughtCannon[10] && !GameInfoController.control.boughtCannon[11]
				   && bttns[i].GetComponent<ID>().IDnum == 11){
					bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
					bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color =greyed_out_color;
					
				}
			}
			

		}
	}



	/// <summary>
	/// Sets next_allowed_id_to_buy from the first chain link that is unowned but follows an owned
	/// one. If no branch matches, for example when nothing is owned yet, the previous value stays.
	/// </summary>
	public void Progressional_Locks(){


 

		if(GameInfoController.control.boughtCannon[5] == true && GameInfoController.control.boughtCannon[4] == false){ 
			next_allowed_id_to_buy = 4; 

		}else if(GameInfoController.control.boughtCannon[4] == true && GameInfoController.control.boughtCannon[3] == false){ 

			next_allowed_id_to_buy = 3; 
			
		}else if(GameInfoController.control.boughtCannon[5] == true && GameInfoController.control.boughtCannon[2] == false){			

			next_allowed_id_to_buy = 2; 

		}else if(GameInfoController.control.boughtCannon[2] == true && GameInfoController.control.boughtCannon[0] == false){ 

			next_allowed_id_to_buy = 0; 

		}else if(GameInfoController.control.boughtCannon[0] == true && GameInfoController.control.boughtCannon[6] == false){ 

			next_allowed_id_to_buy = 6; 
			
		}else if(GameInfoController.control.boughtCannon[6] == true && GameInfoController.control.boughtCannon[1] == false){ 

			next_allowed_id_to_buy = 1; 
			
		}else if(GameInfoController.control.boughtCannon[1] == true && GameInfoController.control.boughtCannon[8] == false){ 

			next_allowed_id_to_buy = 8; 

		}else if(GameInfoController.control.boughtCannon[8] == true && GameInfoController.control.boughtCannon[9] == false){ 

			next_allowed_id_to_buy = 9; 

		}else if(GameInfoController.control.boughtCannon[9] == true && GameInfoController.control.boughtCannon[7] == false){ 

			next_allowed_id_to_buy = 7; 


		}

		// With prestige active, these checks override the result above; for example, everything
		// through 7 owned gives 10.
		if(GameInfoController.control.prestigeActivated == true){
			if(GameInfoController.control.boughtCannon[7] == true && GameInfoController.control.boughtCannon[10] == false){ 
				
				next_allowed_id_to_buy = 10; 
				
			}else if(GameInfoController.control.boughtCannon[10] == true && GameInfoController.control.boughtCannon[11] == false){ 
				
				next_allowed_id_to_buy = 11; 

			}
		}

		

	}


	/// <summary>
	/// Loads each icon from a Resources path whose number is the ID plus one, for example ID 5
	/// loads cannon_6. If the path is missing from Resources, Resources.Load returns null and the
	/// icon gets no sprite.
	/// </summary>
	void Load_Cannon_Images(){
 

		for(int i=0; i < bttns.Length; i++){
			
			if(bttns[i].GetComponent<ID>().IDnum == 5){ 
				
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("menus/01_shop/cannon_6shopicon_smaller"); 

			}else if(bttns[i].GetComponent<ID>().IDnum == 4){ 
				
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("menus/01_shop/cannon_5shopicon_smaller"); 

			}else if(bttns[i].GetComponent<ID>().IDnum == 3){ 
				
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("menus/01_shop/cannon_4_shopicon_smaller"); 

			}else if(bttns[i].GetComponent<ID>().IDnum == 2){ 
				
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("menus/01_shop/cannon_3shopicon_smaller"); 
				

			}else if(bttns[i].GetComponent<ID>().IDnum == 0){ 
				
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("menus/01_shop/cannon_1shopicon_smaller"); 
				

			}else if(bttns[i].GetComponent<ID>().IDnum == 6){ 

				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("menus/01_shop/cannon_7shopicon_smaller"); 

			}else if(bttns[i].GetComponent<ID>().IDnum == 1){ 

				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("menus/01_shop/cannon_2shopicon_smaller"); 
				

			}else if(bttns[i].GetComponent<ID>().IDnum == 8){ 
				
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("menus/01_shop/cannon_9shopicon_smaller"); 
				

			}else if(bttns[i].GetComponent<ID>().IDnum == 9){ 
				
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("menus/01_shop/cannon_10shopicon_smaller"); 
				

			}else if(bttns[i].GetComponent<ID>().IDnum == 7){ 
				
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("menus/01_shop/cannon_8shopicon_smaller"); 
				
				
			}else if(bttns[i].GetComponent<ID>().IDnum == 10){ 

				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("menus/01_shop/cannonicon11"); 
				
				
			}else if(bttns[i].GetComponent<ID>().IDnum == 11){ 
				
				bttns[i].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("menus/01_shop/cannonicon12"); 
				
				
			}

		}
 

	}

	/// <summary>
	/// Moves the selection by one index per accepted press. The range is fixed at 0 to 11 rather
	/// than bttns.Length, and the throttle comes from click_delayer.
	/// </summary>
	void KeyboardControls(){
		click_delayer +=Time.deltaTime * 25f; 
		
		if(shopref.allowedFirstLevelControlPC){
			if(ControlsManager.ControlsManagerPC.control.AnyKeyDown()){ 
				if(click_delayer > 10f){
				if(ControlsManager.ControlsManagerPC.control.GetButtonHold(ControlsManager.ControlsManagerPC.ButtonTypes.left)){
					if (currentlySelectedItem > 0) {
					
						currentlySelectedItem--;



						click_delayer = 0f;
					}
					// The flag is set even at either end of the range, so a press at the edge
					// still stops nearest-to-center selection.
					isUsingKeyboard = true;
				}else if(ControlsManager.ControlsManagerPC.control.GetButtonHold(ControlsManager.ControlsManagerPC.ButtonTypes.right)){
					if (currentlySelectedItem < 11) {



						currentlySelectedItem++;



						click_delayer = 0f;
					}
					isUsingKeyboard = true;					
				}
				}
			}else{
				click_delayer = 10f;
			}
		}
	}
	
}
