// Stand-in for Unity's static services: Time, Input, Application, SceneManager, PlayerPrefs
// (ints in a small text file), Screen and Physics.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { None, Space, Escape, UpArrow, DownArrow, LeftArrow, RightArrow }

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static bool mouse;

		public static Vector3 mousePosition { get; private set; }

		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetKeyUp(KeyCode key) => up.Contains(key);
		public static bool GetKeyDown(string name) => GetKeyDown(Parse(name));
		/// <summary>
		/// True only for button 0, from a Click until EndFrame; Unity's stays true as long as the
		/// button is held.
		/// </summary>
		public static bool GetMouseButton(int button) => button == 0 && mouse;

		/// <summary>Unity's key names ("space", "escape", "up") or KeyCode names.</summary>
		public static KeyCode Parse(string name)
		{
			switch (name.ToLowerInvariant())
			{
				case "up": return KeyCode.UpArrow;
				case "down": return KeyCode.DownArrow;
				case "left": return KeyCode.LeftArrow;
				case "right": return KeyCode.RightArrow;
			}
			// An unknown name gives KeyCode.None and so false, where Unity's GetKeyDown(string)
			// throws for it.
			return Enum.TryParse(name, true, out KeyCode key) ? key : KeyCode.None;
		}

		internal static void Press(KeyCode key) { if (held.Add(key)) down.Add(key); }
		internal static void Lift(KeyCode key) { if (held.Remove(key)) up.Add(key); }
		internal static void Click(Vector3 position) { mousePosition = position; mouse = true; }

		internal static void EndFrame() { down.Clear(); up.Clear(); mouse = false; }
		internal static void Clear() { EndFrame(); held.Clear(); mousePosition = Vector3.zero; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(string name) => Host.LoadScene(name);
		public static void OpenURL(string url) => Host.Log("OpenURL: " + url);
		public static void Quit() => Host.Quit = true;
	}

	public static class PlayerPrefs
	{
		/// <summary>The host's: the file that keeps the values between launches.</summary>
		public static string path = "playerprefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values => values ??= File.Exists(path)
			? File.ReadAllLines(path).Select(l => l.Split('=')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) ? v : defaultValue;

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			// Rewrites the file on every call; Unity keeps values in memory until PlayerPrefs.Save
			// or quit.
			File.WriteAllLines(path, Values.Select(p => p.Key + "=" + p.Value));
		}

		internal static void Forget() => values = null;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int width { get; private set; } = 854;
		public static int height { get; private set; } = 480;
		public static int sleepTimeout;

		public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Host.Raycast(ray, out hitInfo);
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Host.LoadScene(sceneName);
	}
}
