// Stand-in for the third-party grouped grid: cells that remember their child cells.
using System.Windows.Forms;

namespace Obremex.ThirdPart.WinForm.Control
{
    public class DataGridViewEx : DataGridView
    {
    }

    public class DataGridViewGroupColumn : DataGridViewColumn
    {
        public DataGridViewGroupColumn() : base(new DataGridViewGroupCell())
        {
        }
    }

    public class DataGridViewGroupCell : DataGridViewTextBoxCell
    {
        private DataGridViewGroupCell[] childCells;

        public DataGridViewGroupCell[] ChildCells
        {
            get { return childCells; }
        }

        public void AddChildCellRange(DataGridViewGroupCell[] cells)
        {
            int old = childCells == null ? 0 : childCells.Length;
            DataGridViewGroupCell[] all = new DataGridViewGroupCell[old + cells.Length];
            if (childCells != null) childCells.CopyTo(all, 0);
            cells.CopyTo(all, old);
            childCells = all;
        }

        public override object Clone()
        {
            DataGridViewGroupCell c = (DataGridViewGroupCell)base.Clone();
            c.childCells = childCells == null ? null : (DataGridViewGroupCell[])childCells.Clone();
            return c;
        }
    }
}
