// Stand-in for the game service (ServiceReference/Reference.cs), which cannot be reached here.
// Run: mono GameService.exe PORT [DATA_FOLDER]; then point the GameHall setting
// GameClient_ServiceReference_api_router_GameclientService at http://127.0.0.1:PORT/.
using System;
using System.Threading;

namespace GameService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string data = args.Length > 1 ? args[1] : System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            GameServiceHost host = new GameServiceHost(data);
            host.Start(int.Parse(args[0]));
            Console.WriteLine("Game service stand-in on http://127.0.0.1:" + args[0] + "/ from " + data);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
