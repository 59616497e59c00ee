/// <summary>
/// The kinds a cleanup task reports: what Execute does with its entries, and where they come from.
/// </summary>
public abstract partial class CleanupTask
{
   public enum OperationKind
   {
      Delete,
      Clean,
      Unregister,
      Disable,
      Restore,
      Junk,
      File,
      Extension,
      RegistryValue,
      Badware
   }

   public enum SourceKind
   {
      Cleanup,
      Registry,
      PathInfoDesktop,
      cnn,
      LocalAppData,
      Scanning,
      RunHistory,
      REGISTRY,
      TempFolder
   }
}
