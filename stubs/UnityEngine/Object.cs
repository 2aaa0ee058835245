// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour): only what the game's scripts call, written from those calls. The player loop that
// drives these objects is in PlayerLoop.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Plugins")]
[assembly: InternalsVisibleTo("Player")]
[assembly: InternalsVisibleTo("Game.Tests")]

namespace UnityEngine
{
	/// <summary>
	/// Unity's object model: every object gets a rising instance id, Destroy only queues the object
	/// with PlayerLoop, and a destroyed object compares equal to null. A GameObject always keeps
	/// its Transform at components[0] and registers with PlayerLoop unless it is built as an asset.
	/// Components reach their object through gameObjectRef, and every lookup skips destroyed
	/// components. Activation and enable changes go to PlayerLoop, which runs the callbacks.
	/// </summary>
	public class Object
	{
		private static int nextInstanceId = 1;
		private readonly int instanceId = nextInstanceId++;
		private string objectName;
		internal bool destroyed;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		public int GetInstanceID() {
			return instanceId;
		}

		public override string ToString() {
			return name + " (" + GetType().Name + ")";
		}

		// Unity's equality: a destroyed object equals null.
		public static bool operator ==(Object a, Object b) {
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull) {
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals(object other) {
			return other is Object o ? this == o : (other == null && destroyed);
		}

		public override int GetHashCode() {
			return instanceId;
		}

		public static implicit operator bool(Object obj) {
			return obj != null;
		}

		public static Object Instantiate(Object original) {
			return Cloner.Clone(original);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			Object copy = Cloner.Clone(original);
			Transform t = copy is GameObject g ? g.transform : (copy as Component)?.transform;
			if (t != null) {
				t.position = position;
				t.rotation = rotation;
			}
			return copy;
		}

		public static void Destroy(Object obj) {
			PlayerLoop.QueueDestroy(obj);
		}

		public static void DestroyObject(Object obj) {
			PlayerLoop.QueueDestroy(obj);
		}

		public static void DontDestroyOnLoad(Object obj) {
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null) {
				go.transform.root.gameObject.persistent = true;
			}
		}

		public static Object FindObjectOfType(Type type) {
			return PlayerLoop.FindObjects(type).FirstOrDefault();
		}

		public static Object[] FindObjectsOfType(Type type) {
			List<Object> found = PlayerLoop.FindObjects(type).ToList();
			Array typed = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) {
				typed.SetValue(found[i], i);
			}
			return (Object[])typed;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool isAsset;
		/// <summary>Reference fields ("Comp.field") a prefab leaves unwired on purpose: no placeholder.</summary>
		internal HashSet<string> unwired = new HashSet<string>();
		internal bool persistent;
		private bool active = true;
		private string objectTag = "Untagged";

		public int layer;

		public GameObject() : this("New Game Object") {
		}

		public GameObject(string name) {
			this.name = name;
			isAsset = PlayerLoop.buildingAssets > 0;
			components.Add(new Transform { gameObjectRef = this });
			if (!isAsset) {
				PlayerLoop.Register(this);
			}
		}

		public Transform transform {
			get { return (Transform)components[0]; }
		}

		public GameObject gameObject {
			get { return this; }
		}

