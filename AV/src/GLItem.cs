namespace AV.ListView
{
    /// <summary>
    /// A row of a GlacialList: its cells (SubItems), selection state and the caller's Tag. A change
    /// of a cell is passed on through ChangedEvent with this row filled in.
    /// </summary>
    public class GLItem
    {
        private GlacialList parent;
        private bool selected;

        public event ItemChangedHandler ChangedEvent;

        public GLItem()
            : this((GlacialList)null)
        {
        }

        public GLItem(GlacialList owner)
        {
            parent = owner;
            SubItems = new SubItemCollection(owner);
            SubItems.AddChangedHandler(OnSubItemChanged);
        }

        public GLItem(string text)
            : this((GlacialList)null)
        {
            SubItems.CreateSubItemWithText(text);
        }

        public SubItemCollection SubItems { get; private set; }

        public object Tag { get; set; }

        public GlacialList Parent
        {
            get { return parent; }
            set
            {
                parent = value;
                SubItems.SetOwner(value);
            }
        }

        /// <summary>The text of the first cell.</summary>
        public string Text
        {
            get { return SubItems.Count > 0 ? SubItems.GetSubItem(0).Text : string.Empty; }
            set
            {
                if (SubItems.Count == 0)
                {
                    SubItems.CreateSubItemWithText(value);
                }
                else
                {
                    SubItems.GetSubItem(0).Text = value;
                }
            }
        }

        public bool Selected
        {
            get { return selected; }
            set
            {
                if (selected != value)
                {
                    selected = value;
                    OnChanged(this, new ListViewCellEventArgs(ItemChangeKind.SelectionChanged, null, this, null));
                }
            }
        }

        private void OnSubItemChanged(object sender, ListViewCellEventArgs e)
        {
            if (e.GetItem() == null)
            {
                e.SetItem(this);
            }
            OnChanged(sender, e);
        }

        private void OnChanged(object sender, ListViewCellEventArgs e)
        {
            if (ChangedEvent != null)
            {
                ChangedEvent(sender, e);
            }
        }
    }
}
