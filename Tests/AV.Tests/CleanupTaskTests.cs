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
    public void CollectingTasksListEachFileOnceAndPassOverMissingFolders()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        string temp = Environment.GetEnvironmentVariable("TEMP"), data = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        try
        {
            // LockedFileScanner: the local application data's Temp folder, beside folders that
            // don't exist here (cookies, caches); a second run counts the same bytes again.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(folder, "Temp")).FullName, "a.tmp"), "12345");
            CleanupTask task = NewTask("LockedFileScanner");
            Assert.True(task.CanRevert());
            Assert.True(task.CanRevert());
            Assert.Single(task.Files);
            Assert.Equal(5, task.TotalBytes);

            // TempCleanupWorker: a backup older than a day at the top of its folder.
            Environment.SetEnvironmentVariable("TEMP", folder);
            string backup = Path.Combine(Directory.CreateDirectory(Path.Combine(folder, "AV_Quarantine", "Baks")).FullName, "old.bak");
            File.WriteAllText(backup, "123");
            File.SetLastWriteTime(backup, DateTime.Now.AddDays(-2));
            File.SetLastAccessTime(backup, DateTime.Now.AddDays(-2));
            task = NewTask("TempCleanupWorker");
            Assert.True(task.CanRevert());
            Assert.Single(task.Files);
            Assert.Equal(3, task.TotalBytes);
        }
        finally
        {
            Environment.SetEnvironmentVariable("TEMP", temp);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            Directory.Delete(folder, true);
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
