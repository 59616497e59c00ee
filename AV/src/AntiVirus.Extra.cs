using ComponentFactory.Krypton.Toolkit;
using Helper;
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Description of Cleanup.
/// </summary>
public sealed class ChoiceDialog : Form
{
    private IContainer components;
    private KryptonWrapLabel lblMessage;
    private KryptonWrapLabel lblReason;
    private ActionButton2 btnCancel;
    private ThemedButton btnContinue;

    /// <summary>
    /// Initializes a new instance of the <see cref="ChoiceDialog"/> class.
    /// </summary>
    /// <param name="isScan">If the base form is scanning or not.</param>
    public ChoiceDialog(bool isScan)
    {
        InitializeComponent();
        // The icon is set after InitializeComponent, which does not assign one.
        Icon = ImageResources.IconResource59();

        // Each branch sets all four texts, so the designer placeholders such as "Are you sure?"
        // never show at runtime.
        if (isScan)
        {
            this.btnCancel.Text = StringResources.LocalizedText076();
            this.btnContinue.Text = StringResources.LocalizedText043();
            this.lblMessage.Text = StringResources.LocalizedText009();
            this.lblReason.Text = StringResources.LocalizedText191();
        }
        else
        {
            this.btnCancel.Text = StringResources.LocalizedText049();
            this.btnContinue.Text = StringResources.LocalizedText328();
            this.lblMessage.Text = StringResources.LocalizedText192();
            this.lblReason.Text = StringResources.LocalizedText193();
        }

        // Runs last so the theme colors replace the plain white that InitializeComponent gave the
        // labels and the cancel button.
        SetColors();
    }

    /// <inheritdoc/>
    protected override CreateParams CreateParams
    {
        get
        {
            // Adds the extended window style that has Windows paint this window and its child
            // controls together. This cuts flicker on a semi-transparent form with a stretched
            // background image.
            const int CompositedStyle = 0x2000000;
            var param = base.CreateParams;

            param.ExStyle |= CompositedStyle;

            return param;
        }
    }

    /// <summary>
    /// Sets colors for controls.
    /// </summary>
    private void SetColors()
    {
        this.lblMessage.StateCommon.TextColor = this.lblReason.StateCommon.TextColor = ThemeColors.BackgroundWhite;
        this.btnCancel.SetShortTextColor(ThemeColors.DarkSlate);
        this.btnContinue.SetTextColor(Color.White);
    }

    private void Button1Click(object sender, EventArgs e)
    {
        // The continue button maps to Yes. On a form shown with ShowDialog, setting DialogResult
        // closes it and returns this value to the caller.
        this.DialogResult = DialogResult.Yes;
    }

    private void Button2Click(object sender, EventArgs e)
    {
        // The cancel button maps to No, which also closes a modal dialog.
        this.DialogResult = DialogResult.No;
    }

