/*
 * Responds to mouse movement over the stock chart in one of three ways. When a trend line is being
 * dragged, it either shifts both endpoints by the cursor change since the previous event
 * (stretching the Y visual range to keep them in view) or hands the position to the line model to
 * move one point. Otherwise it highlights the hovered trend-line series. With no drawing mode on,
 * it builds a data tooltip for the bar under the cursor; in a drawing mode, it previews horizontal
 * or vertical constant lines or the second point of a new trend line. Constant lines whose Tag is
 * null act as disposable previews, while tagged lines are kept.
 */
using DevExpress.Charts.Native;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using renrirel.Model;
using renrirel.Structs;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace renrirel.Page
{
    public partial class Page_Content_Index : UserControl, renrirel.Structs.ICanReceive_YOAData

    {
        private void chartControl차트_MouseMove(object sender, MouseEventArgs e)
		{


			// The crosshair lines are switched back on at every move because the drawing-mode
			// branch further down turns them off.
			chartControl차트.Refresh();
			chartControl차트.CrosshairOptions.ShowValueLine = true;
			chartControl차트.CrosshairOptions.ShowArgumentLine = true;

			// Every branch works from these diagram coordinates: QualitativeArgument is the
			// category under the cursor, NumericalValue is the Y value, and Pane is null when the
			// cursor is outside every pane.
			var coordinates = (diagram as XYDiagram2D).PointToDiagram(e.Location);

			if (movingTrendLine != null)
			{
				// Whole-line move: both endpoints shift by the same offset, which is measured from
				// _clickedArgument and _clickedValue, the cursor position of the previous applied
				// move.
				if (movingTrendLine.moveAll)
				{
					double value = coordinates.NumericalValue;
					// A value of exactly 0 or an empty argument is taken as an invalid position,
					// and the line stays where it is.
					if (value == 0) return;
					string argument = coordinates.QualitativeArgument;
					if (string.IsNullOrEmpty(argument)) return;

					// The Y offset and the argument step count are both relative to the previous
					// applied move. Example: previous value 100, now 103, so x = 3, and endpoints
					// at 100 and 110 become 103 and 113.
					var x = value - _clickedValue;
					var count = chartControl차트.GetCountBetweenArguments(_clickedArgument, argument);
					if (count != 0 || x != 0)
					{
						var first = movingTrendLine.first.value + x;
						var second = movingTrendLine.second.value + x;

						try
						{
							// If an endpoint falls outside the visible Y range, the range is
							// widened to include it, but only within WholeRange. Example: visual
							// range 90–120, first = 125, whole max 130 gives VisualRange.MaxValue
							// = 125; with a whole max of 122 the range is left alone.
							var min = Convert.ToDouble(diagram.AxisY.VisualRange.MinValue);
							var max = Convert.ToDouble(diagram.AxisY.VisualRange.MaxValue);

							if (min > first || max < first)
							{
								if (min > first)
								{
									if (first >= Convert.ToDouble(diagram.AxisY.WholeRange.MinValue))
										diagram.AxisY.VisualRange.MinValue = first;
								}
								if (max < first)
								{
									if (first <= Convert.ToDouble(diagram.AxisY.WholeRange.MaxValue))
										diagram.AxisY.VisualRange.MaxValue = first;
								}
							}

							// The bounds are read again because the first endpoint's check may
							// just have widened them.
							min = Convert.ToDouble(diagram.AxisY.VisualRange.MinValue);
							max = Convert.ToDouble(diagram.AxisY.VisualRange.MaxValue);

							if (min > second || max < second)
							{
								if (min > second)
								{
									if (second >= Convert.ToDouble(diagram.AxisY.WholeRange.MinValue))
										diagram.AxisY.VisualRange.MinValue = second;
								}
								if (max < second)
								{
									if (second <= Convert.ToDouble(diagram.AxisY.WholeRange.MaxValue))
										diagram.AxisY.VisualRange.MaxValue = second;
								}
							}
						}
						catch (Exception ex)
						{
							// A conversion failure abandons this move entirely, so the line and
							// the stored click position are left untouched.
							return;
						}


						// Each endpoint's argument is moved by the same count that
						// GetCountBetweenArguments reported, so the line keeps its horizontal
						// span.
						var _firstArgument = NextIntervalArgument(movingTrendLine.first.argument, count);
						var _secondArgument = NextIntervalArgument(movingTrendLine.second.argument, count);

						// If either shifted argument comes back empty, both endpoints keep their
						// old arguments and values, so the line never moves only partly. The click
						// position below is still updated.
						if (string.IsNullOrEmpty(_firstArgument) || string.IsNullOrEmpty(_secondArgument))
						{
							_firstArgument = movingTrendLine.first.argument;
							_secondArgument = movingTrendLine.second.argument;
							first = movingTrendLine.first.value;
							second = movingTrendLine.second.value;
						}

						// The series points (what is drawn) and the model's first/second fields
						// (what later logic reads) are written together so they stay in step.
						movingTrendLine.series.Points[0].Values[0] = first;
						movingTrendLine.series.Points[1].Values[0] = second;
						movingTrendLine.series.Points[0].Argument = _firstArgument;
						movingTrendLine.series.Points[1].Argument = _secondArgument;

						movingTrendLine.first.value = first;
						movingTrendLine.first.argument = _firstArgument;
						movingTrendLine.second.value = second;
						movingTrendLine.second.argument = _secondArgument;

						movingTrendLine.refreshAnnotation();

						// Storing the current position makes the next event's offset incremental
						// rather than relative to the original press.
						_clickedArgument = argument;
						_clickedValue = value;

						// Extended lines are redrawn against the series named "주가" so the
						// extension follows the new endpoints.
						if (movingTrendLine.expandLeft || movingTrendLine.expandRight) movingTrendLine.drawExpandLine(chartControl차트.Series["주가"]);
						movingTrendLine.refreshAnnotation();
					}

				}
				else
				{
					//추세선 이동 중
					movingTrendLine.setMovePosition(coordinates.QualitativeArgument, coordinates.NumericalValue, e.Location);
					if (movingTrendLine.expandLeft || movingTrendLine.expandRight) movingTrendLine.drawExpandLine(chartControl차트.Series["주가"]);
					movingTrendLine.refreshAnnotation();
				}
			}
			else
			{
				ChartHitInfo info = chartControl차트.CalcHitInfo(e.Location, true);

				// Trend-line series are recognised by a Tag whose exact type is MODEL_TrendLine.
				// Only the series under the cursor gets mouseOver and visible markers, and every
				// other one is cleared.
				IEnumerable<ISeries> trendSeriesList = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.GetType() == typeof(MODEL_TrendLine));
				if (info.InSeries && info.Series.Tag != null && info.Series.Tag.GetType() == typeof(MODEL_TrendLine))
				{
					foreach (var s in trendSeriesList)
					{
						if (s.Equals(info.Series))
						{
							(s.Tag as MODEL_TrendLine).mouseOver = true;
							(s.SeriesView as LineSeriesView).MarkerVisibility = DefaultBoolean.True;
						}
						else
						{
							(s.Tag as MODEL_TrendLine).mouseOver = false;
							(s.SeriesView as LineSeriesView).MarkerVisibility = DefaultBoolean.False;
						}
					}
				}
				else
				{
					foreach (var s in trendSeriesList)
					{
						(s.Tag as MODEL_TrendLine).mouseOver = false;
						(s.SeriesView as LineSeriesView).MarkerVisibility = DefaultBoolean.False;
					}
				}

				// The data tooltip is built only when no drawing mode is active.
				var anotherModeFalse = !horizontalLineMode && !verticalLineMode && !trendLineMode && !textBoxMode && !priceInfoMode;

				if (anotherModeFalse)
				{
					// While the button is down, no tooltip is shown.
					if (CurrentMouseDownStatus)
					{
						// 드래그 중일때는 ToolTip 표시 중단
						toolTipController_Chart.HideHint();
						return;
					}

					// A null Pane means the cursor is outside every pane, so the hint is hidden.
					if (coordinates.Pane == null)
					{
						toolTipController_Chart.HideHint();
						return;
					}

					//정보 가져오기

					if (chartControl차트.CrosshairOptions.HighlightPoints) chartControl차트.CrosshairOptions.HighlightPoints = false;
					// Free lines mode lets the crosshair follow the cursor rather than snapping to
					// points.
					if (chartControl차트.CrosshairOptions.LinesMode != CrosshairLinesMode.Free) chartControl차트.CrosshairOptions.LinesMode = CrosshairLinesMode.Free;

					if (_MODEL_CODE_INFO.SELECT_CHART_TYPE != "t") //틱차트가 아니면
                    {
						// For chart types other than "t", the tooltip needs the cursor over a
						// series, a series point or a non-default pane.
						if (!info.InSeries && !info.InSeriesPoint && !info.InNonDefaultPane)
						{
							toolTipController_Chart.HideHint();
							return;
						}
					}

                    string code = _MODEL_CODE_INFO.CODE;
                    string codeName = _MODEL_CODE_INFO.CODENAME;
                    string argument = coordinates.QualitativeArgument;

                    // This looks up the bar data for the category under the cursor. When nothing
                    // is found, the handler returns without hiding the current hint.
                    CODE_INFO s = this._MODEL_CODE_INFO.GetSeriesStockFromArgument(argument);
                    if (s == null) return;

					// Title and body rows accumulate in _ChartToolTipForm; the hint is shown at
					// the end only if ContentCount is above zero.
					_ChartToolTipForm.AddTitle(string.Format("{0}({1})", codeName, code));

					_ChartToolTipForm.AddBody("일자", argument);

					if (coordinates.Pane.Equals(diagram.DefaultPane))
					{
						try
						{
							// With chart type "t" and tick setting "1", only the close is listed,
							// with thousands separators. Otherwise open, high, low and close are
							// shown with two decimals, each followed by its percentage.
							if ((_MODEL_CODE_INFO.SELECT_CHART_TYPE == "t") && (_MODEL_CODE_INFO.SELECT_CHART_TICK == "1"))
							{
								_ChartToolTipForm.AddBody("종가", string.Format("{0:N0}({1:F2}%)", s.close, s.closePer));
							}
							else
							{
								_ChartToolTipForm.AddBody("시가", string.Format("{0:F2}({1:F2}%)", s.open, s.openPer));
								_ChartToolTipForm.AddBody("고가", string.Format("{0:F2}({1:F2}%)", s.high, s.highPer));
								_ChartToolTipForm.AddBody("저가", string.Format("{0:F2}({1:F2}%)", s.low, s.lowPer));
								_ChartToolTipForm.AddBody("종가", string.Format("{0:F2}({1:F2}%)", s.close, s.closePer));
							}
							
							_ChartToolTipForm.AddBody("거래량", string.Format("{0:N0}", s.cheVol));

							long r1 = 0; string r2 = null;
							// GetValueByUnit fills r1 and r2 through ref, and they are printed
							// together as the amount followed by its unit.
							CommonControlLibrary.Utils.GetValueByUnit(s.cheVal, ref r1, ref r2);

							_ChartToolTipForm.AddBody("거래대금", string.Format("{0:N0}{1}", r1, r2));

							// Indicator series are grouped by their shared Tag so that each
							// indicator gets one header even when it owns several series.
							var list = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.GetType() == typeof(MODEL_SubIndicator.Indicator)).GroupBy(x => x.Tag).ToList();
							foreach (var s1 in list)
							{
								var indicator = s1.Key as MODEL_SubIndicator.Indicator;

								_ChartToolTipForm.AddHead(" - " + (string.IsNullOrEmpty(indicator.customIndicatorName) ? indicator.indicatorName : indicator.customIndicatorName));
								foreach (var d in indicator.Indicators)
								{
									var s2 = chartControl차트.GetObservableCollcetion(d.series, true);
									if (s2 != null)
									{
										double? v = null;
										// The search runs backward from the newest point and stops
										// at the first point whose argument matches. NaN values
										// are skipped below.
										for (int i = s2.Count - 1; i >= 0; i--)
										{
											if (s2[i].Argument == argument)
											{
												v = s2[i].Value;
												break;
											}
										}

										if (v.HasValue && !double.IsNaN(v.Value))
											_ChartToolTipForm.AddBody(d.seriesName, string.Format("{0:F2}", Math.Round(v.Value, 2)));
									}
								}
							}

							// A bull/bear indicator sits on AxisX.Tag. Its values are read by the
							// index of the matching point in the "主가" series, so the two must line
							// up. Example: a match at index 57 reads values[57]; true gives bull
							// "1.00" and bear "0.00".
							if (diagram.AxisX.Tag != null)
							{
								if (diagram.AxisX.Tag.GetType() == typeof(MODEL_SubIndicatorBullBear.Indicator))
								{
									var _bull = "0.00";
									var _bear = "0.00";
									var _indicator = diagram.AxisX.Tag as MODEL_SubIndicatorBullBear.Indicator;

									for (var i = chartControl차트.Series["주가"].Points.Count - 1; i >= 0; i--)
									{
										if (chartControl차트.Series["주가"].Points[i].Argument == argument)
										{
											switch (_indicator.values[i])
											{
												case true:
													_bull = "1.00";
													_bear = "0.00";
													break;
												case false:
													_bull = "0.00";
													_bear = "1.00";
													break;
											}
											break;
										}
									}

									// When no point matches, both fields stay at "0.00" and the
									// bull/bear section is left out.
									if (_bull != "0.00" || _bear != "0.00")
									{
										_ChartToolTipForm.AddHead(" - " + _indicator.indicatorName);
										_ChartToolTipForm.AddBody("강세패턴", string.Format("{0}", _bull));
										_ChartToolTipForm.AddBody("약세패턴", string.Format("{0}", _bear));
									}
								}
							}

						}
						catch (Exception ex)
						{
						}
					}
					else
					{
						//서브차트
						if (!info.InSeries && !info.InSeriesPoint)
						{
							// In a sub pane, the tooltip needs the cursor over a series or a
							// point.
							toolTipController_Chart.HideHint();
							return;
						}

						// The sub pane's indicator comes from Pane.Tag. A pane without one ends
						// the handler without a tooltip.
						MODEL_SubIndicator.Indicator indicator = coordinates.Pane.Tag as MODEL_SubIndicator.Indicator;
						if (indicator == null) return;

						_ChartToolTipForm.AddHead(" - " + (string.IsNullOrEmpty(indicator.customIndicatorName) ? indicator.indicatorName : indicator.customIndicatorName));

						foreach (var d in indicator.Indicators)
						{
							// This takes the first point whose argument text equals the cursor's
							// argument and reads its first value; no match yields null, which is
							// skipped.
							var value = d.series.Points.Where(x => x.Argument.ToString() == argument).Select(x => x as SeriesPoint).FirstOrDefault()?.Values[0];
							if (value.HasValue && !double.IsNaN(value.Value))
								_ChartToolTipForm.AddBody(d.seriesName, string.Format("{0:F2}", Math.Round(value.Value, 2)));
						}
					}

					// The old hint is hidden when the code or date changes, so the tooltip is
					// shown again for the new point rather than keeping stale content.
					try
					{
						//ToolTip 호출
						if (_ChartToolTipForm.code != code || _ChartToolTipForm.dt != argument) toolTipController_Chart.HideHint();

						if (_ChartToolTipForm.ContentCount > 0)
						{
							// The text passed to ShowHint is empty because the details are handed
							// to _ChartToolTipForm just before it.
							_ChartToolTipForm.SetChartPointDetail(code, codeName, argument, this._AxisLabelXFormatter._formatX);
							toolTipController_Chart.ShowHint("");
						}
					}
					catch (Exception ex)
					{
						CommonControlLibrary.Utils.WriteSystemLogToLocal("Exception On Page3_GetStock_RFold_Info - chartControl차트_MouseMove " + ex.ToString());
						toolTipController_Chart.HideHint();
					}
				}
				else
				{
					// In the horizontal, vertical, text box and price info modes the crosshair
					// lines are hidden; the top of the next event turns them back on.
					if (!trendLineMode)
					{
						chartControl차트.CrosshairOptions.ShowValueLine = false;
						chartControl차트.CrosshairOptions.ShowArgumentLine = false;
					}
				}

				// The horizontal-line preview follows the cursor's Y value on the axis of the pane
				// under the cursor.
				if (horizontalLineMode)
				{
					ConstantLineCollection constantLines = null;

					if (coordinates.Pane == diagram.DefaultPane)
					{
						// In the main pane the preview goes on the primary Y axis, and untagged
						// lines on secondary Y axes are removed so only one preview exists.
						constantLines = diagram.AxisY.ConstantLines;

						var removeItemList = new List<ConstantLine>();
						foreach (SecondaryAxisY axis in diagram.SecondaryAxesY)
						{
							removeItemList.Clear();
							foreach (ConstantLine line in axis.ConstantLines)
							{
								if (line.Tag == null) removeItemList.Add(line);
							}
							foreach (ConstantLine line in removeItemList) axis.ConstantLines.Remove(line);
						}
					}
					else
					{
						// In a sub pane, the Y axis comes from the first series in that pane. If
						// there is none, constantLines stays null and nothing is drawn, though the
						// cleanup below still runs.
						ISeries iSeries = chartControl차트.Series.Where(x => ((x.SeriesView as XYDiagramSeriesViewBase).Pane).Equals(coordinates.Pane)).FirstOrDefault();
						if (iSeries != null)
						{
							var _xyDiagramSeriesViewBase = iSeries.SeriesView as XYDiagramSeriesViewBase;
							constantLines = _xyDiagramSeriesViewBase.AxisY.ConstantLines;
						}

						var removeItemList = new List<ConstantLine>();
						foreach (ConstantLine line in (diagram as XYDiagram2D).AxisY.ConstantLines)
						{
							if (line.Tag == null) removeItemList.Add(line);
						}
						foreach (ConstantLine line in removeItemList) (diagram as XYDiagram2D).AxisY.ConstantLines.Remove(line);

						// Untagged previews are also removed from the axes of series in other sub
						// panes.
						IList<XYDiagramSeriesViewBase> list =
								chartControl차트.Series.
								Where(x => !(x.SeriesView as XYDiagramSeriesViewBase).Pane.Equals(coordinates.Pane)
												&& !(x.SeriesView as XYDiagramSeriesViewBase).Pane.Equals(diagram.DefaultPane))
								.Select(x => x.SeriesView as XYDiagramSeriesViewBase)
								.ToList();

						foreach (XYDiagramSeriesViewBase d in list)
						{
							removeItemList.Clear();
							foreach (ConstantLine line in d.AxisY.ConstantLines)
							{
								if (line.Tag == null) removeItemList.Add(line);
							}
							foreach (ConstantLine line in removeItemList) d.AxisY.ConstantLines.Remove(line);
						}
					}

					if (constantLines != null)
					{
						// The last line is reused when it is an untagged preview; a tagged last
						// line or an empty collection gets a new one. Example: [tagged A] adds a
						// preview, and the next move reuses it.
						ConstantLine constantLine = constantLines.Count <= 0 ? null : constantLines[constantLines.Count - 1];
						if (constantLine == null)
						{
							constantLine = getNewChartConstantLine();
							constantLines.Add(constantLine);
						}
						else
						{
							if (constantLine.Tag != null)
							{
								constantLine = getNewChartConstantLine();
								constantLines.Add(constantLine);
							}
						}
						if (constantLine != null)
						{
							constantLine.AxisValue = coordinates.NumericalValue;
							// In the main pane the title is truncated to an integer (1234.99 shows
							// "1234"); sub panes round to two decimals.
							if (coordinates.Pane == diagram.DefaultPane) constantLine.Title.Text = ((int)coordinates.NumericalValue).ToString();
							else constantLine.Title.Text = Math.Round(coordinates.NumericalValue, 2).ToString();
						}

					}
				}

				if (verticalLineMode)
				{
					// A vertical line needs a category argument, so the handler stops when there
					// is none.
					if (coordinates.Pane == null || string.IsNullOrEmpty(coordinates.QualitativeArgument)) return;

					ConstantLineCollection constantLines = null;

					// The same preview clean-up as the horizontal case runs, but on X axes.
					if (coordinates.Pane == diagram.DefaultPane)
					{
						constantLines = diagram.AxisX.ConstantLines;

						var removeItemList = new List<ConstantLine>();
						foreach (SecondaryAxisX axis in diagram.SecondaryAxesX)
						{
							removeItemList.Clear();
							foreach (ConstantLine line in axis.ConstantLines)
							{
								if (line.Tag == null) removeItemList.Add(line);
							}
							foreach (ConstantLine line in removeItemList) axis.ConstantLines.Remove(line);
						}
					}
					else
					{
						ISeries iSeries = chartControl차트.Series.Where(x => ((x.SeriesView as XYDiagramSeriesViewBase).Pane).Equals(coordinates.Pane)).FirstOrDefault();
						if (iSeries != null)
						{
							var _xyDiagramSeriesViewBase = iSeries.SeriesView as XYDiagramSeriesViewBase;
							constantLines = _xyDiagramSeriesViewBase.AxisX.ConstantLines;
						}

						var removeItemList = new List<ConstantLine>();
						foreach (ConstantLine line in (diagram as XYDiagram2D).AxisX.ConstantLines)
						{
							if (line.Tag == null) removeItemList.Add(line);
						}
						foreach (ConstantLine line in removeItemList) (diagram as XYDiagram2D).AxisX.ConstantLines.Remove(line);

						IList<XYDiagramSeriesViewBase> list =
								chartControl차트.Series.
								Where(x => !(x.SeriesView as XYDiagramSeriesViewBase).Pane.Equals(coordinates.Pane)
												&& !(x.SeriesView as XYDiagramSeriesViewBase).Pane.Equals(diagram.DefaultPane))
								.Select(x => x.SeriesView as XYDiagramSeriesViewBase)
								.ToList();

						foreach (XYDiagramSeriesViewBase d in list)
						{
							removeItemList.Clear();
							foreach (ConstantLine line in d.AxisX.ConstantLines)
							{
								if (line.Tag == null) removeItemList.Add(line);
							}
							foreach (ConstantLine line in removeItemList) d.AxisX.ConstantLines.Remove(line);
						}
					}
					if (constantLines != null)
					{
						// Reuse follows the same rule as above. Only the main pane's line gets a
						// title.
						ConstantLine constantLine = constantLines.LastOrDefault() as ConstantLine;
						if (constantLine == null)
						{
							constantLine = getNewChartConstantLine();
							constantLines.Add(constantLine);
						}
						else
						{
							if (constantLine.Tag != null)
							{
								constantLine = getNewChartConstantLine();
								constantLines.Add(constantLine);
							}
						}
						if (constantLine != null)
						{
							constantLine.AxisValue = coordinates.QualitativeArgument;
							if (coordinates.Pane == diagram.DefaultPane) constantLine.Title.Text = coordinates.QualitativeArgument;
						}
					}
				}

				if (trendLineMode)
				{
					// A new trend line is the "trendLine" series whose model has not been applied
					// yet.
					chartControl차트.Update();

					if (coordinates != null)
					{
						var newSeries = chartControl차트.Series.Where(
							x => x.Name.Equals("trendLine") && x.Tag.GetType() == typeof(MODEL_TrendLine) && !(x.Tag as MODEL_TrendLine).applyLine)
							.Select(x => x as Series).FirstOrDefault();

						if (newSeries != null)
						{
							// The second point is only followed while the cursor stays in the
							// line's own pane.
							if (!((newSeries.View as XYDiagramSeriesViewBase).Pane).Equals(coordinates.Pane)) return;

							var _model = (newSeries.Tag as MODEL_TrendLine);

							// The first point is the anchor. The second is added on the first move
							// and then moved on later ones, while the model's second point is
							// created or updated to match.
							if (newSeries.Points.Count > 0)
							{
								if (newSeries.Points.Count == 1)
									newSeries.Points.Add(new SeriesPoint(coordinates.QualitativeArgument, new double[] { coordinates.NumericalValue }));
								else
								{
									if (!string.IsNullOrEmpty(coordinates.QualitativeArgument))
									{
										newSeries.Points[1].Argument = coordinates.QualitativeArgument;
										newSeries.Points[1].Values[0] = coordinates.NumericalValue;
									}
								}

								if (_model.second == null)
								{
									_model.second = new MODEL_TrendLine.PointArgument()
									{
										argument = coordinates.QualitativeArgument,
										value = coordinates.NumericalValue,
										location = e.Location,
									};
								}
								else
								{
									_model.second.argument = coordinates.QualitativeArgument;
									_model.second.value = coordinates.NumericalValue;
									_model.second.location = e.Location;
								}
							}

							// The annotation and any extension are refreshed even when the series
							// has no points yet.
							_model.refreshAnnotation();
							if (_model.expandLeft || _model.expandRight) _model.drawExpandLine(chartControl차트.Series["주가"]);
						}
					}
				}
			}
		}
	}
}
