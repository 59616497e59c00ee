using System.Windows.Forms;
using AV.ListView;

    /// <summary>
    /// Combo box used as an in-place editor for one GlacialList cell. BeginEdit attaches it to a
    /// cell, and EndEdit writes the edited text back to that cell.
    /// </summary>
    internal sealed class ListComboEditor : ComboBox, EditingControl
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


        #region EditingControl Members
        [System.Runtime.CompilerServices.SpecialName]
        public GLItem GetEditedItem()
        {
            return listItem;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void SetEditedItem( GLItem value )
        {
            listItem = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public GLSubItem GetEditedSubItem()
        {
            return listSubItem;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetEditedSubItem( GLSubItem value )
        {
            listSubItem = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public GlacialList GetOwnerList()
        {
            return owningList;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetOwnerList( GlacialList value )
        {
            owningList = value;
        }

        public string GetEditorText()
        {
            return this.Text;
        }

        /// <summary>
        /// Each call appends the three choices again without clearing Items, so binding the same
        /// instance twice lists duplicates. A null subItem throws here. The method always returns
        /// true.
        /// </summary>
        public bool BeginEdit( GLItem parentItem, GLSubItem subItem, GlacialList parentList )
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
        /// Requires BeginEdit first; otherwise listSubItem is null and this throws.
        /// </summary>
        public void EndEdit()
        {
            listSubItem.Text = this.Text;
        }
        #endregion
    }
