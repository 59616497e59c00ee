/*
 * Walks a folder under the user's local application data and all its subfolders depth first,
 * adding to Files each file that Helper.IsFileLocked reports as unlocked. CanRevert drives the
 * walk and returns false if any directory or file listing throws; files already added stay in
 * Files.
 */
using System;
using System.ComponentModel;
using System.IO;
using Helper;

internal sealed class DeleteTempFilesTask : CleanupTask
{
    public DeleteTempFilesTask(System.ComponentModel.BackgroundWorker worker) : base(worker)
    {
    }

    public override OperationKind GetOperationKind()
    {
        return OperationKind.Junk;
    }

    public override SourceKind GetSourceKind()
    {
        return SourceKind.PathInfoDesktop;
    }

    public override bool CanRevert()
    {
        var folder =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StringTable.aip(679457544));

        if (!Directory.Exists(folder))
        {
            return true;
        }

        try
        {
            GetFileList(folder);
            return true;
        }
        catch (Exception ex)
        {
            return false;
        }
    }

    public override string GetName()
    {
        return StringTable.aip(679457646);
    }

    /// <summary>
    /// Cancellation breaks only the file loop of the current directory; each subdirectory is still
    /// visited and checks the flag again. No sizes are added to TotalBytes here.
    /// </summary>
    void GetFileList(String path)
    {
        foreach (String file in Directory.GetFiles(path))
        {
            if (Worker.CancellationPending)
                break;

            if (Helper.Helper.IsFileLocked(file) == false)
                Files.Add(file);
        }

        foreach (String directory in Directory.GetDirectories(path))
        {
            GetFileList(directory);
        }
    }
}
