using System.Collections.Generic;
using AV.ListView;

/// <summary>
/// Check box helpers for GlacialList rows; a row's check box is the one in its first cell.
/// </summary>
public static class GlacialListExtensions
{
    public static void SetChecked(GLItem item, bool value)
    {
        if (item.SubItems.Count == 0)
        {
            item.SubItems.CreateSubItemWithText(string.Empty);
        }
        item.SubItems.GetSubItem(0).Checked = value;
    }

    public static bool IsChecked(GLItem item)
    {
        return item.SubItems.Count > 0 && item.SubItems.GetSubItem(0).Checked;
    }

    public static List<GLItem> GetCheckedItems(GlacialList list)
    {
        List<GLItem> items = new List<GLItem>();
        foreach (GLItem item in list.Items)
        {
            if (IsChecked(item))
            {
                items.Add(item);
            }
        }
        return items;
    }

    public static int CountChecked(GlacialList list)
    {
        return GetCheckedItems(list).Count;
    }
}
