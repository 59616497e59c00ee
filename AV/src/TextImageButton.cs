/*
 * A PictureBox that acts as a button: it swaps among normal, hover, checked and disabled images as
 * the mouse and Enabled state change. It also draws its own text over the image, in a colour
 * picked from the same state. The mouse handlers set the _isMouseOver and _isMouseDown flags that
 * OnPaint reads, while the checked flag comes from SetChecked or a click. With autosizing on,
 * setting the text or turning the flag on resizes the width to fit the text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class TextImageButton : PictureBox
{
    private bool _checked = false;
    private bool _autoSizeText = false;
    private bool _isMouseOver = false;
    private bool _isMouseDown = false;
    private string _text = string.Empty;
    private Image _hoverImage = null;
    private Image _checkedImage = null;
    private Image _disabledImage = null;
    private Image _normalImage = null;
    private bool _useHoverColors = false;
    /// <summary>
    /// When false, a click only flashes the checked state: OnClick sets it and then clears it again
    /// at once.
    /// </summary>
    private bool _keepsCheckedOnClick = false;
    private Font _textFont = new Font(StringTable.aip(679453168), 10.0f, FontStyle.Regular);
    private Color _normalTextColor = ThemeColors.ColorScheme.MenuBackground;
    private Color _checkedTextColor = ThemeColors.ColorScheme.MenuText;
    private Color _disabledTextColor = ThemeColors.ColorScheme.MenuDisabledText;
    private Color _hoverTextColor = ThemeColors.ColorScheme.MenuHover;
    private ContentAlignment _textAlignment = ContentAlignment.MiddleCenter; 

    public TextImageButton()
    {
        // StretchImage scales every state image to the control's size, so images of differing
        // sizes still fill it.
        this.SizeMode = PictureBoxSizeMode.StretchImage;
    }

    public Image GetHoverImage()
    {
        return _hoverImage;
    }

    /// <summary>
    /// The image setters only store the image; the displayed Image changes at the next mouse event,
    /// click, SetChecked call or Enabled change.
    /// </summary>
    public void SetHoverImage(Image value)
    {
        _hoverImage = value;
    }
    public Image GetCheckedImage()
    {
        return _checkedImage;
    }

    public void SetCheckedImage(Image value)
    {
        _checkedImage = value;
    }
    public Image GetDisabledImage()
    {
        return _disabledImage;
    }

    public void SetDisabledImage(Image value)
    {
        _disabledImage = value;
    }
    public Image GetNormalImage()
    {
        return _normalImage;
    }

    public void SetNormalImage(Image value)
    {
        _normalImage = value;
    }

    [Description("Text to draw over the control"), Category("Appearance"), Browsable(true)]
    public override string Text
    {
        get
        {
            return _text;
        }
        set
        {
            // The base Text is bypassed entirely; the text lives only in this field and is drawn
            // in OnPaint. Null is kept as empty, as the base Text does (Mono's X11 window creation
            // throws on a null text).
            _text = value ?? string.Empty;
            if (_autoSizeText)
            {
                AutoSizeToText();
            }
            Invalidate();
        }
    }

    public bool GetAutoSizeText()
    {
        return _autoSizeText;
    }

    public void SetAutoSizeText(bool value)
    {
        _autoSizeText = value;
        if (_autoSizeText)
        {
            AutoSizeToText();
        }
        Invalidate();
    }
    public Font GetTextFont()
    {
        return _textFont;
    }

    public void SetTextFont(Font value)
    {
        _textFont = value;
        Invalidate();
    }
    public Color GetNormalTextColor()
    {
        return _normalTextColor;
    }

    public void SetNormalTextColor(Color value)
    {
        _normalTextColor = value;
        Invalidate();
    }
    public Color GetCheckedTextColor()
    {
        return _checkedTextColor;
    }

    public void SetCheckedTextColor(Color value)
    {
        _checkedTextColor = value;
        Invalidate();
    }
    public Color GetDisabledTextColor()
    {
        return _disabledTextColor;
    }

    public void SetDisabledTextColor(Color value)
    {
        _disabledTextColor = value;
        Invalidate();
    }
    public ContentAlignment GetTextAlignment()
    {
        return _textAlignment;
    }

    public void SetTextAlignment(ContentAlignment value)
    {
        _textAlignment = value;
        Invalidate();
    }
    public bool GetUseHoverColors()
    {
        return _useHoverColors;
    }

    /// <summary>
    /// Unlike the colour setters, this setter does not invalidate, so the change shows only at the
    /// next repaint.
    /// </summary>
    public void SetUseHoverColors(bool value)
    {
        _useHoverColors = value;
    }

    public bool GetKeepsCheckedOnClick()
    {
        return _keepsCheckedOnClick;
    }

    public void SetKeepsCheckedOnClick(bool value)
    {
        _keepsCheckedOnClick = value;
    }
    public bool GetChecked()
    {
        return _checked;
    }

    public void SetChecked(bool value)
    {
        // An unchanged value leaves Image untouched, so a hover image shown over an already
        // checked button stays until the mouse leaves.
        if (_checked == value)
        {
            return;
        }
        _checked = value;
        // If no checked or normal image was set, Image becomes null and only the text is drawn.
        Image = _checked ? GetCheckedImage() : GetNormalImage();
        Invalidate();
    }

    protected override void OnMouseEnter(EventArgs e)
    {
        base.OnMouseEnter(e);
        // The image swaps only while enabled, but _isMouseOver is tracked either way so that
        // OnPaint can pick the colour.
        if (Enabled)
        {
            Image = GetHoverImage();
        }
        _isMouseOver = true;
    }

    protected override void OnMouseLeave(EventArgs e)
    {
        base.OnMouseLeave(e);
        if (Enabled)
        {
            Image = _checked ? GetCheckedImage() : GetNormalImage();
        }
        _isMouseOver = false;
    }
    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        // Pressing shows the checked image and clears hover, so OnPaint uses the checked colour
        // while the button is held.
        Image = GetCheckedImage();
        _isMouseDown = true;
        _isMouseOver = false;
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        _isMouseDown = false;
    }

    protected override void OnClick(EventArgs e)
    {
        // With KeepsCheckedOnClick off, the field is cleared directly after SetChecked(true), so
        // Click handlers see false. For example, an unchecked button flashes checked and ends
        // unchecked, and an already checked button ends unchecked. With it on, the button stays
        // checked.
        SetChecked(true);
        if (Enabled && !GetKeepsCheckedOnClick())
        {
            Image = GetNormalImage();
            _checked = false;
        }
        // Click is raised only after the checked state is settled, so handlers can read the final
        // GetChecked.
        base.OnClick(e);
        _isMouseDown = false;
        _isMouseOver = false;
    }

    protected override void OnEnabledChanged(EventArgs e)
    {
        base.OnEnabledChanged(e);
        // A button that currently shows no image keeps none, so toggling Enabled never puts an
        // image on an image-less button.
        if (Image == null)
        {
            return;
        }
        if (Enabled)
        {
            Image = GetNormalImage();
        }
        else
        {
            // Falls back to the normal image when no disabled image is set.
            Image = GetDisabledImage() ?? GetNormalImage();
        }
    }

    protected override void OnPaint(PaintEventArgs pe)
    {
        base.OnPaint(pe);
        if (string.IsNullOrEmpty(_text))
        {
            return;
        }
        // The text area is the client area inset by Margin; for example, a 120x40 control with
        // margins of 5 gives the rectangle (5, 5, 110, 30).
        RectangleF r = new Rectangle(this.Margin.Left, this.Margin.Top, this.ClientRectangle.Width - this.Margin.Left - this.Margin.Right,
                this.ClientRectangle.Height - this.Margin.Top - this.Margin.Bottom);
        // When hover colours are off, this overwrites the checked colour with the normal colour on
        // every paint, so pressed and checked text both use the normal colour.
        if (!GetUseHoverColors())
        {
            _checkedTextColor = _normalTextColor;
        }
        Color fc = _normalTextColor;
        // Priority runs from lowest to highest: normal, then pressed or checked-without-hover,
        // then hover when hover colours are on. The disabled colour below overrides all of them.
        if ((_checked && !_isMouseOver) || _isMouseDown)
        {
            fc = _checkedTextColor;
        }
        if (_isMouseOver && GetUseHoverColors())
        {
            fc = _hoverTextColor;
        }

        Brush br = new SolidBrush(Enabled ? fc : _disabledTextColor);

        using (StringFormat format = new StringFormat())
        {
            format.Alignment = ThemeColors.ToHorizontalAlignment(_textAlignment);
            format.LineAlignment = ThemeColors.ToLineAlignment(_textAlignment);
            pe.Graphics.TextRenderingHint  = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            pe.Graphics.DrawString(_text, _textFont, br, r, format);
        }
    }

    private void AutoSizeToText()
    {
        // Only the width follows the text; the height is left as it is. TextRenderer measures with
        // GDI while OnPaint draws with GDI+, so the two widths can differ slightly.
        Size sz = TextRenderer.MeasureText(_text, _textFont);
        this.Width = sz.Width + this.Margin.Left + this.Margin.Right;
    }

    public bool TextFits(Font font)
    {
        Size sz = TextRenderer.MeasureText(_text, font);
        // The comparison is strict: with a width of 100 and margins of 3 and 3, the text fits only
        // if it measures 93 pixels or less.
        return sz.Width < this.Width - this.Margin.Left - this.Margin.Right;
    }
}
