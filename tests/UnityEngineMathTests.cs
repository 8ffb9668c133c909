// Tests of the UnityEngine stand-in's math and data types and of the holders' few real rules.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class UnityEngineMathTests {
	public UnityEngineMathTests() => EngineHost.Reset();
	static void Near(Vector3 want, Vector3 got) => Assert.True((want - got).magnitude < 1e-3f, $"want {want}, got {got}");

	[Fact]
	public void VectorsConvertAndMeasure() {
		Vector3 v3 = new Vector2(3, 4);
		Assert.Equal(new Vector3(3, 4, 0), v3);
		Vector2 v2 = new Vector3(1, 2, 9);
		Assert.Equal(new Vector2(1, 2), v2);
		Assert.Equal(5f, Vector2.Distance(Vector2.zero, new Vector2(3, 4)));
		Assert.Equal(new Vector2(0.6f, 0.8f), new Vector2(3, 4).normalized);
		Assert.Equal(new Vector2(0.6f, 0.8f), Vector2.ClampMagnitude(new Vector2(3, 4), 1));
		Assert.Equal(new Vector3(1, 0, 0), Vector3.MoveTowards(Vector3.zero, new Vector3(5, 0, 0), 1));
		Assert.Equal(90f, Vector3.Angle(Vector3.right, Vector3.up), 3);
		Assert.True(new Vector3(1, 1, 1) == new Vector3(1, 1, 1.000001f)); // == is approximate
	}

	[Fact]
	public void QuaternionsRotateTheUnityWay() {
		Near(Vector3.up, Quaternion.Euler(0, 0, 90) * Vector3.right);
		Near(new Vector3(10, 20, 30), Quaternion.Euler(10, 20, 30).eulerAngles);
		Near(new Vector3(0, 0, 270), Quaternion.Euler(0, 0, -90).eulerAngles);
		Assert.True(Quaternion.AngleAxis(90, Vector3.forward) == Quaternion.Euler(0, 0, 90));
		Quaternion q = Quaternion.Euler(30, 40, 50);
		Assert.True(Quaternion.Inverse(q) * q == Quaternion.identity);
		Near(Vector3.right, Quaternion.LookRotation(Vector3.right) * Vector3.forward);
		Near(new Vector3(0, 0, 45), Quaternion.Slerp(Quaternion.identity, Quaternion.Euler(0, 0, 90), 0.5f).eulerAngles);
	}

	[Fact]
	public void ColorsConvertAndBlend() {
		Color c = new Vector4(1, 0.5f, 0, 1);
		Assert.Equal(new Color(1, 0.5f, 0, 1), c);
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 1), Color.Lerp(Color.black, Color.white, 0.5f));
		Color32 c32 = Color.red;
		Assert.Equal(255, c32.r);
		Assert.Equal(Color.red, (Color)c32);
	}

	[Fact]
	public void RandomRangeIntExcludesMax() {
		var seen = new bool[3];
		for (int i = 0; i < 1000; i++) seen[UnityEngine.Random.Range(0, 3)] = true; // index 3 would throw
		Assert.All(seen, Assert.True);
		Assert.Equal(5, UnityEngine.Random.Range(5, 5));
		float f = UnityEngine.Random.Range(1f, 2f);
		Assert.InRange(f, 1f, 2f);
	}

	[Fact]
	public void MathfFollowsUnity() {
		Assert.Equal(2, Mathf.RoundToInt(2.5f)); // half to even
		Assert.Equal(0.5f, Mathf.SmoothStep(0, 1, 0.5f));
		Assert.Equal(1f, Mathf.Lerp(0, 1, 3)); // clamped
	}

	[Fact]
	public void CameraScreenAndWorldRoundTrip() {
		Camera cam = new GameObject("cam").AddComponent<Camera>();
		cam.transform.position = new Vector3(10, 2, -10);
		Near(new Vector3(10, 2, 0), cam.ScreenToWorldPoint(new Vector3(Screen.width / 2f, Screen.height / 2f, 10)));
		Near(new Vector3(10, 7, 0), cam.ScreenToWorldPoint(new Vector3(Screen.width / 2f, Screen.height, 10)));
		Vector3 w = new Vector3(12.5f, -1, 0);
		Near(w, cam.ScreenToWorldPoint(cam.WorldToScreenPoint(w)));
	}

	[Fact]
	public void MainCameraIsTheEnabledOneTaggedMainCamera() {
		Camera off = new GameObject("a") { tag = "MainCamera" }.AddComponent<Camera>();
		off.enabled = false;
		new GameObject("b").AddComponent<Camera>();
		Assert.Null(Camera.main);
		Camera on = new GameObject("c") { tag = "MainCamera" }.AddComponent<Camera>();
		Assert.Same(on, Camera.main);
	}

	[Fact]
	public void AnimatorKeepsStateAndBools() {
		Animator a = new GameObject("anim").AddComponent<Animator>();
		a.Play("jump", -1, 0.5f);
		a.SetBool("fly", true);
		Assert.Equal("jump", a.stateName);
		Assert.True(a.GetBool("fly"));
		Assert.False(a.GetBool("never set"));
	}

	[Fact]
	public void ButtonClickCallsListenersOnlyWhenInteractable() {
		Button b = new GameObject("btn").AddComponent<Button>();
		int clicks = 0;
		b.onClick.AddListener(() => clicks++);
		b.OnPointerClick(new PointerEventData());
		b.interactable = false;
		b.OnPointerClick(new PointerEventData());
		Assert.Equal(1, clicks);
	}

	[Fact]
	public void InstantiatedButtonHasItsOwnListeners() {
		Button b = new GameObject("btn").AddComponent<Button>();
		int clicks = 0;
		b.onClick.AddListener(() => clicks++);
		Button copy = UnityEngine.Object.Instantiate(b.gameObject).GetComponent<Button>();
		copy.onClick.AddListener(() => clicks += 10);
		b.OnPointerClick(new PointerEventData());
		Assert.Equal(1, clicks);
	}

	[Fact]
	public void EventTriggerCallsTheMatchingEntry() {
		EventTrigger t = new GameObject("trigger").AddComponent<EventTrigger>();
		string got = "";
		var entry = new EventTrigger.Entry { eventID = EventTriggerType.PointerEnter };
		entry.callback.AddListener(d => got += "enter");
		t.triggers.Add(entry);
		t.OnPointerDown(new PointerEventData());
		t.OnPointerEnter(new PointerEventData());
		Assert.Equal("enter", got);
	}

	[Fact]
	public void EncodeToPNGGivesAPngOfTheTextureSize() {
		byte[] png = new Texture2D(3, 2, TextureFormat.RGB24, false).EncodeToPNG();
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, png[..4]);
		Assert.Equal(3, png[19]); // IHDR width, big-endian
		Assert.Equal(2, png[23]);
	}

	[Fact]
	public void WWWReadsLocalFilesOnly() {
		string file = Path.GetTempFileName();
		File.WriteAllText(file, "{\"a\":1}");
		Assert.Equal("{\"a\":1}", new WWW("file://" + file).text);
		Assert.Equal("no network", new WWW("http://example.com/x").error);
		File.Delete(file);
	}
}
