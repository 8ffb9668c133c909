// Stand-in for Unity's 2D physics: each fixed step a Rigidbody2D moves by its velocity, gravity and forces,
// and overlapping colliders (circle and box, world space) where one is a trigger get OnTriggerEnter2D /
// OnTriggerStay2D / OnTriggerExit2D. No collision response: the game's code sets the velocities. A HingeJoint2D
// holds its body on the connected one.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

public enum ForceMode2D { Force, Impulse }

public class Rigidbody2D : Component {
	public Vector2 velocity;
	public float angularVelocity;            // degrees a second
	public float gravityScale = 1, mass = 1, drag, angularDrag = 0.05f;
	public bool isKinematic;
	Vector2 force; float torque;
	public void AddForce(Vector2 f, ForceMode2D mode = ForceMode2D.Force) {
		if (isKinematic) return;
		if (mode == ForceMode2D.Impulse) velocity += f / mass; else force += f;
	}
	public void AddTorque(float t, ForceMode2D mode = ForceMode2D.Force) {
		if (isKinematic) return;
		if (mode == ForceMode2D.Impulse) angularVelocity += t / mass * Mathf.Rad2Deg; else torque += t;
	}
	// A kinematic body is under the script's control, as in the Unity 5 that the game was made with: the
	// simulation neither pushes nor moves it (the game makes the unit kinematic to hold it still and then restores its velocity).
	internal void Step(float dt) {
		if (isKinematic) return;
		velocity = (velocity + (Physics2D.gravity * gravityScale + force / mass) * dt) * (1 / (1 + drag * dt));
		angularVelocity = (angularVelocity + torque / mass * Mathf.Rad2Deg * dt) * (1 / (1 + angularDrag * dt));
		force = Vector2.zero; torque = 0;
		transform.position += (Vector3)(velocity * dt);
		if (angularVelocity != 0) transform.rotation = Quaternion.AngleAxis(angularVelocity * dt, Vector3.forward) * transform.rotation;
	}
}

public class PhysicsMaterial2D : Object {}
public class Collision2D {}
public class Joint2D : Behaviour {}
// A hinge at both bodies' origins: after each fixed step the joint's own body is held on its connected body and
// moves with it, as a light body hung on a heavy one (the bows' weightless arrow on the unit); each turns freely.
public class HingeJoint2D : Joint2D {
	public Rigidbody2D connectedBody;
	internal void Hold() {
		var rb = GetComponent<Rigidbody2D>();
		if (!enabled || rb == null || !Object.Alive(connectedBody)) return;
		Vector3 at = connectedBody.transform.position;
		rb.transform.position = new Vector3(at.x, at.y, rb.transform.position.z);
		rb.velocity = connectedBody.velocity;
	}
}
public class SpringJoint2D : Joint2D {}

public abstract class Collider2D : Behaviour {
	public bool isTrigger;
	public Vector2 offset;
	public Rigidbody2D attachedRigidbody {
		get { for (var t = transform; t != null; t = t.parent) if (t.GetComponent<Rigidbody2D>() is Rigidbody2D r) return r; return null; }
	}
	// The shape in world space: centre, the two half-axes (a box's rotated, scaled half size), circle radius.
	internal abstract (Vector2 c, Vector2 ax, Vector2 ay, float r) Shape();
	protected (Vector2, Vector2, Vector2) Frame(Vector2 half) {
		Vector3 s = transform.lossyScale;
		Quaternion q = transform.rotation;
		return (transform.TransformPoint(offset), q * Vector3.right * (half.x * Mathf.Abs(s.x)), q * Vector3.up * (half.y * Mathf.Abs(s.y)));
	}
}
public class BoxCollider2D : Collider2D {
	public Vector2 size = Vector2.one;
	internal override (Vector2 c, Vector2 ax, Vector2 ay, float r) Shape() { var (c, x, y) = Frame(size / 2); return (c, x, y, -1); }
}
public class CircleCollider2D : Collider2D {
	public float radius = 0.5f;
	internal override (Vector2 c, Vector2 ax, Vector2 ay, float r) Shape() {
		Vector3 s = transform.lossyScale;
		return (transform.TransformPoint(offset), Vector2.zero, Vector2.zero, radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y)));
	}
}

