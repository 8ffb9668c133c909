// Stand-in for the Unity player loop: the world of GameObjects, the messages and their order, coroutines,
// Destroy and Instantiate, scene loading through registered builders and prefabs from registered builders.
// EngineHost is called by the host program and the tests only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine {

public static class EngineHost {
	internal static readonly List<GameObject> objects = new List<GameObject>();        // every GameObject in the scene
	internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
	static readonly List<Coroutine> coroutines = new List<Coroutine>();
	internal static readonly List<Animator> clipsPlayed = new List<Animator>();   // clips with an end event, played this frame
	static readonly List<(Object obj, double at)> destroyQueue = new List<(Object, double)>();
	static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
	static readonly Dictionary<string, Func<GameObject>> prefabBuilders = new Dictionary<string, Func<GameObject>>();
	internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>(); // loaded prefabs and art
	static readonly List<Exception> exceptions = new List<Exception>();
	static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
	internal static bool buildingPrefab;
	static int deferMessages;            // while a scene builder runs, Awake/OnEnable wait until it is done
	static string firstScene, pendingScene;
	static float fixedTimeLeft;

	public static string ActiveScene { get; private set; } = "";
	public static IReadOnlyList<Exception> Exceptions => exceptions;
	public static bool QuitRequested { get; internal set; }   // Application.Quit was called

	public static void Reset() {   // the old world quits: its enabled behaviours get OnDisable, as when Unity quits
		foreach (var b in behaviours.ToList()) if (b.isOn && !b.destroyed) { b.isOn = false; Send(b, "OnDisable"); }
		foreach (var go in objects.ToList()) go.destroyed = true;
		foreach (var b in behaviours) b.destroyed = true;
		foreach (var a in assets.Values.OfType<GameObject>()) a.destroyed = true;
		objects.Clear(); behaviours.Clear(); coroutines.Clear(); destroyQueue.Clear(); clipsPlayed.Clear(); assets.Clear(); exceptions.Clear();
		Physics2D.contacts.Clear();
		firstScene = pendingScene = null; ActiveScene = ""; QuitRequested = false; fixedTimeLeft = 0; deferMessages = 0;
		Time.Reset(); Input.Reset(); Screen.Reset(); Application.Reset(); PlayerPrefs.Reset();
		// what the service stand-ins keep in memory lives as long as the program: a new start begins with none
		SocialPlatforms.Local.Achievements.Clear(); SocialPlatforms.Local.Scores.Clear();
		GooglePlayGames.BasicApi.SavedGame.InMemorySavedGameClient.Files.Clear();
		AGSAchievementsClient.Progress.Clear(); AGSLeaderboardsClient.Scores.Clear();
		Steamworks.SteamUserStats.achieved.Clear(); LapinerTools.Steam.UI.SteamLeaderboardsUI.best.Clear();
	}

	public static void RegisterScene(string name, Action build) => scenes[name] = build;
	public static void RegisterPrefab(string path, Func<GameObject> build) => prefabBuilders[path] = build;
	public static void LoadFirstScene(string name) { firstScene = name; BuildScene(name); }
	public static void HoldKey(KeyCode key) => Input.pendingKeys.Add(key);
	public static void Click(Vector2 screenPoint) => Hold(screenPoint, 1);
	// Touch 0 and mouse button 0 down at that point from the next frame for `frames` frames, then up.
	public static void Hold(Vector2 screenPoint, int frames) { Input.pendingClick = screenPoint; Input.pendingFrames = frames; }
	// Unity's OnApplicationPause: the app goes to the background (true) or comes back (false); sent to the behaviours
	// on active objects, as the physics messages are.
	public static void Pause(bool paused) {
		foreach (var b in behaviours.ToList()) if (b.awoken && !b.destroyed && b.go.activeInHierarchy) Send(b, "OnApplicationPause", paused);
	}
	public static void RunFrames(int n) { for (int i = 0; i < n; i++) Frame(); }

