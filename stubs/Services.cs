// Stand-in for Unity's services (UnityEngine): input, application, scene loading, time, coroutines' waits,
// PlayerPrefs and the log. The host feeds and reads them.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Host.down == key;
		public static bool GetKeyUp(KeyCode key) => Host.up == key;
	}

	public static class Application
	{
		// Loads at the end of the frame.
		public static void LoadLevel(string name) => Host.sceneToLoad = name ?? "";

		public static AsyncOperation LoadLevelAsync(string name)
		{
			LoadLevel(name);
			return Host.loading = new AsyncOperation();
		}

		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Host.quit = true;
		}
	}

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal readonly double until;

		// Counts scaled time.
		public WaitForSeconds(float seconds) => until = Host.time + seconds;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime => 1 / 60f * timeScale;
	}

	public static class Debug
	{
		public static void Log(object message) => Host.log.Add(message?.ToString() ?? "Null");
	}

	public static class PlayerPrefs
	{
		public static void SetInt(string key, int value) => Host.prefs[key] = value;
		public static int GetInt(string key) => Host.prefs.GetValueOrDefault(key);
		public static bool HasKey(string key) => Host.prefs.ContainsKey(key);

		// Writes to the file that the player was given, if any.
		public static void Save()
		{
			if (Host.prefsFile != null)
				File.WriteAllLines(Host.prefsFile, Host.prefs.Select(p => p.Key + "=" + p.Value));
		}
	}
}

namespace UnityEngine.SceneManagement
{
	// Only so that the scripts' using finds the namespace.
	public static class SceneManager { }
}
