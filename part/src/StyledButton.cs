using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;

/// <summary>
/// Wraps one KryptonButton that fills the control. Text, font, per-state background images and text
/// colour are forwarded to it.
/// </summary>
[DefaultEvent("BtnClick")]
public sealed class StyledButton : UserControl
{
    #region Instance Fields

    private EventHandler btnClick;
    private IContainer components;
    private KryptonButton kryptonButton;

    #endregion

    #region Identity
    public StyledButton()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }
    #endregion

    #region Event
    /// <summary>
    /// Forwards the inner button's Click to handlers added with AddClickHandler. The sender is the
    /// inner KryptonButton, not this control, and the event args are null.
    /// </summary>
    private void _Click(object sender, EventArgs e)
    {
        if (btnClick != null)
            btnClick(kryptonButton, null);
    }
    #endregion

    #region Public
    public void AddClickHandler(EventHandler value)
    {
        btnClick += value;
    }

    public void RemoveClickHandler(EventHandler value)
    {
        btnClick -= value;
    }

    public override string Text
    {
        get { return kryptonButton.Text; }
        set { kryptonButton.Text = value; }
    }

    /// <summary>
    /// The setter writes both the inner text font and base.Font, so the control's font-based
    /// autoscaling follows the same font. The getter reads only the inner one.
    /// </summary>
    public override Font Font
    {
        get { return kryptonButton.StateCommon.Content.ShortText.Font; }
        set
        {
            kryptonButton.StateCommon.Content.ShortText.Font = value;
            base.Font = value;
        }
    }

    /// <summary>
    /// Each get/set pair maps to the background image of one Krypton state: normal, pressed,
    /// tracking (mouse over) and disabled.
    /// </summary>
    public Image GetNormalImage()
    {
        return kryptonButton.StateNormal.Back.Image;
    }
    public void SetNormalImage(Image value)
    {
        kryptonButton.StateNormal.Back.Image = value;
    }

    public Image GetPressedImage()
    {
        return kryptonButton.StatePressed.Back.Image;
    }
    public void SetPressedImage(Image value)
    {
        kryptonButton.StatePressed.Back.Image = value;
    }

    public Image GetTrackingImage()
    {
        return kryptonButton.StateTracking.Back.Image;
    }
    public void SetTrackingImage(Image value)
    {
        kryptonButton.StateTracking.Back.Image = value;
    }

    public Image GetDisabledImage()
    {
        return kryptonButton.StateDisabled.Back.Image;
    }
    public void SetDisabledImage(Image value)
    {
        kryptonButton.StateDisabled.Back.Image = value;
    }

    public Color GetTextColor()
    {
        return kryptonButton.StateCommon.Content.ShortText.Color1;
    }
    public void SetTextColor(Color value)
    {
        kryptonButton.StateCommon.Content.ShortText.Color1 = value;
    }
    #endregion

    #region Designer
    /// <summary>
    /// Background is transparent and the border is not drawn, so only the state images and the text
    /// show.
    /// </summary>
    private void InitializeComponent()
    {
        kryptonButton = new KryptonButton();
        SuspendLayout();
        kryptonButton.Dock = DockStyle.Fill;
        kryptonButton.Location = new Point(0, 0);
        kryptonButton.Name = "kryptonButton";
        kryptonButton.PaletteMode = PaletteMode.ProfessionalSystem;
        kryptonButton.Size = new Size(110, 25);
        kryptonButton.StateCommon.Back.Color1 = Color.Transparent;
        kryptonButton.StateCommon.Back.Color2 = Color.Transparent;
        kryptonButton.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
        kryptonButton.StateCommon.Border.Draw = InheritBool.False;
        kryptonButton.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
        kryptonButton.StateCommon.Border.Rounding = 0;
        kryptonButton.StateCommon.Content.ShortText.Color1 = Color.White;
        kryptonButton.StateCommon.Content.ShortText.Font = new Font("Arial", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        kryptonButton.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
        kryptonButton.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
        kryptonButton.TabIndex = 1;
        kryptonButton.Values.Text = string.Empty;
        kryptonButton.Click += new EventHandler(_Click);
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(kryptonButton);
        Name = "StyledButton";
        Size = new Size(110, 25);
        ResumeLayout(false);
    }
    #endregion
}
