// A plain stand-in for the Unity engine's player loop. It builds each scene through the player,
// sends the scripts their messages frame by frame, and records what is drawn and what happens.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 0.02f;
		public static readonly List<GameObject> objects = new List<GameObject>();
		// What the last frame drew, after a line with its scene, time scale and volume.
		public static readonly List<string> drawn = new List<string>();
		// Sounds played, addresses opened, scenes loaded and quit, until the player takes them.
		public static readonly List<string> happened = new List<string>();
		public static bool quit;
		internal static float time;
		internal static readonly List<Call> invokes = new List<Call>();
		internal static bool repaint;
		internal static int levelToLoad = -1;
		static Action<int> buildScene;
		const BindingFlags anyAccess = BindingFlags.Public | BindingFlags.NonPublic;

		internal record Call(MonoBehaviour behaviour, string method, float due);

		// A new run: preferences, time, sound and the scene start afresh at scene 0.
		public static void Boot(Action<int> build)
		{
			buildScene = build;
			PlayerPrefs.keys.Clear();
			Time.timeScale = 1;
			AudioListener.volume = 1;
			quit = false;
			happened.Clear();
			Load(0);
		}

		static void Load(int level)
		{
			objects.Clear();
			invokes.Clear();
			Application.loadedLevel = level;
			buildScene(level);
			Send("Awake", anyAccess);
		}

		public static void Frame(Vector3? tap, KeyCode? key)
		{
			Input.tap = tap;
			Input.key = key;
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					Send(behaviour, "Start", anyAccess);
				}
			}
			if (Time.timeScale > 0)
				Send("FixedUpdate", anyAccess);
			Send("Update", anyAccess);
			time += Time.deltaTime;
			foreach (Call call in invokes.FindAll(c => c.due <= time))
			{
				invokes.Remove(call);
				Send(call.behaviour, call.method, anyAccess);
			}
			GUI.tap = tap;
			repaint = false;
			Send("OnGUI", anyAccess);
			repaint = true;
			drawn.Clear();
			drawn.Add(string.Format(CultureInfo.InvariantCulture, "scene {0}  timeScale {1}  volume {2}", Application.loadedLevel, Time.timeScale, AudioListener.volume));
			foreach (GameObject o in objects)
			{
				if (o.activeSelf)
				{
					foreach (GUITexture guiTexture in o.components.FindAll(c => c is GUITexture))
						drawn.Add("guitexture " + guiTexture.texture.name + " " + guiTexture.pixelInset);
				}
			}
			Send("OnGUI", anyAccess);
			if (levelToLoad >= 0)
			{
				happened.Add("load " + levelToLoad);
				Load(levelToLoad);
				levelToLoad = -1;
			}
		}

		// Calls the method on the scene's behaviours that have it: the player sends public ones, as
		// SendMessage does, and the engine its messages, private ones too.
		public static void Send(string method, BindingFlags access = BindingFlags.Public)
		{
			foreach (MonoBehaviour behaviour in Behaviours())
				Send(behaviour, method, access);
		}

		static void Send(MonoBehaviour behaviour, string method, BindingFlags access)
		{
			MethodInfo found = behaviour.GetType().GetMethod(method, BindingFlags.Instance | access, Type.EmptyTypes);
			if (found != null)
				found.Invoke(behaviour, null);
		}

		// The behaviours of the active objects, in the order the scene holds them.
		static IEnumerable<MonoBehaviour> Behaviours()
		{
			foreach (GameObject o in objects.ToArray())
			{
				if (!o.activeSelf)
					continue;
				foreach (Component component in o.components)
				{
					if (component is MonoBehaviour behaviour)
						yield return behaviour;
				}
			}
		}
	}
}
