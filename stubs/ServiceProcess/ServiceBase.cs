// Stand-in for System.ServiceProcess.ServiceBase, the base of a Windows service class (see
// ServiceController.cs for the Service Control Manager stand-in that starts and stops it). Run
// calls the service's OnStart, marks the service started (<program>.started), then waits until
// the controller asks it to stop (the file <program>.stop beside this assembly) or the service
// calls Stop, then calls OnStop and returns.
using System.IO;
using System.Reflection;
using System.Threading;

namespace System.ServiceProcess
{
    public class ServiceBase
    {
        static readonly ManualResetEvent s_stopRequested = new ManualResetEvent(false);

        public string ServiceName { get; set; }

        protected virtual void OnStart(string[] args)
        {
        }

        protected virtual void OnStop()
        {
        }

        /// <summary>Stops the service from inside: Run calls OnStop and returns.</summary>
        public void Stop()
        {
            s_stopRequested.Set();
        }

        public static void Run(ServiceBase service)
        {
            Run(new[] { service });
        }

        public static void Run(ServiceBase[] services)
        {
            string program = Path.GetFileName(Assembly.GetEntryAssembly().Location);
            string stopFile = ServiceController.StopFile(program);
            try
            {
                foreach (ServiceBase service in services)
                    service.OnStart(new string[0]);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                return;
            }
            File.WriteAllText(ServiceController.StartedFile(program), string.Empty);

            while (!s_stopRequested.WaitOne(250) && !File.Exists(stopFile))
            {
            }

            foreach (ServiceBase service in services)
                service.OnStop();
            File.Delete(ServiceController.StartedFile(program));
            File.Delete(stopFile);
        }
    }
}
