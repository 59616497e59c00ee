/*
 * Keeps the program's settings in a key-value Settings store in Settings.config under the
 * application data folder, and exposes each entry as a typed property. Get returns text, and each
 * property converts it: numbers and flags through Convert, dates through their DateTime binary
 * form, versions through Version, and enums by matching member names with a fallback member. The
 * constructor reads the file once and rebuilds it from defaults only when loading reports
 * corruption. Load later replaces the store from the file or from a serialized table, merges in
 * the defaults and saves. Most setters pass the BeginUpdate flag to Settings.Set, and EndUpdate
 * clears that flag and saves.
 */
using System;
using System.IO;
using AvSrvEngine;

namespace Helper
{
    public class SavapiOptions
    {
        /// <summary>
        /// Load is the only place that raises this, always with true and only after a successful
        /// save; its failure path only logs, so listeners never receive false.
        /// </summary>
        public delegate void ReportSettingLoadedDelegate(bool result);
        public event ReportSettingLoadedDelegate ReportSettingsLoaded;

        /// <summary>
        /// Rebuilt on every read from Helper.AppData with a literal backslash, e.g. an AppData of
        /// C:\Data gives C:\Data\Settings.config.
        /// </summary>
        public string Path => string.Format(@"{0}\{1}", Helper.AppData, @"Settings.config");
        
        /// <summary>
        /// Backing store for every property below; Load and the constructor's corruption fallback
        /// each replace the whole store.
        /// </summary>
        Settings SavapiSettings;
        /// <summary>
        /// Set while a batch opened by BeginUpdate is in progress and handed to Settings.Set by
        /// most setters; EndUpdate clears it before it saves.
        /// </summary>
        private bool IsInBeginUpdate = false;
        /// <summary>
        /// Becomes true only when Load finishes, whether it succeeded or logged an error; the
        /// constructor leaves it false.
        /// </summary>
        private bool m_IsLoaded = false;

