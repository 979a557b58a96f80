// Stand-ins for outside code the scripts call: the UnityScript runtime's Array (UnityScript.Lang,
// on its base in Boo.Lang) and the device's share sheet (SocialNetworks), which is written to Host.Log.
using System.Collections.Generic;

namespace Boo.Lang
{
	public class List
	{
		protected readonly List<object> items = new List<object>();
	}
}

namespace UnityScript.Lang
{
	public class Array : Boo.Lang.List
	{
		public int length { get { return items.Count; } }

		// Setting at or past the length grows the array.
		public object this[int index]
		{
			get { return items[index]; }
			set { while (items.Count <= index) items.Add(null); items[index] = value; }
		}
	}
}

public static class SocialNetworks
{
	public static void ShareURL(string title, string url) { UnityEngine.Host.Write("Share " + title + " " + url); }
}
