/*
 * Captures a high-resolution image from a dedicated camera and shows it on a UI Image. For manual
 * shots it also saves the image as a PNG. TakeHiResShot stores the target size and starts
 * takingScreen, which renders the camera into an off-screen RenderTexture, copies the pixels into
 * a Texture2D and wraps them in a sprite. ClickShareScreen runs TakeBigPicNow, which requests a
 * full-size manual shot, waits two end-of-frame points and then passes the saved path in
 * destination to an Android send intent. The camera stays disabled except during a capture.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;

using System.IO;

using UnityEngine.SocialPlatforms;

public class HiResScreenShots : MonoBehaviour {
	public Camera cameraToCapture;
	public Text distanceText;
	private float resWidth;
	private float resHeight;
	public Sprite screen;
	public GameObject myScreenShot;
	private string destination;
	public Diffusion diffusion;

	private RenderTexture rt;
	private Texture2D screenShot;
	private Sprite newscreen;

	/// <summary>
	/// Set only after a manual shot is saved. Once true, takingScreen does nothing for every later
	/// call, automated or not.
	/// </summary>
	private bool has_clicked_once_already_so_dont_retake_image_again;

	void Start()
	{
		// The camera is switched off here so that it renders only inside takingScreen.
		cameraToCapture.enabled = false;
		cameraToCapture.gameObject.SetActive (false);
		diffusion.eventReceiver = this.gameObject;
	}

	public void TakeHiResShot (float res, bool automated)
	{
		// Example: res 2 on a 1280x720 screen gives 2560x1440. The values are truncated to int
		// when the textures are created.
		resWidth = Screen.width * res;
		resHeight = Screen.height * res;
		StartCoroutine (takingScreen(automated));
	}

	IEnumerator takingScreen (bool automated)
	{
		if (has_clicked_once_already_so_dont_retake_image_again == false) {
			// Copies the color and material of the overlay from Screenshot_Script on this object
			// onto its screenshot overlay before the capture.
			GetComponent<Screenshot_Script> ().screenshot_overlay.color = GetComponent<Screenshot_Script> ().overlay.color; 
			GetComponent<Screenshot_Script> ().screenshot_overlay.material = GetComponent<Screenshot_Script> ().overlay.material; 
				if (automated == false) {
					GetComponent<Screenshot_Script> ().enabled = true;
				}

			// Waits for the end of the frame so the current frame has finished rendering before
			// the capture camera is moved and rendered.
			yield return new WaitForEndOfFrame ();
			string to_show_meters_or_not_to_show = "m";
			// The format "n0" rounds to a whole number and adds group separators. For example, x
			// plus offset of 12345.6 gives "12,346m", with the separator depending on the current
			// culture.
			distanceText.text = (GameInfoController.control.unit.transform.position.x + GameInfoController.control.distanceOffsetter90000).ToString ("n0") + to_show_meters_or_not_to_show;
			cameraToCapture.transform.position = new Vector3 ((GameInfoController.control.unit.gameObject.transform.position.x), GameInfoController.control.unit.gameObject.transform.position.y, -10f);
			// Keeps the capture camera at y 1.24 or higher even when the unit is lower.
			if (cameraToCapture.transform.position.y < 1.24f)
				cameraToCapture.transform.position = new Vector3 (cameraToCapture.transform.position.x, 1.24f, -10f);
			
			cameraToCapture.enabled = true;
			cameraToCapture.gameObject.SetActive (true);
			distanceText.transform.position = new Vector2 (distanceText.transform.position.x - 1f, distanceText.transform.position.y);
			distanceText.transform.position = new Vector2 (distanceText.transform.position.x + 1f, distanceText.transform.position.y);

			// The RenderTexture has a 24-bit depth buffer and the same size as the Texture2D
			// below, so ReadPixels can copy the full rectangle.
			rt = new RenderTexture ((int)resWidth, (int)resHeight, 24);
			cameraToCapture.targetTexture = rt;

			screenShot = new Texture2D ((int)resWidth, (int)resHeight, TextureFormat.RGB24, false);
			// Renders manually into rt. ReadPixels reads from RenderTexture.active, so rt must be
			// made active before that call, and Apply uploads the copied pixels.
			cameraToCapture.Render ();

			RenderTexture.active = rt;
			screenShot.ReadPixels (new Rect (0, 0, (int)resWidth, (int)resHeight), 0, 0);
			screenShot.Apply ();

			// The sprite covers the whole texture, with its pivot at the bottom-left corner.
			newscreen = Sprite.Create (screenShot, new Rect (0.0f, 0.0f, (int)resWidth, (int)resHeight), new Vector2 (0.0f, 0.0f));

			// Detaches rt from the camera and from the active slot before destroying it, so
			// neither keeps a reference to a destroyed texture.
			cameraToCapture.targetTexture = null;
			RenderTexture.active = null;
			Destroy (rt);
			cameraToCapture.enabled = false;
			cameraToCapture.gameObject.SetActive (false);

			myScreenShot.GetComponent<Image>().sprite = newscreen;

			Debug.Log (System.DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss"));
			if (automated == false) {
				// Only manual shots are encoded and written to disk.
				byte[] bytes = screenShot.EncodeToPNG ();
				// Save
				if (!GameInfoController.control.PC_VERSION) {
					// On non-PC builds the fixed file name means each manual shot overwrites the
					// previous one. On PC the file goes to the desktop, with a timestamp in its
					// name.
					destination = Path.Combine (Application.persistentDataPath, "SUPER_TOSS_THE_TURTLE.png");
				} else {
					destination = Path.Combine (Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "STTT " + System.DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss") + ".png");
				}
				File.WriteAllBytes (destination, bytes);
				Debug.Log (string.Format ("Took screenshot to: {0}", destination));

				has_clicked_once_already_so_dont_retake_image_again = true;
			}
		}
	}

	public void ClickShareScreen()
	{
		StartCoroutine (TakeBigPicNow ());
	}

	/// <summary>
	/// TakeHiResShot starts takingScreen, which runs until its own end-of-frame wait. The two waits
	/// here come before destination is read for the share URI.
	/// </summary>
	public IEnumerator TakeBigPicNow()
	{
		TakeHiResShot (1f, false);
		yield return new WaitForEndOfFrame ();

		yield return new WaitForEndOfFrame ();
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

		AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
		AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://"+destination);

		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
		intentObject.Call<AndroidJavaObject>("setType", "image/jpeg");
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		// Hands the send intent to the current Unity activity, which starts it.
		currentActivity.Call("startActivity", intentObject);
	}

}
