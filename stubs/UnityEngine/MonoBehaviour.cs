// Stand-in for UnityEngine.MonoBehaviour and its coroutines (Coroutine, WaitForSeconds, WaitForEndOfFrame,
// WaitForFixedUpdate). The frame loop in EngineHost.cs calls the messages and resumes the coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

public class MonoBehaviour : Behaviour {
	[NonSerialized] internal bool awoken, isOn, started; // isOn: OnEnable ran and OnDisable not yet

	public Coroutine StartCoroutine(IEnumerator routine) => EngineHost.StartCoroutine(this, routine, null);
	public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
	public Coroutine StartCoroutine(string methodName, object value) {
		MethodInfo m = EngineHost.FindMethod(GetType(), methodName);
		if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) {
			Debug.LogError($"Coroutine '{methodName}' couldn't be started: no such coroutine on {GetType().Name}");
			return null;
		}
		var args = m.GetParameters().Length == 0 ? null : new[] { value };
		return EngineHost.StartCoroutine(this, (IEnumerator)m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null), methodName);
	}
	public void StopCoroutine(string methodName) => EngineHost.StopCoroutines(this, c => c.methodName == methodName);
	public void StopCoroutine(IEnumerator routine) => EngineHost.StopCoroutines(this, c => c.routine == routine);
	public void StopCoroutine(Coroutine routine) => EngineHost.StopCoroutines(this, c => c == routine);

	public static void print(object message) => Debug.Log(message);
}

public class YieldInstruction {}
public sealed class WaitForEndOfFrame : YieldInstruction {}
public sealed class WaitForFixedUpdate : YieldInstruction {}
public sealed class WaitForSeconds : YieldInstruction {
	internal readonly float seconds;
	public WaitForSeconds(float seconds) { this.seconds = seconds; }
}

public sealed class Coroutine : YieldInstruction {
	internal enum Phase { Update, Fixed, EndOfFrame }
	internal readonly MonoBehaviour owner;
	internal readonly IEnumerator routine;
	internal readonly string methodName;
	internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>(); // nested IEnumerators run inside
	internal bool done;
	internal Phase phase;
	internal double resumeAt;     // WaitForSeconds: scaled Time.time to reach
	internal Coroutine waitFor;   // yield of another Coroutine
	internal int lastStepFrame;
	internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName) {
		this.owner = owner; this.routine = routine; this.methodName = methodName; stack.Push(routine);
	}

	// Runs to the next yield and records what it waits for.
	internal void Step() {
		lastStepFrame = Time.frameCount; phase = Phase.Update; resumeAt = 0; waitFor = null;
		while (!done) {
			if (stack.Count == 0) { done = true; return; }
			IEnumerator e = stack.Peek();
			bool more;
			try { more = e.MoveNext(); } catch (Exception ex) { EngineHost.Report(ex); done = true; return; }
			if (!more) { stack.Pop(); continue; }
			switch (e.Current) {
				case IEnumerator inner: stack.Push(inner); continue;
				case WaitForSeconds w: resumeAt = Time.now + w.seconds; return;
				case WaitForFixedUpdate _: phase = Phase.Fixed; return;
				case WaitForEndOfFrame _: phase = Phase.EndOfFrame; return;
				case Coroutine c: waitFor = c; return;
				// A yielded WWW also lands here and resumes the next frame, whereas Unity waits
				// until its download is done; this stub's WWW reads its file in the constructor,
				// so it is already done when yielded.
				default: return; // null and anything else: the next frame
			}
		}
	}
	internal bool Ready(Phase now) =>
		!done && phase == now && Time.now >= resumeAt - 1e-5 && (waitFor == null || waitFor.done)
		&& !(now == Phase.Update && lastStepFrame == Time.frameCount);
}
}
