// Stand-in for DevExpress: GridControl shows the rows of its DataSource in the columns of its main view
// (through a hosted DataGridView, see GridHost) and follows the changes of the list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Helpers;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.Drawing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize, IViewController
    {
        /// <summary>The row handle of "no row".</summary>
        public const int InvalidRowHandle = int.MinValue;

        readonly EditorHelper editorHelper = new EditorHelper();
        object dataSource;
        BaseView mainView;

        public GridControl()
        {
            ViewCollection = new ViewRepositoryCollection(this);
            Host = new GridHost(this) { Dock = DockStyle.Fill };
            Controls.Add(Host);
        }

        internal GridHost Host { get; }
        internal bool Initializing { get; private set; }

        /// <summary>The rows of the data source (a snapshot for a source that is not a list).</summary>
        internal IList DataList { get; private set; }

        public ViewRepositoryCollection ViewCollection { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public ToolTipController ToolTipController { get; set; }
        public BaseView DefaultView => MainView;

        public object DataSource
        {
            get => dataSource;
            set
            {
                Unhook();
                dataSource = value;
                DataList = ReadList(value);
                if (value is IBindingList list) list.ListChanged += OnListChanged;
                else if (value is INotifyCollectionChanged c) c.CollectionChanged += OnListChanged;
                ViewChanged();
            }
        }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (mainView == value) return;
                mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    if (!ViewCollection.Contains(value)) ViewCollection.AddRange(new[] { value });
                }
                ViewChanged();
            }
        }

        void Unhook()
        {
            if (dataSource is IBindingList old) old.ListChanged -= OnListChanged;
            if (dataSource is INotifyCollectionChanged oldc) oldc.CollectionChanged -= OnListChanged;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Unhook();
            base.Dispose(disposing);
        }

        static IList ReadList(object source) =>
            source is IListSource ls ? ls.GetList() : source as IList ?? (source as IEnumerable)?.Cast<object>().ToList();

        void OnListChanged(object sender, EventArgs e) => mainView?.RefreshData();

        /// <summary>A view without columns shows every property of the rows, as the real grid does.</summary>
        void ViewChanged()
        {
            if (Initializing) return;
            if (mainView is ColumnView view && !(view is BandedGridView) && view.Columns.Count == 0)
                foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(dataSource))
                    if (p.IsBrowsable) view.Columns.Add(new GridColumn { FieldName = p.Name, Caption = p.DisplayName, Visible = true });
            mainView?.RefreshData();
            Host.Rebuild();
        }

        public void RefreshDataSource()
        {
            if (!(dataSource is IList) && !(dataSource is IListSource)) DataList = ReadList(dataSource);
            mainView?.RefreshData();
        }

        /// <summary>Runs the action on the control's thread.</summary>
        public void InvokeAction(Action action)
        {
            if (InvokeRequired) Invoke(action); else action();
        }

        public void BeginInit() => Initializing = true;

        public void EndInit()
        {
            Initializing = false;
            ViewChanged();
        }

        EditorHelper IViewController.EditorHelper => editorHelper;
    }

    public class ViewRepositoryCollection : IEnumerable<BaseView>
    {
        readonly List<BaseView> views = new List<BaseView>();
        readonly GridControl grid;

        internal ViewRepositoryCollection(GridControl grid) { this.grid = grid; }

        public void AddRange(BaseView[] items)
        {
            foreach (var view in items)
            {
                if (views.Contains(view)) continue;
                views.Add(view);
                if (view.GridControl == null) view.GridControl = grid;
            }
        }

        public IEnumerator<BaseView> GetEnumerator() => views.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class OptionsColumnLayout
    {
        public bool AddNewColumns { get; set; } = true;
    }

    /// <summary>A conditional format of a view; the grid applies an expression rule's back colour (see GridHost.OnCellFormatting).</summary>
    public class GridFormatRule
    {
        public string Name { get; set; }
        public object Rule { get; set; }
        public GridColumn Column { get; set; }
        public GridColumn ColumnApplyTo { get; set; }
        public bool Enabled { get; set; } = true;
        public bool ApplyToRow { get; set; }
    }

    public class GridFormatRuleCollection : IEnumerable<GridFormatRule>
    {
        readonly List<GridFormatRule> rules = new List<GridFormatRule>();

        public int Count => rules.Count;
        public void Add(GridFormatRule rule) => rules.Add(rule);

        public IEnumerator<GridFormatRule> GetEnumerator() => rules.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraGrid.Helpers
{
    public interface IViewController
    {
        EditorHelper EditorHelper { get; }
    }

    public class EditorHelper
    {
        /// <summary>Draws a cell's text (the cell info passed as viewInfo) with the appearance, inside the bounds of the draw args.</summary>
        public void DrawCellEdit(GridViewDrawArgs e, RepositoryItem item, object viewInfo, AppearanceObject appearance, Point location)
        {
            // Only the cell's display text is drawn, and nothing at all when viewInfo is not a
            // GridCellInfo; the repository item is ignored here, unlike DevExpress, which paints
            // the item's own editor (a check box, buttons) in the cell.
            if (viewInfo is GridCellInfo cell)
                GridHost.DrawText(e.Cache.Graphics, cell.DisplayText, appearance, new Rectangle(location.X, e.Bounds.Y, e.Bounds.Right - location.X, e.Bounds.Height));
        }
    }
}
