using System.Drawing;

namespace AV.ListView
{
    /// <summary>
    /// A column of a GlacialList: header text, width, alignment, whether its cells carry a check
    /// box and whether a click on its header sorts the list (as text or as numbers).
    /// </summary>
    public class GLColumn
    {
        private string text = string.Empty;
        private string name = string.Empty;
        private int width = 100;
        private ColumnStates state;
        private ContentAlignment textAlignment = ContentAlignment.MiddleLeft;
        private bool checkBoxes;

        public event ItemChangedHandler ChangedEvent;

        public GLColumn()
        {
        }

        public GLColumn(string text)
        {
            this.text = text;
        }

        public GlacialList Parent { get; set; }

        public bool Sortable { get; set; }

        public bool NumericSort { get; set; }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; OnChanged(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; OnChanged(); }
        }

        public ColumnStates State
        {
            get { return state; }
            set { state = value; }
        }

        public ContentAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; OnChanged(); }
        }

        public bool CheckBoxes
        {
            get { return checkBoxes; }
            set { checkBoxes = value; OnChanged(); }
        }

        private void OnChanged()
        {
            if (ChangedEvent != null)
            {
                ChangedEvent(this, new ListViewCellEventArgs(ItemChangeKind.DataChanged, this, null, null));
            }
        }
    }
}
