// Stand-in for the Unity player's loop: the part of the engine that keeps the scene's objects, sends
// the script messages (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy,
// OnLevelWasLoaded, OnTrigger*, OnApplicationQuit), runs Invoke and coroutines, destroys objects at
// the end of the frame and loads scenes. Not part of Unity's API: the start (player/) and the tests
// drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Keeps every scene object and script in static lists shared by all members, and drives them
	/// from outside through RunFrame, RunFrames or Wait. Scripts are found with reflection, not
	/// through Unity's native engine: each message name is looked up once, cached, and called with
	/// or without its one argument. New scripts are woken at once, or held back between Suspend and
	/// Resume, which must be paired, while LoadScene has SceneBuilder build a scene. A level asked
	/// for with RequestLevel is loaded only at the end of the running frame, after the queued
	/// destroys, and its AsyncOperation is then marked done. Reset empties every list, for tests.
	/// </summary>
	internal static class PlayerLoop
	{
		/// <summary>Seconds one frame lasts at time scale 1.</summary>
		public const float FrameStep = 1f / 30f;

		/// <summary>Builds the objects of the named scene; set by the start.</summary>
		public static Action<string> SceneBuilder;

		/// <summary>The project's script execution order, as Unity's project settings hold it: a
		/// class named here runs its Start, Update and LateUpdate after those with a lower number
		/// (0 for the rest); within one number, in the order the scripts were loaded.</summary>
		public static readonly Dictionary<string, int> ExecutionOrder = new Dictionary<string, int>();

		/// <summary>Exceptions thrown by the scripts, as Unity logs them and goes on.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		internal static int buildingAssets;

		private static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		private static readonly List<MonoBehaviour> pendingWake = new List<MonoBehaviour>();
		private static readonly List<Object> destroyQueue = new List<Object>();
		private static readonly List<Coroutine> coroutines = new List<Coroutine>();
		private static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
		private static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		private static readonly Dictionary<(Type, string), MethodInfo> methodCache = new Dictionary<(Type, string), MethodInfo>();
		private static readonly Dictionary<string, Type> componentTypes = new Dictionary<string, Type>();
		private static int suspended;
		private static int nextOrder;
		private static string pendingLevel;
		private static AsyncOperation pendingLevelOperation;

		private class PendingInvoke
		{
			public MonoBehaviour target;
			public string method;
			public float due;
		}

		// ---------------------------------------------------------------- objects

		internal static void Register(GameObject go) {
			objects.Add(go);
		}

		internal static IEnumerable<GameObject> ActiveObjects() {
			return objects.Where(g => !g.destroyed && g.activeInHierarchy).ToList();
		}

		internal static IEnumerable<Object> FindObjects(Type type) {
			if (type == typeof(GameObject)) {
				return ActiveObjects().Cast<Object>();
			}
			return ActiveObjects().SelectMany(g => g.components).Where(c => !c.destroyed && type.IsInstanceOfType(c)).Cast<Object>();
		}

		/// <summary>The component class of that name, in any loaded assembly (the global namespace first).</summary>
		internal static Type FindComponentType(string className) {
			if (!componentTypes.TryGetValue(className, out Type found)) {
				found = AppDomain.CurrentDomain.GetAssemblies()
					.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
					.Where(t => t.Name == className && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition)
					.OrderBy(t => t.Namespace == null ? 0 : 1)
					.FirstOrDefault();
				componentTypes[className] = found;
			}
			return found;
		}

		internal static IEnumerable<Type> TypeChain(Type type) {
			for (Type t = type; t != null; t = t.BaseType) {
				yield return t;
			}
		}

		// ---------------------------------------------------------------- lifecycle

		internal static void ComponentAdded(Component component) {
			if (component.gameObject.isAsset || !(component is MonoBehaviour behaviour)) {
				return;
			}
			behaviour.order = nextOrder++;
			behaviours.Add(behaviour);
			if (suspended > 0) {
				pendingWake.Add(behaviour);
			}
			else if (behaviour.gameObject.activeInHierarchy) {
				Wake(behaviour);
			}
		}

		private static void Wake(MonoBehaviour behaviour) {
			if (behaviour.destroyed) {
				return;
			}
			if (!behaviour.awoken) {
				behaviour.awoken = true;
				CallMessage(behaviour, "Awake", null, false);
			}
			if (behaviour.enabled && !behaviour.enableSent && behaviour.gameObject.activeInHierarchy && !behaviour.destroyed) {
				behaviour.enableSent = true;
				CallMessage(behaviour, "OnEnable", null, false);
			}
		}

		internal static void ActiveChanged(GameObject go, bool nowActive) {
			if (go.isAsset) {
				return;
			}
			foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>().ToList()) {
				if (nowActive) {
					if (suspended > 0) {
						pendingWake.Add(behaviour);
					}
					else {
						Wake(behaviour);
					}
				}
				else if (behaviour.enableSent) {
					behaviour.enableSent = false;
					CallMessage(behaviour, "OnDisable", null, false);
				}
			}
			if (!nowActive) {
				coroutines.RemoveAll(c => c.owner.gameObject == go);
			}
		}

		internal static void EnabledChanged(Behaviour component) {
			if (!(component is MonoBehaviour behaviour) || !behaviour.awoken || !behaviour.gameObject.activeInHierarchy || behaviour.destroyed) {
				return;
			}
			if (behaviour.enabled && !behaviour.enableSent) {
				behaviour.enableSent = true;
				CallMessage(behaviour, "OnEnable", null, false);
			}
			else if (!behaviour.enabled && behaviour.enableSent) {
				behaviour.enableSent = false;
				CallMessage(behaviour, "OnDisable", null, false);
			}
		}

		/// <summary>Holds Awake and OnEnable back while a scene or a copy is being put together.</summary>
		internal static void Suspend() {
			suspended++;
		}

		internal static void Resume() {
			if (--suspended > 0) {
				return;
			}
			List<MonoBehaviour> waking = pendingWake.ToList();
			pendingWake.Clear();
			foreach (MonoBehaviour behaviour in waking.OrderBy(b => b.order)) {
				if (!behaviour.destroyed && behaviour.gameObject.activeInHierarchy) {
					Wake(behaviour);
				}
			}
		}

		internal static MethodInfo FindMethod(Type type, string name, int parameterCount) {
			if (!methodCache.TryGetValue((type, name), out MethodInfo method)) {
				const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
				foreach (Type t in TypeChain(type)) {
					method = t.GetMethods(flags).Where(m => m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition)
						.OrderBy(m => m.GetParameters().Length == parameterCount ? 0 : 1).FirstOrDefault();
					if (method != null) {
						break;
					}
				}
				methodCache[(type, name)] = method;
			}
			return method;
		}

		/// <summary>A method of several parameters, which Unity's SendMessage cannot call but an NGUI
		/// event delegate with parameters set in the inspector can: the start's `call` gives them as
		/// one line of words, each read as its parameter's type; trailing optional ones keep their
		/// defaults.</summary>
		private static MethodInfo FindDelegateMethod(Type type, string name, string line, out object[] arguments) {
			string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			foreach (MethodInfo method in type.GetMethods(flags).Where(m => m.Name == name && m.GetParameters().Length > 1)) {
				ParameterInfo[] parameters = method.GetParameters();
				if (words.Length > parameters.Length || parameters.Skip(words.Length).Any(p => !p.IsOptional)) {
					continue;
				}
				try {
					arguments = parameters.Select((p, i) => i < words.Length ? PrefabFile.ParseValue(words[i], p.ParameterType) : p.DefaultValue).ToArray();
					return method;
				}
				catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidCastException || e is OverflowException) {
				}
			}
			arguments = null;
			return null;
		}

		/// <summary>A word that the start's `call` gives for a parameter of another type (an enum, a
		/// number) is read as that type, as an event delegate's parameter set in the inspector is.</summary>
		private static object Typed(object argument, Type type) {
			if (argument is string word && type != typeof(string) && !type.IsInstanceOfType(argument)) {
				try {
					return PrefabFile.ParseValue(word, type);
				}
				catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidCastException || e is OverflowException) {
				}
			}
			return argument;
		}

		/// <summary>Calls the named message on the behaviour, as Unity does: any visibility, with or
		/// without its one argument. Returns whether the behaviour has such a method.</summary>
		internal static bool CallMessage(MonoBehaviour behaviour, string name, object argument, bool hasArgument) {
			MethodInfo method = FindMethod(behaviour.GetType(), name, hasArgument ? 1 : 0);
			object[] arguments = null;
			if (method == null && !(argument is string words && (method = FindDelegateMethod(behaviour.GetType(), name, words, out arguments)) != null)) {
				return false;
			}
			try {
				arguments = arguments ?? (method.GetParameters().Length == 0 ? null : new[] { Typed(argument, method.GetParameters()[0].ParameterType) });
				object result = method.Invoke(behaviour, arguments);
				if (result is IEnumerator routine) {
					StartCoroutine(behaviour, routine);
				}
			}
			catch (TargetInvocationException e) {
				Report(e.InnerException ?? e, behaviour.GetType().Name + "." + name);
			}
			catch (ArgumentException e) {
				Report(e, behaviour.GetType().Name + "." + name);
			}
			return true;
		}

		internal static void Report(Exception e, string where) {
			Errors.Add(e);
			Console.Error.WriteLine("Exception in " + where + ": " + e);
		}

		private static bool Runs(MonoBehaviour behaviour) {
			return !behaviour.destroyed && behaviour.awoken && behaviour.enableSent && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		// ---------------------------------------------------------------- destroy

		internal static void QueueDestroy(Object obj) {
			if (!ReferenceEquals(obj, null) && !obj.destroyed && !destroyQueue.Contains(obj)) {
				destroyQueue.Add(obj);
			}
		}

		private static void DestroyNow(Object obj) {
			if (obj.destroyed) {
				return;
			}
			if (obj is GameObject go) {
				List<GameObject> tree = go.transform.SelfAndDescendants().Select(t => t.gameObject).ToList();
				foreach (GameObject g in tree) {
					foreach (Component c in g.components.ToList()) {
						DestroyComponent(c);
					}
				}
				foreach (GameObject g in tree) {
					g.destroyed = true;
					objects.Remove(g);
				}
				go.transform.DetachFromParent();
			}
			else if (obj is Component component && !(component is Transform)) {
				DestroyComponent(component);
				component.gameObject.components.Remove(component);
			}
			else {
				obj.destroyed = true;
			}
		}

		private static void DestroyComponent(Component component) {
			if (component is MonoBehaviour behaviour) {
				if (behaviour.enableSent) {
					behaviour.enableSent = false;
					CallMessage(behaviour, "OnDisable", null, false);
				}
				if (behaviour.awoken) {
					CallMessage(behaviour, "OnDestroy", null, false);
				}
				behaviours.Remove(behaviour);
				coroutines.RemoveAll(c => c.owner == behaviour);
				invokes.RemoveAll(i => i.target == behaviour);
			}
			component.destroyed = true;
		}

		private static void ProcessDestroyQueue() {
			while (destroyQueue.Count > 0) {
				Object obj = destroyQueue[0];
				destroyQueue.RemoveAt(0);
				DestroyNow(obj);
			}
		}

		// ---------------------------------------------------------------- invoke and coroutines

		internal static void QueueInvoke(MonoBehaviour target, string method, float delay) {
			invokes.Add(new PendingInvoke { target = target, method = method, due = Time.time + delay });
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine) {
			Coroutine coroutine = new Coroutine(owner, routine);
			coroutines.Add(coroutine);
			Step(coroutine);
			return coroutine;
		}

		private static void Step(Coroutine coroutine) {
			while (true) {
				IEnumerator top = coroutine.stack.Peek();
				bool moved;
				try {
					moved = top.MoveNext();
				}
				catch (Exception e) {
					Report(e, coroutine.owner.GetType().Name + " coroutine");
					coroutine.done = true;
					return;
				}
				if (!moved) {
					coroutine.stack.Pop();
					if (coroutine.stack.Count == 0) {
						coroutine.done = true;
						return;
					}
					continue;
				}
				object yielded = top.Current;
				if (yielded is IEnumerator nested) {
					coroutine.stack.Push(nested);
					continue;
				}
				coroutine.waitingOn = yielded;
				coroutine.yieldFrame = Time.frameCount;
				coroutine.resumeAt = yielded is WaitForSeconds wait ? Time.time + wait.seconds : 0;
				return;
			}
		}

		private static bool Ready(Coroutine coroutine, bool endOfFrame) {
			object wait = coroutine.waitingOn;
			if (wait is WaitForEndOfFrame) {
				return endOfFrame;
			}
			if (endOfFrame) {
				return false;
			}
			switch (wait) {
				case WaitForSeconds _: return Time.time >= coroutine.resumeAt;
				case AsyncOperation operation: return operation.isDone;
				case Coroutine other: return other.done;
				default: return Time.frameCount > coroutine.yieldFrame;
			}
		}

		private static void RunCoroutines(bool endOfFrame) {
			foreach (Coroutine coroutine in coroutines.ToList()) {
				if (coroutine.done || coroutine.owner.destroyed || !coroutine.owner.gameObject.activeInHierarchy) {
					coroutines.Remove(coroutine);
				}
				else if (Ready(coroutine, endOfFrame)) {
					Step(coroutine);
				}
			}
			coroutines.RemoveAll(c => c.done);
		}

		private static void RunInvokes() {
			foreach (PendingInvoke due in invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToList()) {
				invokes.Remove(due);
				if (!due.target.destroyed && !CallMessage(due.target, due.method, null, false)) {
					Debug.Log("Invoke: no method '" + due.method + "' on " + due.target.GetType().Name);
				}
			}
		}

		// ---------------------------------------------------------------- triggers

		private static void RunTriggers() {
			List<Collider> colliders = Physics.ActiveColliders().ToList();
			// Only a pair where some script takes trigger messages is measured; no other pair is told.
			bool[] hears = colliders.Select(c => c.gameObject.components.OfType<MonoBehaviour>().Any(HearsTriggers)).ToArray();
			Vector3[][] boxes = colliders.Select(Physics.Box).ToArray();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					// Unity sends trigger messages only when one of the two colliders also has a
					// Rigidbody; this stub looks for none, so any overlapping pair with a trigger
					// counts. Unity measures triggers in its physics step before Update, while
					// here they are measured once per frame, after Update, Invokes and coroutines.
					if ((hears[i] || hears[j]) && (a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && Physics.Overlap(boxes[i], boxes[j])) {
						now.Add((a, b));
					}
				}
			}
			foreach ((Collider a, Collider b) in now) {
				string message = touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
				SendTrigger(a, b, message);
			}
			foreach ((Collider a, Collider b) in touching.Where(p => !now.Contains(p)).ToList()) {
				if (!a.destroyed && !b.destroyed) {
					SendTrigger(a, b, "OnTriggerExit");
				}
			}
			touching.Clear();
			touching.UnionWith(now);
		}

		private static bool HearsTriggers(MonoBehaviour behaviour) {
			Type type = behaviour.GetType();
			return FindMethod(type, "OnTriggerEnter", 1) != null || FindMethod(type, "OnTriggerStay", 1) != null || FindMethod(type, "OnTriggerExit", 1) != null;
		}

		private static void SendTrigger(Collider a, Collider b, string message) {
			// Only running scripts are told here, while Unity also sends trigger messages to
			// disabled MonoBehaviours, so a disabled script that enables itself on contact never
			// hears it in this stub.
			foreach (MonoBehaviour behaviour in a.gameObject.components.OfType<MonoBehaviour>().Where(Runs).ToList()) {
				CallMessage(behaviour, message, b, true);
			}
			foreach (MonoBehaviour behaviour in b.gameObject.components.OfType<MonoBehaviour>().Where(Runs).ToList()) {
				CallMessage(behaviour, message, a, true);
			}
		}

		// ---------------------------------------------------------------- frames

		/// <summary>One frame: Start for new behaviours, Update, due Invokes, coroutines, triggers,
		/// LateUpdate, end-of-frame coroutines, destroys, then a pending scene load.</summary>
		public static void RunFrame() {
			Time.BeginFrame(FrameStep);
			List<MonoBehaviour> ordered = InExecutionOrder();
			for (int pass = 0; pass < 10; pass++) {
				List<MonoBehaviour> starting = InExecutionOrder().Where(b => Runs(b) && !b.started).ToList();
				if (starting.Count == 0) {
					break;
				}
				foreach (MonoBehaviour behaviour in starting) {
					if (Runs(behaviour) && !behaviour.started) {
						behaviour.started = true;
						CallMessage(behaviour, "Start", null, false);
					}
				}
			}
			foreach (MonoBehaviour behaviour in ordered) {
				if (Runs(behaviour)) {
					if (!behaviour.started) {
						behaviour.started = true;
						CallMessage(behaviour, "Start", null, false);
					}
					CallMessage(behaviour, "Update", null, false);
				}
			}
			RunInvokes();
			RunCoroutines(false);
			RunTriggers();
			foreach (MonoBehaviour behaviour in InExecutionOrder()) {
				if (Runs(behaviour) && behaviour.started) {
					CallMessage(behaviour, "LateUpdate", null, false);
				}
			}
			RunCoroutines(true);
			ProcessDestroyQueue();
			Input.EndFrame();
			if (pendingLevel != null) {
				string level = pendingLevel;
				AsyncOperation operation = pendingLevelOperation;
				pendingLevel = null;
				pendingLevelOperation = null;
				LoadScene(level);
				if (operation != null) {
					operation.isDone = true;
					operation.progress = 1;
				}
			}
		}

		private static List<MonoBehaviour> InExecutionOrder() {
			return ExecutionOrder.Count == 0 ? behaviours.ToList()
				: behaviours.OrderBy(b => ExecutionOrder.TryGetValue(b.GetType().Name, out int order) ? order : 0).ToList();
		}

		public static void RunFrames(int count) {
			for (int i = 0; i < count; i++) {
				RunFrame();
			}
		}

		/// <summary>Runs frames for that many seconds of unscaled time.</summary>
		public static void Wait(float seconds) {
			RunFrames(Math.Max(1, (int)Math.Ceiling(seconds / FrameStep - 1e-4)));
		}

		// ---------------------------------------------------------------- scenes

		internal static AsyncOperation RequestLevel(string name) {
			pendingLevel = name;
			pendingLevelOperation = new AsyncOperation();
			return pendingLevelOperation;
		}

		/// <summary>Destroys what is not kept with DontDestroyOnLoad, has the start build the named
		/// scene, wakes its objects in the order they were made, then sends OnLevelWasLoaded.</summary>
		public static void LoadScene(string name) {
			ProcessDestroyQueue();
			foreach (GameObject root in objects.Where(g => g.transform.parent == null && !g.persistent).ToList()) {
				DestroyNow(root);
			}
			Application.loadedLevelName = name;
			int firstNew = objects.Count;
			Suspend();
			try {
				SceneBuilder?.Invoke(name);
				foreach (GameObject root in objects.Skip(firstNew).Where(g => g.transform.parent == null).ToList()) {
					Placeholders.Fill(root);
				}
			}
			finally {
				Resume();
			}
			foreach (MonoBehaviour behaviour in behaviours.Where(Runs).ToList()) {
				// The argument is a fixed 0 here, whatever scene was loaded, where Unity passes
				// the loaded scene's build index.
				CallMessage(behaviour, "OnLevelWasLoaded", 0, true);
			}
		}

		/// <summary>The app sent to the background (paused) or back: OnApplicationPause to every
		/// script.</summary>
		public static void Pause(bool paused) {
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.destroyed && b.awoken).ToList()) {
				CallMessage(behaviour, "OnApplicationPause", paused, true);
			}
		}

		/// <summary>What quitting the application does: OnApplicationQuit, every object destroyed,
		/// then PlayerPrefs written.</summary>
		public static void Quit() {
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.destroyed && b.awoken).ToList()) {
				CallMessage(behaviour, "OnApplicationQuit", null, false);
			}
			// The player then tears the scene down (OnDisable, OnDestroy), the persistent objects too.
			foreach (GameObject root in objects.Where(g => g.transform.parent == null).ToList()) {
				DestroyNow(root);
			}
			PlayerPrefs.WriteFile();
		}

		/// <summary>Throws everything away, for a test that starts anew.</summary>
		public static void Reset() {
			foreach (GameObject root in objects.Where(g => g.transform.parent == null).ToList()) {
				DestroyNow(root);
			}
			objects.Clear();
			behaviours.Clear();
			pendingWake.Clear();
			destroyQueue.Clear();
			coroutines.Clear();
			invokes.Clear();
			touching.Clear();
			Errors.Clear();
			pendingLevel = null;
			pendingLevelOperation = null;
			suspended = 0;
			Time.Reset();
			Input.EndFrame();
			Application.loadedLevelName = "";
			Random.generator = new System.Random(0);
			Resources.ClearCache();
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitingOn;
		internal int yieldFrame;
		internal float resumeAt;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine) {
			this.owner = owner;
			stack.Push(routine);
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}
}
