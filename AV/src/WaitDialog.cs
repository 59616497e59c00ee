/*
 * A borderless modal form that sits over the main form while an action runs on a background task.
 * The task's continuation ends the dialog by setting DialogResult on the UI thread. A static flag
 * lets RunCancellable refuse a second run, while RunWait ignores it. Once StartCloseTimer is
 * called, the timer checks once a second. It closes with OK when the engine proxy reports Ready,
 * and with Cancel once more than timeoutSeconds (default 20) have passed since Shown. The bar
 * starts as a marquee; StartDeterminate switches it to counted steps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AV;

using ComponentFactory.Krypton.Toolkit;

public sealed class WaitDialog : Form
{
    /// <summary>
    /// Static, so it is shared by every instance. It is set and cleared only by RunCancellable.
    /// </summary>
    static bool isWaiting;

    int timeoutSeconds;
    /// <summary>
    /// Set by the Shown handler, so the timeout counts from display, not from construction.
    /// </summary>
    DateTime shownAt;
    System.ComponentModel.IContainer components;
    KryptonWrapLabel statusLabel;
    System.Windows.Forms.Timer timeoutTimer;
    ProgressBar progressBar;

    public WaitDialog(string statusMsg, BaseForm mainForm)
    {
        InitializeComponent();
        Icon = ImageResources.IconResource59();
        SetStatusMessageColor();

        StartPosition = FormStartPosition.Manual;
        // Centers the dialog over mainForm. A null mainForm throws here.
        DesktopLocation = new Point(mainForm.Location.X + (mainForm.Width / 2) - (Width / 2), mainForm.Location.Y + (mainForm.Height / 2) - (Height / 2));

        statusLabel.Text = statusMsg;
        Owner = mainForm;
        SetTimeoutSeconds(20);
    }

    public static bool IsWaiting()
    {
        return isWaiting;
    }

    static void SetWaiting(bool value)
    {
        isWaiting = value;
    }

    public int GetTimeoutSeconds()
    {
        return timeoutSeconds;
    }

    public void SetTimeoutSeconds(int value)
    {
        timeoutSeconds = value;
    }

    public void StartCloseTimer()
    {
        if (timeoutTimer != null)
        {
            timeoutTimer.Start();
        }
    }

    void SetStatusMessageColor()
    {
        statusLabel.StateCommon.TextColor = ThemeColors.BackgroundWhite;
    }

    /// <summary>
    /// Value is reset first, so a reused bar starts empty whatever max is.
    /// </summary>
    public void StartDeterminate(int max)
    {
        progressBar.Value = 0;
        progressBar.Maximum = max;
        progressBar.Style = ProgressBarStyle.Continuous;
    }

    public void StartMarquee()
    {
        progressBar.Style = ProgressBarStyle.Marquee;
    }

    public void IncrementProgress()
    {
        // Each call adds one step; calls beyond the Maximum set in StartDeterminate make the
        // setter throw.
        progressBar.Value++;
    }

    /// <summary>
    /// Shows a modal wait dialog while myAction runs. Only one runs at a time, and a second call
    /// returns at once. The continuation waits for the dialog handle before closing it through
    /// Invoke. If the token is cancelled, the continuation still runs and clears the waiting flag.
    /// </summary>
    public static void RunCancellable(string statusMsg, BaseForm mainForm, Action myAction, System.Threading.CancellationToken cancelToken)
    {
        if (myAction == null)
        {
            return;
        }

        if (IsWaiting())
        {
            return;
        }

        var twf = new WaitDialog(statusMsg, mainForm);
        // Set before ShowDialog and cleared only in the continuation, so it covers the whole time
        // the dialog is up.
        SetWaiting(true);

        System.Threading.Tasks.Task.Factory.StartNew(myAction, cancelToken).ContinueWith((_) =>
        {
            // The action can finish before ShowDialog creates the handle, and Invoke needs one.
            // For example, a 50 ms action makes this loop sleep once for 200 ms, then close the
            // dialog.
            while ((twf.IsHandleCreated == false))
            {
                System.Threading.Thread.Sleep(200);

                if (cancelToken.IsCancellationRequested)
                {
                    break;
                }
            }
            if (mainForm != null && !mainForm.IsDisposed)
            {
                (twf.IsHandleCreated ? (Control)twf : mainForm).Invoke(new Action(() =>
                {
                    // Setting DialogResult on a modal form makes ShowDialog return.
                    twf.DialogResult = DialogResult.Cancel;
                }));
            }
            SetWaiting(false);
        });
        // Blocks the caller until the continuation closes the dialog.
        twf.ShowDialog();
    }

    /// <summary>
    /// Like RunCancellable, but without the single-instance guard or cancellation. It waits for the
    /// dialog handle with no limit.
    /// </summary>
    internal static void RunWait(string v, BaseForm mainForm, Action loadContentFromMaster)
    {
        var m = mainForm;

        if (loadContentFromMaster == null) return;

        var twf = new WaitDialog(v, m);

        System.Threading.Tasks.Task.Factory.StartNew(loadContentFromMaster).ContinueWith((_) =>
        {
            while ((twf.IsHandleCreated == false))
            {
                System.Threading.Thread.Sleep(200);
            }
            if (m != null && !m.IsDisposed)
            {
                twf.Invoke(new Action(() =>
                {
                    twf.DialogResult = DialogResult.Cancel;
                }));
            }

        });
        twf.ShowDialog();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }


    void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        statusLabel = new KryptonWrapLabel();
        timeoutTimer = new System.Windows.Forms.Timer(components);
        progressBar = new ProgressBar();
        SuspendLayout();
        // 
        // lblStatus
        // 
        statusLabel.AutoEllipsis = true;
        statusLabel.AutoSize = false;
        statusLabel.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
        statusLabel.ForeColor = Color.White;
        statusLabel.Location = new Point(39, 40);
        statusLabel.Name = "lblStatus";
        statusLabel.Size = new Size(320, 82);
        statusLabel.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
        statusLabel.StateCommon.TextColor = Color.White;
        statusLabel.Text = "Please Wait...";
        statusLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // timeOut
        // 
        timeoutTimer.Interval = 1000;
        timeoutTimer.Tick += new EventHandler((_, __) =>
        {
            if (Helper.Global.Proxy != null && Helper.Global.Proxy.AvState == AvSrvEngine.SavapiHelper.SavapiState.Ready)
            {
                timeoutTimer.Stop();
                DialogResult = DialogResult.OK;
                return;
            }
            if ((DateTime.Now - shownAt).TotalSeconds > GetTimeoutSeconds())
            {
                DialogResult = DialogResult.Cancel;
            }
        });
        // 
        // progressBar1
        // 
        progressBar.Location = new Point(25, 125);
        progressBar.Name = "progressBar1";
        progressBar.Size = new Size(344, 5);
        progressBar.Style = ProgressBarStyle.Marquee;
        progressBar.TabIndex = 1;
        // 
        // TimeoutWaitingBox
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        BackgroundImage = ImageResources.BitmapResource113();
        BackgroundImageLayout = ImageLayout.Stretch;
        ClientSize = new Size(400, 150);
        Controls.Add(progressBar);
        Controls.Add(statusLabel);
        Cursor = Cursors.WaitCursor;
        DoubleBuffered = true;
        FormBorderStyle = FormBorderStyle.None;
        Name = "TimeoutWaitingBox";
        ShowInTaskbar = false;
        Text = "TimeoutWaitingBox";

        Shown += new EventHandler((_, __) =>
        {
            shownAt = DateTime.Now;
        });

        ResumeLayout(false);
    }
}
