using System;
using System.ComponentModel;
using System.Drawing;

namespace AV.ListView
{
    /// <summary>
    /// One cell of a row: its text, colour, image, check state and an optional sort Key that is
    /// compared instead of the text.
    /// </summary>
    [TypeConverter(typeof(GLSubItemConverter))]
    public class GLSubItem
    {
        private string text = string.Empty;
        private Color foreColor = Color.Empty;
        private int imageIndex = -1;
        private bool isChecked;
        private bool selected;
        private ContentAlignment textAlignment = ContentAlignment.MiddleLeft;

        public event ItemChangedHandler ChangedEvent;

        public GLSubItem()
        {
        }

        public GlacialList Parent { get; set; }

        /// <summary>Compared by the sorter in place of Text when both rows have one.</summary>
        public IComparable Key { get; set; }

        public bool IsSubItemExcludedFromSelectedColorChange { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value; OnChanged(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; OnChanged(); }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; OnChanged(); }
        }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked != value)
                {
                    isChecked = value;
                    OnChanged();
                }
            }
        }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        public ContentAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; OnChanged(); }
        }

        private void OnChanged()
        {
            if (ChangedEvent != null)
            {
                ChangedEvent(this, new ListViewCellEventArgs(ItemChangeKind.SubItemChanged, null, null, this));
            }
        }
    }
}
