/*
 * Handles chart and price data for the selected stock, draws assist-chart trend lines onto the
 * main chart, and switches the chart type or tick. ChartTypeCheckedClicked saves the visible X
 * range into _PrevArgumentMin/_PrevArgumentMax, writes the type and tick to _MODEL_CODE_INFO and
 * the chart control, and calls RequestChartData. The reply arrives in CallBack_ReceiveChartData,
 * which stores the series and sets the bReceive_Chart_* flags. UpdateSplitInfo then restores the
 * saved range and loads split information once the needed flags are set. Live prices go into
 * realQueue under a lock, but only after the stock chart has arrived.
 */
using CommonControlLibrary;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using renrirel.Model;
using renrirel.Structs;
using renrirel.GarneriaAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using static renrirel.Page.Page_Content_Info;

namespace renrirel.Page {
    public partial class Page_Content_Info : UserControl, ICanReceive_YOAData {
		/// <summary>
		/// Picks the closes, highs and lows of up to three highest-volume bars, each from a
		/// different region. It then snaps them to tick prices, removes duplicates and sorts them
		/// ascending, so the result has at most nine values. vols must be non-empty on entry
		/// because Max throws on an empty sequence. The four arrays are expected to be the same
		/// length and aligned by index.
		/// </summary>
		public List<double> Get중요거래량핵심가격(long[] vols, double[] closes, double[] highs, double[] lows, string KOSPIORKOSDAQ, int offset = 10) {
			int maxVol_len = 3;
			List<double> maxValues_close = new List<double>();
			List<double> maxValues_high = new List<double>();
			List<double> maxValues_low = new List<double>();

			for (int i = 0; i < maxVol_len; i++) {
				long maxVal = vols.Max();
				// When volumes tie, IndexOf returns the first bar with the maximum.
				int maxIndex = vols.ToList().IndexOf(maxVal);
				double closeVal = closes[maxIndex];
				double highVal = highs[maxIndex];
				double lowVal = lows[maxIndex];

				maxValues_close.Add(closeVal);
				maxValues_high.Add(highVal);
				maxValues_low.Add(lowVal);

				// Cuts offset bars on each side of the peak from all four arrays, so the next pick
				// comes from another region. Example with 30 bars, the peak at index 5 and offset
				// 10: fromIdx is -5, clamped to 0, and Skip(16) keeps bars 16..29, leaving 14.
				int fromIdx = maxIndex - offset;
				if (fromIdx < 0) fromIdx = 0;
				vols = vols.Take(fromIdx).ToArray().Concat(vols.Skip(maxIndex + offset + 1).ToArray()).ToArray();
				closes = closes.Take(fromIdx).ToArray().Concat(closes.Skip(maxIndex + offset + 1).ToArray()).ToArray();
				highs = highs.Take(fromIdx).ToArray().Concat(highs.Skip(maxIndex + offset + 1).ToArray()).ToArray();
				lows = lows.Take(fromIdx).ToArray().Concat(lows.Skip(maxIndex + offset + 1).ToArray()).ToArray();

				if (vols.Length == 0) {
					break;
				}
			}


			// The values are joined close, high, low, but the order is lost because the list is
			// sorted below.
			List<double> output = new List<double>(maxValues_close.Concat(maxValues_high).Concat(maxValues_low).ToArray());
			// 틱 보정
			List<double> corrected = output.ConvertAll(d => CommonControlLibrary.Utils.MakeTickPrice(d, KOSPIORKOSDAQ));
			// 중복제거
			corrected = corrected.Distinct().ToList();
			// 오름차순 정렬
			corrected.Sort();
			return corrected;
		}
		
		private void simpleButton1_Click(object sender, EventArgs e) {
			
		}

        #region YOA DATA Receive CallBack (ICanReceive_YOAData)
        public void CallBack_ReceiveAccountData(AccountData accountData, bool bReal) {
        }

