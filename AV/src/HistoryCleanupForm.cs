/*
 * Provides a borderless dialog that chooses how long history items are kept. It reads and writes
 * `Helper.Global.Settings.DaysToKeepHistoryItems`, where 0 means keep forever. The same file holds
 * a cleanup task that gathers one file and the matching files in a folder and totals their sizes.
 * A static classifier maps lowercased or uppercased keys to localized category, severity and
 * display texts, and sets a clean-or-quarantine action. A 32-bit FNV-1a string hash completes the
 * file.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using ComponentFactory.Krypton.Toolkit;

using AV;

using Helper;

#pragma warning disable CA1416  //This call site is reachable on all platforms.

public sealed class HistoryCleanupForm : Form
{
    private IContainer components;
    private ScanButton saveButton;
    private ScanButton cancelButton;
    private ScanButton helpButton;
    private ActionButtonControl closeButton;
    private KryptonWrapLabel descriptionLabel;
    private KryptonRadioButton limitDaysRadio;
    private KryptonRadioButton keepForeverRadio;
    private KryptonWrapLabel keepForeverLabel;
    private KryptonWrapLabel limitDaysLabel;
    private KryptonWrapLabel daysLabel;
    /// <summary>
    /// Holds the day count; `InitializeComponent` caps it at 365, and it is enabled only while the
    /// limit radio is checked.
    /// </summary>
    private KryptonNumericUpDown daysUpDown;

    /// <summary>
    /// Re-places both radios from their 96-DPI design coordinates by `BaseForm.dpiScale`. At a
    /// scale of 1.5 the keep-forever radio moves from (50,110) to (75,165). `AutoSize` is turned
    /// off so the scaled size is kept. It also recolours all four wrap labels with the theme
    /// colour.
    /// </summary>
    private void ApplyDpiScaling()
    {
        keepForeverRadio.Location = new Point((int)(BaseForm.dpiScale * 50f), (int)(BaseForm.dpiScale * 110f));
        keepForeverRadio.Size = new Size((int)(BaseForm.dpiScale * 21f), (int)(BaseForm.dpiScale * 15f));
        keepForeverRadio.AutoSize = false;

        limitDaysRadio.Location = new Point((int)(BaseForm.dpiScale * 50f), (int)(BaseForm.dpiScale * 149f));
        limitDaysRadio.Size = new Size((int)(BaseForm.dpiScale * 21f), (int)(BaseForm.dpiScale * 15f));
        limitDaysRadio.AutoSize = false;

        keepForeverLabel.StateCommon.TextColor = limitDaysLabel.StateCommon.TextColor = daysLabel.StateCommon.TextColor = descriptionLabel.StateCommon.TextColor = ThemeColors.BackgroundWhite;
    }

    /// <summary>
    /// Order matters here. Controls must exist before texts and scaling are applied. Setting
    /// `Checked` afterwards fires the radio handlers wired in `InitializeComponent`, so the day box
    /// starts out enabled or disabled to match.
    /// </summary>
    public HistoryCleanupForm()
    {
        InitializeComponent();

        Icon = ImageResources.IconResource59();

        cancelButton.Text = StringResources.LocalizedText042();
        saveButton.Text = StringResources.LocalizedText148();
        helpButton.Text = StringResources.LocalizedText035();
        descriptionLabel.Text = StringResources.LocalizedText081();
        keepForeverLabel.Text = StringResources.LocalizedText080();
        limitDaysLabel.Text = StringResources.LocalizedText079();
        daysLabel.Text = StringResources.LocalizedText137();

        ApplyDpiScaling();

        // A stored 0 means keep forever, so the day box shows 30 only as a starting value for
        // switching to a limit.
        if (Helper.Global.Settings.DaysToKeepHistoryItems == 0)
        {
            keepForeverRadio.Checked = true;
            daysUpDown.Value = 30;
        }
        else
        {
            limitDaysRadio.Checked = true;
            // A negative stored value is shown as 0. If the user then saves with the limit radio
            // still checked, 0 is written, and the dialog reopens in keep-forever mode.
            daysUpDown.Value = (Helper.Global.Settings.DaysToKeepHistoryItems < 0 ? 0 : Helper.Global.Settings.DaysToKeepHistoryItems) ;
        }
    }

    /// <summary>
    /// Adds the composited extended window style, so the window and its children are painted
    /// together with double buffering.
    /// </summary>
    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams cp = base.CreateParams;
            cp.ExStyle |= BaseForm.NativeWindowMethods.WsExComposited;
            return cp;
        }
    }

    /// <summary>
    /// Shared by the close and cancel buttons. Closing without the save handler leaves the settings
    /// untouched.
    /// </summary>
    private void CloseClicked(object sender, EventArgs e)
    {
        Close();
    }

    private void HelpClicked(object sender, EventArgs e)
    {
        BaseForm.OpenSupportPage();
    }

    /// <summary>
    /// Two radios in one container switch each other off, so both handlers fire on each change;
    /// each one sets the day box's enabled state from its own radio.
    /// </summary>
    private void LimitDaysCheckedChanged(object sender, EventArgs e)
    {
        SetDaysEnabled(limitDaysRadio.Checked);
    }

    private void KeepForeverCheckedChanged(object sender, EventArgs e)
    {
        SetDaysEnabled(!keepForeverRadio.Checked);
    }

    private void SetDaysEnabled(bool enabled)
    {
        daysUpDown.Enabled = enabled;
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
    /// Builds and lays out the controls. The save handler reads the day box, then writes 0 for keep
    /// forever or the day count, between `BeginUpdate` and `EndUpdate`. It then passes the settings
    /// path to `Proxy.SetOptions` when a proxy exists. Any exception in these steps is ignored, and
    /// the dialog closes either way.
    /// </summary>
    private void InitializeComponent()
    {
        descriptionLabel = new KryptonWrapLabel();
        limitDaysRadio = new KryptonRadioButton();
        keepForeverRadio = new KryptonRadioButton();
        keepForeverLabel = new KryptonWrapLabel();
        limitDaysLabel = new KryptonWrapLabel();
        daysLabel = new KryptonWrapLabel();
        closeButton = new ActionButtonControl();
        helpButton = new ScanButton();
        cancelButton = new ScanButton();
        saveButton = new ScanButton();
        daysUpDown = new KryptonNumericUpDown();
        SuspendLayout();

        // 
        // descriptionLabel
        // 
        descriptionLabel.AutoEllipsis = true;
        descriptionLabel.AutoSize = false;
        descriptionLabel.Font = new Font(StringTable.aip(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
        descriptionLabel.ForeColor = Color.White;
        descriptionLabel.Location = new Point(40, 46);
        descriptionLabel.Name = StringTable.aip(679472756);
        descriptionLabel.Size = new Size(320, 54);
        descriptionLabel.StateCommon.Font = new Font(StringTable.aip(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
        descriptionLabel.StateCommon.TextColor = Color.White;
        descriptionLabel.Text = StringTable.aip(679472721);
        descriptionLabel.TextAlign = ContentAlignment.MiddleLeft;

        // 
        // limitDaysRadio
        // 
        limitDaysRadio.Images.CheckedNormal = ImageResources.BitmapResource98();
        limitDaysRadio.Images.CheckedPressed = ImageResources.BitmapResource98();
        limitDaysRadio.Images.CheckedTracking = ImageResources.BitmapResource98();
        limitDaysRadio.Images.UncheckedNormal = ImageResources.BitmapResource100();
        limitDaysRadio.Images.UncheckedPressed = ImageResources.BitmapResource100();
        limitDaysRadio.Images.UncheckedTracking = ImageResources.BitmapResource100();
        limitDaysRadio.Location = new Point(50, 149);
        limitDaysRadio.Name = StringTable.aip(679473553);
        limitDaysRadio.PaletteMode = PaletteMode.ProfessionalSystem;
        limitDaysRadio.Size = new Size(21, 15);
        limitDaysRadio.TabIndex = 120;
        limitDaysRadio.Values.Text = string.Empty;
        limitDaysRadio.CheckedChanged += LimitDaysCheckedChanged;

        // 
        // keepForeverRadio
        // 
        keepForeverRadio.Images.CheckedNormal = ImageResources.BitmapResource98();
        keepForeverRadio.Images.CheckedPressed = ImageResources.BitmapResource98();
        keepForeverRadio.Images.CheckedTracking = ImageResources.BitmapResource98();
        keepForeverRadio.Images.UncheckedNormal = ImageResources.BitmapResource100();
        keepForeverRadio.Images.UncheckedPressed = ImageResources.BitmapResource100();
        keepForeverRadio.Images.UncheckedTracking = ImageResources.BitmapResource100();
        keepForeverRadio.Location = new Point(50, 110);
        keepForeverRadio.Name = StringTable.aip(679473563);
        keepForeverRadio.PaletteMode = PaletteMode.ProfessionalSystem;
        keepForeverRadio.Size = new Size(21, 15);
        keepForeverRadio.TabIndex = 119;
        keepForeverRadio.Values.Text = string.Empty;
        keepForeverRadio.CheckedChanged += KeepForeverCheckedChanged;

        // 
        // keepForeverLabel
        // 
        keepForeverLabel.AutoEllipsis = true;
        keepForeverLabel.AutoSize = false;
        keepForeverLabel.Font = new Font(StringTable.aip(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
        keepForeverLabel.ForeColor = Color.White;
        keepForeverLabel.Location = new Point(75, 108);
        keepForeverLabel.Name = StringTable.aip(679473541);
        keepForeverLabel.Size = new Size(292, 36);
        keepForeverLabel.StateCommon.Font = new Font(StringTable.aip(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
        keepForeverLabel.StateCommon.TextColor = Color.White;
        keepForeverLabel.Text = StringTable.aip(679473648);

        // 
        // limitDaysLabel
        // 
        limitDaysLabel.AutoEllipsis = true;
        limitDaysLabel.AutoSize = false;
        limitDaysLabel.Font = new Font(StringTable.aip(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
        limitDaysLabel.ForeColor = Color.White;
        limitDaysLabel.Location = new Point(75, 147);
        limitDaysLabel.Name = StringTable.aip(679473647);
        limitDaysLabel.Size = new Size(292, 36);
        limitDaysLabel.StateCommon.Font = new Font(StringTable.aip(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
        limitDaysLabel.StateCommon.TextColor = Color.White;
        limitDaysLabel.Text = StringTable.aip(679473628);

        // 
        // daysLabel
        // 
        daysLabel.AutoEllipsis = true;
        daysLabel.AutoSize = false;
        daysLabel.Font = new Font(StringTable.aip(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
        daysLabel.ForeColor = Color.White;
        daysLabel.Location = new Point(151, 196);
        daysLabel.Name = StringTable.aip(679473471);
        daysLabel.Size = new Size(184, 18);
        daysLabel.StateCommon.Font = new Font(StringTable.aip(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
        daysLabel.StateCommon.TextColor = Color.White;
        daysLabel.Text = StringTable.aip(679473450);
        daysLabel.TextAlign = ContentAlignment.MiddleLeft;


        // 
        // closeButton
        // 
        closeButton.BackColor = Color.Transparent;
        closeButton.Cursor = Cursors.Hand;
        closeButton.Location = new Point(354, 1);
        closeButton.Name = StringTable.aip(679449410);
        closeButton.Size = new Size(45, 20);
        closeButton.TabIndex = 108;
        closeButton.AddBtnClickHandler(CloseClicked);

        // 
        // helpButton
        // 
        helpButton.SetTextColor(Color.Black);
        helpButton.Font = new Font(StringTable.aip(679453168), 9F, FontStyle.Bold, GraphicsUnit.Point, 204);
        helpButton.SetDisabledImage(ImageResources.BitmapResource117());
        helpButton.SetNormalImage(ImageResources.BitmapResource18());
        helpButton.SetPressedImage(ImageResources.BitmapResource19());
        helpButton.SetTrackingImage(ImageResources.BitmapResource20());
        helpButton.Location = new Point(270, 255);
        helpButton.Name = StringTable.aip(679470591);
        helpButton.Size = new Size(100, 25);
        helpButton.TabIndex = 105;
        helpButton.AddBtnClickHandler(HelpClicked);

        // 
        // cancelButton
        // 
        cancelButton.SetTextColor(Color.Black);
        cancelButton.Font = new Font(StringTable.aip(679453168), 9F, FontStyle.Bold, GraphicsUnit.Point, 204);
        cancelButton.SetDisabledImage(ImageResources.BitmapResource117());
        cancelButton.SetNormalImage(ImageResources.BitmapResource18());
        cancelButton.SetPressedImage(ImageResources.BitmapResource19());
        cancelButton.SetTrackingImage(ImageResources.BitmapResource20());
        cancelButton.Location = new Point(150, 255);
        cancelButton.Name = StringTable.aip(679472085);
        cancelButton.Size = new Size(100, 25);
        cancelButton.TabIndex = 104;
        cancelButton.AddBtnClickHandler(CloseClicked);

        // 
        // saveButton
        // 
        saveButton.SetTextColor(Color.Black);
        saveButton.Font = new Font(StringTable.aip(679453168), 9F, FontStyle.Bold, GraphicsUnit.Point, 204);
        saveButton.SetDisabledImage(ImageResources.BitmapResource117());
        saveButton.SetNormalImage(ImageResources.BitmapResource18());
        saveButton.SetPressedImage(ImageResources.BitmapResource19());
        saveButton.SetTrackingImage(ImageResources.BitmapResource20());
        saveButton.Location = new Point(30, 255);
        saveButton.Name = StringTable.aip(679472069);
        saveButton.Size = new Size(100, 25);
        saveButton.TabIndex = 103;
        saveButton.AddBtnClickHandler
            (
                delegate (object sender, EventArgs e)
                {
                    try
                    {
                        decimal value = daysUpDown.Value;
                        Helper.Global.Settings.BeginUpdate();
                        Helper.Global.Settings.DaysToKeepHistoryItems = keepForeverRadio.Checked ? 0 : Convert.ToInt32(value);
                        Helper.Global.Settings.EndUpdate();

                        if (Helper.Global.Proxy != null && Helper.Global.Settings != null)
                            Helper.Global.Proxy.SetOptions(Helper.Global.Settings.Path);
                    }
                    catch (Exception)
                    { }

                    Close();
                }
            );

        // 
        // daysUpDown
        // 
        daysUpDown.Location = new Point(90, 195);
        daysUpDown.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
        daysUpDown.Name = StringTable.aip(679473431);
        daysUpDown.PaletteMode = PaletteMode.ProfessionalSystem;
        daysUpDown.Size = new Size(60, 20);
        daysUpDown.StateCommon.Content.Color1 = Color.Black;
        daysUpDown.StateCommon.Content.Font = new Font(StringTable.aip(679453168), 9F, FontStyle.Regular, GraphicsUnit.Point, 238);
        daysUpDown.TabIndex = 129;
        daysUpDown.TextAlign = HorizontalAlignment.Right;

        // 
        // this
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        BackgroundImage = ImageResources.BitmapResource86();
        BackgroundImageLayout = ImageLayout.Stretch;
        ClientSize = new Size(400, 300);
        Controls.Add(daysUpDown);
        Controls.Add(daysLabel);
        Controls.Add(limitDaysLabel);
        Controls.Add(keepForeverLabel);
        Controls.Add(limitDaysRadio);
        Controls.Add(keepForeverRadio);
        Controls.Add(closeButton);
        Controls.Add(descriptionLabel);
        Controls.Add(helpButton);
        Controls.Add(cancelButton);
        Controls.Add(saveButton);
        DoubleBuffered = true;
        FormBorderStyle = FormBorderStyle.None;
        Name = StringTable.aip(679473415);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.aip(679473535);
        ResumeLayout(false);
        PerformLayout();
    }
}
/// <summary>
/// A `CleanupTask` that reports a delete operation from source kind `cnn` and builds its file list
/// in `CanRevert`.
/// </summary>
internal sealed class FileScanWorker : CleanupTask
{
    public FileScanWorker(BackgroundWorker worker) : base(worker)
    {
    }

    public override CleanupTask.OperationKind GetOperationKind()
    {
        return OperationKind.Delete;
    }

    public override CleanupTask.SourceKind GetSourceKind()
    {
        return SourceKind.cnn;
    }

    /// <summary>
    /// First adds one fixed file and its length if it exists. A missing folder returns true with
    /// only that file counted. Otherwise only the folder's top-level files are scanned. A file is
    /// kept when its path contains one substring and not another, and its length is added to
    /// `TotalBytes`. A cancellation request ends the loop early but still returns true. Any
    /// exception returns false, and files already added stay in `Files`.
    /// </summary>
    public override bool CanRevert()
    {
        if (System.IO.File.Exists(StringTable.aip(679457690)))
        {
            TotalBytes += new System.IO.FileInfo(StringTable.aip(679457690)).Length;
            Files.Add(StringTable.aip(679457690));
        }

        if (!System.IO.Directory.Exists(StringTable.aip(679457763)))
        {
            return true;
        }

        try
        {
            string[] files = System.IO.Directory.GetFiles(StringTable.aip(679457763));
            foreach (string text in files)
            {
                if (base.Worker.CancellationPending)
                {
                    break;
                }
                if (text.Contains(StringTable.aip(679457598)) && !text.Contains(StringTable.aip(679457582)) )
                {
                    Files.Add(text);
                    TotalBytes += new System.IO.FileInfo(text).Length;
                }
            }
            return true;
        }
        catch
        {
            return false;
        }
    }

    public override string GetName()
    {
        return StringTable.aip(679457558);
    }
}
public static class ThreatClassifier
{
    /// <summary>
    /// Compares the lowercased key with a fixed list, where two keys share one text, and returns
    /// the matching localized category. An unmatched key gets the fallback text. A null key makes
    /// `ToLower` throw; the error is logged, and since null counts as blank, the fallback text is
    /// returned.
    /// </summary>
    public static string ResolveCategory(string  e)
    {
        try
        {
            string text = e.ToLower();

            if (text == StringTable.aip(679447063))
                return StringResources.LocalizedText441();
            if (text == StringTable.aip(679447043))
                return StringResources.LocalizedText390();
            if (text == StringTable.aip(679447153))
                return StringResources.LocalizedText412();
            if (text == StringTable.aip(679447136))
                return StringResources.LocalizedText402();
            if (text == StringTable.aip(679447120))
                return StringResources.LocalizedText439();
            if (text == StringTable.aip(679447135) || text == StringTable.aip(679447112))
                return StringResources.LocalizedText443();
            if (text == StringTable.aip(679447991))
                return StringResources.LocalizedText403();
            if (text == StringTable.aip(679447973))
                return StringResources.LocalizedText431();
            if (text == StringTable.aip(679447955))
                return StringResources.LocalizedText372();
            if (text == StringTable.aip(679447966))
                return StringResources.LocalizedText393();
            if (text == StringTable.aip(679447948))
                return StringResources.LocalizedText389();
            if (text == StringTable.aip(679448063))
                return StringResources.LocalizedText405();
            if (text == StringTable.aip(679448042))
                return StringResources.LocalizedText408();
            if (text == StringTable.aip(679448022))
                return StringResources.LocalizedText438();
            if (text == StringTable.aip(679448003))
                return StringResources.LocalizedText407();
            if (text == StringTable.aip(679447856))
                return StringResources.LocalizedText437();
            if (text == StringTable.aip(679447869))
                return StringResources.LocalizedText401();
            if (text == StringTable.aip(679447846))
                return StringResources.LocalizedText432();
            if (text == StringTable.aip(679447824))
                return StringResources.LocalizedText409();
            if (text == StringTable.aip(679447834))
                return StringResources.LocalizedText385();

            return StringResources.LocalizedText388();
        }
        catch (Exception ex)
        {
            Logger.AppendLine(string.Format(StringTable.aip(679447923), ex.Message), StringTable.aip(679447903), false);
        }

        if (!string.IsNullOrWhiteSpace(e))
        {
            return e;
        }
        return StringResources.LocalizedText388();
    }

    /// <summary>
    /// Buckets keys into levels 1 to 5, and most of the keys are also keys in `ResolveCategory`.
    /// Any key not listed is level 5.
    /// </summary>
    private static int GetSeverityLevel(string  e)
    {
        string text = e.ToLower();

        if (text == StringTable.aip(679447063) || text == StringTable.aip(679447742) || text == StringTable.aip(679447043))
            return 1;
        if (text == StringTable.aip(679447120) || text == StringTable.aip(679447135))
            return 2;
        if (text == StringTable.aip(679447955) || text == StringTable.aip(679447966))
            return 3;
        if (text == StringTable.aip(679447727) || text == StringTable.aip(679447681))
            return 4;

        return 5;
    }

    /// <summary>
    /// Levels 1–2 and 3–4 each share a text, and level 5 has its own. An unknown key therefore gets
    /// the level-5 text.
    /// </summary>
    public static string GetSeverityText(string  e)
    {
        int num = GetSeverityLevel(e);
        if (num == 1 || num == 2)
        {
            return StringResources.LocalizedText267();
        }
        if (num == 3 || num == 4)
        {
            return StringResources.LocalizedText269();
        }
        return StringResources.LocalizedText268();
    }

    /// <summary>
    /// Gives the same banding as `GetSeverityText`: red for levels 1–2, orange for 3–4 and green
    /// otherwise.
    /// </summary>
    public static Color GetSeverityColor(string e)
    {
        int num = GetSeverityLevel(e);

        switch (num)
        {
        case 1:
        case 2:
            return Color.Red;
        case 3:
        case 4:
            return Color.Orange;
        default:
            return Color.Green;
        }
    }

    /// <summary>
    /// Changes `e.Action` in place, and only for one malware type whose name has a given suffix.
    /// Every other entry keeps its action.
    /// </summary>
    public static void MarkIfInProgramFiles(AvSrvEngine.FileStatusData e)
    {
        if (!(e.MalwareInfo.Type == StringTable.aip(679447788) && e.MalwareInfo.Name.EndsWith(StringTable.aip(679447766))))
        {
            return;
        }
        string text = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        // When the folder path ends with the looked-up suffix, its last six characters are
        // dropped. This shorter prefix then matches more paths.
        if (text.EndsWith(StringTable.aip(679447745)))
        {
            text = text.Remove(text.Length - 6);
        }
        // The prefix test ignores case under the current culture. Files under the prefix are
        // cleaned, and all other matching entries are quarantined.
        if (e.FileDetails.Name.StartsWith(text, StringComparison.CurrentCultureIgnoreCase))
        {
            e.Action = AvSrvEngine.SavapiHelper.CleanAction.Clean;
            return;
        }
        e.Action = AvSrvEngine.SavapiHelper.CleanAction.Quarantine;
    }

    /// <summary>
    /// `None` and `IGNORE` share one text and `Quarantine` has its own. Every other action, `Clean`
    /// included, falls to the default text.
    /// </summary>
    public static string GetActionText(AvSrvEngine.SavapiHelper.CleanAction e)
    {
        switch (e)
        {
        case AvSrvEngine.SavapiHelper.CleanAction.None:
        case AvSrvEngine.SavapiHelper.CleanAction.IGNORE:
            return StringTable.aip(679447610);
        case AvSrvEngine.SavapiHelper.CleanAction.Quarantine:
            return StringTable.aip(679447756);
        default:
            return StringTable.aip(679447596);
        }
    }

    /// <summary>
    /// Null or empty input gives an empty string. The uppercased key picks a localized name. An
    /// unmatched key returns the input as given, not uppercased.
    /// </summary>
    public static string ResolveDisplayName(string e)
    {
        if (string.IsNullOrEmpty(e))
        {
            return string.Empty;
        }

        string text = e.ToUpper();

        if (text == StringTable.aip(679447577))
            return StringResources.LocalizedText450();
        if (text == StringTable.aip(679447557))
            return StringResources.LocalizedText064();
        if (text == StringTable.aip(679447667))
            return StringResources.LocalizedText263();
        if (text == StringTable.aip(679447650))
            return StringResources.LocalizedText085();
        if (text == StringTable.aip(679447634))
            return StringResources.LocalizedText367();
        if (text == StringTable.aip(679447617))
            return StringResources.LocalizedText453();
        if (text == StringTable.aip(679447626))
            return StringResources.LocalizedText082();
        if (text == StringTable.aip(679448505))
            return StringResources.LocalizedText096();
        if (text == StringTable.aip(679448487))
            return StringResources.LocalizedText323();
        if (text == StringTable.aip(679448469))
            return StringResources.LocalizedText007();
        if (text == StringTable.aip(679448448))
            return StringResources.LocalizedText072();
        if (text == StringTable.aip(679448462))
            return StringResources.LocalizedText062();
        if (text == StringTable.aip(679448545))
            return StringResources.LocalizedText163();
        if (text == StringTable.aip(679448556))
            return StringResources.LocalizedText254();
        if (text == StringTable.aip(679448536))
            return StringResources.LocalizedText334();
        if (text == StringTable.aip(679448517))
            return StringResources.LocalizedText164();
        if (text == StringTable.aip(679448370))
            return StringResources.LocalizedText330();
        if (text == StringTable.aip(679448383))
            return StringResources.LocalizedText083();
        if (text == StringTable.aip(679448360))
            return StringResources.LocalizedText324();
        if (text == StringTable.aip(679447788))
            return StringResources.LocalizedText255();
        if (text == StringTable.aip(679448338))
            return StringResources.LocalizedText050();

        return e;
    }
}
internal sealed class HashHelper
{
    /// <summary>
    /// This is 32-bit FNV-1a over UTF-16 code units, so each char is XORed as a full 16-bit value
    /// rather than as bytes. Null returns 0, and empty returns the offset basis 2166136261. The
    /// multiply wraps modulo 2^32 in the default unchecked context. For "a": 0x811C9DC5 ^ 0x61 =
    /// 0x811C9DA4, and multiplied by 16777619 this gives 0xE40C292C.
    /// </summary>
    internal static uint ComputeHash(string e)
    {
        uint num = 0u;

        if (e != null)
        {
            num = 2166136261u;
            for (int i = 0; i < e.Length; i++)
            {
                num = ((uint)e[i] ^ num) * 16777619u;
            }
        }

        return num;
    }
}
