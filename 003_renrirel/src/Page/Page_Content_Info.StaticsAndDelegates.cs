/*
 * Holds static click state shared by every instance of this partial user control, starting as NaN
 * and null, and declares an empty nested class and two delegate signatures.
 */
using System;
using System.Windows.Forms;
using renrirel.Structs;

namespace renrirel.Page
{
    public partial class Page_Content_Info : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// NaN means no value is stored; test it with double.IsNaN, because NaN never equals
        /// itself.
        /// </summary>
        private static double _clickedValue = double.NaN;
        private static String _clickedArgument = null;

        public class QueueTick
        {
            public QueueTick()
            {
            }
        }

        #region DELEGATE

        public delegate void CustomAxisYLabelChangeExDelegate();

        #endregion

        #region Delegate UpdateDefaultInfoGrid

        private delegate void UpdateDefaultInfoGridDelegate(CODE_INFO codeinfo);

        #endregion
    }
}
