/*
 * Four WinForms types for screens around quarantined threats: a half-transparent overlay that
 * tracks another window, a details dialog for one quarantine record, a splash banner with its own
 * message loop and guarded closing, and a flicker-reduced table panel. The overlay subscribes to
 * its owner's Move and SizeChanged events and drops them in Dispose. The dialog first fills its
 * labels from a QuarantineItem, then applies theme colors, and then sets the severity color, in
 * that order. The banner sends ShowWindow and CloseWindow to its own thread with BeginInvoke, and
 * the allowClose flag decides whether a close goes through.
 */
using QuarantineItem = AvSrvEngine.QuarantineItem;
using System;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// A borderless black form at 50% opacity, kept off the taskbar, that dims its owner's client area
/// and follows the owner when it moves or resizes.
/// </summary>
public sealed class ParentShadowForm : Form
{
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Kept so that Dispose can detach the same handlers from the same owner. It is set to null
    /// there, so a second Dispose(true) skips the unsubscribe.
    /// </summary>
    private Form ownerForm;

    /// <summary>
    /// owner must not be null, because its ClientSize is read at once. InitializeComponent runs
    /// first, so the border is already None and Size equals the client size.
    /// </summary>
    public ParentShadowForm(Form owner)
    {
        InitializeComponent();
        // The overlay is sized and placed over the owner's client area only, not its border or
        // title bar. PointToScreen(Point.Empty) gives the screen point of the client area's
        // top-left corner.
        this.Size = owner.ClientSize;
        // Example: an owner whose client area starts at screen point (300,200) and measures
        // 800x600 gets an overlay at (300,200) sized 800x600.
        this.Location = owner.PointToScreen(System.Drawing.Point.Empty);
        // These handlers are removed from the owner again when the overlay is disposed.
        this.ownerForm = owner;
        // One handler serves both events, so a move and a resize each re-read both position and
        // size.
        owner.Move += new EventHandler(OnOwnerBoundsChanged);
        owner.SizeChanged += new EventHandler(OnOwnerBoundsChanged);
    }

    /// <summary>
    /// Bounds are recomputed in full from the owner each time instead of being adjusted by a delta,
    /// so the overlay matches the owner after any single event.
    /// </summary>
    private void OnOwnerBoundsChanged(object sender, EventArgs args)
    {
        // The cast is not checked; the handler only works when sender is the Form it was attached
        // to in the constructor.
        Form owner = sender as Form;
        this.Location = owner.PointToScreen(System.Drawing.Point.Empty);
        this.ClientSize = owner.ClientSize;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && ownerForm != null)
        {
            // A new delegate instance removes the old one because delegates compare equal when
            // their target and method match.
            ownerForm.Move -= new EventHandler(OnOwnerBoundsChanged);
            ownerForm.SizeChanged -= new EventHandler(OnOwnerBoundsChanged);
            ownerForm = null;
        }
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.BackColor = System.Drawing.Color.Black;
        this.ClientSize = new System.Drawing.Size(284, 262);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = StringTable.GetString(679456210);
        this.Opacity = 0.5;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.Manual;
        this.Text = StringTable.GetString(679456210);
        this.ResumeLayout(false);
    }
}

/// <summary>
/// A borderless dialog that shows the details of one quarantined item. Both close buttons only call
/// Close.
/// </summary>
public sealed class QuarantineAlertForm : Form
{
    private System.ComponentModel.IContainer components;
    private ScanButton closeButton;
    private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel dateAddedValueLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel dateAddedCaptionLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel originalPathValueLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel malwareNameValueLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel originalPathCaptionLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel malwareNameCaptionLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel ageValueLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel descriptionCaptionLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel severityCaptionLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel ageCaptionLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel riskTypeValueLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel riskTypeCaptionLabel;
    private Label descriptionLabel;
    private ActionButtonControl closeIconButton;
    private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel severityValueLabel;

