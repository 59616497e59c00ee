using AvSrvEngine;
using Helper;

/// <summary>
/// Keeps the protection settings file complete and hands it to the service over the client's
/// TCP connection.
/// </summary>
public sealed class ProtectionManager
{
    private Settings settings;

    /// <summary>
    /// Loads the settings file and adds the default of every key it lacks, then saves it.
    /// </summary>
    public void LoadDefaultValues()
    {
        settings = new Settings(Global.Settings.Path);
        settings.Load();
        Settings defaults = new Settings();
        SavapiOptions.LoadDefaults(defaults);
        settings.AddFrom(defaults);
        settings.Save();
    }

    /// <summary>
    /// Asks the connected service to take its options from that file.
    /// </summary>
    public void StartClientTcpSync()
    {
        if (settings != null && Global.Proxy != null && Global.Proxy.IsConnected)
        {
            Global.Proxy.SetOptions(settings.Path);
        }
    }
}
