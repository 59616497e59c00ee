/*
 * Builds a borderless dialog for editing a list of folders and saves it as plain text, one path
 * per line, to a file named from a fixed prefix plus the session id. The constructor loads that
 * file if it exists. Browse adds a folder picked in a FolderBrowserDialog and remembers the last
 * choice through SettingsStore. Remove deletes the checked rows, and Save writes the list and sets
 * DialogResult to OK. Save stays enabled only while the list has rows, and Remove only while a row
 * is checked; the handlers recompute both after each change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using AV;
using AV.ListView;
using Helper;

public sealed class FolderListForm : Form {
    public Guid SessionId;

    string listFilePath;
    GlacialList folderList;
    private IContainer components;
    ActionButtonControl closeButton;
    FolderBrowserDialog folderBrowserDialog;
    ScanButton removeButton;
    ScanButton saveButton;
    ScanButton browseButton;

    /// <summary>
    /// A fresh random id means a matching list file is very unlikely to exist, so the form normally
    /// starts empty.
    /// </summary>
    public FolderListForm(): this(Guid.NewGuid()) {
    }

    public FolderListForm(Guid sessionId) {
        InitializeComponent();
        Icon = ImageResources.IconResource59();
        InitializeFolderList();
        // An empty id is replaced with a new one, so callers passing Guid.Empty each get their own
        // session file rather than one shared name.
        SessionId = sessionId == Guid.Empty ? Guid.NewGuid(): sessionId;
        listFilePath = Helper.Helper.ScanFolderListFileSchedulerPrefix + SessionId;
        browseButton.Text = StringResources.LocalizedText023();
        removeButton.Text = StringResources.LocalizedText279();
        saveButton.Text = StringResources.LocalizedText022();
        if (File.Exists(listFilePath)) {
            folderList.Items.Clear();
            using (TextReader textReader = new StreamReader(listFilePath))
            {
                string line;
                while ((line = textReader.ReadLine()) != null)
                {
                    // Each line becomes a row whose Tag is the same path; blank lines are read as
                    // empty strings and still become rows.
                    folderList.Items.Add(line).Tag = line;
                }
            }
        }
        saveButton.Enabled = folderList.Items.Count > 0;
    }

    protected override CreateParams CreateParams {
        get {
            CreateParams createParams = base.CreateParams;
            // Adding the composited extended style makes the whole window paint double-buffered,
            // which reduces flicker from the custom-drawn list.
            createParams.ExStyle |= BaseForm.NativeWindowMethods.WsExComposited;
            return createParams;
        }
    }

    /// <summary>
    /// Overwrites the file, since append is false, writing each row's text on its own line in list
    /// order and skipping rows whose text is null, so the constructor reloads the same list.
    /// </summary>
    void SaveList() {
        using (var writer = new StreamWriter(listFilePath, false))
        {
            foreach (GLItem gLitem in folderList.Items)
            {
                var text = gLitem.Text;
                if (text != null)
                {
                    writer.WriteLine(text);
                }
            }
        }
    }

    /// <summary>
    /// Removes all checked rows in one call between BeginUpdate and EndUpdate. Remove is then
    /// recomputed from whatever is still checked, and Save is disabled if the list became empty.
    /// </summary>
    void RemoveButton_Click(object sender, EventArgs _) {
        if (GlacialListExtensions.CountChecked(folderList) == 0)
        {
            return;
        }
        folderList.BeginUpdate();
        folderList.Items.Remove(GlacialListExtensions.GetCheckedItems(folderList));
        folderList.EndUpdate();
        removeButton.Enabled = GlacialListExtensions.CountChecked(folderList) > 0;
        saveButton.Enabled = folderList.Items.Count > 0;
    }

    /// <summary>
    /// Uses a current-culture, case-insensitive comparison, so C:\Data and c:\data count as the
    /// same folder; paths that differ only by a trailing separator still count as different.
    /// </summary>
    private bool ContainsFolder(string path) {
        foreach (GLItem gLitem in folderList.Items)
        {
            if (string.Equals(path, gLitem.Text, StringComparison.CurrentCultureIgnoreCase))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Recomputes Remove after every click so that it follows the current number of checked rows.
    /// </summary>
    void FolderList_ItemClicked(object sender, SelectionChangedEventArgs _) {
        removeButton.Enabled = GlacialListExtensions.CountChecked(folderList) > 0;
    }

    void InitializeFolderList() {
        folderList = new GlacialList();
        // Creates a single headerless column with checkboxes. Sizes and positions are multiplied
        // by BaseForm.dpiScale; for example, at a scale of 1.5 the column is 360 × 1.5 = 540
        // pixels wide.
        folderList.Columns.Add(string.Empty, (int) (360f * BaseForm.dpiScale));
        folderList.Columns.GetColumn(0).CheckBoxes = true;
        folderList.AllowColumnResize = true;
        folderList.AllowMultiselect = true;
        folderList.AlternateBackground = Color.FromArgb(224, 224, 224);
        folderList.AlternatingColors = false;
        folderList.AutoHeight = false;
        folderList.BackColor = Color.White;
        folderList.BackgroundStretchToFit = true;
        folderList.BorderColor = Color.Black;
        folderList.BorderStyle = FlatStyle.Standard;
        folderList.BorderWidth = 0;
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
        folderList.HeaderFont = new Font(StringTable.GetString(679449310), 8f, FontStyle.Regular, GraphicsUnit.Point, 238);
        folderList.Font = new Font(StringTable.GetString(679449310), 8f, FontStyle.Regular, GraphicsUnit.Point, 238);
        folderList.HeaderHeight = (int) (BaseForm.dpiScale * 22f);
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
        folderList.ItemHeight = (int) (BaseForm.dpiScale * 24f);
        folderList.ItemWordWrap = false;
        folderList.Location = new Point((int) (BaseForm.dpiScale * 12f), (int) (BaseForm.dpiScale * 62f));
        folderList.Name = StringTable.GetString(679449147);
        folderList.RadioButton = false;
        folderList.RadioChecked = null;
        folderList.RadioUnchecked = null;
        folderList.RadioUncheckedDisabled = null;
        folderList.Selectable = true;
        folderList.SelectedTextColor = Color.Black;
        folderList.SelectionColor = Color.Lavender;
        folderList.ShowBorder = false;
        folderList.ShowFocusRect = false;
        folderList.Size = new Size((int) (BaseForm.dpiScale * 376f), (int) (BaseForm.dpiScale * 192f));
        folderList.SortType = SortTypes.None;
        folderList.SuperFlatClickedColor = Color.LightBlue;
        folderList.SuperFlatHeaderColor = Color.White;
        folderList.TabIndex = 325;
        folderList.Text = StringTable.GetString(679449147);
        folderList.Padding = new Padding((int) (BaseForm.dpiScale * 5f), 0, 0, 0);
        folderList.ItemClicked += FolderList_ItemClicked;
        // The list is built outside InitializeComponent and is added after the buttons, with its
        // DPI scaling applied by hand.
        SuspendLayout();
        Controls.Add(folderList);
        ResumeLayout();
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Browse opens at the stored last folder if it still exists, and otherwise at the My Computer
    /// special folder. A confirmed choice is written back to SettingsStore even when it is a
    /// duplicate. Only new paths are added, and those rows get no Tag, unlike rows loaded from the
    /// file. Dragging anywhere on the borderless form moves it through WindowHelper.
    /// </summary>
    void InitializeComponent() {
        closeButton = new ActionButtonControl();
        folderBrowserDialog = new FolderBrowserDialog();
        removeButton = new ScanButton();
        saveButton = new ScanButton();
        browseButton = new ScanButton();
        SuspendLayout();
        closeButton.BackColor = Color.Transparent;
        closeButton.Cursor = Cursors.Hand;
        closeButton.Location = new Point(353, 2);
        closeButton.Name = StringTable.GetString(679449410);
        closeButton.Size = new Size(45, 20);
        closeButton.TabIndex = 109;
        closeButton.AddBtnClickHandler(delegate(object _, EventArgs __) {
            Close();
        });
        folderBrowserDialog.ShowNewFolderButton = false;
        removeButton.SetTextColor(Color.White);
        removeButton.SetDisabledTextColor(Color.Gainsboro);
        removeButton.Enabled = false;
        removeButton.Font = new Font(StringTable.GetString(679453168), 9f, FontStyle.Bold, GraphicsUnit.Point, 204);
        removeButton.SetDisabledImage(ImageResources.BitmapResource117());
        removeButton.SetNormalImage(ImageResources.BitmapResource18());
        removeButton.SetPressedImage(ImageResources.BitmapResource19());
        removeButton.SetTrackingImage(ImageResources.BitmapResource20());
        removeButton.Location = new Point(12, 260);
        removeButton.Name = StringTable.GetString(679476667);
        removeButton.Size = new Size(100, 25);
        removeButton.TabIndex = 260;
        removeButton.AddBtnClickHandler(RemoveButton_Click);
        saveButton.SetTextColor(Color.White);
        saveButton.SetDisabledTextColor(Color.Gainsboro);
        saveButton.Font = new Font(StringTable.GetString(679453168), 9f, FontStyle.Bold, GraphicsUnit.Point, 204);
        saveButton.SetDisabledImage(ImageResources.BitmapResource117());
        saveButton.SetNormalImage(ImageResources.BitmapResource18());
        saveButton.SetPressedImage(ImageResources.BitmapResource19());
        saveButton.SetTrackingImage(ImageResources.BitmapResource20());
        saveButton.Location = new Point(288, 260);
        saveButton.Name = StringTable.GetString(679476654);
        saveButton.Size = new Size(100, 25);
        saveButton.TabIndex = 258;
        saveButton.AddBtnClickHandler(delegate(object _, EventArgs __) {
            SaveList();
            DialogResult = DialogResult.OK;
        });
        browseButton.SetTextColor(Color.White);
        browseButton.SetDisabledTextColor(Color.Gainsboro);
        browseButton.Font = new Font(StringTable.GetString(679453168), 9f, FontStyle.Bold, GraphicsUnit.Point, 204);
        browseButton.SetDisabledImage(ImageResources.BitmapResource117());
        browseButton.SetNormalImage(ImageResources.BitmapResource18());
        browseButton.SetPressedImage(ImageResources.BitmapResource19());
        browseButton.SetTrackingImage(ImageResources.BitmapResource20());
        browseButton.Location = new Point(128, 260);
        browseButton.Name = StringTable.GetString(679476639);
        browseButton.Size = new Size(100, 25);
        browseButton.TabIndex = 259;
        browseButton.AddBtnClickHandler((object _, EventArgs __) => {
            if (string.IsNullOrEmpty(new SettingsStore().GetSecondSetting()) || !Directory.Exists(new SettingsStore().GetSecondSetting()))
            {
                folderBrowserDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
            }
            else
            {
                folderBrowserDialog.SelectedPath = new SettingsStore().GetSecondSetting();
            }
            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            new SettingsStore().SetSecondSetting(folderBrowserDialog.SelectedPath);
            if (!ContainsFolder(folderBrowserDialog.SelectedPath))
            {
                folderList.Items.Add(folderBrowserDialog.SelectedPath);
                folderList.Refresh();
            }
            saveButton.Enabled = folderList.Items.Count > 0;
        });
        AutoScaleDimensions = new SizeF(96f, 96f);
        AutoScaleMode = AutoScaleMode.Dpi;
        BackgroundImage = ImageResources.BitmapResource86();
        BackgroundImageLayout = ImageLayout.Stretch;
        ClientSize = new Size(400, 300);
        Controls.Add(removeButton);
        Controls.Add(saveButton);
        Controls.Add(browseButton);
        Controls.Add(closeButton);
        DoubleBuffered = true;
        FormBorderStyle = FormBorderStyle.None;
        Name = StringTable.GetString(679476724);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.GetString(679476724);
        MouseMove += (_, e) => {
            WindowHelper.DragWindow(Handle, e.X, e.Y);
        };
        ResumeLayout(false);
    }
}
