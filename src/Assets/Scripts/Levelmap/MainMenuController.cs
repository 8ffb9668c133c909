/*
 * Sets up the main-menu scene. Start loads saved data, sounds and volumes, makes this scene's
 * camera the shared cameramain, registers itself and its AudioSource with SettingsController, and
 * starts the menu music. The music fades in only when the intro has already been shown and music
 * is on. A tenth of a second later, LateStart lays out the menu for the current aspect ratio
 * through ChangedResolutionSoMoveThingsAround. That method is public so it can run again, and it
 * ends by snapping the right-side buttons and the version text to their corner markers.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

public class MainMenuController : MonoBehaviour
{



	public bool anykeydown;
	public Camera mainMenuCamera;
	public GameObject left_bottom_corner_ref; // used for the version thing at the bottom just to have it in the same position as the right side btns
	public Text version_number_txt;
	public ButtonsOnTheLeft buttonsOnTheLeftRef;


	public GameObject autoRightCorner;
	public GameObject resizableHolder;
	public GameObject rightSideButtonsAndLogo;
	float rememberRghtSidePosX;
	public GameObject leftItems;
	public GameObject topItems;
	public GameObject bottomItems;
	public GameObject turtleImgItem;
	public GameObject cannonImgItem;
	public GameObject blackBaronImgItem;
	public GameObject backgroundImgItem;

	public Transform sttt_logo_correct_pos;


	public AudioSource main_menu_music_source;


	void Start()
	{

		GameInfoController.control.Load();
		AudioController.control.LoadSoundsForUnit(true);
		GameInfoController.control.CheckVolumes();

		// Other scripts read cameramain for their own aspect checks, for example
		// LeaderboardsFirstPagePC.UpdateResolutions.
		GameInfoController.control.cameramain = mainMenuCamera;


		StartCoroutine(LateStart());


		SettingsController.control.isInMainMenu = true;


		// Sets the source up to loop as a non-spatial sound at full volume. It starts playing here
		// only in the branch below, where it begins at volume 0 and fades in after one second.
		main_menu_music_source.loop = true;
		main_menu_music_source.clip = AudioController.control.main_menu_music;
		main_menu_music_source.volume = 1;
		main_menu_music_source.spatialBlend = 0;
		if (GameInfoController.control.alreadyShowedGameIntro && GameInfoController.control.music_activated) {

			main_menu_music_source.volume = 0;
			main_menu_music_source.clip = AudioController.control.main_menu_music;
			main_menu_music_source.Play();
			main_menu_music_source.enabled = true;


			StartCoroutine( DelayMusicGraduallyUp() );

		}




		rememberRghtSidePosX = autoRightCorner.transform.position.x;



		SettingsController.control.mainmenu_music_source = GetComponent<AudioSource>();
		SettingsController.control.mm = this;


	}

	IEnumerator DelayMusicGraduallyUp()
	{
		yield return new WaitForSeconds(1);

		StartCoroutine(MusicVolumeGraduallyUp());
	}

	/// <summary>
	/// Each step waits about 0.01 seconds, then moves the volume part of the remaining way toward
	/// 1.1. It starts a new coroutine for the next step while the volume reads at most 1. For
	/// example, at volume 0.5 with a deltaTime of 0.02, one step adds (1.1 − 0.5) × 0.04 = 0.024.
	/// </summary>
	IEnumerator MusicVolumeGraduallyUp()
	{

		yield return new WaitForSeconds(0.01f);
		main_menu_music_source.volume = Mathf.Lerp(main_menu_music_source.volume, 1.1f, Time.deltaTime * 2);
		if (main_menu_music_source.volume <= 1)
			StartCoroutine(MusicVolumeGraduallyUp());

	}

	/// <summary>
	/// Runs the first layout 0.1 seconds after Start rather than inside Start.
	/// </summary>
	IEnumerator LateStart()
	{

		yield return new WaitForSeconds(0.1f);

		ChangedResolutionSoMoveThingsAround();

	}


	
	/// <summary>
	/// Reads Camera.main, not mainMenuCamera, and does nothing while rightSideButtonsAndLogo is
	/// unset. Bands by aspect: 1.77 and up covers 1920x1080 (1.778), 1.55 and up covers 16:10
	/// (1.6), 1.5 and up covers 3:2, 1.3 and up covers 4:3 (1.333), and anything lower, such as 5:4
	/// (1.25), takes the last branch.
	/// </summary>
	public void ChangedResolutionSoMoveThingsAround()
	{

		if (rightSideButtonsAndLogo != null) {



			Debug.Log(Camera.main.aspect);
			
			if (Camera.main.aspect >= 1.77f) {
				Debug.Log("16:9");

				resizableHolder.transform.localScale = Vector3.one * 1;

				leftItems.transform.localPosition = new Vector2(-4.38f, -0.46f);
				topItems.transform.localPosition = new Vector2(-4.38f, -0.46f);
				bottomItems.transform.localPosition = new Vector2(-4.38f, -0.46f);

				turtleImgItem.transform.localPosition = new Vector2(0.86f, 1.36f);
				cannonImgItem.transform.localPosition = new Vector2(-1.73f, -1.39f);
				blackBaronImgItem.transform.localPosition = new Vector2(-2.01f, 1.57f);
				backgroundImgItem.transform.localPosition = new Vector2(0f, 0.96f);
				
				backgroundImgItem.transform.localScale = Vector2.one * 1.525838f;

				sttt_logo_correct_pos.localPosition = new Vector2(-2.86f, -3.05f);

			} else if (Camera.main.aspect >= 1.55f) {
				Debug.Log("16:10");

				resizableHolder.transform.localScale = Vector3.one * 1;

				leftItems.transform.localPosition = new Vector2(-2.79f, -0.46f);
				topItems.transform.localPosition = new Vector2(-3.01f, -0.46f);
				bottomItems.transform.localPosition = new Vector2(-2.97f, -0.46f);

				turtleImgItem.transform.localPosition = new Vector2(0.86f, 1.36f);
				cannonImgItem.transform.localPosition = new Vector2(-1.73f, -1.39f);
				blackBaronImgItem.transform.localPosition = new Vector2(-2.01f, 1.57f);
				backgroundImgItem.transform.localPosition = new Vector2(1.76f, 0.96f);
				
				backgroundImgItem.transform.localScale = Vector2.one * 1.525838f;

				sttt_logo_correct_pos.localPosition = new Vector2(-2.86f, -3.05f);


			} else if (Camera.main.aspect >= 1.5f) {
				Debug.Log("3:2");

				resizableHolder.transform.localScale = Vector3.one * 0.95f;

				leftItems.transform.localPosition = new Vector2(-3.55f, -0.28f);
				topItems.transform.localPosition = new Vector2(-3.3f, 0.06f);
				bottomItems.transform.localPosition = new Vector2(-3.58f, -0.08f);

				turtleImgItem.transform.localPosition = new Vector2(0.82f, 0.73f);
				cannonImgItem.transform.localPosition = new Vector2(-0.64f, -2.39f);
				blackBaronImgItem.transform.localPosition = new Vector2(-1.38f, 1.95f);
				backgroundImgItem.transform.localPosition = new Vector2(2.44f, 0.79f);
				
				backgroundImgItem.transform.localScale = Vector2.one * 1.525836f;

				sttt_logo_correct_pos.localPosition = new Vector2(-2.89f, -3.02f);

			} else if (Camera.main.aspect >= 1.3f) {
				Debug.Log("4:3");

				resizableHolder.transform.localScale = Vector3.one * 0.85f;

				leftItems.transform.localPosition = new Vector2(-3.55f, -0.28f);
				topItems.transform.localPosition = new Vector2(-3.3f, 0.19f);
				bottomItems.transform.localPosition = new Vector2(-3.1f, -0.62f);

				turtleImgItem.transform.localPosition = new Vector2(0.82f, 0.73f);
				cannonImgItem.transform.localPosition = new Vector2(-0.64f, -2.39f);
				blackBaronImgItem.transform.localPosition = new Vector2(-1.38f, 1.95f);
				backgroundImgItem.transform.localPosition = new Vector2(3.48f, 0.88f);
				
				backgroundImgItem.transform.localScale = Vector2.one * 1.755195f;

				sttt_logo_correct_pos.localPosition = new Vector2(-2.93f, -3.02f);

			} else {
				Debug.Log("5:4");

				resizableHolder.transform.localScale = Vector3.one * 0.85f;

				leftItems.transform.localPosition = new Vector2(-3.13f, -0.28f);
				topItems.transform.localPosition = new Vector2(-3.51f, 0.55f);
				bottomItems.transform.localPosition = new Vector2(-3.33f, -0.98f);

				turtleImgItem.transform.localPosition = new Vector2(0.82f, 0.73f);
				cannonImgItem.transform.localPosition = new Vector2(-0.64f, -2.39f);
				blackBaronImgItem.transform.localPosition = new Vector2(-1.38f, 1.95f);
				backgroundImgItem.transform.localPosition = new Vector2(3.81f, 0.87f);
				
				backgroundImgItem.transform.localScale = Vector2.one * 1.846264f;

				sttt_logo_correct_pos.localPosition = new Vector2(-3.07f, -3.18f);

			} 

			// After the fixed positions, the right-side group moves to autoRightCorner's world
			// position and the version text's parent moves to left_bottom_corner_ref, so both
			// follow those markers.
			rightSideButtonsAndLogo.transform.position = autoRightCorner.transform.position;

			version_number_txt.transform.parent.transform.position = left_bottom_corner_ref.transform.position;
			
		}

	}





}
