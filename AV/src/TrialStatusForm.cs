/*
 * Builds a borderless 600x400 status dialog that shows either the days left before an activation
 * expires or the days left in a trial. The constructor works out one day count, fills the 30-box
 * day bar from it and fills the scanned and cleaned totals from the scan history. When the trial
 * is nearly over, it also swaps in warning images. The click handlers pass work to the main form
 * given to the constructor and then close the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using AV;
using ComponentFactory.Krypton.Toolkit;
using Setup;


public sealed class TrialStatusForm : Form
{
	public TrialStatusForm(BaseForm mainForm, bool isActivated)
	{
		// The click handlers use mainForm without a null check, so the caller must pass a real
		// form.
		this.SetMainForm(mainForm);
		this.InitializeComponent();
		base.Icon = ImageResources.IconResource59();
		// This text is replaced further down by a formatted version that includes the day count,
		// so the raw text never reaches the screen.
		this.titleLabel.Text = StringResources.LocalizedText250();
		this.leftCaptionLabel.Text = StringResources.LocalizedText248();
		this.middleCaptionLabel.Text = StringResources.LocalizedText249();
		this.rightCaptionLabel.Text = StringResources.LocalizedText246();
		this.trialNoticeLabel.Text = StringResources.LocalizedText247();
		this.upgradeLinkLabel.Text = StringResources.LocalizedText245();
		this.buyButton.Text = StringResources.LocalizedText264();
		int num;
		if (isActivated)
		{
			TimeSpan timeSpan = Helper.Global.ExpirationDate.Subtract(DateTime.Now);
			// Convert.ToInt32 rounds to nearest, with halves going to even: 2.7 days gives 3, 6.5
			// gives 6. An expiry in the past gives a negative count.
			num = Convert.ToInt32(timeSpan.TotalDays);
		}
		else
		{
			// In trial mode the count is the trial length minus the days already used: a 30-day
			// trial on its 12th day gives 18.
			num = Helper.Global.TrialWillLastDays - Helper.Helper.TrialDays();
		}
		// ResetDays must run first because HighlightDays only ever colours boxes on, never back to
		// white.
		this.ResetDays();
		// Activated mode fills TrialWillLastDays minus days left; trial mode fills days used. A
		// count of zero or less fills nothing.
		this.HighlightDays(isActivated ? (Helper.Global.TrialWillLastDays - num) : Helper.Helper.TrialDays());
		// The resource string gets the day count, the label name and a newline as arguments 0, 1
		// and 2. string.Format ignores any of these it has no placeholder for.
		this.titleLabel.Text = string.Format(StringResources.LocalizedText250(), num, Setup.LabelSetup.LabelName, Environment.NewLine);
		// Only this label clamps a negative count to 0; the title above receives the raw value.
		this.daysLeftLabel.Text = ((num < 0) ? "0" : num.ToString());
		// A new History is read from the settings directory each time the dialog is built, so the
		// totals reflect its contents at that moment.
		AvSrvEngine.History history = new AvSrvEngine.History(Helper.Global.Settings.HistoryDirectory);
		// Under "#,#" a total of zero becomes an empty string, and 1234567 becomes 1,234,567 in
		// en-US.
		this.scannedCountLabel.Text = history.TotalFilesScanned.ToString("#,#", CultureInfo.CurrentCulture);
		this.cleanedCountLabel.Text = history.TotalFilesCleaned.ToString("#,#", CultureInfo.CurrentCulture);
		// A trial with 7 or fewer days left, including an expired one, gets the warning background
		// and button images.
		if (num <= 7 && !isActivated)
		{
			base.BackgroundImage = ImageResources.BitmapResource97();
			this.buyButton.StateNormal.Back.Image = ImageResources.BitmapResource16();
			this.buyButton.StatePressed.Back.Image = ImageResources.BitmapResource17();
			this.buyButton.StateTracking.Back.Image = ImageResources.BitmapResource15();
		}
		// These chained assignments replace the designer's red and white text colours with the
		// theme's teal and white. Each label's StateCommon.TextColor gets its theme colour in
		// turn.
		Color textColor = (this.scannedCountLabel.StateCommon.TextColor = (this.cleanedCountLabel.StateCommon.TextColor = (this.daysLeftLabel.StateCommon.TextColor = (this.trialNoticeLabel.StateCommon.TextColor = ThemeColors.TealHighlight))));
		Color textColor2 = (this.titleLabel.StateCommon.TextColor = (this.leftCaptionLabel.StateCommon.TextColor = (this.middleCaptionLabel.StateCommon.TextColor = (this.rightCaptionLabel.StateCommon.TextColor = (this.messageLabel.StateCommon.TextColor = (this.upgradeLinkLabel.StateCommon.TextColor = ThemeColors.BackgroundWhite))))));
		// The designer hides both labels, so they stay hidden unless this constructor runs.
		this.upgradeLinkLabel.Visible = true;
		this.trialNoticeLabel.Visible = true;
		if (isActivated)
		{
			this.messageLabel.Text = StringResources.LocalizedText456();
		}
		else
		{
			this.messageLabel.Text = string.Format(StringResources.LocalizedText061(), Setup.LabelSetup.LabelName);
		}
		// The handler is attached last, so the raise-to-front step only runs once all content is
		// in place.
		this.Shown += new EventHandler(this.OnFormShown);
	}

	private void OnFormShown(object sender, EventArgs e)
	{
		// Setting TopMost and then clearing it raises the dialog above other windows once without
		// pinning it there; the sleep blocks the UI thread for 100 ms.
		base.TopMost = true;
		Thread.Sleep(100);
		base.TopMost = false;
	}

	protected override CreateParams CreateParams
	{
		get
		{
			CreateParams createParams = base.CreateParams;
			// 0x02000000 is WS_EX_COMPOSITED, which paints the form and all child controls
			// off-screen together to cut flicker over the stretched background image.
			createParams.ExStyle |= BaseForm.NativeWindowMethods.WsExComposited;
			return createParams;
		}
	}

	private BaseForm GetMainForm()
	{
		return this.mainForm;
	}

	private void SetMainForm(BaseForm form)
	{
		this.mainForm = form;
	}

	/// <summary>
	/// Boxes are found by control Name ("picDay1" to "picDay30"), not by field name, so renaming a
	/// box's Name drops it from the bar.
	/// </summary>
	private void HighlightDays(int count)
	{
		// The counter goes up before the name is built, so a count of 3 colours picDay1 to
		// picDay3. A count above 30 looks up names such as picDay31, finds no control, and skips
		// them.
		int i = 0;
		while (i < count)
		{
			i++;
			string key = string.Format("picDay{0}", i);
			PictureBox pictureBox = this.Controls[key] as PictureBox;
			if (pictureBox != null)
			{
				pictureBox.BackColor = ThemeColors.TealHighlight;
			}
		}
	}

	private void ResetDays()
	{
		try
		{
			// The loop covers exactly picDay1 to picDay30; any exception raised here is caught and
			// ignored, leaving the bar as it was.
			for (int i = 1; i <= 30; i++)
			{
				string key = string.Format("picDay{0}", i);
				PictureBox pictureBox = this.Controls[key] as PictureBox;
				if (pictureBox != null)
				{
					pictureBox.BackColor = Color.White;
				}
			}
		}
		catch (Exception)
		{
		}
	}

	private void OnCloseClick(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Both the trial notice label and the upgrade link label are wired to this handler.
	/// </summary>
	private void OnTrialNoticeClick(object sender, EventArgs e)
	{
		this.GetMainForm().ShowUpgradeDialog();
		Close();
	}

	/// <summary>
	/// Opens the product page first, then the upgrade dialog, then closes this form.
	/// </summary>
	private void OnBuyButtonClick(object sender, EventArgs e)
	{
		this.GetMainForm().OpenProductPage();
		this.GetMainForm().ShowUpgradeDialog();
		Close();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Lookups by control Name use the Name values set here, not the field names. Only the day
	/// boxes follow the picDay pattern that HighlightDays and ResetDays search for.
	/// </summary>
	private void InitializeComponent()
	{
		this.titleLabel = new KryptonWrapLabel();
		this.messageLabel = new KryptonWrapLabel();
		this.leftCaptionLabel = new KryptonWrapLabel();
		this.middleCaptionLabel = new KryptonWrapLabel();
		this.rightCaptionLabel = new KryptonWrapLabel();
		this.daysLeftLabel = new KryptonWrapLabel();
		this.cleanedCountLabel = new KryptonWrapLabel();
		this.scannedCountLabel = new KryptonWrapLabel();
		this.buyButton = new KryptonButton();
		this.splitLinePicture = new PictureBox();
		this.trialNoticeLabel = new KryptonWrapLabel();
		this.dayBox30 = new PictureBox();
		this.dayBox29 = new PictureBox();
		this.dayBox27 = new PictureBox();
		this.dayBox28 = new PictureBox();
		this.dayBox26 = new PictureBox();
		this.dayBox25 = new PictureBox();
		this.dayBox23 = new PictureBox();
		this.dayBox22 = new PictureBox();
		this.dayBox24 = new PictureBox();
		this.dayBox21 = new PictureBox();
		this.dayBox20 = new PictureBox();
		this.dayBox19 = new PictureBox();
		this.dayBox18 = new PictureBox();
		this.dayBox17 = new PictureBox();
		this.dayBox16 = new PictureBox();
		this.dayBox15 = new PictureBox();
		this.dayBox14 = new PictureBox();
		this.dayBox13 = new PictureBox();
		this.dayBox12 = new PictureBox();
		this.dayBox11 = new PictureBox();
		this.dayBox10 = new PictureBox();
		this.dayBox9 = new PictureBox();
		this.dayBox8 = new PictureBox();
		this.dayBox7 = new PictureBox();
		this.dayBox6 = new PictureBox();
		this.dayBox5 = new PictureBox();
		this.dayBox4 = new PictureBox();
		this.dayBox3 = new PictureBox();
		this.dayBox2 = new PictureBox();
		this.dayBox1 = new PictureBox();
		this.upgradeLinkLabel = new KryptonWrapLabel();
		this.closeButton = new ActionButtonControl();
		((ISupportInitialize)this.splitLinePicture).BeginInit();
		((ISupportInitialize)this.dayBox30).BeginInit();
		((ISupportInitialize)this.dayBox29).BeginInit();
		((ISupportInitialize)this.dayBox27).BeginInit();
		((ISupportInitialize)this.dayBox28).BeginInit();
		((ISupportInitialize)this.dayBox26).BeginInit();
		((ISupportInitialize)this.dayBox25).BeginInit();
		((ISupportInitialize)this.dayBox23).BeginInit();
		((ISupportInitialize)this.dayBox22).BeginInit();
		((ISupportInitialize)this.dayBox24).BeginInit();
		((ISupportInitialize)this.dayBox21).BeginInit();
		((ISupportInitialize)this.dayBox20).BeginInit();
		((ISupportInitialize)this.dayBox19).BeginInit();
		((ISupportInitialize)this.dayBox18).BeginInit();
		((ISupportInitialize)this.dayBox17).BeginInit();
		((ISupportInitialize)this.dayBox16).BeginInit();
		((ISupportInitialize)this.dayBox15).BeginInit();
		((ISupportInitialize)this.dayBox14).BeginInit();
		((ISupportInitialize)this.dayBox13).BeginInit();
		((ISupportInitialize)this.dayBox12).BeginInit();
		((ISupportInitialize)this.dayBox11).BeginInit();
		((ISupportInitialize)this.dayBox10).BeginInit();
		((ISupportInitialize)this.dayBox9).BeginInit();
		((ISupportInitialize)this.dayBox8).BeginInit();
		((ISupportInitialize)this.dayBox7).BeginInit();
		((ISupportInitialize)this.dayBox6).BeginInit();
		((ISupportInitialize)this.dayBox5).BeginInit();
		((ISupportInitialize)this.dayBox4).BeginInit();
		((ISupportInitialize)this.dayBox3).BeginInit();
		((ISupportInitialize)this.dayBox2).BeginInit();
		((ISupportInitialize)this.dayBox1).BeginInit();
		base.SuspendLayout();
		this.titleLabel.AutoEllipsis = true;
		this.titleLabel.AutoSize = false;
		this.titleLabel.Font = new Font("Microsoft YaHei", 17f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.titleLabel.ForeColor = Color.White;
		this.titleLabel.Location = new System.Drawing.Point(0, 55);
		this.titleLabel.Name = "lblFinishMsg";
		this.titleLabel.Size = new System.Drawing.Size(600, 54);
		this.titleLabel.StateCommon.Font = new System.Drawing.Font("Microsoft YaHei", 17f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.titleLabel.StateCommon.TextColor = Color.White;
		this.titleLabel.Text = "您的杀毒软件已激活！";
		this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;
		this.messageLabel.AutoEllipsis = true;
		this.messageLabel.AutoSize = false;
		this.messageLabel.Font = new System.Drawing.Font("Microsoft YaHei", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.messageLabel.ForeColor = System.Drawing.Color.White;
		this.messageLabel.Location = new System.Drawing.Point(0, 115);
		this.messageLabel.Name = "lblByeB";
		this.messageLabel.Size = new System.Drawing.Size(600, 48);
		this.messageLabel.StateCommon.Font = new System.Drawing.Font("Microsoft YaHei", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.messageLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.messageLabel.Text = "您随时可以重建报告或手工杀毒，\r\n因此我们收起了您桌面右下角的提醒。";
		this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.leftCaptionLabel.AutoEllipsis = true;
		this.leftCaptionLabel.AutoSize = false;
		this.leftCaptionLabel.Font = new System.Drawing.Font("Microsoft YaHei", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.leftCaptionLabel.ForeColor = System.Drawing.Color.White;
		this.leftCaptionLabel.Location = new System.Drawing.Point(36, 196);
		this.leftCaptionLabel.Name = "lblTopD";
		this.leftCaptionLabel.Size = new System.Drawing.Size(190, 44);
		this.leftCaptionLabel.StateCommon.Font = new System.Drawing.Font("Microsoft YaHei", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.leftCaptionLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.leftCaptionLabel.Text = "距离激活码到期还有";
		this.leftCaptionLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		this.middleCaptionLabel.AutoEllipsis = true;
		this.middleCaptionLabel.AutoSize = false;
		this.middleCaptionLabel.Font = new System.Drawing.Font("Microsoft YaHei", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.middleCaptionLabel.ForeColor = System.Drawing.Color.White;
		this.middleCaptionLabel.Location = new System.Drawing.Point(225, 196);
		this.middleCaptionLabel.Name = "lblHistoryScanCaption";
		this.middleCaptionLabel.Size = new System.Drawing.Size(150, 44);
		this.middleCaptionLabel.StateCommon.Font = new System.Drawing.Font("Microsoft YaHei", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.middleCaptionLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.middleCaptionLabel.Text = "累计扫描";
		this.middleCaptionLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		this.rightCaptionLabel.AutoEllipsis = true;
		this.rightCaptionLabel.AutoSize = false;
		this.rightCaptionLabel.Font = new System.Drawing.Font("Microsoft YaHei", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.rightCaptionLabel.ForeColor = System.Drawing.Color.White;
		this.rightCaptionLabel.Location = new System.Drawing.Point(394, 196);
		this.rightCaptionLabel.Name = "lblThreatsCleaned";
		this.rightCaptionLabel.Size = new System.Drawing.Size(150, 44);
		this.rightCaptionLabel.StateCommon.Font = new System.Drawing.Font("Microsoft YaHei", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.rightCaptionLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.rightCaptionLabel.Text = "累计清除威胁";
		this.rightCaptionLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		this.daysLeftLabel.AutoEllipsis = true;
		this.daysLeftLabel.AutoSize = false;
		this.daysLeftLabel.Font = new System.Drawing.Font("Microsoft YaHei", 15f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.daysLeftLabel.ForeColor = System.Drawing.Color.FromArgb(255, 84, 84);
		this.daysLeftLabel.Location = new System.Drawing.Point(409, 243);
		this.daysLeftLabel.Name = "lblCleaned";
		this.daysLeftLabel.Size = new System.Drawing.Size(120, 26);
		this.daysLeftLabel.StateCommon.Font = new System.Drawing.Font("Microsoft YaHei", 15f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.daysLeftLabel.StateCommon.TextColor = System.Drawing.Color.FromArgb(255, 84, 84);
		this.daysLeftLabel.Text = "-";
		this.daysLeftLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.cleanedCountLabel.AutoEllipsis = true;
		this.cleanedCountLabel.AutoSize = false;
		this.cleanedCountLabel.Font = new System.Drawing.Font("Microsoft YaHei", 15f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.cleanedCountLabel.ForeColor = System.Drawing.Color.FromArgb(255, 84, 84);
		this.cleanedCountLabel.Location = new System.Drawing.Point(240, 243);
		this.cleanedCountLabel.Name = "lblTotalScanned";
		this.cleanedCountLabel.Size = new System.Drawing.Size(120, 26);
		this.cleanedCountLabel.StateCommon.Font = new System.Drawing.Font("Microsoft YaHei", 15f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.cleanedCountLabel.StateCommon.TextColor = System.Drawing.Color.FromArgb(255, 84, 84);
		this.cleanedCountLabel.Text = "-";
		this.cleanedCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.scannedCountLabel.AutoEllipsis = true;
		this.scannedCountLabel.AutoSize = false;
		this.scannedCountLabel.Font = new System.Drawing.Font("Microsoft YaHei", 15f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.scannedCountLabel.ForeColor = System.Drawing.Color.FromArgb(255, 84, 84);
		this.scannedCountLabel.Location = new System.Drawing.Point(71, 243);
		this.scannedCountLabel.Name = "lblDay";
		this.scannedCountLabel.Size = new System.Drawing.Size(120, 26);
		this.scannedCountLabel.StateCommon.Font = new System.Drawing.Font("Microsoft YaHei", 15f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.scannedCountLabel.StateCommon.TextColor = System.Drawing.Color.FromArgb(255, 84, 84);
		this.scannedCountLabel.Text = "-";
		this.scannedCountLabel.TextAlign = ContentAlignment.MiddleCenter;
		this.buyButton.Location = new System.Drawing.Point(225, 315);
		this.buyButton.Name = "kryptonButton1";
		this.buyButton.Size = new System.Drawing.Size(150, 25);
		this.buyButton.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
		this.buyButton.StateCommon.Border.Rounding = 0;
		this.buyButton.StateCommon.Border.Width = 0;
		this.buyButton.StateCommon.Content.ShortText.Color1 = Color.White;
		this.buyButton.StateCommon.Content.ShortText.Color2 = Color.White;
		this.buyButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft YaHei", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.buyButton.StateNormal.Back.Image = ImageResources.BitmapResource105();
		this.buyButton.StatePressed.Back.Image = ImageResources.BitmapResource106();
		this.buyButton.StateTracking.Back.Image = ImageResources.BitmapResource107();
		this.buyButton.TabIndex = 25;
		this.buyButton.Values.Text = StringResources.LocalizedText264();
		this.buyButton.Click += new EventHandler(this.OnBuyButtonClick);
		this.splitLinePicture.BackColor = Color.Transparent;
		this.splitLinePicture.Image = (Bitmap)ImageResources.BitmapResource63();
		this.splitLinePicture.Location = new System.Drawing.Point(150, 289);
		this.splitLinePicture.Name = "picSplitLine";
		this.splitLinePicture.Size = new System.Drawing.Size(300, 1);
		this.splitLinePicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.splitLinePicture.TabIndex = 46;
		this.splitLinePicture.TabStop = false;
		this.trialNoticeLabel.AutoEllipsis = true;
		this.trialNoticeLabel.AutoSize = false;
		this.trialNoticeLabel.Font = new System.Drawing.Font("Microsoft YaHei", 11f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.trialNoticeLabel.ForeColor = System.Drawing.Color.FromArgb(255, 84, 84);
		this.trialNoticeLabel.Location = new System.Drawing.Point(0, 354);
		this.trialNoticeLabel.Name = "lblTopMsg";
		this.trialNoticeLabel.Size = new System.Drawing.Size(600, 20);
		this.trialNoticeLabel.StateCommon.Font = new System.Drawing.Font("Microsoft YaHei", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.trialNoticeLabel.StateCommon.TextColor = System.Drawing.Color.FromArgb(255, 84, 84);
		this.trialNoticeLabel.Text = "您正在使用试用版。";
		this.trialNoticeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.trialNoticeLabel.Visible = false;
		this.trialNoticeLabel.Click += new EventHandler(this.OnTrialNoticeClick);
		this.dayBox30.BackColor = Color.White;
		this.dayBox30.Location = new System.Drawing.Point(483, 173);
		this.dayBox30.Name = "picDay30";
		this.dayBox30.Size = new System.Drawing.Size(12, 22);
		this.dayBox30.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox30.TabIndex = 269;
		this.dayBox30.TabStop = false;
		this.dayBox29.BackColor = Color.White;
		this.dayBox29.Location = new System.Drawing.Point(470, 173);
		this.dayBox29.Name = "picDay29";
		this.dayBox29.Size = new System.Drawing.Size(12, 22);
		this.dayBox29.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox29.TabIndex = 268;
		this.dayBox29.TabStop = false;
		this.dayBox27.BackColor = Color.White;
		this.dayBox27.Location = new System.Drawing.Point(444, 173);
		this.dayBox27.Name = "picDay27";
		this.dayBox27.Size = new System.Drawing.Size(12, 22);
		this.dayBox27.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox27.TabIndex = 267;
		this.dayBox27.TabStop = false;
		this.dayBox28.BackColor = Color.White;
		this.dayBox28.Location = new System.Drawing.Point(457, 173);
		this.dayBox28.Name = "picDay28";
		this.dayBox28.Size = new System.Drawing.Size(12, 22);
		this.dayBox28.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox28.TabIndex = 266;
		this.dayBox28.TabStop = false;
		this.dayBox26.BackColor = Color.White;
		this.dayBox26.Location = new System.Drawing.Point(431, 173);
		this.dayBox26.Name = "picDay26";
		this.dayBox26.Size = new System.Drawing.Size(12, 22);
		this.dayBox26.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox26.TabIndex = 265;
		this.dayBox26.TabStop = false;
		this.dayBox25.BackColor = Color.White;
		this.dayBox25.Location = new System.Drawing.Point(418, 173);
		this.dayBox25.Name = "picDay25";
		this.dayBox25.Size = new System.Drawing.Size(12, 22);
		this.dayBox25.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox25.TabIndex = 264;
		this.dayBox25.TabStop = false;
		this.dayBox23.BackColor = Color.White;
		this.dayBox23.Location = new System.Drawing.Point(392, 173);
		this.dayBox23.Name = "picDay23";
		this.dayBox23.Size = new System.Drawing.Size(12, 22);
		this.dayBox23.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox23.TabIndex = 263;
		this.dayBox23.TabStop = false;
		this.dayBox22.BackColor = Color.White;
		this.dayBox22.Location = new System.Drawing.Point(379, 173);
		this.dayBox22.Name = "picDay22";
		this.dayBox22.Size = new System.Drawing.Size(12, 22);
		this.dayBox22.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox22.TabIndex = 262;
		this.dayBox22.TabStop = false;
		this.dayBox24.BackColor = Color.White;
		this.dayBox24.Location = new System.Drawing.Point(405, 173);
		this.dayBox24.Name = "picDay24";
		this.dayBox24.Size = new System.Drawing.Size(12, 22);
		this.dayBox24.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox24.TabIndex = 261;
		this.dayBox24.TabStop = false;
		this.dayBox21.BackColor = Color.White;
		this.dayBox21.Location = new System.Drawing.Point(366, 173);
		this.dayBox21.Name = "picDay21";
		this.dayBox21.Size = new System.Drawing.Size(12, 22);
		this.dayBox21.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox21.TabIndex = 260;
		this.dayBox21.TabStop = false;
		this.dayBox20.BackColor = Color.White;
		this.dayBox20.Location = new System.Drawing.Point(353, 173);
		this.dayBox20.Name = "picDay20";
		this.dayBox20.Size = new System.Drawing.Size(12, 22);
		this.dayBox20.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox20.TabIndex = 259;
		this.dayBox20.TabStop = false;
		this.dayBox19.BackColor = Color.White;
		this.dayBox19.Location = new System.Drawing.Point(340, 173);
		this.dayBox19.Name = "picDay19";
		this.dayBox19.Size = new System.Drawing.Size(12, 22);
		this.dayBox19.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox19.TabIndex = 258;
		this.dayBox19.TabStop = false;
		this.dayBox18.BackColor = Color.White;
		this.dayBox18.Location = new System.Drawing.Point(327, 173);
		this.dayBox18.Name = "picDay18";
		this.dayBox18.Size = new System.Drawing.Size(12, 22);
		this.dayBox18.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox18.TabIndex = 257;
		this.dayBox18.TabStop = false;
		this.dayBox17.BackColor = Color.White;
		this.dayBox17.Location = new System.Drawing.Point(314, 173);
		this.dayBox17.Name = "picDay17";
		this.dayBox17.Size = new System.Drawing.Size(12, 22);
		this.dayBox17.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox17.TabIndex = 256;
		this.dayBox17.TabStop = false;
		this.dayBox16.BackColor = Color.White;
		this.dayBox16.Location = new System.Drawing.Point(301, 173);
		this.dayBox16.Name = "picDay16";
		this.dayBox16.Size = new System.Drawing.Size(12, 22);
		this.dayBox16.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox16.TabIndex = 255;
		this.dayBox16.TabStop = false;
		this.dayBox15.BackColor = Color.White;
		this.dayBox15.Location = new System.Drawing.Point(288, 173);
		this.dayBox15.Name = "picDay15";
		this.dayBox15.Size = new System.Drawing.Size(12, 22);
		this.dayBox15.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox15.TabIndex = 254;
		this.dayBox15.TabStop = false;
		this.dayBox14.BackColor = Color.White;
		this.dayBox14.Location = new System.Drawing.Point(275, 173);
		this.dayBox14.Name = "picDay14";
		this.dayBox14.Size = new System.Drawing.Size(12, 22);
		this.dayBox14.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox14.TabIndex = 253;
		this.dayBox14.TabStop = false;
		this.dayBox13.BackColor = Color.White;
		this.dayBox13.Location = new System.Drawing.Point(262, 173);
		this.dayBox13.Name = "picDay13";
		this.dayBox13.Size = new System.Drawing.Size(12, 22);
		this.dayBox13.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox13.TabIndex = 252;
		this.dayBox13.TabStop = false;
		this.dayBox12.BackColor = Color.White;
		this.dayBox12.Location = new System.Drawing.Point(249, 173);
		this.dayBox12.Name = "picDay12";
		this.dayBox12.Size = new System.Drawing.Size(12, 22);
		this.dayBox12.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox12.TabIndex = 251;
		this.dayBox12.TabStop = false;
		this.dayBox11.BackColor = Color.White;
		this.dayBox11.Location = new System.Drawing.Point(236, 173);
		this.dayBox11.Name = "picDay11";
		this.dayBox11.Size = new System.Drawing.Size(12, 22);
		this.dayBox11.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox11.TabIndex = 250;
		this.dayBox11.TabStop = false;
		this.dayBox10.BackColor = Color.White;
		this.dayBox10.Location = new System.Drawing.Point(223, 173);
		this.dayBox10.Name = "picDay10";
		this.dayBox10.Size = new System.Drawing.Size(12, 22);
		this.dayBox10.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox10.TabIndex = 249;
		this.dayBox10.TabStop = false;
		this.dayBox9.BackColor = Color.White;
		this.dayBox9.Location = new System.Drawing.Point(210, 173);
		this.dayBox9.Name = "picDay9";
		this.dayBox9.Size = new System.Drawing.Size(12, 22);
		this.dayBox9.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox9.TabIndex = 248;
		this.dayBox9.TabStop = false;
		this.dayBox8.BackColor = Color.White;
		this.dayBox8.Location = new System.Drawing.Point(197, 173);
		this.dayBox8.Name = "picDay8";
		this.dayBox8.Size = new System.Drawing.Size(12, 22);
		this.dayBox8.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox8.TabIndex = 247;
		this.dayBox8.TabStop = false;
		this.dayBox7.BackColor = Color.White;
		this.dayBox7.Location = new System.Drawing.Point(184, 173);
		this.dayBox7.Name = "picDay7";
		this.dayBox7.Size = new System.Drawing.Size(12, 22);
		this.dayBox7.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox7.TabIndex = 246;
		this.dayBox7.TabStop = false;
		this.dayBox6.BackColor = Color.White;
		this.dayBox6.Location = new System.Drawing.Point(171, 173);
		this.dayBox6.Name = "picDay6";
		this.dayBox6.Size = new System.Drawing.Size(12, 22);
		this.dayBox6.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox6.TabIndex = 245;
		this.dayBox6.TabStop = false;
		this.dayBox5.BackColor = Color.White;
		this.dayBox5.Location = new System.Drawing.Point(158, 173);
		this.dayBox5.Name = "picDay5";
		this.dayBox5.Size = new System.Drawing.Size(12, 22);
		this.dayBox5.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox5.TabIndex = 244;
		this.dayBox5.TabStop = false;
		this.dayBox4.BackColor = Color.White;
		this.dayBox4.Location = new System.Drawing.Point(145, 173);
		this.dayBox4.Name = "picDay4";
		this.dayBox4.Size = new System.Drawing.Size(12, 22);
		this.dayBox4.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox4.TabIndex = 243;
		this.dayBox4.TabStop = false;
		this.dayBox3.BackColor = Color.White;
		this.dayBox3.Location = new System.Drawing.Point(132, 173);
		this.dayBox3.Name = "picDay3";
		this.dayBox3.Size = new System.Drawing.Size(12, 22);
		this.dayBox3.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox3.TabIndex = 242;
		this.dayBox3.TabStop = false;
		this.dayBox2.BackColor = Color.White;
		this.dayBox2.Location = new System.Drawing.Point(119, 173);
		this.dayBox2.Name = "picDay2";
		this.dayBox2.Size = new System.Drawing.Size(12, 22);
		this.dayBox2.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox2.TabIndex = 241;
		this.dayBox2.TabStop = false;
		this.dayBox1.BackColor = Color.White;
		this.dayBox1.Location = new System.Drawing.Point(106, 173);
		this.dayBox1.Name = "picDay1";
		this.dayBox1.Size = new System.Drawing.Size(12, 22);
		this.dayBox1.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dayBox1.TabIndex = 240;
		this.dayBox1.TabStop = false;
		this.upgradeLinkLabel.AutoEllipsis = true;
		this.upgradeLinkLabel.AutoSize = false;
		this.upgradeLinkLabel.Cursor = Cursors.Hand;
		this.upgradeLinkLabel.Font = new System.Drawing.Font("Microsoft YaHei", 11f, FontStyle.Underline, GraphicsUnit.Point, 238);
		this.upgradeLinkLabel.ForeColor = Color.White;
		this.upgradeLinkLabel.Location = new System.Drawing.Point(185, 374);
		this.upgradeLinkLabel.Name = "toolTip1";
		this.upgradeLinkLabel.Size = new System.Drawing.Size(230, 20);
		this.upgradeLinkLabel.StateCommon.Font = new System.Drawing.Font("Microsoft YaHei", 11f, FontStyle.Underline, GraphicsUnit.Point, 238);
		this.upgradeLinkLabel.StateCommon.TextColor = Color.White;
		this.upgradeLinkLabel.Text = "彻底卸载激活码与必应搜索引擎";
		this.upgradeLinkLabel.TextAlign = ContentAlignment.MiddleCenter;
		this.upgradeLinkLabel.Visible = false;
		this.upgradeLinkLabel.Click += new EventHandler(this.OnTrialNoticeClick);
		this.closeButton.BackColor = Color.Transparent;
		this.closeButton.Cursor = Cursors.Hand;
		this.closeButton.Location = new System.Drawing.Point(554, 1);
		this.closeButton.Name = "btnClose";
		this.closeButton.Size = new System.Drawing.Size(45, 20);
		this.closeButton.TabIndex = 11;
		this.closeButton.AddBtnClickHandler(new EventHandler(this.OnCloseClick));
		base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
		base.AutoScaleMode = AutoScaleMode.Dpi;
		base.BackgroundImage = (Image)ImageResources.BitmapResource93();
		base.BackgroundImageLayout = ImageLayout.Stretch;
		base.ClientSize = new System.Drawing.Size(600, 400);
		base.Controls.Add(this.upgradeLinkLabel);
		base.Controls.Add(this.dayBox30);
		base.Controls.Add(this.dayBox29);
		base.Controls.Add(this.dayBox27);
		base.Controls.Add(this.dayBox28);
		base.Controls.Add(this.dayBox26);
		base.Controls.Add(this.dayBox25);
		base.Controls.Add(this.dayBox23);
		base.Controls.Add(this.dayBox22);
		base.Controls.Add(this.dayBox24);
		base.Controls.Add(this.dayBox21);
		base.Controls.Add(this.dayBox20);
		base.Controls.Add(this.dayBox19);
		base.Controls.Add(this.dayBox18);
		base.Controls.Add(this.dayBox17);
		base.Controls.Add(this.dayBox16);
		base.Controls.Add(this.dayBox15);
		base.Controls.Add(this.dayBox14);
		base.Controls.Add(this.dayBox13);
		base.Controls.Add(this.dayBox12);
		base.Controls.Add(this.dayBox11);
		base.Controls.Add(this.dayBox10);
		base.Controls.Add(this.dayBox9);
		base.Controls.Add(this.dayBox8);
		base.Controls.Add(this.dayBox7);
		base.Controls.Add(this.dayBox6);
		base.Controls.Add(this.dayBox5);
		base.Controls.Add(this.dayBox4);
		base.Controls.Add(this.dayBox3);
		base.Controls.Add(this.dayBox2);
		base.Controls.Add(this.dayBox1);
		base.Controls.Add(this.trialNoticeLabel);
		base.Controls.Add(this.splitLinePicture);
		base.Controls.Add(this.buyButton);
		base.Controls.Add(this.daysLeftLabel);
		base.Controls.Add(this.cleanedCountLabel);
		base.Controls.Add(this.scannedCountLabel);
		base.Controls.Add(this.rightCaptionLabel);
		base.Controls.Add(this.middleCaptionLabel);
		base.Controls.Add(this.leftCaptionLabel);
		base.Controls.Add(this.closeButton);
		base.Controls.Add(this.messageLabel);
		base.Controls.Add(this.titleLabel);
		base.DoubleBuffered = true;
		base.FormBorderStyle = FormBorderStyle.None;
		base.Name = "TrialStatusForm";
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.Manual;
		this.Text = "TrialStatusForm";
		((ISupportInitialize)this.splitLinePicture).EndInit();
		((ISupportInitialize)this.dayBox30).EndInit();
		((ISupportInitialize)this.dayBox29).EndInit();
		((ISupportInitialize)this.dayBox27).EndInit();
		((ISupportInitialize)this.dayBox28).EndInit();
		((ISupportInitialize)this.dayBox26).EndInit();
		((ISupportInitialize)this.dayBox25).EndInit();
		((ISupportInitialize)this.dayBox23).EndInit();
		((ISupportInitialize)this.dayBox22).EndInit();
		((ISupportInitialize)this.dayBox24).EndInit();
		((ISupportInitialize)this.dayBox21).EndInit();
		((ISupportInitialize)this.dayBox20).EndInit();
		((ISupportInitialize)this.dayBox19).EndInit();
		((ISupportInitialize)this.dayBox18).EndInit();
		((ISupportInitialize)this.dayBox17).EndInit();
		((ISupportInitialize)this.dayBox16).EndInit();
		((ISupportInitialize)this.dayBox15).EndInit();
		((ISupportInitialize)this.dayBox14).EndInit();
		((ISupportInitialize)this.dayBox13).EndInit();
		((ISupportInitialize)this.dayBox12).EndInit();
		((ISupportInitialize)this.dayBox11).EndInit();
		((ISupportInitialize)this.dayBox10).EndInit();
		((ISupportInitialize)this.dayBox9).EndInit();
		((ISupportInitialize)this.dayBox8).EndInit();
		((ISupportInitialize)this.dayBox7).EndInit();
		((ISupportInitialize)this.dayBox6).EndInit();
		((ISupportInitialize)this.dayBox5).EndInit();
		((ISupportInitialize)this.dayBox4).EndInit();
		((ISupportInitialize)this.dayBox3).EndInit();
		((ISupportInitialize)this.dayBox2).EndInit();
		((ISupportInitialize)this.dayBox1).EndInit();
		base.ResumeLayout(false);
	}

	/// <summary>
	/// Set once by the constructor and read only by the click handlers.
	/// </summary>
	private BaseForm mainForm;

	private IContainer components;

	private KryptonWrapLabel titleLabel;

	private KryptonWrapLabel messageLabel;

	private ActionButtonControl closeButton;

	private KryptonWrapLabel leftCaptionLabel;

	private KryptonWrapLabel middleCaptionLabel;

	private KryptonWrapLabel rightCaptionLabel;

	private KryptonWrapLabel daysLeftLabel;

	private KryptonWrapLabel cleanedCountLabel;

	private KryptonWrapLabel scannedCountLabel;

	private KryptonButton buyButton;

	private PictureBox splitLinePicture;

	private KryptonWrapLabel trialNoticeLabel;

	private PictureBox dayBox30;

	private PictureBox dayBox29;

	private PictureBox dayBox27;

	private PictureBox dayBox28;

	private PictureBox dayBox26;

	private PictureBox dayBox25;

	private PictureBox dayBox23;

	private PictureBox dayBox22;

	private PictureBox dayBox24;

	private PictureBox dayBox21;

	private PictureBox dayBox20;

	private PictureBox dayBox19;

	private PictureBox dayBox18;

	private PictureBox dayBox17;

	private PictureBox dayBox16;

	private PictureBox dayBox15;

	private PictureBox dayBox14;

	private PictureBox dayBox13;

	private PictureBox dayBox12;

	private PictureBox dayBox11;

	private PictureBox dayBox10;

	private PictureBox dayBox9;

	private PictureBox dayBox8;

	private PictureBox dayBox7;

	private PictureBox dayBox6;

	private PictureBox dayBox5;

	private PictureBox dayBox4;

	private PictureBox dayBox3;

	private PictureBox dayBox2;

	private PictureBox dayBox1;

	private KryptonWrapLabel upgradeLinkLabel;
}
