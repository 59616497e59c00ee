using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace SavapiNET.Tests
{
    public class UpdaterTests
    {
        /// <summary>
        /// The silent update (Program's -update-only start) waits for UpdateFinished: with no
        /// definitions server answering it must still come, as a failure.
        /// </summary>
        [Fact]
        public void UpdateEngineFinishesFailedWhenNoServerAnswers()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Environment.SetEnvironmentVariable("SECURITY_DefinitionsServer", "http://localhost:" + port + "/updates/");
            Setup.DefinitionsServers.GetDefinitionsServers();
            try
            {
                var finished = new ManualResetEvent(false);
                UpdateResult result = UpdateResult.Undefined;
                var updater = new Updater();
                updater.UpdateFinished += (sender, e) => { result = e.UpdateResult; finished.Set(); };
                Task.Run(() => updater.UpdateEngine());
                Assert.True(finished.WaitOne(60000));
                Assert.Equal(UpdateResult.Failed, result);
            }
            finally
            {
                Environment.SetEnvironmentVariable("SECURITY_DefinitionsServer", null);
                Setup.DefinitionsServers.GetDefinitionsServers();
            }
        }
    }
}
