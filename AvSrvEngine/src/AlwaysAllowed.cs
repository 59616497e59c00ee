using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Setup;

namespace AvSrvEngine
{
    public enum AlwaysAllowedType
    {
        FileOrFolder,
    }

    /// <summary>An item the scans leave alone (the always-allowed list).</summary>
    [Serializable]
    public class ExcludedItem
    {
        public ExcludedItem(string value, AlwaysAllowedType type)
        {
            Value = value;
            Type = type;
            DateAdded = DateTime.Now;
        }

        /// <summary>The path of the file or folder.</summary>
        public string Value { get; set; }

        public AlwaysAllowedType Type { get; set; }

        public DateTime DateAdded { get; set; }

        /// <summary>The same path (in any case) and type is the same item, whenever added.</summary>
        public override bool Equals(object obj)
        {
            var other = obj as ExcludedItem;
            return other != null && other.Type == Type && string.Equals(other.Value, Value, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return (Value ?? string.Empty).ToUpperInvariant().GetHashCode() ^ Type.GetHashCode();
        }
    }

    /// <summary>
    /// The always-allowed list, as the client hands it to the service: a List&lt;ExcludedItem&gt;
    /// written with BinaryFormatter.
    /// </summary>
    public class AlwaysAllowed
    {
        /// <summary>The list file of this installation.</summary>
        public static string DefaultPath => Path.Combine(Installation.AppData, "alwaysAllow.list");

        public List<ExcludedItem> Items { get; set; } = new List<ExcludedItem>();

        /// <summary>Reads the list at path (null: DefaultPath). No file gives an empty list.</summary>
        public static AlwaysAllowed Load(string path)
        {
            var allowed = new AlwaysAllowed();
            path = path ?? DefaultPath;
            if (File.Exists(path))
            {
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    allowed.Items = (List<ExcludedItem>)new BinaryFormatter().Deserialize(stream);
                }
            }
            return allowed;
        }
    }
}
