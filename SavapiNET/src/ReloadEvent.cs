namespace SavapiNET
{
    public enum ReloadEvent
    {
        ReloadStarted,
        SignalReloadDone,
        ReleaseScannerForEngineReload,
        ReinitializeScanner
    }
}
