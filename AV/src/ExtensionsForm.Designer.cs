using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AV.ListView;
using ComponentFactory.Krypton.Toolkit;
using Helper;

public sealed class ExtensionsForm : Form
{
    private AV.ListView.GlacialList lv;


    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private ScanButton kbExit;
    private ScanButton kbSave;
    private ActionButtonControl ctlClose;
    private KryptonWrapLabel kryptonWrapLabel1;
    private ScanButton kbRemove;
    private KryptonTextBox txtAdd;
    private KryptonWrapLabel kbMaxSize;
    private ScanButton kbAdd;
    private KryptonWrapLabel kbInfo;
    private PictureBox pictureBox1;
    private ScanButton kbDefaults;
    private AvSrvEngine.Extensions _extensions = new AvSrvEngine.Extensions();

    public ExtensionsForm(AvSrvEngine.Extensions extensions)
    {
        InitializeComponent();
        Icon = ImageResources.IconResource59();
        InitialiseMyComponents();
        kbExit.Text = StringResources.LocalizedText042();
        kbSave.Text = StringResources.LocalizedText148();
        kbAdd.Text = StringResources.LocalizedText005();
        kbRemove.Text = StringResources.LocalizedText056();
        kbDefaults.Text = StringResources.LocalizedText029();
        kryptonWrapLabel1.Text = StringResources.LocalizedText199();
        kbMaxSize.Text = StringResources.LocalizedText201();
        kbInfo.Text = string.Format(StringResources.LocalizedText200(), string.Empty);
        CalculateColors();

        LoadExtensions(extensions);
    }

    public AvSrvEngine.Extensions GetExtensions()
    {
        return _extensions;
    }

    protected override CreateParams CreateParams
    {
        get
        {
            // Activate double buffering at the form level.  All child controls will be double buffered as well.
            CreateParams cp = base.CreateParams;
            cp.ExStyle |= AV.BaseForm.NativeWindowMethods.WsExComposited;

            return cp;
        }
    }

    private void CalculateColors()
    {
        kryptonWrapLabel1.StateCommon.TextColor = kbMaxSize.StateCommon.TextColor = kbInfo.StateCommon.TextColor = ThemeColors.AccentTeal;

    }

    private void LoadExtensions(AvSrvEngine.Extensions extensions)
    {
        lv.BeginUpdate();
        lv.Items.ClearAll();

        foreach (AvSrvEngine.Extension ext in extensions.Items)
        {
            GLItem item = new GLItem(ext.Name);
            GlacialListExtensions.SetChecked(item, ext.Checked);
            item.Tag = ext;
            lv.Items.AppendItem(item);
        }
        lv.EndUpdate();
        lv.Invalidate();
    }

    protected override void Dispose(bool disposing)
    {

        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }


    private void ctlClose_Click(object sender, EventArgs e)
    {
        Close();
    }
    private void kbSave_Click(object sender, EventArgs e)
    {

        _extensions.Items.Clear();

        foreach (GLItem item in lv.Items)
        {
            AvSrvEngine.Extension ext = (AvSrvEngine.Extension)item.Tag;
            ext.Checked = GlacialListExtensions.IsChecked(item);
            _extensions.Items.Add(ext);
        }


        DialogResult = DialogResult.OK;
    }
    private void kbExit_Click(object sender, EventArgs e)
    {
        Close();
    }
    private void kbAdd_Click(object sender, EventArgs e)
    {
        if (txtAdd.TextLength > 0)
        {
            if (txtAdd.Text[0] != '.')
                txtAdd.Text = "." + txtAdd.Text;
        }
        else txtAdd.Text = ".";

        AvSrvEngine.Extension ext = new AvSrvEngine.Extension(txtAdd.Text.ToUpper());


        GLItem item = new GLItem(ext.Name);
        List<GLItem> old = new List<GLItem>(lv.Items.Count);

        item.Tag = ext;
        GlacialListExtensions.SetChecked(item, ext.Checked);
        old.Add(item);
        foreach (GLItem it in lv.Items)
            old.Add(it);
        lv.BeginUpdate();
        lv.Items.ClearAll();
        lv.Items.AddRange(old.ToArray());
        lv.EndUpdate();


        txtAdd.Text = String.Empty;
        kbRemove.Enabled = false;
    }
    private void kbRemove_Click(object sender, EventArgs e)
    {
        if (lv.SelectedItems.Count == 0)
            return;

        kbRemove.Enabled = false;

        lv.BeginUpdate();
        lv.Items.RemoveItems(lv.SelectedItems);
        lv.EndUpdate();
    }

    private void lv_ItemChangedEvent(object o, ListViewCellEventArgs e)
    {
        if (e.GetOwner() == ItemChangeKind.SelectionChanged)
        {
            kbRemove.Enabled = lv.SelectedItems.Count > 0;
        }
    }