        /// <summary>
        /// Three-character codes are treated as index data and go to UpdateMarketCandle. Any other
        /// code must equal the current CODE or its data is ignored. Even then, UpdateSplitInfo and
        /// AxisYViewChange still run for every non-null callback.
        /// </summary>
        public void CallBack_ReceiveChartData(CODE_CHART codechart) {
            if (codechart == null) return;

			// A null charttick is replaced with "0" before anything reads it.
			if (codechart.charttick == null) codechart.charttick = "0";

			if (codechart.code.Length == 3) {
				_MODEL_CODE_INFO.bReceive_Chart_Index = true;
				UpdateMarketCandle(codechart.SERIES);
			} else {
				if (codechart.code == _MODEL_CODE_INFO.CODE) {
					if (bInit) bInit = false;

					loading = false;
					// A reply whose charttype equals the selected type becomes the main stock
					// series. Any other type is treated as the assist series and passed to
					// UpdateAssistCandle.
					if (codechart.charttype == _MODEL_CODE_INFO.SELECT_CHART_TYPE) {
						List<CODE_INFO> series_stock = new List<CODE_INFO>();
						for (int i = 0; i < codechart.SERIES.Count; i++) series_stock.Add(codechart.SERIES[i].DeepCopy());
						_MODEL_CODE_INFO.SERIES_STOCK = series_stock;
						_MODEL_CODE_INFO.bReceive_Chart_Stock = true;
						
						// SERIES_STOCK and bReceive_Chart_Stock are set before this check. An
						// empty reply therefore still counts as received, and the method returns
						// before UpdateSplitInfo runs.
						if (codechart.SERIES.Count == 0) {
							CommonControlLibrary.Utils.MessageBoxShow("차트데이터 조회에 실패했습니다. 다시 조회해주세요.", null);
							loading = false;
							return;
						}

						UpdateStockCandle(_MODEL_CODE_INFO.SERIES_STOCK);
					} else {
						_MODEL_CODE_INFO.bReceive_Chart_Stock_Assist = true;
						UpdateAssistCandle(codechart.SERIES);
					}
				}
			}

			UpdateSplitInfo();
			chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
		}

		/// <summary>
		/// Restores the X range the user was viewing when the previous range's endpoints exist in
		/// the new series; otherwise it applies the candle count from the text box, capped at 40.
		/// It then triggers split-info loading, but daily charts wait until both the stock and
		/// index data have arrived.
		/// </summary>
		private void UpdateSplitInfo() {
			if (_MODEL_CODE_INFO.bReceive_Chart_Stock) {
				int max_candle_count = 40;
				// An empty text box means 40. A non-numeric value makes Convert.ToInt16 throw.
				int candle_count = string.IsNullOrEmpty(textEdit_CandleCount.EditValue?.ToString()) ? max_candle_count : Convert.ToInt16(textEdit_CandleCount.EditValue);
				if (candle_count > max_candle_count) candle_count = max_candle_count;
				
				ObservableCollection<MODEL_StockPrice> chart = chartControl차트.GetStockSeries();
				if (chart != null && chart.Where(x => x.Argument == _PrevArgumentMin).ToArray().Length != 0 && chart.Where(x => x.Argument == _PrevArgumentMax).ToArray().Length != 0) {
					// Counts the points whose parsed _formatX time lies between the saved min and
					// max. For example, a saved range spanning 25 bars writes 25 into the text
					// box, and the range itself is then reapplied.
					candle_count = chart.Where(x => DateTime.ParseExact(_PrevArgumentMin, _AxisLabelXFormatter._formatX, null).Ticks <= DateTime.ParseExact(x.Argument, _AxisLabelXFormatter._formatX, null).Ticks && DateTime.ParseExact(x.Argument, _AxisLabelXFormatter._formatX, null).Ticks <= DateTime.ParseExact(_PrevArgumentMax, _AxisLabelXFormatter._formatX, null).Ticks).Count();
					textEdit_CandleCount.EditValue = candle_count;

					diagram.AxisX.VisualRange.MinValue = _PrevArgumentMin;
					diagram.AxisX.VisualRange.MaxValue = _PrevArgumentMax;
				} else {
					AdjustCandleCount(candle_count, _MODEL_CODE_INFO.SERIES_STOCK.Count);
				}
			}

			// For "D", split info loads only when both bReceive_Chart_Stock and
			// bReceive_Chart_Index are true. Other types hide the index series, use 전체에서가져오기 for
			// the notice page, and unlock the gauge and view.
			if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "D") {
				if (_MODEL_CODE_INFO.bReceive_Chart_Stock) {
					if (_MODEL_CODE_INFO.bReceive_Chart_Index) {
						loading = false;

						_MODEL_RESULT_INFO.USE_RECOMMEND_SPLIT_COUNT = false;
						_MODEL_RESULT_INFO.USE_RECOMMEND_OFFSET = false;

						_Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_SplitAsk.분할정보불러오기();
						_Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Noti.분할정보불러오기();
					}
				}
			} else {
				chartControl차트.Series["지수"].Visible = false;
				chartControl차트.Series["지수변곡점"].Visible = false;
				if (_MODEL_CODE_INFO.bReceive_Chart_Stock) {
					loading = false;

					_MODEL_RESULT_INFO.USE_RECOMMEND_SPLIT_COUNT = false;
					_MODEL_RESULT_INFO.USE_RECOMMEND_OFFSET = false;

					_Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_SplitAsk.분할정보불러오기();
					_Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Noti.전체에서가져오기(_MODEL_CODE_INFO.CODE, _MODEL_CODE_INFO.CODENAME);
				}
				SplitGauageLockMode(false);
				SplitViewLockMode(false);
			}
		}

