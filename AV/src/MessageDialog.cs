/*
 * Shows a borderless 400x150 dialog holding a wrapped message and one button whose click closes
 * the form. The constructor builds the designer layout first, then sets the icon, recolours the
 * label text, and fills in the message and the localized button caption.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using AV;

public sealed class MessageDialog : Form
{
    public MessageDialog(string text, BaseForm owner)
    {
        InitializeComponent();
        _owner = owner;
        Icon = ImageResources.IconResource59();
        this.ApplyColorIntensityTheme();
        // The label has a fixed 350x54 size with AutoSize off and AutoEllipsis on, so a message
        // too long for that area is cut off with an ellipsis instead of enlarging the form.
        kryptonWrapLabel1.Text = text;
        kryptonButton1.Text = StringResources.LocalizedText046();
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

    /// <summary>
    /// Overrides the designer's white label text with the theme colour, so it must run after
    /// InitializeComponent.
    /// </summary>
    private void ApplyColorIntensityTheme()
    {
        kryptonWrapLabel1.StateCommon.TextColor = ThemeColors.DarkSlate;
    }

    private BaseForm _owner;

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
    private ScanButton kryptonButton1;
    private KryptonWrapLabel kryptonWrapLabel1;

    private void InitializeComponent()
    {
        this.kryptonButton1 = new ScanButton();
        this.kryptonWrapLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.SuspendLayout();
        // 
        // kryptonButton1
        // 
        this.kryptonButton1.SetTextColor(System.Drawing.Color.White);
        this.kryptonButton1.SetDisabledTextColor(System.Drawing.Color.Silver);
        this.kryptonButton1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.kryptonButton1.SetDisabledImage(null);
        this.kryptonButton1.SetNormalImage(ImageResources.BitmapResource18());
        this.kryptonButton1.SetPressedImage(ImageResources.BitmapResource19());
        this.kryptonButton1.SetTrackingImage(ImageResources.BitmapResource20());
        this.kryptonButton1.Location = new System.Drawing.Point(275, 110);
        this.kryptonButton1.Name = "kryptonButton1";
        this.kryptonButton1.Size = new System.Drawing.Size(110, 25);
        this.kryptonButton1.TabIndex = 13;
        this.kryptonButton1.AddBtnClickHandler(new System.EventHandler((s,e)=>Close()));
        // 
        // kryptonWrapLabel1
        // 
        this.kryptonWrapLabel1.AutoEllipsis = true;
        this.kryptonWrapLabel1.AutoSize = false;
        this.kryptonWrapLabel1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.kryptonWrapLabel1.ForeColor = System.Drawing.Color.White;
        this.kryptonWrapLabel1.Location = new System.Drawing.Point(25, 48);
        this.kryptonWrapLabel1.Name = "kryptonWrapLabel1";
        this.kryptonWrapLabel1.Size = new System.Drawing.Size(350, 54);
        this.kryptonWrapLabel1.StateCommon.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.kryptonWrapLabel1.StateCommon.TextColor = System.Drawing.Color.White;
        this.kryptonWrapLabel1.Text = "";
        this.kryptonWrapLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // MessageDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackgroundImage = ImageResources.BitmapResource113();
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.ClientSize = new System.Drawing.Size(400, 150);
        this.Controls.Add(this.kryptonWrapLabel1);
        this.Controls.Add(this.kryptonButton1);
        this.DoubleBuffered = true;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Name = "DialogForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "DialogForm";
        this.ResumeLayout(false);
    }
    #endregion
}
