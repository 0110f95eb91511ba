// Stand-in for DevExpress: the base views of the grid (rows of the grid control's data source, their
// order, values and focus) and the event arguments they raise.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Auto, Always, Never }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedCell, ShowForFocusedRow, ShowOnlyInEditor }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        internal bool Initializing;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get => gridControl;
            set { if (gridControl == value) return; gridControl = value; if (value != null && value.MainView == null) value.MainView = this; }
        }

        public event MouseEventHandler MouseDown, MouseUp, MouseMove, MouseWheel;
        public event EventHandler Click, DoubleClick;

        internal void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        internal void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
        internal void RaiseMouseMove(MouseEventArgs e) => MouseMove?.Invoke(this, e);
        internal void RaiseMouseWheel(MouseEventArgs e) => MouseWheel?.Invoke(this, e);
        internal void RaiseClick(EventArgs e) => Click?.Invoke(this, e);
        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);

        /// <summary>Re-reads the rows (order, count) and repaints.</summary>
        public virtual void RefreshData() { }

        public void BeginInit() => Initializing = true;
        public void EndInit() { Initializing = false; OnColumnsChanged(); }

        /// <summary>The shown columns or their look changed: the grid control rebuilds its columns.</summary>
        internal void OnColumnsChanged()
        {
            if (!Initializing && gridControl != null && gridControl.MainView == this) gridControl.Host.Rebuild();
        }
    }

    public class ColumnView : BaseView
    {
        readonly Dictionary<Type, PropertyDescriptorCollection> properties = new Dictionary<Type, PropertyDescriptorCollection>();
        int[] order;

        public ColumnView()
        {
            Columns = CreateColumns();
            SortInfo = new GridColumnSortInfoCollection(this);
        }

        internal virtual GridColumnCollection CreateColumns() => new GridColumnCollection(this);

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public GridFormatRuleCollection FormatRules { get; } = new GridFormatRuleCollection();
        public bool ActiveFilterEnabled { get; set; } = true;
        /// <summary>
        /// ActiveFilterString and ActiveFilterEnabled are only stored here and BuildOrder never
        /// reads them, so every row of the list is shown, whereas in DevExpress the filter hides
        /// the rows that do not match it.
        /// </summary>
        public string ActiveFilterString { get; set; } = "";
        public BorderStyles BorderStyle { get; set; }

        public event CellValueChangedEventHandler CellValueChanging, CellValueChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event CancelEventHandler ShowingEditor;

        /// <summary>The data source's rows in the view's order (the shown row i is list[Order[i]]).</summary>
        int[] Order
        {
            get
            {
                var o = order;
                if (o == null) order = o = BuildOrder();
                return o ?? new int[0];
            }
        }

        IList List => GridControl?.DataList;

        int[] BuildOrder()
        {
            var list = List;
            if (list == null) return new int[0];
            object[] rows;
            try { rows = new object[list.Count]; list.CopyTo(rows, 0); }
            catch (ArgumentException) { return null; } // changed meanwhile by another thread: read again next time
            var index = Enumerable.Range(0, rows.Length).ToArray();
            var sorts = SortInfo.Where(s => s.SortOrder != ColumnSortOrder.None && s.Column != null).ToArray();
            if (sorts.Length == 0) return index;
            Comparison<int> compare = (a, b) =>
            {
                foreach (var s in sorts)
                {
                    int c = CompareRows(s.Column, rows[a], rows[b], a, b);
                    if (c != 0) return s.SortOrder == ColumnSortOrder.Descending ? -c : c;
                }
                return a.CompareTo(b);
            };
            Array.Sort(index, compare);
            return index;
        }

        int CompareRows(GridColumn column, object row1, object row2, int index1, int index2)
        {
            object v1 = Property(row1, column.FieldName)?.GetValue(row1), v2 = Property(row2, column.FieldName)?.GetValue(row2);
            // Only Custom mode is treated specially in this stub: DisplayText mode sorts by the
            // raw values like Value mode does, whereas DevExpress compares the texts shown in the
            // cells for DisplayText.
            if (column.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
            {
                var e = new CustomColumnSortEventArgs(column, v1, v2, row1, row2, index1, index2);
                CustomColumnSort(this, e);
                if (e.Handled) return e.Result;
            }
            if (v1 == null || v2 == null) return v1 == null ? (v2 == null ? 0 : -1) : 1;
            try { return Comparer.Default.Compare(v1, v2); }
            catch (ArgumentException) { return string.CompareOrdinal(v1.ToString(), v2.ToString()); }
        }

        internal PropertyDescriptor Property(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            var type = row.GetType();
            PropertyDescriptorCollection props;
            lock (properties)
                if (!properties.TryGetValue(type, out props)) properties[type] = props = TypeDescriptor.GetProperties(type);
            return props.Find(field, false);
        }

        public override void RefreshData()
        {
            order = null;
            GridControl?.Host.SyncRows();
        }

        public int RowCount => Order.Length;

        public object GetRow(int rowHandle)
        {
            var o = Order;
            var list = List;
            if (list == null || rowHandle < 0 || rowHandle >= o.Length) return null;
            try { return list[o[rowHandle]]; }
            catch (ArgumentOutOfRangeException) { return null; }
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var row = GetRow(rowHandle);
            return Property(row, fieldName)?.GetValue(row);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column) => GetRowCellValue(rowHandle, column?.FieldName);

        /// <summary>Writes the value into the row's property (converted to its type) and raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var row = GetRow(rowHandle);
            var prop = Property(row, column?.FieldName);
            if (prop == null || prop.IsReadOnly) return;
            object converted = value;
            if (value != null && !prop.PropertyType.IsInstanceOfType(value))
            {
                var type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                try { converted = value is string s ? TypeDescriptor.GetConverter(type).ConvertFromString(s) : Convert.ChangeType(value, type); }
                catch (Exception) { return; } // a value that does not read as the field's type leaves the field as it was
            }
            prop.SetValue(row, converted);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, converted));
            RefreshRowCell(rowHandle, column);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value) => SetRowCellValue(rowHandle, Columns[fieldName] ?? new GridColumn { FieldName = fieldName }, value);

        public int FocusedRowHandle => GridControl?.Host.FocusedRow ?? GridControl.InvalidRowHandle;
        public GridColumn FocusedColumn => GridControl?.Host.FocusedColumn;
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(FocusedRowHandle, fieldName, value);
        public int[] GetSelectedRows() => GridControl?.Host.SelectedRowHandles() ?? new int[0];
        public void FocusInvalidRow() => GridControl?.Host.FocusRow(GridControl.InvalidRowHandle);
        public void MoveFirst() => GridControl?.Host.FocusRow(0);
        public void RefreshRowCell(int rowHandle, GridColumn column) => GridControl?.Host.InvalidateCell(rowHandle, column);

        internal string RaiseCustomColumnDisplayText(GridColumn column, int rowHandle, object value, string text)
        {
            if (CustomColumnDisplayText == null) return text;
            var e = new CustomColumnDisplayTextEventArgs(column, rowHandle, value, text);
            CustomColumnDisplayText(this, e);
            return e.DisplayText;
        }

        internal void RaiseCellValueChanging(int rowHandle, GridColumn column, object value) =>
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));

        internal bool RaiseShowingEditor()
        {
            var e = new CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            return !e.Cancel;
        }
    }

    public class ColumnViewOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;
        public bool AllowMruItems { get; set; } = true;
        public bool HighlightFindResults { get; set; } = true;
        public bool ShowFindButton { get; set; } = true;
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);
    public delegate void RowEventHandler(object sender, RowEventArgs e);

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public class CellValueChangedEventArgs : RowEventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) : base(rowHandle) { Column = column; Value = value; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, int rowHandle, object value, string displayText)
        { Column = column; RowHandle = rowHandle; Value = value; DisplayText = displayText; }
        public GridColumn Column { get; }
        public int RowHandle { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object value1, object value2, object row1, object row2, int index1, int index2)
        { Column = column; Value1 = value1; Value2 = value2; RowObject1 = row1; RowObject2 = row2; ListSourceRowIndex1 = index1; ListSourceRowIndex2 = index2; }
        public GridColumn Column { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public object RowObject1 { get; }
        public object RowObject2 { get; }
        public int ListSourceRowIndex1 { get; }
        public int ListSourceRowIndex2 { get; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance)
        { Cache = cache; Bounds = bounds; Appearance = appearance; }
        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
    }

    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, GridColumn column, int rowHandle, object cellValue, string displayText, object cell)
            : base(cache, bounds, appearance) { Column = column; RowHandle = rowHandle; CellValue = cellValue; DisplayText = displayText; Cell = cell; }
        public GridColumn Column { get; }
        public int RowHandle { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public object Cell { get; }
    }

    public class RowObjectCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowObjectCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, object info)
            : base(cache, bounds, appearance) { RowHandle = rowHandle; Info = info; }
        public int RowHandle { get; }
        public object Info { get; }
    }
}
