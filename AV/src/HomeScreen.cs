/*
 * Builds a fixed-layout home screen control. It has three feature cards, each made of an icon,
 * title, description and clickable link, plus close, force-exit, contact and back controls and a
 * header info area. InitializeComponent creates and places everything, then the constructor swaps
 * in localized texts and theme colours. Clicks on a card's icon or link, the header buttons and a
 * mouse-down on the background all go to the BaseForm stored by SetParentForm, which does the
 * navigating, exiting, tray menu or window dragging. Card icons switch to a hover image on mouse
 * enter and back on mouse leave.
 */
using AV;
using ComponentFactory.Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed class HomeScreen : System.Windows.Forms.UserControl
{
	public HomeScreen()
	{
		InitializeComponent();
		// Runs after InitializeComponent so the localized texts replace the text the designer code
		// assigns.
		this.TitleLabel.Text = StringResources.LocalizedText340();
		this.SubtitleLabel.Text = StringResources.LocalizedText341();
		this.HistoryTitleLabel.Text = StringResources.LocalizedText335();
		this.HistoryDescriptionLabel.Text = StringResources.LocalizedText336();
		this.HistoryLink.Text = StringResources.LocalizedText343();
		this.SecureTitleLabel.Text = StringResources.LocalizedText338();
		this.SecureDescriptionLabel.Text = StringResources.LocalizedText339();
		this.SecureLink.Text = StringResources.LocalizedText342();
		this.ExplorerTitleLabel.Text = StringResources.LocalizedText344();
		this.ExplorerDescriptionLabel.Text = StringResources.LocalizedText337();
		this.ExplorerLink.Text = StringResources.LocalizedText345();
		this.ContactLink.Text = StringResources.LocalizedText035();
		// Must follow InitializeComponent, since it overwrites the StateCommon text colours set
		// there; reordering would leave the designer colours.
		this.ApplyThemeColors();
	}

	/// <summary>
	/// Builds the default screen, then adds the caller's controls on top. BackIcon is already a
	/// child from InitializeComponent, so adding it again only changes its place in the collection
	/// and therefore its z-order. The order of these Add calls sets stacking.
	/// </summary>
	public HomeScreen(KryptonWrapLabel extraLabel1, KryptonWrapLabel extraLabel2, KryptonWrapLabel extraLabel3, KryptonWrapLabel extraLabel4, KryptonWrapLabel extraLabel5, KryptonWrapLabel extraLabel6, KryptonWrapLabel extraLabel7, PictureBox extraPicture, KryptonBorderEdge extraEdge1, KryptonBorderEdge extraEdge2) : this()
	{
		base.Controls.Add(extraLabel1);
		base.Controls.Add(extraLabel2);
		base.Controls.Add(extraLabel3);
		base.Controls.Add(extraLabel4);
		base.Controls.Add(extraLabel5);
		base.Controls.Add(extraLabel6);
		base.Controls.Add(extraLabel7);
		// BackIcon is added between the caller's seven labels and their picture, so its new place
		// in the collection falls between theirs.
		base.Controls.Add(this.BackIcon);
		base.Controls.Add(extraPicture);
		base.Controls.Add(extraEdge1);
		base.Controls.Add(extraEdge2);
		// The second extra label is added but always starts hidden.
		extraLabel2.Visible = false;
	}

	/// <summary>
	/// Writes only StateCommon.TextColor, so the ForeColor values assigned in InitializeComponent
	/// are left unchanged. The title and the three links share the accent colour, and every other
	/// localized label gets black text.
	/// </summary>
	private void ApplyThemeColors()
	{
		this.TitleLabel.StateCommon.TextColor = ThemeColors.AccentTeal;
		this.HistoryLink.StateCommon.TextColor = ThemeColors.AccentTeal;
		this.SecureLink.StateCommon.TextColor = ThemeColors.AccentTeal;
		this.ExplorerLink.StateCommon.TextColor = ThemeColors.AccentTeal;
		this.SubtitleLabel.StateCommon.TextColor = ThemeColors.BlackText;
		this.HistoryTitleLabel.StateCommon.TextColor = ThemeColors.BlackText;
		this.HistoryDescriptionLabel.StateCommon.TextColor = ThemeColors.BlackText;
		this.SecureTitleLabel.StateCommon.TextColor = ThemeColors.BlackText;
		this.SecureDescriptionLabel.StateCommon.TextColor = ThemeColors.BlackText;
		this.ExplorerTitleLabel.StateCommon.TextColor = ThemeColors.BlackText;
		this.ExplorerDescriptionLabel.StateCommon.TextColor = ThemeColors.BlackText;
		this.ContactLink.StateCommon.TextColor = ThemeColors.BlackText;
	}

	/// <summary>
	/// Returns the stored form as is, so it yields null until SetParentForm has run, and every
	/// caller uses the result without checking.
	/// </summary>
	private BaseForm GetParentForm()
	{
		return this.parentForm;
	}

	/// <summary>
	/// Must be called before any click or mouse-down reaches this control. Every handler below
	/// dereferences parentForm without a null check and throws NullReferenceException while it is
	/// unset.
	/// </summary>
	public void SetParentForm(BaseForm form)
	{
		// A later call replaces the earlier form, and passing null puts the control back in the
		// unset state in which the handlers throw.
		this.parentForm = form;
	}

	/// <summary>
	/// The close button asks the parent form to exit. The separate force-exit button calls
	/// ForceExit instead.
	/// </summary>
	private void OnCloseClick(object sender, EventArgs args)
	{
		this.GetParentForm().OnExitRequested();
	}

	/// <summary>
	/// Wired to both HistoryLink and HistoryIcon, so either one opens the same view. The Secure and
	/// Explorer handlers below follow the same icon-and-link pairing.
	/// </summary>
	private void OnHistoryClick(object sender, EventArgs args)
	{
		this.GetParentForm().ShowView(NavigationTarget.ToolsHistory);
	}

	private void OnSecureClick(object sender, EventArgs args)
	{
		this.GetParentForm().ShowView(NavigationTarget.ToolsSecure);
	}

	private void OnExplorerClick(object sender, EventArgs args)
	{
		this.GetParentForm().ShowView(NavigationTarget.ToolsPCExplorer);
	}

	/// <summary>
	/// Only ContactLink uses this handler, and unlike the card handlers it opens the tray menu
	/// instead of switching the view.
	/// </summary>
	private void OnContactClick(object sender, EventArgs args)
	{
		this.GetParentForm().ShowTrayMenu();
	}

	/// <summary>
	/// Passes this control itself to the parent form's panel dialog.
	/// </summary>
	private void OnBackClick(object sender, EventArgs args)
	{
		this.GetParentForm().ShowPanelDialog(this);
	}

	/// <summary>
	/// Shows the hover image. The MouseLeave handler in InitializeComponent restores the normal
	/// image.
	/// </summary>
	private void OnExplorerIconMouseEnter(object sender, EventArgs args)
	{
		this.ExplorerIcon.Image = (System.Drawing.Image)ImageResources.BitmapResource125();
	}

	protected override void Dispose(bool disposing)
	{
		// InitializeComponent never assigns components, so it can be null here.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Layout uses fixed pixel positions on an 850×550 surface, scaled by DPI from a 96 dpi base.
	/// </summary>
	private void InitializeComponent()
	{
		this.ExplorerTitleLabel = new KryptonWrapLabel();
		this.HistoryTitleLabel = new KryptonWrapLabel();
		this.SecureTitleLabel = new KryptonWrapLabel();
		this.SubtitleLabel = new KryptonWrapLabel();
		this.TitleLabel = new KryptonWrapLabel();
		this.ExplorerDescriptionLabel = new KryptonWrapLabel();
		this.HistoryDescriptionLabel = new KryptonWrapLabel();
		this.SecureDescriptionLabel = new KryptonWrapLabel();
		this.HistoryLink = new KryptonWrapLabel();
		this.SecureLink = new KryptonWrapLabel();
		this.ExplorerLink = new KryptonWrapLabel();
		this.ContactLink = new KryptonWrapLabel();
		this.SecureIcon = new System.Windows.Forms.PictureBox();
		this.ExplorerIcon = new System.Windows.Forms.PictureBox();
		this.HistoryIcon = new System.Windows.Forms.PictureBox();
		this.ForceExitButton = new ActionButtonControl();
		this.CloseButton = new ActionButtonControl();
		this.BackIcon = new System.Windows.Forms.PictureBox();
		this.HeaderLayout = new GridLayoutPanel();
		this.InfoPanel = new FlowPanel();
		this.InfoIcon = new System.Windows.Forms.PictureBox();
		this.InfoLabel = new KryptonWrapLabel();
		this.InfoDetailLabel = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)this.SecureIcon).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.ExplorerIcon).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.HistoryIcon).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.BackIcon).BeginInit();
		this.HeaderLayout.SuspendLayout();
		this.InfoPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.InfoIcon).BeginInit();
		this.SuspendLayout();
		this.ExplorerTitleLabel.AutoEllipsis = true;
		this.ExplorerTitleLabel.AutoSize = false;
		this.ExplorerTitleLabel.Font = new System.Drawing.Font(StringTable.Get(679453168), 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.ExplorerTitleLabel.ForeColor = System.Drawing.Color.White;
		this.ExplorerTitleLabel.Location = new System.Drawing.Point(265, 370);
		this.ExplorerTitleLabel.Name = StringTable.Get(679422412);
		this.ExplorerTitleLabel.Size = new System.Drawing.Size(320, 18);
		this.ExplorerTitleLabel.StateCommon.Font = new System.Drawing.Font(StringTable.Get(679453168), 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.ExplorerTitleLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.ExplorerTitleLabel.Text = StringTable.Get(679422241);
		this.ExplorerTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.HistoryTitleLabel.AutoEllipsis = true;
		this.HistoryTitleLabel.AutoSize = false;
		this.HistoryTitleLabel.Font = new System.Drawing.Font(StringTable.Get(679453168), 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.HistoryTitleLabel.ForeColor = System.Drawing.Color.White;
		this.HistoryTitleLabel.Location = new System.Drawing.Point(112, 208);
		this.HistoryTitleLabel.Name = StringTable.Get(679422227);
		this.HistoryTitleLabel.Size = new System.Drawing.Size(320, 18);
		this.HistoryTitleLabel.StateCommon.Font = new System.Drawing.Font(StringTable.Get(679453168), 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.HistoryTitleLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.HistoryTitleLabel.Text = StringTable.Get(679422216);
		this.HistoryTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.SecureTitleLabel.AutoEllipsis = true;
		this.SecureTitleLabel.AutoSize = false;
		this.SecureTitleLabel.Font = new System.Drawing.Font(StringTable.Get(679453168), 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.SecureTitleLabel.ForeColor = System.Drawing.Color.White;
		this.SecureTitleLabel.Location = new System.Drawing.Point(461, 208);
		this.SecureTitleLabel.Name = StringTable.Get(679422334);
		this.SecureTitleLabel.Size = new System.Drawing.Size(320, 18);
		this.SecureTitleLabel.StateCommon.Font = new System.Drawing.Font(StringTable.Get(679453168), 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.SecureTitleLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.SecureTitleLabel.Text = StringTable.Get(679422297);
		this.SecureTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.SubtitleLabel.AutoEllipsis = true;
		this.SubtitleLabel.AutoSize = false;
		this.SubtitleLabel.Font = new System.Drawing.Font(StringTable.Get(679453168), 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.SubtitleLabel.ForeColor = System.Drawing.Color.White;
		this.SubtitleLabel.Location = new System.Drawing.Point(0, 114);
		this.SubtitleLabel.Name = StringTable.Get(679422128);
		this.SubtitleLabel.Size = new System.Drawing.Size(850, 36);
		this.SubtitleLabel.StateCommon.Font = new System.Drawing.Font(StringTable.Get(679453168), 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.SubtitleLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.SubtitleLabel.Text = StringTable.Get(679422124);
		this.SubtitleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.TitleLabel.AutoEllipsis = true;
		this.TitleLabel.AutoSize = false;
		this.TitleLabel.Font = new System.Drawing.Font(StringTable.Get(679453168), 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.TitleLabel.ForeColor = System.Drawing.Color.FromArgb(255, 84, 84);
		this.TitleLabel.Location = new System.Drawing.Point(125, 80);
		this.TitleLabel.Name = StringTable.Get(679422175);
		this.TitleLabel.Size = new System.Drawing.Size(600, 24);
		this.TitleLabel.StateCommon.Font = new System.Drawing.Font(StringTable.Get(679453168), 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.TitleLabel.StateCommon.TextColor = System.Drawing.Color.FromArgb(255, 84, 84);
		this.TitleLabel.Text = StringTable.Get(679422003);
		this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.ExplorerDescriptionLabel.AutoEllipsis = true;
		this.ExplorerDescriptionLabel.AutoSize = false;
		this.ExplorerDescriptionLabel.Font = new System.Drawing.Font(StringTable.Get(679453168), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.ExplorerDescriptionLabel.ForeColor = System.Drawing.Color.White;
		this.ExplorerDescriptionLabel.Location = new System.Drawing.Point(275, 394);
		this.ExplorerDescriptionLabel.Name = StringTable.Get(679421988);
		this.ExplorerDescriptionLabel.Size = new System.Drawing.Size(300, 36);
		this.ExplorerDescriptionLabel.StateCommon.Font = new System.Drawing.Font(StringTable.Get(679453168), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.ExplorerDescriptionLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.ExplorerDescriptionLabel.Text = StringTable.Get(679421978);
		this.ExplorerDescriptionLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.HistoryDescriptionLabel.AutoEllipsis = true;
		this.HistoryDescriptionLabel.AutoSize = false;
		this.HistoryDescriptionLabel.Font = new System.Drawing.Font(StringTable.Get(679453168), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.HistoryDescriptionLabel.ForeColor = System.Drawing.Color.White;
		this.HistoryDescriptionLabel.Location = new System.Drawing.Point(122, 232);
		this.HistoryDescriptionLabel.Name = StringTable.Get(679422900);
		this.HistoryDescriptionLabel.Size = new System.Drawing.Size(300, 36);
		this.HistoryDescriptionLabel.StateCommon.Font = new System.Drawing.Font(StringTable.Get(679453168), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.HistoryDescriptionLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.HistoryDescriptionLabel.Text = StringTable.Get(679422894);
		this.HistoryDescriptionLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.SecureDescriptionLabel.AutoEllipsis = true;
		this.SecureDescriptionLabel.AutoSize = false;
		this.SecureDescriptionLabel.Font = new System.Drawing.Font(StringTable.Get(679453168), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.SecureDescriptionLabel.ForeColor = System.Drawing.Color.White;
		this.SecureDescriptionLabel.Location = new System.Drawing.Point(471, 232);
		this.SecureDescriptionLabel.Name = StringTable.Get(679422940);
		this.SecureDescriptionLabel.Size = new System.Drawing.Size(280, 36);
		this.SecureDescriptionLabel.StateCommon.Font = new System.Drawing.Font(StringTable.Get(679453168), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.SecureDescriptionLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.SecureDescriptionLabel.Text = StringTable.Get(679422776);
		this.SecureDescriptionLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.HistoryLink.AutoEllipsis = true;
		this.HistoryLink.AutoSize = false;
		this.HistoryLink.Cursor = System.Windows.Forms.Cursors.Hand;
		this.HistoryLink.Font = new System.Drawing.Font(StringTable.Get(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.HistoryLink.ForeColor = System.Drawing.Color.FromArgb(255, 84, 84);
		this.HistoryLink.Location = new System.Drawing.Point(132, 271);
		this.HistoryLink.Name = StringTable.Get(679448797);
		this.HistoryLink.Size = new System.Drawing.Size(280, 36);
		this.HistoryLink.StateCommon.Font = new System.Drawing.Font(StringTable.Get(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.HistoryLink.StateCommon.TextColor = System.Drawing.Color.FromArgb(255, 84, 84);
		this.HistoryLink.Text = StringTable.Get(679422826);
		this.HistoryLink.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.HistoryLink.Click += new System.EventHandler(this.OnHistoryClick);
		this.SecureLink.AutoEllipsis = true;
		this.SecureLink.AutoSize = false;
		this.SecureLink.Cursor = System.Windows.Forms.Cursors.Hand;
		this.SecureLink.Font = new System.Drawing.Font(StringTable.Get(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.SecureLink.ForeColor = System.Drawing.Color.FromArgb(255, 84, 84);
		this.SecureLink.Location = new System.Drawing.Point(481, 271);
		this.SecureLink.Name = StringTable.Get(679422790);
		this.SecureLink.Size = new System.Drawing.Size(280, 36);
		this.SecureLink.StateCommon.Font = new System.Drawing.Font(StringTable.Get(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.SecureLink.StateCommon.TextColor = System.Drawing.Color.FromArgb(255, 84, 84);
		this.SecureLink.Text = StringTable.Get(679422652);
		this.SecureLink.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.SecureLink.Click += new System.EventHandler(this.OnSecureClick);
		this.ExplorerLink.AutoEllipsis = true;
		this.ExplorerLink.AutoSize = false;
		this.ExplorerLink.Cursor = System.Windows.Forms.Cursors.Hand;
		this.ExplorerLink.Font = new System.Drawing.Font(StringTable.Get(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.ExplorerLink.ForeColor = System.Drawing.Color.FromArgb(255, 84, 84);
		this.ExplorerLink.Location = new System.Drawing.Point(285, 437);
		this.ExplorerLink.Name = StringTable.Get(679422619);
		this.ExplorerLink.Size = new System.Drawing.Size(280, 36);
		this.ExplorerLink.StateCommon.Font = new System.Drawing.Font(StringTable.Get(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.ExplorerLink.StateCommon.TextColor = System.Drawing.Color.FromArgb(255, 84, 84);
		this.ExplorerLink.Text = StringTable.Get(679422704);
		this.ExplorerLink.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.ExplorerLink.Click += new System.EventHandler(this.OnExplorerClick);
		this.ContactLink.AutoSize = false;
		this.ContactLink.Cursor = System.Windows.Forms.Cursors.Hand;
		this.ContactLink.Font = new System.Drawing.Font(StringTable.Get(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.ContactLink.ForeColor = System.Drawing.Color.White;
		this.ContactLink.Location = new System.Drawing.Point(640, 515);
		this.ContactLink.Name = StringTable.Get(679449538);
		this.ContactLink.Size = new System.Drawing.Size(60, 30);
		this.ContactLink.StateCommon.Font = new System.Drawing.Font(StringTable.Get(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.ContactLink.StateCommon.TextColor = System.Drawing.Color.White;
		this.ContactLink.Text = StringTable.Get(679454416);
		this.ContactLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.ContactLink.Click += new System.EventHandler(this.OnContactClick);
		this.SecureIcon.BackColor = System.Drawing.Color.Transparent;
		this.SecureIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
		this.SecureIcon.Cursor = System.Windows.Forms.Cursors.Hand;
		this.SecureIcon.Image = (System.Drawing.Image)ImageResources.BitmapResource127();
		this.SecureIcon.Location = new System.Drawing.Point(601, 162);
		this.SecureIcon.Name = StringTable.Get(679422696);
		this.SecureIcon.Size = new System.Drawing.Size(40, 40);
		this.SecureIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.SecureIcon.TabIndex = 20;
		this.SecureIcon.TabStop = false;
		this.SecureIcon.Click += new System.EventHandler(this.OnSecureClick);
		this.SecureIcon.MouseEnter += delegate(object sender, System.EventArgs args)
		{
			this.SecureIcon.Image = (System.Drawing.Image)ImageResources.BitmapResource128();
		};
		this.SecureIcon.MouseLeave += delegate(object sender, System.EventArgs args)
		{
			this.SecureIcon.Image = (System.Drawing.Image)ImageResources.BitmapResource127();
		};
		this.ExplorerIcon.BackColor = System.Drawing.Color.Transparent;
		this.ExplorerIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
		this.ExplorerIcon.Cursor = System.Windows.Forms.Cursors.Hand;
		this.ExplorerIcon.Image = (System.Drawing.Image)ImageResources.BitmapResource124();
		this.ExplorerIcon.Location = new System.Drawing.Point(405, 327);
		this.ExplorerIcon.Name = StringTable.Get(679422658);
		this.ExplorerIcon.Size = new System.Drawing.Size(40, 40);
		this.ExplorerIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.ExplorerIcon.TabIndex = 19;
		this.ExplorerIcon.TabStop = false;
		this.ExplorerIcon.Click += new System.EventHandler(this.OnExplorerClick);
		this.ExplorerIcon.MouseEnter += new System.EventHandler(this.OnExplorerIconMouseEnter);
		this.ExplorerIcon.MouseLeave += delegate(object sender, System.EventArgs args)
		{
			this.ExplorerIcon.Image = (System.Drawing.Image)ImageResources.BitmapResource124();
		};
		this.HistoryIcon.BackColor = System.Drawing.Color.Transparent;
		this.HistoryIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
		this.HistoryIcon.Cursor = System.Windows.Forms.Cursors.Hand;
		this.HistoryIcon.Image = (System.Drawing.Image)ImageResources.BitmapResource122();
		this.HistoryIcon.Location = new System.Drawing.Point(252, 162);
		this.HistoryIcon.Name = StringTable.Get(679422518);
		this.HistoryIcon.Size = new System.Drawing.Size(40, 40);
		this.HistoryIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.HistoryIcon.TabIndex = 16;
		this.HistoryIcon.TabStop = false;
		this.HistoryIcon.Click += new System.EventHandler(this.OnHistoryClick);
		this.HistoryIcon.MouseEnter += delegate(object sender, System.EventArgs args)
		{
			this.HistoryIcon.Image = (System.Drawing.Image)ImageResources.BitmapResource123();
		};
		this.HistoryIcon.MouseLeave += delegate(object sender, System.EventArgs args)
		{
			this.HistoryIcon.Image = (System.Drawing.Image)ImageResources.BitmapResource122();
		};
		this.ForceExitButton.BackColor = System.Drawing.Color.Transparent;
		this.ForceExitButton.Cursor = System.Windows.Forms.Cursors.Hand;
		this.ForceExitButton.Location = new System.Drawing.Point(775, 0);
		this.ForceExitButton.Name = StringTable.Get(679449431);
		this.ForceExitButton.Size = new System.Drawing.Size(30, 20);
		this.ForceExitButton.TabIndex = 9;
		this.ForceExitButton.AddBtnClickHandler(new System.EventHandler(delegate(object sender, System.EventArgs args)
		{
			this.GetParentForm().ForceExit();
		}));
		this.CloseButton.BackColor = System.Drawing.Color.Transparent;
		this.CloseButton.Cursor = System.Windows.Forms.Cursors.Hand;
		this.CloseButton.Location = new System.Drawing.Point(805, 0);
		this.CloseButton.Name = StringTable.Get(679449410);
		this.CloseButton.Size = new System.Drawing.Size(45, 20);
		this.CloseButton.TabIndex = 8;
		this.CloseButton.AddBtnClickHandler(new System.EventHandler(this.OnCloseClick));
		this.BackIcon.BackColor = System.Drawing.Color.Transparent;
		this.BackIcon.Cursor = System.Windows.Forms.Cursors.Hand;
		this.BackIcon.Image = (System.Drawing.Image)ImageResources.BitmapResource65();
		this.BackIcon.Location = new System.Drawing.Point(560, 520);
		this.BackIcon.Name = StringTable.Get(679449393);
		this.BackIcon.Size = new System.Drawing.Size(20, 20);
		this.BackIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.BackIcon.TabIndex = 135;
		this.BackIcon.TabStop = false;
		this.BackIcon.Click += new System.EventHandler(this.OnBackClick);
		this.HeaderLayout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.HeaderLayout.AutoSize = true;
		this.HeaderLayout.BackColor = System.Drawing.Color.Transparent;
		this.HeaderLayout.ColumnCount = 1;
		this.HeaderLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.HeaderLayout.Controls.Add(this.InfoPanel, 0, 0);
		this.HeaderLayout.Controls.Add(this.InfoDetailLabel, 0, 1);
		this.HeaderLayout.Location = new System.Drawing.Point(435, 10);
		this.HeaderLayout.Margin = new System.Windows.Forms.Padding(0);
		this.HeaderLayout.Name = StringTable.Get(679449266);
		this.HeaderLayout.RowCount = 2;
		this.HeaderLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.HeaderLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.HeaderLayout.Size = new System.Drawing.Size(340, 40);
		this.HeaderLayout.TabIndex = 436;
		this.InfoPanel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.InfoPanel.AutoSize = true;
		this.InfoPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.InfoPanel.BackColor = System.Drawing.Color.Transparent;
		this.InfoPanel.Controls.Add(this.InfoIcon);
		this.InfoPanel.Controls.Add(this.InfoLabel);
		this.InfoPanel.Location = new System.Drawing.Point(0, 0);
		this.InfoPanel.Margin = new System.Windows.Forms.Padding(0);
		this.InfoPanel.Name = StringTable.Get(679449243);
		this.InfoPanel.Size = new System.Drawing.Size(340, 20);
		this.InfoPanel.TabIndex = 412;
		this.InfoIcon.Image = (System.Drawing.Image)ImageResources.BitmapResource79();
		this.InfoIcon.Location = new System.Drawing.Point(0, 0);
		this.InfoIcon.Margin = new System.Windows.Forms.Padding(0);
		this.InfoIcon.Name = StringTable.Get(679449224);
		this.InfoIcon.Size = new System.Drawing.Size(20, 20);
		this.InfoIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.InfoIcon.TabIndex = 0;
		this.InfoIcon.TabStop = false;
		this.InfoLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.InfoLabel.Font = new System.Drawing.Font(StringTable.Get(679453168), 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.InfoLabel.ForeColor = System.Drawing.Color.White;
		this.InfoLabel.Location = new System.Drawing.Point(20, 0);
		this.InfoLabel.Margin = new System.Windows.Forms.Padding(0);
		this.InfoLabel.Name = StringTable.Get(679449334);
		this.InfoLabel.Size = new System.Drawing.Size(0, 20);
		this.InfoLabel.StateCommon.Font = new System.Drawing.Font(StringTable.Get(679453168), 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.InfoLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.InfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.InfoDetailLabel.AutoSize = true;
		this.InfoDetailLabel.Font = new System.Drawing.Font(StringTable.Get(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.InfoDetailLabel.ForeColor = System.Drawing.Color.White;
		this.InfoDetailLabel.Location = new System.Drawing.Point(20, 20);
		this.InfoDetailLabel.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
		this.InfoDetailLabel.Name = StringTable.Get(679449316);
		this.InfoDetailLabel.Size = new System.Drawing.Size(0, 18);
		this.InfoDetailLabel.TabIndex = 413;
		this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.BackgroundImage = (System.Drawing.Image)ImageResources.BitmapResource77();
		this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.Controls.Add(this.HeaderLayout);
		this.Controls.Add(this.BackIcon);
		this.Controls.Add(this.ContactLink);
		this.Controls.Add(this.ExplorerLink);
		this.Controls.Add(this.SecureLink);
		this.Controls.Add(this.HistoryLink);
		this.Controls.Add(this.SecureDescriptionLabel);
		this.Controls.Add(this.HistoryDescriptionLabel);
		this.Controls.Add(this.ExplorerDescriptionLabel);
		this.Controls.Add(this.SubtitleLabel);
		this.Controls.Add(this.TitleLabel);
		this.Controls.Add(this.ExplorerTitleLabel);
		this.Controls.Add(this.HistoryTitleLabel);
		this.Controls.Add(this.SecureTitleLabel);
		this.Controls.Add(this.SecureIcon);
		this.Controls.Add(this.ExplorerIcon);
		this.Controls.Add(this.HistoryIcon);
		this.Controls.Add(this.ForceExitButton);
		this.Controls.Add(this.CloseButton);
		this.DoubleBuffered = true;
		this.Name = StringTable.Get(679422510);
		this.Size = new System.Drawing.Size(850, 550);
		this.MouseDown += delegate(object sender, System.Windows.Forms.MouseEventArgs args)
		{
			this.GetParentForm().DragWindow(args);
		};
		((System.ComponentModel.ISupportInitialize)this.SecureIcon).EndInit();
		((System.ComponentModel.ISupportInitialize)this.ExplorerIcon).EndInit();
		((System.ComponentModel.ISupportInitialize)this.HistoryIcon).EndInit();
		((System.ComponentModel.ISupportInitialize)this.BackIcon).EndInit();
		this.HeaderLayout.ResumeLayout(false);
		this.HeaderLayout.PerformLayout();
		this.InfoPanel.ResumeLayout(false);
		this.InfoPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.InfoIcon).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	/// <summary>
	/// Read by every click handler and by the MouseDown delegate that drags the window. It stays
	/// null from construction until SetParentForm runs.
	/// </summary>
	private BaseForm parentForm;

	private IContainer components;

	private ActionButtonControl CloseButton;

	private ActionButtonControl ForceExitButton;

	private KryptonWrapLabel ExplorerTitleLabel;

	private KryptonWrapLabel HistoryTitleLabel;

	private KryptonWrapLabel SecureTitleLabel;

	private PictureBox SecureIcon;

	private PictureBox ExplorerIcon;

	private PictureBox HistoryIcon;

	private KryptonWrapLabel SubtitleLabel;

	private KryptonWrapLabel TitleLabel;

	private KryptonWrapLabel ExplorerDescriptionLabel;

	private KryptonWrapLabel HistoryDescriptionLabel;

	private KryptonWrapLabel SecureDescriptionLabel;

	private KryptonWrapLabel HistoryLink;

	private KryptonWrapLabel SecureLink;

	private KryptonWrapLabel ExplorerLink;

	/// <summary>
	/// ContactLink, BackIcon and the three Info controls are public and can be changed from outside
	/// the class. InfoLabel and InfoDetailLabel get no text in InitializeComponent, so they show
	/// nothing until it is set elsewhere.
	/// </summary>
	public KryptonWrapLabel ContactLink;

	public PictureBox BackIcon;

	/// <summary>
	/// Has one column and two rows: InfoPanel, holding the icon and label, sits in row 0 and
	/// InfoDetailLabel in row 1. Both auto-size, so the header grows with whatever text is set.
	/// </summary>
	private GridLayoutPanel HeaderLayout;

	private FlowPanel InfoPanel;

	public PictureBox InfoIcon;

	public KryptonWrapLabel InfoLabel;

	public Label InfoDetailLabel;
}
