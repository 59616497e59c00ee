using ComponentFactory.Krypton.Toolkit;

sealed partial class DashboardPanel
{
	private System.ComponentModel.IContainer components;

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.trialStateLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.trialEndLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.protectionStateLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.updateStateLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.realTimeCaptionLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.nextScanLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.productLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.realTimeToggleLink = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.detailsLink = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.infoIcon = new System.Windows.Forms.PictureBox();
		this.scanModeButton = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
		this.scanModeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.quickScanMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.fullScanMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.customScanMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.protectionImage = new System.Windows.Forms.PictureBox();
		this.lastScanLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.statusTablePanel = new GridLayoutPanel();
		this.statusFlowPanel = new FlowPanel();
		this.statusIcon = new System.Windows.Forms.PictureBox();
		this.statusTextLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.statusDetailLabel = new System.Windows.Forms.Label();
		this.updateTablePanel = new DoubleBufferedTablePanel();
		this.updateDateFlowPanel = new FlowPanel();
		this.updateDateLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.updateDateCaptionLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.cleanedTablePanel = new DoubleBufferedTablePanel();
		this.cleanedFlowPanel = new FlowPanel();
		this.cleanedCaptionLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.cleanedCountLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.protectionButton = new RoundImageButton();
		this.updateButton = new RoundImageButton();
		this.scanButton = new RoundImageButton();
		this.forceExitButton = new ActionButtonControl();
		this.exitButton = new ActionButtonControl();
		((System.ComponentModel.ISupportInitialize)(this.infoIcon)).BeginInit();
		this.scanModeMenu.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.protectionImage)).BeginInit();
		this.statusTablePanel.SuspendLayout();
		this.statusFlowPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.statusIcon)).BeginInit();
		this.updateTablePanel.SuspendLayout();
		this.updateDateFlowPanel.SuspendLayout();
		this.cleanedTablePanel.SuspendLayout();
		this.cleanedFlowPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.protectionButton)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.updateButton)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.scanButton)).BeginInit();
		this.SuspendLayout();
		// 
		// trialStateLabel
		// 
		this.trialStateLabel.AutoEllipsis = true;
		this.trialStateLabel.AutoSize = false;
		this.trialStateLabel.Font = new System.Drawing.Font(StringTable.aip(679453168), 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.trialStateLabel.ForeColor = System.Drawing.Color.White;
		this.trialStateLabel.Location = new System.Drawing.Point(620, 50);
		this.trialStateLabel.Name = StringTable.aip(679451904);
		this.trialStateLabel.Size = new System.Drawing.Size(216, 18);
		this.trialStateLabel.StateCommon.Font = new System.Drawing.Font(StringTable.aip(679453168), 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.trialStateLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.trialStateLabel.Text = StringTable.aip(679452001);
		this.trialStateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// trialEndLabel
		// 
		this.trialEndLabel.AutoEllipsis = true;
		this.trialEndLabel.AutoSize = false;
		this.trialEndLabel.Font = new System.Drawing.Font(StringTable.aip(679453168), 13f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.trialEndLabel.ForeColor = System.Drawing.Color.FromArgb(255, 84, 84);
		this.trialEndLabel.Location = new System.Drawing.Point(641, 68);
		this.trialEndLabel.Name = StringTable.aip(679451977);
		this.trialEndLabel.Size = new System.Drawing.Size(195, 23);
		this.trialEndLabel.StateCommon.Font = new System.Drawing.Font(StringTable.aip(679453168), 13f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.trialEndLabel.StateCommon.TextColor = System.Drawing.Color.FromArgb(255, 84, 84);
		this.trialEndLabel.Text = StringTable.aip(679451833);
		this.trialEndLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// protectionStateLabel
		// 
		this.protectionStateLabel.AutoEllipsis = true;
		this.protectionStateLabel.AutoSize = false;
		this.protectionStateLabel.Font = new System.Drawing.Font(StringTable.aip(679453168), 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.protectionStateLabel.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
		this.protectionStateLabel.Location = new System.Drawing.Point(40, 250);
		this.protectionStateLabel.Name = StringTable.aip(679451816);
		this.protectionStateLabel.Size = new System.Drawing.Size(300, 24);
		this.protectionStateLabel.StateCommon.Font = new System.Drawing.Font(StringTable.aip(679453168), 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.protectionStateLabel.Text = StringTable.aip(679451805);
		this.protectionStateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// updateStateLabel
		// 
		this.updateStateLabel.AutoEllipsis = true;
		this.updateStateLabel.AutoSize = false;
		this.updateStateLabel.Font = new System.Drawing.Font(StringTable.aip(679453168), 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.updateStateLabel.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
		this.updateStateLabel.Location = new System.Drawing.Point(650, 250);
		this.updateStateLabel.Name = StringTable.aip(679451891);
		this.updateStateLabel.Size = new System.Drawing.Size(200, 24);
		this.updateStateLabel.StateCommon.Font = new System.Drawing.Font(StringTable.aip(679453168), 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.updateStateLabel.Text = StringTable.aip(679451876);
		this.updateStateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// realTimeCaptionLabel
		// 
		this.realTimeCaptionLabel.AutoEllipsis = true;
		this.realTimeCaptionLabel.AutoSize = false;
		this.realTimeCaptionLabel.Font = new System.Drawing.Font(StringTable.aip(679453168), 9.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.realTimeCaptionLabel.ForeColor = System.Drawing.Color.White;
		this.realTimeCaptionLabel.Location = new System.Drawing.Point(0, 277);
		this.realTimeCaptionLabel.Name = StringTable.aip(679451866);
		this.realTimeCaptionLabel.Size = new System.Drawing.Size(160, 18);
		this.realTimeCaptionLabel.StateCommon.Font = new System.Drawing.Font(StringTable.aip(679453168), 9.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.realTimeCaptionLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.realTimeCaptionLabel.Text = StringTable.aip(679451701);
		this.realTimeCaptionLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// nextScanLabel
		// 
		this.nextScanLabel.AutoEllipsis = true;
		this.nextScanLabel.AutoSize = false;
		this.nextScanLabel.Font = new System.Drawing.Font(StringTable.aip(679453168), 9.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.nextScanLabel.ForeColor = System.Drawing.Color.White;
		this.nextScanLabel.Location = new System.Drawing.Point(265, 147);
		this.nextScanLabel.Name = StringTable.aip(679451692);
		this.nextScanLabel.Size = new System.Drawing.Size(320, 18);
		this.nextScanLabel.StateCommon.Font = new System.Drawing.Font(StringTable.aip(679453168), 9.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.nextScanLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.nextScanLabel.Text = StringTable.aip(679451650);
		this.nextScanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// productLabel
		// 
		this.productLabel.AutoEllipsis = true;
		this.productLabel.AutoSize = false;
		this.productLabel.Font = new System.Drawing.Font(StringTable.aip(679453168), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.productLabel.ForeColor = System.Drawing.Color.White;
		this.productLabel.Location = new System.Drawing.Point(225, 444);
		this.productLabel.Name = StringTable.aip(679451775);
		this.productLabel.Size = new System.Drawing.Size(400, 20);
		this.productLabel.StateCommon.Font = new System.Drawing.Font(StringTable.aip(679453168), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.productLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.productLabel.Text = StringTable.aip(679451752);
		this.productLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.productLabel.Visible = false;
		// 
		// realTimeToggleLink
		// 
		this.realTimeToggleLink.Cursor = System.Windows.Forms.Cursors.Hand;
		this.realTimeToggleLink.Font = new System.Drawing.Font(StringTable.aip(679453168), 9.5f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.realTimeToggleLink.ForeColor = System.Drawing.Color.White;
		this.realTimeToggleLink.Location = new System.Drawing.Point(160, 277);
		this.realTimeToggleLink.MaximumSize = new System.Drawing.Size(190, 36);
		this.realTimeToggleLink.Name = StringTable.aip(679451736);
		this.realTimeToggleLink.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
		this.realTimeToggleLink.Size = new System.Drawing.Size(114, 18);
		this.realTimeToggleLink.StateCommon.Font = new System.Drawing.Font(StringTable.aip(679453168), 9.5f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.realTimeToggleLink.StateCommon.TextColor = System.Drawing.Color.White;
		this.realTimeToggleLink.Text = StringTable.aip(679451701);
		this.realTimeToggleLink.Click += new System.EventHandler(this.OnRealTimeToggleClick);
		// 
		// detailsLink
		// 
		this.detailsLink.AutoSize = false;
		this.detailsLink.Cursor = System.Windows.Forms.Cursors.Hand;
		this.detailsLink.Font = new System.Drawing.Font(StringTable.aip(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.detailsLink.ForeColor = System.Drawing.Color.White;
		this.detailsLink.Location = new System.Drawing.Point(640, 515);
		this.detailsLink.Name = StringTable.aip(679449538);
		this.detailsLink.Size = new System.Drawing.Size(60, 30);
		this.detailsLink.StateCommon.Font = new System.Drawing.Font(StringTable.aip(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.detailsLink.StateCommon.TextColor = System.Drawing.Color.White;
		this.detailsLink.Text = StringTable.aip(679454416);
		this.detailsLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.detailsLink.Click += new System.EventHandler(this.OnDetailsLinkClick);
		// 
		// infoIcon
		// 
		this.infoIcon.BackColor = System.Drawing.Color.Transparent;
		this.infoIcon.Cursor = System.Windows.Forms.Cursors.Hand;
		this.infoIcon.Image = ImageResources.BitmapResource65();
		this.infoIcon.Location = new System.Drawing.Point(560, 520);
		this.infoIcon.Name = StringTable.aip(679449393);
		this.infoIcon.Size = new System.Drawing.Size(20, 20);
		this.infoIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.infoIcon.TabIndex = 134;
		this.infoIcon.TabStop = false;
		this.infoIcon.Click += new System.EventHandler((sender, e) => this.GetMainForm().ShowPanelDialog(this));
		// 
		// scanModeButton
		// 
		this.scanModeButton.ContextMenuStrip = this.scanModeMenu;
		this.scanModeButton.Location = new System.Drawing.Point(365, 389);
		this.scanModeButton.Name = StringTable.aip(679451723);
		this.scanModeButton.OverrideDefault.Back.Color1 = System.Drawing.Color.SlateGray;
		this.scanModeButton.OverrideDefault.Back.Color2 = System.Drawing.Color.SlateGray;
		this.scanModeButton.OverrideDefault.Border.Color1 = System.Drawing.Color.SlateGray;
		this.scanModeButton.OverrideDefault.Border.Color2 = System.Drawing.Color.SlateGray;
		this.scanModeButton.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
		this.scanModeButton.OverrideDefault.Border.Rounding = 0;
		this.scanModeButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
		this.scanModeButton.Size = new System.Drawing.Size(120, 25);
		this.scanModeButton.Splitter = false;
		this.scanModeButton.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(58, 67, 84);
		this.scanModeButton.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(58, 67, 84);
		this.scanModeButton.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(58, 67, 84);
		this.scanModeButton.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(58, 67, 84);
		this.scanModeButton.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
		this.scanModeButton.StateCommon.Border.Rounding = 0;
		this.scanModeButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
		this.scanModeButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.White;
		this.scanModeButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font(StringTable.aip(679453168), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.scanModeButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
		this.scanModeButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
		this.scanModeButton.StateDisabled.Content.ShortText.Color1 = System.Drawing.Color.Gray;
		this.scanModeButton.StateDisabled.Content.ShortText.Color2 = System.Drawing.Color.Silver;
		this.scanModeButton.StateTracking.Back.Color1 = System.Drawing.Color.SlateGray;
		this.scanModeButton.StateTracking.Back.Color2 = System.Drawing.Color.SlateGray;
		this.scanModeButton.StateTracking.Border.Color1 = System.Drawing.Color.SlateGray;
		this.scanModeButton.StateTracking.Border.Color2 = System.Drawing.Color.SlateGray;
		this.scanModeButton.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
		this.scanModeButton.StateTracking.Border.Rounding = 0;
		this.scanModeButton.TabIndex = 349;
		this.scanModeButton.Values.Text = string.Empty;
		// 
		// scanModeMenu
		// 
		this.scanModeMenu.Font = new System.Drawing.Font(StringTable.aip(679452607), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
		this.scanModeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.quickScanMenuItem,
			this.fullScanMenuItem,
			this.customScanMenuItem
		});
		this.scanModeMenu.Name = StringTable.aip(679454364);
		this.scanModeMenu.ShowImageMargin = false;
		this.scanModeMenu.Size = new System.Drawing.Size(119, 70);
		// 
		// quickScanMenuItem
		// 
		this.quickScanMenuItem.Name = StringTable.aip(679452588);
		this.quickScanMenuItem.Size = new System.Drawing.Size(118, 22);
		this.quickScanMenuItem.Tag = StringTable.aip(679451947);
		this.quickScanMenuItem.Text = StringTable.aip(679452545);
		this.quickScanMenuItem.Click += new System.EventHandler(this.OnScanModeItemClick);
		// 
		// fullScanMenuItem
		// 
		this.fullScanMenuItem.Name = StringTable.aip(679452656);
		this.fullScanMenuItem.Size = new System.Drawing.Size(118, 22);
		this.fullScanMenuItem.Tag = StringTable.aip(679451927);
		this.fullScanMenuItem.Text = StringTable.aip(679452642);
		this.fullScanMenuItem.Click += new System.EventHandler(this.OnScanModeItemClick);
		// 
		// customScanMenuItem
		// 
		this.customScanMenuItem.Name = StringTable.aip(679452626);
		this.customScanMenuItem.Size = new System.Drawing.Size(118, 22);
		this.customScanMenuItem.Tag = StringTable.aip(679452126);
		this.customScanMenuItem.Text = StringTable.aip(679452614);
		this.customScanMenuItem.Click += new System.EventHandler(this.OnScanModeItemClick);
		// 
		// protectionImage
		// 
		this.protectionImage.BackColor = System.Drawing.Color.Transparent;
		this.protectionImage.Image = ImageResources.BitmapResource51();
		this.protectionImage.Location = new System.Drawing.Point(40, 304);
		this.protectionImage.Name = StringTable.aip(679452472);
		this.protectionImage.Size = new System.Drawing.Size(210, 110);
		this.protectionImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.protectionImage.TabIndex = 368;
		this.protectionImage.TabStop = false;
		// 
		// lastScanLabel
		// 
		this.lastScanLabel.AutoEllipsis = true;
		this.lastScanLabel.AutoSize = false;
		this.lastScanLabel.Font = new System.Drawing.Font(StringTable.aip(679453168), 9.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lastScanLabel.ForeColor = System.Drawing.Color.White;
		this.lastScanLabel.Location = new System.Drawing.Point(265, 120);
		this.lastScanLabel.Name = StringTable.aip(679452458);
		this.lastScanLabel.Size = new System.Drawing.Size(320, 18);
		this.lastScanLabel.StateCommon.Font = new System.Drawing.Font(StringTable.aip(679453168), 9.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lastScanLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.lastScanLabel.Text = StringTable.aip(679452445);
		this.lastScanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// statusTablePanel
		// 
		this.statusTablePanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.statusTablePanel.AutoSize = true;
		this.statusTablePanel.BackColor = System.Drawing.Color.Transparent;
		this.statusTablePanel.ColumnCount = 1;
		this.statusTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.statusTablePanel.Controls.Add(this.statusFlowPanel, 0, 0);
		this.statusTablePanel.Controls.Add(this.statusDetailLabel, 0, 1);
		this.statusTablePanel.Location = new System.Drawing.Point(435, 10);
		this.statusTablePanel.Margin = new System.Windows.Forms.Padding(0);
		this.statusTablePanel.Name = StringTable.aip(679449266);
		this.statusTablePanel.RowCount = 2;
		this.statusTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.statusTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.statusTablePanel.Size = new System.Drawing.Size(340, 40);
		this.statusTablePanel.TabIndex = 435;
		// 
		// statusFlowPanel
		// 
		this.statusFlowPanel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.statusFlowPanel.AutoSize = true;
		this.statusFlowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.statusFlowPanel.BackColor = System.Drawing.Color.Transparent;
		this.statusFlowPanel.Controls.Add(this.statusIcon);
		this.statusFlowPanel.Controls.Add(this.statusTextLabel);
		this.statusFlowPanel.Location = new System.Drawing.Point(0, 0);
		this.statusFlowPanel.Margin = new System.Windows.Forms.Padding(0);
		this.statusFlowPanel.Name = StringTable.aip(679449243);
		this.statusFlowPanel.Size = new System.Drawing.Size(340, 20);
		this.statusFlowPanel.TabIndex = 412;
		// 
		// statusIcon
		// 
		this.statusIcon.Image = ImageResources.BitmapResource79();
		this.statusIcon.Location = new System.Drawing.Point(0, 0);
		this.statusIcon.Margin = new System.Windows.Forms.Padding(0);
		this.statusIcon.Name = StringTable.aip(679449224);
		this.statusIcon.Size = new System.Drawing.Size(20, 20);
		this.statusIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.statusIcon.TabIndex = 0;
		this.statusIcon.TabStop = false;
		// 
		// statusTextLabel
		// 
		this.statusTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.statusTextLabel.Font = new System.Drawing.Font(StringTable.aip(679453168), 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.statusTextLabel.ForeColor = System.Drawing.Color.White;
		this.statusTextLabel.Location = new System.Drawing.Point(20, 0);
		this.statusTextLabel.Margin = new System.Windows.Forms.Padding(0);
		this.statusTextLabel.Name = StringTable.aip(679449334);
		this.statusTextLabel.Size = new System.Drawing.Size(0, 20);
		this.statusTextLabel.StateCommon.Font = new System.Drawing.Font(StringTable.aip(679453168), 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.statusTextLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.statusTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// statusDetailLabel
		// 
		this.statusDetailLabel.AutoSize = true;
		this.statusDetailLabel.Font = new System.Drawing.Font(StringTable.aip(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.statusDetailLabel.ForeColor = System.Drawing.Color.White;
		this.statusDetailLabel.Location = new System.Drawing.Point(20, 20);
		this.statusDetailLabel.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
		this.statusDetailLabel.Name = StringTable.aip(679449316);
		this.statusDetailLabel.Size = new System.Drawing.Size(0, 18);
		this.statusDetailLabel.TabIndex = 413;
		// 
		// updateTablePanel
		// 
		this.updateTablePanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.updateTablePanel.BackColor = System.Drawing.Color.Transparent;
		this.updateTablePanel.ColumnCount = 2;
		this.updateTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
		this.updateTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.updateTablePanel.Controls.Add(this.updateDateFlowPanel, 1, 0);
		this.updateTablePanel.Controls.Add(this.updateDateCaptionLabel, 0, 0);
		this.updateTablePanel.Location = new System.Drawing.Point(525, 285);
		this.updateTablePanel.Margin = new System.Windows.Forms.Padding(0);
		this.updateTablePanel.Name = StringTable.aip(679452428);
		this.updateTablePanel.RowCount = 1;
		this.updateTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
		this.updateTablePanel.Size = new System.Drawing.Size(325, 36);
		this.updateTablePanel.TabIndex = 424;
		// 
		// updateDateFlowPanel
		// 
		this.updateDateFlowPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.updateDateFlowPanel.AutoSize = true;
		this.updateDateFlowPanel.BackColor = System.Drawing.Color.Transparent;
		this.updateDateFlowPanel.Controls.Add(this.updateDateLabel);
		this.updateDateFlowPanel.Location = new System.Drawing.Point(247, 0);
		this.updateDateFlowPanel.Margin = new System.Windows.Forms.Padding(0);
		this.updateDateFlowPanel.Name = StringTable.aip(679452523);
		this.updateDateFlowPanel.Size = new System.Drawing.Size(78, 36);
		this.updateDateFlowPanel.TabIndex = 425;
		// 
		// updateDateLabel
		// 
		this.updateDateLabel.Font = new System.Drawing.Font(StringTable.aip(679453168), 9.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.updateDateLabel.ForeColor = System.Drawing.Color.White;
		this.updateDateLabel.Location = new System.Drawing.Point(0, 0);
		this.updateDateLabel.Margin = new System.Windows.Forms.Padding(0);
		this.updateDateLabel.Name = StringTable.aip(679452487);
		this.updateDateLabel.Size = new System.Drawing.Size(78, 18);
		this.updateDateLabel.StateCommon.Font = new System.Drawing.Font(StringTable.aip(679453168), 9.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.updateDateLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.updateDateLabel.Text = StringTable.aip(679452351);
		// 
		// updateDateCaptionLabel
		// 
		this.updateDateCaptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.updateDateCaptionLabel.Font = new System.Drawing.Font(StringTable.aip(679453168), 9.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.updateDateCaptionLabel.ForeColor = System.Drawing.Color.White;
		this.updateDateCaptionLabel.Location = new System.Drawing.Point(121, 0);
		this.updateDateCaptionLabel.Margin = new System.Windows.Forms.Padding(0);
		this.updateDateCaptionLabel.Name = StringTable.aip(679452334);
		this.updateDateCaptionLabel.Size = new System.Drawing.Size(126, 18);
		this.updateDateCaptionLabel.StateCommon.Font = new System.Drawing.Font(StringTable.aip(679453168), 9.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.updateDateCaptionLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.updateDateCaptionLabel.Text = StringTable.aip(679452297);
		// 
		// cleanedTablePanel
		// 
		this.cleanedTablePanel.BackColor = System.Drawing.Color.Transparent;
		this.cleanedTablePanel.ColumnCount = 1;
		this.cleanedTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
		this.cleanedTablePanel.Controls.Add(this.cleanedFlowPanel, 0, 0);
		this.cleanedTablePanel.Location = new System.Drawing.Point(2, 467);
		this.cleanedTablePanel.Name = StringTable.aip(679451407);
		this.cleanedTablePanel.RowCount = 1;
		this.cleanedTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
		this.cleanedTablePanel.Size = new System.Drawing.Size(847, 29);
		this.cleanedTablePanel.TabIndex = 399;
		// 
		// cleanedFlowPanel
		// 
		this.cleanedFlowPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.cleanedFlowPanel.AutoSize = true;
		this.cleanedFlowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.cleanedFlowPanel.BackColor = System.Drawing.Color.Transparent;
		this.cleanedFlowPanel.Controls.Add(this.cleanedCaptionLabel);
		this.cleanedFlowPanel.Controls.Add(this.cleanedCountLabel);
		this.cleanedFlowPanel.Location = new System.Drawing.Point(355, 5);
		this.cleanedFlowPanel.Name = StringTable.aip(679452386);
		this.cleanedFlowPanel.Size = new System.Drawing.Size(137, 18);
		this.cleanedFlowPanel.TabIndex = 400;
		// 
		// cleanedCaptionLabel
		// 
		this.cleanedCaptionLabel.AutoEllipsis = true;
		this.cleanedCaptionLabel.Font = new System.Drawing.Font(StringTable.aip(679453168), 9.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.cleanedCaptionLabel.ForeColor = System.Drawing.Color.White;
		this.cleanedCaptionLabel.Location = new System.Drawing.Point(0, 0);
		this.cleanedCaptionLabel.Margin = new System.Windows.Forms.Padding(0);
		this.cleanedCaptionLabel.Name = StringTable.aip(679452379);
		this.cleanedCaptionLabel.Size = new System.Drawing.Size(124, 18);
		this.cleanedCaptionLabel.StateCommon.Font = new System.Drawing.Font(StringTable.aip(679453168), 9.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.cleanedCaptionLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.cleanedCaptionLabel.Text = StringTable.aip(679452210);
		this.cleanedCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// cleanedCountLabel
		// 
		this.cleanedCountLabel.AutoEllipsis = true;
		this.cleanedCountLabel.Font = new System.Drawing.Font(StringTable.aip(679453168), 9.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.cleanedCountLabel.ForeColor = System.Drawing.Color.FromArgb(255, 84, 84);
		this.cleanedCountLabel.Location = new System.Drawing.Point(124, 0);
		this.cleanedCountLabel.Margin = new System.Windows.Forms.Padding(0);
		this.cleanedCountLabel.Name = StringTable.aip(679452204);
		this.cleanedCountLabel.Size = new System.Drawing.Size(13, 18);
		this.cleanedCountLabel.StateCommon.Font = new System.Drawing.Font(StringTable.aip(679453168), 9.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.cleanedCountLabel.StateCommon.TextColor = System.Drawing.Color.FromArgb(255, 84, 84);
		this.cleanedCountLabel.Text = StringTable.aip(679452186);
		this.cleanedCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// protectionButton
		// 
		this.protectionButton.BackColor = System.Drawing.Color.Transparent;
		this.protectionButton.Cursor = System.Windows.Forms.Cursors.Hand;
		this.protectionButton.SetUseHoverColors(false);
		this.protectionButton.Image = ImageResources.BitmapResource24();
		this.protectionButton.SetDisabledImage(null);
		this.protectionButton.SetNormalImage(ImageResources.BitmapResource24());
		this.protectionButton.SetCheckedImage(ImageResources.BitmapResource26());
		this.protectionButton.SetHoverImage(ImageResources.BitmapResource25());
		this.protectionButton.SetChecked(false);
		this.protectionButton.Location = new System.Drawing.Point(15, 250);
		this.protectionButton.Name = StringTable.aip(679452162);
		this.protectionButton.Size = new System.Drawing.Size(25, 25);
		this.protectionButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.protectionButton.TabIndex = 384;
		this.protectionButton.TabStop = false;
		this.protectionButton.Text = null;
		this.protectionButton.SetTextAlignment(System.Drawing.ContentAlignment.MiddleCenter);
		this.protectionButton.SetCheckedTextColor(System.Drawing.Color.White);
		this.protectionButton.SetNormalTextColor(System.Drawing.Color.White);
		this.protectionButton.SetDisabledTextColor(System.Drawing.Color.FromArgb(80, 255, 255, 255));
		this.protectionButton.SetTextFont(new System.Drawing.Font(StringTable.aip(679453168), 14f));
		this.protectionButton.Click += new System.EventHandler(this.OnProtectionButtonClick);
		// 
		// updateButton
		// 
		this.updateButton.BackColor = System.Drawing.Color.Transparent;
		this.updateButton.Cursor = System.Windows.Forms.Cursors.Hand;
		this.updateButton.SetUseHoverColors(false);
		this.updateButton.Image = ImageResources.BitmapResource27();
		this.updateButton.SetDisabledImage(null);
		this.updateButton.SetNormalImage(ImageResources.BitmapResource27());
		this.updateButton.SetCheckedImage(ImageResources.BitmapResource32());
		this.updateButton.SetHoverImage(ImageResources.BitmapResource31());
		this.updateButton.SetChecked(false);
		this.updateButton.Location = new System.Drawing.Point(625, 250);
		this.updateButton.Name = StringTable.aip(679452272);
		this.updateButton.Size = new System.Drawing.Size(25, 25);
		this.updateButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.updateButton.TabIndex = 383;
		this.updateButton.TabStop = false;
		this.updateButton.Text = null;
		this.updateButton.SetTextAlignment(System.Drawing.ContentAlignment.MiddleCenter);
		this.updateButton.SetCheckedTextColor(System.Drawing.Color.White);
		this.updateButton.SetNormalTextColor(System.Drawing.Color.White);
		this.updateButton.SetDisabledTextColor(System.Drawing.Color.FromArgb(80, 255, 255, 255));
		this.updateButton.SetTextFont(new System.Drawing.Font(StringTable.aip(679453168), 14f));
		this.updateButton.Click += new System.EventHandler(this.OnUpdateButtonClick);
		// 
		// scanButton
		// 
		this.scanButton.BackColor = System.Drawing.Color.Transparent;
		this.scanButton.SetUseHoverColors(false);
		this.scanButton.Image = ImageResources.BitmapResource103();
		this.scanButton.SetDisabledImage(null);
		this.scanButton.SetNormalImage(ImageResources.BitmapResource103());
		this.scanButton.SetCheckedImage(ImageResources.BitmapResource104());
		this.scanButton.SetHoverImage(ImageResources.BitmapResource102());
		this.scanButton.SetChecked(false);
		this.scanButton.Location = new System.Drawing.Point(350, 207);
		this.scanButton.Name = StringTable.aip(679452256);
		this.scanButton.Size = new System.Drawing.Size(150, 150);
		this.scanButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.scanButton.TabIndex = 382;
		this.scanButton.TabStop = false;
		this.scanButton.Text = StringTable.aip(679452270);
		this.scanButton.SetTextAlignment(System.Drawing.ContentAlignment.MiddleCenter);
		this.scanButton.SetCheckedTextColor(System.Drawing.Color.White);
		this.scanButton.SetNormalTextColor(System.Drawing.Color.White);
		this.scanButton.SetDisabledTextColor(System.Drawing.Color.FromArgb(80, 255, 255, 255));
		this.scanButton.SetTextFont(new System.Drawing.Font(StringTable.aip(679453168), 14f));
		this.scanButton.Click += new System.EventHandler(this.OnScanButtonClick);
		// 
		// forceExitButton
		// 
		this.forceExitButton.BackColor = System.Drawing.Color.Transparent;
		this.forceExitButton.Cursor = System.Windows.Forms.Cursors.Hand;
		this.forceExitButton.Location = new System.Drawing.Point(775, 0);
		this.forceExitButton.Name = StringTable.aip(679449431);
		this.forceExitButton.Size = new System.Drawing.Size(30, 20);
		this.forceExitButton.TabIndex = 8;
		this.forceExitButton.AddBtnClickHandler(new System.EventHandler((sender, e) => this.GetMainForm().ForceExit()));
		// 
		// exitButton
		// 
		this.exitButton.BackColor = System.Drawing.Color.Transparent;
		this.exitButton.Cursor = System.Windows.Forms.Cursors.Hand;
		this.exitButton.Location = new System.Drawing.Point(805, 0);
		this.exitButton.Name = StringTable.aip(679449410);
		this.exitButton.Size = new System.Drawing.Size(45, 20);
		this.exitButton.TabIndex = 7;
		this.exitButton.AddBtnClickHandler(new System.EventHandler((sender, e) => this.GetMainForm().OnExitRequested()));
		// 
		// DashboardPanel
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.BackgroundImage = ImageResources.BitmapResource77();
		this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.Controls.Add(this.statusTablePanel);
		this.Controls.Add(this.updateTablePanel);
		this.Controls.Add(this.cleanedTablePanel);
		this.Controls.Add(this.protectionButton);
		this.Controls.Add(this.updateButton);
		this.Controls.Add(this.scanButton);
		this.Controls.Add(this.lastScanLabel);
		this.Controls.Add(this.protectionImage);
		this.Controls.Add(this.scanModeButton);
		this.Controls.Add(this.infoIcon);
		this.Controls.Add(this.detailsLink);
		this.Controls.Add(this.realTimeToggleLink);
		this.Controls.Add(this.productLabel);
		this.Controls.Add(this.nextScanLabel);
		this.Controls.Add(this.realTimeCaptionLabel);
		this.Controls.Add(this.updateStateLabel);
		this.Controls.Add(this.protectionStateLabel);
		this.Controls.Add(this.trialEndLabel);
		this.Controls.Add(this.trialStateLabel);
		this.Controls.Add(this.forceExitButton);
		this.Controls.Add(this.exitButton);
		this.DoubleBuffered = true;
		this.Name = StringTable.aip(679452251);
		this.Size = new System.Drawing.Size(850, 550);
		this.MouseDown += new System.Windows.Forms.MouseEventHandler((sender, e) => this.GetMainForm().DragWindow(e));
		((System.ComponentModel.ISupportInitialize)(this.infoIcon)).EndInit();
		this.scanModeMenu.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.protectionImage)).EndInit();
		this.statusTablePanel.ResumeLayout(false);
		this.statusTablePanel.PerformLayout();
		this.statusFlowPanel.ResumeLayout(false);
		this.statusFlowPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.statusIcon)).EndInit();
		this.updateTablePanel.ResumeLayout(false);
		this.updateTablePanel.PerformLayout();
		this.updateDateFlowPanel.ResumeLayout(false);
		this.updateDateFlowPanel.PerformLayout();
		this.cleanedTablePanel.ResumeLayout(false);
		this.cleanedTablePanel.PerformLayout();
		this.cleanedFlowPanel.ResumeLayout(false);
		this.cleanedFlowPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.protectionButton)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.updateButton)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.scanButton)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private ActionButtonControl exitButton;
	private ActionButtonControl forceExitButton;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel trialStateLabel;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel trialEndLabel;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel protectionStateLabel;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel updateStateLabel;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel realTimeCaptionLabel;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel updateDateCaptionLabel;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel nextScanLabel;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel productLabel;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel realTimeToggleLink;
	public ComponentFactory.Krypton.Toolkit.KryptonWrapLabel statusTextLabel;
	public ComponentFactory.Krypton.Toolkit.KryptonWrapLabel detailsLink;
	public System.Windows.Forms.PictureBox infoIcon;
	public ComponentFactory.Krypton.Toolkit.KryptonDropButton scanModeButton;
	private System.Windows.Forms.PictureBox protectionImage;
	private System.Windows.Forms.ContextMenuStrip scanModeMenu;
	private System.Windows.Forms.ToolStripMenuItem quickScanMenuItem;
	private System.Windows.Forms.ToolStripMenuItem fullScanMenuItem;
	private System.Windows.Forms.ToolStripMenuItem customScanMenuItem;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel lastScanLabel;
	private RoundImageButton scanButton;
	private RoundImageButton updateButton;
	private RoundImageButton protectionButton;
	private FlowPanel cleanedFlowPanel;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel cleanedCaptionLabel;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel cleanedCountLabel;
	private DoubleBufferedTablePanel cleanedTablePanel;
	private FlowPanel statusFlowPanel;
	public System.Windows.Forms.PictureBox statusIcon;
	private DoubleBufferedTablePanel updateTablePanel;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel updateDateLabel;
	private FlowPanel updateDateFlowPanel;
	private GridLayoutPanel statusTablePanel;
	public System.Windows.Forms.Label statusDetailLabel;
}
