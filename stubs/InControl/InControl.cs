// Stand-in for InControl (Gallant Games): player actions bound to keys and pad controls. Here the keys are read
// from the stand-in UnityEngine.Input; no pad is attached (InputManager.ActiveDevice is a device whose controls
// are never pressed unless set). Bindings can be added, listened for from Input, replaced, saved to a string,
// loaded back and reset to the defaults. Key.None is a real, empty binding slot.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;
using UnityEngine;

namespace InControl
{
    public enum Key { None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Key0, Key1, Key2, Key3, Key4, Key5, Key6, Key7, Key8, Key9, LeftArrow, RightArrow, UpArrow, DownArrow,
        Return, Space, Escape, Backspace, Tab, LeftShift, RightShift, LeftControl, RightControl, LeftAlt, RightAlt }

    public enum InputControlType
    {
        DPadLeft, DPadRight, DPadUp, DPadDown, LeftStickLeft, LeftStickRight, LeftStickUp, LeftStickDown,
        RightStickLeft, RightStickRight, RightStickUp, RightStickDown, LeftStickButton, RightStickButton,
        Action1, Action2, Action3, Action4, LeftTrigger, RightTrigger, LeftBumper, RightBumper, Start, Command,
    }

    public enum BindingSourceRejectionType { DuplicateBindingOnActionSet }

    // A key or pad control that drives an action. Two bindings of the same key (or control) are equal.
    public abstract class BindingSource : IEquatable<BindingSource>
    {
        public abstract string Name { get; }
        internal abstract bool IsPressed { get; }
        internal abstract bool WasPressed { get; }
        internal abstract bool WasReleased { get; }
        // The text that Save writes and Parse reads back: "Key:A", "Device:DPadLeft".
        internal abstract string Token { get; }

        internal static BindingSource Parse(string token)
        {
            var parts = token.Split(':');
            return parts[0] == "Key" ? new KeyBindingSource(Enum.Parse<Key>(parts[1]))
                : parts[0] == "Device" ? new DeviceBindingSource(Enum.Parse<InputControlType>(parts[1]))
                : throw new FormatException("Unknown binding: " + token);
        }

        // "LeftArrow" -> "Left Arrow"
        internal static string Spaced(string name) => Regex.Replace(name, "(?<=[a-z])(?=[A-Z])", " ");

        public bool Equals(BindingSource other) => other is not null && Token == other.Token;
        public override bool Equals(object other) => Equals(other as BindingSource);
        public override int GetHashCode() => Token.GetHashCode();
        public static bool operator ==(BindingSource a, BindingSource b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(BindingSource a, BindingSource b) => !(a == b);
    }

    public class KeyBindingSource : BindingSource
    {
        public Key Control { get; }

        public KeyBindingSource(Key key) => Control = key;

        public override string Name => Control >= Key.Key0 && Control <= Key.Key9 ? (Control - Key.Key0).ToString() : Spaced(Control.ToString());
        internal override string Token => "Key:" + Control;
        internal override bool IsPressed => Control != Key.None && Input.GetKey(ToKeyCode(Control));
        internal override bool WasPressed => Control != Key.None && Input.GetKeyDown(ToKeyCode(Control));
        internal override bool WasReleased => Control != Key.None && Input.GetKeyUp(ToKeyCode(Control));

        // Unity's KeyCode has the same names, but for the digit keys.
        internal static KeyCode ToKeyCode(Key key) =>
            Enum.Parse<KeyCode>(key >= Key.Key0 && key <= Key.Key9 ? "Alpha" + (key - Key.Key0) : key.ToString());
    }

    public class DeviceBindingSource : BindingSource
    {
        public InputControlType Control { get; }

        public DeviceBindingSource(InputControlType control) => Control = control;

        public override string Name => Spaced(Control.ToString());
        internal override string Token => "Device:" + Control;
        internal override bool IsPressed => InputManager.ActiveDevice.GetControl(Control).IsPressed;
        internal override bool WasPressed => InputManager.ActiveDevice.GetControl(Control).WasPressed;
        internal override bool WasReleased => InputManager.ActiveDevice.GetControl(Control).WasReleased;
    }

    // How a listen for a new binding goes (PlayerActionSet.ListenOptions).
    public class BindingListenOptions
    {
        public bool IncludeUnknownControllers;
        public uint MaxAllowedBindings;
        public bool AllowDuplicateBindingsPerSet;
        public bool UnsetDuplicateBindingsOnSet;
        // Called with each input found while listening; false ignores it (the listen goes on unless stopped).
        public Func<PlayerAction, BindingSource, bool> OnBindingFound;
        public Action<PlayerAction, BindingSource> OnBindingAdded;
        public Action<PlayerAction, BindingSource, BindingSourceRejectionType> OnBindingRejected;
    }

    public class PlayerAction
    {
        readonly List<BindingSource> defaultBindings = new List<BindingSource>();
        readonly List<BindingSource> bindings = new List<BindingSource>();
        BindingSource replacing;

