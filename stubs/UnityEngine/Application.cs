// A plain stand-in for the Unity engine's application, screen, time, preferences, log, resources
// and sound. There is no sound: what is played is recorded for the player to print.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// The scene is replaced at the end of the frame.
		public static void LoadLevel(int index)
		{
			Engine.levelToLoad = index;
		}

		public static void Quit()
		{
			Engine.quit = true;
			Engine.happened.Add("quit");
		}

		public static void OpenURL(string url)
		{
			Engine.happened.Add("url " + url);
		}
	}

	public static class Screen
	{
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
	}

	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get { return Engine.frameTime * timeScale; } }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, object> keys = new SortedDictionary<string, object>(StringComparer.Ordinal);

		public static int GetInt(string key)
		{
			return keys.TryGetValue(key, out object value) && value is int number ? number : 0;
		}

		public static void SetInt(string key, int value)
		{
			keys[key] = value;
		}

		public static bool HasKey(string key)
		{
			return keys.ContainsKey(key);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Resources
	{
		// There are no resources: a blank texture stands for what is asked.
		public static Object Load(string path, Type systemTypeInstance)
		{
			return new Texture { name = path };
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			Engine.happened.Add("sound " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}
}
