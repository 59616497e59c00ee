/*
 * A WinForms page that lists past scan history records in a sortable list with row check boxes,
 * and lets the user check rows, delete them, open a report for one selected record, and change how
 * long records are kept. ReloadHistory shows a wait cursor, overlay and dialog, then starts
 * BGWorker; DoWork loads the records, adds rows on the UI thread through Invoke and queues expired
 * files for deletion through Global.Proxy; RunWorkerCompleted closes the dialog and refreshes the
 * buttons. SetParentForm must be called before any handler that uses GetParent. A retention of
 * zero in Global.Settings.DaysToKeepHistoryItems turns off age-based deletion.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AV;
using AV.ListView;
using AppShell;

using AvSrvEngine;

using ComponentFactory.Krypton.Toolkit;

using Helper;

#endregion

public sealed class QuarantineHistoryControl : UserControl
{
    /// <summary>
    /// Wait dialog shown while the worker loads records; kept between reloads and recreated only
    /// when it is null or already disposed.
    /// </summary>
    private WaitDialog _progressBar;

    private GlacialList History;
    /// <summary>
    /// Host form set by SetParentForm and returned by GetParent; it stays null until SetParentForm
    /// is called.
    /// </summary>
    private BaseForm _BaseForm;

    private System.ComponentModel.IContainer components;
    private ActionButtonControl Header1;
    private ActionButtonControl _ToolTip;
    private KryptonWrapLabel PageHeaderText;
    private KryptonWrapLabel PageBelowHeaderText;
    private KryptonWrapLabel TabDateHeader;
    private KryptonWrapLabel TabTimeHeader;
    private KryptonWrapLabel labelQuarantineDays;
    private KryptonWrapLabel LabelButtonSettings;
    private ScanButton btnSelectAll;

    private ScanButton btnDelete;
    private ScanButton btnReport;
    private ScanButton btnManage;
    private PictureBox Calendar;

    private BackgroundWorker BGWorker;
    public KryptonWrapLabel helpLabel;

    private GridLayoutPanel containerA;
    private FlowPanel containerB;
    public PictureBox iconPicture;
    public KryptonWrapLabel headerLabel;
    public Label subheaderLabel;

    /// <summary>
    /// InitializeHistoryList must run before the columns are added, because it is what creates the
    /// History list. Column widths are multiplied by BaseForm.dpiScale, so at a scale of 1.5 the
    /// first column is (int)(164 * 1.5) = 246 pixels wide.
    /// </summary>
    public QuarantineHistoryControl()
    {
        InitializeComponent();
        InitializeHistoryList();

        //------------------------------------------------------------------------
        // Setup

        PageHeaderText.Text = string.Format(StringResources.LocalizedText101(), Setup.LabelSetup.LabelName);
        PageBelowHeaderText.Text = StringResources.LocalizedText102();
        TabDateHeader.Text = StringResources.LocalizedText099();
        TabTimeHeader.Text = StringResources.LocalizedText100();
        labelQuarantineDays.Text = StringResources.LocalizedText116();
        LabelButtonSettings.Text = StringResources.LocalizedText115();
        helpLabel.Text = StringResources.LocalizedText035();

        btnSelectAll.Text = StringResources.LocalizedText310();
        btnDelete.Text = StringResources.LocalizedText056();
        btnReport.Text = StringResources.LocalizedText031();
        btnManage.Text = StringResources.LocalizedText013();

        helpLabel.Text = StringResources.LocalizedText035();

        // The order of these seven columns must match the order in which BGWorker_DoWork adds
        // sub-items to each row.
        History.Columns.Add(StringResources.LocalizedText121(), (int)(164 * BaseForm.dpiScale)).Sortable = true;
        History.Columns.Add(StringResources.LocalizedText118(), (int)(80 * BaseForm.dpiScale)).Sortable = true;
        History.Columns.Add(StringResources.LocalizedText281(), (int)(110 * BaseForm.dpiScale)).Sortable = true;
        History.Columns.Add(StringResources.LocalizedText120(), (int)(110 * BaseForm.dpiScale)).Sortable = true;
        History.Columns.Add(StringResources.LocalizedText122(), (int)(90 * BaseForm.dpiScale)).Sortable = true;
        History.Columns.Add(StringResources.LocalizedText119(), (int)(90 * BaseForm.dpiScale)).Sortable = true;
        History.Columns.Add(StringResources.LocalizedText117(), (int)(120 * BaseForm.dpiScale)).Sortable = true;

        History.Columns[0].CheckBoxes = true;
        // Columns 4 to 6 hold the found count, cleaned count and definitions version, and are
        // flagged for numeric sorting.
        History.Columns[4].NumericSort = true;
        History.Columns[5].NumericSort = true;
        History.Columns[6].NumericSort = true;

        SetColors();
    }

    /// <summary>
    /// Adds header labels, a background and border edges supplied by the caller to this control's
    /// Controls, then hides the second header.
    /// </summary>
    public QuarantineHistoryControl(KryptonWrapLabel _Header1, KryptonWrapLabel _Header2, KryptonWrapLabel _Header3, KryptonWrapLabel _Header4, KryptonWrapLabel _Header5, KryptonWrapLabel _Header6, KryptonWrapLabel _Header7
    , PictureBox _BackGround, KryptonBorderEdge _Top, KryptonBorderEdge _Bottom)
        : this()
    {
        Controls.Add(_Header1);
        Controls.Add(_Header2);
        Controls.Add(_Header3);
        Controls.Add(_Header4);
        Controls.Add(_Header5);
        Controls.Add(_Header6);
        Controls.Add(_Header7);

        Controls.Add(_BackGround);
        Controls.Add(_Top);
        Controls.Add(_Bottom);

        _Header2.Visible = false;
    }

    private void SetColors()
    {
        PageHeaderText.StateCommon.TextColor = ThemeColors.DarkSlate;

        // A chained assignment that gives all five labels the same text colour.
        PageBelowHeaderText.StateCommon.TextColor = TabDateHeader.StateCommon.TextColor = TabTimeHeader.StateCommon.TextColor = labelQuarantineDays.StateCommon.TextColor = LabelButtonSettings.StateCommon.TextColor = ThemeColors.DarkSlate;
    }

    /// <summary>
    /// Returns the stored host form without checking it, so every handler that calls this needs
    /// SetParentForm to have run first.
    /// </summary>
    private BaseForm GetParent()
    {
        return _BaseForm;
    }

    public void SetParentForm(BaseForm p)
    {
        _BaseForm = p;
    }

    /// <summary>
    /// Applies the retention period to rows that are already loaded. Zero means keep everything:
    /// only the label text changes. Age is counted in whole days, truncated by the int cast; with a
    /// retention of 30, a record 30.9 days old counts as 30 and is kept, and one 31.2 days old
    /// counts as 31 and is removed.
    /// </summary>
    private void DeleteHistoryFilesOlderThan()
    {
        if (Global.Settings.DaysToKeepHistoryItems == 0)
        {
            labelQuarantineDays.Text = StringResources.LocalizedText078();

            return;
        }
        // With an empty list there is nothing to check, and the proxy is not called.
        if (History.Items.Count == 0) return;

        var _Paths = new List<string>();
        var Deleted = new List<GLItem>();

        try
        {
            foreach (GLItem Item in History.Items)
            {
                // Rows whose Tag is not a HistoryFile are skipped.
                var HistoryFile = Item.Tag as HistoryFile;
                if (HistoryFile != null)
                    if ((int)(DateTime.Now - HistoryFile.TimeStarted).TotalDays > Global.Settings.DaysToKeepHistoryItems)
                    {
                        _Paths.Add(HistoryFile.FilePath);
                        Deleted.Add(Item);
                    }
            }

            // Files are deleted through the proxy before the rows are removed; if the proxy
            // throws, the rows stay in the list and the error is logged.
            Global.Proxy.DeleteFromHistory(_Paths);
            History.Items.RemoveRange(Deleted);
        }
        catch (Exception err)
        {
            Logger.AppendLine(err.ToString(), Program.ClassIdentity + ".DeleteHistoryFilesOlderThan ", true);
        }
    }

    private void _ToolTip_Click(object sender, EventArgs e)
    {
        GetParent().ForceExit();
    }

    private void btnManage_Click(object sender, EventArgs e)
    {
        GetParent().ShowView(NavigationTarget.Manage);
    }

    private void HistoryPage_MouseClick(object sender, MouseEventArgs e)
    {
        GetParent().DragWindow(e);
    }

    /// <summary>
    /// Errors during the UI setup are logged, but the worker is started anyway.
    /// BackgroundWorker.RunWorkerAsync throws InvalidOperationException if the worker is still
    /// busy, and that call sits outside the try block.
    /// </summary>
    public void ReloadHistory()
    {
        try
        {
            labelQuarantineDays.Text = Global.Settings.DaysToKeepHistoryItems == 0 ? StringResources.LocalizedText078() : string.Format(StringResources.LocalizedText077(), Global.Settings.DaysToKeepHistoryItems);
            Cursor = Cursors.WaitCursor;
            GetParent().ShowWaitOverlay();

            if (_progressBar == null || _progressBar.IsDisposed)
                _progressBar = new WaitDialog(StringResources.LocalizedText113(), GetParent());

            _progressBar.Show();
        }
        catch (Exception err)
        {
            Logger.AppendLine(err.ToString(), Program.ClassIdentity + ".AddReport ", true);
        }

        BGWorker.RunWorkerAsync();
        // Buttons are refreshed here and again in BGWorker_RunWorkerCompleted, once the list has
        // been filled.
        SetBtns(false);
    }

    /// <summary>
    /// Passing true forces the report button on; passing false makes it depend on the current
    /// selection. Select-all is enabled when the list has rows, and delete is enabled when at least
    /// one row is checked. The select-all caption changes to LocalizedText041 only when every row
    /// is checked: with 3 rows, 3 checked gives 041 and 2 checked gives 310.
    /// </summary>
    private void SetBtns(bool _dataAvailable)
    {
        try
        {
            btnSelectAll.Enabled = History.Items.Count > 0;
            btnDelete.Enabled = GlacialListExtensions.CountChecked(History) > 0;

            if (!_dataAvailable)
                _dataAvailable = History.SelectedItems.Count > 0;

            btnReport.Enabled = _dataAvailable;
            btnSelectAll.Text = History.Items.Count > 0 && History.Items.Count == GlacialListExtensions.CountChecked(History)
                                    ? StringResources.LocalizedText041()
                                    : StringResources.LocalizedText310();

            History.Focus();
        }
        catch (Exception err)
        {
            Logger.AppendLine(err.ToString(), Program.ClassIdentity + ".SetBtns ", true);
        }
    }

    /// <summary>
    /// Needs exactly one selected row. The list does not allow multiselect, so the count here is 0
    /// or 1. The list's double-click also calls this with null arguments, which the handler
    /// ignores.
    /// </summary>
    private void btnReport_Click(object sender, EventArgs e)
    {
        if (History.SelectedItems.Count != 1) return;

        try
        {
            var item = History.SelectedItems[0].Tag as HistoryFile;

            if (item != null)
            {
                GetParent().ShowWaitOverlay();

                using (var z = new popScanReport(item))
                    z.ShowDialog();
            }
        }
        catch (Exception err)
        {
            Logger.AppendLine(err.ToString(), Program.ClassIdentity + ".btnReport_Click ", true);
        }

        // This runs after the dialog closes or after a logged error, and it also runs when the Tag
        // was not a HistoryFile and the overlay was never shown.
        GetParent().HideWaitOverlay();
        History.Focus();
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
        SetBtns(false);
    }

    private void helpLabel_Click(object sender, EventArgs e)
    {
        GetParent().ShowTrayMenu();
    }

    /// <summary>
    /// Runs on the worker thread, so every use of the History list goes through Invoke, which waits
    /// for the UI thread. When retention is nonzero, records older than it are queued for deletion
    /// instead of being listed, and records with ScanType None are skipped. The finally block sorts
    /// by the first column and ends the list update even if LoadFiles or RunTypeText throws. Such
    /// an exception then reaches RunWorkerCompleted as e.Error, and the deletion below is skipped.
    /// </summary>
    private void BGWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        var f = new AvSrvEngine.History(SavapiHelper.HistoryFolder);
        var _PathsTodelete = new List<string>();

        Invoke(new Action(() =>
        {
            History.BeginUpdate();
            History.Items.Clear();
        }));

        try
        {
            foreach (HistoryFile r in f.LoadFiles())
                if (Global.Settings.DaysToKeepHistoryItems != 0 && (int)(DateTime.Now - r.TimeStarted).TotalDays > Global.Settings.DaysToKeepHistoryItems)
                {
                    _PathsTodelete.Add(r.FilePath);
                }
                else if (r.ScanType != ScanTypes.None)
                {
                    var Item = new GLItem();

                    // Keeps the raw DateTime as the sub-item's Key next to its display text.
                    Item.SubItems.Add(r.TimeStarted.ToString()).Key = r.TimeStarted;
                    // The custom TimeSpan format hh shows only the hours part (0 to 23), so a
                    // 25-hour duration is shown as 01:00:00.
                    Item.SubItems.Add(r.Duration.ToString(@"hh\:mm\:ss"));
                    Item.SubItems.Add(ScanResultsView.GetScanTypeText(r.ScanType));
                    // RunTypeText throws for any run type it does not map, which stops loading
                    // partway through.
                    Item.SubItems.Add(RunTypeText(r.RunType));
                    Item.SubItems.Add(r.FoundCount.ToString());
                    Item.SubItems.Add(r.CleanedCount.ToString());
                    Item.SubItems.Add(r.DefinitionsVersion.ToString());
                    Item.Tag = r;

                    // Item is declared inside the loop, so each Invoke adds its own row object.
                    Invoke(new Action(() => History.Items.Add(Item)));
                }
        }
        finally
        {
            Invoke(new Action(() =>
            {
                History.SortColumn(0);
                History.EndUpdate();
            }));
        }

        // Runs on the worker thread once the list is built; an exception here is reported through
        // e.Error.
        Global.Proxy.DeleteFromHistory(_PathsTodelete);
    }

    /// <summary>
    /// Forces the report button on when GetFirstValue returns anything other than -1; otherwise
    /// SetBtns decides from SelectedItems.
    /// </summary>
    private void History_SelectedIndexChanged(object sender, SelectionChangedEventArgs e)
    {
        SetBtns(!(e.GetFirstValue() == -1));
    }

    /// <summary>
    /// Logs any worker exception under the DoWork name, then closes the wait dialog, resets the
    /// cursor and hides the overlay. Buttons are refreshed last, against the list as it now stands.
    /// </summary>
    private void BGWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        try
        {
            if (e.Error != null)
                Logger.AppendLine(e.Error.ToString(), Program.ClassIdentity + ".BGWorker_DoWork ", true);

            if (_progressBar != null && !_progressBar.IsDisposed) _progressBar.Close();

            this.Cursor = Cursors.Default;
            GetParent().HideWaitOverlay();
        }
        catch (Exception err)
        {
            Logger.AppendLine(err.ToString(), Program.ClassIdentity + ".BGWorker_RunWorkerCompleted ", true);
        }

        SetBtns(false);
    }

    /// <summary>
    /// Turns the three known run types into localized text; any other value throws
    /// ArgumentException with the value as the parameter name.
    /// </summary>
    public static string RunTypeText(RunTypes e)
    {
        switch (e)
        {
            case RunTypes.NormalScan:
                return StringResources.LocalizedText004();

            case RunTypes.Boot:
                return StringResources.LocalizedText316();

            case RunTypes.Scheduled:
                return StringResources.LocalizedText233();
        }

        throw new ArgumentException(Program.ClassIdentity + ".RunTypeToString bad arg, email devs " + e, e.ToString());
    }

    /// <summary>
    /// Connected to the list's MouseDown, so the buttons are re-evaluated on every press in the
    /// list.
    /// </summary>
    private void History_MouseClick(object sender, MouseEventArgs e)
    {
        SetBtns(false);
    }

    /// <summary>
    /// Connected to btnDelete. Tag is cast directly, so a row whose Tag is not a HistoryFile throws
    /// InvalidCastException before the proxy is called, and nothing is deleted; the exception is
    /// logged. Files are deleted through the proxy before their rows are removed.
    /// </summary>
    private void btnClearAll_Click(object sender, EventArgs e)
    {
        try
        {
            var _checked = GlacialListExtensions.GetCheckedItems(History);

            var _Paths = new List<string>(_checked.Count);
            foreach (GLItem Item in _checked)
                _Paths.Add(((HistoryFile)Item.Tag).FilePath);

            Global.Proxy.DeleteFromHistory(_Paths);
            History.Items.RemoveRange(_checked);
            History.Refresh();
        }
        catch (Exception err)
        {
            Logger.AppendLine(err.ToString(), Program.ClassIdentity + ".btnDelete_All_Click ", true);
        }

        SetBtns(false);
    }

    /// <summary>
    /// Decides by the current caption text: the select-all caption checks every row, and any other
    /// caption unchecks them all. SetBtns then sets the caption again from the real check count, so
    /// with no rows it goes back to LocalizedText310.
    /// </summary>
    private void btnSelectAll_Click(object sender, EventArgs e)
    {
        if (btnSelectAll.Text == StringResources.LocalizedText310())
        {
            btnSelectAll.Text = StringResources.LocalizedText041();
            foreach (GLItem item in History.Items)
                GlacialListExtensions.SetChecked(item, true);
        }
        else
        {
            btnSelectAll.Text = StringResources.LocalizedText310();
            foreach (GLItem item in History.Items)
                GlacialListExtensions.SetChecked(item, false);
        }
        SetBtns(false);
    }

    /// <summary>
    /// The cleanup settings dialog is modal and shown behind the wait overlay. Afterwards the new
    /// retention is applied at once to the rows already loaded.
    /// </summary>
    private void LabelButtonSettings_Click(object sender, EventArgs e)
    {
        GetParent().ShowWaitOverlay();

        try
        {
            using (var d = new HistoryCleanupForm())
                d.ShowDialog();
        }
        catch (Exception err)
        {
            Logger.AppendLine(err.ToString(), Program.ClassIdentity + ".LabelButtonSettings_Click ", true);
        }

        GetParent().HideWaitOverlay();
        // Always uses the day-count format. When the retention is zero,
        // DeleteHistoryFilesOlderThan replaces this text with LocalizedText078, so the order of
        // these two lines matters.
        labelQuarantineDays.Text = string.Format(StringResources.LocalizedText077(), Global.Settings.DaysToKeepHistoryItems);
        DeleteHistoryFilesOlderThan();
    }

    /// <summary>
    /// Builds the History list in code so its header height, row height, location and size can be
    /// scaled by BaseForm.dpiScale. MouseDown and SelectedIndexChanged refresh the buttons, and
    /// double-click opens the report.
    /// </summary>
    private void InitializeHistoryList()
    {
        this.History = new AV.ListView.GlacialList();
        this.History.AllowColumnResize = true;
        // With multiselect off, the report handler's check for exactly one selected row means
        // simply that a row is selected.
        this.History.AllowMultiselect = false;
        this.History.AlternateBackground = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
        this.History.AlternatingColors = false;
        this.History.AutoHeight = false;
        this.History.BackColor = System.Drawing.Color.White;
        this.History.BackgroundStretchToFit = true;
        this.History.BorderColor = System.Drawing.Color.Black;
        this.History.BorderStyle = System.Windows.Forms.FlatStyle.Standard;
        this.History.BorderWidth = 0;
        this.History.CheckBoxChecked = ImageResources.BitmapResource35();
        this.History.CheckBoxUnchecked = ImageResources.BitmapResource36();
        this.History.CheckBoxUncheckedDisabled = ImageResources.BitmapResource36();
        this.History.ControlStyle = AV.ListView.GLControlStyles.XP;
        this.History.ForeColor = System.Drawing.Color.Black;
        this.History.FullRowSelect = true;
        this.History.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
        this.History.GridLines = AV.ListView.GLGridLines.gridVertical;
        this.History.GridLinesInHeader = false;
        this.History.GridLineStyle = AV.ListView.GLGridLineStyles.gridSolid;
        this.History.GridLineWidth = 1F;
        this.History.GridTypes = AV.ListView.GLGridTypes.gridNormal;
        this.History.HeaderFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.History.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.History.HeaderHeight = ((int)(BaseForm.dpiScale * 22F));
        this.History.HeaderVisible = true;
        this.History.HeaderWordWrap = false;
        this.History.HotColumnTracking = false;
        this.History.HotItemTracking = true;
        this.History.HotTrackingColor = System.Drawing.Color.SlateGray;
        this.History.HoverEvents = false;
        this.History.HoverTime = 1;
        this.History.ImageColumnAccending = ImageResources.BitmapResource142();
        this.History.ImageColumnDescending = ImageResources.BitmapResource141();
        this.History.ImageList = null;
        this.History.ItemHeight = (int)(BaseForm.dpiScale * 24f);
        this.History.ItemWordWrap = false;
        this.History.Location = new System.Drawing.Point((int)(BaseForm.dpiScale * 35F), (int)(BaseForm.dpiScale * 320F));
        this.History.Name = "History";
        this.History.RadioButton = false;
        this.History.RadioChecked = null;
        this.History.RadioUnchecked = null;
        this.History.RadioUncheckedDisabled = null;
        this.History.Selectable = true;
        this.History.SelectedTextColor = System.Drawing.Color.Black;
        this.History.SelectionColor = System.Drawing.Color.Lavender;
        this.History.ShowBorder = false;
        this.History.ShowFocusRect = false;
        this.History.Size = new System.Drawing.Size((int)(BaseForm.dpiScale * 780F), (int)(BaseForm.dpiScale * 140f));
        this.History.SortType = AV.ListView.SortTypes.QuickSort;
        this.History.SuperFlatClickedColor = System.Drawing.Color.LightBlue;
        this.History.SuperFlatHeaderColor = System.Drawing.Color.White;
        this.History.TabIndex = 325;
        this.History.Text = "History";
        this.History.Padding = new Padding((int)(BaseForm.dpiScale * 5f), 0, 0, 0);
        this.History.MouseDown += new System.Windows.Forms.MouseEventHandler(this.History_MouseClick);
        // Double-click calls the report button's handler directly with null sender and arguments.
        this.History.DoubleClick += new System.EventHandler((a, v) => btnReport_Click(null, null));
        this.History.SelectedIndexChanged += this.History_SelectedIndexChanged;
        this.SuspendLayout();
        this.Controls.Add(this.History);
        this.ResumeLayout();
    }

    #region Component Designer generated code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // The null check lets Dispose run when no components container was created.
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
        this.PageHeaderText = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.PageBelowHeaderText = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.TabDateHeader = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.TabTimeHeader = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.labelQuarantineDays = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.LabelButtonSettings = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.Calendar = new System.Windows.Forms.PictureBox();
        this.helpLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.btnManage = new ScanButton();
        this.btnReport = new ScanButton();
        this.btnDelete = new ScanButton();
        this.btnSelectAll = new ScanButton();
        this._ToolTip = new ActionButtonControl();
        this.Header1 = new ActionButtonControl();
        this.BGWorker = new System.ComponentModel.BackgroundWorker();
        this.containerA = new GridLayoutPanel();
        this.containerB = new FlowPanel();
        this.iconPicture = new System.Windows.Forms.PictureBox();
        this.headerLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.subheaderLabel = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.Calendar)).BeginInit();
        this.containerA.SuspendLayout();
        this.containerB.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.iconPicture)).BeginInit();
        this.SuspendLayout();
        // 
        // PageHeaderText
        // 
        this.PageHeaderText.AutoEllipsis = true;
        this.PageHeaderText.AutoSize = false;
        this.PageHeaderText.Font = new System.Drawing.Font("Museo 300 Regular", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.PageHeaderText.ForeColor = System.Drawing.Color.FromArgb(255, 84, 84);
        this.PageHeaderText.Location = new System.Drawing.Point(125, 80);
        this.PageHeaderText.Name = "PageHeaderText";
        this.PageHeaderText.Size = new System.Drawing.Size(600, 24);
        this.PageHeaderText.StateCommon.Font = new System.Drawing.Font("Museo 300 Regular", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.PageHeaderText.StateCommon.TextColor = System.Drawing.Color.FromArgb(255, 84, 84);
        this.PageHeaderText.Text = "Threat History";
        this.PageHeaderText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // PageBelowHeaderText
        // 
        this.PageBelowHeaderText.AutoEllipsis = true;
        this.PageBelowHeaderText.AutoSize = false;
        this.PageBelowHeaderText.Font = new System.Drawing.Font("Museo 300 Regular", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.PageBelowHeaderText.ForeColor = System.Drawing.Color.White;
        this.PageBelowHeaderText.Location = new System.Drawing.Point(0, 114);
        this.PageBelowHeaderText.Name = "PageBelowHeaderText";
        this.PageBelowHeaderText.Size = new System.Drawing.Size(850, 36);
        this.PageBelowHeaderText.StateCommon.Font = new System.Drawing.Font("Museo 300 Regular", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.PageBelowHeaderText.StateCommon.TextColor = System.Drawing.Color.White;
        this.PageBelowHeaderText.Text = "You can review previously detected threats and obtain more details about them.";
        this.PageBelowHeaderText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // TabDateHeader
        // 
        this.TabDateHeader.AutoEllipsis = true;
        this.TabDateHeader.AutoSize = false;
        this.TabDateHeader.Font = new System.Drawing.Font("Museo 300 Regular", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.TabDateHeader.ForeColor = System.Drawing.Color.White;
        this.TabDateHeader.Location = new System.Drawing.Point(225, 204);
        this.TabDateHeader.Name = "TabDateHeader";
        this.TabDateHeader.Size = new System.Drawing.Size(400, 23);
        this.TabDateHeader.StateCommon.Font = new System.Drawing.Font("Museo 300 Regular", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.TabDateHeader.StateCommon.TextColor = System.Drawing.Color.White;
        this.TabDateHeader.Text = "Date";
        this.TabDateHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // TabTimeHeader
        // 
        this.TabTimeHeader.AutoEllipsis = true;
        this.TabTimeHeader.AutoSize = false;
        this.TabTimeHeader.Font = new System.Drawing.Font("Museo 300 Regular", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.TabTimeHeader.ForeColor = System.Drawing.Color.White;
        this.TabTimeHeader.Location = new System.Drawing.Point(125, 235);
        this.TabTimeHeader.Name = "TabTimeHeader";
        this.TabTimeHeader.Size = new System.Drawing.Size(600, 40);
        this.TabTimeHeader.StateCommon.Font = new System.Drawing.Font("Museo 300 Regular", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.TabTimeHeader.StateCommon.TextColor = System.Drawing.Color.White;
        this.TabTimeHeader.Text = "Runtime";
        this.TabTimeHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // labelQuarantineDays
        // 
        this.labelQuarantineDays.AutoEllipsis = true;
        this.labelQuarantineDays.AutoSize = false;
        this.labelQuarantineDays.Font = new System.Drawing.Font("Museo 300 Regular", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.labelQuarantineDays.ForeColor = System.Drawing.Color.White;
        this.labelQuarantineDays.Location = new System.Drawing.Point(35, 298);
        this.labelQuarantineDays.Name = "TabScanTypeHeader";
        this.labelQuarantineDays.Size = new System.Drawing.Size(500, 18);
        this.labelQuarantineDays.StateCommon.Font = new System.Drawing.Font("Museo 300 Regular", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.labelQuarantineDays.StateCommon.TextColor = System.Drawing.Color.White;
        this.labelQuarantineDays.Text = "Type";
        this.labelQuarantineDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // LabelButtonSettings
        // 
        this.LabelButtonSettings.AutoEllipsis = true;
        this.LabelButtonSettings.AutoSize = false;
        this.LabelButtonSettings.Cursor = System.Windows.Forms.Cursors.Hand;
        this.LabelButtonSettings.Font = new System.Drawing.Font("Museo 300 Regular", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.LabelButtonSettings.ForeColor = System.Drawing.Color.White;
        this.LabelButtonSettings.Location = new System.Drawing.Point(655, 298);
        this.LabelButtonSettings.Name = "TabFoundHeader";
        this.LabelButtonSettings.Size = new System.Drawing.Size(160, 18);
        this.LabelButtonSettings.StateCommon.Font = new System.Drawing.Font("Museo 300 Regular", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.LabelButtonSettings.StateCommon.TextColor = System.Drawing.Color.White;
        this.LabelButtonSettings.Text = "Detected";
        this.LabelButtonSettings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.LabelButtonSettings.Click += new System.EventHandler(this.LabelButtonSettings_Click);
        // 
        // Calendar
        // 
        this.Calendar.BackColor = System.Drawing.Color.Transparent;
        this.Calendar.Image = ImageResources.BitmapResource72();
        this.Calendar.Location = new System.Drawing.Point(405, 160);
        this.Calendar.Name = "Calendar";
        this.Calendar.Size = new System.Drawing.Size(40, 40);
        this.Calendar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.Calendar.TabIndex = 316;
        this.Calendar.TabStop = false;
        // 
        // helpLabel
        // 
        this.helpLabel.AutoSize = false;
        this.helpLabel.Cursor = System.Windows.Forms.Cursors.Hand;
        this.helpLabel.Font = new System.Drawing.Font("Museo 300 Regular", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.helpLabel.ForeColor = System.Drawing.Color.White;
        this.helpLabel.Location = new System.Drawing.Point(640, 515);
        this.helpLabel.Name = "exportBtn";
        this.helpLabel.Size = new System.Drawing.Size(60, 30);
        this.helpLabel.StateCommon.Font = new System.Drawing.Font("Museo 300 Regular", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.helpLabel.StateCommon.TextColor = System.Drawing.Color.White;
        this.helpLabel.Text = "Export";
        this.helpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.helpLabel.Click += new System.EventHandler(this.helpLabel_Click);
        // 
        // btnManage
        // 
        this.btnManage.SetTextColor(System.Drawing.Color.White);
        this.btnManage.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
        this.btnManage.Font = new System.Drawing.Font("Museo 300 Regular", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnManage.SetDisabledImage(ImageResources.BitmapResource117());
        this.btnManage.SetNormalImage(ImageResources.BitmapResource18());
        this.btnManage.SetPressedImage(ImageResources.BitmapResource19());
        this.btnManage.SetTrackingImage(ImageResources.BitmapResource20());
        this.btnManage.Location = new System.Drawing.Point(715, 470);
        this.btnManage.Margin = new System.Windows.Forms.Padding(0);
        this.btnManage.Name = "btnDelete";
        this.btnManage.Size = new System.Drawing.Size(100, 25);
        this.btnManage.TabIndex = 218;
        this.btnManage.AddBtnClickHandler(new System.EventHandler(this.btnManage_Click));
        // 
        // btnReport
        //
        this.btnReport.SetTextColor(System.Drawing.Color.White);
        this.btnReport.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
        this.btnReport.Font = new System.Drawing.Font("Museo 300 Regular", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnReport.SetDisabledImage(ImageResources.BitmapResource117());
        this.btnReport.SetNormalImage(ImageResources.BitmapResource18());
        this.btnReport.SetPressedImage(ImageResources.BitmapResource19());
        this.btnReport.SetTrackingImage(ImageResources.BitmapResource20());
        this.btnReport.Location = new System.Drawing.Point(316, 470);
        this.btnReport.Margin = new System.Windows.Forms.Padding(0);
        this.btnReport.Name = "btnClearAll";
        this.btnReport.Size = new System.Drawing.Size(100, 25);
        this.btnReport.TabIndex = 217;
        this.btnReport.AddBtnClickHandler(new System.EventHandler(this.btnReport_Click));
        // 
        // btnDelete
        //
        this.btnDelete.SetTextColor(System.Drawing.Color.White);
        this.btnDelete.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
        this.btnDelete.Font = new System.Drawing.Font("Museo 300 Regular", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnDelete.SetDisabledImage(ImageResources.BitmapResource117());
        this.btnDelete.SetNormalImage(ImageResources.BitmapResource18());
        this.btnDelete.SetPressedImage(ImageResources.BitmapResource19());
        this.btnDelete.SetTrackingImage(ImageResources.BitmapResource20());
        this.btnDelete.Location = new System.Drawing.Point(175, 470);
        this.btnDelete.Margin = new System.Windows.Forms.Padding(0);
        this.btnDelete.Name = "btnSelectAll";
        this.btnDelete.Size = new System.Drawing.Size(100, 25);
        this.btnDelete.TabIndex = 216;
        this.btnDelete.AddBtnClickHandler(new System.EventHandler(this.btnClearAll_Click));
        // 
        // btnSelectAll
        //
        this.btnSelectAll.SetTextColor(System.Drawing.Color.White);
        this.btnSelectAll.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
        this.btnSelectAll.Font = new System.Drawing.Font("Museo 300 Regular", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnSelectAll.SetDisabledImage(ImageResources.BitmapResource117());
        this.btnSelectAll.SetNormalImage(ImageResources.BitmapResource18());
        this.btnSelectAll.SetPressedImage(ImageResources.BitmapResource19());
        this.btnSelectAll.SetTrackingImage(ImageResources.BitmapResource20());
        this.btnSelectAll.Location = new System.Drawing.Point(35, 470);
        this.btnSelectAll.Margin = new System.Windows.Forms.Padding(0);
        this.btnSelectAll.Name = "btnUnSelectAll";
        this.btnSelectAll.Size = new System.Drawing.Size(100, 25);
        this.btnSelectAll.TabIndex = 215;
        this.btnSelectAll.AddBtnClickHandler(new System.EventHandler(this.btnSelectAll_Click));
        //
        // _ToolTip
        // 
        this._ToolTip.BackColor = System.Drawing.Color.Transparent;
        this._ToolTip.Cursor = System.Windows.Forms.Cursors.Hand;
        this._ToolTip.Location = new System.Drawing.Point(775, 0);
        this._ToolTip.Name = "_ToolTip";
        this._ToolTip.Size = new System.Drawing.Size(30, 20);
        this._ToolTip.TabIndex = 9;
        this._ToolTip.AddBtnClickHandler(new System.EventHandler(this._ToolTip_Click));
        // 
        // Header1
        // 
        this.Header1.BackColor = System.Drawing.Color.Transparent;
        this.Header1.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Header1.Location = new System.Drawing.Point(805, 0);
        this.Header1.Name = "Header1";
        this.Header1.Size = new System.Drawing.Size(45, 20);
        this.Header1.TabIndex = 8;
        this.Header1.AddBtnClickHandler(new System.EventHandler((sender, e) => GetParent().OnExitRequested()));
        // 
        // BGWorker
        // 
        this.BGWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BGWorker_DoWork);
        this.BGWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BGWorker_RunWorkerCompleted);
        // 
        // containerA
        // 
        this.containerA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.containerA.AutoSize = true;
        this.containerA.BackColor = System.Drawing.Color.Transparent;
        this.containerA.ColumnCount = 1;
        this.containerA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.containerA.Controls.Add(this.containerB, 0, 0);
        this.containerA.Controls.Add(this.subheaderLabel, 0, 1);
        this.containerA.Location = new System.Drawing.Point(435, 10);
        this.containerA.Margin = new System.Windows.Forms.Padding(0);
        this.containerA.Name = "containerA";
        this.containerA.RowCount = 2;
        this.containerA.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.containerA.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.containerA.Size = new System.Drawing.Size(340, 40);
        this.containerA.TabIndex = 436;
        // 
        // containerB
        // 
        this.containerB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.containerB.AutoSize = true;
        this.containerB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.containerB.BackColor = System.Drawing.Color.Transparent;
        this.containerB.Controls.Add(this.iconPicture);
        this.containerB.Controls.Add(this.headerLabel);
        this.containerB.Location = new System.Drawing.Point(0, 0);
        this.containerB.Margin = new System.Windows.Forms.Padding(0);
        this.containerB.Name = "containerB";
        this.containerB.Size = new System.Drawing.Size(340, 20);
        this.containerB.TabIndex = 412;
        // 
        // iconPicture
        // 
        this.iconPicture.Image = ImageResources.BitmapResource79();
        this.iconPicture.Location = new System.Drawing.Point(0, 0);
        this.iconPicture.Margin = new System.Windows.Forms.Padding(0);
        this.iconPicture.Name = "pictureBoxScanState";
        this.iconPicture.Size = new System.Drawing.Size(20, 20);
        this.iconPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.iconPicture.TabIndex = 0;
        this.iconPicture.TabStop = false;
        // 
        // headerLabel
        // 
        this.headerLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.headerLabel.Font = new System.Drawing.Font("Museo 300 Regular", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.headerLabel.ForeColor = System.Drawing.Color.White;
        this.headerLabel.Location = new System.Drawing.Point(20, 0);
        this.headerLabel.Margin = new System.Windows.Forms.Padding(0);
        this.headerLabel.Name = "labelScanDetails";
        this.headerLabel.Size = new System.Drawing.Size(0, 20);
        this.headerLabel.StateCommon.Font = new System.Drawing.Font("Museo 300 Regular", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.headerLabel.StateCommon.TextColor = System.Drawing.Color.White;
        this.headerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // subheaderLabel
        // 
        this.subheaderLabel.AutoSize = true;
        this.subheaderLabel.Font = new System.Drawing.Font("Museo 300 Regular", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.subheaderLabel.ForeColor = System.Drawing.Color.White;
        this.subheaderLabel.Location = new System.Drawing.Point(20, 20);
        this.subheaderLabel.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
        this.subheaderLabel.Name = "scanSessionInfo";
        this.subheaderLabel.Size = new System.Drawing.Size(0, 18);
        this.subheaderLabel.TabIndex = 413;
        // 
        // HistoryPage
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackgroundImage = ImageResources.BitmapResource78();
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.Controls.Add(this.containerA);
        this.Controls.Add(this.helpLabel);
        this.Controls.Add(this.Calendar);
        this.Controls.Add(this.btnManage);
        this.Controls.Add(this.btnReport);
        this.Controls.Add(this.btnDelete);
        this.Controls.Add(this.btnSelectAll);
        this.Controls.Add(this.LabelButtonSettings);
        this.Controls.Add(this.labelQuarantineDays);
        this.Controls.Add(this.TabTimeHeader);
        this.Controls.Add(this.TabDateHeader);
        this.Controls.Add(this.PageBelowHeaderText);
        this.Controls.Add(this.PageHeaderText);
        this.Controls.Add(this._ToolTip);
        this.Controls.Add(this.Header1);
        this.DoubleBuffered = true;
        this.Name = "HistoryPage";
        this.Size = new System.Drawing.Size(850, 550);
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HistoryPage_MouseClick);
        ((System.ComponentModel.ISupportInitialize)(this.Calendar)).EndInit();
        this.containerA.ResumeLayout(false);
        this.containerA.PerformLayout();
        this.containerB.ResumeLayout(false);
        this.containerB.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.iconPicture)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
}