    /// <summary>
    /// item and its RiskType must not be null, since RiskType.ToUpper is called. The placeholder
    /// texts from InitializeComponent are replaced here, so InitializeComponent must run first.
    /// </summary>
    public QuarantineAlertForm(QuarantineItem item)
    {
        InitializeComponent();
        this.Icon = ImageResources.IconResource59();
        this.closeButton.Text = StringResources.LocalizedText046();
        // ToUpper uses the current culture, so the shown risk type can differ between locales. The
        // description label below gets the same RiskType without case change.
        this.riskTypeValueLabel.Text = item.RiskType.ToUpper();
        this.ageValueLabel.Text = item.Age.ToString();
        this.malwareNameValueLabel.Text = item.MalwareName;
        this.originalPathValueLabel.Text = item.OriginalPath;
        // DateAdded must hold a value from DateTime.ToBinary; FromBinary throws ArgumentException
        // on an invalid one.
        this.dateAddedValueLabel.Text = System.DateTime.FromBinary(item.DateAdded).ToShortDateString();
        this.descriptionLabel.Text = item.RiskType;
        // Captions come from localized resources and override the designer texts set in
        // InitializeComponent.
        this.riskTypeCaptionLabel.Text = StringResources.LocalizedText444();
        this.malwareNameCaptionLabel.Text = StringResources.LocalizedText270();
        this.severityCaptionLabel.Text = StringResources.LocalizedText266();
        this.originalPathCaptionLabel.Text = StringResources.LocalizedText430();
        this.dateAddedCaptionLabel.Text = StringResources.LocalizedText411();
        this.descriptionCaptionLabel.Text = StringResources.LocalizedText347();
        this.ageCaptionLabel.Text = StringResources.LocalizedText047();
        // ApplyColors must run before the severity color is set, or a later theme color could
        // cover it.
        ApplyColors();
        // Both the severity text and its color derive only from RiskType, so two items with the
        // same RiskType show the same severity.
        this.severityValueLabel.Text = ThreatClassifier.GetSeverityText(item.RiskType);
        severityValueLabel.StateCommon.TextColor = ThreatClassifier.GetSeverityColor(item.RiskType);
    }

    /// <summary>
    /// WinForms reads this property when it creates the window handle, so a change to the styles
    /// takes effect only for a newly created handle.
    /// </summary>
    protected override System.Windows.Forms.CreateParams CreateParams
    {
        get
        {
            System.Windows.Forms.CreateParams createParams = base.CreateParams;
            // 33554432 is 0x02000000, WS_EX_COMPOSITED: Windows paints the form and all child
            // controls bottom-up in one double-buffered pass, so the many overlapping labels over
            // the background image redraw without flicker.
            createParams.ExStyle = createParams.ExStyle | AV.BaseForm.NativeWindowMethods.WsExComposited;
            return createParams;
        }
    }

