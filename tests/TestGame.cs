// Starts a scene of the example from a clean slate and drives it with the example's commands.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class TestGame
{
	public static readonly List<string> Log = new List<string>();
	// the runtime will not rerun a type initializer, so static fields are put back to the values they first had
	static readonly Dictionary<FieldInfo, object> firstValues = new Dictionary<FieldInfo, object>();

	static TestGame()
	{
		Scenes.Register();
		Host.Log = Log.Add;
		foreach (System.Type type in new System.Type[] { typeof(Constants), typeof(SwitchScreenScript) })
		{
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!field.IsLiteral && !field.IsInitOnly)
				{
					firstValues[field] = field.GetValue(null);
				}
			}
		}
	}

	public static void Load(string scene)
	{
		Host.Reset();
		foreach (KeyValuePair<FieldInfo, object> first in firstValues)
		{
			first.Key.SetValue(null, first.Value);
		}
		LMC.currentLevelData = null;
		LMC.g_enemyUnitsRemaining = 0;
		Methods.resumeGame();
		Log.Clear();
		Program.Load(scene);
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

	public static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<UnityEngine.UI.Text>().text;
	}

	public static bool In(AnimateTweenUsingPositionArray panel)
	{
		return panel.gameObject.activeSelf && panel.transform.localPosition == panel.positions[0];
	}
}
