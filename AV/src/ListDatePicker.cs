using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AV.ListView;

/// <summary>
/// In-place date editor for a single list cell. BeginEdit loads a cell's text into the picker and
/// EndEdit writes the picker's text back.
/// </summary>
internal sealed class ListDatePicker : DateTimePicker, EditingControl
{
    protected GLItem currentItem;

    protected GLSubItem currentSubItem;

    protected GlacialList parentList;

    private Container components;

    public ListDatePicker()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
    }

    [SpecialName]
    public GLItem GetEditedItem()
    {
        return currentItem;
    }

    [SpecialName]
    public void SetEditedItem(GLItem value)
    {
        currentItem = value;
    }

    [SpecialName]
    public GLSubItem GetEditedSubItem()
    {
        return currentSubItem;
    }

    [SpecialName]
    public void SetEditedSubItem(GLSubItem value)
    {
        currentSubItem = value;
    }

    [SpecialName]
    public GlacialList GetOwnerList()
    {
        return parentList;
    }

    [SpecialName]
    public void SetOwnerList(GlacialList value)
    {
        parentList = value;
    }

    public string GetEditorText()
    {
        return base.Text;
    }

    /// <summary>
    /// Always returns true. If the cell text cannot be parsed as a date, or subItem is null, the
    /// editor falls back to the current time.
    /// </summary>
    public bool BeginEdit(GLItem item, GLSubItem subItem, GlacialList list)
    {
        // Long format is set before the text is assigned, so the shown value uses the long date
        // pattern.
        base.Format = System.Windows.Forms.DateTimePickerFormat.Long;
        try
        {
            currentItem = item;
            currentSubItem = subItem;
            parentList = list;
            base.Text = subItem.Text;
        }
        catch (Exception)
        {
            base.Text = DateTime.Now.ToString();
        }
        return true;
    }

    /// <summary>
    /// Requires a prior BeginEdit call. The cell receives the picker's formatted text, not a
    /// DateTime value.
    /// </summary>
    public void EndEdit()
    {
        currentSubItem.Text = base.Text;
    }
}