    /// <summary>
    /// Replaces the White text set in InitializeComponent with DarkSlate on twelve wrap labels and
    /// on descriptionLabel. Calling it after the constructor has set the severity color would turn
    /// that label's caption color as well, but not its value color.
    /// </summary>
    private void ApplyColors()
    {
        this.descriptionLabel.ForeColor = ThemeColors.DarkSlate;
        ComponentFactory.Krypton.Toolkit.PaletteWrapLabel riskTypeValueStyle = this.riskTypeValueLabel.StateCommon;
        ComponentFactory.Krypton.Toolkit.PaletteWrapLabel malwareNameValueStyle = this.malwareNameValueLabel.StateCommon;
        ComponentFactory.Krypton.Toolkit.PaletteWrapLabel originalPathValueStyle = this.originalPathValueLabel.StateCommon;
        ComponentFactory.Krypton.Toolkit.PaletteWrapLabel ageValueStyle = this.ageValueLabel.StateCommon;
        ComponentFactory.Krypton.Toolkit.PaletteWrapLabel riskTypeCaptionStyle = this.riskTypeCaptionLabel.StateCommon;
        ComponentFactory.Krypton.Toolkit.PaletteWrapLabel malwareNameCaptionStyle = this.malwareNameCaptionLabel.StateCommon;
        ComponentFactory.Krypton.Toolkit.PaletteWrapLabel originalPathCaptionStyle = this.originalPathCaptionLabel.StateCommon;
        ComponentFactory.Krypton.Toolkit.PaletteWrapLabel descriptionCaptionStyle = this.descriptionCaptionLabel.StateCommon;
        ComponentFactory.Krypton.Toolkit.PaletteWrapLabel dateAddedValueStyle = this.dateAddedValueLabel.StateCommon;
        ComponentFactory.Krypton.Toolkit.PaletteWrapLabel dateAddedCaptionStyle = this.dateAddedCaptionLabel.StateCommon;
        // These locals only pass the color along the chain below and are not read anywhere else.
        System.Drawing.Color malwareNameValueColor, originalPathValueColor, ageValueColor, riskTypeCaptionColor, malwareNameCaptionColor, originalPathCaptionColor, descriptionCaptionColor, dateAddedValueColor, dateAddedCaptionColor, ageCaptionColor;
        // Every caption and value label gets the same caption color through this chained
        // assignment. severityValueLabel is left out because the constructor colors it by severity
        // after this call.
        this.ageCaptionLabel.StateCommon.TextColor = ageCaptionColor = (this.severityCaptionLabel.StateCommon.TextColor = ThemeColors.DarkSlate);
        dateAddedCaptionStyle.TextColor = dateAddedCaptionColor = ageCaptionColor;
        dateAddedValueStyle.TextColor = dateAddedValueColor = dateAddedCaptionColor;
        descriptionCaptionStyle.TextColor = descriptionCaptionColor = dateAddedValueColor;
        originalPathCaptionStyle.TextColor = originalPathCaptionColor = descriptionCaptionColor;
        malwareNameCaptionStyle.TextColor = malwareNameCaptionColor = originalPathCaptionColor;
        riskTypeCaptionStyle.TextColor = riskTypeCaptionColor = malwareNameCaptionColor;
        ageValueStyle.TextColor = ageValueColor = riskTypeCaptionColor;
        originalPathValueStyle.TextColor = originalPathValueColor = ageValueColor;
        malwareNameValueStyle.TextColor = malwareNameValueColor = originalPathValueColor;
        riskTypeValueStyle.TextColor = malwareNameValueColor;
    }

