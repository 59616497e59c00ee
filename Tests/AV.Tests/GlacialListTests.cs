using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using AV.ListView;
using Xunit;

public class GlacialListTests
{
    private sealed class ClickableList : GlacialList
    {
        public void Press(int x, int y)
        {
            OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }
    }

    private static ClickableList NewList()
    {
        ClickableList list = new ClickableList { Size = new Size(300, 200), HeaderHeight = 22, ItemHeight = 24 };
        list.Columns.Add("name", 100).CheckBoxes = true;
        list.Columns.Add("key", 100);
        list.Columns.Add("size", 100);
        return list;
    }

    private static GLItem Row(string name, string text, int key, string size)
    {
        GLItem item = new GLItem(name);
        item.SubItems.Add(new GLSubItem { Text = text, Key = key });
        item.SubItems.Add(size);
        return item;
    }

    [Fact]
    public void ClickingCheckBoxFlipsItAndRaisesChangeEvents()
    {
        ClickableList list = NewList();
        list.Items.AppendItem(Row("a", "x", 1, "1"));
        GLItem second = Row("b", "y", 2, "2");
        list.Items.AppendItem(second);
        List<ItemChangeKind> kinds = new List<ItemChangeKind>();
        GLItem reported = null;
        list.ItemChangedEvent += (s, e) => { kinds.Add(e.GetOwner()); if (e.GetOwner() == ItemChangeKind.END) reported = e.GetItem(); };
        int clickedRow = -2;
        list.ItemClicked += (s, e) => clickedRow = e.GetFirstValue();
        bool checkedInMouseDown = false;
        list.MouseDown += (s, e) => checkedInMouseDown = GlacialListExtensions.IsChecked(second);

        // Row 1 spans y 46..70 under the 22 px header; its check box sits 4 px into column 0.
        list.Press(8, 58);

        Assert.True(checkedInMouseDown);
        Assert.True(GlacialListExtensions.IsChecked(second));
        Assert.Contains(ItemChangeKind.SubItemChanged, kinds);
        Assert.Same(second, reported);
        Assert.Equal(1, clickedRow);
        Assert.Equal(1, GlacialListExtensions.CountChecked(list));
        Assert.Equal(new[] { second }, GlacialListExtensions.GetCheckedItems(list));

        list.Press(8, 58);
        Assert.False(GlacialListExtensions.IsChecked(second));
        Assert.Equal(0, GlacialListExtensions.CountChecked(list));
    }

    [Fact]
    public void ItemsChangesAreReportedAndNonSelectableListReportsClickedRow()
    {
        ClickableList list = NewList();
        list.Selectable = false;
        int changes = 0;
        list.ItemChangedEvent += (s, e) => changes += e.GetOwner() == ItemChangeKind.DataChanged ? 1 : 0;
        GLItem first = Row("a", "x", 1, "1");
        list.Items.Add(first);
        list.Items.Add(Row("b", "y", 2, "2"));
        int selected = -2;
        list.SelectedIndexChanged += (s, e) => selected = e.GetFirstValue();

        list.Press(150, 58);

        Assert.Equal(1, selected);
        list.Items.Remove(first);
        list.Items.Clear();
        Assert.Equal(4, changes);
    }

    [Fact]
    public void SortingOrdersByKeyBeforeTextAndNumericColumnsAsNumbers()
    {
        ClickableList list = NewList();
        list.SortType = SortTypes.InsertionSort;
        list.Columns[2].NumericSort = true;
        list.Items.Add(Row("a", "first", 3, "10"));
        list.Items.Add(Row("b", "second", 1, "9"));
        list.Items.Add(Row("c", "third", 2, "100"));

        list.SortColumn(1);
        Assert.Equal(new[] { "b", "c", "a" }, Names(list));

        list.SortColumn(2);
        Assert.Equal(new[] { "b", "a", "c" }, Names(list));
    }

    [Fact]
    public void ResourceGettersReturnValues()
    {
        Assembly gui = typeof(GlacialList).Assembly;
        object text = gui.GetType("StringResources").GetMethod("LocalizedText001", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        object image = gui.GetType("ImageResources").GetMethod("BitmapResource1", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        object icon = gui.GetType("ImageResources").GetMethod("IconResource59", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

        Assert.Equal("679424348", text);
        Assert.IsType<Bitmap>(image);
        Assert.IsType<Icon>(icon);
    }

    private static string[] Names(GlacialList list)
    {
        List<string> names = new List<string>();
        foreach (GLItem item in list.Items)
        {
            names.Add(item.Text);
        }
        return names.ToArray();
    }
}
