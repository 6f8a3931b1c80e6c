// The console host: loads the main menu, then plays the commands read from standard input, one a
// line, until the input ends or the game quits.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Host.Start(0);
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null) {
			if (Console.IsInputRedirected)
				Console.WriteLine("> " + line);
			Commands.Run(line);
		}
		// The engine saves the preferences when the application closes.
		PlayerPrefs.Save();
	}
}
