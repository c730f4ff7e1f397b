// Stand-in for Unity's PlayerPrefs: typed values kept for real in a JSON file whose path is the
// setting PLAYERPREFS_FILE (default: playerprefs.json in the working folder).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine {
	public static class PlayerPrefs {
		// key -> [type, value]; type is "int", "float" or "string".
		static Dictionary<string, string[]> values;

		static string file { get { return Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE") ?? "playerprefs.json"; } }

		internal static void reload () { values = null; }

		static Dictionary<string, string[]> all {
			get {
				if (values == null)
					values = File.Exists (file) ? JsonSerializer.Deserialize<Dictionary<string, string[]>> (File.ReadAllText (file)) : new Dictionary<string, string[]> ();
				return values;
			}
		}

		static string get (string key, string type) {
			string[] entry;
			return all.TryGetValue (key, out entry) && entry[0] == type ? entry[1] : null;
		}

		public static bool HasKey (string key) { return all.ContainsKey (key); }
		public static void DeleteKey (string key) { all.Remove (key); }
		/// <summary>
		/// Values reach the file only when this is called. Unity also writes preferences when the
		/// application quits; here, unsaved values stay only in memory.
		/// </summary>
		public static void Save () { File.WriteAllText (file, JsonSerializer.Serialize (all)); }

		public static void SetInt (string key, int value) { all[key] = new[] { "int", value.ToString (CultureInfo.InvariantCulture) }; }
		public static void SetFloat (string key, float value) { all[key] = new[] { "float", value.ToString ("R", CultureInfo.InvariantCulture) }; }
		public static void SetString (string key, string value) { all[key] = new[] { "string", value }; }

		public static int GetInt (string key, int defaultValue = 0) {
			string value = get (key, "int");
			return value == null ? defaultValue : int.Parse (value, CultureInfo.InvariantCulture);
		}
		public static float GetFloat (string key, float defaultValue = 0f) {
			string value = get (key, "float");
			return value == null ? defaultValue : float.Parse (value, CultureInfo.InvariantCulture);
		}
		public static string GetString (string key, string defaultValue = "") { return get (key, "string") ?? defaultValue; }
	}
}
