/*
 * Lets the user keep a list of folders to scan, stores that list in a text file and hands scan
 * requests to the parent form. Folders come in through a folder browser. SaveFolderList writes one
 * line per row with its checked state, and LoadFolderList reads them back, dropping paths that no
 * longer exist. Checkbox changes on the list drive the Remove button, and the radio buttons enable
 * or disable the folder controls. SetParentForm must run before the handlers, since most of them
 * call straight into the parent form.
 */
using AV;
using AV.ListView;
using AvSrvEngine;
using ComponentFactory.Krypton.Toolkit;
using Helper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Sealed panel whose designer controls come from InitializeComponent and whose folder list comes
/// from InitializeFolderList. Both run in the constructor before the localized texts and theme
/// colors are applied.
/// </summary>
public sealed class FolderScanPanel : UserControl {
    /// <summary>
    /// Built in InitializeFolderList rather than InitializeComponent. Each saved row carries its
    /// folder path as a string Tag, which SaveFolderList relies on.
    /// </summary>
    private GlacialList folderList;

    /// <summary>
    /// Null until SetParentForm is called. GetParentForm returns it unchecked, so a click that
    /// arrives earlier throws NullReferenceException.
    /// </summary>
    private BaseForm parentForm;

    private IContainer components;

    private ActionButtonControl closeButton;

    private ActionButtonControl forceExitButton;

    private KryptonWrapLabel titleLabel;

    private KryptonWrapLabel statusLabel;

    private KryptonRadioButton radioOff;

    private KryptonRadioButton radioOffAlt;

    private KryptonWrapLabel secondStatusLabel;

    private KryptonWrapLabel noticeLabel;

    private KryptonWrapLabel firstDescriptionLabel;

    private KryptonWrapLabel secondDescriptionLabel;

    private KryptonWrapLabel folderListCaption;

    private ThemedButton scanButton;

    private KryptonWrapLabel settingsLink;

    private FolderBrowserDialog folderDialog;

    private ScanButton addFolderButton;

    private OpenFileDialog fileDialog;

    /// <summary>
    /// The DoWork handler expects a FileScanner as the work argument. Any other argument makes the
    /// as-cast yield null, and the recursion call then throws.
    /// </summary>
    private BackgroundWorker scanWorker;

    private ScanButton removeButton;

    /// <summary>
    /// Created with the components container, so Dispose releases it along with that container.
    /// </summary>
    private Timer refreshTimer;

    /// <summary>
    /// Public. Its click opens the parent form's tray menu.
    /// </summary>
    public KryptonWrapLabel footerLink;

    /// <summary>
    /// Public. When it is checked, OnScanClicked refuses an empty folder list, and the folder
    /// controls are enabled.
    /// </summary>
    public KryptonRadioButton radioOn;

    private ScanButton backButton;

    private PictureBox statePicture;

    /// <summary>
    /// Public so other code can reach the help icon. The second constructor hides it.
    /// </summary>
    public PictureBox helpIcon;

    private GridLayoutPanel headerLayout;

    private FlowPanel headerFlow;

    public PictureBox iconPicture;

    public KryptonWrapLabel headerLabel;

    public Label subtitleLabel;

    public FolderScanPanel() {
        InitializeComponent();
        InitializeFolderList();
        // Localized texts overwrite the placeholder texts set in InitializeComponent. ToUpper
        // follows the current culture.
        titleLabel.Text = StringResources.LocalizedText051().ToUpper();
        statusLabel.Text = StringResources.LocalizedText262();
        secondStatusLabel.Text = StringResources.LocalizedText054();
        noticeLabel.Text = StringResources.LocalizedText305();
        firstDescriptionLabel.Text = StringResources.LocalizedText277();
        secondDescriptionLabel.Text = StringResources.LocalizedText276();
        // Drops the first and last character of the resource text, so a five-character string
        // keeps its middle three. Text shorter than two characters makes Substring throw.
        folderListCaption.Text = StringResources.LocalizedText275().Substring(1, StringResources.LocalizedText275().Length - 2);
        settingsLink.Text = StringResources.LocalizedText278();
        addFolderButton.Text = StringResources.LocalizedText023();
        scanButton.Text = StringResources.LocalizedText040();
        removeButton.Text = StringResources.LocalizedText279();
        footerLink.Text = StringResources.LocalizedText035();
        backButton.Text = StringResources.LocalizedText013();
        // Runs after InitializeComponent, so its colors replace the red and white label colors set
        // there.
        ApplyThemeColors();
        // Turns off WOW64 file-system redirection so that a 32-bit process sees the real system
        // folders when browsing and checking paths. The state goes into a shared static field
        // passed by ref.
        Helper.Wow64Interop.DisableWow64FSRedirection(ref Helper.Wow64Interop.Wow64Value);
        // RootFolder limits the browser to the tree under the desktop. OnAddFolderClicked picks
        // the starting folder within it.
        folderDialog.RootFolder = Environment.SpecialFolder.Desktop;
    }

    /// <summary>
    /// Takes labels built by another screen and shows them here. Adding a control to this
    /// collection removes it from its previous parent, so the other screen no longer holds them.
    /// </summary>
    public FolderScanPanel(KryptonWrapLabel defenseVirus, KryptonWrapLabel folder, KryptonWrapLabel scanStatus, KryptonWrapLabel virusescases, KryptonWrapLabel virusesCountCases,
        KryptonWrapLabel scannedcases, KryptonWrapLabel detectedcases, PictureBox previousClicked)
        : this() {
        Controls.Add(defenseVirus);
        Controls.Add(folder);
        Controls.Add(scanStatus);
        Controls.Add(virusescases);
        Controls.Add(virusesCountCases);
        Controls.Add(scannedcases);
        Controls.Add(detectedcases);
        Controls.Add(helpIcon);
        Controls.Add(previousClicked);
        // Of the passed controls, only defenseVirus, folder, scanStatus and virusescases are
        // hidden, along with this panel's own help icon. The other four keep their visibility.
        defenseVirus.Visible = false;
        scanStatus.Visible = false;
        virusescases.Visible = false;
        folder.Visible = false;
        helpIcon.Visible = false;
    }

