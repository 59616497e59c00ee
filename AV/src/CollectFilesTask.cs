/*
 * Gathers the files that match a search pattern in one folder under the user's local application
 * data into Files, and adds each file's length to TotalBytes. The work runs inside CanRevert,
 * whose result tells whether the listing finished without an exception.
 */
using System;
using System.ComponentModel;
using System.IO;
using Helper;

internal sealed class CollectFilesTask : CleanupTask
{
    public CollectFilesTask(BackgroundWorker worker) : base(worker)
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
        var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StringTable.aip(679457335));

        // A missing folder counts as success with nothing collected.
        if (!Directory.Exists(folder))
        {
            return true;
        }
        try
        {
            foreach (String file in Directory.GetFiles(folder, StringTable.aip(679457285)))
            {
                // On cancellation the loop stops early but still returns true.
                if (Worker.CancellationPending)
                    break;

                Files.Add(file);
                TotalBytes += new FileInfo(file).Length;
            }
            return true;
        }
        catch (Exception ex)
        {
            return false;
        }
    }

    public override string GetName()
    {
        return StringTable.aip(679457393);
    }
}