        public string Name { get; }
        public PlayerActionSet Owner { get; }
        public bool Raw { get; set; }
        public ReadOnlyCollection<BindingSource> Bindings => bindings.AsReadOnly();

        internal PlayerAction(string name, PlayerActionSet owner) => (Name, Owner) = (name, owner);

        public void AddDefaultBinding(Key key) => AddDefaultBinding(new KeyBindingSource(key));
        public void AddDefaultBinding(InputControlType control) => AddDefaultBinding(new DeviceBindingSource(control));

        void AddDefaultBinding(BindingSource binding)
        {
            if (defaultBindings.Contains(binding)) return;
            defaultBindings.Add(binding);
            if (!bindings.Contains(binding)) bindings.Add(binding);
        }

        // While its set listens for a binding (and in the frame the listen ends) an action reports no input.
        public bool IsPressed => !Owner.InputBlocked && bindings.Any(b => b.IsPressed);
        public bool WasPressed => !Owner.InputBlocked && bindings.Any(b => b.WasPressed);
        public bool WasReleased => !Owner.InputBlocked && !IsPressed && bindings.Any(b => b.WasReleased);

        // The next input found on a later frame takes the place of `binding` (or is added, if the action lacks it).
        public void ListenForBindingReplacing(BindingSource binding)
        {
            replacing = binding;
            Owner.StartListening(this);
        }

        public void StopListeningForBinding() => Owner.StopListening(this);

        internal void OnInputFound(BindingSource found)
        {
            var options = Owner.ListenOptions;
            if (options.OnBindingFound != null && !options.OnBindingFound(this, found)) return;
            if (bindings.Contains(found))
            {
                StopListeningForBinding();
                options.OnBindingAdded?.Invoke(this, found);
                return;
            }
            if (options.UnsetDuplicateBindingsOnSet) foreach (var action in Owner.Actions) action.bindings.Remove(found);
            if (!options.AllowDuplicateBindingsPerSet && Owner.Actions.Any(a => a.bindings.Contains(found)))
            {
                options.OnBindingRejected?.Invoke(this, found, BindingSourceRejectionType.DuplicateBindingOnActionSet);
                return;
            }
            StopListeningForBinding();
            int slot = replacing is null ? -1 : bindings.IndexOf(replacing);
            if (slot >= 0) bindings[slot] = found;
            else
            {
                while (options.MaxAllowedBindings > 0 && bindings.Count >= options.MaxAllowedBindings) bindings.RemoveAt(0);
                bindings.Add(found);
            }
            options.OnBindingAdded?.Invoke(this, found);
        }

        internal void SetBindings(IEnumerable<BindingSource> list)
        {
            bindings.Clear();
            bindings.AddRange(list);
        }

        internal void ResetBindings() => SetBindings(defaultBindings);
    }

    /// <summary>
    /// Unlike InControl's, which gives X, Y and a Value vector read from its four actions, this
    /// stub only keeps the actions and exposes no value.
    /// </summary>
    public class PlayerTwoAxisAction
    {
        readonly PlayerAction negativeX, positiveX, negativeY, positiveY;

        internal PlayerTwoAxisAction(PlayerAction negativeX, PlayerAction positiveX, PlayerAction negativeY, PlayerAction positiveY) =>
            (this.negativeX, this.positiveX, this.negativeY, this.positiveY) = (negativeX, positiveX, negativeY, positiveY);
    }

    public abstract class PlayerActionSet
    {
        internal readonly List<PlayerAction> Actions = new List<PlayerAction>();
        PlayerAction listening;
        int listenStartFrame, listenEndFrame = -1;

        public BindingListenOptions ListenOptions { get; set; } = new BindingListenOptions();
        public InputDevice ActiveDevice => InputManager.ActiveDevice;

        protected PlayerAction CreatePlayerAction(string name)
        {
            var action = new PlayerAction(name, this);
            Actions.Add(action);
            return action;
        }

        protected PlayerTwoAxisAction CreateTwoAxisPlayerAction(PlayerAction negativeX, PlayerAction positiveX, PlayerAction negativeY, PlayerAction positiveY) =>
            new PlayerTwoAxisAction(negativeX, positiveX, negativeY, positiveY);

        internal bool InputBlocked => listening != null || listenEndFrame == Time.frameCount;

        internal void StartListening(PlayerAction action)
        {
            listening = action;
            listenStartFrame = Time.frameCount;
            InputManager.Listen(this);
        }

        internal void StopListening(PlayerAction action)
        {
            if (listening != action) return;
            listening = null;
            listenEndFrame = Time.frameCount;
        }

        // Once a frame while listening: the first key pressed (after the frame the listen began) is the binding found.
        internal bool DetectBinding()
        {
            if (listening == null) return false;
            if (Time.frameCount > listenStartFrame)
            {
                // Only keyboard keys are found here; InControl's listen also finds pad controls,
                // and this stub never reads ListenOptions.IncludeUnknownControllers.
                var key = Enum.GetValues<Key>().FirstOrDefault(k => k != Key.None && Input.GetKeyDown(KeyBindingSource.ToKeyCode(k)));
                if (key != Key.None) listening.OnInputFound(new KeyBindingSource(key));
            }
            return listening != null;
        }

