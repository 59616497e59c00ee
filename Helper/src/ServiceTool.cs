/*
 * Starts, stops, restarts and checks Windows services through ServiceController. Most of it works
 * on one service whose name is built in AvSrvServiceName. A failed start leaves an empty marker
 * file at RestartPath, and a successful start deletes it through ClearStatus, so the file shows
 * whether the last start attempt failed. WaitToStart and WaitToStop look for the engine's status
 * file rather than asking the service manager. The remaining methods launch helper executables
 * through the shell with the s_RUN_AS verb.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using AvSrvEngine;
using Setup;

namespace Helper
{
    public static class ServiceTool
    {
        public static readonly string AvSrvServiceName = String.Format(MyStrings.s_SERVICE_AVSERVICENAME, AvService.s_ServiceName, LabelSetup.LabelName);
        public static readonly string RestartPath = Path.Combine(Installation.AppData, MyStrings.s_RESTART);
        /// <summary>
        /// Used for every wait in this class except StartService (5 s) and StopServiceByName (10 s
        /// per attempt).
        /// </summary>
        private static readonly TimeSpan s_TIMEOUT = TimeSpan.FromSeconds(90);


        /// <summary>
        /// Returns false when no service has this exact name, so a false result does not tell a
        /// missing service apart from one in any other state.
        /// </summary>
        public static bool IsServiceRunning(string serviceName)
        {
            ServiceController service = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == serviceName);
            if (service == null)
            {
                return false;
            }
            return service.Status == ServiceControllerStatus.Running;
        }

        /// <summary>
        /// Like IsServiceRunning, this returns false for a missing service, so IsServiceStopped and
        /// IsServiceRunning can both be false.
        /// </summary>
        public static bool IsServiceStopped(string serviceName)
        {
            ServiceController service = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == serviceName);
            if (service == null)
            {
                return false;
            }
            return service.Status == ServiceControllerStatus.Stopped;
        }


        public static void StartService()
        {
            StartService(new CancellationToken());
        }

        /// <summary>
        /// Acts only when the service is Stopped; a service that is running, pending or paused is
        /// left as it is. Only InvalidOperationException and TimeoutException are caught here; any
        /// other exception reaches the caller.
        /// </summary>
        public static void StartService(CancellationToken ct)
        {
            try
            {

                ServiceController service = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == AvSrvServiceName);
                if (service == null)
                {
                    Logger.AppendLine(MyStrings.s_SERVICE_NOT_FOUND, MyStrings.s_SERVICE_AVSERVICENAME);
                    return;
                }

                if (service.Status == ServiceControllerStatus.Stopped)
                {
                    service.Start();
                    // This wait is only 5 seconds, so a slow start ends in TimeoutException and
                    // takes the failure path below.
                    service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(5));
                    ClearStatus();
                }
            }
            catch (Exception ioe) when (ioe is InvalidOperationException || ioe is System.ServiceProcess.TimeoutException)
            {
                Logger.AppendLine(MyStrings.s_SERVICE_START_FAILED, ioe.Message);
                // A marker already present means the previous attempt failed as well; it is logged
                // and deleted, then written again on the next line, so the file always exists
                // after a failure.
                if (File.Exists(RestartPath))
                {
                    Logger.AppendLine("user input required");
                    ClearStatus();
                }
                File.WriteAllText(RestartPath, String.Empty);
            }
        }

        public static void WaitForStatusRunning()
        {
            ServiceController service = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == AvSrvServiceName);
            if (service == null)
                return;
            // Only waits when the service is already StartPending; a stopped service is not
            // started here.
            if (service.Status == ServiceControllerStatus.StartPending)
            {
                try
                {
                    service.WaitForStatus(ServiceControllerStatus.Running, s_TIMEOUT);
                }
                catch (Exception stackEx)
                {
                    Logger.AppendLine("waitToRunning avast Fail stack: " + stackEx.StackTrace);
                }
            }
        }


        /// <summary>
        /// Stops the service if it is not already stopped, then starts it again; on success the
        /// marker is cleared and on failure it is written, as in StartService.
        /// </summary>
        public static void RestartService(string serviceName, CancellationToken ct)
        {
            try
            {
                ServiceController service = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == serviceName);
                if (service == null)
                {
                    Logger.AppendLine(MyStrings.s_SERVICE_NOT_FOUND, MyStrings.s_SERVICE_AVSERVICENAME);
                    return;
                }
                if (service.Status != ServiceControllerStatus.Stopped)
                {
                    service.Stop();
                    try
                    {
                        // A failed stop wait is only logged, and the start below is still
                        // attempted.
                        service.WaitForStatus(ServiceControllerStatus.Stopped, s_TIMEOUT);
                    }
                    catch (Exception stackEx)
                    {
                        Logger.AppendLine("restartService avast Fail stack: " + stackEx.StackTrace);
                    }
                }

                // Cancellation is checked only here, between the stop and the start, so a
                // cancelled call can leave the service stopped.
                if (ct.IsCancellationRequested)
                {
                    return;
                }
                else 
                {
                    service.Start();
                    service.WaitForStatus(ServiceControllerStatus.Running, s_TIMEOUT);
                    ClearStatus();
                }
            }
            catch (Exception ioe) when (ioe is InvalidOperationException || ioe is System.ServiceProcess.TimeoutException)
            {
                Logger.AppendLine(MyStrings.s_SERVICE_START_FAILED, ioe.Message);
                if (File.Exists(RestartPath))
                {
                    Logger.AppendLine("user input required");
                    ClearStatus();
                }
                File.WriteAllText(RestartPath, String.Empty);
            }

        }

        private static void openCleanMenuSync(CancellationToken ct)
        {
            if (ct.IsCancellationRequested)
            {
                return;
            }
            String commandName = Path.Combine(Installation.ProgramPath, MyStrings.s_COMMAND_CLEAN_MENU);
            // UseShellExecute is required for the Verb to apply.
            ProcessStartInfo processInfo = new ProcessStartInfo(commandName, MyStrings.s_COMMAND_CLEAN_MENU_ND) { UseShellExecute = true, Verb = MyStrings.s_RUN_AS };

            try
            {
                Process process = Process.Start(processInfo);
                if (process != null)
                { // valid process has been recieved

                    // Close only releases the Process handle; the launched program keeps running
                    // and is not waited for.
                    process.Close();
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Safe to call when the marker does not exist, because File.Delete does not throw for a
        /// missing file.
        /// </summary>
        public static void ClearStatus()
        {
            try
            {
                File.Delete(RestartPath);
            }
            catch
            {
                // file might be locked
            }
        }

        /// <summary>
        /// Waits to service to start. 
        /// Use it only when you are sure service can start.
        /// Otherwise it might hang
        /// </summary>
        public static void WaitToStart(double timeOutInMin = -1)
        {
            // -1 is the only negative value allowed; it means wait without a practical limit.
            if (timeOutInMin < -1)
            {
                throw new ArgumentException("invalid value timeOutInMin: " + timeOutInMin, "timeOutInMin");
            }

            DateTime start = DateTime.Now;
            if (timeOutInMin == -1)
            {
                // Int32.MaxValue minutes is thousands of years, so the loop below effectively ends
                // only when the status file appears.
                timeOutInMin = Int32.MaxValue;
            }

            // Polls every 100 ms. For example, timeOutInMin = 0.5 gives up after about 30 seconds
            // (about 300 checks), and 0 returns after the first check if the file is absent.
            while (!File.Exists(AvServiceEng.StatusFilePath)) 
            {
                if (DateTime.Now.Subtract(start).TotalMinutes >= timeOutInMin)
                {
                    return;
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Returns at once without polling: true if the status file exists now, false otherwise.
        /// </summary>
        public static bool WaitToStop()
        {
            if (File.Exists(AvServiceEng.StatusFilePath))
            {
                return true;
            }
            return false;
        }       


        public static void StopService()
        {
            try
            {
                // Only acts when Helper.IsAdmin is true; any exception from the stop is swallowed.
                if (Helper.IsAdmin)
                {
                    StopServiceByName(AvSrvServiceName);
                }
            }
            catch (Exception)
            {
            }
        }

        public static void StopServiceByName(string serviceName)
        {
            ServiceController service = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == serviceName);
            if (service == null)
            {
                return;
            }

            // Up to 5 attempts, each waiting 10 s for Stopped and pausing 500 ms afterwards, so a
            // service that never stops blocks for about 52.5 s.
            int tryCount = 5;
            // A service that reports CanStop as false is never sent a stop request.
            while (tryCount > 0 && (service.Status != ServiceControllerStatus.Stopped && service.CanStop))
            {
                try
                {
                    service.Stop();
                    TimeSpan timeOut = TimeSpan.FromSeconds(10);
                    service.WaitForStatus(ServiceControllerStatus.Stopped, timeOut);
                    if (service.Status == ServiceControllerStatus.Stopped)
                    {
                        break;
                    }
                }
                catch (Exception ioe)
                {
                    Logger.AppendLine("StopServiceByName: " + ioe.Message);
                }
                tryCount--;
                Thread.Sleep(500);
            }

        }

        private static void openAddRemoveToolSync()
        {
            String commandName = Path.Combine(Installation.ProgramPath, MyStrings.s_COMMAND_CLEAN_MENU);
            ProcessStartInfo processInfo = new ProcessStartInfo(commandName, MyStrings.s_OPEN_ADD_REMOVE_UNINSTALL) { UseShellExecute = true, Verb = MyStrings.s_RUN_AS };
            try
            {
                Process process = Process.Start(processInfo);
                if (process != null)
                { // valid process has been recieved
                    process.Close();
                }
            }
            catch
            {
                
            }

        }

        public static bool RunTaskTools(string args)
        {
            using (Process process = new Process())
            {
                // The executable is looked up next to the running assembly, not under
                // Installation.ProgramPath.
                string fileName = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), MyStrings.s_TASK_MENU);
                if (!File.Exists(fileName))
                {
                    // This is thrown before the try below, so it reaches the caller instead of
                    // being logged.
                    throw new ArgumentException("Not found " + fileName);
                }
                var processInfo = new ProcessStartInfo(fileName)
                {
                    UseShellExecute = true,
                    Verb = MyStrings.s_RUN_AS,
                    Arguments = args
                };
                process.StartInfo = processInfo;
                try
                {
                    if (process.Start())
                    {
                        try
                        {
                            // Raising the priority is best effort; a failure here does not stop
                            // the wait.
                            process.PriorityClass = ProcessPriorityClass.High;
                        }
                        catch
                        {
                        }
                        // If the process is still running after 240 s, reading ExitCode throws
                        // InvalidOperationException, which the general catch logs before returning
                        // false.
                        process.WaitForExit(240 * 1000);
                        return process.ExitCode == 0;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    // user cancelled UAC elevation
                    return true; // no problem
                }
                catch (Exception exc)
                {
                    Logger.AppendLine("RunTaskTools exception: ", exc.ToString());
                }
                return false;
            }
        }
    }

}
