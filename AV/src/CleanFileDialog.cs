using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using AV;
using AvSrvEngine;
using Helper;

/// <summary>
/// Asks what to do with one real-time detection when no automatic action is set, and sends the
/// chosen action to the service through Global.Proxy.CleanFile. TrayIcon keeps one instance and
/// shows it modally for each detection; closing it without a choice leaves the file as it is.
/// </summary>
public sealed class CleanFileDialog : Form
{
    private FileStatusData file;

    public CleanFileDialog()
    {
        InitializeComponent();
        Icon = ImageResources.IconResource59();
        titleLabel.Text = StringResources.LocalizedText208();
        fileNameLabel.Text = StringResources.LocalizedText212();
        locationLabel.Text = StringResources.LocalizedText210();
        quarantineButton.Text = StringResources.LocalizedText257();
        deleteButton.Text = StringResources.LocalizedText284();
        ignoreButton.Text = StringResources.LocalizedText285();
        messageLabel.StateCommon.TextColor = ThemeColors.DarkSlate;
    }

    public void BeginCleaning(FileStatusData file, BaseForm mainForm)
    {
        this.file = file;
        messageLabel.Text = file.MalwareInfo != null ? file.MalwareInfo.Name : string.Empty;
        fileNameTextBox.Text = Path.GetFileName(file.FileDetails.Name);
        locationTextBox.Text = Path.GetDirectoryName(file.FileDetails.Name);
        if (mainForm.Visible && mainForm.WindowState == FormWindowState.Normal)
        {
            StartPosition = FormStartPosition.Manual;
            WindowHelper.CenterToParent(this, mainForm);
        }
        else
        {
            StartPosition = FormStartPosition.CenterScreen;
        }
    }

