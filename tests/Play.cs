using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test as a new run of the game: an empty engine, the game's shared flags as they
/// start, the example's scene builder, and the log caught in a string.
/// </summary>
public abstract class Play
{
	protected readonly StringWriter log = new StringWriter();

	protected Play()
	{
		Console.SetError(log);
		EngineHost.sceneBuilder = Scenes.Build;
		EngineHost.Reset();
		GamePlay.isPause = GamePlay.gamefals = GamePlay.gamestop = false;
		MarineTroopHitDownToRun.attack2 = MarineTroopHitDownToRun.attackDamge = MarineTroopHitDownToRun.isEnemyHitDown = false;
		MSPFps.isfire = false;
	}

	/// <summary>Loads the scene and runs its first frame.</summary>
	protected static void Load(int level)
	{
		EngineHost.Load(level);
		EngineHost.Frame();
	}

	protected static void Wait(float seconds) { EngineHost.Frames(seconds); }

	protected static void Click(float x, float y)
	{
		EngineHost.Click(x, y);
		EngineHost.Frame();
	}

	protected static void Fire()
	{
		EngineHost.Fire();
		EngineHost.Frame();
	}

	protected static bool Drew(string content) { return EngineHost.drawn.Exists(line => line.Contains("\"" + content + "\"")); }

	protected static T Find<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
}
