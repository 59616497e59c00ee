/*
 * Collects file paths under the local application data folder for a file-kind cleanup, using the
 * BackgroundWorker held by the base class. CanRevert resolves the target folder and passes each of
 * its direct child folders to ScanAll. ScanAll walks deeper folders recursively, adds their files
 * to Files, and checks for cancellation before each folder and each file.
 */
using System;
using System.ComponentModel;
using System.IO;
using Helper;

internal sealed class LocalAppDataCleanupTask : CleanupTask
{
    public LocalAppDataCleanupTask(BackgroundWorker bg) : base(bg)
    {
    }

    public override OperationKind GetOperationKind()
    {
        return OperationKind.File;
    }

    public override SourceKind GetSourceKind()
    {
        return SourceKind.LocalAppData;
    }

    /// <summary>
    /// Returns true when the target folder is absent, when the scan finishes, or when it is
    /// cancelled partway. It returns false only if an exception escapes enumeration, such as an
    /// unreadable subfolder, and Files keeps whatever was added before the failure.
    /// </summary>
    public override bool CanRevert()
    {
        string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StringTable.aip(679456864));
        if (!Directory.Exists(folder))
        {
            return true;
        }
        try
        {
            // Files directly in the target folder or in its immediate children are never added,
            // because only folders two or more levels down reach the file loop in ScanAll.
            foreach (string childf in Directory.GetDirectories(folder))
            {
                if (Worker.CancellationPending)
                {
                    return true;
                }
                ScanAll(childf);
            }
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public override string GetName()
    {
        return StringTable.aip(679456832);
    }

    private void ScanAll(string parent)
    {
        foreach (string folder in Directory.GetDirectories(parent))
        {
            if (Worker.CancellationPending)
            {
                break;
            }
            // A folder whose full path contains either string is skipped along with its whole
            // subtree, since the recursion happens only inside this branch; Contains is ordinal
            // and case-sensitive.
            if (!folder.Contains(StringTable.aip(679457716)) && !folder.Contains(StringTable.aip(679457705)))
            {
                foreach (string fi in Directory.GetFiles(folder))
                {
                    if (Worker.CancellationPending)
                    {
                        // This break leaves only the file loop: ScanAll still recurses, and the
                        // outer loop sees the flag on its next turn.
                        break;
                    }
                    Files.Add(fi);
                }
                ScanAll(folder);
            }
        }
    }
}
