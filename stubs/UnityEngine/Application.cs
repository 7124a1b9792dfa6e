// Stand-in for the Unity engine: scene loading, prefs kept in memory, and what the player would see beyond the screen.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Application {
		public static string loadedLevelName => Engine.sceneName;

		public static void Quit() {
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	public static class Screen {
		public static bool fullScreen = true;
	}

	public static class Debug {
		public static void Break() {
			Console.WriteLine("Debug.Break");
		}
	}

	// A key never set reads 0.
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key) => prefs.TryGetValue(key, out object value) ? (int)value : 0;
		public static float GetFloat(string key) => prefs.TryGetValue(key, out object value) ? (float)value : 0;
		public static string GetString(string key) => prefs.TryGetValue(key, out object value) ? (string)value : "";
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static void SetFloat(string key, float value) => prefs[key] = value;
		public static void SetString(string key, string value) => prefs[key] = value;
	}
}

namespace UnityEngine.SceneManagement {
	// The load takes effect at the end of the frame.
	public static class SceneManager {
		public static void LoadScene(string sceneName) {
			LoadScene(Engine.IndexOf(sceneName));
		}

		public static void LoadScene(int sceneBuildIndex) {
			Engine.pending = sceneBuildIndex;
		}
	}
}