    /// <summary>
    /// The title gets the accent color. The chained assignment gives the other eight labels,
    /// statusLabel through footerLink, the same BackgroundWhite text color.
    /// </summary>
    private void ApplyThemeColors() {
        titleLabel.StateCommon.TextColor = ThemeColors.AccentTeal;
        var stateCommon = statusLabel.StateCommon;
        var stateCommon2 = secondStatusLabel.StateCommon;
        var stateCommon3 = noticeLabel.StateCommon;
        var stateCommon4 = firstDescriptionLabel.StateCommon;
        var stateCommon5 = secondDescriptionLabel.StateCommon;
        var stateCommon6 = folderListCaption.StateCommon;
        var textColor = settingsLink.StateCommon.TextColor = footerLink.StateCommon.TextColor = ThemeColors.BackgroundWhite;
        stateCommon6.TextColor = textColor;
        var textColor2 = stateCommon5.TextColor = textColor;
        var textColor3 = stateCommon4.TextColor = textColor2;
        var textColor4 = stateCommon3.TextColor = textColor3;
        var textColor5 = stateCommon2.TextColor = textColor4;
        stateCommon.TextColor = textColor5;
    }

    /// <summary>
    /// Every parent-form call in this class goes through here, with no null check.
    /// </summary>
    private BaseForm GetParentForm() {
        return parentForm;
    }

    /// <summary>
    /// Can be called again later to point all handlers at another form.
    /// </summary>
    public void SetParentForm(BaseForm form) {
        parentForm = form;
    }

    private void OnCloseClicked(object sender, EventArgs e) {
        // Goes through the parent's normal exit path, unlike the force-exit button wired in
        // InitializeComponent.
        GetParentForm().OnExitRequested();
    }

    /// <summary>
    /// The licence check runs first, and an expired trial goes straight to registration. Otherwise
    /// the list is reloaded from disk before the emptiness test, so the test sees the saved state,
    /// not unsaved edits.
    /// </summary>
    public void OnScanClicked(object sender, EventArgs e) {
        if (!Helper.Global.IsRegistered && Helper.Global.TrialExpired) {
            GetParentForm().ShowRegistrationDialog();
        } else {
            LoadFolderList();
            // A folder scan with no folders stops with a message. The full and quick choices skip
            // this test.
            if (radioOn.Checked && folderList.Items.Count == 0) {
                // The wait overlay is shown behind the modal message and hidden once the user
                // closes it.
                GetParentForm().ShowWaitOverlay();
                MessageDialog dialog = new MessageDialog(StringResources.LocalizedText274(), GetParentForm());
                dialog.ShowDialog();
                GetParentForm().HideWaitOverlay();
            } else if (GetParentForm().CheckProxyConnection()) {
                GetParentForm().HideWaitOverlay();
                ScanType scanType = null;
                // The scan kind comes from the overview panel. Its mode button's text is mapped
                // back to a tag and compared with three table strings, so the radio buttons here
                // play no part past the emptiness test.
                string selection = GetParentForm().OverviewPanel.GetTagForText(((Control)GetParentForm().OverviewPanel.scanModeButton).Text);
                if (selection == StringTable.aip(679451947)) {
                    // Each recognized tag maps to one ScanTypes value. The string == comparison is
                    // ordinal and case-sensitive.
                    scanType = new ScanType(ScanTypes.Full);
                } else if (selection == StringTable.aip(679451927)) {
                    scanType = new ScanType(ScanTypes.NoScan);
                } else if (selection == StringTable.aip(679452126)) {
                    scanType = new ScanType(ScanTypes.Selected);
                }
                // If the selection matches none of the three texts, no scan is queued, yet the
                // view still switches to the scan screen.
                if (scanType != null) {
                    GetParentForm().ScanInProgressPanel.StartScan(scanType, RunTypes.NormalScan);
                }
                GetParentForm().ShowView(NavigationTarget.ScanInProgress);
            } else {
                GetParentForm().HideWaitOverlay();
            }
        }
    }

    private void OnAddFolderClicked(object sender, EventArgs e) {
        // Disables redirection again before the folder dialog and the existence checks below, as
        // the constructor does.
        Helper.Wow64Interop.DisableWow64FSRedirection(ref Helper.Wow64Interop.Wow64Value);
        // Opens at My Computer when the remembered folder is unset or no longer exists. Otherwise
        // it reopens the last chosen folder.
        if (string.IsNullOrEmpty(new SettingsStore().GetSecondSetting()) || !Directory.Exists(new SettingsStore().GetSecondSetting())) {
            // Each call builds a new SettingsStore, so the remembered path is read up to three
            // times here.
            folderDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
        } else {
            folderDialog.SelectedPath = new SettingsStore().GetSecondSetting();
        }
        if (folderDialog.ShowDialog() == DialogResult.OK) {
            // The chosen folder is remembered even when it is a duplicate and so is not added.
            new SettingsStore().SetSecondSetting(folderDialog.SelectedPath);
            // Duplicates are matched on item text, ignoring case under the current culture. Only
            // new folders are saved and trigger a reload.
            if (!ContainsFolder(folderDialog.SelectedPath)) {
                // The Tag is what SaveFolderList writes. Without it the folder would not survive
                // the reload below.
                GLItem gLItem = new GLItem(folderDialog.SelectedPath);
                gLItem.Tag = folderDialog.SelectedPath;
                // AppendItem puts the row into folderList.Items, the collection SaveFolderList
                // reads, so the save that follows includes it.
                folderList.Items.AppendItem(gLItem);
                SaveFolderList();
                // Reloads from the file just written, so the new row shows with the checked state
                // read back, and the state picture and Remove button are updated.
                RefreshFolderList();
            }
        }
    }