        // The bindings of every action, as JSON text: {"action name": ["Key:A", "Device:DPadLeft", ...], ...}.
        public string Save() => JsonSerializer.Serialize(Actions.ToDictionary(a => a.Name, a => a.Bindings.Select(b => b.Token).ToArray()));

        // Reads what Save wrote. Text that cannot be read is logged and the defaults are restored.
        public void Load(string data)
        {
            if (string.IsNullOrEmpty(data)) return;
            try
            {
                // Reads only the JSON that this stub's Save writes; InControl's own Save gives
                // base64-encoded binary data, so its strings fail here and the defaults are
                // restored.
                var saved = JsonSerializer.Deserialize<Dictionary<string, string[]>>(data);
                foreach (var action in Actions)
                    if (saved.TryGetValue(action.Name, out var tokens)) action.SetBindings(tokens.Select(BindingSource.Parse).ToList());
            }
            catch (Exception e) when (e is JsonException || e is FormatException || e is ArgumentException)
            {
                Debug.LogError("InControl: saved bindings could not be loaded, defaults restored: " + e.Message);
                Reset();
            }
        }

        public void Reset()
        {
            foreach (var action in Actions) action.ResetBindings();
        }
    }

    /// <summary>
    /// Only a pressed flag: InControl's controls also carry an analog Value, which this stub lacks.
    /// </summary>
    public class InputControl
    {
        bool isPressed;
        int changedFrame = -1;

        // Set by whoever plays the pad (the host or a test); no pad is attached otherwise.
        public bool IsPressed
        {
            get => isPressed;
            set { if (value != isPressed) changedFrame = Time.frameCount; isPressed = value; }
        }
        public bool State => IsPressed;
        public bool WasPressed => isPressed && changedFrame == Time.frameCount;
        public bool WasReleased => !isPressed && changedFrame == Time.frameCount;
    }

    // A group of controls (a pad or stick) that is pressed when any of its controls is.
    public class InputControlGroup
    {
        readonly InputControl[] controls;

        internal InputControlGroup(params InputControl[] controls) => this.controls = controls;

        public bool IsPressed => controls.Any(c => c.IsPressed);
    }

    public class InputDevice
    {
        readonly Dictionary<InputControlType, InputControl> controls =
            Enum.GetValues<InputControlType>().ToDictionary(t => t, t => new InputControl());

        public InputControl GetControl(InputControlType type) => controls[type];
        public IEnumerable<InputControl> Controls => controls.Values;
        public bool AnyButtonIsPressed => controls.Values.Any(c => c.IsPressed);
        public InputControlGroup DPad => Group(InputControlType.DPadLeft, InputControlType.DPadRight, InputControlType.DPadUp, InputControlType.DPadDown);
        public InputControlGroup LeftStick => Group(InputControlType.LeftStickLeft, InputControlType.LeftStickRight, InputControlType.LeftStickUp, InputControlType.LeftStickDown);
        public InputControlGroup RightStick => Group(InputControlType.RightStickLeft, InputControlType.RightStickRight, InputControlType.RightStickUp, InputControlType.RightStickDown);
        public InputControl LeftStickButton => controls[InputControlType.LeftStickButton];
        public InputControl RightStickButton => controls[InputControlType.RightStickButton];
        public InputControl LeftTrigger => controls[InputControlType.LeftTrigger];
        public InputControl RightTrigger => controls[InputControlType.RightTrigger];
        public InputControl LeftBumper => controls[InputControlType.LeftBumper];
        public InputControl RightBumper => controls[InputControlType.RightBumper];
        public InputControl Command => controls[InputControlType.Command];

        InputControlGroup Group(params InputControlType[] types) => new InputControlGroup(types.Select(GetControl).ToArray());
    }

    public static class InputManager
    {
        static readonly List<PlayerActionSet> listeningSets = new List<PlayerActionSet>();
        static InControlManager manager;

        /// <summary>
        /// One fixed device with no pad behind it; InControl attaches real pads and makes the
        /// device last used the active one.
        /// </summary>
        public static InputDevice ActiveDevice { get; } = new InputDevice();

        // A listening set is checked once a frame by a kept component, as InControl's manager does in a scene.
        internal static void Listen(PlayerActionSet set)
        {
            if (!listeningSets.Contains(set)) listeningSets.Add(set);
            // InControl expects its manager placed in the scene; this stub creates a kept one on
            // the first listen instead.
            if (manager == null)
            {
                var holder = new GameObject("InControl");
                UnityEngine.Object.DontDestroyOnLoad(holder);
                manager = holder.AddComponent<InControlManager>();
            }
        }

        internal static void Update() => listeningSets.RemoveAll(set => !set.DetectBinding());
    }

    public class InControlManager : MonoBehaviour
    {
        void Update() => InputManager.Update();
    }
}
