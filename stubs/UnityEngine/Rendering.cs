// Stand-in for UnityEngine's renderers, Camera, Canvas, Animator, ParticleSystem, GUI and the art assets
// (Sprite, Material, Texture2D, RenderTexture, Font, RuntimeAnimatorController). Plain holders: they keep
// what is set and draw nothing (an Animator runs the end event of the clips the host gives one). Camera converts
// screen/viewport/world points for an orthographic camera.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine {

public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
public enum HorizontalWrapMode { Wrap, Overflow }
public enum VerticalWrapMode { Truncate, Overflow }
public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

public class Renderer : Component {
	Material mat;
	public bool enabled { get; set; } = true;
	// Unity hands every renderer a material; a blank one stands in until one is set.
	public Material material { get => mat ??= new Material(); set => mat = value; }
	public string sortingLayerName { get; set; } = "Default";
	public int sortingLayerID { get; set; }
	public int sortingOrder { get; set; }
	public Bounds bounds => new Bounds(transform.position, Vector3.Scale(LocalSize, transform.lossyScale));
	internal virtual Vector3 LocalSize => Vector3.zero;
}

public class SpriteRenderer : Renderer {
	public Sprite sprite { get; set; }
	public Color color { get; set; } = Color.white;
	internal override Vector3 LocalSize => sprite == null ? Vector3.zero : (Vector3)(sprite.rect.size / sprite.pixelsPerUnit);
}

public class MeshRenderer : Renderer {}

public class LineRenderer : Renderer {
	readonly List<Vector3> points = new List<Vector3>();
	public Color startColor { get; set; } = Color.white;
	public Color endColor { get; set; } = Color.white;
	public IReadOnlyList<Vector3> positions => points; // the stand-in's view of what was set
	public void SetPosition(int index, Vector3 position) { while (points.Count <= index) points.Add(Vector3.zero); points[index] = position; }
	public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
}

public class Camera : Behaviour {
	// the enabled camera on the object tagged "MainCamera"
	public static Camera main {
		get {
			foreach (GameObject g in EngineHost.objects)
				if (g.tag == "MainCamera" && g.activeInHierarchy && g.GetComponent<Camera>() is Camera c && c.enabled) return c;
			return null;
		}
	}
	public float orthographicSize { get; set; } = 5;
	public float aspect => Screen.width / (float)Screen.height;
	public RenderTexture targetTexture { get; set; }
	public void Render() {} // draws nothing
	public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3(p.x / Screen.width, p.y / Screen.height, p.z);
	public Vector3 ViewportToScreenPoint(Vector3 p) => new Vector3(p.x * Screen.width, p.y * Screen.height, p.z);
	public Vector3 ViewportToWorldPoint(Vector3 p) {
		Vector3 c = transform.position;
		return new Vector3(c.x + (p.x * 2 - 1) * orthographicSize * aspect, c.y + (p.y * 2 - 1) * orthographicSize, c.z + p.z);
	}
	public Vector3 WorldToViewportPoint(Vector3 w) {
		Vector3 c = transform.position;
		return new Vector3((w.x - c.x) / (orthographicSize * aspect) / 2 + 0.5f, (w.y - c.y) / orthographicSize / 2 + 0.5f, w.z - c.z);
	}
	public Vector3 ScreenToWorldPoint(Vector3 p) => ViewportToWorldPoint(ScreenToViewportPoint(p));
	public Vector3 WorldToScreenPoint(Vector3 w) => ViewportToScreenPoint(WorldToViewportPoint(w));
}

public class Canvas : Behaviour {
	public Camera worldCamera { get; set; }
	public int sortingOrder { get; set; }
}

public class ParticleSystem : Component {
	public float startSpeed { get; set; } = 5;
}

public class Animator : Behaviour {
	readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
	public float speed { get; set; } = 1;
	public RuntimeAnimatorController runtimeAnimatorController { get; set; }
	// the stand-in's record of the state last played (Unity would run its animation)
	public string stateName { get; private set; }
	// the event at the end of a clip (clip name -> function), for the clips whose end the game relies on: the animation
	// asset's data, set by the host; the function runs on the object's scripts at the end of the frame the clip is played
	public readonly Dictionary<string, string> clipEndEvents = new Dictionary<string, string>();
	public void Play(string name, int layer = -1, float normalizedTime = 0) { stateName = name; if (clipEndEvents.ContainsKey(name)) EngineHost.clipsPlayed.Add(this); }
	public void SetBool(string name, bool value) => bools[name] = value;
	public bool GetBool(string name) => bools.TryGetValue(name, out bool b) && b;
}

public class RuntimeAnimatorController : Object {}
public class Font : Object {}

public class Sprite : Object {
	public Rect rect { get; private set; }
	public Vector2 pivot { get; private set; }
	public float pixelsPerUnit { get; private set; } = 100;
	public Texture2D texture { get; private set; }
	public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100) =>
		new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, name = texture?.name ?? "" };
}

public class Material : Object {
	readonly Dictionary<string, object> props = new Dictionary<string, object>();
	T Get<T>(string key, T fallback) => props.TryGetValue(key, out object v) ? (T)v : fallback;
	public void SetColor(string name, Color value) => props["c" + name] = value;
	public Color GetColor(string name) => Get("c" + name, Color.white);
	public void SetFloat(string name, float value) => props["f" + name] = value;
	public float GetFloat(string name) => Get("f" + name, 0f);
	public void SetTextureOffset(string name, Vector2 value) => props["o" + name] = value;
	public void SetTextureScale(string name, Vector2 value) => props["s" + name] = value;
}

public class Texture : Object {
	public int width { get; set; }
	public int height { get; set; }
}

public class Texture2D : Texture {
	public Texture2D() {}
	public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; }
	public void ReadPixels(Rect source, int destX, int destY) {} // nothing was drawn: the pixels stay blank
	public void Apply() {}
	// a valid PNG of this size, all black (nothing is drawn)
	public byte[] EncodeToPNG() {
		var raw = new MemoryStream();
		using (var z = new ZLibStream(raw, CompressionLevel.Optimal, true))
			for (int y = 0; y < height; y++) z.Write(new byte[1 + width * 3]); // filter byte 0, RGB
		var png = new MemoryStream();
		png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
		byte[] ihdr = new byte[13];
		BE(ihdr, 0, width); BE(ihdr, 4, height); ihdr[8] = 8; ihdr[9] = 2;
		Chunk(png, "IHDR", ihdr); Chunk(png, "IDAT", raw.ToArray()); Chunk(png, "IEND", new byte[0]);
		return png.ToArray();
	}
	static void BE(byte[] b, int at, int v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }
	static void Chunk(Stream s, string type, byte[] data) {
		byte[] head = new byte[8]; BE(head, 0, data.Length);
		for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
		uint crc = 0xFFFFFFFF;
		foreach (byte b in head[4..]) crc = Crc(crc, b);
		foreach (byte b in data) crc = Crc(crc, b);
		byte[] tail = new byte[4]; BE(tail, 0, (int)~crc);
		s.Write(head); s.Write(data); s.Write(tail);
	}
	static uint Crc(uint c, byte b) { c ^= b; for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1; return c; }
}

public class RenderTexture : Texture {
	public static RenderTexture active { get; set; }
	public int depth { get; set; }
	public RenderTexture() {}
	public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
}

public struct UIVertex {
	public Vector3 position;
	public Color32 color;
}

// Immediate-mode debug GUI: nothing is drawn, so no button is ever pressed.
public static class GUI {
	public static bool Button(Rect position, string text) => false;
}
}
