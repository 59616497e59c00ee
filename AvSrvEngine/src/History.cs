using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace AvSrvEngine
{
    /// <summary>The record of one scan, kept as a file in the history folder.</summary>
    [DataContract]
    public class HistoryFile
    {
        public const string FileExtension = ".history";

        [DataMember]
        public DateTime TimeStarted { get; set; }

        [DataMember]
        public TimeSpan Duration { get; set; }

        [DataMember]
        public ScanTypes ScanType { get; set; }

        [DataMember]
        public RunTypes RunType { get; set; }

        [DataMember]
        public int TotalScanned { get; set; }

        [DataMember]
        public int FoundCount { get; set; }

        [DataMember]
        public int CleanedCount { get; set; }

        [DataMember]
        public Version DefinitionsVersion { get; set; }

        [DataMember]
        public List<FileStatusData> IssueFiles { get; set; } = new List<FileStatusData>();

        /// <summary>The file it was loaded from or saved to.</summary>
        public string FilePath { get; set; }

        /// <summary>Null when there is no such file or it can't be read.</summary>
        public static HistoryFile Load(string path)
        {
            try
            {
                HistoryFile historyFile;
                using (var stream = File.OpenRead(path))
                {
                    historyFile = (HistoryFile)new DataContractSerializer(typeof(HistoryFile)).ReadObject(stream);
                }
                historyFile.FilePath = path;
                return historyFile;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public void Save(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var stream = File.Create(path))
            {
                new DataContractSerializer(typeof(HistoryFile)).WriteObject(stream, this);
            }
            FilePath = path;
        }
    }

    /// <summary>The history folder's scans and their totals.</summary>
    public class History
    {
        private readonly string _directory;

        public History(string directory)
        {
            _directory = directory;
            foreach (var historyFile in LoadFiles())
            {
                TotalFilesScanned += historyFile.TotalScanned;
                TotalThreatsFound += historyFile.FoundCount;
                TotalFilesCleaned += historyFile.CleanedCount;
            }
        }

        public int TotalFilesScanned { get; set; }

        public int TotalThreatsFound { get; set; }

        public int TotalFilesCleaned { get; set; }

        public List<HistoryFile> LoadFiles()
        {
            var files = new List<HistoryFile>();
            if (!Directory.Exists(_directory))
                return files;
            foreach (string path in Directory.GetFiles(_directory, "*" + HistoryFile.FileExtension))
            {
                var historyFile = HistoryFile.Load(path);
                if (historyFile != null)
                    files.Add(historyFile);
            }
            return files;
        }
    }
}
