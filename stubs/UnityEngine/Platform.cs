// Stand-in for UnityEngine's AndroidJavaObject/AndroidJavaClass (the Android-only Java bridge: there is no
// Java here, so each call is logged and answers the type's default, or a stand-in object where a Java
// object is asked for) and for WWW (reads a local file or file:// URL; any other URL fails with "no network").
using System;
using System.IO;
using System.Text;

namespace UnityEngine {

public class AndroidJavaObject {
	readonly string className;
	public AndroidJavaObject(string className, params object[] args) { this.className = className; }
	protected T Answer<T>(string what, string member, object[] args) {
		Debug.Log("AndroidJava stand-in: " + className + "." + member + "(" + string.Join(", ", args) + ") " + what);
		return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className + "." + member) : default;
	}
	public void Call(string method, params object[] args) => Answer<object>("call", method, args);
	public T Call<T>(string method, params object[] args) => Answer<T>("call", method, args);
	public T CallStatic<T>(string method, params object[] args) => Answer<T>("static call", method, args);
	public T GetStatic<T>(string field) => Answer<T>("static field", field, new object[0]);
	public override string ToString() => className;
}

public class AndroidJavaClass : AndroidJavaObject {
	public AndroidJavaClass(string className) : base(className) {}
}

// Loads at once, so the download is done when a coroutine yields it.
public class WWW {
	public string url { get; }
	public byte[] bytes { get; } = new byte[0];
	public string error { get; }
	public bool isDone => true;
	public WWW(string url) {
		this.url = url;
		string path = url.StartsWith("file://") ? url.Substring(7) : url.Contains("://") ? null : url;
		if (path == null) error = "no network";
		else if (!File.Exists(path)) error = "Couldn't open file " + path;
		else bytes = File.ReadAllBytes(path);
	}
	public string text => Encoding.UTF8.GetString(bytes);
	// a blank placeholder clip named after the file, as Resources.Load gives for art
	public AudioClip audioClip => new AudioClip { name = Path.GetFileNameWithoutExtension(url) };
}
}