		/// <summary>
		/// Runs only after the main chart has an InflectionPoint. It computes inflection data on
		/// the assist series (sorted by datetime) and projects its angle lines and level resist
		/// lines onto the main stock chart. If StartCalculateIfTrendLines throws, nothing is drawn;
		/// this return happens before BeginInit, so BeginInit and EndInit stay paired.
		/// </summary>
		private void UpdateAssistCandle(List<CODE_INFO> SERIES) {
			if (_MODEL_CODE_INFO.InflectionPoint != null) {
				List<CODE_INFO> daily = SERIES.OrderBy(x => x.datetime).ToList();
				InflectionPoint ip = new InflectionPoint(daily.Select(x => x.datetime).ToArray(), daily.Select(x => x.close).ToArray(), daily.Select(x => x.high).ToArray(), daily.Select(x => x.low).ToArray(), daily.Select(x => x.open).ToArray());
				ip.StartCalculate();
				try {
					ip.StartCalculateIfTrendLines();
				} catch {
					return;
				}
				if (ip.SpecialAnglelines.Count > 0) {
					chartControl차트.BeginInit();

					// allDateTime is indexed by SERIES_STOCK positions further down, so the 주가
					// series points must line up one-to-one with SERIES_STOCK.
					DateTime[] allDateTime = chartControl차트.Series["주가"].Points.Select(x => DateTime.ParseExact(x.Argument.ToString(), _AxisLabelXFormatter._formatX, null)).ToArray();
					_MODEL_CODE_INFO.SubInflectionPoint = ip;
					int prev_angle_index = 0;
					double valAngle = ip.completedAngleVal;
					DateTime anglePoint = ip.angleDateTime;
					// When the angle point is not valid, the last assist bar's low and datetime
					// become the anchor instead.
					if (!ip.isValidAnglePoint) {
						int opp_index = ip.closes.Length - 1;
						valAngle = ip.lows[opp_index];
						anglePoint = ip.datetimes[opp_index];
					}

					DateTime start1 = ip.viewLine1Time, start2 = ip.viewLine2Time;
					// Scans from the newest bar for a low equal to the anchor value, with matching
					// dates when both are known. Index 0 is never chosen, so prev_angle_index
					// stays 0 when nothing matches.
					for (int curIndex = _MODEL_CODE_INFO.SERIES_STOCK.Count - 1; curIndex >= 0; curIndex--) {
						CODE_INFO cur = _MODEL_CODE_INFO.SERIES_STOCK[curIndex];
						if (curIndex > 0) {
							if (cur.low == valAngle) {
								DateTime cur_cd = cur.datetime;
								if (cur_cd != default && anglePoint != default && cur_cd.Date != anglePoint.Date) continue;
								prev_angle_index = curIndex;
								break;
							}
						}
					}

					for (int i = 0; i < ip.SpecialAnglelines.Count; i++) {
						double angleCalc = ip.SpecialAnglelines[i].Item2;
						// Divides the assist slope by a fixed constant for each SELECT_CHART_TICK,
						// giving the step between adjacent main-chart indexes. For example, tick
						// "10" and an angle of 78 give 2. Other tick values leave the slope
						// unscaled.
						if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "1") angleCalc /= 379;
						else if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "3") angleCalc /= 128;
						else if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "5") angleCalc /= 77;
						else if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "10") angleCalc /= 39;
						else if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "15") angleCalc /= 27;
						else if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "30") angleCalc /= 14;
						else if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "45") angleCalc /= 9;
						else if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "60") angleCalc /= 7;
						// Every point starts as NaN so that only the points
						// DrawLineIFPointContinuously fills are plotted.
						double[] IFPsx_Angle = new double[allDateTime.Length];
						for (int k = 0; k < allDateTime.Length; k++) IFPsx_Angle[k] = Double.NaN;

						// The line is given as two points one index apart: the anchor, and the
						// anchor plus angleCalc.
						ip.DrawLineIFPointContinuously(IFPsx_Angle, prev_angle_index, valAngle, prev_angle_index + 1, valAngle + angleCalc);

						// The series name joins "_Assist" and the line index i. Its visibility
						// follows checkEdit기준각.
						Series seriesAngle = ip.MakeIfTrendLineSeries($"levelStandAngleIfTrendLine{"_Assist"}{i}", allDateTime, IFPsx_Angle, _AxisLabelXFormatter._formatX, checkEdit기준각.Checked);
						chartControl차트.Series.Add(seriesAngle);
					}

					string agtState = $"일봉기준각({ip.angleState})";
					AddDirectionOnAnglePoint(prev_angle_index, valAngle, checkEdit각도설명.Checked, agtState, ip.isValidAnglePoint);

					List<double[]> itfs = new List<double[]>() { ip.level01IfTrendLine, ip.level02IfTrendLine };
					foreach (var itf in itfs) {
						// Uses the first point where the trend line touches an assist high; the
						// slope is the difference to the next value. A NaN next value ends the
						// search for this line.
						for (int i = 0; i < itf.Length; i++) {
							double trendval = itf[i];
							if (double.IsNaN(trendval)) continue;
							if (ip.highs[i] != trendval) continue;

							double trendval_next = itf[i + 1];
							if (double.IsNaN(trendval_next)) break;
							double angleCalc = trendval_next - trendval;
							if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "1") angleCalc /= 379;
							else if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "3") angleCalc /= 128;
							else if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "5") angleCalc /= 77;
							else if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "10") angleCalc /= 39;
							else if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "15") angleCalc /= 27;
							else if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "30") angleCalc /= 14;
							else if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "45") angleCalc /= 9;
							else if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "60") angleCalc /= 7;

							int prev_index = 0;
							double prev_val = trendval;
							// Scans from the newest bar without stopping at matches, so prev_index
							// ends at the oldest bar whose high equals the value. The scan stops
							// once a match falls before that line's start date (start1 for
							// level01, start2 for level02).
							for (int curIndex = _MODEL_CODE_INFO.SERIES_STOCK.Count - 1; curIndex >= 0; curIndex--) {
								CODE_INFO cur = _MODEL_CODE_INFO.SERIES_STOCK[curIndex];
								if (cur.high == prev_val) {
									DateTime cur_cd = allDateTime[curIndex];
									if (cur_cd != default) {
										if (itf == itfs.First()) {
											if (start1 != default && cur_cd.Date < start1.Date) {
												break;
											}
										} else if (itf == itfs.Last()) {
											if (start2 != default && cur_cd.Date < start2.Date) {
												break;
											}
										}
									}

									prev_index = curIndex;
								}
							}

							double[] IFPsx_Angle = new double[allDateTime.Length];
							for (int k = 0; k < allDateTime.Length; k++) IFPsx_Angle[k] = Double.NaN;

							ip.DrawLineIFPointContinuously(IFPsx_Angle, prev_index, prev_val, prev_index + 1, prev_val + angleCalc);
							if (itf == itfs.First()) {
								Series seriesLv01 = ip.MakeIfTrendLineSeries($"level01ResistIfTrendLine{"_Assist"}", allDateTime, IFPsx_Angle, _AxisLabelXFormatter._formatX, checkEditLv01.Checked);
								chartControl차트.Series.Add(seriesLv01);
							} else {
								Series seriesLv02 = ip.MakeIfTrendLineSeries($"level02ResistIfTrendLine{"_Assist"}", allDateTime, IFPsx_Angle, _AxisLabelXFormatter._formatX, checkEditLv02.Checked);
								chartControl차트.Series.Add(seriesLv02);
							}
							// Only one line is drawn for each level.
							break;
						}
					}

					chartControl차트.EndInit();
				}
			}
		}

		public void CallBack_ReceiveFinanceData(CODE_INFO codeinfo) {
        }

        public void CallBack_ReceiveForignCoData(List<FORIGN_CO> FORIGN_COs) {
        }

        public void CallBack_ReceiveHogas(HOGA_CHEGYEOL hcinfo, bool bReal) {
        }

        public void CallBack_ReceiveMultiHogas(List<CODE_INFO> codeinfos) {
        }

        /// <summary>
        /// Ignores prices for other codes. A real-time tick is queued only after the stock chart
        /// has arrived and only when jangState is 1, and exceptions while queuing are swallowed. A
        /// snapshot registers for real-time prices, clears _SecondTicks, refreshes the info grid
        /// and calls GetMoreData.
        /// </summary>
        public void CallBack_ReceivePrices(CODE_INFO codeinfo, bool bReal) {
            if (_MODEL_CODE_INFO.CODE == codeinfo.code) {
                if (bReal) {
					if (!_MODEL_CODE_INFO.bReceive_Chart_Stock) return;

					if (codeinfo.jangState == 1 /* 장중 */) {
						try {
							lock (realQueue) {
								realQueue.Add(codeinfo);
							}
						} catch (Exception) { }
					}
				} else {
					_MODEL_CODE_INFO.bReceive_Price = true;
					_Main._YConnect.RealRegister(GarneriaAPI.REALTYPE.PRICE, codeinfo.code, this);
					_SecondTicks.Clear();
					UpdateDefaultInfoGrid(codeinfo);
					GetMoreData(codeinfo.code);
				}
            }
        }
		#endregion
		public Control GetControl() {
			return this;
		}
		private void chartControl차트_ObjectHotTracked(object sender, HotTrackEventArgs e) {
		}
		#region 차트 정보 활성화
		public CheckButton ptickButton = null;
		public CheckButton ptypeButton = null;

		/// <summary>
		/// With a sender, this handles a user click on a type or tick button. With a null sender,
		/// the code picks the button for the stored type. The visible range is saved first so that
		/// UpdateSplitInfo can restore it when the new data arrives.
		/// </summary>
		private void ChartTypeCheckedClicked(object sender, EventArgs e) {
			_PrevArgumentMin = diagram.AxisX.VisualRange.MinValue.ToString();
			_PrevArgumentMax = diagram.AxisX.VisualRange.MaxValue.ToString();
			// Clicks before the stock chart has arrived only reset the button colour and request
			// nothing.
			if (sender != null && !_MODEL_CODE_INFO.bReceive_Chart_Stock) {
				(sender as CheckButton).BackColor = Color.White; return;
			}

			string tickOrtype = "";
			bool bTickOrType;
			int defaultTick;
			GroupControl target;
			if (sender != null) {
				LastChartStatusSave();

				isLoadChartToolbox = true;
			} else {
				isLoadChartToolbox = false;
				// On the first request after start-up the type is forced to "D" with an empty
				// tick. Later calls reuse the stored type, or "D" if none is stored.
				if (bFirstReqAfterStartProgram) {
					tickOrtype = _MODEL_CODE_INFO.SELECT_CHART_TYPE = "D";
					_MODEL_CODE_INFO.SELECT_CHART_TICK = "";
				} else {
					if (string.IsNullOrEmpty(_MODEL_CODE_INFO.SELECT_CHART_TYPE)) {
						tickOrtype = _MODEL_CODE_INFO.SELECT_CHART_TYPE = "D";
					} else tickOrtype = _MODEL_CODE_INFO.SELECT_CHART_TYPE;
				}
				if (tickOrtype == "D") sender = checkButton_D;
				else if (tickOrtype == "W") sender = checkButton_W;
				else if (tickOrtype == "M") sender = checkButton_M;
				else if (tickOrtype == "Y") sender = checkButton_Y;
				else if (tickOrtype == "m") sender = checkButton_mm;
				else if (tickOrtype == "s") sender = checkButton_ss;
				else if (tickOrtype == "t") sender = checkButton_tt;
			}
			// A numeric Tag marks a tick button in groupControl틱단위; anything else is a type
			// button. TryParse sets defaultTick to 0 on failure, so D/W/M/Y end up with tick "0".
			tickOrtype = (sender as CheckButton).Tag.ToString();
			bTickOrType = Int32.TryParse(tickOrtype, out defaultTick);
			target = bTickOrType == true ? groupControl틱단위 : groupControl틱타입;

			// Only the clicked button in its group stays checked and highlighted.
			foreach (CheckButton button in target.Controls) {
				button.Checked = button.Equals(sender);
				button.Appearance.BackColor = button.Checked == true ? Color.LightSkyBlue : Color.White;
			}

			// A type change hides every tick button and shows the tick group only for "m", "s" and
			// "t". It then rebuilds the tick buttons' tags and text for that type.
			if (bTickOrType == false) {
				foreach (CheckButton checkButton in groupControl틱단위.Controls) {
					checkButton.Visible = false;
					checkButton.Appearance.BackColor = Color.White;
				}
				groupControl틱단위.Visible = tickOrtype == "m" || tickOrtype == "s" || tickOrtype == "t" ? true : false;
				switch (tickOrtype) {
					case "m":
						checkButton_t1.Visible = true; checkButton_t1.Tag = "1"; checkButton_t1.Text = "1";
						checkButton_t2.Visible = true; checkButton_t2.Tag = "3"; checkButton_t2.Text = "3";
						checkButton_t3.Visible = true; checkButton_t3.Tag = "5"; checkButton_t3.Text = "5";
						checkButton_t4.Visible = true; checkButton_t4.Tag = "10"; checkButton_t4.Text = "10";
						checkButton_t5.Visible = true; checkButton_t5.Tag = "15"; checkButton_t5.Text = "15";
						checkButton_t6.Visible = true; checkButton_t6.Tag = "30"; checkButton_t6.Text = "30";
						checkButton_t7.Visible = true; checkButton_t7.Tag = "45"; checkButton_t7.Text = "45";
						checkButton_t8.Visible = true; checkButton_t8.Tag = "60"; checkButton_t8.Text = "60";

						// Minutes reuse the last minute tick and start at 10 the first time.
						// Seconds offer only 30, and "t" offers 1 to 30 with a default of 30.
						if (lastMinuteTick == 0) {
							defaultTick = lastMinuteTick = 10;
							checkButton_t4.Appearance.BackColor = Color.LightSkyBlue;
						} else {					
							defaultTick = lastMinuteTick;
							if (lastMinuteTick == 1) checkButton_t1.Appearance.BackColor = Color.LightSkyBlue;
							else if (lastMinuteTick == 3) checkButton_t2.Appearance.BackColor = Color.LightSkyBlue;
							else if (lastMinuteTick == 5) checkButton_t3.Appearance.BackColor = Color.LightSkyBlue;
							else if (lastMinuteTick == 10) checkButton_t4.Appearance.BackColor = Color.LightSkyBlue;
							else if (lastMinuteTick == 15) checkButton_t5.Appearance.BackColor = Color.LightSkyBlue;
							else if (lastMinuteTick == 30) checkButton_t6.Appearance.BackColor = Color.LightSkyBlue;
							else if (lastMinuteTick == 45) checkButton_t7.Appearance.BackColor = Color.LightSkyBlue;
							else if (lastMinuteTick == 60) checkButton_t8.Appearance.BackColor = Color.LightSkyBlue;
						}

						break;
					case "s":
						checkButton_t1.Visible = true; checkButton_t1.Tag = "30"; checkButton_t1.Text = "30";

						defaultTick = 30;
						checkButton_t1.Appearance.BackColor = Color.LightSkyBlue;

						break;
					case "t":
						checkButton_t1.Visible = true; checkButton_t1.Tag = "1"; checkButton_t1.Text = "1";
						checkButton_t2.Visible = true; checkButton_t2.Tag = "3"; checkButton_t2.Text = "3";
						checkButton_t3.Visible = true; checkButton_t3.Tag = "5"; checkButton_t3.Text = "5";
						checkButton_t4.Visible = true; checkButton_t4.Tag = "10"; checkButton_t4.Text = "10";
						checkButton_t5.Visible = true; checkButton_t5.Tag = "30"; checkButton_t5.Text = "30";
						defaultTick = 30;
						checkButton_t5.Appearance.BackColor = Color.LightSkyBlue;

						break;

				}
			}

			// A tick click keeps the current type and remembers the tick as lastMinuteTick only
			// when the type is "m".
			if (bTickOrType == false) _MODEL_CODE_INFO.SELECT_CHART_TYPE = tickOrtype;
			else {
				if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "m") lastMinuteTick = defaultTick;
			}
			_MODEL_CODE_INFO.SELECT_CHART_TICK = defaultTick.ToString();

			chartControl차트.SELECT_CHART_TYPE = _MODEL_CODE_INFO.SELECT_CHART_TYPE;
			chartControl차트.SELECT_CHART_TICK = defaultTick.ToString();


			// The reply is handled by CallBack_ReceiveChartData.
			RequestChartData(_MODEL_CODE_INFO.CODE);
		}

		#endregion

		private void tmiSeriesUpdate_Tick(object sender, EventArgs e) {

		}
	}
}
