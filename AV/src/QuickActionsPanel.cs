/*
 * Builds an 850 by 550 home panel: InitializeComponent creates, positions and wires every control,
 * then the constructor swaps the placeholder texts for localized strings and recolours them from
 * the theme. Each of the five quick actions has an icon and a link that call one shared handler,
 * which asks the host form to show a NavigationTarget view. Hovering over an icon swaps it between
 * two bitmaps. Exit, force exit, both help controls and dragging by the panel background are also
 * passed to the host form, read at event time from the field that SetHostForm fills.
 */
using AV;
using ComponentFactory.Krypton.Toolkit;
using Helper;
using Setup;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Home panel with a branded header and five quick links. Every click, and every mouse-down on the
/// panel background, goes through the host form, so SetHostForm must be called before the panel
/// takes input.
/// </summary>
public sealed class QuickActionsPanel : UserControl
{
    /// <summary>
    /// Assigned only in SetHostForm. The panel never creates or disposes this form itself.
    /// </summary>
    private BaseForm hostForm;
    private IContainer components;
    /// <summary>
    /// Its click is attached with AddBtnClickHandler rather than Click. It sits at x 805, just
    /// right of forceExitButton at x 775, in the top right corner.
    /// </summary>
    private ActionButtonControl exitButton;
    private ActionButtonControl forceExitButton;
    private PictureBox historyIcon;
    private PictureBox updatesIcon;
    private PictureBox alwaysAllowedIcon;
    private PictureBox scheduledScansIcon;
    private PictureBox quarantineIcon;
    private KryptonWrapLabel introLabel;
    private KryptonWrapLabel quarantineTitleLabel;
    private KryptonWrapLabel historyTitleLabel;
    private KryptonWrapLabel alwaysAllowedTitleLabel;
    private KryptonWrapLabel scheduledScansTitleLabel;
    private KryptonWrapLabel updatesTitleLabel;
    private KryptonWrapLabel historyDescriptionLabel;
    private KryptonWrapLabel quarantineDescriptionLabel;
    private KryptonWrapLabel alwaysAllowedDescriptionLabel;
    private KryptonWrapLabel scheduledScansDescriptionLabel;
    private KryptonWrapLabel updatesDescriptionLabel;
    private KryptonWrapLabel historyLink;
    private KryptonWrapLabel quarantineLink;
    private KryptonWrapLabel alwaysAllowedLink;
    private KryptonWrapLabel scheduledScansLink;
    private KryptonWrapLabel updatesLink;
    private KryptonWrapLabel headerLabel;
    /// <summary>
    /// Public, so code outside the panel can reach it, like HelpIcon, TitleIcon, TitleText and
    /// SubtitleLabel.
    /// </summary>
    public KryptonWrapLabel HelpLink;
    public PictureBox HelpIcon;
    /// <summary>
    /// A one-column, two-row grid. Row 0 holds titlePanel (TitleIcon, then TitleText), and row 1
    /// holds SubtitleLabel. SubtitleLabel's 20-pixel left margin lines it up with the text after
    /// the 20-pixel icon.
    /// </summary>
    private GridLayoutPanel titleLayout;
    private FlowPanel titlePanel;
    public PictureBox TitleIcon;
    /// <summary>
    /// The designer gives it no text and zero width, and nothing in this class sets its text.
    /// </summary>
    public KryptonWrapLabel TitleText;
    public Label SubtitleLabel;

    public QuickActionsPanel()
    {
        // This must run first because it creates every field used below. The designer text and
        // colours it sets are placeholders that the lines below overwrite.
        InitializeComponent();
        // The format strings receive the label name as argument 0. Each localized entry must
        // therefore have at most one placeholder.
        headerLabel.Text = string.Format(StringResources.LocalizedText101(), LabelSetup.LabelName);
        // These strings are used as they are, with no placeholder filled.
        introLabel.Text = StringResources.LocalizedText102();
        historyTitleLabel.Text = StringResources.LocalizedText099();
        historyDescriptionLabel.Text = StringResources.LocalizedText100();
        historyLink.Text = StringResources.LocalizedText109();
        quarantineTitleLabel.Text = StringResources.LocalizedText257();
        // This is one of five texts formatted with the label name: the header, this description,
        // and the updates title, description and link.
        quarantineDescriptionLabel.Text = string.Format(StringResources.LocalizedText103(), LabelSetup.LabelName);
        quarantineLink.Text = StringResources.LocalizedText110();
        alwaysAllowedTitleLabel.Text = StringResources.LocalizedText097();
        alwaysAllowedDescriptionLabel.Text = StringResources.LocalizedText098();
        alwaysAllowedLink.Text = StringResources.LocalizedText108();
        scheduledScansTitleLabel.Text = StringResources.LocalizedText104();
        scheduledScansDescriptionLabel.Text = StringResources.LocalizedText105();
        scheduledScansLink.Text = StringResources.LocalizedText111();
        updatesTitleLabel.Text = string.Format(StringResources.LocalizedText106(), LabelSetup.LabelName);
        updatesDescriptionLabel.Text = string.Format(StringResources.LocalizedText107(), LabelSetup.LabelName);
        updatesLink.Text = string.Format(StringResources.LocalizedText112(), LabelSetup.LabelName);
        // Only the text is replaced here. Its white designer colour stays.
        HelpLink.Text = StringResources.LocalizedText035();
        // This runs after InitializeComponent so the theme colours replace the designer's
        // hard-coded white and red.
        this.ApplyThemeColors();
    }

