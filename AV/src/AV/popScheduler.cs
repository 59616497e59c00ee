/*
 * Builds the add/edit dialog for one scheduled scan. It gathers the scan type, the time of day,
 * the weekdays and an enabled flag, then packs them into a ScanTask. The first constructor
 * localizes and scales the controls, clears the day boxes and wires the day handlers; the second
 * layers a stored ScanTask on top of that. The scan-option handlers and the file-list button
 * update _scanTypeChanged, _idChanged and _scanGuid. btnSave_Click reads these to pick the Guid
 * written into the task arguments, checks the file list and time clashes, then either sets
 * DialogResult to OK or sets TaskReplaced.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Microsoft.Win32.TaskScheduler;
using Helper;
using AvSrvEngine;

namespace AV
{
    /// <summary>
    /// Add/edit dialog for one scheduled scan. The caller reads GetScanTask() and TaskReplaced
    /// after the dialog closes.
    /// </summary>
    public sealed class popScheduler : Form
    {
        /// <summary>
        /// Id of the schedule slot this dialog edits. It is copied unchanged into the saved task.
        /// </summary>
        private int _myScheduleId;
        /// <summary>
        /// Scan id used in task arguments and in the file-list path. It is empty until an existing
        /// task is loaded, a list is chosen, or Save makes one.
        /// </summary>
        private Guid _scanGuid;
        /// <summary>
        /// Scan type of the task being edited, as a Strings value. It is null for a new task.
        /// </summary>
        private string _scanType;
        /// <summary>
        /// Written by all three scan-option CheckedChanged handlers: it becomes true when the
        /// option that just toggled matches the loaded _scanType. Only btnSave_Click reads it, to
        /// decide whether the existing _scanGuid is kept.
        /// </summary>
        private bool _scanTypeChanged;
        /// <summary>
        /// Set on Save when the chosen time clashed and the task was removed instead of saved.
        /// </summary>
        public bool TaskReplaced;
        /// <summary>
        /// Set true only when the folder-list dialog returns OK, and never cleared in this class.
        /// Together with _scanTypeChanged, it lets Save reuse the list id just chosen.
        /// </summary>
        private bool _idChanged;
        private KryptonCheckBox[] myChecks;
        /// <summary>
        /// Owner passed to both constructors. It is set once through SetParentForm and is used as
        /// the owner of every MessageDialog shown from Save.
        /// </summary>
        private BaseForm parent;
        /// <summary>
        /// Result returned by GetScanTask. It is null until Save is first clicked, and each click
        /// replaces it.
        /// </summary>
        private ScanTask myTask;
        private IContainer components;
        /// <summary>
        /// Close button for the borderless form. Its click handler sets DialogResult to Cancel, the
        /// same as btnCancel.
        /// </summary>
        private ActionButtonControl mybtnCloseWindow;
        private KryptonCheckBox accTaskOn;
        private KryptonWrapLabel lblScanHome;
        private KryptonWrapLabel lblScanFolder;
        private KryptonWrapLabel lblSelectTime;
        private KryptonRadioButton optScanFiles;
        private KryptonRadioButton optHome;
        private KryptonRadioButton optFull;
        private KryptonWrapLabel lblScanType;
        private ScanButton btnOpenFileSelect;
        private KryptonWrapLabel lblFolder;
        private KryptonWrapLabel lblSelectDays;
        private KryptonCheckBox chkMonday;
        private KryptonCheckBox chkTuesday;
        private KryptonCheckBox chkWednesday;
        private KryptonCheckBox chkThursday;
        private KryptonCheckBox chkFriday;
        private KryptonCheckBox chkSaturday;
        private KryptonCheckBox chkSunday;
        private ScanButton btnCancel;
        private ScanButton btnSave;
        private KryptonDateTimePicker dtDate;
        private KryptonWrapLabel lblAddUpdateScheduledScan;
        /// <summary>
        /// Holds the three scan options and their labels in one row of six columns, with each
        /// option beside its label.
        /// </summary>
        private DoubleBufferedTablePanel myKryptonTableLayoutPanel1;

        /// <summary>
        /// InitializeComponent must run first because it creates every control used below. The
        /// localized strings then replace the designer's placeholder texts.
        /// </summary>
        public popScheduler(int scheduleid, BaseForm bas)
        {
            InitializeComponent();
            Icon = ImageResources.IconResource59();
            lblAddUpdateScheduledScan.Text = StringResources.LocalizedText308();
            lblScanHome.Text = StringResources.LocalizedText306();
            lblScanType.Text = StringResources.LocalizedText262();
            lblSelectTime.Text = StringResources.LocalizedText054();
            lblScanFolder.Text = StringResources.LocalizedText051();
            btnOpenFileSelect.Text = StringResources.LocalizedText305();
            lblFolder.Text = StringResources.LocalizedText309();
            lblSelectDays.Text = StringResources.LocalizedText307();
            chkMonday.Text = StringResources.LocalizedText143();
            chkTuesday.Text = StringResources.LocalizedText368();
            chkWednesday.Text = StringResources.LocalizedText452();
            chkThursday.Text = StringResources.LocalizedText332();
            chkFriday.Text = StringResources.LocalizedText075();
            chkSaturday.Text = StringResources.LocalizedText272();
            chkSunday.Text = StringResources.LocalizedText329();
            btnSave.Text = StringResources.LocalizedText148();
            btnCancel.Text = StringResources.LocalizedText042();
            // resizing all buttons to DPI
            ComputeToScreen();

            //Unchecking all day checkboxes on popup box to start off
            KryptonCheckBox[] allcheckboxes = { chkMonday, chkTuesday, chkWednesday, chkThursday, chkFriday, chkSaturday, chkSunday };
            // The designer starts every day checked. They are cleared here before the handler is
            // attached, so no state-change events fire during construction.
            foreach (var allcheckbox in allcheckboxes)
            {
                allcheckbox.Checked = false;
            }

            // From here on, any day change re-evaluates whether Save is allowed.
            foreach (var allcheckbox in allcheckboxes)
            {
                allcheckbox.CheckStateChanged += CheckBox_CheckStateChanged;
            }

            _myScheduleId = scheduleid;
            // Every MessageDialog raised later is owned by this form, so it must be set before
            // Save can be clicked.
            SetParentForm(bas);
        }

        /// <summary>
        /// Chains to the first constructor, so the day handlers are already attached here. Each day
        /// assignment below therefore fires CheckBox_CheckStateChanged and updates btnSave.Enabled
        /// immediately.
        /// </summary>
        public popScheduler(ScanTask scheduledscan, BaseForm bas)
            : this(scheduledscan.ScheduleID, bas)
        {
            //create a pop up box for a scheduled scan task
            accTaskOn.Checked = scheduledscan.Enabled;
            // _scanType is assigned before the option is checked, because checking an option fires
            // the CheckedChanged handlers. Those handlers compare against _scanType. If no type
            // matches, _scanType stays null and the designer default (full) remains checked.
            if (scheduledscan.ScanType.ScanToPerform == ScanTypes.Full)
            {
                _scanType = Strings.FullTimeProtectionServer;
                optFull.Checked = true;
            }
            else if (scheduledscan.ScanType.ScanToPerform == ScanTypes.NoScan)
            {
                // A stored NoScan type is read back as the home-folder scan, which mirrors how
                // Save writes optHome as ScanTypes.NoScan.
                _scanType = Strings.HomeFolder;
                optHome.Checked = true;
            }
            else if (scheduledscan.ScanType.ScanToPerform == ScanTypes.Selected)
            {
                _scanType = Strings.OpenFileList;
                optScanFiles.Checked = true;
            }
            // The picker shows only the time, but the full stored DateTime is kept in Value.
            dtDate.Value = scheduledscan.StartDt;

            chkMonday.Checked = scheduledscan.Monday;
            chkTuesday.Checked = scheduledscan.Tuesday;
            chkWednesday.Checked = scheduledscan.Wednesday;
            chkThursday.Checked = scheduledscan.Thursday;
            chkFriday.Checked = scheduledscan.Friday;
            chkSaturday.Checked = scheduledscan.Saturday;
            chkSunday.Checked = scheduledscan.Sunday;
            // The id is recovered from the stored argument string so an unchanged file list keeps
            // pointing at the same list file.
            _scanGuid = ScheduledTasks.ParseGuid(scheduledscan.Arguments);
        }


        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleParam = base.CreateParams;
                // WS_EX_COMPOSITED paints the whole window with double buffering to cut flicker on
                // the borderless, image-backed form.
                handleParam.ExStyle |= BaseForm.NativeWindowMethods.WsExComposited;
                return handleParam;
            }
        }


        // resizing all checkboxes by DPI
        private void ComputeToScreen()
        {
            // Positions and sizes are the designer values times dpiScale, truncated to int. For
            // example, at a scale of 1.5, 54 and 124 become 81 and 186.
            accTaskOn.Location = new Point((int)(BaseForm.dpiScale * 54), (int)(BaseForm.dpiScale * 124));
            // AutoSize is turned off after each size is set, so the scaled Size stays fixed and is
            // not recomputed from the control content.
            accTaskOn.Size = new Size((int)(BaseForm.dpiScale * 21), (int)(BaseForm.dpiScale * 15));
            accTaskOn.AutoSize = false;
            optScanFiles.Location = new Point((int)(BaseForm.dpiScale * 409), (int)(BaseForm.dpiScale * 158));
            optScanFiles.Size = new Size((int)(BaseForm.dpiScale * 21), (int)(BaseForm.dpiScale * 15));
            optScanFiles.AutoSize = false;
            optHome.Location = new Point((int)(BaseForm.dpiScale * 222), (int)(BaseForm.dpiScale * 158));
            optHome.Size = new Size((int)(BaseForm.dpiScale * 21), (int)(BaseForm.dpiScale * 15));
            optHome.AutoSize = false;
            optFull.Location = new Point((int)(BaseForm.dpiScale * 35), (int)(BaseForm.dpiScale * 158));
            optFull.Size = new Size((int)(BaseForm.dpiScale * 21), (int)(BaseForm.dpiScale * 15));
            optFull.AutoSize = false;
            chkMonday.Location = new Point((int)(BaseForm.dpiScale * 60), (int)(BaseForm.dpiScale * 311));
            chkMonday.Size = new Size((int)(BaseForm.dpiScale * 130), (int)(BaseForm.dpiScale * 22));
            chkMonday.AutoSize = false;
            chkTuesday.Location = new Point((int)(BaseForm.dpiScale * 191), (int)(BaseForm.dpiScale * 311));
            chkTuesday.Size = new Size((int)(BaseForm.dpiScale * 130), (int)(BaseForm.dpiScale * 22));
            chkTuesday.AutoSize = false;
            chkWednesday.Location = new Point((int)(BaseForm.dpiScale * 322), (int)(BaseForm.dpiScale * 311));
            chkWednesday.Size = new Size((int)(BaseForm.dpiScale * 130), (int)(BaseForm.dpiScale * 22));
            chkWednesday.AutoSize = false;
            chkThursday.Location = new Point((int)(BaseForm.dpiScale * 60), (int)(BaseForm.dpiScale * 358));
            chkThursday.Size = new Size((int)(BaseForm.dpiScale * 130), (int)(BaseForm.dpiScale * 22));
            chkThursday.AutoSize = false;
            chkFriday.Location = new Point((int)(BaseForm.dpiScale * 191), (int)(BaseForm.dpiScale * 358));
            chkFriday.Size = new Size((int)(BaseForm.dpiScale * 130), (int)(BaseForm.dpiScale * 22));
            chkFriday.AutoSize = false;
            chkSaturday.Location = new Point((int)(BaseForm.dpiScale * 322), (int)(BaseForm.dpiScale * 358));
            chkSaturday.Size = new Size((int)(BaseForm.dpiScale * 130), (int)(BaseForm.dpiScale * 22));
            chkSaturday.AutoSize = false;
            chkSunday.Location = new Point((int)(BaseForm.dpiScale * 453), (int)(BaseForm.dpiScale * 358));
            chkSunday.Size = new Size((int)(BaseForm.dpiScale * 130), (int)(BaseForm.dpiScale * 22));
            chkSunday.AutoSize = false;


            // The theme colour replaces the designer's White on every label, and the day
            // checkboxes below get the same colour for their short text.
            lblAddUpdateScheduledScan.StateCommon.TextColor = ThemeColors.BackgroundWhite;
            lblScanType.StateCommon.TextColor = ThemeColors.BackgroundWhite;
            lblFolder.StateCommon.TextColor = ThemeColors.BackgroundWhite;
            lblSelectDays.StateCommon.TextColor = ThemeColors.BackgroundWhite;
            lblSelectTime.StateCommon.TextColor = ThemeColors.BackgroundWhite;
            lblScanFolder.StateCommon.TextColor = ThemeColors.BackgroundWhite;
            lblScanHome.StateCommon.TextColor = ThemeColors.BackgroundWhite;

            chkMonday.StateCommon.ShortText.Color1 = ThemeColors.BackgroundWhite;
            chkTuesday.StateCommon.ShortText.Color1 = ThemeColors.BackgroundWhite;
            chkWednesday.StateCommon.ShortText.Color1 = ThemeColors.BackgroundWhite;
            chkThursday.StateCommon.ShortText.Color1 = ThemeColors.BackgroundWhite;
            chkFriday.StateCommon.ShortText.Color1 = ThemeColors.BackgroundWhite;
            chkSaturday.StateCommon.ShortText.Color1 = ThemeColors.BackgroundWhite;
            chkSunday.StateCommon.ShortText.Color1 = ThemeColors.BackgroundWhite;
        }

        /// <summary>
        /// Used by btnSave_Click as the owner of its warning dialogs.
        /// </summary>
        public BaseForm GetParentForm()
        {
            return parent;
        }

        private void SetParentForm(BaseForm bas)
        {
            parent = bas;
        }

        /// <summary>
        /// Setting DialogResult closes a modally shown form. myTask is left as it was, so the
        /// caller should check the result before calling GetScanTask.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Returns null if Save was never clicked. After a clash it returns a fully built task that
        /// was removed rather than saved, so callers should check DialogResult and TaskReplaced
        /// first.
        /// </summary>
        public ScanTask GetScanTask()
        {
            return myTask;
        }

        private void SetScanTask(ScanTask value)
        {
            myTask = value;
        }

        /// <summary>
        /// Runs the save in three steps: choose the scan id, fill a fresh ScanTask from the
        /// controls, then check for a time clash. It returns early and keeps the dialog open when
        /// no option is checked or the file list is missing.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Reset on every click so a prior conflict does not leak into this save.
            TaskReplaced = false;

            // A new ScanTask is built on every click. Earlier results are discarded.
            SetScanTask(new ScanTask(false));
            // An existing scan id is kept only when the dialog was opened on a stored task and
            // then the scan type flag or the file-list id changed. In every other case a fresh
            // Guid is made, so the arguments and the file-list path below use a new id.
            if (_scanGuid != Guid.Empty && (_scanTypeChanged | _idChanged))
            {
                GetScanTask().Guid = _scanGuid;
            }
            else
            {
                // Example: a new task has an empty _scanGuid, so this branch runs. The task's own
                // Guid is left at whatever ScanTask(false) gives it, while the arguments and file
                // path use the new value.
                _scanGuid = Guid.NewGuid();
            }

            //Put the data in the ScanTask
            GetScanTask().ScheduleID = _myScheduleId;
            // The picker's full DateTime is stored, including its date part, even though the
            // dialog only lets the user change the time.
            GetScanTask().StartDt = dtDate.Value;
            // Arguments are the scan prefix, then the type constant, then the Guid. For a full
            // scan that is CONST_TASK_SCAN_ARGS + CONST_FULLSCAN + id, which
            // ScheduledTasks.ParseGuid reads back when the task is edited.
            string operatingString = ScheduledTasks.CONST_TASK_SCAN_ARGS;

            // The options are tested in the order full, home, file list, and the first checked one
            // decides the scan type and argument suffix.
            if (optFull.Checked)
            {
                GetScanTask().ScanType = new ScanType(ScanTypes.Full); //runs full scan
                operatingString += ScheduledTasks.CONST_FULLSCAN + _scanGuid;
            }
            else if (optHome.Checked)
            {
                GetScanTask().ScanType = new ScanType(ScanTypes.NoScan); //runs home scan
                operatingString += ScheduledTasks.CONST_HOMESCAN + _scanGuid;
            }
            else if (optScanFiles.Checked)
            {
                // Concatenating a Guid uses its default hyphenated text form, so the list file is
                // the prefix followed directly by that text.
                string TaskScanFilePath = Helper.Helper.ScanFolderListFileSchedulerPrefix;
                // The file-list scan needs a list file at the scheduler prefix plus the scan Guid.
                // If it is missing, the message is shown and the dialog stays open. myTask has
                // already been replaced by a half-filled task at that point.
                if (File.Exists(TaskScanFilePath + _scanGuid))
                {
                    GetScanTask().ScanType = new ScanType(ScanTypes.Selected);
                    operatingString += ScheduledTasks.CONST_SCANFILES + _scanGuid;
                }
                else
                {
                    // The modal message blocks until it is dismissed, and the early return keeps
                    // this dialog open so the user can pick a list.
                    MessageDialog messageDialog = new MessageDialog(StringResources.LocalizedText274(), GetParentForm());
                    messageDialog.ShowDialog();
                    return;
                }
            }
            else
            {
                // No scan option was checked, so nothing is built and the dialog stays open.
                MessageDialog messageDialog = new MessageDialog(StringResources.LocalizedText223(), GetParentForm());
                messageDialog.ShowDialog();
                return;
            }

            // This is reached only when one option produced a type constant, so the arguments
            // always end with the scan id.
            GetScanTask().Arguments = operatingString;

            // An unregistered copy with an expired trial always saves the task disabled, whatever
            // accTaskOn shows.
            if (!Global.IsRegistered && Global.TrialExpired)
            {
                GetScanTask().Enabled = false;
            }
            else
            {
                GetScanTask().Enabled = (accTaskOn.Checked); //task on for the scan
            }

            // Day flags are copied as shown. The Save button is disabled while none is checked, so
            // at least one is normally true.
            GetScanTask().Sunday = chkSunday.Checked;
            GetScanTask().Monday = chkMonday.Checked;
            GetScanTask().Tuesday = chkTuesday.Checked;
            GetScanTask().Wednesday = chkWednesday.Checked;
            GetScanTask().Thursday = chkThursday.Checked;
            GetScanTask().Friday = chkFriday.Checked;
            GetScanTask().Saturday = chkSaturday.Checked;

            // if a task already exists at this time, show a warning, remove the scan task and delete it from the task scheduler
            // else, close pop-up window
            if (Helper.ScheduledTasks.TimeAlreadyExists(dtDate.Value, GetScanTask()))
            {
                MessageDialog conflictDialog = new MessageDialog(StringResources.LocalizedText224(), this.GetParentForm());
                conflictDialog.ShowDialog();
                // The clashing task is first removed from the helper's scan-task records, then
                // deleted by name from the Windows Task Scheduler through a short-lived
                // TaskService.
                Helper.ScheduledTasks.RemoveScanTask(GetScanTask());
                // The TaskService is disposed in finally, so a failed delete still releases it.
                // The failure is only logged and does not stop TaskReplaced from being set.
                TaskService t = new TaskService();
                try
                {
                    Helper.ScheduledTasks.DeleteTask(t, GetScanTask().TaskName);
                }
                catch (Exception exc)
                {
                    // Only the exception message is logged, with an empty first argument.
                    Logger.AppendLine("", exc.Message, true);
                }
                finally
                {
                    t.Dispose();
                }
                // The caller must check this because DialogResult stays unset here.
                TaskReplaced = true;
            }
            else
            {
                // Setting OK closes the modal dialog, and the caller then reads GetScanTask for
                // the new task.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Attached to all seven day boxes, so it runs on every user click and also on each
        /// assignment made while an existing task is loaded.
        /// </summary>
        private void CheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            KryptonCheckBox[] Days = { chkMonday, chkTuesday, chkWednesday, chkThursday, chkFriday, chkSaturday, chkSunday };
            // Save is enabled only while at least one weekday is checked. A task with no days
            // cannot be saved.
            btnSave.Enabled = Days.Any(v => v.Checked == true);
        }

        /// <summary>
        /// Runs once when the form first appears, covering the case where no day event fired, such
        /// as a new task with every box cleared.
        /// </summary>
        private void popScheduler_Shown(object sender, EventArgs e)
        {
            KryptonCheckBox[] Days = { chkMonday, chkTuesday, chkWednesday, chkThursday, chkFriday, chkSaturday, chkSunday };
            // The same rule is applied once on first show. For an edited task, days were set
            // before handlers were attached.
            btnSave.Enabled = Days.Any(v => v.Checked == true);
        }

        /// <summary>
        /// Shares this logic with the inline handlers for optHome and optScanFiles, which compare
        /// against their own Strings values.
        /// </summary>
        private void optFull_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is true whenever the full option toggles, on or off, while the loaded type
            // was the full scan. Otherwise it is false. The last toggled option wins.
            _scanTypeChanged = _scanType == Strings.FullTimeProtectionServer;
        }

        #region "KryptonWindows components"

        /// <summary>
        /// The container is disposed only on an explicit dispose and only when it exists, and the
        /// base form then releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls with designer defaults: all days checked, the full
        /// option checked and accTaskOn checked. The constructors override these values. The
        /// file-select button is enabled only while optScanFiles is checked. Its handler opens
        /// FolderListForm with the current _scanGuid and adopts the form's SessionId on OK.
        /// </summary>
        private void InitializeComponent()
        {
            accTaskOn = new KryptonCheckBox();
            lblScanHome = new KryptonWrapLabel();
            lblScanFolder = new KryptonWrapLabel();
            lblSelectTime = new KryptonWrapLabel();
            optScanFiles = new KryptonRadioButton();
            optHome = new KryptonRadioButton();
            optFull = new KryptonRadioButton();
            lblScanType = new KryptonWrapLabel();
            lblFolder = new KryptonWrapLabel();
            lblSelectDays = new KryptonWrapLabel();
            chkMonday = new KryptonCheckBox();
            chkTuesday = new KryptonCheckBox();
            chkWednesday = new KryptonCheckBox();
            chkThursday = new KryptonCheckBox();
            chkFriday = new KryptonCheckBox();
            chkSaturday = new KryptonCheckBox();
            chkSunday = new KryptonCheckBox();
            dtDate = new KryptonDateTimePicker();
            lblAddUpdateScheduledScan = new KryptonWrapLabel();
            btnCancel = new ScanButton();
            btnSave = new ScanButton();
            btnOpenFileSelect = new ScanButton();
            mybtnCloseWindow = new ActionButtonControl();
            myKryptonTableLayoutPanel1 = new DoubleBufferedTablePanel();
            myKryptonTableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // accTaskOn
            // 
            accTaskOn.Checked = true;
            accTaskOn.CheckState = CheckState.Checked;
            accTaskOn.Images.CheckedDisabled = ImageResources.BitmapResource119();
            accTaskOn.Images.CheckedNormal = ImageResources.BitmapResource118();
            accTaskOn.Images.CheckedPressed = ImageResources.BitmapResource118();
            accTaskOn.Images.CheckedTracking = ImageResources.BitmapResource118();
            accTaskOn.Images.UncheckedDisabled = ImageResources.BitmapResource121();
            accTaskOn.Images.UncheckedNormal = ImageResources.BitmapResource120();
            accTaskOn.Images.UncheckedPressed = ImageResources.BitmapResource120();
            accTaskOn.Images.UncheckedTracking = ImageResources.BitmapResource120();
            accTaskOn.LabelStyle = LabelStyle.NormalControl;
            accTaskOn.Location = new Point(54, 124);
            accTaskOn.Name = "accTaskOn";
            accTaskOn.PaletteMode = PaletteMode.Global;
            accTaskOn.Size = new Size(21, 15);
            accTaskOn.TabIndex = 21;
            accTaskOn.Values.Text = string.Empty;
            // 
            // lblScanHome
            // 
            lblScanHome.AutoEllipsis = true;
            lblScanHome.AutoSize = false;
            lblScanHome.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            lblScanHome.ForeColor = Color.White;
            lblScanHome.Location = new Point(77, 122);
            lblScanHome.Name = "lblScanHome";
            lblScanHome.Size = new Size(400, 18);
            lblScanHome.StateCommon.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            lblScanHome.StateCommon.TextColor = Color.White;
            lblScanHome.Text = "Scan home folder on the day and time chosen below.";
            lblScanHome.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblScanFolder
            // 
            lblScanFolder.Anchor = AnchorStyles.Left;
            lblScanFolder.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            lblScanFolder.ForeColor = Color.White;
            lblScanFolder.Location = new Point(384, 9);
            lblScanFolder.MaximumSize = new Size(155, 18);
            lblScanFolder.Name = "lblScanFolder";
            lblScanFolder.Size = new Size(87, 18);
            lblScanFolder.StateCommon.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            lblScanFolder.StateCommon.TextColor = Color.White;
            lblScanFolder.Text = "Select Folders";
            lblScanFolder.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblScanType
            // 
            lblScanType.Anchor = AnchorStyles.Left;
            lblScanType.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            lblScanType.ForeColor = Color.White;
            lblScanType.Location = new Point(24, 9);
            lblScanType.MaximumSize = new Size(155, 18);
            lblScanType.Name = "lblScanType";
            lblScanType.Size = new Size(76, 18);
            lblScanType.StateCommon.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            lblScanType.StateCommon.TextColor = Color.White;
            lblScanType.Text = "Scan Files";
            lblScanType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // optScanFiles
            // 
            optScanFiles.Anchor = AnchorStyles.Left;
            optScanFiles.AutoSize = false;
            optScanFiles.Images.CheckedNormal = ImageResources.BitmapResource98();
            optScanFiles.Images.CheckedPressed = ImageResources.BitmapResource98();
            optScanFiles.Images.CheckedTracking = ImageResources.BitmapResource98();
            optScanFiles.Images.UncheckedNormal = ImageResources.BitmapResource100();
            optScanFiles.Images.UncheckedPressed = ImageResources.BitmapResource100();
            optScanFiles.Images.UncheckedTracking = ImageResources.BitmapResource100();
            optScanFiles.Location = new Point(363, 10);
            optScanFiles.Name = "optScanFiles";
            optScanFiles.PaletteMode = PaletteMode.Global;
            optScanFiles.Size = new Size(15, 15);
            optScanFiles.TabIndex = 125;
            optScanFiles.Values.Text = string.Empty;
            optScanFiles.CheckedChanged += (sender, e) =>
                                      {
                                          btnOpenFileSelect.Enabled = optScanFiles.Checked;
                                          _scanTypeChanged = _scanType == Strings.OpenFileList;
                                      };
            // 
            // optHome
            // 
            optHome.Anchor = AnchorStyles.Left;
            optHome.AutoSize = false;
            optHome.Images.CheckedNormal = ImageResources.BitmapResource98();
            optHome.Images.CheckedPressed = ImageResources.BitmapResource98();
            optHome.Images.CheckedTracking = ImageResources.BitmapResource98();
            optHome.Images.UncheckedNormal = ImageResources.BitmapResource100();
            optHome.Images.UncheckedPressed = ImageResources.BitmapResource100();
            optHome.Images.UncheckedTracking = ImageResources.BitmapResource100();
            optHome.Location = new Point(183, 10);
            optHome.Name = "optHome";
            optHome.PaletteMode = PaletteMode.Global;
            optHome.Size = new Size(15, 15);
            optHome.TabIndex = 124;
            optHome.Values.Text = string.Empty;
            optHome.CheckedChanged +=
                (sender, e) => _scanTypeChanged = _scanType == Strings.HomeFolder;
            // 
            // optFull
            // 
            optFull.Anchor = AnchorStyles.Left;
            optFull.AutoSize = false;
            optFull.Checked = true;
            optFull.Images.CheckedNormal = ImageResources.BitmapResource98();
            optFull.Images.CheckedPressed = ImageResources.BitmapResource98();
            optFull.Images.CheckedTracking = ImageResources.BitmapResource98();
            optFull.Images.UncheckedNormal = ImageResources.BitmapResource100();
            optFull.Images.UncheckedPressed = ImageResources.BitmapResource100();
            optFull.Images.UncheckedTracking = ImageResources.BitmapResource100();
            optFull.Location = new Point(3, 10);
            optFull.Name = "optFull";
            optFull.PaletteMode = PaletteMode.Global;
            optFull.Size = new Size(15, 15);
            optFull.TabIndex = 123;
            optFull.Values.Text = string.Empty;
            optFull.CheckedChanged += optFull_CheckedChanged;
            // 
            // lblFolder
            // 
            lblFolder.AutoEllipsis = true;
            lblFolder.AutoSize = false;
            lblFolder.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            lblFolder.ForeColor = Color.White;
            lblFolder.Location = new Point(54, 234);
            lblFolder.Name = "lblFolder";
            lblFolder.Size = new Size(140, 18);
            lblFolder.StateCommon.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            lblFolder.StateCommon.TextColor = Color.White;
            lblFolder.Text = "Select list of folder files:";
            lblFolder.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSelectDays
            // 
            lblSelectDays.AutoEllipsis = true;
            lblSelectDays.AutoSize = false;
            lblSelectDays.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            lblSelectDays.ForeColor = Color.White;
            lblSelectDays.Location = new Point(54, 278);
            lblSelectDays.Name = "lblSelectDays";
            lblSelectDays.Size = new Size(400, 18);
            lblSelectDays.StateCommon.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            lblSelectDays.StateCommon.TextColor = Color.White;
            lblSelectDays.Text = "Select the day(s) of the week you would like to scan:";
            lblSelectDays.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkMonday
            // 
            chkMonday.AutoSize = false;
            chkMonday.Checked = true;
            chkMonday.CheckState = CheckState.Checked;
            chkMonday.Images.CheckedDisabled = ImageResources.BitmapResource119();
            chkMonday.Images.CheckedNormal = ImageResources.BitmapResource118();
            chkMonday.Images.CheckedPressed = ImageResources.BitmapResource118();
            chkMonday.Images.CheckedTracking = ImageResources.BitmapResource118();
            chkMonday.Images.UncheckedDisabled = ImageResources.BitmapResource121();
            chkMonday.Images.UncheckedNormal = ImageResources.BitmapResource120();
            chkMonday.Images.UncheckedPressed = ImageResources.BitmapResource120();
            chkMonday.Images.UncheckedTracking = ImageResources.BitmapResource120();
            chkMonday.LabelStyle = LabelStyle.NormalControl;
            chkMonday.Location = new Point(60, 311);
            chkMonday.Name = "chkMonday";
            chkMonday.PaletteMode = PaletteMode.Global;
            chkMonday.Size = new Size(130, 22);
            chkMonday.StateCommon.Padding = new Padding(10, -1, -1, -1);
            chkMonday.StateCommon.ShortText.Color1 = Color.White;
            chkMonday.StateCommon.ShortText.Color2 = Color.White;
            chkMonday.StateCommon.ShortText.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            chkMonday.StateCommon.ShortText.TextH = PaletteRelativeAlign.Near;
            chkMonday.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            chkMonday.TabIndex = 233;
            chkMonday.Text = "Monday";
            // 
            // chkTuesday
            // 
            chkTuesday.AutoSize = false;
            chkTuesday.Checked = true;
            chkTuesday.CheckState = CheckState.Checked;
            chkTuesday.Images.CheckedDisabled = ImageResources.BitmapResource119();
            chkTuesday.Images.CheckedNormal = ImageResources.BitmapResource118();
            chkTuesday.Images.CheckedPressed = ImageResources.BitmapResource118();
            chkTuesday.Images.CheckedTracking = ImageResources.BitmapResource118();
            chkTuesday.Images.UncheckedDisabled = ImageResources.BitmapResource121();
            chkTuesday.Images.UncheckedNormal = ImageResources.BitmapResource120();
            chkTuesday.Images.UncheckedPressed = ImageResources.BitmapResource120();
            chkTuesday.Images.UncheckedTracking = ImageResources.BitmapResource120();
            chkTuesday.LabelStyle = LabelStyle.NormalControl;
            chkTuesday.Location = new Point(191, 311);
            chkTuesday.Name = "chkTuesday";
            chkTuesday.PaletteMode = PaletteMode.Global;
            chkTuesday.Size = new Size(130, 22);
            chkTuesday.StateCommon.Padding = new Padding(10, -1, -1, -1);
            chkTuesday.StateCommon.ShortText.Color1 = Color.White;
            chkTuesday.StateCommon.ShortText.Color2 = Color.White;
            chkTuesday.StateCommon.ShortText.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            chkTuesday.StateCommon.ShortText.TextH = PaletteRelativeAlign.Near;
            chkTuesday.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            chkTuesday.TabIndex = 234;
            chkTuesday.Text = "Monday";
            // 
            // chkWednesday
            // 
            chkWednesday.AutoSize = false;
            chkWednesday.Checked = true;
            chkWednesday.CheckState = CheckState.Checked;
            chkWednesday.Images.CheckedDisabled = ImageResources.BitmapResource119();
            chkWednesday.Images.CheckedNormal = ImageResources.BitmapResource118();
            chkWednesday.Images.CheckedPressed = ImageResources.BitmapResource118();
            chkWednesday.Images.CheckedTracking = ImageResources.BitmapResource118();
            chkWednesday.Images.UncheckedDisabled = ImageResources.BitmapResource121();
            chkWednesday.Images.UncheckedNormal = ImageResources.BitmapResource120();
            chkWednesday.Images.UncheckedPressed = ImageResources.BitmapResource120();
            chkWednesday.Images.UncheckedTracking = ImageResources.BitmapResource120();
            chkWednesday.LabelStyle = LabelStyle.NormalControl;
            chkWednesday.Location = new Point(322, 311);
            chkWednesday.Name = "chkWednesday";
            chkWednesday.PaletteMode = PaletteMode.Global;
            chkWednesday.Size = new Size(130, 22);
            chkWednesday.StateCommon.Padding = new Padding(10, -1, -1, -1);
            chkWednesday.StateCommon.ShortText.Color1 = Color.White;
            chkWednesday.StateCommon.ShortText.Color2 = Color.White;
            chkWednesday.StateCommon.ShortText.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            chkWednesday.StateCommon.ShortText.TextH = PaletteRelativeAlign.Near;
            chkWednesday.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            chkWednesday.TabIndex = 235;
            chkWednesday.Text = "Monday";
            // 
            // chkThursday
            // 
            chkThursday.AutoSize = false;
            chkThursday.Checked = true;
            chkThursday.CheckState = CheckState.Checked;
            chkThursday.Images.CheckedDisabled = ImageResources.BitmapResource119();
            chkThursday.Images.CheckedNormal = ImageResources.BitmapResource118();
            chkThursday.Images.CheckedPressed = ImageResources.BitmapResource118();
            chkThursday.Images.CheckedTracking = ImageResources.BitmapResource118();
            chkThursday.Images.UncheckedDisabled = ImageResources.BitmapResource121();
            chkThursday.Images.UncheckedNormal = ImageResources.BitmapResource120();
            chkThursday.Images.UncheckedPressed = ImageResources.BitmapResource120();
            chkThursday.Images.UncheckedTracking = ImageResources.BitmapResource120();
            chkThursday.LabelStyle = LabelStyle.NormalControl;
            chkThursday.Location = new Point(60, 358);
            chkThursday.Name = "chkThursday";
            chkThursday.PaletteMode = PaletteMode.Global;
            chkThursday.Size = new Size(130, 22);
            chkThursday.StateCommon.Padding = new Padding(10, -1, -1, -1);
            chkThursday.StateCommon.ShortText.Color1 = Color.White;
            chkThursday.StateCommon.ShortText.Color2 = Color.White;
            chkThursday.StateCommon.ShortText.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            chkThursday.StateCommon.ShortText.TextH = PaletteRelativeAlign.Near;
            chkThursday.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            chkThursday.TabIndex = 236;
            chkThursday.Text = "Monday";
            // 
            // chkFriday
            // 
            chkFriday.AutoSize = false;
            chkFriday.Checked = true;
            chkFriday.CheckState = CheckState.Checked;
            chkFriday.Images.CheckedDisabled = ImageResources.BitmapResource119();
            chkFriday.Images.CheckedNormal = ImageResources.BitmapResource118();
            chkFriday.Images.CheckedPressed = ImageResources.BitmapResource118();
            chkFriday.Images.CheckedTracking = ImageResources.BitmapResource118();
            chkFriday.Images.UncheckedDisabled = ImageResources.BitmapResource121();
            chkFriday.Images.UncheckedNormal = ImageResources.BitmapResource120();
            chkFriday.Images.UncheckedPressed = ImageResources.BitmapResource120();
            chkFriday.Images.UncheckedTracking = ImageResources.BitmapResource120();
            chkFriday.LabelStyle = LabelStyle.NormalControl;
            chkFriday.Location = new Point(191, 358);
            chkFriday.Name = "chkFriday";
            chkFriday.PaletteMode = PaletteMode.Global;
            chkFriday.Size = new Size(130, 22);
            chkFriday.StateCommon.Padding = new Padding(10, -1, -1, -1);
            chkFriday.StateCommon.ShortText.Color1 = Color.White;
            chkFriday.StateCommon.ShortText.Color2 = Color.White;
            chkFriday.StateCommon.ShortText.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            chkFriday.StateCommon.ShortText.TextH = PaletteRelativeAlign.Near;
            chkFriday.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            chkFriday.TabIndex = 237;
            chkFriday.Text = "Monday";
            // 
            // chkSaturday
            // 
            chkSaturday.AutoSize = false;
            chkSaturday.Checked = true;
            chkSaturday.CheckState = CheckState.Checked;
            chkSaturday.Images.CheckedDisabled = ImageResources.BitmapResource119();
            chkSaturday.Images.CheckedNormal = ImageResources.BitmapResource118();
            chkSaturday.Images.CheckedPressed = ImageResources.BitmapResource118();
            chkSaturday.Images.CheckedTracking = ImageResources.BitmapResource118();
            chkSaturday.Images.UncheckedDisabled = ImageResources.BitmapResource121();
            chkSaturday.Images.UncheckedNormal = ImageResources.BitmapResource120();
            chkSaturday.Images.UncheckedPressed = ImageResources.BitmapResource120();
            chkSaturday.Images.UncheckedTracking = ImageResources.BitmapResource120();
            chkSaturday.LabelStyle = LabelStyle.NormalControl;
            chkSaturday.Location = new Point(322, 358);
            chkSaturday.Name = "chkSaturday";
            chkSaturday.PaletteMode = PaletteMode.Global;
            chkSaturday.Size = new Size(130, 22);
            chkSaturday.StateCommon.Padding = new Padding(10, -1, -1, -1);
            chkSaturday.StateCommon.ShortText.Color1 = Color.White;
            chkSaturday.StateCommon.ShortText.Color2 = Color.White;
            chkSaturday.StateCommon.ShortText.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            chkSaturday.StateCommon.ShortText.TextH = PaletteRelativeAlign.Near;
            chkSaturday.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            chkSaturday.TabIndex = 238;
            chkSaturday.Text = "Monday";
            // 
            // chkSunday
            // 
            chkSunday.AutoSize = false;
            chkSunday.Checked = true;
            chkSunday.CheckState = CheckState.Checked;
            chkSunday.Images.CheckedDisabled = ImageResources.BitmapResource119();
            chkSunday.Images.CheckedNormal = ImageResources.BitmapResource118();
            chkSunday.Images.CheckedPressed = ImageResources.BitmapResource118();
            chkSunday.Images.CheckedTracking = ImageResources.BitmapResource118();
            chkSunday.Images.UncheckedDisabled = ImageResources.BitmapResource121();
            chkSunday.Images.UncheckedNormal = ImageResources.BitmapResource120();
            chkSunday.Images.UncheckedPressed = ImageResources.BitmapResource120();
            chkSunday.Images.UncheckedTracking = ImageResources.BitmapResource120();
            chkSunday.LabelStyle = LabelStyle.NormalControl;
            chkSunday.Location = new Point(453, 358);
            chkSunday.Name = "chkSunday";
            chkSunday.PaletteMode = PaletteMode.Global;
            chkSunday.Size = new Size(130, 22);
            chkSunday.StateCommon.Padding = new Padding(10, -1, -1, -1);
            chkSunday.StateCommon.ShortText.Color1 = Color.White;
            chkSunday.StateCommon.ShortText.Color2 = Color.White;
            chkSunday.StateCommon.ShortText.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            chkSunday.StateCommon.ShortText.TextH = PaletteRelativeAlign.Near;
            chkSunday.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            chkSunday.TabIndex = 239;
            chkSunday.Text = "Monday";
            // 
            // dtDate
            // 
            dtDate.Format = DateTimePickerFormat.Time;
            dtDate.Location = new Point(194, 234);
            dtDate.Name = "dtDate";
            dtDate.PaletteMode = PaletteMode.Global;
            dtDate.ShowUpDown = true;
            dtDate.Size = new Size(95, 21);
            dtDate.TabIndex = 243;
            // 
            // lblAddUpdateScheduledScan
            // 
            lblAddUpdateScheduledScan.AutoEllipsis = true;
            lblAddUpdateScheduledScan.AutoSize = false;
            lblAddUpdateScheduledScan.Font = new Font("Segoe UI", 11.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            lblAddUpdateScheduledScan.ForeColor = Color.White;
            lblAddUpdateScheduledScan.Location = new Point(35, 75);
            lblAddUpdateScheduledScan.Name = "lblAddUpdateScheduledScan";
            lblAddUpdateScheduledScan.Size = new Size(530, 40);
            lblAddUpdateScheduledScan.StateCommon.Font = new Font("Segoe UI", 11.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            lblAddUpdateScheduledScan.StateCommon.TextColor = Color.White;
            lblAddUpdateScheduledScan.Text = "Select time, folders, and the day(s) of the week that you would like this scan to run:";
            // 
            // btnCancel
            // 
            btnCancel.SetTextColor(Color.White);
            btnCancel.SetDisabledTextColor(Color.Gainsboro);
            btnCancel.Font = new Font("Segoe UI", 9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            btnCancel.SetDisabledImage(ImageResources.BitmapResource117());
            btnCancel.SetNormalImage(ImageResources.BitmapResource18());
            btnCancel.SetPressedImage(ImageResources.BitmapResource19());
            btnCancel.SetTrackingImage(ImageResources.BitmapResource20());
            btnCancel.Location = new Point(475, 413);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(100, 25);
            btnCancel.TabIndex = 241;
            btnCancel.AddBtnClickHandler(btnCancel_Click);
            // 
            // btnSave
            // 
            btnSave.SetTextColor(Color.White);
            btnSave.SetDisabledTextColor(Color.Gainsboro);
            btnSave.Font = new Font("Segoe UI", 9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            btnSave.SetDisabledImage(ImageResources.BitmapResource117());
            btnSave.SetNormalImage(ImageResources.BitmapResource18());
            btnSave.SetPressedImage(ImageResources.BitmapResource19());
            btnSave.SetTrackingImage(ImageResources.BitmapResource20());
            btnSave.Location = new Point(342, 413);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(100, 25);
            btnSave.TabIndex = 240;
            btnSave.AddBtnClickHandler(btnSave_Click);
            // 
            // btnOpenFileSelect
            // 
            btnOpenFileSelect.SetTextColor(Color.White);
            btnOpenFileSelect.SetDisabledTextColor(Color.Gainsboro);
            btnOpenFileSelect.Enabled = false;
            btnOpenFileSelect.Font = new Font("Segoe UI", 9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            btnOpenFileSelect.SetDisabledImage(ImageResources.BitmapResource117());
            btnOpenFileSelect.SetNormalImage(ImageResources.BitmapResource18());
            btnOpenFileSelect.SetPressedImage(ImageResources.BitmapResource19());
            btnOpenFileSelect.SetTrackingImage(ImageResources.BitmapResource20());
            btnOpenFileSelect.Location = new Point(409, 196);
            btnOpenFileSelect.Name = "btnOpenFileSelect";
            btnOpenFileSelect.Size = new Size(166, 25);
            btnOpenFileSelect.TabIndex = 228;
            btnOpenFileSelect.AddBtnClickHandler((sender, e) =>
                                       {
                                           FolderListForm fileSelect = new FolderListForm(_scanGuid);
                                           if (
                                               fileSelect.ShowDialog() ==
                                               DialogResult.OK)
                                           {
                                               _idChanged = true;
                                               _scanGuid = fileSelect.SessionId;
                                           }
                                       });
            // 
            // lblSelectTime
            // 
            lblSelectTime.Anchor = AnchorStyles.Left;
            lblSelectTime.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            lblSelectTime.ForeColor = Color.White;
            lblSelectTime.Location = new Point(204, 9);
            lblSelectTime.MaximumSize = new Size(155, 18);
            lblSelectTime.Name = "lblSelectTime";
            lblSelectTime.Size = new Size(73, 18);
            lblSelectTime.StateCommon.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            lblSelectTime.StateCommon.TextColor = Color.White;
            lblSelectTime.Text = "Schedule";
            lblSelectTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // mybtnCloseWindow
            // 
            mybtnCloseWindow.BackColor = Color.Transparent;
            mybtnCloseWindow.Cursor = Cursors.Hand;
            mybtnCloseWindow.Location = new Point(554, 1);
            mybtnCloseWindow.Name = "mybtnCloseWindow";
            mybtnCloseWindow.Size = new Size(45, 20);
            mybtnCloseWindow.TabIndex = 9;
            mybtnCloseWindow.AddBtnClickHandler((sender, e) => { DialogResult = DialogResult.Cancel; });
            // 
            // myKryptonTableLayoutPanel1
            // 
            myKryptonTableLayoutPanel1.BackColor = Color.Transparent;
            myKryptonTableLayoutPanel1.ColumnCount = 6;
            myKryptonTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            myKryptonTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            myKryptonTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            myKryptonTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            myKryptonTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            myKryptonTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            myKryptonTableLayoutPanel1.Controls.Add(lblSelectTime, 3, 0);
            myKryptonTableLayoutPanel1.Controls.Add(optHome, 2, 0);
            myKryptonTableLayoutPanel1.Controls.Add(lblScanType, 1, 0);
            myKryptonTableLayoutPanel1.Controls.Add(optFull, 0, 0);
            myKryptonTableLayoutPanel1.Controls.Add(optScanFiles, 4, 0);
            myKryptonTableLayoutPanel1.Controls.Add(lblScanFolder, 5, 0);
            myKryptonTableLayoutPanel1.Location = new Point(35, 157);
            myKryptonTableLayoutPanel1.Name = "myKryptonTableLayoutPanel1";
            myKryptonTableLayoutPanel1.RowCount = 1;
            myKryptonTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            myKryptonTableLayoutPanel1.Size = new Size(540, 36);
            myKryptonTableLayoutPanel1.TabIndex = 250;
            // 
            // popScheduler
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackgroundImage = ImageResources.BitmapResource91();
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(600, 450);
            Controls.Add(myKryptonTableLayoutPanel1);
            Controls.Add(lblAddUpdateScheduledScan);
            Controls.Add(dtDate);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Controls.Add(chkSunday);
            Controls.Add(chkSaturday);
            Controls.Add(chkFriday);
            Controls.Add(chkThursday);
            Controls.Add(chkWednesday);
            Controls.Add(chkTuesday);
            Controls.Add(chkMonday);
            Controls.Add(lblSelectDays);
            Controls.Add(lblFolder);
            Controls.Add(btnOpenFileSelect);
            Controls.Add(lblScanHome);
            Controls.Add(accTaskOn);
            Controls.Add(mybtnCloseWindow);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            Name = "popScheduler";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "popScheduler";
            Shown += popScheduler_Shown;
            myKryptonTableLayoutPanel1.ResumeLayout(false);
            myKryptonTableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
