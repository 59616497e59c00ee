/*
 * Settings object for Savapi.Initialize, which copies the product id, the API version, the engine
 * and VDF paths and the key file into the native init struct; AvDllDirectoryPath is not used
 * there. The defaults are API 5.3, directories equal to Savapi.SavapiSdkBinPath, and HBEDV.KEY
 * inside that folder.
 */
using System.IO;

namespace SavapiNET
{
    public class SavapiGlobalInitProperties
    {
        private uint apiMajorVersion = 5;
        private uint apiMinorVersion = 3;

        /// <summary>
        /// Read from Savapi.SavapiSdkBinPath when an instance is constructed, so later changes to
        /// that property do not reach existing instances.
        /// </summary>
        private string engineDirectoryPath = Savapi.SavapiSdkBinPath;
        private string vdfsDirectoryPath = Savapi.SavapiSdkBinPath;
        private string avllDirectoryPath = Savapi.SavapiSdkBinPath;
        private string keyFile = Path.Combine(Savapi.SavapiSdkBinPath, "HBEDV.KEY");

        public uint ProductId { get; set;}

        public string KeyFileName
        {
            get { return keyFile; }
            set { keyFile = value; }
        }

        public uint ApiMajorVersion 
        {
            get { return apiMajorVersion; }
            set { apiMajorVersion = value; }
        }

        public uint ApiMinorVersion 
        {
            get { return apiMinorVersion; }
            set { apiMinorVersion = value; }
        }

        public string EngineDirectoryPath 
        {
            get { return engineDirectoryPath; }
            set { engineDirectoryPath = value; }
        }

        public string VdfsDirectoryPath
        {
            get { return vdfsDirectoryPath; }
            set { vdfsDirectoryPath = value; }
        }

        public string AvDllDirectoryPath
        {
            get { return avllDirectoryPath; }
            set { avllDirectoryPath = value; }
        }

        /// <summary>
        /// Shallow copy that ReloadEngine uses to redirect the paths without touching the stored
        /// original.
        /// </summary>
        public SavapiGlobalInitProperties Clone()
        {
            return (SavapiGlobalInitProperties)this.MemberwiseClone();
        }
    }
}
