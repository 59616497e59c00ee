using System.Diagnostics;
using System.Windows.Forms;
using Helper;

/// <summary>
/// What the running copy of the product is: registered or not, whether a newer version waits,
/// and the start of the updater.
/// </summary>
public static class ProductInfo
{
    /// <summary>
    /// True for a registered copy.
    /// </summary>
    public static bool wv()
    {
        return Global.IsRegistered;
    }

    /// <summary>
    /// True when the last update check, saved before the previous exit, found a newer version.
    /// </summary>
    public static bool IsUpdateAvailable()
    {
        return Bootstrapper.GetUpdateAvailable();
    }

    /// <summary>
    /// Starts this program again with the given arguments to run the update, in a visible or a
    /// hidden window.
    /// </summary>
    public static void RestartForUpdate(string text, bool isVisible)
    {
        Process.Start(new ProcessStartInfo(Application.ExecutablePath, text)
        {
            WindowStyle = isVisible ? ProcessWindowStyle.Normal : ProcessWindowStyle.Hidden
        });
    }
}
