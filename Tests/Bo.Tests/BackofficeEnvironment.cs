using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Bo.Tests
{
    /// <summary>
    /// Points the app-data folder at a temp folder and the back office link at the stand-in,
    /// started here on a free loopback port, before Setup and Helper read them.
    /// </summary>
    internal static class BackofficeEnvironment
    {
        static BackofficeEnvironment()
        {
            var appData = Path.Combine(Path.GetTempPath(), "Bo.Tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(appData);
            Environment.SetEnvironmentVariable("SECURITY_AppData", appData);

            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var link = "http://localhost:" + port + "/backoffice";
            Environment.SetEnvironmentVariable("SECURITY_BackofficeLink", link);
            BackofficeStub.BackofficeStandIn.Start(link);
        }

        public static void Ensure()
        {
        }
    }
}
