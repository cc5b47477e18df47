using System;
using System.Globalization;
using UnityEngine;

// Plays the engine's part: makes scene 0, then reads the player's input, one command a line, from
// standard input until it ends. Whenever the scripts load a level, Scenes.Build makes it.
EngineHost.sceneBuilder = Scenes.Build;
EngineHost.Load(0);
Frame();
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0) continue;
	switch (words[0])
	{
		case "click":
			EngineHost.Click(Number(words[1]), Number(words[2]));
			Frame();
			break;
		case "key":
			KeyCode key;
			if (!Enum.TryParse(words[1], out key)) { Console.WriteLine("no key " + words[1]); break; }
			EngineHost.KeyDown(key);
			Frame();
			break;
		case "fire":
			EngineHost.Fire();
			Frame();
			break;
		case "axis":
			EngineHost.SetAxis(words[1], Number(words[2]));
			break;
		case "wait":
			EngineHost.Frames(Number(words[1]));
			break;
		case "look":
			Console.WriteLine("level " + Application.loadedLevel);
			foreach (string drawn in EngineHost.drawn) Console.WriteLine("  " + drawn);
			break;
		default:
			Console.WriteLine("commands: click X Y, key NAME, fire, axis NAME VALUE, wait SECONDS, look");
			break;
	}
}

// One frame; when it loads a level, the new scene's first frame too, so that it is on screen.
static void Frame()
{
	if (EngineHost.Frame()) EngineHost.Frame();
}

static float Number(string word)
{
	return float.Parse(word, CultureInfo.InvariantCulture);
}
