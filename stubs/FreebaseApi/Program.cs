// Stands in for the Freebase API v1 service (the Google service that was shut down).
using System;
using System.Threading;

namespace FreebaseApi
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            using (new Server(port))
            {
                Console.WriteLine($"Freebase API v1 stand-in listening on http://127.0.0.1:{port}/");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