		public string tag {
			get { return objectTag; }
			set { objectTag = value; }
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Collider collider {
			get { return GetComponent<Collider>(); }
		}

		public bool CompareTag(string tag) {
			return objectTag == tag;
		}

		public void SetActive(bool value) {
			if (active == value) {
				return;
			}
			List<GameObject> tree = transform.SelfAndDescendants().Select(t => t.gameObject).ToList();
			Dictionary<GameObject, bool> before = tree.ToDictionary(g => g, g => g.activeInHierarchy);
			active = value;
			// What wakes with this object wakes in script order, as a scene's objects do.
			PlayerLoop.Suspend();
			try {
				foreach (GameObject g in tree) {
					bool now = g.activeInHierarchy;
					if (now != before[g]) {
						PlayerLoop.ActiveChanged(g, now);
					}
				}
			}
			finally {
				PlayerLoop.Resume();
			}
		}

		internal void SetActiveRaw(bool value) {
			active = value;
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(string className) {
			Type type = PlayerLoop.FindComponentType(className);
			if (type == null) {
				Debug.Log("AddComponent: no component class named '" + className + "'");
				return null;
			}
			return AddComponent(type);
		}

		public Component AddComponent(Type type) {
			Component component = (Component)Activator.CreateInstance(type, true);
			component.gameObjectRef = this;
			components.Add(component);
			PlayerLoop.ComponentAdded(component);
			return component;
		}

		public T GetComponent<T>() {
			foreach (Component c in components) {
				if (c is T t && !c.destroyed) {
					return t;
				}
			}
			return default(T);
		}

		public Component GetComponent(Type type) {
			return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
		}

		public Component GetComponent(string className) {
			return components.FirstOrDefault(c => !c.destroyed && PlayerLoop.TypeChain(c.GetType()).Any(t => t.Name == className));
		}

		public T[] GetComponents<T>() {
			return components.Where(c => !c.destroyed).OfType<T>().ToArray();
		}

		public T GetComponentInChildren<T>() {
			return GetComponentsInChildren<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>() {
			return transform.SelfAndDescendants()
				.Where(t => t.gameObject.activeInHierarchy || isAsset)
				.SelectMany(t => t.gameObject.components)
				.Where(c => !c.destroyed)
				.OfType<T>()
				.ToArray();
		}

		public void SendMessage(string methodName) {
			SendMessage(methodName, null);
		}

		public void SendMessage(string methodName, object value) {
			bool received = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) {
				received |= PlayerLoop.CallMessage(behaviour, methodName, value, value != null);
			}
			if (!received) {
				// This logs a plain message where Unity reports an error for a message with no
				// receiver.
				Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
			}
		}

		public static GameObject Find(string name) {
			foreach (GameObject g in PlayerLoop.ActiveObjects()) {
				if (name.Contains("/")) {
					string path = name.TrimStart('/');
					int slash = path.IndexOf('/');
					if (g.transform.parent == null && g.name == path.Substring(0, slash)) {
						Transform found = g.transform.Find(path.Substring(slash + 1));
						if (found != null && found.gameObject.activeInHierarchy) {
							return found.gameObject;
						}
					}
				}
				else if (g.name == name) {
					return g;
				}
			}
			return null;
		}

		public static GameObject FindWithTag(string tag) {
			return FindGameObjectWithTag(tag);
		}

		/// <summary>
		/// A tag that is not defined gives null here, unlike Unity, which throws for an undefined
		/// tag.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) {
			return PlayerLoop.ActiveObjects().FirstOrDefault(g => g.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return PlayerLoop.ActiveObjects().Where(g => g.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject gameObjectRef;

		public GameObject gameObject {
			get { return gameObjectRef; }
		}

		public Transform transform {
			get { return gameObjectRef.transform; }
		}

		public override string name {
			get { return gameObjectRef != null ? gameObjectRef.name : base.name; }
			set {
				if (gameObjectRef != null) {
					gameObjectRef.name = value;
				}
				else {
					base.name = value;
				}
			}
		}

		public string tag {
			get { return gameObjectRef.tag; }
			set { gameObjectRef.tag = value; }
		}

		public Collider collider {
			get { return gameObjectRef.GetComponent<Collider>(); }
		}

		public bool CompareTag(string tag) {
			return gameObjectRef.CompareTag(tag);
		}

		public T GetComponent<T>() {
			return gameObjectRef.GetComponent<T>();
		}

		public Component GetComponent(Type type) {
			return gameObjectRef.GetComponent(type);
		}

		public Component GetComponent(string className) {
			return gameObjectRef.GetComponent(className);
		}

		public T[] GetComponents<T>() {
			return gameObjectRef.GetComponents<T>();
		}

		public T GetComponentInChildren<T>() {
			return gameObjectRef.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>() {
			return gameObjectRef.GetComponentsInChildren<T>();
		}

		public void SendMessage(string methodName, object value = null) {
			gameObjectRef.SendMessage(methodName, value);
		}
	}

	public class Behaviour : Component
	{
		[SerializeField] private bool m_Enabled = true;

		public bool enabled {
			get { return m_Enabled; }
			set {
				if (m_Enabled == value) {
					return;
				}
				m_Enabled = value;
				PlayerLoop.EnabledChanged(this);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
		internal bool enableSent;
		internal int order;

		public Coroutine StartCoroutine(IEnumerator routine) {
			return PlayerLoop.StartCoroutine(this, routine);
		}

		public Coroutine StartCoroutine(string methodName) {
			MethodInfo method = PlayerLoop.FindMethod(GetType(), methodName, 0);
			if (method == null) {
				Debug.Log("StartCoroutine: no method '" + methodName + "' on " + GetType().Name);
				return null;
			}
			return StartCoroutine((IEnumerator)method.Invoke(this, null));
		}

		public void Invoke(string methodName, float time) {
			PlayerLoop.QueueInvoke(this, methodName, time);
		}
	}

	/// <summary>Marks a private field as an inspector field, as in Unity.</summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}
}
