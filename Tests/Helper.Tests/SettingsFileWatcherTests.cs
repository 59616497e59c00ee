using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Helper.Tests
{
    public class SettingsFileWatcherTests
    {
        public SettingsFileWatcherTests()
        {
            TestEnvironment.Init();
        }

        [Fact]
        public void MessageWrittenByWriteFileReachesTheCallback()
        {
            string received = null;
            using (var form = new Form())
            {
                IntPtr handle = form.Handle; // the callback is invoked on the form's thread
                using (new SettingsFileWatcher(form, message => received = message, true))
                {
                    SettingsFileWatcher.WriteFile("-scan", false);
                    DateTime start = DateTime.Now;
                    while (received == null && DateTime.Now - start < TimeSpan.FromSeconds(10))
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                }
            }

            Assert.Equal("-scan", received);
        }
    }
}
