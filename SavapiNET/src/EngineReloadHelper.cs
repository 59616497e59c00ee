using System;
using System.IO;

namespace SavapiNET
{
    /// <summary>
    /// Gives the engine a separate folder to reload from, so the engine folder itself stays free
    /// for new files; the folder is removed on Dispose, once the engine has read its files.
    /// </summary>
    internal class EngineReloadHelper : IDisposable
    {
        private readonly string engineDirectoryPath;

        public EngineReloadHelper(string engineDirectoryPath)
        {
            this.engineDirectoryPath = engineDirectoryPath;
            MovedDirectory = Path.Combine(Path.GetTempPath(), Setup.LabelSetup.LabelNameNoSpace + "Reload" + Guid.NewGuid().ToString("N"));
        }

        public string MovedDirectory { get; private set; }

        /// <summary>
        /// Copies the engine files into MovedDirectory.
        /// </summary>
        public void MoveEngineFiles()
        {
            Directory.CreateDirectory(MovedDirectory);
            foreach (string file in Directory.GetFiles(engineDirectoryPath))
            {
                File.Copy(file, Path.Combine(MovedDirectory, Path.GetFileName(file)), true);
            }
        }

        public void Dispose()
        {
            try
            {
                Directory.Delete(MovedDirectory, true);
            }
            catch (Exception e)
            {
                LoggingHelper.TraceMessage("EngineReloadHelper " + e.Message);
            }
        }
    }
}
