using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

public sealed partial class MainForm {
  #region Windows Form Designer generated code
    private void InitializeComponent() {
      components = new Container();
      kryptonWrapLabel = new KryptonWrapLabel();
      progressBar = new System.Windows.Forms.ProgressBar();
      cmdDelete = new StyledButton();
      cmdCancel = new StyledButton();
      backgroundWorker = new BackgroundWorker();
      SuspendLayout();
      //
      // kryptonWrapLabel
      //
      kryptonWrapLabel.AutoSize = false;
      kryptonWrapLabel.Font = new Font("Arial", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      kryptonWrapLabel.ForeColor = Palette.Foreground;
      kryptonWrapLabel.Location = new Point(20, 20);
      kryptonWrapLabel.Name = "kryptonWrapLabel";
      kryptonWrapLabel.Size = new Size(380, 60);
      kryptonWrapLabel.StateCommon.Font = new Font("Arial", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      kryptonWrapLabel.StateCommon.TextColor = Palette.Foreground;
      kryptonWrapLabel.Text = string.Empty;
      //
      // progressBar
      //
      progressBar.Location = new Point(20, 90);
      progressBar.Name = "progressBar";
      progressBar.Size = new Size(380, 20);
      progressBar.TabIndex = 2;
      //
      // cmdDelete
      //
      cmdDelete.BackColor = Palette.Accent;
      cmdDelete.Location = new Point(170, 130);
      cmdDelete.Name = "cmdDelete";
      cmdDelete.Size = new Size(110, 25);
      cmdDelete.TabIndex = 0;
      cmdDelete.AddClickHandler(cmdDelete_Click);
      //
      // cmdCancel
      //
      cmdCancel.BackColor = Palette.Divider;
      cmdCancel.Location = new Point(290, 130);
      cmdCancel.Name = "cmdCancel";
      cmdCancel.Size = new Size(110, 25);
      cmdCancel.TabIndex = 1;
      cmdCancel.AddClickHandler(cmdCancel_Click);
      //
      // backgroundWorker
      //
      backgroundWorker.WorkerReportsProgress = true;
      backgroundWorker.WorkerSupportsCancellation = true;
      backgroundWorker.DoWork += backgroundWorker_DoWork;
      backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
      backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
      //
      // MainForm
      //
      AutoScaleDimensions = new SizeF(96F, 96F);
      AutoScaleMode = AutoScaleMode.Dpi;
      BackColor = Palette.Background;
      ClientSize = new Size(420, 175);
      Controls.Add(kryptonWrapLabel);
      Controls.Add(progressBar);
      Controls.Add(cmdDelete);
      Controls.Add(cmdCancel);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "MainForm";
      StartPosition = FormStartPosition.CenterScreen;
      ResumeLayout(false);
    }//InitializeComponent()
  #endregion
}//MainForm class
