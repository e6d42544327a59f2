// Stand-in for the login and game servers: console entry, `dotnet run --project stubs/GameServer -- PORT`.
using System;
using System.Threading;

namespace GameServer
{
	static class Program
	{
		static void Main(string[] args)
		{
			Server server = new Server(args.Length > 0 ? int.Parse(args[0]) : 0);
			server.Start();
			Console.WriteLine("GameServer listening on 127.0.0.1:" + server.Port);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
