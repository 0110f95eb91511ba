/*
 * Sets up the stock chart and requests its data for a code, switches the page to a new code,
 * fetches and caches financial ratios for a code, and draws the current-value labels on the price
 * and volume Y axes. RequestNewCodeKey switches away from the old code, resets the related pages
 * and saves the new code to the settings file. RequestChartData clears the chart state in
 * _MODEL_CODE_INFO, configures axes and the price series view for SELECT_CHART_TYPE, then issues
 * requests through _Main._YConnect with this control as receiver. GetMoreData runs on the thread
 * pool and returns to the UI thread through Invoke before it touches grids or the cache.
 * CustomAxisYLabelChangeEx reads _MODEL_CODE_INFO.SERIES_STOCK to place the Y-axis labels.
 */
using CommonControlLibrary;
using DevExpress.Charts.Native;
using DevExpress.Utils.Serializing;
using DevExpress.XtraCharts;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using renrirel.Structs;
using static renrirel.Page.Page_Content_Trade;
using static renrirel.Properties.Resources;
using Application = System.Windows.Forms.Application;
using Utils = CommonControlLibrary.Utils;
using renrirel.Libs;
using renrirel.GarneriaAPI;
using Newtonsoft.Json;
using renrirel.Properties;
using renrirel.Page;
using renrirel;
using DevExpress.Utils.Gesture;

