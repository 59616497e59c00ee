using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace AvSrvEngine
{
    /// <summary>
    /// A quarantined file. The file itself is kept at QuarantinePath, its record beside it at
    /// QuarantinePath + RecordExtension.
    /// </summary>
    [DataContract]
    public class QuarantineItem
    {
        public const string RecordExtension = ".record";

        [DataMember]
        public string OriginalPath { get; set; }

        [DataMember]
        public string MalwareName { get; set; }

        /// <summary>The kind of threat, as MalwareInfo.Type.</summary>
        [DataMember]
        public string RiskType { get; set; }

        /// <summary>DateTime.ToBinary of the time it was quarantined.</summary>
        [DataMember]
        public long DateAdded { get; set; }

        public string QuarantinePath { get; set; }

        /// <summary>Whole days since it was quarantined.</summary>
        public int Age { get; set; }

        /// <summary>Reads a record; null when it can't be read.</summary>
        public static QuarantineItem Load(string recordPath)
        {
            try
            {
                QuarantineItem item;
                using (var stream = File.OpenRead(recordPath))
                {
                    item = (QuarantineItem)new DataContractSerializer(typeof(QuarantineItem)).ReadObject(stream);
                }
                item.QuarantinePath = recordPath.Substring(0, recordPath.Length - RecordExtension.Length);
                item.Age = (int)(DateTime.Now - DateTime.FromBinary(item.DateAdded)).TotalDays;
                return item;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Writes the record beside QuarantinePath.</summary>
        public void Save()
        {
            using (var stream = File.Create(QuarantinePath + RecordExtension))
            {
                new DataContractSerializer(typeof(QuarantineItem)).WriteObject(stream, this);
            }
        }
    }

    /// <summary>The quarantine folder's items.</summary>
    public class Quarantine
    {
        public Quarantine(string directory)
        {
            Items = new List<QuarantineItem>();
            if (!Directory.Exists(directory))
                return;
            foreach (string record in Directory.GetFiles(directory, "*" + QuarantineItem.RecordExtension))
            {
                var item = QuarantineItem.Load(record);
                if (item != null)
                    Items.Add(item);
            }
        }

        public List<QuarantineItem> Items { get; set; }
    }
}
