using System;
using System.Runtime.Serialization;

namespace AvSrvEngine
{
    /// <summary>A detected file: what was found in it and what is to be, or was, done with it.</summary>
    [DataContract]
    public class FileStatusData
    {
        [DataMember]
        public FileDetails FileDetails { get; set; }

        [DataMember]
        public MalwareInfo MalwareInfo { get; set; }

        /// <summary>Chosen in the results list for cleaning.</summary>
        [DataMember]
        public bool Checked { get; set; }

        /// <summary>The action to apply.</summary>
        [DataMember]
        public SavapiHelper.CleanAction Action { get; set; }

        /// <summary>The action that was applied.</summary>
        [DataMember]
        public SavapiHelper.CleanAction CleanResult { get; set; }

        /// <summary>
        /// Reads the first entry of a file written by AvServiceEng.SerializeValues (the service
        /// writes one such file per on-access detection). Null when the file can't be read.
        /// </summary>
        public static FileStatusData Deserialize(string path)
        {
            try
            {
                var values = AvServiceEng.DeserializeValues(path);
                return values.Count > 0 ? values[0] : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    [DataContract]
    public class FileDetails
    {
        /// <summary>The file's full path.</summary>
        [DataMember]
        public string Name { get; set; }
    }

    [DataContract]
    public class MalwareInfo
    {
        [DataMember]
        public string Name { get; set; }

        /// <summary>The kind of threat (virus, adware, ...), as the engine names it.</summary>
        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public string Message { get; set; }

        /// <summary>Nonzero when the engine can remove the threat from the file.</summary>
        [DataMember]
        public int Removable { get; set; }
    }

    /// <summary>Sent before each file of a scan is scanned.</summary>
    [DataContract]
    public class PreScanFileData
    {
        [DataMember]
        public FileDetails FileDetails { get; set; }

        /// <summary>Files scanned so far in this scan.</summary>
        [DataMember]
        public int ScannedSoFar { get; set; }
    }
}
