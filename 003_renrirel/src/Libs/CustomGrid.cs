using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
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
    /// The fill alert: an AlertControl whose pop-up can take a back colour per message (red for
    /// buys, blue for sells).
    /// </summary>
    public class CustomAlertControl : AlertControl
    {
        private Color? _nextColor;

        public CustomAlertControl(IContainer container) : base(container)
        {
            BeforeFormShow += (s, e) =>
            {
                if (_nextColor.HasValue)
                    e.AlertForm.BackColor = _nextColor.Value;
                _nextColor = null;
            };
        }

        public void Show(Form owner, string caption, string text, Image image, Color color)
        {
            _nextColor = color;
            Show(owner, caption, text, image);
        }
    }
}
