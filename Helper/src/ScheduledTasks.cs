using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AvSrvEngine;
using Microsoft.Win32.TaskScheduler;
using Setup;

namespace Helper
{
    /// <summary>
    /// The program's tasks in the Windows Task Scheduler: the relaunch without a UAC prompt, the
    /// expiry notice, the definitions update and the scheduled scans. A scan task is named
    /// ScanTaskNamePrefix_ScheduleID, runs weekly on its ScanTask's days and starts the program
    /// with the ScanTask's Arguments: CONST_TASK_SCAN_ARGS, a type constant and the guid of its
    /// folder list (BaseForm.ProcessCommand reads the prefix, the type and the guid back).
    /// </summary>
    public static class ScheduledTasks
    {
        public static readonly string SkipUac = LabelSetup.LabelNameNoSpace + "SkipUac";
        public static readonly string ScanTaskNamePrefix = LabelSetup.LabelNameNoSpace + "Scan";
        private static readonly string PopupTaskName = LabelSetup.LabelNameNoSpace + "Popup";
        private static readonly string UpdateTaskName = LabelSetup.LabelNameNoSpace + "Update";

        public const string CONST_TASK_SCAN_ARGS = "/shedule ";
        // The scan types as ScanType.StringToTypeOfScan reads them.
        public const string CONST_FULLSCAN = "full ";
        public const string CONST_HOMESCAN = "noscan ";
        public const string CONST_SCANFILES = "selected ";

        private static string ProgramPath => Application.ExecutablePath;

        /// <summary>Registers the task that starts the program with the highest rights; Program.Main runs it when started without them.</summary>
        public static void RunSkipUac()
        {
            Register(SkipUac, null, null, true);
        }

        /// <summary>Registers the expiry notice: the program opens daily from the given time while the task is enabled.</summary>
        public static void CreatePopupTask(DateTime when, string arguments, bool enabled)
        {
            Register(PopupTaskName, new DailyTrigger { StartBoundary = when }, arguments, enabled);
        }

        /// <summary>Registers the daily silent definitions update (Program.Main with -update-only).</summary>
        public static void CreateAutoUpdateSchedule()
        {
            Register(UpdateTaskName, new DailyTrigger { StartBoundary = DateTime.Today.AddHours(12) }, "-update-only", true);
        }

        /// <summary>Saves the default weekly full scan (ScanTask(true), Sundays at noon) when no scan task exists.</summary>
        public static void CreateDefaultScanTask(string[] args)
        {
            try
            {
                if (LoadScanTasks().Count == 0)
                {
                    SaveScanTask(new ScanTask(true) { ScheduleID = 1, StartDt = DateTime.Today.AddHours(12), Sunday = true });
                }
            }
            catch (Exception ex)
            {
                Logger.AppendLine(ex.Message, "CreateDefaultScanTask", true);
            }
        }

        private static void Register(string name, Trigger trigger, string arguments, bool enabled)
        {
            try
            {
                using (var service = new TaskService())
                {
                    TaskDefinition definition = service.NewTask();
                    definition.Principal.RunLevel = TaskRunLevel.Highest;
                    if (trigger != null)
                        definition.Triggers.Add(trigger);
                    definition.Actions.Add(new ExecAction(ProgramPath, arguments, Path.GetDirectoryName(ProgramPath)));
                    service.RootFolder.RegisterTaskDefinition(name, definition).Enabled = enabled;
                }
            }
            catch (Exception ex)
            {
                Logger.AppendLine(ex.Message, name, true);
            }
        }

        /// <summary>The guid at the end of a scan task's arguments, or Guid.Empty.</summary>
        public static Guid ParseGuid(string arguments)
        {
            Guid guid;
            return Guid.TryParse((arguments ?? string.Empty).Split(' ').Last(), out guid) ? guid : Guid.Empty;
        }

        /// <summary>True when another scan task starts at the same hour and minute on one of the task's days.</summary>
        public static bool TimeAlreadyExists(DateTime start, ScanTask task)
        {
            return LoadScanTasks().Any(t => t.TaskName != task.TaskName && t.StartDt.Hour == start.Hour
                && t.StartDt.Minute == start.Minute && (Days(t) & Days(task)) != 0);
        }

        public static void RemoveScanTask(ScanTask task)
        {
            using (var service = new TaskService())
            {
                DeleteTask(service, task.TaskName);
            }
        }

        public static void DeleteTask(TaskService service, string taskName)
        {
            service.RootFolder.DeleteTask(taskName, false);
        }

