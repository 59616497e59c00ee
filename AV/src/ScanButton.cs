/*
 * Wraps one KryptonButton that fills this control and passes its Click and MouseHover events on to
 * handlers registered through the Add and Remove methods. Appearance lives in the Krypton
 * palettes: each of the normal, pressed, tracking and disabled states draws its own centered back
 * image over a transparent, borderless background. Text, Font and the image accessors read and
 * write the inner button directly. The constructor must run InitializeComponent first, because
 * every accessor dereferences the button field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

/// <summary>
/// Button drawn with images for each of its states.
/// </summary>
[DefaultEvent("BtnClick")]
public sealed class ScanButton : UserControl
{
    /// <summary>
    /// Multicast delegate invoked by button_Click; it stays null until a handler is added, and
    /// removing a handler that was never added leaves it unchanged.
    /// </summary>
    private EventHandler _btnClick;
    /// <summary>
    /// Invoked with null arguments despite its MouseEventHandler type, so handlers receive no mouse
    /// position.
    /// </summary>
    private MouseEventHandler _hover;
    private ToolTip _toolTip;
    private IContainer components;
    private KryptonButton button;

    public ScanButton()
    {
        InitializeComponent();
    }

    #region Events

    public void AddBtnClickHandler(EventHandler handler)
    {
        _btnClick += handler;
    }

    public void RemoveBtnClickHandler(EventHandler handler)
    {
        _btnClick -= handler;
    }

    public void AddHoverHandler(MouseEventHandler handler)
    {
        _hover += handler;
    }

    public void RemoveHoverHandler(MouseEventHandler handler)
    {
        _hover -= handler;
    }

    private void button_Click(object sender, EventArgs e)
    {
        // Subscribers receive the inner KryptonButton as sender and null event arguments.
        if (_btnClick != null)
            _btnClick(button, null);
    }

    private void button_MouseHover(object sender, EventArgs e)
    {
        // A hover handler that throws is outside the try below, so its exception escapes the hover
        // event and the tooltip is not updated.
        if (_hover != null)
            _hover(button, null);

        try
        {
            // The ToolTip is created on the first hover, reused after and disposed with the
            // button; any failure is swallowed so hover never throws.
            _toolTip = _toolTip ?? new ToolTip();
            // The tooltip text is set again on every hover, so a Text change made after the first
            // hover shows on the next one.
            _toolTip.SetToolTip(button, button.Text);
            _toolTip.ShowAlways = true;
            _toolTip.Active = true;
        }
        catch
        {
        }
    }

    #endregion Events

    #region Property

    public override string Text
    {
        // Text is stored only on the inner button and starts as the empty string from
        // InitializeComponent.
        get { return button.Text; }
        set { button.Text = value; }
    }

    public override Font Font
    {
        get { return button.StateCommon.Content.ShortText.Font; }
        set
        {
            // The font is stored both on the Krypton palette, which draws the text, and on the
            // base control so layout and scaling use it too.
            button.StateCommon.Content.ShortText.Font = value;
            base.Font = value;
        }
    }

    /// <summary>
    /// Each state's image is read from or written to that state's palette, replacing the image
    /// InitializeComponent set for it.
    /// </summary>
    public Image GetNormalImage()
    {
        return button.StateNormal.Back.Image;
    }

    public void SetNormalImage(Image image)
    {
        button.StateNormal.Back.Image = image;
    }

    public Image GetPressedImage()
    {
        return button.StatePressed.Back.Image;
    }

    public void SetPressedImage(Image image)
    {
        button.StatePressed.Back.Image = image;
    }

    public Image GetTrackingImage()
    {
        return button.StateTracking.Back.Image;
    }

    public void SetTrackingImage(Image image)
    {
        button.StateTracking.Back.Image = image;
    }

    public Image GetDisabledImage()
    {
        return button.StateDisabled.Back.Image;
    }

    public void SetDisabledImage(Image image)
    {
        button.StateDisabled.Back.Image = image;
    }

    public Color GetTextColor()
    {
        return button.StateCommon.Content.ShortText.Color1;
    }

    public void SetTextColor(Color color)
    {
        // The color argument is ignored; the theme's PanelBackground color is always applied.
        button.StateCommon.Content.ShortText.Color1 = ThemeColors.PanelPalette.PanelBackground;
    }

    public Color GetDisabledTextColor()
    {
        return button.StateDisabled.Content.ShortText.Color1;
    }

    public void SetDisabledTextColor(Color color)
    {
        // The color argument is ignored; the theme's PanelBorder color is always applied.
        button.StateDisabled.Content.ShortText.Color1 = ThemeColors.PanelPalette.PanelBorder;
    }

    #endregion Property

    #region Method

    /// <summary>
    /// Components and the tooltip are disposed only when disposing is true; base.Dispose then
    /// handles child controls, including the inner button.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        if (disposing && _toolTip != null)
        {
            _toolTip.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Docks the button to fill a 110 by 25 control with zero margins, so it always matches the
    /// control's size, and wires button_Click and button_MouseHover, the only paths that raise the
    /// forwarded events.
    /// </summary>
    private void InitializeComponent()
    {
        this.button = new ComponentFactory.Krypton.Toolkit.KryptonButton();
        this.SuspendLayout();
        // 
        // button
        // 
        this.button.Dock = System.Windows.Forms.DockStyle.Fill;
        this.button.Location = new System.Drawing.Point(0, 0);
        this.button.Margin = new System.Windows.Forms.Padding(0);
        this.button.Name = StringTable.aip(679455028);
        this.button.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
        this.button.Size = new System.Drawing.Size(110, 25);
        this.button.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
        this.button.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
        this.button.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
        this.button.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
        this.button.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopBottomLeftRight;
        this.button.StateCommon.Border.Rounding = 0;
        this.button.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
        this.button.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.button.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
        this.button.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
        this.button.StateDisabled.Back.Image = ImageResources.BitmapResource117();
        this.button.StateDisabled.Content.ShortText.Color1 = System.Drawing.Color.Silver;
        this.button.StateNormal.Back.Image = ImageResources.BitmapResource18();
        this.button.StatePressed.Back.Image = ImageResources.BitmapResource19();
        this.button.StateTracking.Back.Image = ImageResources.BitmapResource20();
        this.button.TabIndex = 1;
        this.button.Values.Text = string.Empty;
        this.button.Click += new System.EventHandler(this.button_Click);
        this.button.MouseHover += new System.EventHandler(this.button_MouseHover);
        // 
        // ScanButton
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.button);
        this.Margin = new System.Windows.Forms.Padding(0);
        this.Name = StringTable.aip(679455087);
        this.Size = new System.Drawing.Size(110, 25);
        this.ResumeLayout(false);
    }

    #endregion Method
}
