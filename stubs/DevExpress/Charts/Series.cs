// Stand-in for DevExpress (XtraCharts): series and their points. A series holds its points for
// real; a series bound to a DataSource (read through ArgumentDataMember/ValueDataMembers) or to a
// DataAdapter builds its points from that source, and rebuilds them when an observable source
// changes or RefreshData is called.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using DevExpress.Charts.Native;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public class SeriesBase : ChartElement
    {
        public string Name { get; set; } = "";
        public bool Visible { get; set; } = true;
        public bool ShowInLegend { get; set; } = true;
        public Legend Legend { get; set; }
        public ScaleType ArgumentScaleType { get; set; } = ScaleType.Auto;
        public ScaleType ValueScaleType { get; set; } = ScaleType.Numerical;
        public DefaultBoolean CrosshairEnabled { get; set; }
        public DefaultBoolean ToolTipEnabled { get; set; }
        public DefaultBoolean LabelsVisibility { get; set; }
        public DefaultBoolean CrosshairHighlightPoints { get; set; }
        public DefaultBoolean CrosshairLabelVisibility { get; set; }
        public CrosshairContentShowMode CrosshairContentShowMode { get; set; }
        public string ToolTipSeriesPattern { get; set; } = "";
        public string ToolTipPointPattern { get; set; } = "";
        public SeriesLabelBase Label { get; set; } = new PointSeriesLabel();
    }

    /// <summary>The names of the source fields that give a point its values, by position.</summary>
    public class DataMemberCollection : IEnumerable<string>
    {
        readonly List<string> names = new List<string>();
        internal Action Changed;

        public int Count => names.Count;
        public string this[int index] => names[index];

        /// <summary>Sets the members from the first position on (the collection has the view's dimension).</summary>
        public void AddRange(string[] members)
        {
            for (int i = 0; i < members.Length; i++)
            {
                if (i < names.Count) names[i] = members[i];
                else names.Add(members[i]);
            }
            Changed?.Invoke();
        }

        public IEnumerator<string> GetEnumerator() => names.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Series : SeriesBase, ISeries, ISupportInitialize
    {
        readonly SeriesPointCollection points;
        SeriesViewBase view;
        object dataSource;
        IChartDataAdapter dataAdapter;
        bool pointsStale;
        string argumentDataMember = "";

        internal ChartControl Chart;

        public Series() : this("", ViewType.Bar) { }

        public Series(string name, ViewType viewType)
        {
            Name = name;
            points = new SeriesPointCollection(this);
            ValueDataMembers.Changed = MarkStale;
            View = CreateView(viewType);
        }

        public SeriesPointCollection Points
        {
            get
            {
                if (pointsStale) Rebind();
                return points;
            }
        }

        public SeriesViewBase View
        {
            get => view;
            set { view = value; if (view != null) view.Owner = this; Chart?.Changed(); }
        }

        public SeriesViewBase SeriesView => View;

        public DataMemberCollection ValueDataMembers { get; } = new DataMemberCollection();

        public string ValueDataMembersSerializable
        {
            get => string.Join(";", ValueDataMembers);
            set => ValueDataMembers.AddRange((value ?? "").Split(';'));
        }

        public string ArgumentDataMember
        {
            get => argumentDataMember;
            set { argumentDataMember = value ?? ""; MarkStale(); }
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is INotifyCollectionChanged oldSource) oldSource.CollectionChanged -= SourceChanged;
                dataSource = value;
                if (dataSource is INotifyCollectionChanged newSource) newSource.CollectionChanged += SourceChanged;
                MarkStale();
            }
        }

        public IChartDataAdapter DataAdapter
        {
            get => dataAdapter;
            set { dataAdapter = value; MarkStale(); }
        }

        public void ChangeView(ViewType viewType) => View = CreateView(viewType);

        public void BeginInit() { }
        public void EndInit() { }

        internal static SeriesViewBase CreateView(ViewType viewType)
        {
            switch (viewType)
            {
                case ViewType.Line: return new LineSeriesView();
                case ViewType.Spline: return new SplineSeriesView();
                case ViewType.Point: return new PointSeriesView();
                case ViewType.RangeArea: return new RangeAreaSeriesView();
                case ViewType.StackedBar: return new StackedBarSeriesView();
                case ViewType.CandleStick: return new CandleStickSeriesView();
                default: return new SideBySideBarSeriesView();
            }
        }

        void SourceChanged(object sender, NotifyCollectionChangedEventArgs e) => MarkStale();

        internal void MarkStale()
        {
            if (dataSource == null && dataAdapter == null) return;
            pointsStale = true;
            Chart?.Changed();
        }

        internal void Rebind()
        {
            pointsStale = false;
            points.Items.Clear();
            if (dataAdapter != null)
            {
                for (int i = 0; i < dataAdapter.ItemsCount; i++)
                {
                    var values = new double[] { dataAdapter.GetNumericalValue(i, ChartDataMemberType.Value_1), dataAdapter.GetNumericalValue(i, ChartDataMemberType.Value_2) };
                    points.Items.Add(new SeriesPoint(dataAdapter.GetQualitativeValue(i, ChartDataMemberType.Argument), values) { Series = this, Tag = dataAdapter.GetSourceObject(i) });
                }
            }
            else if (dataSource is IEnumerable items)
            {
                foreach (object item in items)
                {
                    if (item == null) continue;
                    var values = new double[Math.Max(1, ValueDataMembers.Count)];
                    for (int i = 0; i < values.Length; i++)
                        values[i] = i < ValueDataMembers.Count ? ReadNumber(item, ValueDataMembers[i]) : double.NaN;
                    object argument = Read(item, argumentDataMember);
                    var point = argument is DateTime dt ? new SeriesPoint(dt, values) : new SeriesPoint(Convert.ToString(argument), values);
                    point.Series = this;
                    point.Tag = item;
                    points.Items.Add(point);
                }
            }
        }

        static object Read(object item, string member)
        {
            if (string.IsNullOrEmpty(member)) return null;
            PropertyDescriptor property = TypeDescriptor.GetProperties(item)[member];
            return property?.GetValue(item);
        }

        static double ReadNumber(object item, string member)
        {
            object value = Read(item, member);
            if (value == null) return double.NaN;
            try { return Convert.ToDouble(value, CultureInfo.InvariantCulture); } catch { return double.NaN; }
        }
    }

    public class SeriesPoint : ChartElement, IDataPoint
    {
        DateTime? dateTimeArgument;
        internal Series Series;

        public SeriesPoint(string argument, double value) : this(argument, new[] { value }) { }

        public SeriesPoint(string argument, params double[] values)
        {
            Argument = argument ?? "";
            Values = values ?? new double[0];
        }

        public SeriesPoint(DateTime argument, params double[] values) : this(argument.ToString("yyyy-MM-dd HH:mm:ss"), values)
        {
            dateTimeArgument = argument;
        }

        public string Argument { get; set; }
        public double[] Values { get; set; }

        public double NumericalValue => Values.Length > 0 ? Values[0] : double.NaN;

        static readonly string[] DateFormats = { "yyyyMMddHHmmss", "yyyyMMddHHmm", "yyyyMMdd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy/MM/dd HH:mm:ss", "yyyy/MM/dd", "yyyyMM", "yyyy" };

        /// <summary>The argument read as a date (the date it was made with, else the argument text parsed).</summary>
        public DateTime DateTimeArgument
        {
            get
            {
                if (dateTimeArgument.HasValue) return dateTimeArgument.Value;
                if (DateTime.TryParseExact(Argument, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime exact)) return exact;
                return DateTime.TryParse(Argument, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime parsed) ? parsed : DateTime.MinValue;
            }
        }
    }

    public class SeriesPointCollection : IEnumerable<SeriesPoint>
    {
        readonly Series owner;
        internal readonly List<SeriesPoint> Items = new List<SeriesPoint>();

        internal SeriesPointCollection(Series owner) { this.owner = owner; }

        public int Count => Items.Count;
        public SeriesPoint this[int index] => Items[index];

        public void Add(SeriesPoint point) { point.Series = owner; Items.Add(point); owner.Chart?.Changed(); }
        public void AddRange(SeriesPoint[] points) { foreach (SeriesPoint p in points) { p.Series = owner; Items.Add(p); } owner.Chart?.Changed(); }
        public void Insert(int index, SeriesPoint point) { point.Series = owner; Items.Insert(index, point); owner.Chart?.Changed(); }
        public void Remove(SeriesPoint point) { Items.Remove(point); owner.Chart?.Changed(); }
        public void RemoveAt(int index) { Items.RemoveAt(index); owner.Chart?.Changed(); }
        public void RemoveRange(int index, int count) { Items.RemoveRange(index, count); owner.Chart?.Changed(); }
        public void Clear() { Items.Clear(); owner.Chart?.Changed(); }
        public int IndexOf(SeriesPoint point) => Items.IndexOf(point);

        public IEnumerator<SeriesPoint> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class SeriesCollection : ChartCollection<Series, ISeries>
    {
        public Series this[string name]
        {
            get
            {
                foreach (Series s in Items) if (s.Name == name) return s;
                return null;
            }
        }
    }
}
