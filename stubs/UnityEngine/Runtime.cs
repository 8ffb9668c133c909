// Stand-in for UnityEngine's static services: Time (follows EngineHost's frames), Application (folders,
// language, level loading), Debug (prints a line), Resources (prefabs from the host's builders, blank
// placeholders for art), PlayerPrefs (a file in persistentDataPath), Screen, QualitySettings, SystemInfo
// and SceneManagement.SceneManager.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine {

public static class Time {
	static float frameDelta;
	internal static bool inFixedStep;
	public static float timeScale { get; set; } = 1;
	public static float fixedDeltaTime { get; set; } = 0.02f;
	public static float deltaTime => inFixedStep ? fixedDeltaTime : frameDelta; // as Unity, inside FixedUpdate too
	public static float unscaledDeltaTime => 1f / 60;
	// Summed in double, as Unity does: a float clock stops once a slow-motion frame is below its precision.
	internal static double now, sinceLoad, realNow;
	public static float time => (float)now;
	public static float timeSinceLevelLoad { get => (float)sinceLoad; internal set => sinceLoad = value; }
	public static float realtimeSinceStartup => (float)realNow;
	public static int frameCount { get; private set; }
	internal static void BeginFrame() {
		frameCount++; frameDelta = unscaledDeltaTime * timeScale;
		now += frameDelta; sinceLoad += frameDelta; realNow += unscaledDeltaTime;
	}
	internal static void Reset() {
		frameDelta = 0; now = sinceLoad = realNow = 0; frameCount = 0;
		timeScale = 1; fixedDeltaTime = 0.02f; inFixedStep = false;
	}
}

public static class Debug {
	public static void Log(object message) => Console.WriteLine(message);
	public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
	public static void LogError(object message) => Console.WriteLine("Error: " + message);
	public static void LogException(Exception e) => Console.WriteLine("Exception: " + e);
}

public enum SystemLanguage {
	Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian,
	Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean,
	Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian,
	Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
}

public static class Application {
	static string dataDir;
	public static int targetFrameRate { get; set; } = -1;
	// GAME_DATA_DIR names the folder, else "save" under the current folder.
	public static string persistentDataPath {
		get {
			if (dataDir == null) {
				string env = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
				dataDir = Path.GetFullPath(string.IsNullOrEmpty(env) ? "save" : env);
				Directory.CreateDirectory(dataDir);
			}
			return dataDir;
		}
	}
	public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
	public static string dataPath => AppContext.BaseDirectory.TrimEnd('/', '\\');
	// The language of the current UI culture, as Unity names it.
	public static SystemLanguage systemLanguage {
		get {
			CultureInfo c = CultureInfo.CurrentUICulture;
			if (c.TwoLetterISOLanguageName == "zh")
				return new[] { "Hant", "TW", "HK", "MO" }.Any(c.Name.Contains) ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
			while (!c.IsNeutralCulture && !Equals(c.Parent, CultureInfo.InvariantCulture)) c = c.Parent;
			string english = c.EnglishName.Split(' ', '(')[0];
			return Enum.TryParse(english, out SystemLanguage l) ? l : SystemLanguage.Unknown;
		}
	}
	public static void LoadLevel(string name) => EngineHost.RequestLoad(name);
	public static void LoadLevel(int index) => EngineHost.RequestLoad(EngineHost.SceneName(index));
	public static void OpenURL(string url) => Debug.Log("Application.OpenURL: " + url);
	public static void Quit() { Debug.Log("Application.Quit"); EngineHost.QuitRequested = true; }
	internal static void Reset() => dataDir = null;
}

public static class Resources {
	public static Object Load(string path) => Load(path, typeof(Object));
	public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
	// A GameObject is the prefab from the host's builder for the path (null and a warning when there is
	// none, as for a missing asset); art is a blank placeholder named after the path, the same one each time.
	// The only untyped load of art in the game is a material.
	public static Object Load(string path, Type type) {
		GameObject prefab = EngineHost.LoadPrefab(path);
		if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type) || prefab != null) {
			if (prefab == null) Debug.LogWarning($"Resources.Load: no prefab builder for '{path}'");
			return type == typeof(GameObject) || type == typeof(Object) ? prefab : prefab?.GetComponent(type);
		}
		if (type == typeof(Object)) type = typeof(Material);
		return Placeholder(path, type);
	}
	public static T[] LoadAll<T>(string path) where T : Object =>
		Enumerable.Range(0, 2).Select(i => (T)Placeholder(path + "_" + i, typeof(T))).ToArray(); // the sheets the game loads hold two slices
	public static void UnloadUnusedAssets() {}
	static Object Placeholder(string path, Type type) {
		string key = type.Name + ":" + path;
		if (!EngineHost.assets.TryGetValue(key, out var o) || !type.IsInstanceOfType(o)) {
			o = (Object)Activator.CreateInstance(type);
			o.name = path.Substring(path.LastIndexOf('/') + 1);
			EngineHost.assets[key] = o;
		}
		return o;
	}
}

// Kept in persistentDataPath/PlayerPrefs.json; read on first use, written on every change.
public static class PlayerPrefs {
	static Dictionary<string, string> values;
	static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
	static Dictionary<string, string> Values => values ??= File.Exists(FilePath)
		? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
	public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out var v) ? v : defaultValue;
	public static void SetString(string key, string value) { Values[key] = value; Save(); }
	public static void Save() => File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
	internal static void Reset() => values = null;
}

public static class Screen {
	public static int width { get; private set; } = 1920;
	public static int height { get; private set; } = 1080;
	public static bool fullScreen { get; set; } = true;
	public static float dpi => 96;
	public static void SetResolution(int width, int height, bool fullscreen) {
		Screen.width = width; Screen.height = height; fullScreen = fullscreen;
	}
	internal static void Reset() => SetResolution(1920, 1080, true);
}

public enum AnisotropicFiltering { Disable, Enable, ForceEnable }
public static class QualitySettings {
	static int level = 3;
	public static AnisotropicFiltering anisotropicFiltering { get; set; } = AnisotropicFiltering.Enable;
	public static int antiAliasing { get; set; }
	public static int shadowCascades { get; set; }
	public static int vSyncCount { get; set; } = 1;
	public static void SetQualityLevel(int index, bool applyExpensiveChanges = true) => level = index;
}

public static class SystemInfo {
	public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20); // megabytes
}
}

namespace UnityEngine.SceneManagement {
public struct Scene {
	public string name { get; internal set; }
	public int buildIndex => EngineHost.SceneIndex(name);
}
public static class SceneManager {
	public static void LoadScene(string sceneName) => EngineHost.RequestLoad(sceneName);
	public static void LoadScene(int sceneBuildIndex) => EngineHost.RequestLoad(EngineHost.SceneName(sceneBuildIndex));
	public static Scene GetActiveScene() => new Scene { name = EngineHost.ActiveScene };
}
}
