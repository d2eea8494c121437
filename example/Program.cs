// The engine host's part, on the console: it builds the scenes, loads MainMenu and runs frames while
// it reads typed commands, one a line (see README.md). The tests drive the game through the same calls.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main (string[] args)
	{
		Start (args.FirstOrDefault ());
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			try {
				Command (line);
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
				Console.WriteLine ("can't read '" + line + "': " + e.Message);
			}
		}
	}

	// size is WIDTHxHEIGHT, 960x640 when left out.
	public static void Start (string size = null)
	{
		int[] wh = (size ?? "960x640").Split ('x').Select (int.Parse).ToArray ();
		Screen.width = wh[0];
		Screen.height = wh[1];
		Scenes.Register ();
		Engine.Start ("MainMenu");
	}

	public static void Command (string line)
	{
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		switch (word.FirstOrDefault ()) {
		case "frames":
			for (int i = int.Parse (word[1]); i > 0 && !Engine.quit; i--)
				Engine.RunFrame ();
			break;
		case "tap":
			Engine.Tap (float.Parse (word[1], CultureInfo.InvariantCulture), float.Parse (word[2], CultureInfo.InvariantCulture));
			Engine.RunFrame ();
			break;
		case "key":
			Engine.Key (Enum.Parse<KeyCode> (word[1]));
			Engine.RunFrame ();
			break;
		case "swipe":
			Swipe (word[1]);
			break;
		case "screen":
			PrintScreen ();
			break;
		case "quit":
			Engine.quit = true;
			break;
		case null:
			break;
		default:
			Console.WriteLine ("unknown command '" + line + "'");
			break;
		}
	}

	// One finger down at the centre, 120 pixels that way over four frames, then up.
	static void Swipe (string direction)
	{
		Vector2 step = direction switch {
			"up" => new Vector2 (0f, 30f),
			"down" => new Vector2 (0f, -30f),
			"left" => new Vector2 (-30f, 0f),
			"right" => new Vector2 (30f, 0f),
			_ => throw new ArgumentException ("no direction " + direction)
		};
		Vector2 centre = new Vector2 (Screen.width / 2f, Screen.height / 2f);
		Engine.Touch (centre, TouchPhase.Began);
		Engine.RunFrame ();
		for (int i = 1; i <= 4; i++) {
			Engine.Touch (centre + step * i, TouchPhase.Moved);
			Engine.RunFrame ();
		}
		Engine.Touch (centre + step * 4, TouchPhase.Ended);
		Engine.RunFrame ();
	}

	static void PrintScreen ()
	{
		Console.WriteLine ("frame " + Time.frameCount + ", state " + GameStates.currentState + ", scene " + Application.loadedLevelName);
		foreach (Drawn d in GUI.drawn)
			Console.WriteLine ("  " + (d.button ? "button " : "draw ") + (d.enabled ? "" : "(disabled) ") + d.texture + " at " + d.rect);
		foreach (GameObject go in Engine.Objects) {
			Animation animation = go.GetComponent<Animation> ();
			Console.WriteLine ("  " + go.name + " at " + go.transform.position + (animation == null ? "" : " playing " + (animation.playing ?? "nothing")));
		}
	}
}