    /// <summary>
    /// The parameterless constructor runs first, so the panel is fully built and localized before
    /// these extra controls are added.
    /// </summary>
    public QuickActionsPanel(KryptonWrapLabel label1, KryptonWrapLabel label2, KryptonWrapLabel label3, KryptonWrapLabel label4, KryptonWrapLabel label5, KryptonWrapLabel label6, KryptonWrapLabel label7, PictureBox pictureBox, KryptonBorderEdge edge1, KryptonBorderEdge edge2) : this()
    {
        this.Controls.Add(label1);
        this.Controls.Add(label2);
        this.Controls.Add(label3);
        this.Controls.Add(label4);
        this.Controls.Add(label5);
        this.Controls.Add(label6);
        this.Controls.Add(label7);
        // HelpIcon is already a child from InitializeComponent.
        this.Controls.Add(this.HelpIcon);
        // This constructor does not set a location or size for the caller's picture box and border
        // edges.
        this.Controls.Add(pictureBox);
        this.Controls.Add(edge1);
        this.Controls.Add(edge2);
        // The second label passed in stays in the control tree but is hidden.
        label2.Visible = false;
    }

    /// <summary>
    /// Links and the header take the accent colour. Titles, descriptions and the intro take the
    /// foreground colour. Help link, title text and subtitle keep their designer colours.
    /// </summary>
    private void ApplyThemeColors()
    {
        Color accent = ThemeColors.AccentTeal;
        // Only StateCommon.TextColor changes. Each control's ForeColor keeps its designer value of
        // white or 255,84,84.
        this.scheduledScansLink.StateCommon.TextColor = accent;
        this.updatesLink.StateCommon.TextColor = accent;
        this.alwaysAllowedLink.StateCommon.TextColor = accent;
        this.quarantineLink.StateCommon.TextColor = accent;
        this.historyLink.StateCommon.TextColor = accent;
        this.headerLabel.StateCommon.TextColor = accent;

        // This replaces the designer's white on the title, description and intro labels.
        Color foreground = ThemeColors.BlackText;
        this.scheduledScansDescriptionLabel.StateCommon.TextColor = foreground;
        this.updatesDescriptionLabel.StateCommon.TextColor = foreground;
        this.alwaysAllowedDescriptionLabel.StateCommon.TextColor = foreground;
        this.quarantineDescriptionLabel.StateCommon.TextColor = foreground;
        this.historyDescriptionLabel.StateCommon.TextColor = foreground;
        this.scheduledScansTitleLabel.StateCommon.TextColor = foreground;
        this.updatesTitleLabel.StateCommon.TextColor = foreground;
        this.alwaysAllowedTitleLabel.StateCommon.TextColor = foreground;
        this.quarantineTitleLabel.StateCommon.TextColor = foreground;
        this.historyTitleLabel.StateCommon.TextColor = foreground;
        this.introLabel.StateCommon.TextColor = foreground;
    }

    /// <summary>
    /// This returns null until SetHostForm is called. Every handler below dereferences the result
    /// without a check.
    /// </summary>
    private BaseForm GetHostForm()
    {
        return this.hostForm;
    }

    /// <summary>
    /// It may be called again. Handlers read the field when an event fires, so the latest form
    /// receives every later click.
    /// </summary>
    public void SetHostForm(BaseForm value)
    {
        this.hostForm = value;
    }

    private void ExitButton_Click(object sender, EventArgs e)
    {
        // Exit is delegated to the host form. Force exit is a separate button with its own call.
        this.GetHostForm().OnExitRequested();
    }

    /// <summary>
    /// Unlike ExitButton_Click, this calls ForceExit directly.
    /// </summary>
    private void ForceExitButton_Click(object sender, EventArgs e)
    {
        this.GetHostForm().ForceExit();
    }
    
    /// <summary>
    /// The icon and the link of each quick action share this handler, so both open the same view.
    /// </summary>
    private void ShowHistory(object sender, EventArgs e)
    {
        this.GetHostForm().ShowView(NavigationTarget.ManageHistory);
    }

    /// <summary>
    /// Wired to both quarantineIcon.Click and quarantineLink.Click in InitializeComponent. The
    /// other Show handlers follow the same icon-plus-link pairing.
    /// </summary>
    private void ShowQuarantine(object sender, EventArgs e)
    {
        this.GetHostForm().ShowView(NavigationTarget.ManageQuarantine);
    }

    private void ShowAlwaysAllowed(object sender, EventArgs e)
    {
        this.GetHostForm().ShowView(NavigationTarget.ManageAlwaysAllowed);
    }
    
    private void ShowScheduledScans(object sender, EventArgs e)
    {
        this.GetHostForm().ShowView(NavigationTarget.ManageScheduleScans);
    }

    private void ShowUpdates(object sender, EventArgs e)
    {
        this.GetHostForm().ShowView(NavigationTarget.ManageUpdates);
    }
    
    private void HelpLink_Click(object sender, EventArgs e)
    {
        // The help text link opens the tray menu rather than a help page.
        this.GetHostForm().ShowTrayMenu();
    }

