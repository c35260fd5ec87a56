// The start: a console program that plays the engine's part. It builds the scenes, runs them frame
// by frame and takes one command a line from standard input; see README.md.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// Main sends every stdin line here and writes back what it returns. Tests call Start and Run
/// directly.
/// </summary>
public static class Program
{
	/// <summary>
	/// Returned for an empty or unknown command, and for a known one whose words are missing or
	/// don't parse.
	/// </summary>
	const string Usage = "commands: tap X Y, key NAME, wait S, move X Y Z, send NAME, objects, prefs\n";

	static void Main()
	{
		Start();
		// The first pass runs a built-in "wait 0.02", so one frame runs before any input is read.
		// The loop ends when input runs out (ReadLine gives null) or once Application.Quit has set
		// Engine.quit.
		for (string line = "wait 0.02"; line != null && !Engine.quit; line = Console.ReadLine())
			Console.Write(Run(line));
	}

	public static void Start()
	{
		Engine.Boot(Scenes.Build);
	}

	// Runs one command and returns what it prints.
	public static string Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		StringBuilder output = new StringBuilder();
		try
		{
			switch (words.Length > 0 ? words[0] : "")
			{
			case "tap":
				Engine.Frame(new Vector3(Number(words[1]), Number(words[2]), 0), null);
				break;
			case "key":
				Engine.Frame(null, Enum.Parse<KeyCode>(words[1]));
				break;
			case "wait":
				// Seconds become frames of Engine.frameTime: "wait 1.5" runs 75 frames.
				for (int frames = (int)Math.Round(Number(words[1]) / Engine.frameTime); frames > 0; frames--)
					Engine.Frame(null, null);
				break;
			case "move":
				GameObject bus = GameObject.Find("Bus");
				if (bus == null)
					return "there is no bus in this scene\n";
				bus.transform.position = new Vector3(Number(words[1]), Number(words[2]), Number(words[3]));
				Engine.Frame(null, null);
				break;
			case "send":
				Engine.Send(words[1]);
				Engine.Frame(null, null);
				break;
			case "objects":
				// objects and prefs run no frame and leave Engine.happened for the next frame
				// command.
				foreach (GameObject o in Engine.objects)
					output.AppendLine(o.name + "  active " + o.activeSelf + "  position " + o.transform.position + "  rotation " + o.transform.rotation);
				return output.ToString();
			case "prefs":
				foreach (var pref in PlayerPrefs.keys)
					output.AppendLine(pref.Key + " " + pref.Value);
				return output.ToString();
			default:
				return Usage;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
		{
			return Usage;
		}
		// Events print first, then the frame's drawing. Clearing happened prints each event once;
		// drawn is refilled by every frame.
		foreach (string what in Engine.happened)
			output.AppendLine(what);
		Engine.happened.Clear();
		foreach (string item in Engine.drawn)
			output.AppendLine(item);
		return output.ToString();
	}

	static float Number(string word)
	{
		// Invariant culture, so "0.5" parses the same in every locale.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
}
