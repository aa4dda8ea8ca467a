using System;
using UnityEngine;

/// <summary>
/// The start program: registers the scenes in build order, loads Boot, then runs the typed
/// commands one a line until the input ends or the game quits.
/// </summary>
public static class Play
{

	public static void Main()
	{
		Scene_Builder.Register();
		Host.Start();
		string line;
		while (!Host.Quit && (line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			Command_Line.Run(line);
		}
	}

}
