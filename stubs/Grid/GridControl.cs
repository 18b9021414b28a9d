// Stand-in for Syncfusion's Windows Forms grid (Syncfusion.Windows.Forms.Grid.GridControl), which no
// package registry here serves. A small working grid with only the members FRD_PC calls: it draws
// its cells and push buttons and raises PushButtonClick with the row and column of a clicked button.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridHorizontalAlignment { Left, Center, Right }
    public enum GridVerticalAlignment { Top, Middle, Bottom }

    public class GridStyleInfo
    {
        public string Text = "";
        public GridHorizontalAlignment HorizontalAlignment = GridHorizontalAlignment.Left;
        public GridVerticalAlignment VerticalAlignment = GridVerticalAlignment.Top;
        public string CellType = "Static";
        public bool Enabled = true;
        public string Description = "";
        public Color BackColor = Color.Empty;
    }

    public class GridSizes
    {
        private readonly Dictionary<int, int> sizes = new Dictionary<int, int>();
        private readonly int standard;
        private readonly Control owner;
        public GridSizes(Control inOwner, int inStandard) { owner = inOwner; standard = inStandard; }
        public int this[int index]
        {
            get { int v; return sizes.TryGetValue(index, out v) ? v : standard; }
            set { sizes[index] = value; owner.Invalidate(); }
        }
    }

    public class GridCellPushButtonClickEventArgs : EventArgs
    {
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        public GridCellPushButtonClickEventArgs(int row, int col) { RowIndex = row; ColIndex = col; }
    }

    public class GridControl : Control
    {
        private readonly Dictionary<long, GridStyleInfo> cells = new Dictionary<long, GridStyleInfo>();
        private int rowCount, colCount;
        public GridSizes ColWidths { get; private set; }
        public GridSizes RowHeights { get; private set; }
        public event EventHandler<GridCellPushButtonClickEventArgs> PushButtonClick;

        public GridControl()
        {
            ColWidths = new GridSizes(this, 64);
            RowHeights = new GridSizes(this, 20);
            DoubleBuffered = true;
            BackColor = SystemColors.AppWorkspace;
        }

        public int RowCount { get { return rowCount; } set { rowCount = value; Invalidate(); } }
        public int ColCount { get { return colCount; } set { colCount = value; Invalidate(); } }

        /// <summary>Row 0 is the header row and column 0 the row header; rows run to RowCount and
        /// columns to ColCount. A style is handed out for changing, so each access repaints.</summary>
        public GridStyleInfo this[int row, int col]
        {
            get
            {
                GridStyleInfo style;
                if (!cells.TryGetValue(Key(row, col), out style))
                {
                    style = new GridStyleInfo();
                    cells[Key(row, col)] = style;
                }
                Invalidate();
                return style;
            }
        }

        private static long Key(int row, int col)
        {
            return ((long)row << 32) | (uint)col;
        }

        /// <summary>
        /// Cells are laid out from the control's top-left corner with no scroll offset; unlike
        /// Syncfusion's grid, which scrolls, this stub has no scroll bars, so cells past the
        /// control's size can be neither seen nor clicked.
        /// </summary>
        private Rectangle CellRect(int row, int col)
        {
            int x = 0, y = 0;
            for (int c = 0; c < col; c++) x += ColWidths[c];
            for (int r = 0; r < row; r++) y += RowHeights[r];
            return new Rectangle(x, y, ColWidths[col], RowHeights[row]);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int row = 0; row <= rowCount; row++)
            {
                for (int col = 0; col <= colCount; col++)
                {
                    Rectangle rc = CellRect(row, col);
                    GridStyleInfo style;
                    cells.TryGetValue(Key(row, col), out style);
                    style = style ?? new GridStyleInfo();
                    Color back = style.BackColor.IsEmpty ? (row == 0 || col == 0 ? SystemColors.Control : Color.White) : style.BackColor;
                    using (Brush b = new SolidBrush(back)) e.Graphics.FillRectangle(b, rc);
                    e.Graphics.DrawRectangle(Pens.Gray, rc);
                    string text = style.Text;
                    StringFormat format = new StringFormat();
                    format.Alignment = (StringAlignment)style.HorizontalAlignment;
                    format.LineAlignment = (StringAlignment)style.VerticalAlignment;
                    if (style.CellType == "PushButton")
                    {
                        rc.Inflate(-3, -3);
                        ControlPaint.DrawButton(e.Graphics, rc, style.Enabled ? ButtonState.Normal : ButtonState.Inactive);
                        text = style.Description;
                        format.Alignment = StringAlignment.Center;
                        format.LineAlignment = StringAlignment.Center;
                    }
                    e.Graphics.DrawString(text, Font, Brushes.Black, rc, format);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (int row = 0; row <= rowCount; row++)
            {
                for (int col = 0; col <= colCount; col++)
                {
                    GridStyleInfo style;
                    if (CellRect(row, col).Contains(e.Location) && cells.TryGetValue(Key(row, col), out style)
                        && style.CellType == "PushButton" && style.Enabled && PushButtonClick != null)
                    {
                        PushButtonClick(this, new GridCellPushButtonClickEventArgs(row, col));
                    }
                }
            }
        }
    }
}
