using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using AV;
using AvSrvEngine;

/// <summary>
/// Borderless, topmost dialog that picks a file or folder to always allow. It is shown modeless;
/// when it closes, ResultCallback gets the new item, or null when nothing was chosen.
/// </summary>
public sealed class ExclusionDialog : Form
{
    public delegate void ExcludedItemCallback(ExcludedItem excludedItem);

    public ExcludedItemCallback ResultCallback;

    private ExcludedItem result;
    private System.ComponentModel.IContainer components = null;
    private Label lblTitle;
    private TextBox txtPath;
    private ScanButton btnFolder;
    private ScanButton btnFile;
    private ScanButton btnAdd;
    private ScanButton btnCancel;

    public ExclusionDialog()
    {
        InitializeComponent();
        Icon = ImageResources.IconResource59();
        lblTitle.Text = StringResources.LocalizedText097();
        btnFolder.Text = StringResources.LocalizedText023();
        btnFile.Text = StringResources.LocalizedText406();
        btnAdd.Text = StringResources.LocalizedText005();
        btnCancel.Text = StringResources.LocalizedText042();
        lblTitle.ForeColor = ThemeColors.BackgroundWhite;
        btnAdd.Enabled = false;
    }

    /// <summary>
    /// Fills in the path to allow and centres the dialog on the main window.
    /// </summary>
    public void PresetText(string path, BaseForm owner)
    {
        txtPath.Text = path;
        StartPosition = FormStartPosition.Manual;
        WindowHelper.CenterToParent(this, owner);
    }

    /// <summary>
    /// Only a file or folder that exists can be added.
    /// </summary>
    private void txtPath_TextChanged(object sender, EventArgs e)
    {
        btnAdd.Enabled = File.Exists(txtPath.Text) || Directory.Exists(txtPath.Text);
    }

    private void btnFolder_Click(object sender, EventArgs e)
    {
        using (var dialog = new FolderBrowserDialog())
        {
            if (dialog.ShowDialog(this) == DialogResult.OK)
                txtPath.Text = dialog.SelectedPath;
        }
    }

    private void btnFile_Click(object sender, EventArgs e)
    {
        using (var dialog = new OpenFileDialog())
        {
            if (dialog.ShowDialog(this) == DialogResult.OK)
                txtPath.Text = dialog.FileName;
        }
    }

    private void btnAdd_Click(object sender, EventArgs e)
    {
        result = new ExcludedItem(txtPath.Text, AlwaysAllowedType.FileOrFolder);
        Close();
    }

    /// <summary>
    /// However the dialog closes (Add, Cancel, or closed by the main window), the callback runs
    /// once.
    /// </summary>
    private void ExclusionDialog_FormClosed(object sender, FormClosedEventArgs e)
    {
        if (ResultCallback != null)
            ResultCallback(result);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.lblTitle = new Label();
        this.txtPath = new TextBox();
        this.btnFolder = new ScanButton();
        this.btnFile = new ScanButton();
        this.btnAdd = new ScanButton();
        this.btnCancel = new ScanButton();
        this.SuspendLayout();
        // 
        // lblTitle
        // 
        this.lblTitle.AutoEllipsis = true;
        this.lblTitle.BackColor = Color.Transparent;
        this.lblTitle.Font = new Font(StringTable.aip(679453168), 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.lblTitle.ForeColor = Color.White;
        this.lblTitle.Location = new Point(20, 20);
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.Size = new Size(410, 24);
        // 
        // txtPath
        // 
        this.txtPath.Font = new Font(StringTable.aip(679453168), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.txtPath.Location = new Point(20, 55);
        this.txtPath.Name = "txtPath";
        this.txtPath.Size = new Size(410, 23);
        this.txtPath.TabIndex = 0;
        this.txtPath.TextChanged += new EventHandler(this.txtPath_TextChanged);
        // 
        // btnFolder, btnFile, btnAdd, btnCancel
        // 
        SetButton(this.btnFolder, "btnFolder", new Point(20, 90), 1, this.btnFolder_Click);
        SetButton(this.btnFile, "btnFile", new Point(144, 90), 2, this.btnFile_Click);
        SetButton(this.btnAdd, "btnAdd", new Point(196, 140), 3, this.btnAdd_Click);
        SetButton(this.btnCancel, "btnCancel", new Point(320, 140), 4, (sender, e) => Close());
        // 
        // ExclusionDialog
        // 
        this.AutoScaleDimensions = new SizeF(96F, 96F);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.BackgroundImage = ImageResources.BitmapResource113();
        this.BackgroundImageLayout = ImageLayout.Stretch;
        this.ClientSize = new Size(450, 180);
        this.Controls.Add(this.lblTitle);
        this.Controls.Add(this.txtPath);
        this.Controls.Add(this.btnFolder);
        this.Controls.Add(this.btnFile);
        this.Controls.Add(this.btnAdd);
        this.Controls.Add(this.btnCancel);
        this.DoubleBuffered = true;
        this.FormBorderStyle = FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ExclusionDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.TopMost = true;
        this.FormClosed += new FormClosedEventHandler(this.ExclusionDialog_FormClosed);
        this.MouseDown += delegate(object sender, MouseEventArgs e)
        {
            WindowHelper.DragWindow(Handle, e.X, e.Y);
        };
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private static void SetButton(ScanButton button, string name, Point location, int tabIndex, EventHandler click)
    {
        button.SetTextColor(Color.White);
        button.SetDisabledTextColor(Color.Gainsboro);
        button.Font = new Font(StringTable.aip(679453168), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        button.SetDisabledImage(ImageResources.BitmapResource117());
        button.SetNormalImage(ImageResources.BitmapResource18());
        button.SetPressedImage(ImageResources.BitmapResource19());
        button.SetTrackingImage(ImageResources.BitmapResource20());
        button.Location = location;
        button.Name = name;
        button.Size = new Size(110, 25);
        button.TabIndex = tabIndex;
        button.AddBtnClickHandler(click);
    }
}