    private void HelpIcon_Click(object sender, EventArgs e)
    {
        // The help icon passes this panel to the host form for the dialog.
        this.GetHostForm().ShowPanelDialog(this);
    }

    /// <summary>
    /// Each enter/leave pair swaps between a hover bitmap and a normal bitmap. The leave image must
    /// match the initial Image set in InitializeComponent, for example 71 for history. Otherwise
    /// the icon changes look after the first hover.
    /// </summary>
    private void HistoryIcon_MouseEnter(object sender, EventArgs e)
    {
        // Only the history icon uses named methods for both enter and leave. The quarantine and
        // scheduled-scans icons use lambdas for both.
        this.historyIcon.Image = ImageResources.BitmapResource72();
    }

    private void HistoryIcon_MouseLeave(object sender, EventArgs e)
    {
        this.historyIcon.Image = ImageResources.BitmapResource71();
    }

    /// <summary>
    /// The matching enter handler is a lambda in InitializeComponent that sets bitmap 68.
    /// </summary>
    private void AlwaysAllowedIcon_MouseLeave(object sender, EventArgs e)
    {
        this.alwaysAllowedIcon.Image = ImageResources.BitmapResource67();
    }

    /// <summary>
    /// The matching enter handler is a lambda in InitializeComponent that sets bitmap 70.
    /// </summary>
    private void UpdatesIcon_MouseLeave(object sender, EventArgs e)
    {
        this.updatesIcon.Image = ImageResources.BitmapResource69();
    }

