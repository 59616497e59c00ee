/*
 * Keeps an ordered list of sub-items for one owning list and reports changes through a single
 * multicast handler. Each sub-item inserted here gets the owner as its Parent, and its own
 * ChangedEvent is forwarded to that handler, so subscribers see both collection edits and per-cell
 * edits. The Add overloads reach InsertSubItem with index -1, which appends. Handlers are swapped
 * in lock-free, while AddSubItems holds the list's SyncRoot for a whole batch.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Threading;

public sealed class SubItemCollection : CollectionBase
{
	/// <summary>
	/// Null while nobody is subscribed, which is why every raise checks it first.
	/// </summary>
	private ItemChangedHandler changedHandler;

	/// <summary>
	/// Set to null by the parameterless constructor until SetOwner is called.
	/// </summary>
	private AV.ListView.GlacialList owner;

	public SubItemCollection()
	{
	}

	public SubItemCollection(AV.ListView.GlacialList owner)
	{
		this.owner = owner;
	}

	/// <summary>
	/// Compare-and-swap loop: if another thread replaced the delegate between the read and the
	/// swap, it retries with the new value, so no registration is lost.
	/// </summary>
	public void AddChangedHandler(ItemChangedHandler handler)
	{
		ItemChangedHandler comparand;
		ItemChangedHandler current = this.changedHandler;
		do
		{
			comparand = current;
			current = Interlocked.CompareExchange<ItemChangedHandler>(ref this.changedHandler, (ItemChangedHandler)Delegate.Combine(comparand, handler), comparand);
		}
		while (current != comparand);
	}

	public void RemoveChangedHandler(ItemChangedHandler handler)
	{
		ItemChangedHandler comparand;
		ItemChangedHandler current = this.changedHandler;
		do
		{
			comparand = current;
			current = Interlocked.CompareExchange<ItemChangedHandler>(ref this.changedHandler, (ItemChangedHandler)Delegate.Remove(comparand, handler), comparand);
		}
		while (current != comparand);
	}

	/// <summary>
	/// CollectionBase calls this before the list is emptied, so handlers still see the old items.
	/// </summary>
	protected override void OnClear()
	{
		if (this.changedHandler != null)
		{
			this.changedHandler(this, new ListViewCellEventArgs(ItemChangeKind.CollectionCleared, null, null, null));
		}
	}

	public AV.ListView.GlacialList GetOwner()
	{
		return this.owner;
	}

	/// <summary>
	/// Also re-parents the sub-items already in the list, not just future inserts.
	/// </summary>
	public void SetOwner(AV.ListView.GlacialList owner)
	{
		this.owner = owner;
		foreach (object obj in base.List)
		{
			((AV.ListView.GLSubItem)obj).Parent = owner;
		}
	}

	public AV.ListView.GLSubItem this[int index]
	{
		get { return this.GetSubItem(index); }
	}

	public AV.ListView.GLSubItem GetSubItem(int index)
	{
		return (AV.ListView.GLSubItem)base.List[index];
	}

	public void AddSubItems(AV.ListView.GLSubItem[] subItems)
	{
		// Each added item still raises its own notification while the lock is held.
		lock (base.List.SyncRoot)
		{
			for (int i = 0; i < subItems.Length; i++)
			{
				this.AddSubItem(subItems[i]);
			}
		}
	}

	public AV.ListView.GLSubItem Add(string text)
	{
		return this.CreateSubItemWithText(text);
	}

	public int Add(AV.ListView.GLSubItem subItem)
	{
		return this.AddSubItem(subItem);
	}

	public AV.ListView.GLSubItem CreateSubItemWithText(string text)
	{
		return this.CreateSubItemAt(-1, text);
	}

	public int AddSubItem(AV.ListView.GLSubItem subItem)
	{
		return this.InsertSubItem(-1, subItem);
	}

	public AV.ListView.GLSubItem CreateSubItemAt(int index, string text)
	{
		AV.ListView.GLSubItem glsubItem = new AV.ListView.GLSubItem();
		glsubItem.TextAlignment = ContentAlignment.MiddleLeft;
		glsubItem.Text = text;
		// The position is discarded; the caller gets the new sub-item instead.
		index = this.InsertSubItem(index, glsubItem);
		return glsubItem;
	}

	public int InsertSubItem(int index, AV.ListView.GLSubItem glSubItem)
	{
		glSubItem.Parent = this.owner;
		// The forwarder reads changedHandler when the cell changes, so subscribers added later
		// still receive it; inserting the same sub-item twice attaches two forwarders.
		glSubItem.ChangedEvent += delegate(object sender, ListViewCellEventArgs args)
		{
			AV.ListView.GlacialList.debug(StringTable.aip(679447197));
			if (this.changedHandler != null)
			{
				this.changedHandler(sender, args);
			}
		};
		// With three items, -1 appends and returns 3, while 1 inserts at position 1 and shifts the
		// old items 1 and 2 to 2 and 3.
		if (index < 0)
		{
			index = base.List.Add(glSubItem);
		}
		else
		{
			base.List.Insert(index, glSubItem);
		}
		if (this.changedHandler != null)
		{
			this.changedHandler(this, new ListViewCellEventArgs(ItemChangeKind.SubItemCollectionChanged, null, null, glSubItem));
		}
		return index;
	}

	public void RemoveSubItemAt(int index)
	{
		// An out-of-range index is ignored and raises no notification.
		if (index >= base.Count || index < 0)
		{
			return;
		}
		base.List.RemoveAt(index);
		if (this.changedHandler != null)
		{
			this.changedHandler(this, new ListViewCellEventArgs(ItemChangeKind.SubItemCollectionChanged, null, null, null));
		}
	}

	public void RemoveSubItem(AV.ListView.GLSubItem glSubItem)
	{
		base.List.Remove(glSubItem);
		if (this.changedHandler != null)
		{
			this.changedHandler(this, new ListViewCellEventArgs(ItemChangeKind.SubItemCollectionChanged, null, null, null));
		}
	}

	public void DeselectAll()
	{
		for (int i = 0; i < base.List.Count; i++)
		{
			((AV.ListView.GLSubItem)base.List[i]).Selected = false;
		}
	}
}
