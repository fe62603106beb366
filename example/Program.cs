// The example host: plays Unity's part. It loads a scene, then runs frames and reads commands
// from standard input, one a line (see README.md).
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Scenes.Register();
		Host.LoadScene(args.Length > 0 ? args[0] : "Menu");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Commands.Run(line);
		}
		return 0;
	}
}
