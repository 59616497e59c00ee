using System;

/// <summary>
/// Event data for a list view cell. Column, item and subitem can be replaced by handlers; the
/// ItemChangeKind is fixed at construction.
/// </summary>
public sealed class ListViewCellEventArgs : EventArgs
{
    private AV.ListView.GLColumn column;
    private AV.ListView.GLItem item;
    private AV.ListView.GLSubItem subItem;
    private ItemChangeKind owner;

    public ListViewCellEventArgs(ItemChangeKind owner, AV.ListView.GLColumn column, AV.ListView.GLItem item, AV.ListView.GLSubItem subItem)
    {
        this.column = column;
        this.item = item;
        this.subItem = subItem;
        this.owner = owner;
    }

    public AV.ListView.GLColumn GetColumn()
    {
        return this.column;
    }

    public void SetColumn(AV.ListView.GLColumn value)
    {
        this.column = value;
    }

    public AV.ListView.GLItem GetItem()
    {
        return this.item;
    }

    public void SetItem(AV.ListView.GLItem value)
    {
        this.item = value;
    }

    public AV.ListView.GLSubItem GetSubItem()
    {
        return this.subItem;
    }

    public void SetSubItem(AV.ListView.GLSubItem value)
    {
        this.subItem = value;
    }

    public ItemChangeKind GetOwner()
    {
        return this.owner;
    }
}
