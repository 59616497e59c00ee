using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.ServiceProcess;
using SavapiNET;
using Setup;

namespace AvSrvEngine
{
    /// <summary>
    /// The background service. Helper.ServiceTool builds the installed service's name from
    /// s_ServiceName and the label name.
    /// </summary>
    public class AvService : ServiceBase
    {
        public static readonly string s_ServiceName = "AvService";

        /// <summary>The product id the engine is initialized with.</summary>
        private const uint ProductId = 1;

        private AvServiceEng _engine;
        private ServiceHost _host;

        public AvService()
        {
            ServiceName = s_ServiceName + " " + LabelSetup.LabelName;
        }

        /// <summary>
        /// Initializes the engine (a failure leaves it uninitialized and the service reports the
        /// Error state), hosts AvServiceEng on net.tcp://localhost:&lt;ServicePort&gt;/&lt;LabelNameNoSpace&gt;
        /// and writes the status file.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            try
            {
                Savapi.OnAccessScannerInitCallback += OnAccessScannerInit;
                Savapi.Initialize(ProductId, ProtectionCloud.Disabled, OnAccessScan.Enabled);
                Savapi.OnAccessCreateScanners();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Engine not initialized: " + ex);
            }

            _engine = new AvServiceEng(this);
            _host = new ServiceHost(_engine);
            _host.AddServiceEndpoint(typeof(IAvServiceEng), new NetTcpBinding(SecurityMode.None),
                "net.tcp://localhost:" + LabelSetup.ServicePort + "/" + LabelSetup.LabelNameNoSpace);
            _host.Open();
            File.WriteAllText(AvServiceEng.StatusFilePath, Process.GetCurrentProcess().Id.ToString());
            Console.WriteLine(ServiceName + " started, engine state " + _engine.EngineState);
        }

        /// <summary>
        /// Attaches a scanner to each on-access instance of the engine; the engine reports each
        /// infected file through it, and the detection goes to the tray (ReportOnAccessDetection).
        /// Detections before the engine endpoint exists are not reported.
        /// </summary>
        private void OnAccessScannerInit(object sender, OnAccessInstanceEventArgs args)
        {
            args.scanner = new Scanner(ref args.savapi_fd);
            args.scanner.SetFileStatusCallback((file, malwareName) => _engine?.ReportOnAccessDetection(file, malwareName));
        }

        protected override void OnStop()
        {
            _engine.StopScan();
            try
            {
                _host.Close(TimeSpan.FromSeconds(5));
            }
            catch (Exception)
            {
                _host.Abort();
            }
            if (Savapi.IsInitialized)
                Savapi.Uninitialize();
            Util.FileOperation.SilentDelete(AvServiceEng.StatusFilePath);
            Console.WriteLine(ServiceName + " stopped");
        }
    }
}
