/*
 * Sorts an ExtensionItemCollection in place by one sub-item column. A median-of-three quicksort
 * leaves short ranges unsorted, and a final insertion sort finishes them. Callers set the column,
 * direction and numeric flag before Sort, and IsGreater reads all three on every comparison. Items
 * are compared by a sub-item's Key when both have one, otherwise by its Text, either as a string
 * or, in numeric mode, parsed as a double. Setting the abort flag stops partitioning after the
 * next swap.
 */
using System;

internal sealed class ListViewSorter
{
	public ListViewSorter()
	{
	}

	public bool IsNumeric()
	{

		return this.isCheckNumeric;
	}

	public void SetNumeric(bool bCheckNumeric)
	{

		this.isCheckNumeric = bCheckNumeric;
	}

	public bool IsAborted()
	{

		return this.isAborted;
	}

	public void SetAborted(bool bAborted)
	{
		this.isAborted = bAborted;
	}

	public int GetSortColumn()
	{

		return this.nSortSubItemIndex;
	}

	public void SetSortColumn(int nSortSubItemIndex)
	{

		this.nSortSubItemIndex = nSortSubItemIndex;
	}

	public AV.ListView.SortDirections GetSortDirection()
	{

		return this.nSortDirection;
	}

	public void SetSortDirection(AV.ListView.SortDirections nSortDirection)
	{

		this.nSortDirection = nSortDirection;
	}

	public void QuickSort(ExtensionItemCollection arrItems, int nLeft, int nRight)
	{
		// Only ranges of six or more items are partitioned. For 0..4 the difference is 4, so those
		// five items are left for the InsertionSort that Sort runs afterwards.
		if (nRight - nLeft > 4)
		{
			// Median of three: after these swaps the midpoint holds the middle value and the ends
			// hold values that stop the inner scans. For nLeft 0 and nRight 9, num is 4 and the
			// pivot is then parked at index 8.
			int num = (nRight + nLeft) / 2;
			if (this.IsGreater(arrItems[nLeft], arrItems[num], ListViewSorter.SortMode.GreaterThan))
			{
				this.Swap(arrItems, nLeft, num);
			}
			if (this.IsGreater(arrItems[nLeft], arrItems[nRight], ListViewSorter.SortMode.GreaterThan))
			{
				this.Swap(arrItems, nLeft, nRight);
			}

			if (this.IsGreater(arrItems[num], arrItems[nRight], ListViewSorter.SortMode.GreaterThan))
			{
				this.Swap(arrItems, num, nRight);
			}

			int num2 = nRight - 1;
			this.Swap(arrItems, num, num2);
			num = nLeft;
			AV.ListView.GLItem glItem = arrItems[num2];
			while (true)
			{
				// Both scans move inward until each finds an item on the wrong side of the pivot;
				// once the indexes cross, partitioning ends.
				while (this.IsGreater(arrItems[++num], glItem, ListViewSorter.SortMode.LessThan))
				{
				}
				while (this.IsGreater(arrItems[--num2], glItem, ListViewSorter.SortMode.GreaterThan))
				{
				}
				if (num2 < num)
				{
					break;
				}
				this.Swap(arrItems, num, num2);
				// An abort returns only from this call. Callers higher in the recursion still make
				// their remaining QuickSort calls, and Sort still runs InsertionSort.
				if (this.isAborted)
				{
					return;
				}
			}
			// Moves the pivot back between the two halves before recursing into each.
			this.Swap(arrItems, num, nRight - 1);
			this.QuickSort(arrItems, nLeft, num2);
			this.QuickSort(arrItems, num + 1, nRight);
		}
	}

	private void Swap(ExtensionItemCollection arrItems, int i, int j)
	{
		AV.ListView.GLItem value = arrItems[i];
		arrItems[i] = arrItems[j];
		arrItems[j] = value;
	}

	public void InsertionSort(ExtensionItemCollection arrItems, int nLeft, int nRight)
	{
		int i = nLeft + 1;
		while (i <= nRight)
		{
			AV.ListView.GLItem glItem = arrItems[i];
			int num = i;
			while (num > nLeft && this.IsGreater(arrItems[num - 1], glItem, ListViewSorter.SortMode.GreaterThan))
			{
				arrItems[num] = arrItems[num - 1];
				num--;
			}
			arrItems[num] = glItem;
			i++;
		}
	}

	/// <summary>
	/// On an empty collection both calls get nRight of -1 and do nothing.
	/// </summary>
	public void Sort(ExtensionItemCollection arrItems)
	{
		this.QuickSort(arrItems, 0, arrItems.Count - 1);
		this.InsertionSort(arrItems, 0, arrItems.Count - 1);
	}

	/// <summary>
	/// flag starts true for GreaterThan and is inverted for SortDescending. When flag is true the
	/// test is item1 &lt; item2, otherwise item1 &gt; item2. So with the default descending
	/// direction, GreaterThan is a plain &gt; comparison.
	/// </summary>
	private bool IsGreater(AV.ListView.GLItem item1, AV.ListView.GLItem item2, ListViewSorter.SortMode optDirection)
	{
		bool flag = false;
		if (optDirection == ListViewSorter.SortMode.GreaterThan)
		{
			flag = true;
		}
		if (this.GetSortDirection() == AV.ListView.SortDirections.SortDescending)
		{
			flag = !flag;
		}
		if (item1.SubItems.GetSubItem(this.GetSortColumn()).Key != null && item2.SubItems.GetSubItem(this.GetSortColumn()).Key != null)
		{
			if (!flag)
			{
				return item1.SubItems.GetSubItem(this.GetSortColumn()).Key.CompareTo(item2.SubItems.GetSubItem(this.GetSortColumn()).Key) > 0;
			}
			return item1.SubItems.GetSubItem(this.GetSortColumn()).Key.CompareTo(item2.SubItems.GetSubItem(this.GetSortColumn()).Key) < 0;
		}
		else
		{
			if (!this.IsNumeric())
			{
				if (!flag)
				{
					return item1.SubItems.GetSubItem(this.GetSortColumn()).Text.CompareTo(item2.SubItems.GetSubItem(this.GetSortColumn()).Text) > 0;
				}
				return item1.SubItems.GetSubItem(this.GetSortColumn()).Text.CompareTo(item2.SubItems.GetSubItem(this.GetSortColumn()).Text) < 0;
			}
			else
			{
				// double.Parse uses the current culture. If either text fails to parse, the
				// exception is swallowed and the method returns false, so neither item counts as
				// greater.
				try
				{
					double num = double.Parse(item1.SubItems.GetSubItem(this.GetSortColumn()).Text);
					double num2 = double.Parse(item2.SubItems.GetSubItem(this.GetSortColumn()).Text);
					if (flag)
					{
						return num < num2;
					}
					return num > num2;
				}
				catch (Exception)
				{
				}
				return false;
			}
		}
	}

	private bool isCheckNumeric;

	private bool isAborted;

	private int nSortSubItemIndex;

	/// <summary>
	/// Stays descending until SetSortDirection is called.
	/// </summary>
	private AV.ListView.SortDirections nSortDirection = AV.ListView.SortDirections.SortDescending;

	private enum SortMode
	{
		GreaterThan,
		LessThan
	}
}
