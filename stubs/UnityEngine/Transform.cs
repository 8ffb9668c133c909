// Stand-in for UnityEngine.Transform and RectTransform: parent/children, local and world position,
// rotation and scale. RectTransform keeps its layout values (anchors, size, offsets) without laying out.
using System;
using System.Collections.Generic;

namespace UnityEngine {

public class Transform : Component {
	[NonSerialized] internal Transform parentT;
	[NonSerialized] internal List<Transform> children = new List<Transform>();
	Vector3 localPos, localScl = Vector3.one;
	Quaternion localRot = Quaternion.identity;

	public Vector3 localPosition { get => localPos; set => localPos = value; }
	public Quaternion localRotation { get => localRot; set => localRot = value; }
	public Vector3 localScale { get => localScl; set => localScl = value; }
	public Vector3 position {
		get => parentT == null ? localPos : parentT.TransformPoint(localPos);
		set => localPos = parentT == null ? value : parentT.InverseTransformPoint(value);
	}
	public Quaternion rotation {
		get => parentT == null ? localRot : parentT.rotation * localRot;
		set => localRot = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
	}
	public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
	/// <summary>
	/// Multiplies the scales axis by axis and ignores rotation, unlike Unity, whose lossyScale
	/// comes from the world matrix, so a rotated parent with non-uniform scale skews it there but
	/// not here.
	/// </summary>
	public Vector3 lossyScale => parentT == null ? localScl : Vector3.Scale(parentT.lossyScale, localScl);
	public Vector3 right => rotation * Vector3.right;

	public Vector3 TransformPoint(Vector3 p) {
		Vector3 v = localRot * Vector3.Scale(localScl, p) + localPos;
		return parentT == null ? v : parentT.TransformPoint(v);
	}
	public Vector3 InverseTransformPoint(Vector3 p) {
		if (parentT != null) p = parentT.InverseTransformPoint(p);
		p = Quaternion.Inverse(localRot) * (p - localPos);
		return new Vector3(Div(p.x, localScl.x), Div(p.y, localScl.y), Div(p.z, localScl.z));
	}
	static float Div(float a, float b) => b == 0 ? 0 : a / b;

	public Transform parent { get => parentT; set => SetParent(value); }
	public Transform root { get { var t = this; while (t.parentT != null) t = t.parentT; return t; } }
	public int childCount => children.Count;
	/// <summary>
	/// An index out of range throws the list's ArgumentOutOfRangeException in this stub, where
	/// Unity throws a UnityException saying the child is out of bounds.
	/// </summary>
	public Transform GetChild(int index) => children[index];

	public void SetParent(Transform p, bool worldPositionStays = true) {
		if (p == parentT || p == this) return;
		Vector3 pos = position, scale = lossyScale; Quaternion rot = rotation;
		parentT?.children.Remove(this);
		parentT = p;
		p?.children.Add(this);
		if (worldPositionStays) {
			position = pos; rotation = rot;
			Vector3 ps = p == null ? Vector3.one : p.lossyScale;
			localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
		}
		EngineHost.Refresh(gameObject);
	}

	// A child by name, or a path "a/b/c" of names below this transform.
	public Transform Find(string n) {
		Transform t = this;
		foreach (var part in n.Split('/')) {
			t = t.children.Find(c => c.name == part);
			if (t == null) return null;
		}
		return t;
	}

	internal virtual void CopyFrom(Transform o) {
		localPos = o.localPos; localRot = o.localRot; localScl = o.localScl;
		parentT = o.parentT; children = o.children;
		foreach (var c in children) c.parentT = this;
		if (parentT != null) parentT.children[parentT.children.IndexOf(o)] = this;
	}
}

public class RectTransform : Transform {
	public Vector2 anchorMin = new Vector2(0.5f, 0.5f), anchorMax = new Vector2(0.5f, 0.5f), pivot = new Vector2(0.5f, 0.5f);
	public Vector2 sizeDelta = new Vector2(100, 100);

	// The anchor reference point is taken at the parent's pivot, so anchoredPosition is the local position.
	public Vector2 anchoredPosition {
		get => localPosition;
		set => localPosition = new Vector3(value.x, value.y, localPosition.z);
	}
	public Vector2 offsetMin {
		get => anchoredPosition - sizeDelta * pivot;
		set { Vector2 d = value - offsetMin; sizeDelta -= d; anchoredPosition += d * (Vector2.one - pivot); }
	}
	public Vector2 offsetMax {
		get => anchoredPosition + sizeDelta * (Vector2.one - pivot);
		set { Vector2 d = value - offsetMax; sizeDelta += d; anchoredPosition += d * pivot; }
	}
	// Size: sizeDelta plus the anchored share of the parent's rect (the screen for a root).
	public Rect rect {
		get {
			Vector2 ps = parent is RectTransform p ? p.rect.size : new Vector2(Screen.width, Screen.height);
			Vector2 size = sizeDelta + (anchorMax - anchorMin) * ps;
			return new Rect(-pivot.x * size.x, -pivot.y * size.y, size.x, size.y);
		}
	}
}
}
