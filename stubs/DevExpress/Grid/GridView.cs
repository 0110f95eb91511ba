// Stand-in for DevExpress: GridView (rows in columns; grouping is shown flat), its option objects, hit
// information, cell information and the event arguments it raises.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    [Flags]
    public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2 }

    public class GridView : ColumnView
    {
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsScrollAnnotations OptionsScrollAnnotations { get; } = new GridOptionsScrollAnnotations();
        public GridOptionsLayout OptionsLayout { get; } = new GridOptionsLayout();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
        public ScrollStyleFlags ScrollStyle { get; set; }
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int DetailHeight { get; set; } = 350;
        public int ViewCaptionHeight { get; set; } = -1;
        public int GroupCount { get; set; }
        public string GroupFormat { get; set; } = "";
        public GridColumn AutoFillColumn { get; set; }

        public event RowCellStyleEventHandler RowCellStyle;
        public event RowCellClickEventHandler RowCellClick;
        public event RowClickEventHandler RowClick;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CustomDrawEventHandler CustomDrawEmptyForeground;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
#pragma warning disable CS0067 // grouping is shown flat: there are no group rows to draw, expand or collapse
        public event CustomDrawEventHandler CustomDrawGroupPanel;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event RowEventHandler GroupRowCollapsed, GroupRowExpanded;
        public event EventHandler StartGrouping, EndGrouping;
#pragma warning restore CS0067

        /// <summary>What lies at a point of the grid control (client coordinates).</summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            var info = CreateHitInfo();
            GridControl?.Host.FillHitInfo(info, pt);
            return info;
        }

        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        internal virtual GridHitInfo CreateHitInfo() => new GridHitInfo();

        /// <summary>
        /// Each call gives a new object that holds only the view, with no calculated rows or cells,
        /// unlike DevExpress, whose view info carries the layout of what is shown.
        /// </summary>
        public GridViewInfo GetViewInfo() => new GridViewInfo(this);

        // Grouping is shown flat: every row handle is a data row, none is a group row.
        public bool IsGroupRow(int rowHandle) => false;
        public string GetGroupRowDisplayText(int rowHandle) => "";
        public object GetGroupRowPrintValue(int rowHandle) => null;
        /// <summary>
        /// These do nothing here, where DevExpress collapses or expands the group rows.
        /// </summary>
        public void CollapseAllGroups() { }
        public void CollapseGroupRow(int rowHandle) { }
        public void ExpandGroupRow(int rowHandle) { }

        /// <summary>Header text of a shown column.</summary>
        internal virtual string HeaderText(GridColumn column) => column.GetTextCaption();

        internal bool HasCustomDrawCell => CustomDrawCell != null;
        internal void RaiseRowCellStyle(RowCellStyleEventArgs e) => RowCellStyle?.Invoke(this, e);
        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) => CustomDrawCell?.Invoke(this, e);
        internal void RaiseCustomDrawEmptyForeground(CustomDrawEventArgs e) => CustomDrawEmptyForeground?.Invoke(this, e);

        bool inCustomRowCellEdit;

        /// <summary>
        /// Raised as each cell is shown, but not again while a handler runs: a handler that shows a message
        /// box has the grid repainted behind it, which would raise it again and show box after box.
        /// </summary>
        internal void RaiseCustomRowCellEdit(int rowHandle, GridColumn column, object value)
        {
            if (inCustomRowCellEdit) return;
            inCustomRowCellEdit = true;
            // A RepositoryItem that a handler sets on the arguments is never read back, so the
            // cell keeps its column's editor, unlike DevExpress, which uses the handler's item for
            // that cell.
            try { CustomRowCellEdit?.Invoke(this, new CustomRowCellEditEventArgs(rowHandle, column, value, column.ColumnEdit)); }
            finally { inCustomRowCellEdit = false; }
        }

        internal void RaiseRowCellClick(MouseEventArgs m, int rowHandle, GridColumn column)
        {
            if (column != null) RowCellClick?.Invoke(this, new RowCellClickEventArgs(m, rowHandle, column));
            RowClick?.Invoke(this, new RowClickEventArgs(m, rowHandle));
        }
    }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public DefaultBoolean ShowVerticalLines { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool AllowHtmlDrawGroups { get; set; } = true;
        public FilterButtonShowMode HeaderFilterButtonShowMode { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowChildrenInGroupPanel { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowPartialRedrawOnScrolling { get; set; } = true;
        public DefaultBoolean AllowFixedGroups { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
        public DefaultBoolean AllowSortAnimation { get; set; }
        public bool AllowValidationErrors { get; set; } = true;
        public DevExpress.Data.CacheRowValuesMode CacheValuesOnRowUpdating { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowDateTimeGroupIntervalItems { get; set; } = true;
        public bool ShowSplitItem { get; set; } = true;
        public DefaultBoolean ShowSummaryItemMode { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool UseIndicatorForSelection { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool AllowZoomDetail { get; set; } = true;
        public bool EnableMasterViewMode { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        public bool AutoMoveRowFocus { get; set; }
        public bool AutoFocusNewRow { get; set; }
    }

    public class GridOptionsPrint
    {
        public bool AllowCancelPrintExport { get; set; } = true;
    }

    public class GridOptionsScrollAnnotations
    {
        public DefaultBoolean ShowFocusedRow { get; set; }
        public DefaultBoolean ShowSelectedRows { get; set; }
    }

    public class GridOptionsLayout
    {
        public OptionsColumnLayout Columns { get; } = new OptionsColumnLayout();
    }

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance)
        { RowHandle = rowHandle; Column = column; CellValue = cellValue; Appearance = appearance; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; }
    }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs m, int rowHandle) : base(m.Button, m.Clicks, m.X, m.Y, m.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs m, int rowHandle, GridColumn column) : base(m.Button, m.Clicks, m.X, m.Y, m.Delta)
        { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, object cellValue, RepositoryItem item)
        { RowHandle = rowHandle; Column = column; CellValue = cellValue; RepositoryItem = item; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public bool InRow { get; internal set; }
        public bool InRowCell { get; internal set; }
    }

    /// <summary>A shown cell: where it is, its value and text, and its editor.</summary>
    public class GridCellInfo
    {
        internal GridCellInfo(GridColumn column, int rowHandle, object cellValue, string displayText, Rectangle bounds)
        { Column = column; RowHandle = rowHandle; CellValue = cellValue; DisplayText = displayText; Bounds = bounds; }
        public GridColumn Column { get; }
        public int RowHandle { get; }
        public object CellValue { get; }
        public string DisplayText { get; }
        public Rectangle Bounds { get; }
        public Rectangle CellValueRect => Rectangle.Inflate(Bounds, -2, -1);
        public RepositoryItem Editor => Column.ColumnEdit;
        /// <summary>What the editor helper draws: this cell's text.</summary>
        public object ViewInfo => this;
    }

    public class GridGroupRowInfo
    {
        public string GroupText { get; set; } = "";
    }

    public class GridViewInfo
    {
        public GridViewInfo(GridView view) { View = view; }
        public GridView View { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.Drawing
{
    public class GridViewDrawArgs
    {
        public GridViewDrawArgs(GraphicsCache cache, GridViewInfo viewInfo, Rectangle bounds) { Cache = cache; ViewInfo = viewInfo; Bounds = bounds; }
        public GraphicsCache Cache { get; }
        public GridViewInfo ViewInfo { get; }
        public Rectangle Bounds { get; }
    }
}
