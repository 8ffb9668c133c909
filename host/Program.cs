// The start: plays Unity's part. `host` = phone build from 00_GAME, `host pc` = PC build from 00_MAIN_MENU,
// `host amazon` = the phone build for Amazon's store (GameCircle instead of Google Play); `seed N` = a repeatable run.
// Commands on standard input, one a line: frames N | call Class.Method [args] | key KeyCode | click X Y |
// hold X Y N | pause true|false | show Class.member | quit (end of input and the game's Application.Quit quit too).
// Each prints one line; the game's log and logged exceptions go to standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {
	public static void Main(string[] args) {
		bool pc = args.Contains("pc"), amazon = args.Contains("amazon");
		int seed = Array.IndexOf(args, "seed");   // `seed N`: the random numbers seeded, so the same commands play the same run
		if (seed >= 0) UnityEngine.Random.InitState(int.Parse(args[seed + 1]));
		Builders.Start(pc, amazon);
		Console.WriteLine($"host: {(pc ? "PC" : amazon ? "phone (Amazon)" : "phone")} build, scene {EngineHost.ActiveScene}");
		for (string line; !EngineHost.QuitRequested && (line = Console.ReadLine()) != null && Commands.Run(line) != null;) {}
	}
}

public static class Commands {
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
	static readonly Assembly[] assemblies = { typeof(GameInfoController).Assembly, typeof(UnityEngine.Object).Assembly };

	// Runs one command line and prints its result line; returns that line, or null for quit.
	public static string Run(string line) {
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return "";
		string result;
		try { result = Do(w); }
		catch (TargetInvocationException t) { Debug.LogException(t.InnerException); result = $"{w[0]} failed: the game threw {t.InnerException.GetType().Name}"; }
		catch (Exception e) { result = $"{w[0]} failed: {e.Message}"; }   // a mistyped command
		if (result != null) Console.WriteLine(result);
		return result;
	}

	static string Do(string[] w) {
		switch (w[0]) {
			case "quit": return null;
			case "frames":
				int n = int.Parse(w[1]);
				EngineHost.RunFrames(n);
				return $"ran {n} frames: scene {EngineHost.ActiveScene}, time {Time.time:F2}, {EngineHost.Exceptions.Count} exceptions logged";
			case "key":
				EngineHost.HoldKey(Enum.Parse<KeyCode>(w[1], true));
				return $"key {w[1]} held for the next frame";
			case "click":
				EngineHost.Click(new Vector2(Num(w[1]), Num(w[2])));
				return $"click at {w[1]} {w[2]} next frame";
			case "hold":
				EngineHost.Hold(new Vector2(Num(w[1]), Num(w[2])), int.Parse(w[3]));
				return $"hold at {w[1]} {w[2]} for {w[3]} frames from the next frame";
			case "pause":
				EngineHost.Pause(bool.Parse(w[1]));
				return $"OnApplicationPause({w[1]}) sent";
			case "call": return Call(w[1], w.Skip(2).ToArray());
			case "show": return Show(w[1]);
		}
		return $"unknown command '{w[0]}' (frames N, call Class.Method [args], key KeyCode, click X Y, hold X Y N, pause true|false, show Class.member, quit)";
	}

	static float Num(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	// "Class.member" -> the type and the live component of that class (null when none is alive: statics still work).
	static (Type type, MonoBehaviour live, string member) Target(string spec) {
		int dot = spec.LastIndexOf('.');
		string cls = spec.Substring(0, dot);
		Type type = assemblies.SelectMany(a => a.GetTypes()).FirstOrDefault(t => t.Name == cls || t.FullName == cls)
			?? throw new ArgumentException($"no class {cls}");
		return (type, Live(type), spec.Substring(dot + 1));
	}

	// The live component of a class: an enabled one on an active object first, else any not destroyed.
	public static MonoBehaviour Live(Type type) {
		var all = Behaviours().Where(b => type.IsInstanceOfType(b) && b).ToList();
		return all.FirstOrDefault(b => b.isActiveAndEnabledHost()) ?? all.FirstOrDefault();
	}
	static bool isActiveAndEnabledHost(this MonoBehaviour b) => b.enabled && b.gameObject.activeInHierarchy;
	// EngineHost keeps the scene's behaviours; the host reads that list (it has no public accessor).
	static IEnumerable<MonoBehaviour> Behaviours() =>
		((IEnumerable<MonoBehaviour>)typeof(EngineHost).GetField("behaviours", Any).GetValue(null)).ToList();

	// Calls a public method of the live component, as a button's onClick or an animation event does.
	static string Call(string spec, string[] args) {
		var (type, live, name) = Target(spec);
		MethodInfo m = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public)
			.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length)
			?? throw new ArgumentException($"no public method {type.Name}.{name} with {args.Length} parameters");
		if (!m.IsStatic && live == null) throw new InvalidOperationException($"no live {type.Name}");
		object[] values = m.GetParameters().Select((p, i) => Parse(args[i], p.ParameterType)).ToArray();
		object r = m.Invoke(m.IsStatic ? null : live, values);
		if (r is IEnumerator e && live != null) live.StartCoroutine(e);
		return $"called {type.Name}.{name}({string.Join(", ", args)})" + (m.ReturnType == typeof(void) ? "" : $" = {Format(r)}");
	}
	// An enum value, a string, a named static value of the type (e.g. CBLocation's IAPStore) or a number/bool.
	static object Parse(string s, Type t) =>
		t.IsEnum ? Enum.Parse(t, s, true) : t == typeof(string) ? s
		: t.GetField(s, BindingFlags.Public | BindingFlags.Static) is FieldInfo f && f.FieldType == t ? f.GetValue(null)
		: Convert.ChangeType(s, t, CultureInfo.InvariantCulture);

	// Prints a field or property of the live component (static ones too), as the inspector shows it.
	static string Show(string spec) {
		var (type, live, name) = Target(spec);
		MemberInfo m = type.GetMember(name, Any).FirstOrDefault() ?? throw new ArgumentException($"no member {type.Name}.{name}");
		bool isStatic = m is FieldInfo f0 ? f0.IsStatic : m is PropertyInfo p0 && p0.GetMethod.IsStatic;
		if (!isStatic && live == null) throw new InvalidOperationException($"no live {type.Name}");
		object v = m is FieldInfo f ? f.GetValue(live) : ((PropertyInfo)m).GetValue(live);
		return $"{type.Name}.{name} = {Format(v)}";
	}
	static string Format(object v) => v switch {
		null => "null",
		string s => s,
		IFormattable x => x.ToString(null, CultureInfo.InvariantCulture),
		IEnumerable e => "[" + string.Join(", ", e.Cast<object>().Select(Format)) + "]",
		_ => v.ToString(),
	};
}
