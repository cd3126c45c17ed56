// `dotnet run --project player`: starts the game at scene "engine" and reads the player's
// commands from standard input, one a line.
using System;

public static class Program
{
	public static void Main()
	{
		var session = new Session(Console.Out, null);
		session.Start();
		string line;
		while (!session.Quit && (line = Console.ReadLine()) != null)
			session.Execute(line);
		UnityEngine.PlayerPrefs.Flush();
	}
}
