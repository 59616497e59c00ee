/*
 * Builds a fixed 400 by 150 confirmation prompt whose Yes and No buttons each set DialogResult;
 * the constructor runs the designer layout first, then replaces the icon, captions, label colour
 * and, if given, the message.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// Borderless, topmost Yes/No prompt; the caller reads DialogResult, and the No button sets No
/// rather than relying on a cancel button.
/// </summary>
public sealed class ConfirmDialog2 : Form
{
    private System.ComponentModel.IContainer components = null;
    private ScanButton KNoBtn;
    private Label WarningLbl;
    private ScanButton KYesBtn;

    public ConfirmDialog2(string msg = null)
    {
        InitializeComponent();
        Icon = ImageResources.IconResource59();
        // Captions come from localized resources and must follow InitializeComponent, which
        // creates the buttons.
        KNoBtn.Text = StringResources.LocalizedText146();
        KYesBtn.Text = StringResources.LocalizedText454();

        // Runs after InitializeComponent, so its label colour replaces the White set there.
        SetStyle();

        // A null or empty message keeps the label text set in InitializeComponent.
        if (!string.IsNullOrEmpty(msg))
        {
            WarningLbl.Text = msg;
        }
    }

    private void SetStyle()
    {
        WarningLbl.ForeColor = ThemeColors.BackgroundWhite;
    }

    /// <summary>
    /// Setting DialogResult on a modal form closes it.
    /// </summary>
    private void KYesBtn_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Yes;
    }

    protected override void Dispose(bool disposing)
    {
        // InitializeComponent never assigns components, so it stays null and only the base dispose
        // runs.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.WarningLbl = new System.Windows.Forms.Label();
        this.KYesBtn = new ScanButton();
        this.KNoBtn = new ScanButton();
        this.SuspendLayout();
        // 
        // WarningLbl
        // 
        this.WarningLbl.AutoEllipsis = true;
        this.WarningLbl.BackColor = System.Drawing.Color.Transparent;
        this.WarningLbl.Font = new System.Drawing.Font(StringTable.aip(679453168), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.WarningLbl.ForeColor = System.Drawing.Color.White;
        this.WarningLbl.Location = new System.Drawing.Point(20, 50);
        this.WarningLbl.Name = StringTable.aip(679455242);
        this.WarningLbl.Size = new System.Drawing.Size(360, 54);
        this.WarningLbl.TabIndex = 14;
        this.WarningLbl.Text = StringTable.aip(679455355);
        // 
        // KYesBtn
        // 
        this.KYesBtn.SetTextColor(System.Drawing.Color.White);
        this.KYesBtn.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
        this.KYesBtn.Font = new System.Drawing.Font(StringTable.aip(679453168), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.KYesBtn.SetDisabledImage(ImageResources.BitmapResource117());
        this.KYesBtn.SetNormalImage(ImageResources.BitmapResource18());
        this.KYesBtn.SetPressedImage(ImageResources.BitmapResource19());
        this.KYesBtn.SetTrackingImage(ImageResources.BitmapResource20());
        this.KYesBtn.Location = new System.Drawing.Point(144, 110);
        this.KYesBtn.Name = StringTable.aip(679456149);
        this.KYesBtn.Size = new System.Drawing.Size(110, 25);
        this.KYesBtn.TabIndex = 13;
        this.KYesBtn.AddBtnClickHandler(new System.EventHandler(this.KYesBtn_Click));
        // 
        // KNoBtn
        // 
        this.KNoBtn.SetTextColor(System.Drawing.Color.White);
        this.KNoBtn.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
        this.KNoBtn.Font = new System.Drawing.Font(StringTable.aip(679453168), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.KNoBtn.SetDisabledImage(ImageResources.BitmapResource117());
        this.KNoBtn.SetNormalImage(ImageResources.BitmapResource18());
        this.KNoBtn.SetPressedImage(ImageResources.BitmapResource19());
        this.KNoBtn.SetTrackingImage(ImageResources.BitmapResource20());
        this.KNoBtn.Location = new System.Drawing.Point(278, 110);
        this.KNoBtn.Name = StringTable.aip(679456128);
        this.KNoBtn.Size = new System.Drawing.Size(110, 25);
        this.KNoBtn.TabIndex = 13;
        this.KNoBtn.AddBtnClickHandler(new System.EventHandler((sender, e) =>
        {
            DialogResult = DialogResult.No;
        }));
        // 
        // ConfirmDialog2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackgroundImage = ImageResources.BitmapResource113();
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.ClientSize = new System.Drawing.Size(400, 150);
        this.Controls.Add(this.WarningLbl);
        this.Controls.Add(this.KYesBtn);
        this.Controls.Add(this.KNoBtn);
        this.DoubleBuffered = true;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.aip(679456140);
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.TopMost = true;
        this.ResumeLayout(false);
    }
}
