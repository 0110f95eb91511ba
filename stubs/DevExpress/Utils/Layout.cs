// Stand-in for DevExpress: TablePanel lays out its controls in a WinForms TableLayoutPanel; relative
// columns/rows become percent styles, absolute ones fixed sizes.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Utils.Layout
{
    public enum TablePanelEntityStyle { Absolute, Relative, AutoSize }

    public abstract class TablePanelEntity
    {
        protected TablePanelEntity(TablePanelEntityStyle style, float size) { Style = style; Size = size; }
        public TablePanelEntityStyle Style { get; }
        public float Size { get; }
        internal SizeType SizeType =>
            Style == TablePanelEntityStyle.Absolute ? SizeType.Absolute : Style == TablePanelEntityStyle.AutoSize ? SizeType.AutoSize : SizeType.Percent;
    }

    public class TablePanelColumn : TablePanelEntity
    {
        public TablePanelColumn(TablePanelEntityStyle style, float width) : base(style, width) { }
    }

    public class TablePanelRow : TablePanelEntity
    {
        public TablePanelRow(TablePanelEntityStyle style, float height) : base(style, height) { }
    }

    public class TablePanelColumnCollection : IEnumerable<TablePanelColumn>
    {
        readonly TablePanel owner;
        readonly List<TablePanelColumn> items = new List<TablePanelColumn>();
        internal TablePanelColumnCollection(TablePanel owner) { this.owner = owner; }
        public int Count => items.Count;
        public TablePanelColumn this[int index] => items[index];
        public void AddRange(TablePanelColumn[] columns)
        {
            foreach (var c in columns)
            {
                items.Add(c);
                owner.ColumnStyles.Add(new ColumnStyle(c.SizeType, c.Size));
            }
            owner.ColumnCount = items.Count;
        }
        public IEnumerator<TablePanelColumn> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class TablePanelRowCollection : IEnumerable<TablePanelRow>
    {
        readonly TablePanel owner;
        readonly List<TablePanelRow> items = new List<TablePanelRow>();
        internal TablePanelRowCollection(TablePanel owner) { this.owner = owner; }
        public int Count => items.Count;
        public TablePanelRow this[int index] => items[index];
        public void AddRange(TablePanelRow[] rows)
        {
            foreach (var r in rows)
            {
                items.Add(r);
                owner.RowStyles.Add(new RowStyle(r.SizeType, r.Size));
            }
            owner.RowCount = items.Count;
        }
        public IEnumerator<TablePanelRow> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class TablePanel : TableLayoutPanel, ISupportInitialize
    {
        public TablePanel()
        {
            Columns = new TablePanelColumnCollection(this);
            Rows = new TablePanelRowCollection(this);
        }

        public TablePanelColumnCollection Columns { get; }
        public TablePanelRowCollection Rows { get; }

        /// <summary>Whether cell borders are drawn.</summary>
        public DefaultBoolean ShowGrid
        {
            get => CellBorderStyle == TableLayoutPanelCellBorderStyle.None ? DefaultBoolean.False : DefaultBoolean.True;
            set => CellBorderStyle = value == DefaultBoolean.True ? TableLayoutPanelCellBorderStyle.Single : TableLayoutPanelCellBorderStyle.None;
        }

        public void SetCell(Control control, int row, int column) => SetCellPosition(control, new TableLayoutPanelCellPosition(column, row));

        /// <summary>
        /// Both are empty here, so nothing is deferred between BeginInit and EndInit, while
        /// DevExpress locks layout updates until EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
