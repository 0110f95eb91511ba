using System.ComponentModel;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace renrirel.Libs
{
    /// <summary>
    /// The order book's grid: a GridControl that paints double-buffered, because its rows are
    /// repainted on every real-time quote.
    /// </summary>
    public class CustomGrid : GridControl
    {
        public CustomGrid()
        {
            DoubleBuffered = true;
        }
    }

    /// <summary>
    /// The order book's view: a GridView that keeps no focused-row highlight, so a quote row never
    /// stays marked after a click.
    /// </summary>
    public class CustomGridView : GridView
    {
        public CustomGridView()
        {
            OptionsSelection.EnableAppearanceFocusedRow = false;
            OptionsSelection.EnableAppearanceFocusedCell = false;
        }
    }

    /// <summary>
    /// The fill alert of the order page. The real AlertControl has no per-message colour; this
    /// subclass is where the program got its <c>Show(owner, caption, text, image, color)</c>
    /// (red for buys, blue for sells). The stand-in's AlertControl already takes that colour, so
    /// here it only keeps the program's type.
    /// </summary>
    public class CustomAlertControl : AlertControl
    {
        public CustomAlertControl(IContainer container) : base(container)
        {
        }
    }
}
