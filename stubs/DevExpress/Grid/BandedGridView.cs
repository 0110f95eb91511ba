// Stand-in for DevExpress: BandedGridView, its columns and bands. Bands are shown flat: the columns of
// the visible bands, band after band, under the band caption when the column headers are hidden.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this); }

        internal override GridColumnCollection CreateColumns() => new BandedGridColumnCollection(this);
        internal override GridHitInfo CreateHitInfo() => new BandedGridHitInfo();

        public new BandedGridColumnCollection Columns => (BandedGridColumnCollection)base.Columns;
        public GridBandCollection Bands { get; }

        public new BandedGridHitInfo CalcHitInfo(Point pt) => (BandedGridHitInfo)base.CalcHitInfo(pt);
        public new BandedGridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        internal override string HeaderText(GridColumn column) =>
            !OptionsView.ShowColumnHeaders && column is BandedGridColumn b && b.OwnerBand != null ? b.OwnerBand.GetTextCaption() : base.HeaderText(column);

        /// <summary>The columns shown: those of the visible bands in band order (children after their parent's own columns).</summary>
        internal IEnumerable<BandedGridColumn> ShownColumns() => ShownColumns(Bands);

        /// <summary>
        /// Within a band, columns keep the order they were added in and their own VisibleIndex is
        /// not read, whereas DevExpress orders a band's columns by their place within the band.
        /// </summary>
        static IEnumerable<BandedGridColumn> ShownColumns(GridBandCollection bands) =>
            bands.Where(b => b.Visible).OrderBy(b => b.VisibleIndex < 0 ? int.MaxValue : b.VisibleIndex)
                 .SelectMany(b => b.Columns.Where(c => c.Visible).Concat(ShownColumns(b.Children)));
    }

    public class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; internal set; }
    }

    public class BandedGridColumnCollection : GridColumnCollection
    {
        internal BandedGridColumnCollection(BandedGridView view) : base(view) { }

        public new BandedGridColumn this[string fieldName] => (BandedGridColumn)base[fieldName];
        public void AddRange(BandedGridColumn[] columns) => base.AddRange(columns);
    }

    /// <summary>The columns of one band, in the order they are added.</summary>
    public class GridBandColumnCollection : IEnumerable<BandedGridColumn>
    {
        readonly List<BandedGridColumn> items = new List<BandedGridColumn>();
        readonly GridBand band;

        internal GridBandColumnCollection(GridBand band) { this.band = band; }

        public void Add(BandedGridColumn column)
        {
            column.OwnerBand = band;
            items.Add(column);
            band.Changed();
        }

        public IEnumerator<BandedGridColumn> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GridBand
    {
        string caption = "";
        bool visible = true;
        int visibleIndex;

        public GridBand()
        {
            Columns = new GridBandColumnCollection(this);
            Children = new GridBandCollection(null) { Owner = this };
        }

        internal BandedGridView View { get; set; }
        internal GridBand ParentBand { get; set; }

        public string Name { get; set; }
        public int Width { get; set; }
        public string Caption { get => caption; set { caption = value ?? ""; Changed(); } }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; Changed(); } }
        public GridBandColumnCollection Columns { get; }
        public GridBandCollection Children { get; }
        public AppearanceObjectEx AppearanceHeader { get; } = new AppearanceObjectEx();
        public OptionsBand OptionsBand { get; } = new OptionsBand();

        public string GetTextCaption() => caption;

        internal void Changed() => RootView?.OnColumnsChanged();

        internal BandedGridView RootView => View ?? ParentBand?.RootView;
    }

    public class OptionsBand
    {
        public bool AllowSize { get; set; } = true;
    }

    public class GridBandCollection : IEnumerable<GridBand>
    {
        readonly List<GridBand> items = new List<GridBand>();
        readonly BandedGridView view;

        internal GridBandCollection(BandedGridView view) { this.view = view; }

        internal GridBand Owner { get; set; }

        public void AddRange(GridBand[] bands)
        {
            foreach (var band in bands)
            {
                if (Owner != null) band.ParentBand = Owner; else band.View = view;
                items.Add(band);
            }
            (view ?? Owner?.RootView)?.OnColumnsChanged();
        }

        public IEnumerator<GridBand> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
    public enum BandedGridHitTest { None, Band, Column, RowCell, Row }

    public class BandedGridHitInfo : GridHitInfo
    {
        public BandedGridHitTest HitTest { get; internal set; }
        public GridBand Band { get; internal set; }
    }
}
