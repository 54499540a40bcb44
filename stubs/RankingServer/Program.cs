// Plain stand-in for the game's ranking server (an outside service that can't be had here).
// Usage: RankingServer [port] [rankings.tsv]; port defaults to 8085, the file to the one beside
// the program. Runs until Ctrl+C, SIGTERM or Enter; a closed or missing stdin does not stop it.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace RankingServer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int port = 8085;
			if (args.Length > 0 && !int.TryParse(args[0], out port))
			{
				Console.Error.WriteLine("usage: RankingServer [port] [rankings.tsv]");
				return 2;
			}
			string tsv = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "rankings.tsv");

			var done = new ManualResetEvent(false);
			Console.CancelKeyPress += (sender, e) => { e.Cancel = true; done.Set(); };
			using var term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, context => { context.Cancel = true; done.Set(); });
			using (var server = new Server(tsv, port))
			{
				server.Log = Console.Out;
				server.Start();
				Console.WriteLine("Ranking server on " + server.Url + " (" + tsv + ")");
				var stdin = new Thread(() =>
				{
					try
					{
						if (Console.In.ReadLine() != null)
							done.Set();
					}
					catch (Exception) { }
				}) { IsBackground = true };
				stdin.Start();
				done.WaitOne();
			}
			return 0;
		}
	}
}
