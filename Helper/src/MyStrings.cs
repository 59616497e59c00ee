namespace Helper
{
    /// <summary>Names and texts of the service control and its helper programs (ServiceTool).</summary>
    public static class MyStrings
    {
        /// <summary>{0} the service's base name (AvService.s_ServiceName), {1} the label.</summary>
        public static readonly string s_SERVICE_AVSERVICENAME = "{0} {1}";
        /// <summary>Marker file in the installation's data folder after a failed service start.</summary>
        public static readonly string s_RESTART = "restart";
        public static readonly string s_SERVICE_NOT_FOUND = "Service not found";
        public static readonly string s_SERVICE_START_FAILED = "Service start failed";
        public static readonly string s_COMMAND_CLEAN_MENU = "CleanMenu.exe";
        public static readonly string s_COMMAND_CLEAN_MENU_ND = "-nd";
        public static readonly string s_OPEN_ADD_REMOVE_UNINSTALL = "-uninstall";
        public static readonly string s_RUN_AS = "runas";
        /// <summary>The elevated task tool next to the program (as Program.RunElevatedProcess names it).</summary>
        public static readonly string s_TASK_MENU = "TaskScheduler.exe";
    }
}
