/*
 * Collects the value names under the current user's Software key and under each of its direct
 * subkeys, and adds them to the inherited Files list as path strings. Deeper levels are not
 * visited. The collecting happens inside CanRevert, which returns whether the scan got through
 * without an exception; a pending cancel still counts as success.
 */
using System;
using System.ComponentModel;
using Bo;
using Helper;
using AV;
using Microsoft.Win32;

internal sealed class RegistryScanWorker : CleanupTask
{
    public RegistryScanWorker(BackgroundWorker worker)
        : base(worker)
    {
    }

    public override OperationKind GetOperationKind()
    {
        return OperationKind.Badware;
    }

    public override SourceKind GetSourceKind()
    {
        return SourceKind.REGISTRY;
    }

    public override string GetName()
    {
        return "Registry";
    }

    public override bool CanRevert()
    {
        try
        {
            using (RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"Software"))
            {
                if (regkey == null)
                    return true;

                foreach (string value in regkey.GetValueNames())
                {

                    if (Worker.CancellationPending)
                        return true;


                    // regkey.Name includes the hive, so a value Foo becomes
                    // HKEY_CURRENT_USER\Software\Foo.
                    var item = string.Format(@"{0}\{1}", regkey.Name, value);
                    Files.Add(item);
                }

                foreach (string subkeyName in regkey.GetSubKeyNames())
                {
                    if (Worker.CancellationPending)
                        break;

                    // OpenSubKey on CurrentUser expects a path relative to that hive, so the full
                    // name goes through StripHivePrefix first; false opens it read-only.
                    using (
                        RegistryKey subkey =
                            Registry.CurrentUser.OpenSubKey(StripHivePrefix(string.Format(@"{0}\{1}",
                                                                regkey.Name, subkeyName)), false)
                        )
                    {

                        if (subkey != null)
                            foreach (string value in subkey.GetValueNames())
                            {
                                string item = string.Format(@"{0}\{1}\{2}", regkey.Name, subkeyName, value);
                                Files.Add(item);
                            }
                    }
                }
            }
            return true;
        }
        catch (Exception)
        {
            // Entries added before the exception stay in Files.
            return false;
        }
    }
}
