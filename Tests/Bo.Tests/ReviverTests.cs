using System.IO;
using Util.CryptoTools;
using Xunit;

namespace Bo.Tests
{
    public class ReviverTests
    {
        public ReviverTests()
        {
            BackofficeEnvironment.Ensure();
        }

        [Fact]
        public void RefusedArrangementFallsBackToSavedFileElseToNothing()
        {
            var file = Path.Combine(Setup.Installation.AppData, "onlinearrangement.txt");
            File.Delete(file);
            Written.Key = "stale";
            Reviver.GetRemoteConfig();
            Assert.Equal(string.Empty, Written.Key);

            File.WriteAllText(file, new Crypto().EncryptStringAes("{\"Key\":\"saved\",\"ActivationDate\":\"ERROR\"}"));
            Reviver.GetRemoteConfig();
            Assert.Equal("saved", Written.Key);
            Assert.Equal(string.Empty, Written.ActivationDate);
        }
    }
}
