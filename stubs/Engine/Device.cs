// Stand-in for the Unity engine's settings and device: PlayerPrefs (one file in the working folder),
// Time, Screen, Input, Application (level loads through Host, URLs, quit, screenshots), Handheld,
// Debug and Gizmos. Not the engine; device requests are written to Host.Log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.json";
		static Dictionary<string, int> ints;
		static Dictionary<string, string> strings;

		class Saved { public Dictionary<string, int> Ints { get; set; } public Dictionary<string, string> Strings { get; set; } }

		static void Read()
		{
			if (ints != null) return;
			Saved saved = File.Exists(FileName) ? JsonSerializer.Deserialize<Saved>(File.ReadAllText(FileName)) : new Saved();
			ints = saved.Ints ?? new Dictionary<string, int>();
			strings = saved.Strings ?? new Dictionary<string, string>();
		}

		public static int GetInt(string key) { Read(); return ints.TryGetValue(key, out int v) ? v : 0; }
		public static string GetString(string key) { Read(); return strings.TryGetValue(key, out string v) ? v : ""; }
		public static bool HasKey(string key) { Read(); return ints.ContainsKey(key) || strings.ContainsKey(key); }
		public static void SetInt(string key, int value) { Read(); strings.Remove(key); ints[key] = value; }
		public static void SetString(string key, string value) { Read(); ints.Remove(key); strings[key] = value; }
		public static void Save() { Read(); File.WriteAllText(FileName, JsonSerializer.Serialize(new Saved { Ints = ints, Strings = strings })); }
		public static void DeleteAll() { ints = new Dictionary<string, int>(); strings = new Dictionary<string, string>(); }
	}

	public static class Time
	{
		public static float deltaTime, time, timeScale = 1;
	}

	public enum ScreenOrientation { Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight }

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Screen
	{
		public static int sleepTimeout, width = 1920, height = 1080;
		// At 160 dots an inch one density-independent pixel is one pixel; a test may set another.
		public static float dpi = 160;
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
	}

	public enum KeyCode { Escape, F9 }

	public class Gyroscope
	{
		public bool enabled;
		public Quaternion attitude = Quaternion.identity;
	}

	public static class Input
	{
		public static Gyroscope gyro = new Gyroscope();
		public static bool GetKeyDown(KeyCode key) { return Host.keys.Contains(key); }
		public static bool GetKeyDown(string name) { return Enum.TryParse(name, true, out KeyCode key) && GetKeyDown(key); }
	}

	public class AsyncOperation
	{
		internal string level;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
	}

	public static class Application
	{
		/// <summary>
		/// isEditor is fixed at false in this stub, unlike Unity, which gives true when running in
		/// the editor.
		/// </summary>
		public static bool isEditor { get { return false; } }
		public static string loadedLevelName { get; internal set; } = "";

		public static void OpenURL(string url) { Host.Write("OpenURL " + url); }
		public static void Quit() { Host.Write("Quit"); }

		/// <summary>
		/// CaptureScreenshot writes an empty file in this stub, unlike Unity, which saves a PNG
		/// image of the screen.
		/// </summary>
		public static void CaptureScreenshot(string filename)
		{
			File.WriteAllBytes(filename, new byte[0]);
			Host.Write("CaptureScreenshot " + filename);
		}

		public static void LoadLevel(string name)
		{
			// When called outside a frame, this stub replaces the level at once, unlike Unity,
			// which finishes the load only at the frame's end. When called inside a frame, the
			// load is held in pending and done after the frame.
			if (Host.inFrame) Host.pending = name;
			else Host.Load(name);
		}

		public static void LoadLevel(int index) { LoadLevel(Host.BuildList[index]); }

		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation { level = name };
			Host.loading.Add(op);
			return op;
		}
	}

	public enum AndroidActivityIndicatorStyle { Large }

	public static class Handheld
	{
		/// <summary>
		/// SetActivityIndicatorStyle has an empty body in this stub, unlike Unity, which sets the
		/// spinner style used on Android.
		/// </summary>
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { Host.Write("StartActivityIndicator"); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Gizmos
	{
		public static Color color;
	}
}
