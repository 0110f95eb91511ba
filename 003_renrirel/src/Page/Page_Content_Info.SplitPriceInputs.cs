/*
 * Recalculates the split prices and redraws the split chart and grid whenever a split input
 * changes, then locks or unlocks the split gauge and view to match the result. Each input handler
 * writes its new value into _MODEL_RESULT_INFO before calling SetCalculatedSplitPrice. For a "D"
 * chart type, that method first applies any recommended count and offset, then runs MAKE_RESULT
 * and reloads split info on the Noti and SplitAsk pages. ChartInitialize resets the chart and, for
 * any other chart type, shows the split view locked.
 */
using CommonControlLibrary;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using renrirel.Libs;
using renrirel.Structs;
using Newtonsoft.Json;
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;


namespace renrirel.Page
{
    /// <summary>
    /// 
    /// ======================================================= 분할가격계산, 분석테이블..
    ///  
    ///  _MODEL_CODE_INFO , _MODEL_RESULT_INFO -> this 로 연결됨 
    ///  
    ///  - SetCalculatedSplitPrice()  -> 계산과 차트 그리기
    ///  !계산 : SetResult_GRID(), SetResult_CHART() 
    ///  
    /// 
    /// 
    /// >  분할개수 계산하기 : _MODEL_RESULT_INFO.MAKE_RESULT() 
    /// ======================================================= 
    /// </summary>
    public partial class Page_Content_Info : UserControl, ICanReceive_YOAData
    {

        #region 내부적으로만 사용되는 정보
        private void SetCalculatedSplitPrice()
        {

            bool 유효분할 = false;
            // With no stock series, nothing is recalculated or relocked, and the Y axis is not
            // refreshed.
            if (_MODEL_CODE_INFO.SERIES_STOCK.Count == 0) return;
            if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "D") // 일봉인 경우만 
            {
                // The recommended count overrides whatever the gauge set, so it must be applied
                // before MAKE_RESULT reads SPLIT_COUNT.
                if (_MODEL_RESULT_INFO.USE_RECOMMEND_SPLIT_COUNT)
                {
                    _MODEL_RESULT_INFO.SPLIT_COUNT = _MODEL_RESULT_INFO.RECOMMEND_SPLIT_COUNT;
                }

                if (_MODEL_RESULT_INFO.USE_RECOMMEND_OFFSET)
                {
                    // The offset is |상승베타| clamped to 2..10 and then rounded. For example, -3.6
                    // gives 3.6, which rounds to 4, and 12.4 is clamped to 10. Both offsets
                    // receive the same value.
                    double val = Math.Abs(_MODEL_RESULT_INFO.상승베타);
                    if (val < 2) val = 2;
                    else if (val > 10) val = 10;
                    val = Math.Round(val);
                    _MODEL_RESULT_INFO.SPLIT_PAIR_OFFSET = val;
                    _MODEL_RESULT_INFO.SPLIT_OFFSET = val;
                }
                // MAKE_RESULT's return value decides the lock state below. For chart types other
                // than "D", 유효분할 stays false, so the else branch runs.
                유효분할 = _MODEL_RESULT_INFO.MAKE_RESULT(_MODEL_CHECK_DATA);
                _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Noti.분할정보불러오기();
                _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_SplitAsk.분할정보불러오기();

                // The chart and grid are redrawn only after the other pages reload, all from the
                // same result.
                SetResult_CHART();
                SetResult_GRID();
            }


            // A valid split requires both a calculable price and a true MAKE_RESULT. Only this
            // branch clears SPLIT_LOCK.
            if (!_MODEL_RESULT_INFO.cant_calculate_split_price & 유효분할) // 정상작동
            {
                SetRisk();
                SplitGauageLockMode(false);
                SplitViewLockMode(false);
                _MODEL_RESULT_INFO.SPLIT_LOCK = false;
            }
            else
            {
                // The split was calculable but MAKE_RESULT returned false, so only the view is
                // locked and the gauge state is left unchanged.
                if (!_MODEL_RESULT_INFO.cant_calculate_split_price)
                {
                    SplitViewLockMode(true);
                }
                else
                {
                    // 분할불가 
                    SplitGauageLockMode(false);
                    SplitViewLockMode(true);
                }
            }

