using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AV.ListView
{
    /// <summary>
    /// Owner-drawn list with a column header, rows of sub-item text and images, a check box in
    /// every column that has CheckBoxes, row selection, a vertical scroll bar and column sorting
    /// through ListViewSorter.
    /// </summary>
    public class GlacialList : Control
    {
        public delegate void ItemClickedEventHandler(object sender, SelectionChangedEventArgs e);

        private const int CheckBoxSize = 13;
        private const int CellPadding = 4;
        private const int ResizeGrip = 4;

        private readonly VScrollBar vScrollBar;
        private int updateCount;
        private int hotItemIndex = -1;
        private int sortedColumn = -1;
        private SortDirections sortDirection = SortDirections.SortDescending;
        private int resizeColumn = -1;
        private int resizeStartX;
        private int resizeStartWidth;

        /// <summary>Raised for changes of the columns, the items and their cells, and after a row's check box is toggled (END).</summary>
        public event ItemChangedHandler ItemChangedEvent;

        /// <summary>Raised after a click on a row, with the row index and the column index.</summary>
        public event ItemClickedEventHandler ItemClicked;

        /// <summary>Raised when the selection changes, with the selected row index, or -1 when none is selected; in a list that is not Selectable, on each click on a row, with that row.</summary>
        public event EventHandler<SelectionChangedEventArgs> SelectedIndexChanged;

        public GlacialList()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
            Columns = new ColumnCollection(this);
            Columns.AddChangedListener(OnListChanged);
            Items = new ExtensionItemCollection(this);
            Items.AddChangeHandler(OnListChanged);
            vScrollBar = new VScrollBar();
            vScrollBar.Dock = DockStyle.Right;
            vScrollBar.Visible = false;
            vScrollBar.ValueChanged += (sender, e) => Invalidate();
            Controls.Add(vScrollBar);

            AllowColumnResize = true;
            AlternateBackground = Color.DarkGreen;
            BorderColor = Color.Black;
            BorderStyle = FlatStyle.Standard;
            BorderWidth = 1;
            ControlStyle = GLControlStyles.Normal;
            GridColor = Color.LightGray;
            GridLines = GLGridLines.gridBoth;
            GridLineStyle = GLGridLineStyles.gridSolid;
            GridLineWidth = 1f;
            HeaderHeight = 22;
            HeaderVisible = true;
            HotTrackingColor = Color.LightGray;
            HoverTime = 1;
            ItemHeight = 18;
            Selectable = true;
            SelectedTextColor = Color.White;
            SelectionColor = Color.DarkBlue;
            ShowBorder = true;
            SortType = SortTypes.QuickSort;
            SuperFlatClickedColor = Color.LightBlue;
            SuperFlatHeaderColor = Color.White;
            BackColor = SystemColors.Window;
        }

        [Editor(typeof(ColumnCollectionEditor), typeof(UITypeEditor))]
        public ColumnCollection Columns { get; private set; }

        public ExtensionItemCollection Items { get; private set; }

        public ImageList ImageList { get; set; }

        public List<GLItem> SelectedItems
        {
            get { return new List<GLItem>(Items.GetSelectedItems()); }
        }

        public bool AllowColumnResize { get; set; }
        public bool AllowMultiselect { get; set; }
        public Color AlternateBackground { get; set; }
        public bool AlternatingColors { get; set; }
        public bool AutoHeight { get; set; }
        public bool BackgroundStretchToFit { get; set; }
        public Color BorderColor { get; set; }
        public FlatStyle BorderStyle { get; set; }
        public int BorderWidth { get; set; }
        public Image CheckBoxChecked { get; set; }
        public Image CheckBoxUnchecked { get; set; }
        public Image CheckBoxUncheckedDisabled { get; set; }
        public GLControlStyles ControlStyle { get; set; }
        public bool FullRowSelect { get; set; }
        public Color GridColor { get; set; }
        public GLGridLines GridLines { get; set; }
        public bool GridLinesInHeader { get; set; }
        public GLGridLineStyles GridLineStyle { get; set; }
        public float GridLineWidth { get; set; }
        public GLGridTypes GridTypes { get; set; }
        public Font HeaderFont { get; set; }
        public int HeaderHeight { get; set; }
        public bool HeaderVisible { get; set; }
        public bool HeaderWordWrap { get; set; }
        public bool HotColumnTracking { get; set; }
        public bool HotItemTracking { get; set; }
        public Color HotTrackingColor { get; set; }
        public bool HoverEvents { get; set; }
        public int HoverTime { get; set; }
        public Image ImageColumnAccending { get; set; }
        public Image ImageColumnDescending { get; set; }
        public int ItemHeight { get; set; }
        public bool ItemWordWrap { get; set; }
        public bool RadioButton { get; set; }
        public Image RadioChecked { get; set; }
        public Image RadioUnchecked { get; set; }
        public Image RadioUncheckedDisabled { get; set; }
        public bool Selectable { get; set; }
        public Color SelectedTextColor { get; set; }
        public Color SelectionColor { get; set; }
        public bool ShowBorder { get; set; }
        public bool ShowFocusRect { get; set; }
        public SortTypes SortType { get; set; }
        public Color SuperFlatClickedColor { get; set; }
        public Color SuperFlatHeaderColor { get; set; }

        [System.Diagnostics.Conditional("DEBUG")]
        public static void debug(string message)
        {
            System.Diagnostics.Debug.WriteLine(message);
        }

        [System.Diagnostics.Conditional("DEBUG")]
        public static void eei(string message)
        {
            System.Diagnostics.Debug.WriteLine(message);
        }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0)
            {
                updateCount--;
            }
            if (updateCount == 0)
            {
                UpdateScrollBar();
                Invalidate();
            }
        }

        /// <summary>Scrolls so that the row at index is visible.</summary>
        public void SetScroll(int index)
        {
            UpdateScrollBar();
            if (!vScrollBar.Visible || index < 0)
            {
                return;
            }
            int first = vScrollBar.Value;
            int visible = VisibleRowCount();
            if (index < first)
            {
                vScrollBar.Value = index;
            }
            else if (index >= first + visible)
            {
                vScrollBar.Value = Math.Min(MaxScrollValue(), index - visible + 1);
            }
        }

        /// <summary>
        /// Sorts the rows by the column with the SortType's algorithm; each further call on the
        /// same column reverses the order.
        /// </summary>
        public void SortColumn(int column)
        {
            if (SortType == SortTypes.None || column < 0 || column >= Columns.Count)
            {
                return;
            }
            if (column == sortedColumn)
            {
                sortDirection = sortDirection == SortDirections.SortDescending ? SortDirections.SortAscending : SortDirections.SortDescending;
            }
            else
            {
                sortedColumn = column;
                sortDirection = SortDirections.SortDescending;
            }
            ListViewSorter sorter = new ListViewSorter();
            sorter.SetSortColumn(column);
            sorter.SetNumeric(Columns[column].NumericSort);
            sorter.SetSortDirection(sortDirection);
            if (SortType == SortTypes.InsertionSort)
            {
                sorter.InsertionSort(Items, 0, Items.Count - 1);
            }
            else
            {
                sorter.Sort(Items);
            }
            Invalidate();
        }

        private void OnListChanged(object sender, ListViewCellEventArgs e)
        {
            if (updateCount == 0 && IsHandleCreated)
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(Invalidate));
                }
                else
                {
                    Invalidate();
                }
            }
            RaiseItemChanged(sender, e);
        }

        private void RaiseItemChanged(object sender, ListViewCellEventArgs e)
        {
            if (ItemChangedEvent != null)
            {
                ItemChangedEvent(sender, e);
            }
        }

        #region Layout

        private int HeaderBottom()
        {
            return HeaderVisible ? HeaderHeight : 0;
        }

        private int RowHeight()
        {
            return Math.Max(1, ItemHeight);
        }

        private int VisibleRowCount()
        {
            return Math.Max(1, (ClientSize.Height - HeaderBottom()) / RowHeight());
        }

        private int MaxScrollValue()
        {
            return Math.Max(0, Items.Count - VisibleRowCount());
        }

        private void UpdateScrollBar()
        {
            bool needed = Items.Count > VisibleRowCount();
            int value = Math.Min(vScrollBar.Value, MaxScrollValue());
            vScrollBar.Minimum = 0;
            vScrollBar.LargeChange = VisibleRowCount();
            vScrollBar.SmallChange = 1;
            vScrollBar.Maximum = Math.Max(0, Items.Count - 1);
            vScrollBar.Value = needed ? value : 0;
            if (vScrollBar.Visible != needed)
            {
                vScrollBar.Visible = needed;
            }
        }

        private int ContentWidth()
        {
            return ClientSize.Width - (vScrollBar.Visible ? vScrollBar.Width : 0);
        }

        private int ColumnLeft(int column)
        {
            int x = Padding.Left;
            for (int i = 0; i < column; i++)
            {
                x += Columns[i].Width;
            }
            return x;
        }

        private int ColumnAt(int x)
        {
            int left = Padding.Left;
            for (int i = 0; i < Columns.Count; i++)
            {
                if (x >= left && x < left + Columns[i].Width)
                {
                    return i;
                }
                left += Columns[i].Width;
            }
            return -1;
        }

        private int RowAt(int y)
        {
            if (y < HeaderBottom())
            {
                return -1;
            }
            int row = (y - HeaderBottom()) / RowHeight() + vScrollBar.Value;
            return row < Items.Count ? row : -1;
        }

        private Rectangle CheckBoxRect(int column, int row)
        {
            int top = HeaderBottom() + (row - vScrollBar.Value) * RowHeight();
            return new Rectangle(ColumnLeft(column) + CellPadding, top + (RowHeight() - CheckBoxSize) / 2, CheckBoxSize, CheckBoxSize);
        }

        private int ResizeColumnAt(Point p)
        {
            if (!AllowColumnResize || !HeaderVisible || p.Y >= HeaderHeight)
            {
                return -1;
            }
            for (int i = 0; i < Columns.Count; i++)
            {
                int right = ColumnLeft(i) + Columns[i].Width;
                if (Math.Abs(p.X - right) <= ResizeGrip)
                {
                    return i;
                }
            }
            return -1;
        }

        protected override void OnResize(EventArgs e)
        {
            UpdateScrollBar();
            base.OnResize(e);
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            if (updateCount > 0)
            {
                return;
            }
            UpdateScrollBar();
            Graphics g = e.Graphics;
            int width = ContentWidth();
            int first = vScrollBar.Value;
            int rowHeight = RowHeight();
            int y = HeaderBottom();
            for (int row = first; row < Items.Count && y < ClientSize.Height; row++, y += rowHeight)
            {
                PaintRow(g, Items[row], row, new Rectangle(0, y, width, rowHeight));
            }
            if (HeaderVisible)
            {
                PaintHeader(g, width);
            }
            if (ShowBorder && BorderWidth > 0)
            {
                using (Pen pen = new Pen(BorderColor, BorderWidth))
                {
                    g.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
                }
            }
            base.OnPaint(e);
        }

        private void PaintHeader(Graphics g, int width)
        {
            Rectangle header = new Rectangle(0, 0, width, HeaderHeight);
            Color back = ControlStyle == GLControlStyles.Normal ? SystemColors.Control : SuperFlatHeaderColor;
            using (SolidBrush brush = new SolidBrush(back))
            {
                g.FillRectangle(brush, header);
            }
            Font font = HeaderFont ?? Font;
            for (int i = 0; i < Columns.Count; i++)
            {
                GLColumn column = Columns[i];
                Rectangle cell = new Rectangle(ColumnLeft(i), 0, column.Width, HeaderHeight);
                if (column.State == ColumnStates.csPressed)
                {
                    using (SolidBrush brush = new SolidBrush(SuperFlatClickedColor))
                    {
                        g.FillRectangle(brush, cell);
                    }
                }
                Rectangle textRect = Rectangle.Inflate(cell, -CellPadding, 0);
                if (i == sortedColumn)
                {
                    // ListViewSorter orders rows ascending in its SortDescending direction.
                    Image arrow = sortDirection == SortDirections.SortDescending ? ImageColumnAccending : ImageColumnDescending;
                    textRect.Width -= PaintSortArrow(g, arrow, cell);
                }
                TextRenderer.DrawText(g, column.Text, font, textRect, ForeColor, TextFlags(column.TextAlignment, HeaderWordWrap));
                if (GridLinesInHeader || ControlStyle == GLControlStyles.Normal)
                {
                    using (Pen pen = new Pen(GridColor))
                    {
                        g.DrawLine(pen, cell.Right - 1, cell.Top + 2, cell.Right - 1, cell.Bottom - 3);
                    }
                }
            }
            using (Pen pen = new Pen(GridColor))
            {
                g.DrawLine(pen, 0, HeaderHeight - 1, width, HeaderHeight - 1);
            }
        }

        private int PaintSortArrow(Graphics g, Image arrow, Rectangle cell)
        {
            if (arrow != null)
            {
                int size = Math.Min(arrow.Height, cell.Height);
                g.DrawImage(arrow, new Rectangle(cell.Right - size - CellPadding, cell.Top + (cell.Height - size) / 2, size, size));
                return size + CellPadding;
            }
            int x = cell.Right - 12;
            int y = cell.Top + cell.Height / 2;
            Point[] points = sortDirection == SortDirections.SortDescending
                ? new[] { new Point(x, y + 2), new Point(x + 8, y + 2), new Point(x + 4, y - 2) }
                : new[] { new Point(x, y - 2), new Point(x + 8, y - 2), new Point(x + 4, y + 2) };
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                g.FillPolygon(brush, points);
            }
            return 12;
        }

        private void PaintRow(Graphics g, GLItem item, int row, Rectangle rect)
        {
            bool selected = item.Selected;
            Color back = Color.Empty;
            if (selected && (FullRowSelect || Columns.Count <= 1))
            {
                back = SelectionColor;
            }
            else if (HotItemTracking && row == hotItemIndex)
            {
                back = HotTrackingColor;
            }
            else if (AlternatingColors && row % 2 == 1)
            {
                back = AlternateBackground;
            }
            if (!back.IsEmpty)
            {
                using (SolidBrush brush = new SolidBrush(back))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            for (int c = 0; c < Columns.Count; c++)
            {
                GLColumn column = Columns[c];
                Rectangle cell = new Rectangle(ColumnLeft(c), rect.Top, column.Width, rect.Height);
                if (cell.Left >= rect.Right)
                {
                    break;
                }
                GLSubItem sub = c < item.SubItems.Count ? item.SubItems[c] : null;
                PaintCell(g, column, sub, selected, cell);
                if (GridLineStyle != GLGridLineStyles.gridNone && GridLines != GLGridLines.gridHorizontal)
                {
                    using (Pen pen = GridPen())
                    {
                        g.DrawLine(pen, cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom - 1);
                    }
                }
            }
            if (GridLineStyle != GLGridLineStyles.gridNone && GridLines != GLGridLines.gridVertical)
            {
                using (Pen pen = GridPen())
                {
                    g.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
                }
            }
        }

        private Pen GridPen()
        {
            Pen pen = new Pen(GridColor, Math.Max(1f, GridLineWidth));
            if (GridLineStyle == GLGridLineStyles.gridDashed)
            {
                pen.DashStyle = DashStyle.Dash;
            }
            return pen;
        }

        private void PaintCell(Graphics g, GLColumn column, GLSubItem sub, bool selected, Rectangle cell)
        {
            Region clip = g.Clip;
            g.SetClip(cell, CombineMode.Intersect);
            int x = cell.Left + CellPadding;
            if (column.CheckBoxes)
            {
                bool isChecked = sub != null && sub.Checked;
                Rectangle box = new Rectangle(x, cell.Top + (cell.Height - CheckBoxSize) / 2, CheckBoxSize, CheckBoxSize);
                Image image = isChecked ? CheckBoxChecked : (Enabled ? CheckBoxUnchecked : CheckBoxUncheckedDisabled ?? CheckBoxUnchecked);
                if (image != null)
                {
                    g.DrawImage(image, box);
                }
                else
                {
                    ControlPaint.DrawCheckBox(g, box, (isChecked ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat | (Enabled ? 0 : ButtonState.Inactive));
                }
                x = box.Right + CellPadding;
            }
            if (sub != null)
            {
                if (ImageList != null && sub.ImageIndex >= 0 && sub.ImageIndex < ImageList.Images.Count)
                {
                    Size size = ImageList.ImageSize;
                    g.DrawImage(ImageList.Images[sub.ImageIndex], new Rectangle(x, cell.Top + (cell.Height - size.Height) / 2, size.Width, size.Height));
                    x += size.Width + CellPadding;
                }
                Color color = !sub.ForeColor.IsEmpty ? sub.ForeColor : ForeColor;
                if (selected && !sub.IsSubItemExcludedFromSelectedColorChange && !SelectedTextColor.IsEmpty)
                {
                    color = SelectedTextColor;
                }
                Rectangle textRect = new Rectangle(x, cell.Top, Math.Max(0, cell.Right - CellPadding - x), cell.Height);
                TextRenderer.DrawText(g, sub.Text, Font, textRect, color, TextFlags(column.TextAlignment, ItemWordWrap));
            }
            g.Clip = clip;
        }

        private static TextFormatFlags TextFlags(ContentAlignment alignment, bool wrap)
        {
            TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | (wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
            switch (ThemeColors.ToHorizontalAlignment(alignment))
            {
                case StringAlignment.Center: flags |= TextFormatFlags.HorizontalCenter; break;
                case StringAlignment.Far: flags |= TextFormatFlags.Right; break;
            }
            switch (ThemeColors.ToLineAlignment(alignment))
            {
                case StringAlignment.Near: flags |= TextFormatFlags.Top; break;
                case StringAlignment.Center: flags |= TextFormatFlags.VerticalCenter; break;
                case StringAlignment.Far: flags |= TextFormatFlags.Bottom; break;
            }
            return flags;
        }

        #endregion

        #region Mouse and keyboard

        /// <summary>MouseDown is raised after the click is handled, so its handlers see the toggled check box.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            HandleMouseDown(e);
            base.OnMouseDown(e);
        }

        private void HandleMouseDown(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            resizeColumn = ResizeColumnAt(e.Location);
            if (resizeColumn >= 0)
            {
                resizeStartX = e.X;
                resizeStartWidth = Columns[resizeColumn].Width;
                return;
            }
            int column = ColumnAt(e.X);
            if (HeaderVisible && e.Y < HeaderHeight)
            {
                if (column >= 0 && Columns[column].Sortable)
                {
                    Columns[column].State = ColumnStates.csPressed;
                    SortColumn(column);
                }
                return;
            }
            int row = RowAt(e.Y);
            if (row < 0)
            {
                if (Selectable && Items.GetSelectedIndices().Count > 0)
                {
                    Items.ClearSelection();
                    OnSelectedIndexChanged(new SelectionChangedEventArgs(-1, column));
                }
                return;
            }
            GLItem item = Items[row];
            if (column >= 0 && Columns[column].CheckBoxes && CheckBoxRect(column, row).Contains(e.Location))
            {
                ToggleCheck(item, column);
            }
            if (Selectable)
            {
                Select(item, row, column, AllowMultiselect && (ModifierKeys & Keys.Control) != 0);
            }
            else
            {
                // A list whose rows are not shown selected still reports the clicked row.
                OnSelectedIndexChanged(new SelectionChangedEventArgs(row, column));
            }
            if (ItemClicked != null)
            {
                ItemClicked(this, new SelectionChangedEventArgs(row, column));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            resizeColumn = -1;
            if (Columns.HasPressedColumn())
            {
                Columns.ResetStates();
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (resizeColumn >= 0)
            {
                Columns[resizeColumn].Width = Math.Max(ResizeGrip * 2, resizeStartWidth + e.X - resizeStartX);
                return;
            }
            Cursor = ResizeColumnAt(e.Location) >= 0 ? Cursors.VSplit : Cursors.Default;
            int hot = RowAt(e.Y);
            if (HotItemTracking && hot != hotItemIndex)
            {
                hotItemIndex = hot;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (hotItemIndex != -1)
            {
                hotItemIndex = -1;
                Invalidate();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (vScrollBar.Visible)
            {
                int value = vScrollBar.Value - Math.Sign(e.Delta) * SystemInformation.MouseWheelScrollLines;
                vScrollBar.Value = Math.Max(0, Math.Min(MaxScrollValue(), value));
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            IList<int> selected = Items.GetSelectedIndices();
            int current = selected.Count > 0 ? selected[0] : -1;
            if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && Selectable && Items.Count > 0)
            {
                int row = Math.Max(0, Math.Min(Items.Count - 1, current + (e.KeyCode == Keys.Up ? -1 : 1)));
                Select(Items[row], row, 0, false);
                SetScroll(row);
            }
            else if (e.KeyCode == Keys.Space && current >= 0)
            {
                for (int c = 0; c < Columns.Count; c++)
                {
                    if (Columns[c].CheckBoxes)
                    {
                        ToggleCheck(Items[current], c);
                        break;
                    }
                }
            }
        }

        /// <summary>Flips the row's check box in the column and reports the END of the toggle.</summary>
        private void ToggleCheck(GLItem item, int column)
        {
            while (item.SubItems.Count <= column)
            {
                item.SubItems.Add(string.Empty);
            }
            GLSubItem sub = item.SubItems[column];
            sub.Checked = !sub.Checked;
            Invalidate();
            RaiseItemChanged(this, new ListViewCellEventArgs(ItemChangeKind.END, Columns[column], item, sub));
        }

        private void Select(GLItem item, int row, int column, bool toggle)
        {
            bool wasOnly = item.Selected && Items.GetSelectedIndices().Count == 1;
            if (toggle)
            {
                item.Selected = !item.Selected;
            }
            else
            {
                Items.SelectOnly(item);
                item.Selected = true;
            }
            Invalidate();
            if (toggle || !wasOnly)
            {
                OnSelectedIndexChanged(new SelectionChangedEventArgs(item.Selected ? row : -1, column));
            }
        }

        protected virtual void OnSelectedIndexChanged(SelectionChangedEventArgs e)
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, e);
            }
        }

        #endregion
    }
}
