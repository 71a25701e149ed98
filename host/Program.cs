using System;
using System.IO;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// dotnet run --project host [--platform Android|IPhonePlayer] [--no-ads] [commands-file]
	/// --no-ads makes no ad of the stand-ins ready for the whole run.
	/// Reads one command a line from the file or standard input; the input ends the run.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			string file = null;
			bool noAds = false;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--platform" && i + 1 < args.Length)
					Engine.Platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), args[++i]);
				else if (args[i] == "--no-ads")
					noAds = true;
				else
					file = args[i];
			}
			TextReader input = file == null ? Console.In : new StreamReader(file);
			Session session = new Session();
			AdStandIn.NothingReady = noAds;
			string line;
			while ((line = input.ReadLine()) != null)
				session.Execute(line);
			session.Quit();
			return 0;
		}
	}
}
