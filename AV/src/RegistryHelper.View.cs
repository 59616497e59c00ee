public static partial class RegistryHelper {
    /// <summary>
    /// The KEY_WOW64_* access flags that choose the 64-bit or 32-bit view of the registry.
    /// </summary>
    public enum RegistryViewAccess {
        Default = 0,
        Registry64 = 0x0100,
        Registry32 = 0x0200
    }
}
