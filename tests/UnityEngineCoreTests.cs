// Tests of the UnityEngine stand-in's core: objects, messages, coroutines, physics triggers, scenes, PlayerPrefs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class UnityEngineCoreTests {
	public class Recorder : MonoBehaviour {
		public static List<string> log = new List<string>();
		public GameObject target;
		public Recorder peer;
		public List<int> numbers;
		[SerializeField] string label = null;
		public int[] values;
		public string Label => label;
		void Awake() => log.Add("Awake");
		void OnEnable() => log.Add("OnEnable");
		void Start() => log.Add("Start");
		void FixedUpdate() { if (!log.Contains("FixedUpdate")) log.Add("FixedUpdate"); }
		void Update() { if (!log.Contains("Update")) log.Add("Update"); }
		void OnDisable() => log.Add("OnDisable");
		void OnDestroy() => log.Add("OnDestroy");
		void OnTriggerEnter2D(Collider2D c) => log.Add("Enter " + c.name);
		void OnTriggerExit2D(Collider2D c) => log.Add("Exit " + c.name);
		IEnumerator Later() { yield return new WaitForSeconds(1); log.Add("Later " + Time.frameCount); }
	}
	public class Thrower : MonoBehaviour {
		public int updates;
		void Update() { updates++; throw new InvalidOperationException("boom"); }
	}

	public UnityEngineCoreTests() {
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", Path.Combine(Path.GetTempPath(), "core_" + Guid.NewGuid().ToString("N")));
		EngineHost.Reset();
		Recorder.log.Clear();
	}

	[Fact]
	public void DestroyedObjectEqualsNullAtTheEndOfTheFrame() {
		var go = new GameObject("a");
		var r = go.AddComponent<Recorder>();
		Object.Destroy(go);
		Assert.True(go != null);
		EngineHost.RunFrames(1);
		Assert.True(go == null);
		Assert.False(r);
		Assert.Equal(new[] { "OnDisable", "OnDestroy" }, Recorder.log.GetRange(Recorder.log.Count - 2, 2));
	}

	[Fact]
	public void InstantiateCopiesTheTreeAndPointsReferencesIntoTheCopy() {
		var root = new GameObject("enemy");
		var child = new GameObject("sprite");
		child.transform.SetParent(root.transform);
		var r = root.AddComponent<Recorder>();
		r.target = child; r.numbers.Add(7);
		var outside = new GameObject("outside").AddComponent<Recorder>();
		r.peer = outside;
		var copy = Object.Instantiate(root, new Vector3(5, 0, 0), Quaternion.identity);
		var rc = copy.GetComponent<Recorder>();
		Assert.Equal("enemy(Clone)", copy.name);
		Assert.Same(copy.transform.Find("sprite").gameObject, rc.target);
		Assert.Same(outside, rc.peer);
		Assert.Equal(new List<int> { 7 }, rc.numbers);
		Assert.NotSame(r.numbers, rc.numbers);
		Assert.Equal(5, rc.target.transform.position.x, 3);
	}

	[Fact]
	public void AddComponentGivesSerializedFieldsEmptyValues() {
		var r = new GameObject("a").AddComponent<Recorder>();
		Assert.Empty(r.numbers);
		Assert.Empty(r.values);
		Assert.Equal("", r.Label);
		Assert.Null(r.target);
	}

	[Fact]
	public void MessagesRunInUnityOrderAndCoroutinesWaitScaledTime() {
		var r = new GameObject("a").AddComponent<Recorder>();
		Time.fixedDeltaTime = 1f / 60; // one fixed step a frame
		EngineHost.RunFrames(1);
		Assert.Equal(new[] { "Awake", "OnEnable", "Start", "FixedUpdate", "Update" }, Recorder.log);
		Time.timeScale = 0.5f;
		r.StartCoroutine("Later");
		EngineHost.RunFrames(119);
		Assert.DoesNotContain("Later 120", Recorder.log);
		EngineHost.RunFrames(1);
		Assert.Contains("Later 121", Recorder.log); // one second of scaled time is 120 frames at half speed
	}

	[Fact]
	public void InactiveObjectWakesWhenActivated() {
		var parent = new GameObject("p");
		parent.SetActive(false);
		var child = new GameObject("c");
		child.transform.SetParent(parent.transform);
		child.AddComponent<Recorder>();
		Assert.Empty(Recorder.log);
		parent.SetActive(true);
		parent.SetActive(false);
		Assert.Equal(new[] { "Awake", "OnEnable", "OnDisable" }, Recorder.log);
	}

	[Fact]
	public void TriggerReachesTheObjectOfTheRigidbodyToo() {
		var enemy = new GameObject("enemy");
		enemy.AddComponent<Rigidbody2D>().gravityScale = 0;
		var body = new GameObject("body");
		body.transform.SetParent(enemy.transform);
		body.AddComponent<BoxCollider2D>().isTrigger = true;
		enemy.AddComponent<Recorder>();
		var unit = new GameObject("unit");
		unit.transform.position = new Vector3(0.9f, 0, 0);
		unit.AddComponent<CircleCollider2D>().radius = 0.5f;
		EngineHost.RunFrames(2); // the first fixed step comes in the second frame
		Assert.Contains("Enter unit", Recorder.log);
		unit.SetActive(false);
		EngineHost.RunFrames(2);
		Assert.Contains("Exit unit", Recorder.log);
	}

	[Fact]
	public void RigidbodyFallsByGravityAndImpulse() {
		var rb = new GameObject("u").AddComponent<Rigidbody2D>();
		rb.AddForce(new Vector2(2, 0), ForceMode2D.Impulse);
		EngineHost.RunFrames(60); // one second: 50 fixed steps
		Assert.Equal(2, rb.transform.position.x, 2);
		Assert.Equal(-9.81f, rb.velocity.y, 2);
	}

	[Fact]
	public void SceneLoadKeepsDontDestroyOnLoadObjects() {
		GameObject kept = null, dropped = null;
		EngineHost.RegisterScene("menu", () => { kept = new GameObject("kept"); dropped = new GameObject("dropped"); });
		EngineHost.RegisterScene("game", () => new GameObject("level").AddComponent<Recorder>());
		EngineHost.LoadFirstScene("menu");
		Object.DontDestroyOnLoad(kept);
		Application.LoadLevel("game");
		Assert.Equal("menu", EngineHost.ActiveScene);
		EngineHost.RunFrames(1);
		Assert.Equal("game", EngineHost.ActiveScene);
		Assert.True(kept != null);
		Assert.True(dropped == null);
		Assert.NotNull(GameObject.Find("level"));
		Assert.Equal(new[] { "Awake", "OnEnable" }, Recorder.log);
	}

	[Fact]
	public void PrefabIsAnAssetUntilInstantiated() {
		EngineHost.RegisterPrefab("units/u", () => { var g = new GameObject("u"); g.AddComponent<Recorder>(); return g; });
		var prefab = Resources.Load<GameObject>("units/u");
		EngineHost.RunFrames(1);
		Assert.Empty(Recorder.log);
		Assert.Null(GameObject.Find("u"));
		Object.Instantiate(prefab);
		Assert.Equal(new[] { "Awake", "OnEnable" }, Recorder.log);
		Assert.Same(prefab, Resources.Load("units/u"));
		Assert.Null(Resources.Load<GameObject>("units/none"));
		Assert.Equal("nuke_bg", Resources.Load<Sprite>("sprites/nuke_bg").name);
	}

	[Fact]
	public void ExceptionIsCountedAndTheFrameGoesOn() {
		var t = new GameObject("t").AddComponent<Thrower>();
		new GameObject("a").AddComponent<Recorder>();
		EngineHost.RunFrames(2);
		Assert.Equal(2, t.updates);
		Assert.Equal(2, EngineHost.Exceptions.Count);
		Assert.Contains("Update", Recorder.log);
	}

	[Fact]
	public void KeyIsDownForOneFrameThenUp() {
		var seen = new List<string>();
		EngineHost.HoldKey(KeyCode.Escape);
		EngineHost.RunFrames(1);
		seen.Add($"{Input.GetKeyDown(KeyCode.Escape)} {Input.GetKeyUp(KeyCode.Escape)}");
		EngineHost.RunFrames(1);
		seen.Add($"{Input.GetKeyDown(KeyCode.Escape)} {Input.GetKeyUp(KeyCode.Escape)}");
		Assert.Equal(new[] { "True False", "False True" }, seen);
	}

	[Fact]
	public void PlayerPrefsPersistInTheDataFolder() {
		PlayerPrefs.SetString("k", "v");
		EngineHost.Reset(); // re-reads the file
		Assert.Equal("v", PlayerPrefs.GetString("k", "none"));
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "PlayerPrefs.json")));
	}
}
