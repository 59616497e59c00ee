/*
 * Borderless 850x550 form centred on its parent, whose background image depends on which panel it
 * is shown over and whether Helper.Global.PhoneNum is set. Its one control is a close button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Class represent modal background of form
/// </summary>
public sealed class ScanPromptForm : Form
{
    /// <summary>
    /// Contructor 
    /// </summary>
    /// <param name="content">panel of the main form</param>
    public ScanPromptForm(UserControl content)
    {
        // Runs first because it assigns a default background (BitmapResource53) that the branches
        // below replace; a content type not listed here keeps that default.
        InitializeComponent();
        this.Icon = ImageResources.IconResource59();

        if (content != null)
        {
            // Each panel type has a pair of images: one for an empty or null PhoneNum, the other
            // for when a number is set.
            if (content is QuickActionsPanel)
            {
                BackgroundImage = string.IsNullOrEmpty(Helper.Global.PhoneNum)
                    ? ImageResources.BitmapResource54()
                    : ImageResources.BitmapResource53();
            }
            else if (content is DashboardPanel)
            {
                BackgroundImage = string.IsNullOrEmpty(Helper.Global.PhoneNum)
                    ? ImageResources.BitmapResource56()
                    : ImageResources.BitmapResource55();
            }
            else if (content is HomeScreen)
            {
                BackgroundImage = string.IsNullOrEmpty(Helper.Global.PhoneNum)
                    ? ImageResources.BitmapResource58()
                    : ImageResources.BitmapResource57();
            }
        }
        else
        {
            // With no content the image is fixed, whatever PhoneNum holds.
            BackgroundImage = ImageResources.BitmapResource55();
        }
    }

    #region Methods

    private void btnClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.btnClose = new ClickButton();
        this.SuspendLayout();
        // 
        // btnClose
        // 
        this.btnClose.BackColor = System.Drawing.Color.Transparent;
        this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
        this.btnClose.Location = new System.Drawing.Point(802, 22);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(25, 25);
        this.btnClose.TabIndex = 109;
        this.btnClose.AddBtnClick(new System.EventHandler(this.btnClose_Click));
        // 
        // FrmBgModal
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackgroundImage = ImageResources.BitmapResource53();
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.ClientSize = new System.Drawing.Size(850, 550);
        this.Controls.Add(this.btnClose);
        this.DoubleBuffered = true;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Name = "FrmBgModal";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "";
        this.ResumeLayout(false);

    }

    #endregion

    #region UI_Object
    private System.ComponentModel.IContainer components;

    private ClickButton btnClose;
    #endregion UI_Object
}
