// Stand-in for the Unity engine, which is not rebuilt here: only the members that LanguageScript calls.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public class MonoBehaviour {
	}

	public class TextAsset {
		public string text;
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	// Keeps its values in memory for the run.
	public static class PlayerPrefs {
		private static readonly Dictionary<string, string> werte = new Dictionary<string, string>();

		public static string GetString(string key) {
			return werte.TryGetValue(key, out var wert) ? wert : string.Empty;
		}

		public static void SetString(string key, string value) {
			werte[key] = value;
		}
	}

	public static class Resources {
		// Reads Resources/<path>.txt beside the program; null where there is none.
		public static object Load(string path) {
			var datei = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists(datei) ? new TextAsset { text = File.ReadAllText(datei) } : null;
		}
	}
}
