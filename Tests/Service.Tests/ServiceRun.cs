using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using AvSrvEngine;
using Helper;

namespace Service.Tests
{
    /// <summary>
    /// Points the label's data folder at a temporary folder, the service port at a free port and
    /// HOME (where the engine watches Downloads and Desktop on access) at a temporary folder, in
    /// the environment the service program inherits, before any Setup type reads them: every test
    /// class calls Init first, from a method that touches no Setup or Helper type (Mono may
    /// initialize the types a method uses when it compiles the method).
    /// </summary>
    internal static class ServiceEnvironment
    {
        public static readonly string AppData = Path.Combine(Path.GetTempPath(), "Service.Tests-" + Guid.NewGuid().ToString("N"));
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "Service.Tests-home-" + Guid.NewGuid().ToString("N"));

        static ServiceEnvironment()
        {
            Environment.SetEnvironmentVariable("SECURITY_AppData", AppData);
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("HOME", Home);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Environment.SetEnvironmentVariable("SECURITY_ServicePort", ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
            listener.Stop();
        }

        public static void Init()
        {
        }
    }

    /// <summary>
    /// One run of the service program, started as the GUI starts it (ServiceTool, through the
    /// Service Control Manager stand-in) and joined through Global.CreateProxy.
    /// </summary>
    public sealed class ServiceRun : IDisposable
    {
        public ServiceRun()
        {
            ServiceEnvironment.Init();
            try
            {
                Start();
            }
            catch (Exception)
            {
                Dispose();
                throw;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Start()
        {
            ServiceTool.StartService();
            ServiceTool.WaitToStart(0.5);
            if (!File.Exists(AvServiceEng.StatusFilePath))
                throw new InvalidOperationException("the service did not start; see AvSrvEngine.exe.log");
            Global.EngineInitialized = false;
            Global.SettingsLoaded = false;
            // On a pool thread, as Program.Main connects.
            Task.Run(() => Global.CreateProxy(null, null, true)).Wait();
        }

        public void Dispose()
        {
            Global.Proxy?.Dispose();
            Global.Proxy = null;
            ServiceTool.StopService();
            if (Directory.Exists(ServiceEnvironment.AppData))
                Directory.Delete(ServiceEnvironment.AppData, true);
        }
    }
}
