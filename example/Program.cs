// The example host: plays Unity's part. It loads a scene, then runs frames and reads commands
// from standard input, one a line (see README.md).
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Scenes.Register();
		string scene = args.Length > 0 ? args[0] : "Menu";
		int level;
		// Level<N> starts as it would for a player who reached mission N and pressed Start in the menu.
		if (scene.StartsWith("Level") && int.TryParse(scene.Substring(5), out level))
		{
			Constants.Selected_Level = level;
			Sniper3DTutorialPreferenceManager.SetHasBeenThroughGamePlayTutorial(level > 1);
			Sniper3DTutorialPreferenceManager.SetHasBeenThroughGamePlayTutorial2(level > 2);
			Sniper3DTutorialPreferenceManager.SetHasBeenThroughGamePlayTutorial3(level > 3);
			if (level >= 1 && level <= 30)
			{
				LevelWinFail.setMissionDetails(new GameObject("Missions").AddComponent<Sniper3dEpisodeInfo>()._EpisodeData[0]._LevelData[level - 1]);
			}
		}
		Host.LoadScene(scene);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Commands.Run(line);
		}
		return 0;
	}
}
