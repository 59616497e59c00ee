/// <summary>
/// Hive names as they begin a registry key's full name (RegistryKey.Name).
/// </summary>
public static class AVStaticStrings
{
    public static readonly string str_Cores_CancelOperations_7 = "HKEY_CURRENT_USER";
    public static readonly string str_Cores_CancelOperations_8 = "HKEY_LOCAL_MACHINE";
}
