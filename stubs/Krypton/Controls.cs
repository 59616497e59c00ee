// Stand-in for the Krypton Toolkit (ComponentFactory.Krypton.Toolkit), a third-party Windows Forms
// control library with no package served here. Each Krypton control the program uses is a thin
// subclass of the matching Windows Forms control; palette values that have a Windows Forms
// counterpart (text colour, font, back colour, border on/off, state images) are applied to it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// In Krypton the common base of its controls. Here the controls derive from different Windows
    /// Forms classes, so it is the interface they share (the program only casts to it to set
    /// PaletteMode).
    /// </summary>
    public interface VisualControlBase
    {
        PaletteMode PaletteMode { get; set; }
    }

    internal static class PaletteApply
    {
        /// <summary>Gives the control the text colour and font its palette sets, and repaints it.</summary>
        internal static void ApplyText(Control control, PaletteContentText text)
        {
            if (!text.Color1.IsEmpty)
            {
                control.ForeColor = text.Color1;
            }
            if (text.Font != null)
            {
                control.Font = text.Font;
            }
            control.Invalidate();
        }

        internal static Color First(params Color[] colors)
        {
            foreach (Color c in colors)
            {
                if (!c.IsEmpty)
                {
                    return c;
                }
            }
            return Color.Empty;
        }

        internal static T First<T>(params T[] values) where T : class
        {
            foreach (T v in values)
            {
                if (v != null)
                {
                    return v;
                }
            }
            return null;
        }

        internal static ContentAlignment Align(PaletteRelativeAlign h, PaletteRelativeAlign v, ContentAlignment current)
        {
            if (h == PaletteRelativeAlign.Inherit && v == PaletteRelativeAlign.Inherit)
            {
                return current;
            }
            int col = h == PaletteRelativeAlign.Near ? 0 : h == PaletteRelativeAlign.Far ? 2 : 1;
            int row = v == PaletteRelativeAlign.Near ? 0 : v == PaletteRelativeAlign.Far ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + col));
        }

        internal static TextFormatFlags Flags(PaletteRelativeAlign h, PaletteRelativeAlign v)
        {
            TextFormatFlags f = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            f |= h == PaletteRelativeAlign.Center ? TextFormatFlags.HorizontalCenter : h == PaletteRelativeAlign.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            f |= v == PaletteRelativeAlign.Near ? TextFormatFlags.Top : v == PaletteRelativeAlign.Far ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
            return f;
        }

        /// <summary>Draws a check box or radio button as its state image followed by its text.</summary>
        internal static void PaintImageCheck(ButtonBase control, Graphics g, Image image, PaletteContent content)
        {
            Padding pad = content.Padding;
            int gap = pad.Left > 0 ? pad.Left : 2;
            int y = (control.Height - image.Height) / 2;
            g.DrawImage(image, new Rectangle(0, y, image.Width, image.Height));
            Rectangle textRect = new Rectangle(image.Width + gap, 0, Math.Max(0, control.Width - image.Width - gap), control.Height);
            Color color = control.Enabled ? control.ForeColor : SystemColors.GrayText;
            TextRenderer.DrawText(g, control.Text, control.Font, textRect, color, Flags(content.ShortText.TextH, content.ShortText.TextV));
        }
    }

    public class KryptonWrapLabel : Label, VisualControlBase
    {
        /// <summary>Sizes itself to its text unless the designer sets AutoSize = false, as the toolkit's wrap label does.</summary>
        public KryptonWrapLabel()
        {
            AutoSize = true;
            StateCommon = new PaletteWrapLabel(ApplyPalette);
        }

        public PaletteWrapLabel StateCommon { get; }
        public PaletteMode PaletteMode { get; set; }

        private void ApplyPalette()
        {
            if (!StateCommon.TextColor.IsEmpty)
            {
                ForeColor = StateCommon.TextColor;
            }
            if (StateCommon.Font != null)
            {
                Font = StateCommon.Font;
            }
        }
    }

    public class KryptonBorderEdge : Control, VisualControlBase
    {
        public KryptonBorderEdge()
        {
            StateCommon = new PaletteBorderEdge(ApplyPalette);
        }

        public PaletteBorderEdge StateCommon { get; }
        public PaletteMode PaletteMode { get; set; }
        public Orientation Orientation { get; set; }

        private void ApplyPalette()
        {
            if (!StateCommon.Color1.IsEmpty)
            {
                BackColor = StateCommon.Color1;
            }
        }
    }

    /// <summary>
    /// A flat Windows Forms button. The state palettes (normal, tracking, pressed, disabled, and
    /// OverrideDefault while it is the default button) override StateCommon, as in Krypton.
    /// </summary>
    public class KryptonButton : Button, VisualControlBase
    {
        private bool tracking;
        private bool pressed;

        public KryptonButton()
        {
            StateCommon = new PaletteTriple(ApplyPalette);
            StateNormal = new PaletteTriple(ApplyPalette);
            StateTracking = new PaletteTriple(ApplyPalette);
            StatePressed = new PaletteTriple(ApplyPalette);
            StateDisabled = new PaletteTriple(ApplyPalette);
            OverrideDefault = new PaletteTriple(ApplyPalette);
            Values = new ButtonValues(this);
            FlatStyle = FlatStyle.Flat;
            UseVisualStyleBackColor = false;
        }

        public PaletteTriple StateCommon { get; }
        public PaletteTriple StateNormal { get; }
        public PaletteTriple StateTracking { get; }
        public PaletteTriple StatePressed { get; }
        public PaletteTriple StateDisabled { get; }
        public PaletteTriple OverrideDefault { get; }
        public ButtonValues Values { get; }
        public PaletteMode PaletteMode { get; set; }

        private PaletteTriple[] Chain(PaletteTriple state)
        {
            return IsDefault ? new[] { state, OverrideDefault, StateCommon } : new[] { state, StateCommon };
        }

        private PaletteTriple CurrentState()
        {
            return !Enabled ? StateDisabled : pressed ? StatePressed : tracking ? StateTracking : StateNormal;
        }

        private static Color BackColorOf(PaletteTriple[] chain)
        {
            foreach (PaletteTriple t in chain)
            {
                if (t.Back.Draw == InheritBool.False)
                {
                    return Color.Transparent;
                }
                if (!t.Back.Color1.IsEmpty)
                {
                    return t.Back.Color1;
                }
            }
            return Color.Empty;
        }

        protected void ApplyPalette()
        {
            PaletteTriple[] c = Chain(CurrentState());
            Color fore = PaletteApply.First(Array.ConvertAll(c, t => t.Content.ShortText.Color1));
            if (!fore.IsEmpty)
            {
                ForeColor = fore;
            }
            Font font = PaletteApply.First(Array.ConvertAll(c, t => t.Content.ShortText.Font));
            if (font != null)
            {
                Font = font;
            }
            Color back = BackColorOf(c);
            if (!back.IsEmpty)
            {
                BackColor = back;
            }
            Color over = BackColorOf(Chain(StateTracking));
            FlatAppearance.MouseOverBackColor = over.IsEmpty || over == Color.Transparent ? BackColor : over;
            Color down = BackColorOf(Chain(StatePressed));
            FlatAppearance.MouseDownBackColor = down.IsEmpty || down == Color.Transparent ? BackColor : down;
            BackgroundImage = PaletteApply.First(Array.ConvertAll(c, t => t.Back.Image));
            PaletteImageStyle style = PaletteImageStyle.Inherit;
            foreach (PaletteTriple t in c)
            {
                if (style == PaletteImageStyle.Inherit)
                {
                    style = t.Back.ImageStyle;
                }
            }
            BackgroundImageLayout = style == PaletteImageStyle.Stretch ? ImageLayout.Stretch : ImageLayout.Center;
            bool drawBorder = true;
            int width = -1;
            Color borderColor = Color.Empty;
            foreach (PaletteTriple t in c)
            {
                if (t.Border.Draw == InheritBool.False || t.Border.DrawBorders == PaletteDrawBorders.None)
                {
                    drawBorder = false;
                }
                if (width < 0)
                {
                    width = t.Border.Width;
                }
                if (borderColor.IsEmpty)
                {
                    borderColor = t.Border.Color1;
                }
            }
            FlatAppearance.BorderSize = drawBorder && width != 0 ? Math.Max(1, width) : 0;
            if (!borderColor.IsEmpty && borderColor.A == 255)
            {
                FlatAppearance.BorderColor = borderColor;
            }
            PaletteContentText text = c[0].Content.ShortText;
            PaletteContentText common = StateCommon.Content.ShortText;
            TextAlign = PaletteApply.Align(text.TextH != PaletteRelativeAlign.Inherit ? text.TextH : common.TextH,
                text.TextV != PaletteRelativeAlign.Inherit ? text.TextV : common.TextV, TextAlign);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            tracking = true;
            ApplyPalette();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            tracking = false;
            pressed = false;
            ApplyPalette();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressed = e.Button == MouseButtons.Left;
            ApplyPalette();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            ApplyPalette();
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            ApplyPalette();
            base.OnEnabledChanged(e);
        }
    }

    /// <summary>A button that opens its ContextMenuStrip below itself; with Splitter only from the arrow part.</summary>
    public class KryptonDropButton : KryptonButton
    {
        private const int ArrowWidth = 16;

        public KryptonDropButton()
        {
            Splitter = true;
        }

        public bool Splitter { get; set; }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && ContextMenuStrip != null && (!Splitter || e.X >= Width - ArrowWidth))
            {
                ContextMenuStrip.Show(this, new Point(0, Height));
                base.OnMouseLeave(EventArgs.Empty);
                return;
            }
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = Width - ArrowWidth / 2 - 4;
            int y = Height / 2 - 2;
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                e.Graphics.FillPolygon(brush, new[] { new Point(x, y), new Point(x + 8, y), new Point(x + 4, y + 4) });
            }
        }
    }

    public class KryptonCheckBox : CheckBox, VisualControlBase
    {
        private bool tracking;
        private bool pressed;

        public KryptonCheckBox()
        {
            StateCommon = new PaletteContent(ApplyPalette);
            Images = new CheckBoxImages(Invalidate);
            Values = new ButtonValues(this);
        }

        public PaletteContent StateCommon { get; }
        public CheckBoxImages Images { get; }
        public ButtonValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }

        private void ApplyPalette()
        {
            PaletteApply.ApplyText(this, StateCommon.ShortText);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = Images.Pick(Checked, Enabled, pressed, tracking);
            if (image == null)
            {
                base.OnPaint(e);
                return;
            }
            PaletteApply.PaintImageCheck(this, e.Graphics, image, StateCommon);
        }

        protected override void OnMouseEnter(EventArgs e) { tracking = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { tracking = false; pressed = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { pressed = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; Invalidate(); base.OnMouseUp(e); }
    }

    public class KryptonRadioButton : RadioButton, VisualControlBase
    {
        private bool tracking;
        private bool pressed;

        public KryptonRadioButton()
        {
            StateCommon = new PaletteContent(ApplyPalette);
            Images = new CheckBoxImages(Invalidate);
            Values = new ButtonValues(this);
        }

        public PaletteContent StateCommon { get; }
        public CheckBoxImages Images { get; }
        public ButtonValues Values { get; }
        public PaletteMode PaletteMode { get; set; }

        private void ApplyPalette()
        {
            PaletteApply.ApplyText(this, StateCommon.ShortText);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = Images.Pick(Checked, Enabled, pressed, tracking);
            if (image == null)
            {
                base.OnPaint(e);
                return;
            }
            PaletteApply.PaintImageCheck(this, e.Graphics, image, StateCommon);
        }

        protected override void OnMouseEnter(EventArgs e) { tracking = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { tracking = false; pressed = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { pressed = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; Invalidate(); base.OnMouseUp(e); }
    }

    /// <summary>Applies the text colour, font, back colour and border on/off of a text-input palette.</summary>
    internal static class InputPaletteApply
    {
        internal static void Apply(Control control, PaletteTriple common, PaletteTriple disabled)
        {
            PaletteTriple state = control.Enabled ? common : disabled;
            Color fore = PaletteApply.First(state.Content.Color1, common.Content.Color1, state.Content.ShortText.Color1, common.Content.ShortText.Color1);
            if (!fore.IsEmpty)
            {
                control.ForeColor = fore;
            }
            Font font = PaletteApply.First(state.Content.Font, common.Content.Font, state.Content.ShortText.Font, common.Content.ShortText.Font);
            if (font != null)
            {
                control.Font = font;
            }
            Color back = PaletteApply.First(state.Back.Color1, common.Back.Color1);
            if (!back.IsEmpty && back.A == 255)
            {
                control.BackColor = back;
            }
        }

        internal static BorderStyle Border(PaletteTriple common)
        {
            return common.Border.Draw == InheritBool.False || common.Border.DrawBorders == PaletteDrawBorders.None
                ? BorderStyle.None : BorderStyle.FixedSingle;
        }
    }

    public class KryptonTextBox : TextBox, VisualControlBase
    {
        public KryptonTextBox()
        {
            StateCommon = new PaletteTriple(ApplyPalette);
            StateDisabled = new PaletteTriple(ApplyPalette);
            BorderStyle = BorderStyle.FixedSingle;
        }

        public PaletteTriple StateCommon { get; }
        public PaletteTriple StateDisabled { get; }
        public PaletteMode PaletteMode { get; set; }

        private void ApplyPalette()
        {
            InputPaletteApply.Apply(this, StateCommon, StateDisabled);
            BorderStyle = InputPaletteApply.Border(StateCommon);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            ApplyPalette();
            base.OnEnabledChanged(e);
        }
    }

    public class KryptonNumericUpDown : NumericUpDown, VisualControlBase
    {
        public KryptonNumericUpDown()
        {
            StateCommon = new PaletteTriple(ApplyPalette);
        }

        public PaletteTriple StateCommon { get; }
        public PaletteMode PaletteMode { get; set; }

        private void ApplyPalette()
        {
            InputPaletteApply.Apply(this, StateCommon, StateCommon);
        }
    }

    public class KryptonDateTimePicker : DateTimePicker, VisualControlBase
    {
        public PaletteMode PaletteMode { get; set; }
    }

    /// <summary>A Windows Forms form; Krypton's custom border (StateCommon.Border) is only stored.</summary>
    public class KryptonForm : Form
    {
        public KryptonForm()
        {
            StateCommon = new PaletteForm(null);
        }

        public PaletteForm StateCommon { get; }
    }
}
