/*
 * Shows scheduled scan tasks in a checkbox list and lets the user check all, enable, delete, add
 * and edit them. The constructor builds the designer controls, then creates the list, then sets
 * localized texts and adds four DPI-scaled columns. LoadTasks reads the tasks from ScheduledTasks,
 * rebuilds the rows, restores checkmarks by task name and refreshes which buttons are enabled.
 * Changes are saved through ScheduledTasks and followed by LoadTasks. SetParentForm must run
 * before any handler that calls GetForm, because _form starts out null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Helper;
using Setup;
using AV;
using GLItem = AV.ListView.GLItem;
using GLSubItem = AV.ListView.GLSubItem;
using GlacialList = AV.ListView.GlacialList;

public sealed class ScheduledTasksPanel : UserControl
{
    private GlacialList lvTasks;
    private AV.BaseForm _form;
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Holds the list from the last LoadTasks call; btnAddClick passes it to FindNextId to choose
    /// the new task's id.
    /// </summary>
    private List<ScanTask> _Tasks = new List<ScanTask>();

    private ActionButtonControl btnClose;
    private ActionButtonControl btnHome;
    private KryptonWrapLabel lbTitle;
    private KryptonWrapLabel lbDescription1;
    private KryptonWrapLabel lbDescription2;
    private KryptonWrapLabel lbWarning;
    private KryptonWrapLabel lbHeader2;
    private ColumnHeader chTypeScan;
    private ColumnHeader chEnabled;
    private ColumnHeader chTimeRan;
    private ColumnHeader chRepetition;

    private ScanButton btnEnable;
    private ScanButton btnDelete;
    private ScanButton btnAdd;
    private ScanButton btnSelectAll;
    private ScanButton btnBack;

    private KryptonWrapLabel lbOpenOptions;
    private System.Windows.Forms.PictureBox imgHelpFile;

    public KryptonWrapLabel HelpLabel;
    private ScanButton btnEdit;
    private GridLayoutPanel tableLayoutPanel1;
    private FlowPanel pnl_Username;
    public PictureBox BrandPictureBox;
    public KryptonWrapLabel BrandLabel;
    public Label StatusLabel;

    /// <summary>
    /// The order matters: InitializeTaskList creates lvTasks, so the column setup below must come
    /// after it, and the localized texts replace the placeholder texts set in InitializeComponent.
    /// </summary>
    public ScheduledTasksPanel()
    {
        InitializeComponent();
        InitializeTaskList();

        lbTitle.Text = string.Format(StringResources.LocalizedText101(), LabelSetup.LabelName);
        lbDescription1.Text = StringResources.LocalizedText102();
        lbDescription2.Text = StringResources.LocalizedText104();
        lbWarning.Text = StringResources.LocalizedText127();
        lbHeader2.Text = StringResources.LocalizedText233();
        chTypeScan.Text = StringResources.LocalizedText281();
        chEnabled.Text = StringResources.LocalizedText327();
        chTimeRan.Text = StringResources.LocalizedText280();
        lbOpenOptions.Text = StringResources.LocalizedText278();
        HelpLabel.Text = StringResources.LocalizedText035();
        btnSelectAll.Text = StringResources.LocalizedText310();
        btnEnable.Text = StringResources.LocalizedText067();
        btnDelete.Text = StringResources.LocalizedText056();
        btnEdit.Text = StringResources.LocalizedText065();
        btnAdd.Text = StringResources.LocalizedText006();
        btnBack.Text = StringResources.LocalizedText013();


        // The column order (type, enabled, time, repetition) matches the order of the sub-items
        // that LoadTasks adds. Widths scale by dpiScale, so at 1.25 the first column is (int)(140
        // * 1.25) = 175 pixels.
        lvTasks.Columns.Add(StringResources.LocalizedText444(), (int)(140 * BaseForm.dpiScale));
        lvTasks.Columns.Add(StringResources.LocalizedText327(), (int)(80 * BaseForm.dpiScale));
        lvTasks.Columns.Add(StringResources.LocalizedText333(), (int)(80 * BaseForm.dpiScale));
        lvTasks.Columns.Add(StringResources.LocalizedText053(), (int)(464 * BaseForm.dpiScale));

        // Only the first column shows checkboxes, and that checked state is what every multi-task
        // action reads.
        lvTasks.Columns[0].CheckBoxes = true;
        ResetLabelColor();
    }

    /// <summary>
    /// Runs the default constructor first, then adds the passed labels, picture and border edges as
    /// children of this panel and hides lb1.
    /// </summary>
    public ScheduledTasksPanel(
        KryptonWrapLabel lbe,
        KryptonWrapLabel lb1,
        KryptonWrapLabel lbu,
        KryptonWrapLabel lb2,
        KryptonWrapLabel lb3,
        KryptonWrapLabel lb4,
        KryptonWrapLabel lb5,
        PictureBox imagea2,
        KryptonBorderEdge kryptonBorderEdge2,
        KryptonBorderEdge kryptonBorderEdge1
        ) : this()
    {
        Controls.Add(lbe);
        Controls.Add(lb1);
        Controls.Add(lbu);
        Controls.Add(lb2);
        Controls.Add(lb3);
        Controls.Add(lb4);
        Controls.Add(lb5);
        Controls.Add(imagea2);
        Controls.Add(kryptonBorderEdge2);
        Controls.Add(kryptonBorderEdge1);
        lb1.Visible = false;
    }

    /// <summary>
    /// Replaces the colors set in InitializeComponent with theme colors; the chained assignment
    /// gives three labels the same color.
    /// </summary>
    private void ResetLabelColor()
    {
        lbTitle.StateCommon.TextColor = ThemeColors.AccentTeal;
        lbDescription1.StateCommon.TextColor = ThemeColors.DarkSlate;
        lbDescription2.StateCommon.TextColor = ThemeColors.DarkSlate;
        lbWarning.StateCommon.TextColor = lbHeader2.StateCommon.TextColor = lbOpenOptions.StateCommon.TextColor = ThemeColors.DarkSlate;
    }

    /// <summary>
    /// Returns null until SetParentForm has been called, so handlers that use it throw if they fire
    /// before that.
    /// </summary>
    private AV.BaseForm GetForm()
    {
        return _form;
    }

    public void SetParentForm(AV.BaseForm inComingForm)
    {
        _form = inComingForm;
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        GetForm().ForceExit();
    }

    /// <summary>
    /// Rebuilds every row from a fresh load, so rows never hold stale ScanTask objects after a save
    /// or delete.
    /// </summary>
    public void LoadTasks()
    {
        _Tasks = ScheduledTasks.LoadScanTasksAndPerformCleanup();
        // The checked tasks are captured before the rows are cleared so that the checkmarks
        // survive the reload.
        var wasItemSelectedTasks = new List<ScanTask>(lvTasks.Items.Count);

        // note what is currently selected
        foreach (GLItem li in lvTasks.Items)
            if (GlacialListExtensions.IsChecked(li)) wasItemSelectedTasks.Add((ScanTask)li.Tag);

        // BeginUpdate and EndUpdate wrap the rebuild so the list does not redraw once per added
        // row.
        lvTasks.BeginUpdate();
        lvTasks.Items.Clear();

        foreach (var iTask in _Tasks)
        {
            var tmpTask = iTask;
            var lvItem = new GLItem();
            lvItem.SubItems.Add(new GLSubItem
            {
                Text = GetScannerType(tmpTask.ScanType)
            });
            lvItem.SubItems.Add(new GLSubItem
            {
                Text = tmpTask.Enabled ? StringResources.LocalizedText162() : StringResources.LocalizedText161()
            }

            );
            lvItem.SubItems.Add(new GLSubItem
            {
                Text = tmpTask.StartDt.ToShortTimeString()
            }

            );
            lvItem.SubItems.Add(new GLSubItem
            {
                Text = GetRepetitionString(tmpTask)
            }

            );
            // The ScanTask is kept in Tag; the delete, enable and edit handlers read it back from
            // there.
            lvItem.Tag = tmpTask;

            // A row is checked again only when exactly one previously checked task has the same
            // TaskName. For example, if "A" was checked it stays checked, while a newly added task
            // starts unchecked.
            GlacialListExtensions.SetChecked(lvItem, wasItemSelectedTasks.Count(x => x.TaskName == tmpTask.TaskName) == 1);
            lvTasks.Items.Add(lvItem);
        }
        lvTasks.EndUpdate();

        // Button states depend on the rebuilt rows, so they are refreshed last.
        CheckControlsEnableState();

    }

    /// <summary>
    /// Maps ScanToPerform to its localized label. Any value other than the three listed throws
    /// ArgumentOutOfRangeException, which ends LoadTasks partway through, between BeginUpdate and
    /// EndUpdate.
    /// </summary>
    private string GetScannerType(ScanType scanType)
    {
        switch (scanType.ScanToPerform)
        {
            case AvSrvEngine.ScanTypes.NoScan:
                return StringResources.LocalizedText262();

            case AvSrvEngine.ScanTypes.Full:
                return StringResources.LocalizedText054();

            case AvSrvEngine.ScanTypes.Selected:
                return StringResources.LocalizedText051();

            default:
                throw new ArgumentOutOfRangeException(scanType.ScanToPerform.ToString());
        }
    }

    /// <summary>
    /// Lists the chosen days from Monday to Sunday. Each day except Sunday adds a comma, and the
    /// trailing comma is trimmed. For example, Monday and Friday give "Mon,Fri," and then
    /// "Mon,Fri". With no days the result is empty.
    /// </summary>
    private string GetRepetitionString(ScanTask iTask)
    {
        var str = new StringBuilder();
        if (iTask.Monday)
            str.Append(StringResources.LocalizedText143() + ",");

        if (iTask.Tuesday)
            str.Append(StringResources.LocalizedText368() + ",");

        if (iTask.Wednesday)
            str.Append(StringResources.LocalizedText452() + ",");

        if (iTask.Thursday)
            str.Append(StringResources.LocalizedText332() + ",");

        if (iTask.Friday)
            str.Append(StringResources.LocalizedText075() + ",");

        if (iTask.Saturday)
            str.Append(StringResources.LocalizedText272() + ",");

        if (iTask.Sunday)
            str.Append(StringResources.LocalizedText329());

        return str.ToString().TrimEnd(',', ' ');
    }

    /// <summary>
    /// The wait overlay covers the parent form while the modal settings dialog is open and is
    /// hidden after ShowDialog returns.
    /// </summary>
    private void lbOpenloadOptions_Click(object sender, EventArgs e)
    {
        GetForm().ShowWaitOverlay();
        var frmSettings = new popSettings(this, GetForm());
        frmSettings.ShowDialog();
        GetForm().HideWaitOverlay();
    }

    private void btnBack_Click(object sender, EventArgs e)
    {
        GetForm().ShowView(NavigationTarget.Manage);
    }


    /// <summary>
    /// Works as a toggle. If the list is not empty and every row is checked, all rows are
    /// unchecked; otherwise all are checked. For example, with 2 of 3 rows checked, all 3 become
    /// checked. With no rows, nothing happens.
    /// </summary>
    private void OnCheckAll(object sender, EventArgs e)
    {
        if (lvTasks.Items.Count > 0 && lvTasks.Items.Count == GlacialListExtensions.CountChecked(lvTasks))
            foreach (GLItem li in lvTasks.Items)
                GlacialListExtensions.SetChecked(li, false);
        else
            foreach (GLItem li in lvTasks.Items)
                GlacialListExtensions.SetChecked(li, true);

        CheckControlsEnableState();
    }

    /// <summary>
    /// Removes every checked task whose Tag is a ScanTask, then reloads; removed tasks no longer
    /// appear, so their checkmarks go away.
    /// </summary>
    public void OnDeleteClick(object sender, EventArgs e)
    {
        foreach (GLItem li in GlacialListExtensions.GetCheckedItems(lvTasks))
        {
            var tmpTask = li.Tag as ScanTask;
            if (tmpTask != null)
            {
                Logger.AppendLine("Deletemexx: " + tmpTask.TaskName, string.Empty, false);
                ScheduledTasks.RemoveScanTask(tmpTask);
            }
        }
        LoadTasks();
    }

    /// <summary>
    /// Without registration and after the trial has expired, only the registration dialog is shown
    /// and no task is changed.
    /// </summary>
    private void btnEnableClick(object sender, EventArgs e)
    {
        if (!Global.IsRegistered && Global.TrialExpired)
        {
            GetForm().ShowRegistrationDialog();
            return;
        }

        foreach (GLItem li in GlacialListExtensions.GetCheckedItems(lvTasks))
        {
            if (!GlacialListExtensions.IsChecked(li))
                continue;

            var tmpTask = li.Tag as ScanTask;
            if (tmpTask != null)
            {
                // If the task's start time is already in use, a message appears and the method
                // returns at once. Checked tasks later in the loop are left untouched, the list is
                // not reloaded, and tasks handled earlier in the loop keep their changes.
                if (ScheduledTasks.TimeAlreadyExists(tmpTask.StartDt, tmpTask))
                {
                    var msgDlg = new MessageDialog(StringResources.LocalizedText224(), GetForm());
                    msgDlg.ShowDialog();
                    return;
                }
                ScheduledTasks.EnableDisableScanTask(tmpTask);
            }
        }

        LoadTasks();
    }

    /// <summary>
    /// The new task gets the next id from _Tasks. Nothing is saved if the dialog returns no task or
    /// sets TaskReplaced; otherwise the task is saved and the list reloaded.
    /// </summary>
    private void btnAddClick(object sender, EventArgs e)
    {
        GetForm().ShowWaitOverlay();
        var frmSchedule = new popScheduler(ScheduledTasks.FindNextId(_Tasks), GetForm());
        frmSchedule.ShowDialog();
        GetForm().HideWaitOverlay();

        if (frmSchedule.GetScanTask() == null)
            return;

        if (frmSchedule.TaskReplaced)
            return;

        ScheduledTasks.SaveScanTask(frmSchedule.GetScanTask());
        LoadTasks();
    }
    /// <summary>
    /// Only a Cancel result skips saving; any other dialog result saves whatever GetScanTask
    /// returns and reloads the list.
    /// </summary>
    private void OpenEditWindow(ScanTask curTask)
    {
        GetForm().ShowWaitOverlay();
        var frmSchedule = new popScheduler(curTask, GetForm());
        frmSchedule.ShowDialog();
        GetForm().HideWaitOverlay();

        if (frmSchedule.DialogResult == DialogResult.Cancel)
            return;

        ScheduledTasks.SaveScanTask(frmSchedule.GetScanTask());
        LoadTasks();
    }
    /// <summary>
    /// Uses the same rule that enables btnEdit: exactly one selected row and no checked rows.
    /// </summary>
    private void lvTask_DoubleClick(object sender, EventArgs e)
    {

        if (lvTasks.SelectedItems.Count != 1)
        {
            return;
        }

        if (GlacialListExtensions.CountChecked(lvTasks) != 0)
        {
            return;
        }
        var curTask = lvTasks.SelectedItems[0].Tag as ScanTask;
        if (curTask == null) return;
        OpenEditWindow(curTask);
    }
    /// <summary>
    /// Edit needs one selected row and no checked rows; Enable and Delete need at least one checked
    /// row. The Select All text switches to its other label when every row is checked. Focus goes
    /// back to the list, and any exception is logged rather than thrown.
    /// </summary>
    private void CheckControlsEnableState()
    {
        try
        {
            btnSelectAll.Enabled = lvTasks.Items.Count > 0;
            btnEdit.Enabled =
              lvTasks.SelectedItems.Count == 1 &&
              GlacialListExtensions.CountChecked(lvTasks) == 0;
            btnEnable.Enabled = btnDelete.Enabled =
                GlacialListExtensions.CountChecked(lvTasks) > 0;

            btnSelectAll.Text = (lvTasks.Items.Count > 0 && lvTasks.Items.Count == GlacialListExtensions.CountChecked(lvTasks))
                               ? StringResources.LocalizedText041()
                               : StringResources.LocalizedText310();
            lvTasks.Focus();
        }
        catch (Exception ex)
        {
            Logger.AppendLine(ex.ToString(), "Error", true);
        }
    }

    /// <summary>
    /// Checks only the selection; the no-checked-rows rule is enforced by btnEdit being disabled.
    /// </summary>
    private void btnEditClick(object sender, EventArgs e)
    {
        if (lvTasks.SelectedItems.Count != 1)
            return;

        var curTask = lvTasks.SelectedItems[0].Tag as ScanTask;
        if (curTask == null) return;
        OpenEditWindow(curTask);
    }

    /// <summary>
    /// Builds lvTasks in code, with sizes multiplied by dpiScale. For example, at 1.5 the location
    /// 35,320 becomes 52,480 and the height 140 becomes 210. At most one row can be selected, while
    /// any number can be checked.
    /// </summary>
    private void InitializeTaskList()
    {
        this.lvTasks = new AV.ListView.GlacialList();
        // 
        // lvTasks
        // 
        this.lvTasks.AllowColumnResize = true;
        this.lvTasks.AllowMultiselect = false;
        this.lvTasks.AlternateBackground = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
        this.lvTasks.AlternatingColors = false;
        this.lvTasks.AutoHeight = false;
        this.lvTasks.BackColor = System.Drawing.Color.White;
        this.lvTasks.BackgroundStretchToFit = true;
        this.lvTasks.BorderColor = System.Drawing.Color.Black;
        this.lvTasks.BorderStyle = System.Windows.Forms.FlatStyle.Standard;
        this.lvTasks.BorderWidth = 0;
        this.lvTasks.CheckBoxChecked = ImageResources.BitmapResource35();
        this.lvTasks.CheckBoxUnchecked = ImageResources.BitmapResource36();
        this.lvTasks.CheckBoxUncheckedDisabled = ImageResources.BitmapResource36();
        this.lvTasks.ControlStyle = AV.ListView.GLControlStyles.XP;
        this.lvTasks.ForeColor = System.Drawing.Color.Black;
        this.lvTasks.FullRowSelect = true;
        this.lvTasks.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
        this.lvTasks.GridLines = AV.ListView.GLGridLines.gridVertical;
        this.lvTasks.GridLinesInHeader = false;
        this.lvTasks.GridLineStyle = AV.ListView.GLGridLineStyles.gridSolid;
        this.lvTasks.GridLineWidth = 1F;
        this.lvTasks.GridTypes = AV.ListView.GLGridTypes.gridNormal;
        this.lvTasks.HeaderFont = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lvTasks.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lvTasks.HeaderHeight = ((int)(((float)(22) * BaseForm.dpiScale)));
        this.lvTasks.HeaderVisible = true;
        this.lvTasks.HeaderWordWrap = false;
        this.lvTasks.HotColumnTracking = false;
        this.lvTasks.HotItemTracking = true;
        this.lvTasks.HotTrackingColor = System.Drawing.Color.SlateGray;
        this.lvTasks.HoverEvents = false;
        this.lvTasks.HoverTime = 1;
        this.lvTasks.ImageColumnAccending = ImageResources.BitmapResource142();
        this.lvTasks.ImageColumnDescending = ImageResources.BitmapResource141();
        this.lvTasks.ImageList = null;
        this.lvTasks.ItemHeight = ((int)(((float)(24) * BaseForm.dpiScale)));
        this.lvTasks.ItemWordWrap = false;
        this.lvTasks.Location = new System.Drawing.Point(((int)(((float)(35) * BaseForm.dpiScale))), ((int)(((float)(320) * BaseForm.dpiScale))));
        this.lvTasks.Name = "lvTasks";
        this.lvTasks.RadioButton = false;
        this.lvTasks.RadioChecked = null;
        this.lvTasks.RadioUnchecked = null;
        this.lvTasks.RadioUncheckedDisabled = null;
        this.lvTasks.Selectable = true;
        this.lvTasks.SelectedTextColor = System.Drawing.Color.Black;
        this.lvTasks.SelectionColor = System.Drawing.Color.Lavender;
        this.lvTasks.ShowBorder = false;
        this.lvTasks.ShowFocusRect = false;
        this.lvTasks.Size = new System.Drawing.Size(((int)(((float)(780) * BaseForm.dpiScale))), ((int)(((float)(140) * BaseForm.dpiScale))));
        this.lvTasks.SortType = AV.ListView.SortTypes.InsertionSort;
        this.lvTasks.SuperFlatClickedColor = System.Drawing.Color.LightBlue;
        this.lvTasks.SuperFlatHeaderColor = System.Drawing.Color.White;
        this.lvTasks.TabIndex = 325;
        this.lvTasks.Text = "lvTasks";
        this.lvTasks.Padding = new System.Windows.Forms.Padding(((int)(((float)(5) * BaseForm.dpiScale))), 0, 0, 0);
        // Every item click refreshes the button states, since clicking changes the selection or
        // the checkmarks.
        this.lvTasks.ItemClicked += (x, y) => CheckControlsEnableState();
        this.lvTasks.DoubleClick += this.lvTask_DoubleClick;
        this.SuspendLayout();
        this.Controls.Add(this.lvTasks);
        this.ResumeLayout();
    }

    /// <summary>
    /// Disposes the components container when it exists, then lets the base class dispose the child
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the controls in unscaled 96-DPI pixels with AutoScaleMode.Dpi. The texts set here
    /// are overwritten in the constructor. It also wires the events: the buttons use
    /// AddBtnClickHandler, btnHome calls OnExitRequested, HelpLabel opens the tray menu, and
    /// pressing the mouse on the panel drags the parent window.
    /// </summary>
    private void InitializeComponent()
    {
        this.lbTitle = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.lbDescription1 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.lbDescription2 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.lbWarning = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.lbHeader2 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.chTypeScan = new System.Windows.Forms.ColumnHeader();
        this.chEnabled = new System.Windows.Forms.ColumnHeader();
        this.chTimeRan = new System.Windows.Forms.ColumnHeader();
        this.chRepetition = new System.Windows.Forms.ColumnHeader();
        this.lbOpenOptions = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.btnAdd = new ScanButton();
        this.btnEdit = new ScanButton();
        this.btnDelete = new ScanButton();
        this.btnEnable = new ScanButton();
        this.btnBack = new ScanButton();
        this.btnSelectAll = new ScanButton();
        this.btnClose = new ActionButtonControl();
        this.btnHome = new ActionButtonControl();
        this.imgHelpFile = new System.Windows.Forms.PictureBox();
        this.HelpLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.tableLayoutPanel1 = new GridLayoutPanel();
        this.pnl_Username = new FlowPanel();
        this.BrandPictureBox = new System.Windows.Forms.PictureBox();
        this.BrandLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.StatusLabel = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.imgHelpFile)).BeginInit();
        this.tableLayoutPanel1.SuspendLayout();
        this.pnl_Username.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.BrandPictureBox)).BeginInit();
        this.SuspendLayout();
        // 
        // lbTitle
        // 
        this.lbTitle.AutoEllipsis = true;
        this.lbTitle.AutoSize = false;
        this.lbTitle.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
        this.lbTitle.Location = new System.Drawing.Point(125, 80);
        this.lbTitle.Name = "lbTitle";
        this.lbTitle.Size = new System.Drawing.Size(600, 24);
        this.lbTitle.StateCommon.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lbTitle.StateCommon.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
        this.lbTitle.Text = "Automatic File Loading";
        this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbDescription1
        // 
        this.lbDescription1.AutoEllipsis = true;
        this.lbDescription1.AutoSize = false;
        this.lbDescription1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lbDescription1.ForeColor = System.Drawing.Color.White;
        this.lbDescription1.Location = new System.Drawing.Point(0, 114);
        this.lbDescription1.Name = "lbDescription1";
        this.lbDescription1.Size = new System.Drawing.Size(850, 36);
        this.lbDescription1.StateCommon.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lbDescription1.StateCommon.TextColor = System.Drawing.Color.White;
        this.lbDescription1.Text = "Automatic file loading provides a scheduler that runs the main modules to protect " +
            "your system from potential threats.";
        this.lbDescription1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // lbDescription2
        // 
        this.lbDescription2.AutoEllipsis = true;
        this.lbDescription2.AutoSize = false;
        this.lbDescription2.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lbDescription2.ForeColor = System.Drawing.Color.White;
        this.lbDescription2.Location = new System.Drawing.Point(225, 204);
        this.lbDescription2.Name = "lbDescription2";
        this.lbDescription2.Size = new System.Drawing.Size(400, 23);
        this.lbDescription2.StateCommon.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lbDescription2.StateCommon.TextColor = System.Drawing.Color.White;
        this.lbDescription2.Text = "How to Add a New Task";
        this.lbDescription2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbWarning
        // 
        this.lbWarning.AutoEllipsis = true;
        this.lbWarning.AutoSize = false;
        this.lbWarning.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lbWarning.ForeColor = System.Drawing.Color.White;
        this.lbWarning.Location = new System.Drawing.Point(175, 235);
        this.lbWarning.Name = "lbWarning";
        this.lbWarning.Size = new System.Drawing.Size(500, 40);
        this.lbWarning.StateCommon.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lbWarning.StateCommon.TextColor = System.Drawing.Color.White;
        this.lbWarning.Text = "System will run Quick Scan each night at 10:00 PM";
        this.lbWarning.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // lbHeader2
        // 
        this.lbHeader2.AutoEllipsis = true;
        this.lbHeader2.AutoSize = false;
        this.lbHeader2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lbHeader2.ForeColor = System.Drawing.Color.White;
        this.lbHeader2.Location = new System.Drawing.Point(35, 298);
        this.lbHeader2.Name = "lbHeader2";
        this.lbHeader2.Size = new System.Drawing.Size(220, 20);
        this.lbHeader2.StateCommon.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lbHeader2.StateCommon.TextColor = System.Drawing.Color.White;
        this.lbHeader2.Text = "Automatic Load Scan List";
        this.lbHeader2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // chTypeScan
        // 
        this.chTypeScan.Text = StringResources.LocalizedText281();
        this.chTypeScan.Width = 160;
        // 
        // chEnabled
        // 
        this.chEnabled.Text = StringResources.LocalizedText327();
        this.chEnabled.Width = 130;
        // 
        // chTimeRan
        // 
        this.chTimeRan.Text = StringResources.LocalizedText280();
        this.chTimeRan.Width = 130;
        // 
        // chRepetition
        // 
        this.chRepetition.Text = StringResources.LocalizedText053();
        this.chRepetition.Width = 100;
        // 
        // lbOpenOptions
        // 
        this.lbOpenOptions.AutoEllipsis = true;
        this.lbOpenOptions.AutoSize = false;
        this.lbOpenOptions.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lbOpenOptions.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lbOpenOptions.ForeColor = System.Drawing.Color.White;
        this.lbOpenOptions.Location = new System.Drawing.Point(665, 298);
        this.lbOpenOptions.Name = "lbOpenOptions";
        this.lbOpenOptions.Size = new System.Drawing.Size(150, 18);
        this.lbOpenOptions.StateCommon.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lbOpenOptions.StateCommon.TextColor = System.Drawing.Color.White;
        this.lbOpenOptions.Text = string.Empty;
        this.lbOpenOptions.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lbOpenOptions.Click += new System.EventHandler(this.lbOpenloadOptions_Click);
        // 
        // btnAdd
        // 
        this.btnAdd.SetTextColor(System.Drawing.Color.White);
        this.btnAdd.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
        this.btnAdd.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnAdd.SetDisabledImage(ImageResources.BitmapResource117());
        this.btnAdd.SetNormalImage(ImageResources.BitmapResource18());
        this.btnAdd.SetPressedImage(ImageResources.BitmapResource19());
        this.btnAdd.SetTrackingImage(ImageResources.BitmapResource20());
        this.btnAdd.Location = new System.Drawing.Point(549, 470);
        this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
        this.btnAdd.Name = "btnAdd";
        this.btnAdd.Size = new System.Drawing.Size(150, 25);
        this.btnAdd.TabIndex = 231;
        this.btnAdd.AddBtnClickHandler(new System.EventHandler(this.btnAddClick));
        // 
        // btnEdit
        // 
        this.btnEdit.SetTextColor(System.Drawing.Color.White);
        this.btnEdit.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
        this.btnEdit.Enabled = false;
        this.btnEdit.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnEdit.SetDisabledImage(ImageResources.BitmapResource117());
        this.btnEdit.SetNormalImage(ImageResources.BitmapResource18());
        this.btnEdit.SetPressedImage(ImageResources.BitmapResource19());
        this.btnEdit.SetTrackingImage(ImageResources.BitmapResource20());
        this.btnEdit.Location = new System.Drawing.Point(433, 470);
        this.btnEdit.Margin = new System.Windows.Forms.Padding(0);
        this.btnEdit.Name = "btnEdit";
        this.btnEdit.Size = new System.Drawing.Size(100, 25);
        this.btnEdit.TabIndex = 230;
        this.btnEdit.AddBtnClickHandler(new System.EventHandler(this.btnEditClick));
        // 
        // btnDelete
        // 
        this.btnDelete.SetTextColor(System.Drawing.Color.White);
        this.btnDelete.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
        this.btnDelete.Enabled = false;
        this.btnDelete.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnDelete.SetDisabledImage(ImageResources.BitmapResource117());
        this.btnDelete.SetNormalImage(ImageResources.BitmapResource18());
        this.btnDelete.SetPressedImage(ImageResources.BitmapResource19());
        this.btnDelete.SetTrackingImage(ImageResources.BitmapResource20());
        this.btnDelete.Location = new System.Drawing.Point(317, 470);
        this.btnDelete.Margin = new System.Windows.Forms.Padding(0);
        this.btnDelete.Name = "btnDelete";
        this.btnDelete.Size = new System.Drawing.Size(100, 25);
        this.btnDelete.TabIndex = 229;
        this.btnDelete.AddBtnClickHandler(new System.EventHandler(this.OnDeleteClick));
        // 
        // btnEnable
        // 
        this.btnEnable.SetTextColor(System.Drawing.Color.White);
        this.btnEnable.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
        this.btnEnable.Enabled = false;
        this.btnEnable.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnEnable.SetDisabledImage(ImageResources.BitmapResource117());
        this.btnEnable.SetNormalImage(ImageResources.BitmapResource18());
        this.btnEnable.SetPressedImage(ImageResources.BitmapResource19());
        this.btnEnable.SetTrackingImage(ImageResources.BitmapResource20());
        this.btnEnable.Location = new System.Drawing.Point(151, 470);
        this.btnEnable.Margin = new System.Windows.Forms.Padding(0);
        this.btnEnable.Name = "btnEnable";
        this.btnEnable.Size = new System.Drawing.Size(150, 25);
        this.btnEnable.TabIndex = 228;
        this.btnEnable.AddBtnClickHandler(new System.EventHandler(this.btnEnableClick));
        // 
        // btnBack
        // 
        this.btnBack.SetTextColor(System.Drawing.Color.White);
        this.btnBack.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
        this.btnBack.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnBack.SetDisabledImage(ImageResources.BitmapResource117());
        this.btnBack.SetNormalImage(ImageResources.BitmapResource18());
        this.btnBack.SetPressedImage(ImageResources.BitmapResource19());
        this.btnBack.SetTrackingImage(ImageResources.BitmapResource20());
        this.btnBack.Location = new System.Drawing.Point(715, 470);
        this.btnBack.Margin = new System.Windows.Forms.Padding(0);
        this.btnBack.Name = "btnBack";
        this.btnBack.Size = new System.Drawing.Size(100, 25);
        this.btnBack.TabIndex = 227;
        this.btnBack.AddBtnClickHandler(new System.EventHandler(this.btnBack_Click));
        // 
        // btnSelectAll
        // 
        this.btnSelectAll.SetTextColor(System.Drawing.Color.White);
        this.btnSelectAll.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
        this.btnSelectAll.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnSelectAll.SetDisabledImage(ImageResources.BitmapResource117());
        this.btnSelectAll.SetNormalImage(ImageResources.BitmapResource18());
        this.btnSelectAll.SetPressedImage(ImageResources.BitmapResource19());
        this.btnSelectAll.SetTrackingImage(ImageResources.BitmapResource20());
        this.btnSelectAll.Location = new System.Drawing.Point(35, 470);
        this.btnSelectAll.Margin = new System.Windows.Forms.Padding(0);
        this.btnSelectAll.Name = "btnSelectAll";
        this.btnSelectAll.Size = new System.Drawing.Size(100, 25);
        this.btnSelectAll.TabIndex = 226;
        this.btnSelectAll.AddBtnClickHandler(new System.EventHandler(this.OnCheckAll));
        // 
        // btnClose
        // 
        this.btnClose.BackColor = System.Drawing.Color.Transparent;
        this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
        this.btnClose.Location = new System.Drawing.Point(775, 0);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(30, 20);
        this.btnClose.TabIndex = 9;
        this.btnClose.AddBtnClickHandler(new System.EventHandler(this.btnClose_Click));
        // 
        // btnHome
        // 
        this.btnHome.BackColor = System.Drawing.Color.Transparent;
        this.btnHome.Cursor = System.Windows.Forms.Cursors.Hand;
        this.btnHome.Location = new System.Drawing.Point(805, 0);
        this.btnHome.Name = "btnHome";
        this.btnHome.Size = new System.Drawing.Size(45, 20);
        this.btnHome.TabIndex = 8;
        this.btnHome.AddBtnClickHandler(new System.EventHandler((_, __) => GetForm().OnExitRequested()));

        // 
        // imgHelpFile
        // 
        this.imgHelpFile.BackColor = System.Drawing.Color.Transparent;
        this.imgHelpFile.Image = ImageResources.BitmapResource76();
        this.imgHelpFile.Location = new System.Drawing.Point(405, 160);
        this.imgHelpFile.Name = "imgHelpFile";
        this.imgHelpFile.Size = new System.Drawing.Size(40, 40);
        this.imgHelpFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.imgHelpFile.TabIndex = 316;
        this.imgHelpFile.TabStop = false;

        // 
        // HelpLabel
        // 
        this.HelpLabel.AutoSize = false;
        this.HelpLabel.Cursor = System.Windows.Forms.Cursors.Hand;
        this.HelpLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.HelpLabel.ForeColor = System.Drawing.Color.White;
        this.HelpLabel.Location = new System.Drawing.Point(640, 515);
        this.HelpLabel.Name = "HelpLabel";
        this.HelpLabel.Size = new System.Drawing.Size(60, 30);
        this.HelpLabel.StateCommon.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.HelpLabel.StateCommon.TextColor = System.Drawing.Color.White;
        this.HelpLabel.Text = "Help File?";
        this.HelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.HelpLabel.Click += new System.EventHandler((_, __) => GetForm().ShowTrayMenu());
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
        | System.Windows.Forms.AnchorStyles.Right;
        this.tableLayoutPanel1.AutoSize = true;
        this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
        this.tableLayoutPanel1.ColumnCount = 1;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.Controls.Add(this.pnl_Username, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.StatusLabel, 0, 1);
        this.tableLayoutPanel1.Location = new System.Drawing.Point(435, 10);
        this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 2;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.Size = new System.Drawing.Size(340, 40);
        this.tableLayoutPanel1.TabIndex = 436;


        this.pnl_Username.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.pnl_Username.AutoSize = true;
        this.pnl_Username.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.pnl_Username.BackColor = System.Drawing.Color.Transparent;
        this.pnl_Username.Controls.Add(BrandPictureBox);
        this.pnl_Username.Controls.Add(BrandLabel);
        this.pnl_Username.Location = new System.Drawing.Point(0, 0);
        this.pnl_Username.Margin = new System.Windows.Forms.Padding(0);
        this.pnl_Username.Name = "pnl_Username";
        this.pnl_Username.Size = new System.Drawing.Size(340, 20);
        this.pnl_Username.TabIndex = 412;

        //
        // BrandPictureBox
        //
        this.BrandPictureBox.Image = ImageResources.BitmapResource79();
        this.BrandPictureBox.Location = new System.Drawing.Point(0, 0);
        this.BrandPictureBox.Margin = new System.Windows.Forms.Padding(0);
        this.BrandPictureBox.Name = "BrandPictureBox";
        this.BrandPictureBox.Size = new System.Drawing.Size(20, 20);
        this.BrandPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.BrandPictureBox.TabIndex = 0;
        this.BrandPictureBox.TabStop = false;
        //
        // BrandLabel
        //
        this.BrandLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.BrandLabel.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.BrandLabel.ForeColor = System.Drawing.Color.White;
        this.BrandLabel.Location = new System.Drawing.Point(20, 0);
        this.BrandLabel.Margin = new System.Windows.Forms.Padding(0);
        this.BrandLabel.Name = "BrandLabel";
        this.BrandLabel.Size = new System.Drawing.Size(0, 20);
        this.BrandLabel.StateCommon.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.BrandLabel.StateCommon.TextColor = System.Drawing.Color.White;
        this.BrandLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // StatusLabel
        //
        this.StatusLabel.AutoSize = true;
        this.StatusLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.StatusLabel.ForeColor = System.Drawing.Color.White;
        this.StatusLabel.Location = new System.Drawing.Point(20, 20);
        this.StatusLabel.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
        this.StatusLabel.Name = "StatusLabel";
        this.StatusLabel.Size = new System.Drawing.Size(0, 18);
        this.StatusLabel.TabIndex = 413;


        // 
        // ScheduledTasksPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackgroundImage = ImageResources.BitmapResource78();
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Controls.Add(this.HelpLabel);
        this.Controls.Add(this.imgHelpFile);
        this.Controls.Add(this.lbOpenOptions);
        this.Controls.Add(this.btnAdd);
        this.Controls.Add(this.btnEdit);
        this.Controls.Add(this.btnDelete);
        this.Controls.Add(this.btnEnable);
        this.Controls.Add(this.btnBack);
        this.Controls.Add(this.btnSelectAll);
        this.Controls.Add(this.lbHeader2);
        this.Controls.Add(this.lbWarning);
        this.Controls.Add(this.lbDescription2);
        this.Controls.Add(this.lbDescription1);
        this.Controls.Add(this.lbTitle);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.btnHome);
        this.DoubleBuffered = true;
        this.Name = "ScheduledTasksPanel";
        this.Size = new System.Drawing.Size(850, 550);
        this.MouseDown += (_, e) => GetForm().DragWindow(e);
        ((System.ComponentModel.ISupportInitialize)(this.imgHelpFile)).EndInit();
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.pnl_Username.ResumeLayout(false);
        this.pnl_Username.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.BrandPictureBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
