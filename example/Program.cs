// The example host: plays Unity's part. It loads a scene, then runs frames and reads commands
// from standard input, one a line (see README.md).
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Scenes.Register();
		Load(args.Length > 0 ? args[0] : "Menu");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Commands.Run(line);
		}
		return 0;
	}

	public static void Load(string scene)
	{
		int level;
		// The game keeps mission N in scene Level<N-1> (LevelWinFail.OnNext): Level<N> starts mission N+1
		// as it would for a player who reached it and pressed Start in the menu.
		if (scene.StartsWith("Level") && int.TryParse(scene.Substring(5), out level) && level < 30)
		{
			int mission = level + 1;
			Constants.Selected_Level = mission;
			LevelInfoManager.Instance.SelectedSniperLevel = LevelInfoManager.Instance.UnlockedSniperLevel = mission;
			LevelInfoManager.Instance.SetPreferenceForOldPlayers = 1;
			Sniper3DTutorialPreferenceManager.SetHasBeenThroughGamePlayTutorial(mission > 1);
			Sniper3DTutorialPreferenceManager.SetHasBeenThroughGamePlayTutorial2(mission > 2);
			Sniper3DTutorialPreferenceManager.SetHasBeenThroughGamePlayTutorial3(mission > 3);
			LevelWinFail.setMissionDetails(new GameObject("Missions").AddComponent<Sniper3dEpisodeInfo>()._EpisodeData[0]._LevelData[level]);
		}
		Host.LoadScene(scene);
	}
}
