// Stand-in for Unity's engine (not Unity): scene loading, saves and the log, with only the members
// that the game's scripts and the player call.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public static class Application {
		public static string persistentDataPath = ".";

		/// <summary>
		/// The named scene replaces the current one after the current frame.
		/// </summary>
		public static void LoadLevel(string name) {
			Engine.pending = name;
		}

		/// <summary>
		/// No browser here: prints the address.
		/// </summary>
		public static void OpenURL(string url) {
			Console.WriteLine("open " + url);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Kept in a plain text file of key=value lines in persistentDataPath, written on each SetInt.
	/// </summary>
	public static class PlayerPrefs {
		static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>(StringComparer.Ordinal);
		static string loadedFrom;

		static string file {
			get { return Path.Combine(Application.persistentDataPath, "prefs.txt"); }
		}

		static SortedDictionary<string, int> Values() {
			if (loadedFrom != file) {
				loadedFrom = file;
				values.Clear();
				if (File.Exists(file)) {
					foreach (string line in File.ReadAllLines(file)) {
						int eq = line.IndexOf('=');
						if (eq > 0) {
							values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
						}
					}
				}
			}
			return values;
		}

		/// <summary>
		/// 0 when the key is missing.
		/// </summary>
		public static int GetInt(string key) {
			int value;
			return Values().TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			Values()[key] = value;
			Save();
		}

		static void Save() {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values) {
				lines.Add(pair.Key + "=" + pair.Value);
			}
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(file, lines);
		}
	}
}
