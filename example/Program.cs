using System;
using System.IO;

/// <summary>
/// Plays the game on the engine stand-in from typed commands, one a line:
/// tap X Y, hold X Y SECONDS, drag X1 Y1 X2 Y2, key escape, wait SECONDS, screen, prefs, quit.
/// Options: --prefs FILE (default prefs.txt), --size WxH (default 1280x720).
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		string prefs = "prefs.txt";
		int width = 1280;
		int height = 720;
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			if (args[i] == "--prefs")
			{
				prefs = args[i + 1];
			}
			else if (args[i] == "--size" && args[i + 1].Split('x').Length == 2)
			{
				width = int.Parse(args[i + 1].Split('x')[0]);
				height = int.Parse(args[i + 1].Split('x')[1]);
			}
			else
			{
				Console.Error.WriteLine("usage: Example [--prefs FILE] [--size WxH]");
				return 2;
			}
		}
		Game_host host = new Game_host(prefs, width, height, Console.Out);
		string line;
		while (!host.quit && (line = Console.ReadLine()) != null)
		{
			host.Run(line);
		}
		return 0;
	}
}
