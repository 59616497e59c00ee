/*
 * Collects the files in a fixed set of per-user cookie, cache and temp folders that
 * Helper.IsFileLocked reports as not locked. Their paths go into Files and their summed sizes into
 * TotalBytes. The scan runs inside CanRevert, whose result tells whether it finished without an
 * exception.
 */
using Helper;
using System;
using System.ComponentModel;
using System.IO;

public sealed class LockedFileScanner : CleanupTask
{
    public LockedFileScanner(BackgroundWorker worker)
        : base(worker)
    {

    }

    public override CleanupTask.OperationKind GetOperationKind()
    {
        return CleanupTask.OperationKind.Extension;
    }
    public override CleanupTask.SourceKind GetSourceKind()
    {
        return CleanupTask.SourceKind.Scanning;
    }
    public override bool CanRevert()
    {
        // Resetting first keeps a repeated call from adding to an earlier scan's totals.
        Files.Clear();
        TotalBytes = 0;

        try
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // LocalLow is built from the parent of the local application data folder, so
            // ...\AppData\Local gives ...\AppData\LocalLow.
            string[] directories = new string[] {
                Environment.GetFolderPath(Environment.SpecialFolder.Cookies),
                Path.GetDirectoryName(path) + @"\LocalLow",
                path + @"\Microsoft\Windows\Temporary Internet Files",
                path + @"\Microsoft\Windows\INetCache",
                path + @"\Microsoft\Windows\INetCookies",
                path + @"\Temp"
            };


            // A folder that does not exist yields an empty array, so it is skipped instead of
            // throwing.
            foreach (string dir in directories)
                foreach (string file in Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0])
                {
                    if (Worker.CancellationPending)
                        break;

                    if (!Helper.Helper.IsFileLocked(file))
                    {
                        Files.Add(file);
                        TotalBytes += new FileInfo(file).Length;
                    }

                }
            return true;
        }
        catch
        {
            // Any exception ends the scan with false, and the entries added before it stay in
            // Files and TotalBytes.
            return false;
        }

    }
    public override string GetName()
    {
        return GetDefaultTitle();
    }
    public static string GetDefaultTitle()
    {
        return NAMES.COLLECT_EXTENSIONS;
    }
}