            // This runs on every path after the early return, including for chart types other than
            // "D".
            chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
        }
        #endregion



        #region SET디자인
        private void CAL시장강도_ValueChange(object sender, EventArgs e)
        {
            object oldObject = ((ChangingEventArgs)e).NewValue;
            object newObject = ((ChangingEventArgs)e).OldValue;
            if (oldObject != null && newObject != oldObject)
            {
                // val is the incoming NewValue, and SPLIT_COUNT is its tenth by integer division,
                // so 57 gives 5.
                int val = (int)oldObject;
                _MODEL_RESULT_INFO.SPLIT_COUNT = (val / 10);
                trackBar시장강도.Value = val;
                SetCalculatedSplitPrice();
            }
        }
        private void CAL지표목록_CellValueChange(object sender, CellValueChangedEventArgs e)
        {
            // Only the indexUse checkbox column triggers recalculation; edits to other columns are
            // ignored.
            if (e.Column.FieldName == "indexUse")
            {
                GridView view = sender as GridView;
                bool value = (bool)e.Value;
                INDEX_INFO info = view.GetRow(e.RowHandle) as INDEX_INFO;
                info.indexUse = value;
                SetCalculatedSplitPrice();
            }
        }
        private void CAL분할가이격율_TextChanged(object sender, EventArgs e)
        {
            object oldObject = ((SpinEdit)sender).OldEditValue;
            object newObject = ((SpinEdit)sender).EditValue;
            if (newObject != oldObject)
            {
                // The spin edit's text is parsed with ATOL and stored as the offset before
                // recalculating.
                _MODEL_RESULT_INFO.SPLIT_OFFSET = CommonControlLibrary.Utils.ATOL(newObject.ToString());
                SetCalculatedSplitPrice();
            }
        }
        private void CAL균등분할율_TextChanged(object sender, EventArgs e)
        {
            object oldObject = ((SpinEdit)sender).OldEditValue;
            object newObject = ((SpinEdit)sender).EditValue;
            if (newObject != oldObject)
            {
                // Same flow as the split offset handler, but this one writes SPLIT_PAIR_OFFSET.
                _MODEL_RESULT_INFO.SPLIT_PAIR_OFFSET = CommonControlLibrary.Utils.ATOL(newObject.ToString());
                SetCalculatedSplitPrice();
            }
        }
        #endregion




        #region 차트차트 

        private void ChartInitialize()
        {
            // 차트 조건 초기화 
            // 보조Y축 그룹핑
            chartControl차트.Initialize();
            // The market secondary Y axis is shown only for a "D" chart type with index inflection
            // points enabled in settings.
            chartControl차트.SecondaryAxesYVisibility("Secondary_AxisY_Market", (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "D" && _Main._PageSub_Setting.Get지수변곡점Visible()) ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False);
            // 분할조건 표시 
            if (_MODEL_CODE_INFO.SELECT_CHART_TYPE != "D")
            {
                SplitGauageLockMode(false);
                SplitViewLockMode(true);
            }


            DevExpress.XtraCharts.XYDiagram xyDiagram = diagram;
            // A 5-axis-unit end margin on both the whole range and the visual range leaves space
            // to the right of the last point.
            xyDiagram.AxisX.WholeRange.SideMarginSizeUnit = DevExpress.XtraCharts.SideMarginSizeUnit.AxisUnit;
            xyDiagram.AxisX.WholeRange.EndSideMargin = 5;
            xyDiagram.AxisX.VisualRange.SideMarginSizeUnit = DevExpress.XtraCharts.SideMarginSizeUnit.AxisUnit;
            xyDiagram.AxisX.VisualRange.EndSideMargin = 5;



        }


        #endregion


    }





}
