// Stand-ins for two engine services: Unity Analytics (UnityEngine.Cloud.Analytics) and Unity Ads
// (UnityEngine.Advertisements). No server is reached: each request is written to Host.Log.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Cloud.Analytics
{
	public static class UnityAnalytics
	{
		public static void StartSDK(string projectId) { Host.Write("Analytics start " + projectId); }

		public static void CustomEvent(string name, IDictionary<string, object> data)
		{
			Host.Write("Analytics event " + name + " " + string.Join(", ", data.Select(p => p.Key + "=" + p.Value)));
		}
	}
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions { public Action<ShowResult> resultCallback { get; set; } }

	public static class Advertisement
	{
		/// <summary>(host) How the next videos end; a test may set Skipped or Failed.</summary>
		public static ShowResult result = ShowResult.Finished;
		public static bool isInitialized { get; private set; }

		public static void Initialize(string appId) { isInitialized = true; }
		public static bool IsReady() { return isInitialized; }
		public static void Show() { Host.Write("Unity Ads show"); }

		public static void Show(string zoneId, ShowOptions options)
		{
			Host.Write("Unity Ads show video " + zoneId);
			options.resultCallback(result);
		}

		internal static void Reset() { isInitialized = false; result = ShowResult.Finished; }
	}
}
