using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace SavapiNET.Tests
{
    public class UpdaterTests : IDisposable
    {
        // The update server stand-in's folder, laid out beside the tests by the build.
        private static readonly string UpdatesFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "updates");

        private readonly string engineFolder = Savapi.SavapiSdkBinPath;
        private readonly string link = "http://localhost:" + FreePort() + "/updates/";

        /// <summary>The updates go into an engine folder of their own, holding the build's definitions.</summary>
        public UpdaterTests()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(engineFolder, "definitions.vdf"), Path.Combine(folder, "definitions.vdf"));
            Savapi.SavapiSdkBinPath = folder;
            Environment.SetEnvironmentVariable("SECURITY_DefinitionsServer", link);
            Setup.DefinitionsServers.GetDefinitionsServers();
        }

        public void Dispose()
        {
            Directory.Delete(Savapi.SavapiSdkBinPath, true);
            Savapi.SavapiSdkBinPath = engineFolder;
            Environment.SetEnvironmentVariable("SECURITY_DefinitionsServer", null);
            Setup.DefinitionsServers.GetDefinitionsServers();
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static UpdateResult Update(Updater updater)
        {
            UpdateResult result = UpdateResult.Undefined;
            updater.UpdateFinished += (sender, e) => result = e.UpdateResult;
            updater.UpdateEngine();
            return result;
        }

        [Fact]
        public void NewerDefinitionsAreDownloadedIntoTheEngineFolderOnce()
        {
            string definitions = Path.Combine(Savapi.SavapiSdkBinPath, "definitions.vdf");
            HttpListener server = UpdatesStub.UpdateServer.Start(link, UpdatesFolder);
            try
            {
                Assert.Equal(UpdateResult.Success, Update(new Updater()));
                Assert.Equal(File.ReadAllText(Path.Combine(UpdatesFolder, "definitions.vdf")), File.ReadAllText(definitions));

                File.WriteAllText(definitions, File.ReadAllText(definitions).Replace("signature", "# signature"));
                Assert.Equal(UpdateResult.UpToDate, Update(new Updater()));
                Assert.DoesNotContain("\nsignature", File.ReadAllText(definitions));
            }
            finally
            {
                server.Close();
            }
        }

        [Fact]
        public void RefusedRequestIsTheLicenceRefusal()
        {
            var server = new HttpListener();
            server.Prefixes.Add(link);
            server.Start();
            Task.Run(() =>
            {
                HttpListenerContext context = server.GetContext();
                context.Response.StatusCode = 403;
                context.Response.Close();
            });
            try
            {
                var updater = new Updater();
                bool expired = false;
                updater.ErrorExpired += (sender, e) => expired = true;
                Assert.Equal(UpdateResult.LicenseExpired, Update(updater));
                Assert.True(expired);
            }
            finally
            {
                server.Close();
            }
        }

        /// <summary>
        /// The silent update (Program's -update-only start) waits for UpdateFinished: with no
        /// definitions server answering it must still come, as a failure.
        /// </summary>
        [Fact]
        public void UpdateEngineFinishesFailedWhenNoServerAnswers()
        {
            var finished = new ManualResetEvent(false);
            UpdateResult result = UpdateResult.Undefined;
            var updater = new Updater();
            updater.UpdateFinished += (sender, e) => { result = e.UpdateResult; finished.Set(); };
            Task.Run(() => updater.UpdateEngine());
            Assert.True(finished.WaitOne(60000));
            Assert.Equal(UpdateResult.Failed, result);
        }
    }
}
