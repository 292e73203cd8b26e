// The host's input devices, one typed command a line.
using System;
using System.Globalization;
using UnityEngine;

public static class Commands
{
	/// <summary>
	/// Printed for an unknown command and for a missing or unreadable argument.
	/// </summary>
	const string usage = "commands: click MESSAGE | touch X Y | release | steer V | tilt X Y | run SECONDS | show | quit";

	// Returns false once the game is to end.
	public static bool Run(string line)
	{
		// Runs of spaces count as one, so a blank line gives no words and falls to the empty case,
		// which does nothing.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (w.Length > 0 ? w[0] : "")
			{
				case "":
					break;
				case "click":
					// An NGUI button: pressed only while shown; it sends its message to the scene.
					if (GameObject.Find(w[1]) != null)
						Host.Send(w[1]);
					else
						Console.WriteLine("No button " + w[1] + " shown");
					break;
				case "touch":
					Host.pointer = new Vector3(Number(w[1]), Number(w[2]), 0);
					Host.pressed = true;
					break;
				case "release":
					Host.pressed = false;
					break;
				case "steer":
					Host.axes["Horizontal"] = Number(w[1]);
					break;
				case "tilt":
					Host.acceleration = new Vector3(Number(w[1]), Number(w[2]), 0);
					break;
				case "run":
					// Counts whole 60 Hz frames: "run 1.5" steps 90 times at 1/60 s. Zero or a
					// negative time steps none, and a script that quits ends the run early.
					for (int frames = (int)Math.Round(Number(w[1]) * 60); frames > 0 && !Host.quit; frames--)
						Host.Step(1 / 60f);
					break;
				case "show":
					Show();
					break;
				case "quit":
					return false;
				default:
					Console.WriteLine(usage);
					break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
		{
			Console.WriteLine(usage);
		}
		return !Host.quit;
	}

	static float Number(string s)
	{
		// Invariant culture makes the dot the decimal mark whatever the machine's settings.
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	static void Show()
	{
		Console.WriteLine("scene " + Host.scene);
		GameObject player = GameObject.FindWithTag("Player");
		if (player != null)
			Console.WriteLine("player " + player.transform.position + (player.GetComponent<UserMove>() != null ? " speed " + UserMove.speed + ", " + Map2.n + " sections laid" : ""));
		GameObject ui = GameObject.Find("UI");
		if (ui != null)
			List(ui.transform, "");
	}

	static void List(Transform t, string indent)
	{
		// Walks the whole UI tree, hidden branches too, two spaces deeper at each level.
		UILabel label = t.GetComponent<UILabel>();
		Console.WriteLine(indent + t.name + (t.gameObject.activeInHierarchy ? " shown" : " hidden") + (label != null ? " \"" + label.text + "\"" : ""));
		for (int i = 0; i < t.childCount; i++)
			List(t.GetChild(i), indent + "  ");
	}
}