    private void Clean(SavapiHelper.CleanAction action)
    {
        file.Action = action;
        Global.Proxy.CleanFile(file);
        Close();
    }

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams param = base.CreateParams;
            // Sets WS_EX_COMPOSITED so the borderless form and its controls paint without flicker.
            param.ExStyle |= 0x2000000;
            return param;
        }
    }

    private void OnMouseMoveDrag(object sender, MouseEventArgs e)
    {
        WindowHelper.DragWindow(Handle, e.X, e.Y);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private IContainer components;
    private KryptonWrapLabel titleLabel;
    private KryptonWrapLabel messageLabel;
    private KryptonWrapLabel fileNameLabel;
    private KryptonWrapLabel locationLabel;
    private KryptonTextBox fileNameTextBox;
    private KryptonTextBox locationTextBox;
    private ScanButton quarantineButton;
    private ScanButton deleteButton;
    private ScanButton ignoreButton;

    private void InitializeComponent()
    {
        this.titleLabel = new KryptonWrapLabel();
        this.messageLabel = new KryptonWrapLabel();
        this.fileNameLabel = new KryptonWrapLabel();
        this.locationLabel = new KryptonWrapLabel();
        this.fileNameTextBox = new KryptonTextBox();
        this.locationTextBox = new KryptonTextBox();
        this.quarantineButton = new ScanButton();
        this.deleteButton = new ScanButton();
        this.ignoreButton = new ScanButton();
        this.SuspendLayout();
        // 
        // titleLabel
        // 
        this.titleLabel.AutoSize = false;
        this.titleLabel.Location = new System.Drawing.Point(20, 15);
        this.titleLabel.Name = "titleLabel";
        this.titleLabel.Size = new System.Drawing.Size(360, 25);
        this.titleLabel.StateCommon.Font = new System.Drawing.Font(Helper.Helper.MyFontName(), 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.titleLabel.StateCommon.TextColor = System.Drawing.Color.FromArgb(255, 84, 84);
        this.titleLabel.MouseMove += OnMouseMoveDrag;
        // 
        // messageLabel
        // 
        this.messageLabel.AutoEllipsis = true;
        this.messageLabel.AutoSize = false;
        this.messageLabel.Location = new System.Drawing.Point(20, 50);
        this.messageLabel.Name = "messageLabel";
        this.messageLabel.Size = new System.Drawing.Size(360, 25);
        this.messageLabel.StateCommon.Font = new System.Drawing.Font(Helper.Helper.MyFontName(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        // 
        // fileNameLabel
        // 
        this.fileNameLabel.AutoSize = false;
        this.fileNameLabel.Location = new System.Drawing.Point(20, 85);
        this.fileNameLabel.Name = "fileNameLabel";
        this.fileNameLabel.Size = new System.Drawing.Size(80, 22);
        // 
        // fileNameTextBox
        // 
        this.fileNameTextBox.Location = new System.Drawing.Point(100, 85);
        this.fileNameTextBox.Name = "fileNameTextBox";
        this.fileNameTextBox.ReadOnly = true;
        this.fileNameTextBox.Size = new System.Drawing.Size(280, 22);
        // 
        // locationLabel
        // 
        this.locationLabel.AutoSize = false;
        this.locationLabel.Location = new System.Drawing.Point(20, 115);
        this.locationLabel.Name = "locationLabel";
        this.locationLabel.Size = new System.Drawing.Size(80, 22);
        // 
        // locationTextBox
        // 
        this.locationTextBox.Location = new System.Drawing.Point(100, 115);
        this.locationTextBox.Name = "locationTextBox";
        this.locationTextBox.ReadOnly = true;
        this.locationTextBox.Size = new System.Drawing.Size(280, 22);
        // 
        // quarantineButton
        // 
        this.quarantineButton.SetNormalImage(ImageResources.BitmapResource18());
        this.quarantineButton.SetPressedImage(ImageResources.BitmapResource19());
        this.quarantineButton.SetTrackingImage(ImageResources.BitmapResource20());
        this.quarantineButton.SetTextColor(System.Drawing.Color.White);
        this.quarantineButton.Location = new System.Drawing.Point(20, 155);
        this.quarantineButton.Name = "quarantineButton";
        this.quarantineButton.Size = new System.Drawing.Size(110, 25);
        this.quarantineButton.TabIndex = 0;
        this.quarantineButton.AddBtnClickHandler(new System.EventHandler((s, e) => Clean(SavapiHelper.CleanAction.Quarantine)));
        // 
        // deleteButton
        // 
        this.deleteButton.SetNormalImage(ImageResources.BitmapResource18());
        this.deleteButton.SetPressedImage(ImageResources.BitmapResource19());
        this.deleteButton.SetTrackingImage(ImageResources.BitmapResource20());
        this.deleteButton.SetTextColor(System.Drawing.Color.White);
        this.deleteButton.Location = new System.Drawing.Point(145, 155);
        this.deleteButton.Name = "deleteButton";
        this.deleteButton.Size = new System.Drawing.Size(110, 25);
        this.deleteButton.TabIndex = 1;
        this.deleteButton.AddBtnClickHandler(new System.EventHandler((s, e) => Clean(SavapiHelper.CleanAction.DELETE)));
        // 
        // ignoreButton
        // 
        this.ignoreButton.SetNormalImage(ImageResources.BitmapResource18());
        this.ignoreButton.SetPressedImage(ImageResources.BitmapResource19());
        this.ignoreButton.SetTrackingImage(ImageResources.BitmapResource20());
        this.ignoreButton.SetTextColor(System.Drawing.Color.White);
        this.ignoreButton.Location = new System.Drawing.Point(270, 155);
        this.ignoreButton.Name = "ignoreButton";
        this.ignoreButton.Size = new System.Drawing.Size(110, 25);
        this.ignoreButton.TabIndex = 2;
        this.ignoreButton.AddBtnClickHandler(new System.EventHandler((s, e) => Clean(SavapiHelper.CleanAction.IGNORE)));
        // 
        // CleanFileDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackgroundImage = ImageResources.BitmapResource113();
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.ClientSize = new System.Drawing.Size(400, 200);
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.messageLabel);
        this.Controls.Add(this.fileNameLabel);
        this.Controls.Add(this.fileNameTextBox);
        this.Controls.Add(this.locationLabel);
        this.Controls.Add(this.locationTextBox);
        this.Controls.Add(this.quarantineButton);
        this.Controls.Add(this.deleteButton);
        this.Controls.Add(this.ignoreButton);
        this.DoubleBuffered = true;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Name = "CleanFileDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.TopMost = true;
        this.MouseMove += OnMouseMoveDrag;
        this.ResumeLayout(false);
    }
    #endregion
}
