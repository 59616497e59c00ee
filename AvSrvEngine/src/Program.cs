using System.ServiceProcess;

namespace AvSrvEngine
{
    /// <summary>
    /// The service program. The Service Control Manager (here its stand-in in stubs/ServiceProcess)
    /// starts it as its own process.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            ServiceBase.Run(new AvService());
        }
    }
}
