// Starts a scene of the example from a clean slate and drives it with the example's commands.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class TestGame
{
	public static readonly List<string> Log = new List<string>();

	static TestGame()
	{
		Scenes.Register();
		Host.Log = Log.Add;
	}

	public static void Load(string scene, int level = 1)
	{
		Host.Reset();
		typeof(Constants).TypeInitializer.Invoke(null, null);
		typeof(SwitchScreenScript).TypeInitializer.Invoke(null, null);
		LMC.currentLevelData = null;
		LMC.g_enemyUnitsRemaining = 0;
		Methods.resumeGame();
		Log.Clear();
		Constants.Selected_Level = level;
		Host.LoadScene(scene);
	}

	public static void Run(params string[] commands)
	{
		foreach (string command in commands)
		{
			Commands.Run(command);
		}
	}

	public static T Find<T>() where T : Component
	{
		return (T)Commands.Find(typeof(T).Name);
	}
}
