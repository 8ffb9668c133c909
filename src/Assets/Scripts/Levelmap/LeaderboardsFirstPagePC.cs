/*
 * Builds and runs the first leaderboards page on PC. Start spawns one button per leaderboard
 * category from a prefab and wires mouse hover and press to them through EventTrigger entries,
 * while Update moves a keyboard selection left and right and handles confirm and cancel. Hover,
 * keys and clicks all write the same currently_selected and the same Animator bools, so the latest
 * input wins. Picking a category passes its number to SecondPageLeaderboards, moves the back
 * button onto that page and hides this one. CloseLeaderboards either steps back from the second
 * page or closes the whole window and returns control to the menus.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;

public class LeaderboardsFirstPagePC : MonoBehaviour
{


	public GameObject secondPage;
	public Transform grid_holder;
	public GameObject leaderboardFAB;
	public Animator[] leaderboardBtnAnimator;
	public Text[] leaderboardDescription;
	/// <summary>
	/// Filled only by SpawnLeaderboardObjects, from the spawned clones.
	/// </summary>
	private SpriteRenderer[] img;
	public Sprite[] images;
	public GameObject backBtn;
	public GridLayoutGroup grid;
	/// <summary>
	/// Grows by 25 per second in Update, and a held direction acts only once it passes 10, so a
	/// held key repeats about every 0.4 seconds.
	/// </summary>
	float click_delayer;
	public GameObject leaderboardsTitleEnglish;
	public Text leaderboardTitleTranslationTxt;


	/// <summary>
	/// -1 means nothing is selected yet. Right or left moves it to 0 first, and confirming at -1 is
	/// ignored by ClickedALeaderboardCategory.
	/// </summary>
	int currently_selected = -1;
	/// <summary>
	/// Sets the size of the spawned arrays. SetWords, the sprite assignments and the left-key wrap
	/// to 3 all expect exactly four entries.
	/// </summary>
	int numOfLeaderboards = 4;


	void Start()
	{

		SpawnLeaderboardObjects();

	}


	/// <summary>
	/// Shows this page and hides the second page each time the window opens, then refreshes the
	/// texts and the layout.
	/// </summary>
	public void OnEveryOpen()
	{

		gameObject.SetActive(true);
		secondPage.SetActive(false);



		// Skips SetWords while the description array is empty; SpawnLeaderboardObjects calls
		// SetWords itself once the array is filled.
		if (leaderboardDescription.Length > 0)
			SetWords();


		// Turns off the game-over side buttons while this page is open; CloseLeaderboards turns
		// them back on.
		if (SettingsController.control.gameOverSideButtonsScriptRef != null)
			SettingsController.control.gameOverSideButtonsScriptRef.enabled = false;


		UpdateResolutions();
		

	}


	/// <summary>
	/// Replaces the inspector arrays with new ones of numOfLeaderboards entries. The prefab must
	/// hold an Animator on child 0 of child 0, with the Text as that object's first child and the
	/// SpriteRenderer as its second.
	/// </summary>
	void SpawnLeaderboardObjects()
	{

		leaderboardBtnAnimator = new Animator[numOfLeaderboards];
		leaderboardDescription = new Text[numOfLeaderboards];
		img = new SpriteRenderer[numOfLeaderboards];



		for(int i = 0; i < numOfLeaderboards; i++)
		{

			GameObject clone = Instantiate(leaderboardFAB, transform.position, Quaternion.identity) as GameObject;
			clone.transform.SetParent(grid_holder);
			clone.transform.localScale = Vector3.one * 4.3f;
			// Uses the clone's world x and y as its local position under grid_holder, with z set
			// to 0.
			clone.transform.localPosition = new Vector3(clone.transform.position.x, clone.transform.position.y, 0);
			leaderboardBtnAnimator[i] = clone.transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<Animator>();
			leaderboardDescription[i] = clone.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetComponent<Text>();
			img[i] = clone.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).transform.GetComponent<SpriteRenderer>();

			// Each button canvas renders through the GUI camera and is added to
			// SettingsController's toGUICameraAUTO list.
			clone.GetComponent<Canvas>().worldCamera = GameInfoController.control.GUICamera;
			SettingsController.control.toGUICameraAUTO.Add(clone.GetComponent<Canvas>());



			// GetComponentInParent checks the clone itself first and then its parents.
			EventTrigger trigger = clone.GetComponentInParent<EventTrigger>();
			EventTrigger.Entry entry = new EventTrigger.Entry();
			entry.eventID = EventTriggerType.PointerEnter;
			// Copies i so each listener keeps its own index. A for-loop variable is shared by all
			// the lambdas, so without the copy every listener would see 4 after the loop.
			int tmpnum = i;
			entry.callback.AddListener( (eventData) => { UpdateCurrentlySelectedByMouse(tmpnum); } );
			trigger.triggers.Add(entry);

			EventTrigger.Entry entry2 = new EventTrigger.Entry();
			entry2.eventID = EventTriggerType.PointerDown;
			int tmpnum2 = i;
			entry2.callback.AddListener( (eventData) => { ClickedALeaderboardCategory(tmpnum2); } );
			trigger.triggers.Add(entry2);


		}


		// The images array needs at least four sprites, one per category in button order.
		img[0].sprite = images[0];
		img[1].sprite = images[1];
		img[2].sprite = images[2];
		img[3].sprite = images[3];


		SetWords();

	}



	/// <summary>
	/// Chooses the back-button position and the grid scale from the aspect ratio. For example,
	/// 1920x1080 gives 1.777 and takes the first branch, 16:10 (1.6) and 3:2 (1.5) take the second,
	/// and 4:3 (1.333) takes the third.
	/// </summary>
	void UpdateResolutions()
	{

		if (GameInfoController.control.cameramain.aspect >= 1.77f) {

			backBtn.transform.position = new Vector3(-7.5f, -3.67f, 0);

			grid.transform.localScale = Vector3.one * 0.0141516198f * 1;

		} else if (GameInfoController.control.cameramain.aspect >= 1.5f) {

			backBtn.transform.position = new Vector3(-6.13f, -3.67f, 0);

			grid.transform.localScale = Vector3.one * 0.0133235804f * 1f;

		} else if (GameInfoController.control.cameramain.aspect < 1.5f) {

			backBtn.transform.position = new Vector3(-4.888f, -3.67f, 0);

			grid.transform.localScale = Vector3.one * 0.0089983903f * 1f;
	

		}

	}


	/// <summary>
	/// Sets the four button labels through TranslateWord. For English it shows the separate English
	/// title object, and for other languages it shows the translated title Text.
	/// </summary>
	public void SetWords()
	{


		leaderboardDescription[0].text = GameInfoController.TranslateWord(GameInfoController.Word.leaderboard_1_nonukes_name);
		leaderboardDescription[1].text = GameInfoController.TranslateWord(GameInfoController.Word.leaderboard_2_with_nukes_name);
		leaderboardDescription[2].text = GameInfoController.TranslateWord(GameInfoController.Word.leaderboard_3_cash_name);
		leaderboardDescription[3].text = GameInfoController.TranslateWord(GameInfoController.Word.leaderboard_4_arcade_name);



		// leaderboards title
		if (GameInfoController.language == GameInfoController.Language.English) {
			leaderboardsTitleEnglish.SetActive(true);
			leaderboardTitleTranslationTxt.gameObject.SetActive(false);
		} else {
			leaderboardsTitleEnglish.SetActive(false);
			leaderboardTitleTranslationTxt.gameObject.SetActive(true);
			leaderboardTitleTranslationTxt.text = GameInfoController.TranslateWord(GameInfoController.Word.leaderboards);
		}



	}






	/// <summary>
	/// Handles hover on a button. It does nothing while SettingsController reports keyboard use.
	/// Otherwise it highlights the hovered button, sets Normal on the others and plays the scroll
	/// sound on every enter, including on the button that is already selected.
	/// </summary>
	public void UpdateCurrentlySelectedByMouse(int whichone)
	{
	
		if (!SettingsController.control.usingKeyboardSoDisableMouseHover)
		{
			
			currently_selected = whichone;
			leaderboardBtnAnimator[currently_selected].SetBool("Pressed", false);
			leaderboardBtnAnimator[currently_selected].SetBool("Normal", false);
			leaderboardBtnAnimator[currently_selected].SetBool("Highlighted", true);
			
			for(int i = 0; i<leaderboardBtnAnimator.Length; i++)
			{
				if (i != currently_selected)
				{
					leaderboardBtnAnimator[i].SetBool("Normal", true);
				}
			}

			AudioController.control.guiSoundSource.PlayOneShot(AudioController.control.scrollerItemsScrollSound);

		}


	}


	/// <summary>
	/// Maps index 0 to 3 to whichOneLeaderboardOpened 1 to 4. A negative index, such as confirming
	/// with nothing selected, returns before any animation or sound.
	/// </summary>
	public void ClickedALeaderboardCategory(int whichone)
	{
		if (whichone < 0)
			return;
	
	
		if (whichone == 0) // no nukes
		{
		
			// Reparents the back button to the second page so it stays visible once this object is
			// deactivated; CloseLeaderboards moves it back.
			backBtn.transform.SetParent(secondPage.transform);
			secondPage.GetComponent<SecondPageLeaderboards>().whichOneLeaderboardOpened = 1;
			secondPage.SetActive(true);
			gameObject.SetActive(false);

		}
		else if (whichone == 1) // with nukes
		{

			backBtn.transform.SetParent(secondPage.transform);
			secondPage.GetComponent<SecondPageLeaderboards>().whichOneLeaderboardOpened = 2;
			secondPage.SetActive(true);
			gameObject.SetActive(false);

		}
		else if (whichone == 2) // cash
		{
		
			backBtn.transform.SetParent(secondPage.transform);
			secondPage.GetComponent<SecondPageLeaderboards>().whichOneLeaderboardOpened = 3;
			secondPage.SetActive(true);
			gameObject.SetActive(false);

		}
		else if (whichone == 3) // arcade
		{

			backBtn.transform.SetParent(secondPage.transform);
			secondPage.GetComponent<SecondPageLeaderboards>().whichOneLeaderboardOpened = 4;
			secondPage.SetActive(true);
			gameObject.SetActive(false);

		}

		leaderboardBtnAnimator[whichone].SetBool("Pressed", true);
		leaderboardBtnAnimator[whichone].SetBool("Normal", false);
		leaderboardBtnAnimator[whichone].SetBool("Highlighted", false);

		AudioController.control.clickMenuSound();

	}




	/// <summary>
	/// Right is checked before left, so holding both moves right. Confirm and cancel are read only
	/// inside the same delay gate as the arrows.
	/// </summary>
	void Update()
	{
	
		click_delayer += Time.deltaTime * 25;
		
		if (ControlsManager.ControlsManagerPC.control.AnyKeyDown())
		{
			if (click_delayer > 10)
			{
				
				if (ControlsManager.ControlsManagerPC.control.GetButtonHold(ControlsManager.ControlsManagerPC.ButtonTypes.right))
				{
					currently_selected++;
					
					if (currently_selected > leaderboardBtnAnimator.Length-1)
						currently_selected = 0;
					
					// Resetting to 0 makes the next repeat wait until 25 per second carries the
					// value past 10 again, which takes 0.4 seconds.
					click_delayer = 0;
					
					leaderboardBtnAnimator[currently_selected].SetBool("Pressed", false);
					leaderboardBtnAnimator[currently_selected].SetBool("Normal", false);
					leaderboardBtnAnimator[currently_selected].SetBool("Highlighted", true);
					
					for(int i = 0; i<leaderboardBtnAnimator.Length; i++)
					{
						if (i != currently_selected)
							leaderboardBtnAnimator[i].SetBool("Normal", true);
					}
					
					
					AudioController.control.guiSoundSource.PlayOneShot(AudioController.control.scrollerItemsScrollSound);
					
					
				}
				else if (ControlsManager.ControlsManagerPC.control.GetButtonHold(ControlsManager.ControlsManagerPC.ButtonTypes.left))
				{
					// From -1 a left press lands on 0 instead of wrapping; from 0 it wraps to 3.
					if (currently_selected == -1)
						currently_selected = 0;
					else {
						currently_selected--;
						if (currently_selected < 0)
							currently_selected = 3;
					}
					
					click_delayer = 0;
					
					leaderboardBtnAnimator[currently_selected].SetBool("Pressed", false);
					leaderboardBtnAnimator[currently_selected].SetBool("Normal", false);
					leaderboardBtnAnimator[currently_selected].SetBool("Highlighted", true);
					
					for(int i = 0; i<leaderboardBtnAnimator.Length; i++)
					{
						if (i != currently_selected)
							leaderboardBtnAnimator[i].SetBool("Normal", true);
					}
					
				
			
					AudioController.control.guiSoundSource.PlayOneShot(AudioController.control.scrollerItemsScrollSound);
					
				}
				
				
				if (ControlsManager.ControlsManagerPC.control.GetButtonDown(ControlsManager.ControlsManagerPC.ButtonTypes.confirm))
				{
			
					ClickedALeaderboardCategory(currently_selected);
					
				}
				if (ControlsManager.ControlsManagerPC.control.GetButtonDown(ControlsManager.ControlsManagerPC.ButtonTypes.cancel))
				{
					StartCoroutine(DelayCloseLeaderboards()); //at the end of the frame, as the achievements window closes: the key is not the game's too
				}
				
				
			}
			
			
		}
		else
		{
			// Parks the counter at 10 while no key is down. The next fresh press adds its frame
			// delta, passes 10 at once and acts on its first frame.
			click_delayer = 10;
		}
	
	}

	IEnumerator DelayCloseLeaderboards()
	{
		yield return new WaitForEndOfFrame();
		CloseLeaderboards();
	}

	/// <summary>
	/// When the second page is hidden, this closes the whole window. It deactivates
	/// SettingsController, calls its OnEveryOpen, turns off the main-camera blur and gives control
	/// back to the main-menu buttons, the game-over buttons and game input.
	/// </summary>
	public void CloseLeaderboards()
	{
		
		if (!secondPage.activeSelf)
		{
			SettingsController.control.gameObject.SetActive(false);
			SettingsController.control.OnEveryOpen();
			GameInfoController.control.cameramain.GetComponent<UnityStandardAssets.ImageEffects.Blur>().enabled = false;
			if (SettingsController.control.buttonsOnTheLeftMAINMENUScriptRef != null)
				SettingsController.control.buttonsOnTheLeftMAINMENUScriptRef.allowedToControl = true;
			if (SettingsController.control.gameOverSideButtonsScriptRef != null)
				SettingsController.control.gameOverSideButtonsScriptRef.enabled = true;
			GameInfoController.control.isAllowedToControlGamePC = true;
			
			gameObject.SetActive(false);
			if (SettingsController.control.gameOverSideButtonsScriptRef != null)
				SettingsController.control.gameOverSideButtonsScriptRef.enabled = true;
			
			AudioController.control.clickMenuSound();
		}
		else {
			// Otherwise it only returns from the second page to this one, taking the back button
			// along.
			backBtn.transform.SetParent(gameObject.transform);
			gameObject.SetActive(true);
			secondPage.SetActive(false);
			
			AudioController.control.clickMenuSound();
		}
		
	}
	




}
