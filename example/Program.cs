/*
 * Plays the demo from the console: Main builds and loads the scene, prints it, then for each
 * non-blank input line runs the command through Run and prints again. Print writes only objects
 * whose description changed since their last print, kept in printed, so each command shows just
 * its effects. A failing command prints an error line, and the loop goes on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Plays the demo scene in place of the Unity player, from commands on standard input, one a line:
// mouse X Y, frame [N], down NAME, up NAME, click NAME, send NAME METHOD [ARG].
public static class Program
{
	public static void Main()
	{
		// The invariant culture makes float.Parse and the "0.##" formats use a dot, so "mouse 1.5
		// 2" reads 1.5 on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		DemoScene.Build();
		SceneManager.Load();
		// printed starts empty, so this first print lists every object.
		Program.Print();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Runs of spaces count as one separator, and blank lines give no words and are
			// skipped.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				continue;
			}
			try
			{
				Program.Run(words);
			}
			catch (Exception ex)
			{
				// Print still runs after an error, so changes made before the throw are shown.
				Console.WriteLine("error: " + ex.Message);
			}
			Program.Print();
		}
	}

	private static void Run(string[] words)
	{
		switch (words[0])
		{
		case "mouse":
			// Sets the pointer, then runs one frame.
			Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0f);
			SceneManager.Frame();
			return;
		case "frame":
			// With no count one frame runs. "frame 0", or a negative count, runs none.
			for (int i = (words.Length > 1) ? int.Parse(words[1]) : 1; i > 0; i--)
			{
				SceneManager.Frame();
			}
			return;
		case "down":
			SceneManager.Press(Program.Named(words[1]));
			return;
		case "up":
			SceneManager.Release(Program.Named(words[1]));
			return;
		case "click":
			// Press and release happen with no frame in between.
			SceneManager.Press(Program.Named(words[1]));
			SceneManager.Release(Program.Named(words[1]));
			return;
		case "send":
		{
			int number;
			// A fourth word is passed as an int if it parses, otherwise as a string, and it is
			// null when absent; "send AudioManager PlayAudio 1" passes the int 1. Missing words
			// throw, and Main reports the error.
			Program.Named(words[1]).SendMessage(words[2], (words.Length < 4) ? null : (int.TryParse(words[3], out number) ? ((object)number) : words[3]));
			return;
		}
		}
		throw new ArgumentException("unknown command " + words[0]);
	}

	private static GameObject Named(string name)
	{
		// Returns the first match in creation order, active or not, unlike GameObject.Find.
		GameObject gameObject = SceneManager.objects.Find((GameObject candidate) => candidate.name == name);
		if (gameObject == null)
		{
			throw new ArgumentException("no object named " + name);
		}
		return gameObject;
	}

	// One line for each object whose state changed since its last print.
	private static void Print()
	{
		foreach (GameObject gameObject in SceneManager.objects)
		{
			string state = Program.Describe(gameObject);
			// An object not yet printed gives null, which never equals a state string.
			if (Program.printed.GetValueOrDefault(gameObject) != state)
			{
				Program.printed[gameObject] = state;
				Console.WriteLine(state);
			}
		}
	}

	private static string Describe(GameObject gameObject)
	{
		Vector3 position = gameObject.transform.position;
		string state = string.Format("{0} {1} at ({2:0.##}, {3:0.##})", gameObject.name, gameObject.activeInHierarchy ? "active" : "inactive", position.x, position.y);
		SpriteRenderer renderer = gameObject.GetComponent<SpriteRenderer>();
		if (renderer != null)
		{
			// With no material, white is printed as the material colour.
			state += string.Format(" sprite {0} {1} colour {2} material {3} {4}", renderer.sprite?.name, renderer.enabled ? "shown" : "hidden", Program.Format(renderer.color), renderer.material?.name, Program.Format(renderer.material?.color ?? Color.white));
		}
		Image image = gameObject.GetComponent<Image>();
		if (image != null)
		{
			state += string.Format(" image {0} colour {1}", image.sprite?.name, Program.Format(image.color));
		}
		Animator animator = gameObject.GetComponent<Animator>();
		if (animator != null)
		{
			state += string.Format(" animator {0}{1}", animator.enabled ? "on" : "off", string.Concat(from parameter in animator.parameters select " " + parameter.Key + "=" + parameter.Value));
		}
		Slider slider = gameObject.GetComponent<Slider>();
		if (slider != null)
		{
			state += string.Format(" slider {0:0.##} of [{1:0.##}, {2:0.##}]", slider.value, slider.minValue, slider.maxValue);
		}
		AudioSource audio = gameObject.GetComponent<AudioSource>();
		if (audio != null)
		{
			state += audio.isPlaying ? " audio playing" : " audio stopped";
		}
		return state;
	}

	private static string Format(Color color)
	{
		return string.Format("({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", color.r, color.g, color.b, color.a);
	}

	private static readonly Dictionary<GameObject, string> printed = new Dictionary<GameObject, string>();
}
