/*
 * Shows a WinForms panel that lists cleanup tasks with checkboxes and removes what the checked
 * ones found. StartProcessing builds ten CleanupTask rows, all checked and all sharing one
 * BackgroundWorker. It then runs AddTasksThatFoundFiles on a thread-pool thread, which marshals
 * back to the UI thread to add only tasks whose CanRevert is true and whose FileCount is above
 * zero. The remove button collects the checked tasks and hands them to the worker, whose DoWork
 * handler calls Execute on each in turn; Completed then drops the checked rows on success. Task
 * progress text reaches progressLabel through Invoke, and UpdateButtons keeps the three list
 * buttons in step with the checked count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using AV;
using AV.ListView;

/// <summary>
/// A single panel sized 850 by 550 at 96 DPI. Its window chrome (drag, exit, close, tray menu,
/// back) is forwarded to the BaseForm given by SetParentForm.
/// </summary>
public sealed class ItemListPanel : UserControl
{
    /// <summary>
    /// Created on the first StartProcessing and reused while not disposed; closed by the
    /// BeginInvoke callback once AddTasksThatFoundFiles has finished.
    /// </summary>
    private WaitDialog waitDialog;
    /// <summary>
    /// Built in InitializeComponent, not InitializeControls. Each row's Tag holds its CleanupTask,
    /// and the first column carries the checkbox.
    /// </summary>
    private GlacialList itemList;
    /// <summary>
    /// Null until SetParentForm is called. Owner() returns it unchecked, so StartProcessing and the
    /// back, exit, close, drag and help handlers throw NullReferenceException before then.
    /// </summary>
    private BaseForm parentForm;
    private IContainer components;
    private ActionButtonControl closeButton;
    private ActionButtonControl exitButton;
    private KryptonWrapLabel headerLabel;
    private KryptonWrapLabel titleLabel;
    private KryptonWrapLabel message1Label;
    private KryptonWrapLabel message2Label;
    private KryptonWrapLabel message3Label;
    private ScanButton selectAllButton;
    private ScanButton deselectAllButton;
    private ScanButton removeButton;
    private ScanButton backButton;
    /// <summary>
    /// Shared by every task built in StartProcessing and by the removal run started in Clear.
    /// StartProcessing's IsBusy check therefore also refuses a new scan while a removal is running.
    /// </summary>
    private BackgroundWorker worker;
    private PictureBox statusPicture;
    private KryptonWrapLabel progressLabel;
    public KryptonWrapLabel helpLabel;
    private GridLayoutPanel footerLayout;
    private FlowPanel captionPanel;
    public PictureBox iconPicture;
    public KryptonWrapLabel captionLabel;
    public Label footerLabel;

    public ItemListPanel()
    {
        // Both builders must run before the lines below. Those lines overwrite the placeholder
        // text InitializeControls gives each label, and they add columns to the list that
        // InitializeComponent creates.
        InitializeControls();
        InitializeComponent();

        titleLabel.Text = StringResources.LocalizedText340();
        headerLabel.Text = StringResources.LocalizedText341();
        message1Label.Text = StringResources.LocalizedText335();
        message2Label.Text = StringResources.LocalizedText346();
        message3Label.Text = StringResources.LocalizedText348();
        selectAllButton.Text = StringResources.LocalizedText310();
        deselectAllButton.Text = StringResources.LocalizedText041();
        removeButton.Text = StringResources.LocalizedText027();
        backButton.Text = StringResources.LocalizedText013();
        helpLabel.Text = StringResources.LocalizedText035();
        // Column widths are scaled by BaseForm.dpiScale like the list itself. At a scale of 1.5,
        // 250 and 514 become 375 and 771 pixels, and the int cast truncates any fraction.
        itemList.Columns.Add(StringResources.LocalizedText349(), (int)(250f * BaseForm.dpiScale));
        itemList.Columns.Add(StringResources.LocalizedText347(), (int)(514f * BaseForm.dpiScale));
        // Only the first column shows checkboxes. A row's checked state drives every button-enable
        // decision in this panel.
        itemList.Columns[0].CheckBoxes = true;

        // Runs last so its colors replace the ones set in InitializeControls.
        Localization();
    }

    /// <summary>
    /// Chains to the parameterless constructor first, so all built-in controls already exist. The
    /// ten given controls are then appended to Controls, which places them behind the earlier ones
    /// in z-order where they overlap, and d is hidden.
    /// </summary>
    public ItemListPanel(KryptonWrapLabel a, KryptonWrapLabel d, KryptonWrapLabel b, KryptonWrapLabel e, KryptonWrapLabel f, KryptonWrapLabel u, KryptonWrapLabel j, PictureBox z, KryptonBorderEdge edge1, KryptonBorderEdge edge2) : this()
    {
        this.Controls.Add(a);
        this.Controls.Add(d);
        this.Controls.Add(b);
        this.Controls.Add(e);
        this.Controls.Add(f);
        this.Controls.Add(u);
        this.Controls.Add(j);
        this.Controls.Add(z);
        this.Controls.Add(edge1);
        this.Controls.Add(edge2);
        d.Visible = false;
    }

    private void Localization()
    {
        // titleLabel gets the accent color, replacing the red from InitializeControls; the other
        // six labels get the theme's white.
        titleLabel.StateCommon.TextColor = ThemeColors.AccentTeal;
        headerLabel.StateCommon.TextColor =
        message1Label.StateCommon.TextColor =
        message2Label.StateCommon.TextColor =
        message3Label.StateCommon.TextColor =
        progressLabel.StateCommon.TextColor =
        helpLabel.StateCommon.TextColor = ThemeColors.BackgroundWhite;
    }

    public void StartProcessing()
    {
        // Runs before the busy check, so a call made while the worker runs still leaves remove off
        // until Completed calls UpdateButtons.
        removeButton.Enabled = false;

        if (worker.IsBusy)
            return;

        // The list is cleared before the new rows arrive. Rows are added later, only from
        // AddTasksThatFoundFiles, and only for tasks that found files.
        itemList.Items.Clear();
        progressLabel.Text = string.Empty;
        // Back is re-enabled only in the finally block of AddTasksThatFoundFiles, so the user
        // cannot leave while the scan is running.
        backButton.Enabled = false;

        // Every task gets the same worker and nothing else. Each call builds fresh task objects,
        // and the rows from the previous call are already gone from the list.
        var lockedFiles = new LockedFileScanner(worker);
        var backup = new BackupTask(worker);
        var fileScan = new FileScanWorker(worker);
        var deleteTemp = new DeleteTempFilesTask(worker);
        var import = new LocalAppDataCleanupTask(worker);
        var collectFiles = new CollectFilesTask(worker);
        var registryScan = new RegistryScanWorker(worker);
        var registryCleanup = new RegistryCleanupTask(worker);
        var tempCleanup = new TempCleanupWorker(worker);
        var tempFileCleanup = new TempFileCleanupTask(worker);

        // Each row follows one pattern: first-column text, checked from the start, the task stored
        // in Tag for AddTasksThatFoundFiles and Clear to read back, and a second-column
        // description.
        GLItem lockedFilesItem = new GLItem(StringResources.LocalizedText384());
        GlacialListExtensions.SetChecked(lockedFilesItem, true);
        lockedFilesItem.Tag = lockedFiles;
        lockedFilesItem.SubItems.Add(StringResources.LocalizedText387());

        GLItem backupItem = new GLItem(StringResources.LocalizedText394());
        GlacialListExtensions.SetChecked(backupItem, true);
        backupItem.Tag = backup;
        backupItem.SubItems.Add(StringResources.LocalizedText381());

        GLItem fileScanItem = new GLItem(StringResources.LocalizedText395());
        GlacialListExtensions.SetChecked(fileScanItem, true);
        fileScanItem.Tag = fileScan;
        fileScanItem.SubItems.Add(StringResources.LocalizedText418());

        GLItem deleteTempItem = new GLItem(StringResources.LocalizedText398());
        GlacialListExtensions.SetChecked(deleteTempItem, true);
        deleteTempItem.Tag = deleteTemp;
        deleteTempItem.SubItems.Add(StringResources.LocalizedText416());

        GLItem importItem = new GLItem(StringResources.LocalizedText413());
        GlacialListExtensions.SetChecked(importItem, true);
        importItem.Tag = import;
        importItem.SubItems.Add(StringResources.LocalizedText417());

        GLItem collectFilesItem = new GLItem(StringResources.LocalizedText414());
        GlacialListExtensions.SetChecked(collectFilesItem, true);
        collectFilesItem.Tag = collectFiles;
        collectFilesItem.SubItems.Add(StringResources.LocalizedText380());

        GLItem registryScanItem = new GLItem(StringResources.LocalizedText427());
        GlacialListExtensions.SetChecked(registryScanItem, true);
        registryScanItem.Tag = registryScan;
        registryScanItem.SubItems.Add(StringResources.LocalizedText383());

        GLItem registryCleanupItem = new GLItem(StringResources.LocalizedText433());
        GlacialListExtensions.SetChecked(registryCleanupItem, true);
        registryCleanupItem.Tag = registryCleanup;
        registryCleanupItem.SubItems.Add(StringResources.LocalizedText382());

        GLItem tempCleanupItem = new GLItem(StringResources.LocalizedText442());
        GlacialListExtensions.SetChecked(tempCleanupItem, true);
        tempCleanupItem.Tag = tempCleanup;
        tempCleanupItem.SubItems.Add(StringResources.LocalizedText419());

        GLItem tempFileCleanupItem = new GLItem(StringResources.LocalizedText374());
        GlacialListExtensions.SetChecked(tempFileCleanupItem, true);
        tempFileCleanupItem.Tag = tempFileCleanup;
        tempFileCleanupItem.SubItems.Add(StringResources.LocalizedText415());

        // The order here is the order in which rows are tested and, for those that qualify,
        // appended to the list.
        GLItem[] items = new[] { lockedFilesItem, backupItem, fileScanItem, deleteTempItem, importItem, collectFilesItem, registryScanItem, registryCleanupItem, tempCleanupItem, tempFileCleanupItem };

        // Both events of every task route to RefreshProgress, so progressLabel shows the most
        // recent text from any task, whichever event sent it.
        lockedFiles.AddProcessingHandler(OnTaskProcessing);
        lockedFiles.AddProcessedHandler(OnTaskProcessed);
        backup.AddProcessingHandler(OnTaskProcessing);
        backup.AddProcessedHandler(OnTaskProcessed);
        fileScan.AddProcessingHandler(OnTaskProcessing);
        fileScan.AddProcessedHandler(OnTaskProcessed);
        deleteTemp.AddProcessingHandler(OnTaskProcessing);
        deleteTemp.AddProcessedHandler(OnTaskProcessed);
        import.AddProcessingHandler(OnTaskProcessing);
        import.AddProcessedHandler(OnTaskProcessed);
        collectFiles.AddProcessingHandler(OnTaskProcessing);
        collectFiles.AddProcessedHandler(OnTaskProcessed);
        registryScan.AddProcessingHandler(OnTaskProcessing);
        registryScan.AddProcessedHandler(OnTaskProcessed);
        registryCleanup.AddProcessingHandler(OnTaskProcessing);
        registryCleanup.AddProcessedHandler(OnTaskProcessed);
        tempCleanup.AddProcessingHandler(OnTaskProcessing);
        tempCleanup.AddProcessedHandler(OnTaskProcessed);
        tempFileCleanup.AddProcessingHandler(OnTaskProcessing);
        tempFileCleanup.AddProcessedHandler(OnTaskProcessed);

        // The list is empty here, so with 0 checked of 0 rows all three list buttons turn off.
        // Remove and deselect stay off because 0 > 0 is false, and select-all because 0 < 0 is
        // false.
        UpdateButtons();

        Action<GLItem[]> action = AddTasksThatFoundFiles;
        // AddTasksThatFoundFiles runs on a thread-pool thread via the delegate's BeginInvoke. The
        // callback closes the wait dialog on the UI thread and then calls EndInvoke, so an exception
        // thrown inside AddTasksThatFoundFiles resurfaces there, after the dialog is already closed.
        action.BeginInvoke(items, delegate (IAsyncResult asyncResult)
        {
            // Invoke blocks this pool thread until the UI thread has closed the dialog and hidden
            // the overlay, so EndInvoke runs only after both.
            Invoke(new Action(delegate
            {
                waitDialog.Close();
                Owner().HideWaitOverlay();
            }));
            action.EndInvoke(asyncResult);
        }, action);

        // The overlay and dialog are shown after the background call has already been started.
        Owner().ShowWaitOverlay();

        // Close on a modeless form disposes it. After an earlier run has closed the dialog,
        // IsDisposed is true and a new one owned by the parent form is built; otherwise the
        // existing instance is shown again.
        if (waitDialog == null || waitDialog.IsDisposed)
            waitDialog = new WaitDialog(StringResources.LocalizedText113(), Owner());

        waitDialog.Show();
    }

    private void AddTasksThatFoundFiles(GLItem[] foundApplications)
    {
        // Runs on a thread-pool thread. Every touch of a control goes through Invoke, which blocks
        // until the UI thread has done the work, so rows appear in array order.
        try
        {
            // Sets the wait cursor on the panel; the finally block restores the default cursor
            // even if a task throws.
            Invoke(new Action(Wait));

            foreach (GLItem foundApplication in foundApplications)
            {
                // A Tag that is not a CleanupTask would throw InvalidCastException here, and the
                // finally block would still re-enable back.
                CleanupTask task = (CleanupTask)foundApplication.Tag;

                // CanRevert and FileCount run on this pool thread, not the UI thread. A task that
                // reports 0 files, or whose CanRevert is false, gets no row.
                if (task.CanRevert() && task.FileCount() > 0)
                    Invoke(new Action<GLItem>(AddRow), foundApplication);
            }
        }
        finally
        {
            // Restores state whether or not the loop finished. Select-all is not touched: every
            // added row is still checked, so the checked count equals the row count and the
            // disabled state UpdateButtons gave it earlier still fits.
            Invoke(new Action(delegate
            {
                Cursor = Cursors.Default;

                // Remove and deselect are only switched on here, never off; both were already off
                // from the earlier steps in StartProcessing.
                if (GlacialListExtensions.CountChecked(itemList) > 0)
                    removeButton.Enabled = true;

                if (itemList.Items.Count > 0)
                    deselectAllButton.Enabled = true;

                backButton.Enabled = true;
            }));
        }
    }

    /// <summary>
    /// Called from task code off the UI thread. Invoke blocks the caller until the label is
    /// updated, so progress text arrives in order. OnTaskProcessing does the same, for the other event.
    /// </summary>
    private void OnTaskProcessed(string headertext, CleanupTask scan)
    {
        Invoke(new TextSetter(RefreshProgress), headertext);
    }

    private void RefreshProgress(string headertext)
    {
        // Runs on the UI thread via Invoke. The empty string set in StartProcessing clears the
        // text before any task reports.
        progressLabel.Text = headertext;
    }

    private void OnTaskProcessing(string headertext, CleanupTask _)
    {
        Invoke(new TextSetter(RefreshProgress), headertext);
    }

    private BaseForm Owner()
    {
        return parentForm;
    }

    /// <summary>
    /// Must be called before StartProcessing or any window-chrome click; the panel never sets this
    /// field itself.
    /// </summary>
    public void SetParentForm(BaseForm parentForm)
    {
        this.parentForm = parentForm;
    }

    /// <summary>
    /// Wired to closeButton; asks the parent form to handle an exit request.
    /// </summary>
    private void eFormClose(object sender, EventArgs e)
    {
        Owner().OnExitRequested();
    }

    /// <summary>
    /// Wired to exitButton; forces the parent form to exit.
    /// </summary>
    private void eMaximize(object sender, EventArgs e)
    {
        Owner().ForceExit();
    }

    /// <summary>
    /// Wired to the panel's own MouseDown, so pressing on bare background drags the window. Presses
    /// on child controls go to those controls instead.
    /// </summary>
    private void MoveForm(object sender, MouseEventArgs e)
    {
        Owner().DragWindow(e);
    }

    private void Clear(object sender, EventArgs e)
    {
        // An unregistered copy whose trial has expired gets the registration dialog, and nothing
        // is removed. A registered copy always proceeds, whether or not the trial has expired.
        if (!Helper.Global.IsRegistered && Helper.Global.TrialExpired)
        {
            Owner().ShowRegistrationDialog();
            return;
        }

        // Tasks are gathered on the UI thread from the rows checked at this moment, in list order.
        // A Tag that is not a CleanupTask would be added as null through the as cast.
        List<CleanupTask> newTag = new List<CleanupTask>();
        foreach (GLItem row in itemList.Items)
        {
            if (GlacialListExtensions.IsChecked(row))
            {
                newTag.Add(row.Tag as CleanupTask);
            }
        }

        // Locks the list and all four buttons until Completed re-enables them. This also keeps a
        // second click from reaching RunWorkerAsync while the worker is busy, where it would throw
        // InvalidOperationException.
        itemList.Enabled = backButton.Enabled = selectAllButton.Enabled = deselectAllButton.Enabled = removeButton.Enabled = false;
        // The list travels as the DoWork argument, so DoUninstall works on this collected set of
        // tasks, not on the rows.
        worker.RunWorkerAsync(newTag);
    }

    private void DoUninstall(object sender, DoWorkEventArgs e)
    {
        // Runs on the worker thread. The first image is set synchronously through Invoke. The
        // second is posted with BeginInvoke without waiting, so execution starts at once and the
        // picture changes when the UI thread next processes messages.
        Invoke(new ImageSetter(OnLoadingPictureChanged), ImageResources.BitmapResource126());

        List<CleanupTask> newTag = e.Argument as List<CleanupTask>;

        BeginInvoke(new ImageSetter(OnLoadingPictureChanged), ImageResources.BitmapResource37());

        // Tasks execute one after another in list order. An exception from Execute ends the loop,
        // skips the remaining tasks and reaches Completed as e.Error.
        foreach (CleanupTask programs in newTag)
        {
            programs.Execute();
        }
    }

    private void OnLoadingPictureChanged(Image e)
    {
        // UI-thread target of both image updates sent from DoUninstall.
        statusPicture.Image = e;
    }

    /// <summary>
    /// After a run without error, rows still checked are treated as removed and dropped from the
    /// list. Rows that were unchecked stay, and can be removed later.
    /// </summary>
    private void Completed(object sender, RunWorkerCompletedEventArgs e)
    {
        // Raised after DoUninstall returns or throws. Restores the status image that
        // InitializeControls set at start.
        statusPicture.Image = ImageResources.BitmapResource123();

        // On failure the exception's message replaces the success text, so the error that stopped
        // the run stays visible.
        progressLabel.Text = e.Error == null ? StringResources.LocalizedText350() : e.Error.Message;
        // Remove is not re-enabled here; UpdateButtons decides it from the rows that are left.
        itemList.Enabled = true;
        backButton.Enabled = true;
        selectAllButton.Enabled = true;
        deselectAllButton.Enabled = true;

        // On error nothing is removed, not even rows whose tasks ran before the failing one.
        if (e.Error == null)
        {
            foreach (GLItem app in GlacialListExtensions.GetCheckedItems(itemList))
            {
                itemList.Items.Remove(app);
            }
        }

        // Example: with 3 rows of which 2 were checked, a clean run leaves 1 unchecked row. Remove
        // and deselect then turn off (0 checked), and select-all turns on (0 < 1).
        UpdateButtons();
    }

    private void Change_TextChanged(object sender, EventArgs e)
    {
        // Wired to deselectAllButton; unchecks every row through OnSelectAll.
        OnSelectAll(false);
    }

    private void OnSelectAll(bool select)
    {
        // Records whether any row actually flipped, so button states are recomputed only on a real
        // change. Select-all on a fully checked list, or either action on an empty list, leaves
        // the buttons as they are.
        bool changed = false;
        foreach (GLItem row in itemList.Items)
        {
            if (GlacialListExtensions.IsChecked(row) != select)
                changed = true;

            GlacialListExtensions.SetChecked(row, select);
        }

        if (changed)
            UpdateButtons();
    }

    private void ShowMenu(object sender, EventArgs e)
    {
        Owner().ShowTrayMenu();
    }

    private void itemList_MouseDown(object sender, MouseEventArgs e)
    {
        // Any press on the list recomputes the button states from whatever is checked at the time
        // of the press.
        UpdateButtons();
    }

    private void UpdateButtons()
    {
        // All three list buttons come from one count; back is never touched here. Example: 4 rows
        // with 1 checked enables all three, 4 of 4 disables select-all, and 0 of 4 leaves only
        // select-all on.
        int checkedCount = GlacialListExtensions.CountChecked(itemList);

        removeButton.Enabled = checkedCount > 0;
        selectAllButton.Enabled = checkedCount < itemList.Items.Count;
        deselectAllButton.Enabled = checkedCount > 0;
    }

    /// <summary>
    /// Creates and styles only the item list, then adds it after the controls from
    /// InitializeControls, so it lies behind them in z-order. Geometry is multiplied by
    /// BaseForm.dpiScale directly. At 1.5, rows are 36 pixels and the header 33, and the list sits
    /// at (52, 483) with size 1170 by 213, the cast truncating 52.5 to 52.
    /// </summary>
    private void InitializeComponent()
    {
        this.itemList = new GlacialList();

        this.itemList.AllowColumnResize = true;
        this.itemList.AllowMultiselect = false;
        this.itemList.AlternateBackground = Color.FromArgb(224, 224, 224);
        this.itemList.AlternatingColors = false;
        this.itemList.AutoHeight = false;
        this.itemList.BackColor = Color.White;
        this.itemList.BackgroundStretchToFit = true;
        this.itemList.BorderColor = Color.Black;
        this.itemList.BorderStyle = FlatStyle.Standard;
        this.itemList.BorderWidth = 0;
        this.itemList.CheckBoxChecked = ImageResources.BitmapResource35();
        this.itemList.CheckBoxUnchecked = ImageResources.BitmapResource36();
        this.itemList.CheckBoxUncheckedDisabled = ImageResources.BitmapResource36();
        this.itemList.ControlStyle = GLControlStyles.XP;
        this.itemList.ForeColor = Color.Black;
        this.itemList.FullRowSelect = true;
        this.itemList.GridColor = Color.FromArgb(240, 240, 240);
        this.itemList.GridLines = GLGridLines.gridVertical;
        this.itemList.GridLinesInHeader = false;
        this.itemList.GridLineStyle = GLGridLineStyles.gridSolid;
        this.itemList.GridLineWidth = 1f;
        this.itemList.GridTypes = GLGridTypes.gridNormal;
        this.itemList.HeaderFont = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.itemList.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.itemList.HeaderHeight = (int)(BaseForm.dpiScale * 22.0F);
        this.itemList.HeaderVisible = true;
        this.itemList.HeaderWordWrap = false;
        this.itemList.HotColumnTracking = false;
        this.itemList.HotItemTracking = true;
        this.itemList.HotTrackingColor = Color.SlateGray;
        this.itemList.HoverEvents = false;
        this.itemList.HoverTime = 1;
        this.itemList.ImageColumnAccending = ImageResources.BitmapResource142();
        this.itemList.ImageColumnDescending = ImageResources.BitmapResource141();
        this.itemList.ImageList = null;
        this.itemList.ItemHeight = (int)(BaseForm.dpiScale * 24.0F);
        this.itemList.ItemWordWrap = false;
        this.itemList.Location = new Point((int)(BaseForm.dpiScale * 35), (int)(BaseForm.dpiScale * 322));
        this.itemList.Name = StringTable.Get(679449147);
        this.itemList.RadioButton = false;
        this.itemList.RadioChecked = null;
        this.itemList.RadioUnchecked = null;
        this.itemList.RadioUncheckedDisabled = null;
        this.itemList.Selectable = false;
        this.itemList.SelectedTextColor = Color.Black;
        this.itemList.SelectionColor = Color.Lavender;
        this.itemList.ShowBorder = false;
        this.itemList.ShowFocusRect = false;
        this.itemList.Size = new Size((int)(BaseForm.dpiScale * 780), (int)(BaseForm.dpiScale * 142));
        this.itemList.SortType = SortTypes.InsertionSort;
        this.itemList.SuperFlatClickedColor = Color.LightBlue;
        this.itemList.SuperFlatHeaderColor = Color.White;
        this.itemList.TabIndex = 325;
        this.itemList.Text = StringTable.Get(679449147);
        this.itemList.Padding = new Padding((int)(BaseForm.dpiScale * 5), 0, 0, 0);
        this.itemList.MouseDown += itemList_MouseDown;

        this.SuspendLayout();
        this.Controls.Add(this.itemList);
        this.ResumeLayout();
    }

    protected override void Dispose(bool disposing)
    {
        // Child controls are disposed by base.Dispose through the Controls collection; components
        // is disposed only when it is non-null.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeControls()
    {
        // Builds every control except the list. The fixed coordinates here are in 96-DPI units,
        // declared by AutoScaleDimensions and AutoScaleMode.Dpi near the end, rather than
        // multiplied by BaseForm.dpiScale like the list.
        this.headerLabel = new KryptonWrapLabel();
        this.titleLabel = new KryptonWrapLabel();
        this.message1Label = new KryptonWrapLabel();
        this.message2Label = new KryptonWrapLabel();
        this.message3Label = new KryptonWrapLabel();
        this.worker = new BackgroundWorker();
        this.statusPicture = new PictureBox();
        this.progressLabel = new KryptonWrapLabel();
        this.backButton = new ScanButton();
        this.removeButton = new ScanButton();
        this.deselectAllButton = new ScanButton();
        this.selectAllButton = new ScanButton();
        this.exitButton = new ActionButtonControl();
        this.closeButton = new ActionButtonControl();
        this.helpLabel = new KryptonWrapLabel();
        this.footerLayout = new GridLayoutPanel();
        this.captionPanel = new FlowPanel();
        this.iconPicture = new PictureBox();
        this.captionLabel = new KryptonWrapLabel();
        this.footerLabel = new Label();
        ((ISupportInitialize)(this.statusPicture)).BeginInit();
        this.footerLayout.SuspendLayout();
        this.captionPanel.SuspendLayout();
        ((ISupportInitialize)(this.iconPicture)).BeginInit();
        this.SuspendLayout();

        this.headerLabel.AutoEllipsis = true;
        this.headerLabel.AutoSize = false;
        this.headerLabel.Font = new Font(StringTable.Get(679453168), 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.headerLabel.ForeColor = Color.White;
        this.headerLabel.Location = new Point(0, 114);
        this.headerLabel.Name = StringTable.Get(679422128);
        this.headerLabel.Size = new Size(850, 36);
        this.headerLabel.StateCommon.Font = new Font(StringTable.Get(679453168), 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.headerLabel.StateCommon.TextColor = Color.White;
        // Placeholder text; the constructor replaces it with a localized string, as it does for
        // the other labels.
        this.headerLabel.Text = StringTable.Get(679422124);
        this.headerLabel.TextAlign = ContentAlignment.TopCenter;

        this.titleLabel.AutoEllipsis = true;
        this.titleLabel.AutoSize = false;
        this.titleLabel.Font = new Font(StringTable.Get(679453168), 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.titleLabel.ForeColor = Color.FromArgb(255, 84, 84);
        this.titleLabel.Location = new Point(125, 80);
        this.titleLabel.Name = StringTable.Get(679422175);
        this.titleLabel.Size = new Size(600, 24);
        this.titleLabel.StateCommon.Font = new Font(StringTable.Get(679453168), 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.titleLabel.StateCommon.TextColor = Color.FromArgb(255, 84, 84);
        this.titleLabel.Text = StringTable.Get(679422003);
        this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;

        this.message1Label.AutoEllipsis = true;
        this.message1Label.AutoSize = false;
        this.message1Label.Font = new Font(StringTable.Get(679453168), 13F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.message1Label.ForeColor = Color.White;
        this.message1Label.Location = new Point(225, 206);
        this.message1Label.Name = StringTable.Get(679422227);
        this.message1Label.Size = new Size(400, 23);
        this.message1Label.StateCommon.Font = new Font(StringTable.Get(679453168), 13F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.message1Label.StateCommon.TextColor = Color.White;
        this.message1Label.Text = StringTable.Get(679422216);
        this.message1Label.TextAlign = ContentAlignment.MiddleCenter;

        this.message2Label.AutoEllipsis = true;
        this.message2Label.AutoSize = false;
        this.message2Label.Font = new Font(StringTable.Get(679453168), 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.message2Label.ForeColor = Color.White;
        this.message2Label.Location = new Point(0, 234);
        this.message2Label.Name = StringTable.Get(679422490);
        this.message2Label.Size = new Size(850, 60);
        this.message2Label.StateCommon.Font = new Font(StringTable.Get(679453168), 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.message2Label.StateCommon.TextColor = Color.White;
        this.message2Label.Text = StringTable.Get(679422478);
        this.message2Label.TextAlign = ContentAlignment.TopCenter;

        this.message3Label.AutoEllipsis = true;
        this.message3Label.AutoSize = false;
        this.message3Label.Font = new Font(StringTable.Get(679453168), 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.message3Label.ForeColor = Color.White;
        this.message3Label.Location = new Point(35, 300);
        this.message3Label.Name = StringTable.Get(679470348);
        this.message3Label.Size = new Size(500, 20);
        this.message3Label.StateCommon.Font = new Font(StringTable.Get(679453168), 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.message3Label.StateCommon.TextColor = Color.White;
        this.message3Label.Text = StringTable.Get(679423384);
        this.message3Label.TextAlign = ContentAlignment.MiddleLeft;

        this.worker.WorkerSupportsCancellation = true;
        // DoWork runs on a pool thread. RunWorkerCompleted runs on the thread that started the
        // run, which is the UI thread when Clear is triggered by a click.
        this.worker.DoWork += DoUninstall;
        this.worker.RunWorkerCompleted += Completed;

        this.statusPicture.BackColor = Color.Transparent;
        this.statusPicture.BackgroundImageLayout = ImageLayout.Center;
        // The same image Completed restores after each removal run.
        this.statusPicture.Image = ImageResources.BitmapResource123();
        this.statusPicture.Location = new Point(405, 160);
        this.statusPicture.Name = StringTable.Get(679423456);
        this.statusPicture.Size = new Size(40, 40);
        this.statusPicture.SizeMode = PictureBoxSizeMode.StretchImage;
        this.statusPicture.TabIndex = 293;
        this.statusPicture.TabStop = false;

        this.progressLabel.AutoEllipsis = true;
        this.progressLabel.AutoSize = false;
        this.progressLabel.Font = new Font(StringTable.Get(679453168), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.progressLabel.ForeColor = Color.White;
        this.progressLabel.Location = new Point(0, 270);
        this.progressLabel.Name = StringTable.Get(679423442);
        this.progressLabel.Size = new Size(850, 20);
        this.progressLabel.StateCommon.Font = new Font(StringTable.Get(679453168), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.progressLabel.StateCommon.TextColor = Color.White;
        // No text is set here; StartProcessing clears the label and the task events fill it.
        this.progressLabel.TextAlign = ContentAlignment.TopCenter;

        // The four bottom buttons share one look and differ only in position, tab index and
        // handler. Select-all, deselect-all and remove sit 140 pixels apart at x 35, 175 and 315,
        // and back stands alone at 715.
        this.backButton.SetTextColor(Color.White);
        this.backButton.SetDisabledTextColor(Color.Gainsboro);
        this.backButton.Font = new Font(StringTable.Get(679453168), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.backButton.SetDisabledImage(ImageResources.BitmapResource117());
        this.backButton.SetNormalImage(ImageResources.BitmapResource18());
        this.backButton.SetPressedImage(ImageResources.BitmapResource19());
        this.backButton.SetTrackingImage(ImageResources.BitmapResource20());
        this.backButton.Location = new Point(715, 470);
        this.backButton.Name = StringTable.Get(679449108);
        this.backButton.Size = new Size(100, 25);
        this.backButton.TabIndex = 285;
        // Back returns the parent form to its Tools view.
        this.backButton.AddBtnClickHandler((sender, e) => Owner().ShowView(NavigationTarget.Tools));

        this.removeButton.SetTextColor(Color.White);
        this.removeButton.SetDisabledTextColor(Color.Gainsboro);
        this.removeButton.Font = new Font(StringTable.Get(679453168), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.removeButton.SetDisabledImage(ImageResources.BitmapResource117());
        this.removeButton.SetNormalImage(ImageResources.BitmapResource18());
        this.removeButton.SetPressedImage(ImageResources.BitmapResource19());
        this.removeButton.SetTrackingImage(ImageResources.BitmapResource20());
        this.removeButton.Location = new Point(315, 470);
        this.removeButton.Name = StringTable.Get(679423428);
        this.removeButton.Size = new Size(100, 25);
        this.removeButton.TabIndex = 284;
        // Remove starts Clear, which hands the checked tasks to the worker.
        this.removeButton.AddBtnClickHandler(Clear);

        this.deselectAllButton.SetTextColor(Color.White);
        this.deselectAllButton.SetDisabledTextColor(Color.Gainsboro);
        this.deselectAllButton.Font = new Font(StringTable.Get(679453168), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.deselectAllButton.SetDisabledImage(ImageResources.BitmapResource117());
        this.deselectAllButton.SetNormalImage(ImageResources.BitmapResource18());
        this.deselectAllButton.SetPressedImage(ImageResources.BitmapResource19());
        this.deselectAllButton.SetTrackingImage(ImageResources.BitmapResource20());
        this.deselectAllButton.Location = new Point(175, 470);
        this.deselectAllButton.Name = StringTable.Get(679423290);
        this.deselectAllButton.Size = new Size(100, 25);
        this.deselectAllButton.TabIndex = 283;
        // Deselect-all routes through Change_TextChanged to OnSelectAll(false).
        this.deselectAllButton.AddBtnClickHandler(Change_TextChanged);

        this.selectAllButton.SetTextColor(Color.White);
        this.selectAllButton.SetDisabledTextColor(Color.Gainsboro);
        this.selectAllButton.Font = new Font(StringTable.Get(679453168), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.selectAllButton.SetDisabledImage(ImageResources.BitmapResource117());
        this.selectAllButton.SetNormalImage(ImageResources.BitmapResource18());
        this.selectAllButton.SetPressedImage(ImageResources.BitmapResource19());
        this.selectAllButton.SetTrackingImage(ImageResources.BitmapResource20());
        this.selectAllButton.Location = new Point(35, 470);
        this.selectAllButton.Name = StringTable.Get(679449201);
        this.selectAllButton.Size = new Size(100, 25);
        this.selectAllButton.TabIndex = 282;
        this.selectAllButton.AddBtnClickHandler((sender, e) => OnSelectAll(true));

        this.exitButton.BackColor = Color.Transparent;
        this.exitButton.Cursor = Cursors.Hand;
        this.exitButton.Location = new Point(775, 0);
        this.exitButton.Name = StringTable.Get(679449431);
        this.exitButton.Size = new Size(30, 20);
        this.exitButton.TabIndex = 9;
        this.exitButton.AddBtnClickHandler(eMaximize);

        this.closeButton.BackColor = Color.Transparent;
        this.closeButton.Cursor = Cursors.Hand;
        this.closeButton.Location = new Point(805, 0);
        this.closeButton.Name = StringTable.Get(679449410);
        this.closeButton.Size = new Size(45, 20);
        this.closeButton.TabIndex = 8;
        this.closeButton.AddBtnClickHandler(eFormClose);

        this.helpLabel.AutoSize = false;
        this.helpLabel.Cursor = Cursors.Hand;
        this.helpLabel.Font = new Font(StringTable.Get(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.helpLabel.ForeColor = Color.White;
        this.helpLabel.Location = new Point(640, 515);
        this.helpLabel.Name = StringTable.Get(679449538);
        this.helpLabel.Size = new Size(60, 30);
        this.helpLabel.StateCommon.Font = new Font(StringTable.Get(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.helpLabel.StateCommon.TextColor = Color.White;
        this.helpLabel.Text = StringTable.Get(679454416);
        this.helpLabel.TextAlign = ContentAlignment.MiddleLeft;
        // Clicking the help text opens the parent form's tray menu.
        this.helpLabel.Click += ShowMenu;

        // One column and two rows: captionPanel with icon and caption on top, footerLabel beneath.
        // The right anchor keeps it a fixed distance from the panel's right edge.
        this.footerLayout.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        this.footerLayout.AutoSize = true;
        this.footerLayout.BackColor = Color.Transparent;
        this.footerLayout.ColumnCount = 1;
        this.footerLayout.ColumnStyles.Add(new ColumnStyle());
        this.footerLayout.Controls.Add(this.captionPanel, 0, 0);
        this.footerLayout.Controls.Add(this.footerLabel, 0, 1);
        this.footerLayout.Location = new Point(435, 10);
        this.footerLayout.Margin = new Padding(0);
        this.footerLayout.Name = StringTable.Get(679449266);
        this.footerLayout.RowCount = 2;
        this.footerLayout.RowStyles.Add(new RowStyle());
        this.footerLayout.RowStyles.Add(new RowStyle());
        this.footerLayout.Size = new Size(340, 40);
        this.footerLayout.TabIndex = 436;

        this.captionPanel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.captionPanel.AutoSize = true;
        this.captionPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.captionPanel.BackColor = Color.Transparent;
        this.captionPanel.Controls.Add(this.iconPicture);
        this.captionPanel.Controls.Add(this.captionLabel);
        this.captionPanel.Location = new Point(0, 0);
        this.captionPanel.Margin = new Padding(0);
        this.captionPanel.Name = StringTable.Get(679449243);
        this.captionPanel.Size = new Size(340, 20);
        this.captionPanel.TabIndex = 412;

        this.iconPicture.Image = ImageResources.BitmapResource79();
        this.iconPicture.Location = new Point(0, 0);
        this.iconPicture.Margin = new Padding(0);
        this.iconPicture.Name = StringTable.Get(679449224);
        this.iconPicture.Size = new Size(20, 20);
        this.iconPicture.SizeMode = PictureBoxSizeMode.AutoSize;
        this.iconPicture.TabIndex = 0;
        this.iconPicture.TabStop = false;

        this.captionLabel.Anchor = AnchorStyles.Left;
        this.captionLabel.Font = new Font(StringTable.Get(679453168), 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.captionLabel.ForeColor = Color.White;
        this.captionLabel.Location = new Point(20, 0);
        this.captionLabel.Margin = new Padding(0);
        this.captionLabel.Name = StringTable.Get(679449334);
        this.captionLabel.Size = new Size(0, 20);
        this.captionLabel.StateCommon.Font = new Font(StringTable.Get(679453168), 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.captionLabel.StateCommon.TextColor = Color.White;
        this.captionLabel.TextAlign = ContentAlignment.MiddleLeft;

        this.footerLabel.AutoSize = true;
        this.footerLabel.Font = new Font(StringTable.Get(679453168), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.footerLabel.ForeColor = Color.White;
        this.footerLabel.Location = new Point(20, 20);
        // The 20-pixel left margin lines footerLabel up under the caption text, which follows the
        // 20-pixel-wide icon.
        this.footerLabel.Margin = new Padding(20, 0, 0, 0);
        this.footerLabel.Name = StringTable.Get(679449316);
        this.footerLabel.Size = new Size(0, 18);
        this.footerLabel.TabIndex = 413;

        // Declares the layout above as based on 96 DPI, so WinForms scales it on displays with
        // other DPI settings.
        this.AutoScaleDimensions = new SizeF(96F, 96F);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.BackgroundImage = ImageResources.BitmapResource77();
        this.BackgroundImageLayout = ImageLayout.Stretch;
        // Controls added earlier sit in front where they overlap. The list, added later in
        // InitializeComponent, ends up behind all of these.
        this.Controls.Add(this.footerLayout);
        this.Controls.Add(this.helpLabel);
        this.Controls.Add(this.progressLabel);
        this.Controls.Add(this.statusPicture);
        this.Controls.Add(this.message3Label);
        this.Controls.Add(this.backButton);
        this.Controls.Add(this.removeButton);
        this.Controls.Add(this.deselectAllButton);
        this.Controls.Add(this.selectAllButton);
        this.Controls.Add(this.exitButton);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.message2Label);
        this.Controls.Add(this.message1Label);
        this.Controls.Add(this.headerLabel);
        this.Controls.Add(this.titleLabel);
        this.DoubleBuffered = true;
        this.Name = StringTable.Get(679423249);
        this.Size = new Size(850, 550);
        // Presses on bare panel background are passed to MoveForm, which drags the window.
        this.MouseDown += MoveForm;
        ((ISupportInitialize)(this.statusPicture)).EndInit();
        this.footerLayout.ResumeLayout(false);
        this.footerLayout.PerformLayout();
        this.captionPanel.ResumeLayout(false);
        this.captionPanel.PerformLayout();
        ((ISupportInitialize)(this.iconPicture)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void Wait()
    {
        // Called through Invoke from AddTasksThatFoundFiles; that method's finally block resets
        // the cursor to the default.
        Cursor = Cursors.WaitCursor;
    }

    /// <summary>
    /// Runs on the UI thread via Invoke from AddTasksThatFoundFiles, adding one row for a task that
    /// found files.
    /// </summary>
    private void AddRow(GLItem item)
    {
        itemList.Items.Add(item);
    }

    /// <summary>
    /// Typed delegates for Control.Invoke and BeginInvoke, which take a Delegate plus arguments.
    /// ImageSetter carries images from DoUninstall, and TextSetter carries progress text from the
    /// task events.
    /// </summary>
    private delegate void ImageSetter(Image image);

    private delegate void TextSetter(string text);
}