    /// <inheritdoc/>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "Generated code not in our responsibility.")]
    private void InitializeComponent()
    {
        this.lblMessage = new KryptonWrapLabel();
        this.lblReason = new KryptonWrapLabel();
        this.btnContinue = new ThemedButton();
        this.btnCancel = new ActionButton2();
        this.SuspendLayout();

        // Labels
        this.lblMessage.AutoEllipsis = true;
        this.lblMessage.AutoSize = false;
        this.lblMessage.Font = new Font(AvFonts.Semilight, 16F, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
        this.lblMessage.ForeColor = Color.White;
        this.lblMessage.Location = new Point(0, 21);
        this.lblMessage.Name = "lblMessage";
        this.lblMessage.Size = new Size(500, 54);
        this.lblMessage.StateCommon.Font = new Font(AvFonts.Semilight, 16F, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
        this.lblMessage.StateCommon.TextColor = Color.White;
        this.lblMessage.Text = "Are you sure?";
        this.lblMessage.TextAlign = ContentAlignment.BottomCenter;

        // Reason
        this.lblReason.AutoEllipsis = true;
        this.lblReason.AutoSize = false;
        this.lblReason.Font = new Font(AvFonts.Semilight, 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
        this.lblReason.ForeColor = Color.White;
        this.lblReason.Location = new Point(10, 75);
        this.lblReason.Name = "lblGain";
        this.lblReason.Size = new Size(480, 110);
        this.lblReason.StateCommon.Font = new Font(AvFonts.Semilight, 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
        this.lblReason.StateCommon.TextColor = Color.White;
        this.lblReason.Text = "Following some suspicious actions, some actions will be taken to secure the system again";
        this.lblReason.TextAlign = ContentAlignment.MiddleCenter;

        // BtnContinue
        this.btnContinue.BackColor = Color.Transparent;
        this.btnContinue.Font = new Font(AvFonts.Semilight, 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        this.btnContinue.SetDisabledImage(ImageResources.BitmapResource117());
        this.btnContinue.SetNormalImage(ImageResources.BitmapResource105());
        this.btnContinue.SetPressedImage(ImageResources.BitmapResource106());
        this.btnContinue.SetTrackingImage(ImageResources.BitmapResource107());
        this.btnContinue.SetUseSecondaryClick(false);
        this.btnContinue.Location = new Point(25, 190);
        this.btnContinue.Name = "btnContinue";
        this.btnContinue.Size = new Size(200, 32);
        this.btnContinue.TabIndex = 200;
        this.btnContinue.SetTextColor(Color.White);
        this.btnContinue.AddClick(new EventHandler(this.Button1Click));

        // BtnCancel
        this.btnCancel.BackColor = Color.Transparent;
        this.btnCancel.SetSecondaryMode(false);
        this.btnCancel.Location = new Point(275, 190);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new Size(200, 32);
        this.btnCancel.TabIndex = 2;
        this.btnCancel.SetShortTextColor(Color.White);
        this.btnCancel.AddPrimaryClick(new EventHandler(this.Button2Click));

        // Cleanup form
        this.AutoScaleDimensions = new SizeF(96F, 96F);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.BackgroundImage = ImageResources.BitmapResource116();
        this.BackgroundImageLayout = ImageLayout.Stretch;
        this.ClientSize = new Size(500, 250);
        this.Controls.Add(this.btnContinue);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.lblReason);
        this.Controls.Add(this.lblMessage);
        this.DoubleBuffered = true;
        this.Font = new Font(AvFonts.Semilight, 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Margin = new Padding(3, 4, 3, 4);
        this.Name = "CleanupDialog";
        this.Opacity = 0.9;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Cleanup";
        this.ResumeLayout(false);
    }
}

/// <summary>
/// Description of InstanceDescriptorConverter.
/// </summary>
public sealed class InstanceDescriptorConverter : TypeConverter
{
    /// <inheritdoc/>
    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
        // Reporting InstanceDescriptor support lets the designer serializer ask for
        // constructor-based code. ConvertTo builds the descriptor from the parameterless
        // constructor.
        if (destinationType == typeof(InstanceDescriptor))
        {
            // Reporting InstanceDescriptor support makes the designer call ConvertTo below for
            // code generation.
            return true;
        }

        return base.CanConvertTo(context, destinationType);
    }

    /// <inheritdoc/>
    public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
    {
        if (destinationType == typeof(InstanceDescriptor) && value != null)
        {
            // GetConstructor with EmptyTypes finds only a public instance constructor that takes
            // no parameters. A type without one gets no descriptor here.
            System.Reflection.ConstructorInfo ctor = value.GetType().GetConstructor(Type.EmptyTypes);
            if (ctor != null)
            {
                // No arguments are passed, and isComplete is false. The serializer must then also
                // emit property assignments after the constructor call to restore the value's
                // state.
                return new InstanceDescriptor(ctor, null, false);
            }
        }

        // Reached for other target types, for a null value, or when no parameterless constructor
        // exists.
        return base.ConvertTo(context, culture, value, destinationType);
    }
}

/// <summary>
/// Description of Button.
/// </summary>
[DefaultEvent("BtnClick")]
public sealed class ClickButton : UserControl
{
    /// <summary>
    /// Holds every handler added through AddBtnClick as one multicast delegate. It is null while
    /// nothing is subscribed.
    /// </summary>
    private EventHandler btnClick;
    private IContainer components;
    private KryptonButton ctrlBtnOption;

    /// <summary>
    /// Initializes a new instance of the <see cref="ClickButton"/> class.
    /// </summary>
    public ClickButton()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Subscribing.
    /// </summary>
    /// <param name="value">Method to invoke.</param>
    public void AddBtnClick(EventHandler value)
    {
        EventHandler eventHandler = this.btnClick;
        EventHandler eventHandler2;

        // Compare-and-swap loop. CompareExchange stores the combined delegate only if the field
        // still equals the snapshot and returns what was there. If another thread changed the
        // field meanwhile, the loop retries with that newer value, so no concurrent subscription
        // is lost.
        do
        {
            eventHandler2 = eventHandler;
            // Combine with a null snapshot returns the new handler itself, so the first
            // subscription needs no special case.
            EventHandler value2 = (EventHandler)System.Delegate.Combine(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(
                ref this.btnClick, value2, eventHandler2);
        }
        while (eventHandler != eventHandler2);
    }

    /// <summary>
    /// Un-Subscribing.
    /// </summary>
    /// <param name="value">Method to invoke.</param>
    public void RemoveBtnClick(EventHandler value)
    {
        EventHandler eventHandler = this.btnClick;
        EventHandler eventHandler2;

        do
        {
            eventHandler2 = eventHandler;
            // Remove returns the snapshot unchanged when the handler is not in it. Removing the
            // last handler yields null, which CtrlBtnOptionClick treats as no subscribers.
            EventHandler value2 = (EventHandler)System.Delegate.Remove(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(
                ref this.btnClick, value2, eventHandler2);
        }
        while (eventHandler != eventHandler2);
    }

    private void CtrlBtnOptionClick(object sender, EventArgs e)
    {
        if (this.btnClick != null)
        {
            // Handlers receive the inner KryptonButton as sender, not this control, and a null
            // EventArgs, so they must not read e.
            this.btnClick(this.ctrlBtnOption, null);
        }
    }

    /// <inheritdoc/>
    public override string Text
    {
        get
        {
            // Text lives on the inner button, so setting it on this control changes the caption
            // drawn inside the button.
            return this.ctrlBtnOption.Text;
        }

        set
        {
            this.ctrlBtnOption.Text = value;
        }
    }

    /// <summary>
    /// Return the image.
    /// </summary>
    /// <returns>Normal Image.</returns>
    public Image GetNormalImage()
    {
        // Each getter and setter pair works on one visual state of the inner button. The
        // StateCommon settings from InitializeComponent, such as the stretch image style, apply to
        // all states.
        return this.ctrlBtnOption.StateNormal.Back.Image;
    }

    /// <summary>
    /// Set normal image.
    /// </summary>
    /// <param name="value">Image to set.</param>
    public void SetNormalImage(Image value)
    {
        this.ctrlBtnOption.StateNormal.Back.Image = value;
    }

    /// <summary>
    /// Return pressed image.
    /// </summary>
    /// <returns>Image to return.</returns>
    public Image GetPressedImage()
    {
        return this.ctrlBtnOption.StatePressed.Back.Image;
    }

    /// <summary>
    /// Set pressed image.
    /// </summary>
    /// <param name="value">Image to set.</param>
    public void SetPressedImage(Image value)
    {
        this.ctrlBtnOption.StatePressed.Back.Image = value;
    }

    /// <summary>
    /// Return tracking image.
    /// </summary>
    /// <returns>Image to return.</returns>
    public Image GetTrackingImage()
    {
        return this.ctrlBtnOption.StateTracking.Back.Image;
    }

    /// <summary>
    /// Set tracking image.
    /// </summary>
    /// <param name="value">Image to set.</param>
    public void SetTrackingImage(Image value)
    {
        this.ctrlBtnOption.StateTracking.Back.Image = value;
    }

    /// <inheritdoc/>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent()
    {
        this.ctrlBtnOption = new KryptonButton();
        this.SuspendLayout();

        // ctrlBtnOption
        this.ctrlBtnOption.Dock = DockStyle.Fill;
        this.ctrlBtnOption.Location = new Point(0, 0);
        this.ctrlBtnOption.Name = "ctrlBtnOption";
        this.ctrlBtnOption.Size = new Size(120, 90);
        this.ctrlBtnOption.StateCommon.Back.Color1 = Color.Transparent;
        this.ctrlBtnOption.StateCommon.Back.Color2 = Color.Transparent;
        this.ctrlBtnOption.StateCommon.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
        this.ctrlBtnOption.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Stretch;
        this.ctrlBtnOption.StateCommon.Border.Color1 = Color.Transparent;
        this.ctrlBtnOption.StateCommon.Border.Color2 = Color.Transparent;
        this.ctrlBtnOption.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
        this.ctrlBtnOption.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top
        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
        this.ctrlBtnOption.StateCommon.Border.Rounding = 0;
        this.ctrlBtnOption.StateCommon.Border.Width = 0;
        this.ctrlBtnOption.TabIndex = 1;
        this.ctrlBtnOption.Values.Text = string.Empty;
        this.ctrlBtnOption.Click += new EventHandler(this.CtrlBtnOptionClick);

        // Button
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.Transparent;
        this.BackgroundImageLayout = ImageLayout.Stretch;
        this.Controls.Add(this.ctrlBtnOption);
        this.Cursor = Cursors.Hand;
        this.Name = "Button";
        this.Size = new Size(120, 90);
        this.ResumeLayout(false);
    }
}

/// <summary>
/// Description of AboutForm.
/// </summary>
public sealed class AboutDialog : Form
{
    private IContainer components;
    private Label lblTitle;
    private Label lblCopyright;
    private ActionButtonControl btnClose;
    private Label lblLinkStart;
    private Label lblText;
    private Label lblLinkEnd;
    private Label lblTitleText;
    private DoubleBufferedTablePanel tableLinks;

    /// <summary>
    /// Initializes a new instance of the <see cref="AboutDialog"/> class.
    /// </summary>
    /// <param name="obj">Parent form.</param>
    public AboutDialog(AV.BaseForm obj)
    {
        InitializeComponent();
        // With a null parent the dialog keeps its designer placeholders, default colors and
        // default start position.
        if (obj == null)
        {
            return;
        }

        // CenterParent takes effect when the dialog is shown with an owner, for example through
        // ShowDialog.
        this.StartPosition = FormStartPosition.CenterParent;

        this.SetColors();

        this.lblTitleText.Text = StringResources.LocalizedText001();
        this.lblText.Text = StringResources.LocalizedText002();
        this.lblTitle.Text = this.GetTitle();

        // To legal copyright
        string year = GetLegalCopyright();

        this.lblCopyright.Text = string.Format("{0} {1}", year, StringResources.LocalizedText169());
        this.lblLinkStart.Text = StringResources.LocalizedText175();
        this.lblLinkEnd.Text = StringResources.LocalizedText176();
    }

    private void SetColors()
    {
        this.BackgroundImage = ImageResources.BitmapResource95();

        this.lblTitle.ForeColor = this.lblCopyright.ForeColor = ThemeColors.BackgroundWhite;
        this.lblTitleText.ForeColor =
        this.lblText.ForeColor = ThemeColors.BackgroundWhite;
        this.lblLinkStart.ForeColor =
        this.lblLinkEnd.ForeColor = ThemeColors.AccentTeal;
    }

    private static string GetLegalCopyright()
    {
        string value = null;
        try
        {
            // Reads the LegalCopyright field from the version resource of the file the executing
            // assembly was loaded from.
            value = System.Diagnostics.FileVersionInfo.GetVersionInfo(
                System.Reflection.Assembly.GetExecutingAssembly().Location).LegalCopyright;
        }
        catch (Exception)
        {
            // Any failure while reading the version info falls back to a fixed notice that
            // includes the current year.
            value = string.Format("ZensaRel Software Limited © {0}, All rights reserved v.1.6",
                DateTime.Now.Year);
        }

        return value;
    }

    private string GetTitle()
    {
        // Joins the version string, the registered or unregistered text chosen by
        // Global.IsRegistered, and the label name, separated by single spaces.
        return string.Format("{0} {1} {2}",
            Helper.Helper.ApplicationVersionStr,
            Global.IsRegistered ? StringResources.LocalizedText017() : StringResources.LocalizedText018(),
            Setup.LabelSetup.LabelName);
    }

    private void BtnCloseClick(object sender, EventArgs e)
    {
        Close();
    }

    private void LblLinkStartClick(object sender, EventArgs e)
    {
        // The start label opens the Eula entry of LabelSetup with ReviverType.Eula. Its designer
        // text is replaced in the constructor.
        Bo.Reviver.OpenReviverUrl(Bo.ReviverType.Eula, Setup.LabelSetup.Eula);
    }

    private void LblLinkEndClick(object sender, EventArgs e)
    {
        // The end label opens the PrivacyPolicy entry with ReviverType.About.
        Bo.Reviver.OpenReviverUrl(Bo.ReviverType.About, Setup.LabelSetup.PrivacyPolicy);
    }

    /// <inheritdoc/>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "Generated code not in our responsibility.")]
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDialog));
        this.lblTitle = new Label();
        this.lblCopyright = new Label();
        this.btnClose = new ActionButtonControl();
        this.lblLinkEnd = new Label();
        this.lblLinkStart = new Label();
        this.lblText = new Label();
        this.lblTitleText = new Label();
        this.tableLinks = new DoubleBufferedTablePanel();
        this.tableLinks.SuspendLayout();
        this.SuspendLayout();

        // Labels
        this.lblTitle.BackColor = Color.Transparent;
        this.lblTitle.Font = new Font(AvFonts.Semilight, 13F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblTitle.ForeColor = Color.White;
        this.lblTitle.Location = new Point(0, 30);
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.Size = new Size(550, 23);
        this.lblTitle.TabIndex = 6;
        this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;

        this.lblCopyright.BackColor = Color.Transparent;
        this.lblCopyright.Font = new Font(AvFonts.Semilight, 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblCopyright.ForeColor = Color.White;
        this.lblCopyright.Location = new Point(0, 300);
        this.lblCopyright.Name = "lblCopyright";
        this.lblCopyright.Size = new Size(550, 22);
        this.lblCopyright.TabIndex = 11;
        this.lblCopyright.Text = "Copyright";
        this.lblCopyright.TextAlign = ContentAlignment.MiddleCenter;

        // BtnClose
        this.btnClose.BackColor = Color.Transparent;
        this.btnClose.Cursor = Cursors.Hand;
        this.btnClose.Location = new Point(505, 0);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new Size(45, 20);
        this.btnClose.TabIndex = 249;
        this.btnClose.AddBtnClickHandler(new EventHandler(this.BtnCloseClick));

        // Links
        this.lblLinkEnd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.lblLinkEnd.AutoSize = true;
        this.lblLinkEnd.BackColor = Color.Transparent;
        this.lblLinkEnd.Cursor = Cursors.Hand;
        this.lblLinkEnd.Font = new Font(AvFonts.Semilight, 9.75F, FontStyle.Underline, GraphicsUnit.Point, (byte)0);
        this.lblLinkEnd.ForeColor = Color.FromArgb(97, 187, 255);
        this.lblLinkEnd.Location = new Point(281, 0);
        this.lblLinkEnd.Margin = new Padding(0);
        this.lblLinkEnd.Name = "lblLinkEnd";
        this.lblLinkEnd.Size = new Size(169, 18);
        this.lblLinkEnd.TabIndex = 155;
        this.lblLinkEnd.Text = "EndUserLicenseTermsLink";
        this.lblLinkEnd.TextAlign = ContentAlignment.MiddleLeft;
        this.lblLinkEnd.Click += new EventHandler(this.LblLinkEndClick);

        this.lblLinkStart.AutoSize = true;
        this.lblLinkStart.BackColor = Color.Transparent;
        this.lblLinkStart.Cursor = Cursors.Hand;
        this.lblLinkStart.Font = new Font(AvFonts.Semilight, 9.75F, FontStyle.Underline, GraphicsUnit.Point, (byte)0);
        this.lblLinkStart.ForeColor = Color.FromArgb(97, 187, 255);
        this.lblLinkStart.Location = new Point(0, 0);
        this.lblLinkStart.Margin = new Padding(0);
        this.lblLinkStart.Name = "lblLinkStart";
        this.lblLinkStart.Size = new Size(185, 18);
        this.lblLinkStart.TabIndex = 154;
        this.lblLinkStart.Text = "PrivacyPolicy";
        this.lblLinkStart.TextAlign = ContentAlignment.MiddleLeft;
        this.lblLinkStart.Click += new EventHandler(this.LblLinkStartClick);

        // lblText
        this.lblText.BackColor = Color.Transparent;
        this.lblText.Font = new Font(AvFonts.Semilight, 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
        this.lblText.ForeColor = Color.White;
        this.lblText.Location = new Point(50, 170);
        this.lblText.Name = "lblText";
        this.lblText.Size = new Size(450, 90);
        this.lblText.TabIndex = 157;
        this.lblText.Text = resources.GetString("lblText.Text");
        this.lblText.TextAlign = ContentAlignment.MiddleCenter;

        // lblTitleText
        this.lblTitleText.BackColor = Color.Transparent;
        this.lblTitleText.Font = new Font(AvFonts.Semilight, 10F, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        this.lblTitleText.ForeColor = Color.White;
        this.lblTitleText.Location = new Point(0, 145);
        this.lblTitleText.Name = "lblTitleText6";
        this.lblTitleText.Size = new Size(550, 18);
        this.lblTitleText.TabIndex = 158;
        this.lblTitleText.Text = "LicenseAgreementTitle";
        this.lblTitleText.TextAlign = ContentAlignment.MiddleCenter;

        // table_links
        this.tableLinks.BackColor = Color.Transparent;
        this.tableLinks.ColumnCount = 2;
        this.tableLinks.ColumnStyles.Add(new ColumnStyle());
        this.tableLinks.ColumnStyles.Add(new ColumnStyle());
        this.tableLinks.Controls.Add(this.lblLinkEnd, 1, 0);
        this.tableLinks.Controls.Add(this.lblLinkStart, 0, 0);
        this.tableLinks.Location = new Point(50, 267);
        this.tableLinks.Margin = new Padding(0);
        this.tableLinks.Name = "table_links";
        this.tableLinks.RowCount = 1;
        this.tableLinks.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLinks.Size = new Size(450, 18);
        this.tableLinks.TabIndex = 250;

        // frmAbout
        this.AutoScaleDimensions = new SizeF(96F, 96F);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.BackgroundImage = ImageResources.BitmapResource95();
        this.BackgroundImageLayout = ImageLayout.Stretch;
        this.ClientSize = new Size(550, 350);
        this.Controls.Add(this.tableLinks);
        this.Controls.Add(this.lblTitleText);
        this.Controls.Add(this.lblText);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.lblCopyright);
        this.Controls.Add(this.lblTitle);
        this.DoubleBuffered = true;
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = "AboutForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.Text = "AboutForm";
        this.tableLinks.ResumeLayout(false);
        this.tableLinks.PerformLayout();
        this.ResumeLayout(false);
    }
}

/// <summary>
/// Collects the files of one backup folder for a Delete operation. The bytes and file list build up
/// in fields inherited from CleanupTask.
/// </summary>
internal sealed class TempCleanupWorker : CleanupTask
{
    /// <summary>
    /// The worker is handed to the base class and read back through Worker to poll
    /// CancellationPending during the scan.
    /// </summary>
    public TempCleanupWorker(System.ComponentModel.BackgroundWorker a) : base(a)
    {
    }

    public override CleanupTask.SourceKind GetSourceKind()
    {
        return CleanupTask.SourceKind.Cleanup;
    }

    public override CleanupTask.OperationKind GetOperationKind()
    {
        return CleanupTask.OperationKind.Delete;
    }

    public override bool CanRevert()
    {
        // This call sits outside the try, so a failure here reaches the caller instead of becoming
        // false.
        string path = System.IO.Path.Combine(System.Environment.GetEnvironmentVariable("TEMP"), "AV_Quarantine\\Baks");
        if (!System.IO.Directory.Exists(path))
        {
            // A missing folder counts as success with nothing added.
            return true;
        }

        try
        {
            foreach (string file in System.IO.Directory.GetFiles(path))
            {
                if (this.Worker.CancellationPending)
                {
                    break;
                }

                // The size is read only when the file is not locked. A locked file is skipped and
                // adds nothing to TotalBytes.
                var fileInfo = new System.IO.FileInfo(file);
                if (!Helper.Helper.IsFileLocked(file))
                {
                    this.TotalBytes += fileInfo.Length;
                    this.Files.Add(file);
                }
            }

            // GoThroughFolders is started on each subfolder, so top-level files are only handled
            // by the first loop. The first loop has no age filter, while the recursive pass skips
            // anything read or written in the last 24 hours.
            foreach (string folder in System.IO.Directory.GetDirectories(path))
            {
                if (this.Worker.CancellationPending)
                {
                    break;
                }

                this.GoThroughFolders(folder);
            }

            return true;
        }
        catch (Exception)
        {
            // Any exception from the scan or the recursion, such as a folder that cannot be
            // listed, returns false. Files already added stay in Files and TotalBytes.
            return false;
        }
    }

    public override string GetName()
    {
        return "cleanup";
    }

    /// <summary>
    /// Scans depth-first: first this folder's files, then each subfolder recursively. A break on
    /// cancellation leaves only the current level, but each enclosing loop checks
    /// CancellationPending on its next pass and stops too.
    /// </summary>
    private void GoThroughFolders(string rootPath)
    {
        foreach (string file in System.IO.Directory.GetFiles(rootPath))
        {
            if (this.Worker.CancellationPending)
            {
                break;
            }

            if (!Helper.Helper.IsFileLocked(file))
            {
                var fileInfo = new System.IO.FileInfo(file);
                var dataTime = TimeSpan.FromHours(24);
                // A file is kept only when both its last access and last write are at least 24
                // hours old. For example, a file written 30 hours ago but read 2 hours ago is
                // skipped.
                if ((DateTime.Now - fileInfo.LastAccessTime) < dataTime
                    || (DateTime.Now - fileInfo.LastWriteTime) < dataTime)
                {
                    // don't add file to cleanup
                    continue;
                }

                this.TotalBytes += fileInfo.Length;
                this.Files.Add(file);
            }
        }

        foreach (string folder in System.IO.Directory.GetDirectories(rootPath))
        {
            if (this.Worker.CancellationPending)
            {
                break;
            }

            this.GoThroughFolders(folder);
        }
    }
}
