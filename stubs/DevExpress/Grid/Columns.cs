// Stand-in for DevExpress: grid columns, their options and the sort information of a view.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        string caption = "", fieldName = "";
        bool visible;
        int visibleIndex = -1, width = 75;

        /// <summary>The view whose column collection holds this column.</summary>
        internal ColumnView View { get; set; }

        public string Name { get; set; }
        public object Tag { get; set; }
        public string Caption { get => caption; set { caption = value ?? ""; Changed(); } }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Changed(); } }
        public int Width { get => width; set { width = value; Changed(); } }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();
        public AppearanceObjectEx AppearanceHeader { get; } = new AppearanceObjectEx();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public RepositoryItem ColumnEdit { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }

        /// <summary>Visible columns are shown in the order of VisibleIndex; setting one sets the other, as in the real grid.</summary>
        public bool Visible
        {
            get => visible;
            // Setting Visible to true on a column without a place leaves VisibleIndex at
            // int.MaxValue in this stub, whereas DevExpress reports the column's actual position
            // among the visible columns.
            set { visible = value; if (!value) visibleIndex = -1; else if (visibleIndex < 0) visibleIndex = int.MaxValue; Changed(); }
        }

        /// <summary>int.MaxValue: made visible without a place, shown after the placed columns.</summary>
        public int VisibleIndex
        {
            get => visibleIndex;
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }

        public ColumnSortOrder SortOrder
        {
            get => View?.SortInfo.FirstOrDefault(s => s.Column == this)?.SortOrder ?? ColumnSortOrder.None;
            set => View?.SortInfo.SetOrder(this, value);
        }

        public string GetTextCaption() => string.IsNullOrEmpty(caption) ? fieldName : caption;

        void Changed() => View?.OnColumnsChanged();
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public bool FixedWidth { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
        public bool ShowInExpressionEditor { get; set; } = true;
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        readonly List<GridColumn> items = new List<GridColumn>();

        internal GridColumnCollection(ColumnView view) { View = view; }

        public ColumnView View { get; }
        public int Count => items.Count;
        public GridColumn this[int index] => items[index];

        /// <summary>The column bound to the field (or, failing that, named so); null when there is none.</summary>
        public GridColumn this[string fieldName] =>
            items.FirstOrDefault(c => c.FieldName == fieldName) ?? items.FirstOrDefault(c => c.Name == fieldName);

        public void Add(GridColumn column)
        {
            if (column == null || items.Contains(column)) return;
            column.View = View;
            items.Add(column);
            View.OnColumnsChanged();
        }

        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }

        public IEnumerator<GridColumn> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; internal set; }
    }

    /// <summary>The columns a view sorts by, first one first; any change re-sorts the view's rows.</summary>
    public class GridColumnSortInfoCollection : IEnumerable<GridColumnSortInfo>
    {
        readonly List<GridColumnSortInfo> items = new List<GridColumnSortInfo>();
        readonly ColumnView view;

        internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }

        public int Count => items.Count;

        public void AddRange(GridColumnSortInfo[] infos)
        {
            foreach (var info in infos) { items.RemoveAll(s => s.Column == info.Column); items.Add(info); }
            view.RefreshData();
        }

        public void ClearAndAddRange(GridColumnSortInfo[] infos) { items.Clear(); AddRange(infos); }

        internal void SetOrder(GridColumn column, ColumnSortOrder order)
        {
            var info = items.FirstOrDefault(s => s.Column == column);
            if (order == ColumnSortOrder.None) items.Remove(info);
            else if (info != null) info.SortOrder = order;
            else items.Add(new GridColumnSortInfo(column, order));
            view.RefreshData();
        }

        public IEnumerator<GridColumnSortInfo> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
