using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace TimeManagerEngine
{
	public static class LocalizationManager
	{
		static Dictionary<string, string> strings;

		// Reads key=value lines from the Localization resource; an unknown key comes back as itself.
		public static string GetLocalizedString(string key)
		{
			if (strings == null)
			{
				TextAsset asset = Resources.Load("Localization") as TextAsset;
				strings = asset.text.Split('\n').Where(l => l.Contains('=')).Select(l => l.Trim().Split('=', 2)).ToDictionary(p => p[0], p => p[1]);
			}
			string text;
			return strings.TryGetValue(key, out text) ? text : key;
		}
	}
}
