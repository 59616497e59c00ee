/*
 * Gathers old files from the user's temp folder for a file-kind cleanup and adds their sizes to
 * TotalBytes. CanRevert starts a recursive ScanAll at the temp path. Each level handles its own
 * files first and then its subfolders, checking for cancellation before each item.
 */
using System;
using System.ComponentModel;
using System.IO;
using Helper;

internal sealed class TempFileCleanupTask : CleanupTask
{

    public TempFileCleanupTask(BackgroundWorker bg) : base(bg)
    {
    }

    public override OperationKind GetOperationKind()
    {
        return OperationKind.File;
    }

    public override SourceKind GetSourceKind()
    {
        return SourceKind.TempFolder;
    }

    public override bool CanRevert()
    {
        string folder = Path.GetTempPath();
        if (!Directory.Exists(folder))
        {
            return true;
        }
        try
        {
            ScanAll(folder);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public override string GetName()
    {
        return StringTable.aip(679456739);
    }

    private void ScanAll(string parent)
    {
        foreach (string fi in Directory.GetFiles(parent))
        {
            if (Worker.CancellationPending)
            {
                break;
            }
            // Locked files are skipped, and so are files read or written within the last 24 hours.
            // For example, a file written 3 hours ago is left out even if it was last accessed
            // days ago.
            if (!Helper.Helper.IsFileLocked(fi))
            {
                System.IO.FileInfo finfo = new System.IO.FileInfo(fi);
                TimeSpan RECENT = TimeSpan.FromHours(24);
                if (DateTime.Now - finfo.LastAccessTime < RECENT || DateTime.Now - finfo.LastWriteTime < RECENT)
                {
                    continue;
                }
                else
                {
                    // The size is added in the same branch that records the path, so skipped files
                    // add nothing to the total.
                    TotalBytes += finfo.Length;
                    Files.Add(fi);
                }
            }
        }
        foreach (string childf in Directory.GetDirectories(parent))
        {
            if (Worker.CancellationPending)
            {
                break;
            }
            ScanAll(childf);
        }
    }
}
