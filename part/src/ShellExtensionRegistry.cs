using System;

/// <summary>
/// Adds or removes a shell verb under HKEY_CLASSES_ROOT. The verb key is the GUID in braces, and
/// its command default value holds the command line.
/// </summary>
internal sealed class ShellExtensionRegistry {
  public ShellExtensionRegistry() { }

  /// <summary>
  /// Registers the file as a command associated with the specified language.
  /// </summary>
  /// <param name="languageGuid">Language that is associated with the command</param>
  /// <param name="extensionOrClassId">The file extension (e.g., ".cs") or a CLSID (e.g.,
  /// {B2F072B0-ABC1-11d0-9D62-00C04FD9DFD9})</param>
  /// <param name="absPathNew">The command line to register</param>
  public static void Register(Guid languageGuid, string extensionOrClassId, string absPathNew) {

    if (languageGuid == System.Guid.Empty) throw new ArgumentException(@"Invalid Guid");
    if (string.IsNullOrEmpty(extensionOrClassId)) throw new ArgumentException(@"Parameter is null or empty");

    // An extension key's default value names its class. The verb goes under that class, so it
    // applies to every extension mapped to it. A missing key or empty default leaves the verb
    // under the extension itself.
    if (extensionOrClassId.StartsWith(".")) {
      using (Microsoft.Win32.RegistryKey extKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(extensionOrClassId)) {
        if (extKey != null) {
          string className = extKey.GetValue(null) as string;
          if (!string.IsNullOrEmpty(className)) {
            extensionOrClassId = className;
          }
        }
      }
    }

    // Example: ".txt" mapped to "txtfile" gives txtfile\shell\{guid}\command, since format "B"
    // wraps the GUID in braces.
    string keyPath = string.Format(@"{0}\shell\{1}\command", extensionOrClassId, languageGuid.ToString(@"B"));

    // CreateSubKey builds the whole chain even when absPathNew is empty. Only the default value is
    // skipped then, leaving an empty command key.
    using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(keyPath)) {
      if (key != null && !string.IsNullOrEmpty(absPathNew)) {
        key.SetValue(null, absPathNew);
      }
    }
  }//Register()

  /// <summary>
  /// Removes a language-specific file association
  /// </summary>
  /// <param name="languageGuid">Language that is associated with the command</param>
  /// <param name="extensionOrClassId">The file extension (e.g., ".cs") or a CLSID (e.g.,
  /// {B2F072B0-ABC1-11d0-9D62-00C04FD9DFD9})</param>
  public static void Unregister(Guid languageGuid, string extensionOrClassId) {
    if (string.IsNullOrEmpty(extensionOrClassId)) throw new ArgumentException(@"Parameter is null or empty");

    if (extensionOrClassId.StartsWith(".")) {
      using (Microsoft.Win32.RegistryKey extKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(extensionOrClassId)) {
        if (extKey != null) {
          string className = extKey.GetValue(null) as string;
          if (!string.IsNullOrEmpty(className)) {
            extensionOrClassId = className;
          }
        }
      }
    }

    string keyPath = string.Format(@"{0}\shell\{1}\command", extensionOrClassId, languageGuid.ToString(@"B"));

    // Passing false makes a verb that was never registered a no-op. Only the command key and its
    // subkeys go; the {guid} and shell keys remain.
    Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree(keyPath, false);
  }//Unregister()
}// ShellExtensionRegistry class
