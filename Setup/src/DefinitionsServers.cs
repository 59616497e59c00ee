using System;

namespace Setup
{
    /// <summary>
    /// The servers the definitions updates come from. The setting DefinitionsServer holds their
    /// base URLs, separated by ';', tried in that order (this machine's by default).
    /// </summary>
    public static class DefinitionsServers
    {
        public static string[] Servers { get; private set; } = Read();

        /// <summary>Reads the server list again from the setting.</summary>
        public static void GetDefinitionsServers()
        {
            Servers = Read();
        }

        private static string[] Read()
        {
            return LabelSetup.Setting("DefinitionsServer", "http://localhost:8933/updates/").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
