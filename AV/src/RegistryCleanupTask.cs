/*
 * Lists the value names of one registry key under the current user for a registry-value cleanup.
 * CanRevert opens the key read-only, formats each value name together with the key's full name
 * into one string, and adds that string to Files. It stops early when cancellation is requested.
 */
using Microsoft.Win32;
using System.ComponentModel;

internal sealed class RegistryCleanupTask : CleanupTask
{

    public RegistryCleanupTask(BackgroundWorker bg) : base(bg)
    {
    }

    public override OperationKind GetOperationKind()
    {
        return OperationKind.RegistryValue;
    }

    public override SourceKind GetSourceKind()
    {
        return SourceKind.RunHistory;
    }

    public override bool CanRevert()
    {
        try
        {
            using (RegistryKey hkey = Registry.CurrentUser.OpenSubKey(StringTable.aip(679445354)))
            {
                // A missing key gives null rather than an exception; it counts as success with
                // nothing added.
                if (hkey != null)
                {
                    foreach (string value_name in hkey.GetValueNames())
                    {

                        if (Worker.CancellationPending)
                        {
                            return true;
                        }
                        string name = string.Format(StringTable.aip(679457059), hkey.Name, value_name);
                        Files.Add(name);
                    }
                }
            }
            return true;
        }
        catch
        {
            // Any failure while opening or reading the key ends the listing, but entries already
            // added stay in Files.
            return false;
        }
    }

    public override string GetName()
    {
        return StringTable.aip(679445162);
    }
}
