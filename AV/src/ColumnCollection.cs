using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using AV.ListView;


public sealed class ColumnCollection : CollectionBase
{
    private ItemChangedHandler _ChangedEvent;
    private GlacialList _Parent;
    public ColumnCollection(GlacialList newParent)
    {
        this.SetOwner(newParent);
    }
    public void AddChangedListener(ItemChangedHandler newEvent)
    {
        ItemChangedHandler oldEventHandler;
        ItemChangedHandler desiredEventHandler;
        do
        {
            oldEventHandler = _ChangedEvent;
            desiredEventHandler = (ItemChangedHandler)System.Delegate.Combine(oldEventHandler, newEvent);
        }
        while ((object)System.Threading.Interlocked.CompareExchange(ref _ChangedEvent, desiredEventHandler, oldEventHandler) != (object)oldEventHandler);
    }

    public void RemoveChangedListener(ItemChangedHandler newEvent)
    {
        ItemChangedHandler oldEventHandler;
        ItemChangedHandler desiredEventHandler;
        do
        {
            oldEventHandler = _ChangedEvent;
            desiredEventHandler = (ItemChangedHandler)System.Delegate.Remove(oldEventHandler, newEvent);
        }
        while ((object)System.Threading.Interlocked.CompareExchange(ref _ChangedEvent, desiredEventHandler, oldEventHandler) != (object)oldEventHandler);
    }

    public GlacialList GetOwner()
    {
        return _Parent;
    }

    public void SetOwner(GlacialList value)
    {
        _Parent = value;
    }
    public GLColumn this[int index]
    {
        get { return GetColumn(index); }
    }
    public GLColumn GetColumn(int index)
    {
        return List[index] as GLColumn;
    }
    public GLColumn GetColumnByName(string index)
    {
        return (GLColumn)List[this.IndexOfName(index)];
    }

    // Returns -1 if the column name is not found
    public int IndexOfName(string Name)
    {
        for (int i = 0; i < List.Count; ++i)
            if (((GLColumn)List[i]).Name == Name)
                return i;
        return -1;
    }
    public int GetTotalWidth()
    {
        int width = 0;
        foreach (GLColumn cd in List)
            width += cd.Width;

        return width;
    }
    public int GetWidthSpan(string StartColumn, int NumberOfColumns)
    {
        int colindex = IndexOfName(StartColumn);
        int width = 0;
        if (NumberOfColumns + colindex > this.Count)
            NumberOfColumns = this.Count - colindex;

        for (int x = colindex; x < colindex + NumberOfColumns; x++)
            width += this.GetColumn(x).Width;

        return width;

    }

    public void AddColumn(GLColumn columnToAdd)
    {
        columnToAdd.Parent = GetOwner();
        columnToAdd.ChangedEvent += delegate(object sender, ListViewCellEventArgs e)
        {
            if (_ChangedEvent != null)
            {
                _ChangedEvent(sender, e);
            }
        };
        while (IndexOfName(columnToAdd.Name) != -1)
        {
            columnToAdd.Name += StringTable.aip(679447323);
        }
        List.Add(columnToAdd);


        // fire the event handler that we added a column
        if (_ChangedEvent != null)
            _ChangedEvent(this, new ListViewCellEventArgs(ItemChangeKind.changeCollection, columnToAdd, null, null));
    }
    public GLColumn Add(string Name, int Width)
    {
        return CreateColumn(Name, Width);
    }
    public GLColumn CreateColumn(string Name, int Width)
    {
        GLColumn col = new GLColumn();
        col.Text = Name;
        col.Name = Name;
        col.Width = Width;
        col.State = ColumnStates.csNone;
        col.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        col.Parent = GetOwner();
        this.AddColumn(col);
        return col;
    }
    public GLColumn CreateAlignedColumn(string Name, int Width, HorizontalAlignment ColumnAlignment)
    {
        GLColumn col = new GLColumn();
        col.Text = Name;
        col.Name = Name;
        col.Width = Width;
        col.State = ColumnStates.csNone;
        col.TextAlignment = ColumnAlignment == HorizontalAlignment.Right ? System.Drawing.ContentAlignment.MiddleRight : (ColumnAlignment == HorizontalAlignment.Center ? System.Drawing.ContentAlignment.MiddleCenter : System.Drawing.ContentAlignment.MiddleLeft);
        this.AddColumn(col);
        return col;
    }

    public void AddColumns(GLColumn[] columnsToAdd)
    {
        lock (List.SyncRoot)
        {
            for (int i = 0; i < columnsToAdd.Length; i++)
            {
                this.AddColumn(columnsToAdd[i]);
            }
        }
        // We don't need to raise a change event because it is called from AddColumn
    }        

    public void RemoveColumnAt(int Index)
    {
        if (Index >= Count || Index < 0)
            return;
        List.RemoveAt(Index);
        // fire an event signifying that we removed a column.
        if (_ChangedEvent != null)
            _ChangedEvent(this, new ListViewCellEventArgs(ItemChangeKind.changeCollection, null, null, null));

    }
    public void ClearColumns()
    {
        List.Clear();
        // fire an event signifying that we removed the columns.
        if (_ChangedEvent != null)
            _ChangedEvent(this, new ListViewCellEventArgs(ItemChangeKind.changeCollection, null, null, null));
    }
    public int IndexOfColumn(GLColumn value)
    {
        return (this.List.IndexOf(value));
    }

    public void ResetStates()
    {
        foreach (GLColumn col in List)
            col.State = ColumnStates.csNone;
    }
    public void ClearHotStates()
    {
        foreach (GLColumn col in List)
            if (col.State == ColumnStates.csHot)
                col.State = ColumnStates.csNone;
    }
    public bool HasPressedColumn()
    {
        foreach (GLColumn col in List)
        {
            if (col.State == ColumnStates.csPressed)
                return true;
        }
        return false;
    }

}
