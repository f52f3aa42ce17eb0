using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the player does, from a playerprefs.txt made for the test, with its log kept.
public class GameRun
{
	protected StringWriter log = new StringWriter();

	protected void start(string prefs = "", bool playIntro = true)
	{
		File.WriteAllText("playerprefs.txt", prefs.Replace(';', '\n'));
		Console.SetOut(log);
		Player.Start(1080, 1920);
		if(playIntro)
			Player.Run("wait 2");
	}

	protected static MGUIScreen screen { get { return MGMenuSystem.instance.currentScreen; } }

	protected static List<T> find<T>(Transform root)
	{
		List<T> found = root.GetComponent<T>() != null ? new List<T> { root.GetComponent<T>() } : new List<T>();
		foreach(Transform child in root)
			found.AddRange(find<T>(child));
		return found;
	}

	protected static string[] texts()
	{
		return find<MGTextField>(screen.transform).Select(t => t.text).ToArray();
	}
}
