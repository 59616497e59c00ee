using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AV;
using AvSrvEngine;
using Helper;
using Xunit;

/// <summary>
/// Runs AppShell.Program.Main as a user's start does (no arguments, as root, under Xvfb) on a UI
/// thread, waits for the main window, records what the start reached and what each navigation
/// target brings to the front, then exits the program the way its exit path does.
/// </summary>
public sealed class ProgramRun
{
    public bool ServiceRunning, ProxyConnected, Visible, Returned, ServiceStopped, OldScanKept;
    public NavigationTarget View;
    public Control Front;
    public readonly Dictionary<NavigationTarget, (Control front, Control panel)> Views = new Dictionary<NavigationTarget, (Control, Control)>();
    public readonly List<NavigationTarget> StillLoading = new List<NavigationTarget>();

    public ProgramRun()
    {
        // History kept for ever, with a scan older than the quarantine's 30 days.
        var settings = new AvSrvEngine.Settings();
        settings.Load();
        string historyDays = settings.Get("DaysToKeepHistoryItems", "30");
        settings.Set("DaysToKeepHistoryItems", 0);
        string oldScan = Path.Combine(Directory.CreateDirectory(SavapiHelper.HistoryFolder).FullName, "old" + HistoryFile.FileExtension);
        new HistoryFile { TimeStarted = DateTime.Now.AddDays(-45), ScanType = ScanTypes.NoScan, RunType = RunTypes.NormalScan, DefinitionsVersion = new Version(1, 0) }.Save(oldScan);
        MethodInfo main = typeof(BaseForm).Assembly.GetType("AppShell.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
        Thread thread = new Thread(() => main.Invoke(null, new object[] { new string[0] }));
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        BaseForm form = null;
        for (DateTime start = DateTime.Now; form == null && thread.IsAlive && DateTime.Now - start < TimeSpan.FromMinutes(4); Thread.Sleep(500))
        {
            form = Application.OpenForms.OfType<BaseForm>().FirstOrDefault(f => f.Visible && f.Opacity == 1.0);
        }
        if (form != null)
        {
            Control[] panels = null;
            form.Invoke((Action)delegate
            {
                ServiceRunning = ServiceTool.IsServiceRunning(ServiceTool.AvSrvServiceName);
                ProxyConnected = Global.Proxy != null && Global.Proxy.IsConnected;
                Visible = form.Visible;
                View = form.GetCurrentView();
                Front = form.Controls[0];
                panels = new Control[] { form.OverviewPanel, form.ScanPanel, form.ScanInProgressPanel, form.ScanFinishedPanel, form.ManagePanel, form.ManageHistoryPanel, form.ManageAlwaysAllowedPanel, form.ManageScheduleScansPanel, form.ManageUpdatesPanel, form.ManageQuarantinePanel, form.ToolsPanel, form.ToolsHistoryPanel, form.ToolsPcExplorerPanel, form.ToolsSecurePanel };
                // The finished-scan page offers a trial nag dialog, which waits for a user.
                Global.DelayTrialPopup = true;
                Global.DelayTrialPopupByDays = int.MaxValue;
            });
            foreach (NavigationTarget target in Enum.GetValues(typeof(NavigationTarget)))
            {
                form.Invoke((Action)(() => form.ShowView(target)));
                // A page that loads its list shows a wait dialog until the list is in.
                for (DateTime start = DateTime.Now; (bool)form.Invoke((Func<bool>)(() => Application.OpenForms.OfType<WaitDialog>().Any())) && DateTime.Now - start < TimeSpan.FromMinutes(1); Thread.Sleep(200))
                {
                }
                form.Invoke((Action)delegate
                {
                    Views[target] = (form.Controls[0], panels[(int)target]);
                    if (Application.OpenForms.OfType<WaitDialog>().Any())
                    {
                        StillLoading.Add(target);
                    }
                });
            }
            form.Invoke((Action)form.ExitApplication);
        }
        Returned = thread.Join(TimeSpan.FromMinutes(3));
        ServiceStopped = ServiceTool.IsServiceStopped(ServiceTool.AvSrvServiceName);
        OldScanKept = File.Exists(oldScan);
        File.Delete(oldScan);
        settings.Load();
        settings.Set("DaysToKeepHistoryItems", historyDays);
    }
}

public class StartTests : IClassFixture<ProgramRun>
{
    private readonly ProgramRun run;

    public StartTests(ProgramRun run)
    {
        this.run = run;
    }

    [Fact]
    public void StartOpensMainWindowOnOverviewConnectedToTheServiceAndExitStopsIt()
    {
        Assert.True(run.ServiceRunning);
        Assert.True(run.ProxyConnected);
        Assert.True(run.Visible);
        Assert.Equal(NavigationTarget.Overview, run.View);
        Assert.IsType<DashboardPanel>(run.Front);
        Assert.True(run.Returned);
        Assert.True(run.ServiceStopped);
    }

    [Fact]
    public void ShowViewBringsEachTargetsPanelToTheFront()
    {
        Assert.Equal(14, run.Views.Count);
        Assert.Empty(run.StillLoading);
        foreach (var view in run.Views)
        {
            Assert.True(view.Value.panel == view.Value.front, view.Key + " is not in front");
        }
        // The history page passes over scans past their days only when history has a limit.
        Assert.True(run.OldScanKept);
    }
}
