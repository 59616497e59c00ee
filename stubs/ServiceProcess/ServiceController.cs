// Stand-in for the Windows Service Control Manager as the code reaches it through
// System.ServiceProcess.ServiceController (Mono's own throws NotImplementedException on Linux).
// The installed services are the lines of services.table beside this assembly: service name, a
// tab, the file name of the service program in this folder. Start runs that program as its own
// process (MONO_IOMAP=all mono <program>, working folder = this folder, output appended to
// <program>.log) and keeps its process id in <program>.pid; Status is StartPending until the
// service's OnStart has returned (ServiceBase.Run then writes <program>.started), as the real
// SCM reports it, and Running from then while that process runs; Stop writes <program>.stop,
// which ServiceBase.Run in the service process watches so that the service's OnStop runs, and
// waits for the process to end. There are no kernel drivers here, so GetDevices lists none.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7,
    }

    /// <summary>Thrown by WaitForStatus when the status is not reached in time.</summary>
    public class TimeoutException : SystemException
    {
        public TimeoutException(string message) : base(message) { }
    }

    public class ServiceController
    {
        internal static readonly string Folder = Path.GetDirectoryName(typeof(ServiceController).Assembly.Location);
        static readonly TimeSpan StopWait = TimeSpan.FromSeconds(30);

        readonly string _program;

        ServiceController(string serviceName, string program)
        {
            ServiceName = serviceName;
            _program = program;
        }

        public string ServiceName { get; }

        public static ServiceController[] GetServices()
        {
            var services = new List<ServiceController>();
            string table = Path.Combine(Folder, "services.table");
            if (File.Exists(table))
            {
                foreach (string line in File.ReadAllLines(table))
                {
                    string[] parts = line.Split('\t');
                    if (parts.Length == 2 && !line.StartsWith("#"))
                        services.Add(new ServiceController(parts[0].Trim(), parts[1].Trim()));
                }
            }
            return services.ToArray();
        }

        public static ServiceController[] GetDevices()
        {
            return new ServiceController[0];
        }

        public ServiceControllerStatus Status
        {
            get
            {
                if (!IsRunning(_program))
                    return ServiceControllerStatus.Stopped;
                if (File.Exists(StopFile(_program)))
                    return ServiceControllerStatus.StopPending;
                return File.Exists(StartedFile(_program)) ? ServiceControllerStatus.Running : ServiceControllerStatus.StartPending;
            }
        }

        public bool CanStop => Status == ServiceControllerStatus.Running;

        public void Start()
        {
            if (Status != ServiceControllerStatus.Stopped)
                throw new InvalidOperationException("An instance of the service " + ServiceName + " is already running.");
            string program = Path.Combine(Folder, _program);
            if (!File.Exists(program))
                throw new InvalidOperationException("Cannot start service " + ServiceName + ": " + program + " not found.");
            File.Delete(StopFile(_program));
            File.Delete(StartedFile(_program));

            var startInfo = new ProcessStartInfo("/bin/sh")
            {
                Arguments = "-c 'exec mono \"$0\" >> \"$1\" 2>&1 < /dev/null' \"" + program + "\" \"" + program + ".log\"",
                UseShellExecute = false,
                WorkingDirectory = Folder,
            };
            startInfo.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(startInfo))
            {
                File.WriteAllText(PidFile(_program), process.Id.ToString());
            }
        }

        public void Stop()
        {
            if (!IsRunning(_program))
                throw new InvalidOperationException("Cannot stop service " + ServiceName + ": it is not running.");
            File.WriteAllText(StopFile(_program), string.Empty);
            DateTime start = DateTime.UtcNow;
            while (IsRunning(_program) && DateTime.UtcNow - start < StopWait)
                Thread.Sleep(100);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            WaitForStatus(desiredStatus, TimeSpan.MaxValue);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime start = DateTime.UtcNow;
            while (Status != desiredStatus)
            {
                if (DateTime.UtcNow - start > timeout)
                    throw new TimeoutException("Time out has expired and the operation has not been completed.");
                Thread.Sleep(250);
            }
        }

        internal static string StopFile(string program) => Path.Combine(Folder, program + ".stop");

        internal static string StartedFile(string program) => Path.Combine(Folder, program + ".started");

        static string PidFile(string program) => Path.Combine(Folder, program + ".pid");

        /// <summary>
        /// The recorded process still runs this program: a process that has ended (or whose id now
        /// belongs to another program) has no such command line.
        /// </summary>
        static bool IsRunning(string program)
        {
            try
            {
                int pid = int.Parse(File.ReadAllText(PidFile(program)).Trim());
                return File.ReadAllText("/proc/" + pid + "/cmdline").Contains(program);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
