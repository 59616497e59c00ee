using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Borderless, topmost window that covers the parent's client area and follows it when the parent
/// moves or resizes.
/// </summary>
public sealed class ParentOverlayForm : Form
{
    private System.ComponentModel.IContainer components;

    public ParentOverlayForm(Form parent)
    {
        InitializeComponent();
        // Must come after InitializeComponent, which sets its own background image.
        // Helper.Global.PhoneNum being null or empty selects the second image.
        this.BackgroundImage = !string.IsNullOrEmpty(Helper.Global.PhoneNum) ? ImageResources.BitmapResource11() : ImageResources.BitmapResource12();

        this.Size = parent.ClientSize;
        Location = parent.PointToScreen(Point.Empty);

        parent.Move += new EventHandler(parentformLocationChange);

        parent.SizeChanged += new EventHandler(parentformLocationChange);
    }

    void parentformLocationChange(object sender, EventArgs e)
    {
        Form parentform = sender as Form;
        // Point.Empty maps to the screen position of the client-area origin, so the overlay sits
        // inside the title bar and borders. The sender must be a Form.
        Location = parentform.PointToScreen(Point.Empty);
        ClientSize = parentform.ClientSize;
    }

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams cp = base.CreateParams;
            cp.ExStyle |= AV.BaseForm.NativeWindowMethods.WsExComposited;
            return cp;
        }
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
        this.SuspendLayout();
        this.AutoScaleDimensions = new SizeF(96F, 96F);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.BackgroundImage = ImageResources.BitmapResource11();
        this.BackgroundImageLayout = ImageLayout.Stretch;
        this.ClientSize = new Size(850, 550);
        this.DoubleBuffered = true;
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = "ParentOverlayForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.Manual;
        this.Text = "ParentOverlayForm";
        this.TopMost = true;
        this.ResumeLayout(false);
    }
}
