// Stand-in for the Unity engine's player: platform, language and reachability set by the host
// (defaults from this machine), opened addresses and loaded scenes kept, the log on standard output,
// sprites loaded from the Resources folder beside the running program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor,
		WindowsEditor,
		LinuxPlayer,
		IPhonePlayer,
		Android
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public enum SystemLanguage
	{
		Chinese,
		Dutch,
		English,
		French,
		German,
		Italian,
		Japanese,
		Polish,
		Portuguese,
		Russian,
		Spanish,
		Unknown
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static SystemLanguage systemLanguage = Enum.TryParse((CultureInfo.CurrentUICulture.IsNeutralCulture ? CultureInfo.CurrentUICulture : CultureInfo.CurrentUICulture.Parent).EnglishName, out SystemLanguage language) ? language : SystemLanguage.Unknown;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static readonly List<string> openedURLs = new List<string>();
		public static readonly List<string> loadedLevels = new List<string>();

		/// <summary>
		/// This stub only records the address in openedURLs and logs it. Unity's OpenURL opens the
		/// address in the system's browser.
		/// </summary>
		public static void OpenURL(string url)
		{
			openedURLs.Add(url);
			Debug.Log("OpenURL " + url);
		}

		public static void LoadLevelAdditive(string name)
		{
			loadedLevels.Add(name);
		}

		public static bool UnloadLevel(string name)
		{
			return loadedLevels.Remove(name);
		}
	}

	public static class Screen
	{
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Sprite : Object
	{
	}

	public static class Resources
	{
		/// <summary>
		/// Only .png files beside the running program become Sprites here. Unity loads any asset
		/// type built from Resources folders.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!systemTypeInstance.IsAssignableFrom(typeof(Sprite)) || !File.Exists(file))
				return null;
			return new Sprite { name = Path.GetFileName(path) };
		}
	}
}
