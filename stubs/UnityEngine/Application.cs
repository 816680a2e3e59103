// Stand-in for Unity's engine: Application (platform, level loading, quit), Screen, Time, Debug, Resources,
// WWWForm and the script attributes.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }

	public static class Application
	{
		public static RuntimePlatform platform { get { return EngineHost.Platform; } }
		/// <summary>
		/// Always false in this stub, unlike Unity, which gives true when run in the Editor.
		/// </summary>
		public static bool isEditor { get { return false; } }
		/// <summary>
		/// Always true here; Unity gives false in the Editor outside Play mode.
		/// </summary>
		public static bool isPlaying { get { return true; } }
		public static bool isLoadingLevel { get { return EngineHost.pendingLevel >= 0; } }

		// the level is built at the start of the next frame; the async load one frame later
		public static void LoadLevel(int index) { EngineHost.RequestLoad(index, 0); }
		public static void LoadLevel(string name) { EngineHost.RequestLoad(EngineHost.SceneIndex(name), 0); }
		public static void LoadLevelAsync(int index) { EngineHost.RequestLoad(index, 1); }
		public static void LoadLevelAsync(string name) { EngineHost.RequestLoad(EngineHost.SceneIndex(name), 1); }

		// a player saves its preferences on quitting
		public static void Quit()
		{
			PlayerPrefs.Save();
			EngineHost.QuitRequested = true;
		}
	}

	public static class Screen
	{
		public static int width { get { return EngineHost.ScreenWidth; } }
		public static int height { get { return EngineHost.ScreenHeight; } }
	}

	public static class Time
	{
		public static float time { get { return EngineHost.time; } }
		public static float deltaTime { get { return EngineHost.deltaTime; } }
		public static float timeScale { get { return EngineHost.timeScale; } set { EngineHost.timeScale = value; } }
		public static int frameCount { get { return EngineHost.frame; } }
	}

	// quiet unless the environment variable UNITY_STUB_LOG is set
	public static class Debug
	{
		static readonly bool on = Environment.GetEnvironmentVariable("UNITY_STUB_LOG") != null;
		static void Write(string kind, object message) { if (on) Console.Error.WriteLine(kind + (message == null ? "Null" : message.ToString())); }

		public static void Log(object message) { Write("", message); }
		public static void LogWarning(object message) { Write("Warning: ", message); }
		public static void LogError(object message) { Write("Error: ", message); }
		/// <summary>
		/// Does nothing here, unlike Unity, which pauses the Editor.
		/// </summary>
		public static void Break() { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	// placeholder assets beside the program, typed by extension
	public static class Resources
	{
		static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		internal static void Reset() { loaded.Clear(); }

		public static Object Load(string path)
		{
			Object o;
			if (loaded.TryGetValue(path, out o)) return o;
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (File.Exists(file + ".png")) o = new Texture2D();
			else if (File.Exists(file + ".ttf")) o = new Font();
			else if (File.Exists(file + ".guiskin")) o = new GUISkin();
			else return null;
			o.name = Path.GetFileName(path);
			loaded[path] = o;
			return o;
		}
	}

	public sealed class WWWForm
	{
		internal List<KeyValuePair<string, object>> fields = new List<KeyValuePair<string, object>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, object>(fieldName, value)); }
		/// <summary>
		/// The file name is dropped in this stub; Unity sends it with the upload.
		/// </summary>
		public void AddBinaryData(string fieldName, byte[] contents, string fileName) { fields.Add(new KeyValuePair<string, object>(fieldName, contents)); }
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
}
