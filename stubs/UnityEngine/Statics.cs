// Stand-in for Unity's engine, not the engine itself: saved settings, input, the application,
// the screen, time and the immediate-mode GUI. A host sets the input and reads what was asked for.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Saved settings, kept in memory; a missing key reads as 0 or "".</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
	}

	/// <summary>Input as the host sets it; the mouse buttons pressed are cleared at the end of each frame.</summary>
	public static class Input
	{
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly HashSet<string> buttons = new HashSet<string>();
		public static readonly HashSet<int> mouseButtonsDown = new HashSet<int>();
		public static Vector3 mousePosition;

		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
		public static bool GetButton(string buttonName) => buttons.Contains(buttonName);
		public static bool GetMouseButtonDown(int button) => mouseButtonsDown.Contains(button);
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>The last address opened, and whether the game asked to quit.</summary>
		public static string openedURL;
		public static bool quitted;

		/// <summary>At the end of the frame the scene's objects go and the level is named loaded.</summary>
		public static void LoadLevel(string name) => PlayerLoop.levelToLoad = name;
		public static void OpenURL(string url) => openedURL = url;
		public static void Quit() => quitted = true;
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	/// <summary>Draws nothing; the last texture drawn and where are kept.</summary>
	public static class GUI
	{
		public static Color color = new Color(1, 1, 1, 1);
		public static int depth;
		public static Texture lastTexture;
		public static Rect lastRect;

		public static void DrawTexture(Rect position, Texture image)
		{
			lastRect = position;
			lastTexture = image;
		}
	}
}
