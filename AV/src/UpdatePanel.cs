/*
 * Shows a fixed 850 by 550 panel with the virus definitions version, the time since the last
 * update and the update schedule, plus buttons that act through a hosting form. The constructor
 * fills every label with localized text after the designer has built the controls, then recolours
 * them. RefreshUpdateStatus rebuilds the status values from the global settings and the engine
 * proxy, and the fix button calls it again after the push update dialog closes. All handlers reach
 * the form through the headerForm field, so SetBaseForm must be called before the user can click
 * or drag the panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

using AV;
using Helper;
using Setup;

public sealed class UpdatePanel : UserControl
{
    /// <summary>
    /// Constructor.
    /// </summary>
    public UpdatePanel()
    {
        // Must run first: every label and button assigned below is created inside
        // InitializeComponent, and before that call the fields are null.
        InitializeComponent();

        // The localized format receives LabelSetup.LabelName as its argument and replaces the
        // placeholder text set by the designer.
        _lblKeepProtected.Text = string.Format(StringResources.LocalizedText101(), LabelSetup.LabelName);
        _lblRecoverDeletedFilesMsg.Text = StringResources.LocalizedText102();
        _lblCheck1.Text = string.Format(StringResources.LocalizedText106(), LabelSetup.LabelName);
        _lblCheck2.Text = string.Format(StringResources.LocalizedText132(), LabelSetup.LabelName);
        _lblUpdateNowTitle.Text = string.Format(StringResources.LocalizedText128(), LabelSetup.LabelName);
        _lblLastUpdateTitle.Text = StringResources.LocalizedText133();

        // Only cultures other than the one checked here get the title wrapped in the extra format.
        if (Helper.Helper.MyCultureInfo() != StringTable.aip(679450887))
        {
            _lblVirusDefinitionsTitle.Text = string.Format(StringTable.aip(679450894), StringResources.LocalizedText117(), StringTable.aip(679456115));
        }
        else
        {
            _lblVirusDefinitionsTitle.Text = StringResources.LocalizedText117();
        }
        _lblLastUpdateTitle2.Text = StringResources.LocalizedText131();
        _lblStatusTitle.Text = StringResources.LocalizedText134();
        _lblSupportHours.Text = string.Format(StringResources.LocalizedText129(), LabelSetup.LabelName);
        _lblKaspWorking.Text = StringResources.LocalizedText135();
        _lblAnalyzeDescription.Text = StringResources.LocalizedText130();

        _kbtn_activation.Text = StringResources.LocalizedText026();
        // The button is sized to its localized caption plus 20 pixels, so longer translations are
        // not clipped.
        _kbtn_activation.Width = TextRenderer.MeasureText(StringResources.LocalizedText026(), _kbtn_activation.Font).Width + 20;
        _btnActivation.Text = StringResources.LocalizedText036();
        _btnActive.Text = string.Format(StringResources.LocalizedText025(), LabelSetup.LabelName);
        _btnSwitchOn.Text = StringResources.LocalizedText013();
        // This shows the application version; RefreshUpdateStatus never changes it.
        _lv_version.Text = Helper.Helper.ApplicationVersionStr;
        linkLabel.Text = StringResources.LocalizedText035();

        // Runs after InitializeComponent so these colours override the designer's per-label
        // values.
        SetColourScheme();
    }

    /// <summary>
    /// Places the caller's labels, picture and lines on this panel. The home heading label is added
    /// hidden.
    /// </summary>
    public UpdatePanel(KryptonWrapLabel keepProtectedMessageLabel, KryptonWrapLabel homeMessageHeadingLabel,
        KryptonWrapLabel noLongerProtectedMessageLabel,
        KryptonWrapLabel recoverDeletedFilesMessageLabel, KryptonWrapLabel recoverDeletedFilesMessageNoteLabel,
        KryptonWrapLabel rtpConsiderCompletingTasksLabel, KryptonWrapLabel rtpEnableRealtimeProtectionLabel,
        PictureBox scanNotificationPictureBox,
        KryptonBorderEdge linePanel1, KryptonBorderEdge lineHorizontal2)
        : this()
    {
        // Controls added here come after the designer's own, so they sit beneath those in the
        // z-order.
        Controls.Add(keepProtectedMessageLabel);
        Controls.Add(homeMessageHeadingLabel);
        Controls.Add(noLongerProtectedMessageLabel);
        Controls.Add(recoverDeletedFilesMessageLabel);
        Controls.Add(recoverDeletedFilesMessageNoteLabel);
        Controls.Add(rtpConsiderCompletingTasksLabel);
        Controls.Add(rtpEnableRealtimeProtectionLabel);
        Controls.Add(scanNotificationPictureBox);
        Controls.Add(linePanel1);
        Controls.Add(lineHorizontal2);
        homeMessageHeadingLabel.Visible = false;
    }

    //===================================================================
    // Private members
    //===================================================================

    /// <summary>
    /// Form which hosts the current UserControl.
    /// </summary>
    private BaseForm headerForm;

    /// <summary>
    /// Set the colour scheme for the updated branding guidelines.
    /// </summary>
    private void SetColourScheme()
    {
        // The chained assignment gives all three labels AccentTeal, replacing the red StateCommon
        // colour the designer gave each of them.
        _lblKeepProtected.StateCommon.TextColor =
            _lblUpdateStatus.StateCommon.TextColor =
                _lv_version.StateCommon.TextColor = ThemeColors.AccentTeal;

        // Either branch replaces the designer's 9-point font on this button with an 8-point bold
        // one.
        if (Helper.Helper.MyCultureInfo() == StringTable.aip(679449700))
        {
            _btnActive.Font = new Font(StringTable.aip(679453168), 8F, FontStyle.Bold,
                                       GraphicsUnit.Point, ((Byte)(204)));
        }
        else
        {
            _btnActive.Font = new Font(StringTable.aip(679453168), 8F, FontStyle.Bold,
                                       GraphicsUnit.Point, ((Byte)(204)));
        }

        // All listed labels share one text colour. The highlighted values above use a separate
        // colour.
        var labelArr = new[]
                           {
                               _lblRecoverDeletedFilesMsg, _lblCheck1, _lblCheck2, _lblLastUpdateTitle,
                               _lblLastUpdateTitle2, _lblStatusTitle, _lblVirusDefinitions, _lblLastUpdate,
                               _lblUpdateNowTitle, _lblSupportHours, _lblKaspWorking, _lblAnalyzeDescription,
                               _lblVirusDefinitionsTitle
                           };

        foreach (KryptonWrapLabel label in labelArr)
        {
            // Only StateCommon is recoloured; the plain ForeColor of each label keeps its designer
            // value.
            label.StateCommon.TextColor = ThemeColors.BackgroundWhite;
        }
    }

    /// <summary>
    /// Rebuilds the definitions version, time since the last update, schedule text and activation
    /// button state from the global settings and proxy.
    /// </summary>
    public void RefreshUpdateStatus()
    {
        // The version label is cleared when there is no proxy or the proxy reports a blank
        // version.
        _lblVirusDefinitions.Text = ((Helper.Global.Proxy != null) && !string.IsNullOrWhiteSpace(Helper.Global.Proxy.DefinitionsVersion)
                                        ? Helper.Global.Proxy.DefinitionsVersion
                                        : string.Empty);
        // A missing update date counts from midnight today, so the label then shows the time
        // elapsed since midnight rather than since an update.
        var lastupd = (Helper.Global.Settings.UpdateDate != DateTime.MinValue
                           ? Helper.Global.Settings.UpdateDate
                           : DateTime.Today);
        // If UpdateDate lies in the future, the span is negative. Days and hours then fail both
        // tests below, and the minute text shows a negative count.
        var ts = DateTime.Now.Subtract(lastupd);
        // Math.Round rounds midpoints to even, so exactly 2.5 hours gives 2 and exactly 3.5 hours
        // gives 4.
        var hours = Convert.ToInt32(Math.Round(ts.TotalHours));
        // Each unit is rounded on its own, so days reaches 1 from about 12 hours on. For example,
        // 13 hours gives TotalDays 0.54, which rounds to 1, and the label reads one day rather
        // than 13 hours.
        var days = Convert.ToInt32(Math.Round(ts.TotalDays));
        // Example: 29 minutes after an update, TotalHours is 0.48, which rounds to 0, so the label
        // shows 29 minutes.
        var minutes = Convert.ToInt32(Math.Round(ts.TotalMinutes));
        // Only counts above 1 take the plural word, so 0 and 1 both use the singular.
        var day_message = String.Format(StringTable.aip(679451005), days,
                                        days > 1 ? StringResources.LocalizedText137() : StringResources.LocalizedText136());
        // Example: 5 h 40 min gives TotalHours 5.67, which rounds to 6, and TotalDays 0.24, which
        // rounds to 0, so the label reads 6 hours.
        var hour_message = String.Format(StringTable.aip(679451005), hours,
                                         hours > 1 ? StringResources.LocalizedText139() : StringResources.LocalizedText138());
        var minute_message = String.Format(StringTable.aip(679451005), minutes,
                                           minutes > 1 ? StringResources.LocalizedText141() : StringResources.LocalizedText140());

        // The largest nonzero unit wins. Below about 30 minutes, hours rounds to 0 and the minute
        // text is shown, including "0" minutes.
        if (days > 0)
        {
            _lblLastUpdate.Text = day_message;
        }
        else if (days == 0 && hours > 0)
        {
            _lblLastUpdate.Text = hour_message;
        }
        else
        {
            _lblLastUpdate.Text = minute_message;
        }

        // The stored interval is turned into text by FormatUpdateInterval below.
        int interval = Helper.Global.Settings.DefinitionsUpdateInterval;
        _lblUpdateStatus.Text = FormatUpdateInterval(interval);
        if (Helper.Global.Settings.CheckForUpdatesOnServiceStart)
        {
            // When updates also run on service start, that note is appended after the interval
            // text.
            _lblUpdateStatus.Text += StringTable.aip(679450987) + StringResources.LocalizedText404();
        }
        // With no proxy, the activation button keeps whatever enabled state it already had.
        if (null != Helper.Global.Proxy)
        {
            // Activation is clickable only while the engine state is anything other than Stopped.
            _kbtn_activation.Enabled = (Helper.Global.Proxy.AvState !=
                                        AvSrvEngine.SavapiHelper.SavapiState.Stopped);
        }
    }

    /// <summary>
    /// Returns the hosting form. It stays null until SetBaseForm is called, and every handler that
    /// uses headerForm depends on that call.
    /// </summary>
    public BaseForm GetBaseForm()
    {
        return headerForm;
    }

    /// <summary>
    /// Every designer lambda and handler reads this field at click time, so a later call redirects
    /// all of them to the new form.
    /// </summary>
    public void SetBaseForm(BaseForm form)
    {
        headerForm = form;
    }

    /// <summary>
    /// Maps an interval to display text. -1, 360, 720 and 1440 have their own strings. Any other
    /// value is shown as a number followed by the minute word, which is singular only for 1.
    /// </summary>
    public string FormatUpdateInterval(int interval)
    {
        // Example: 30 matches no case and is formatted with the plural minute word. 0 also takes
        // the plural here, unlike the elapsed-time text in RefreshUpdateStatus, where 0 takes the
        // singular.
        switch (interval)
        {
            case -1:
                return StringResources.LocalizedText142();
            case 360:
                return StringResources.LocalizedText231();
            case 720:
                return StringResources.LocalizedText234();
            case 1440:
                return StringResources.LocalizedText227();
        }
        return String.Format(StringTable.aip(679451005), interval,
                             interval == 1 ? StringResources.LocalizedText140() : StringResources.LocalizedText141());
    }

    //===================================================================
    // Event handlers
    //===================================================================

    private void onClickCloseButton(object sender, EventArgs e)
    {
        // No null check here, unlike onClickActivation, so SetBaseForm must already have been
        // called.
        GetBaseForm().OnExitRequested();
    }

    private void onClickWorking(object sender, EventArgs e)
    {
        // Reached from a click on linkLabel, which InitializeComponent wires to this handler.
        GetBaseForm().ShowTrayMenu();
    }

    private void onClickActivation(object sender, EventArgs e)
    {
        try
        {
            // Any exception raised by the activation request is caught and ignored here.
            if (null != GetBaseForm())
            {
                GetBaseForm().OnActivateRequested();
            }
        }
        catch
        {
        }
    }

    private void onClickFixButton(object sender, EventArgs e)
    {
        // An unregistered product whose trial has expired gets the registration dialog instead of
        // an update.
        if (!Helper.Global.IsRegistered && Helper.Global.TrialExpired)
        {
            // Returning here skips the wait loop, the cursor change and the status refresh.
            headerForm.ShowRegistrationDialog();
            return;
        }
        try
        {
            // This sets the cursor on this control only, and the finally block puts it back even
            // if the dialog throws.
            Cursor = Cursors.WaitCursor;
            // TimeSpan.Seconds is the seconds component, but within the first minute it equals the
            // whole elapsed seconds. The loop therefore stops once 2 full seconds have passed,
            // which is at most about 67 sleeps of 30 ms.
            DateTime sTime = DateTime.Now;
            // Waits about two seconds with the wait cursor while still pumping messages every 30
            // ms, so the window keeps repainting.
            while ((DateTime.Now - sTime).Seconds < 2)
            {
                // Queued input is also processed during the wait, so other handlers on this panel
                // can run before the loop ends.
                Application.DoEvents();
                Thread.Sleep(30);
            }

            if (null != headerForm)
            {
                // The overlay stays up for the whole push dialog and is hidden once it returns.
                headerForm.ShowWaitOverlay();

                // A false result from the push dialog replaces the task description with a failure
                // text.
                if (!headerForm.ShowPushUpdateDialog(ProductInfo.IsUpdateAvailable(), Helper.Global.ForceUpdate))
                {
                    // This failure text stays in place after the call, because RefreshUpdateStatus
                    // does not reset the description label.
                    _lblAnalyzeDescription.Text = StringResources.LocalizedText151();
                }
            }

            if (null != headerForm)
            {
                headerForm.HideWaitOverlay();
            }
        }
        finally
        {
            Cursor = Cursors.Default;
        }
        // Runs after the cursor is restored, so the labels show the new update date and version.
        RefreshUpdateStatus();
    }

    /// <summary>
    /// The shown code only ever sets components to null, so the guard skips that call and only the
    /// base disposal runs.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Designer-generated code

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Layout stays suspended until every control is configured, then each panel resumes and lays
    /// itself out. Child controls added earlier sit higher in the z-order. Each label gets its font
    /// and colour both on the control and on StateCommon. The click lambdas and the MouseDown drag
    /// handler dereference headerForm when they fire.
    /// </summary>
    private void InitializeComponent()
    {
        _lblKeepProtected = new KryptonWrapLabel();
        _lblRecoverDeletedFilesMsg = new KryptonWrapLabel();
        _lblCheck1 = new KryptonWrapLabel();
        _lblCheck2 = new KryptonWrapLabel();
        _lblLastUpdateTitle = new KryptonWrapLabel();
        _lblUpdateNowTitle = new KryptonWrapLabel();
        _scanNotification = new PictureBox();
        linkLabel = new KryptonWrapLabel();
        _lblKaspWorking = new KryptonWrapLabel();
        _lblAnalyzeDescription = new KryptonWrapLabel();
        _taskLayoutPanel = new DoubleBufferedTablePanel();
        _infoLayoutPanel = new DoubleBufferedTablePanel();
        _lblSupportHours = new KryptonWrapLabel();
        _lv_version = new KryptonWrapLabel();
        _tableLayoutPanel1 = new DoubleBufferedTablePanel();
        _lblVirusDefinitionsTitle = new KryptonWrapLabel();
        _lblLastUpdateTitle2 = new KryptonWrapLabel();
        _lblStatusTitle = new KryptonWrapLabel();
        _lblVirusDefinitions = new KryptonWrapLabel();
        _lblLastUpdate = new KryptonWrapLabel();
        _lblUpdateStatus = new KryptonWrapLabel();
        _btnSwitchOn = new ScanButton();
        _btnActive = new ScanButton();
        _btnActivation = new ScanButton();
        _kbtn_activation = new ScanButton();
        _forceExitCtrl = new ActionButtonControl();
        _closeCtrl = new ActionButtonControl();
        _logoLayoutPanel = new GridLayoutPanel();
        _tbLogoLayoutPanel = new FlowPanel();
        logoIcon = new PictureBox();
        brandLabel = new KryptonWrapLabel();
        footerLabel = new Label();
        ((System.ComponentModel.ISupportInitialize)(_scanNotification)).BeginInit();
        _taskLayoutPanel.SuspendLayout();
        _infoLayoutPanel.SuspendLayout();
        _tableLayoutPanel1.SuspendLayout();
        _logoLayoutPanel.SuspendLayout();
        _tbLogoLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(logoIcon)).BeginInit();
        SuspendLayout();
        // 
        // _lblKeepProtected
        // 
        _lblKeepProtected.AutoEllipsis = true;
        _lblKeepProtected.AutoSize = false;
        _lblKeepProtected.Font = new Font(StringTable.aip(679453168), 14F, FontStyle.Bold,
                                          GraphicsUnit.Point, ((Byte)(238)));
        _lblKeepProtected.ForeColor = Color.FromArgb(255, 84, 84);
        _lblKeepProtected.Location = new Point(125, 80);
        _lblKeepProtected.Name = StringTable.aip(679449593);
        _lblKeepProtected.Size = new Size(600, 24);
        _lblKeepProtected.StateCommon.Font = new Font(StringTable.aip(679453168), 14F, FontStyle.Bold,
                                          GraphicsUnit.Point, ((Byte)(238)));
        _lblKeepProtected.StateCommon.TextColor = Color.FromArgb(255, 84, 84);
        _lblKeepProtected.Text = StringTable.aip(679450963);
        _lblKeepProtected.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // _lblRecoverDeletedFilesMsg
        // 
        _lblRecoverDeletedFilesMsg.AutoEllipsis = true;
        _lblRecoverDeletedFilesMsg.AutoSize = false;
        _lblRecoverDeletedFilesMsg.Font = new Font(StringTable.aip(679453168), 10F, FontStyle.Bold,
                                                   GraphicsUnit.Point, ((Byte)(238)));
        _lblRecoverDeletedFilesMsg.ForeColor = Color.White;
        _lblRecoverDeletedFilesMsg.Location = new Point(0, 114);
        _lblRecoverDeletedFilesMsg.Name = StringTable.aip(679448331);
        _lblRecoverDeletedFilesMsg.Size = new Size(850, 36);
        _lblRecoverDeletedFilesMsg.StateCommon.Font = new Font(StringTable.aip(679453168), 10F, FontStyle.Bold,
                                                   GraphicsUnit.Point, ((Byte)(238)));
        _lblRecoverDeletedFilesMsg.StateCommon.TextColor = Color.White;
        _lblRecoverDeletedFilesMsg.Text = StringTable.aip(679448416);
        _lblRecoverDeletedFilesMsg.TextAlign = ContentAlignment.TopCenter;
        // 
        // _lblCheck1
        // 
        _lblCheck1.AutoEllipsis = true;
        _lblCheck1.AutoSize = false;
        _lblCheck1.Font = new Font(StringTable.aip(679453168), 13F, FontStyle.Bold,
                                   GraphicsUnit.Point, ((Byte)(238)));
        _lblCheck1.ForeColor = Color.White;
        _lblCheck1.Location = new Point(125, 204);
        _lblCheck1.Name = StringTable.aip(679448167);
        _lblCheck1.Size = new Size(600, 23);
        _lblCheck1.StateCommon.Font = new Font(StringTable.aip(679453168), 13F, FontStyle.Bold,
                                   GraphicsUnit.Point, ((Byte)(238)));
        _lblCheck1.StateCommon.TextColor = Color.White;
        _lblCheck1.Text = StringTable.aip(679450952);
        _lblCheck1.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // _lblCheck2
        // 
        _lblCheck2.AutoEllipsis = true;
        _lblCheck2.AutoSize = false;
        _lblCheck2.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                   GraphicsUnit.Point, ((Byte)(238)));
        _lblCheck2.ForeColor = Color.White;
        _lblCheck2.Location = new Point(0, 235);
        _lblCheck2.Name = StringTable.aip(679450784);
        _lblCheck2.Size = new Size(850, 40);
        _lblCheck2.StateCommon.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                   GraphicsUnit.Point, ((Byte)(238)));
        _lblCheck2.StateCommon.TextColor = Color.White;
        _lblCheck2.Text = StringTable.aip(679450771);
        _lblCheck2.TextAlign = ContentAlignment.TopCenter;
        // 
        // _lblLastUpdateTitle
        // 
        _lblLastUpdateTitle.AutoEllipsis = true;
        _lblLastUpdateTitle.AutoSize = false;
        _lblLastUpdateTitle.Font = new Font(StringTable.aip(679453168), 13F, FontStyle.Bold,
                                            GraphicsUnit.Point, ((Byte)(238)));
        _lblLastUpdateTitle.ForeColor = Color.White;
        _lblLastUpdateTitle.Location = new Point(0, 275);
        _lblLastUpdateTitle.Name = StringTable.aip(679450816);
        _lblLastUpdateTitle.Size = new Size(425, 23);
        _lblLastUpdateTitle.StateCommon.Font = new Font(StringTable.aip(679453168), 13F, FontStyle.Bold,
                                            GraphicsUnit.Point, ((Byte)(238)));
        _lblLastUpdateTitle.StateCommon.TextColor = Color.White;
        _lblLastUpdateTitle.Text = StringTable.aip(679450685);
        _lblLastUpdateTitle.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // _lblUpdateNowTitle
        // 
        _lblUpdateNowTitle.AutoEllipsis = true;
        _lblUpdateNowTitle.AutoSize = false;
        _lblUpdateNowTitle.Font = new Font(StringTable.aip(679453168), 13F, FontStyle.Bold,
                                           GraphicsUnit.Point, ((Byte)(238)));
        _lblUpdateNowTitle.ForeColor = Color.White;
        _lblUpdateNowTitle.Location = new Point(425, 275);
        _lblUpdateNowTitle.Name = StringTable.aip(679450652);
        _lblUpdateNowTitle.Size = new Size(425, 23);
        _lblUpdateNowTitle.StateCommon.Font = new Font(StringTable.aip(679453168), 13F, FontStyle.Bold,
                                           GraphicsUnit.Point, ((Byte)(238)));
        _lblUpdateNowTitle.StateCommon.TextColor = Color.White;
        _lblUpdateNowTitle.Text = StringTable.aip(679450639);
        _lblUpdateNowTitle.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // _scanNotification
        // 
        _scanNotification.BackColor = Color.Transparent;
        _scanNotification.Image = ImageResources.BitmapResource70();
        _scanNotification.Location = new Point(405, 160);
        _scanNotification.Name = StringTable.aip(679449186);
        _scanNotification.Size = new Size(40, 40);
        _scanNotification.SizeMode = PictureBoxSizeMode.StretchImage;
        _scanNotification.TabIndex = 316;
        _scanNotification.TabStop = false;
        // 
        // linkLabel
        // 
        linkLabel.AutoSize = false;
        linkLabel.Cursor = Cursors.Hand;
        linkLabel.Font = new Font(StringTable.aip(679453168), 10F, FontStyle.Regular,
                                  GraphicsUnit.Point, ((Byte)(238)));
        linkLabel.ForeColor = Color.White;
        linkLabel.Location = new Point(640, 515);
        linkLabel.Name = StringTable.aip(679449538);
        linkLabel.Size = new Size(60, 30);
        linkLabel.StateCommon.Font = new Font(StringTable.aip(679453168), 10F, FontStyle.Regular,
                                  GraphicsUnit.Point, ((Byte)(238)));
        linkLabel.StateCommon.TextColor = Color.White;
        linkLabel.Text = StringTable.aip(679454416);
        linkLabel.TextAlign = ContentAlignment.MiddleLeft;
        linkLabel.Click += new EventHandler(onClickWorking);
        // 
        // _lblKaspWorking
        // 
        _lblKaspWorking.Anchor = AnchorStyles.Left;
        _lblKaspWorking.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                        GraphicsUnit.Point, ((Byte)(238)));
        _lblKaspWorking.ForeColor = Color.White;
        _lblKaspWorking.Location = new Point(3, 9);
        _lblKaspWorking.Name = StringTable.aip(679450726);
        _lblKaspWorking.Size = new Size(108, 20);
        _lblKaspWorking.StateCommon.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                        GraphicsUnit.Point, ((Byte)(238)));
        _lblKaspWorking.StateCommon.TextColor = Color.White;
        _lblKaspWorking.Text = StringTable.aip(679450717);
        _lblKaspWorking.TextAlign = ContentAlignment.TopRight;
        // 
        // _lblAnalyzeDescription
        // 
        _lblAnalyzeDescription.Anchor = AnchorStyles.Left;
        _lblAnalyzeDescription.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                               GraphicsUnit.Point, ((Byte)(238)));
        _lblAnalyzeDescription.ForeColor = Color.White;
        _lblAnalyzeDescription.Location = new Point(117, 9);
        _lblAnalyzeDescription.Name = StringTable.aip(679451568);
        _lblAnalyzeDescription.Size = new Size(171, 20);
        _lblAnalyzeDescription.StateCommon.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                               GraphicsUnit.Point, ((Byte)(238)));
        _lblAnalyzeDescription.StateCommon.TextColor = Color.White;
        _lblAnalyzeDescription.Text = StringTable.aip(679451553);
        // 
        // _taskLayoutPanel
        // 
        _taskLayoutPanel.BackColor = Color.Transparent;
        _taskLayoutPanel.ColumnCount = 2;
        _taskLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        _taskLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        _taskLayoutPanel.Controls.Add(_lblKaspWorking, 0, 0);
        _taskLayoutPanel.Controls.Add(_lblAnalyzeDescription, 1, 0);
        _taskLayoutPanel.Location = new Point(430, 345);
        _taskLayoutPanel.Name = StringTable.aip(679451521);
        _taskLayoutPanel.RowCount = 1;
        _taskLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        _taskLayoutPanel.Size = new Size(404, 39);
        _taskLayoutPanel.TabIndex = 360;
        // 
        // _infoLayoutPanel
        // 
        _infoLayoutPanel.BackColor = Color.Transparent;
        _infoLayoutPanel.ColumnCount = 2;
        _infoLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        _infoLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        _infoLayoutPanel.Controls.Add(_lblSupportHours, 0, 0);
        _infoLayoutPanel.Controls.Add(_lv_version, 1, 0);
        _infoLayoutPanel.Location = new Point(430, 301);
        _infoLayoutPanel.Name = StringTable.aip(679451641);
        _infoLayoutPanel.RowCount = 1;
        _infoLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        _infoLayoutPanel.Size = new Size(404, 42);
        _infoLayoutPanel.TabIndex = 351;
        // 
        // _lblSupportHours
        // 
        _lblSupportHours.Anchor = AnchorStyles.Left;
        _lblSupportHours.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                         GraphicsUnit.Point, ((Byte)(238)));
        _lblSupportHours.ForeColor = Color.White;
        _lblSupportHours.Location = new Point(3, 11);
        _lblSupportHours.MaximumSize = new Size(333, 40);
        _lblSupportHours.Name = StringTable.aip(679451601);
        _lblSupportHours.Size = new Size(229, 20);
        _lblSupportHours.StateCommon.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                         GraphicsUnit.Point, ((Byte)(238)));
        _lblSupportHours.StateCommon.TextColor = Color.White;
        _lblSupportHours.Text = StringTable.aip(679451589);
        _lblSupportHours.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // _lv_version
        // 
        _lv_version.Anchor = AnchorStyles.Left;
        _lv_version.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                    GraphicsUnit.Point, ((Byte)(238)));
        _lv_version.ForeColor = Color.FromArgb(255, 84, 84);
        _lv_version.Location = new Point(238, 11);
        _lv_version.Name = StringTable.aip(679451437);
        _lv_version.Size = new Size(59, 20);
        _lv_version.StateCommon.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                    GraphicsUnit.Point, ((Byte)(238)));
        _lv_version.StateCommon.TextColor = Color.FromArgb(255, 84, 84);
        _lv_version.Text = StringTable.aip(679451393);
        // 
        // _tableLayoutPanel1
        // 
        _tableLayoutPanel1.BackColor = Color.Transparent;
        _tableLayoutPanel1.ColumnCount = 2;
        _tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 54.34783F));
        _tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45.65217F));
        _tableLayoutPanel1.Controls.Add(_lblVirusDefinitionsTitle, 0, 0);
        _tableLayoutPanel1.Controls.Add(_lblLastUpdateTitle2, 0, 1);
        _tableLayoutPanel1.Controls.Add(_lblStatusTitle, 0, 2);
        _tableLayoutPanel1.Controls.Add(_lblVirusDefinitions, 1, 0);
        _tableLayoutPanel1.Controls.Add(_lblLastUpdate, 1, 1);
        _tableLayoutPanel1.Controls.Add(_lblUpdateStatus, 1, 2);
        _tableLayoutPanel1.Location = new Point(40, 301);
        _tableLayoutPanel1.Name = StringTable.aip(679451407);
        _tableLayoutPanel1.RowCount = 3;
        _tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
        _tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
        _tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
        _tableLayoutPanel1.Size = new Size(368, 123);
        _tableLayoutPanel1.TabIndex = 334;
        // 
        // _lblVirusDefinitionsTitle
        // 
        _lblVirusDefinitionsTitle.Anchor = AnchorStyles.Left;
        _lblVirusDefinitionsTitle.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                                  GraphicsUnit.Point, ((Byte)(238)));
        _lblVirusDefinitionsTitle.ForeColor = Color.White;
        _lblVirusDefinitionsTitle.Location = new Point(3, 10);
        _lblVirusDefinitionsTitle.Name = StringTable.aip(679451495);
        _lblVirusDefinitionsTitle.Size = new Size(132, 20);
        _lblVirusDefinitionsTitle.StateCommon.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                                  GraphicsUnit.Point, ((Byte)(238)));
        _lblVirusDefinitionsTitle.StateCommon.TextColor = Color.White;
        _lblVirusDefinitionsTitle.Text = StringTable.aip(679451480);
        // 
        // _lblLastUpdateTitle2
        // 
        _lblLastUpdateTitle2.Anchor = AnchorStyles.Left;
        _lblLastUpdateTitle2.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                             GraphicsUnit.Point, ((Byte)(238)));
        _lblLastUpdateTitle2.ForeColor = Color.White;
        _lblLastUpdateTitle2.Location = new Point(3, 51);
        _lblLastUpdateTitle2.Name = StringTable.aip(679451314);
        _lblLastUpdateTitle2.Size = new Size(159, 20);
        _lblLastUpdateTitle2.StateCommon.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                             GraphicsUnit.Point, ((Byte)(238)));
        _lblLastUpdateTitle2.StateCommon.TextColor = Color.White;
        _lblLastUpdateTitle2.Text = StringTable.aip(679451300);
        // 
        // _lblStatusTitle
        // 
        _lblStatusTitle.Anchor = AnchorStyles.Left;
        _lblStatusTitle.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                        GraphicsUnit.Point, ((Byte)(238)));
        _lblStatusTitle.ForeColor = Color.White;
        _lblStatusTitle.Location = new Point(3, 92);
        _lblStatusTitle.Name = StringTable.aip(679451266);
        _lblStatusTitle.Size = new Size(134, 20);
        _lblStatusTitle.StateCommon.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                        GraphicsUnit.Point, ((Byte)(238)));
        _lblStatusTitle.StateCommon.TextColor = Color.White;
        _lblStatusTitle.Text = StringTable.aip(679451386);
        // 
        // _lblVirusDefinitions
        // 
        _lblVirusDefinitions.Anchor = AnchorStyles.Left;
        _lblVirusDefinitions.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                             GraphicsUnit.Point, ((Byte)(238)));
        _lblVirusDefinitions.ForeColor = Color.White;
        _lblVirusDefinitions.Location = new Point(203, 10);
        _lblVirusDefinitions.Name = StringTable.aip(679451346);
        _lblVirusDefinitions.Size = new Size(141, 20);
        _lblVirusDefinitions.StateCommon.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                             GraphicsUnit.Point, ((Byte)(238)));
        _lblVirusDefinitions.StateCommon.TextColor = Color.White;
        _lblVirusDefinitions.Text = StringTable.aip(679451335);
        // 
        // _lblLastUpdate
        // 
        _lblLastUpdate.Anchor = AnchorStyles.Left;
        _lblLastUpdate.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                       GraphicsUnit.Point, ((Byte)(238)));
        _lblLastUpdate.ForeColor = Color.White;
        _lblLastUpdate.Location = new Point(203, 51);
        _lblLastUpdate.Name = StringTable.aip(679451199);
        _lblLastUpdate.Size = new Size(120, 20);
        _lblLastUpdate.StateCommon.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                       GraphicsUnit.Point, ((Byte)(238)));
        _lblLastUpdate.StateCommon.TextColor = Color.White;
        _lblLastUpdate.Text = StringTable.aip(679451180);
        // 
        // _lblUpdateStatus
        // 
        _lblUpdateStatus.Anchor = AnchorStyles.Left;
        _lblUpdateStatus.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                         GraphicsUnit.Point, ((Byte)(238)));
        _lblUpdateStatus.ForeColor = Color.FromArgb(255, 84, 84);
        _lblUpdateStatus.Location = new Point(203, 92);
        _lblUpdateStatus.Name = StringTable.aip(679451138);
        _lblUpdateStatus.Size = new Size(90, 20);
        _lblUpdateStatus.StateCommon.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                         GraphicsUnit.Point, ((Byte)(238)));
        _lblUpdateStatus.StateCommon.TextColor = Color.FromArgb(255, 84, 84);
        _lblUpdateStatus.Text = StringTable.aip(679451252);
        // 
        // _btnSwitchOn
        // 
        _btnSwitchOn.BackColor = Color.Transparent;
        _btnSwitchOn.SetTextColor(Color.White);
        _btnSwitchOn.SetDisabledTextColor(Color.Gainsboro);
        _btnSwitchOn.Font = new Font(StringTable.aip(679453168), 9F, FontStyle.Bold,
                                     GraphicsUnit.Point, ((Byte)(204)));
        _btnSwitchOn.SetDisabledImage(ImageResources.BitmapResource117());
        _btnSwitchOn.SetNormalImage(ImageResources.BitmapResource18());
        _btnSwitchOn.SetPressedImage(ImageResources.BitmapResource19());
        _btnSwitchOn.SetTrackingImage(ImageResources.BitmapResource20());
        _btnSwitchOn.Location = new Point(715, 470);
        _btnSwitchOn.Margin = new Padding(0);
        _btnSwitchOn.Name = StringTable.aip(679449108);
        _btnSwitchOn.Size = new Size(100, 25);
        _btnSwitchOn.TabIndex = 270;
        _btnSwitchOn.AddBtnClickHandler(new EventHandler((sender, e) => headerForm.ShowView(NavigationTarget.Manage)));
        // 
        // _btnActive
        // 
        _btnActive.AutoSize = true;
        _btnActive.BackColor = Color.Transparent;
        _btnActive.SetTextColor(Color.White);
        _btnActive.SetDisabledTextColor(Color.Gainsboro);
        _btnActive.Font = new Font(StringTable.aip(679453168), 9F, FontStyle.Bold,
                                   GraphicsUnit.Point, ((Byte)(204)));
        _btnActive.SetDisabledImage(ImageResources.BitmapResource117());
        _btnActive.SetNormalImage(ImageResources.BitmapResource18());
        _btnActive.SetPressedImage(ImageResources.BitmapResource19());
        _btnActive.SetTrackingImage(ImageResources.BitmapResource20());
        _btnActive.Location = new Point(430, 430);
        _btnActive.Margin = new Padding(0);
        _btnActive.MinimumSize = new Size(250, 25);
        _btnActive.Name = StringTable.aip(679451241);
        _btnActive.Size = new Size(250, 25);
        _btnActive.TabIndex = 253;
        _btnActive.AddBtnClickHandler(new EventHandler(onClickFixButton));
        // 
        // _btnActivation
        // 
        _btnActivation.BackColor = Color.Transparent;
        _btnActivation.SetTextColor(Color.White);
        _btnActivation.SetDisabledTextColor(Color.Gainsboro);
        _btnActivation.Font = new Font(StringTable.aip(679453168), 9F, FontStyle.Bold,
                                       GraphicsUnit.Point, ((Byte)(204)));
        _btnActivation.SetDisabledImage(ImageResources.BitmapResource117());
        _btnActivation.SetNormalImage(ImageResources.BitmapResource18());
        _btnActivation.SetPressedImage(ImageResources.BitmapResource19());
        _btnActivation.SetTrackingImage(ImageResources.BitmapResource20());
        _btnActivation.Location = new Point(40, 470);
        _btnActivation.Margin = new Padding(0);
        _btnActivation.Name = StringTable.aip(679451202);
        _btnActivation.Size = new Size(200, 25);
        _btnActivation.TabIndex = 230;
        _btnActivation.Visible = false;
        // 
        // _kbtn_activation
        // 
        _kbtn_activation.AutoSize = true;
        _kbtn_activation.BackColor = Color.Transparent;
        _kbtn_activation.SetTextColor(Color.White);
        _kbtn_activation.SetDisabledTextColor(Color.Gainsboro);
        _kbtn_activation.Font = new Font(StringTable.aip(679453168), 9F, FontStyle.Bold,
                                         GraphicsUnit.Point, ((Byte)(204)));
        _kbtn_activation.SetDisabledImage(ImageResources.BitmapResource117());
        _kbtn_activation.SetNormalImage(ImageResources.BitmapResource18());
        _kbtn_activation.SetPressedImage(ImageResources.BitmapResource19());
        _kbtn_activation.SetTrackingImage(ImageResources.BitmapResource20());
        _kbtn_activation.Location = new Point(40, 430);
        _kbtn_activation.Margin = new Padding(0);
        _kbtn_activation.MinimumSize = new Size(200, 25);
        _kbtn_activation.Name = StringTable.aip(679452085);
        _kbtn_activation.Size = new Size(200, 25);
        _kbtn_activation.TabIndex = 229;
        _kbtn_activation.AddBtnClickHandler(new EventHandler(onClickActivation));
        // 
        // _forceExitCtrl
        // 
        _forceExitCtrl.BackColor = Color.Transparent;
        _forceExitCtrl.Cursor = Cursors.Hand;
        _forceExitCtrl.Location = new Point(775, 0);
        _forceExitCtrl.Name = StringTable.aip(679449431);
        _forceExitCtrl.Size = new Size(30, 20);
        _forceExitCtrl.TabIndex = 9;
        _forceExitCtrl.AddBtnClickHandler(new EventHandler((sender, e) => headerForm.ForceExit()));
        // 
        // _closeCtrl
        // 
        _closeCtrl.BackColor = Color.Transparent;
        _closeCtrl.Cursor = Cursors.Hand;
        _closeCtrl.Location = new Point(805, 0);
        _closeCtrl.Name = StringTable.aip(679449410);
        _closeCtrl.Size = new Size(45, 20);
        _closeCtrl.TabIndex = 8;
        _closeCtrl.AddBtnClickHandler(new EventHandler(onClickCloseButton));
        // 
        // _logoLayoutPanel
        // 
        _logoLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        _logoLayoutPanel.AutoSize = true;
        _logoLayoutPanel.BackColor = Color.Transparent;
        _logoLayoutPanel.ColumnCount = 1;
        _logoLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        _logoLayoutPanel.Controls.Add(_tbLogoLayoutPanel, 0, 0);
        _logoLayoutPanel.Controls.Add(footerLabel, 0, 1);
        _logoLayoutPanel.Location = new Point(435, 10);
        _logoLayoutPanel.Margin = new Padding(0);
        _logoLayoutPanel.Name = StringTable.aip(679449266);
        _logoLayoutPanel.RowCount = 2;
        _logoLayoutPanel.RowStyles.Add(new RowStyle());
        _logoLayoutPanel.RowStyles.Add(new RowStyle());
        _logoLayoutPanel.Size = new Size(340, 40);
        _logoLayoutPanel.TabIndex = 436;
        // 
        // _tbLogoLayoutPanel
        // 
        _tbLogoLayoutPanel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        _tbLogoLayoutPanel.AutoSize = true;
        _tbLogoLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        _tbLogoLayoutPanel.BackColor = Color.Transparent;
        _tbLogoLayoutPanel.Controls.Add(logoIcon);
        _tbLogoLayoutPanel.Controls.Add(brandLabel);
        _tbLogoLayoutPanel.Location = new Point(0, 0);
        _tbLogoLayoutPanel.Margin = new Padding(0);
        _tbLogoLayoutPanel.Name = StringTable.aip(679449243);
        _tbLogoLayoutPanel.Size = new Size(340, 20);
        _tbLogoLayoutPanel.TabIndex = 412;
        // 
        // logoIcon
        // 
        logoIcon.Image = ImageResources.BitmapResource79();
        logoIcon.Location = new Point(0, 0);
        logoIcon.Margin = new Padding(0);
        logoIcon.Name = StringTable.aip(679449224);
        logoIcon.Size = new Size(20, 20);
        logoIcon.SizeMode = PictureBoxSizeMode.AutoSize;
        logoIcon.TabIndex = 0;
        logoIcon.TabStop = false;
        // 
        // brandLabel
        // 
        brandLabel.Anchor = AnchorStyles.Left;
        brandLabel.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                   GraphicsUnit.Point, ((Byte)(238)));
        brandLabel.ForeColor = Color.White;
        brandLabel.Location = new Point(20, 0);
        brandLabel.Margin = new Padding(0);
        brandLabel.Name = StringTable.aip(679449334);
        brandLabel.Size = new Size(0, 20);
        brandLabel.StateCommon.Font = new Font(StringTable.aip(679453168), 11F, FontStyle.Regular,
                                   GraphicsUnit.Point, ((Byte)(238)));
        brandLabel.StateCommon.TextColor = Color.White;
        brandLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // footerLabel
        // 
        footerLabel.AutoSize = true;
        footerLabel.Font = new Font(StringTable.aip(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
        footerLabel.ForeColor = Color.White;
        footerLabel.Location = new Point(20, 20);
        footerLabel.Margin = new Padding(20, 0, 0, 0);
        footerLabel.Name = StringTable.aip(679449316);
        footerLabel.Size = new Size(0, 18);
        footerLabel.TabIndex = 413;
        // 
        // UpdatePanel
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        BackgroundImage = ImageResources.BitmapResource78();
        BackgroundImageLayout = ImageLayout.Stretch;
        Controls.Add(_logoLayoutPanel);
        Controls.Add(_taskLayoutPanel);
        Controls.Add(_infoLayoutPanel);
        Controls.Add(_tableLayoutPanel1);
        Controls.Add(linkLabel);
        Controls.Add(_scanNotification);
        Controls.Add(_btnSwitchOn);
        Controls.Add(_btnActive);
        Controls.Add(_lblUpdateNowTitle);
        Controls.Add(_btnActivation);
        Controls.Add(_kbtn_activation);
        Controls.Add(_lblLastUpdateTitle);
        Controls.Add(_lblCheck2);
        Controls.Add(_lblCheck1);
        Controls.Add(_lblRecoverDeletedFilesMsg);
        Controls.Add(_lblKeepProtected);
        Controls.Add(_forceExitCtrl);
        Controls.Add(_closeCtrl);
        DoubleBuffered = true;
        Name = StringTable.aip(679452074);
        Size = new Size(850, 550);
        MouseDown += new MouseEventHandler((sender, e) => headerForm.DragWindow(e));
        ((System.ComponentModel.ISupportInitialize)(_scanNotification)).EndInit();
        _taskLayoutPanel.ResumeLayout(false);
        _taskLayoutPanel.PerformLayout();
        _infoLayoutPanel.ResumeLayout(false);
        _infoLayoutPanel.PerformLayout();
        _tableLayoutPanel1.ResumeLayout(false);
        _tableLayoutPanel1.PerformLayout();
        _logoLayoutPanel.ResumeLayout(false);
        _logoLayoutPanel.PerformLayout();
        _tbLogoLayoutPanel.ResumeLayout(false);
        _tbLogoLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(logoIcon)).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    /// <summary>
    /// Its click runs onClickCloseButton, which asks the hosting form to exit.
    /// </summary>
    private ActionButtonControl _closeCtrl;
    /// <summary>
    /// Its click lambda calls ForceExit on the hosting form.
    /// </summary>
    private ActionButtonControl _forceExitCtrl;
    private KryptonWrapLabel _lblKeepProtected;
    private KryptonWrapLabel _lblRecoverDeletedFilesMsg;
    private KryptonWrapLabel _lblCheck1;
    private KryptonWrapLabel _lblCheck2;
    private KryptonWrapLabel _lblLastUpdateTitle;
    private KryptonWrapLabel _lblVirusDefinitionsTitle;
    private KryptonWrapLabel _lblLastUpdateTitle2;
    private KryptonWrapLabel _lblStatusTitle;
    private KryptonWrapLabel _lblVirusDefinitions;
    private KryptonWrapLabel _lblLastUpdate;
    private KryptonWrapLabel _lblUpdateStatus;
    /// <summary>
    /// This activation button is the one RefreshUpdateStatus enables or disables from the engine
    /// state, and its width is set from its caption in the constructor.
    /// </summary>
    private ScanButton _kbtn_activation;
    /// <summary>
    /// Starts hidden and has no click handler attached in this class, although the constructor
    /// still sets its caption.
    /// </summary>
    private ScanButton _btnActivation;
    private KryptonWrapLabel _lblUpdateNowTitle;
    private KryptonWrapLabel _lblSupportHours;
    private KryptonWrapLabel _lblKaspWorking;
    private KryptonWrapLabel _lblAnalyzeDescription;
    /// <summary>
    /// Its click runs onClickFixButton, and SetColourScheme replaces its designer font.
    /// </summary>
    private ScanButton _btnActive;
    /// <summary>
    /// Its click lambda switches the hosting form to the Manage view.
    /// </summary>
    private ScanButton _btnSwitchOn;
    private PictureBox _scanNotification;
    public KryptonWrapLabel linkLabel;
    private DoubleBufferedTablePanel _tableLayoutPanel1;
    private DoubleBufferedTablePanel _infoLayoutPanel;
    private KryptonWrapLabel _lv_version;
    private DoubleBufferedTablePanel _taskLayoutPanel;
    private GridLayoutPanel _logoLayoutPanel;
    private FlowPanel _tbLogoLayoutPanel;
    public PictureBox logoIcon;
    /// <summary>
    /// This control is public, as are logoIcon and footerLabel. It starts with zero width and gets
    /// no text anywhere in this class.
    /// </summary>
    public KryptonWrapLabel brandLabel;
    public Label footerLabel;
}
