// Stand-in for DevExpress: the DevExpress.Data enums the grid uses.
namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    public enum CacheRowValuesMode { CacheAll, Disabled }
}