    /// <summary>
    /// base.Dispose also disposes the child controls, including those the second constructor added.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Sets each label's font twice, on Font and on StateCommon.Font, with GDI charset 238.
    /// BeginInit and SuspendLayout at the start pair with EndInit, ResumeLayout and PerformLayout
    /// at the end, so layout runs once. Each column is centred on its icon. For history, the icon
    /// spans 152 to 192, giving a centre of 172. The 250-wide title at 47 centres at 47 + 125 =
    /// 172, the 240-wide description at 52 centres at 172, and the 200-wide link at 72 also centres
    /// at 172. Quarantine works the same way around 435. The panel's MouseDown drag handler fires
    /// only on the background, not on child controls. Dpi scaling from 96 makes everything 1.5
    /// times larger at 144 DPI.
    /// </summary>
    private void InitializeComponent()
    {
        this.introLabel = new KryptonWrapLabel();
        this.quarantineTitleLabel = new KryptonWrapLabel();
        this.historyTitleLabel = new KryptonWrapLabel();
        this.alwaysAllowedTitleLabel = new KryptonWrapLabel();
        this.scheduledScansTitleLabel = new KryptonWrapLabel();
        this.updatesTitleLabel = new KryptonWrapLabel();
        this.historyDescriptionLabel = new KryptonWrapLabel();
        this.quarantineDescriptionLabel = new KryptonWrapLabel();
        this.alwaysAllowedDescriptionLabel = new KryptonWrapLabel();
        this.scheduledScansDescriptionLabel = new KryptonWrapLabel();
        this.updatesDescriptionLabel = new KryptonWrapLabel();
        this.historyLink = new KryptonWrapLabel();
        this.quarantineLink = new KryptonWrapLabel();
        this.alwaysAllowedLink = new KryptonWrapLabel();
        this.scheduledScansLink = new KryptonWrapLabel();
        this.updatesLink = new KryptonWrapLabel();
        this.headerLabel = new KryptonWrapLabel();
        this.HelpLink = new KryptonWrapLabel();
        this.HelpIcon = new PictureBox();
        this.quarantineIcon = new PictureBox();
        this.scheduledScansIcon = new PictureBox();
        this.alwaysAllowedIcon = new PictureBox();
        this.updatesIcon = new PictureBox();
        this.historyIcon = new PictureBox();
        this.forceExitButton = new ActionButtonControl();
        this.exitButton = new ActionButtonControl();
        this.titleLayout = new GridLayoutPanel();
        this.titlePanel = new FlowPanel();
        this.TitleIcon = new PictureBox();
        this.TitleText = new KryptonWrapLabel();
        this.SubtitleLabel = new Label();
        ((ISupportInitialize)this.HelpIcon).BeginInit();
        ((ISupportInitialize)this.quarantineIcon).BeginInit();
        ((ISupportInitialize)this.scheduledScansIcon).BeginInit();
        ((ISupportInitialize)this.alwaysAllowedIcon).BeginInit();
        ((ISupportInitialize)this.updatesIcon).BeginInit();
        ((ISupportInitialize)this.historyIcon).BeginInit();
        this.titleLayout.SuspendLayout();
        this.titlePanel.SuspendLayout();
        ((ISupportInitialize)this.TitleIcon).BeginInit();
        base.SuspendLayout();
        this.introLabel.AutoEllipsis = true;
        this.introLabel.AutoSize = false;
        this.introLabel.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.introLabel.ForeColor = Color.White;
        this.introLabel.Location = new Point(0, 114);
        this.introLabel.Name = StringTable.Get(679448331);
        this.introLabel.Size = new Size(850, 36);
        this.introLabel.StateCommon.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.introLabel.StateCommon.TextColor = Color.White;
        this.introLabel.Text = StringTable.Get(679448416);
        this.introLabel.TextAlign = ContentAlignment.TopCenter;
        this.quarantineTitleLabel.AutoEllipsis = true;
        this.quarantineTitleLabel.AutoSize = false;
        this.quarantineTitleLabel.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.quarantineTitleLabel.ForeColor = Color.White;
        this.quarantineTitleLabel.Location = new Point(310, 228);
        this.quarantineTitleLabel.Name = StringTable.Get(679448312);
        this.quarantineTitleLabel.Size = new Size(250, 18);
        this.quarantineTitleLabel.StateCommon.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.quarantineTitleLabel.StateCommon.TextColor = Color.White;
        this.quarantineTitleLabel.Text = StringTable.Get(679448301);
        this.quarantineTitleLabel.TextAlign = ContentAlignment.MiddleCenter;
        this.historyTitleLabel.AutoEllipsis = true;
        this.historyTitleLabel.AutoSize = false;
        this.historyTitleLabel.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.historyTitleLabel.ForeColor = Color.White;
        this.historyTitleLabel.Location = new Point(47, 228);
        this.historyTitleLabel.Name = StringTable.Get(679448284);
        this.historyTitleLabel.Size = new Size(250, 18);
        this.historyTitleLabel.StateCommon.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.historyTitleLabel.StateCommon.TextColor = Color.White;
        this.historyTitleLabel.Text = StringTable.Get(679448268);
        this.historyTitleLabel.TextAlign = ContentAlignment.MiddleCenter;
        this.alwaysAllowedTitleLabel.AutoEllipsis = true;
        this.alwaysAllowedTitleLabel.AutoSize = false;
        this.alwaysAllowedTitleLabel.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.alwaysAllowedTitleLabel.ForeColor = Color.White;
        this.alwaysAllowedTitleLabel.Location = new Point(553, 228);
        this.alwaysAllowedTitleLabel.Name = StringTable.Get(679448122);
        this.alwaysAllowedTitleLabel.Size = new Size(250, 18);
        this.alwaysAllowedTitleLabel.StateCommon.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.alwaysAllowedTitleLabel.StateCommon.TextColor = Color.White;
        this.alwaysAllowedTitleLabel.Text = StringTable.Get(679448106);
        this.alwaysAllowedTitleLabel.TextAlign = ContentAlignment.MiddleCenter;
        this.scheduledScansTitleLabel.AutoEllipsis = true;
        this.scheduledScansTitleLabel.AutoSize = false;
        this.scheduledScansTitleLabel.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.scheduledScansTitleLabel.ForeColor = Color.White;
        this.scheduledScansTitleLabel.Location = new Point(173, 390);
        this.scheduledScansTitleLabel.Name = StringTable.Get(679448065);
        this.scheduledScansTitleLabel.Size = new Size(250, 18);
        this.scheduledScansTitleLabel.StateCommon.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.scheduledScansTitleLabel.StateCommon.TextColor = Color.White;
        this.scheduledScansTitleLabel.Text = StringTable.Get(679448176);
        this.scheduledScansTitleLabel.TextAlign = ContentAlignment.MiddleCenter;
        this.updatesTitleLabel.AutoEllipsis = true;
        this.updatesTitleLabel.AutoSize = false;
        this.updatesTitleLabel.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.updatesTitleLabel.ForeColor = Color.White;
        this.updatesTitleLabel.Location = new Point(426, 390);
        this.updatesTitleLabel.Name = StringTable.Get(679448167);
        this.updatesTitleLabel.Size = new Size(250, 18);
        this.updatesTitleLabel.StateCommon.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.updatesTitleLabel.StateCommon.TextColor = Color.White;
        this.updatesTitleLabel.Text = StringTable.Get(679448151);
        this.updatesTitleLabel.TextAlign = ContentAlignment.MiddleCenter;
        this.historyDescriptionLabel.AutoEllipsis = true;
        this.historyDescriptionLabel.AutoSize = false;
        this.historyDescriptionLabel.Font = new Font(StringTable.Get(679453168), 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.historyDescriptionLabel.ForeColor = Color.White;
        this.historyDescriptionLabel.Location = new Point(52, 252);
        this.historyDescriptionLabel.Name = StringTable.Get(679448134);
        this.historyDescriptionLabel.Size = new Size(240, 36);
        this.historyDescriptionLabel.StateCommon.Font = new Font(StringTable.Get(679453168), 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.historyDescriptionLabel.StateCommon.TextColor = Color.White;
        this.historyDescriptionLabel.Text = StringTable.Get(679449019);
        this.historyDescriptionLabel.TextAlign = ContentAlignment.TopCenter;
        this.quarantineDescriptionLabel.AutoEllipsis = true;
        this.quarantineDescriptionLabel.AutoSize = false;
        this.quarantineDescriptionLabel.Font = new Font(StringTable.Get(679453168), 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.quarantineDescriptionLabel.ForeColor = Color.White;
        this.quarantineDescriptionLabel.Location = new Point(315, 252);
        this.quarantineDescriptionLabel.Name = StringTable.Get(679449087);
        this.quarantineDescriptionLabel.Size = new Size(240, 36);
        this.quarantineDescriptionLabel.StateCommon.Font = new Font(StringTable.Get(679453168), 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.quarantineDescriptionLabel.StateCommon.TextColor = Color.White;
        this.quarantineDescriptionLabel.Text = StringTable.Get(679449045);
        this.quarantineDescriptionLabel.TextAlign = ContentAlignment.TopCenter;
        this.alwaysAllowedDescriptionLabel.AutoEllipsis = true;
        this.alwaysAllowedDescriptionLabel.AutoSize = false;
        this.alwaysAllowedDescriptionLabel.Font = new Font(StringTable.Get(679453168), 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.alwaysAllowedDescriptionLabel.ForeColor = Color.White;
        this.alwaysAllowedDescriptionLabel.Location = new Point(558, 252);
        this.alwaysAllowedDescriptionLabel.Name = StringTable.Get(679448893);
        this.alwaysAllowedDescriptionLabel.Size = new Size(240, 36);
        this.alwaysAllowedDescriptionLabel.StateCommon.Font = new Font(StringTable.Get(679453168), 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.alwaysAllowedDescriptionLabel.StateCommon.TextColor = Color.White;
        this.alwaysAllowedDescriptionLabel.Text = StringTable.Get(679448878);
        this.alwaysAllowedDescriptionLabel.TextAlign = ContentAlignment.TopCenter;
        this.scheduledScansDescriptionLabel.AutoEllipsis = true;
        this.scheduledScansDescriptionLabel.AutoSize = false;
        this.scheduledScansDescriptionLabel.Font = new Font(StringTable.Get(679453168), 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.scheduledScansDescriptionLabel.ForeColor = Color.White;
        this.scheduledScansDescriptionLabel.Location = new Point(178, 414);
        this.scheduledScansDescriptionLabel.Name = StringTable.Get(679448919);
        this.scheduledScansDescriptionLabel.Size = new Size(240, 36);
        this.scheduledScansDescriptionLabel.StateCommon.Font = new Font(StringTable.Get(679453168), 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.scheduledScansDescriptionLabel.StateCommon.TextColor = Color.White;
        this.scheduledScansDescriptionLabel.Text = StringTable.Get(679448907);
        this.scheduledScansDescriptionLabel.TextAlign = ContentAlignment.TopCenter;
        this.updatesDescriptionLabel.AutoEllipsis = true;
        this.updatesDescriptionLabel.AutoSize = false;
        this.updatesDescriptionLabel.Font = new Font(StringTable.Get(679453168), 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.updatesDescriptionLabel.ForeColor = Color.White;
        this.updatesDescriptionLabel.Location = new Point(431, 414);
        this.updatesDescriptionLabel.Name = StringTable.Get(679448728);
        this.updatesDescriptionLabel.Size = new Size(240, 36);
        this.updatesDescriptionLabel.StateCommon.Font = new Font(StringTable.Get(679453168), 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.updatesDescriptionLabel.StateCommon.TextColor = Color.White;
        this.updatesDescriptionLabel.Text = StringTable.Get(679448717);
        this.updatesDescriptionLabel.TextAlign = ContentAlignment.TopCenter;
        this.historyLink.AutoEllipsis = true;
        this.historyLink.AutoSize = false;
        this.historyLink.Cursor = Cursors.Hand;
        this.historyLink.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.historyLink.ForeColor = Color.FromArgb(255, 84, 84);
        this.historyLink.Location = new Point(72, 291);
        this.historyLink.Name = StringTable.Get(679448797);
        this.historyLink.Size = new Size(200, 36);
        this.historyLink.StateCommon.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.historyLink.StateCommon.TextColor = Color.FromArgb(255, 84, 84);
        this.historyLink.Text = StringTable.Get(679448625);
        this.historyLink.TextAlign = ContentAlignment.TopCenter;
        this.historyLink.Click += new EventHandler(this.ShowHistory);
        this.quarantineLink.AutoEllipsis = true;
        this.quarantineLink.AutoSize = false;
        this.quarantineLink.Cursor = Cursors.Hand;
        this.quarantineLink.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.quarantineLink.ForeColor = Color.FromArgb(255, 84, 84);
        this.quarantineLink.Location = new Point(335, 291);
        this.quarantineLink.Name = StringTable.Get(679448613);
        this.quarantineLink.Size = new Size(200, 36);
        this.quarantineLink.StateCommon.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.quarantineLink.StateCommon.TextColor = Color.FromArgb(255, 84, 84);
        this.quarantineLink.Text = StringTable.Get(679448602);
        this.quarantineLink.TextAlign = ContentAlignment.TopCenter;
        this.quarantineLink.Click += new EventHandler(this.ShowQuarantine);
        this.alwaysAllowedLink.AutoEllipsis = true;
        this.alwaysAllowedLink.AutoSize = false;
        this.alwaysAllowedLink.Cursor = Cursors.Hand;
        this.alwaysAllowedLink.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.alwaysAllowedLink.ForeColor = Color.FromArgb(255, 84, 84);
        this.alwaysAllowedLink.Location = new Point(578, 291);
        this.alwaysAllowedLink.Name = StringTable.Get(679448691);
        this.alwaysAllowedLink.Size = new Size(200, 36);
        this.alwaysAllowedLink.StateCommon.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.alwaysAllowedLink.StateCommon.TextColor = Color.FromArgb(255, 84, 84);
        this.alwaysAllowedLink.Text = StringTable.Get(679448679);
        this.alwaysAllowedLink.TextAlign = ContentAlignment.TopCenter;
        this.alwaysAllowedLink.Click += new EventHandler(this.ShowAlwaysAllowed);
        this.scheduledScansLink.AutoEllipsis = true;
        this.scheduledScansLink.AutoSize = false;
        this.scheduledScansLink.Cursor = Cursors.Hand;
        this.scheduledScansLink.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.scheduledScansLink.ForeColor = Color.FromArgb(255, 84, 84);
        this.scheduledScansLink.Location = new Point(198, 453);
        this.scheduledScansLink.Name = StringTable.Get(679448641);
        this.scheduledScansLink.Size = new Size(200, 36);
        this.scheduledScansLink.StateCommon.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.scheduledScansLink.StateCommon.TextColor = Color.FromArgb(255, 84, 84);
        this.scheduledScansLink.Text = StringTable.Get(679449527);
        this.scheduledScansLink.TextAlign = ContentAlignment.TopCenter;
        this.scheduledScansLink.Click += new EventHandler(this.ShowScheduledScans);
        this.updatesLink.AutoEllipsis = true;
        this.updatesLink.AutoSize = false;
        this.updatesLink.Cursor = Cursors.Hand;
        this.updatesLink.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.updatesLink.ForeColor = Color.FromArgb(255, 84, 84);
        this.updatesLink.Location = new Point(451, 453);
        this.updatesLink.Name = StringTable.Get(679449517);
        this.updatesLink.Size = new Size(200, 36);
        this.updatesLink.StateCommon.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.updatesLink.StateCommon.TextColor = Color.FromArgb(255, 84, 84);
        this.updatesLink.Text = StringTable.Get(679449473);
        this.updatesLink.TextAlign = ContentAlignment.TopCenter;
        this.updatesLink.Click += new EventHandler(this.ShowUpdates);
        this.headerLabel.AutoEllipsis = true;
        this.headerLabel.AutoSize = false;
        this.headerLabel.Font = new Font(StringTable.Get(679453168), 14f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.headerLabel.ForeColor = Color.FromArgb(255, 84, 84);
        this.headerLabel.Location = new Point(125, 80);
        this.headerLabel.Name = StringTable.Get(679449593);
        this.headerLabel.Size = new Size(600, 24);
        this.headerLabel.StateCommon.Font = new Font(StringTable.Get(679453168), 14f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.headerLabel.StateCommon.TextColor = Color.FromArgb(255, 84, 84);
        this.headerLabel.Text = StringTable.Get(679449581);
        this.headerLabel.TextAlign = ContentAlignment.MiddleCenter;
        this.HelpLink.AutoSize = false;
        this.HelpLink.Cursor = Cursors.Hand;
        this.HelpLink.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.HelpLink.ForeColor = Color.White;
        this.HelpLink.Location = new Point(640, 515);
        this.HelpLink.Name = StringTable.Get(679449538);
        this.HelpLink.Size = new Size(60, 30);
        this.HelpLink.StateCommon.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.HelpLink.StateCommon.TextColor = Color.White;
        this.HelpLink.Text = StringTable.Get(679454416);
        this.HelpLink.TextAlign = ContentAlignment.MiddleLeft;
        this.HelpLink.Click += new EventHandler(this.HelpLink_Click);
        this.HelpIcon.BackColor = Color.Transparent;
        this.HelpIcon.Cursor = Cursors.Hand;
        this.HelpIcon.Image = ImageResources.BitmapResource65();
        this.HelpIcon.Location = new Point(560, 520);
        this.HelpIcon.Name = StringTable.Get(679449393);
        this.HelpIcon.Size = new Size(20, 20);
        this.HelpIcon.SizeMode = PictureBoxSizeMode.StretchImage;
        this.HelpIcon.TabIndex = 135;
        this.HelpIcon.TabStop = false;
        this.HelpIcon.Click += new EventHandler(this.HelpIcon_Click);
        this.quarantineIcon.BackColor = Color.Transparent;
        this.quarantineIcon.BackgroundImageLayout = ImageLayout.Center;
        this.quarantineIcon.Cursor = Cursors.Hand;
        this.quarantineIcon.Image = ImageResources.BitmapResource73();
        this.quarantineIcon.Location = new Point(415, 182);
        this.quarantineIcon.Name = StringTable.Get(679449404);
        this.quarantineIcon.Size = new Size(40, 40);
        this.quarantineIcon.SizeMode = PictureBoxSizeMode.StretchImage;
        this.quarantineIcon.TabIndex = 14;
        this.quarantineIcon.TabStop = false;
        this.quarantineIcon.Click += new EventHandler(this.ShowQuarantine);
        this.quarantineIcon.MouseEnter += new EventHandler((sender, e) => {
            this.quarantineIcon.Image = ImageResources.BitmapResource74();
        });
        this.quarantineIcon.MouseLeave += new EventHandler((sender, e) => {
            this.quarantineIcon.Image = ImageResources.BitmapResource73();
        });
        this.scheduledScansIcon.BackColor = Color.Transparent;
        this.scheduledScansIcon.BackgroundImageLayout = ImageLayout.Center;
        this.scheduledScansIcon.Cursor = Cursors.Hand;
        this.scheduledScansIcon.Image = ImageResources.BitmapResource75();
        this.scheduledScansIcon.Location = new Point(278, 347);
        this.scheduledScansIcon.Name = StringTable.Get(679449360);
        this.scheduledScansIcon.Size = new Size(40, 40);
        this.scheduledScansIcon.SizeMode = PictureBoxSizeMode.StretchImage;
        this.scheduledScansIcon.TabIndex = 13;
        this.scheduledScansIcon.TabStop = false;
        this.scheduledScansIcon.Click += new EventHandler(this.ShowScheduledScans);
        this.scheduledScansIcon.MouseEnter += new EventHandler((sender, e) => {
            this.scheduledScansIcon.Image = ImageResources.BitmapResource76();
        });
        this.scheduledScansIcon.MouseLeave += new EventHandler((sender, e) => {
            this.scheduledScansIcon.Image = ImageResources.BitmapResource75();
        });
        this.alwaysAllowedIcon.BackColor = Color.Transparent;
        this.alwaysAllowedIcon.BackgroundImageLayout = ImageLayout.Center;
        this.alwaysAllowedIcon.Cursor = Cursors.Hand;
        this.alwaysAllowedIcon.Image = ImageResources.BitmapResource67();
        this.alwaysAllowedIcon.Location = new Point(658, 182);
        this.alwaysAllowedIcon.Name = StringTable.Get(679449346);
        this.alwaysAllowedIcon.Size = new Size(40, 40);
        this.alwaysAllowedIcon.SizeMode = PictureBoxSizeMode.StretchImage;
        this.alwaysAllowedIcon.TabIndex = 12;
        this.alwaysAllowedIcon.TabStop = false;
        this.alwaysAllowedIcon.Click += new EventHandler(this.ShowAlwaysAllowed);
        this.alwaysAllowedIcon.MouseEnter += new EventHandler((sender, e) => {
            this.alwaysAllowedIcon.Image = ImageResources.BitmapResource68();
        });
        this.alwaysAllowedIcon.MouseLeave += new EventHandler(this.AlwaysAllowedIcon_MouseLeave);
        this.updatesIcon.BackColor = Color.Transparent;
        this.updatesIcon.BackgroundImageLayout = ImageLayout.Center;
        this.updatesIcon.Cursor = Cursors.Hand;
        this.updatesIcon.Image = ImageResources.BitmapResource69();
        this.updatesIcon.Location = new Point(531, 347);
        this.updatesIcon.Name = StringTable.Get(679449461);
        this.updatesIcon.Size = new Size(40, 40);
        this.updatesIcon.SizeMode = PictureBoxSizeMode.StretchImage;
        this.updatesIcon.TabIndex = 11;
        this.updatesIcon.TabStop = false;
        this.updatesIcon.Click += new EventHandler(this.ShowUpdates);
        this.updatesIcon.MouseEnter += new EventHandler((sender, e) => {
            this.updatesIcon.Image = ImageResources.BitmapResource70();
        });
        this.updatesIcon.MouseLeave += new EventHandler(this.UpdatesIcon_MouseLeave);
        this.historyIcon.BackColor = Color.Transparent;
        this.historyIcon.BackgroundImageLayout = ImageLayout.Center;
        this.historyIcon.Cursor = Cursors.Hand;
        this.historyIcon.Image = ImageResources.BitmapResource71();
        this.historyIcon.Location = new Point(152, 182);
        this.historyIcon.Name = StringTable.Get(679449444);
        this.historyIcon.Size = new Size(40, 40);
        this.historyIcon.SizeMode = PictureBoxSizeMode.StretchImage;
        this.historyIcon.TabIndex = 10;
        this.historyIcon.TabStop = false;
        this.historyIcon.Click += new EventHandler(this.ShowHistory);
        this.historyIcon.MouseEnter += new EventHandler(this.HistoryIcon_MouseEnter);
        this.historyIcon.MouseLeave += new EventHandler(this.HistoryIcon_MouseLeave);
        this.forceExitButton.BackColor = Color.Transparent;
        this.forceExitButton.Cursor = Cursors.Hand;
        this.forceExitButton.Location = new Point(775, 0);
        this.forceExitButton.Name = StringTable.Get(679449431);
        this.forceExitButton.Size = new Size(30, 20);
        this.forceExitButton.TabIndex = 9;
        this.forceExitButton.AddBtnClickHandler(new EventHandler(this.ForceExitButton_Click));
        this.exitButton.BackColor = Color.Transparent;
        this.exitButton.Cursor = Cursors.Hand;
        this.exitButton.Location = new Point(805, 0);
        this.exitButton.Name = StringTable.Get(679449410);
        this.exitButton.Size = new Size(45, 20);
        this.exitButton.TabIndex = 8;
        this.exitButton.AddBtnClickHandler(new EventHandler(this.ExitButton_Click));
        this.titleLayout.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        this.titleLayout.AutoSize = true;
        this.titleLayout.BackColor = Color.Transparent;
        this.titleLayout.ColumnCount = 1;
        this.titleLayout.ColumnStyles.Add(new ColumnStyle());
        this.titleLayout.Controls.Add(this.titlePanel, 0, 0);
        this.titleLayout.Controls.Add(this.SubtitleLabel, 0, 1);
        this.titleLayout.Location = new Point(435, 10);
        this.titleLayout.Margin = new Padding(0);
        this.titleLayout.Name = StringTable.Get(679449266);
        this.titleLayout.RowCount = 2;
        this.titleLayout.RowStyles.Add(new RowStyle());
        this.titleLayout.RowStyles.Add(new RowStyle());
        this.titleLayout.Size = new Size(340, 40);
        this.titleLayout.TabIndex = 436;
        this.titlePanel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.titlePanel.AutoSize = true;
        this.titlePanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.titlePanel.BackColor = Color.Transparent;
        this.titlePanel.Controls.Add(this.TitleIcon);
        this.titlePanel.Controls.Add(this.TitleText);
        this.titlePanel.Location = new Point(0, 0);
        this.titlePanel.Margin = new Padding(0);
        this.titlePanel.Name = StringTable.Get(679449243);
        this.titlePanel.Size = new Size(340, 20);
        this.titlePanel.TabIndex = 412;
        this.TitleIcon.Image = ImageResources.BitmapResource79();
        this.TitleIcon.Location = new Point(0, 0);
        this.TitleIcon.Margin = new Padding(0);
        this.TitleIcon.Name = StringTable.Get(679449224);
        this.TitleIcon.Size = new Size(20, 20);
        this.TitleIcon.SizeMode = PictureBoxSizeMode.AutoSize;
        this.TitleIcon.TabIndex = 0;
        this.TitleIcon.TabStop = false;
        this.TitleText.Anchor = AnchorStyles.Left;
        this.TitleText.Font = new Font(StringTable.Get(679453168), 11f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.TitleText.ForeColor = Color.White;
        this.TitleText.Location = new Point(20, 0);
        this.TitleText.Margin = new Padding(0);
        this.TitleText.Name = StringTable.Get(679449334);
        this.TitleText.Size = new Size(0, 20);
        this.TitleText.StateCommon.Font = new Font(StringTable.Get(679453168), 11f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.TitleText.StateCommon.TextColor = Color.White;
        this.TitleText.TextAlign = ContentAlignment.MiddleLeft;
        this.SubtitleLabel.AutoSize = true;
        this.SubtitleLabel.Font = new Font(StringTable.Get(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.SubtitleLabel.ForeColor = Color.White;
        this.SubtitleLabel.Location = new Point(20, 20);
        this.SubtitleLabel.Margin = new Padding(20, 0, 0, 0);
        this.SubtitleLabel.Name = StringTable.Get(679449316);
        this.SubtitleLabel.Size = new Size(0, 18);
        this.SubtitleLabel.TabIndex = 413;
        base.AutoScaleDimensions = new SizeF(96f, 96f);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        base.BackgroundImage = ImageResources.BitmapResource78();
        this.BackgroundImageLayout = ImageLayout.Stretch;
        base.Controls.Add(this.titleLayout);
        base.Controls.Add(this.HelpIcon);
        base.Controls.Add(this.HelpLink);
        base.Controls.Add(this.headerLabel);
        base.Controls.Add(this.updatesLink);
        base.Controls.Add(this.scheduledScansLink);
        base.Controls.Add(this.alwaysAllowedLink);
        base.Controls.Add(this.quarantineLink);
        base.Controls.Add(this.historyLink);
        base.Controls.Add(this.updatesDescriptionLabel);
        base.Controls.Add(this.scheduledScansDescriptionLabel);
        base.Controls.Add(this.alwaysAllowedDescriptionLabel);
        base.Controls.Add(this.quarantineDescriptionLabel);
        base.Controls.Add(this.historyDescriptionLabel);
        base.Controls.Add(this.updatesTitleLabel);
        base.Controls.Add(this.scheduledScansTitleLabel);
        base.Controls.Add(this.alwaysAllowedTitleLabel);
        base.Controls.Add(this.historyTitleLabel);
        base.Controls.Add(this.quarantineTitleLabel);
        base.Controls.Add(this.introLabel);
        base.Controls.Add(this.quarantineIcon);
        base.Controls.Add(this.scheduledScansIcon);
        base.Controls.Add(this.alwaysAllowedIcon);
        base.Controls.Add(this.updatesIcon);
        base.Controls.Add(this.historyIcon);
        base.Controls.Add(this.forceExitButton);
        base.Controls.Add(this.exitButton);
        this.DoubleBuffered = true;
        this.Name = StringTable.Get(679449299);
        base.Size = new Size(850, 550);
        base.MouseDown += (sender, e) => {
            this.GetHostForm().DragWindow(e);
        };
        ((ISupportInitialize)this.HelpIcon).EndInit();
        ((ISupportInitialize)this.quarantineIcon).EndInit();
        ((ISupportInitialize)this.scheduledScansIcon).EndInit();
        ((ISupportInitialize)this.alwaysAllowedIcon).EndInit();
        ((ISupportInitialize)this.updatesIcon).EndInit();
        ((ISupportInitialize)this.historyIcon).EndInit();
        this.titleLayout.ResumeLayout(false);
        this.titleLayout.PerformLayout();
        this.titlePanel.ResumeLayout(false);
        this.titlePanel.PerformLayout();
        ((ISupportInitialize)this.TitleIcon).EndInit();
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
