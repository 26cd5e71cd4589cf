// The start: the host builds the scene and reads the player's commands from standard input, one a line,
// until the input ends or the game quits. PLAYERPREFS_FILE, where set, names the file that keeps the progress.
using System;
using System.IO;

public static class Program
{
	public static void Main()
	{
		string strPlayerPrefsFile = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
		Host host = new Host(string.IsNullOrEmpty(strPlayerPrefsFile) ? Path.Combine(AppContext.BaseDirectory, "playerprefs.txt") : strPlayerPrefsFile, Console.Out);
		host.Frames(1);
		string strLine;
		while ((strLine = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + strLine.Trim());
			if (!host.Run(strLine))
				break;
		}
	}
}
