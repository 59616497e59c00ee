/*
 * Lets the user choose how long quarantined items are kept, stored in
 * Global.Settings.DaysToKeepQuarantinedItems. The stored value is 0 when the forever option is
 * selected and the up-down day count otherwise. The constructor localizes the texts, rescales the
 * radio buttons and loads the stored value into the radio buttons and the day counter. Saving
 * writes the value inside a BeginUpdate/EndUpdate pair and then passes the settings path to
 * Global.Proxy. Save, Cancel and the close button all end by closing the form; Help only opens the
 * support page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Helper;
using System.Drawing.Drawing2D;

public sealed class QuarantineSettingsForm : Form
{
    private IContainer components;
    private ScanButton saveButton;
    private ScanButton cancelButton;
    private ScanButton helpButton;
    private KryptonWrapLabel titleLabel;

    private ActionButtonControl closeButton;
    
    private KryptonRadioButton scheduleRadioButton;
    private KryptonRadioButton foreverRadioButton;

    private KryptonWrapLabel foreverLabel;
    private KryptonWrapLabel scheduleLabel;
    private KryptonWrapLabel daysLabel;
    private KryptonNumericUpDown daysNumericUpDown;

    public QuarantineSettingsForm()
    {
        InitializeComponent();
        Icon = ImageResources.IconResource59();
        cancelButton.Text = StringResources.LocalizedText042();
        saveButton.Text = StringResources.LocalizedText148();
        helpButton.Text = StringResources.LocalizedText035();
        titleLabel.Text = StringResources.LocalizedText261();
        foreverLabel.Text = StringResources.LocalizedText260();
        scheduleLabel.Text = StringResources.LocalizedText259();
        daysLabel.Text = StringResources.LocalizedText137();

        ApplyTheme();

        // Zero selects the forever option, whose CheckedChanged handler disables the day counter.
        // The counter is still given 30 as a starting value in case the user switches to the
        // schedule option.
        if (Global.Settings.DaysToKeepQuarantinedItems == 0)
        {
            foreverRadioButton.Checked = true;
            daysNumericUpDown.Value = 30;
        }
        else
        {
            scheduleRadioButton.Checked = true;
            // A negative stored value is shown as 0 days; positive values are shown unchanged.
            daysNumericUpDown.Value = Global.Settings.DaysToKeepQuarantinedItems < 0 ? 0 : Global.Settings.DaysToKeepQuarantinedItems;
        }
    }

    protected override CreateParams CreateParams
    {
        get
        {
            var cp = base.CreateParams;
            cp.ExStyle |= AV.BaseForm.NativeWindowMethods.WsExComposited;
            return cp;
        }
    }

    private void ApplyTheme()
    {
        // Positions and sizes are multiplied by the shared DPI scale and truncated to int. At a
        // scale of 1.5, this button lands at (75, 165) with size (31, 22). AutoSize is turned off
        // so that the computed size is kept.
        foreverRadioButton.Location = new Point((int)(AV.BaseForm.dpiScale * 50f), (int)(AV.BaseForm.dpiScale * 110f));
        foreverRadioButton.Size = new Size((int)(AV.BaseForm.dpiScale * 21f), (int)(AV.BaseForm.dpiScale * 15f));
        foreverRadioButton.AutoSize = false;

        scheduleRadioButton.Location = new Point((int)(AV.BaseForm.dpiScale * 50f), (int)(AV.BaseForm.dpiScale * 149f));
        scheduleRadioButton.Size = new Size((int)(AV.BaseForm.dpiScale * 21f), (int)(AV.BaseForm.dpiScale * 15f));
        scheduleRadioButton.AutoSize = false;

        // The chained assignment sets all four labels to ThemeColors.BackgroundWhite and keeps that colour in
        // color.
        var color = titleLabel.StateCommon.TextColor = foreverLabel.StateCommon.TextColor =
            daysLabel.StateCommon.TextColor = scheduleLabel.StateCommon.TextColor = ThemeColors.BackgroundWhite;
        titleLabel.StateCommon.TextColor = color;
        foreverLabel.StateCommon.TextColor = color;
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void HelpButton_Click(object sender, EventArgs e)
    {
        AV.BaseForm.OpenSupportPage();
    }

    private void SaveButton_Click(object sender, EventArgs e)
    {
        // Any exception from saving or from the proxy call is caught and discarded, and the form
        // closes either way.
        try
        {
            var days = daysNumericUpDown.Value;
            Global.Settings.BeginUpdate();
            // The day count is saved only when the schedule option is selected. A schedule of 0
            // days is stored as 0, so the form reopens with the forever option selected.
            Global.Settings.DaysToKeepQuarantinedItems = foreverRadioButton.Checked ? 0 : Convert.ToInt32(days);
            Global.Settings.EndUpdate();

            // SetOptions is called only after EndUpdate has finished the settings update, and it
            // receives the settings file path.
            if (Global.Proxy != null && Global.Settings != null)
                Global.Proxy.SetOptions(Global.Settings.Path);
        }
        catch (Exception)
        {
        }
        Close();
    }

    private void ScheduleRadioButton_CheckedChanged(object sender, EventArgs e)
    {
        SetDaysEnabled(scheduleRadioButton.Checked);
    }

    private void ForeverRadioButton_CheckedChanged(object sender, EventArgs e)
    {
        SetDaysEnabled(!foreverRadioButton.Checked);
    }

    /// <summary>
    /// Both radio handlers route here, so the day counter is enabled exactly while the schedule
    /// option is checked.
    /// </summary>
    private void SetDaysEnabled(bool status)
    {
        daysNumericUpDown.Enabled = status;
    }

    protected override void Dispose(bool dispose)
    {
        if (dispose && components != null)
            components.Dispose();
        base.Dispose(dispose);
    }

    /// <summary>
    /// The designer layout is at 96 DPI. Cancel and the close button share CloseButton_Click, and
    /// the up-down control allows 0 to 365 days.
    /// </summary>
    private void InitializeComponent()
    {
        titleLabel = new KryptonWrapLabel();
        scheduleRadioButton = new KryptonRadioButton();
        foreverRadioButton = new KryptonRadioButton();
        foreverLabel = new KryptonWrapLabel();
        scheduleLabel = new KryptonWrapLabel();
        daysLabel = new KryptonWrapLabel();

        closeButton = new ActionButtonControl();
        
        helpButton = new ScanButton();
        cancelButton = new ScanButton();
        saveButton = new ScanButton();
        daysNumericUpDown = new KryptonNumericUpDown();

        SuspendLayout();
        titleLabel.AutoEllipsis = true;
        titleLabel.AutoSize = false;
        titleLabel.Font = new Font("Arial", 10F,
            FontStyle.Regular, GraphicsUnit.Point, ((byte) (238)));
        titleLabel.ForeColor = Color.White;
        titleLabel.Location = new Point(40, 46);
        titleLabel.Name = "textTitle";
        titleLabel.Size = new Size(321, 54);
        titleLabel.StateCommon.Font = new Font("Arial", 10F, FontStyle.Regular,
            GraphicsUnit.Point, ((byte) (238)));
        titleLabel.StateCommon.TextColor = Color.White;
        titleLabel.Text = "Select one option";
        titleLabel.TextAlign = ContentAlignment.MiddleLeft;
        scheduleRadioButton.Images.CheckedNormal = ImageResources.BitmapResource98();
        scheduleRadioButton.Images.CheckedPressed = ImageResources.BitmapResource98();
        scheduleRadioButton.Images.CheckedTracking = ImageResources.BitmapResource98();
        scheduleRadioButton.Images.UncheckedNormal = ImageResources.BitmapResource100();
        scheduleRadioButton.Images.UncheckedPressed = ImageResources.BitmapResource100();
        scheduleRadioButton.Images.UncheckedTracking = ImageResources.BitmapResource100();
        scheduleRadioButton.Location = new Point(50, 149);
        scheduleRadioButton.Name = "krContinonsly";
        scheduleRadioButton.PaletteMode = PaletteMode.Global;
        scheduleRadioButton.Size = new Size(21, 15);
        scheduleRadioButton.TabIndex = 120;
        scheduleRadioButton.Values.Text = String.Empty;
        scheduleRadioButton.CheckedChanged += ScheduleRadioButton_CheckedChanged;
        foreverRadioButton.Images.CheckedNormal = ImageResources.BitmapResource98();
        foreverRadioButton.Images.CheckedPressed = ImageResources.BitmapResource98();
        foreverRadioButton.Images.CheckedTracking = ImageResources.BitmapResource98();
        foreverRadioButton.Images.UncheckedNormal = ImageResources.BitmapResource100();
        foreverRadioButton.Images.UncheckedPressed = ImageResources.BitmapResource100();
        foreverRadioButton.Images.UncheckedTracking = ImageResources.BitmapResource100();
        foreverRadioButton.Location = new Point(50, 110);
        foreverRadioButton.Name = "krForAway";
        foreverRadioButton.PaletteMode = PaletteMode.Global;
        foreverRadioButton.Size = new Size(21, 15);
        foreverRadioButton.TabIndex = 119;
        foreverRadioButton.Values.Text = String.Empty;
        foreverRadioButton.CheckedChanged += ForeverRadioButton_CheckedChanged;
        // 
        // textAway
        // 
        foreverLabel.AutoEllipsis = true;
        foreverLabel.AutoSize = false;
        foreverLabel.Font = new Font("Arial", 10F,
            FontStyle.Regular, GraphicsUnit.Point, ((byte) (238)));
        foreverLabel.ForeColor = Color.White;
        foreverLabel.Location = new Point(75, 108);
        foreverLabel.Name = "textAway";
        foreverLabel.Size = new Size(325, 36);
        foreverLabel.StateCommon.Font = new Font("Arial", 10F, FontStyle.Regular,
            GraphicsUnit.Point, ((byte) (238)));
        foreverLabel.StateCommon.TextColor = Color.White;
        foreverLabel.Text = "Keep files in quarantine folder for" + Environment.NewLine + "Empty automatically after:";
        // 
        // textSchedule
        // 
        scheduleLabel.AutoEllipsis = true;
        scheduleLabel.AutoSize = false;
        scheduleLabel.Font = new Font("Arial", 10F, FontStyle.Regular,
            GraphicsUnit.Point, ((byte) (238)));
        scheduleLabel.ForeColor = Color.White;
        scheduleLabel.Location = new Point(75, 147);
        scheduleLabel.Name = "textSchedule";
        scheduleLabel.Size = new Size(325, 36);
        scheduleLabel.StateCommon.Font = new Font("Arial", 10F, FontStyle.Regular,
            GraphicsUnit.Point, ((byte) (238)));
        scheduleLabel.StateCommon.TextColor = Color.White;
        scheduleLabel.Text = "Keep files in quarantine folder" + Environment.NewLine + "Until you empty it manually";
        // 
        // textSelected
        // 
        daysLabel.AutoEllipsis = true;
        daysLabel.AutoSize = false;
        daysLabel.Font = new Font("Arial", 10F, FontStyle.Regular,
            GraphicsUnit.Point, ((byte) (238)));
        daysLabel.ForeColor = Color.White;
        daysLabel.Location = new Point(151, 196);
        daysLabel.Name = "textSelected";
        daysLabel.Size = new Size(184, 18);
        daysLabel.StateCommon.Font = new Font("Arial", 10F, FontStyle.Regular,
            GraphicsUnit.Point, ((byte) (238)));
        daysLabel.StateCommon.TextColor = Color.White;
        daysLabel.Text = "Days From Quarantine date";
        daysLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // closeButton
        // 
        
        closeButton.BackColor = Color.Transparent;
        closeButton.Cursor = Cursors.Hand;
        closeButton.Location = new Point(354, 1);
        closeButton.Name = "Close";
        closeButton.Size = new Size(45, 20);
        closeButton.TabIndex = 108;
        closeButton.AddBtnClickHandler(CloseButton_Click);
        // 
        // OkButton
        // 
        helpButton.SetTextColor(Color.Black);
        helpButton.Font = new Font("Arial", 9F, FontStyle.Bold,
            GraphicsUnit.Point, ((byte) (204)));
        helpButton.SetDisabledImage(ImageResources.BitmapResource117());
        helpButton.SetNormalImage(ImageResources.BitmapResource18());
        helpButton.SetPressedImage(ImageResources.BitmapResource19());
        helpButton.SetTrackingImage(ImageResources.BitmapResource20());
        helpButton.Location = new Point(270, 255);
        helpButton.Name = "OkButton";
        helpButton.Size = new Size(100, 25);
        helpButton.TabIndex = 105;
        helpButton.AddBtnClickHandler(HelpButton_Click);
        // 
        // CancelButton
        // 
        cancelButton.SetTextColor(Color.Black);
        cancelButton.Font = new Font("Arial", 9F, FontStyle.Bold,
            GraphicsUnit.Point, ((byte) (204)));
        cancelButton.SetDisabledImage(ImageResources.BitmapResource117());
        cancelButton.SetNormalImage(ImageResources.BitmapResource18());
        cancelButton.SetPressedImage(ImageResources.BitmapResource19());
        cancelButton.SetTrackingImage(ImageResources.BitmapResource20());
        cancelButton.Location = new Point(150, 255);
        cancelButton.Name = "CancelButton";
        cancelButton.Size = new Size(100, 25);
        cancelButton.TabIndex = 104;
        cancelButton.AddBtnClickHandler(CloseButton_Click);
        // 
        // HelpButton
        // 
        saveButton.SetTextColor(Color.Black);
        saveButton.Font = new Font("Arial", 9F, FontStyle.Bold,
            GraphicsUnit.Point, ((byte) (204)));
        saveButton.SetDisabledImage(ImageResources.BitmapResource117());
        saveButton.SetNormalImage(ImageResources.BitmapResource18());
        saveButton.SetPressedImage(ImageResources.BitmapResource19());
        saveButton.SetTrackingImage(ImageResources.BitmapResource20());
        saveButton.Location = new Point(30, 255);
        saveButton.Name = "HelpButton";
        saveButton.Size = new Size(100, 25);
        saveButton.TabIndex = 103;
        saveButton.AddBtnClickHandler(SaveButton_Click);
        // 
        // daysNumericUpDown
        // 
        daysNumericUpDown.Location = new Point(90, 195);
        daysNumericUpDown.Maximum = 365;
        daysNumericUpDown.Name = "daysNumericUpDown";
        daysNumericUpDown.PaletteMode = PaletteMode.Global;
        daysNumericUpDown.Size = new Size(60, 20);
        daysNumericUpDown.StateCommon.Content.Color1 = Color.Black;
        daysNumericUpDown.StateCommon.Content.Font = new Font("Arial", 9F,
            FontStyle.Regular, GraphicsUnit.Point, ((byte) (238)));
        daysNumericUpDown.TabIndex = 129;
        daysNumericUpDown.TextAlign = HorizontalAlignment.Right;

        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        BackgroundImage = ImageResources.BitmapResource86();
        BackgroundImageLayout = ImageLayout.Stretch;
        ClientSize = new Size(400, 300);
        Controls.Add(daysNumericUpDown);
        Controls.Add(daysLabel);
        Controls.Add(scheduleLabel);
        Controls.Add(foreverLabel);
        Controls.Add(scheduleRadioButton);
        Controls.Add(foreverRadioButton);
        Controls.Add(closeButton);
        Controls.Add(titleLabel);
        Controls.Add(helpButton);
        Controls.Add(cancelButton);
        Controls.Add(saveButton);
        DoubleBuffered = true;
        FormBorderStyle = FormBorderStyle.None;
        Name = "SettingsForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "SettingsForm";
        ResumeLayout(false);
        PerformLayout();
    }
}
