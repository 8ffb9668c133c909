// Stand-in for UnityEngine.Input: holds, for one frame, what the host set through EngineHost.HoldKey and
// EngineHost.Click (keys, mouse button 0 and touch 0). Axes: "Horizontal"/"Vertical" from the arrow and
// WASD keys, "Mouse X"/"Mouse Y" from the mouse movement; there is no scroll wheel.
// EngineHost.Hold keeps mouse button 0 and touch 0 down for N frames (touch phase Began, then Stationary).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
public struct Touch {
	public Vector2 position { get; set; }
	public TouchPhase phase { get; set; }
}

public static class Input {
	internal static readonly HashSet<KeyCode> pendingKeys = new HashSet<KeyCode>();
	internal static Vector2? pendingClick;
	internal static int pendingFrames = 1;   // frames the next click stays down
	static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();
	static TouchPhase? touch;   // touch 0 follows the clicks: Began, Stationary while held, then Ended the frame after
	static int downLeft;        // frames the touch stays down after this one
	static Vector3 mouse, mouseBefore;

	internal static void BeginFrame() {
		before = held; held = new HashSet<KeyCode>(pendingKeys); pendingKeys.Clear();
		mouseBefore = mouse;
		if (downLeft > 0) { downLeft--; held.Add(KeyCode.Mouse0); touch = TouchPhase.Stationary; }
		else touch = touch == TouchPhase.Began || touch == TouchPhase.Stationary ? TouchPhase.Ended : (TouchPhase?)null;
		if (pendingClick is Vector2 p) {
			mouse = p; held.Add(KeyCode.Mouse0); touch = TouchPhase.Began; downLeft = pendingFrames - 1; pendingClick = null; pendingFrames = 1;
		}
	}
	internal static void Reset() {
		pendingKeys.Clear(); pendingClick = null; held.Clear(); before.Clear(); touch = null; mouse = mouseBefore = Vector3.zero;
		pendingFrames = 1; downLeft = 0;
	}

	public static bool GetKey(KeyCode key) => held.Contains(key);
	public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
	public static bool GetKeyUp(KeyCode key) => !held.Contains(key) && before.Contains(key);
	public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
	public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
	public static bool anyKey => held.Count > 0;
	public static bool anyKeyDown => held.Any(k => !before.Contains(k));
	public static Vector3 mousePosition => mouse;
	/// <summary>
	/// Clicks also count as touch 0 here; in Unity on a desktop, mouse clicks give no touches.
	/// </summary>
	public static int touchCount => touch == null ? 0 : 1;
	public static Touch GetTouch(int index) {
		if (touch == null || index != 0) throw new System.ArgumentException("Index out of bounds.");
		return new Touch { position = mouse, phase = touch.Value };
	}
	public static float GetAxis(string axisName) {
		switch (axisName) {
			// Gives only -1, 0 or 1 from the frame a key changes, like Unity's GetAxisRaw; Unity's
			// default Horizontal and Vertical axes ramp toward those values over several frames.
			case "Horizontal": return Axis(KeyCode.RightArrow, KeyCode.D) - Axis(KeyCode.LeftArrow, KeyCode.A);
			case "Vertical": return Axis(KeyCode.UpArrow, KeyCode.W) - Axis(KeyCode.DownArrow, KeyCode.S);
			case "Mouse X": return (mouse.x - mouseBefore.x) * 0.1f;
			case "Mouse Y": return (mouse.y - mouseBefore.y) * 0.1f;
			// Always 0 here; Unity reports how far the wheel moved this frame.
			case "Mouse ScrollWheel": return 0;
			default: throw new System.ArgumentException($"Input Axis {axisName} is not setup.");
		}
	}
	static float Axis(KeyCode a, KeyCode b) => GetKey(a) || GetKey(b) ? 1 : 0;
}

public enum KeyCode {
	None = 0, Backspace = 8, Tab = 9, Return = 13, Pause = 19, Escape = 27, Space = 32,
	Quote = 39, Comma = 44, Minus = 45, Period = 46, Slash = 47,
	Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
	Semicolon = 59, Equals = 61, LeftBracket = 91, Backslash = 92, RightBracket = 93, BackQuote = 96,
	A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
	Delete = 127,
	Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
	KeypadPeriod, KeypadDivide, KeypadMultiply, KeypadMinus, KeypadPlus, KeypadEnter, KeypadEquals,
	UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
	F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
	RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
	Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6,
	JoystickButton0 = 330, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4, JoystickButton5,
	JoystickButton6, JoystickButton7, JoystickButton8, JoystickButton9, JoystickButton10, JoystickButton11,
	JoystickButton12, JoystickButton13, JoystickButton14, JoystickButton15, JoystickButton16, JoystickButton17,
	JoystickButton18, JoystickButton19
}
}
