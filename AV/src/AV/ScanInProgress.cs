using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using AV.ListView;
using Helper;
using AvSrvEngine;
using Setup;

namespace AV
{
    /// <summary>
    /// Threats found are kept in the shared Global.Proxy.FoundIssues list rather than in this
    /// control, and each grid row's Tag points at the same FileStatusData entry as that list.
    /// </summary>
    public sealed class ScanInProgress : UserControl
    {
        #region variable
        /// <summary>
        /// Built in InitializeThreatListAgain rather than InitializeComponent; rows are added only
        /// by AvThreatReport and cleared at each StartScan.
        /// </summary>
        private AV.ListView.GlacialList gUDlist;
        /// <summary>
        /// Overlay shown while the stop confirmation is open; it is null when no overlay exists,
        /// and CLose sets it back to null.
        /// </summary>
        private ParentOverlayForm waitingScan;
        /// <summary>
        /// Stays DateTime.MinValue until the first StartScan, which is how ElapsedTimer_Tick knows
        /// that no scan has begun.
        /// </summary>
        private DateTime startTime;
        /// <summary>
        /// Wait dialog created lazily in OnStopClick and reused until it is disposed; EndSCan
        /// closes it if it is still open.
        /// </summary>
        private WaitDialog shutDownProgress;
        /// <summary>
        /// A new dialog is made for each stop request; the reference is kept so a second click
        /// while it is visible can be ignored.
        /// </summary>
        private ChoiceDialog confirmDialog;
        /// <summary>
        /// Host form set through SetMainForm; StartScan, EndSCan and the button handlers use it
        /// without checking for null.
        /// </summary>
        private BaseForm baseFormScanInprogress;
        /// <summary>
        /// Read by engine event handlers off the UI thread, hence volatile; StartScan clears it and
        /// OnStopClick sets it once the user confirms.
        /// </summary>
        public volatile bool CancelRequested;

        /// <summary>
        /// False at the start of each scan and true after the first threat row, so the host balloon
        /// is shown once per scan.
        /// </summary>
        private bool IsSomethingToPerform = false;
        /// <summary>
        /// Static, so every instance shares one count; it holds the engine's running ScannedSoFar
        /// value for the current scan.
        /// </summary>
        public static volatile int ScannedCount = 0;
        /// <summary>
        /// Set to true by OnAbortFinished when the abort task ends; OnStopClick reads it to decide
        /// whether it ends the view itself.
        /// </summary>
        private bool scanCompleted;

        /// <summary>
        /// Owns the palette and the timer, which Dispose releases through this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private KryptonWrapLabel lblScanProgress;
        private KryptonPalette kryptonPalette1;
        private KryptonWrapLabel lblCurrentlyScanningFile;
        private KryptonWrapLabel lblScanProgressText;
        private ActionButtonControl closebtn;
        private ActionButtonControl minimizebtn;
        private ScanButton scanCancelPending;
        private KryptonWrapLabel lblCountProgressValue;
        private KryptonWrapLabel lblTimeSpentValue;
        private KryptonWrapLabel lblFilesScanned;
        private ColumnHeader headerMalwareName;
        private ColumnHeader headerMalwareType;
        private ColumnHeader headerStatus;
        private ColumnHeader headerImpactedFile;
        private ColumnHeader headerFileName;
        private PictureBox whitePictureBox6;
        public KryptonWrapLabel CancelLink;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread every 1000 ms while it is started.
        /// </summary>
        public Timer ElapsedTimer;
        private GridLayoutPanel tableLayoutpanel3;
        private FlowPanel tableLogo;
        public PictureBox StatusIcon;
        public KryptonWrapLabel StatusText;
        public Label SubtitleLabel;
        #endregion

        #region ctor
        /// <summary>
        /// InitializeComponent sets placeholder texts and colors; the localized texts and then
        /// UpdateColor run afterwards, so their values replace those placeholders.
        /// </summary>
        public ScanInProgress()
        {
            InitializeComponent();
            InitializeThreatListAgain();
            this.lblScanProgress.Text = StringResources.LocalizedText296();
            // The localized format gets LabelSetup.LabelName as its only argument.
            this.lblScanProgressText.Text = String.Format(StringResources.LocalizedText297(), LabelSetup.LabelName);
            this.CancelLink.Text = StringResources.LocalizedText035();
            this.lblTimeSpentValue.Text = StringTable.GetString(679452186);
            this.scanCancelPending.Text = StringResources.LocalizedText042();
            this.headerStatus.Text = StringResources.LocalizedText265();
            this.headerMalwareName.Text = StringResources.LocalizedText048();
            this.headerMalwareType.Text = StringResources.LocalizedText270();
            this.headerImpactedFile.Text = StringResources.LocalizedText271();

            // Column widths are given in 96-dpi pixels and scaled. For example, 322 at a dpiScale
            // of 1.5 becomes 483.
            this.gUDlist.Columns.Add(StringResources.LocalizedText003(), (int)(96 * BaseForm.dpiScale));
            // The column order here has to stay in step with the order in which AvThreatReport
            // adds sub-items to each row.
            this.gUDlist.Columns.Add(StringResources.LocalizedText270(), (int)(148 * BaseForm.dpiScale));
            this.gUDlist.Columns.Add(StringResources.LocalizedText265(), (int)(86 * BaseForm.dpiScale));
            this.gUDlist.Columns.Add(StringResources.LocalizedText266(), (int)(112 * BaseForm.dpiScale));
            this.gUDlist.Columns.Add(StringResources.LocalizedText360(), (int)(322 * BaseForm.dpiScale));
            UpdateColor();
        }

