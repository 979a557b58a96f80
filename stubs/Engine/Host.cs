// Stand-in for the Unity engine's player loop: frames, Invoke timers, coroutines, simple physics,
// level loading through builders that the host registers, and one log list of what the stand-ins
// were asked to do. Not the engine; the host (example/, tests/) plays the engine's part with it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>(host) One builder for each level name; it creates the level's objects and wires their fields.</summary>
		public static readonly Dictionary<string, Action> Levels = new Dictionary<string, Action>();
		/// <summary>(host) The build list, for Application.LoadLevel(index).</summary>
		public static string[] BuildList = new string[0];
		/// <summary>(host) What the stand-ins of devices and services were asked to do, one line each.</summary>
		public static readonly List<string> Log = new List<string>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Timer> invokes = new List<Timer>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static bool building, inFrame;
		internal static string pending;
		static int frameCount;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal class Timer { public MonoBehaviour owner; public string method; public float due; }

		internal class Routine
		{
			public MonoBehaviour owner;
			public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
			object wait;
			float until;
			int frame;

			public bool Ready()
			{
				if (frame == frameCount) return false;
				if (wait is WaitForSeconds) return Time.time >= until;
				return !(wait is AsyncOperation op) || op.isDone;
			}

			// Runs the routine to its next yield; false once it has ended.
			public bool Step()
			{
				frame = frameCount;
				while (stack.Count > 0)
				{
					IEnumerator e = stack.Peek();
					if (!e.MoveNext()) { stack.Pop(); continue; }
					if (e.Current is IEnumerator inner) { stack.Push(inner); continue; }
					wait = e.Current;
					if (wait is WaitForSeconds w) until = Time.time + w.seconds;
					return true;
				}
				return false;
			}
		}

		internal static void Write(string line)
		{
			Console.WriteLine(line);
			Log.Add(line);
		}

		internal static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name);
			return methods[(type, name)] = found;
		}

		/// <summary>(host) Holds a key down for the next frame only.</summary>
		public static void Press(KeyCode key) { keys.Add(key); }

		static IEnumerable<MonoBehaviour> Running()
		{
			return objects.ToList().SelectMany(go => go.components.OfType<MonoBehaviour>().ToList()).Where(b => b.running);
		}

		/// <summary>(host) Runs one frame of the given seconds of unscaled time.</summary>
		public static void Frame(float seconds = 1f / 60)
		{
			inFrame = true;
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Running().ToList())
				if (!b.started && b.running) { b.started = true; b.Call("Start"); }
			foreach (string message in new[] { "Update", "LateUpdate", "OnGUI" })
				foreach (MonoBehaviour b in Running().ToList())
					if (b.started && b.running) b.Call(message);
			foreach (Timer t in invokes.Where(t => t.due <= Time.time).OrderBy(t => t.due).ToList())
			{
				invokes.Remove(t);
				if (!t.owner.destroyed) t.owner.Call(t.method);
			}
			foreach (Routine r in routines.ToList())
				if (r.owner.destroyed || (r.Ready() && !r.Step())) routines.Remove(r);
			foreach (GameObject go in objects.ToList())
			{
				Rigidbody body = go.GetComponent<Rigidbody>();
				if (body != null && !body.isKinematic && !go.destroyed && go.activeInHierarchy)
					go.transform.position += body.velocity * Time.deltaTime;
			}
			inFrame = false;
			keys.Clear();
			foreach (AsyncOperation op in loading.ToList())
			{
				if (op.progress < 0.9f) { op.progress = Math.Min(0.9f, op.progress + 0.3f); continue; }
				loading.Remove(op);
				op.isDone = true;
				Load(op.level);
			}
			if (pending != null) { string level = pending; pending = null; Load(level); }
		}

		/// <summary>(host) Runs frames for the given seconds of unscaled time.</summary>
		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds - 0.0001f; t += 1f / 60) Frame();
		}

		internal static void Load(string level)
		{
			foreach (GameObject go in objects.ToList())
			{
				Transform root = go.transform;
				while (root.parent != null) root = root.parent;
				if (!root.gameObject.kept) go.Remove(true);
			}
			Application.loadedLevelName = level;
			building = true;
			try { if (Levels.TryGetValue(level, out Action build)) build(); }
			finally { building = false; }
			foreach (GameObject go in objects.ToList()) go.Refresh();
		}

		/// <summary>(host) Starts afresh: every object unloaded, kept ones too; log and PlayerPrefs emptied.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToList()) go.Remove(false);
			invokes.Clear();
			routines.Clear();
			loading.Clear();
			keys.Clear();
			Log.Clear();
			pending = null;
			inFrame = building = false;
			PlayerPrefs.DeleteAll();
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			Screen.sleepTimeout = 0;
			Screen.orientation = ScreenOrientation.LandscapeLeft;
			Screen.dpi = 160;
			Input.gyro = new Gyroscope();
			AudioListener.volume = 1;
			Application.loadedLevelName = "";
			UnityEngine.Advertisements.Advertisement.Reset();
			GoogleMobileAds.Api.RewardBasedVideoAd.Instance = new GoogleMobileAds.Api.RewardBasedVideoAd();
			GoogleMobileAds.Api.NativeExpressAdView.failNextLoad = false;
			Heyzap.HZInterstitialAd.Reset();
			AdColony.Ads.Reset();
			AppLovin.Reset();
			OnePF.OpenIAB.Reset();
		}
	}
}