        public SavapiOptions()
        {
            // Only a load failure whose message is exactly Settings_corrupted counts as
            // corruption; any other exception leaves this false, so the constructed store is kept
            // even though its load did not finish.
            var isCorrupted = false;
            Settings loadedSettings = new Settings(Path);
            try
            {
                loadedSettings.Load();
            }
            catch (Exception ex)
            {
                isCorrupted = ex.Message.Equals("Settings_corrupted");
            }

            if (!isCorrupted)
            {
                // The file loaded, or failed for a reason other than corruption, so the instance
                // keeps this store and writes nothing back.
                SavapiSettings = loadedSettings;
                return;
            }

            if (SavapiSettings != null)
            {
                LoadDefaults(SavapiSettings);
            }
            else
            {
                // Corrupted file: a store constructed without a path receives the full default
                // set.
                SavapiSettings = new Settings();
                LoadDefaults(SavapiSettings); // Load defaults.
            }
            // Any exception from the save is swallowed, so construction still completes and the
            // defaults stay usable in memory even if they were not written.
            try
            {
                SavapiSettings.Save();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Adds the baseline key set to the Settings instance it is given. The constructor's
        /// corruption fallback uses it directly, and Load fills a scratch instance with it to merge
        /// into its store. Dates are stored as DateTime.ToBinary longs, so DateTime.MinValue
        /// round-trips through the FromBinary getters. The ScanType and CleanAction defaults match
        /// the fallbacks those getters use for unrecognised text.
        /// </summary>
        public static void LoadDefaults(Settings settings)
        {
            settings.Add("LimitRecursionDepth", false);
            settings.Add("ScanArchive", true);
            settings.Add("DefinitionsUpdateInterval", 360); // six hours
            settings.Add("UpdateDate", DateTime.MinValue.ToBinary());
            settings.Add("ScanRemovableDrives", true);
            settings.Add("ScanUsbOnInsertation", true);
            settings.Add("LastScan", DateTime.MinValue.ToBinary());
            settings.Add("ScanType", ScanTypes.NoScan);
            settings.Add("DaysToKeepQuarantinedItems", 30);
            settings.Add("DaysToKeepHistoryItems", 30);
            settings.Add("AutomaticAction", false);
            settings.Add("CheckForUpdatesOnServiceStart", false);
            settings.Add("CleanAction", SavapiHelper.CleanAction.Quarantine);
            settings.Add("ScanningThreadsCount", 4);
            settings.Add("SmartScan", false);
            settings.Add("LastUpdateResult", 0);
            settings.Add("LastPushUpdateFlag", false);
            settings.Add("RunAtSystemStartup", true);
            settings.Add("ExitOnClose", false);

            settings.Add("ExpNotification", true);

            settings.Add("ScanAllFiles", true);
            // Starts as an empty Extensions object; the Extensions getter rebuilds an instance
            // from the stored text of this entry on every read.
            settings.Add("Extensions", new Extensions());
            settings.Add("QuarantineDirectory", SavapiHelper.QuarantineFolder);
            settings.Add("HistoryDirectory", SavapiHelper.HistoryFolder);
            settings.Add("ApEnabled", true);
            // Only TempDir gets a default here; the TempDirectory property reads a separate key
            // that this list does not add.
            settings.Add("TempDir", SavapiHelper.TempFolder);
        }

        /// <summary>
        /// Replaces the store from Settings.config when that file exists, and otherwise from the
        /// serialized table passed in. It then merges the defaults and the same serialized text
        /// into it, saves, and raises ReportSettingsLoaded. Any exception is logged and swallowed,
        /// and IsLoaded becomes true in both cases, so IsLoaded alone does not show whether loading
        /// succeeded.
        /// </summary>
        public void Load(string serializedOptions)
        {
            try {
                if( File.Exists( Path ) ) {
                    SavapiSettings = new Settings( Path );
                    SavapiSettings.Load();
                } else {
                    // Also constructed with Path, like the branch above, so both branches go on to
                    // the same merge and save.
                    SavapiSettings = new Settings( Path );
                    SavapiSettings.LoadTable( serializedOptions );
                }

                // A scratch store holds the defaults so they can be merged through AddFrom; the
                // serialized options are merged after them.
                var tmpSettings = new Settings( );
                LoadDefaults( tmpSettings );
                SavapiSettings.AddFrom( tmpSettings );
                SavapiSettings.AddFrom( serializedOptions );

                SavapiSettings.Save();

                // Reached only when the loads, both merges and Save all return without throwing.
                this.ReportSettingsLoaded?.Invoke( true );
            } catch (Exception ex) {
                Logger.AppendLine("Exception during loading of Savapi settings: " + ex.Message, "SavapiOptions", true);
            } finally
            {
                // Set in finally so IsLoaded reports completion even after a logged failure.
                this.m_IsLoaded = true;
            }
        }

        /// <summary>
        /// Opens a batch: setters called after this pass true to Settings.Set until EndUpdate.
        /// Repeated calls only set the same flag, so one EndUpdate closes any number of BeginUpdate
        /// calls.
        /// </summary>
        public void BeginUpdate()
        {
            IsInBeginUpdate = true;
        }

        /// <summary>
        /// Closes the batch and always writes the store, even when nothing changed.
        /// </summary>
        public void EndUpdate()
        {
            IsInBeginUpdate = false;
            SavapiSettings.Save();
        }

        /// <summary>
        /// Copies another instance's store into this one inside a batch, so the copy finishes with
        /// the single Save that EndUpdate performs.
        /// </summary>
        public void Update(SavapiOptions options)
        {
            BeginUpdate();

            SavapiSettings.Update( options.SavapiSettings );

            EndUpdate();
        }

        public bool IsLoaded
        {
            get
            {
                return m_IsLoaded;
            }
        }

        public override string ToString( )
        {
            return SavapiSettings.ToString( );
        }

        #region .NET wrapper

        /// <summary>
        /// Convert.ToUInt32 turns null text into 0 but throws on text that is negative, not
        /// numeric, or above uint.MaxValue. The other uint properties below read their values the
        /// same way.
        /// </summary>
        public uint ApcScanTimeout
        {
            get
            {
                return Convert.ToUInt32(SavapiSettings.Get("ApcScanTimeout"));
            }

            set
            {
                SavapiSettings.Set("ApcScanTimeout", value, IsInBeginUpdate);
            }
        }

        public uint ArchiveMaxCount
        {
            get
            {
                return Convert.ToUInt32(SavapiSettings.Get("ArchiveMaxCount"));
            }

            set
            {
                SavapiSettings.Set("ArchiveMaxCount", value, IsInBeginUpdate);
            }
        }

        public uint ArchiveMaxRatio
        {
            get
            {
                return Convert.ToUInt32(SavapiSettings.Get("ArchiveMaxRatio"));
            }

            set
            {
                SavapiSettings.Set("ArchiveMaxRatio", value, IsInBeginUpdate);
            }
        }

        public uint ArchiveMaxRecursion
        {
            get
            {
                return Convert.ToUInt32(SavapiSettings.Get("ArchiveMaxRecursion"));
            }

            set
            {
                SavapiSettings.Set("ArchiveMaxRecursion", value, IsInBeginUpdate);
            }
        }

        public uint ArchiveMaxSize
        {
            get
            {
                return Convert.ToUInt32(SavapiSettings.Get("ArchiveMaxSize"));
            }

            set
            {
                SavapiSettings.Set("ArchiveMaxSize", value, IsInBeginUpdate);
            }
        }

        /// <summary>
        /// Matches the stored text case-sensitively against four member names; any other text,
        /// including null, falls back to None. The setter hands the enum value itself to Set.
        /// </summary>
        public SavapiNET.HeuristicDetectionLevels HeuristicLevel
        {
            get
            {
                switch (SavapiSettings.Get("HeuristicLevel"))
                {
                    case "None": return SavapiNET.HeuristicDetectionLevels.None;
                    case "Cautious": return SavapiNET.HeuristicDetectionLevels.Cautious;
                    case "Medium": return SavapiNET.HeuristicDetectionLevels.Medium;
                    case "Advanced": return SavapiNET.HeuristicDetectionLevels.Advanced;
                    default: return SavapiNET.HeuristicDetectionLevels.None;
                }
            }

            set
            {
                SavapiSettings.Set("HeuristicLevel", value, IsInBeginUpdate);
            }
        }

        /// <summary>
        /// Convert.ToBoolean accepts only True or False text, ignoring case and surrounding
        /// whitespace; null gives false and any other text throws FormatException. Every bool
        /// property below reads its value this way.
        /// </summary>
        public bool HeuristicMacroDetection
        {
            get
            {
                return Convert.ToBoolean(SavapiSettings.Get("HeuristicMacroDetection"));
            }

            set
            {
                SavapiSettings.Set("HeuristicMacroDetection", value, IsInBeginUpdate);
            }
        }

        public bool MailboxScan
        {
            get
            {
                return Convert.ToBoolean(SavapiSettings.Get("MailboxScan"));
            }

            set
            {
                SavapiSettings.Set("MailboxScan", value, IsInBeginUpdate);
            }
        }

        public bool MimeScan
        {
            get
            {
                return Convert.ToBoolean(SavapiSettings.Get("MimeScan"));
            }

            set
            {
                SavapiSettings.Set("MimeScan", value, IsInBeginUpdate);
            }
        }

        public bool PgpScan
        {
            get
            {
                return Convert.ToBoolean(SavapiSettings.Get("PgpScan"));
            }

            set
            {
                SavapiSettings.Set("PgpScan", value, IsInBeginUpdate);
            }
        }

        public bool Repair
        {
            get
            {
                return Convert.ToBoolean(SavapiSettings.Get("Repair"));
            }

            set
            {
                SavapiSettings.Set("Repair", value, IsInBeginUpdate);
            }
        }

        public bool ReportEncryptedMime
        {
            get
            {
                return Convert.ToBoolean(SavapiSettings.Get("ReportEncryptedMime"));
            }

            set
            {
                SavapiSettings.Set("ReportEncryptedMime", value, IsInBeginUpdate);
            }
        }

        /// <summary>
        /// Version's string constructor needs two to four dot-separated numbers, e.g. 1.2.3; null
        /// or malformed text throws rather than giving a default.
        /// </summary>
        public Version SavapiEngineVersion
        {
            get
            {
                return new Version(SavapiSettings.Get("SavapiEngineVersion"));
            }

            set
            {
                SavapiSettings.Set("SavapiEngineVersion", value, IsInBeginUpdate);
            }
        }

        /// <summary>
        /// Stored as a DateTime.ToBinary long, so the value and its Kind survive the trip through
        /// text. Null text converts to 0, which FromBinary turns into DateTime.MinValue.
        /// </summary>
        public DateTime SavapiExpirationData
        {
            get
            {
                return DateTime.FromBinary(Convert.ToInt64(SavapiSettings.Get("SavapiExpirationData")));
            }

            set
            {
                SavapiSettings.Set("SavapiExpirationData", value.ToBinary(), IsInBeginUpdate);
            }
        }

        public string SavapiProcessId
        {
            get
            {
                return SavapiSettings.Get("SavapiProcessId");
            }

            set
            {
                SavapiSettings.Set("SavapiProcessId", value, IsInBeginUpdate);
            }
        }

        public Version SavapiVersion
        {
            get
            {
                return new Version(SavapiSettings.Get("SavapiVersion"));
            }

            set
            {
                SavapiSettings.Set("SavapiVersion", value, IsInBeginUpdate);
            }
        }

        public bool ScanArchive
        {
            get
            {
                return Convert.ToBoolean(SavapiSettings.Get("ScanArchive"));
            }

            set
            {
                SavapiSettings.Set("ScanArchive", value, IsInBeginUpdate);
            }
        }

        public string ScanMode
        {
            get
            {
                return SavapiSettings.Get("ScanMode");
            }

            set
            {
                SavapiSettings.Set("ScanMode", value, IsInBeginUpdate);
            }
        }

        public bool ScanProgress
        {
            get
            {
                return Convert.ToBoolean(SavapiSettings.Get("ScanProgress"));
            }

            set
            {
                SavapiSettings.Set("ScanProgress", value, IsInBeginUpdate);
            }
        }

        public uint ScanTimeout
        {
            get
            {
                return Convert.ToUInt32(SavapiSettings.Get("ScanTimeout"));
            }

            set
            {
                SavapiSettings.Set("ScanTimeout", value, IsInBeginUpdate);
            }
        }

        public string SelectableDetect
        {
            get
            {
                return SavapiSettings.Get("SelectableDetect");
            }

            set
            {
                SavapiSettings.Set("SelectableDetect", value, IsInBeginUpdate);
            }
        }

        public string TempDirectory
        {
            get
            {
                return SavapiSettings.Get("TempDirectory");
            }

            set
            {
                SavapiSettings.Set("TempDirectory", value, IsInBeginUpdate);
            }
        }

        public DateTime VdfExpirationData
        {
            get
            {
                return DateTime.FromBinary(Convert.ToInt64(SavapiSettings.Get("VdfExpirationData")));
            }

            set
            {
                SavapiSettings.Set("VdfExpirationData", value.ToBinary(), IsInBeginUpdate);
            }
        }

        public uint VdfNumberOfSignatures
        {
            get
            {
                return Convert.ToUInt32(SavapiSettings.Get("VdfNumberOfSignatures"));
            }

            set
            {
                SavapiSettings.Set("VdfNumberOfSignatures", value, IsInBeginUpdate);
            }
        }

        /// <summary>
        /// Unlike the other Version properties, an empty or whitespace entry returns a fixed
        /// fallback version instead of throwing; malformed non-empty text still throws.
        /// </summary>
        public Version VdfVersion
        {
            get
            {
                var strval = SavapiSettings.Get("VdfVersion");
                if ( string.IsNullOrWhiteSpace( strval ) )
                    return new Version( 8, 16, 32 );
                return new Version( strval );
            }

            set
            {
                SavapiSettings.Set("VdfVersion", value, IsInBeginUpdate);
            }
        }

        #endregion

        #region Online Settings

        /// <summary>
        /// Builds a new Extensions from the stored text on every read, so changes to the returned
        /// object are lost unless it is assigned back through the setter.
        /// </summary>
        public Extensions Extensions
        {
            get
            {
                var s = SavapiSettings.Get("Extensions");
                return new Extensions( s );
            }
            set
            {
                // This setter, like those of ScanAllFiles, QuarantineDirectory, HistoryDirectory
                // and CheckForUpdatesOnServiceStart, calls the two-argument Set and does not pass
                // the batch flag.
                this.SavapiSettings.Set("Extensions", value);
            }
        }

        public bool ScanAllFiles
        {
            get
            {
                return Convert.ToBoolean( SavapiSettings.Get("ScanAllFiles") );
            }
            set
            {
                this.SavapiSettings.Set("ScanAllFiles", value);
            }
        }

        public string QuarantineDirectory
        {
            get
            {
                return SavapiSettings.Get("QuarantineDirectory");
            }

            set
            {
                this.SavapiSettings.Set("QuarantineDirectory", value);
            }
        }

        public string HistoryDirectory
        {
            get
            {
                return SavapiSettings.Get("HistoryDirectory");
            }

            set
            {
                this.SavapiSettings.Set("HistoryDirectory", value);
            }
        }

        public bool CheckForUpdatesOnServiceStart
        {
            get
            {
                return Convert.ToBoolean(SavapiSettings.Get("CheckForUpdatesOnServiceStart"));
            }
            set
            {
                this.SavapiSettings.Set("CheckForUpdatesOnServiceStart", value);
            }
        }

        public bool ApEnabled
        {
            get
            {
                return Convert.ToBoolean(SavapiSettings.Get("ApEnabled"));
            }
            set
            {
                this.SavapiSettings.Set("ApEnabled", value, IsInBeginUpdate);
            }
        }

        public string TempDir
        {
            get
            {
                return SavapiSettings.Get("TempDir");
            }
            set
            {
                this.SavapiSettings.Set("TempDir", value, IsInBeginUpdate);
            }
        }

        public int DefinitionsUpdateInterval
        {
            get
            {
                return Convert.ToInt32(SavapiSettings.Get("DefinitionsUpdateInterval"));
            }

            set
            {
                this.SavapiSettings.Set("DefinitionsUpdateInterval", value, IsInBeginUpdate);
            }
        }

        /// <summary>
        /// Uses the same binary-long encoding as SavapiExpirationData; LoadDefaults starts it at
        /// DateTime.MinValue.
        /// </summary>
        public DateTime UpdateDate
        {
            get
            {
                return DateTime.FromBinary(Convert.ToInt64(SavapiSettings.Get("UpdateDate")));
            }

            set
            {
                this.SavapiSettings.Set("UpdateDate", value.ToBinary(), IsInBeginUpdate);
            }
        }

        public bool ScanRemovableDrives
        {
            get
            {
                return Convert.ToBoolean(SavapiSettings.Get("ScanRemovableDrives"));
            }

            set
            {
                this.SavapiSettings.Set("ScanRemovableDrives", value, IsInBeginUpdate);
            }
        }

        public bool ScanUsbOnInsertation
        {
            get
            {
                return Convert.ToBoolean(SavapiSettings.Get("ScanUsbOnInsertation"));
            }

            set
            {
                this.SavapiSettings.Set("ScanUsbOnInsertation", value, IsInBeginUpdate);
            }
        }

        public bool LimitRecursionDepth
        {
            get
            {
                return Convert.ToBoolean(SavapiSettings.Get("LimitRecursionDepth"));
            }

            set
            {
                this.SavapiSettings.Set("LimitRecursionDepth", value, IsInBeginUpdate);
            }
        }

        public DateTime LastScan
        {
            get
            {
                return DateTime.FromBinary(Convert.ToInt64(SavapiSettings.Get("LastScan")));
            }

            set
            {
                this.SavapiSettings.Set("LastScan", value.ToBinary(), IsInBeginUpdate);
            }
        }

        /// <summary>
        /// Compares the stored text with the member names through nameof, so renaming a member
        /// changes which text matches. Unknown text falls back to NoScan, the same value
        /// LoadDefaults stores.
        /// </summary>
        public ScanTypes ScanType
        {
            get
            {
                switch (SavapiSettings.Get("ScanType"))
                {
                    case nameof(ScanTypes.NoScan): return ScanTypes.NoScan;
                    case nameof(ScanTypes.Full): return ScanTypes.Full;
                    case nameof(ScanTypes.Selected): return ScanTypes.Selected;
                    default: return ScanTypes.NoScan;
                }
            }

            set
            {
                this.SavapiSettings.Set("ScanType", value, IsInBeginUpdate);
            }
        }

        /// <summary>
        /// The int properties use Convert.ToInt32, so null text gives 0 and text outside the int
        /// range throws.
        /// </summary>
        public int DaysToKeepQuarantinedItems
        {
            get
            {
                return Convert.ToInt32(SavapiSettings.Get("DaysToKeepQuarantinedItems"));
            }

            set
            {
                this.SavapiSettings.Set("DaysToKeepQuarantinedItems", value, IsInBeginUpdate);
            }
        }

        public int DaysToKeepHistoryItems
        {
            get
            {
                return Convert.ToInt32(SavapiSettings.Get("DaysToKeepHistoryItems"));
            }

            set
            {
                this.SavapiSettings.Set("DaysToKeepHistoryItems", value, IsInBeginUpdate);
            }
        }

        public bool AutomaticAction
        {
            get
            {
                return Convert.ToBoolean(SavapiSettings.Get("AutomaticAction"));
            }

            set
            {
                this.SavapiSettings.Set("AutomaticAction", value, IsInBeginUpdate);
            }
        }

        /// <summary>
        /// Recognises five member names case-sensitively, so DELETE and IGNORE match only in upper
        /// case; any other text returns Quarantine, which is also the LoadDefaults value.
        /// </summary>
        public SavapiHelper.CleanAction CleanAction
        {
            get
            {
                switch (SavapiSettings.Get("CleanAction"))
                {
                    case nameof(SavapiHelper.CleanAction.Quarantine): return SavapiHelper.CleanAction.Quarantine;
                    case nameof(SavapiHelper.CleanAction.Clean): return SavapiHelper.CleanAction.Clean;
                    case nameof(SavapiHelper.CleanAction.DELETE): return SavapiHelper.CleanAction.DELETE;
                    case nameof(SavapiHelper.CleanAction.IGNORE): return SavapiHelper.CleanAction.IGNORE;
                    case nameof(SavapiHelper.CleanAction.None): return SavapiHelper.CleanAction.None;
                    default: return SavapiHelper.CleanAction.Quarantine;
                }
            }

            set
            {
                this.SavapiSettings.Set("CleanAction", value, IsInBeginUpdate);
            }
        }

        public int ScanningThreadsCount
        {
            get
            {
                return Convert.ToInt32(SavapiSettings.Get("ScanningThreadsCount"));
            }

            set
            {
                this.SavapiSettings.Set("ScanningThreadsCount", value, IsInBeginUpdate);
            }
        }

        public bool SmartScan
        {
            get
            {
                return Convert.ToBoolean(SavapiSettings.Get("SmartScan"));
            }

            set
            {
                this.SavapiSettings.Set("SmartScan", value, IsInBeginUpdate);
            }
        }

        /// <summary>
        /// Unlike the other enum properties, this one is stored as an int, not a name, and cast
        /// straight back. Any integer read from the store therefore becomes an UpdateResult value,
        /// named or not; the default is 0.
        /// </summary>
        public SavapiNET.UpdateResult LastUpdateResult
        {
            get
            {
                return (SavapiNET.UpdateResult)Convert.ToInt32(SavapiSettings.Get("LastUpdateResult"));
            }

            set
            {
                this.SavapiSettings.Set("LastUpdateResult", (int)value, IsInBeginUpdate);
            }
        }

        public bool LastPushUpdateFlag
        {
            get
            {
                return Convert.ToBoolean(SavapiSettings.Get("LastPushUpdateFlag"));
            }

            set
            {
                this.SavapiSettings.Set("LastPushUpdateFlag", value, IsInBeginUpdate);
            }
        }

        public bool RunAtSystemStartup
        {
            get
            {
                return Convert.ToBoolean(SavapiSettings.Get("RunAtSystemStartup"));
            }

            set
            {
                this.SavapiSettings.Set("RunAtSystemStartup", value, IsInBeginUpdate);
            }
        }

        public bool ExitOnClose
        {
            get
            {
                return Convert.ToBoolean(SavapiSettings.Get("ExitOnClose"));
            }

            set
            {
                this.SavapiSettings.Set("ExitOnClose", value, IsInBeginUpdate);
            }
        }

        public bool ExpNotification
        {
            get
            {
                return Convert.ToBoolean( SavapiSettings.Get("ExpNotification") );
            }
            set
            {
                this.SavapiSettings.Set("ExpNotification", value, IsInBeginUpdate);
            }
        }
        #endregion
    }
}