        /// <summary>
        /// Adds the given labels and picture to this control; labels 1 through 4 are then hidden,
        /// while 5 to 7 and the picture keep their visibility.
        /// </summary>
        public ScanInProgress(KryptonWrapLabel label1, KryptonWrapLabel label2, KryptonWrapLabel label3, KryptonWrapLabel label4, KryptonWrapLabel label5, KryptonWrapLabel label6, KryptonWrapLabel label7, PictureBox pictureBox)
            : this()
        {
            // A control that already has a parent is moved here, leaving its old parent, when it
            // is added to this Controls collection.
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(label3);
            Controls.Add(label4);
            Controls.Add(label5);
            Controls.Add(label6);
            Controls.Add(label7);
            Controls.Add(pictureBox);
            label1.Visible = false;
            label3.Visible = false;
            label4.Visible = false;
            label2.Visible = false;
        }
        #endregion

        #region method
        /// <summary>
        /// Returns the start of the current or most recent scan, or DateTime.MinValue if StartScan
        /// has not run.
        /// </summary>
        public DateTime GetStartTime()
        {
            return startTime;
        }

        /// <summary>
        /// Must run before StartScan, because StartScan subscribes the host's client OnStateChanged
        /// and EndSCan calls back into the host.
        /// </summary>
        public void SetMainForm(BaseForm mainForm)
        {
            baseFormScanInprogress = mainForm;
        }

        /// <summary>
        /// Called once from the constructor; it overrides the colors and the progress-text layout
        /// set in InitializeComponent.
        /// </summary>
        private void UpdateColor()
        {
            // Replaces the red title color from InitializeComponent with the theme accent.
            lblScanProgress.StateCommon.TextColor = ThemeColors.AccentTeal;

            // Local aliases for the label palettes, which the chained assignment below then writes
            // to.
            PaletteWrapLabel state = lblScanProgressText.StateCommon;
            PaletteWrapLabel paletteWrapLabel = lblCountProgressValue.StateCommon;
            PaletteWrapLabel paletteWrapLabel2 = lblTimeSpentValue.StateCommon;
            PaletteWrapLabel paletteWrapLabel3 = lblCurrentlyScanningFile.StateCommon;
            // One grey color is assigned to all six secondary labels through the chained
            // assignment.
            Color color = lblFilesScanned.StateCommon.TextColor = CancelLink.StateCommon.TextColor = ThemeColors.PanelPalette.PanelBorder;
            paletteWrapLabel3.TextColor = color;
            paletteWrapLabel2.TextColor = color;
            paletteWrapLabel.TextColor = color;
            state.TextColor = color;

            // The progress text is laid out again with scaled values, replacing the fixed layout
            // from InitializeComponent. For example, 810 at a scale of 1.25 becomes 1012.
            this.lblScanProgressText.Size = new System.Drawing.Size((int)(810 * BaseForm.dpiScale), (int)(36 * BaseForm.dpiScale));
            this.lblScanProgressText.Location = new System.Drawing.Point((int)(20 * BaseForm.dpiScale), (int)(114 * BaseForm.dpiScale));
            this.lblScanProgressText.TextAlign = ContentAlignment.MiddleCenter;
        }

        public void ClearView()
        {

        }

        /// <summary>
        /// Calls the host's ForceExit straight away, with no confirmation here, even while a scan
        /// is running.
        /// </summary>
        private void closebtn_Click(object sender, EventArgs e)
        {
            baseFormScanInprogress.ForceExit();
        }
        /// <summary>
        /// Hands the minimize click to the host's OnExitRequested; this control takes no other
        /// action.
        /// </summary>
        private void minimizebtn_Click(object sender, EventArgs e)
        {
            baseFormScanInprogress.OnExitRequested();
        }

