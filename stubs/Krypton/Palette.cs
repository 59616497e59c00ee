// Stand-in for the Krypton Toolkit (ComponentFactory.Krypton.Toolkit), a third-party Windows Forms
// control library with no package served here. This file holds the palette objects and enums the
// program sets (only the members it uses). A palette value that has a Windows Forms counterpart is
// handed to the owning control, which applies it (see Controls.cs); the rest are only stored.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteMode
    {
        Global,
        ProfessionalSystem
    }

    public enum InheritBool
    {
        Inherit,
        True,
        False
    }

    [Flags]
    public enum PaletteDrawBorders
    {
        None = 0,
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8,
        TopBottomLeftRight = 15,
        All = 15,
        Inherit = 16
    }

    public enum PaletteImageStyle
    {
        Inherit,
        Stretch,
        CenterMiddle
    }

    public enum PaletteRelativeAlign
    {
        Inherit,
        Near,
        Center,
        Far
    }

    public enum LabelStyle
    {
        NormalControl
    }

    /// <summary>Base of the palette objects: every change is reported to the owning control.</summary>
    public abstract class Storage
    {
        private readonly Action changed;

        internal Storage(Action changed)
        {
            this.changed = changed;
        }

        internal Action Changed
        {
            get { return changed; }
        }

        protected void Set<T>(ref T field, T value)
        {
            field = value;
            changed?.Invoke();
        }
    }

    public class PaletteBack : Storage
    {
        private Color color1 = Color.Empty;
        private Color color2 = Color.Empty;
        private Image image;
        private PaletteImageStyle imageStyle;
        private InheritBool draw;

        internal PaletteBack(Action changed) : base(changed) { }

        public Color Color1 { get { return color1; } set { Set(ref color1, value); } }
        public Color Color2 { get { return color2; } set { Set(ref color2, value); } }
        public Image Image { get { return image; } set { Set(ref image, value); } }
        public PaletteImageStyle ImageStyle { get { return imageStyle; } set { Set(ref imageStyle, value); } }
        public InheritBool Draw { get { return draw; } set { Set(ref draw, value); } }
    }

    public class PaletteBorderEdge : PaletteBack
    {
        internal PaletteBorderEdge(Action changed) : base(changed) { }
    }

    public class PaletteBorder : Storage
    {
        private InheritBool draw;
        private PaletteDrawBorders drawBorders = PaletteDrawBorders.Inherit;
        private int rounding = -1;
        private int width = -1;
        private Color color1 = Color.Empty;
        private Color color2 = Color.Empty;

        internal PaletteBorder(Action changed) : base(changed) { }

        public InheritBool Draw { get { return draw; } set { Set(ref draw, value); } }
        public PaletteDrawBorders DrawBorders { get { return drawBorders; } set { Set(ref drawBorders, value); } }
        public int Rounding { get { return rounding; } set { Set(ref rounding, value); } }
        public int Width { get { return width; } set { Set(ref width, value); } }
        public Color Color1 { get { return color1; } set { Set(ref color1, value); } }
        public Color Color2 { get { return color2; } set { Set(ref color2, value); } }
    }

    public class PaletteContentText : Storage
    {
        private Font font;
        private Color color1 = Color.Empty;
        private Color color2 = Color.Empty;
        private PaletteRelativeAlign textH;
        private PaletteRelativeAlign textV;

        internal PaletteContentText(Action changed) : base(changed) { }

        public Font Font { get { return font; } set { Set(ref font, value); } }
        public Color Color1 { get { return color1; } set { Set(ref color1, value); } }
        public Color Color2 { get { return color2; } set { Set(ref color2, value); } }
        public PaletteRelativeAlign TextH { get { return textH; } set { Set(ref textH, value); } }
        public PaletteRelativeAlign TextV { get { return textV; } set { Set(ref textV, value); } }
    }

    public class PaletteContent : Storage
    {
        private Padding padding = new Padding(-1);
        private Color color1 = Color.Empty;
        private Font font;

        internal PaletteContent(Action changed) : base(changed)
        {
            ShortText = new PaletteContentText(changed);
        }

        public PaletteContentText ShortText { get; }
        public Padding Padding { get { return padding; } set { Set(ref padding, value); } }
        public Color Color1 { get { return color1; } set { Set(ref color1, value); } }
        public Font Font { get { return font; } set { Set(ref font, value); } }
    }

    public class PaletteTriple : Storage
    {
        internal PaletteTriple(Action changed) : base(changed)
        {
            Back = new PaletteBack(changed);
            Border = new PaletteBorder(changed);
            Content = new PaletteContent(changed);
        }

        public PaletteBack Back { get; }
        public PaletteBorder Border { get; }
        public PaletteContent Content { get; }
    }

    public class PaletteWrapLabel : Storage
    {
        private Color textColor = Color.Empty;
        private Font font;

        internal PaletteWrapLabel(Action changed) : base(changed) { }

        public Color TextColor { get { return textColor; } set { Set(ref textColor, value); } }
        public Font Font { get { return font; } set { Set(ref font, value); } }
    }

    public class PaletteForm : Storage
    {
        internal PaletteForm(Action changed) : base(changed)
        {
            Border = new PaletteBorder(changed);
        }

        public PaletteBorder Border { get; }
    }

    /// <summary>The button's text; it is the control's own Text.</summary>
    public class ButtonValues
    {
        private readonly Control owner;

        internal ButtonValues(Control owner)
        {
            this.owner = owner;
        }

        public string Text { get { return owner.Text; } set { owner.Text = value; } }
    }

    public class CheckBoxImages : Storage
    {
        private Image checkedNormal, checkedPressed, checkedTracking, checkedDisabled;
        private Image uncheckedNormal, uncheckedPressed, uncheckedTracking, uncheckedDisabled;

        internal CheckBoxImages(Action changed) : base(changed) { }

        public Image CheckedNormal { get { return checkedNormal; } set { Set(ref checkedNormal, value); } }
        public Image CheckedPressed { get { return checkedPressed; } set { Set(ref checkedPressed, value); } }
        public Image CheckedTracking { get { return checkedTracking; } set { Set(ref checkedTracking, value); } }
        public Image CheckedDisabled { get { return checkedDisabled; } set { Set(ref checkedDisabled, value); } }
        public Image UncheckedNormal { get { return uncheckedNormal; } set { Set(ref uncheckedNormal, value); } }
        public Image UncheckedPressed { get { return uncheckedPressed; } set { Set(ref uncheckedPressed, value); } }
        public Image UncheckedTracking { get { return uncheckedTracking; } set { Set(ref uncheckedTracking, value); } }
        public Image UncheckedDisabled { get { return uncheckedDisabled; } set { Set(ref uncheckedDisabled, value); } }

        /// <summary>The image for a state; a state with no image of its own falls back to Normal.</summary>
        internal Image Pick(bool isChecked, bool enabled, bool pressed, bool tracking)
        {
            Image normal = isChecked ? checkedNormal : uncheckedNormal;
            Image state = !enabled ? (isChecked ? checkedDisabled : uncheckedDisabled)
                : pressed ? (isChecked ? checkedPressed : uncheckedPressed)
                : tracking ? (isChecked ? checkedTracking : uncheckedTracking)
                : normal;
            return state ?? normal;
        }
    }

    public class KryptonPaletteImages
    {
        internal KryptonPaletteImages()
        {
            CheckBox = new CheckBoxImages(null);
        }

        public CheckBoxImages CheckBox { get; }
    }

    /// <summary>A palette component; the program fills its check box images but hands it to no control.</summary>
    public class KryptonPalette : Component
    {
        public KryptonPalette(IContainer container)
        {
            container?.Add(this);
            Images = new KryptonPaletteImages();
        }

        public KryptonPaletteImages Images { get; }
    }

    public abstract class KryptonContextMenuItemBase : Component
    {
    }

    public class KryptonContextMenuCollection : Collection<KryptonContextMenuItemBase>
    {
        public void AddRange(KryptonContextMenuItemBase[] items)
        {
            foreach (KryptonContextMenuItemBase item in items)
            {
                Add(item);
            }
        }
    }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        public string Text { get; set; }
    }

    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
    }

    /// <summary>A menu definition; the program builds one but attaches it to no control.</summary>
    public class KryptonContextMenu : Component
    {
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        public PaletteMode PaletteMode { get; set; }
    }
}
