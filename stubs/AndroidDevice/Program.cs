// Stands in for the phone's launcher: AndroidDevice.exe APP.dll [--data FOLDER] [--idle SECONDS], then device commands on standard input.
using System;

namespace AndroidDevice
{
	static class Program
	{
		static int Main(string[] args)
		{
			string app = null, data = null; int idle = 10;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
				else if (args[i] == "--idle" && i + 1 < args.Length) idle = int.Parse(args[++i]);
				else app = args[i];
			}
			if (app == null)
			{
				Console.Error.WriteLine("usage: mono AndroidDevice.exe APP.dll [--data FOLDER] [--idle SECONDS]");
				Console.Error.WriteLine("commands: screen | tap ID [ROW] | swipe ID | type ID TEXT | back | scan CODE | ok | cancel | answer TEXT | wait SECONDS | quit");
				return 2;
			}
			var stdout = Console.Out;
			var device = new Device(stdout) { IdleTimeoutMs = idle * 1000 };
			try { device.Start(app, data); }
			catch (Exception e) { stdout.WriteLine(e); return 1; }
			string line;
			while (!device.Quit && (line = Console.In.ReadLine()) != null)
			{
				if (line.Trim().Length == 0) continue;
				stdout.WriteLine("> " + line.Trim());
				device.Run(line);
			}
			device.Stop();
			return 0;
		}
	}
}
