using System.IO;
using AvSrvEngine;
using Xunit;

namespace Helper.Tests
{
    public class SavapiOptionsTests
    {
        public SavapiOptionsTests()
        {
            TestEnvironment.Init();
            File.Delete(Path.Combine(TestEnvironment.AppData, "Settings.config"));
        }

        [Fact]
        public void ValueSetIsLoadedBackByNewInstance()
        {
            var options = new SavapiOptions();
            options.DaysToKeepHistoryItems = 12;
            options.CleanAction = SavapiHelper.CleanAction.Clean;

            var loaded = new SavapiOptions();

            Assert.Equal(12, loaded.DaysToKeepHistoryItems);
            Assert.Equal(SavapiHelper.CleanAction.Clean, loaded.CleanAction);
        }

        [Fact]
        public void DamagedFileIsReplacedByDefaults()
        {
            File.WriteAllText(new SavapiOptions().Path, "<Settings><Setting");

            var options = new SavapiOptions();

            Assert.Equal(30, options.DaysToKeepQuarantinedItems);
            Assert.Equal(30, new SavapiOptions().DaysToKeepQuarantinedItems);
        }
    }
}