public static class Physics2D {
	public static Vector2 gravity = new Vector2(0, -9.81f);
	internal static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

	internal static void Step(float dt) {
		var live = EngineHost.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).ToList();
		foreach (var rb in live.OfType<Rigidbody2D>()) rb.Step(dt);
		foreach (var joint in live.OfType<HingeJoint2D>()) joint.Hold();
		var cols = live.OfType<Collider2D>().Where(c => c.enabled).Select(c => (c, rb: c.attachedRigidbody, s: c.Shape())).ToList();
		var now = new HashSet<(Collider2D, Collider2D)>();
		for (int i = 0; i < cols.Count; i++)
			for (int j = i + 1; j < cols.Count; j++) {
				var (a, b) = (cols[i], cols[j]);
				// Unity's rule: a trigger, a Rigidbody2D on at least one side, and not two parts of one body.
				if ((a.c.isTrigger || b.c.isTrigger) && (a.rb != null || b.rb != null) && a.rb != (object)b.rb && Overlap(a.s, b.s))
					now.Add((a.c, b.c));
			}
		var old = contacts; contacts = now;
		foreach (var p in now) Tell(p, old.Contains(p) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
		foreach (var p in old) if (!now.Contains(p)) Tell(p, "OnTriggerExit2D");
	}
	// Sent to each collider's object, and to its Rigidbody2D's object when that is another one.
	static void Tell((Collider2D a, Collider2D b) p, string message) {
		foreach (var (self, other) in new[] { (p.a, p.b), (p.b, p.a) }) {
			if (!Object.Alive(self) || self.attachedRigidbody is Rigidbody2D r && r == other.attachedRigidbody) continue; // an earlier callback made them one body
			var to = new List<GameObject> { self.gameObject };
			var rb = self.attachedRigidbody;
			if (rb != null && rb.gameObject != self.gameObject) to.Add(rb.gameObject);
			foreach (var go in to.Where(g => g.activeInHierarchy))
				foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
					if (mb.awoken && !mb.destroyed) EngineHost.Send(mb, message, other);
		}
	}

	static bool Overlap((Vector2 c, Vector2 ax, Vector2 ay, float r) a, (Vector2 c, Vector2 ax, Vector2 ay, float r) b) {
		if (a.r >= 0 && b.r >= 0) return (a.c - b.c).sqrMagnitude <= (a.r + b.r) * (a.r + b.r);
		if (a.r >= 0) (a, b) = (b, a);
		if (b.r >= 0) { // box a, circle b: the nearest point of the box to the circle's centre
			Vector2 d = b.c - a.c, near = a.c;
			foreach (var h in new[] { a.ax, a.ay }) {
				float len = h.magnitude;
				if (len > 0) near += h / len * Mathf.Clamp(Vector2.Dot(d, h / len), -len, len);
			}
			return (b.c - near).sqrMagnitude <= b.r * b.r;
		}
		foreach (var axis in new[] { a.ax, a.ay, b.ax, b.ay }) { // two boxes: separating axes
			Vector2 n = axis.normalized;
			if (n == Vector2.zero) continue;
			float ra = Mathf.Abs(Vector2.Dot(a.ax, n)) + Mathf.Abs(Vector2.Dot(a.ay, n));
			float rb = Mathf.Abs(Vector2.Dot(b.ax, n)) + Mathf.Abs(Vector2.Dot(b.ay, n));
			if (Mathf.Abs(Vector2.Dot(b.c - a.c, n)) > ra + rb) return false;
		}
		return true;
	}
}
}
