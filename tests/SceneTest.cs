using System;
using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine's stand-in keeps one scene for the process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene with the clock at 0, no prefs and a seeded Random.
public abstract class SceneTest
{
	protected const float dt = 1F / 64;

	protected SceneTest()
	{
		Host.Reset();
		PlayerPrefs.DeleteAll();
		UnityEngine.Random.InitState(7);
	}

	protected static void Run(int frames, float deltaTime = dt)
	{
		for (int i = 0; i < frames; i++)
			Host.Frame(deltaTime);
	}

	protected static string Log(Action action)
	{
		TextWriter console = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return log.ToString();
	}

	protected static T[] Live<T>() where T : Component
	{
		return Object.FindObjectsOfType<T>();
	}

	// A zombie made from the game's prefab and started by one frame.
	protected static ZN_ZombieBasicBehavior Zombie(Vector3 at, Quaternion facing)
	{
		GameObject prefab = Scene.Zombie(Scene.Blood());
		var zombie = (ZN_ZombieBasicBehavior)Object.Instantiate(prefab.GetComponent<ZN_ZombieBasicBehavior>(), at, facing);
		Host.Frame(dt);
		return zombie;
	}

	protected static string Clip(ZN_ZombieBasicBehavior zombie)
	{
		return zombie.Zombie.GetComponent<Animation>().playingClip;
	}
}
