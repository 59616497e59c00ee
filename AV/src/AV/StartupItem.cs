using System;
using System.Drawing;
using System.IO;

namespace AV
{
    /// <summary>
    /// Where a startup entry comes from: a file in a startup folder, a scheduled task run at logon,
    /// or a value under a Run key.
    /// </summary>
    public enum StartupItemKind
    {
        File,
        Task,
        Registry
    }

    /// <summary>
    /// One row of the startup list in ToolsStartUp.
    /// </summary>
    public sealed class StartupItem
    {
        private readonly StartupItemKind _kind;
        private string _imageKey;

        public StartupItem(StartupItemKind kind)
        {
            _kind = kind;
        }

        public bool IsSelected { get; set; }

        public string PathInfo { get; set; }

        public string Name { get; set; }

        public string Type { get; set; }

        public string ArchitectureType { get; set; }

        public Image Shortcut { get; set; }

        /// <summary>
        /// The Run value's data as read, with the disabled mark when the entry is switched off.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The file or command the entry starts. Setting it fills what follows from it: the
        /// program's path and icon, and for a startup-folder file its names; a Run value written
        /// with the disabled mark is listed unchecked.
        /// </summary>
        public string ImageKey
        {
            get { return _imageKey; }
            set
            {
                _imageKey = value;
                Description = value;
                string program = ProgramFrom(value);
                switch (_kind)
                {
                    case StartupItemKind.File:
                        PathInfo = value;
                        Name = Path.GetFileNameWithoutExtension(value);
                        ArchitectureType = Path.GetFileName(value);
                        IsSelected = true;
                        break;
                    case StartupItemKind.Registry:
                        PathInfo = program;
                        IsSelected = DescriptionFrom(value) == value;
                        break;
                    case StartupItemKind.Task:
                        PathInfo = program;
                        break;
                }
                Shortcut = ExeImage(_kind == StartupItemKind.File ? value : program);
            }
        }

        /// <summary>
        /// The icon of a file as a bitmap, or null when the file is missing or has none.
        /// </summary>
        public Image ExeImage(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                {
                    return null;
                }
                using (Icon icon = Icon.ExtractAssociatedIcon(path))
                {
                    return icon == null ? null : icon.ToBitmap();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The Run value's data without the mark ToolsStartUp puts in front of a disabled entry.
        /// </summary>
        public static string DescriptionFrom(string description)
        {
            string disabled = StringTable.Get(679456115);
            if (description != null && description.StartsWith(disabled))
            {
                return description.Substring(disabled.Length);
            }
            return description;
        }

        /// <summary>
        /// The program a command line starts: the quoted part, or the text up to ".exe".
        /// </summary>
        private static string ProgramFrom(string command)
        {
            if (command == null)
            {
                return null;
            }
            string text = Environment.ExpandEnvironmentVariables(DescriptionFrom(command)).Trim();
            if (text.StartsWith("\""))
            {
                int end = text.IndexOf('"', 1);
                return end > 0 ? text.Substring(1, end - 1) : text.Trim('"');
            }
            int exe = text.IndexOf(".exe", StringComparison.OrdinalIgnoreCase);
            return exe >= 0 ? text.Substring(0, exe + 4) : text;
        }
    }
}
