using System.IO;
using Xunit;

namespace Setup.Tests
{
    public class InstallationTests
    {
        [Fact]
        public void AppDataFolderExists()
        {
            Assert.True(Directory.Exists(Installation.AppData));
        }
    }
}
