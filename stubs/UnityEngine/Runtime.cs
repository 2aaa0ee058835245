// Stand-in for the engine's application, time, screen, input, camera, animator, audio, log and web
// classes: plain objects that keep their state and answer from it. No renderer, no device, no network.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public enum SystemLanguage
	{
		English,
		German
	}

	public enum FontStyle
	{
		Normal,
		Bold,
		Italic,
		BoldAndItalic
	}

	public class UnityException : Exception
	{
		public UnityException(string message) : base(message) {
		}
	}

	public static class Debug
	{
		/// <summary>Where the log goes; the start and the tests may point it elsewhere.</summary>
		internal static Action<string> output = line => Console.Error.WriteLine(line);

		public static void Log(object message) {
			output(message == null ? "Null" : message.ToString());
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		public static bool isEditor {
			get { return false; }
		}

		/// <summary>The project's Assets folder, as in the editor: its Resources folder, which the
		/// editor's exporters write into, is the one the game loads from.</summary>
		public static string dataPath {
			get { return System.IO.Path.GetDirectoryName(Resources.folder.TrimEnd('/', '\\')); }
		}

		public static SystemLanguage systemLanguage { get; internal set; } = SystemLanguage.English;

		public static void LoadLevel(string name) {
			PlayerLoop.RequestLevel(name);
		}

		public static AsyncOperation LoadLevelAsync(string name) {
			return PlayerLoop.RequestLevel(name);
		}

		public static void OpenURL(string url) {
			Debug.Log("Application.OpenURL: " + url);
		}

		public static void CaptureScreenshot(string filename) {
			Debug.Log("Application.CaptureScreenshot: " + filename + " (nothing is rendered here)");
		}
	}

	public static class Time
	{
		private static float timeScaleValue = 1;

		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static int frameCount { get; private set; }

		public static float timeScale {
			get { return timeScaleValue; }
			set { timeScaleValue = Math.Max(0, value); }
		}

		internal static void BeginFrame(float step) {
			frameCount++;
			unscaledDeltaTime = step;
			deltaTime = step * timeScaleValue;
			time += deltaTime;
		}

		internal static void Reset() {
			time = 0;
			deltaTime = 0;
			unscaledDeltaTime = 0;
			frameCount = 0;
			timeScaleValue = 1;
		}
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1024;
		public static int height { get; internal set; } = 768;
		public static float dpi { get; internal set; }
	}

	public static class SystemInfo
	{
		public static int maxTextureSize { get; internal set; } = 4096;
	}

	/// <summary>The mouse as the start sets it: a position, and presses and releases that last one frame.</summary>
	public static class Input
	{
		private static readonly HashSet<int> down = new HashSet<int>();
		private static readonly HashSet<int> up = new HashSet<int>();

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button) {
			return down.Contains(button);
		}

		public static bool GetMouseButtonUp(int button) {
			return up.Contains(button);
		}

		internal static void Press(int button) {
			down.Add(button);
		}

		internal static void Release(int button) {
			up.Add(button);
		}

		internal static void EndFrame() {
			down.Clear();
			up.Clear();
		}
	}

	/// <summary>A camera that looks straight along z, orthographic as NGUI's UI camera: the screen's
	/// centre is the world's origin and its height two world units.</summary>
	public class Camera : Behaviour
	{
		[SerializeField] private Color m_BackgroundColor;

		public static Camera main {
			get { return PlayerLoop.ActiveObjects().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}

		public Color backgroundColor {
			get { return m_BackgroundColor; }
			set { m_BackgroundColor = value; }
		}

		public Ray ScreenPointToRay(Vector3 position) {
			Vector3 world = ScreenToWorldPoint(position);
			return new Ray(new Vector3(world.x, world.y, -100000), Vector3.forward);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position) {
			float half = Screen.height / 2f;
			return new Vector3((position.x - Screen.width / 2f) / half, (position.y - half) / half, position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position) {
			float half = Screen.height / 2f;
			return new Vector3(position.x * half + Screen.width / 2f, position.y * half + half, position.z);
		}
	}

	/// <summary>Keeps the parameters the scripts set; no animation is played.</summary>
	public class Animator : Behaviour
	{
		internal readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		internal readonly HashSet<string> triggers = new HashSet<string>();

		[SerializeField] private float m_Speed = 1;
		[SerializeField] private RuntimeAnimatorController m_Controller;
		/// <summary>The events at the end of the controller's clips, "Trigger:Method" each. The
		/// controller asset is missing, so the scene or prefab that holds the Animator names them.</summary>
		[SerializeField] private List<string> m_ClipEvents = new List<string>();
		/// <summary>What a clip shows or hides when it plays, "Trigger:PATH=true" or "=false" each:
		/// a child of this object that the clip leaves active or inactive.</summary>
		[SerializeField] private List<string> m_ClipStates = new List<string>();

		/// <summary>How long a clip plays before its end event.</summary>
		internal const float ClipLength = 0.5f;

		public float speed {
			get { return m_Speed; }
			set { m_Speed = value; }
		}

		public RuntimeAnimatorController runtimeAnimatorController {
			get { return m_Controller; }
			set { m_Controller = value; }
		}

		/// <summary>Starts the trigger's clip; the method its end event names is sent to this
		/// object's scripts when the clip ends.</summary>
		public void SetTrigger(string name) {
			triggers.Add(name);
			foreach (string[] state in m_ClipStates.Where(e => e.StartsWith(name + ":")).Select(e => e.Substring(name.Length + 1).Split('='))) {
				transform.Find(state[0]).gameObject.SetActive(bool.Parse(state[1]));
			}
			foreach (string clipEvent in m_ClipEvents.Where(e => e.StartsWith(name + ":"))) {
				string method = clipEvent.Substring(name.Length + 1);
				foreach (MonoBehaviour script in gameObject.GetComponents<MonoBehaviour>().Where(b => PlayerLoop.FindMethod(b.GetType(), method, 0) != null)) {
					PlayerLoop.QueueInvoke(script, method, ClipLength);
				}
			}
		}

		public void ResetTrigger(string name) {
			triggers.Remove(name);
		}

		public void SetBool(string name, bool value) {
			bools[name] = value;
		}
	}

	public class AudioSource : Behaviour
	{
		[SerializeField] private float m_Pitch = 1;

		public float pitch {
			get { return m_Pitch; }
			set { m_Pitch = value; }
		}
	}

	public sealed class WWWForm
	{
		private readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) {
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}

		public byte[] data {
			get { return Encoding.UTF8.GetBytes(string.Join("&", fields.Select(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value ?? "")))); }
		}

		public Hashtable headers {
			get { return new Hashtable { { "Content-Type", "application/x-www-form-urlencoded" } }; }
		}
	}

	/// <summary>A web request that is never sent: no run here reaches a server, so it ends at once
	/// with an error.</summary>
	public sealed class WWW : AsyncOperation
	{
		public string error { get; private set; }

		public WWW(string url, byte[] postData, Hashtable headers) {
			Debug.Log("WWW: request to " + url + " not sent (no network here)");
			error = "no network here";
			isDone = true;
			progress = 1;
		}
	}
}
