// Stand-in for the Unity engine: time, input, the application, saved settings, resources, the log and the device.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>The frame's time times timeScale: 0 while time is frozen.</summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && EngineHost.key == key; }
		public static bool GetButtonDown(string buttonName) { return buttonName == "Fire1" && EngineHost.fire; }

		public static float GetAxis(string axisName)
		{
			float value;
			// An axis that was never set reads 0 here, where Unity throws an ArgumentException for
			// an axis name it has not set up.
			return EngineHost.axes.TryGetValue(axisName, out value) ? value : 0;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>The level loads at the end of the frame.</summary>
		public static void LoadLevel(int index) { EngineHost.RequestLoad(index); }

		/// <summary>
		/// Only logs the address; Unity opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public static string GetString(string key)
		{
			string value;
			return values.TryGetValue(key, out value) ? value : "";
		}

		public static void SetString(string key, string value) { values[key] = value; }

		/// <summary>Kept in memory for the run: there is no disk to write.</summary>
		public static void Save() { }
	}

	public static class Resources
	{
		/// <summary>A blank texture named after the path.</summary>
		public static Object Load(string path) { return new Texture { name = path }; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0 }

	public static class Handheld
	{
		static AndroidActivityIndicatorStyle style = AndroidActivityIndicatorStyle.DontShow;

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle indicatorStyle) { style = indicatorStyle; }
		public static void StartActivityIndicator() { Debug.Log("Activity indicator: " + style); }
	}

	public sealed class AndroidJavaObject { }
	public sealed class AndroidJavaClass { }

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float minDistance = 1;

		/// <summary>
		/// Only logs the clip and volume; no sound plays.
		/// </summary>
		public void Play() { Debug.Log("Audio: " + clip + " at volume " + volume); }
		public void PlayOneShot(AudioClip shot, float volumeScale) { Debug.Log("Audio: " + shot + " at volume scale " + volumeScale); }
	}
}
