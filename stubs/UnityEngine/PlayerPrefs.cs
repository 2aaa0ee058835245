// Stand-in for Unity's PlayerPrefs: kept in memory, read from one file on first use and written to it
// when the application quits. The file's path comes from the environment variable GAME_PLAYERPREFS
// (default: PlayerPrefs.txt in the working folder), so tests and tries use their own.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private static Dictionary<string, object> values;

		internal static string FilePath {
			get { return Environment.GetEnvironmentVariable("GAME_PLAYERPREFS") ?? "PlayerPrefs.txt"; }
		}

		private static Dictionary<string, object> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, object>();
					ReadFile();
				}
				return values;
			}
		}

		public static bool HasKey(string key) {
			return Values.ContainsKey(key);
		}

		public static int GetInt(string key) {
			return Values.TryGetValue(key, out object v) && v is int i ? i : 0;
		}

		public static float GetFloat(string key) {
			return Values.TryGetValue(key, out object v) && v is float f ? f : 0f;
		}

		public static string GetString(string key) {
			return Values.TryGetValue(key, out object v) && v is string s ? s : "";
		}

		public static void SetInt(string key, int value) {
			Values[key] = value;
		}

		public static void SetFloat(string key, float value) {
			Values[key] = value;
		}

		public static void SetString(string key, string value) {
			Values[key] = value ?? "";
		}

		public static void DeleteAll() {
			Values.Clear();
		}

		/// <summary>Forgets what is in memory; the next use reads the file again.</summary>
		internal static void Forget() {
			values = null;
		}

		private static void ReadFile() {
			if (!File.Exists(FilePath)) {
				return;
			}
			foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8)) {
				string[] parts = line.Split('\t');
				if (parts.Length != 3) {
					continue;
				}
				string key = Unescape(parts[1]);
				string value = Unescape(parts[2]);
				switch (parts[0]) {
					case "int": values[key] = int.Parse(value, CultureInfo.InvariantCulture); break;
					case "float": values[key] = float.Parse(value, CultureInfo.InvariantCulture); break;
					default: values[key] = value; break;
				}
			}
		}

		/// <summary>One line a key: type, key and value, separated by tabs.</summary>
		internal static void WriteFile() {
			StringBuilder text = new StringBuilder();
			foreach (KeyValuePair<string, object> pair in Values) {
				string type = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
				string value = pair.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
				text.Append(type).Append('\t').Append(Escape(pair.Key)).Append('\t').Append(Escape(value)).Append('\n');
			}
			string directory = Path.GetDirectoryName(Path.GetFullPath(FilePath));
			Directory.CreateDirectory(directory);
			File.WriteAllText(FilePath, text.ToString(), Encoding.UTF8);
		}

		private static string Escape(string s) {
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		private static string Unescape(string s) {
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < s.Length; i++) {
				if (s[i] == '\\' && i + 1 < s.Length) {
					char next = s[++i];
					result.Append(next == 't' ? '\t' : next == 'n' ? '\n' : next == 'r' ? '\r' : next);
				}
				else {
					result.Append(s[i]);
				}
			}
			return result.ToString();
		}
	}
}
