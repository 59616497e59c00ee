using System;
using System.ComponentModel;
using System.IO;

/// <summary>
/// Walks a selected folder and counts the files and sub-folders under it, the work a folder scan
/// panel's background worker runs before a scan.
/// </summary>
public sealed class FileScanner
{
    private readonly string directory;

    public FileScanner(string directory)
    {
        this.directory = directory;
    }

    /// <summary>
    /// depth is the depth of the folder being walked (0 for the selected one); level is the
    /// deepest level to enter, 0 meaning no limit. Stops early when the worker is asked to cancel.
    /// Folders that can not be read are skipped.
    /// </summary>
    public void RecurseSelectedDirectory(int depth, out long fileCount, out long folderCount, BackgroundWorker worker, int level)
    {
        fileCount = 0;
        folderCount = 0;
        Recurse(directory, depth, ref fileCount, ref folderCount, worker, level);
    }

    private static void Recurse(string path, int depth, ref long fileCount, ref long folderCount, BackgroundWorker worker, int level)
    {
        if (worker != null && worker.CancellationPending)
        {
            return;
        }
        try
        {
            fileCount += Directory.GetFiles(path).Length;
            if (level != 0 && depth >= level)
            {
                return;
            }
            foreach (string subDirectory in Directory.GetDirectories(path))
            {
                folderCount++;
                Recurse(subDirectory, depth + 1, ref fileCount, ref folderCount, worker, level);
            }
        }
        catch (UnauthorizedAccessException)
        {
        }
        catch (IOException)
        {
        }
    }
}
