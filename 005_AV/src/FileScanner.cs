using System.ComponentModel;

public sealed class FileScanner
{
    public void RecurseSelectedDirectory(int depth, out long fileCount, out long folderCount, BackgroundWorker worker, int level)
    {
        fileCount = 0;
        folderCount = 0;
    }
}
