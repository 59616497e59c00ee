using AvSrvEngine;
using ComponentFactory.Krypton.Toolkit;
using Helper;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Modal progress while the service cleans the checked detections. Once shown it hands
/// Global.Proxy.FoundIssues to the service (Proxy.Clean), advances one step per cleaned file, and on
/// CleanCompleted takes the results back into FoundIssues and calls the owner's
/// FinishCleanDialog, which closes this dialog.
/// </summary>
public sealed class CleanProgressForm : Form
{
    private readonly ScanResultsView owner;
    private KryptonWrapLabel titleLabel;
    private ProgressBar cleanProgress;
    private KryptonWrapLabel fileNameLabel;

    public CleanProgressForm(ScanResultsView owner)
    {
        this.owner = owner;
        InitializeComponent();
        Icon = ImageResources.IconResource59();
    }

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams cp = base.CreateParams;
            cp.ExStyle |= AV.BaseForm.NativeWindowMethods.WsExComposited;
            return cp;
        }
    }

    /// <summary>
    /// Cleaning starts only once the dialog is shown, so the service's callbacks always find a
    /// window to post to.
    /// </summary>
    private void OnShown(object sender, EventArgs e)
    {
        cleanProgress.Maximum = Math.Max(1, Global.Proxy.FoundIssues.Count(issue => issue.Checked));
        cleanProgress.Value = 0;
        fileNameLabel.Text = string.Empty;
        Global.Proxy.ResetEventsForCleaning();
        Global.Proxy.CleanFileCompleted += OnCleanFileCompleted;
        Global.Proxy.CleanCompleted += OnCleanCompleted;
        Global.Proxy.Clean();
    }

    /// <summary>
    /// Called by the service for each cleaned file, on a callback thread.
    /// </summary>
    private void OnCleanFileCompleted(FileStatusData data)
    {
        BeginInvoke((Action)(() =>
        {
            if (cleanProgress.Value < cleanProgress.Maximum)
            {
                cleanProgress.Value++;
            }
            fileNameLabel.Text = data.FileDetails.Name;
        }));
    }

    /// <summary>
    /// The service has written each issue's result back to the file it was given, in the same
    /// order; they are copied onto FoundIssues, where FinishCleanDialog reads them by position.
    /// </summary>
    private void OnCleanCompleted(string path)
    {
        BeginInvoke((Action)(() =>
        {
            Global.Proxy.ResetEventsForCleaning();
            var results = AvServiceEng.DeserializeValues(path);
            for (int i = 0; i < results.Count; i++)
            {
                Global.Proxy.FoundIssues[i].CleanResult = results[i].CleanResult;
            }
            cleanProgress.Value = cleanProgress.Maximum;
            owner.FinishCleanDialog();
        }));
    }

    private void InitializeComponent()
    {
        titleLabel = new KryptonWrapLabel();
        cleanProgress = new ProgressBar();
        fileNameLabel = new KryptonWrapLabel();
        SuspendLayout();
        // 
        // titleLabel
        // 
        titleLabel.AutoSize = false;
        titleLabel.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        titleLabel.ForeColor = Color.White;
        titleLabel.Location = new Point(35, 30);
        titleLabel.Name = "titleLabel";
        titleLabel.Size = new Size(330, 36);
        titleLabel.StateCommon.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        titleLabel.StateCommon.TextColor = Color.White;
        titleLabel.Text = "Cleaning";
        titleLabel.TextAlign = ContentAlignment.BottomLeft;
        // 
        // cleanProgress
        // 
        cleanProgress.Location = new Point(35, 69);
        cleanProgress.Name = "cleanProgress";
        cleanProgress.Size = new Size(330, 10);
        cleanProgress.TabIndex = 15;
        // 
        // fileNameLabel
        // 
        fileNameLabel.AutoEllipsis = true;
        fileNameLabel.AutoSize = false;
        fileNameLabel.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        fileNameLabel.ForeColor = Color.White;
        fileNameLabel.Location = new Point(35, 85);
        fileNameLabel.Name = "fileNameLabel";
        fileNameLabel.Size = new Size(330, 21);
        fileNameLabel.StateCommon.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        fileNameLabel.StateCommon.TextColor = Color.White;
        fileNameLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // CleanProgressForm
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        BackgroundImage = ImageResources.BitmapResource113();
        BackgroundImageLayout = ImageLayout.Stretch;
        ClientSize = new Size(400, 150);
        Controls.Add(fileNameLabel);
        Controls.Add(cleanProgress);
        Controls.Add(titleLabel);
        DoubleBuffered = true;
        FormBorderStyle = FormBorderStyle.None;
        Name = "CleanProgressForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "CleanProgressForm";
        Shown += OnShown;
        ResumeLayout(false);
    }
}
