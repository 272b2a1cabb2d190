// The host example: does Unity's part and no more. It registers every scene, loads the first one
// (StartScreen, or the scene named on the command line) and runs frames from typed commands until
// the input ends or the game quits.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Register();
		Engine.Boot(args.Length > 0 ? args[0] : "StartScreen");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Host.Run(line, Console.Out);
		}
	}
}