    /// <summary>
    /// Returns false on an empty list.
    /// </summary>
    private bool ContainsFolder(string path) {
        foreach (GLItem gLItem in folderList.Items) {
            // Example: C:\Data matches an existing c:\data row, so that folder is not added twice.
            if (string.Equals(path, gLItem.Text, StringComparison.CurrentCultureIgnoreCase)) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Rewrites the whole file each time. Only items whose Tag is a string are written, so untagged
    /// items are lost on the next load. The line format must stay readable by LoadFolderList, which
    /// cuts each line at its first '*'.
    /// </summary>
    private void SaveFolderList() {
        // The false argument overwrites the file instead of appending to it.
        using (TextWriter textWriter = new StreamWriter(Helper.Helper.ScanFolderListFile, false)) {
            foreach (GLItem gLItem in folderList.Items) {
                if (gLItem.Tag is string text) {
                    // The boolean prints as True or False, which Convert.ToBoolean in
                    // LoadFolderList reads back.
                    textWriter.WriteLine(StringTable.aip(679420763), text, GlacialListExtensions.IsChecked(gLItem));
                }
            }
        }
    }

    private void OnAddFileClicked(object sender, EventArgs e) {
        // Same fallback as OnAddFolderClicked, but it uses the first setting, which holds the
        // folder of the last chosen file.
        if (string.IsNullOrEmpty(new SettingsStore().GetFirstSetting()) || !Directory.Exists(new SettingsStore().GetFirstSetting())) {
            fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
        } else {
            fileDialog.InitialDirectory = new SettingsStore().GetFirstSetting();
        }
        if (fileDialog.ShowDialog() == DialogResult.OK) {
            // Remembers the folder of the chosen file, not the file itself, so the next dialog
            // opens there.
            new SettingsStore().SetFirstSetting(Path.GetDirectoryName(fileDialog.FileName));
            // Added without a Tag, without a duplicate check and without saving, so the row lasts
            // only until the next LoadFolderList.
            folderList.Items.AddItemWithText(fileDialog.FileName);
        }
    }

    private void OnRadioOffChanged(object sender, EventArgs e) {
        // Both hidden off buttons disable the folder controls, and only radioOn enables them.
        SetFolderControlsEnabled(enabled: false);
    }

    /// <summary>
    /// Remove stays disabled while no item is checked, even when enabling.
    /// </summary>
    private void SetFolderControlsEnabled(bool enabled) {
        // Example: enabled true with two checked rows enables Remove. With none checked, Remove
        // stays disabled.
        addFolderButton.Enabled = enabled;
        folderList.Enabled = enabled;
        if (GlacialListExtensions.CountChecked(folderList) > 0) {
            removeButton.Enabled = enabled;
        } else {
            removeButton.Enabled = false;
        }
        addFolderButton.Enabled = enabled;
    }

    private void OnRadioOffAltChanged(object sender, EventArgs e) {
        SetFolderControlsEnabled(enabled: false);
    }

    private void OnRadioOnChanged(object sender, EventArgs e) {
        SetFolderControlsEnabled(enabled: true);
    }

    /// <summary>
    /// When the trial has expired, shows registration and leaves the list untouched.
    /// </summary>
    internal void RefreshFolderList() {
        if (!Helper.Global.IsRegistered && Helper.Global.TrialExpired) {
            GetParentForm().ShowRegistrationDialog();
        } else {
            // Controls follow the "on" radio button before reloading. Remove is then recomputed
            // from the freshly loaded check states.
            SetFolderControlsEnabled(radioOn.Checked);
            LoadFolderList();
            // The state picture switches on whether any folder survived loading.
            statePicture.Image = (folderList.Items.Count != 0) ? ImageResources.BitmapResource52() : ImageResources.BitmapResource50();
            UpdateRemoveButton();
        }
    }

    /// <summary>
    /// If the file is missing, the current items are kept, not cleared. Otherwise the list is
    /// cleared and rebuilt inside Begin/EndUpdate to avoid a repaint per row.
    /// </summary>
    private void LoadFolderList() {
        if (File.Exists(Helper.Helper.ScanFolderListFile)) {
            folderList.BeginUpdate();
            folderList.Items.ClearAll();
            using (TextReader textReader = new StreamReader(Helper.Helper.ScanFolderListFile)) {
                string text;
                while ((text = textReader.ReadLine()) != null) {
                    // Each line gets a fresh item, and flag records whether the line produced one
                    // worth adding.
                    GLItem gLItem = new GLItem();
                    bool flag = true;
                    // A marked line holds the path before the first '*' and its checked state
                    // after it. Convert.ToBoolean throws on text other than "True" or "False",
                    // ignoring case.
                    if (text.Contains(StringTable.aip(679453126))) {
                        // Example: the line C:\Data*False gives the path C:\Data and an unchecked
                        // row.
                        string text2 = text.Remove(text.IndexOf('*'));
                        // Folders that no longer exist are skipped silently. They stay in the file
                        // until the next save rewrites it.
                        if (Directory.Exists(text2)) {
                            gLItem.SubItems.CreateSubItemWithText(text2);
                            GlacialListExtensions.SetChecked(gLItem, Convert.ToBoolean(text.Substring(text.IndexOf('*') + 1)));
                            gLItem.Tag = text2;
                        } else {
                            flag = false;
                        }
                    } else if (Directory.Exists(text)) {
                        gLItem.SubItems.CreateSubItemWithText(text);
                        GlacialListExtensions.SetChecked(gLItem, true);
                        gLItem.Tag = text;
                    } else {
                        flag = false;
                    }
                    if (flag) {
                        folderList.Items.AppendItem(gLItem);
                    }
                }
            }
            folderList.EndUpdate();
        }
    }

    private void OnPanelMouseDown(object sender, MouseEventArgs e) {
        // Passes the mouse event to the parent form, so pressing on the panel background drags the
        // window.
        GetParentForm().DragWindow(e);
    }

    private void OnFooterLinkClicked(object sender, EventArgs e) {
        GetParentForm().ShowTrayMenu();
    }

    /// <summary>
    /// Only sub-item changes, such as a checkbox toggle, recount checked items for the Remove
    /// button.
    /// </summary>
    private void OnFolderItemChanged(object sender, ListViewCellEventArgs e) {
        // GetOwner reports the kind of change, and every other kind is ignored.
        if (e.GetOwner() == ItemChangeKind.SubItemChanged) {
            UpdateRemoveButton();
        }
    }

    private void UpdateRemoveButton() {
        // Example: one checked row of three enables Remove. Unchecking that row disables Remove
        // again.
        removeButton.Enabled = GlacialListExtensions.CountChecked(folderList) > 0;
    }

    private void OnHelpIconClicked(object sender, EventArgs e) {
        // The parent receives this panel itself when it shows the help dialog.
        GetParentForm().ShowPanelDialog(this);
    }

    private void OnBackClicked(object sender, EventArgs e) {
        // Invoke runs the save synchronously on the UI thread, so the file is written before the
        // overview is shown.
        Invoke(new Action(SaveFolderList));
        GetParentForm().ShowView(NavigationTarget.Overview);
    }

    /// <summary>
    /// Called from the constructor right after InitializeComponent. folderList is null until this
    /// runs, so nothing may touch the list earlier.
    /// </summary>
    private void InitializeFolderList() {
        folderList = new GlacialList();
        // A single column, scaled by DPI: 764 at a scale of 1.25 gives 955 pixels.
        folderList.Columns.CreateColumn(string.Empty, (int)(764f * BaseForm.dpiScale));
        // Checkboxes on column 0 carry each folder's checked state. Save and load persist that
        // state, and Remove acts on it.
        folderList.Columns.GetColumn(0).CheckBoxes = true;
        folderList.AllowColumnResize = true;
        folderList.AllowMultiselect = false;
        folderList.AlternateBackground = Color.FromArgb(224, 224, 224);
        folderList.AlternatingColors = false;
        folderList.AutoHeight = false;
        folderList.BackColor = Color.White;
        folderList.BackgroundStretchToFit = true;
        folderList.BorderColor = Color.Black;
        folderList.BorderStyle = FlatStyle.Standard;
        folderList.BorderWidth = 0;
        // The disabled unchecked box reuses the unchecked image, so disabling the list leaves
        // empty boxes looking the same.
        folderList.CheckBoxChecked = ImageResources.BitmapResource35();
        folderList.CheckBoxUnchecked = ImageResources.BitmapResource36();
        folderList.CheckBoxUncheckedDisabled = ImageResources.BitmapResource36();
        folderList.ControlStyle = GLControlStyles.XP;
        folderList.ForeColor = Color.Black;
        folderList.FullRowSelect = true;
        folderList.GridColor = Color.FromArgb(240, 240, 240);
        folderList.GridLines = GLGridLines.gridVertical;
        folderList.GridLinesInHeader = false;
        folderList.GridLineStyle = GLGridLineStyles.gridNone;
        folderList.GridLineWidth = 1f;
        folderList.GridTypes = GLGridTypes.gridNormal;
        // Both fonts use the family named by the table string, at 8 points with character set 238.
        folderList.HeaderFont = new Font(StringTable.aip(679449310), 8f, FontStyle.Regular, GraphicsUnit.Point, 238);
        folderList.Font = new Font(StringTable.aip(679449310), 8f, FontStyle.Regular, GraphicsUnit.Point, 238);
        folderList.HeaderHeight = (int)(BaseForm.dpiScale * 22f);
        folderList.HeaderVisible = false;
        folderList.HeaderWordWrap = false;
        folderList.HotColumnTracking = false;
        folderList.HotItemTracking = true;
        folderList.HotTrackingColor = Color.SlateGray;
        folderList.HoverEvents = false;
        folderList.HoverTime = 1;
        folderList.ImageColumnAccending = ImageResources.BitmapResource142();
        folderList.ImageColumnDescending = ImageResources.BitmapResource141();
        folderList.ImageList = null;
        // A row height of 24 at a scale of 1.25 gives 30 pixels.
        folderList.ItemHeight = (int)(BaseForm.dpiScale * 24f);
        folderList.ItemWordWrap = false;
        // Position and size are multiplied by dpiScale because this list is built in code, outside
        // the designer's auto-scaling.
        folderList.Location = new System.Drawing.Point((int)(BaseForm.dpiScale * 35f), (int)(BaseForm.dpiScale * 280f));
        folderList.Name = StringTable.aip(679449147);
        folderList.RadioButton = false;
        folderList.RadioChecked = null;
        folderList.RadioUnchecked = null;
        folderList.RadioUncheckedDisabled = null;
        folderList.Selectable = false;
        folderList.SelectedTextColor = Color.Black;
        folderList.SelectionColor = Color.Lavender;
        folderList.ShowBorder = false;
        folderList.ShowFocusRect = false;
        // 780 by 144 at a scale of 1.5 becomes 1170 by 216 pixels.
        folderList.Size = new Size((int)(BaseForm.dpiScale * 780f), (int)(BaseForm.dpiScale * 144f));
        folderList.SortType = SortTypes.None;
        folderList.SuperFlatClickedColor = Color.LightBlue;
        folderList.SuperFlatHeaderColor = Color.White;
        folderList.TabIndex = 325;
        folderList.Text = StringTable.aip(679449147);
        // A left padding of 5 at a scale of 1.25 is 6.25, which the int cast truncates to 6
        // pixels.
        folderList.Padding = new Padding((int)(BaseForm.dpiScale * 5f), 0, 0, 0);
        // Hooked up after all properties are set, so the setup itself raises no change events.
        folderList.ItemChangedEvent += new ItemChangedHandler(OnFolderItemChanged);
        // Adds the list after InitializeComponent, so it sits above the designer controls in
        // z-order.
        SuspendLayout();
        Controls.Add(folderList);
        ResumeLayout();
    }

    /// <summary>
    /// Disposes only the container's components, such as the timer. Child controls are released by
    /// the base class.
    /// </summary>
    protected override void Dispose(bool disposing) {
        // components is created in InitializeComponent. The null test covers disposal before that
        // ran.
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the designer controls, assigning each to its field and a local alias in one
    /// statement, and places them in 96-DPI units that AutoScaleMode.Dpi scales. It also wires the
    /// handlers. The settings link opens the settings dialog only when the proxy's AvState is not
    /// Error. Remove deletes every checked row, then saves and refreshes. The radios, scan, add,
    /// back, close, force-exit, help and footer controls call the methods above. All three radios
    /// start hidden, with radioOff checked, and Add and Remove start disabled.
    /// </summary>
    private void InitializeComponent() {
        var component = components = new System.ComponentModel.Container();
        var kryptonWrapLabel = titleLabel = new KryptonWrapLabel();
        var status = statusLabel = new KryptonWrapLabel();
        var researching = radioOff = new KryptonRadioButton();
        var caring = radioOffAlt = new KryptonRadioButton();
        var continued = radioOn = new KryptonRadioButton();
        var virus = secondStatusLabel = new KryptonWrapLabel();
        var footprint = noticeLabel = new KryptonWrapLabel();
        var scanning = firstDescriptionLabel = new KryptonWrapLabel();
        var milliseconds = secondDescriptionLabel = new KryptonWrapLabel();
        var bottom = folderListCaption = new KryptonWrapLabel();
        var viruses = settingsLink = new KryptonWrapLabel();
        var folderBrowserDialog = folderDialog = new FolderBrowserDialog();
        var openFileDialog = fileDialog = new OpenFileDialog();
        var backgroundWorker = scanWorker = new BackgroundWorker();
        var kryptonWrapLabel2 = footerLink = new KryptonWrapLabel();
        var button = removeButton = new ScanButton();
        var button2 = addFolderButton = new ScanButton();
        var kryptonCheckButton = scanButton = new ThemedButton();
        var button3 = forceExitButton = new ActionButtonControl();
        var maxButton = closeButton = new ActionButtonControl();
        var timer = refreshTimer = new Timer(component);
        var button4 = backButton = new ScanButton();
        var pictureBox = statePicture = new PictureBox();
        var pictureBox2 = helpIcon = new PictureBox();
        var tableLayoutPanel = headerLayout = new GridLayoutPanel();
        var tableLayoutPanel2 = headerFlow = new FlowPanel();
        var pictureBox3 = iconPicture = new PictureBox();
        var participants = headerLabel = new KryptonWrapLabel();
        var cC = subtitleLabel = new Label();
        ((ISupportInitialize)pictureBox).BeginInit();
        ((ISupportInitialize)pictureBox2).BeginInit();
        tableLayoutPanel.SuspendLayout();
        tableLayoutPanel2.SuspendLayout();
        ((ISupportInitialize)pictureBox3).BeginInit();
        SuspendLayout();
        kryptonWrapLabel.AutoEllipsis = true;
        kryptonWrapLabel.AutoSize = false;
        kryptonWrapLabel.Font = new Font(StringTable.aip(679453168), 14f, FontStyle.Bold, GraphicsUnit.Point, 238);
        kryptonWrapLabel.ForeColor = Color.FromArgb(255, 84, 84);
        kryptonWrapLabel.Location = new Point(124, 80);
        kryptonWrapLabel.Name = StringTable.aip(679420745);
        kryptonWrapLabel.Size = new Size(600, 24);
        kryptonWrapLabel.StateCommon.Font = new Font(StringTable.aip(679453168), 14f, FontStyle.Bold, GraphicsUnit.Point, 238);
        kryptonWrapLabel.StateCommon.TextColor = Color.FromArgb(255, 84, 84);
        kryptonWrapLabel.Text = StringTable.aip(679420576);
        kryptonWrapLabel.TextAlign = ContentAlignment.MiddleCenter;
        status.AutoEllipsis = true;
        status.AutoSize = false;
        status.Font = new Font(StringTable.aip(679453168), 13f, FontStyle.Bold, GraphicsUnit.Point, 238);
        status.ForeColor = Color.White;
        status.Location = new Point(57, 105);
        status.Name = StringTable.aip(679475972);
        status.Size = new Size(280, 23);
        status.StateCommon.Font = new Font(StringTable.aip(679453168), 13f, FontStyle.Bold, GraphicsUnit.Point, 238);
        status.StateCommon.TextColor = Color.White;
        status.Text = StringTable.aip(679452545);
        status.TextAlign = ContentAlignment.MiddleCenter;
        status.Visible = false;
        researching.Checked = true;
        researching.Images.CheckedNormal = ImageResources.BitmapResource98();
        researching.Images.CheckedPressed = ImageResources.BitmapResource98();
        researching.Images.CheckedTracking = ImageResources.BitmapResource98();
        researching.Images.UncheckedNormal = ImageResources.BitmapResource100();
        researching.Images.UncheckedPressed = ImageResources.BitmapResource100();
        researching.Images.UncheckedTracking = ImageResources.BitmapResource100();
        researching.Location = new Point(183, 78);
        researching.Name = StringTable.aip(679475994);
        researching.PaletteMode = PaletteMode.Global;
        researching.Size = new Size(21, 15);
        researching.TabIndex = 117;
        researching.Values.Text = string.Empty;
        researching.Visible = false;
        researching.CheckedChanged += OnRadioOffChanged;
        caring.Images.CheckedNormal = ImageResources.BitmapResource98();
        caring.Images.CheckedPressed = ImageResources.BitmapResource98();
        caring.Images.CheckedTracking = ImageResources.BitmapResource98();
        caring.Images.UncheckedNormal = ImageResources.BitmapResource100();
        caring.Images.UncheckedPressed = ImageResources.BitmapResource100();
        caring.Images.UncheckedTracking = ImageResources.BitmapResource100();
        caring.Location = new Point(316, 78);
        caring.Name = StringTable.aip(679473553);
        caring.PaletteMode = PaletteMode.Global;
        caring.Size = new Size(21, 15);
        caring.TabIndex = 118;
        caring.Values.Text = string.Empty;
        caring.Visible = false;
        caring.CheckedChanged += OnRadioOffAltChanged;
        continued.Images.CheckedNormal = ImageResources.BitmapResource98();
        continued.Images.CheckedPressed = ImageResources.BitmapResource98();
        continued.Images.CheckedTracking = ImageResources.BitmapResource98();
        continued.Images.UncheckedNormal = ImageResources.BitmapResource100();
        continued.Images.UncheckedPressed = ImageResources.BitmapResource100();
        continued.Images.UncheckedTracking = ImageResources.BitmapResource100();
        continued.Location = new Point(700, 154);
        continued.Name = StringTable.aip(679475984);
        continued.PaletteMode = PaletteMode.Global;
        continued.Size = new Size(21, 15);
        continued.TabIndex = 119;
        continued.Values.Text = string.Empty;
        continued.Visible = false;
        continued.CheckedChanged += OnRadioOnChanged;
        virus.AutoEllipsis = true;
        virus.AutoSize = false;
        virus.Font = new Font(StringTable.aip(679453168), 13f, FontStyle.Bold, GraphicsUnit.Point, 238);
        virus.ForeColor = Color.White;
        virus.Location = new Point(203, 105);
        virus.Name = StringTable.aip(679476005);
        virus.Size = new Size(280, 23);
        virus.StateCommon.Font = new Font(StringTable.aip(679453168), 13f, FontStyle.Bold, GraphicsUnit.Point, 238);
        virus.StateCommon.TextColor = Color.White;
        virus.Text = StringTable.aip(679452642);
        virus.TextAlign = ContentAlignment.MiddleCenter;
        virus.Visible = false;
        footprint.AutoEllipsis = true;
        footprint.AutoSize = false;
        footprint.Font = new Font(StringTable.aip(679453168), 13f, FontStyle.Bold, GraphicsUnit.Point, 238);
        footprint.ForeColor = Color.White;
        footprint.Location = new Point(34, 201);
        footprint.Name = StringTable.aip(679476020);
        footprint.Size = new Size(780, 23);
        footprint.StateCommon.Font = new Font(StringTable.aip(679453168), 13f, FontStyle.Bold, GraphicsUnit.Point, 238);
        footprint.StateCommon.TextColor = Color.White;
        footprint.Text = StringTable.aip(679452614);
        footprint.TextAlign = ContentAlignment.MiddleCenter;
        footprint.Visible = false;
        scanning.AutoEllipsis = true;
        scanning.AutoSize = false;
        scanning.Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        scanning.ForeColor = Color.White;
        scanning.Location = new Point(96, 123);
        scanning.Name = StringTable.aip(679420571);
        scanning.Size = new Size(192, 54);
        scanning.StateCommon.Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        scanning.StateCommon.TextColor = Color.White;
        scanning.Text = StringTable.aip(679420657);
        scanning.TextAlign = ContentAlignment.TopCenter;
        scanning.Visible = false;
        milliseconds.AutoEllipsis = true;
        milliseconds.AutoSize = false;
        milliseconds.Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        milliseconds.ForeColor = Color.White;
        milliseconds.Location = new Point(250, 130);
        milliseconds.Name = StringTable.aip(679420637);
        milliseconds.Size = new Size(192, 54);
        milliseconds.StateCommon.Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        milliseconds.StateCommon.TextColor = Color.White;
        milliseconds.Text = StringTable.aip(679420464);
        milliseconds.TextAlign = ContentAlignment.TopCenter;
        milliseconds.Visible = false;
        bottom.AutoEllipsis = true;
        bottom.AutoSize = false;
        bottom.Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        bottom.ForeColor = Color.White;
        bottom.Location = new Point(34, 252);
        bottom.Name = StringTable.aip(679420441);
        bottom.Size = new Size(500, 18);
        bottom.StateCommon.Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        bottom.StateCommon.TextColor = Color.White;
        bottom.Text = StringTable.aip(679420430);
        viruses.AutoEllipsis = true;
        viruses.AutoSize = false;
        viruses.Cursor = Cursors.Hand;
        viruses.Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Underline, GraphicsUnit.Point, 238);
        viruses.ForeColor = Color.White;
        viruses.Location = new Point(560, 252);
        viruses.Name = StringTable.aip(679451044);
        viruses.Size = new Size(250, 18);
        viruses.StateCommon.Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Underline, GraphicsUnit.Point, 238);
        viruses.StateCommon.TextColor = Color.White;
        viruses.Text = StringTable.aip(679451032);
        viruses.TextAlign = ContentAlignment.MiddleRight;
        viruses.Click += delegate {
            if (Helper.Global.Proxy.AvState != SavapiHelper.SavapiState.Error) {
                GetParentForm().ShowWaitOverlay();
                var form = new popSettings(this, GetParentForm());
                form.ShowDialog();
                GetParentForm().HideWaitOverlay();
            }
        };
        folderBrowserDialog.ShowNewFolderButton = false;
        backgroundWorker.DoWork += delegate(object sender, DoWorkEventArgs e) {
            var scanner = e.Argument as FileScanner;
            var worker = sender as BackgroundWorker;
            scanner.RecurseSelectedDirectory(0, out var _, out var _, worker, 0);
        };
        kryptonWrapLabel2.AutoSize = false;
        kryptonWrapLabel2.Cursor = Cursors.Hand;
        kryptonWrapLabel2.Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        kryptonWrapLabel2.ForeColor = Color.White;
        kryptonWrapLabel2.Location = new Point(640, 515);
        kryptonWrapLabel2.Name = StringTable.aip(679449538);
        kryptonWrapLabel2.Size = new Size(60, 30);
        kryptonWrapLabel2.StateCommon.Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        kryptonWrapLabel2.StateCommon.TextColor = Color.White;
        kryptonWrapLabel2.Text = StringTable.aip(679454416);
        kryptonWrapLabel2.TextAlign = ContentAlignment.MiddleLeft;
        kryptonWrapLabel2.Click += OnFooterLinkClicked;
        button.SetTextColor(Color.White);
        button.SetDisabledTextColor(Color.Gainsboro);
        button.Enabled = false;
        button.Font = new Font(StringTable.aip(679453168), 9f, FontStyle.Bold, GraphicsUnit.Point, 204);
        button.SetDisabledImage(ImageResources.BitmapResource117());
        button.SetNormalImage(ImageResources.BitmapResource18());
        button.SetPressedImage(ImageResources.BitmapResource19());
        button.SetTrackingImage(ImageResources.BitmapResource20());
        button.Location = new Point(35, 470);
        button.Name = StringTable.aip(679476667);
        button.Size = new Size(100, 25);
        button.TabIndex = 255;
        button.AddBtnClickHandler(delegate {
            if (GlacialListExtensions.CountChecked(folderList) != 0) {
                foreach (GLItem item in GlacialListExtensions.GetCheckedItems(folderList)) {
                    folderList.Items.DeleteItem(item);
                }
                SaveFolderList();
                RefreshFolderList();
            }
        });
        button2.SetTextColor(Color.White);
        button2.SetDisabledTextColor(Color.Gainsboro);
        button2.Enabled = false;
        button2.Font = new Font(StringTable.aip(679453168), 9f, FontStyle.Bold, GraphicsUnit.Point, 204);
        button2.SetDisabledImage(ImageResources.BitmapResource117());
        button2.SetNormalImage(ImageResources.BitmapResource18());
        button2.SetPressedImage(ImageResources.BitmapResource19());
        button2.SetTrackingImage(ImageResources.BitmapResource20());
        button2.Location = new Point(175, 470);
        button2.Name = StringTable.aip(679476639);
        button2.Size = new Size(100, 25);
        button2.TabIndex = 241;
        button2.AddBtnClickHandler(OnAddFolderClicked);
        kryptonCheckButton.BackColor = Color.Transparent;
        kryptonCheckButton.SetDisabledImage(null);
        kryptonCheckButton.SetNormalImage(ImageResources.BitmapResource105());
        kryptonCheckButton.SetPressedImage(ImageResources.BitmapResource106());
        kryptonCheckButton.SetTrackingImage(ImageResources.BitmapResource107());
        kryptonCheckButton.SetUseSecondaryClick(false);
        kryptonCheckButton.Location = new Point(324, 450);
        kryptonCheckButton.Name = StringTable.aip(679420484);
        kryptonCheckButton.Size = new Size(200, 45);
        kryptonCheckButton.TabIndex = 154;
        kryptonCheckButton.SetTextColor(Color.White);
        kryptonCheckButton.AddClick(OnScanClicked);
        button3.BackColor = Color.Transparent;
        button3.Cursor = Cursors.Hand;
        button3.Location = new Point(775, 0);
        button3.Name = StringTable.aip(679449431);
        button3.Size = new Size(30, 20);
        button3.TabIndex = 9;
        button3.AddBtnClickHandler(delegate {
            GetParentForm().ForceExit();
        });
        maxButton.BackColor = Color.Transparent;
        maxButton.Cursor = Cursors.Hand;
        maxButton.Location = new Point(805, 0);
        maxButton.Name = StringTable.aip(679449410);
        maxButton.Size = new Size(45, 20);
        maxButton.TabIndex = 8;
        maxButton.AddBtnClickHandler(OnCloseClicked);
        button4.SetTextColor(Color.White);
        button4.SetDisabledTextColor(Color.Gainsboro);
        button4.Font = new Font(StringTable.aip(679453168), 9f, FontStyle.Bold, GraphicsUnit.Point, 204);
        button4.SetDisabledImage(ImageResources.BitmapResource117());
        button4.SetNormalImage(ImageResources.BitmapResource18());
        button4.SetPressedImage(ImageResources.BitmapResource19());
        button4.SetTrackingImage(ImageResources.BitmapResource20());
        button4.Location = new Point(715, 470);
        button4.Name = StringTable.aip(679449108);
        button4.Size = new Size(100, 25);
        button4.TabIndex = 286;
        button4.AddBtnClickHandler(OnBackClicked);
        pictureBox.BackColor = Color.Transparent;
        pictureBox.Image = ImageResources.BitmapResource50();
        pictureBox.Location = new Point(320, 128);
        pictureBox.Name = StringTable.aip(679452472);
        pictureBox.Size = new Size(210, 110);
        pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
        pictureBox.TabIndex = 369;
        pictureBox.TabStop = false;
        pictureBox2.BackColor = Color.Transparent;
        pictureBox2.Cursor = Cursors.Hand;
        pictureBox2.Image = ImageResources.BitmapResource65();
        pictureBox2.Location = new Point(560, 520);
        pictureBox2.Name = StringTable.aip(679449393);
        pictureBox2.Size = new Size(20, 20);
        pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
        pictureBox2.TabIndex = 270;
        pictureBox2.TabStop = false;
        pictureBox2.Click += OnHelpIconClicked;
        tableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        tableLayoutPanel.AutoSize = true;
        tableLayoutPanel.BackColor = Color.Transparent;
        tableLayoutPanel.ColumnCount = 1;
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel.Controls.Add(tableLayoutPanel2, 0, 0);
        tableLayoutPanel.Controls.Add(subtitleLabel, 0, 1);
        tableLayoutPanel.Location = new Point(435, 10);
        tableLayoutPanel.Margin = new Padding(0);
        tableLayoutPanel.Name = StringTable.aip(679449266);
        tableLayoutPanel.RowCount = 2;
        tableLayoutPanel.RowStyles.Add(new RowStyle());
        tableLayoutPanel.RowStyles.Add(new RowStyle());
        tableLayoutPanel.Size = new Size(340, 40);
        tableLayoutPanel.TabIndex = 436;
        tableLayoutPanel2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        tableLayoutPanel2.AutoSize = true;
        tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel2.BackColor = Color.Transparent;
        tableLayoutPanel2.Controls.Add(iconPicture);
        tableLayoutPanel2.Controls.Add(headerLabel);
        tableLayoutPanel2.Location = new Point(0, 0);
        tableLayoutPanel2.Margin = new Padding(0);
        tableLayoutPanel2.Name = StringTable.aip(679449243);
        tableLayoutPanel2.Size = new Size(340, 20);
        tableLayoutPanel2.TabIndex = 412;
        pictureBox3.Image = ImageResources.BitmapResource79();
        pictureBox3.Location = new Point(0, 0);
        pictureBox3.Margin = new Padding(0);
        pictureBox3.Name = StringTable.aip(679449224);
        pictureBox3.Size = new Size(20, 20);
        pictureBox3.SizeMode = PictureBoxSizeMode.AutoSize;
        pictureBox3.TabIndex = 0;
        pictureBox3.TabStop = false;
        participants.Anchor = AnchorStyles.Left;
        participants.Font = new Font(StringTable.aip(679453168), 11f, FontStyle.Regular, GraphicsUnit.Point, 238);
        participants.ForeColor = Color.White;
        participants.Location = new Point(20, 0);
        participants.Margin = new Padding(0);
        participants.Name = StringTable.aip(679449334);
        participants.Size = new Size(0, 20);
        participants.StateCommon.Font = new Font(StringTable.aip(679453168), 11f, FontStyle.Regular, GraphicsUnit.Point, 238);
        participants.StateCommon.TextColor = Color.White;
        participants.TextAlign = ContentAlignment.MiddleLeft;
        cC.AutoSize = true;
        cC.Font = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
        cC.ForeColor = Color.White;
        cC.Location = new Point(20, 20);
        cC.Margin = new Padding(20, 0, 0, 0);
        cC.Name = StringTable.aip(679449316);
        cC.Size = new Size(0, 18);
        cC.TabIndex = 413;
        base.AutoScaleDimensions = new SizeF(96f, 96f);
        base.AutoScaleMode = AutoScaleMode.Dpi;
        BackgroundImage = ImageResources.BitmapResource77();
        Controls.Add(tableLayoutPanel);
        Controls.Add(pictureBox);
        Controls.Add(button4);
        Controls.Add(pictureBox2);
        Controls.Add(button);
        Controls.Add(kryptonWrapLabel2);
        Controls.Add(button2);
        Controls.Add(viruses);
        Controls.Add(kryptonCheckButton);
        Controls.Add(bottom);
        Controls.Add(milliseconds);
        Controls.Add(scanning);
        Controls.Add(footprint);
        Controls.Add(virus);
        Controls.Add(continued);
        Controls.Add(caring);
        Controls.Add(researching);
        Controls.Add(status);
        Controls.Add(kryptonWrapLabel);
        Controls.Add(button3);
        Controls.Add(maxButton);
        Name = StringTable.aip(679452270);
        Size = new Size(850, 550);
        MouseDown += OnPanelMouseDown;
        ((ISupportInitialize)pictureBox).EndInit();
        ((ISupportInitialize)pictureBox2).EndInit();
        tableLayoutPanel.ResumeLayout(performLayout: false);
        tableLayoutPanel.PerformLayout();
        tableLayoutPanel2.ResumeLayout(performLayout: false);
        tableLayoutPanel2.PerformLayout();
        ((ISupportInitialize)pictureBox3).EndInit();
        ResumeLayout(performLayout: false);
        PerformLayout();
    }
}
