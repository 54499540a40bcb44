// The start: `dotnet run --project player [Scene]` begins at Title (or the scene named) and reads
// commands, one a line, from the terminal or a piped file.
using System;

namespace Player
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			Host host = new Host(true);
			host.Load(args.Length > 0 ? args[0] : "Title");
			host.Run(Console.In);
		}
	}
}
