// Stand-in for UnityEngine.UI, UnityEngine.EventSystems and UnityEngine.Events: plain holders that keep
// what is set and draw nothing. Events are real: Button.onClick and EventTrigger entries call their
// listeners when the pointer methods are called (the host calls them for a click). The events and
// RectOffset are [Serializable], as in Unity, so that Instantiate gives the copy its own.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events {

public delegate void UnityAction();
public delegate void UnityAction<T0>(T0 arg0);

[System.Serializable] public class UnityEvent {
	readonly List<UnityAction> calls = new List<UnityAction>();
	public void AddListener(UnityAction call) => calls.Add(call);
	public void Invoke() { foreach (UnityAction c in calls.ToArray()) c(); }
}

[System.Serializable] public class UnityEvent<T0> {
	readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
	public void AddListener(UnityAction<T0> call) => calls.Add(call);
	public void Invoke(T0 arg0) { foreach (UnityAction<T0> c in calls.ToArray()) c(arg0); }
}
}

namespace UnityEngine.EventSystems {

public class UIBehaviour : MonoBehaviour {
	public virtual bool IsActive() => enabled && gameObject.activeInHierarchy;
}

public class BaseEventData {}
public class PointerEventData : BaseEventData {
	public Vector2 position;
}

public enum EventTriggerType {
	PointerEnter, PointerExit, PointerDown, PointerUp, PointerClick, Drag, Drop, Scroll, UpdateSelected,
	Select, Deselect, Move, InitializePotentialDrag, BeginDrag, EndDrag, Submit, Cancel
}

public class EventTrigger : MonoBehaviour {
	[System.Serializable] public class TriggerEvent : UnityEvent<BaseEventData> {}
	[System.Serializable] public class Entry {
		public EventTriggerType eventID = EventTriggerType.PointerClick;
		public TriggerEvent callback = new TriggerEvent();
	}
	public List<Entry> triggers { get; set; } = new List<Entry>();
	void Execute(EventTriggerType id, BaseEventData data) {
		foreach (Entry e in triggers.ToArray()) if (e.eventID == id) e.callback.Invoke(data);
	}
	public virtual void OnPointerEnter(PointerEventData data) => Execute(EventTriggerType.PointerEnter, data);
	public virtual void OnPointerDown(PointerEventData data) => Execute(EventTriggerType.PointerDown, data);
	public virtual void OnPointerClick(PointerEventData data) => Execute(EventTriggerType.PointerClick, data);
}
}

namespace UnityEngine.UI {

public class Graphic : UIBehaviour {
	Material mat;
	public Color color { get; set; } = Color.white;
	// a blank default material stands in until one is set
	public Material material { get => mat ??= new Material(); set => mat = value; }
	public virtual void SetVerticesDirty() {} // nothing is drawn, so there is no mesh to rebuild
}

public class MaskableGraphic : Graphic {}

public class Text : MaskableGraphic {
	public string text { get; set; } = "";
	public Font font { get; set; }
	public int fontSize { get; set; } = 14;
	public TextAnchor alignment { get; set; }
	public float lineSpacing { get; set; } = 1;
	public bool resizeTextForBestFit { get; set; }
	public int resizeTextMaxSize { get; set; } = 40;
	public HorizontalWrapMode horizontalOverflow { get; set; }
	public VerticalWrapMode verticalOverflow { get; set; }
}

public class Image : MaskableGraphic {
	float fill = 1;
	public Sprite sprite { get; set; }
	public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
}

public class Selectable : UIBehaviour {
	public bool interactable { get; set; } = true;
}

public class Button : Selectable {
	[System.Serializable] public class ButtonClickedEvent : UnityEvent {}
	public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
	// a click reaches the listeners only while the button is active and interactable, as in Unity
	public virtual void OnPointerClick(PointerEventData eventData) { if (IsActive() && interactable) onClick.Invoke(); }
}

[System.Serializable] public class RectOffset {
	public int left, right, top, bottom;
}

public abstract class LayoutGroup : UIBehaviour {
	public RectOffset padding { get; set; } = new RectOffset();
	public TextAnchor childAlignment { get; set; }
}

public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup {
	public float spacing { get; set; }
}

public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup {}

public class GridLayoutGroup : LayoutGroup {
	public enum Corner { UpperLeft, UpperRight, LowerLeft, LowerRight }
	public enum Axis { Horizontal, Vertical }
	public enum Constraint { Flexible, FixedColumnCount, FixedRowCount }
	public Vector2 cellSize { get; set; } = new Vector2(100, 100);
	public Vector2 spacing { get; set; }
	public Corner startCorner { get; set; }
	public Axis startAxis { get; set; }
	public Constraint constraint { get; set; }
	public int constraintCount { get; set; } = 2;
}

public abstract class BaseMeshEffect : UIBehaviour {}

public class Shadow : BaseMeshEffect {
	public Color effectColor { get; set; } = new Color(0, 0, 0, 0.5f);
	public Vector2 effectDistance { get; set; } = new Vector2(1, -1);
}

public class Outline : Shadow {}

// Unity 4.6/5.1's vertex effect: Unity's mesh rebuild calls ModifyVertices; nothing is drawn here.
public abstract class BaseVertexEffect : UIBehaviour {
	protected Graphic graphic => GetComponent<Graphic>();
	public abstract void ModifyVertices(List<UIVertex> verts);
}
}
