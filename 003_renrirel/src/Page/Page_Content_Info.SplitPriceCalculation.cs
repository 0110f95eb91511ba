/*
 * Builds a list of candidate prices below the current price for staged buying, and updates the
 * split-analysis panel of the info page. CalculateSplitPrice runs only for daily charts. It draws
 * candidates from valuation-ratio steps, Bollinger bands, disparity, moving averages, high-volume
 * price levels and past peaks and troughs. Each candidate goes to _MODEL_RESULT_INFO.AddSplitPrice
 * under an INDEX_NAME tag, and intermediate values are logged through
 * _MODEL_CHECK_DATA.AddCheckData. The other methods share the same _MODEL_RESULT_INFO: SetRisk
 * turns the first grid row's misuinfo into risk flags, a traffic-light image and a text;
 * SplitViewLockMode shows either an unavailable state or the split count; SetBetaValueByOption
 * copies one of eight beta sets into labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using renrirel.Structs;
using DevExpress.XtraBars.Docking2010;
using CommonControlLibrary;

namespace renrirel.Page
{
    public partial class Page_Content_Info : UserControl, ICanReceive_YOAData
    {
        

        #region Pivate Method

        /// <summary>
        /// Writes the inverse of status to both SPLIT_LOCK and the Enabled state of the
        /// market-strength track bar and the two split-rate spinners. Passing true therefore
        /// disables the three controls and sets SPLIT_LOCK to false, and passing false does the
        /// reverse.
        /// </summary>
        private void SplitGauageLockMode(bool status)
        {
            _MODEL_RESULT_INFO.SPLIT_LOCK = !status;
            trackBar시장강도.Enabled = !status;
            numericUpDown분할가이격율.Enabled = !status;
            numericUpDown균등분할율.Enabled = !status;
        }

        /// <summary>
        /// 뷰에 표시된 분할 분석 컨트롤 값 설정
        /// </summary>
        /// <param name="status"></param>
        private void SplitViewLockMode(bool status)
        {
            // True puts the panel into the unavailable state. The risk text asks for the daily
            // chart when another chart type is selected, or says no split price can be computed
            // when a daily chart is already selected. The gauge, the market-strength comment and
            // the risk label are then reset.
            if (status)
            {
                if (_MODEL_CODE_INFO.SELECT_CHART_TYPE != "D")
                    this._MODEL_RESULT_INFO.RISKTEXT = "분할가 계산은 일봉차트를 확인하세요";
                else
                    this._MODEL_RESULT_INFO.RISKTEXT = "분할가를 산출할 수 없습니다.";
                circularProgressBar분할.Text = $"분석불가";
                circularProgressBar분할.Value = 0;
                labelControl시장강도커멘트.Text = $"0";
                labelControl위험도.Text = "";
            }
            else
            {
                // The gauge colour steps down by SPLIT_COUNT: above 8, above 6, above 4, above 2,
                // otherwise sky blue. For example, 5 splits falls to the above-4 branch and shows
                // DimGray.
                if (_MODEL_RESULT_INFO.SPLIT_COUNT > 8) circularProgressBar분할.ForeColor = System.Drawing.Color.FromArgb(252, 81, 133);
                else if (_MODEL_RESULT_INFO.SPLIT_COUNT > 6) circularProgressBar분할.ForeColor = System.Drawing.Color.LightCoral;
                else if (_MODEL_RESULT_INFO.SPLIT_COUNT > 4) circularProgressBar분할.ForeColor = System.Drawing.Color.DimGray;
                else if (_MODEL_RESULT_INFO.SPLIT_COUNT > 2) circularProgressBar분할.ForeColor = System.Drawing.Color.DodgerBlue;
                else circularProgressBar분할.ForeColor = System.Drawing.Color.SkyBlue;

                circularProgressBar분할.Text = $"{_MODEL_RESULT_INFO.SPLIT_COUNT}분할\n분석";
                // The gauge value is ten per split, so 5 splits gives a value of 50, matching the
                // "5분할" text above it.
                circularProgressBar분할.Value = _MODEL_RESULT_INFO.SPLIT_COUNT * 10;
                // The comment label shows RECOMMEND_SPLIT_COUNT, a separate field from the
                // SPLIT_COUNT drawn in the gauge.
                labelControl시장강도커멘트.Text = _MODEL_RESULT_INFO.RECOMMEND_SPLIT_COUNT.ToString();
            }
        }

        /// <summary>
        /// Reads risk from the first grid row only. With no rows or a zero misuinfo, nothing is
        /// touched, so earlier flags, image and text stay as they were.
        /// </summary>
        private void SetRisk()
        {
            if (this.gridDefaultInfos.Count > 0 && this.gridDefaultInfos[0].misuinfo != 0)
            {
                // Flags are reset first because the checks below only ever set them to true.
                this._MODEL_RESULT_INFO.RISKINIT();
                // Subtracts a 10-point base from misuinfo; for example, misuinfo 70 gives risk 60.
                var risk = this.gridDefaultInfos[0].misuinfo - 10; // 미수잔액을 고려한 리스크임 1~3일까지는 10%를 기준으로 시작

                // The flag checks are cumulative rather than exclusive: risk 60 sets 안정, 주의 and 위험
                // but leaves 고위험 false. A risk of zero or below, such as misuinfo 5 giving -5,
                // sets no flag, yet it still falls into the 안정 display branch further down.
                if (risk > 0)
                {
                    this._MODEL_RESULT_INFO.RISK_안정 = true;
                }

                if (risk >= 25)
                {
                    this._MODEL_RESULT_INFO.RISK_주의 = true;
                }

                if (risk >= 50)
                {
                    this._MODEL_RESULT_INFO.RISK_위험 = true;
                }

                if (risk >= 75)
                {
                    this._MODEL_RESULT_INFO.RISK_고위험 = true;
                }

                // The display picks exactly one band using the same 25/50/75 cut points. Risk 60
                // therefore shows signal3 with the 위험 label, its colour and its text.
                if (risk < 25)
                {
                    panel신호등.BackgroundImage = Properties.Resources.signal1;
                    labelControl위험도.Text = "안정";
                    labelControl위험도.ForeColor = System.Drawing.Color.FromArgb(0x0052AD5A);
                    this._MODEL_RESULT_INFO.RISKTEXT = "분할매수 후 수익전환 가능성 높음";
                }
                else if (risk < 50)
                {
                    panel신호등.BackgroundImage = Properties.Resources.signal2;
                    labelControl위험도.Text = "주의";
                    labelControl위험도.ForeColor = System.Drawing.Color.FromArgb(0x00FFC001);
                    this._MODEL_RESULT_INFO.RISKTEXT = "분할매수 후 수익전환 가능성 존재";
                }
                else if (risk < 75)
                {
                    panel신호등.BackgroundImage = Properties.Resources.signal3;
                    labelControl위험도.Text = "위험";
                    labelControl위험도.ForeColor = System.Drawing.Color.FromArgb(0x00FF7F28);
                    this._MODEL_RESULT_INFO.RISKTEXT = "분할매수 및 손절가 관리 필요";
                }
                else
                {
                    panel신호등.BackgroundImage = Properties.Resources.signal4;
                    labelControl위험도.Text = "고위험";
                    labelControl위험도.ForeColor = System.Drawing.Color.FromArgb(0x00E74242);
                    this._MODEL_RESULT_INFO.RISKTEXT = "분할매수 후 손절가 엄수";
                }

                // Refresh repaints the panel immediately so the new background image appears.
                panel신호등.Refresh();
            }
        }

        /// <summary>
        /// Copies one of eight beta sets into the five labels according to the combo box index: 0
        /// to 3 map to the plain, 2, 3 and 4 sets, and 4 to 7 map to non1 to non4. Any other index,
        /// including -1 when nothing is selected, leaves the labels unchanged. Numbers are shown
        /// with two decimals, so 0.876 appears as 0.88.
        /// </summary>
        private void SetBetaValueByOption()
        {
            if (comboBoxEdit베타옵션.SelectedIndex == 0)
            {
                labelControl시장방향.Text = this._MODEL_RESULT_INFO.시장방향TEXT;
                labelControl시장베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.시장베타);
                labelControl상승베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.상승베타);
                labelControl하락베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.하락베타);
                labelControl종합베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.종합베타);
            }
            else if (comboBoxEdit베타옵션.SelectedIndex == 1)
            {
                labelControl시장방향.Text = this._MODEL_RESULT_INFO.시장방향TEXT2;
                labelControl시장베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.시장베타2);
                labelControl상승베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.상승베타2);
                labelControl하락베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.하락베타2);
                labelControl종합베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.종합베타2);
            }
            else if (comboBoxEdit베타옵션.SelectedIndex == 2)
            {
                labelControl시장방향.Text = this._MODEL_RESULT_INFO.시장방향TEXT3;
                labelControl시장베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.시장베타3);
                labelControl상승베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.상승베타3);
                labelControl하락베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.하락베타3);
                labelControl종합베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.종합베타3);
            }
            else if (comboBoxEdit베타옵션.SelectedIndex == 3)
            {
                labelControl시장방향.Text = this._MODEL_RESULT_INFO.시장방향TEXT4;
                labelControl시장베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.시장베타4);
                labelControl상승베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.상승베타4);
                labelControl하락베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.하락베타4);
                labelControl종합베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.종합베타4);
            }
            else if (comboBoxEdit베타옵션.SelectedIndex == 4)
            {
                labelControl시장방향.Text = this._MODEL_RESULT_INFO.시장방향TEXTnon1;
                labelControl시장베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.시장베타non1);
                labelControl상승베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.상승베타non1);
                labelControl하락베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.하락베타non1);
                labelControl종합베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.종합베타non1);
            }
            else if (comboBoxEdit베타옵션.SelectedIndex == 5)
            {
                labelControl시장방향.Text = this._MODEL_RESULT_INFO.시장방향TEXTnon2;
                labelControl시장베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.시장베타non2);
                labelControl상승베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.상승베타non2);
                labelControl하락베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.하락베타non2);
                labelControl종합베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.종합베타non2);
            }
            else if (comboBoxEdit베타옵션.SelectedIndex == 6)
            {
                labelControl시장방향.Text = this._MODEL_RESULT_INFO.시장방향TEXTnon3;
                labelControl시장베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.시장베타non3);
                labelControl상승베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.상승베타non3);
                labelControl하락베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.하락베타non3);
                labelControl종합베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.종합베타non3);
            }
            else if (comboBoxEdit베타옵션.SelectedIndex == 7)
            {
                labelControl시장방향.Text = this._MODEL_RESULT_INFO.시장방향TEXTnon4;
                labelControl시장베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.시장베타non4);
                labelControl상승베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.상승베타non4);
                labelControl하락베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.하락베타non4);
                labelControl종합베타.Text = string.Format("{0:F2}", this._MODEL_RESULT_INFO.종합베타non4);
            }
        }


        /// <summary>
        /// Fills _MODEL_RESULT_INFO with split-price candidates through AddSplitPrice, tagging each
        /// with its INDEX_NAME source. It reads CURR_PRICE, the valuation widths and rates, the
        /// market used for tick rounding, and the indicator lists and price series of
        /// _MODEL_CODE_INFO. Along the way it logs intermediate values to _MODEL_CHECK_DATA for
        /// inspection.
        /// </summary>
        private void CalculateSplitPrice()
        {
            // Only daily charts are processed; for any other chart type, no candidate is added and
            // nothing is logged.
            if (_MODEL_CODE_INFO.SELECT_CHART_TYPE != "D") return;

            List<double> PER계산분할가SERIES = new List<double>();
            List<double> PBR계산분할가SERIES = new List<double>();
            List<double> ROA계산분할가SERIES = new List<double>();
            List<double> ROE계산분할가SERIES = new List<double>();
            List<double> GT적정가계산분할가Series = new List<double>();

            // 5개분데이터 출력
            for (int 추가분 = 1; 추가분 <= 5; 추가분++)
            {
                // 가치평가 기반 분할가
                var PER계산분할 = (_MODEL_RESULT_INFO.CURR_PRICE - (_MODEL_RESULT_INFO.PER폭 * 추가분));
                // Step k lowers the current price by k times the width. With CURR_PRICE 10000 and
                // PBR폭 200, k = 1..5 gives 9800, 9600, 9400, 9200, 9000. The PER line above works
                // the same way with PER폭.
                var PBR계산분할 = (_MODEL_RESULT_INFO.CURR_PRICE - (_MODEL_RESULT_INFO.PBR폭 * 추가분));
                // The ROA and ROE values scale the PBR and PER step prices by a rate. For example,
                // a ROA폭율 of 0.9 turns 9800 into 8820, and a ROE폭율 of 0.9 turns a PER step of 9600
                // into 8640.
                var ROA계산분할 = PBR계산분할 * _MODEL_RESULT_INFO.ROA폭율;
                var ROE계산분할 = PER계산분할 * _MODEL_RESULT_INFO.ROE폭율;
                // The combined value averages the four unrounded step prices; with the numbers
                // above, (9800 + 9600 + 8820 + 8640) / 4 = 9215. Tick rounding is applied only
                // when each value is stored in its series.
                var GT적정가POW = Enumerable.Average(new[] { PER계산분할, PBR계산분할, ROA계산분할, ROE계산분할 });

                PER계산분할가SERIES.Add(PER계산분할.MakeTickPrice(_MODEL_RESULT_INFO.market));
                PBR계산분할가SERIES.Add(PBR계산분할.MakeTickPrice(_MODEL_RESULT_INFO.market));
                ROA계산분할가SERIES.Add(ROA계산분할.MakeTickPrice(_MODEL_RESULT_INFO.market));
                ROE계산분할가SERIES.Add(ROE계산분할.MakeTickPrice(_MODEL_RESULT_INFO.market));
                GT적정가계산분할가Series.Add(GT적정가POW.MakeTickPrice(_MODEL_RESULT_INFO.market));
            }
            // All five series are logged in full before any filtering, so the check data can hold
            // values at or above the current price, or not above zero.
            _MODEL_CHECK_DATA.AddCheckData("PER계산분할가", "", PER계산분할가SERIES.ToArray());
            _MODEL_CHECK_DATA.AddCheckData("PBR계산분할가", "", PBR계산분할가SERIES.ToArray());
            _MODEL_CHECK_DATA.AddCheckData("ROA계산분할가", "", ROA계산분할가SERIES.ToArray());
            _MODEL_CHECK_DATA.AddCheckData("ROE계산분할가", "", ROE계산분할가SERIES.ToArray());
            _MODEL_CHECK_DATA.AddCheckData("GT가치계산분할가", "", GT적정가계산분할가Series.ToArray());


            // A ratio family is used only when its ratio is non-zero. Each step price must lie
            // strictly between 0 and CURR_PRICE to be added, so steps that reach zero or below are
            // dropped.
            if (_MODEL_RESULT_INFO.ROE != 0)
            {
                // ROE 플젝 - ROE_PROJECTION
                for (int i = 0; i < ROE계산분할가SERIES.Count; i++)
                {
                    if (ROE계산분할가SERIES[i] < _MODEL_RESULT_INFO.CURR_PRICE
                        && 0 < ROE계산분할가SERIES[i])
                        _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.ROE, ROE계산분할가SERIES[i].MakeTickPrice(_MODEL_RESULT_INFO.market));
                }
            }
            // Same rule as the ROE block, keyed on ROA and the PBR-based series.
            if (_MODEL_RESULT_INFO.ROA != 0)
            {
                // ROA 플젝 - ROA_PROJECTION
                for (int i = 0; i < ROA계산분할가SERIES.Count; i++)
                {
                    if (ROA계산분할가SERIES[i] < _MODEL_RESULT_INFO.CURR_PRICE
                        && 0 < ROA계산분할가SERIES[i])
                        _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.ROA, ROA계산분할가SERIES[i].MakeTickPrice(_MODEL_RESULT_INFO.market));
                }
            }
            // Same rule again, keyed on PER.
            if (_MODEL_RESULT_INFO.PER != 0)
            {
                // PER 플젝 - PER_PROJECTION
                for (int i = 0; i < PER계산분할가SERIES.Count; i++)
                {
                    if (PER계산분할가SERIES[i] < _MODEL_RESULT_INFO.CURR_PRICE
                        && 0 < PER계산분할가SERIES[i])
                        _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.PER, PER계산분할가SERIES[i].MakeTickPrice(_MODEL_RESULT_INFO.market));
                }
            }
            // Same rule again, keyed on PBR.
            if (_MODEL_RESULT_INFO.PBR != 0)
            {
                // PBR 플젝 - PBR_PROJECTION
                for (int i = 0; i < PBR계산분할가SERIES.Count; i++)
                {
                    if (PBR계산분할가SERIES[i] < _MODEL_RESULT_INFO.CURR_PRICE
                        && 0 < PBR계산분할가SERIES[i])
                        _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.PBR, PBR계산분할가SERIES[i].MakeTickPrice(_MODEL_RESULT_INFO.market));
                }
            }

            // The combined series has no ratio guard and is always considered, within the same
            // strict 0 to CURR_PRICE range.
            for (int i = 0; i < GT적정가계산분할가Series.Count; i++)
            {
                if (GT적정가계산분할가Series[i] < _MODEL_RESULT_INFO.CURR_PRICE
                    && 0 < GT적정가계산분할가Series[i])
                    _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.GT가치분석, GT적정가계산분할가Series[i].MakeTickPrice(_MODEL_RESULT_INFO.market));
            }


            // 볼린저밴드 분할가 - BollingerBands

            var BB20_2 = _MODEL_CODE_INFO.LIST_Bollinger20_2.Last().MakeTickPrice(_MODEL_RESULT_INFO.market);
            // Each band value is the last element of its list, tick-rounded. LINQ Last throws
            // InvalidOperationException on an empty list, and the same applies to the
            // moving-average lists below.
            var BB20_4 = _MODEL_CODE_INFO.LIST_Bollinger20_4.Last().MakeTickPrice(_MODEL_RESULT_INFO.market);
            var BB40_3 = _MODEL_CODE_INFO.LIST_Bollinger40_3.Last().MakeTickPrice(_MODEL_RESULT_INFO.market);
            var BB60_4 = _MODEL_CODE_INFO.LIST_Bollinger60_4.Last().MakeTickPrice(_MODEL_RESULT_INFO.market);
            var BB60_8 = _MODEL_CODE_INFO.LIST_Bollinger60_8.Last().MakeTickPrice(_MODEL_RESULT_INFO.market);
            // The five band values are logged unconditionally. Only those strictly between 0 and
            // CURR_PRICE are added, all under the same 볼린저밴드 tag.
            _MODEL_CHECK_DATA.AddCheckData("BB20_2", "", new double[] { BB20_2 });
            _MODEL_CHECK_DATA.AddCheckData("BB20_4", "", new double[] { BB20_4 });
            _MODEL_CHECK_DATA.AddCheckData("BB40_3", "", new double[] { BB40_3 });
            _MODEL_CHECK_DATA.AddCheckData("BB60_4", "", new double[] { BB60_4 });
            _MODEL_CHECK_DATA.AddCheckData("BB60_8", "", new double[] { BB60_8 });
            if (0 < BB20_2 && BB20_2 < _MODEL_RESULT_INFO.CURR_PRICE) _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.볼린저밴드, BB20_2);
            if (0 < BB20_4 && BB20_4 < _MODEL_RESULT_INFO.CURR_PRICE) _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.볼린저밴드, BB20_4);
            if (0 < BB40_3 && BB40_3 < _MODEL_RESULT_INFO.CURR_PRICE) _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.볼린저밴드, BB40_3);
            if (0 < BB60_4 && BB60_4 < _MODEL_RESULT_INFO.CURR_PRICE) _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.볼린저밴드, BB60_4);
            if (0 < BB60_8 && BB60_8 < _MODEL_RESULT_INFO.CURR_PRICE) _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.볼린저밴드, BB60_8);

            // 95 percent of the current price, for example 9500 for 10000. It becomes the ceiling
            // for the moving-average and high-volume candidates below.
            var 재무정보분할_현재가PERCENT5 = _MODEL_RESULT_INFO.CURR_PRICE * 0.95;
            var 재무정보분할_현재가PERCENT8 = _MODEL_RESULT_INFO.CURR_PRICE * 0.92;
            var 재무정보분할_BPS = _MODEL_RESULT_INFO.BPS * 0.97;
            var 재무정보분할_BPS2 = _MODEL_RESULT_INFO.BPS * 0.96;
            // 이격도 - Disparity
            var 이격도가격분할20 = ((double)Get이격도변환분할가(_MODEL_CODE_INFO.LIST_Disparity20.ToArray(), _MODEL_RESULT_INFO.CURR_PRICE)).MakeTickPrice(_MODEL_RESULT_INFO.market);
            // Each disparity series is turned into a price by Get이격도변환분할가 together with the
            // current price, then cast to double and tick-rounded.
            var 이격도가격분할60 = ((double)Get이격도변환분할가(_MODEL_CODE_INFO.LIST_Disparity60.ToArray(), _MODEL_RESULT_INFO.CURR_PRICE)).MakeTickPrice(_MODEL_RESULT_INFO.market);
            var 이격도가격분할120 = ((double)Get이격도변환분할가(_MODEL_CODE_INFO.LIST_Disparity120.ToArray(), _MODEL_RESULT_INFO.CURR_PRICE)).MakeTickPrice(_MODEL_RESULT_INFO.market);
            var 이격도가격분할240 = ((double)Get이격도변환분할가(_MODEL_CODE_INFO.LIST_Disparity240.ToArray(), _MODEL_RESULT_INFO.CURR_PRICE)).MakeTickPrice(_MODEL_RESULT_INFO.market);
            // A disparity price is added and logged only when it lies strictly between 0 and
            // CURR_PRICE. Unlike the band values, rejected disparity prices leave no check data.
            if (이격도가격분할20 < _MODEL_RESULT_INFO.CURR_PRICE && 0 < 이격도가격분할20)
            {
                _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.이격도, 이격도가격분할20);
                _MODEL_CHECK_DATA.AddCheckData("이격도20분할가", "", new double[] { 이격도가격분할20 });
            }
            if (이격도가격분할60 < _MODEL_RESULT_INFO.CURR_PRICE && 0 < 이격도가격분할60)
            {
                _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.이격도, 이격도가격분할60);
                _MODEL_CHECK_DATA.AddCheckData("이격도60분할가", "", new double[] { 이격도가격분할60 });
            }
            if (이격도가격분할120 < _MODEL_RESULT_INFO.CURR_PRICE && 0 < 이격도가격분할120)
            {
                _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.이격도, 이격도가격분할120);
                _MODEL_CHECK_DATA.AddCheckData("이격도120분할가", "", new double[] { 이격도가격분할120 });
            }
            if (이격도가격분할240 < _MODEL_RESULT_INFO.CURR_PRICE && 0 < 이격도가격분할240)
            {
                _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.이격도, 이격도가격분할240);
                _MODEL_CHECK_DATA.AddCheckData("이격도240분할가", "", new double[] { 이격도가격분할240 });
            }
            
            // 이평선 매물대
            // 현재가PERCENT5 -> 이평선_매물대_MAX로 이평선 분할가에 대한 최대값을 계산하는 것으로 함.

            var 이평선_매물대_MAX = 재무정보분할_현재가PERCENT5;
            // The ceiling is logged so the moving-average and volume candidates can be compared
            // against it in the check data.
            _MODEL_CHECK_DATA.AddCheckData("이동평균선MAX", "", new double[] { 이평선_매물대_MAX });
            // === 현재이평 계산 === Current Moving Average = 주가 데이터에서 기간별 평균금액을 구해 그래프화한 선

            var 현재이평5분할가 = (_MODEL_CODE_INFO.LIST_Move5.Last()).MakeTickPrice(_MODEL_RESULT_INFO.market);
            // Each moving average contributes only its latest value, rounded to the market's tick.
            var 현재이평10분할가 = (_MODEL_CODE_INFO.LIST_Move10.Last()).MakeTickPrice(_MODEL_RESULT_INFO.market);
            var 현재이평20분할가 = (_MODEL_CODE_INFO.LIST_Move20.Last()).MakeTickPrice(_MODEL_RESULT_INFO.market);
            var 현재이평60분할가 = (_MODEL_CODE_INFO.LIST_Move60.Last()).MakeTickPrice(_MODEL_RESULT_INFO.market);
            var 현재이평120분할가 = (_MODEL_CODE_INFO.LIST_Move120.Last()).MakeTickPrice(_MODEL_RESULT_INFO.market);
            var 현재이평240분할가 = (_MODEL_CODE_INFO.LIST_Move240.Last()).MakeTickPrice(_MODEL_RESULT_INFO.market);

            // Moving averages use an inclusive ceiling of 95 percent of the price rather than the
            // price itself. With a price of 10000, an average of 9500 is added but one of 9700 is
            // not.
            if (0 < 현재이평5분할가 && 현재이평5분할가 <= 이평선_매물대_MAX)
            {
                _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.이동평균선가격, 현재이평5분할가);
            }
            if (0 < 현재이평10분할가 && 현재이평10분할가 <= 이평선_매물대_MAX)
            {
                _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.이동평균선가격, 현재이평10분할가);
            }
            if (0 < 현재이평20분할가 && 현재이평20분할가 <= 이평선_매물대_MAX)
            {
                _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.이동평균선가격, 현재이평20분할가);
            }
            if (0 < 현재이평60분할가 && 현재이평60분할가 <= 이평선_매물대_MAX)
            {
                _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.이동평균선가격, 현재이평60분할가);
            }
            if (0 < 현재이평120분할가 && 현재이평120분할가 <= 이평선_매물대_MAX)
            {
                _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.이동평균선가격, 현재이평120분할가);
            }
            if (0 < 현재이평240분할가 && 현재이평240분할가 <= 이평선_매물대_MAX)
            {
                _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.이동평균선가격, 현재이평240분할가);
            }

            // All six averages are logged whether or not they passed, along with the rule text
            // they were checked against.
            _MODEL_CHECK_DATA.AddCheckData("현재이평5분할가", "0<이평N분할가<=현재가5%", new double[] { 현재이평5분할가 });
            _MODEL_CHECK_DATA.AddCheckData("현재이평10분할가", "0<이평N분할가<=현재가5%", new double[] { 현재이평10분할가 });
            _MODEL_CHECK_DATA.AddCheckData("현재이평20분할가", "0<이평N분할가<=현재가5%", new double[] { 현재이평20분할가 });
            _MODEL_CHECK_DATA.AddCheckData("현재이평60분할가", "0<이평N분할가<=현재가5%", new double[] { 현재이평60분할가 });
            _MODEL_CHECK_DATA.AddCheckData("현재이평120분할가", "0<이평N분할가<=현재가5%", new double[] { 현재이평120분할가 });
            _MODEL_CHECK_DATA.AddCheckData("현재이평240분할가", "0<이평N분할가<=현재가5%", new double[] { 현재이평240분할가 });

            // 중요거래량핵심가격
            List<double> 중요거래량핵심가격 = this.Get중요거래량핵심가격(this._MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.vol).ToArray(),
                                            this._MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.close).ToArray(),
                                            this._MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.high).ToArray(),
                                            this._MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.low).ToArray(),
                                            this._MODEL_RESULT_INFO.market, 10);
            // The helper receives the volume, close, high and low arrays in series order, plus the
            // market and 10, and returns a list of prices. That list is logged whole before
            // filtering.
            _MODEL_CHECK_DATA.AddCheckData("중요거래량핵심가격", "", 중요거래량핵심가격.ToArray());
            foreach (var m in 중요거래량핵심가격)
            {
                // Only the 95 percent ceiling is checked here: there is no lower bound, and no
                // tick rounding is applied in this method, unlike the other sources.
                if (m <= 이평선_매물대_MAX)
                {
                    _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.중요거래량핵심가격, m);
                }
            }


            // 변곡점 기반 전고점 / 전저점 분할가
            double[] 분할전략타임프리미엄_MISUeupDates = new double[_MODEL_CODE_INFO.SERIES_STOCK.Count];
            // Both arrays run parallel to SERIES_STOCK and start as zeros; the loop below
            // overwrites each slot it reaches with a price or NaN.
            double[] 분할전략타임프리미엄_MISUdates = new double[_MODEL_CODE_INFO.SERIES_STOCK.Count];
            var high = this._MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.high).ToArray();
            var low = this._MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.low).ToArray();

            // LIST_InflectionPoint is indexed in step with the high and low arrays, so having more
            // entries than SERIES_STOCK makes high[i] throw. A non-NaN entry equal to the bar's
            // high marks a peak, and one equal to its low marks a trough; when high equals low,
            // both arrays receive it.
            for (int i = 0; i < this._MODEL_CODE_INFO.LIST_InflectionPoint.Count; ++i)
            {
                var price = this._MODEL_CODE_INFO.LIST_InflectionPoint[i];

                // NaN marks bars that are not turning points, so the filters below can drop them.
                double goodPricetop = double.NaN;
                double goodPricebottom = double.NaN;

                if (!double.IsNaN(price))
                {
                    if (price == high[i])
                        goodPricetop = high[i];

                    if (price == low[i])
                        goodPricebottom = low[i];
                }

                분할전략타임프리미엄_MISUeupDates[i] = goodPricetop;
                분할전략타임프리미엄_MISUdates[i] = goodPricebottom;
            }

            // Both arrays are reversed so the latest bar comes first.
            Array.Reverse(분할전략타임프리미엄_MISUeupDates);
            Array.Reverse(분할전략타임프리미엄_MISUdates);

            // Peaks below the current price are sorted ascending and cut to seven, keeping the
            // seven lowest. For example, peaks 9800, 9200, 8700 and 11000 with a price of 10000
            // leave 8700, 9200, 9800.
            var 목표타이밍 = 분할전략타임프리미엄_MISUeupDates.Where(d => !double.IsNaN(d) && d < _MODEL_RESULT_INFO.CURR_PRICE).ToArray();
            목표타이밍 = (from d in 목표타이밍
                          orderby d
                          select d).ToArray();
            목표타이밍 = 목표타이밍.Take(7).ToArray();



            // Troughs go through the same below-price filter, ascending sort and limit of seven.
            var 손절타이밍 = 분할전략타임프리미엄_MISUdates.Where(d => !double.IsNaN(d) && d < _MODEL_RESULT_INFO.CURR_PRICE).ToArray();
            손절타이밍 = (from d in 손절타이밍
                          orderby d
                          select d).ToArray();
            손절타이밍 = 손절타이밍.Take(7).ToArray();


            // Logged after filtering, so each entry holds at most seven values.
            _MODEL_CHECK_DATA.AddCheckData("7개주요고점", "", 목표타이밍);
            _MODEL_CHECK_DATA.AddCheckData("7개주요저점", "", 손절타이밍);

            // Top Price
            for (int i = 0; i < 목표타이밍.Length; ++i)
            {
                // The upper bound was already enforced by the filter; this check adds the lower
                // bound of zero. Values are tick-rounded before being added as 전고점.
                if (목표타이밍[i] < _MODEL_RESULT_INFO.CURR_PRICE &&
                    0 < 목표타이밍[i])
                    _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.전고점, 목표타이밍[i].MakeTickPrice(_MODEL_RESULT_INFO.market));
            }

            // Bottom Price
            for (int i = 0; i < 손절타이밍.Length; ++i)
            {
                // Troughs are added as 전저점 on the same terms, tick-rounded first.
                if (손절타이밍[i] < _MODEL_RESULT_INFO.CURR_PRICE &&
                    0 < 손절타이밍[i])
                    _MODEL_RESULT_INFO.AddSplitPrice(INDEX_NAME.전저점, 손절타이밍[i].MakeTickPrice(_MODEL_RESULT_INFO.market));
            }
        }

        #endregion
    }
}
