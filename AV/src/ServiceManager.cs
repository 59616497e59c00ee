/// <summary>
/// Shows and closes the banner window.
/// </summary>
public static class ServiceManager
{
    /// <summary>
    /// Null means no banner is open: Start creates one only then, and Stop closes it and resets the
    /// field for the next Start.
    /// </summary>
    private static BannerForm _banner;

    public static void Start()
    {
        if (_banner == null)
        {
            _banner = new BannerForm();
            _banner.ShowWindow();
        }
    }

    public static void Stop()
    {
        if (_banner != null)
        {
            _banner.CloseWindow();
            _banner = null;
        }
    }
}
