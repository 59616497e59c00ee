/// <summary>
/// The panels BaseForm stacks, one value each, in the order BaseForm builds them. Overview, the
/// first, is where the window opens.
/// </summary>
public enum NavigationTarget
{
    Overview,
    Scan,
    ScanInProgress,
    ScanFinished,
    Manage,
    ManageHistory,
    ManageAlwaysAllowed,
    ManageScheduleScans,
    ManageUpdates,
    ManageQuarantine,
    Tools,
    ToolsHistory,
    ToolsPCExplorer,
    ToolsSecure
}
