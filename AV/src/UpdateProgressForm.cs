/*
 * A borderless dialog that runs an engine update on a background task and mirrors its progress on
 * the UI thread. Showing the form starts RunUpdateThread, whose Updater events come back through
 * BeginInvoke for progress and Invoke for completion. Completion records Global.UpdateResult,
 * stamps the settings and reloads the engine on success, then closes the form at once or after a
 * 10 s timer. The tray menu is disabled on Load and re-enabled on completion or cancel. The
 * button's text doubles as state: once it shows LocalizedText046, a click closes the form instead
 * of cancelling.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

using SavapiNET;
using AvSrvEngine;
using AV;

using Bo;
using Helper;


public sealed class UpdateProgressForm : Form
{
    // Note: for some reason the update progress can in certain circumstance
    // be called out of step and give a lower value than previous. 
    // This is kind of a problem if you are showing a progress bar!
    private Updater _updater;
    // Should we close after download
    private readonly bool _directClose;
    // When we manually cancel
    public volatile bool cancelRequested;
    // Used to make sure that the custom progress bar does not go the wrong way.
    private int _lastPersendDone;
    // Reference to the main form.
    private BaseForm _form;

    private IContainer components;
    private KryptonWrapLabel lblPerson;
    private KryptonWrapLabel lblPersendDone;
    private ProgressBar prgDownload;
    private KryptonWrapLabel lblFileName;
    private KryptonWrapLabel lblProtection;
    private ScanButton btnCloseCancel;
    private Timer tmProtection;

    public UpdateProgressForm(bool directClose, BaseForm form)
    {
        // With a null form the constructor returns before any control is created.
        if (form == null) return;

        // InitializeComponent later sets CenterScreen, and frmProtection_Load positions the window
        // itself.
        StartPosition = FormStartPosition.CenterParent;

        _directClose = directClose;
        cancelRequested = false;
        _lastPersendDone = 0;

        SetForm(form);
        // Init form components
        InitializeComponent();
        // Set form icon
        Icon = ImageResources.IconResource59();

        // Textdescription info
        lblProtection.Text = StringResources.LocalizedText253();

        // Button text
        btnCloseCancel.Text = StringResources.LocalizedText042();

        lblPerson.Visible = true;
        lblPerson.Text = StringResources.LocalizedText252();
        lblFileName.Visible = false;
        lblPersendDone.Visible = false;
        lblFileName.Text = StringResources.LocalizedText325();
        prgDownload.Maximum = 100;
        // Marquee stays until the first progress report arrives.
        prgDownload.Style = ProgressBarStyle.Marquee;

        SetCustomColors();

        // This is subscribed after InitializeComponent adds frmProtection_Load, so it runs second.
        Load += delegate
        {
            // Following is needed because onload reverse our changes
            lblPerson.Text = StringResources.LocalizedText252();
            lblPerson.Visible = true;
            prgDownload.Style = ProgressBarStyle.Marquee;
        };
    }

    protected override CreateParams CreateParams
    {
        get
        {
            var cp = base.CreateParams;
            // Adds the composited extended style while keeping the bits the base form already
            // requests.
            cp.ExStyle = cp.ExStyle | BaseForm.NativeWindowMethods.WsExComposited;
            return cp;
        }
    }

    private BaseForm GetForm()
    {
        return _form;
    }

    private void SetForm(BaseForm form)
    {
        _form = form;
    }

    private void SetCustomColors()
    {
        PaletteWrapLabel palette = lblPerson.StateCommon;
        PaletteWrapLabel perPalette = lblPersendDone.StateCommon;

        // The chained assignment gives all four labels the panel border colour.
        Color color = lblFileName.StateCommon.TextColor = lblProtection.StateCommon.TextColor = ThemeColors.PanelPalette.PanelBorder;
        perPalette.TextColor = color;
        palette.TextColor = color;
    }

    private void ShowAnyway(object sender, EventArgs e)
    {
        // Switching TopMost on and then off lifts the window above others without keeping it
        // pinned there.
        TopMost = true;
        // Start the update process in a background thread
        Task.Factory.StartNew(RunUpdateThread);
        TopMost = false;
        BringToFront();
    }

    private void RunUpdateThread()
    {
        // The Updater is created on the worker thread, so its events arrive off the UI thread and
        // must be marshalled.
        _updater = new Updater();
        _updater.ErrorExpired += Helper.Helper.LicenseErrorExpired;
        _updater.OnUpdateProgress += UpdateUpdateProgress;

        _updater.UpdateFinished += (s, e) =>
        {
            // Invoke needs a live handle; without one, or after disposal, the result is dropped.
            if (IsHandleCreated == false || IsDisposed) return;

            // Invoke is synchronous, so the worker thread waits until the UI handler below has
            // finished.
            Invoke((UpdateFinishedHandler)(event_e =>
            {
                TrayIcon.GetInstance(GetForm()).SetMenuEnabled(true, true);

                switch (event_e.UpdateResult)
                {
                    // Both outcomes hide the progress controls and show lblProtection with the
                    // text set in the constructor.
                    case UpdateResult.Failed:
                    case UpdateResult.LicenseExpired:
                        lblProtection.Visible = true;
                        prgDownload.Visible = false;
                        btnCloseCancel.Text = StringResources.LocalizedText046();
                        lblPersendDone.Visible = false;
                        lblPerson.Visible = false;
                        Global.UpdateResult = event_e.UpdateResult;
                        break;

                    case UpdateResult.Success:
                        prgDownload.Style = ProgressBarStyle.Blocks;
                        lblFileName.Visible = false;
                        lblPerson.Visible = true;
                        lblPerson.Text = StringResources.LocalizedText060();
                        prgDownload.Maximum = 100;
                        prgDownload.Value = 100;

                        btnCloseCancel.Text = StringResources.LocalizedText046();
                        lblPersendDone.Visible = false;

                        // The update date is stamped before the result is published and the engine
                        // is reloaded.
                        TouchSettings();
                    
                        Global.UpdateResult = UpdateResult.Success;

                        // Refresh Engine
                        if (Global.Proxy != null)
                        {
                            if (Global.Proxy.IsConnected)
                                Global.Proxy.ReloadEngine();
                        }
                        break;
                }

                Logger.AppendLine("Update complete: " + Global.UpdateResult, "ProtectionForm", false);
                    
                // This code already runs on the UI thread, where Invoke simply calls the delegate
                // directly.
                Invoke((Action)GetForm().OverviewPanel.UpdateUpdateStatus);

                // With directClose the form closes now; otherwise the 10000 ms timer closes it
                // about ten seconds later.
                if (_directClose)
                {
                    Close();
                }
                else
                {
                    tmProtection.Enabled = true;
                    tmProtection.Start();
                }

            }), e);
        };

        _updater.UpdateEngine();
    }

    private static void TouchSettings()
    {
        try
        {
            // When settings are not loaded, a fresh Settings is loaded from the same path and the
            // date is written as DateTime.ToBinary's long. Otherwise the in-memory UpdateDate is
            // set. If Global.Settings is null, nothing is written.
            if (Helper.Global.SettingsLoaded == false && Helper.Global.Settings != null)
            {
                var settings = new Settings(Global.Settings.Path);
                settings.Load();
                settings.Set("UpdateDate", DateTime.Now.ToBinary(), false);  
            }
            else if (Global.Settings != null)
            { 
                Global.Settings.UpdateDate = DateTime.Now;
            }
        }
        catch (Exception ex)
        {
            // Only the stack trace is logged, and the exception is swallowed so completion
            // handling continues.
            Logger.AppendLine("TouchSettings: " + ex.StackTrace, String.Empty, false);
        }
    }

    private void UpdateUpdateProgress(SavapiUpdateProgress progress)
    {
        if (IsHandleCreated == false || IsDisposed) return;

        // BeginInvoke queues the update without blocking the Updater thread that raised the event.
        BeginInvoke((UpdateProgressHandler)(e =>
        {
            lblPerson.Visible = true;
            lblFileName.Visible = false;
            lblPersendDone.Visible = true;

            // Dont allow it to go down
            if (_lastPersendDone > e.PercentDone)
                e.PercentDone = _lastPersendDone;

            // We done
            if (e.FilenumberCurrent == e.FilenumberOutOf)
            {
                prgDownload.Value = e.PercentDone;
                lblPersendDone.Text = String.Format("{0}%", e.PercentDone);
                lblPerson.Text = StringResources.LocalizedText008();
                prgDownload.Style = ProgressBarStyle.Marquee;
                lblFileName.Visible = false;
                lblPersendDone.Visible = false;
                lblFileName.Visible = false;
            }
            else
            {
                lblPerson.Text = StringResources.LocalizedText063();
                lblFileName.Visible = true;
                prgDownload.Style = ProgressBarStyle.Blocks;
                prgDownload.Value = e.PercentDone;
                lblPersendDone.Text = String.Format("{0}%", e.PercentDone);
                lblFileName.Text = String.Format("{0} {1} ({2}%)", StringResources.LocalizedText406(), e.Filename, e.PercentCurrentFile);
            }

            // The clamped value is stored, so it acts as the running maximum for later reports.
            _lastPersendDone = e.PercentDone;
        }), progress);
    }

    private void frmProtection_FormClosing(object sender, FormClosingEventArgs e)
    {
        // If user forget close button while the update is running
        cancelRequested = true;
        tmProtection.Stop();
    }

    // Cancel or Close the form
    private void kBtnCancel_Click(object sender, EventArgs e)
    {
        // Any text other than LocalizedText046 means the update is still running and can be
        // cancelled.
        if (btnCloseCancel.Text != StringResources.LocalizedText046())
        {
            cancelRequested = true;
            if (Global.Proxy != null)
            {
                Global.Proxy.CancelUpdate();

                // Wait some time for the cancel process to take in action
                DateTime now = DateTime.Now;

                Cursor.Current = Cursors.WaitCursor;

                // This blocks the UI thread, sleeping 100 ms between checks, until the engine
                // leaves Updating or TimeoutNotExpired(now, 20) fails.
                while (Global.Proxy.AvState == SavapiHelper.SavapiState.Updating && Helper.Helper.TimeoutNotExpired(now, 20))
                {
                    lblProtection.Visible = true;
                    lblProtection.Text = StringResources.LocalizedText251();
                    lblProtection.BringToFront();
                    System.Threading.Thread.Sleep(100);
                }
            }
            Cursor.Current = Cursors.Default;
            lblProtection.Visible = true;
            lblPersendDone.Visible = false;
            lblFileName.Visible = false;
            prgDownload.Visible = false;
            lblPerson.Visible = false;
            lblProtection.Text = StringResources.LocalizedText331();
            lblProtection.BringToFront();
            btnCloseCancel.Text = StringResources.LocalizedText046();

            // The menus are re-enabled here because the completion path that would otherwise do it
            // may not run.
            GetForm().GetClientHost().SetMenuEnabled(true, true);
        }
        else
        {
            // This branch is reached on a second click after completion or cancel; it closes the
            // form with a Cancel result.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }

    private void frmProtection_MouseDown(object sender, MouseEventArgs e)
    {
        WindowHelper.DragWindow(Handle, e.X, e.Y);
    }

    private void frmProtection_Load(object sender, EventArgs e)
    {
        // Disabled for the duration of the update; re-enabled on completion or after a cancel.
        TrayIcon.GetInstance(GetForm()).SetMenuEnabled(false, true);

        if (Owner != null)
        {
            // An Owner that is not a BaseForm throws InvalidCastException here. With no owner, the
            // window is not repositioned.
            BaseForm form = (BaseForm)Owner;
            if (form.WindowState == FormWindowState.Normal && form.Visible)
            {
                WindowHelper.CenterToParent(this, form);
            }
            else
                WindowHelper.CenterToScreen(this);
        }
    }

    private void tmUpdate_Tick(object sender, EventArgs e)
    {
        // Stopping first keeps the timer from firing again while the form closes.
        tmProtection.Stop();
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// lblProtection overlaps the progress area and starts hidden; it is shown only after a failure
    /// or a cancel. Shown is wired to ShowAnyway, which starts the update.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        lblPerson = new KryptonWrapLabel();
        lblPersendDone = new KryptonWrapLabel();
        prgDownload = new ProgressBar();
        lblFileName = new KryptonWrapLabel();
        lblProtection = new KryptonWrapLabel();
        btnCloseCancel = new ScanButton();
        tmProtection = new Timer(components);
        SuspendLayout();
        // 
        // lblPerson
        // 
        lblPerson.AutoSize = false;
        lblPerson.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        lblPerson.ForeColor = Color.White;
        lblPerson.Location = new Point(35, 30);
        lblPerson.Name = "lblPerson";
        lblPerson.Size = new Size(305, 36);
        lblPerson.StateCommon.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        lblPerson.StateCommon.TextColor = Color.White;
        lblPerson.Text = "lblPerson";
        lblPerson.TextAlign = ContentAlignment.BottomLeft;
        lblPerson.Visible = false;
        // 
        // lblPersendDone
        // 
        lblPersendDone.AutoSize = false;
        lblPersendDone.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        lblPersendDone.ForeColor = Color.White;
        lblPersendDone.Location = new Point(340, 48);
        lblPersendDone.Name = "lblPersendDone";
        lblPersendDone.Size = new Size(40, 18);
        lblPersendDone.StateCommon.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        lblPersendDone.StateCommon.TextColor = Color.White;
        lblPersendDone.Text = "lblPersendDone";
        lblPersendDone.TextAlign = ContentAlignment.MiddleRight;
        // 
        // prgDownload
        // 
        prgDownload.Location = new Point(35, 69);
        prgDownload.Name = "prgDownload";
        prgDownload.Size = new Size(330, 10);
        prgDownload.TabIndex = 15;
        // 
        // lblFileName
        // 
        lblFileName.AutoSize = false;
        lblFileName.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        lblFileName.ForeColor = Color.White;
        lblFileName.Location = new Point(35, 85);
        lblFileName.Name = "lblFileName";
        lblFileName.Size = new Size(330, 21);
        lblFileName.StateCommon.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        lblFileName.StateCommon.TextColor = Color.White;
        lblFileName.Text = "lblFileName";
        lblFileName.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lblProtection
        // 
        lblProtection.AutoEllipsis = true;
        lblProtection.AutoSize = false;
        lblProtection.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        lblProtection.ForeColor = Color.White;
        lblProtection.Location = new Point(25, 50);
        lblProtection.Name = "lblProtection";
        lblProtection.Size = new Size(350, 54);
        lblProtection.StateCommon.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        lblProtection.StateCommon.TextColor = Color.White;
        lblProtection.Text = "lblProtection";
        lblProtection.TextAlign = ContentAlignment.MiddleCenter;
        lblProtection.Visible = false;
        // 
        // btnCloseCancel
        // 
        btnCloseCancel.SetTextColor(Color.White);
        btnCloseCancel.SetDisabledTextColor(Color.Gainsboro);
        btnCloseCancel.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        btnCloseCancel.SetDisabledImage(ImageResources.BitmapResource117());
        btnCloseCancel.SetNormalImage(ImageResources.BitmapResource18());
        btnCloseCancel.SetPressedImage(ImageResources.BitmapResource19());
        btnCloseCancel.SetTrackingImage(ImageResources.BitmapResource20());
        btnCloseCancel.Location = new Point(275, 110);
        btnCloseCancel.Name = "btnCloseCancel";
        btnCloseCancel.Size = new Size(110, 25);
        btnCloseCancel.TabIndex = 12;
        btnCloseCancel.AddBtnClickHandler(kBtnCancel_Click);
        // 
        // tmProtection
        // 
        tmProtection.Interval = 10000;
        tmProtection.Tick += tmUpdate_Tick;
        // 
        // UpdateProgressForm
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        BackgroundImage = ImageResources.BitmapResource113();
        BackgroundImageLayout = ImageLayout.Stretch;
        ClientSize = new Size(400, 150);
        Controls.Add(lblProtection);
        Controls.Add(lblFileName);
        Controls.Add(prgDownload);
        Controls.Add(lblPersendDone);
        Controls.Add(lblPerson);
        Controls.Add(btnCloseCancel);
        DoubleBuffered = true;
        FormBorderStyle = FormBorderStyle.None;
        Name = "UpdateProgressForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Update";
        FormClosing += frmProtection_FormClosing;
        Load += frmProtection_Load;
        Shown += ShowAnyway;
        MouseDown += frmProtection_MouseDown;
        ResumeLayout(false);
    }

    /// <summary>
    /// Invoke and BeginInvoke need a concrete delegate type, so the lambdas are cast to these.
    /// </summary>
    private delegate void UpdateProgressHandler(SavapiUpdateProgress progress);

    private delegate void UpdateFinishedHandler(UpdateFinishedEventArgs args);
}
