// The host example's typed commands: show, click X Y, hold KEY SECONDS, axis NAME VALUE, wait SECONDS.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Host
{
	public static void Run(string line, TextWriter output)
	{
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0)
		{
			return;
		}
		switch (word[0] + "/" + word.Length)
		{
		case "show/1":
			Show(output);
			break;
		case "click/3":
			Engine.Click(Number(word[1]), Number(word[2]));
			Engine.Frame();
			Engine.Frame();
			break;
		case "hold/3":
			KeyCode key = Enum.Parse<KeyCode>(word[1]);
			Engine.held.Add(key);
			Wait(Number(word[2]));
			Engine.held.Remove(key);
			break;
		case "axis/3":
			Engine.axes[word[1]] = Number(word[2]);
			break;
		case "wait/2":
			Wait(Number(word[1]));
			break;
		default:
			output.WriteLine("commands: show | click X Y | hold KEY SECONDS | axis NAME VALUE | wait SECONDS");
			break;
		}
	}

	static string State(Renderer renderer)
	{
		return renderer ? (renderer.enabled ? "on" : "off") : "none";
	}

	static string State(Collider collider)
	{
		return collider ? (collider.enabled ? "on" : "off") : "none";
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static void Wait(float seconds)
	{
		for (int i = (int)Math.Round(seconds / Engine.step); i > 0 && !Engine.quit; i--)
		{
			Engine.Frame();
		}
	}

	static void Show(TextWriter output)
	{
		output.WriteLine("scene " + Application.loadedLevelName);
		foreach (Drawing drawing in Engine.drawn)
		{
			output.WriteLine(drawing);
		}
		bool flight = Application.loadedLevelName == "Map1";
		foreach (GameObject g in Engine.Live())
		{
			GUIText text = g.GetComponent<GUIText>();
			if (text && text.enabled)
			{
				output.WriteLine("guitext " + g.name + " " + text.text);
			}
			if (flight)
			{
				output.WriteLine("object " + g.name + " tag " + g.tag + " at " + g.transform.position + " renderer " + State(g.renderer) + " collider " + State(g.collider));
			}
		}
		if (flight)
		{
			output.WriteLine(string.Format(CultureInfo.InvariantCulture, "fog {0} {1} density {2} colour {3}", RenderSettings.fog ? "on" : "off", RenderSettings.fogMode, RenderSettings.fogDensity, RenderSettings.fogColor));
		}
	}
}