        /// <summary>
        /// The steps run in order: reset state and labels, start the clock, attach handlers, start
        /// the engine scan, then reset the results panel flag.
        /// </summary>
        public void StartScan(Helper.ScanType File, AvSrvEngine.RunTypes runType)
        {
            // Local time; ElapsedTimer_Tick measures against this value, so the displayed time
            // starts from here.
            startTime = DateTime.Now;
            // ScannedCount is static, so it is reset at the start of each scan; otherwise the
            // count from the previous scan would carry over.
            ScannedCount = 0;

            // The files-scanned label shows the placeholder string until the first PreScan event
            // with a file name arrives.
            lblFilesScanned.Text = string.Format(StringTable.GetString(679451005), StringResources.LocalizedText288(),
                StringTable.GetString(679452186));
            IsSomethingToPerform = false;
            CancelRequested = false;
            gUDlist.Items.Clear();
            lblTimeSpentValue.Text = StringTable.GetString(679452186);
            lblCountProgressValue.Text = String.Format(StringResources.LocalizedText299(), StringTable.GetString(679452186));
            // Re-enables the stop button, which OnStopClick leaves disabled after a confirmed
            // stop.
            EnableStopButton();
            // Kept hidden until AvRealTimePath receives the first named file.
            lblCurrentlyScanningFile.Visible = false;
            ElapsedTimer.Start();

            // The scan type is stored globally before Scan is called.
            Global.ScanType = File.ScanToPerform;
            // ResetEvents runs before the handlers below are attached, so handlers left from an
            // earlier scan on the shared proxy do not fire twice.
            Global.Proxy.ResetEvents();

            // PreScan fires off the UI thread; Invoke blocks that thread until the labels are
            // updated, and the handler drops every update once CancelRequested is set.
            Global.Proxy.PreScan += (delegate(PreScanFileData file)
            {
                if (CancelRequested)
                    return;
                // ScannedCount is written here from the engine thread and read on the UI thread in
                // AvRealTimePath, which is why it is volatile.
                ScannedCount = file.ScannedSoFar;

                // Invoke is synchronous, so the engine thread waits here until AvRealTimePath has
                // updated the labels.
                this.Invoke(new Action<PreScanFileData>(AvRealTimePath), new object[] { file });
            });

            // Runs on the thread that raises the event; the FoundIssues list is written here,
            // while the grid row is built on the UI thread.
            Global.Proxy.ReportFileStatusData += ((FileStatusData status) =>
            {
                // Once FoundIssues holds more than 10000 entries, further reports are dropped:
                // they are neither recorded nor added to the grid.
                if (Global.Proxy.FoundIssues.Count > 10000)
                {
                    return;
                }

                if (CancelRequested)
                    return;
                // The category text is filled in before the status is stored, so FoundIssues and
                // the grid row both carry the resolved message.
                status.MalwareInfo.Message = ThreatClassifier.ResolveCategory(status.MalwareInfo.Type);

                // The status is stored before the row is built, so FoundIssues holds it even if
                // the Invoke below does not complete.
                Global.Proxy.FoundIssues.Add(status);
                // Because Invoke waits, the Checked and Action values set in AvThreatReport are in
                // place on this same object before the handler returns.
                this.Invoke(new Action<FileStatusData>(AvThreatReport), new object[] { status });
            });
            // Both state handlers are removed again in UnsubscribeProxyEvents; a later StartScan
            // would otherwise attach them a second time.
            Global.Proxy.SavapiChangedState += PS_StateChanged;
            // The host client's handler is attached to the same event, so it sees every state
            // change this control sees.
            Global.Proxy.SavapiChangedState += baseFormScanInprogress.GetClientHost().OnStateChanged;
            // Scan is called only after every handler is attached, so early events from the engine
            // are not missed.
            Global.Proxy.Scan(File, runType);
            // The results panel is marked as not shown for the new scan.
            baseFormScanInprogress.ScanFinishedPanel.SetResultsShown(false);
        }
        /// <summary>
        /// Can be called from the engine thread, so the end of the view is marshalled to the UI
        /// thread through Invoke.
        /// </summary>
        private void PS_StateChanged(SavapiHelper.SavapiState state)
        {
            // Only the cancelled and completed states end the view; every other state change is
            // ignored here.
            if (state == SavapiHelper.SavapiState.ScanCancelled || state == SavapiHelper.SavapiState.ScanCompleted)
                this.Invoke((MethodInvoker)this.EndSCan);
        }
        /// <summary>
        /// Runs on the UI thread through Invoke. Each threat becomes a row whose Tag holds the
        /// status object, so later views can read back the same instance.
        /// </summary>
        private void AvThreatReport(FileStatusData status)
        {
            // BeginUpdate and EndUpdate batch the row add and the scroll into one repaint.
            gUDlist.BeginUpdate();
            GLItem item = new GLItem();
            // The first sub-item is the default action text that ScanResultsView derives from the
            // status.
            item.SubItems.Add(ScanResultsView.GetDefaultAction(status));
            item.SubItems.Add(status.MalwareInfo.Name);
            // The type is upper-cased only for display; the severity lookups below use the
            // original value.
            item.SubItems.Add(status.MalwareInfo.Type.ToUpper());

            // The severity cell keeps its own color even when the row is selected, because it is
            // excluded from the selection color change.
            item.SubItems.Add(new GLSubItem()
            {
                Text = ThreatClassifier.GetSeverityText(status.MalwareInfo.Type),
                ForeColor = ThreatClassifier.GetSeverityColor(status.MalwareInfo.Type),
                IsSubItemExcludedFromSelectedColorChange = true
            });
            item.SubItems.Add(status.FileDetails.Name);
            item.Tag = status;
            // The row is checked and the status marked Pending, so every threat found is selected
            // for the default action until the user changes it.
            GlacialListExtensions.SetChecked(item, true);
            status.Checked = true;
            status.Action = SavapiHelper.CleanAction.Pending;
            ThreatClassifier.MarkIfInProgramFiles(status);
            status.CleanResult = SavapiHelper.CleanAction.FileCleaned;
            gUDlist.Items.Add(item);
            // The grid scrolls to the newest row on each report, keeping the latest threat in
            // view.
            gUDlist.SetScroll(gUDlist.Items.Count - 1);
            gUDlist.EndUpdate();

            // The host is told about threats only once per scan; IsSomethingToPerform is reset in
            // StartScan.
            if (!IsSomethingToPerform)
            {
                IsSomethingToPerform = true;
                baseFormScanInprogress.GetClientHost().ShowThreatBalloon();
            }
            // The count shown is the number of grid rows, not the number of entries in
            // FoundIssues.
            this.lblCountProgressValue.Text = String.Format(StringResources.LocalizedText299(), gUDlist.Items.Count);
        }
        /// <summary>
        /// Ends the scan on the UI thread: detaches proxy events first so no late state change can
        /// call this method again, then stops the clock and restores the host buttons.
        /// </summary>
        private void EndSCan()
        {
            UnsubscribeProxyEvents();
            // Stopping the timer freezes the elapsed-time label at its last value.
            ElapsedTimer.Stop();
            // Restores the host's scan label handlers, which OnStopClick turns off while the
            // dialogs are open.
            baseFormScanInprogress.SetScanLabelHandlers(true);
            baseFormScanInprogress.GetClientHost().SetMenuEnabled(true, true);

            // LastScan is written between BeginUpdate and EndUpdate so the settings change is
            // applied as one update.
            Global.Settings.BeginUpdate();
            // Stored as local time.
            Global.Settings.LastScan = DateTime.Now;
            Global.Settings.EndUpdate();

            // The engine options are reloaded from the settings path after LastScan has been
            // saved.
            Global.Proxy.SetOptions(Global.Settings.Path);

            // Closing the wait dialog here also ends its ShowDialog call in OnStopClick, if that
            // call is still waiting.
            if (shutDownProgress != null && !shutDownProgress.IsDisposed)
                shutDownProgress.Close();
            // This runs after UnsubscribeProxyEvents, so if SetState raises SavapiChangedState,
            // PS_StateChanged is no longer attached and EndSCan is not entered again.
            Global.Proxy.SetState(AvSrvEngine.SavapiHelper.SavapiState.ShuttingDown);
            // If the results view cannot be shown, the error is logged and the application
            // restarts rather than staying on this screen.
            try
            {
                // Any exception from showing the finished view lands in the catch below.
                baseFormScanInprogress.ShowView(NavigationTarget.ScanFinished);
            }
            catch (Exception exception)
            {
                Logger.AppendLine(exception.ToString(), StringTable.GetString(679421728), true);
                Bootstrapper.ResetFlags();
                Bootstrapper.RestartApplication();
            }
        }
        /// <summary>
        /// Removing a handler that is not attached does nothing, so this can be called more than
        /// once; the anonymous PreScan and threat handlers stay attached until the next
        /// ResetEvents.
        /// </summary>
        public void UnsubscribeProxyEvents()
        {
            if (Global.Proxy != null)
            {
                Global.Proxy.SavapiChangedState -= PS_StateChanged;
                if (baseFormScanInprogress?.GetClientHost() != null)
                {
                    // The removal matches only if GetClientHost returns the same object it
                    // returned in StartScan, because delegate equality compares target and method.
                    Global.Proxy.SavapiChangedState -= baseFormScanInprogress.GetClientHost().OnStateChanged;
                }
            }
        }
        /// <summary>
        /// Ticks once a second. Before any scan, startTime is DateTime.MinValue, so no time is
        /// shown. For 1h 2m 5s the hour format gets 1, 2, 5; for 45s only the seconds format gets
        /// 45.
        /// </summary>
        private void ElapsedTimer_Tick(object sender, EventArgs e)
        {
            if (GetStartTime() == DateTime.MinValue) return;
            // Local clock time minus startTime; for example, a start at 10:00:00 and a tick at
            // 10:01:05 gives 1 minute 5 seconds.
            TimeSpan timeSpent = DateTime.Now.Subtract(GetStartTime());
            // Hours counts whole hours within a day; past 24 hours the Days part is not shown.
            if (timeSpent.Hours > 0)
                lblTimeSpentValue.Text = String.Format(StringResources.LocalizedText303(), timeSpent.Hours,
                    timeSpent.Minutes, timeSpent.Seconds);
            else if (timeSpent.Minutes > 0)
                lblTimeSpentValue.Text = String.Format(StringResources.LocalizedText301(), timeSpent.Minutes,
                    timeSpent.Seconds);
            else
                lblTimeSpentValue.Text = String.Format(StringResources.LocalizedText302(), timeSpent.Seconds);
        }
        /// <summary>
        /// Runs on the UI thread through Invoke; it shows the static ScannedCount, which the
        /// PreScan handler set from this same event just before invoking.
        /// </summary>
        private void AvRealTimePath(PreScanFileData file)
        {
            // Pre-scan events without a file name leave the labels unchanged.
            if (file.FileDetails.Name == null) return;
            this.lblFilesScanned.Text = String.Format(StringTable.GetString(679451005), StringResources.LocalizedText288(), ScannedCount);
            this.lblCurrentlyScanningFile.Text = String.Format(StringResources.LocalizedText300(), file.FileDetails.Name);
            this.lblCurrentlyScanningFile.Visible = true;
        }

