// The host's part: starts the main scene (or the one named on the command line) and runs the
// commands read from standard input, one a line.
using System;

public static class Program
{
	public static void Main(string[] args)
	{
		Host.Start(args.Length > 0 ? args[0] : "Main");
		string line;
		while (!UnityEngine.Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			if (line.Trim() == "quit") break;
			Host.Run(line);
		}
	}
}
