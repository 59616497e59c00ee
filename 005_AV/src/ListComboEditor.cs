using System.Windows.Forms;
using AppShell.ListView;

    /// <summary>
    /// Combo box used as an in-place editor for one GlacialList cell. BindItem attaches it to a
    /// cell, and CommitText writes the edited text back to that cell.
    /// </summary>
    internal sealed class ListComboEditor : ComboBox, IListItemEditor
    {
        private System.ComponentModel.Container components;
        protected GLItem listItem;
        protected GLSubItem listSubItem;
        protected GlacialList owningList;

        public ListComboEditor()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }


        #region IListItemEditor Members
        [System.Runtime.CompilerServices.SpecialName]
        public GLItem GetListItem()
        {
            return listItem;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void SetListItem( GLItem value )
        {
            listItem = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public GLSubItem GetListSubItem()
        {
            return listSubItem;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetListSubItem( GLSubItem value )
        {
            listSubItem = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public GlacialList GetOwningList()
        {
            return owningList;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetOwningList( GlacialList value )
        {
            owningList = value;
        }

        public string GetText()
        {
            return this.Text;
        }

        /// <summary>
        /// Each call appends the three choices again without clearing Items, so binding the same
        /// instance twice lists duplicates. A null subItem throws here. The method always returns
        /// true.
        /// </summary>
        public bool BindItem( GLItem parentItem, GLSubItem subItem, GlacialList parentList )
        {
            listItem = parentItem;
            listSubItem = subItem;
            owningList = parentList;
            this.Text = subItem.Text;
            Items.Add( "Event Log" );
            Items.Add( "Outgoing Firewall Alert" );
            Items.Add( "Incoming/Outgoing Firewall Alert" );
            return true;
        }
        /// <summary>
        /// Requires BindItem first; otherwise listSubItem is null and this throws.
        /// </summary>
        public void CommitText()
        {
            listSubItem.Text = this.Text;
        }
        #endregion
    }