        /// <summary>
        /// Confirms and aborts a running scan. A second click while the confirm or wait dialog is
        /// open does nothing.
        /// </summary>
        public void OnStopClick(object sender, EventArgs e)
        {
            // A visible wait dialog means an abort is already under way, so the click is ignored.
            if (shutDownProgress != null && shutDownProgress.Visible && !shutDownProgress.IsDisposed)
            {
                return;
            }
            if (confirmDialog != null && confirmDialog.Visible)
            {
                return;
            }
            if (baseFormScanInprogress != null)
            {
                // Turns off the host's scan label handlers while the dialogs are open; they are
                // turned back on after a No answer or at the end of the view.
                baseFormScanInprogress.SetScanLabelHandlers(false);
                // When the request comes from the client host, the main form is first brought out
                // of its minimized state so the dialogs can be seen.
                if (sender == baseFormScanInprogress.GetClientHost())
                {
                    baseFormScanInprogress.SetMinimizedState(false, true);
                }

                // The stop button stays disabled while the user decides; a No answer enables it
                // again.
                scanCancelPending.Enabled = false;

                // The overlay is shown before the modal confirm dialog, so the form behind stays
                // covered until CLose removes it.
                ShowWaitingFormAsModal();

                // Each request gets a new dialog owned by the host form and hidden from the
                // taskbar; ShowDialog blocks until it is answered.
                confirmDialog = new ChoiceDialog(false) { Owner = baseFormScanInprogress, ShowInTaskbar = false };
                // Only a No answer keeps the scan running; any other result, including closing the
                // dialog another way, goes on to the abort.
                if (confirmDialog.ShowDialog() == DialogResult.No)
                {
                    CLose();
                    baseFormScanInprogress.SetScanLabelHandlers(true);
                    scanCancelPending.Enabled = true;
                    return;
                }

                // The flag is set before the abort starts, so PreScan and threat reports that
                // arrive meanwhile are dropped.
                CancelRequested = true;
                // AbortScan runs on a worker task so the UI thread can show the wait dialog; when
                // the task ends, OnAbortFinished sets scanCompleted.
                Task.Factory.StartNew(() =>
                {
                    if (Global.Proxy != null)
                        Global.Proxy.AbortScan();
                }).ContinueWith(OnAbortFinished);

                // An existing wait dialog is reused unless it has been disposed.
                if (shutDownProgress == null || shutDownProgress.IsDisposed)
                {
                    shutDownProgress = new WaitDialog(StringResources.LocalizedText298(), baseFormScanInprogress);
                }
                if (shutDownProgress != null && baseFormScanInprogress != null)
                {
                    WindowHelper.CenterToParent(shutDownProgress, baseFormScanInprogress);
                    // The wait dialog is given a 30 second timeout, so ShowDialog returns even if
                    // the engine never reports the cancellation.
                    shutDownProgress.SetTimeoutSeconds(30);
                    shutDownProgress.StartCloseTimer();
                    try
                    {
                        // The modal loop still processes messages, so an Invoke from
                        // PS_StateChanged can run EndSCan meanwhile, which closes this dialog.
                        shutDownProgress.ShowDialog();
                    }
                    catch { };
                }
            }

            // From here on, if the abort task has not finished yet, the view is closed directly
            // here instead of waiting for the engine's cancelled state.
            CLose();
            if (!scanCompleted)
            {
                // Invoke runs this on the UI thread. The block repeats the EndSCan steps, but it
                // does not save LastScan or reload options.
                this.Invoke((MethodInvoker)delegate
                {
                    UnsubscribeProxyEvents();
                    // The null-conditional calls let this block run even if the timer or the
                    // client host is missing.
                    ElapsedTimer?.Stop();
                    if (baseFormScanInprogress != null)
                    {
                        baseFormScanInprogress.SetScanLabelHandlers(true);
                        baseFormScanInprogress.GetClientHost()?.SetMenuEnabled(true, true);
                        if (shutDownProgress != null && !shutDownProgress.IsDisposed)
                            shutDownProgress.Close();
                        try
                        {
                            baseFormScanInprogress.ShowView(NavigationTarget.ScanFinished);
                        }
                        catch (Exception exception)
                        {
                            Logger.AppendLine(exception.ToString(), StringTable.GetString(679421728), true);
                            Bootstrapper.ResetFlags();
                            Bootstrapper.RestartApplication();
                        }
                    }
                });
            }
        }
        /// <summary>
        /// Closes and releases the overlay; calling it again when there is no overlay does nothing.
        /// </summary>
        private void CLose()
        {
            // The null check together with resetting the field to null is what makes a repeated
            // call do nothing.
            if (waitingScan != null)
            {
                waitingScan.Close();
                waitingScan = null;
            }
        }
        /// <summary>
        /// The overlay is owned by the main form and hidden from the taskbar, so it stays with that
        /// window.
        /// </summary>
        private void ShowWaitingFormAsModal()
        {
            // A new overlay is created on every call and stored in waitingScan, which CLose later
            // closes and clears.
            waitingScan = new ParentOverlayForm(baseFormScanInprogress) { Owner = baseFormScanInprogress, ShowInTaskbar = false };
            waitingScan.Show();
        }

