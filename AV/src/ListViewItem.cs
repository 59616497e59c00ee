using System;
using System.Windows.Forms;
using AV.ListView;

/// <summary>
/// Interface for cell editing</summary>
internal interface EditingControl
{
    /// <summary>
    /// GLItem being used</summary>
    GLItem GetEditedItem();
    /// <summary>
    /// Set while an edit is open; EndEdit writes the editor text back to the subitem set here.
    /// </summary>
    void SetEditedItem(GLItem item);
    /// <summary>
    /// GLSubItem being used</summary>
    GLSubItem GetEditedSubItem();
    void SetEditedSubItem(GLSubItem subItem);
    /// <summary>
    /// GlacialList being used</summary>
    GlacialList GetOwnerList();
    void SetOwnerList(GlacialList list);
    /// <summary>
    /// Text to be saved and displayed</summary>
    string GetEditorText();

    /// <summary>
    /// sets all the private elements in the control</summary>
    bool BeginEdit(GLItem item, GLSubItem subItem, GlacialList controller);
    /// <summary>
    /// Saves the value in the control to the subitem</summary>
    void EndEdit();
}

/// <summary>
/// Text box for GLSubItem editing</summary>
internal sealed class ListEditTextBox : System.Windows.Forms.TextBox,
    EditingControl
{
    /// <summary>
    /// Left unset unless assigned elsewhere, so Dispose only passes through to the base TextBox.
    /// </summary>
    private System.ComponentModel.Container components;

    /// <summary>
    /// Default constructor</summary>
    public ListEditTextBox()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Cleans used resources</summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The key-press handler is hooked here so it lives as long as the control.
    /// </summary>
    private void InitializeComponent()
    {
        this.KeyPress += OnKeyPress;
    }

    protected override void OnPaint(PaintEventArgs pe)
    {
        base.OnPaint(pe);
    }

    protected override void OnGotFocus(EventArgs e)
    {
        base.OnGotFocus(e);
    }

    protected override void OnLostFocus(EventArgs e)
    {
        base.OnLostFocus(e);
    }

    #region Implementation of EditingControl

    protected GLItem currentItem;
    protected GLSubItem currentSubItem;
    protected GlacialList currentList;

    /// <summary>
    /// GLItem being used</summary>
    public GLItem GetEditedItem()
    {
        return currentItem;
    }

    public void SetEditedItem(GLItem item)
    {
        currentItem = item;
    }

    /// <summary>
    /// GLSubItem being used</summary>
    public GLSubItem GetEditedSubItem()
    {
        return currentSubItem;
    }

    public void SetEditedSubItem(GLSubItem subItem)
    {
        currentSubItem = subItem;
    }

    /// <summary>
    /// GlacialList being used</summary>
    public GlacialList GetOwnerList()
    {
        return currentList;
    }

    public void SetOwnerList(GlacialList list)
    {
        currentList = list;
    }

    /// <summary>
    /// Text to be saved and displayed</summary>
    public string GetEditorText()
    {
        return this.Text;
    }

    /// <summary>
    /// sets all the private elements in the control</summary>
    public bool BeginEdit(GLItem item, GLSubItem subItem, GlacialList controller)
    {
        // Borderless and not auto-sized, so the box can be sized to fill the cell being edited.
        this.BorderStyle = BorderStyle.None;
        this.AutoSize = false;

        currentItem = item;
        currentSubItem = subItem;
        currentList = controller;

        // The editor starts with the subitem's current text; it always returns true, so an edit is
        // never refused.
        Text = subItem.Text;
        return true;
    }

    /// <summary>
    /// Saves the value in the control to the subitem</summary>
    public void EndEdit()
    {
        // BeginEdit must run first, or currentSubItem is null and this throws.
        currentSubItem.Text = this.Text;
    }

    #endregion

    private void OnKeyPress(object sender, KeyPressEventArgs e)
    {
    }
}
