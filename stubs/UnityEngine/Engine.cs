// Stand-in for the Unity engine (the player's frame loop, scenes, time, screen, application, debug, prefs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The engine player's part that the host drives: scenes and the frame loop.</summary>
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static List<(Object obj, float time)> delayedDestroys = new List<(Object, float)>();
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static Dictionary<Collider, (Vector3, HashSet<Collider>)> triggerPaths = new Dictionary<Collider, (Vector3, HashSet<Collider>)>();
		internal static string requestedLevel;
		static double fixedTime;

		public static void RegisterScene(string name, Action build)
		{
			scenes[name] = build;
		}

		/// <summary>Takes a prepared object tree out of the scene, to be cloned by Instantiate.</summary>
		public static void Prefab(GameObject prefab)
		{
			objects.Remove(prefab);
			foreach (Transform child in prefab.transform)
			{
				Prefab(child.gameObject);
			}
		}

		/// <summary>Destroys the scene's objects and builds the one registered under that name.</summary>
		public static void LoadLevel(string name)
		{
			foreach (GameObject o in objects.ToList())
			{
				o.MarkDestroyed();
			}
			destroyQueue.Clear();
			delayedDestroys.Clear();
			triggerPaths.Clear();
			requestedLevel = null;
			Application.loadedLevelName = name;
			scenes[name]();
		}

		public static void Frame()
		{
			RunStarts();
			for (fixedTime += Time.deltaTime; fixedTime >= Time.fixedDeltaTime; fixedTime -= Time.fixedDeltaTime)
			{
				Call("FixedUpdate");
			}
			RunStarts();
			Call("Update");
			Call("LateUpdate");
			Physics.Triggers(triggerPaths);
			GUI.BeginFrame();
			Call("OnGUI");
			Time.time += Time.deltaTime;
			foreach (var d in delayedDestroys.Where(d => d.time <= Time.time).ToList())
			{
				delayedDestroys.Remove(d);
				destroyQueue.Add(d.obj);
			}
			foreach (Object o in destroyQueue.ToList())
			{
				if (o is GameObject)
				{
					((GameObject)o).MarkDestroyed();
				}
				else if (o is Component)
				{
					((Component)o).gameObject.components.Remove((Component)o);
					o.destroyed = true;
				}
			}
			destroyQueue.Clear();
			if (requestedLevel != null)
			{
				LoadLevel(requestedLevel);
			}
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
		}

		/// <summary>Start for every enabled behaviour on an active object before its first update, again for what a Start activates.</summary>
		static void RunStarts()
		{
			List<MonoBehaviour> waiting;
			while ((waiting = Behaviours().Where(b => !b.started).ToList()).Count > 0)
			{
				foreach (MonoBehaviour b in waiting)
				{
					b.started = true;
					Invoke(b, "Start");
				}
			}
		}

		static void Call(string method)
		{
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.started && b.enabled && b.gameObject.active && !b.destroyed)
				{
					Invoke(b, method);
				}
			}
		}

		internal static void Send(GameObject target, string method, params object[] args)
		{
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
			{
				Invoke(b, method, args);
			}
		}

		static void Invoke(MonoBehaviour b, string method, params object[] args)
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
			{
				try
				{
					m.Invoke(b, args);
				}
				catch (TargetInvocationException e)
				{
					// The engine logs a script's exception and goes on with the next one.
					Debug.Log(b.GetType().Name + "." + method + ": " + e.InnerException);
				}
			}
		}
	}

	public static class Time
	{
		public static float deltaTime = 1f / 30;
		public static float fixedDeltaTime = 0.02f;
		public static float time;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static string loadedLevelName;
		/// <summary>Set by Quit, for the host to end the program.</summary>
		public static bool quitRequested;

		public static void LoadLevel(string name)
		{
			Engine.requestedLevel = name;
		}

		public static void Quit()
		{
			quitRequested = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}

		/// <summary>Draws only in the editor, so nothing in a player.</summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration, bool depthTest)
		{
		}
	}

	/// <summary>Integer prefs, 0 for a missing key, kept in the file the host names and written on each change.</summary>
	public static class PlayerPrefs
	{
		static SortedDictionary<string, int> values = new SortedDictionary<string, int>();
		static string file;

		public static void UseFile(string path)
		{
			file = path;
			values.Clear();
			if (File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					string[] pair = line.Split('=');
					values[pair[0]] = int.Parse(pair[1]);
				}
			}
		}

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			if (file != null)
			{
				File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
			}
		}
	}

	public class AddComponentMenuAttribute : Attribute
	{
		public AddComponentMenuAttribute(string menuName)
		{
		}
	}
}
