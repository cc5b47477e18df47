// Stand-in for the Unity engine: the frame loop, which only the host (the example and the tests) drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		/// <summary>Builds the scene of a build index, as Unity loads a scene file.</summary>
		public static Action<int> sceneBuilder;

		/// <summary>One line for each thing that the last OnGUI pass drew.</summary>
		public static readonly List<string> drawn = new List<string>();

		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<KeyValuePair<Object, double>> destroying = new List<KeyValuePair<Object, double>>();
		static readonly List<Waiting> waiting = new List<Waiting>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static int frameCount;
		static double time;
		static int levelToLoad = -1;

		internal static Vector3? click;
		internal static bool clickUsed;
		internal static KeyCode key;
		internal static bool fire;
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		class Waiting
		{
			public MonoBehaviour owner;
			public MethodInfo method;
			public IEnumerator routine;
			public double due;
			public int frame;
		}

		public static void Click(float x, float y) { click = new Vector3(x, y, 0); }
		public static void KeyDown(KeyCode pressed) { key = pressed; }
		public static void Fire() { fire = true; }
		public static void SetAxis(string name, float value) { axes[name] = value; }

		/// <summary>Empties the world and the engine's state, as a new run of the game starts.</summary>
		public static void Reset()
		{
			Unload();
			Time.timeScale = 1;
			time = 0;
			axes.Clear();
			drawn.Clear();
			PlayerPrefs.values.Clear();
			UnityEngine.Advertisements.Advertisement.Reset();
		}

		/// <summary>Loads build index level now: every object goes and the scene builder makes the new scene.</summary>
		public static void Load(int level)
		{
			Unload();
			Application.loadedLevel = level;
			sceneBuilder(level);
		}

		static void Unload()
		{
			foreach (GameObject g in GameObject.all.ToArray()) g.Remove();
			waiting.Clear();
			destroying.Clear();
			levelToLoad = -1;
		}

		internal static void RequestLoad(int level) { levelToLoad = level; }

		internal static void DestroyAfter(Object obj, float seconds) { destroying.Add(new KeyValuePair<Object, double>(obj, time + seconds)); }

		/// <summary>One frame of 1/60 s, in Unity's order; true when it loaded a level.</summary>
		public static bool Frame()
		{
			frameCount++;
			Time.deltaTime = 1f / 60 * Time.timeScale;
			time += Time.deltaTime;

			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (b.destroyed || !b.enabled || b.started) continue;
				b.started = true;
				Call(b, "Start");
			}
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (!b.destroyed && b.enabled && b.started) Call(b, "Update");

			foreach (Waiting w in waiting.ToArray())
			{
				if (!w.owner.destroyed && (w.frame >= frameCount || time < w.due)) continue;
				waiting.Remove(w);
				if (w.owner.destroyed) continue;
				if (w.routine != null) Step(w.owner, w.routine);
				else w.method.Invoke(w.owner, BindingFlags.DoNotWrapExceptions, null, null, null);
			}

			drawn.Clear();
			clickUsed = false;
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (!b.destroyed && b.enabled && b.started) Call(b, "OnGUI");

			foreach (KeyValuePair<Object, double> d in destroying.ToArray())
			{
				if (time < d.Value) continue;
				destroying.Remove(d);
				Object o = d.Key;
				if (o is GameObject) ((GameObject)o).Remove();
				else if (o is Component && !o.destroyed)
				{
					((Component)o).gameObject.components.Remove((Component)o);
					((Component)o).Remove();
				}
			}
			bool loading = levelToLoad >= 0;
			if (loading) Load(levelToLoad);

			click = null;
			key = KeyCode.None;
			fire = false;
			return loading;
		}

		/// <summary>Frames of 1/60 s for that much time; a frame stopped by timeScale 0 counts its 1/60 s too.</summary>
		public static void Frames(float seconds)
		{
			for (int frames = (int)Math.Ceiling(seconds * 60 - 1e-3); frames > 0; frames--) Frame();
		}

		internal static MethodInfo Method(Type type, string name)
		{
			string id = type.FullName + "." + name;
			MethodInfo method;
			if (!methods.TryGetValue(id, out method))
			{
				method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				methods[id] = method;
			}
			return method;
		}

		static void Call(MonoBehaviour b, string message)
		{
			MethodInfo method = Method(b.GetType(), message);
			if (method != null) method.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		internal static void Wait(MonoBehaviour owner, MethodInfo method, IEnumerator routine, float seconds)
		{
			waiting.Add(new Waiting { owner = owner, method = method, routine = routine, due = time + seconds, frame = frameCount });
		}

		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			if (!routine.MoveNext()) return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			Wait(owner, null, routine, wait != null ? wait.seconds : 0);
		}
	}
}
