/*
 * Holds scheduled-scan data in ScanTask and builds the folder list for a ScanTypes value in
 * ScanType. A full scan lists eligible drive roots; NoScan lists downloads, desktop and temp
 * folders plus a tmp pattern per drive; Selected reads folders from a list file chosen by a Guid.
 * Which drives count depends on the global ScanRemovableDrives setting, and StringToTypeOfScan
 * parses type names case-insensitively.
 */
using System;
using System.IO;
using System.Collections.Generic;
using AvSrvEngine;


namespace Helper
{
    public class ScanTask
    {
        public ScanType ScanType;
        public DateTime StartDt;

        public bool Enabled = true;
        public int ScheduleID;

        public string RunPath;
        public string Arguments;

        public bool Sunday;
        public bool Monday;
        public bool Tuesday;
        public bool Wednesday;
        public bool Thursday;
        public bool Friday;
        public bool Saturday;

        public Guid Guid;

        /// <summary>
        /// Without forceFullScan every field keeps its default and ScanType stays null; with it, a
        /// full ScanType is built and Arguments becomes the scan-argument constant followed by the
        /// empty Guid's text.
        /// </summary>
        public ScanTask( bool forceFullScan = false )
        {
            if( forceFullScan ) {
                ScanType = new ScanType( ScanTypes.Full );
                Arguments = ScheduledTasks.CONST_TASK_SCAN_ARGS + Guid.Empty;
            }
        }

        /// <summary>
        /// For example, a ScheduleID of 3 gives the prefix followed by _3.
        /// </summary>
        public string TaskName => $@"{ScheduledTasks.ScanTaskNamePrefix}_{ScheduleID}";
    }
    public class ScanType
    {
        #region Data Members

        private List<string> foldersList;
        private ScanTypes _scanType;

        #endregion

        #region Properties

        public List<string> Folders
        {
            get
            {
                return foldersList;
            }

            set
            {
                foldersList = value;
            }
        }

        public ScanTypes ScanToPerform
        {
            get
            {
                return _scanType;
            }

            set
            {
                _scanType = value;
            }
        }

        #endregion

        #region Constructors

        public ScanType()
        {
            this.Folders = new List<string>();
        }

        public ScanType(ScanTypes scanType)
            : this()
        {
            SetScanType(scanType, Guid.Empty);
        }

        public ScanType(ScanTypes scanType, Guid guid)
            : this()
        {
            SetScanType(scanType, guid);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clears Folders first, so each call replaces the list, and assigns ScanToPerform only
        /// after the folders are collected. Only Selected uses the Guid.
        /// </summary>
        private void SetScanType(ScanTypes scanType, Guid guid)
        {
            Folders.Clear();
            if (scanType == ScanTypes.Full)
            {
                AddDriveFolders(null);
            }
            else if (scanType == ScanTypes.NoScan)
            {
                // On major version 6 and later the SpecialFolders helper supplies the downloads
                // folder.
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    Folders.Add(SpecialFolders.GetPath(SpecialFolder.Downloads));
                    Folders.Add(SpecialFolders.GetPath(SpecialFolder.Desktop));
                }
                else
                {
                    // Environment.SpecialFolder.Downloads  isn't supported by .NET 2.0, use alternative variant.
                    Folders.Add(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
                    Folders.Add(Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.Personal ), "Downloads" ));
                }

                Folders.Add(Path.GetTempPath());
                AddDriveFolders(@"tmp\*");
            }
            else if (scanType == ScanTypes.Selected)
            {
                // Check the scheduler list:
                string fileListPath = ( ( guid != Guid.Empty ) ? Helper.ScanFolderListFileSchedulerPrefix + guid : Helper.ScanFolderListFile );
                // A non-empty Guid appends its text to the scheduler prefix, giving each scheduled
                // task its own list file; Guid.Empty uses the shared file.
                AddFoldersFromFile( fileListPath );
            }

            ScanToPerform = scanType;
        }

        /// <summary>
        /// Adds one folder per line, cutting each line at its first asterisk, e.g. D:\Docs\*
        /// becomes D:\Docs\. A line is kept only if that directory exists, so blank lines are
        /// dropped, and a missing file adds nothing.
        /// </summary>
        private void AddFoldersFromFile(string fileListPath)
        {
            if (File.Exists(fileListPath))
            {
                using (TextReader tr = new StreamReader(fileListPath))
                {
                    string path;
                    while ((path = tr.ReadLine()) != null)
                    {
                        if (path.Contains("*"))
                        {
                            path = path.Remove(path.IndexOf('*'));
                        }
                        if (Directory.Exists(path))
                        {
                            Folders.Add(path);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A null postfix gives bare drive roots; otherwise the postfix is joined after a
        /// backslash.
        /// </summary>
        private void AddDriveFolders(string folderPostfix)
        {
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                //Проверяем не пуст ли дисковод и логический диск, какие диски нам нужны?
                if (drive.IsReady && drive.DriveType != DriveType.CDRom && drive.DriveType != DriveType.Network)
                    //Если тип диска съемный, то проверяем не пуста ли настройка ScanRemovableDrives
                    if (drive.DriveType != DriveType.Removable || Global.Settings.ScanRemovableDrives)
                    {
                        //Добавляем букву проверяемого диска
                        Folders.Add(drive.Name + (folderPostfix == null ? string.Empty : @"\" + folderPostfix));
                    }
            }
        }

        /// <summary>
        /// Any other text, including null, returns -1 cast to ScanTypes as the no-match result.
        /// </summary>
        public static ScanTypes StringToTypeOfScan(string typeStr)
        {
            if (string.Equals(typeStr, "noscan", StringComparison.InvariantCultureIgnoreCase))
                return ScanTypes.NoScan;
            else if (string.Equals(typeStr, "full", StringComparison.InvariantCultureIgnoreCase))
                return ScanTypes.Full;
            else if (string.Equals(typeStr, "selected", StringComparison.InvariantCultureIgnoreCase))
                return ScanTypes.Selected;

            return unchecked((ScanTypes)(-1));
        }
        #endregion
    }
}