        /// <summary>The next start of an enabled scan task, or DateTime.MinValue when there is none.</summary>
        public static DateTime NextScanSchedule()
        {
            DateTime next = DateTime.MinValue;
            foreach (ScanTask task in LoadScanTasks().Where(t => t.Enabled))
            {
                for (int day = 0; day <= 7; day++)
                {
                    DateTime run = DateTime.Today.AddDays(day) + task.StartDt.TimeOfDay;
                    if (run > DateTime.Now && (Days(task) & (DaysOfTheWeek)(1 << (int)run.DayOfWeek)) != 0)
                    {
                        if (next == DateTime.MinValue || run < next)
                            next = run;
                        break;
                    }
                }
            }
            return next;
        }

        /// <summary>The scan tasks; folder lists of scheduled scans that no task uses any more are deleted.</summary>
        public static List<ScanTask> LoadScanTasksAndPerformCleanup()
        {
            List<ScanTask> tasks = LoadScanTasks();
            string prefix = Helper.ScanFolderListFileSchedulerPrefix;
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(prefix), Path.GetFileName(prefix) + "*"))
            {
                if (!tasks.Any(t => file == prefix + t.Guid))
                    Helper.DeleteFile(file);
            }
            return tasks;
        }

        public static void EnableDisableScanTask(ScanTask task)
        {
            using (var service = new TaskService())
            {
                service.GetTask(task.TaskName).Enabled = !task.Enabled;
            }
        }

        public static int FindNextId(List<ScanTask> tasks)
        {
            return tasks.Count == 0 ? 1 : tasks.Max(t => t.ScheduleID) + 1;
        }

        /// <summary>Registers the scan task under its name, replacing an earlier one.</summary>
        public static void SaveScanTask(ScanTask task)
        {
            task.RunPath = ProgramPath;
            using (var service = new TaskService())
            {
                TaskDefinition definition = service.NewTask();
                definition.Principal.RunLevel = TaskRunLevel.Highest;
                definition.Triggers.Add(new WeeklyTrigger { StartBoundary = task.StartDt, DaysOfWeek = Days(task) });
                definition.Actions.Add(new ExecAction(task.RunPath, task.Arguments, Path.GetDirectoryName(task.RunPath)));
                service.RootFolder.RegisterTaskDefinition(task.TaskName, definition).Enabled = task.Enabled;
            }
        }

        private static List<ScanTask> LoadScanTasks()
        {
            var tasks = new List<ScanTask>();
            using (var service = new TaskService())
            {
                foreach (Task registered in service.RootFolder.Tasks.Where(t => t.Name.StartsWith(ScanTaskNamePrefix + "_")))
                {
                    ExecAction action = registered.Definition.Actions.OfType<ExecAction>().FirstOrDefault();
                    WeeklyTrigger trigger = registered.Definition.Triggers.OfType<WeeklyTrigger>().FirstOrDefault();
                    int id;
                    if (action == null || trigger == null || !int.TryParse(registered.Name.Substring(ScanTaskNamePrefix.Length + 1), out id))
                        continue;
                    var task = new ScanTask
                    {
                        ScheduleID = id,
                        Enabled = registered.Enabled,
                        StartDt = trigger.StartBoundary,
                        RunPath = action.Path,
                        Arguments = action.Arguments,
                        Guid = ParseGuid(action.Arguments),
                        Sunday = (trigger.DaysOfWeek & DaysOfTheWeek.Sunday) != 0,
                        Monday = (trigger.DaysOfWeek & DaysOfTheWeek.Monday) != 0,
                        Tuesday = (trigger.DaysOfWeek & DaysOfTheWeek.Tuesday) != 0,
                        Wednesday = (trigger.DaysOfWeek & DaysOfTheWeek.Wednesday) != 0,
                        Thursday = (trigger.DaysOfWeek & DaysOfTheWeek.Thursday) != 0,
                        Friday = (trigger.DaysOfWeek & DaysOfTheWeek.Friday) != 0,
                        Saturday = (trigger.DaysOfWeek & DaysOfTheWeek.Saturday) != 0,
                    };
                    // "/shedule <guid>" (ScanTask(true)) is a full scan; otherwise the type stands second.
                    string[] words = (action.Arguments ?? string.Empty).Split(' ');
                    task.ScanType = new ScanType(words.Length > 2 ? ScanType.StringToTypeOfScan(words[1]) : ScanTypes.Full, task.Guid);
                    tasks.Add(task);
                }
            }
            return tasks;
        }

        private static DaysOfTheWeek Days(ScanTask task)
        {
            DaysOfTheWeek days = 0;
            if (task.Sunday) days |= DaysOfTheWeek.Sunday;
            if (task.Monday) days |= DaysOfTheWeek.Monday;
            if (task.Tuesday) days |= DaysOfTheWeek.Tuesday;
            if (task.Wednesday) days |= DaysOfTheWeek.Wednesday;
            if (task.Thursday) days |= DaysOfTheWeek.Thursday;
            if (task.Friday) days |= DaysOfTheWeek.Friday;
            if (task.Saturday) days |= DaysOfTheWeek.Saturday;
            return days;
        }
    }
}