    private void InitialiseMyComponents()
    {

        lv = new GlacialList();
        SuspendLayout();

        lv.Columns.Add(string.Empty, (int)(144 * AV.BaseForm.dpiScale));
        lv.Columns[0].CheckBoxes = true;
        lv.AllowColumnResize = true;
        lv.AllowMultiselect = true;
        lv.AlternateBackground = Color.FromArgb(224, 224, 224);
        lv.AlternatingColors = false;
        lv.AutoHeight = false;
        lv.BackColor = Color.White;
        lv.BackgroundStretchToFit = true;
        lv.BorderColor = Color.Black;
        lv.BorderStyle = FlatStyle.Standard;
        lv.BorderWidth = 0;
        lv.CheckBoxChecked = ImageResources.BitmapResource35();
        lv.CheckBoxUnchecked = ImageResources.BitmapResource36();
        lv.CheckBoxUncheckedDisabled = ImageResources.BitmapResource36();
        lv.ControlStyle = GLControlStyles.XP;
        lv.ForeColor = Color.Black;
        lv.FullRowSelect = true;
        lv.GridColor = Color.FromArgb(240, 240, 240);
        lv.GridLines = GLGridLines.gridVertical;
        lv.GridLinesInHeader = false;
        lv.GridLineStyle = GLGridLineStyles.gridNone;
        lv.GridLineWidth = 1.0F;
        lv.GridTypes = GLGridTypes.gridNormal;
        lv.HeaderFont = new Font(Staff.GetFontPalatino().Name, 8, FontStyle.Regular, GraphicsUnit.Point, 238);
        lv.Font = new Font(Staff.GetFontPalatino().Name, 8, FontStyle.Regular, GraphicsUnit.Point, 238);
        lv.HeaderHeight = (int)(AV.BaseForm.dpiScale * 22);
        lv.HeaderVisible = false;
        lv.HeaderWordWrap = false;
        lv.HotColumnTracking = false;
        lv.HotItemTracking = true;
        lv.HotTrackingColor = Color.SlateGray;
        lv.HoverEvents = false;
        lv.HoverTime = 1;
        lv.ImageColumnAccending = ImageResources.BitmapResource142();
        lv.ImageColumnDescending = ImageResources.BitmapResource141();
        lv.ImageList = null;
        lv.ItemHeight = (int)(AV.BaseForm.dpiScale * 24);
        lv.ItemWordWrap = false;
        lv.Location = new Point((int)(AV.BaseForm.dpiScale * 43), (int)(AV.BaseForm.dpiScale * 190));
        lv.Name = "lv";
        lv.RadioButton = false;
        lv.RadioChecked = null;
        lv.RadioUnchecked = null;
        lv.RadioUncheckedDisabled = null;
        lv.Selectable = true;
        lv.SelectedTextColor = Color.Black;
        lv.SelectionColor = Color.Lavender;
        lv.ShowBorder = false;
        lv.ShowFocusRect = false;
        lv.Size = new Size((int)(AV.BaseForm.dpiScale * 160), (int)(AV.BaseForm.dpiScale * 282));
        lv.SortType = SortTypes.None;
        lv.SuperFlatClickedColor = Color.LightBlue;
        lv.SuperFlatHeaderColor = Color.White;
        lv.TabIndex = 325;
        lv.Text = "lv";
        lv.Padding = new Padding((int)(AV.BaseForm.dpiScale * 5), 0, 0, 0);

        lv.ItemChangedEvent += new ItemChangedHandler(lv_ItemChangedEvent);
        lv.SelectedIndexChanged += (o, e) =>
        {
            kbRemove.Enabled = lv.SelectedItems.Count > 0 || e.GetFirstValue() != -1;
        };

        Controls.Add(lv);

        ResumeLayout();
    }

