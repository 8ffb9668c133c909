// Stand-in for UnityEngine.Object, Component, Behaviour and GameObject: destroyed objects equal null,
// components live on GameObjects, active state per object and per hierarchy (messages: EngineHost.cs).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

public class Object {
	string objectName;
	[NonSerialized] internal bool destroyed;
	public virtual string name { get => objectName; set => objectName = value; }
	internal static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

	// A destroyed object compares equal to null and converts to false, as in Unity.
	public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
	public static bool operator !=(Object a, Object b) => !(a == b);
	public static implicit operator bool(Object o) => Alive(o);
	public override bool Equals(object o) => o is Object u ? this == u : o == null && !Alive(this);
	public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
	public override string ToString() => Alive(this) ? $"{name} ({GetType().Name})" : "null";

	public static void Destroy(Object obj, float t = 0) => EngineHost.Destroy(obj, t);
	public static void DontDestroyOnLoad(Object target) {
		GameObject go = target as GameObject ?? (target as Component)?.gameObject;
		if (Alive(go)) go.transform.root.gameObject.kept = true;
	}
	public static T Instantiate<T>(T original) where T : Object => (T)EngineHost.Instantiate(original, null, false, null);
	public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
		Instantiate(original, position, rotation, null);
	public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object =>
		(T)EngineHost.Instantiate(original, parent, true, t => { t.position = position; t.rotation = rotation; });
	public static T Instantiate<T>(T original, Transform parent, bool instantiateInWorldSpace = false) where T : Object =>
		(T)EngineHost.Instantiate(original, parent, instantiateInWorldSpace, null);
}

public class Component : Object {
	[NonSerialized] internal GameObject go;
	public GameObject gameObject => go;
	public Transform transform => go.transform;
	public override string name { get => go.name; set => go.name = value; }
	public T GetComponent<T>() => go.GetComponent<T>();
	public Component GetComponent(Type type) => go.GetComponent(type);
	public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
}

public class Behaviour : Component {
	bool isEnabled = true;
	public bool enabled {
		get => isEnabled;
		set { if (isEnabled == value) return; isEnabled = value; if (this is MonoBehaviour b) EngineHost.Refresh(b); }
	}
}

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public sealed class RequireComponent : Attribute {
	public readonly Type[] types;
	public RequireComponent(Type t) { types = new[] { t }; }
	public RequireComponent(Type t, Type t2) { types = new[] { t, t2 }; }
	public RequireComponent(Type t, Type t2, Type t3) { types = new[] { t, t2, t3 }; }
}
[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute {}
[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute {}
[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class PropertyAttribute : Attribute {}
/// <summary>
/// The argument is dropped here, as in the two attributes below; Unity keeps it in a public field
/// (header, min and max, tooltip).
/// </summary>
public sealed class HeaderAttribute : PropertyAttribute { public HeaderAttribute(string header) {} }
public sealed class RangeAttribute : PropertyAttribute { public RangeAttribute(float min, float max) {} }
public sealed class TooltipAttribute : PropertyAttribute { public TooltipAttribute(string tooltip) {} }
[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName, int order = 0) {} }

public sealed class GameObject : Object {
	[NonSerialized] internal readonly List<Component> components = new List<Component>();
	[NonSerialized] internal bool active = true, asset, kept; // asset: made by a prefab builder, never in the scene
	/// <summary>
	/// Any string is accepted here; Unity throws when the tag is not defined in the project.
	/// </summary>
	public string tag { get; set; } = "Untagged";
	public int layer { get; set; }
	public Transform transform { get; private set; }
	public GameObject gameObject => this;

	public GameObject() : this("New Game Object") {}
	public GameObject(string name, params Type[] components) {
		this.name = name;
		asset = EngineHost.buildingPrefab;
		Attach(transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform());
		if (!asset) EngineHost.objects.Add(this);
		foreach (var t in components) if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
	}

	public bool activeSelf => active;
	public bool activeInHierarchy => active && !asset && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
	public void SetActive(bool value) { if (active == value) return; active = value; EngineHost.Refresh(this); }

	public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
	public Component AddComponent(Type type) {
		foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
			foreach (var t in r.types)
				if (t == typeof(RectTransform) && !(transform is RectTransform)) UseRectTransform();
				else if (GetComponent(t) == null) AddComponent(t);
		var c = (Component)Activator.CreateInstance(type, true);
		EngineHost.InitSerializedFields(c);
		Attach(c);
		if (c is MonoBehaviour b) EngineHost.Refresh(b);
		return c;
	}
	internal void Attach(Component c) {
		c.go = this; components.Add(c);
		if (c is MonoBehaviour b && !asset) EngineHost.behaviours.Add(b);
	}
	// Unity turns the Transform into a RectTransform when a UI component needs one.
	void UseRectTransform() {
		var old = transform; var rt = new RectTransform { go = this };
		rt.CopyFrom(old); components[components.IndexOf(old)] = transform = rt;
		old.destroyed = true;
	}

	public T GetComponent<T>() { foreach (var c in components) if (c is T t) return t; return default; }
	public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
	public T GetComponentInParent<T>() {
		for (var t = transform; t != null; t = t.parent) if (t.gameObject.activeInHierarchy && t.gameObject.GetComponent<T>() is T c && c != null) return c;
		return default;
	}

	// Unity's Find: an active object by name, or by a path "a/b/c" from a root object.
	public static GameObject Find(string name) {
		if (!name.Contains('/')) return EngineHost.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		string[] parts = name.TrimStart('/').Split('/', 2);
		foreach (var root in EngineHost.objects.Where(g => g.transform.parent == null && g.name == parts[0]).ToList()) {
			var t = root.transform.Find(parts[1]);
			if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
		}
		return null;
	}
	/// <summary>
	/// A tag that is not defined gives null here, unlike Unity, which throws.
	/// </summary>
	public static GameObject FindWithTag(string tag) => EngineHost.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
}
}
