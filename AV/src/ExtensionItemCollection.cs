using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;

using AV.ListView;

/// <summary>
/// Collection of GLItems</summary>
public sealed class ExtensionItemCollection : Collection<GLItem>
{
    /// <summary>
    /// Holds the combined handlers and is only ever replaced by a whole new delegate through
    /// Interlocked, so no reader can see a half-made invocation list.
    /// </summary>
    private ItemChangedHandler _listItemChanged;
    private GlacialList _parentList;
    private bool _dontFireEvents;

    /// <summary>
    /// Constructor</summary>
    /// <param name="list">the parent GlacialList</param>
    public ExtensionItemCollection(GlacialList list)
    {
        SetOwner(list);
    }

    /// <summary>
    /// Adds a new delegate for the ItemChangedEvent</summary>
    /// <param name="eventDelegate">the delegate to add</param>
    public void AddChangeHandler(ItemChangedHandler eventDelegate)
    {
        // Lock-free add: the combined delegate is published only if the field still holds the
        // value it was built from, otherwise the loop retries with the newer value.
        ItemChangedHandler priorDelegate = _listItemChanged;
        ItemChangedHandler expected;
        do
        {
            expected = priorDelegate;
            ItemChangedHandler chng = (ItemChangedHandler)Delegate.Combine(expected, eventDelegate);
            priorDelegate = Interlocked.CompareExchange<ItemChangedHandler>(ref _listItemChanged, chng, expected);
        }
        while (priorDelegate != expected);
    }

    /// <summary>
    /// Removes a delegate from the event list</summary>
    /// <param name="eventDelegate">the delegate to remove</param>
    public void RemoveChangeHandler(ItemChangedHandler eventDelegate)
    {
        // Same compare-and-swap loop as AddChangeHandler, so a concurrent add or remove is never
        // lost.
        ItemChangedHandler priorDelegate = _listItemChanged;
        ItemChangedHandler expected;
        do
        {
            expected = priorDelegate;
            ItemChangedHandler chng = (ItemChangedHandler)Delegate.Remove(expected, eventDelegate);
            priorDelegate = Interlocked.CompareExchange<ItemChangedHandler>(ref _listItemChanged, chng, expected);
        }
        while (priorDelegate != expected);
    }

    /// <summary>
    /// Invokes all <see cref="ItemChangedHandler" />.</summary>
    /// <param name="source">The object invoking this delegate.</param>
    /// <param name="e">The ListViewCellEventArgs informing the
    ///     invocation list of the type of changes.</param>
    public void OnChildChanged(object source, ListViewCellEventArgs e)
    {
        GlacialList.debug("Entering NotifyItemChanged");
        // Only this path checks SetEventsSuspended; ClearAll, PlaceItem, RemoveItemAt and
        // DeleteItem raise DataChanged even while events are suspended.
        if (_listItemChanged != null && !GetEventsSuspended())
        {
            _listItemChanged(source, e);
        }
    }

    /// <summary>
    /// Removes all <see cref="GLItem" />.
    /// Additional actions cause a redraw.</summary>
    public void ClearAll()
    {
        Items.Clear();
        // The cleared list is reported as one DataChanged with no item or cell attached.
        RaiseChanged();
    }

    /// <summary>
    /// Add, Remove and Clear of the base collection report the change like ClearAll, so the list
    /// repaints.</summary>
    protected override void InsertItem(int index, GLItem item)
    {
        base.InsertItem(index, item);
        RaiseChanged();
    }

    protected override void RemoveItem(int index)
    {
        base.RemoveItem(index);
        RaiseChanged();
    }

    protected override void ClearItems()
    {
        base.ClearItems();
        RaiseChanged();
    }

    protected void RaiseChanged()
    {
        if (_listItemChanged != null)
        {
            _listItemChanged(this, new ListViewCellEventArgs(
                ItemChangeKind.DataChanged, null, null, null));
        }
    }

    #region DontFireEvents
    public void SetEventsSuspended(bool YesNo)
    {
        _dontFireEvents = YesNo;
    }
    public bool GetEventsSuspended()
    {
        return _dontFireEvents;
    }
    #endregion

    #region Parent functions
    /// <summary>
    /// parent GlacialList</summary>
    public GlacialList GetOwner()
    {
        return _parentList;
    }
    /// <summary>
    /// sets the parent GlacialList</summary>
    public void SetOwner(GlacialList gl)
    {
        // Items already in the collection are given the new owner so that each item's Parent stays
        // the same as the collection's owner.
        _parentList = gl;
        foreach (GLItem item in Items)
        {
            item.Parent = _parentList;
        }
    }
    #endregion

    #region Useful functions

    /// <summary>
    /// Returns a list of pointers to all selected items</summary>
    public System.Collections.Generic.IList<GLItem>
        GetSelectedItems()
    {
        System.Collections.Generic.List<GLItem> items =
            new System.Collections.Generic.List<GLItem>();

        foreach (GLItem item in Items)
        {
            if (item.Selected)
            {
                items.Add(item);
            }
        }
        return items;
    }

    /// <summary>
    /// Returns a list of indexes of the selected items</summary>
    public System.Collections.Generic.IList<int>
        GetSelectedIndices()
    {
        System.Collections.Generic.List<int> indexes =
            new System.Collections.Generic.List<int>();

        for (int i = 0; i < Count; i++)
        {
            if (base[i].Selected)
            {
                indexes.Add(i);
            }
        }

        return indexes;
    }

