// Stand-in for the Unity engine's static services (Unity is not on this machine): input the host
// sets, time the host advances, in-memory prefs, and resources read from the Resources folder.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static string[] joystickNames = new string[0];
		static HashSet<string> held = new HashSet<string>();
		static HashSet<string> pressedThisFrame = new HashSet<string>();

		/// <summary>
		/// Host side: holds or releases a button; a new hold counts as pressed until the frame ends.
		/// </summary>
		public static void SetButton(string buttonName, bool down){
			if(!down) held.Remove(buttonName);
			else if(held.Add(buttonName)) pressedThisFrame.Add(buttonName);
		}

		public static bool GetButton(string buttonName){
			return held.Contains(buttonName);
		}

		public static bool GetButtonDown(string buttonName){
			return pressedThisFrame.Contains(buttonName);
		}

		public static string[] GetJoystickNames(){
			return joystickNames;
		}

		internal static void EndFrame(){
			pressedThisFrame.Clear();
		}
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Random {
		static System.Random generator = new System.Random();

		public static float value {
			get { return (float)generator.NextDouble(); }
		}
	}

	public static class Debug {
		public static void Log(object message){
			Console.WriteLine(message);
		}

		public static void LogError(object message){
			Console.Error.WriteLine(message);
		}
	}

	public static class Screen {
		public static bool showCursor = true;
	}

	public static class Application {
		public static string loadedLevelName { get; private set; }

		public static void LoadLevel(string levelName){
			loadedLevelName = levelName;
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static bool HasKey(string key){
			return values.ContainsKey(key);
		}

		public static int GetInt(string key, int defaultValue = 0){
			return values.TryGetValue(key, out object value) && value is int saved ? saved : defaultValue;
		}

		public static void SetInt(string key, int value){
			values[key] = value;
		}

		public static float GetFloat(string key, float defaultValue = 0){
			return values.TryGetValue(key, out object value) && value is float saved ? saved : defaultValue;
		}

		public static void SetFloat(string key, float value){
			values[key] = value;
		}

		public static void DeleteAll(){
			values.Clear();
		}
	}

	/// <summary>
	/// Reads Resources/&lt;path&gt;.txt or .png beside the assembly; a texture is known by its path only.
	/// </summary>
	public static class Resources {
		public static Object Load(string path){
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if(File.Exists(file + ".txt")) return new TextAsset { name = path, text = File.ReadAllText(file + ".txt") };
			if(File.Exists(file + ".png")) return new Texture { name = path };
			return null;
		}
	}
}
