/*
 * Runs the app's notification-area icon as a singleton: it builds the tray menu, keeps item states
 * in step with the engine state, registration and the real-time protection setting, and shows
 * balloons. For protection, watcher threads queue paths of new files in a temp folder under a
 * lock. A 100 ms UI timer takes one record per tick, deserializes it, and then either cleans the
 * named file through the global proxy or asks the user in a modal dialog. The timer is stopped
 * while a record is handled, so records are handled one at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Windows;
using System.Windows.Forms;

using AV;

using AvSrvEngine;

using Helper;

using Microsoft.Win32;

using Setup;

sealed class TrayIcon : IDisposable
{
    /// <summary>
    /// Created by the first GetInstance call; the form passed on later calls is ignored.
    /// </summary>
    static TrayIcon instance;
    /// <summary>
    /// Set only after Dispose has run the body of DisposeResources, so that body runs once.
    /// </summary>
    bool disposed;
    /// <summary>
    /// True while a watcher callback is inside its lock adding a path; a tick that sees it set
    /// skips that round.
    /// </summary>
    bool isEnqueuing;
    /// <summary>
    /// Null until StartWatching creates it; that null check is how repeated StartWatching calls are
    /// ignored.
    /// </summary>
    FileSystemWatcher watcher;
    NotifyIcon notifyIcon;
    BaseForm mainForm;
    readonly ContextMenuStrip contextMenu;
    readonly ToolStripMenuItem openMenuItem;
    readonly ToolStripMenuItem activateMenuItem;
    readonly ToolStripMenuItem exitMenuItem;
    readonly ToolStripMenuItem protectionMenuItem;
    readonly ToolStripMenuItem enableProtectionMenuItem;
    readonly ToolStripMenuItem disableProtectionMenuItem;
    readonly ToolStripMenuItem scanMenuItem;
    readonly ToolStripMenuItem stopScanMenuItem;
    readonly ToolStripMenuItem fullScanMenuItem;
    readonly ToolStripMenuItem quickScanMenuItem;
    System.Windows.Forms.Timer spareTimer;
    /// <summary>
    /// Reused for every record that needs a user decision; ticks return early while it is visible.
    /// </summary>
    CleanFileDialog cleanFileDialog = new CleanFileDialog();
    /// <summary>
    /// Replaced by OnDriveInserted once disposed.
    /// </summary>
    ScanResultPopup scanResultPopup = new ScanResultPopup(null);

    /// <summary>
    /// Paths of record files that could not be deleted; when such a path is again the first file in
    /// the folder, the tick only retries deleting it instead of handling it a second time.
    /// </summary>
    List<string> lockedFiles = new List<string>();
    MessageDialog messageDialog;
    /// <summary>
    /// Replaced at the end of the constructor by the constructing thread's context; OnStateChanged
    /// posts to it.
    /// </summary>
    SynchronizationContext syncContext = new SynchronizationContext();
    /// <summary>
    /// Filled from watcher threads and drained by timer ticks; every access is under lock(this).
    /// </summary>
    Queue<string> pendingFiles = new Queue<string>();
    /// <summary>
    /// Drives record processing every 100 ms while protection is on; a tick stops it before its
    /// work and restarts it when done.
    /// </summary>
    readonly System.Windows.Forms.Timer protectTimer = new System.Windows.Forms.Timer();
    /// <summary>
    /// Kept in a field so the delegate handed to native SetWindowSubclass stays reachable and is
    /// not collected while the window still calls it; the same instance is passed to
    /// RemoveWindowSubclass.
    /// </summary>
    readonly Helper.Helper.Comctl32.SubclassWndProc subclassProc;

    TrayIcon(BaseForm frm)
    {
        // The culture is set before any localized menu text below is read.
        StringResources.SetCulture(new System.Globalization.CultureInfo(Helper.Helper.MyCultureInfo()));

        // Stored first because the popup and the menu handlers read it.
        SetMainForm(frm);

        ScanResultPopup popup = scanResultPopup;
        popup.SetParentForm(frm);

        openMenuItem = new ToolStripMenuItem(string.Format(StringResources.LocalizedText149(), LabelSetup.LabelName));
        activateMenuItem = new ToolStripMenuItem(StringResources.LocalizedText045());
        exitMenuItem = new ToolStripMenuItem(string.Format(StringResources.LocalizedText322(), LabelSetup.LabelName));
        protectionMenuItem = new ToolStripMenuItem(StringResources.LocalizedText004());
        enableProtectionMenuItem = new ToolStripMenuItem(StringResources.LocalizedText066());
        disableProtectionMenuItem = new ToolStripMenuItem(StringResources.LocalizedText059());
        scanMenuItem = new ToolStripMenuItem(StringResources.LocalizedText273());
        stopScanMenuItem = new ToolStripMenuItem(StringResources.LocalizedText044());
        fullScanMenuItem = new ToolStripMenuItem(StringResources.LocalizedText262());
        quickScanMenuItem = new ToolStripMenuItem(StringResources.LocalizedText054());

        openMenuItem.Image = ImageResources.BitmapResource136();
        activateMenuItem.Image = ImageResources.BitmapResource140();
        exitMenuItem.Image = ImageResources.BitmapResource139();
        protectionMenuItem.Image = ImageResources.BitmapResource129();
        enableProtectionMenuItem.Image = ImageResources.BitmapResource133();
        disableProtectionMenuItem.Image = ImageResources.BitmapResource132();
        scanMenuItem.Image = ImageResources.BitmapResource138();
        stopScanMenuItem.Image = ImageResources.BitmapResource130();
        fullScanMenuItem.Image = ImageResources.BitmapResource137();
        quickScanMenuItem.Image = ImageResources.BitmapResource131();

        openMenuItem.Click += OnOpenClick;
        // Errors from activation are swallowed so the click cannot throw out of the event.
        activateMenuItem.Click += (_, _) =>
        {
            try
            {
                GetMainForm()?.OnActivateRequested();
            }
            catch
            {
            }
        };
        exitMenuItem.Click += OnExitClick;

        // The order of these Add calls fixes the submenu order: Disable above Enable, then Stop,
        // Full and Quick.
        protectionMenuItem.DropDownItems.Add(disableProtectionMenuItem);
        disableProtectionMenuItem.Click += OnDisableProtectionClick;
        protectionMenuItem.DropDownItems.Add(enableProtectionMenuItem);
        enableProtectionMenuItem.Click += OnEnableProtectionClick;

        scanMenuItem.DropDownItems.Add(stopScanMenuItem);
        stopScanMenuItem.Click += OnStopScanClick;

        scanMenuItem.DropDownItems.Add(fullScanMenuItem);
        fullScanMenuItem.Click += OnFullScanClick;

        scanMenuItem.DropDownItems.Add(quickScanMenuItem);

        // Closes an open email form first, then switches the main form to the scan view and starts
        // the scan there.
        quickScanMenuItem.Click += (_, _) =>
        {
            if (GetMainForm() != null &&
                GetMainForm().emailForm != null &&
                GetMainForm().emailForm.Visible)
            {
                GetMainForm().CloseEmailDialog();
            }

            var scanType = new ScanType(ScanTypes.NoScan);
            if (GetMainForm() != null)
            {
                GetMainForm().ShowView(NavigationTarget.ScanInProgress);
                GetMainForm().ScanInProgressPanel.StartScan(scanType, RunTypes.NormalScan);
            }
        };

        contextMenu = new ContextMenuStrip();
        // Keeps the menu in front each time it is shown or hidden.
        contextMenu.VisibleChanged += (_, _) => { contextMenu.BringToFront(); };

        contextMenu.Items.Add(openMenuItem);
        contextMenu.Items.Add(activateMenuItem);
        contextMenu.Items.Add(new ToolStripSeparator());
        contextMenu.Items.Add(exitMenuItem);
        contextMenu.Items.Add(new ToolStripSeparator());
        contextMenu.Items.Add(protectionMenuItem);
        contextMenu.Items.Add(scanMenuItem);
        // Item states are recomputed on every opening, so they reflect the setting and engine
        // state at that moment.
        contextMenu.Opening += OnContextMenuOpening;

        notifyIcon = new NotifyIcon();
        notifyIcon.Icon = ImageResources.IconResource134();
        notifyIcon.ContextMenuStrip = contextMenu;
        notifyIcon.MouseDoubleClick += OnNotifyIconMouseDoubleClick;
        notifyIcon.Visible = true;
        // Title and tooltip show the label name, and the balloon text starts as that same string.
        notifyIcon.BalloonTipTitle = notifyIcon.Text = LabelSetup.LabelName;
        notifyIcon.BalloonTipText = notifyIcon.Text;

        protectTimer.Interval = 100;
        // The guarded wrapper is attached, not the tick itself, so an exception is logged and the
        // timer restarted.
        protectTimer.Tick += OnProtectTimerTickGuarded;

        // Without settings, protection starts on: timer running and the active icon shown.
        if (Global.Settings != null)
        {
            bool apEnable = Global.Settings.ApEnabled;

            protectTimer.Enabled = apEnable;
            SetProtectionState(apEnable);
        }
        else
        {
            protectTimer.Enabled = true;
            SetProtectionState(true);
        }
        // Watching starts whatever the setting; OnTempFileCreated drops events while protection is
        // off.
        StartWatching();

        // Reads a non-public field of NotifyIcon to get its hidden window, so messages sent to
        // that window can be intercepted. Where no field has that name, the field of NotifyIcon's
        // own nested window type is read (a Form, not a NativeWindow, under Mono). This throws if
        // neither is found.
        var packageField =
            typeof(NotifyIcon).GetField(StringTable.aip(679456090),
                BindingFlags.NonPublic | BindingFlags.Instance)
            ?? typeof(NotifyIcon).GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .First(f => f.FieldType.DeclaringType == typeof(NotifyIcon) && typeof(IWin32Window).IsAssignableFrom(f.FieldType));

        var nativeWindow =
            packageField.GetValue(notifyIcon) as IWin32Window;

        subclassProc = WndProcMethod;

        // Hooks the hidden window so WndProcMethod sees its messages before default processing.
        Helper.Helper.Comctl32.SetWindowSubclass(nativeWindow.Handle, subclassProc, UIntPtr.Zero, UIntPtr.Zero);

        // Captured last; when the constructor runs on the WinForms UI thread, this is that
        // thread's context, so posted state changes run there.
        syncContext = SynchronizationContext.Current;
    }

    public BaseForm GetMainForm()
    {
        return mainForm;
    }

    void SetMainForm(BaseForm value)
    {
        mainForm = value;
    }

    /// <summary>
    /// Lazy singleton: only the first call's form is used.
    /// </summary>
    public static TrayIcon GetInstance(BaseForm form)
    {
        if (instance == null)
            instance = new TrayIcon(form);
        return instance;
    }

    public void SetTrayVisible(bool e)
    {
        notifyIcon.Visible = e;
    }

    /// <summary>
    /// 0x0010 is WM_CLOSE: returning zero without calling DefSubclassProc keeps the hidden window
    /// from closing on that message. 0x82 is WM_NCDESTROY, the last message a window receives; the
    /// subclass is removed there and the message still goes on to default processing.
    /// </summary>
    IntPtr WndProcMethod(IntPtr hWnd, uint msg, nuint wParam, nuint lParam, nuint uIdSubclass, nuint dwRefData)
    {
        switch (msg)
        {
            case 0x0010:
                return IntPtr.Zero;
            case 0x82:
                Helper.Helper.Comctl32.RemoveWindowSubclass(hWnd, subclassProc, UIntPtr.Zero);
                break;
        }
        return Helper.Helper.Comctl32.DefSubclassProc(hWnd, msg, wParam, lParam);
    }

    /// <summary>
    /// Returns false only for an unregistered product whose trial expired; otherwise it runs the
    /// menu handler and returns true, even when the handler does nothing because there is no main
    /// form.
    /// </summary>
    public bool TryEnableProtection()
    {
        if ((Global.IsRegistered == false) && Global.TrialExpired)
        {
            return false;
        }

        OnEnableProtectionClick(null, null);

        return true;
    }

    /// <summary>
    /// Same gate and result as TryEnableProtection, running the disable handler.
    /// </summary>
    public bool TryDisableProtection()
    {
        if ((Global.IsRegistered == false) && Global.TrialExpired)
        {
            return false;
        }

        OnDisableProtectionClick(null, null);

        return true;
    }

    public void StartWatching()
    {
        if (watcher == null)
        {
            // The folder is LabelNameNoSpace under Settings.TempDir, or under a fixed name on the
            // system drive's root when that setting is null, empty or whitespace; e.g. TempDir
            // "D:\T" and label "Label" give "D:\T\Label".
            string tempdir = Path.Combine(string.IsNullOrWhiteSpace(Global.Settings?.TempDir) ? Path.Combine(Directory.GetDirectoryRoot(Environment.SystemDirectory), StringTable.aip(679456073)) : Global.Settings.TempDir, LabelSetup.LabelNameNoSpace);

            if (!Directory.Exists(tempdir))
            {
                // Created before the watcher because FileSystemWatcher.Path rejects a directory
                // that does not exist.
                Directory.CreateDirectory(tempdir);
            }

            // Only file-name changes directly in this folder raise events; 65536 / 8 gives an
            // 8192-byte event buffer.
            watcher = new FileSystemWatcher
            {
                Filter = StringTable.aip(679455927),
                NotifyFilter = NotifyFilters.FileName,
                Path = tempdir,
                IncludeSubdirectories = false,
                InternalBufferSize = 65536 / 8
            };
            watcher.Created += OnTempFileCreated;
            watcher.EnableRaisingEvents = true;
        }
    }

    /// <summary>
    /// Runs on a watcher thread, not the UI thread.
    /// </summary>
    void OnTempFileCreated(object _, FileSystemEventArgs ex)
    {
        if (!Global.Settings.ApEnabled)
        {
            return;
        }

        lock (this)
        {
            // The flag is raised inside the lock so a tick can skip the round instead of reading
            // the queue mid-change.
            isEnqueuing = true;
            pendingFiles.Enqueue(ex.FullPath);
            isEnqueuing = false;
        }
    }

    /// <summary>
    /// Starts or stops record processing and swaps the tray icon; notifyIcon is null only after
    /// disposal.
    /// </summary>
    public void SetProtectionState(bool e)
    {
        protectTimer.Enabled = e;
        if (notifyIcon != null)
        {
            notifyIcon.Icon = e ? ImageResources.IconResource134() : ImageResources.IconResource135();
        }
    }

    /// <summary>
    /// The tick stops the timer before most of its work, so an exception would otherwise leave
    /// processing stopped.
    /// </summary>
    void OnProtectTimerTickGuarded(object sender, EventArgs e)
    {
        try
        {
            OnProtectTimerTick(sender, e);
        }
        catch (Exception ex)
        {
            Helper.Logger.AppendLine(ex.ToString());
            protectTimer.Start();
        }
    }

    void OnProtectTimerTick(object _, EventArgs e)
    {
        Wow64Interop.DisableWow64FSRedirection(ref Wow64Interop.Wow64Value);
        // A path is being added right now; the timer is still running, so the next tick retries.
        if (isEnqueuing)
        {
            return;
        }
        if (cleanFileDialog.Visible)
        {
            return;
        }
        // Same root as StartWatching; the label subfolder is added below only when the folder is
        // scanned.
        string tempdir = string.IsNullOrWhiteSpace(Global.Settings.TempDir) ? Path.Combine(Directory.GetDirectoryRoot(Environment.SystemDirectory), StringTable.aip(679456073)) : Global.Settings.TempDir;
        // Stopped before any work so a slow record or a modal dialog cannot let another tick
        // start.
        protectTimer.Stop();

        string path = null;
        int pendingCount;
        // The count is read under the lock because a watcher thread may be enqueueing.
        lock (this) { pendingCount = pendingFiles.Count; }
        // With nothing queued, the folder is scanned, which picks up records left there, such as
        // ones created while protection was off and whose events were dropped.
        if (pendingCount == 0)
        {
            string _tempdir = Path.Combine(tempdir, LabelSetup.LabelNameNoSpace);

            if (!Directory.Exists(_tempdir))
            {
                // A recreated folder is empty, so the tick ends.
                Directory.CreateDirectory(_tempdir);
                protectTimer.Start();
                return;
            }

            var files = Directory.GetFiles(_tempdir);
            if (files == null || files.Length == 0)
            {
                protectTimer.Start();
                return;
            }
            // Only the first file is taken; the rest wait for later ticks.
            path = files[0];

            // A file that failed deletion earlier is only deleted again, not reprocessed; on
            // success it leaves the list, on failure it is logged and stays.
            if (lockedFiles.Contains(path))
            {
                try
                {
                    File.Delete(path);
                    lockedFiles.Remove(path);
                }
                catch (Exception ex)
                {
                    Helper.Logger.AppendLine(StringTable.aip(679455905) + path + StringTable.aip(679455998) + ex.Message);
                }
                protectTimer.Start();
                return;
            }
        }
        // Path is still null only when the queue held items, so Dequeue has one to return.
        if (path == null)
        {
            lock (this) { path = pendingFiles.Dequeue(); }
        }

        // A null result is treated as an unreadable record.
        FileStatusData file = FileStatusData.Deserialize(path);
        if (file != null)
        {
            // The record is removed once read. With count 10, --count > 0 allows 9 attempts; each
            // IOException waits 100 ms, about 0.9 s in all, while any other exception stops
            // retrying.
            int count = 10;
            while (File.Exists(path) && --count > 0)
            {
                try
                {
                    File.Delete(path);
                }
                catch (IOException)
                {
                    Thread.Sleep(100);
                }
                catch (Exception ex)
                {
                    Helper.Logger.AppendLine(StringTable.aip(679455977) + ex.ToString(), StringTable.aip(679455943), true);
                    break;
                }
            }
            // A record still present is remembered so a later folder scan deletes it instead of
            // handling it again.
            if (File.Exists(path))
            {
                Helper.Logger.AppendLine(StringTable.aip(679455780) + path, StringTable.aip(679455943), true);

                lockedFiles.Add(path);
            }
        }
        else
        {
            // An unreadable record is logged and, if it still exists, added to lockedFiles so
            // later scans only try to delete it.
            Helper.Logger.AppendLine(StringTable.aip(679455748) + path);
            try
            {
                if (File.Exists(path))
                {
                    Helper.Logger.AppendLine(StringTable.aip(679455780) + path, StringTable.aip(679455851), true);
                    lockedFiles.Add(path);
                }
            }
            catch (Exception)
            {
                Helper.Logger.AppendLine(StringTable.aip(679455780) + path, StringTable.aip(679455851), true);
            }

            protectTimer.Start();
            return;
        }

        // FileDetails.Name is the file the record refers to; if it is already gone, there is
        // nothing to clean.
        if (!File.Exists(file.FileDetails.Name))
        {
            protectTimer.Start();
            return;
        }

        // The configured clean action is applied without asking; with action None the record goes
        // through ThreatClassifier first, then the proxy cleans it.
        if (Global.Settings.AutomaticAction)
        {
            file.Action = Global.Settings.CleanAction;
            if (file.Action == SavapiHelper.CleanAction.None)
            {
                ThreatClassifier.MarkIfInProgramFiles(file);
            }
            Global.Proxy.CleanFile(file);

            protectTimer.Start();
        }
        else
        {
            // The user decides in the modal dialog; the timer restarts only after it closes.
            if (mainForm != null)
            {
                cleanFileDialog.BeginCleaning(file, mainForm);
                cleanFileDialog.ShowDialog();
                protectTimer.Start();
            }
        }
    }

    public void OnDriveInserted(object obj, StatusEventArgs e)
    {
        // Skipped when USB scanning is off or an unregistered product's trial has expired;
        // e.message is taken as the drive name.
        if ((Global.Settings.ScanUsbOnInsertation == false) ||
            ((Global.IsRegistered == false) && Global.TrialExpired))
        {
            return;
        }
        DriveInfo drive = new DriveInfo(e.message);
        if (drive.DriveType != DriveType.Removable)
        {
            return;
        }
        // With count 5 and --count > 0, readiness is polled at most 4 times, 500 ms apart, about 2
        // s, blocking the calling thread.
        int count = 5;
        while (!drive.IsReady && --count > 0)
        {
            Thread.Sleep(500);
        }
        if (!drive.IsReady)
        {
            return;
        }

        // A popup that is already visible is left alone; a disposed one is replaced before use.
        if (scanResultPopup != null && scanResultPopup.Visible)
        {
            return;
        }
        if (scanResultPopup == null || scanResultPopup.IsDisposed)
        {
            scanResultPopup = new ScanResultPopup(null);
        }
        if (mainForm != null)
        {
            scanResultPopup.SetParentForm(mainForm);
            // The popup gets the drive's root, such as "E:\", and is shown only when there is a
            // main form.
            scanResultPopup.SetMessage(drive.RootDirectory.Name);
            scanResultPopup.Show();
        }
    }

    public void OnStateChanged(SavapiHelper.SavapiState e)
    {
        // Balloons appear directly only for Updating and Ready; the menu update for any state is
        // posted to the captured context.
        switch (e)
        {
            case SavapiHelper.SavapiState.Updating:
                ShowBalloon(string.Format(StringResources.LocalizedText074(), LabelSetup.LabelName));
                break;
            case SavapiHelper.SavapiState.Ready:
                ShowBalloon(string.Format(StringResources.LocalizedText073(), LabelSetup.LabelName));
                break;
        }

        syncContext.Post(ChangeStatus, e);
    }

    /// <summary>
    /// Runs through the posted context and updates the menu at once there, only when a main form
    /// exists.
    /// </summary>
    void ChangeStatus(object state)
    {
        if (GetMainForm() != null)
        {
            var avSrvEngineStatusHandler = new MethodInvoker(() => AvSrvEngineStat((SavapiHelper.SavapiState)state));

            avSrvEngineStatusHandler.Invoke();
        }
    }

    public void ShowThreatBalloon()
    {
        // The second localized text loses its last character before formatting; e.g. a
        // 10-character text keeps its first 9.
        string notificationText = string.Format(StringTable.aip(679455836), StringResources.LocalizedText366(), StringResources.LocalizedText295().Remove(StringResources.LocalizedText295().Length - 1));
        SettipBallonAttributes(LabelSetup.LabelName, notificationText.ToString(), ToolTipIcon.Warning);
        notifyIcon.ShowBalloonTip(0);
    }

    /// <summary>
    /// Unlike ShowThreatBalloon, a failure here is logged instead of thrown, and ?. skips showing
    /// after disposal.
    /// </summary>
    public void ShowInfoBalloon()
    {
        try
        {
            string notificationText = string.Format(StringResources.LocalizedText321(), LabelSetup.LabelName);
            SettipBallonAttributes(LabelSetup.LabelName, notificationText.ToString(), ToolTipIcon.Info);
            notifyIcon?.ShowBalloonTip(7);
        }
        catch (Exception ex)
        {
            Helper.Logger.AppendLine(StringTable.aip(679455821) + ex.StackTrace, ex.Message);
        }
    }

    /// <summary>
    /// Only sets the balloon properties; the caller shows it.
    /// </summary>
    void SettipBallonAttributes(string title, string text, ToolTipIcon icon)
    {
        notifyIcon.BalloonTipTitle = title;
        notifyIcon.BalloonTipText = text;
        notifyIcon.BalloonTipIcon = icon;
    }

    void OnContextMenuOpening(object _, System.ComponentModel.CancelEventArgs __)
    {
        bool enable = Global.Settings.ApEnabled;

        if (enable == false)
        {
            disableProtectionMenuItem.Enabled = false;
            enableProtectionMenuItem.Enabled = true;
        }
        else
        {
            disableProtectionMenuItem.Enabled = true;
            enableProtectionMenuItem.Enabled = false;
        }

        // Icon and timer are re-synced from the setting.
        SetProtectionState(enable);

        if (Global.Proxy != null)
        {
            SavapiHelper.SavapiState eavstate = Global.Proxy.GetAvSavapiState();

            // Runs last, so its SetMenuEnabled calls can override the toggles set above.
            AvSrvEngineStat(eavstate);
        }
    }

    void OnNotifyIconMouseClick(object _, MouseEventArgs ex)
    {
        if (ex.Button == MouseButtons.Right)
        {
            contextMenu.Show();
        }
    }

    /// <summary>
    /// Only left double-clicks open the form; OnOpenClick ignores its arguments.
    /// </summary>
    void OnNotifyIconMouseDoubleClick(object _, MouseEventArgs ex)
    {
        if (ex.Button == MouseButtons.Left)
        {
            OnOpenClick(this, null);
        }
    }

    /// <summary>
    /// Does nothing while the main form is shutting down.
    /// </summary>
    void OnOpenClick(object _, EventArgs __)
    {
        if (GetMainForm() != null &&
                GetMainForm().isShuttingDown)
        {
            return;
        }

        GetMainForm()?.SetMinimizedState(false, true);
    }

    /// <summary>
    /// True only when the engine is in none of the four busy or closing states and the service lock
    /// file is absent; Global.Proxy must already be set.
    /// </summary>
    public static bool IsServiceReady()
    {
        var avstate = Global.Proxy.GetAvSavapiState();
        return avstate != SavapiHelper.SavapiState.Installing
            && avstate != SavapiHelper.SavapiState.Uninstalling
            && avstate != SavapiHelper.SavapiState.ProcessClosedByUser
            && avstate != SavapiHelper.SavapiState.Updating
            && File.Exists(AvServiceEng.LockFilePath) == false;
    }

    /// <summary>
    /// Every item, Exit included, is disabled before the exit request, so the menu starts nothing
    /// else during shutdown; errors are logged.
    /// </summary>
    void OnExitClick(object _, EventArgs __)
    {
        try
        {
            SetMenuEnabled(false, false);

            GetMainForm()?.RequestExit();
        }
        catch (Exception ex)
        {
            Helper.Logger.AppendLine(ex.Message, StringTable.aip(679456680), true);
        }
    }

    /// <summary>
    /// Order: setting flag, service, balloon, icon and timer from the flag, overview panel, open
    /// settings popup. Without a main form nothing happens, even when called from
    /// TryDisableProtection.
    /// </summary>
    void OnDisableProtectionClick(object _, EventArgs __)
    {
        if (GetMainForm() != null)
        {
            Global.Settings.ApEnabled = false;
            Global.Proxy.SetApEnable(false);
            ShowBalloon(StringResources.LocalizedText369());

            SetProtectionState(Global.Settings.ApEnabled);

            GetMainForm().OverviewPanel.RefreshStatus();

            if (GetMainForm().GetPopSettings() != null)
            {
                GetMainForm().GetPopSettings().ShowProtectionState(false);
            }
        }
    }

    /// <summary>
    /// Same steps as disabling, with the flag set to true.
    /// </summary>
    void OnEnableProtectionClick(object _, EventArgs __)
    {
        if (GetMainForm() != null)
        {
            Global.Settings.ApEnabled = true;
            Global.Proxy.SetApEnable(true);
            ShowBalloon(StringResources.LocalizedText370());

            SetProtectionState(Global.Settings.ApEnabled);

            GetMainForm()?.OverviewPanel.RefreshStatus();
            GetMainForm()?.GetPopSettings()?.ShowProtectionState(true);
        }
    }

    /// <summary>
    /// The balloon appears even when there is no scan panel to stop.
    /// </summary>
    void OnStopScanClick(object _, EventArgs __)
    {
        ShowBalloon(StringResources.LocalizedText298());
        GetMainForm()?.ScanInProgressPanel?.OnStopClick(this, __);
    }

    /// <summary>
    /// An expired, unregistered product leaves only Exit usable. Updating enables the menu with
    /// scan items set for a running scan; Ready enables the menu with scans startable;
    /// every other state leaves only Exit usable.
    /// </summary>
    void AvSrvEngineStat(SavapiHelper.SavapiState status)
    {
        if ((Global.IsRegistered == false) && Global.TrialExpired)
        {
            SetMenuEnabled(false, true);
            return;
        }

        if (GetMainForm() != null)
        {
            var buttonstate = new MethodInvoker(DisableMenuItems);
            var buttonstate3 = new MethodInvoker(EnableMenuItems);
            // These go through GetInstance, which returns this same singleton once it exists.
            var dis_exclusion = new MethodInvoker(() => GetInstance(GetMainForm()).SetScanItemsState(true));
            var ena_exclusion = new MethodInvoker(() => GetInstance(GetMainForm()).SetScanItemsState(false));

            switch (status)
            {
                case SavapiHelper.SavapiState.Updating:

                    // Everything but Exit is disabled first, then SetScanItemsState(true) turns
                    // Open, Scan and Stop back on.
                    buttonstate.Invoke();
                    dis_exclusion.Invoke();

                    break;
                case SavapiHelper.SavapiState.Error:
                case SavapiHelper.SavapiState.ProductOutOfDate:
                case SavapiHelper.SavapiState.Uninstalling:
                case SavapiHelper.SavapiState.ProcessClosedByUser:
                // The default case groups every unlisted state with the error states.
                default:

                    SetMenuEnabled(false, true);

                    break;
                case SavapiHelper.SavapiState.Ready:

                    buttonstate3.Invoke();
                    ena_exclusion.Invoke();

                    break;
            }
        }
    }

    /// <summary>
    /// True: Open, Scan and Stop on; Full, Quick and Activate off. False changes Stop, Full, Quick
    /// and Activate only; Open and Scan keep their state.
    /// </summary>
    void SetScanItemsState(bool active)
    {
        if (active)
        {
            openMenuItem.Enabled = true;

            scanMenuItem.Enabled = true;
            stopScanMenuItem.Enabled = true;
            fullScanMenuItem.Enabled = false;
            quickScanMenuItem.Enabled = false;
            activateMenuItem.Enabled = false;
        }
        else
        {
            stopScanMenuItem.Enabled = false;
            fullScanMenuItem.Enabled = true;
            quickScanMenuItem.Enabled = true;
            activateMenuItem.Enabled = true;
        }

        if (GetMainForm() != null &&
            GetMainForm().isShuttingDown)
        {
            // During shutdown, SetMenuEnabled also turns Exit off.
            SetMenuEnabled(false, true);
        }
    }

    /// <summary>
    /// Here the scan is started before the view switches.
    /// </summary>
    void OnFullScanClick(object _, EventArgs __)
    {
        if (GetMainForm() != null &&
                GetMainForm().emailForm != null &&
                GetMainForm().emailForm.Visible)
        {
            GetMainForm().CloseEmailDialog();
        }

        var scanType = new ScanType(ScanTypes.Full);
        if (GetMainForm() != null)
        {
            GetMainForm().ScanInProgressPanel.StartScan(scanType, RunTypes.NormalScan);
            GetMainForm().ShowView(NavigationTarget.ScanInProgress);
        }
    }

    /// <summary>
    /// No-op after disposal; always uses the info icon and the label as the title.
    /// </summary>
    public void ShowBalloon(string e)
    {
        if (notifyIcon == null)
        {
            return;
        }

        SettipBallonAttributes(LabelSetup.LabelName, e, ToolTipIcon.Info);
        notifyIcon.ShowBalloonTip(0);
    }

    #region IDisposable Members

    public void Dispose()
    {
        DisposeResources(true);

        GC.SuppressFinalize(this);
        // Set after the body ran, so a second Dispose call does nothing.
        disposed = true;
    }

    /// <summary>
    /// Disposes the menu, the protection item and the icon; nulling the icon turns later
    /// ShowBalloon and SetProtectionState calls into no-ops, and the tray area is refreshed once
    /// the icon is gone.
    /// </summary>
    protected void DisposeResources(bool disposing)
    {
        if (!disposed) //first time
        {
            if (disposing) //called by user code
            {
                //Free managed resoursec
                try
                {
                    contextMenu.Dispose();
                    protectionMenuItem.Dispose();
                    notifyIcon.Dispose();
                    notifyIcon = null;
                    Helper.Helper.RefreshTrayArea();
                }
                catch (Exception ex)
                {
                    Helper.Logger.AppendLine(ex.Message, StringTable.aip(679456646), true);
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// Shutdown forces every item off, Exit included. Of the protection pair, only the item
    /// opposite to ApEnabled follows enabled; e.g. enabled true and ApEnabled true turn Disable on
    /// and Enable off. Without settings the pair keeps its previous state.
    /// </summary>
    public void SetMenuEnabled(bool enabled, bool exitEnabled)
    {
        if (GetMainForm() != null && GetMainForm().isShuttingDown)
        {
            enabled = false;
        }

        openMenuItem.Enabled = enabled;
        activateMenuItem.Enabled = enabled;

        if (GetMainForm() != null && GetMainForm().isShuttingDown)
        {
            exitMenuItem.Enabled = false;
        }
        else
        {
            exitMenuItem.Enabled = exitEnabled;
        }

        protectionMenuItem.Enabled = enabled;

        if (Global.Settings != null)
        {
            bool apEnabled = Global.Settings.ApEnabled;
            enableProtectionMenuItem.Enabled = enabled && !apEnabled;
            disableProtectionMenuItem.Enabled = enabled && apEnabled;
        }

        scanMenuItem.Enabled = enabled;
        stopScanMenuItem.Enabled = enabled;
        fullScanMenuItem.Enabled = enabled;
        quickScanMenuItem.Enabled = enabled;
    }

    /// <summary>
    /// Unlike SetMenuEnabled, this ignores the shutdown state.
    /// </summary>
    public void SetExitEnabled(bool e)
    {
        exitMenuItem.Enabled = e;
    }

    /// <summary>
    /// Both helpers act on the singleton, which is this instance once it exists.
    /// </summary>
    void DisableMenuItems()
    {
        GetInstance(GetMainForm()).SetMenuEnabled(false, true);
    }

    void EnableMenuItems()
    {
        GetInstance(GetMainForm()).SetMenuEnabled(true, true);
    }
}
