// Stand-in for the Windows Task Scheduler, which the NuGet package TaskScheduler reaches through
// COM (not there on Linux). Only the members the program calls. The registered tasks are kept in
// one XML file for the machine; Run starts the task's program action as a process. No time-based
// triggering: the triggers are stored and read back as data.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Microsoft.Win32.TaskScheduler
{
    public sealed class TaskService : IDisposable
    {
        public TaskFolder RootFolder => new TaskFolder();

        /// <summary>The registered task of that name, or null.</summary>
        public Task GetTask(string taskPath)
        {
            return RootFolder.Tasks.FirstOrDefault(t => t.Name == taskPath.TrimStart('\\'));
        }

        public TaskDefinition NewTask() => new TaskDefinition();

        public void Dispose() { }
    }

    public sealed class TaskFolder
    {
        public IEnumerable<Task> Tasks => TaskStore.Load();

        /// <summary>Registers the definition under the name, replacing a task of the same name.</summary>
        public Task RegisterTaskDefinition(string path, TaskDefinition definition)
        {
            var tasks = TaskStore.Load();
            tasks.RemoveAll(t => t.Name == path);
            var task = new Task { Name = path, Definition = definition };
            tasks.Add(task);
            TaskStore.Save(tasks);
            return task;
        }

        public void DeleteTask(string name, bool exceptionOnNotExists = true)
        {
            var tasks = TaskStore.Load();
            if (tasks.RemoveAll(t => t.Name == name) == 0 && exceptionOnNotExists)
                throw new FileNotFoundException("The task does not exist: " + name);
            TaskStore.Save(tasks);
        }
    }

    public sealed class Task
    {
        private bool enabled = true;

        public string Name { get; set; }

        public TaskDefinition Definition { get; set; }

        /// <summary>Setting it saves the registered task.</summary>
        [XmlIgnore]
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                var tasks = TaskStore.Load();
                foreach (var task in tasks.Where(t => t.Name == Name)) task.enabled = value;
                TaskStore.Save(tasks);
            }
        }

        /// <summary>Enabled as the task file keeps it.</summary>
        [XmlElement("Enabled")]
        public bool StoredEnabled { get { return enabled; } set { enabled = value; } }

        /// <summary>Starts the task's first program action now.</summary>
        public void Run()
        {
            var action = Definition.Actions.OfType<ExecAction>().First();
            Process.Start(new ProcessStartInfo(action.Path, action.Arguments ?? string.Empty)
            {
                UseShellExecute = false,
                WorkingDirectory = action.WorkingDirectory ?? string.Empty
            });
        }
    }

    public sealed class TaskDefinition
    {
        public TriggerCollection Triggers { get; set; } = new TriggerCollection();
        public ActionCollection Actions { get; set; } = new ActionCollection();
        public TaskPrincipal Principal { get; set; } = new TaskPrincipal();
    }

    public sealed class TaskPrincipal
    {
        public TaskRunLevel RunLevel { get; set; }
    }

    public enum TaskRunLevel { LUA, Highest }

    public sealed class TriggerCollection : Collection<Trigger> { }

    public sealed class ActionCollection : Collection<Action> { }

    [XmlInclude(typeof(LogonTrigger)), XmlInclude(typeof(DailyTrigger)), XmlInclude(typeof(WeeklyTrigger))]
    public abstract class Trigger
    {
        public bool Enabled { get; set; } = true;
        public DateTime StartBoundary { get; set; }
    }

    public sealed class LogonTrigger : Trigger { }

    public sealed class DailyTrigger : Trigger
    {
        public short DaysInterval { get; set; } = 1;
    }

    public sealed class WeeklyTrigger : Trigger
    {
        public DaysOfTheWeek DaysOfWeek { get; set; } = DaysOfTheWeek.Sunday;
        public short WeeksInterval { get; set; } = 1;
    }

    [Flags]
    public enum DaysOfTheWeek : short
    {
        Sunday = 1, Monday = 2, Tuesday = 4, Wednesday = 8, Thursday = 16, Friday = 32, Saturday = 64, AllDays = 127
    }

    [XmlInclude(typeof(ExecAction))]
    public abstract class Action { }

    public sealed class ExecAction : Action
    {
        public ExecAction() { }

        public ExecAction(string path, string arguments = null, string workingDirectory = null)
        {
            Path = path;
            Arguments = arguments;
            WorkingDirectory = workingDirectory;
        }

        public string Path { get; set; }
        public string Arguments { get; set; }
        public string WorkingDirectory { get; set; }
    }

    /// <summary>The machine's registered tasks, in one XML file under the common application data folder.</summary>
    internal static class TaskStore
    {
        private static readonly string FilePath = System.IO.Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData, Environment.SpecialFolderOption.Create),
            "TaskScheduler", "Tasks.xml");
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(List<Task>));

        public static List<Task> Load()
        {
            if (!File.Exists(FilePath)) return new List<Task>();
            using (var stream = File.OpenRead(FilePath))
                return (List<Task>)Serializer.Deserialize(stream);
        }

        public static void Save(List<Task> tasks)
        {
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(FilePath));
            using (var stream = File.Create(FilePath))
                Serializer.Serialize(stream, tasks);
        }
    }
}
