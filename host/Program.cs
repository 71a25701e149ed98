using System;
using System.IO;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// dotnet run --project host [--platform Android|IPhonePlayer] [commands-file]
	/// Reads one command a line from the file or standard input; the input ends the run.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			string file = null;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--platform" && i + 1 < args.Length)
					Engine.Platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), args[++i]);
				else
					file = args[i];
			}
			TextReader input = file == null ? Console.In : new StreamReader(file);
			Session session = new Session();
			string line;
			while ((line = input.ReadLine()) != null)
				session.Execute(line);
			session.Quit();
			return 0;
		}
	}
}