    private void InitializeComponent()
    {
        this.kbMaxSize = new KryptonWrapLabel();
        this.kbSave = new ScanButton();
        this.kbExit = new ScanButton();
        this.ctlClose = new ActionButtonControl();
        this.kryptonWrapLabel1 = new KryptonWrapLabel();
        this.kbRemove = new ScanButton();
        this.kbAdd = new ScanButton();
        this.txtAdd = new KryptonTextBox();
        this.kbInfo = new KryptonWrapLabel();
        this.kbDefaults = new ScanButton();
        this.pictureBox1 = new PictureBox();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // kbMaxSize
        // 
        this.kbMaxSize.AutoEllipsis = true;
        this.kbMaxSize.AutoSize = false;
        this.kbMaxSize.Font = new Font(Staff.GetFontPalatino().Name, 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.kbMaxSize.ForeColor = Color.White;
        this.kbMaxSize.Location = new Point(248, 190);
        this.kbMaxSize.Name = "kbMaxSize";
        this.kbMaxSize.Size = new Size(240, 18);
        this.kbMaxSize.StateCommon.Font = new Font(Staff.GetFontPalatino().Name, 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.kbMaxSize.StateCommon.TextColor = Color.White;
        this.kbMaxSize.Text = "";
        this.kbMaxSize.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // kbSave
        // 
        this.kbSave.SetTextColor(Color.White);
        this.kbSave.SetDisabledTextColor(Color.Gainsboro);
        this.kbSave.Font = new Font(Staff.GetFontPalatino().Name, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.kbSave.SetDisabledImage(ImageResources.BitmapResource117());
        this.kbSave.SetNormalImage(ImageResources.BitmapResource18());
        this.kbSave.SetPressedImage(ImageResources.BitmapResource19());
        this.kbSave.SetTrackingImage(ImageResources.BitmapResource20());
        this.kbSave.Location = new Point(248, 447);
        this.kbSave.Name = "kbSave";
        this.kbSave.Size = new Size(100, 25);
        this.kbSave.TabIndex = 242;
        this.kbSave.AddBtnClickHandler(new System.EventHandler(this.kbSave_Click));
        // 
        // kbExit
        // 
        this.kbExit.SetTextColor(Color.White);
        this.kbExit.SetDisabledTextColor(Color.Gainsboro);
        this.kbExit.Font = new Font(Staff.GetFontPalatino().Name, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.kbExit.SetDisabledImage(ImageResources.BitmapResource117());
        this.kbExit.SetNormalImage(ImageResources.BitmapResource18());
        this.kbExit.SetPressedImage(ImageResources.BitmapResource19());
        this.kbExit.SetTrackingImage(ImageResources.BitmapResource20());
        this.kbExit.Location = new Point(363, 447);
        this.kbExit.Name = "kbExit";
        this.kbExit.Size = new Size(100, 25);
        this.kbExit.TabIndex = 243;
        this.kbExit.AddBtnClickHandler(new System.EventHandler(this.kbExit_Click));
        // 
        // ctlClose
        // 
        this.ctlClose.BackColor = Color.Transparent;
        this.ctlClose.Cursor = Cursors.Hand;
        this.ctlClose.Location = new Point(455, 0);
        this.ctlClose.Name = "ctlClose";
        this.ctlClose.Size = new Size(45, 20);
        this.ctlClose.TabIndex = 246;
        this.ctlClose.AddBtnClickHandler(new System.EventHandler(this.ctlClose_Click));
        // 
        // kryptonWrapLabel1
        // 
        this.kryptonWrapLabel1.AutoEllipsis = true;
        this.kryptonWrapLabel1.AutoSize = false;
        this.kryptonWrapLabel1.Font = new Font(Staff.GetFontPalatino().Name, 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.kryptonWrapLabel1.ForeColor = Color.White;
        this.kryptonWrapLabel1.ImageAlign = ContentAlignment.MiddleLeft;
        this.kryptonWrapLabel1.Location = new Point(63, 57);
        this.kryptonWrapLabel1.Name = "kryptonWrapLabel1";
        this.kryptonWrapLabel1.Padding = new Padding(15, 0, 0, 0);
        this.kryptonWrapLabel1.Size = new Size(400, 22);
        this.kryptonWrapLabel1.StateCommon.Font = new Font(Staff.GetFontPalatino().Name, 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.kryptonWrapLabel1.StateCommon.TextColor = Color.White;
        this.kryptonWrapLabel1.Text = "";
        this.kryptonWrapLabel1.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // kbRemove
        // 
        this.kbRemove.SetTextColor(Color.White);
        this.kbRemove.SetDisabledTextColor(Color.Gainsboro);
        this.kbRemove.Enabled = false;
        this.kbRemove.Font = new Font(Staff.GetFontPalatino().Name, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.kbRemove.SetDisabledImage(ImageResources.BitmapResource117());
        this.kbRemove.SetNormalImage(ImageResources.BitmapResource18());
        this.kbRemove.SetPressedImage(ImageResources.BitmapResource19());
        this.kbRemove.SetTrackingImage(ImageResources.BitmapResource20());
        this.kbRemove.Location = new Point(248, 287);
        this.kbRemove.Name = "kbRemove";
        this.kbRemove.Size = new Size(100, 25);
        this.kbRemove.TabIndex = 265;
        this.kbRemove.AddBtnClickHandler(new System.EventHandler(this.kbRemove_Click));
        // 
        // kbAdd
        // 
        this.kbAdd.SetTextColor(Color.White);
        this.kbAdd.SetDisabledTextColor(Color.Gainsboro);
        this.kbAdd.Enabled = false;
        this.kbAdd.Font = new Font(Staff.GetFontPalatino().Name, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.kbAdd.SetDisabledImage(ImageResources.BitmapResource117());
        this.kbAdd.SetNormalImage(ImageResources.BitmapResource18());
        this.kbAdd.SetPressedImage(ImageResources.BitmapResource19());
        this.kbAdd.SetTrackingImage(ImageResources.BitmapResource20());
        this.kbAdd.Location = new Point(248, 249);
        this.kbAdd.Name = "kbAdd";
        this.kbAdd.Size = new Size(100, 25);
        this.kbAdd.TabIndex = 261;
        this.kbAdd.AddBtnClickHandler(new System.EventHandler(this.kbAdd_Click));
        // 
        // txtAdd
        // 
        this.txtAdd.Location = new Point(248, 211);
        this.txtAdd.Multiline = true;
        this.txtAdd.Name = "txtAdd";
        this.txtAdd.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
        this.txtAdd.Size = new Size(100, 25);
        this.txtAdd.StateCommon.Back.Color1 = Color.White;
        this.txtAdd.StateCommon.Content.Color1 = Color.Black;
        this.txtAdd.StateCommon.Content.Font = new Font(Staff.GetFontPalatino().Name, 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.txtAdd.StateDisabled.Back.Color1 = Color.SlateGray;
        this.txtAdd.TabIndex = 262;
        this.txtAdd.TextChanged += (o, e) =>
            {
                if (txtAdd.Text == Environment.NewLine)
                    txtAdd.Text = String.Empty;
                if (txtAdd.Text.Length == 0)
                    return;

                kbAdd.Enabled = (Helper.Helper.IsFileExtensionValid(txtAdd.Text[0] == '.' ? txtAdd.Text.Substring(1) : txtAdd.Text));
            };
        // 
        // kbInfo
        // 
        this.kbInfo.AutoEllipsis = true;
        this.kbInfo.AutoSize = false;
        this.kbInfo.Font = new Font(Staff.GetFontPalatino().Name, 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.kbInfo.ForeColor = Color.White;
        this.kbInfo.Location = new Point(43, 90);
        this.kbInfo.Name = "kbInfo";
        this.kbInfo.Size = new Size(413, 90);
        this.kbInfo.StateCommon.Font = new Font(Staff.GetFontPalatino().Name, 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.kbInfo.StateCommon.TextColor = Color.White;
        this.kbInfo.Text = "";
        // 
        // kbDefaults
        // 
        this.kbDefaults.SetTextColor(Color.White);
        this.kbDefaults.SetDisabledTextColor(Color.Gainsboro);
        this.kbDefaults.Font = new Font(Staff.GetFontPalatino().Name, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.kbDefaults.SetDisabledImage(ImageResources.BitmapResource117());
        this.kbDefaults.SetNormalImage(ImageResources.BitmapResource18());
        this.kbDefaults.SetPressedImage(ImageResources.BitmapResource19());
        this.kbDefaults.SetTrackingImage(ImageResources.BitmapResource20());
        this.kbDefaults.Location = new Point(248, 325);
        this.kbDefaults.Name = "kbDefaults";
        this.kbDefaults.Size = new Size(100, 25);
        this.kbDefaults.TabIndex = 265;
        this.kbDefaults.AddBtnClickHandler(new System.EventHandler((o, e) =>
            {
                _extensions = new AvSrvEngine.Extensions();
                LoadExtensions(_extensions);
            }));
        // 
        // pictureBox1
        // 
        this.pictureBox1.BackColor = Color.Transparent;
        this.pictureBox1.Image = ImageResources.BitmapResource2();
        this.pictureBox1.Location = new Point(43, 58);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new Size(20, 20);
        this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pictureBox1.TabIndex = 270;
        this.pictureBox1.TabStop = false;
        // 
        // ExtensionsForm
        // 

        this.BackgroundImage = ImageResources.BitmapResource85();
        this.BackgroundImageLayout = ImageLayout.Stretch;
        this.ClientSize = new Size(500, 500);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.kbInfo);
        this.Controls.Add(this.kbDefaults);
        this.Controls.Add(this.kbRemove);
        this.Controls.Add(this.kbMaxSize);
        this.Controls.Add(this.txtAdd);
        this.Controls.Add(this.kbAdd);
        this.Controls.Add(this.kryptonWrapLabel1);
        this.Controls.Add(this.ctlClose);
        this.Controls.Add(this.kbExit);
        this.Controls.Add(this.kbSave);
        this.DoubleBuffered = true;
        this.AutoScaleDimensions = new SizeF(96F, 96F);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.FormBorderStyle = FormBorderStyle.None;
        this.KeyPreview = true;
        this.Name = "AvFileType";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "AvFileType";
        this.KeyDown += (o, e) =>
            {
                if (e.KeyData != Keys.Enter)
                    return;

                if (kbAdd.Enabled)
                    kbAdd_Click(this, EventArgs.Empty);
                else txtAdd.Text = String.Empty;

                kbAdd.Enabled = false;
                e.Handled = true;
        };
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
