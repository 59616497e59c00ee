using System;
using System.IO;

namespace AvSrvEngine.Util
{
    public static class FileOperation
    {
        /// <summary>
        /// Deletes without throwing. Returns false when the file could not be deleted (locked, no
        /// access); a missing file counts as deleted.
        /// </summary>
        public static bool SilentDelete(string path)
        {
            try
            {
                File.Delete(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
