using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AV.ListView;

/// <summary>
/// In-place date editor for a single list cell. BindItem loads a cell's text into the picker and
/// CommitText writes the picker's text back.
/// </summary>
internal sealed class ListDatePicker : DateTimePicker, el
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
    public GLItem GetListItem()
    {
        return currentItem;
    }

    [SpecialName]
    public void SetListItem(GLItem value)
    {
        currentItem = value;
    }

    [SpecialName]
    public GLSubItem GetListSubItem()
    {
        return currentSubItem;
    }

    [SpecialName]
    public void SetListSubItem(GLSubItem value)
    {
        currentSubItem = value;
    }

    [SpecialName]
    public GlacialList GetList()
    {
        return parentList;
    }

    [SpecialName]
    public void SetList(GlacialList value)
    {
        parentList = value;
    }

    public string GetDisplayText()
    {
        return base.Text;
    }

    /// <summary>
    /// Always returns true. If the cell text cannot be parsed as a date, or subItem is null, the
    /// editor falls back to the current time.
    /// </summary>
    public bool BindItem(GLItem item, GLSubItem subItem, GlacialList list)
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
    /// Requires a prior BindItem call. The cell receives the picker's formatted text, not a
    /// DateTime value.
    /// </summary>
    public void CommitText()
    {
        currentSubItem.Text = base.Text;
    }
}
