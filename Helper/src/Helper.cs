using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using SavapiNET;
using Setup;

namespace Helper
{
    /// <summary>
    /// Shared helpers of the programs: their folders and files, this machine and process, the
    /// trial dates and the cached registration verdict, and a few shell calls.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// HKCU key of the product. Its "Start" and "End" values (the trial start and the last run,
        /// as Unix times) are the ones Bo.Registration reads and sends when a key is activated.
        /// </summary>
        private static readonly string ProductKey = string.Format(@"Software\{0}\{1}", LabelSetup.CompanyName, LabelSetup.LabelName);

        /// <summary>
        /// HKCU key where Bo.Registration keeps the registered key and hash; the last verdict of the
        /// back office is cached next to them.
        /// </summary>
        private static readonly string RegistrationKey = string.Format(@"Software\veltaLor\{0}", LabelSetup.LabelNameNoSpace);

        /// <summary>
        /// Verb id of the wiper's Explorer right-click entry, registered for all files ("*") by
        /// ShellExtensionRegistry.Register.
        /// </summary>
        public static readonly Guid ShellVerbGuid = new Guid("5D1A7C2E-3B4F-4E8A-9C6D-0F2B8E4A7D13");

        public static string AppData => Installation.AppData;

        public static string ProgramDataFolder => Installation.AppData;

        /// <summary>The folders of the chosen-folders scan, one per line.</summary>
        public static string ScanFolderListFile => Path.Combine(AppData, "ScanFolders.list");

        /// <summary>A scheduled chosen-folders scan keeps its list in this path followed by its guid.</summary>
        public static string ScanFolderListFileSchedulerPrefix => Path.Combine(AppData, "ScanFolders_");

        public static string MasterTaskFilePath => Path.Combine(AppData, "MasterTask.xml");

        /// <summary>
        /// This machine's id: the MAC address of its first network adapter (by adapter id) that has
        /// one, else the machine name.
        /// </summary>
        public static string ComputerId
        {
            get
            {
                return NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .OrderBy(n => n.Id, StringComparer.Ordinal)
                    .Select(n => n.GetPhysicalAddress().ToString())
                    .FirstOrDefault(mac => mac.Length > 0) ?? Environment.MachineName;
            }
        }

        public static Version ApplicationVersion => (Assembly.GetEntryAssembly() ?? typeof(Helper).Assembly).GetName().Version;

        public static string ApplicationVersionStr => ApplicationVersion.ToString();

        public static bool IsAdmin => Permissions.IsUserAdministrator;

        public static bool Is64BitOS => Environment.Is64BitOperatingSystem;

        public static Version OsVersion => Environment.OSVersion.Version;

        public static string OsVersionString => Environment.OSVersion.VersionString;

        public static bool VistaAndAbove => Environment.OSVersion.Version.Major >= 6;

        /// <summary>True while fewer than the given seconds have passed since start.</summary>
        public static bool TimeoutNotExpired(DateTime start, int seconds)
        {
            return DateTime.Now.Subtract(start).TotalSeconds < seconds;
        }

        public static bool TimeoutNotExpiredMiliSeconds(DateTime start, int milliseconds)
        {
            return DateTime.Now.Subtract(start).TotalMilliseconds < milliseconds;
        }

        /// <summary>The user interface culture's name, such as "en-US".</summary>
        public static string MyCultureInfo()
        {
            return CultureInfo.CurrentUICulture.Name;
        }

        /// <summary>Chinese text gets Microsoft YaHei; every other culture Segoe UI.</summary>
        public static string MyFontName()
        {
            return MyCultureInfo().StartsWith("zh") ? "Microsoft YaHei" : "Segoe UI";
        }

