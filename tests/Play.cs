using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the host example the way a player does: boot a scene, then typed commands.
public abstract class Play : IDisposable
{
	protected static void Boot(string scene)
	{
		Scenes.Register();
		Engine.Boot(scene);
	}

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands)
		{
			Host.Run(command, TextWriter.Null);
		}
	}

	protected static Drawing Drawn(string content)
	{
		return Engine.drawn.Find(d => d.content == content);
	}

	protected static void Press(string content)
	{
		Press(Drawn(content).rect);
	}

	protected static void Press(Rect r)
	{
		Do(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", r.x + r.width / 2, r.y + r.height / 2));
	}

	protected static List<Drawing> Toggles()
	{
		return Engine.drawn.FindAll(d => d.kind == "toggle");
	}

	protected static T Script<T>()
	{
		return GameObject.Find("Main Camera").GetComponent<T>();
	}

	protected static void SetOrder(object screen, int order)
	{
		screen.GetType().GetField("questionOrder", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(screen, order);
	}

	protected static object Private(object script, string field)
	{
		return script.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(script);
	}

	// A message as the engine sends it.
	protected static void Send(object script, string message, params object[] args)
	{
		script.GetType().GetMethod(message, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(script, args);
	}

	// The descriptions of one kind of entry in a data file.
	protected static List<string> Entries(string file, string kind)
	{
		return XDocument.Load(Path.Combine(AppContext.BaseDirectory, file)).Root.Elements(kind).Select(e => e.Element("description").Value).ToList();
	}

	// A fresh set of six entries from the data files, with no choices made yet.
	protected static void NewRound()
	{
		Boot("StartScreen");
		GameData.ResetLastGameChoices();
		GameData.publicIndex = 0f;
		GameData.MayorChoice = 1;
	}

	public void Dispose()
	{
		Assert.Empty(Engine.errors);
	}
}