	// Build index 0 is the first scene, the other registered scenes follow in registration order.
	internal static string SceneName(int index) {
		var order = scenes.Keys.Where(k => k != firstScene).Prepend(firstScene).ToList();
		return index >= 0 && index < order.Count ? order[index] : null;
	}
	internal static int SceneIndex(string name) => Enumerable.Range(0, scenes.Count).FirstOrDefault(i => SceneName(i) == name, -1);
	internal static void RequestLoad(string name) {
		if (name != null && scenes.ContainsKey(name)) pendingScene = name;
		else Debug.LogError($"Scene '{name}' couldn't be loaded: it has no registered builder");
	}

	static void BuildScene(string name) {
		ActiveScene = name; Time.timeSinceLevelLoad = 0;
		deferMessages++;
		try { scenes[name](); } catch (Exception e) { Report(e); } finally { deferMessages--; }
		foreach (var go in objects.Where(g => g.transform.parent == null).ToList()) Refresh(go);
	}

	internal static GameObject LoadPrefab(string path) {
		if (assets.TryGetValue(path, out var a)) return a as GameObject;
		if (!prefabBuilders.TryGetValue(path, out var build)) return null;
		bool was = buildingPrefab; buildingPrefab = true;   // objects made now are assets, outside the scene
		try { a = build(); } catch (Exception e) { Report(e); } finally { buildingPrefab = was; }
		return (GameObject)(assets[path] = a);
	}

	// ---- the frame ----
	static void Frame() {
		Input.BeginFrame(); Time.BeginFrame();
		fixedTimeLeft += Time.deltaTime;
		while (Time.fixedDeltaTime > 0 && fixedTimeLeft >= Time.fixedDeltaTime) {
			fixedTimeLeft -= Time.fixedDeltaTime;
			Time.inFixedStep = true;
			RunStarts(); Each("FixedUpdate");
			Physics2D.Step(Time.fixedDeltaTime);
			Resume(Coroutine.Phase.Fixed);
			Time.inFixedStep = false;
		}
		RunStarts(); Each("Update");
		Resume(Coroutine.Phase.Update);
		Each("LateUpdate"); Each("OnGUI");
		Resume(Coroutine.Phase.EndOfFrame);
		foreach (var a in clipsPlayed.Distinct().ToList())   // a clip's end event calls its function on the scripts of the animator's object
			if (Object.Alive(a) && a.enabled && a.go.activeInHierarchy && a.clipEndEvents.TryGetValue(a.stateName, out string f))
				foreach (var b in a.go.components.OfType<MonoBehaviour>().ToList()) Send(b, f);
		clipsPlayed.Clear();
		for (int i = 0; i < destroyQueue.Count;)   // Destroy takes effect at the end of the frame
			if (destroyQueue[i].at <= Time.now) { var o = destroyQueue[i].obj; destroyQueue.RemoveAt(i); Kill(o); } else i++;
		if (pendingScene != null) {
			string name = pendingScene; pendingScene = null;
			foreach (var go in objects.Where(g => g.transform.parent == null && !g.kept).ToList()) Kill(go);
			BuildScene(name);
		}
	}
	static void RunStarts() {
		foreach (var b in behaviours.ToList()) if (b.isOn && !b.started && !b.destroyed) { b.started = true; Send(b, "Start"); }
	}
	// Each loop takes the behaviours that are on when it begins: one switched on during it waits for the next frame,
	// one switched off or destroyed during it gets none.
	static void Each(string message) {
		foreach (var b in behaviours.Where(b => b.isOn && b.started && !b.destroyed).ToList()) if (b.isOn && !b.destroyed) Send(b, message);
	}
	static void Resume(Coroutine.Phase phase) {
		coroutines.RemoveAll(c => c.done);
		foreach (var c in coroutines.ToList()) if (c.Ready(phase)) c.Step();
	}

