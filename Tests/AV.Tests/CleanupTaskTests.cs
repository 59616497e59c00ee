using System;
using System.ComponentModel;
using System.IO;
using Microsoft.Win32;
using Xunit;

public class CleanupTaskTests
{
    private static CleanupTask NewTask(string name)
    {
        return (CleanupTask)Activator.CreateInstance(typeof(CleanupTask).Assembly.GetType(name), new BackgroundWorker());
    }

    [Fact]
    public void FileTasksDeleteTheirFiles()
    {
        foreach (string name in new[] { "CollectFilesTask", "DeleteTempFilesTask", "LocalAppDataCleanupTask", "TempFileCleanupTask", "LockedFileScanner" })
        {
            CleanupTask task = NewTask(name);
            string file = Path.GetTempFileName();
            task.Files.Add(file);
            task.Execute();
            Assert.False(File.Exists(file), name);
        }
    }

    [Fact]
    public void RegistryTasksUnregisterTheirValues()
    {
        try
        {
            foreach (string name in new[] { "BackupTask", "RegistryCleanupTask", "RegistryScanWorker" })
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\SecurityCleanupTests\Run"))
                {
                    key.SetValue("entry", "x");
                }
                CleanupTask task = NewTask(name);
                task.Files.Add(@"HKEY_CURRENT_USER\Software\SecurityCleanupTests\Run\entry");
                task.Execute();
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\SecurityCleanupTests\Run"))
                {
                    Assert.Null(key.GetValue("entry"));
                }
            }
        }
        finally
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\SecurityCleanupTests", false);
        }
    }
}
