using System.Windows.Forms;
using AV;

/// <summary>
/// Borderless "please wait" form the main window keeps for loading its logs: a message and a
/// marquee bar. haveLogs and goToFirstLog say what the owner asked it to load.
/// </summary>
public sealed class LoadingForm : Form
{
    private System.ComponentModel.IContainer components = null;
    private Label messageLabel;
    private ProgressBar progressBar;
    private readonly BaseForm owner;
    private readonly bool haveLogs;
    private readonly bool goToFirstLog;

    public LoadingForm(object unknown, BaseForm owner, bool haveLogs, bool goToFirstLog)
    {
        InitializeComponent();
        Icon = ImageResources.IconResource59();
        messageLabel.Text = StringResources.LocalizedText428();
        this.owner = owner;
        this.haveLogs = haveLogs;
        this.goToFirstLog = goToFirstLog;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.messageLabel = new Label();
        this.progressBar = new ProgressBar();
        this.SuspendLayout();
        this.messageLabel.BackColor = System.Drawing.Color.Transparent;
        this.messageLabel.Font = new System.Drawing.Font(StringTable.aip(679453168), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.messageLabel.ForeColor = System.Drawing.Color.White;
        this.messageLabel.Location = new System.Drawing.Point(20, 30);
        this.messageLabel.Size = new System.Drawing.Size(360, 40);
        this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.progressBar.Location = new System.Drawing.Point(20, 90);
        this.progressBar.Size = new System.Drawing.Size(360, 15);
        this.progressBar.Style = ProgressBarStyle.Marquee;
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.BackgroundImage = ImageResources.BitmapResource113();
        this.BackgroundImageLayout = ImageLayout.Stretch;
        this.ClientSize = new System.Drawing.Size(400, 150);
        this.Controls.Add(this.messageLabel);
        this.Controls.Add(this.progressBar);
        this.DoubleBuffered = true;
        this.FormBorderStyle = FormBorderStyle.None;
        this.ShowInTaskbar = false;
        this.ResumeLayout(false);
    }
}