    /// <summary>
    /// Adds all items in the array</summary>
    public void AddRange(GLItem[] items)
    {
        // The lock covers only this loop; other members of the collection do not take it.
        lock (this)
        {
            for (int i = 0; i < items.Length; i++)
            {
                AppendItem(items[i]);
            }
        }
    }

    public GLItem Add(string text)
    {
        return AddItemWithText(text);
    }

    /// <summary>
    /// Creates a new item wtih provided text</summary>
    public GLItem AddItemWithText(string text)
    {
        // A negative index means append to the end.
        return InsertItemWithText(-1, text);
    }

    /// <summary>
    /// Adds the item</summary>
    public int AppendItem(GLItem item)
    {
        return PlaceItem(-1, item);
    }

    /// <summary>
    /// Creates a new item with provided text and inserts it at index</summary>
    public GLItem InsertItemWithText(int index, string text)
    {
        GLItem item = new GLItem(GetOwner());
        item.SubItems.Add(new GLSubItem() { Text = text });

        index = PlaceItem(index, item);

        return item;
    }

    /// <summary>
    /// Inserts  the item at index</summary>
    public int PlaceItem(int index, GLItem item)
    {
        item.Parent = GetOwner();
        // Each placed item's own changes reach the list through OnChildChanged. The handler is
        // never unhooked on removal, and placing the same item twice hooks it twice.
        item.ChangedEvent += new ItemChangedHandler(OnChildChanged);
        // Any negative index appends, yet 0 is returned for it, so the result is not the item's
        // position in that case.
        if (index < 0)
        {
            Items.Add(item);
            index = 0;
        }
        else
        {
            Items.Insert(index, item);
        }

        if (_listItemChanged != null)
        {
            _listItemChanged(this, new ListViewCellEventArgs(
                ItemChangeKind.DataChanged, null, null, null));
        }

        return index;
    }

    /// <summary>
    /// Removes the item at index</summary>
    public void RemoveItemAt(int index)
    {
        // An index outside the collection is ignored and raises no event.
        if (index >= Count || index < 0)
        {
            return;
        }

        Items.RemoveAt(index);

        if (_listItemChanged != null)
        {
            _listItemChanged(this, new ListViewCellEventArgs(
                ItemChangeKind.DataChanged, null, null, null));
        }
    }

    public void Remove(List<GLItem> items)
    {
        RemoveItems(items);
    }

    public void RemoveRange(List<GLItem> items)
    {
        RemoveItems(items);
    }

    /// <summary>
    /// Removes all items in the collection</summary>
    public void RemoveItems(System.Collections.Generic.IEnumerable<GLItem> items)
    {
        // The caller should not pass a live view of this same collection, since removing items
        // during its enumeration would alter it. No change event is raised here.
        foreach(GLItem item in items)
        {
            Items.Remove(item); 
        }
    }

    /// <summary>
    /// Removes the item</summary>
    public void DeleteItem(GLItem item)
    {
        Items.Remove(item);

        if (_listItemChanged != null)
        {
            _listItemChanged(this, new ListViewCellEventArgs(
                ItemChangeKind.DataChanged, null, null, null));
        }
    }

    /// <summary>
    /// De-selects all items</summary>
    public void ClearSelection()
    {
        // Selection is cleared item by item, so each item's own change notice may fire once per
        // item.
        for (int i = 0; i < Items.Count; i++)
        {
            base[i].Selected = false;
        }
    }

    /// <summary>
    /// Sets all items to unselected except the provided item</summary>
    public void SelectOnly(GLItem item)
    {
        for (int i = 0; i < Items.Count; i++)
        {
            GLItem check = base[i];
            // The given item keeps whatever selection it had; it is not selected here if it wasn't
            // already.
            if (check != item)
            {
                check.Selected = false;
            }
        }
    }

    /// <summary>
    /// Finds the first item with the text in the subitem at index
    /// starting at start</summary>
    /// <param name="start">the starting item index</param>
    /// <param name="subindex">the subitem to check text</param>
    /// <param name="text">the text to check for</param>
    /// <returns>the index of the first item that contains
    ///     subitem at index that cotains text or -1</returns>
    public int FindItemIndex(
        int start, int subindex, string text)
    {
        // A start that is negative or past Count restarts the search from 0. subindex is not
        // checked and must be valid for every item searched.
        if (start < 0 || start > Count)
        {
            start = 0;
        }

        for (int i = start; i < Count; i++)
        {
            if (text == base[i].SubItems[subindex].Text)
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Finds the next selected item starting at start</summary>
    /// <param name="start">the start index</param>
    /// <returns>next selecte index or -1</returns>
    public int FindNextSelectedIndex(int start)
    {
        // An out-of-range start becomes -1, so the loop begins at index 0; a start equal to Count
        // returns -1 at once.
        if (start < 0 || start > Count)
        {
            start = -1;
        }

        for (int i = start + 1; i < Count; i++)
        {
            if (base[i].Selected)
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Finds the index of an item</summary>
    /// <param name="item">the item to find</param>
    /// <returns>the index of the item, -1 for not found</returns>
    public int IndexOfItem(GLItem item)
    {
        for (int i = 0; i < Count; i++)
        {
            // Matches by reference, so an equal but distinct item is not found.
            if (item == base[i])
            {
                return i;
            }
        }

        return -1;
    }
    #endregion
}
