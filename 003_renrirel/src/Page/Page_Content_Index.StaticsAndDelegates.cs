/*
 * Holds static click state and two delegate types for the index page control. Because the click
 * fields are static, every instance of the control shares them.
 */
using DevExpress.Charts.Native;
using DevExpress.Utils;
using DevExpress.Utils.Imaging;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Designer;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using renrirel.Model;
using renrirel.Structs;
using System.Timers;
using System.Windows.Forms;
using WinFormAnimation;

namespace renrirel.Page
{
    public partial class Page_Content_Index : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// NaN means no value has been stored yet. Check it with double.IsNaN, because NaN never
        /// compares equal to itself.
        /// </summary>
        private static double _clickedValue = double.NaN;
        /// <summary>
        /// Stays null until an argument is stored.
        /// </summary>
        private static string _clickedArgument = null;

        public delegate void CustomAxisYLabelChangeExDelegate();
        /// <summary>
        /// Matches any void method that takes one CODE_INFO.
        /// </summary>
        private delegate void UpdateDefaultInfoGridDelegate(CODE_INFO codeinfo);
    }
}
