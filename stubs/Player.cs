// Stand-in for the Unity player: builds the start scene (one GameObject holding GE_Main) and runs
// frames at 1/30 s from commands read one a line: tap X Y, key escape, wait S, pause, resume.
using System;
using System.Globalization;
using UnityEngine;

public static class Player
{
	public static void Main(string[] args)
	{
		Start(args.Length == 2 ? int.Parse(args[0]) : 1080, args.Length == 2 ? int.Parse(args[1]) : 1920);
		string line;
		while((line = Console.ReadLine()) != null && Run(line))
		{
		}
	}

	public static void Start(int width, int height)
	{
		MonoBehaviour.destroyAll();
		Application.quit = false;
		Screen.width = width;
		Screen.height = height;
		new GameObject("GE_Main").AddComponent<GE_Main>();
	}

	// Runs one command, at least one frame of it; false once the run has ended.
	public static bool Run(string command)
	{
		string[] words = command.Trim().Split(' ');
		int frames = 1;
		if(words[0] == "tap")
		{
			Input.mousePosition = new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture), 0);
			Input.mouseUp = true;
		}
		else if(words[0] == "key")
			Input.keyDown = (KeyCode)Enum.Parse(typeof(KeyCode), words[1], true);
		else if(words[0] == "wait")
			frames = Math.Max(1, (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) * 30));
		else if(words[0] == "pause" || words[0] == "resume")
			MonoBehaviour.sendApplicationPause(words[0] == "pause");
		for(int i = 0; i < frames && !Application.quit; i++)
		{
			Time.deltaTime = 1 / 30f;
			MonoBehaviour.runFrame();
			Input.mouseUp = false;
			Input.keyDown = null;
		}
		return !Application.quit;
	}
}
