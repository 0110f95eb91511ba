/*
 * Handles price callbacks from the API connection for the code held in _MODEL_CODE_INFO, plus the
 * chart display options of this index page. The first, non-real-time response fills the info grid
 * and then registers the page for real-time INDEX updates; later real-time pushes add candles to
 * the chart only once bReceive_Chart_Index is true. The check-box handlers share one pattern:
 * collect the chart series whose name contains a marker string, set their visibility from the box,
 * and call AxisYViewChange on the stock series when anything matched. Other handlers toggle angle
 * text annotations by their string Tag, fold the indicator table column, and dispose designer
 * components.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Controls;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraCharts;
using DevExpress.Charts.Native;
using renrirel.Structs;

namespace renrirel.Page
{
    public partial class Page_Content_Index : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// API한테서 종목 데이터를 받았을 경우
        /// </summary>
        public void CallBack_ReceivePrices(CODE_INFO codeinfo, Boolean bReal)
        {
            // Callbacks whose code differs from the model's current code are dropped with no
            // effect, so data for other codes never reaches the grid or the chart.
            if (this._MODEL_CODE_INFO.CODE == codeinfo.code)
            {
                // bReal false is treated as the one-off price response and true as a real-time
                // push; the two branches never both run for one call.
                if (bReal == false)
                {
                    // The received flag is set before the grid update and the real-time
                    // registration, so it is already true while they run.
                    this._MODEL_CODE_INFO.bReceive_Price = true;
                    this.UpdateDefaultInfoGrid(codeinfo);

                    // Registration for the INDEX real-time type is made only in the non-real-time
                    // branch, after the snapshot has been shown in the grid, and passes this
                    // control as the receiver.
                    this._Main._YConnect.RealRegister(GarneriaAPI.REALTYPE.INDEX, codeinfo.code, this);
                }
                else
                {
                    //chart 지표차트종목일 경우 - 차트 실시간 반영
                    if (this._MODEL_CODE_INFO.bReceive_Chart_Index == false) return;

                    // Real-time pushes are ignored until bReceive_Chart_Index is true, so no
                    // single candle is appended to the chart before that flag is set; the pushed
                    // codeinfo is handed over as it came in.
                    this.NextChartSingleCandle(codeinfo);
                }
            }


        }

        /// <summary>
        /// 해당 UserControl을 반환하는 메소드
        /// </summary>
        public Control GetControl()
        {
            // Returns the page itself, so callers that get it through the interface can place it
            // as an ordinary WinForms control.
            return this;
        }

        /// <summary>
        /// 일목 버튼 콜백 메소드
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            //일목 체크 버튼 활성화 & 기본 틱 세팅
            this.groupControl틱타입.Enabled = true;
            // Only enables the tick-type group and the D check button; nothing is checked or
            // loaded here.
            this.checkButton_D.Enabled = true;
            Console.WriteLine("");
        }

        /// <summary>
        /// 지표 테이블 - 폴딩 버튼 콜백 메소드
        /// </summary>
        private void simpleButton지표테이블폴딩버튼_Click(object sender, EventArgs e)
        {
            // All folding logic lives in Fold_Unfold_SubIndex_SelectGrid, which also updates this
            // button's arrow text.
            this.Fold_Unfold_SubIndex_SelectGrid();
        }

        /// <summary>
        /// 지표 테이블 - 폴딩 / 언폴딩 하는 메소드
        /// </summary>
        private void Fold_Unfold_SubIndex_SelectGrid()
        {

            // The SizeType of column 0 is the only fold state: Percent means folded, Absolute
            // means unfolded, and each call flips it, e.g. Percent/0 becomes Absolute/190 with "←"
            // and the next click returns it to Percent/0 with "→".
            if (tableLayoutPanel14.ColumnStyles[0].SizeType == SizeType.Percent)
            {
                tableLayoutPanel14.ColumnStyles[0].SizeType = SizeType.Absolute;
                // Unfolded, the column gets a fixed 190 pixels no matter how wide the panel is.
                tableLayoutPanel14.ColumnStyles[0].Width = 190;

                this.simpleButton지표테이블폴딩버튼.Text = "←";
            }
            else
            {
                tableLayoutPanel14.ColumnStyles[0].SizeType = SizeType.Percent;
                // Percent columns in a TableLayoutPanel share the remaining space by their
                // percentages, so a share of 0 gives this column no width and hides the table.
                tableLayoutPanel14.ColumnStyles[0].Width = 0;

                this.simpleButton지표테이블폴딩버튼.Text = "→";
            }
        }

        /// <summary>
        /// 각도(추세선) 설명 체크버튼 핸들러 메소드
        /// </summary>
        private void checkEdit각도설명_CheckedChanged(object sender, EventArgs e)
        {
            // The handler expects to be wired only to CheckEdit controls; any other sender leaves
            // chkSender null when Checked is read.
            CheckEdit chkSender = sender as CheckEdit;
            // The marker is searched inside each annotation's Tag text, so tags that hold extra
            // text around it still match.
            String strIdentifier = "IfTrendLineAnglePoint";

            // ToArray takes a snapshot of the repository, so the loop walks a fixed set of
            // annotations even though it changes their properties.
            foreach (Annotation objAnnotation in this.chartControl차트.AnnotationRepository.ToArray())
            {
                // The exact type is compared, so classes derived from TextAnnotation are skipped.
                if (objAnnotation.GetType() == typeof(TextAnnotation))
                {
                    // Annotations with no Tag, or with a Tag that is not a String, are passed over
                    // instead of being cast, so they never throw here.
                    if ((objAnnotation as TextAnnotation).Tag != null)
                    {
                        if ((objAnnotation as TextAnnotation).Tag.GetType() == typeof(String))
                        {
                            if (((objAnnotation as TextAnnotation).Tag as String).Contains(strIdentifier) == true)
                            {
                                // Only visibility changes; matching annotations stay in the
                                // repository and reappear when the box is checked again.
                                objAnnotation.Visible = chkSender.Checked;
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// 기준각 체크버튼 핸들러 메소드
        /// </summary>
        private void checkEdit기준각_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chkSender = (sender as CheckEdit);

            // Series are chosen by a case-sensitive substring match on Name, so every series whose
            // name contains the marker, wherever it appears, is toggled together.
            ISeries[] chartSeriesCollection = this.chartControl차트.Series.Where(x => x.Name.Contains("levelStandAngleIfTrendLine")).ToArray();
            // Each matched series is set to the box's state directly, not flipped, so repeated
            // events leave the same result.
            foreach (Series objSeries in chartSeriesCollection) (objSeries as Series).Visible = chkSender.Checked;
            // The axis refresh runs only when at least one series matched; with no match the chart
            // is left untouched.
            if (chartSeriesCollection.Length > 0) this.chartControl차트.AxisYViewChange(this._MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// 대체선 체크버튼 핸들러 메소드
        /// </summary>
        private void checkEdit대체선_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chkSender = (sender as CheckEdit);

            // Same pattern as the standard-angle box, keyed by its own marker string.
            ISeries[] chartSeriesCollection = this.chartControl차트.Series.Where(x => x.Name.Contains("InsteadStandAngleIfTrendLine")).ToArray();
            foreach (Series objSeries in chartSeriesCollection) (objSeries as Series).Visible = chkSender.Checked;
            if (chartSeriesCollection.Length > 0) this.chartControl차트.AxisYViewChange(this._MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// Level 01 체크버튼 핸들러 메소드
        /// </summary>
        private void checkEditLv01_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chkSender = (sender as CheckEdit);

            // "level01" also appears inside any longer name that begins with it, so such series
            // are switched with this box too.
            ISeries[] chartSeriesCollection = this.chartControl차트.Series.Where(x => x.Name.Contains("level01")).ToArray();
            foreach (Series objSeries in chartSeriesCollection) (objSeries as Series).Visible = chkSender.Checked;
            if (chartSeriesCollection.Length > 0) this.chartControl차트.AxisYViewChange(this._MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// Level 02 체크버튼 핸들러 메소드
        /// </summary>
        private void checkEditLv02_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chkSender = (sender as CheckEdit);

            // "level02" does not occur in "level2"-style names, so these two boxes act on separate
            // series.
            ISeries[] chartSeriesCollection = this.chartControl차트.Series.Where(x => x.Name.Contains("level02")).ToArray();
            foreach (Series objSeries in chartSeriesCollection) (objSeries as Series).Visible = chkSender.Checked;
            if (chartSeriesCollection.Length > 0) this.chartControl차트.AxisYViewChange(this._MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// Level 03 체크버튼 핸들러 메소드
        /// </summary>
        private void checkEditLv03_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chkSender = (sender as CheckEdit);

            // Matches every series name that contains "level03", whatever text surrounds it.
            ISeries[] chartSeriesCollection = this.chartControl차트.Series.Where(x => x.Name.Contains("level03")).ToArray();
            foreach (Series objSeries in chartSeriesCollection) (objSeries as Series).Visible = chkSender.Checked;
            if (chartSeriesCollection.Length > 0) this.chartControl차트.AxisYViewChange(this._MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// Level 04 체크버튼 핸들러 메소드
        /// </summary>
        private void checkEditLv04_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chkSender = (sender as CheckEdit);

            ISeries[] chartSeriesCollection = this.chartControl차트.Series.Where(x => x.Name.Contains("level04")).ToArray();
            foreach (Series objSeries in chartSeriesCollection) (objSeries as Series).Visible = chkSender.Checked;
            if (chartSeriesCollection.Length > 0) this.chartControl차트.AxisYViewChange(this._MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// Level 1 체크버튼 핸들러 메소드
        /// </summary>
        private void checkEditLv1_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chkSender = (sender as CheckEdit);

            // Example: a name holding "level10" contains "level1" and is toggled here, while
            // "level01" does not contain "level1" and is not.
            ISeries[] chartSeriesCollection = this.chartControl차트.Series.Where(x => x.Name.Contains("level1")).ToArray();
            foreach (Series objSeries in chartSeriesCollection) (objSeries as Series).Visible = chkSender.Checked;
            if (chartSeriesCollection.Length > 0) this.chartControl차트.AxisYViewChange(this._MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// Level 2 체크버튼 핸들러 메소드
        /// </summary>
        private void checkEditLv2_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chkSender = (sender as CheckEdit);

            // Any name containing "level2", such as one holding "level20", is toggled by this box.
            ISeries[] chartSeriesCollection = this.chartControl차트.Series.Where(x => x.Name.Contains("level2")).ToArray();
            foreach (Series objSeries in chartSeriesCollection) (objSeries as Series).Visible = chkSender.Checked;
            if (chartSeriesCollection.Length > 0) this.chartControl차트.AxisYViewChange(this._MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// Level 3 체크버튼 핸들러 메소드
        /// </summary>
        private void checkEditLv3_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chkSender = (sender as CheckEdit);

            ISeries[] chartSeriesCollection = this.chartControl차트.Series.Where(x => x.Name.Contains("level3")).ToArray();
            foreach (Series objSeries in chartSeriesCollection) (objSeries as Series).Visible = chkSender.Checked;
            if (chartSeriesCollection.Length > 0) this.chartControl차트.AxisYViewChange(this._MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// Level 40 체크버튼 핸들러 메소드
        /// </summary>
        private void checkEditLv40_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chkSender = (sender as CheckEdit);

            // "level40" also contains "level4", but no box here matches on "level4", so only this
            // box toggles these series.
            ISeries[] chartSeriesCollection = this.chartControl차트.Series.Where(x => x.Name.Contains("level40")).ToArray();
            foreach (Series objSeries in chartSeriesCollection) (objSeries as Series).Visible = chkSender.Checked;
            if (chartSeriesCollection.Length > 0) this.chartControl차트.AxisYViewChange(this._MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// 대 체크버튼 핸들러 메소드
        /// </summary>
        private void checkEdit대_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chkSender = (sender as CheckEdit);

            // Big, middle and small groups are told apart only by the "P_BIG", "P_MID" and "P_SMA"
            // fragments in series names.
            ISeries[] chartSeriesCollection = this.chartControl차트.Series.Where(x => x.Name.Contains("P_BIG")).ToArray();
            foreach (Series objSeries in chartSeriesCollection) (objSeries as Series).Visible = chkSender.Checked;
            if (chartSeriesCollection.Length > 0) this.chartControl차트.AxisYViewChange(this._MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// 중 체크버튼 핸들러 메소드
        /// </summary>
        private void checkEdit중_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chkSender = (sender as CheckEdit);

            // Matches every series name that contains "P_MID".
            ISeries[] chartSeriesCollection = this.chartControl차트.Series.Where(x => x.Name.Contains("P_MID")).ToArray();
            foreach (Series objSeries in chartSeriesCollection) (objSeries as Series).Visible = chkSender.Checked;
            if (chartSeriesCollection.Length > 0) this.chartControl차트.AxisYViewChange(this._MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// 소 체크버튼 핸들러 메소드
        /// </summary>
        private void checkEdit소_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chkSender = (sender as CheckEdit);

            // Matches every series name that contains "P_SMA".
            ISeries[] chartSeriesCollection = this.chartControl차트.Series.Where(x => x.Name.Contains("P_SMA")).ToArray();
            foreach (Series objSeries in chartSeriesCollection) (objSeries as Series).Visible = chkSender.Checked;
            if (chartSeriesCollection.Length > 0) this.chartControl차트.AxisYViewChange(this._MODEL_CODE_INFO.SERIES_STOCK, true);
        }


        /// <summary>
        /// 거래량 5 체크버튼 핸들러 메소드
        /// </summary>
        private void checkEditD5_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chkSender = (sender as CheckEdit);

            // "D5" is found inside any longer name that holds it, e.g. one containing "D50", so
            // such a series follows this box as well.
            ISeries[] chartSeriesCollection = this.chartControl차트.Series.Where(x => x.Name.Contains("D5")).ToArray();
            foreach (Series objSeries in chartSeriesCollection) (objSeries as Series).Visible = chkSender.Checked;
            if (chartSeriesCollection.Length > 0) this.chartControl차트.AxisYViewChange(this._MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// 거래량 10 체크버튼 핸들러 메소드
        /// </summary>
        private void checkEditD10_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chkSender = (sender as CheckEdit);

            // "D10" does not occur in "D120" or "D240", so this box leaves those series alone.
            ISeries[] chartSeriesCollection = this.chartControl차트.Series.Where(x => x.Name.Contains("D10")).ToArray();
            foreach (Series objSeries in chartSeriesCollection) (objSeries as Series).Visible = chkSender.Checked;
            if (chartSeriesCollection.Length > 0) this.chartControl차트.AxisYViewChange(this._MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// 거래량 20 체크버튼 핸들러 메소드
        /// </summary>
        private void checkEditD20_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chkSender = (sender as CheckEdit);

            // "D120" does not contain "D20" (the characters are D,1,2,0), so the 20 and 120 boxes
            // stay independent.
            ISeries[] chartSeriesCollection = this.chartControl차트.Series.Where(x => x.Name.Contains("D20")).ToArray();
            foreach (Series objSeries in chartSeriesCollection) (objSeries as Series).Visible = chkSender.Checked;
            if (chartSeriesCollection.Length > 0) this.chartControl차트.AxisYViewChange(this._MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// 거래량 60 체크버튼 핸들러 메소드
        /// </summary>
        private void checkEditD60_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chkSender = (sender as CheckEdit);

            ISeries[] chartSeriesCollection = this.chartControl차트.Series.Where(x => x.Name.Contains("D60")).ToArray();
            foreach (Series objSeries in chartSeriesCollection) (objSeries as Series).Visible = chkSender.Checked;
            if (chartSeriesCollection.Length > 0) this.chartControl차트.AxisYViewChange(this._MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// 거래량 120 체크버튼 핸들러 메소드
        /// </summary>
        private void checkEditD120_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chkSender = (sender as CheckEdit);

            // Matches names containing "D120"; the 20 box does not reach these.
            ISeries[] chartSeriesCollection = this.chartControl차트.Series.Where(x => x.Name.Contains("D120")).ToArray();
            foreach (Series objSeries in chartSeriesCollection) (objSeries as Series).Visible = chkSender.Checked;
            if (chartSeriesCollection.Length > 0) this.chartControl차트.AxisYViewChange(this._MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// 거래량 240 체크버튼 핸들러 메소드
        /// </summary>
        private void checkEditD240_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chkSender = (sender as CheckEdit);

            // Matches names containing "D240"; "D24" alone would not be enough to match.
            ISeries[] chartSeriesCollection = this.chartControl차트.Series.Where(x => x.Name.Contains("D240")).ToArray();
            foreach (Series objSeries in chartSeriesCollection) (objSeries as Series).Visible = chkSender.Checked;
            if (chartSeriesCollection.Length > 0) this.chartControl차트.AxisYViewChange(this._MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// 사용 중인 모든 리소스를 정리하는 메소드
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose, and only when it
            // exists; finalizer calls skip it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base dispose always runs, whether or not components was present.
            base.Dispose(disposing);
        }
    }
}
