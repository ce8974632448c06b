using System;
using System.Net;
using System.Net.Sockets;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Freebase4net.Tests
{
    /// <summary>
    /// Starts the stand-in of the Freebase API (stubs/FreebaseApi) on a free loopback port for the
    /// whole run, and points the library at it through FREEBASE_API_HOST.
    /// </summary>
    [TestClass]
    public class FreebaseApiHost
    {
        private static FreebaseApi.Server _server;

        [AssemblyInitialize]
        public static void Start(TestContext context)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            _server = new FreebaseApi.Server(port);
            Environment.SetEnvironmentVariable("FREEBASE_API_HOST", $"http://127.0.0.1:{port}");
        }

        [AssemblyCleanup]
        public static void Stop()
        {
            _server.Dispose();
        }
    }
}
