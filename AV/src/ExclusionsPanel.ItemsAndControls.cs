/*
 * Keeps the on-screen exclusion list and the stored list in step. Each row of lstAlwaysAllowed
 * holds its ExcludedItem in Tag. Rows come from AlwaysAllowed.Load in LoadItems or from an
 * ExclusionDialog through AddAlwaysAllowedItemCallback. After an add or a removal,
 * UpdateAlwaysExcluded rebuilds the whole list from those tags and hands it to
 * Helper.Global.Proxy. Opening a dialog shows the parent's wait overlay and sets addingItem, and
 * the callback undoes both. UpdateLabels derives btnSelect's text and enabled state, and
 * btnRemove's enabled state, from the row and checked counts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AV;
using AV.ListView;

using ComponentFactory.Krypton.Toolkit;
using AvSrvEngine;

public sealed partial class ExclusionsPanel : System.Windows.Forms.UserControl
{
    // Methods
    private void btnAdd_Click(object sender, EventArgs e)
    {
        // The overlay stays up until AddAlwaysAllowedItemCallback hides it, including when the
        // dialog returns no item.
        this.GetParent().ShowWaitOverlay();
        this.ExclusionDialog = new ExclusionDialog();
        this.ExclusionDialog.ResultCallback = new ExclusionDialog.ExcludedItemCallback(this.AddAlwaysAllowedItemCallback);
        // Stays true while the dialog is open; the callback clears it.
        this.addingItem = true;
        this.ExclusionDialog.Show(this);
    }

    /// <summary>
    /// Invoked by the dialog through ResultCallback. A null item leaves the rows unchanged and
    /// sends nothing to the proxy, but the overlay is still hidden and addingItem cleared.
    /// </summary>
    private void AddAlwaysAllowedItemCallback(ExcludedItem excludedItem)
    {
        this.GetParent().HideWaitOverlay();
        this.addingItem = false;
        if (excludedItem != null)
        {
            this.AddExclusionItem(excludedItem);
            this.UpdateAlwaysExcluded();
        }
        // Select is usable only when at least one row exists.
        this.btnSelect.Enabled = this.lstAlwaysAllowed.Items.Count > 0;
    }

    /// <summary>
    /// Unlike btnAdd_Click, the dialog is prefilled with filename, and the overlay is shown from
    /// the dialog's Shown event instead of before Show.
    /// </summary>
    public void ShowDialogFor(string filename)
    {
        this.ExclusionDialog = new ExclusionDialog();
        this.ExclusionDialog.PresetText(filename, this.GetParent());
        this.ExclusionDialog.ResultCallback = new ExclusionDialog.ExcludedItemCallback(this.AddAlwaysAllowedItemCallback);
        this.addingItem = true;
        this.ExclusionDialog.Show(this);
        // The handler unsubscribes itself on its first call, so the overlay is shown once per
        // dialog.
        this.ExclusionDialog.Shown += new System.EventHandler(this.OnFrmAddAlwaysAllowedShown);
    }

    private void OnFrmAddAlwaysAllowedShown(object sender, EventArgs e)
    {
        this.ExclusionDialog.Shown -= new System.EventHandler(this.OnFrmAddAlwaysAllowedShown);
        this.GetParent().ShowWaitOverlay();
    }

    /// <summary>
    /// Builds three subitems: value, type name and short date added. Tag keeps the ExcludedItem so
    /// UpdateAlwaysExcluded can rebuild the list from the rows. Nothing is sent to the proxy here;
    /// callers decide that, and LoadItems does not push back what it loaded.
    /// </summary>
    private void AddExclusionItem(ExcludedItem excludedItem)
    {
        GLItem item = new GLItem();
        item.SubItems.Add(excludedItem.Value);
        item.SubItems.Add(excludedItem.Type.ToString());
        item.SubItems.Add(excludedItem.DateAdded.ToShortDateString());
        item.Tag = excludedItem;
        this.lstAlwaysAllowed.Items.Add(item);
        this.lstAlwaysAllowed.Refresh();
    }

    private void btnForget_Click(object sender, EventArgs e)
    {
        // Removes every checked row in one call; with none checked, nothing is removed but the
        // proxy is still updated.
        this.lstAlwaysAllowed.Items.RemoveRange(GlacialListExtensions.GetCheckedItems(this.lstAlwaysAllowed));
        this.lstAlwaysAllowed.Refresh();
        this.btnRemove.Enabled = false;
        this.UpdateAlwaysExcluded();
        // Once the last row is gone, Select goes back to its initial label and is disabled.
        bool flag = this.lstAlwaysAllowed.Items.Count == 0;
        if (flag)
        {
            this.btnSelect.Text = StringResources.LocalizedText310();
        }
        this.btnSelect.Enabled = !flag;
    }

    private void lstWhiteList_ItemClicked(object sender, SelectionChangedEventArgs e)
    {
        this.btnRemove.Enabled = GlacialListExtensions.CountChecked(this.lstAlwaysAllowed) > 0;
        this.UpdateLabels();
    }

    /// <summary>
    /// Sends the full list in row order, not just the change. When Proxy is null, the change exists
    /// only in the UI.
    /// </summary>
    private void UpdateAlwaysExcluded()
    {
        List<ExcludedItem> items = new List<ExcludedItem>(this.lstAlwaysAllowed.Items.Count);
        foreach (GLItem item in this.lstAlwaysAllowed.Items)
        {
            // The cast relies on AddExclusionItem having put an ExcludedItem in every row's Tag.
            items.Add((ExcludedItem)item.Tag);
        }
        if (Helper.Global.Proxy != null)
        {
            Helper.Global.Proxy.UpdateAlwaysAllowed(items);
        }
    }

    private void UpdateLabels()
    {
        this.btnSelect.Enabled = this.lstAlwaysAllowed.Items.Count > 0;
        // Text 041 appears only when the list is non-empty and every row is checked. For example,
        // 3 rows with 3 checked gives 041, 3 rows with 2 checked gives 310, and 0 rows gives 310.
        this.btnSelect.Text = this.lstAlwaysAllowed.Items.Count > 0 && this.lstAlwaysAllowed.Items.Count == GlacialListExtensions.CountChecked(this.lstAlwaysAllowed)
            ? StringResources.LocalizedText041()
            : StringResources.LocalizedText310();
        this.btnRemove.Enabled = GlacialListExtensions.CountChecked(this.lstAlwaysAllowed) > 0;
    }

    private void btnSelectAll_Click(object sender, EventArgs e)
    {
        // The current text acts as the toggle state: 041 means all are checked, so this pass
        // unchecks them; otherwise it checks them all. For example, with 2 of 3 checked the text
        // is 310, so all 3 become checked.
        if (this.btnSelect.Text == StringResources.LocalizedText041())
        {
            foreach (GLItem item in this.lstAlwaysAllowed.Items)
            {
                GlacialListExtensions.SetChecked(item, false);
            }
            this.btnSelect.Text = StringResources.LocalizedText310();
        }
        else
        {
            foreach (GLItem item in this.lstAlwaysAllowed.Items)
            {
                GlacialListExtensions.SetChecked(item, true);
            }
            this.btnSelect.Text = StringResources.LocalizedText041();
        }
        // Recomputes from the real counts; with an empty list the else branch sets 041, and this
        // call turns it back to 310.
        this.UpdateLabels();
    }

    public void LoadItems()
    {
        // Clearing first makes a reload replace the rows instead of appending. BeginUpdate and
        // EndUpdate batch the repaint across all additions.
        this.lstAlwaysAllowed.BeginUpdate();
        this.lstAlwaysAllowed.Items.Clear();
        foreach (ExcludedItem item in AlwaysAllowed.Load(null).Items)
        {
            this.AddExclusionItem(item);
        }
        this.lstAlwaysAllowed.EndUpdate();
        // Only the labels are refreshed after loading; nothing is sent to the proxy.
        UpdateLabels();
    }

    // Other
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the list separately from InitializeComponent and multiplies every pixel size by
    /// BaseForm.dpiScale. At scale 1.5 the header is 33, rows are 36, the size is 1170x315 and the
    /// location is 52,375.
    /// </summary>
    private void InitializeControls()
    {
        this.lstAlwaysAllowed = new AV.ListView.GlacialList();
        // 
        // lstAlwaysAllowed
        // 
        this.lstAlwaysAllowed.AllowColumnResize = true;
        // Only single selection; removing several rows relies on the checkboxes enabled on column
        // 0 in the constructor.
        this.lstAlwaysAllowed.AllowMultiselect = false;
        this.lstAlwaysAllowed.AlternateBackground = Color.FromArgb(224, 224, 224);
        this.lstAlwaysAllowed.AlternatingColors = false;
        this.lstAlwaysAllowed.AutoHeight = false;
        this.lstAlwaysAllowed.BackColor = Color.White;
        this.lstAlwaysAllowed.BackgroundStretchToFit = true;
        this.lstAlwaysAllowed.BorderColor = Color.Black;
        this.lstAlwaysAllowed.BorderStyle = FlatStyle.Standard;
        this.lstAlwaysAllowed.BorderWidth = 0;
        this.lstAlwaysAllowed.CheckBoxChecked = ImageResources.BitmapResource35();
        this.lstAlwaysAllowed.CheckBoxUnchecked = ImageResources.BitmapResource36();
        this.lstAlwaysAllowed.CheckBoxUncheckedDisabled = ImageResources.BitmapResource36();
        this.lstAlwaysAllowed.ControlStyle = AV.ListView.GLControlStyles.XP;
        this.lstAlwaysAllowed.ForeColor = Color.Black;
        this.lstAlwaysAllowed.FullRowSelect = true;
        this.lstAlwaysAllowed.GridColor = Color.FromArgb(240, 240, 240);
        this.lstAlwaysAllowed.GridLines = AV.ListView.GLGridLines.gridVertical;
        this.lstAlwaysAllowed.GridLinesInHeader = false;
        this.lstAlwaysAllowed.GridLineStyle = AV.ListView.GLGridLineStyles.gridSolid;
        this.lstAlwaysAllowed.GridLineWidth = 1F;
        this.lstAlwaysAllowed.GridTypes = AV.ListView.GLGridTypes.gridNormal;
        this.lstAlwaysAllowed.HeaderFont = new System.Drawing.Font("Segoe UI", 8F, FontStyle.Regular, GraphicsUnit.Point,
((byte)(238)));
        this.lstAlwaysAllowed.Font = new System.Drawing.Font("Segoe UI", 8F, FontStyle.Regular, GraphicsUnit.Point,
((byte)(238)));
        this.lstAlwaysAllowed.HeaderHeight = (int)(BaseForm.dpiScale * 22);
        this.lstAlwaysAllowed.HeaderVisible = true;
        this.lstAlwaysAllowed.HeaderWordWrap = false;
        this.lstAlwaysAllowed.HotColumnTracking = false;
        this.lstAlwaysAllowed.HotItemTracking = true;
        this.lstAlwaysAllowed.HotTrackingColor = Color.SlateGray;
        this.lstAlwaysAllowed.HoverEvents = false;
        this.lstAlwaysAllowed.HoverTime = 1;
        this.lstAlwaysAllowed.ImageColumnAccending = ImageResources.BitmapResource142();
        this.lstAlwaysAllowed.ImageColumnDescending = ImageResources.BitmapResource141();
        this.lstAlwaysAllowed.ImageList = null;
        this.lstAlwaysAllowed.ItemHeight = (int)(BaseForm.dpiScale * 24);
        this.lstAlwaysAllowed.ItemWordWrap = false;
        this.lstAlwaysAllowed.Location = new Point((int)(BaseForm.dpiScale * 35), (int)(BaseForm.dpiScale * 250));
        this.lstAlwaysAllowed.Name = "lstAlwaysAllowed";
        this.lstAlwaysAllowed.RadioButton = false;
        this.lstAlwaysAllowed.RadioChecked = null;
        this.lstAlwaysAllowed.RadioUnchecked = null;
        this.lstAlwaysAllowed.RadioUncheckedDisabled = null;
        this.lstAlwaysAllowed.Selectable = true;
        this.lstAlwaysAllowed.SelectedTextColor = Color.Black;
        this.lstAlwaysAllowed.SelectionColor = Color.Lavender;
        this.lstAlwaysAllowed.ShowBorder = false;
        this.lstAlwaysAllowed.ShowFocusRect = false;
        this.lstAlwaysAllowed.Size = new System.Drawing.Size((int)(BaseForm.dpiScale * 780), (int)(BaseForm.dpiScale * 210));
        this.lstAlwaysAllowed.SortType = AV.ListView.SortTypes.InsertionSort;
        this.lstAlwaysAllowed.SuperFlatClickedColor = Color.LightBlue;
        this.lstAlwaysAllowed.SuperFlatHeaderColor = Color.White;
        this.lstAlwaysAllowed.TabIndex = 325;
        this.lstAlwaysAllowed.Text = "lstAlwaysAllowed";
        this.lstAlwaysAllowed.Padding = new Padding((int)(BaseForm.dpiScale * 5), 0, 0, 0);
        // Each click re-evaluates Remove and Select from the checked count.
        this.lstAlwaysAllowed.ItemClicked += new GlacialList.ItemClickedEventHandler(this.lstWhiteList_ItemClicked);
        this.SuspendLayout();
        this.Controls.Add(this.lstAlwaysAllowed);
        this.ResumeLayout();
    }

    /// <summary>
    /// Lays out the fixed 850x550 panel without dpiScale and wires the handlers. btnRemove runs
    /// btnForget_Click, btnAdd runs btnAdd_Click and btnSelect runs btnSelectAll_Click.
    /// btnRemoveAll shows the Manage view, hcbClose forces exit and hcbOptions requests exit.
    /// linkLabel opens the tray menu, and a mouse-down on the panel drags the parent window.
    /// Several texts set here are replaced with localized strings by the constructor.
    /// </summary>
    private void InitializeComponent()
    {
        kwlblTitle = new KryptonWrapLabel();
        kwlblTitle1 = new KryptonWrapLabel();
        kwlblDescriptionLine1 = new KryptonWrapLabel();
        btnRemove = new ScanButton();
        btnRemoveAll = new ScanButton();
        btnAdd = new ScanButton();
        btnSelect = new ScanButton();
        hcbClose = new ActionButtonControl();
        hcbOptions = new ActionButtonControl();
        picInformation = new PictureBox();
        linkLabel = new KryptonWrapLabel();
        tlpManual = new GridLayoutPanel();
        goInformationGreen = new FlowPanel();
        iconPicture = new PictureBox();
        subtitleLabel = new KryptonWrapLabel();
        detailLabel = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.picInformation)).BeginInit();
        this.tlpManual.SuspendLayout();
        this.goInformationGreen.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.iconPicture)).BeginInit();
        this.SuspendLayout();
        // 
        // kwlblTitle
        // 
        this.kwlblTitle.AutoEllipsis = true;
        this.kwlblTitle.AutoSize = false;
        this.kwlblTitle.Font = new Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point,
((byte)(238)));
        this.kwlblTitle.ForeColor = Color.White;
        this.kwlblTitle.Location = new Point(0, 114);
        this.kwlblTitle.Name = "kwlblWhiteList";
        this.kwlblTitle.Size = new System.Drawing.Size(850, 36);
        this.kwlblTitle.StateCommon.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point,
((byte)(238)));
        this.kwlblTitle.StateCommon.TextColor = Color.White;
        this.kwlblTitle.Text = "You have added a total of 2 files to the Always Excluded List";
        this.kwlblTitle.TextAlign = ContentAlignment.TopCenter;
        // 
        // kwlblTitle1
        // 
        this.kwlblTitle1.AutoEllipsis = true;
        this.kwlblTitle1.AutoSize = false;
        this.kwlblTitle1.Font = new Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point,
((byte)(238)));
        this.kwlblTitle1.ForeColor = Color.White;
        this.kwlblTitle1.Location = new Point(225, 204);
        this.kwlblTitle1.Name = "kwlblWhiteList1";
        this.kwlblTitle1.Size = new System.Drawing.Size(400, 23);
        this.kwlblTitle1.StateCommon.Font = new Font("Segoe UI", 13F, FontStyle.Bold, GraphicsUnit.Point,
((byte)(238)));
        this.kwlblTitle1.StateCommon.TextColor = Color.White;
        this.kwlblTitle1.Text = "Directory / Folder Path / File Name";
        this.kwlblTitle1.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // kwlblDescriptionLine1
        // 
        this.kwlblDescriptionLine1.AutoEllipsis = true;
        this.kwlblDescriptionLine1.AutoSize = false;
        this.kwlblDescriptionLine1.Font = new Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point,
((byte)(238)));
        this.kwlblDescriptionLine1.ForeColor = Color.FromArgb(255, 84, 84);
        this.kwlblDescriptionLine1.Location = new Point(125, 80);
        this.kwlblDescriptionLine1.Name = "kwlblDescriptionLine1";
        this.kwlblDescriptionLine1.Size = new System.Drawing.Size(600, 24);
        this.kwlblDescriptionLine1.StateCommon.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point,
((byte)(238)));
        this.kwlblDescriptionLine1.StateCommon.TextColor = Color.FromArgb(255, 84, 84);
        this.kwlblDescriptionLine1.Text = "File/Folder that you don't want to appear as a threat.";
        this.kwlblDescriptionLine1.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // btnRemove
        // 
        this.btnRemove.SetTextColor(Color.White);
        this.btnRemove.SetDisabledTextColor(Color.Gainsboro);
        this.btnRemove.Enabled = false;
        this.btnRemove.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.btnRemove.SetDisabledImage(ImageResources.BitmapResource117());
        this.btnRemove.SetNormalImage(ImageResources.BitmapResource18());
        this.btnRemove.SetPressedImage(ImageResources.BitmapResource19());
        this.btnRemove.SetTrackingImage(ImageResources.BitmapResource20());
        this.btnRemove.Location = new Point(350, 470);
        this.btnRemove.Margin = new Padding(0);
        this.btnRemove.Name = "btnRemove";
        this.btnRemove.Size = new System.Drawing.Size(150, 25);
        this.btnRemove.TabIndex = 240;
        this.btnRemove.AddBtnClickHandler(new EventHandler(this.btnForget_Click));
        // 
        // btnRemoveAll
        // 
        this.btnRemoveAll.SetTextColor(Color.White);
        this.btnRemoveAll.SetDisabledTextColor(Color.Gainsboro);
        this.btnRemoveAll.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.btnRemoveAll.SetDisabledImage(ImageResources.BitmapResource117());
        this.btnRemoveAll.SetNormalImage(ImageResources.BitmapResource18());
        this.btnRemoveAll.SetPressedImage(ImageResources.BitmapResource19());
        this.btnRemoveAll.SetTrackingImage(ImageResources.BitmapResource20());
        this.btnRemoveAll.Location = new Point(715, 470);
        this.btnRemoveAll.Margin = new Padding(0);
        this.btnRemoveAll.Name = "btnRemoveAll";
        this.btnRemoveAll.Size = new System.Drawing.Size(100, 25);
        this.btnRemoveAll.TabIndex = 239;
        this.btnRemoveAll.AddBtnClickHandler(new EventHandler((sender, e) => {
            this.GetParent().ShowView(NavigationTarget.Manage);
        }));
        // 
        // btnAdd
        // 
        this.btnAdd.SetTextColor(Color.White);
        this.btnAdd.SetDisabledTextColor(Color.Gainsboro);
        this.btnAdd.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.btnAdd.SetDisabledImage(ImageResources.BitmapResource117());
        this.btnAdd.SetNormalImage(ImageResources.BitmapResource18());
        this.btnAdd.SetPressedImage(ImageResources.BitmapResource19());
        this.btnAdd.SetTrackingImage(ImageResources.BitmapResource20());
        this.btnAdd.Location = new Point(35, 470);
        this.btnAdd.Margin = new Padding(0);
        this.btnAdd.Name = "btnAdd";
        this.btnAdd.Size = new System.Drawing.Size(100, 25);
        this.btnAdd.TabIndex = 238;
        this.btnAdd.AddBtnClickHandler(new EventHandler(this.btnAdd_Click));
        // 
        // btnSelect
        // 
        this.btnSelect.SetTextColor(Color.White);
        this.btnSelect.SetDisabledTextColor(Color.Gainsboro);
        this.btnSelect.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.btnSelect.SetDisabledImage(ImageResources.BitmapResource117());
        this.btnSelect.SetNormalImage(ImageResources.BitmapResource18());
        this.btnSelect.SetPressedImage(ImageResources.BitmapResource19());
        this.btnSelect.SetTrackingImage(ImageResources.BitmapResource20());
        this.btnSelect.Location = new Point(175, 470);
        this.btnSelect.Margin = new Padding(0);
        this.btnSelect.Name = "btnSelect";
        this.btnSelect.Size = new System.Drawing.Size(100, 25);
        this.btnSelect.TabIndex = 237;
        this.btnSelect.AddBtnClickHandler(new EventHandler(this.btnSelectAll_Click));
        // 
        // btnClose
        // 
        this.hcbClose.BackColor = Color.Transparent;
        this.hcbClose.Cursor = Cursors.Hand;
        this.hcbClose.Location = new Point(775, 0);
        this.hcbClose.Name = "btnClose";
        this.hcbClose.Size = new System.Drawing.Size(30, 20);
        this.hcbClose.TabIndex = 9;
        this.hcbClose.AddBtnClickHandler(new System.EventHandler(this.btnClose_Click));
        // 
        // btnOptions            
        // 
        this.hcbOptions.BackColor = Color.Transparent;
        this.hcbOptions.Cursor = Cursors.Hand;
        this.hcbOptions.Location = new Point(805, 0);
        this.hcbOptions.Name = "btnOptions";
        this.hcbOptions.Size = new System.Drawing.Size(45, 20);
        this.hcbOptions.TabIndex = 8;
        this.hcbOptions.AddBtnClickHandler(new System.EventHandler((sender, e) => {
            this.GetParent().OnExitRequested();
        }));
        // 
        // picInformation
        // 
        this.picInformation.BackColor = Color.Transparent;
        this.picInformation.Image = ImageResources.BitmapResource68();
        this.picInformation.Location = new Point(405, 160);
        this.picInformation.Name = "picInformation";
        this.picInformation.Size = new System.Drawing.Size(40, 40);
        this.picInformation.SizeMode = PictureBoxSizeMode.StretchImage;
        this.picInformation.TabIndex = 316;
        this.picInformation.TabStop = false;
        // 
        // linkLabel
        // 
        this.linkLabel.AutoSize = false;
        this.linkLabel.Cursor = Cursors.Hand;
        this.linkLabel.Font = new Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point,
            ((byte)(238)));
        this.linkLabel.ForeColor = Color.White;
        this.linkLabel.Location = new Point(640, 515);
        this.linkLabel.Name = "kwlblHelpCenter";
        this.linkLabel.Size = new System.Drawing.Size(60, 30);
        this.linkLabel.StateCommon.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.linkLabel.StateCommon.TextColor = Color.White;
        this.linkLabel.Text = "Help Center";
        this.linkLabel.TextAlign = ContentAlignment.MiddleLeft;
        this.linkLabel.Click += new EventHandler((sender, e) => { GetParent().ShowTrayMenu(); });
        // 
        // tlpManual
        // 
        this.tlpManual.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Right)));
        this.tlpManual.AutoSize = true;
        this.tlpManual.BackColor = Color.Transparent;
        this.tlpManual.ColumnCount = 1;
        this.tlpManual.ColumnStyles.Add(new ColumnStyle());
        this.tlpManual.Controls.Add(this.goInformationGreen, 0, 0);
        this.tlpManual.Controls.Add(this.detailLabel, 0, 1);
        this.tlpManual.Location = new Point(435, 10);
        this.tlpManual.Margin = new Padding(0);
        this.tlpManual.Name = "tlpManual";
        this.tlpManual.RowCount = 2;
        this.tlpManual.RowStyles.Add(new RowStyle());
        this.tlpManual.RowStyles.Add(new RowStyle());
        this.tlpManual.Size = new System.Drawing.Size(340, 40);
        this.tlpManual.TabIndex = 436;
        // 
        // goInformationGreen
        // 
        this.goInformationGreen.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
        this.goInformationGreen.AutoSize = true;
        this.goInformationGreen.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.goInformationGreen.BackColor = Color.Transparent;
        this.goInformationGreen.Controls.Add(this.iconPicture);
        this.goInformationGreen.Controls.Add(this.subtitleLabel);
        this.goInformationGreen.Location = new Point(0, 0);
        this.goInformationGreen.Margin = new Padding(0);
        this.goInformationGreen.Name = "goInformationGreen";
        this.goInformationGreen.Size = new System.Drawing.Size(340, 20);
        this.goInformationGreen.TabIndex = 412;
        // 
        // iconPicture
        // 
        this.iconPicture.Image = ImageResources.BitmapResource79();
        this.iconPicture.Location = new Point(0, 0);
        this.iconPicture.Margin = new Padding(0);
        this.iconPicture.Name = "iconPicture";
        this.iconPicture.Size = new System.Drawing.Size(20, 20);
        this.iconPicture.SizeMode = PictureBoxSizeMode.AutoSize;
        this.iconPicture.TabIndex = 0;
        this.iconPicture.TabStop = false;
        // 
        // subtitleLabel
        // 
        this.subtitleLabel.Anchor = AnchorStyles.Left;
        this.subtitleLabel.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.subtitleLabel.ForeColor = Color.White;
        this.subtitleLabel.Location = new Point(20, 0);
        this.subtitleLabel.Margin = new Padding(0);
        this.subtitleLabel.Name = "subtitleLabel";
        this.subtitleLabel.Size = new System.Drawing.Size(0, 20);
        this.subtitleLabel.StateCommon.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.subtitleLabel.StateCommon.TextColor = Color.White;
        this.subtitleLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // detailLabel
        // 
        this.detailLabel.AutoSize = true;
        this.detailLabel.Font = new System.Drawing.Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.detailLabel.ForeColor = System.Drawing.Color.White;
        this.detailLabel.Location = new System.Drawing.Point(20, 20);
        this.detailLabel.Margin = new Padding(20, 0, 0, 0);
        this.detailLabel.Name = "lblManual";
        this.detailLabel.Size = new System.Drawing.Size(0, 18);
        this.detailLabel.TabIndex = 413;
        // 
        // ExclusionsPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackgroundImage = ImageResources.BitmapResource78();
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.Controls.Add(this.tlpManual);
        this.Controls.Add(this.linkLabel);
        this.Controls.Add(this.picInformation);
        this.Controls.Add(this.kwlblDescriptionLine1);
        this.Controls.Add(this.btnRemove);
        this.Controls.Add(this.btnRemoveAll);
        this.Controls.Add(this.btnAdd);
        this.Controls.Add(this.btnSelect);
        this.Controls.Add(this.kwlblTitle1);
        this.Controls.Add(this.kwlblTitle);
        this.Controls.Add(this.hcbClose);
        this.Controls.Add(this.hcbOptions);
        this.DoubleBuffered = true;
        this.Name = "AlwaysAllowedControl";
        this.Size = new System.Drawing.Size(850, 550);
        this.MouseDown += new MouseEventHandler((sender, e) => {
            this.GetParent().DragWindow(e);
        });
        ((System.ComponentModel.ISupportInitialize)(this.picInformation)).EndInit();
        this.tlpManual.ResumeLayout(false);
        this.tlpManual.PerformLayout();
        this.goInformationGreen.ResumeLayout(false);
        this.goInformationGreen.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.iconPicture)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
