using System.ComponentModel;
using Microsoft.Win32;

/// <summary>
/// Collects the full paths of registry values under HKEY_CURRENT_USER into Files for review. It
/// only reads the registry and changes nothing.
/// </summary>
internal sealed class BackupTask : CleanupTask
{
    public BackupTask(BackgroundWorker worker) : base(worker)
    {
    }

    public override CleanupTask.OperationKind GetOperationKind()
    {
        return CleanupTask.OperationKind.Clean;
    }

    public override CleanupTask.SourceKind GetSourceKind()
    {
        return CleanupTask.SourceKind.Registry;
    }

    /// <summary>
    /// Keys that do not exist are skipped. Cancellation returns true with the entries gathered so
    /// far. Any exception returns false, and entries added before the failure stay in Files.
    /// </summary>
    public override bool CanRevert()
    {
        try
        {
            using (RegistryKey firstKey = Registry.CurrentUser.OpenSubKey("REGISTRY_KEY_1"))
            {
                if (firstKey != null)
                {
                    foreach (string valueName in firstKey.GetValueNames())
                    {
                        if (Worker.CancellationPending)
                            return true;
                        // The entry is the key's full name plus the value name; key
                        // "HKEY_CURRENT_USER\A" and value "B" give "HKEY_CURRENT_USER\A\B".
                        string entry = string.Format("{0}\\{1}", firstKey.Name, valueName);
                        Files.Add(entry);
                    }
                }
            }
            using (RegistryKey secondKey = Registry.CurrentUser.OpenSubKey("REGISTRY_KEY_2"))
            {
                if (secondKey != null)
                {
                    // Only the values of direct subkeys are listed; values on this key itself and
                    // deeper subkeys are not visited.
                    foreach (string subKeyName in secondKey.GetSubKeyNames())
                    {
                        RegistryKey subKey = secondKey.OpenSubKey(subKeyName);
                        if (subKey != null)
                        {
                            foreach (string valueName in subKey.GetValueNames())
                            {
                                if (Worker.CancellationPending)
                                    return true;
                                string entry = string.Format("{0}\\{1}", subKey.Name, valueName);
                                Files.Add(entry);
                            }
                        }
                    }
                }
            }
            using (RegistryKey thirdKey = Registry.CurrentUser.OpenSubKey("REGISTRY_KEY_3"))
            {
                if (thirdKey != null)
                {
                    foreach (string valueName in thirdKey.GetValueNames())
                    {
                        if (Worker.CancellationPending)
                            return true;
                        string entry = string.Format("{0}\\{1}", thirdKey.Name, valueName);
                        Files.Add(entry);
                    }
                }
            }
            using (RegistryKey fourthKey = Registry.CurrentUser.OpenSubKey("REGISTRY_KEY_4"))
            {
                if (fourthKey != null)
                {
                    foreach (string subKeyName in fourthKey.GetSubKeyNames())
                    {
                        // Here cancellation is checked once per subkey, so all of a subkey's
                        // values are added before the next check.
                        if (Worker.CancellationPending)
                            return true;
                        RegistryKey subKey = fourthKey.OpenSubKey(subKeyName);
                        if (subKey != null)
                        {
                            foreach (string valueName in subKey.GetValueNames())
                            {
                                string entry = string.Format("{0}\\{1}", subKey.Name, valueName);
                                Files.Add(entry);
                            }
                        }
                    }
                }
            }
            using (RegistryKey fifthKey = Registry.CurrentUser.OpenSubKey("REGISTRY_KEY_5"))
            {
                if (fifthKey != null)
                {
                    foreach (string valueName in fifthKey.GetValueNames())
                    {
                        if (Worker.CancellationPending)
                            return true;
                        string entry = string.Format("{0}\\{1}", fifthKey.Name, valueName);
                        Files.Add(entry);
                    }
                }
            }
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// GetName and GetDefaultTaskName return the same text; change them together.
    /// </summary>
    public override string GetName()
    {
        return "Backup Task";
    }

    public static string GetDefaultTaskName()
    {
        return "Backup Task";
    }
}
