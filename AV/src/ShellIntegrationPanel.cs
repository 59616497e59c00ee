/*
 * Shows a fixed-size themed panel whose checkbox reflects whether the right-click scan entry is
 * installed. Toggling the checkbox runs a helper executable with an enable or disable argument,
 * waits for it to exit, then re-reads the installed state. Registration and trial flags decide
 * whether a toggle is carried out or reverted with a registration dialog. RefreshState also uses
 * them to decide whether an existing integration is removed. Before any button, link or drag
 * input, SetBaseForm must supply the host form, because those handlers all forward to it.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing;
using AV;
using System.Diagnostics;
using System.IO;

/// <summary>
/// Panel for switching the file manager's right-click scan entry on or off. After the trial runs
/// out, unregistered users are blocked from changing it.
/// </summary>
public sealed class ShellIntegrationPanel : UserControl
{
	/// <summary>
	/// Host form that receives exit, drag, navigation, tray-menu and registration-dialog requests.
	/// </summary>
	private BaseForm baseForm;

	private System.ComponentModel.IContainer components;

	public ShellIntegrationPanel()
	{
		// Must come first: it creates every control that the lines below set text on, and it
		// attaches the checkbox handler that SyncCheckBox later detaches and reattaches.
		InitializeComponent();
		((System.Windows.Forms.Control)this.titleLabel).Text = StringResources.LocalizedText340();
		((System.Windows.Forms.Control)this.subtitleLabel).Text = StringResources.LocalizedText341();
		((System.Windows.Forms.Control)this.descriptionLabel).Text = StringResources.LocalizedText364();
		((System.Windows.Forms.Control)this.noteLabel).Text = (((System.Windows.Forms.Control)this.shellOptionLabel).Text = StringResources.LocalizedText363());
		((System.Windows.Forms.Control)this.shellOptionLabel).Text = StringResources.LocalizedText364();
		((System.Windows.Forms.Control)this.noteCaptionLabel).Text = StringResources.LocalizedText366();
		((System.Windows.Forms.Control)this.headingLabel).Text = StringResources.LocalizedText338();
		((System.Windows.Forms.Control)this.linkLabel).Text = StringResources.LocalizedText035();
		this.toolsButton.Text = StringResources.LocalizedText013();
		((System.Windows.Forms.Control)this.detailsLabel).Text = StringResources.LocalizedText365();
		// Set the checkbox from the real install state before the panel is shown, with no change
		// handler attached.
		SyncCheckBox();
		// Runs last, so its palette colours replace the red and white text colours that
		// InitializeComponent gave these labels.
		ApplyThemeColors();
	}

	/// <summary>
	/// Chains to the default constructor first, so the designer controls already exist when these
	/// extra controls are added on top.
	/// </summary>
	public ShellIntegrationPanel(KryptonWrapLabel label1, KryptonWrapLabel label2, KryptonWrapLabel label3, KryptonWrapLabel label4, KryptonWrapLabel label5, KryptonWrapLabel label6, KryptonWrapLabel label7, PictureBox pictureBox, KryptonBorderEdge borderEdge1, KryptonBorderEdge borderEdge2) : this()
	{
		// The ten passed controls are appended after the designer's own. The second label is then
		// hidden, so it sits in the collection but is not drawn.
		base.Controls.Add(label1);
		base.Controls.Add(label2);
		base.Controls.Add(label3);
		base.Controls.Add(label4);
		base.Controls.Add(label5);
		base.Controls.Add(label6);
		base.Controls.Add(label7);
		base.Controls.Add(pictureBox);
		base.Controls.Add(borderEdge1);
		base.Controls.Add(borderEdge2);
		((System.Windows.Forms.Control)label2).Visible = false;
	}


	/// <summary>
	/// Forces the host to exit through ForceExit.
	/// </summary>
	private ActionButtonControl exitButton;

	/// <summary>
	/// Goes through the host's OnExitRequested rather than ForceExit.
	/// </summary>
	private ActionButtonControl closeButton;

	private KryptonWrapLabel subtitleLabel;

	private KryptonWrapLabel titleLabel;

	private KryptonWrapLabel headingLabel;

	private KryptonWrapLabel descriptionLabel;

	private KryptonWrapLabel detailsLabel;

	private KryptonWrapLabel noteCaptionLabel;

	private KryptonWrapLabel noteLabel;

	/// <summary>
	/// After every SyncCheckBox, Checked equals Helper.Helper.RightClickInstalled. Only user clicks
	/// reach ShellCheckBox_CheckedChanged.
	/// </summary>
	private KryptonCheckBox shellCheckBox;

	private KryptonWrapLabel shellOptionLabel;

	private ScanButton toolsButton;

	private global::System.Windows.Forms.PictureBox iconBox;

	/// <summary>
	/// Clicking it opens the host form's tray menu.
	/// </summary>
	public KryptonWrapLabel linkLabel;

	private FlowPanel statusFlowPanel;

	public PictureBox iconPictureBox;

	public KryptonWrapLabel captionLabel;

	public global::System.Windows.Forms.Label detailLabel;

	/// <summary>
	/// Two-row grid near the top right. Row 0 is statusFlowPanel holding iconPictureBox and
	/// captionLabel, and row 1 is detailLabel.
	/// </summary>
	private GridLayoutPanel statusLayoutPanel;

	private void ApplyThemeColors()
	{
		// Title and note caption share one theme colour. Every other label gets the second colour
		// through the chained assignments below.
		this.noteCaptionLabel.StateCommon.TextColor = (this.titleLabel.StateCommon.TextColor = ThemeColors.AccentTeal);
		PaletteWrapLabel stateCommon = this.subtitleLabel.StateCommon;
		PaletteWrapLabel stateCommon2 = this.descriptionLabel.StateCommon;
		PaletteWrapLabel stateCommon3 = this.noteLabel.StateCommon;
		PaletteWrapLabel stateCommon4 = this.shellOptionLabel.StateCommon;
		PaletteWrapLabel stateCommon5 = this.headingLabel.StateCommon;
		Color color;
		Color color2;
		Color color3;
		// Trace of the chain: detailsLabel gets BackgroundWhite, and that value passes through
		// color3, color and color2 into linkLabel, headingLabel, shellOptionLabel, noteLabel,
		// subtitleLabel and descriptionLabel.
		this.linkLabel.StateCommon.TextColor = (color3 = (this.detailsLabel.StateCommon.TextColor = ThemeColors.BackgroundWhite));
		stateCommon5.TextColor = (color = color3);
		stateCommon4.TextColor = (color2 = color);
		stateCommon3.TextColor = (color3 = color2);
		stateCommon.TextColor = (stateCommon2.TextColor = color3);
	}

	/// <summary>
	/// The handler is detached while Checked is set, so reflecting the installed state never runs
	/// the install or uninstall process.
	/// </summary>
	private void SyncCheckBox()
	{
		this.shellCheckBox.CheckedChanged -= new EventHandler(this.ShellCheckBox_CheckedChanged);
		bool rightClickInstalled = Helper.Helper.RightClickInstalled;
		this.shellCheckBox.Checked = rightClickInstalled;
		this.shellCheckBox.CheckedChanged += new EventHandler(this.ShellCheckBox_CheckedChanged);
	}

	/// <summary>
	/// An unregistered user whose trial has expired loses an enabled integration here. It is
	/// removed, not just unticked.
	/// </summary>
	public void RefreshState()
	{
		// Syncing first means the Checked test below sees the real installed state, not a leftover
		// tick.
		this.SyncCheckBox();
		bool isRegistered = Helper.Global.IsRegistered;
		if (!isRegistered)
		{
			bool trialExpired = Helper.Global.TrialExpired;
			if (trialExpired)
			{
				// Registered users and users still in trial keep what is installed. This
				// expired-unregistered case reaches SetShellIntegration(false), which blocks until
				// the helper exits and then syncs again.
				bool @checked = this.shellCheckBox.Checked;
				if (@checked)
				{
					this.SetShellIntegration(false);
				}
			}
		}
	}

	/// <summary>
	/// Null until SetBaseForm is called. Every button and mouse handler here dereferences it, so
	/// SetBaseForm must run before the panel takes input.
	/// </summary>
	private BaseForm GetBaseForm()
	{
		return this.baseForm;
	}

	public void SetBaseForm(BaseForm form)
	{
		this.baseForm = form;
	}

	private void ExitButton_Click(object sender, EventArgs args)
	{
		this.GetBaseForm().ForceExit();
	}

	private void Panel_MouseDown(object sender, MouseEventArgs args)
	{
		this.GetBaseForm().DragWindow(args);
	}

	private void ShellCheckBox_CheckedChanged(object sender, EventArgs args)
	{
		// A registered user and an unregistered user still in trial both end in
		// SetShellIntegration with the new Checked value.
		bool isRegistered = Helper.Global.IsRegistered;
		if (isRegistered)
		{
			this.SetShellIntegration(this.shellCheckBox.Checked);
			return;
		}
		bool trialExpired = Helper.Global.TrialExpired;
		// The trial has expired, so the user's toggle is undone. The handler is detached during
		// the revert so that flipping Checked back does not re-enter this method.
		if (trialExpired)
		{
			// The dialog opens before the revert, so while it is shown the checkbox still displays
			// the user's new value.
			this.GetBaseForm().ShowRegistrationDialog();
			this.shellCheckBox.CheckedChanged -= new EventHandler(this.ShellCheckBox_CheckedChanged);
			// Checked already holds the new value, so negating it restores the old one: a tick
			// from false to true goes back to false.
			this.shellCheckBox.Checked = !this.shellCheckBox.Checked;
			this.shellCheckBox.CheckedChanged += new EventHandler(this.ShellCheckBox_CheckedChanged);
			return;
		}
		this.SetShellIntegration(this.shellCheckBox.Checked);
	}

	private void SetShellIntegration(bool enable)
	{
		// The helper executable is expected next to the running program.
		ProcessStartInfo processStartInfo = new ProcessStartInfo(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), StringTable.aip(679423234)));
		bool vistaAndAbove = Helper.Helper.VistaAndAbove;
		// The verb is set only on Vista and later. Earlier systems start the helper with the
		// default verb.
		if (vistaAndAbove)
		{
			processStartInfo.Verb = StringTable.aip(679466944);
		}
		Process process = new Process
		{
			EnableRaisingEvents = true,
			StartInfo = processStartInfo
		};
		// The two branches differ only in Arguments. Both start the same executable, wait for it
		// and ignore failures.
		if (enable)
		{
			processStartInfo.Arguments = StringTable.aip(679465967);
			try
			{
				process.Start();
				// This blocks the UI thread until the helper exits. A failed start or a declined
				// prompt is swallowed here.
				process.WaitForExit();
			}
			catch
			{
			}
		}
		else
		{
			processStartInfo.Arguments = StringTable.aip(679464551);
			try
			{
				process.Start();
				process.WaitForExit();
			}
			catch
			{
			}
		}
		// Re-reading the installed state makes the checkbox show what actually happened, whether
		// or not the helper succeeded.
		this.SyncCheckBox();
	}

	protected override void Dispose(bool disposing)
	{
		// Only the container is disposed here; child controls are left to base.Dispose.
		bool flag = disposing && this.components != null;
		if (flag)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Layout is suspended while controls are built and resumed at the end. Positions assume the
	/// 850 by 550 size at 96 DPI, and AutoScaleMode.Dpi rescales them on other displays. The
	/// CheckedChanged handler attached here is the one that SyncCheckBox and the revert path detach
	/// and reattach.
	/// </summary>
	private void InitializeComponent()
	{
		this.subtitleLabel = new KryptonWrapLabel();
		this.titleLabel = new KryptonWrapLabel();
		this.headingLabel = new KryptonWrapLabel();
		this.descriptionLabel = new KryptonWrapLabel();
		this.detailsLabel = new KryptonWrapLabel();
		this.noteCaptionLabel = new KryptonWrapLabel();
		this.noteLabel = new KryptonWrapLabel();
		this.shellCheckBox = new KryptonCheckBox();
		this.shellOptionLabel = new KryptonWrapLabel();
		this.iconBox = new global::System.Windows.Forms.PictureBox();
		this.linkLabel = new KryptonWrapLabel();
		this.toolsButton = new ScanButton();
		this.exitButton = new ActionButtonControl();
		this.closeButton = new ActionButtonControl();
		this.statusLayoutPanel = new GridLayoutPanel();
		this.statusFlowPanel = new FlowPanel();
		this.iconPictureBox = new global::System.Windows.Forms.PictureBox();
		this.captionLabel = new KryptonWrapLabel();
		this.detailLabel = new global::System.Windows.Forms.Label();
		((global::System.ComponentModel.ISupportInitialize)this.iconBox).BeginInit();
		this.statusLayoutPanel.SuspendLayout();
		this.statusFlowPanel.SuspendLayout();
		((global::System.ComponentModel.ISupportInitialize)this.iconPictureBox).BeginInit();
		base.SuspendLayout();
		((System.Windows.Forms.Label)this.subtitleLabel).AutoEllipsis = true;
		((System.Windows.Forms.Control)this.subtitleLabel).AutoSize = false;
		((System.Windows.Forms.Control)this.subtitleLabel).Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
		((System.Windows.Forms.Control)this.subtitleLabel).ForeColor = Color.White;
		((System.Windows.Forms.Control)this.subtitleLabel).Location = new Point(0, 114);
		((System.Windows.Forms.Control)this.subtitleLabel).Name = StringTable.aip(679422128);
		((System.Windows.Forms.Control)this.subtitleLabel).Size = new Size(850, 36);
		this.subtitleLabel.StateCommon.Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.subtitleLabel.StateCommon.TextColor = Color.White;
		((System.Windows.Forms.Control)this.subtitleLabel).Text = StringTable.aip(679422124);
		((System.Windows.Forms.Label)this.subtitleLabel).TextAlign = ContentAlignment.TopCenter;
		((System.Windows.Forms.Label)this.titleLabel).AutoEllipsis = true;
		((System.Windows.Forms.Control)this.titleLabel).AutoSize = false;
		((System.Windows.Forms.Control)this.titleLabel).Font = new Font(StringTable.aip(679453168), 14f, FontStyle.Bold, GraphicsUnit.Point, 238);
		((System.Windows.Forms.Control)this.titleLabel).ForeColor = Color.FromArgb(255, 84, 84);
		((System.Windows.Forms.Control)this.titleLabel).Location = new Point(125, 80);
		((System.Windows.Forms.Control)this.titleLabel).Name = StringTable.aip(679422175);
		((System.Windows.Forms.Control)this.titleLabel).Size = new Size(600, 24);
		this.titleLabel.StateCommon.Font = new Font(StringTable.aip(679453168), 14f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.titleLabel.StateCommon.TextColor = Color.FromArgb(255, 84, 84);
		((System.Windows.Forms.Control)this.titleLabel).Text = StringTable.aip(679422003);
		((System.Windows.Forms.Label)this.titleLabel).TextAlign = ContentAlignment.MiddleCenter;
		((System.Windows.Forms.Label)this.headingLabel).AutoEllipsis = true;
		((System.Windows.Forms.Control)this.headingLabel).AutoSize = false;
		((System.Windows.Forms.Control)this.headingLabel).Font = new Font(StringTable.aip(679453168), 13f, FontStyle.Bold, GraphicsUnit.Point, 238);
		((System.Windows.Forms.Control)this.headingLabel).ForeColor = Color.White;
		((System.Windows.Forms.Control)this.headingLabel).Location = new Point(225, 206);
		((System.Windows.Forms.Control)this.headingLabel).Name = StringTable.aip(679422334);
		((System.Windows.Forms.Control)this.headingLabel).Size = new Size(400, 23);
		this.headingLabel.StateCommon.Font = new Font(StringTable.aip(679453168), 13f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.headingLabel.StateCommon.TextColor = Color.White;
		((System.Windows.Forms.Control)this.headingLabel).Text = StringTable.aip(679422297);
		((System.Windows.Forms.Label)this.headingLabel).TextAlign = ContentAlignment.MiddleCenter;
		((System.Windows.Forms.Label)this.descriptionLabel).AutoEllipsis = true;
		((System.Windows.Forms.Control)this.descriptionLabel).AutoSize = false;
		((System.Windows.Forms.Control)this.descriptionLabel).Font = new Font(StringTable.aip(679453168), 11f, FontStyle.Regular, GraphicsUnit.Point, 238);
		((System.Windows.Forms.Control)this.descriptionLabel).ForeColor = Color.White;
		((System.Windows.Forms.Control)this.descriptionLabel).Location = new Point(0, 234);
		((System.Windows.Forms.Control)this.descriptionLabel).Name = StringTable.aip(679423349);
		((System.Windows.Forms.Control)this.descriptionLabel).Size = new Size(850, 40);
		this.descriptionLabel.StateCommon.Font = new Font(StringTable.aip(679453168), 11f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.descriptionLabel.StateCommon.TextColor = Color.White;
		((System.Windows.Forms.Control)this.descriptionLabel).Text = StringTable.aip(679423331);
		((System.Windows.Forms.Label)this.descriptionLabel).TextAlign = ContentAlignment.TopCenter;
		((System.Windows.Forms.Label)this.detailsLabel).AutoEllipsis = true;
		((System.Windows.Forms.Control)this.detailsLabel).AutoSize = false;
		((System.Windows.Forms.Control)this.detailsLabel).Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
		((System.Windows.Forms.Control)this.detailsLabel).ForeColor = Color.White;
		((System.Windows.Forms.Control)this.detailsLabel).Location = new Point(0, 283);
		((System.Windows.Forms.Control)this.detailsLabel).Name = StringTable.aip(679423117);
		((System.Windows.Forms.Control)this.detailsLabel).Size = new Size(850, 90);
		this.detailsLabel.StateCommon.Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.detailsLabel.StateCommon.TextColor = Color.White;
		((System.Windows.Forms.Label)this.detailsLabel).TextAlign = ContentAlignment.TopCenter;
		((System.Windows.Forms.Control)this.noteCaptionLabel).AutoSize = false;
		((System.Windows.Forms.Control)this.noteCaptionLabel).Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
		((System.Windows.Forms.Control)this.noteCaptionLabel).ForeColor = Color.FromArgb(255, 84, 84);
		((System.Windows.Forms.Control)this.noteCaptionLabel).Location = new Point(0, 392);
		((System.Windows.Forms.Control)this.noteCaptionLabel).Name = StringTable.aip(679423201);
		((System.Windows.Forms.Control)this.noteCaptionLabel).Size = new Size(140, 18);
		this.noteCaptionLabel.StateCommon.Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.noteCaptionLabel.StateCommon.TextColor = Color.FromArgb(255, 84, 84);
		((System.Windows.Forms.Control)this.noteCaptionLabel).Text = StringTable.aip(679423185);
		((System.Windows.Forms.Label)this.noteCaptionLabel).TextAlign = ContentAlignment.MiddleRight;
		((System.Windows.Forms.Label)this.noteLabel).AutoEllipsis = true;
		((System.Windows.Forms.Control)this.noteLabel).AutoSize = false;
		((System.Windows.Forms.Control)this.noteLabel).Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
		((System.Windows.Forms.Control)this.noteLabel).ForeColor = Color.White;
		((System.Windows.Forms.Control)this.noteLabel).Location = new Point(140, 392);
		((System.Windows.Forms.Control)this.noteLabel).Name = StringTable.aip(679470348);
		((System.Windows.Forms.Control)this.noteLabel).Size = new Size(710, 36);
		this.noteLabel.StateCommon.Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.noteLabel.StateCommon.TextColor = Color.White;
		((System.Windows.Forms.Control)this.noteLabel).Text = StringTable.aip(679423198);
		this.shellCheckBox.Images.CheckedDisabled = ImageResources.BitmapResource119();
		this.shellCheckBox.Images.CheckedNormal = ImageResources.BitmapResource118();
		this.shellCheckBox.Images.CheckedPressed = ImageResources.BitmapResource118();
		this.shellCheckBox.Images.CheckedTracking = ImageResources.BitmapResource118();
		this.shellCheckBox.Images.UncheckedDisabled = ImageResources.BitmapResource121();
		this.shellCheckBox.Images.UncheckedNormal = ImageResources.BitmapResource120();
		this.shellCheckBox.Images.UncheckedPressed = ImageResources.BitmapResource120();
		this.shellCheckBox.Images.UncheckedTracking = ImageResources.BitmapResource120();
		this.shellCheckBox.LabelStyle = LabelStyle.NormalControl;
		((System.Windows.Forms.Control)this.shellCheckBox).Location = new Point(113, 431);
		((System.Windows.Forms.Control)this.shellCheckBox).Name = StringTable.aip(679423073);
		((global::ComponentFactory.Krypton.Toolkit.VisualControlBase)this.shellCheckBox).PaletteMode = PaletteMode.ProfessionalSystem;
		((System.Windows.Forms.Control)this.shellCheckBox).Size = new Size(21, 15);
		((System.Windows.Forms.Control)this.shellCheckBox).TabIndex = 282;
		this.shellCheckBox.Values.Text = string.Empty;
		this.shellCheckBox.CheckedChanged += new EventHandler(this.ShellCheckBox_CheckedChanged);
		((System.Windows.Forms.Label)this.shellOptionLabel).AutoEllipsis = true;
		((System.Windows.Forms.Control)this.shellOptionLabel).AutoSize = false;
		((System.Windows.Forms.Control)this.shellOptionLabel).Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
		((System.Windows.Forms.Control)this.shellOptionLabel).ForeColor = Color.White;
		((System.Windows.Forms.Control)this.shellOptionLabel).Location = new Point(140, 429);
		((System.Windows.Forms.Control)this.shellOptionLabel).Name = StringTable.aip(679470412);
		((System.Windows.Forms.Control)this.shellOptionLabel).Size = new Size(710, 36);
		this.shellOptionLabel.StateCommon.Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.shellOptionLabel.StateCommon.TextColor = Color.White;
		((System.Windows.Forms.Control)this.shellOptionLabel).Text = StringTable.aip(679423198);
		this.iconBox.BackColor = Color.Transparent;
		this.iconBox.Image = ImageResources.BitmapResource128();
		this.iconBox.Location = new Point(405, 160);
		this.iconBox.Name = StringTable.aip(679449186);
		this.iconBox.Size = new Size(40, 40);
		this.iconBox.SizeMode = PictureBoxSizeMode.StretchImage;
		this.iconBox.TabIndex = 316;
		this.iconBox.TabStop = false;
		((System.Windows.Forms.Control)this.linkLabel).AutoSize = false;
		((System.Windows.Forms.Control)this.linkLabel).Cursor = Cursors.Hand;
		((System.Windows.Forms.Control)this.linkLabel).Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
		((System.Windows.Forms.Control)this.linkLabel).ForeColor = Color.White;
		((System.Windows.Forms.Control)this.linkLabel).Location = new Point(640, 515);
		((System.Windows.Forms.Control)this.linkLabel).Name = StringTable.aip(679449538);
		((System.Windows.Forms.Control)this.linkLabel).Size = new Size(60, 30);
		this.linkLabel.StateCommon.Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.linkLabel.StateCommon.TextColor = Color.White;
		((System.Windows.Forms.Control)this.linkLabel).Text = StringTable.aip(679454416);
		((System.Windows.Forms.Label)this.linkLabel).TextAlign = ContentAlignment.MiddleLeft;
		((System.Windows.Forms.Control)this.linkLabel).Click += delegate(object sender, EventArgs args)
		{
			this.GetBaseForm().ShowTrayMenu();
		};
		this.toolsButton.SetTextColor(Color.White);
		this.toolsButton.SetDisabledTextColor(Color.Gainsboro);
		this.toolsButton.Font = new Font(StringTable.aip(679453168), 9f, FontStyle.Bold, GraphicsUnit.Point, 204);
		this.toolsButton.SetDisabledImage(ImageResources.BitmapResource117());
		this.toolsButton.SetNormalImage(ImageResources.BitmapResource18());
		this.toolsButton.SetPressedImage(ImageResources.BitmapResource19());
		this.toolsButton.SetTrackingImage(ImageResources.BitmapResource20());
		this.toolsButton.Location = new Point(715, 470);
		this.toolsButton.Name = StringTable.aip(679449108);
		this.toolsButton.Size = new Size(100, 25);
		this.toolsButton.TabIndex = 299;
		this.toolsButton.AddBtnClickHandler(delegate(object sender, EventArgs args)
		{
			this.GetBaseForm().ShowView(NavigationTarget.Tools);
		});
		this.exitButton.BackColor = Color.Transparent;
		this.exitButton.Cursor = Cursors.Hand;
		this.exitButton.Location = new Point(775, 0);
		this.exitButton.Name = StringTable.aip(679449431);
		this.exitButton.Size = new Size(30, 20);
		this.exitButton.TabIndex = 9;
		this.exitButton.AddBtnClickHandler(new EventHandler(this.ExitButton_Click));
		this.closeButton.BackColor = Color.Transparent;
		this.closeButton.Cursor = Cursors.Hand;
		this.closeButton.Location = new Point(805, 0);
		this.closeButton.Name = StringTable.aip(679449410);
		this.closeButton.Size = new Size(45, 20);
		this.closeButton.TabIndex = 8;
		this.closeButton.AddBtnClickHandler(delegate(object sender, EventArgs args)
		{
			this.GetBaseForm().OnExitRequested();
		});
		this.statusLayoutPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);
		this.statusLayoutPanel.AutoSize = true;
		this.statusLayoutPanel.BackColor = Color.Transparent;
		this.statusLayoutPanel.ColumnCount = 1;
		this.statusLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		this.statusLayoutPanel.Controls.Add(this.statusFlowPanel, 0, 0);
		this.statusLayoutPanel.Controls.Add(this.detailLabel, 0, 1);
		this.statusLayoutPanel.Location = new Point(435, 10);
		this.statusLayoutPanel.Margin = new Padding(0);
		this.statusLayoutPanel.Name = StringTable.aip(679449266);
		this.statusLayoutPanel.RowCount = 2;
		this.statusLayoutPanel.RowStyles.Add(new RowStyle());
		this.statusLayoutPanel.RowStyles.Add(new RowStyle());
		this.statusLayoutPanel.Size = new Size(340, 40);
		this.statusLayoutPanel.TabIndex = 436;
		this.statusFlowPanel.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
		this.statusFlowPanel.AutoSize = true;
		this.statusFlowPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.statusFlowPanel.BackColor = Color.Transparent;
		this.statusFlowPanel.Controls.Add(this.iconPictureBox);
		this.statusFlowPanel.Controls.Add(this.captionLabel);
		this.statusFlowPanel.Location = new Point(0, 0);
		this.statusFlowPanel.Margin = new Padding(0);
		this.statusFlowPanel.Name = StringTable.aip(679449243);
		this.statusFlowPanel.Size = new Size(340, 20);
		this.statusFlowPanel.TabIndex = 412;
		this.iconPictureBox.Image = ImageResources.BitmapResource79();
		this.iconPictureBox.Location = new Point(0, 0);
		this.iconPictureBox.Margin = new Padding(0);
		this.iconPictureBox.Name = StringTable.aip(679449224);
		this.iconPictureBox.Size = new Size(20, 20);
		this.iconPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
		this.iconPictureBox.TabIndex = 0;
		this.iconPictureBox.TabStop = false;
		((System.Windows.Forms.Control)this.captionLabel).Anchor = AnchorStyles.Left;
		((System.Windows.Forms.Control)this.captionLabel).Font = new Font(StringTable.aip(679453168), 11f, FontStyle.Regular, GraphicsUnit.Point, 238);
		((System.Windows.Forms.Control)this.captionLabel).ForeColor = Color.White;
		((System.Windows.Forms.Control)this.captionLabel).Location = new Point(20, 0);
		((System.Windows.Forms.Control)this.captionLabel).Margin = new Padding(0);
		((System.Windows.Forms.Control)this.captionLabel).Name = StringTable.aip(679449334);
		((System.Windows.Forms.Control)this.captionLabel).Size = new Size(0, 20);
		this.captionLabel.StateCommon.Font = new Font(StringTable.aip(679453168), 11f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.captionLabel.StateCommon.TextColor = Color.White;
		((System.Windows.Forms.Label)this.captionLabel).TextAlign = ContentAlignment.MiddleLeft;
		this.detailLabel.AutoSize = true;
		this.detailLabel.Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.detailLabel.ForeColor = Color.White;
		this.detailLabel.Location = new Point(20, 20);
		this.detailLabel.Margin = new Padding(20, 0, 0, 0);
		this.detailLabel.Name = StringTable.aip(679449316);
		this.detailLabel.Size = new Size(0, 18);
		this.detailLabel.TabIndex = 413;
		this.AutoScaleDimensions = new SizeF(96f, 96f);
		this.AutoScaleMode = AutoScaleMode.Dpi;
		this.BackgroundImage = ImageResources.BitmapResource77();
		this.BackgroundImageLayout = ImageLayout.Stretch;
		base.Controls.Add(this.statusLayoutPanel);
		base.Controls.Add(this.linkLabel);
		base.Controls.Add(this.iconBox);
		base.Controls.Add(this.toolsButton);
		base.Controls.Add(this.shellOptionLabel);
		base.Controls.Add(this.shellCheckBox);
		base.Controls.Add(this.noteLabel);
		base.Controls.Add(this.noteCaptionLabel);
		base.Controls.Add(this.detailsLabel);
		base.Controls.Add(this.descriptionLabel);
		base.Controls.Add(this.headingLabel);
		base.Controls.Add(this.subtitleLabel);
		base.Controls.Add(this.titleLabel);
		base.Controls.Add(this.exitButton);
		base.Controls.Add(this.closeButton);
		base.DoubleBuffered = true;
		base.Name = StringTable.aip(679423087);
		base.Size = new Size(850, 550);
		base.MouseDown += new MouseEventHandler(this.Panel_MouseDown);
		((global::System.ComponentModel.ISupportInitialize)this.iconBox).EndInit();
		this.statusLayoutPanel.ResumeLayout(false);
		this.statusLayoutPanel.PerformLayout();
		this.statusFlowPanel.ResumeLayout(false);
		this.statusFlowPanel.PerformLayout();
		((global::System.ComponentModel.ISupportInitialize)this.iconPictureBox).EndInit();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
