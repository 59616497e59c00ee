/*
 * Shows a borderless, fixed-size dialog that offers product registration or purchase. The
 * constructor runs InitializeComponent first and then stores the owner form. Only after that does
 * it fill in localized texts, phone details and theme colors, so these override the designer
 * defaults. The stored owner form is used by the Load handler to pick where to center. The click
 * handlers also use it to open its pages and to show its wait overlay around a modal
 * ActivationForm2, closing this dialog once Global.IsRegistered is true.
 */
using AV;
using Helper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Message = Setup.LabelSetup;

public sealed class ActivationForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Owner form stored by SetOwnerForm and read through GetBaseForm for centering, the wait
	/// overlay and opening its pages.
	/// </summary>
	private AV.BaseForm parentForm;

	private System.ComponentModel.IContainer components;

	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel7;

	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel3;

	private System.Windows.Forms.PictureBox pb1;

	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel2;

	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel5;

	private ThemedButton uC_warningProduct;

	private ScanButton kryptonBtnRegister;

	private ScanButton kryptonBtnClose;

	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel6;

	private ActionButtonControl closeButton1;

	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabelContact;

	private FlowPanel panel1;

	private GridLayoutPanel tableLayoutPanel2;

	private FlowPanel tableLayoutPanelFlow;

	public PictureBox phoneIcon;

	public ComponentFactory.Krypton.Toolkit.KryptonWrapLabel phoneLabel;

	public Label phoneDetailLabel;

	public ActivationForm(AV.BaseForm baseForm)
	{
		InitializeComponent();

		SetOwnerForm(baseForm);
		base.Icon = ImageResources.IconResource59();

		this.kryptonWrapLabel3.Text = StringResources.LocalizedText196();
		// Fills the format with a localized text, a line break and the label name in upper case.
		this.kryptonWrapLabel7.Text = string.Format(Message.STRING_PRODUCT_HAVE_REGISTERED_CONDITIONALLY, StringResources.LocalizedText198(), Environment.NewLine, Setup.LabelSetup.LabelName.ToUpper());
		this.kryptonWrapLabel2.Text = StringResources.LocalizedText197();
		this.kryptonBtnRegister.Text = StringResources.LocalizedText032();
		this.kryptonBtnClose.Text = StringResources.LocalizedText028();
		this.uC_warningProduct.Text = StringResources.LocalizedText024();
		this.kryptonWrapLabel5.Text = string.Format(StringResources.LocalizedText194(), Setup.LabelSetup.LabelName);
		// The last format argument is one of two localized texts, chosen by ProductInfo.wv().
		this.kryptonWrapLabel6.Text = string.Format(Message.STRING_PRODUCT_NAME_RELEASE_EN, Setup.LabelSetup.LabelName, Helper.Helper.ApplicationVersionStr, ProductInfo.wv() ? StringResources.LocalizedText017() : StringResources.LocalizedText018());
		// These two calls must follow InitializeComponent, because they overwrite the designer's
		// label texts and colors.
		SetDataContact();
		SetColor();
		// A null page text becomes empty. For an empty label, the designer's hand cursor is
		// replaced by the default one so the label does not look clickable.
		this.kryptonWrapLabelContact.Text = string.IsNullOrEmpty(Global.MainProductPageText) ? string.Empty : Global.MainProductPageText;
		this.kryptonWrapLabelContact.Cursor = string.IsNullOrEmpty(Global.MainProductPageText) ? Cursors.Default : Cursors.Hand;
		Load += OptWarningProduct_Load;
		Shown += OptWarningProduct_Shown;
	}

	/// <summary>
	/// Splits Global.PhoneNum only when it contains a slash; otherwise the whole value goes to
	/// phoneLabel. If the split yields an empty phone part, neither label is assigned. The icon is
	/// shown only when phoneLabel ends up with text.
	/// </summary>
	private void SetDataContact()
	{
		String phoneNum = Global.PhoneNum;
		if (!String.IsNullOrEmpty(phoneNum) && phoneNum.Contains("/"))
		{
			String phone;
			String extension;
			BaseForm.SplitPhoneNumber(phoneNum, out phone, out extension);

			if (!String.IsNullOrEmpty(extension) && !String.IsNullOrEmpty(phone))
			{
				this.phoneLabel.Text = phone;
				this.phoneDetailLabel.Text = extension;
			}
			else if (!String.IsNullOrEmpty(phone))
			{
				this.phoneLabel.Text = phone;
				this.phoneDetailLabel.Text = String.Empty;
			}
		}
		else
		{
			this.phoneLabel.Text = Global.PhoneNum;
			this.phoneDetailLabel.Text = String.Empty;
		}

		this.phoneIcon.Visible = !String.IsNullOrEmpty(this.phoneLabel.Text);

		this.phoneDetailLabel.Cursor = Cursors.Hand;
		// Each call adds one more click handler, so a second call would open the support page
		// twice per click.
		this.phoneDetailLabel.Click += delegate { BaseForm.OpenSupportPage(); };
	}

	private void OptWarningProduct_Shown(object sender, EventArgs e)
	{
		// Raising TopMost and dropping it after 100 ms brings the dialog in front of other windows
		// without leaving it always on top. The sleep blocks the UI thread for that time.
		TopMost = true;   
		Thread.Sleep(100);
		TopMost = false; 
	}

	protected override CreateParams CreateParams
	{
		get
		{
			CreateParams cp = base.CreateParams;
			cp.ExStyle = cp.ExStyle | 0x2000000;    
			return cp;
		}
	}

	private void SetColor()
	{
		ComponentFactory.Krypton.Toolkit.PaletteWrapLabel state = this.kryptonWrapLabel5.StateCommon;
		ComponentFactory.Krypton.Toolkit.PaletteWrapLabel state2 = this.kryptonWrapLabel3.StateCommon;
		ComponentFactory.Krypton.Toolkit.PaletteWrapLabel state3 = this.kryptonWrapLabel6.StateCommon;
		ComponentFactory.Krypton.Toolkit.PaletteWrapLabel state4 = this.phoneLabel.StateCommon;
		// Chained assignment: the contact label and kryptonWrapLabel2 get
		// ThemeColors.BackgroundWhite, and the same value is reused for the four labels below.
		Color darkBlue = this.kryptonWrapLabelContact.StateCommon.TextColor = this.kryptonWrapLabel2.StateCommon.TextColor = ThemeColors.BackgroundWhite;
		state4.TextColor = darkBlue;
		state3.TextColor = darkBlue;
		state2.TextColor = darkBlue;
		state.TextColor = darkBlue;
		this.kryptonWrapLabel7.StateCommon.TextColor = Color.White;
		Color buttonTextColor = ThemeColors.PanelPalette.PanelBackground;
		// Replaces the white text color that the designer gave both buttons.
		this.kryptonBtnClose.SetTextColor(buttonTextColor);
		this.kryptonBtnRegister.SetTextColor(buttonTextColor);
		this.uC_warningProduct.SetTextColor(Color.White);
	}

	private BaseForm GetBaseForm()
	{
		return parentForm;
	}

	public void SetOwnerForm(BaseForm baseForm)
	{
		parentForm = baseForm;
	}

	private void kryptonBtnClose_Click(object sender, EventArgs e)
	{
		base.Close();
	}

	private void kryptonBtnRegister_Click(object sender, EventArgs e)
	{
		ucRegister();
	}

	private void ucRegister()
	{
		// The owner's overlay stays up while ActivationForm2 is shown modally. This dialog closes
		// only if Global.IsRegistered is true afterwards; otherwise it stays open.
		GetBaseForm().ShowWaitOverlay();
		ActivationForm2 ofr = new ActivationForm2(GetBaseForm());
		ofr.ShowDialog();
		GetBaseForm().HideWaitOverlay();
		if (Global.IsRegistered)
		{
			Close();
		}
	}

	private void uC_warningProduct_Click(object sender, EventArgs e)
	{
		// Opens the purchase page, then runs the same registration flow as the Register button.
		GetBaseForm().OpenBuyPage();
		ucRegister();
	}

	private void lbProductPage_Click(object sender, EventArgs e)
	{
		GetBaseForm().OpenProductPage();
	}

	private void OptWarningProduct_Load(object sender, EventArgs e)
	{
		// Centers on the owner only when it exists, is visible and is neither minimized nor
		// maximized; otherwise centers on the screen.
		if (GetBaseForm() != null && GetBaseForm().Visible && GetBaseForm().WindowState == FormWindowState.Normal)
		{
			WindowHelper.CenterToParent(this, GetBaseForm());
		}
		else
		{
			WindowHelper.CenterToScreen(this);
		}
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
	/// Builds a fixed 490 by 390 borderless layout and leaves the texts to the constructor.
	/// kryptonBtnClose and closeButton1 share one close handler, and clicking the contact label
	/// opens the product page.
	/// </summary>
	private void InitializeComponent()
	{
		this.panel1 = new FlowPanel();
		this.kryptonWrapLabelContact = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.kryptonBtnClose = new ScanButton();
		this.kryptonBtnRegister = new ScanButton();
		this.uC_warningProduct = new ThemedButton();
		this.kryptonWrapLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.pb1 = new System.Windows.Forms.PictureBox();
		this.kryptonWrapLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.kryptonWrapLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.kryptonWrapLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.kryptonWrapLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.closeButton1 = new ActionButtonControl();
		this.tableLayoutPanel2 = new GridLayoutPanel();
		this.tableLayoutPanelFlow = new FlowPanel();
		this.phoneIcon = new System.Windows.Forms.PictureBox();
		this.phoneLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.phoneDetailLabel = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)(this.pb1)).BeginInit();
		this.panel1.SuspendLayout();
		this.tableLayoutPanel2.SuspendLayout();
		this.tableLayoutPanelFlow.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.phoneIcon)).BeginInit();
		this.SuspendLayout();
		// 
		// kryptonWrapLabelContact
		// 
		this.kryptonWrapLabelContact.AutoEllipsis = true;
		this.kryptonWrapLabelContact.AutoSize = false;
		this.kryptonWrapLabelContact.Cursor = System.Windows.Forms.Cursors.Hand;
		this.kryptonWrapLabelContact.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.kryptonWrapLabelContact.ForeColor = System.Drawing.Color.White;
		this.kryptonWrapLabelContact.Location = new System.Drawing.Point(0, 343);
		this.kryptonWrapLabelContact.Name = "kryptonWrapLabelContact";
		this.kryptonWrapLabelContact.Size = new System.Drawing.Size(490, 20);
		this.kryptonWrapLabelContact.StateCommon.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.kryptonWrapLabelContact.StateCommon.TextColor = System.Drawing.Color.White;
		this.kryptonWrapLabelContact.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.kryptonWrapLabelContact.Click += new System.EventHandler(this.lbProductPage_Click);
		// 
		// kryptonBtnClose
		// 
		this.kryptonBtnClose.SetTextColor(System.Drawing.Color.White);
		this.kryptonBtnClose.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
		this.kryptonBtnClose.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		this.kryptonBtnClose.SetDisabledImage(ImageResources.BitmapResource117());
		this.kryptonBtnClose.SetNormalImage(ImageResources.BitmapResource18());
		this.kryptonBtnClose.SetPressedImage(ImageResources.BitmapResource19());
		this.kryptonBtnClose.SetTrackingImage(ImageResources.BitmapResource20());
		this.kryptonBtnClose.Location = new System.Drawing.Point(254, 315);
		this.kryptonBtnClose.Size = new System.Drawing.Size(110, 25);
		this.kryptonBtnClose.TabIndex = 155;
		this.kryptonBtnClose.AddBtnClickHandler(new System.EventHandler(this.kryptonBtnClose_Click));
		// 
		// kryptonBtnRegister
		// 
		this.kryptonBtnRegister.SetTextColor(System.Drawing.Color.White);
		this.kryptonBtnRegister.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
		this.kryptonBtnRegister.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		this.kryptonBtnRegister.SetDisabledImage(ImageResources.BitmapResource117());
		this.kryptonBtnRegister.SetNormalImage(ImageResources.BitmapResource18());
		this.kryptonBtnRegister.SetPressedImage(ImageResources.BitmapResource19());
		this.kryptonBtnRegister.SetTrackingImage(ImageResources.BitmapResource20());
		this.kryptonBtnRegister.Location = new System.Drawing.Point(124, 315);
		this.kryptonBtnRegister.Size = new System.Drawing.Size(110, 25);
		this.kryptonBtnRegister.TabIndex = 154;
		this.kryptonBtnRegister.AddBtnClickHandler(new System.EventHandler(this.kryptonBtnRegister_Click));
		// 
		// uC_warningProduct
		// 
		this.uC_warningProduct.BackColor = System.Drawing.Color.Transparent;
		this.uC_warningProduct.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.uC_warningProduct.SetDisabledImage(null);
		this.uC_warningProduct.SetNormalImage(ImageResources.BitmapResource105());
		this.uC_warningProduct.SetPressedImage(ImageResources.BitmapResource106());
		this.uC_warningProduct.SetTrackingImage(ImageResources.BitmapResource107());
		this.uC_warningProduct.SetUseSecondaryClick(false);
		this.uC_warningProduct.Location = new System.Drawing.Point(125, 260);
		this.uC_warningProduct.Name = "uC_warningProduct";
		this.uC_warningProduct.Size = new System.Drawing.Size(240, 45);
		this.uC_warningProduct.TabIndex = 153;
		this.uC_warningProduct.SetTextColor(System.Drawing.Color.White);
		this.uC_warningProduct.AddClick(new System.EventHandler(this.uC_warningProduct_Click));
		// 
		// kryptonWrapLabel6
		// 
		this.kryptonWrapLabel6.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.kryptonWrapLabel6.ForeColor = System.Drawing.Color.White;
		this.kryptonWrapLabel6.Location = new System.Drawing.Point(5, 365);
		this.kryptonWrapLabel6.Name = "kryptonWrapLabel6";
		this.kryptonWrapLabel6.Size = new System.Drawing.Size(71, 18);
		this.kryptonWrapLabel6.StateCommon.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.kryptonWrapLabel6.StateCommon.TextColor = System.Drawing.Color.White;
		this.kryptonWrapLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// pb1
		// 
		this.pb1.BackColor = System.Drawing.Color.Transparent;
		this.pb1.Image = ((System.Drawing.Image)(ImageResources.BitmapResource63()));
		this.pb1.Location = new System.Drawing.Point(87, 155);
		this.pb1.Name = "pb1";
		this.pb1.Size = new System.Drawing.Size(300, 1);
		this.pb1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pb1.TabIndex = 47;
		this.pb1.TabStop = false;
		// 
		// kryptonWrapLabel5
		// 
		this.kryptonWrapLabel5.AutoEllipsis = true;
		this.kryptonWrapLabel5.AutoSize = false;
		this.kryptonWrapLabel5.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.kryptonWrapLabel5.ForeColor = System.Drawing.Color.White;
		this.kryptonWrapLabel5.Location = new System.Drawing.Point(0, 197);
		this.kryptonWrapLabel5.Name = "kryptonWrapLabel5";
		this.kryptonWrapLabel5.Size = new System.Drawing.Size(490, 60);
		this.kryptonWrapLabel5.StateCommon.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.kryptonWrapLabel5.StateCommon.TextColor = System.Drawing.Color.White;
		this.kryptonWrapLabel5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		// 
		// kryptonWrapLabel2
		// 
		this.kryptonWrapLabel2.AutoEllipsis = true;
		this.kryptonWrapLabel2.AutoSize = false;
		this.kryptonWrapLabel2.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.kryptonWrapLabel2.ForeColor = System.Drawing.Color.White;
		this.kryptonWrapLabel2.Location = new System.Drawing.Point(0, 163);
		this.kryptonWrapLabel2.Name = "kryptonWrapLabel2";
		this.kryptonWrapLabel2.Size = new System.Drawing.Size(490, 27);
		this.kryptonWrapLabel2.StateCommon.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.kryptonWrapLabel2.StateCommon.TextColor = System.Drawing.Color.White;
		this.kryptonWrapLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// kryptonWrapLabel7
		// 
		this.kryptonWrapLabel7.AutoEllipsis = true;
		this.kryptonWrapLabel7.AutoSize = false;
		this.kryptonWrapLabel7.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.kryptonWrapLabel7.ForeColor = System.Drawing.Color.White;
		this.kryptonWrapLabel7.Location = new System.Drawing.Point(0, 0);
		this.kryptonWrapLabel7.Margin = new System.Windows.Forms.Padding(0);
		this.kryptonWrapLabel7.Name = "kryptonWrapLabel7";
		this.kryptonWrapLabel7.Size = new System.Drawing.Size(350, 60);
		this.kryptonWrapLabel7.StateCommon.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.kryptonWrapLabel7.StateCommon.TextColor = System.Drawing.Color.White;
		this.kryptonWrapLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// kryptonWrapLabel3
		// 
		this.kryptonWrapLabel3.AutoEllipsis = true;
		this.kryptonWrapLabel3.AutoSize = false;
		this.kryptonWrapLabel3.Font = new System.Drawing.Font("Segoe UI", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.kryptonWrapLabel3.ForeColor = System.Drawing.Color.White;
		this.kryptonWrapLabel3.Location = new System.Drawing.Point(0, 45);
		this.kryptonWrapLabel3.Name = "kryptonWrapLabel3";
		this.kryptonWrapLabel3.Size = new System.Drawing.Size(490, 39);
		this.kryptonWrapLabel3.StateCommon.Font = new System.Drawing.Font("Segoe UI", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.kryptonWrapLabel3.StateCommon.TextColor = System.Drawing.Color.White;
		this.kryptonWrapLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// panel1
		// 
		this.panel1.AutoSize = true;
		this.panel1.BackColor = System.Drawing.Color.Transparent;
		this.panel1.BackgroundImage = ((System.Drawing.Image)(ImageResources.BitmapResource80()));
		this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.panel1.Controls.Add(this.kryptonWrapLabel7);
		this.panel1.Location = new System.Drawing.Point(70, 85);
		this.panel1.Margin = new System.Windows.Forms.Padding(0);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(350, 60);
		this.panel1.TabIndex = 420;
		// 
		// closeButton1
		// 
		this.closeButton1.BackColor = System.Drawing.Color.Transparent;
		this.closeButton1.Cursor = System.Windows.Forms.Cursors.Hand;
		this.closeButton1.Location = new System.Drawing.Point(444, 1);
		this.closeButton1.Name = "closeButton1";
		this.closeButton1.Size = new System.Drawing.Size(45, 20);
		this.closeButton1.TabIndex = 160;
		this.closeButton1.AddBtnClickHandler(new System.EventHandler(this.kryptonBtnClose_Click));
		// 
		// tableLayoutPanel2
		// 
		this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left)));
		this.tableLayoutPanel2.AutoSize = true;
		this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
		this.tableLayoutPanel2.ColumnCount = 1;
		this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanelFlow, 0, 0);
		this.tableLayoutPanel2.Controls.Add(this.phoneDetailLabel, 0, 1);
		this.tableLayoutPanel2.Location = new System.Drawing.Point(5, 5);
		this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
		this.tableLayoutPanel2.Name = "tableLayoutPanel2";
		this.tableLayoutPanel2.RowCount = 2;
		this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel2.Size = new System.Drawing.Size(340, 40);
		this.tableLayoutPanel2.TabIndex = 436;
		// 
		// tableLayoutPanelFlow
		// 
		this.tableLayoutPanelFlow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.tableLayoutPanelFlow.AutoSize = true;
		this.tableLayoutPanelFlow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.tableLayoutPanelFlow.BackColor = System.Drawing.Color.Transparent;
		this.tableLayoutPanelFlow.Controls.Add(this.phoneIcon);
		this.tableLayoutPanelFlow.Controls.Add(this.phoneLabel);
		this.tableLayoutPanelFlow.Location = new System.Drawing.Point(0, 0);
		this.tableLayoutPanelFlow.Margin = new System.Windows.Forms.Padding(0);
		this.tableLayoutPanelFlow.Name = "tableLayoutPanelFlow";
		this.tableLayoutPanelFlow.Size = new System.Drawing.Size(340, 20);
		this.tableLayoutPanelFlow.TabIndex = 412;
		// 
		// phoneIcon
		// 
		this.phoneIcon.Image = ((System.Drawing.Image)(ImageResources.BitmapResource79()));
		this.phoneIcon.Location = new System.Drawing.Point(0, 0);
		this.phoneIcon.Margin = new System.Windows.Forms.Padding(0);
		this.phoneIcon.Name = "pbLogoContact";
		this.phoneIcon.Size = new System.Drawing.Size(20, 20);
		this.phoneIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.phoneIcon.TabIndex = 0;
		this.phoneIcon.TabStop = false;
		// 
		// phoneLabel
		// 
		this.phoneLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.phoneLabel.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.phoneLabel.ForeColor = System.Drawing.Color.White;
		this.phoneLabel.Location = new System.Drawing.Point(20, 0);
		this.phoneLabel.Margin = new System.Windows.Forms.Padding(0);
		this.phoneLabel.Size = new System.Drawing.Size(0, 20);
		this.phoneLabel.StateCommon.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.phoneLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.phoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// phoneDetailLabel
		// 
		this.phoneDetailLabel.AutoSize = true;
		this.phoneDetailLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.phoneDetailLabel.ForeColor = System.Drawing.Color.White;
		this.phoneDetailLabel.Location = new System.Drawing.Point(20, 20);
		this.phoneDetailLabel.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
		this.phoneDetailLabel.Name = "lblExtension";
		this.phoneDetailLabel.Size = new System.Drawing.Size(0, 18);
		this.phoneDetailLabel.TabIndex = 413;
		// 
		// ActivationForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.BackgroundImage = ((System.Drawing.Image)(ImageResources.BitmapResource84()));
		this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.ClientSize = new System.Drawing.Size(490, 390);
		this.Controls.Add(this.tableLayoutPanel2);
		this.Controls.Add(this.panel1);
		this.Controls.Add(this.kryptonWrapLabelContact);
		this.Controls.Add(this.closeButton1);
		this.Controls.Add(this.kryptonWrapLabel6);
		this.Controls.Add(this.kryptonBtnClose);
		this.Controls.Add(this.kryptonBtnRegister);
		this.Controls.Add(this.uC_warningProduct);
		this.Controls.Add(this.kryptonWrapLabel5);
		this.Controls.Add(this.kryptonWrapLabel2);
		this.Controls.Add(this.pb1);
		this.Controls.Add(this.kryptonWrapLabel3);
		this.DoubleBuffered = true;
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.Name = "OptWarningProduct";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "OptWarningProduct";
		((System.ComponentModel.ISupportInitialize)(this.pb1)).EndInit();
		this.panel1.ResumeLayout(false);
		this.tableLayoutPanel2.ResumeLayout(false);
		this.tableLayoutPanel2.PerformLayout();
		this.tableLayoutPanelFlow.ResumeLayout(false);
		this.tableLayoutPanelFlow.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.phoneIcon)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}
}
