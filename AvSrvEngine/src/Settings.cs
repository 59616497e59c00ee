using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Setup;

namespace AvSrvEngine
{
    /// <summary>
    /// The options table shared by the service and its clients: keys with text values, kept in a
    /// file and carried between service and client as the same text (ToString / LoadTable).
    /// Values are stored as invariant text; an enum is stored by its name.
    /// </summary>
    public class Settings
    {
        private Dictionary<string, string> _table = new Dictionary<string, string>();

        /// <summary>The settings file of this installation.</summary>
        public static string DefaultPath => System.IO.Path.Combine(Installation.AppData, "Settings.config");

        public Settings()
            : this(DefaultPath)
        {
        }

        public Settings(string path)
        {
            Path = path;
        }

        public string Path { get; }

        /// <summary>
        /// Replaces the table with the file's. A missing file leaves the table empty; a file that
        /// can't be read as a table throws Exception("Settings_corrupted").
        /// </summary>
        public void Load()
        {
            if (!File.Exists(Path))
                return;
            string text = File.ReadAllText(Path);
            try
            {
                LoadTable(text);
            }
            catch (Exception)
            {
                throw new Exception("Settings_corrupted");
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path)));
            File.WriteAllText(Path, ToString());
        }

        /// <summary>Replaces the table with the one in serialized (the text ToString gives).</summary>
        public void LoadTable(string serialized)
        {
            _table = Parse(serialized);
        }

        /// <summary>Adds the key only when it is absent. Does not save.</summary>
        public void Add(string key, object value)
        {
            if (!_table.ContainsKey(key))
                _table[key] = ToText(value);
        }

        /// <summary>Adds each key of other that is absent here.</summary>
        public void AddFrom(Settings other)
        {
            foreach (var pair in other._table)
                Add(pair.Key, pair.Value);
        }

        /// <summary>Adds each key of the serialized table that is absent here.</summary>
        public void AddFrom(string serialized)
        {
            foreach (var pair in Parse(serialized))
                Add(pair.Key, pair.Value);
        }

        /// <summary>Takes every value of other, replacing those here. Does not save.</summary>
        public void Update(Settings other)
        {
            foreach (var pair in other._table)
                _table[pair.Key] = pair.Value;
        }

        public string Get(string key, string defaultValue = null)
        {
            string value;
            return _table.TryGetValue(key, out value) ? value : defaultValue;
        }

        /// <summary>Sets the value and saves, unless deferSave (a later Save writes it).</summary>
        public void Set(string key, object value, bool deferSave = false)
        {
            _table[key] = ToText(value);
            if (!deferSave)
                Save();
        }

        public override string ToString()
        {
            return new XElement("Settings",
                _table.Select(pair => new XElement("Setting", new XAttribute("Key", pair.Key), pair.Value == null ? null : new XAttribute("Value", pair.Value)))).ToString();
        }

        private static Dictionary<string, string> Parse(string serialized)
        {
            var table = new Dictionary<string, string>();
            foreach (var setting in XElement.Parse(serialized).Elements("Setting"))
                table[(string)setting.Attribute("Key")] = (string)setting.Attribute("Value");
            return table;
        }

        private static string ToText(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
