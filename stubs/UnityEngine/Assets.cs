// Stand-in for Unity's assets and Resources: files in the Resources folder beside the program.
// .xml/.txt files give a TextAsset, .prefab files a GameObject (the plain prefab format in
// ../../shared/DESIGN.md). Art that has no file (textures, fonts, animator controllers, atlases) is a
// blank placeholder of the asked type; a prefab or text that has no file gives null, as in Unity.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public string text { get; internal set; }
		internal string file;
		internal DateTime written;
	}

	public class Texture : Object
	{
		public int width { get; internal set; } = 1;
		public int height { get; internal set; } = 1;
	}

	public class Texture2D : Texture
	{
	}

	public class Font : Object
	{
	}

	public class Material : Object
	{
		public Color color { get; set; } = Color.white;
	}

	public class RuntimeAnimatorController : Object
	{
	}

	public static class Resources
	{
		private static readonly string[] textExtensions = { ".xml", ".txt", ".bytes" };
		private static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

		/// <summary>The Resources folder; beside the program unless the start or a test points elsewhere.</summary>
		internal static string folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static Object Load(string path) {
			return LoadFile(path) ?? Blank(path, ArtTypeFor(path));
		}

		public static T Load<T>(string path) where T : Object {
			Object found = LoadFile(path);
			if (found == null) {
				return Blank(path, typeof(T)) as T;
			}
			return found as T;
		}

		/// <summary>Every asset directly in that folder.</summary>
		public static Object[] LoadAll(string path) {
			string directory = Path.Combine(folder, path.Trim('/'));
			if (!Directory.Exists(directory)) {
				return new Object[0];
			}
			return Directory.GetFiles(directory).OrderBy(f => f, StringComparer.Ordinal)
				.Select(f => LoadFile(Path.Combine(path.Trim('/'), Path.GetFileNameWithoutExtension(f))))
				.Where(o => o != null)
				.Distinct()
				.ToArray();
		}

		public static AsyncOperation UnloadUnusedAssets() {
			return new AsyncOperation { isDone = true, progress = 1 };
		}

		internal static void ClearCache() {
			cache.Clear();
		}

		private static Object LoadFile(string path) {
			path = path.Trim('/');
			string basePath = Path.Combine(folder, path);
			// A text the editor's exporters have written again since it was loaded is read anew.
			if (cache.TryGetValue(path, out Object cached) && !(cached is TextAsset text && text.written != File.GetLastWriteTimeUtc(text.file))) {
				return cached;
			}
			Object asset = null;
			foreach (string extension in textExtensions) {
				if (File.Exists(basePath + extension)) {
					asset = new TextAsset { text = File.ReadAllText(basePath + extension), name = Path.GetFileName(path), file = basePath + extension, written = File.GetLastWriteTimeUtc(basePath + extension) };
					break;
				}
			}
			if (asset == null && File.Exists(basePath + ".prefab")) {
				asset = PrefabFile.Read(basePath + ".prefab", Path.GetFileName(path));
			}
			if (asset != null) {
				cache[path] = asset;
			}
			return asset;
		}

		private static Type ArtTypeFor(string path) {
			string top = path.Trim('/').Split('/')[0];
			switch (top) {
				case "Textures": return typeof(Texture2D);
				case "Fonts": return typeof(Font);
				case "Animations": return typeof(RuntimeAnimatorController);
				case "Atlases": return typeof(GameObject);
				default: return null;
			}
		}

		/// <summary>The placeholder for missing art: a blank object of the asked art type; for an
		/// atlas (Atlases/...), a blank prefab carrying NGUI's atlas script.</summary>
		private static Object Blank(string path, Type type) {
			bool atlas = type == typeof(GameObject) && ArtTypeFor(path) == type;
			if (type == null || !(atlas || typeof(Texture).IsAssignableFrom(type) || type == typeof(Font) || type == typeof(RuntimeAnimatorController) || type == typeof(Material))) {
				return null;
			}
			string key = "blank:" + type.Name + ":" + path.Trim('/');
			if (!cache.TryGetValue(key, out Object blank)) {
				PlayerLoop.buildingAssets++;
				blank = atlas ? new GameObject() : (Object)Activator.CreateInstance(type == typeof(Texture) ? typeof(Texture2D) : type);
				blank.name = Path.GetFileName(path.Trim('/'));
				(blank as GameObject)?.AddComponent(PlayerLoop.FindComponentType("UIAtlas"));
				PlayerLoop.buildingAssets--;
				cache[key] = blank;
			}
			return blank;
		}
	}

	/// <summary>Reads the plain prefab format: a component class a line, "tag NAME", "layer N",
	/// "inactive" (the root is stored inactive, as popups are), "inactive PATH" (a child is),
	/// "child PATH: Comp1, Comp2" and "[PATH/]Comp.member = value", where a button's event list
	/// takes "[PATH/]Comp.Method", an object field "@[PATH]", another prefab's path or "none" (left
	/// unwired, no placeholder), and a list one item (an object or a value) a line. '#' starts a
	/// comment.</summary>
	internal static class PrefabFile
	{
		internal static GameObject Read(string file, string name) {
			PlayerLoop.buildingAssets++;
			try {
				GameObject root = new GameObject(name);
				foreach (string raw in File.ReadAllLines(file)) {
					string line = raw.Trim();
					if (line.Length == 0 || line.StartsWith("#")) {
						continue;
					}
					if (line.StartsWith("tag ")) {
						root.tag = line.Substring(4).Trim();
					}
					else if (line == "inactive") {
						root.SetActiveRaw(false);
					}
					else if (line.StartsWith("inactive ")) {
						Child(root, line.Substring(9).Trim()).SetActiveRaw(false);
					}
					else if (line.StartsWith("layer ")) {
						root.layer = int.Parse(line.Substring(6).Trim(), CultureInfo.InvariantCulture);
					}
					else if (line.StartsWith("child ")) {
						int colon = line.IndexOf(':');
						string path = (colon < 0 ? line.Substring(6) : line.Substring(6, colon - 6)).Trim();
						GameObject child = Child(root, path);
						if (colon >= 0) {
							foreach (string component in line.Substring(colon + 1).Split(',').Select(c => c.Trim()).Where(c => c.Length > 0)) {
								Add(child, component, file);
							}
						}
					}
					else if (line.Contains("=")) {
						Assign(root, line, file);
					}
					else {
						Add(root, line, file);
					}
				}
				Placeholders.Fill(root);
				return root;
			}
			finally {
				PlayerLoop.buildingAssets--;
			}
		}

		private static GameObject Child(GameObject root, string path) {
			Transform current = root.transform;
			foreach (string part in path.Split('/')) {
				Transform next = current.Find(part);
				if (next == null) {
					next = new GameObject(part).transform;
					next.SetParentRaw(current);
				}
				current = next;
			}
			return current.gameObject;
		}

		private static void Add(GameObject target, string className, string file) {
			Type type = PlayerLoop.FindComponentType(className);
			if (type == null) {
				throw new UnityException(file + ": no component class named '" + className + "'");
			}
			target.AddComponent(type);
		}

		internal static void Assign(GameObject root, string line, string file) {
			int equals = line.IndexOf('=');
			string target = line.Substring(0, equals).Trim();
			string value = line.Substring(equals + 1).Trim();
			GameObject owner = root;
			int slash = target.LastIndexOf('/');
			if (slash >= 0) {
				owner = Child(root, target.Substring(0, slash));
				target = target.Substring(slash + 1);
			}
			int dot = target.IndexOf('.');
			string className = target.Substring(0, dot);
			string member = target.Substring(dot + 1);
			Component component = owner.GetComponent(className);
			if (component == null) {
				throw new UnityException(file + ": no " + className + " on " + owner.name);
			}
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			FieldInfo field = component.GetType().GetField(member, flags);
			PropertyInfo property = field == null ? component.GetType().GetProperty(member, flags) : null;
			Type type = field?.FieldType ?? property?.PropertyType;
			if (type == null) {
				throw new UnityException(file + ": " + className + " has no member " + member);
			}
			if (value == "none" && field != null && typeof(Object).IsAssignableFrom(type)) {
				owner.unwired.Add(className + "." + member);
				field.SetValue(component, null);
				return;
			}
			object current = field != null ? field.GetValue(component) : property.GetValue(component);
			object parsed = IsEventList(type) ? Bind(root, type, value, current)
				: IsList(type) && value.Length > 0 ? Append(root, type, value, current)
				: typeof(Object).IsAssignableFrom(type) ? Reference(root, value, type) : ParseValue(value, type);
			if (field != null) {
				field.SetValue(component, parsed);
			}
			else {
				property.SetValue(component, parsed);
			}
		}

		/// <summary>A list whose items are made from a target script and a method name, as a
		/// button's event delegates are.</summary>
		private static bool IsEventList(Type type) {
			return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)
				&& type.GetGenericArguments()[0].GetConstructor(new[] { typeof(MonoBehaviour), typeof(string) }) != null;
		}

		/// <summary>"Comp.Method" or "PATH/Comp.Method": adds a delegate calling that script's method.</summary>
		private static object Bind(GameObject root, Type listType, string value, object existing) {
			System.Collections.IList list = (System.Collections.IList)(existing ?? Activator.CreateInstance(listType));
			int slash = value.LastIndexOf('/');
			GameObject owner = slash < 0 ? root : Child(root, value.Substring(0, slash));
			string target = value.Substring(slash + 1);
			int dot = target.IndexOf('.');
			Component script = owner.GetComponent(target.Substring(0, dot));
			list.Add(Activator.CreateInstance(listType.GetGenericArguments()[0], script, target.Substring(dot + 1)));
			return list;
		}

		private static bool IsList(Type type) {
			return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);
		}

		/// <summary>A list takes one more item a line: an object, or a value such as a Vector3.</summary>
		private static object Append(GameObject root, Type listType, string value, object existing) {
			System.Collections.IList list = (System.Collections.IList)(existing ?? Activator.CreateInstance(listType));
			Type item = listType.GetGenericArguments()[0];
			list.Add(typeof(Object).IsAssignableFrom(item) ? Reference(root, value, item) : ParseValue(value, item));
			return list;
		}

		/// <summary>An object field: "@" is the prefab's root and "@PATH" a child of it (the field's
		/// component on it, or the object itself); any other value is the Resources path of another
		/// prefab, as a prefab field refers to one.</summary>
		private static Object Reference(GameObject root, string value, Type type) {
			if (!value.StartsWith("@")) {
				Object asset = Resources.Load(value);
				return typeof(Component).IsAssignableFrom(type) && asset is GameObject prefab ? prefab.GetComponent(type) : asset;
			}
			Transform target = value.Length == 1 ? root.transform : root.transform.Find(value.Substring(1));
			if (target == null) {
				throw new UnityException(root.name + ": no child " + value.Substring(1) + " (yet)");
			}
			if (type == typeof(GameObject)) {
				return target.gameObject;
			}
			return type == typeof(Transform) ? target : target.GetComponent(type);
		}

		internal static object ParseValue(string value, Type type) {
			if (type.IsEnum) {
				return Enum.Parse(type, value);
			}
			if (type == typeof(string)) {
				return value;
			}
			if (type == typeof(bool)) {
				return bool.Parse(value);
			}
			if (value.Length == 0 && typeof(System.Collections.IList).IsAssignableFrom(type)) {
				return Activator.CreateInstance(type);
			}
			if (type == typeof(Vector3) || type == typeof(Vector2)) {
				float[] parts = value.Trim('(', ')').Split(',').Select(p => float.Parse(p, CultureInfo.InvariantCulture)).ToArray();
				return type == typeof(Vector2) ? new Vector2(parts[0], parts[1]) : new Vector3(parts[0], parts[1], parts.Length > 2 ? parts[2] : 0);
			}
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}
	}
}