        /// <summary>
        /// The cancel link opens the host's tray menu; it does not stop the scan itself.
        /// </summary>
        private void CancelLink_Click(object sender, EventArgs e)
        {
            baseFormScanInprogress.ShowTrayMenu();
        }

        /// <summary>
        /// Public so that callers outside this control can re-enable the stop button, as StartScan
        /// does.
        /// </summary>
        public void EnableStopButton()
        {
            scanCancelPending.Enabled = true;
        }
        /// <summary>
        /// The grid is built here in code, not in InitializeComponent, so its sizes can be scaled
        /// by BaseForm.dpiScale. It must run before the constructor adds columns to it.
        /// </summary>
        private void InitializeThreatListAgain()
        {
            // Called once, from the constructor, so this is the only grid instance the control
            // holds.
            this.gUDlist = new GlacialList();
            // 
            // gUdlist
            // 
            this.gUDlist.AllowColumnResize = true;
            this.gUDlist.AllowMultiselect = false;
            this.gUDlist.AlternateBackground = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gUDlist.AlternatingColors = false;
            this.gUDlist.AutoHeight = false;
            this.gUDlist.BackColor = System.Drawing.Color.White;
            this.gUDlist.BackgroundStretchToFit = true;
            this.gUDlist.BorderColor = System.Drawing.Color.Black;
            this.gUDlist.BorderStyle = System.Windows.Forms.FlatStyle.Standard;
            this.gUDlist.BorderWidth = 0;
            this.gUDlist.CheckBoxChecked = ImageResources.BitmapResource35();
            this.gUDlist.CheckBoxUnchecked = ImageResources.BitmapResource36();
            this.gUDlist.CheckBoxUncheckedDisabled = ImageResources.BitmapResource36();
            this.gUDlist.ControlStyle = AV.ListView.GLControlStyles.XP;
            this.gUDlist.ForeColor = System.Drawing.Color.Black;
            this.gUDlist.FullRowSelect = true;
            this.gUDlist.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.gUDlist.GridLines = AV.ListView.GLGridLines.gridVertical;
            this.gUDlist.GridLinesInHeader = false;
            this.gUDlist.GridLineStyle = AV.ListView.GLGridLineStyles.gridSolid;
            this.gUDlist.GridLineWidth = 1F;
            this.gUDlist.GridTypes = AV.ListView.GLGridTypes.gridNormal;
            this.gUDlist.HeaderFont = new System.Drawing.Font(StringTable.GetString(679449310), 8F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(238)));
            this.gUDlist.Font = new System.Drawing.Font(StringTable.GetString(679449310), 8F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(238)));
            // Heights, location, size and padding are scaled by dpiScale and truncated by the int
            // cast; at a scale of 1.25 the 22-pixel header becomes 27 (27.5 truncated).
            this.gUDlist.HeaderHeight = (int)(22 * BaseForm.dpiScale);
            this.gUDlist.HeaderVisible = true;
            this.gUDlist.HeaderWordWrap = false;
            this.gUDlist.HotColumnTracking = false;
            this.gUDlist.HotItemTracking = false;
            this.gUDlist.HotTrackingColor = System.Drawing.Color.SlateGray;
            this.gUDlist.HoverEvents = false;
            this.gUDlist.HoverTime = 1;
            this.gUDlist.ImageColumnAccending = ImageResources.BitmapResource142();
            this.gUDlist.ImageColumnDescending = ImageResources.BitmapResource141();
            this.gUDlist.ItemHeight = (int)(24 * BaseForm.dpiScale);
            this.gUDlist.ItemWordWrap = false;
            this.gUDlist.Location = new System.Drawing.Point((int)(35 * BaseForm.dpiScale), (int)(320 * BaseForm.dpiScale));
            this.gUDlist.Name = StringTable.GetString(679449147);
            this.gUDlist.RadioButton = false;
            this.gUDlist.RadioChecked = null;
            this.gUDlist.RadioUnchecked = null;
            this.gUDlist.RadioUncheckedDisabled = null;
            this.gUDlist.Selectable = true;
            this.gUDlist.SelectedTextColor = System.Drawing.Color.Black;
            this.gUDlist.SelectionColor = System.Drawing.Color.Lavender;
            this.gUDlist.ShowBorder = false;
            this.gUDlist.ShowFocusRect = false;
            this.gUDlist.Size = new System.Drawing.Size((int)(780 * BaseForm.dpiScale), (int)(142 * BaseForm.dpiScale));
            // Sorting, when applied, uses insertion sort.
            this.gUDlist.SortType = AV.ListView.SortTypes.InsertionSort;
            this.gUDlist.SuperFlatClickedColor = System.Drawing.Color.LightBlue;
            this.gUDlist.SuperFlatHeaderColor = System.Drawing.Color.White;
            this.gUDlist.TabIndex = 325;
            this.gUDlist.Text = StringTable.GetString(679449147);

