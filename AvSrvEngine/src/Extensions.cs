using System.Collections.Generic;
using System.Linq;

namespace AvSrvEngine
{
    /// <summary>A file extension (".EXE") scanned when Checked and not every file is scanned.</summary>
    public class Extension
    {
        public Extension(string ext)
        {
            Name = ext;
            Checked = true;
        }

        public string Name { get; set; }

        public bool Checked { get; set; }
    }

    /// <summary>
    /// The extensions option. Stored in Settings as the text ToString gives: ".EXE:1;.DLL:0".
    /// </summary>
    public class Extensions
    {
        private static readonly string[] s_defaults =
        {
            ".EXE", ".DLL", ".COM", ".SCR", ".SYS", ".PIF", ".BAT", ".CMD", ".VBS", ".JS",
            ".MSI", ".JAR", ".DOC", ".XLS", ".PPT", ".PDF", ".ZIP", ".RAR",
        };

        /// <summary>The default extensions, all checked.</summary>
        public Extensions()
        {
            Items = s_defaults.Select(ext => new Extension(ext)).ToList();
        }

        /// <summary>Reads the text ToString gave; null or empty gives no extensions.</summary>
        public Extensions(string serialized)
        {
            Items = new List<Extension>();
            if (string.IsNullOrEmpty(serialized))
                return;
            foreach (string item in serialized.Split(';'))
            {
                string[] parts = item.Split(':');
                Items.Add(new Extension(parts[0]) { Checked = parts[1] == "1" });
            }
        }

        public List<Extension> Items { get; set; }

        public override string ToString()
        {
            return string.Join(";", Items.Select(ext => ext.Name + ":" + (ext.Checked ? "1" : "0")));
        }
    }
}
