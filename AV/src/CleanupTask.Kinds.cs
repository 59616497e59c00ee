/// <summary>
/// The kinds a cleanup task reports: what Execute does with its entries, and where they come from.
/// </summary>
public abstract partial class CleanupTask
{
   public enum OperationKind
   {
      Delete,
      Unregister,
      Disable,
      Restore,
      // File lists are deleted, registry value lists unregistered.
      Junk = Delete,
      File = Delete,
      Extension = Delete,
      Clean = Unregister,
      RegistryValue = Unregister,
      Badware = Unregister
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
