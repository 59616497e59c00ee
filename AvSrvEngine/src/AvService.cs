namespace AvSrvEngine
{
    /// <summary>
    /// The background service. Helper.ServiceTool builds the installed service's name from
    /// s_ServiceName and the label name.
    /// </summary>
    public class AvService
    {
        public static readonly string s_ServiceName = "AvService";
    }
}
