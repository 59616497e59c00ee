/*
 * Opens a registry subkey through the native RegOpenKeyEx so that a registry view flag can be
 * passed, then wraps the returned native handle in a managed RegistryKey. Both reading a key's
 * handle and building the wrapper use reflection on non-public members of RegistryKey and on a
 * handle type from the same assembly as SafeHandleZeroOrMinusOneIsInvalid, so these methods depend
 * on those internals existing.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;

public static partial class RegistryHelper {
    [DllImport("advapi32.dll", EntryPoint = "RegOpenKeyEx", CharSet = CharSet.Auto)]
    public static extern int RegOpenKeyEx(IntPtr hKey, string subKey, int ulOptions, int samDesired, out IntPtr hkResult);

    public static RegistryKey OpenRegistryKey(RegistryKey parentKey, string subKey, bool writable, RegistryViewAccess view)
    {
        // Returns null instead of throwing when the parent key is missing or its handle is zero.
        if (parentKey == null || GetKeyHandle(parentKey) == IntPtr.Zero)
        {
            return null;
        }
        // Uses one access mask by default and a different one when writable; the view value is
        // OR-ed onto the chosen mask.
        var access = 131097;
        if (writable)
        {
            access = 131078;
        }
        IntPtr handle;
        var result = RegOpenKeyEx(GetKeyHandle(parentKey), subKey, 0, access | (int)view, out handle);
        if (result != 0)
        {
            // The nonzero status code is kept as a Win32Exception in the inner exception.
            throw new Exception(StringTable.GetString(679457605), new Win32Exception(result));
        }
        return CreateRegistryKey(handle, writable, true);
    }

    public static IntPtr GetKeyHandle(RegistryKey key)
    {
        // DangerousGetHandle adds no reference, so the returned handle is only valid while the key
        // stays open.
        return ((SafeHandle) typeof(RegistryKey).GetField(StringTable.GetString(679457431), BindingFlags.Instance | BindingFlags.NonPublic).GetValue(key)).DangerousGetHandle();
    }

    public static RegistryKey CreateRegistryKey(IntPtr handle, bool writable, bool ownsHandle)
    {
        var bindingAttr = BindingFlags.Instance | BindingFlags.NonPublic;
        var safeHandleType = typeof (SafeHandleZeroOrMinusOneIsInvalid).Assembly.GetType(StringTable.GetString(679457408));
        var safeHandle = safeHandleType
            .GetConstructor(bindingAttr, null, new Type[]
            {
              typeof (IntPtr),
              typeof (bool)
            }, null).Invoke(new object[]
            {
              handle,
              ownsHandle
            });
        return (RegistryKey) typeof(RegistryKey).GetConstructor(bindingAttr, null, new Type[]
            {
              safeHandleType,
              typeof (bool)
            }, null).Invoke(new object[]
            {
              safeHandle,
              writable
            });
    }
}
