/*
 * Keeps one game-wide controller alive across scene loads. The first instance loads saved data and
 * language, reads a JSON settings file from streaming assets, fixes frame rate and quality, and
 * starts ads and the store's game services; later copies destroy themselves. StartOnGame must be
 * called in each game scene: it gathers that scene's references and, four frames later, enables
 * the level controller and GUI. FixedUpdate keeps cameraDivided current. JSON values overwrite
 * same-named public fields and build the per-language word table.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using System.IO;
using LitJson;


public partial class GameInfoController : MonoBehaviour {

	void Awake ()
	{
		// The first instance to wake becomes control and runs all setup; any later instance, such
		// as one from a reloaded scene, is destroyed in the else branch.
		if (control == null)
		{
			DontDestroyOnLoad(gameObject);
			control = this;
			need_to_initialise = true;
			// Set before Load runs, so it is already in place for any serialization Load does.
			System.Environment.SetEnvironmentVariable ("MONO_REFLECTION_SERIALIZER", "yes");
			Load ();
			SetLanguageBasedOnSystemLanguage ();
			StartCoroutine (FindJsonFile());
			Application.targetFrameRate = 60;
			QualitySettings.antiAliasing = 1;
			QualitySettings.shadowCascades = 0;
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
			QualitySettings.vSyncCount = 1; // 0: don't sync vsync | 1: sync vsync (60 hz) | 2: refresh rate 30 hz
			QualitySettings.SetQualityLevel (3, false);
			// systemMemorySize is in megabytes, so devices under about 1 GB get the low-memory
			// flag.
			if (SystemInfo.systemMemorySize < 1000) {
				if_low_memory_unload_enemies_on_gameover = true;
			} else {
				if_low_memory_unload_enemies_on_gameover = false;
			}
			loadedSave = false;



			if (Advertisement.isSupported) {
				Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
			}


			// ANDROIDPLATFORM picks which store service starts; the Amazon path also turns
			// Auto_Sign_In off.
			if (ANDROIDPLATFORM == AndroidPlatform.GooglePlay) {
				// google play games services
				// google play games services
				GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder ()
					.EnableSavedGames ()
					.Build ();
				GooglePlayGames.PlayGamesPlatform.InitializeInstance (config);
				GooglePlayGames.PlayGamesPlatform.Activate ();
				GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
			}  else if (ANDROIDPLATFORM == AndroidPlatform.Amazon) {
				// Amazon 

				GameObject amazonPlatformPrefab = GameObject.FindWithTag ("amazon_prefab");
				if (amazonPlatformPrefab == null) {
					Debug.LogError ("ADD AMAZON PREFAB TO SCENE");
				}

				bool isService = AGSClient.IsServiceReady ();
				AGSClient.Init (true,true,false);
				Auto_Sign_In = false;
			}

			GetComponent<Time_Controller> ().enabled = true;

		} else if (control != this) {
			need_to_initialise = false;
			Destroy (gameObject);
		}

		// These run for every instance, including one that is about to be destroyed.
		space_appear_at = 1200f;
		deep_space_appear_at = 10000;
		allowed_to_show_debug = false;
	}

	public void StartOnGame() {
		Debug.Log ("GIC start on game");
		list_of_hit_items.Clear ();
		FindReferences ();

		distanceOffsetter90000 = 0;
		skipLevelAt = 90000;



		// Aspect is width over height, tested from widest down so the first match wins: 2960x1440
		// gives 2.06 ("s8+"), 1920x1080 gives 1.78 ("16:9").
		if (Camera.main.aspect >= 2f) {
			Debug.Log ("s8+");
		} else if (Camera.main.aspect >= 1.77f) {
			Debug.Log ("16:9");
		} else if (Camera.main.aspect >= 1.55f) {
			Debug.Log ("16:10");
		} else if (Camera.main.aspect >= 1.5f) {
			Debug.Log ("3:2");
		} else if (Camera.main.aspect >= 1.3f) {
			Debug.Log ("4:3");
		} else {
			Debug.Log ("5:4");
		}
		Debug.Log ("ASPECT: " + Camera.main.aspect);
		StartCoroutine (Late_Start ());
	}

	/// <summary>
	/// Waits until four frames have ended before enabling the level controller and GUI, whose
	/// references FindReferences set earlier.
	/// </summary>
	IEnumerator Late_Start() {
		yield return new WaitForEndOfFrame ();
		yield return new WaitForEndOfFrame ();
		yield return new WaitForEndOfFrame ();
		yield return new WaitForEndOfFrame ();
		GameLevelControllerScriptRef.enabled = true;
		GUIScriptRef.enabled = true;

	}

	void FixedUpdate() {
		if(Camera.main != null){
			// orthographicSize is half the view height in world units, so this is half the view
			// width: size 5 at 1920x1080 gives 5*1920/1080 = 8.89.
			cameraDivided = Camera.main.orthographicSize * Screen.width / Screen.height;
		}
	}

	void FindReferences() {
		GameLevelControllerRef = GameObject.Find ("GameLevelController");
		GameLevelControllerScriptRef = GameLevelControllerRef.GetComponent<GameLevelController> ();
		GroundAndSkyRef = GameLevelControllerScriptRef.GroundAndSkyRef;
		settings_button_ref = GameLevelControllerScriptRef.settingsBTNRef;
		GUICamera = GameLevelControllerScriptRef.GUICamera;
		GUIScriptRef = GameLevelControllerScriptRef.GUIScriptRef;
		cameramain = Camera.main;
		// Expects the main camera two levels below the object holding CameraFollow; a shallower
		// hierarchy throws here.
		cameraFollowRef = cameramain.transform.parent.parent.GetComponent<CameraFollow>();
		pools = GameLevelControllerScriptRef.pools;
		gameOverScriptRef = GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>();
	}

	public IEnumerator FindJsonFile() {
		
		string filePath = Path.Combine (Application.streamingAssetsPath, "info_load_file.json"); 
		string result;
		// Where streamingAssetsPath is a URL, as inside an Android package, File cannot read it,
		// so WWW fetches it instead.
		if (filePath.Contains ("://")) {
			WWW www = new WWW (filePath);
			yield return www;
			result = www.text;
			JsonSecurity (www.text);
		} else {
			string convertedToText = File.ReadAllText (filePath);
			result = convertedToText;
			JsonSecurity (convertedToText);
		}

			
		// The text is parsed whatever JsonSecurity decided; AuthorisedJson is checked per field in
		// LoadJsonValues.
		jsonDataConvert = JsonMapper.ToObject (result);
			
		LoadJsonValues ();

	}

	// Sets each field named in the file (only from the file as shipped), then the text of every Word in each language the file holds.
	void LoadJsonValues() {
		foreach (string key in jsonDataConvert.Keys) {
			JsonData value = jsonDataConvert [key];
			System.Reflection.FieldInfo field = GetType ().GetField (key);
			if (field != null && AuthorisedJson) {
				// Strings, bools, doubles and longs are tried in that order, else int; ChangeType
				// then converts to the field's type, so 60 read as int fills a float field as 60f.
				field.SetValue (this, Convert.ChangeType (value.IsString ? (string)value : value.IsBoolean ? (bool)value : value.IsDouble ? (object)(double)value : value.IsLong ? (object)(long)value : (object)(int)value, field.FieldType));
			}
		}
		structureOfLanguages = new Dictionary<Language, Dictionary<Word, string>> ();
		// A missing "Languages" key throws, and Enum.Parse throws on any language or word name not
		// in its enum.
		JsonData languages = jsonDataConvert ["Languages"];
		foreach (string lang in languages.Keys) {
			Dictionary<Word, string> words = new Dictionary<Word, string> ();
			foreach (string word in languages [lang].Keys) {
				words [(Word)Enum.Parse (typeof(Word), word)] = (string)languages [lang] [word];
			}
			structureOfLanguages [(Language)Enum.Parse (typeof(Language), lang)] = words;
		}
	}

}
