/// <summary>
/// The hive a cleanup entry's path starts with; Error when it is neither of the two.
/// </summary>
public enum RegistryHive2
{
    Hkcu,
    Hklm,
    Error
}
