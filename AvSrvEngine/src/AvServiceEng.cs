using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Setup;

namespace AvSrvEngine
{
    /// <summary>The service's engine: files it shares with its clients.</summary>
    public class AvServiceEng
    {
        /// <summary>Exists while the service runs.</summary>
        public static string StatusFilePath => Path.Combine(Installation.AppData, "service.status");

        /// <summary>The history file of the last scan.</summary>
        public static string LastScanHistoryFilePath => Path.Combine(Installation.AppData, "LastScan" + HistoryFile.FileExtension);

        /// <summary>Exists while the engine is being replaced (update or reload).</summary>
        public static string LockFilePath => Path.Combine(Installation.AppData, "engine.lock");

        /// <summary>
        /// Installs the engine's kernel driver package. This host runs no kernel drivers (the
        /// Service Control Manager stand-in lists none), so there is nothing to install it into.
        /// </summary>
        public static void InstallDriver(string driverPath, string version)
        {
            Console.Error.WriteLine("InstallDriver: no kernel drivers on this host; " + driverPath + " " + version + " not installed");
        }

        /// <summary>
        /// Writes the entries as CSV, one line each: file, malware name, type, message, removable,
        /// action, clean result, checked. Every field is quoted, quotes doubled.
        /// </summary>
        public static void SerializeValues(string path, List<FileStatusData> issues)
        {
            var text = new StringBuilder();
            foreach (var issue in issues)
            {
                var fields = new[]
                {
                    issue.FileDetails?.Name, issue.MalwareInfo?.Name, issue.MalwareInfo?.Type, issue.MalwareInfo?.Message,
                    (issue.MalwareInfo?.Removable ?? 0).ToString(), issue.Action.ToString(), issue.CleanResult.ToString(), issue.Checked.ToString()
                };
                for (int i = 0; i < fields.Length; i++)
                {
                    text.Append(i == 0 ? "\"" : ",\"").Append((fields[i] ?? string.Empty).Replace("\"", "\"\"")).Append('"');
                }
                text.Append("\r\n");
            }
            File.WriteAllText(path, text.ToString());
        }

        /// <summary>Reads the entries SerializeValues wrote.</summary>
        public static List<FileStatusData> DeserializeValues(string path)
        {
            var result = new List<FileStatusData>();
            string text = File.ReadAllText(path);
            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c != '"')
                        field.Append(c);
                    else if (i + 1 < text.Length && text[i + 1] == '"')
                        field.Append(text[++i]);
                    else
                        quoted = false;
                }
                else if (c == '"')
                    quoted = true;
                else if (c == ',')
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else if (c == '\n')
                {
                    fields.Add(field.ToString());
                    field.Clear();
                    result.Add(new FileStatusData
                    {
                        FileDetails = new FileDetails { Name = fields[0] },
                        MalwareInfo = new MalwareInfo { Name = fields[1], Type = fields[2], Message = fields[3], Removable = int.Parse(fields[4]) },
                        Action = (SavapiHelper.CleanAction)Enum.Parse(typeof(SavapiHelper.CleanAction), fields[5]),
                        CleanResult = (SavapiHelper.CleanAction)Enum.Parse(typeof(SavapiHelper.CleanAction), fields[6]),
                        Checked = bool.Parse(fields[7]),
                    });
                    fields.Clear();
                }
                else if (c != '\r')
                    field.Append(c);
            }
            return result;
        }
    }
}