            this.gUDlist.Padding = new Padding((int)(5 * BaseForm.dpiScale), 0, 0, 0);

            this.SuspendLayout();

            // Added after every control from InitializeComponent, so it sits lowest in the z-order
            // wherever they overlap.
            this.Controls.Add(this.gUDlist);
            this.ResumeLayout();
        }
        /// <summary>
        /// The timer and palette are released through components; the labels, buttons and grid are
        /// disposed as child controls by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the control at fixed 96-dpi sizes, with AutoScaleMode.Dpi scaling them; the
        /// MouseDown handler reads baseFormScanInprogress only when the event fires, so SetMainForm
        /// must have run before the user drags the control.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lblScanProgress = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            kryptonPalette1 = new ComponentFactory.Krypton.Toolkit.KryptonPalette(components);
            lblCurrentlyScanningFile = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            lblScanProgressText = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            lblCountProgressValue = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            lblTimeSpentValue = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            lblFilesScanned = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            headerFileName = new ColumnHeader();
            headerMalwareName = new ColumnHeader();
            headerMalwareType = new ColumnHeader();
            headerStatus = new ColumnHeader();
            headerImpactedFile = new ColumnHeader();
            CancelLink = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            whitePictureBox6 = new PictureBox();
            ElapsedTimer = new Timer(components);
            scanCancelPending = new ScanButton();
            closebtn = new ActionButtonControl();
            minimizebtn = new ActionButtonControl();
            tableLayoutpanel3 = new GridLayoutPanel();
            tableLogo = new FlowPanel();
            StatusIcon = new PictureBox();
            StatusText = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            SubtitleLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)whitePictureBox6).BeginInit();
            tableLayoutpanel3.SuspendLayout();
            tableLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)StatusIcon).BeginInit();
            SuspendLayout();
            // 
            // lblScanProgress
            // 
            lblScanProgress.AutoEllipsis = true;
            lblScanProgress.AutoSize = false;
            lblScanProgress.Font = new Font(StringTable.GetString(679453168), 14F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lblScanProgress.ForeColor = Color.FromArgb(255, 84, 84);
            lblScanProgress.Location = new Point(125, 80);
            lblScanProgress.Name = StringTable.GetString(679421700);
            lblScanProgress.Size = new Size(600, 24);
            lblScanProgress.StateCommon.Font = new Font(StringTable.GetString(679453168), 14F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lblScanProgress.StateCommon.TextColor = Color.FromArgb(255, 84, 84);
            lblScanProgress.Text = StringTable.GetString(679421821);
            lblScanProgress.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // kryptonPalette1
            // 
            kryptonPalette1.Images.CheckBox.CheckedNormal = ImageResources.BitmapResource98();
            kryptonPalette1.Images.CheckBox.CheckedPressed = ImageResources.BitmapResource98();
            kryptonPalette1.Images.CheckBox.CheckedTracking = ImageResources.BitmapResource98();
            kryptonPalette1.Images.CheckBox.UncheckedNormal = ImageResources.BitmapResource100();
            kryptonPalette1.Images.CheckBox.UncheckedPressed = ImageResources.BitmapResource100();
            kryptonPalette1.Images.CheckBox.UncheckedTracking = ImageResources.BitmapResource100();
            // 
            // lblCurrentlyScanningFile
            // 
            lblCurrentlyScanningFile.AutoEllipsis = true;
            lblCurrentlyScanningFile.AutoSize = false;
            lblCurrentlyScanningFile.Font = new Font(StringTable.GetString(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
            lblCurrentlyScanningFile.ForeColor = Color.White;
            lblCurrentlyScanningFile.Location = new Point(36, 275);
            lblCurrentlyScanningFile.Name = StringTable.GetString(679421778);
            lblCurrentlyScanningFile.Size = new Size(780, 18);
            lblCurrentlyScanningFile.StateCommon.Font = new Font(StringTable.GetString(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
            lblCurrentlyScanningFile.StateCommon.TextColor = Color.White;
            lblCurrentlyScanningFile.Text = StringTable.GetString(679421769);
            lblCurrentlyScanningFile.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblScanProgressText
            // 
            lblScanProgressText.AutoEllipsis = true;
            lblScanProgressText.AutoSize = false;
            lblScanProgressText.Font = new Font(StringTable.GetString(679453168), 10F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lblScanProgressText.ForeColor = Color.White;
            lblScanProgressText.Location = new Point(0, 114);
            lblScanProgressText.Name = StringTable.GetString(679470594);
            lblScanProgressText.Size = new Size(850, 36);
            lblScanProgressText.StateCommon.Font = new Font(StringTable.GetString(679453168), 10F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lblScanProgressText.StateCommon.TextColor = Color.White;
            lblScanProgressText.Text = StringTable.GetString(679421628);
            lblScanProgressText.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblCountProgressValue
            // 
            lblCountProgressValue.AutoEllipsis = true;
            lblCountProgressValue.AutoSize = false;
            lblCountProgressValue.Font = new Font(StringTable.GetString(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
            lblCountProgressValue.ForeColor = Color.White;
            lblCountProgressValue.Location = new Point(35, 299);
            lblCountProgressValue.Name = StringTable.GetString(679421660);
            lblCountProgressValue.Size = new Size(220, 18);
            lblCountProgressValue.StateCommon.Font = new Font(StringTable.GetString(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
            lblCountProgressValue.StateCommon.TextColor = Color.White;
            lblCountProgressValue.Text = StringTable.GetString(679421491);
            lblCountProgressValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblTimeSpentValue
            // 
            lblTimeSpentValue.AutoEllipsis = true;
            lblTimeSpentValue.AutoSize = false;
            lblTimeSpentValue.Font = new Font(StringTable.GetString(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
            lblTimeSpentValue.ForeColor = Color.White;
            lblTimeSpentValue.Location = new Point(260, 299);
            lblTimeSpentValue.Name = StringTable.GetString(679421478);
            lblTimeSpentValue.Size = new Size(270, 18);
            lblTimeSpentValue.StateCommon.Font = new Font(StringTable.GetString(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
            lblTimeSpentValue.StateCommon.TextColor = Color.White;
            lblTimeSpentValue.Text = StringTable.GetString(679452186);
            lblTimeSpentValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblFilesScanned
            // 
            lblFilesScanned.AutoEllipsis = true;
            lblFilesScanned.AutoSize = false;
            lblFilesScanned.Font = new Font(StringTable.GetString(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
            lblFilesScanned.ForeColor = Color.White;
            lblFilesScanned.Location = new Point(543, 299);
            lblFilesScanned.Name = StringTable.GetString(679421466);
            lblFilesScanned.Size = new Size(270, 18);
            lblFilesScanned.StateCommon.Font = new Font(StringTable.GetString(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
            lblFilesScanned.StateCommon.TextColor = Color.White;
            lblFilesScanned.Text = StringTable.GetString(679452186);
            lblFilesScanned.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // headerFileName
            // 
            headerFileName.DisplayIndex = 4;
            headerFileName.Text = StringResources.LocalizedText266();
            headerFileName.Width = 210;
            // 
            // headerMalwareName
            // 
            headerMalwareName.DisplayIndex = 0;
            headerMalwareName.Text = StringResources.LocalizedText003();
            headerMalwareName.Width = 119;
            // 
            // headerMalwareType
            // 
            headerMalwareType.DisplayIndex = 1;
            headerMalwareType.Text = StringResources.LocalizedText270();
            headerMalwareType.Width = 140;
            // 
            // headerStatus
            // 
            headerStatus.DisplayIndex = 2;
            headerStatus.Text = StringResources.LocalizedText265();
            headerStatus.Width = 183;
            // 
            // headerImpactedFile
            // 
            headerImpactedFile.DisplayIndex = 3;
            headerImpactedFile.Text = StringResources.LocalizedText271();
            headerImpactedFile.Width = 110;
            // 
            // CancelLink
            // 
            CancelLink.AutoSize = false;
            CancelLink.Cursor = Cursors.Hand;
            CancelLink.Font = new Font(StringTable.GetString(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
            CancelLink.ForeColor = Color.White;
            CancelLink.Location = new Point(640, 515);
            CancelLink.Name = StringTable.GetString(679449538);
            CancelLink.Size = new Size(60, 30);
            CancelLink.StateCommon.Font = new Font(StringTable.GetString(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
            CancelLink.StateCommon.TextColor = Color.White;
            CancelLink.Text = StringTable.GetString(679454416);
            CancelLink.TextAlign = ContentAlignment.MiddleLeft;
            CancelLink.Click += CancelLink_Click;
            // 
            // whitePictureBox6
            // 
            whitePictureBox6.BackColor = Color.Transparent;
            whitePictureBox6.Image = ImageResources.BitmapResource112();
            whitePictureBox6.Location = new Point(170, 151);
            whitePictureBox6.Name = StringTable.GetString(679449186);
            whitePictureBox6.Size = new Size(510, 95);
            whitePictureBox6.SizeMode = PictureBoxSizeMode.StretchImage;
            whitePictureBox6.TabIndex = 238;
            whitePictureBox6.TabStop = false;
            // 
            // ElapsedTimer
            // 
            ElapsedTimer.Interval = 1000;
            ElapsedTimer.Tick += ElapsedTimer_Tick;
            // 
            // scanCancelPending
            // 
            scanCancelPending.SetTextColor(Color.White);
            scanCancelPending.SetDisabledTextColor(Color.Gainsboro);
            scanCancelPending.Font = new Font(StringTable.GetString(679453168), 9F, FontStyle.Bold, GraphicsUnit.Point, 204);
            scanCancelPending.SetDisabledImage(ImageResources.BitmapResource117());
            scanCancelPending.SetNormalImage(ImageResources.BitmapResource18());
            scanCancelPending.SetPressedImage(ImageResources.BitmapResource19());
            scanCancelPending.SetTrackingImage(ImageResources.BitmapResource20());
            scanCancelPending.Location = new Point(715, 470);
            scanCancelPending.Name = StringTable.GetString(679472085);
            scanCancelPending.Size = new Size(100, 25);
            scanCancelPending.TabIndex = 199;
            scanCancelPending.AddBtnClickHandler(new System.EventHandler(this.OnStopClick));
            // 
            // closebtn
            // 
            closebtn.BackColor = Color.Transparent;
            closebtn.Cursor = Cursors.Hand;
            closebtn.Location = new Point(775, 0);
            closebtn.Name = StringTable.GetString(679449431);
            closebtn.Size = new Size(30, 20);
            closebtn.TabIndex = 149;
            closebtn.AddBtnClickHandler(new EventHandler(closebtn_Click));
            // 
            // minimizebtn
            // 
            minimizebtn.BackColor = Color.Transparent;
            minimizebtn.Cursor = Cursors.Hand;
            minimizebtn.Location = new Point(805, 0);
            minimizebtn.Name = StringTable.GetString(679449410);
            minimizebtn.Size = new Size(45, 20);
            minimizebtn.TabIndex = 148;
            minimizebtn.AddBtnClickHandler(new EventHandler(minimizebtn_Click));
            // 
            // tableLayoutpanel3
            // 
            tableLayoutpanel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            tableLayoutpanel3.AutoSize = true;
            tableLayoutpanel3.BackColor = Color.Transparent;
            tableLayoutpanel3.ColumnCount = 1;
            tableLayoutpanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutpanel3.Controls.Add(tableLogo, 0, 0);
            tableLayoutpanel3.Controls.Add(SubtitleLabel, 0, 1);
            tableLayoutpanel3.Location = new Point(435, 10);
            tableLayoutpanel3.Margin = new Padding(0);
            tableLayoutpanel3.Name = StringTable.GetString(679449266);
            tableLayoutpanel3.RowCount = 2;
            tableLayoutpanel3.RowStyles.Add(new RowStyle());
            tableLayoutpanel3.RowStyles.Add(new RowStyle());
            tableLayoutpanel3.Size = new Size(340, 40);
            tableLayoutpanel3.TabIndex = 436;
            // 
            // tableLogo
            // 
            tableLogo.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLogo.AutoSize = true;
            tableLogo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLogo.BackColor = Color.Transparent;
            tableLogo.Controls.Add(StatusIcon);
            tableLogo.Controls.Add(StatusText);
            tableLogo.Location = new Point(0, 0);
            tableLogo.Margin = new Padding(0);
            tableLogo.Name = StringTable.GetString(679449243);
            tableLogo.Size = new Size(340, 20);
            tableLogo.TabIndex = 412;
            // 
            // StatusIcon
            // 
            StatusIcon.Image = ImageResources.BitmapResource79();
            StatusIcon.Location = new Point(0, 0);
            StatusIcon.Margin = new Padding(0);
            StatusIcon.Name = StringTable.GetString(679449224);
            StatusIcon.Size = new Size(20, 20);
            StatusIcon.SizeMode = PictureBoxSizeMode.AutoSize;
            StatusIcon.TabIndex = 0;
            StatusIcon.TabStop = false;
            // 
            // StatusText
            // 
            StatusText.Anchor = AnchorStyles.Left;
            StatusText.Font = new Font(StringTable.GetString(679453168), 11F, FontStyle.Regular, GraphicsUnit.Point, 238);
            StatusText.ForeColor = Color.White;
            StatusText.Location = new Point(20, 0);
            StatusText.Margin = new Padding(0);
            StatusText.Name = StringTable.GetString(679449334);
            StatusText.Size = new Size(0, 20);
            StatusText.StateCommon.Font = new Font(StringTable.GetString(679453168), 11F, FontStyle.Regular, GraphicsUnit.Point, 238);
            StatusText.StateCommon.TextColor = Color.White;
            StatusText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // SubtitleLabel
            // 
            SubtitleLabel.AutoSize = true;
            SubtitleLabel.Font = new Font(StringTable.GetString(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            SubtitleLabel.ForeColor = Color.White;
            SubtitleLabel.Location = new Point(20, 20);
            SubtitleLabel.Margin = new Padding(20, 0, 0, 0);
            SubtitleLabel.Name = StringTable.GetString(679449316);
            SubtitleLabel.Size = new Size(0, 18);
            SubtitleLabel.TabIndex = 413;
            // 
            // ScanInProgress
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackgroundImage = ImageResources.BitmapResource77();
            BackgroundImageLayout = ImageLayout.Stretch;
            Controls.Add(tableLayoutpanel3);
            Controls.Add(whitePictureBox6);
            Controls.Add(CancelLink);
            Controls.Add(lblFilesScanned);
            Controls.Add(lblTimeSpentValue);
            Controls.Add(lblCountProgressValue);
            Controls.Add(scanCancelPending);
            Controls.Add(closebtn);
            Controls.Add(minimizebtn);
            Controls.Add(lblScanProgressText);
            Controls.Add(lblCurrentlyScanningFile);
            Controls.Add(lblScanProgress);
            DoubleBuffered = true;
            Name = StringTable.GetString(679421454);
            Size = new Size(850, 550);
            this.MouseDown += (sender, e) => baseFormScanInprogress.DragWindow(e);
            ((System.ComponentModel.ISupportInitialize)whitePictureBox6).EndInit();
            tableLayoutpanel3.ResumeLayout(false);
            tableLayoutpanel3.PerformLayout();
            tableLogo.ResumeLayout(false);
            tableLogo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)StatusIcon).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Runs on a worker thread after AbortScan returns, whether or not it failed; only this
        /// flag is touched.
        /// </summary>
        private void OnAbortFinished(Task task)
        {
            scanCompleted = true;
        }
        #endregion

        public delegate void PairUpdateDelegate(uint totalFiles, uint numFilesScanned);
    }
}