    /// <summary>
    /// Both closeButton and closeIconButton register this handler through AddBtnClickHandler.
    /// </summary>
    private void OnCloseClick(object sender, EventArgs args)
    {
        this.Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Captions sit at x=35 and are 117x36. Values sit at x=158, are 362x18, and are placed 9
    /// pixels lower so they center on their caption. Example: risk type caption at y=59, value at
    /// y=68. Rows step by 36 (59, 95, 131, 167, 203, 239). closeIconButton at x=505 with width 45
    /// ends exactly at the 550-pixel client edge. Each wrap label's font and color are set both on
    /// the Control and on StateCommon.
    /// </summary>
    private void InitializeComponent()
    {
        this.dateAddedValueLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.dateAddedCaptionLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.originalPathValueLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.malwareNameValueLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.originalPathCaptionLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.malwareNameCaptionLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.ageValueLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.descriptionCaptionLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.severityCaptionLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.ageCaptionLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.riskTypeValueLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.riskTypeCaptionLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.closeButton = new ScanButton();
        this.descriptionLabel = new Label();
        this.closeIconButton = new ActionButtonControl();
        this.severityValueLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.SuspendLayout();
        ((Label)this.dateAddedValueLabel).AutoEllipsis = true;
        ((Control)this.dateAddedValueLabel).AutoSize = false;
        ((Control)this.dateAddedValueLabel).Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        ((Control)this.dateAddedValueLabel).ForeColor = System.Drawing.Color.White;
        ((Control)this.dateAddedValueLabel).Location = new System.Drawing.Point(158, 212);
        ((Control)this.dateAddedValueLabel).Name = StringTable.GetString(679420904);
        ((Control)this.dateAddedValueLabel).Size = new System.Drawing.Size(362, 18);
        this.dateAddedValueLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.dateAddedValueLabel.StateCommon.TextColor = System.Drawing.Color.White;
        ((Control)this.dateAddedValueLabel).Text = StringTable.GetString(679474221);
        ((Label)this.dateAddedValueLabel).TextAlign = ContentAlignment.MiddleLeft;
        ((Label)this.dateAddedCaptionLabel).AutoEllipsis = true;
        ((Control)this.dateAddedCaptionLabel).AutoSize = false;
        ((Control)this.dateAddedCaptionLabel).Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        ((Control)this.dateAddedCaptionLabel).ForeColor = System.Drawing.Color.White;
        ((Control)this.dateAddedCaptionLabel).Location = new System.Drawing.Point(35, 203);
        ((Control)this.dateAddedCaptionLabel).Name = StringTable.GetString(679420891);
        ((Control)this.dateAddedCaptionLabel).Size = new System.Drawing.Size(117, 36);
        this.dateAddedCaptionLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.dateAddedCaptionLabel.StateCommon.TextColor = System.Drawing.Color.White;
        ((Control)this.dateAddedCaptionLabel).Text = StringTable.GetString(679420720);
        ((Label)this.dateAddedCaptionLabel).TextAlign = ContentAlignment.MiddleLeft;
        ((Label)this.originalPathValueLabel).AutoEllipsis = true;
        ((Control)this.originalPathValueLabel).AutoSize = false;
        ((Control)this.originalPathValueLabel).Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        ((Control)this.originalPathValueLabel).ForeColor = System.Drawing.Color.White;
        ((Control)this.originalPathValueLabel).Location = new System.Drawing.Point(158, 176);
        ((Control)this.originalPathValueLabel).Name = StringTable.GetString(679474235);
        ((Control)this.originalPathValueLabel).Size = new System.Drawing.Size(362, 18);
        this.originalPathValueLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.originalPathValueLabel.StateCommon.TextColor = System.Drawing.Color.White;
        ((Control)this.originalPathValueLabel).Text = StringTable.GetString(679474221);
        ((Label)this.originalPathValueLabel).TextAlign = ContentAlignment.MiddleLeft;
        ((Label)this.malwareNameValueLabel).AutoEllipsis = true;
        ((Control)this.malwareNameValueLabel).AutoSize = false;
        ((Control)this.malwareNameValueLabel).Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        ((Control)this.malwareNameValueLabel).ForeColor = System.Drawing.Color.White;
        ((Control)this.malwareNameValueLabel).Location = new System.Drawing.Point(158, 104);
        ((Control)this.malwareNameValueLabel).Name = StringTable.GetString(679474200);
        ((Control)this.malwareNameValueLabel).Size = new System.Drawing.Size(362, 18);
        this.malwareNameValueLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.malwareNameValueLabel.StateCommon.TextColor = System.Drawing.Color.White;
        ((Control)this.malwareNameValueLabel).Text = StringTable.GetString(679474221);
        ((Label)this.malwareNameValueLabel).TextAlign = ContentAlignment.MiddleLeft;
        ((Label)this.originalPathCaptionLabel).AutoEllipsis = true;
        ((Control)this.originalPathCaptionLabel).AutoSize = false;
        ((Control)this.originalPathCaptionLabel).Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        ((Control)this.originalPathCaptionLabel).ForeColor = System.Drawing.Color.White;
        ((Control)this.originalPathCaptionLabel).Location = new System.Drawing.Point(35, 167);
        ((Control)this.originalPathCaptionLabel).Name = StringTable.GetString(679474184);
        ((Control)this.originalPathCaptionLabel).Size = new System.Drawing.Size(117, 36);
        this.originalPathCaptionLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.originalPathCaptionLabel.StateCommon.TextColor = System.Drawing.Color.White;
        ((Control)this.originalPathCaptionLabel).Text = StringTable.GetString(679474297);
        ((Label)this.originalPathCaptionLabel).TextAlign = ContentAlignment.MiddleLeft;
        ((Label)this.malwareNameCaptionLabel).AutoEllipsis = true;
        ((Control)this.malwareNameCaptionLabel).AutoSize = false;
        ((Control)this.malwareNameCaptionLabel).Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        ((Control)this.malwareNameCaptionLabel).ForeColor = System.Drawing.Color.White;
        ((Control)this.malwareNameCaptionLabel).Location = new System.Drawing.Point(35, 95);
        ((Control)this.malwareNameCaptionLabel).Name = StringTable.GetString(679474278);
        ((Control)this.malwareNameCaptionLabel).Size = new System.Drawing.Size(117, 36);
        this.malwareNameCaptionLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.malwareNameCaptionLabel.StateCommon.TextColor = System.Drawing.Color.White;
        ((Control)this.malwareNameCaptionLabel).Text = StringTable.GetString(679474265);
        ((Label)this.malwareNameCaptionLabel).TextAlign = ContentAlignment.MiddleLeft;
        ((Label)this.ageValueLabel).AutoEllipsis = true;
        ((Control)this.ageValueLabel).AutoSize = false;
        ((Control)this.ageValueLabel).Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        ((Control)this.ageValueLabel).ForeColor = System.Drawing.Color.White;
        ((Control)this.ageValueLabel).Location = new System.Drawing.Point(158, 248);
        ((Control)this.ageValueLabel).Name = StringTable.GetString(679420712);
        ((Control)this.ageValueLabel).Size = new System.Drawing.Size(362, 18);
        this.ageValueLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.ageValueLabel.StateCommon.TextColor = System.Drawing.Color.White;
        ((Control)this.ageValueLabel).Text = StringTable.GetString(679474221);
        ((Label)this.ageValueLabel).TextAlign = ContentAlignment.MiddleLeft;
        ((Label)this.descriptionCaptionLabel).AutoEllipsis = true;
        ((Control)this.descriptionCaptionLabel).AutoSize = false;
        ((Control)this.descriptionCaptionLabel).Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        ((Control)this.descriptionCaptionLabel).ForeColor = System.Drawing.Color.White;
        ((Control)this.descriptionCaptionLabel).Location = new System.Drawing.Point(35, 282);
        ((Control)this.descriptionCaptionLabel).Name = StringTable.GetString(679475096);
        ((Control)this.descriptionCaptionLabel).Size = new System.Drawing.Size(438, 18);
        this.descriptionCaptionLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.descriptionCaptionLabel.StateCommon.TextColor = System.Drawing.Color.White;
        ((Control)this.descriptionCaptionLabel).Text = StringTable.GetString(679475084);
        ((Label)this.descriptionCaptionLabel).TextAlign = ContentAlignment.MiddleLeft;
        ((Label)this.severityCaptionLabel).AutoEllipsis = true;
        ((Control)this.severityCaptionLabel).AutoSize = false;
        ((Control)this.severityCaptionLabel).Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        ((Control)this.severityCaptionLabel).ForeColor = System.Drawing.Color.White;
        ((Control)this.severityCaptionLabel).Location = new System.Drawing.Point(35, 131);
        ((Control)this.severityCaptionLabel).Name = StringTable.GetString(679475168);
        ((Control)this.severityCaptionLabel).Size = new System.Drawing.Size(117, 36);
        this.severityCaptionLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.severityCaptionLabel.StateCommon.TextColor = System.Drawing.Color.White;
        ((Control)this.severityCaptionLabel).Text = StringTable.GetString(679475154);
        ((Label)this.severityCaptionLabel).TextAlign = ContentAlignment.MiddleLeft;
        ((Label)this.ageCaptionLabel).AutoEllipsis = true;
        ((Control)this.ageCaptionLabel).AutoSize = false;
        ((Control)this.ageCaptionLabel).Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        ((Control)this.ageCaptionLabel).ForeColor = System.Drawing.Color.White;
        ((Control)this.ageCaptionLabel).Location = new System.Drawing.Point(35, 239);
        ((Control)this.ageCaptionLabel).Name = StringTable.GetString(679420697);
        ((Control)this.ageCaptionLabel).Size = new System.Drawing.Size(117, 36);
        this.ageCaptionLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.ageCaptionLabel.StateCommon.TextColor = System.Drawing.Color.White;
        ((Control)this.ageCaptionLabel).Text = StringTable.GetString(679420677);
        ((Label)this.ageCaptionLabel).TextAlign = ContentAlignment.MiddleLeft;
        ((Label)this.riskTypeValueLabel).AutoEllipsis = true;
        ((Control)this.riskTypeValueLabel).AutoSize = false;
        ((Control)this.riskTypeValueLabel).Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        ((Control)this.riskTypeValueLabel).ForeColor = System.Drawing.Color.White;
        ((Control)this.riskTypeValueLabel).Location = new System.Drawing.Point(158, 68);
        ((Control)this.riskTypeValueLabel).Name = StringTable.GetString(679475140);
        ((Control)this.riskTypeValueLabel).Size = new System.Drawing.Size(362, 18);
        this.riskTypeValueLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.riskTypeValueLabel.StateCommon.TextColor = System.Drawing.Color.White;
        ((Control)this.riskTypeValueLabel).Text = StringTable.GetString(679474221);
        ((Label)this.riskTypeValueLabel).TextAlign = ContentAlignment.MiddleLeft;
        ((Label)this.riskTypeCaptionLabel).AutoEllipsis = true;
        ((Control)this.riskTypeCaptionLabel).AutoSize = false;
        ((Control)this.riskTypeCaptionLabel).Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        ((Control)this.riskTypeCaptionLabel).ForeColor = System.Drawing.Color.White;
        ((Control)this.riskTypeCaptionLabel).Location = new System.Drawing.Point(35, 59);
        ((Control)this.riskTypeCaptionLabel).Name = StringTable.GetString(679474996);
        ((Control)this.riskTypeCaptionLabel).Size = new System.Drawing.Size(117, 36);
        this.riskTypeCaptionLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.riskTypeCaptionLabel.StateCommon.TextColor = System.Drawing.Color.White;
        ((Control)this.riskTypeCaptionLabel).Text = StringTable.GetString(679474979);
        ((Label)this.riskTypeCaptionLabel).TextAlign = ContentAlignment.MiddleLeft;
        this.closeButton.BackColor = System.Drawing.Color.Transparent;
        this.closeButton.SetTextColor(System.Drawing.Color.Black);
        this.closeButton.SetDisabledTextColor(System.Drawing.Color.Silver);
        this.closeButton.Font = new System.Drawing.Font(StringTable.GetString(679453168), 9f, FontStyle.Bold, GraphicsUnit.Point, 204);
        this.closeButton.SetDisabledImage(ImageResources.BitmapResource117());
        this.closeButton.SetNormalImage(ImageResources.BitmapResource18());
        this.closeButton.SetPressedImage(ImageResources.BitmapResource19());
        this.closeButton.SetTrackingImage(ImageResources.BitmapResource20());
        this.closeButton.Location = new System.Drawing.Point(417, 433);
        this.closeButton.Name = StringTable.GetString(679420785);
        this.closeButton.Size = new System.Drawing.Size(100, 25);
        this.closeButton.TabIndex = 36;
        this.closeButton.AddBtnClickHandler(new EventHandler(OnCloseClick));
        this.descriptionLabel.BackColor = System.Drawing.Color.White;
        this.descriptionLabel.Font = new System.Drawing.Font(StringTable.GetString(679453168), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.descriptionLabel.Location = new System.Drawing.Point(32, 310);
        this.descriptionLabel.Name = StringTable.GetString(679474990);
        this.descriptionLabel.Size = new System.Drawing.Size(485, 108);
        this.descriptionLabel.TabIndex = 37;
        this.closeIconButton.BackColor = System.Drawing.Color.Transparent;
        this.closeIconButton.Cursor = Cursors.Hand;
        this.closeIconButton.Location = new System.Drawing.Point(505, 0);
        this.closeIconButton.Name = StringTable.GetString(679449410);
        this.closeIconButton.Size = new System.Drawing.Size(45, 20);
        this.closeIconButton.TabIndex = 303;
        this.closeIconButton.AddBtnClickHandler(new EventHandler(OnCloseClick));
        ((Label)this.severityValueLabel).AutoEllipsis = true;
        ((Control)this.severityValueLabel).AutoSize = false;
        ((Control)this.severityValueLabel).Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        ((Control)this.severityValueLabel).ForeColor = System.Drawing.Color.White;
        ((Control)this.severityValueLabel).Location = new System.Drawing.Point(158, 140);
        ((Control)this.severityValueLabel).Name = StringTable.GetString(679474974);
        ((Control)this.severityValueLabel).Size = new System.Drawing.Size(362, 18);
        this.severityValueLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.severityValueLabel.StateCommon.TextColor = System.Drawing.Color.White;
        ((Control)this.severityValueLabel).Text = StringTable.GetString(679474221);
        ((Label)this.severityValueLabel).TextAlign = ContentAlignment.MiddleLeft;
        this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.BackgroundImage = ImageResources.BitmapResource89();
        this.BackgroundImageLayout = ImageLayout.Stretch;
        this.ClientSize = new System.Drawing.Size(550, 476);
        this.Controls.Add(this.severityValueLabel);
        this.Controls.Add(this.closeIconButton);
        this.Controls.Add(this.descriptionLabel);
        this.Controls.Add(this.dateAddedValueLabel);
        this.Controls.Add(this.dateAddedCaptionLabel);
        this.Controls.Add(this.originalPathValueLabel);
        this.Controls.Add(this.malwareNameValueLabel);
        this.Controls.Add(this.originalPathCaptionLabel);
        this.Controls.Add(this.malwareNameCaptionLabel);
        this.Controls.Add(this.ageValueLabel);
        this.Controls.Add(this.descriptionCaptionLabel);
        this.Controls.Add(this.severityCaptionLabel);
        this.Controls.Add(this.ageCaptionLabel);
        this.Controls.Add(this.riskTypeValueLabel);
        this.Controls.Add(this.riskTypeCaptionLabel);
        this.Controls.Add(this.closeButton);
        this.DoubleBuffered = true;
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = StringTable.GetString(679420799);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.GetString(679475040);
        this.ResumeLayout(false);
    }
}

/// <summary>
/// A borderless, always-on-top splash banner that runs its own message loop. It can be dragged by
/// its picture and closes only through CloseWindow.
/// </summary>
public sealed class BannerForm : ComponentFactory.Krypton.Toolkit.KryptonForm
{
    /// <summary>
    /// False from construction. Only CloseWindow sets it, and the FormClosing lambda in
    /// InitializeComponent reads it.
    /// </summary>
    private bool allowClose;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Docked to fill the whole form, so every mouse move over the banner reaches
    /// OnPictureMouseMove.
    /// </summary>
    private PictureBox bannerPictureBox;

    public BannerForm()
    {
        InitializeComponent();
        base.Icon = ImageResources.IconResource59();
    }

    public void ShowWindow()
    {
        // If a different thread calls, the call is queued to the form's thread and returns at
        // once, before the window is shown.
        if (base.InvokeRequired)
        {
            // ShowAction has the same void, no-argument shape as ShowWindow and CloseWindow, so
            // both can queue themselves through it.
            base.BeginInvoke(new ShowAction(ShowWindow));
            return;
        }
        // TopMost is already true from InitializeComponent and is set again here after the form is
        // shown.
        base.Show();
        SetTopLevel(true);
        base.TopMost = true;
        // When no message loop runs on the calling thread yet, Application.Run starts one and
        // blocks until this form closes, so ShowWindow must be called on a thread set aside for
        // the banner. A call from another thread is only queued through BeginInvoke, which needs
        // the handle to exist already.
        if (!Application.MessageLoop)
        {
            // Run returns once this form closes. Because of the allowClose guard, that happens
            // only after CloseWindow.
            Application.Run(this);
        }
    }

    public void CloseWindow()
    {
        if (base.InvokeRequired)
        {
            base.BeginInvoke(new ShowAction(CloseWindow));
            return;
        }
        // The FormClosing handler cancels every close while this flag is false, so this method is
        // the only way to close the banner. Alt+F4 and other close requests are ignored.
        this.allowClose = true;
        base.Close();
    }

    /// <summary>
    /// The picture box is docked at (0,0) and fills the form, so args.X and args.Y equal form
    /// client coordinates.
    /// </summary>
    private void OnPictureMouseMove(object sender, MouseEventArgs args)
    {
        // This runs on every mouse move over the picture, with or without a button held. Any
        // button check is left to WindowHelper.DragWindow.
        WindowHelper.DragWindow(base.Handle, args.X, args.Y);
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
        this.bannerPictureBox = new PictureBox();
        ((System.ComponentModel.ISupportInitialize)(this.bannerPictureBox)).BeginInit();
        this.SuspendLayout();
        this.bannerPictureBox.Dock = DockStyle.Fill;
        this.bannerPictureBox.Image = ImageResources.BitmapResource115();
        this.bannerPictureBox.Location = new System.Drawing.Point(0, 0);
        this.bannerPictureBox.Name = StringTable.GetString(679449186);
        this.bannerPictureBox.Size = new System.Drawing.Size(550, 350);
        this.bannerPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
        this.bannerPictureBox.TabIndex = 0;
        this.bannerPictureBox.TabStop = false;
        this.bannerPictureBox.MouseMove += new MouseEventHandler(OnPictureMouseMove);
        this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.BackgroundImageLayout = ImageLayout.Stretch;
        this.ClientSize = new System.Drawing.Size(550, 350);
        this.Controls.Add(this.bannerPictureBox);
        this.DoubleBuffered = true;
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = StringTable.GetString(679422399);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
        StateCommon.Border.Rounding = 0;
        this.Text = StringTable.GetString(679422356);
        this.TopMost = true;
        this.FormClosing += new FormClosingEventHandler((sender, args) =>
        {
            if (!this.allowClose)
            {
                args.Cancel = true;
            }
        });
        ((System.ComponentModel.ISupportInitialize)(this.bannerPictureBox)).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Used only to pass ShowWindow and CloseWindow to BeginInvoke.
    /// </summary>
    private delegate void ShowAction();
}

/// <summary>
/// Differs from TableLayoutPanel only in the control styles its constructor turns on.
/// </summary>
internal sealed class DoubleBufferedTablePanel : TableLayoutPanel
{
    /// <summary>
    /// ResizeRedraw repaints the whole panel on every resize, and SupportsTransparentBackColor lets
    /// BackColor carry alpha.
    /// </summary>
    public DoubleBufferedTablePanel()
    {
        // DoubleBuffer together with AllPaintingInWmPaint and UserPaint paints the table through
        // an off-screen buffer, which cuts flicker when cells are redrawn or the panel is resized.
        this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserMouse | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
    }
}