namespace renrirel.Page
{
	public partial class Page_Content_Info : UserControl, ICanReceive_YOAData
	{
		/// <summary>
		/// Builds the chart for code from the chart type and tick in _MODEL_CODE_INFO, then
		/// requests the stock series and, for daily charts, the matching market index series; a
		/// null code leaves everything unchanged.
		/// </summary>
		void RequestChartData(string code)
		{
			_MODEL_RESULT_INFO.USE_RECOMMEND_SPLIT_COUNT = true; //가격 변경시, 추천 분할 rs
			_MODEL_RESULT_INFO.USE_RECOMMEND_OFFSET = true;
			if (code != null)
			{
				// The receive flags and the series list are reset before the requests so that
				// nothing from the previous code or chart type remains in the series.
				_MODEL_CODE_INFO.bReceive_Chart_Stock = false;
				_MODEL_CODE_INFO.bReceive_Chart_Index = false;
				_MODEL_CODE_INFO.SERIES_STOCK = new List<CODE_INFO>();

				ChartInitialize();
				// Only the daily chart shows the split grid: its row gets a fixed 125 pixel
				// height, and every other type collapses the row to 0 percent and hides the tab.
				if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "D")
				{
					loading = true; // GridControl SHOW 기능
					tableLayoutPanel2.RowStyles[1].SizeType = SizeType.Absolute;
					tableLayoutPanel2.RowStyles[1].Height = 125;
					xtraTabPage분할그리드.PageVisible = true;
					xtraTabPage차트.Text = "          분할가차트          ";
				}
				else
				{
					tableLayoutPanel2.RowStyles[1].SizeType = SizeType.Percent;
					tableLayoutPanel2.RowStyles[1].Height = 0;
					xtraTabPage분할그리드.PageVisible = false;
					xtraTabPage차트.Text = "          주식차트          ";
				}
				diagram.AxisX.DateTimeScaleOptions.ScaleMode = ScaleMode.Automatic;
				treeSubIndicator.Enabled = true;
				txtSubIndicator.Enabled = true;

				// Daily and weekly share a date format, and monthly and "Y" share a month format;
				// a type not listed keeps whatever format the formatter already held.
				if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "D")
				{
					_AxisLabelXFormatter._formatX = "yyyy-MM-dd";
				}
				else if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "W")
				{
					_AxisLabelXFormatter._formatX = "yyyy-MM-dd";
				}
				else if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "M")
				{
					_AxisLabelXFormatter._formatX = "yyyy-MM";
				}
				else if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "Y")
				{
					_AxisLabelXFormatter._formatX = "yyyy-MM";
				}
				else if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "m")
				{
					_AxisLabelXFormatter._formatX = "yyyy-MM-dd HH:mm";
				}
				else if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "s")
				{
					_AxisLabelXFormatter._formatX = "yyyy-MM-dd HH:mm:ss";
				}
				else if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "t")
				{
					_AxisLabelXFormatter._formatX = "yyyy-MM-dd HH:mm:ss.fff";
				}

				diagram.AxisX.Label.Formatter = _AxisLabelXFormatter;
				// A qualitative argument scale treats each argument as a category, so points are
				// spaced evenly whatever time lies between them.
				foreach (Series ser in chartControl차트.Series)
				{
					ser.ArgumentScaleType = ScaleType.Qualitative;
				}


				// Tick type with tick "1" draws the price as a thin line, and every other
				// combination uses candlesticks; BeginInit and EndInit wrap the view swap so the
				// series updates once.
				if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "t" && _MODEL_CODE_INFO.SELECT_CHART_TICK == "1")
				{
					chartControl차트.Series["주가"].BeginInit();
					chartControl차트.Series["주가"].View.BeginInit();
					LineSeriesView lineView = new LineSeriesView();
					lineView.Color = Color.FromArgb(252, 81, 133);
					lineView.EmptyPointOptions.ProcessPoints = ProcessEmptyPointsMode.Interpolate;
					lineView.LineStyle.Thickness = 1;
					chartControl차트.Series["주가"].View = lineView;
					chartControl차트.Series["주가"].View.EndInit();
					chartControl차트.Series["주가"].EndInit();
				}
				else
				{
					chartControl차트.Series["주가"].BeginInit();
					chartControl차트.Series["주가"].View.BeginInit();
					CandleStickSeriesView candleNew = new CandleStickSeriesView();
					candleNew.Color = Color.FromArgb(252, 81, 133);
					candleNew.EmptyPointOptions.ProcessPoints = ProcessEmptyPointsMode.Interpolate;
					candleNew.LevelLineLength = 0.45;
					candleNew.LineThickness = 1;
					candleNew.ReductionOptions.Color = Color.FromArgb(30, 144, 255);
					candleNew.ReductionOptions.ColorMode = ReductionColorMode.Specified;
					candleNew.ReductionOptions.FillMode = CandleStickFillMode.AlwaysFilled;
					chartControl차트.Series["주가"].View = candleNew;
					chartControl차트.Series["주가"].View.EndInit();
					chartControl차트.Series["주가"].EndInit();
				}


				// The data source mapping is set for the chosen type and tick before the request,
				// so arriving data fills the matching series.
				chartControl차트.MappingSeriesDataSource(_MODEL_CODE_INFO.SELECT_CHART_TYPE, _MODEL_CODE_INFO.SELECT_CHART_TICK);
				_Main._YConnect.RequestY(YREQTYPE.CHART, this, code, "", true, _MODEL_CODE_INFO.SELECT_CHART_TYPE, _MODEL_CODE_INFO.SELECT_CHART_TICK);


				// Daily charts also request an index chart, with the market group from
				// GetMarketGubun choosing the index code; if the group is neither 1 nor 2 the
				// method returns here and skips the rest below, including the assist flag.
				if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "D")
				{
					string strCode = "";
					int gubun = _Main._YConnect.GetMarketGubun(_MODEL_CODE_INFO.CODE);
					if (gubun == 1)
						strCode = "001"; //KOSPI
					else if (gubun == 2)
						strCode = "101"; //KOSDAK
					else
						return;

					_Main._YConnect.RequestY(YREQTYPE.ICHART, this, strCode, "", true, _MODEL_CODE_INFO.SELECT_CHART_TYPE, _MODEL_CODE_INFO.SELECT_CHART_TICK);
				}

				// The assist flag stays true for every type except "m"; for "m" it is cleared and
				// a daily request with tick "1" for the same code runs on the thread pool.
				_MODEL_CODE_INFO.bReceive_Chart_Stock_Assist = true;
				if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "m")
				{
					_MODEL_CODE_INFO.bReceive_Chart_Stock_Assist = false;
					Task.Run(() =>
					{
						_Main._YConnect.RequestY(YREQTYPE.CHART, this, code, "", true, "D", "1");
					});
				}
			}
		}

		/// <summary>
		/// Switches the page to code when it differs from the current one, or always when bForce is
		/// true; a null code is ignored.
		/// </summary>
		public void RequestNewCodeKey(string code, bool bForce = false)
		{
			if (code != null && (bForce || _MODEL_CODE_INFO.CODE == null || _MODEL_CODE_INFO.CODE != code))
			{
				loading = true; // GridControl SHOW 기능
				// The old code's chart status is saved and its real-time price registration
				// removed before CODE is overwritten, because both calls need the old value.
				if (_MODEL_CODE_INFO.CODE != null)
					LastChartStatusSave();
				if (_MODEL_CODE_INFO.CODE != null)
					_Main._YConnect.RealUnRegister(REALTYPE.PRICE, _MODEL_CODE_INFO.CODE, this);
				_MODEL_CODE_INFO.CODE = code;
				_MODEL_CODE_INFO.CODENAME = _Main._YConnect.GetCodeName(code);

				// The stock combo box gets its fonts and master only the first time, while its
				// MasterList is still null.
				if (stockComboCtrl1.MasterList == null)
				{
					stockComboCtrl1.SetEditFont(new Font(Font.FontFamily, 12));
					stockComboCtrl1.SetListFont(new Font(Font.FontFamily, 8));
					stockComboCtrl1.SetMaster(_Main);
				}
				stockComboCtrl1.SetCode(code);
				_Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Trade.SetCode(code);
				_MODEL_CODE_INFO.MARKET = _Main._YConnect.GetMarketType(code);
				// The price flag is cleared before the INFO request so the result reset, option
				// setup and chart type handling below start without price data.
				_MODEL_CODE_INFO.bReceive_Price = false;
				_Main._YConnect.RequestY(YREQTYPE.INFO, this, code);
				_MODEL_RESULT_INFO.InitResult();


				SetBetaValueByOption();
				_MODEL_CHECK_DATA.Init();
				ChartTypeCheckedClicked(null, null);

				// The finance, trade and notice pages are reset so none keeps data from the
				// previous code.
				_Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Finance.Init();
				_Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Trade.Init();
				_Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Noti.Init();

				// The code is stored as INICODE under SET and the settings file is rewritten with
				// FileMode.Create.
				_Main.INI_SETTING["SET"]["INICODE"] = (IniValue)code;
				_Main.INI_SETTING.Save(FileMode.Create);
				_MODEL_RESULT_INFO.cant_calculate_split_price = false;
			}
		}

		/// <summary>
		/// Loads financial figures for code on the thread pool; when a cached entry exists it only
		/// refreshes the finance page, otherwise it posts a request and caches the parsed result.
		/// </summary>
		private void GetMoreData(string code)
		{
			Task.Run(new Func<Task>(async () =>
			{
				var saved = _Main.GetFinancedInfoSaved(code);
				if (saved != null)
				{
					_Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Finance.분석데이터SET();
					return;
				}

				string url = "https://finance-api.example/finance/";
				// The request asks for two entries of the code through the codes and count fields;
				// the last argument to HttpPost is passed as 5.
				List<(string, string)> header = new List<(string, string)>();
				header.Add(("REST_KEY", "YOUR_REST_KEY"));
				try
				{

					var jObj = new Newtonsoft.Json.Linq.JObject();
					jObj["codes"] = code;
					jObj["count"] = 2;
					string json = await Utils.HttpPost(url, header, jObj.ToString(), 5);
					var resultObj = Newtonsoft.Json.Linq.JArray.Parse(json);

					if (resultObj.Count > 0)
					{
						var root = Newtonsoft.Json.Linq.JObject.FromObject(resultObj[0]);
						if (root.ContainsKey("finance"))
						{
							var finance = Newtonsoft.Json.Linq.JArray.FromObject(root["finance"]);
							// Each list holds the finance entries whose serialized text contains
							// the label; "영업이익(" keeps its parenthesis because "영업이익률" also
							// contains "영업이익".
							var epss = finance.Where(x => x.ToString().Contains("EPS")).Select(x => x as Newtonsoft.Json.Linq.JObject).ToArray();
							var pers = finance.Where(x => x.ToString().Contains("PER")).Select(x => x as Newtonsoft.Json.Linq.JObject).ToArray();
							var roes = finance.Where(x => x.ToString().Contains("ROE")).Select(x => x as Newtonsoft.Json.Linq.JObject).ToArray();
							var roas = finance.Where(x => x.ToString().Contains("ROA")).Select(x => x as Newtonsoft.Json.Linq.JObject).ToArray();
							var 부채비율s = finance.Where(x => x.ToString().Contains("부채비율")).Select(x => x as Newtonsoft.Json.Linq.JObject).ToArray();
							var 부채s = finance.Where(x => x.ToString().Contains("부채총계")).Select(x => x as Newtonsoft.Json.Linq.JObject).ToArray();
							var 매출액s = finance.Where(x => x.ToString().Contains("매출액")).Select(x => x as Newtonsoft.Json.Linq.JObject).ToArray();
							var 영업이익s = finance.Where(x => x.ToString().Contains("영업이익(")).Select(x => x as Newtonsoft.Json.Linq.JObject).ToArray();
							var 영업이익률s = finance.Where(x => x.ToString().Contains("영업이익률")).Select(x => x as Newtonsoft.Json.Linq.JObject).ToArray();

							// Last() takes the last matching entry as the recent value and First()
							// on 매출액s gives the earlier one; an empty list makes Last() or First()
							// throw, and the catch below ends the task with nothing cached.
							var 최근EPS = CommonControlLibrary.Utils.ATOF(epss.Last().Last.ToObject<string>(), 2);
							var 최근PER = CommonControlLibrary.Utils.ATOF(pers.Last().Last.ToObject<string>(), 2);
							var 최근ROE = CommonControlLibrary.Utils.ATOF(roes.Last().Last.ToObject<string>(), 2);
							var 최근ROA = CommonControlLibrary.Utils.ATOF(roas.Last().Last.ToObject<string>(), 2);
							var 최근분기부채 = CommonControlLibrary.Utils.ATOF(부채s.Last().Last.ToObject<string>(), 2);
							var 최근분기매출액 = CommonControlLibrary.Utils.ATOF(매출액s.Last().Last.ToObject<string>(), 2);
							var 최근분기영업이익 = CommonControlLibrary.Utils.ATOF(영업이익s.Last().Last.ToObject<string>(), 2);
							var 최근분기부채비율 = CommonControlLibrary.Utils.ATOF(부채비율s.Last().Last.ToObject<string>(), 2);
							var 전년분기매출액 = CommonControlLibrary.Utils.ATOF(매출액s.First().Last.ToObject<string>(), 2);
							// Operating margin is profit over sales times 100, for example 15 /
							// 120 * 100 = 12.5; zero sales give NaN or infinity, which is replaced
							// by 0.
							var 최근분기영업이익율 = 최근분기영업이익 / 최근분기매출액 * 100;
							if (double.IsNaN(최근분기영업이익율) || double.IsInfinity(최근분기영업이익율))
								최근분기영업이익율 = 0;
							var 영업이익율 = 최근분기영업이익율;
							var 부채비율 = 최근분기부채비율;
							// Sales growth compares the recent sales with the earlier entry, for
							// example (120 - 100) / 100 * 100 = 20; an earlier value of zero gives
							// NaN or infinity, set to 0.
							var d매출액성장율 = (최근분기매출액 - 전년분기매출액) / 전년분기매출액 * 100;
							if (double.IsNaN(d매출액성장율) || double.IsInfinity(d매출액성장율))
								d매출액성장율 = 0;
							var 매출액성장률 = d매출액성장율;

							// Grid and cache updates are done on the UI thread through Invoke.
							this.Invoke(new MethodInvoker(() =>
							{
								// ROE and ROA are copied into the first grid row only when they
								// are not NaN and the row still holds 0, so values already there
								// are kept.
								if (gridDefaultInfos != null && gridDefaultInfos.Count > 0)
								{
									if (!double.IsNaN(최근ROE))
										if (gridDefaultInfos[0].roe == 0)
											gridDefaultInfos[0].roe = 최근ROE;
									if (!double.IsNaN(최근ROA))
										if (gridDefaultInfos[0].roa == 0)
											gridDefaultInfos[0].roa = 최근ROA;
								}
								CONDITION_INFO item = new CONDITION_INFO();
								item.code = code;
								item.codename = _Main._YConnect.GetCodeName(code);
								item.roa = 최근ROA;
								item.roe = 최근ROE;
								item.최근분기부채 = 최근분기부채;
								item.최근분기매출액 = 최근분기매출액;
								item.최근분기영업이익 = 최근분기영업이익;
								item.최근분기부채비율 = 최근분기부채비율;
								item.전년분기매출액 = 전년분기매출액;
								item.최근분기영업이익율 = 최근분기영업이익율;
								item.영업이익율 = 영업이익율;
								item.부채비율 = 부채비율;
								item.매출액성장률 = 매출액성장률;
								_Main.SetFinancedInfoSaved(item);
								_Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Finance.분석데이터SET();
							}));
						}
					}
				}
				catch (Exception)
				{
				}
			}));
		}


		/// <summary>
		/// Redraws the Y-axis labels for the latest visible price and volume, calling itself
		/// through Invoke when reached from another thread.
		/// </summary>
		private void CustomAxisYLabelChangeEx()
		{
			if (InvokeRequired)
			{
				try
				{
					// An ObjectDisposedException here means the control was disposed before the
					// call could run, so it is ignored and nothing is drawn.
					Invoke(new CustomAxisYLabelChangeExDelegate(CustomAxisYLabelChangeEx));
				}
				catch (System.ObjectDisposedException)
				{ }
				return;
			}
			if (diagram == null)
				return;
			CustomAxisYLabelChange(_MODEL_CODE_INFO.SERIES_STOCK);
			CustomAxisYLabelVolumneChange(_MODEL_CODE_INFO.SERIES_STOCK);
		}

		/// <summary>
		/// Labels the Y axis at the close of the point at the right edge of the visible range, with
		/// text and colour from that point's rate.
		/// </summary>
		private void CustomAxisYLabelChange(List<CODE_INFO> stockPrices)
		{
			if (stockPrices.Count == 0)
				return;

			CODE_INFO lstMatchStock = null;
			// When the visible maximum reads as "Max", "Min" or empty, the last point is used;
			// otherwise the point is looked up by the visible maximum argument.
			if ((diagram.AxisX.VisualRange.MaxValue.ToString() == "Max" ||
				diagram.AxisX.VisualRange.MaxValue.ToString() == "Min") ||
				string.IsNullOrEmpty((diagram.AxisX.VisualRange.MaxValue.ToString())))
				lstMatchStock = stockPrices.LastOrDefault();

			if (lstMatchStock == null)
				lstMatchStock = _MODEL_CODE_INFO.GetSeriesStockFromArgument(diagram.AxisX.VisualRange.MaxValue.ToString());

			// If that lookup finds nothing, the last point's argument is tried, but only when it
			// differs from the whole range maximum.
			if (lstMatchStock == null)
			{
				string left = stockPrices.Last().argument.ToString();
				string right = diagram.AxisX.WholeRange.MaxValue.ToString();

				if (left != right)
				{
					lstMatchStock = _MODEL_CODE_INFO.GetSeriesStockFromArgument(left);
				}
			}

			if (lstMatchStock == null)
				return;

			// A close of 12345 formats to " 12,345" and is padded to 10 characters; the rate line
			// is padded to at least 7 and to the price width, so a rate of 1.5 becomes " 1.50%"
			// padded to 10.
			string r1 = string.Format("{0: #,##0;-#,##0}", lstMatchStock.close).PadLeft(10, ' ');
			int leninfo = r1.Length > 7 ? r1.Length : 7;
			string r2 = string.Format("{0: #0.00;-#0.00}%", lstMatchStock.rate).PadLeft(leninfo, ' ');
			string returnValue = string.Format("{0}\n{1}", r1, r2);

			// Red marks a positive rate, blue a negative one and orange zero.
			chartControl차트.AddCustomLabel(diagram.AxisY, lstMatchStock.close, returnValue, (lstMatchStock.rate > 0 ? System.Drawing.Color.Red : (lstMatchStock.rate < 0 ? System.Drawing.Color.Blue : System.Drawing.Color.Orange)), System.Drawing.Color.White);
		}

		/// <summary>
		/// Labels every volume sub-indicator series with the volume of the second point of a pair
		/// and its ratio to the first point's volume.
		/// </summary>
		private void CustomAxisYLabelVolumneChange(List<CODE_INFO> stockPrices)
		{
			if (stockPrices.Count == 0)
				return;

			(CODE_INFO, CODE_INFO) lstMatchStocks = default((CODE_INFO, CODE_INFO));
			// The pair is looked up from the last point's argument when the visible maximum reads
			// as "Max", "Min" or empty, and from the visible maximum otherwise.
			if ((diagram.AxisX.VisualRange.MaxValue.ToString() == "Max" ||
				diagram.AxisX.VisualRange.MaxValue.ToString() == "Min") ||
				string.IsNullOrEmpty((diagram.AxisX.VisualRange.MaxValue.ToString())))
				lstMatchStocks = _MODEL_CODE_INFO.GetSeriesStockFromArgument2(stockPrices.LastOrDefault().argument);

			if (lstMatchStocks.Item1 == null || lstMatchStocks.Item2 == null)
				lstMatchStocks = _MODEL_CODE_INFO.GetSeriesStockFromArgument2(diagram.AxisX.VisualRange.MaxValue.ToString());

			if (lstMatchStocks.Item1 == null || lstMatchStocks.Item2 == null)
				return;

			// A NaN volume on the second point draws no label.
			double x = lstMatchStocks.Item2.cheVol;
			if (double.IsNaN(x))
				return;
			double rate = 0;
			double div = 0;
			// The rate is the second volume as a percent of the first, for example 1500 against
			// 1000 gives div 500 and 100 + 500 / 1000 * 100 = 150; a first volume of zero or less
			// leaves rate and div at 0, drawn in orange.
			if (lstMatchStocks.Item1.cheVol > 0)
			{
				div = double.IsNaN(x) ? 0 : x - lstMatchStocks.Item1.cheVol;
				rate = double.IsNaN(x) ? 0 : 100 + div / lstMatchStocks.Item1.cheVol * 100;
			}

			string 거래량 = "";
			long value = 0;
			// GetValueByUnit fills value and the suffix 거래량 from the whole volume, and the two are
			// joined for the label text.
			long 거래량c = Convert.ToInt64(x);
			CommonControlLibrary.Utils.GetValueByUnit(거래량c, ref value, ref 거래량);
			string 너비문자열 = $"{value:N0}{거래량}";
			string r1 = string.Format(" {0}", 너비문자열).PadLeft(10, ' ');
			int leninfo = r1.Length > 7 ? r1.Length : 7;
			string r2 = string.Format("{0: #0.00;-#0.00}%", rate).PadLeft(leninfo, ' ');
			string returnValue = string.Format("{0}\n{1}", r1, r2);

			// Volume series are found by an IndicatorData tag whose seriesName is "거래량", and each
			// gets the same label on both its Y axes.
			var seriesVols = ((IEnumerable<ISeries>)chartControl차트.Series).Where(s => s.Tag != null && s.Tag?.GetType() == typeof(renrirel.Model.MODEL_SubIndicator.Indicator.IndicatorData) && (s.Tag as renrirel.Model.MODEL_SubIndicator.Indicator.IndicatorData).seriesName == "거래량").ToArray();
			foreach (ISeries series in seriesVols)
			{
				var view = (series.SeriesView as XYDiagramSeriesViewBase);
				chartControl차트.AddCustomLabel(view.AxisY, x, returnValue, (div > 0 ? System.Drawing.Color.Red : (div < 0 ? System.Drawing.Color.Blue : System.Drawing.Color.Orange)), System.Drawing.Color.White);
				chartControl차트.AddCustomLabel(view.AxisY2, x, returnValue, (div > 0 ? System.Drawing.Color.Red : (div < 0 ? System.Drawing.Color.Blue : System.Drawing.Color.Orange)), System.Drawing.Color.White);
			}
		}
	}

}