	// ---- messages ----
	internal static MethodInfo FindMethod(Type type, string name) {
		if (methods.TryGetValue((type, name), out var m)) return m;
		for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
				.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
		return methods[(type, name)] = m;
	}
	// Calls a message by reflection (any access level); an IEnumerator result runs as a coroutine.
	internal static void Send(MonoBehaviour b, string message, object arg = null) {
		MethodInfo m = FindMethod(b.GetType(), message);
		if (m == null) return;
		try {
			object r = m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { arg }, null);
			if (r is IEnumerator e) b.StartCoroutine(e);
		} catch (Exception e) { Report(e); }
	}
	internal static void Report(Exception e) { exceptions.Add(e); Debug.LogException(e); }

	// Brings the messages of a behaviour in line with its state: Awake once when first active,
	// OnEnable/OnDisable when it turns on/off. Its coroutines stop when its object goes inactive.
	internal static void Refresh(GameObject go) {
		if (deferMessages > 0 || go.asset) return;
		foreach (var c in go.components.ToList()) if (c is MonoBehaviour b) Refresh(b);
		foreach (var t in go.transform.children.ToList()) Refresh(t.gameObject);
	}
	internal static void Refresh(MonoBehaviour b) {
		if (deferMessages > 0 || b.destroyed || b.go.asset) return;
		if (b.go.activeInHierarchy && !b.awoken) { b.awoken = true; Send(b, "Awake"); }
		bool on = b.go.activeInHierarchy && b.enabled && !b.destroyed;
		if (on != b.isOn) { b.isOn = on; Send(b, on ? "OnEnable" : "OnDisable"); }
		if (!b.go.activeInHierarchy) StopCoroutines(b, c => true);
	}

	// ---- coroutines ----
	internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName) {
		if (routine == null) return null;
		if (!owner.go.activeInHierarchy) {
			Debug.LogError($"Coroutine couldn't be started because the game object '{owner.name}' is inactive!");
			return null;
		}
		var c = new Coroutine(owner, routine, methodName);
		coroutines.Add(c);
		c.Step();
		return c;
	}
	internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which) {
		foreach (var c in coroutines) if (c.owner == (object)owner && which(c)) c.done = true;
	}

	// ---- Destroy ----
	internal static void Destroy(Object o, float delay) {
		if (!Object.Alive(o)) return;
		if (o is GameObject g && g.asset || o is Component c && c.go.asset)
			Debug.LogError("Destroying assets is not permitted to avoid data loss.");
		else destroyQueue.Add((o, Time.now + delay));
	}
	static void Kill(Object o) {
		if (!Object.Alive(o)) return;
		if (o is GameObject go) {
			foreach (var c in go.components.ToList()) KillComponent(c);
			foreach (var t in go.transform.children.ToList()) Kill(t.gameObject);
			go.destroyed = true; objects.Remove(go);
			go.transform.parent?.children.Remove(go.transform);
		} else if (o is Transform) Debug.LogError("Destroying the transform component is not permitted; destroy the GameObject instead.");
		else if (o is Component c) { KillComponent(c); c.go.components.Remove(c); }
		else o.destroyed = true;
	}
	static void KillComponent(Component c) {
		if (c is MonoBehaviour b && !b.destroyed) {
			if (b.isOn) { b.isOn = false; Send(b, "OnDisable"); }
			if (b.awoken) Send(b, "OnDestroy");
			StopCoroutines(b, x => true);
			behaviours.Remove(b);
		}
		c.destroyed = true;
	}

	// ---- Instantiate ----
	// Copies a GameObject (or a component's GameObject) with its children and components; references to
	// objects inside the original point to their copies. The copy gets Awake/OnEnable when active.
	internal static Object Instantiate(Object original, Transform parent, bool worldSpace, Action<Transform> place) {
		if (!Object.Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
		GameObject source = original as GameObject ?? (original as Component)?.gameObject;
		if (source == null) { var o = (Object)original.GetType().GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null); o.name += "(Clone)"; return o; }
		var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
		GameObject copy;
		deferMessages++;
		try {
			copy = CloneTree(source, map);
			foreach (var pair in map) if (pair.Key is Component c) CopyFields(c, (Component)pair.Value, map);
			copy.name = source.name + "(Clone)";
			if (parent != null) copy.transform.SetParent(parent, worldSpace);
			place?.Invoke(copy.transform);
		} finally { deferMessages--; }
		Refresh(copy);
		return map[original];
	}
	static GameObject CloneTree(GameObject s, Dictionary<Object, Object> map) {
		var d = new GameObject(s.name, s.transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes) {
			tag = s.tag, layer = s.layer, active = s.active };
		map[s] = d; map[s.transform] = d.transform;
		foreach (var c in s.components.Where(c => !(c is Transform))) {
			var n = (Component)Activator.CreateInstance(c.GetType(), true);
			InitSerializedFields(n); d.Attach(n); map[c] = n;
		}
		foreach (var t in s.transform.children) {
			var child = CloneTree(t.gameObject, map).transform;
			child.parentT = d.transform; d.transform.children.Add(child);
		}
		return d;
	}

	// Unity's serializer: game classes keep public and [SerializeField] fields; the stand-ins' own
	// components keep all their state (except what is marked [NonSerialized]).
	static IEnumerable<FieldInfo> SerializedFields(Type type, bool stand_in) {
		for (var t = type; t != null && t != typeof(object); t = t.BaseType)
			foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!f.IsDefined(typeof(NonSerializedAttribute)) && (stand_in && t.Assembly == typeof(Object).Assembly
					|| !f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField)))))
					yield return f;
	}
	static bool IsStandIn(Type t) => t.Assembly == typeof(Object).Assembly;
	static bool IsSerializableClass(Type t) => t.IsClass && !t.IsAbstract && t.IsDefined(typeof(SerializableAttribute), false)
		&& !typeof(Object).IsAssignableFrom(t) && !typeof(Delegate).IsAssignableFrom(t) && t.Namespace?.StartsWith("System") != true;

	static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth = 0) {
		foreach (var f in SerializedFields(from.GetType(), true)) {
			object v = f.GetValue(from);
			if (TryCopy(v, map, IsStandIn(f.DeclaringType), depth, out object copy)) f.SetValue(to, copy);
		}
	}
	static bool TryCopy(object v, Dictionary<Object, Object> map, bool standIn, int depth, out object copy) {
		copy = v;
		switch (v) {
			case null: case string _: case ValueType _: return true;
			case Object o: if (map.TryGetValue(o, out var m)) copy = m; return true;
			case Delegate d when standIn: // a listener on a method of a copied object calls the copy, as Unity's persistent listeners
				if (d.Target is Object target && map.TryGetValue(target, out var mt)) copy = Delegate.CreateDelegate(d.GetType(), mt, d.Method);
				return true;
			case IDictionary dict when standIn:
				var dc = (IDictionary)Activator.CreateInstance(v.GetType());
				foreach (DictionaryEntry x in dict) dc[x.Key] = TryCopy(x.Value, map, standIn, depth, out var e) ? e : null;
				copy = dc; return true;
			case Array a:
				var arr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) if (TryCopy(a.GetValue(i), map, standIn, depth, out var e)) arr.SetValue(e, i);
				copy = arr; return true;
		}
		Type t = v.GetType();
		if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) {
			var list = (IList)Activator.CreateInstance(t);
			foreach (var x in (IList)v) list.Add(TryCopy(x, map, standIn, depth, out var e) ? e : null);
			copy = list; return true;
		}
		if (IsSerializableClass(t) && depth < 8) {
			copy = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) != null
				? Activator.CreateInstance(t, true) : RuntimeHelpers.GetUninitializedObject(t);
			CopyFields(v, copy, map, depth + 1); return true;
		}
		return standIn; // a game field Unity does not serialize keeps the value the new component starts with
	}

	// What AddComponent gets from Unity's serializer: null serialized strings, arrays, lists and
	// [Serializable] classes become empty values.
	internal static void InitSerializedFields(object o, int depth = 0) {
		if (IsStandIn(o.GetType()) || depth > 7) return;
		foreach (var f in SerializedFields(o.GetType(), false)) {
			if (f.GetValue(o) != null || IsStandIn(f.DeclaringType)) continue;
			Type t = f.FieldType;
			object v = t == typeof(string) ? "" : t.IsArray ? Array.CreateInstance(t.GetElementType(), 0)
				: t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? Activator.CreateInstance(t)
				: IsSerializableClass(t) && t.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(t) : null;
			if (v == null) continue;
			if (IsSerializableClass(t)) InitSerializedFields(v, depth + 1);
			f.SetValue(o, v);
		}
	}
}
}