        public static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(unixTimeStamp).ToLocalTime();
        }

        private static int ToUnixTimeStamp(DateTime time)
        {
            return (int)new DateTimeOffset(time).ToUnixTimeSeconds();
        }

        /// <summary>An extension without its dot: letters, digits and underscores only.</summary>
        public static bool IsFileExtensionValid(string extension)
        {
            return Regex.IsMatch(extension, @"^\w+$");
        }

        /// <summary>True when the file can not be opened for exclusive reading.</summary>
        public static bool IsFileLocked(string path)
        {
            try
            {
                using (File.Open(path, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                }
                return false;
            }
            catch (IOException)
            {
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return true;
            }
        }

        /// <summary>Deletes the file, read-only or not. A missing file or a failure is only logged.</summary>
        public static void DeleteFile(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.SetAttributes(path, FileAttributes.Normal);
                    File.Delete(path);
                }
            }
            catch (Exception ex)
            {
                Logger.AppendLine(ex.Message, "DeleteFile", true);
            }
        }

        /// <summary>Opens the address in the default browser.</summary>
        public static void GotoWeb(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                Logger.AppendLine(url + ": " + ex.Message, "GotoWeb", true);
            }
        }

        /// <summary>
        /// The installer's link variables (vars.txt in AppData), which Reviver finds at the end of
        /// its links; empty when there is none.
        /// </summary>
        public static string ReadVarsFromFile()
        {
            string path = Path.Combine(AppData, "vars.txt");
            return File.Exists(path) ? File.ReadAllText(path).Trim() : string.Empty;
        }

        /// <summary>
        /// Nothing in the programs reads a mark, and no file or key in them holds one, so there is
        /// nothing to get here.
        /// </summary>
        public static void GetMark()
        {
        }

        /// <summary>
        /// Startup arguments the installer leaves for the next start ("Args" of the product's HKLM
        /// key, separated by spaces), such as delay+3m; null when there are none.
        /// </summary>
        public static IEnumerable<string> ReadArgsFromRegistry()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ProductKey))
            {
                string args = key?.GetValue("Args") as string;
                return string.IsNullOrWhiteSpace(args) ? null : args.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        /// <summary>Removes the delay+N argument from the stored startup arguments.</summary>
        public static void DeleteDelayFromRegistry()
        {
            try
            {
                IEnumerable<string> args = ReadArgsFromRegistry();
                if (args == null)
                    return;
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ProductKey))
                {
                    key.SetValue("Args", string.Join(" ", args.Where(a => !a.Contains("delay"))));
                }
            }
            catch (Exception ex)
            {
                Logger.AppendLine(ex.Message, "DeleteDelayFromRegistry", true);
            }
        }

        /// <summary>
        /// When a push update was last offered (declined) and when it was cleared; DateTime.MinValue
        /// when never. Kept in the product's key so the seven-day rule holds across starts.
        /// </summary>
        public static DateTime LastPushUpdateTime
        {
            get
            {
                object value = Registry.GetValue(@"HKEY_CURRENT_USER\" + ProductKey, "LastPushUpdate", null);
                return value == null ? DateTime.MinValue : DateTime.FromBinary(Convert.ToInt64(value));
            }
            set
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ProductKey))
                {
                    key.SetValue("LastPushUpdate", value.ToBinary(), RegistryValueKind.QWord);
                }
            }
        }

        /// <summary>The start of the trial, or DateTime.MinValue before the first run.</summary>
        public static DateTime FirstRunDate()
        {
            return ReadProductTime("Start");
        }

        /// <summary>Starts the trial at the given time, which also counts as the last run.</summary>
        public static void AddTrial(DateTime when)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ProductKey))
            {
                key.SetValue("Start", ToUnixTimeStamp(when), RegistryValueKind.DWord);
                key.SetValue("End", ToUnixTimeStamp(when), RegistryValueKind.DWord);
            }
        }

        /// <summary>Whole days since the trial started, or -1 when no trial start is recorded.</summary>
        public static int TrialDays()
        {
            DateTime firstRun = FirstRunDate();
            if (firstRun == DateTime.MinValue)
                return -1;
            return (int)Math.Floor(DateTime.Now.Subtract(firstRun).TotalDays);
        }

        /// <summary>The last recorded run, or DateTime.MinValue when none is recorded.</summary>
        public static DateTime LastRunTime()
        {
            return ReadProductTime("End");
        }

        public static void WriteLastRunTime()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ProductKey))
            {
                key.SetValue("End", ToUnixTimeStamp(DateTime.Now), RegistryValueKind.DWord);
            }
        }

        private static DateTime ReadProductTime(string name)
        {
            object value = Registry.GetValue(@"HKEY_CURRENT_USER\" + ProductKey, name, null);
            return value == null ? DateTime.MinValue : UnixTimeStampToDateTime(Convert.ToInt32(value));
        }

        /// <summary>Caches the back office's last definite answer, for starts when it can not be reached.</summary>
        public static void SaveRegistrationOffline(bool registered)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistrationKey))
            {
                key.SetValue("Registered", registered ? 1 : 0, RegistryValueKind.DWord);
            }
        }

        /// <summary>The cached answer; false when none is cached.</summary>
        public static bool TryReadRegistrationOffline()
        {
            object value = Registry.GetValue(@"HKEY_CURRENT_USER\" + RegistrationKey, "Registered", null);
            return value != null && Convert.ToInt32(value) == 1;
        }

        /// <summary>
        /// Fetches the engine's licence file (HBEDV.KEY) from the licence link and puts it in the
        /// engine folder. A refusal or an unreachable server is only logged.
        /// </summary>
        public static void DownloadAndInstallNewLicense(bool silent)
        {
            try
            {
                using (var client = new WebClient())
                {
                    byte[] keyFile = client.DownloadData(string.Format("{0}?LabelId={1}&mac={2}", LabelSetup.LicenseLink, LabelSetup.LabelId, ComputerId));
                    File.WriteAllBytes(Path.Combine(Savapi.SavapiSdkBinPath, "HBEDV.KEY"), keyFile);
                    Global.LicenseDownloaded = true;
                }
            }
            catch (Exception ex)
            {
                Logger.AppendLine("Licence not installed: " + ex.Message, "DownloadAndInstallNewLicense", !silent);
            }
        }

        /// <summary>Handler of Updater.ErrorExpired: the engine licence has expired.</summary>
        public static void LicenseErrorExpired(object sender, EventArgs e)
        {
            Global.LicenseExpired = true;
            Logger.AppendLine("Licence expired", "Updater", true);
        }

        /// <summary>True when the wiper's Explorer verb is registered (see ShellVerbGuid).</summary>
        public static bool RightClickInstalled
        {
            get
            {
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(string.Format(@"*\shell\{0}\command", ShellVerbGuid.ToString("B"))))
                {
                    return key != null;
                }
            }
        }

        /// <summary>
        /// Passes the mouse over the notification area (and its overflow) so that icons of programs
        /// that have gone are removed.
        /// </summary>
        public static void RefreshTrayArea()
        {
            IntPtr tray = FindWindowEx(FindWindow("Shell_TrayWnd", null), IntPtr.Zero, "TrayNotifyWnd", null);
            IntPtr pager = FindWindowEx(tray, IntPtr.Zero, "SysPager", null);
            RefreshToolbar(FindWindowEx(pager, IntPtr.Zero, "ToolbarWindow32", null));
            RefreshToolbar(FindWindowEx(FindWindow("NotifyIconOverflowWindow", null), IntPtr.Zero, "ToolbarWindow32", null));
        }

        private static void RefreshToolbar(IntPtr toolbar)
        {
            const uint WM_MOUSEMOVE = 0x0200;
            RECT rect;
            GetClientRect(toolbar, out rect);
            for (int x = 0; x < rect.Right; x += 5)
                for (int y = 0; y < rect.Bottom; y += 5)
                    SendMessage(toolbar, WM_MOUSEMOVE, IntPtr.Zero, (IntPtr)((y << 16) + x));
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left, Top, Right, Bottom;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string className, string windowName);

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindowEx(IntPtr parent, IntPtr childAfter, string className, string windowName);

        [DllImport("user32.dll")]
        private static extern bool GetClientRect(IntPtr hWnd, out RECT rect);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        /// <summary>Window subclassing (comctl32), used by the tray icon's hidden window.</summary>
        public static class Comctl32
        {
            public delegate IntPtr SubclassWndProc(IntPtr hWnd, uint msg, UIntPtr wParam, UIntPtr lParam, UIntPtr uIdSubclass, UIntPtr dwRefData);

            [DllImport("comctl32.dll")]
            public static extern bool SetWindowSubclass(IntPtr hWnd, SubclassWndProc subclassProc, UIntPtr uIdSubclass, UIntPtr dwRefData);

            [DllImport("comctl32.dll")]
            public static extern bool RemoveWindowSubclass(IntPtr hWnd, SubclassWndProc subclassProc, UIntPtr uIdSubclass);

            [DllImport("comctl32.dll")]
            public static extern IntPtr DefSubclassProc(IntPtr hWnd, uint msg, UIntPtr wParam, UIntPtr lParam);
        }
    }
}
