using System;
using Microsoft.Win32;
using Setup;
using Xunit;

namespace Helper.Tests
{
    /// <summary>The trial rule of Global.TrialExpired, with the trial kept in the test company's registry key.</summary>
    public class TrialTests : IDisposable
    {
        public TrialTests()
        {
            TestEnvironment.Init();
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\SecurityTests", false);
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\SecurityTests", false);
        }

        [Fact]
        public void FirstRunStartsTheTrialAndItIsNotExpired()
        {
            // As Program.Main does for an unregistered copy.
            Global.FirstRunDate = Helper.FirstRunDate();
            Assert.True(Global.IsFirstRun);
            Helper.AddTrial(DateTime.Now);

            Assert.Equal(0, Helper.TrialDays());
            Assert.False(Global.TrialExpired);
        }

        [Fact]
        public void TrialExpiresPastItsLength()
        {
            Helper.AddTrial(DateTime.Now.AddDays(-Global.TrialWillLastDays));
            Assert.False(Global.TrialExpired);

            Helper.AddTrial(DateTime.Now.AddDays(-Global.TrialWillLastDays - 1));
            Assert.True(Global.TrialExpired);
        }

        [Fact]
        public void ClockSetBackBeforeTheLastRunCountsAsExpired()
        {
            Helper.AddTrial(DateTime.Now.AddDays(-2));
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(string.Format(@"Software\{0}\{1}", LabelSetup.CompanyName, LabelSetup.LabelName)))
            {
                key.SetValue("End", (int)DateTimeOffset.Now.AddHours(1).ToUnixTimeSeconds());
            }

            Assert.True(Global.TrialExpired);
        }
    }
}
