/*
 * Runs an engine update behind a borderless splash window and shows its progress and result. When
 * the form is shown, UpdateCompleted starts RunUpdate on a background task. RunUpdate subscribes
 * to Updater events and marshals them to the UI thread: progress goes to UpdateProgress through
 * BeginInvoke, and the finish event goes to ShowSuccessMessage through Invoke. The launchfailed
 * flag then decides the ending: the form closes at once, or a 7-second timer closes it.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Helper;
using SavapiNET;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Bo;
using AvSrvEngine;

public sealed class UpdateDialog : Form
{
	private Updater updater;
	/// <summary>
	/// Read at the end of ShowSuccessMessage: true closes the form at once, false starts the timer.
	/// UpToDate clears it and unlisted results set it, but Success leaves it alone. For example, a
	/// dialog built with true that gets Success closes right after showing the completed state.
	/// </summary>
	private bool launchfailed;
	/// <summary>
	/// Set by the FormClosing handler; it is volatile so other threads read the current value.
	/// </summary>
	public volatile bool IsClosing;
	/// <summary>
	/// Highest overall percent shown so far, so the progress bar never moves backwards.
	/// </summary>
	private int oldProgress;
	/// <summary>
	/// Reset when the form is shown and incremented for each finish event.
	/// </summary>
	private int counter;
	private IContainer components;
	private System.Windows.Forms.Timer timer;
	private KryptonWrapLabel label1;
	private KryptonWrapLabel labelFile;
	private KryptonWrapLabel labelLine3;
	private KryptonWrapLabel labelLine2;
	private ProgressBar progressBar1;
	private ScanButton closeButton;

	public UpdateDialog(bool e)
	{
		this.StartPosition = FormStartPosition.CenterScreen;
		this.launchfailed = e;
		this.IsClosing = false;
		this.oldProgress = 0;
		this.InitializeComponent();
		this.Icon = ImageResources.IconResource59();
		this.label1.Text = string.Empty;
		this.closeButton.Text = StringResources.LocalizedText046();
		this.labelLine2.Visible = true;
		this.labelLine2.Text = StringResources.LocalizedText252();
		this.labelFile.Visible = false;
		this.labelLine3.Visible = false;
		this.labelFile.Text = StringResources.LocalizedText325();
		this.progressBar1.Maximum = 100;
		this.progressBar1.Style = ProgressBarStyle.Marquee;
		this.CustomizeControls();
		this.Load += OnLoad;
	}

	private void OnLoad(object sender, EventArgs e)
	{
		this.labelLine2.Text = StringResources.LocalizedText252();
		this.labelLine2.Visible = true;
		this.progressBar1.Style = ProgressBarStyle.Marquee;
	}

	protected override CreateParams CreateParams
	{
		get
		{
			var cp = base.CreateParams;
			// WS_EX_COMPOSITED paints the window and its children double-buffered, which reduces
			// flicker while labels change often.
			cp.ExStyle |= AV.BaseForm.NativeWindowMethods.WsExComposited;
			return cp;
		}
	}

	private void CustomizeControls()
	{
		PaletteWrapLabel labelLine3_StateCommon = labelLine3.StateCommon;
		PaletteWrapLabel labelLine2_StateCommon = labelLine2.StateCommon;
		// Runs after InitializeComponent, so DarkSlate replaces the White text colour set there on
		// all four labels.
		this.labelFile.StateCommon.TextColor = this.label1.StateCommon.TextColor = ThemeColors.DarkSlate;
		Color textColor;
		labelLine2_StateCommon.TextColor = textColor = this.labelFile.StateCommon.TextColor;
		labelLine3_StateCommon.TextColor = textColor;
	}

	private void UpdateCompleted(object sender, EventArgs e)
	{
	    this.counter = 0;
	    // Briefly setting TopMost raises the window above others, then clearing it lets other
	    // windows cover it again.
	    TopMost = true;
	    // ReSharper disable once UnusedVariable
	    var task = Task.Factory.StartNew(this.RunUpdate);
	    TopMost = false;
	    this.BringToFront();
	}

	private void ShowSuccessMessage(UpdateFinishedEventArgs e)
	{
		++this.counter;
		UpdateResult updateResult = e.UpdateResult;
		switch (updateResult)
		{
			case UpdateResult.UpToDate:
				{
					this.label1.Visible = true;
					this.label1.Text = StringResources.LocalizedText055();
					this.progressBar1.Visible = false;
					this.closeButton.Visible = true;
					this.closeButton.Text = StringResources.LocalizedText046();
					this.labelLine3.Visible = false;
					Helper.Global.UpdateResult = e.UpdateResult;
                    this.launchfailed = false;
				    break;
                }
			// Failed closes immediately, skipping the log line and the timer.
			case UpdateResult.Failed:
				Close();
				return;
			case UpdateResult.Success:
				{
					this.progressBar1.Style = ProgressBarStyle.Blocks;
					this.labelFile.Visible = false;
					this.labelLine2.Visible = true;
					this.labelLine2.Text = StringResources.LocalizedText060();
					this.progressBar1.Maximum = 100;
					this.progressBar1.Value = 100;
					this.closeButton.Text = StringResources.LocalizedText046();
					this.labelLine3.Visible = false;
					Helper.Global.UpdateResult = UpdateResult.Success;
				    SetLastUpdateDate();
				    break;
                }
			default:
				this.launchfailed = true;
				break;
		}
		Logger.AppendLine("An update response came from the network server: " + Helper.Global.UpdateResult.ToString(), "***UPDATE***", false);
		if (this.launchfailed)
		{
			Close();
		}
		else
		{
			this.timer.Enabled = true;
			this.timer.Start();
		}
	}

    private static void SetLastUpdateDate()
    {
        try
        {
            // If settings are not loaded in memory, a fresh Settings object is loaded from the
            // same path and the date is stored as a DateTime.ToBinary long. Otherwise the loaded
            // object's property is set. Any error is only logged.
            if (!Helper.Global.SettingsLoaded && Helper.Global.Settings != null)
            {
                var settings1 = new Settings(Helper.Global.Settings.Path);
                settings1.Load();
                settings1.Set("UpdateDate", DateTime.Now.ToBinary(), false);
            }
            else if (Helper.Global.Settings != null)
                Helper.Global.Settings.UpdateDate = DateTime.Now;
        }
        catch (Exception ex)
        {
            Logger.AppendLine("Error updating settings (database date): " + ex.StackTrace, string.Empty, false);
        }
    }

    private void HandleUpdatesProgress(SavapiUpdateProgress e)
	{
		// BeginInvoke needs a live window handle, so events before creation or after disposal are
		// dropped. BeginInvoke queues the call and does not block the updater thread.
		if (!this.IsHandleCreated || this.IsDisposed)
			return;
		this.BeginInvoke(new UpdateProgressHandler(this.UpdateProgress), new object[1] { e });
	}

	private void UpdateProgress(SavapiUpdateProgress e)
	{
	    this.labelLine2.Visible = true;
	    this.labelFile.Visible = false;
	    // This changes the event object itself. For example, oldProgress 40 and an event at 35
	    // display as 40.
	    if (this.oldProgress > e.PercentDone)
	        e.PercentDone = this.oldProgress;
	    // On the last file, the bar takes the final overall value and then switches to marquee
	    // while the update finishes. The percent label ends up hidden.
	    if (e.FilenumberCurrent == e.FilenumberOutOf)
	    {
	        this.progressBar1.Value = e.PercentDone;
	        this.labelLine3.Visible = true;
	        this.labelLine3.Text = string.Format("{0}%", (e.PercentDone));
	        this.labelLine2.Text = StringResources.LocalizedText008();
	        this.progressBar1.Style = ProgressBarStyle.Marquee;
	        this.labelFile.Visible = false;
	        this.labelLine3.Visible = false;
	        this.labelFile.Visible = false;
	    }
	    else
	    {
	        this.labelLine2.Text = StringResources.LocalizedText063();
	        this.labelFile.Visible = true;
	        this.progressBar1.Style = ProgressBarStyle.Blocks;
	        this.progressBar1.Value = e.PercentDone;
	        this.labelLine3.Visible = true;
	        this.labelLine3.Text = string.Format("{0}%", e.PercentDone);
	        // Shows the prefix text, the file name and the per-file percent, for example
	        // "<prefix>file.dat (50%)".
	        this.labelFile.Text = string.Format("{0}{1} ({2}%)", StringResources.LocalizedText406(), e.Filename, e.PercentCurrentFile);
	    }
	    this.oldProgress = e.PercentDone;
	}

	public static void ShowWhileRunning(string aname, Action action, CancellationToken ctoken)
	{
		if (action == null)
			return;
		var updateDialog = new UpdateDialog(true);
		// ReSharper disable once UnusedVariable
		var task = Task.Factory.StartNew(action, ctoken).ContinueWith(delegate
		    {
		        while (!updateDialog.IsHandleCreated)
		        {
		            Thread.Sleep(200);
		            if (ctoken.IsCancellationRequested)
		                break;
		        }
		    }, ctoken);
		updateDialog.ShowDialog();
	}

	private void FormLoaded(object sender, EventArgs e)
	{
	}

	private void InitializeComponent()
	{
		this.components = (new Container());
		this.timer = new System.Windows.Forms.Timer(this.components);
		this.label1 = new KryptonWrapLabel();
		this.labelFile = new KryptonWrapLabel();
		this.progressBar1 = new ProgressBar();
		this.labelLine3 = new KryptonWrapLabel();
		this.labelLine2 = new KryptonWrapLabel();
		this.closeButton = new ScanButton();
		this.SuspendLayout();
		this.timer.Interval = 7000;
		this.timer.Tick += this.HearbeatTimerEvent;
		this.label1.AutoEllipsis = true;
		this.label1.AutoSize = false;
		this.label1.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.label1.ForeColor = Color.White;
		this.label1.Location = new Point(82, 201);
		this.label1.Name = "label1";
		this.label1.Size = new Size(431, 54);
		this.label1.StateCommon.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.label1.StateCommon.TextColor = Color.White;
		this.label1.Text = "label1";
		this.label1.TextAlign = ContentAlignment.MiddleCenter;
		this.label1.Visible = false;
		this.labelFile.AutoSize = false;
		this.labelFile.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.labelFile.ForeColor = Color.White;
		this.labelFile.Location = new Point(92, 236);
		this.labelFile.Name = "labelFile";
		this.labelFile.Size = new Size(411, 21);
		this.labelFile.StateCommon.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.labelFile.StateCommon.TextColor = Color.White;
		this.labelFile.Text = "labelFile";
		this.labelFile.TextAlign = ContentAlignment.MiddleCenter;
		this.progressBar1.Location = new Point(92, 220);
		this.progressBar1.Name = "progressBar";
		this.progressBar1.Size = new Size(411, 10);
		this.progressBar1.TabIndex = 20;
		this.labelLine3.AutoSize = false;
		this.labelLine3.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.labelLine3.ForeColor = Color.White;
		this.labelLine3.Location = new Point(397, 199);
		this.labelLine3.Name = "labelPercent";
		this.labelLine3.Size = new Size(121, 18);
		this.labelLine3.StateCommon.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.labelLine3.StateCommon.TextColor = Color.White;
		this.labelLine3.Text = "%";
		this.labelLine3.TextAlign = ContentAlignment.MiddleRight;
		this.labelLine2.AutoSize = false;
		this.labelLine2.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.labelLine2.ForeColor = Color.White;
		this.labelLine2.Location = new Point(92, 181);
		this.labelLine2.Name = "labelLine2";
		this.labelLine2.Size = new Size(386, 36);
		this.labelLine2.StateCommon.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.labelLine2.StateCommon.TextColor = Color.White;
		this.labelLine2.Text = "labelLine2";
		this.labelLine2.TextAlign = ContentAlignment.BottomLeft;
		this.labelLine2.Visible = false;
		this.closeButton.SetTextColor(Color.White);
		this.closeButton.SetDisabledTextColor(Color.Gainsboro);
		this.closeButton.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 204);
		this.closeButton.SetDisabledImage(ImageResources.BitmapResource117());
		this.closeButton.SetNormalImage(ImageResources.BitmapResource18());
		this.closeButton.SetPressedImage(ImageResources.BitmapResource19());
		this.closeButton.SetTrackingImage(ImageResources.BitmapResource20());
		this.closeButton.Location = new Point(242, 351);
		this.closeButton.Name = "btnCancel";
		this.closeButton.Size = new Size(110, 25);
		this.closeButton.TabIndex = 12;
		this.closeButton.Visible = false;
		this.closeButton.AddBtnClickHandler(delegate
												{
													this.DialogResult = DialogResult.Cancel;
													Close();
												});
		this.AutoScaleDimensions = new SizeF(96f, 96f);
		this.AutoScaleMode = AutoScaleMode.Dpi;
		this.BackgroundImage = ImageResources.BitmapResource83();
		this.BackgroundImageLayout = ImageLayout.Stretch;
		this.ClientSize = new Size(600, 400);
		this.Controls.Add((this.label1));
		this.Controls.Add((this.labelFile));
		this.Controls.Add((this.progressBar1));
		this.Controls.Add((this.labelLine3));
		this.Controls.Add((this.labelLine2));
		this.Controls.Add((this.closeButton));
		this.DoubleBuffered = true;
		this.FormBorderStyle = FormBorderStyle.None;
		this.Name = "LaunchDialog";
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = @"IXNETEC Antivirus";
		this.FormClosing += delegate
		  {
			  this.IsClosing = true;
		  };
		this.Load += this.FormLoaded;
		this.Shown += this.UpdateCompleted;
		this.MouseDown += delegate(object sender, MouseEventArgs e)
												{
													WindowHelper.DragWindow(Handle, e.X, e.Y);
												};
		this.ResumeLayout(false);
	}

	#region Updates

	private int RunUpdate()
	{
		updater = new Updater();
		updater.ErrorExpired += Helper.Helper.LicenseErrorExpired;
		updater.OnUpdateProgress += this.HandleUpdatesProgress;
		updater.UpdateFinished += delegate(object sender, UpdateFinishedEventArgs e)
									{
										{
											if (IsHandleCreated && !IsDisposed && !Disposing)
											{
												// Invoke is synchronous, so the updater thread waits
												// until the UI has handled the result.
												Invoke(new UpdateFinishedHandler(this.ShowSuccessMessage), new object[1] { e });
											}
										}
									};
		// Runs on the background thread started in UpdateCompleted. The method returns 1 whatever
		// the outcome.
		updater.UpdateEngine();
		return 1;
	}
	#endregion

	private void HearbeatTimerEvent(object sender, EventArgs e)
	{
		// The timer is stopped first so it fires only once.
		timer.Stop();
		Close();
	}

	#region Cleanup

	[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "<Pending>")]
	protected override void Dispose(bool disposing)
	{
		// components owns the timer, so disposing it also releases the timer.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#endregion

	private delegate void UpdateFinishedHandler(UpdateFinishedEventArgs e);

	private delegate void UpdateProgressHandler(SavapiUpdateProgress e);
}
