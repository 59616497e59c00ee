using System.Security.Principal;

namespace Helper
{
    public static class Permissions
    {
        /// <summary>True when the process runs with administrator rights (root under Mono).</summary>
        public static bool IsUserAdministrator
        {
            get
            {
                using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
                {
                    return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
                }
            }
        }
    }
}
