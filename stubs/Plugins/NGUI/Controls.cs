// Stand-in for NGUI's controls and their event lists: EventDelegate, UIButton (runs its onClick
// list when clicked), UIToggle (a checkbox that runs its onChange list with UIToggle.current set)
// and UIPopupList (keeps its items and chosen value).
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
	public delegate void Callback();

	private readonly Callback callback;
	private readonly MonoBehaviour target;
	private readonly string methodName;

	public EventDelegate(Callback callback) {
		this.callback = callback;
	}

	/// <summary>A delegate wired in a prefab: calls the named method of the target script. The
	/// target is a field, so a copy of the prefab calls its own script.</summary>
	public EventDelegate(MonoBehaviour target, string methodName) {
		this.target = target;
		this.methodName = methodName;
	}

	/// <summary>Adds the callback to the list unless it is already there.</summary>
	public static void Add(List<EventDelegate> list, Callback callback) {
		foreach (EventDelegate existing in list) {
			if (existing.callback == callback) {
				return;
			}
		}
		list.Add(new EventDelegate(callback));
	}

	/// <summary>Runs every delegate of the list, in order.</summary>
	public static void Execute(List<EventDelegate> list) {
		if (list == null) {
			return;
		}
		foreach (EventDelegate item in list.ToArray()) {
			if (item.callback != null) {
				item.callback();
			}
			else if (item.target != null) {
				PlayerLoop.CallMessage(item.target, item.methodName, null, false);
			}
		}
	}
}

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	/// <summary>The tap NGUI sends: a disabled button does nothing.</summary>
	private void OnClick() {
		if (enabled) {
			EventDelegate.Execute(onClick);
		}
	}
}

public class UIToggle : MonoBehaviour
{
	/// <summary>The toggle whose onChange list is running; null otherwise.</summary>
	public static UIToggle current;

	/// <summary>The value the toggle takes when it starts.</summary>
	public bool startsActive;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	[SerializeField] private bool mValue;

	/// <summary>Setting a different value runs onChange.</summary>
	public bool value {
		get { return mValue; }
		set {
			if (mValue != value) {
				Set(value);
			}
		}
	}

	/// <summary>Takes startsActive as its value and tells onChange, whatever the value was.</summary>
	private void Start() {
		Set(startsActive);
	}

	/// <summary>A tap flips the checkbox.</summary>
	private void OnClick() {
		if (enabled) {
			value = !mValue;
		}
	}

	private void Set(bool state) {
		mValue = state;
		UIToggle previous = current;
		current = this;
		try {
			EventDelegate.Execute(onChange);
		}
		finally {
			current = previous;
		}
	}
}

public class UIPopupList : MonoBehaviour
{
	[SerializeField] private List<string> mItems = new List<string>();
	[SerializeField] private string mValue;
	[SerializeField] private Font mTrueTypeFont;

	public List<string> items {
		get { return mItems; }
		set { mItems = value; }
	}

	/// <summary>The chosen item.</summary>
	public string value {
		get { return mValue; }
		set { mValue = value; }
	}

	public Font trueTypeFont {
		get { return mTrueTypeFont; }
		set { mTrueTypeFont = value; }
	}
}
