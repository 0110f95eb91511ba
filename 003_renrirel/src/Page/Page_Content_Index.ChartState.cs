/*
 * Saves and restores the layout of a DevExpress stock chart and formats its axis labels.
 * LoadChartInfo takes a saved ChartState and rebuilds sub-indicator panes, constant lines, trend
 * lines, text annotations and price infos. getChartInfo walks the live chart and builds a
 * ChartInfo snapshot that LoadChartInfo can replay. Both rely on each chart element's Tag holding
 * its model object, and on the Tag's exact type to tell indicators, constant lines, trend lines,
 * text annotations and price infos apart. Both share the diagram and chartControl차트 fields, and
 * LoadChartInfo reads and clears the flags that decide whether panes are rebuilt.
 */
using CircularProgressBar;
using CommonControlLibrary;
using DevExpress.Charts.Native;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Runtime.Internal;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using renrirel.Libs;
using renrirel.Model;
using renrirel.Page;
using renrirel.Structs;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using WinFormAnimation;

namespace renrirel.Page
{
	public partial class Page_Content_Index : UserControl, ICanReceive_YOAData
	{
		/// <summary>
		/// If isLoadChartToolbox is false and neither bFirstReqAfterStartProgram nor
		/// needLoadChartInfo is set, this returns right after refreshing indicator data. When a
		/// rebuild runs with a null chartState, only the PMR and VOLUMES panes are added before
		/// returning. When isLoadChartToolbox is true, the pane rebuild is skipped and only the
		/// unpaned constant lines, trend lines, text annotations and price infos are restored.
		/// </summary>
		private void LoadChartInfo(MODEL_SubIndicatorConfigure.ChartState chartState)
		{
			btnToolboxAllRemove_Click(null, null);

			// Several series can carry the same indicator object as Tag, so grouping by Tag makes
			// one updateIndicatorData call per indicator instead of one per series.
			var subIndicatorList = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.GetType() == typeof(MODEL_SubIndicator.Indicator)).GroupBy(x => x.Tag).ToList();
			for (int i = 0; i < subIndicatorList.Count; i++)
			{
				updateIndicatorData(subIndicatorList[i].Key as MODEL_SubIndicator.Indicator, false);
			}

			if (diagram != null)
			{
				for (int i = 0; i < diagram.Panes.Count; i++)
				{
					updateIndicatorData(diagram.Panes[i], false);
				}
			}

			// A bull/bear indicator is kept on the X axis Tag, not on a series, so it is re-added
			// through its own addSubIndicatorPane overload with its stored colours.
			if (diagram.AxisX.Tag != null && (((ChartElement)diagram.AxisX).Tag).GetType() == typeof(MODEL_SubIndicatorBullBear.Indicator))
			{
				MODEL_SubIndicatorBullBear.Indicator indicator = (diagram.AxisX.Tag as MODEL_SubIndicatorBullBear.Indicator);
				addSubIndicatorPane(indicator.indicatorType, indicator.indicatorName, indicator.parameters, indicator.bullColor, indicator.bearColor);
			};

			chartControl차트.AxisYViewChange(this._MODEL_CODE_INFO.SERIES_STOCK, true);
			CustomAxisYLabelChangeEx();

			if (!this.isLoadChartToolbox)
			{
				// A rebuild runs on the first request after startup or when pending chart info
				// exists. The startup flag is cleared here, so later calls without pending info
				// return early.
				if (bFirstReqAfterStartProgram
					|| needLoadChartInfo != null
					)
				{
					bFirstReqAfterStartProgram = false;

					// Every indicator-tagged series is removed before the panes are torn down.
					var SubIndicatorList = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.GetType() == typeof(MODEL_SubIndicator.Indicator)).Select(x => x as Series).ToList();
					foreach (var Indicatoritem in SubIndicatorList)
					{
						chartControl차트.Series.Remove(Indicatoritem);
					}
					foreach (var pane in diagram.Panes)
					{
						// Series are collected first and removed after the loop, because removing
						// them from chartControl차트.Series while enumerating it would break the
						// enumeration. Each such series' Y axis is also dropped from
						// SecondaryAxesY.
						var indicatorSeriesList = new List<Series>();
						foreach (Series item in chartControl차트.Series)
						{
							XYDiagramSeriesViewBase itemview = item.View as XYDiagramSeriesViewBase;
							if (itemview.Pane.Equals(pane))
							{
								diagram.SecondaryAxesY.Remove(itemview.AxisY);
								indicatorSeriesList.Add(item);
							}
						}
						foreach (var itemindicatorSeriesList in indicatorSeriesList)
						{
							chartControl차트.Series.Remove(itemindicatorSeriesList);
						}
					}
					// After the panes are cleared, the default pane gets its X scrollbar and X
					// axis back. The bull/bear Tag, strips and every legend's custom items are
					// then reset.
					diagram.Panes.Clear();

					(diagram.DefaultPane).ScrollBarOptions.XAxisScrollBarVisible = true;
					diagram.AxisX.SetVisibilityInPane(true, ((XYDiagram2D)diagram).DefaultPane);
					diagram.AxisX.Tag = null;
					diagram.AxisX.Strips.Clear();
					chartControl차트.Legend.CustomItems.Clear();
					foreach (Legend item in chartControl차트.Legends)
					{
						item.CustomItems.Clear();
					}
					chartControl차트.Legends.Clear();
					diagram.PaneLayout.RowDefinitions.Clear();
					// The layout is reduced to a single 100-pixel row, and the default pane is put
					// on row 0.
					diagram.PaneLayout.RowDefinitions.Add(new LayoutDefinition { SizeMode = PaneSizeMode.UseSizeInPixels, SizeInPixels = 100 });
					((XYDiagram2D)diagram).DefaultPane.LayoutOptions.Row = 0;

					if (chartState == null)
					{
						addSubIndicatorPane(MODEL_SubIndicator.INDICATOR_TYPE.PMR);
						addSubIndicatorPane(MODEL_SubIndicator.INDICATOR_TYPE.VOLUMES);
						return;
					}
					else
					{
						// paneIndex advances only for indicators whose
						// getSubIndicatorDefaultPaneType is false, and it indexes diagram.Panes in
						// creation order. For example, with statuses [default-pane A, own-pane B,
						// own-pane C], B's constant lines match paneIndex 0 and C's match
						// paneIndex 1.
						int paneIndex = 0;
						foreach (var item in chartState.subIndicatorStatus)
						{
							addSubIndicatorPane(item.indicator.indicatorType, item.indicator.customIndicatorName, item.indicator);
							if (!MODEL_SubIndicator.getSubIndicatorDefaultPaneType(item.indicator.indicatorType))
							{
								var constantLineStatusList = chartState.constantLines.Where(x => x.paneIndex.HasValue && x.paneIndex.Value == paneIndex).ToList();

								// Pane constant lines are attached to the Y axis of the first
								// series found in that pane. If the pane has no series, its saved
								// lines are not restored.
								ISeries firstSeries = chartControl차트.Series.Where(x => (x.SeriesView as XYDiagramSeriesViewBase).Pane == diagram.Panes[paneIndex]).FirstOrDefault();
								if (firstSeries != null)
								{
									foreach (var constantLineStatus in constantLineStatusList)
									{
										// The model and the chart line point at each other
										// (model.constantLine and line.Tag), which lets
										// getChartInfo read the model back from the Tag. The title
										// is rounded to 2 decimals, so 1234.567 is shown as
										// "1234.57".
										ConstantLine newConstantLine = getNewChartConstantLine();
										newConstantLine.Color = constantLineStatus.constantLine.color;
										newConstantLine.AxisValue = constantLineStatus.constantLine.currentValue;
										constantLineStatus.constantLine.constantLine = newConstantLine;
										newConstantLine.Tag = constantLineStatus.constantLine;
										newConstantLine.Title.Text = Math.Round(Convert.ToDouble(constantLineStatus.constantLine.currentValue), 2).ToString();
										((firstSeries.SeriesView as XYDiagramSeriesViewBase).AxisY as Axis2D).ConstantLines.Add(newConstantLine);
									}
								}
								paneIndex++;
							}
						}
					}

					// This is reached only when chartState is non-null, because the null case
					// returned earlier. A pending bull/bear indicator is re-added after all saved
					// panes exist.
					if (needLoadChartInfo != null)
					{
						if (needLoadChartInfo.state.bullbearIndicator != null)
							addSubIndicatorPane(needLoadChartInfo.state.bullbearIndicator.indicatorType, needLoadChartInfo.state.bullbearIndicator.indicatorName, needLoadChartInfo.state.bullbearIndicator.parameters, needLoadChartInfo.state.bullbearIndicator.bullColor, needLoadChartInfo.state.bullbearIndicator.bearColor);
					}
				}
				else
				{
					return;
				}
			}

			if (chartState != null)
			{
				// Lines saved without paneIndex belong to the main axes. isAxisY sends a line to
				// the main Y axis with a rounded title; otherwise it goes to the X axis with its
				// raw value as text.
				var constantLineStatusList = chartState.constantLines.Where(x => !x.paneIndex.HasValue).ToList();
				foreach (var constantLineStatus in constantLineStatusList)
				{
					ConstantLine newConstantLine = getNewChartConstantLine();
					newConstantLine.Color = constantLineStatus.constantLine.color;
					newConstantLine.AxisValue = constantLineStatus.constantLine.currentValue;
					constantLineStatus.constantLine.constantLine = newConstantLine;
					newConstantLine.Tag = constantLineStatus.constantLine;
					if (constantLineStatus.constantLine.isAxisY)
					{
						newConstantLine.Title.Text = Math.Round(Convert.ToDouble(constantLineStatus.constantLine.currentValue), 2).ToString();
						diagram.AxisY.ConstantLines.Add(newConstantLine);
					}
					else
					{
						newConstantLine.Title.Text = constantLineStatus.constantLine.currentValue.ToString();
						diagram.AxisX.ConstantLines.Add(newConstantLine);
					}
				}

				foreach (var trendLine in chartState.trendLines)
				{
					// Each trend line gets two fresh text annotations in the repository before its
					// series is built, and refreshAnnotation is called after the series exists.
					trendLine.annotation = new TextAnnotation();
					trendLine.annotation.ShapePosition = new RelativePosition();
					trendLine.annotation2 = new TextAnnotation();
					trendLine.annotation2.ShapePosition = new RelativePosition();
					chartControl차트.AnnotationRepository.Add(trendLine.annotation);
					chartControl차트.AnnotationRepository.Add(trendLine.annotation2);

					// The trend line is drawn as a two-point line series on a qualitative argument
					// scale. It holds a back-reference through Tag and trendLine.series, so
					// getChartInfo can recover the model. drawExpandLine is given the series
					// looked up by the name "주가".
					Series series = new Series("trendLine", ViewType.Line);
					series.ArgumentScaleType = ScaleType.Qualitative;
					series.Points.Add(new SeriesPoint(trendLine.first.argument, trendLine.first.value));
					series.Points.Add(new SeriesPoint(trendLine.second.argument, trendLine.second.value));
					series.Tag = trendLine;
					series.View.Color = trendLine.color;
					chartControl차트.Series.Insert(0, series);
					trendLine.series = series;

					trendLine.drawExpandLine(chartControl차트.Series["주가"]);
					trendLine.refreshAnnotation();
				}
				foreach (var textAnnotation in chartState.textAnnotations)
				{
					TextAnnotation annotation = new TextAnnotation();
					PaneAnchorPoint paneAnchorPoint = new PaneAnchorPoint();
					// paneIndex -1 means the default pane, which matches the -1 that getChartInfo
					// writes when the anchor pane is not in diagram.Panes. paneIndex is read with
					// .Value and so must be set.
					if (textAnnotation.paneIndex.Value == -1)
						paneAnchorPoint.Pane = diagram.DefaultPane;
					else
						paneAnchorPoint.Pane = diagram.Panes[textAnnotation.paneIndex.Value];
					paneAnchorPoint.AxisXCoordinate.AxisValue = textAnnotation.axisValueX;
					// A Y coordinate is restored only for the default pane. Annotations in other
					// panes are anchored by their X value alone.
					if (paneAnchorPoint.Pane == diagram.DefaultPane)
						paneAnchorPoint.AxisYCoordinate.AxisValue = textAnnotation.axisValueY;
					annotation.AnchorPoint = paneAnchorPoint;
					annotation.ShapePosition = new RelativePosition(textAnnotation.angle, textAnnotation.connectorLength);
					// The restored annotations can be moved at runtime but not edited. Their back
					// colour is Color.Empty when isBackColor is false.
					annotation.LabelMode = false;
					annotation.RuntimeEditing = false;
					annotation.RuntimeMoving = true;
					annotation.ConnectorStyle = AnnotationConnectorStyle.None;
					annotation.Font = textAnnotation.annotation.font;
					annotation.BackColor = textAnnotation.annotation.isBackColor ? textAnnotation.annotation.backColor : Color.Empty;
					annotation.TextColor = textAnnotation.annotation.foreColor;
					annotation.Text = textAnnotation.annotation.text;
					textAnnotation.annotation.annotation = annotation;
					annotation.Tag = textAnnotation.annotation;
					chartControl차트.AnnotationRepository.Add(annotation);
				}
				// priceInfos may be null in saved state, so it is checked before each item is
				// given the chart control.
				if (chartState.priceInfos != null)
				{
					foreach (var item in chartState.priceInfos)
					{
						item.setChartControl(chartControl차트);
					}
				}
			}

		}
		/// <summary>
		/// Builds the snapshot that LoadChartInfo replays: stock code, chart type and tick, X
		/// visual range, and the default pane's row 0 size, stored as a weight under UseWeight and
		/// as pixels otherwise.
		/// </summary>
		private MODEL_SubIndicatorConfigure.ChartInfo getChartInfo()
		{
			MODEL_SubIndicatorConfigure.ChartInfo chartInfo = new MODEL_SubIndicatorConfigure.ChartInfo();
			chartInfo.stockCode = this._MODEL_CODE_INFO.CODE;
			chartInfo.chartType = this._MODEL_CODE_INFO.SELECT_CHART_TYPE;
			chartInfo.chartTick = this._MODEL_CODE_INFO.SELECT_CHART_TICK;

			chartInfo.state.minValueX = diagram.AxisX.VisualRange.MinValue;
			chartInfo.state.maxValueX = diagram.AxisX.VisualRange.MaxValue;
			chartInfo.state.defaultPaneSizeMode = diagram.PaneLayout.RowDefinitions[0].SizeMode;
			if (diagram.PaneLayout.RowDefinitions[0].SizeMode == PaneSizeMode.UseWeight) chartInfo.state.defaultPaneSize = diagram.PaneLayout.RowDefinitions[0].Weight;
			else chartInfo.state.defaultPaneSize = diagram.PaneLayout.RowDefinitions[0].SizeInPixels;

			var SubIndicatorList = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.GetType() == typeof(MODEL_SubIndicator.Indicator)).GroupBy(x => x.Tag).ToList();
			// The grouped series indicators are reversed before saving. They are recorded ahead of
			// the pane indicators, each with row 0's pixel size, and LoadChartInfo replays
			// subIndicatorStatus in list order.
			SubIndicatorList.Reverse();
			var subConstantLines = new List<MODEL_SubIndicatorConfigure.ConstaintLineStatus>();
			foreach (var item in SubIndicatorList)
			{
				chartInfo.state.subIndicatorStatus.Add(new renrirel.Model.MODEL_SubIndicatorConfigure.SubIndicatorStatus
				{
					paneSizeMode = PaneSizeMode.UseSizeInPixels,
					paneSize = diagram.PaneLayout.RowDefinitions[0].SizeInPixels,
					indicator = item.Key as MODEL_SubIndicator.Indicator
				});
			}

			if (diagram.AxisX.Tag != null && (((ChartElement)diagram.AxisX).Tag).GetType() == typeof(MODEL_SubIndicatorBullBear.Indicator))
				chartInfo.state.bullbearIndicator = ((ChartElement)diagram.AxisX).Tag as MODEL_SubIndicatorBullBear.Indicator;

			// Main Y axis lines whose Tag is a MODEL_ConstantLine are saved with a null paneIndex,
			// which LoadChartInfo treats as unpaned.
			foreach (ConstantLine constantLine in diagram.AxisY.ConstantLines)
			{
				if (constantLine.Tag != null && (((ChartElement)constantLine).Tag).GetType() == typeof(MODEL_ConstantLine))
				{
					subConstantLines.Add(new MODEL_SubIndicatorConfigure.ConstaintLineStatus { paneIndex = null, constantLine = ((ChartElement)constantLine).Tag as MODEL_ConstantLine });
				}
			}
			for (int i = 0; i < diagram.Panes.Count; i++)
			{
				var pane = diagram.Panes[i];

				// Each pane's size comes from the row definition its LayoutOptions.Row points to,
				// saved as a weight or as pixels according to that row's SizeMode.
				var rowDef = diagram.PaneLayout.RowDefinitions[pane.LayoutOptions.Row];
				chartInfo.state.subIndicatorStatus.Add(new renrirel.Model.MODEL_SubIndicatorConfigure.SubIndicatorStatus
				{
					paneSizeMode = rowDef.SizeMode,
					paneSize = rowDef.SizeMode == PaneSizeMode.UseWeight ? rowDef.Weight : rowDef.SizeInPixels,
					indicator = ((ChartElement)pane).Tag as MODEL_SubIndicator.Indicator
				});

				// The pane's constant lines are taken from the first series in that pane whose Y
				// axis has any. This mirrors LoadChartInfo, which puts them back on the first
				// series' Y axis. Here the Tags are not type-checked, so a non-model Tag becomes
				// null.
				ConstantLineCollection constantLineCollection = chartControl차트.Series.Where(x => (x.SeriesView as XYDiagramSeriesViewBase).Pane.Equals(pane) && ((x.SeriesView as XYDiagramSeriesViewBase).AxisY as Axis2D).ConstantLines.Count > 0).Select(x => (x.SeriesView as XYDiagramSeriesViewBase).AxisY as Axis2D).Select(x => x.ConstantLines).FirstOrDefault();
				if (constantLineCollection != null)
				{
					foreach (var item in constantLineCollection)
					{
						subConstantLines.Add(new MODEL_SubIndicatorConfigure.ConstaintLineStatus { paneIndex = i, constantLine = ((ChartElement)item).Tag as MODEL_ConstantLine });
					}
				}
			}
			// X axis lines are also saved with a null paneIndex. LoadChartInfo uses the model's
			// isAxisY to send them back to the X axis.
			foreach (ConstantLine item in ((Axis2D)diagram.AxisX).ConstantLines)
			{
				if (item.Tag != null && (((ChartElement)item).Tag).GetType() == typeof(MODEL_ConstantLine))
				{
					subConstantLines.Add(new MODEL_SubIndicatorConfigure.ConstaintLineStatus { paneIndex = null, constantLine = ((ChartElement)item).Tag as MODEL_ConstantLine });
				}
			}
			chartInfo.state.constantLines = subConstantLines;
			chartInfo.state.trendLines = chartControl차트.Series.Where(x => x.Tag != null && (((ChartElement)x).Tag).GetType() == typeof(MODEL_TrendLine)).Select(x => x.Tag as MODEL_TrendLine).ToList();
			foreach (Annotation item in chartControl차트.AnnotationRepository)
			{
				if (item.Tag != null)
				{
					if (((ChartElement)item).Tag.GetType() == typeof(MODEL_TextAnnotation))
					{
						// The pane index is -1 when the anchor pane is not found in diagram.Panes,
						// which is how LoadChartInfo recognises the default pane. A null Y axis
						// value is saved as 0.
						PaneAnchorPoint paneAnchorPoint = item.AnchorPoint as PaneAnchorPoint;
						RelativePosition shapePosition = item.ShapePosition as RelativePosition;
						int paneIndex = -1;
						for (int i = 0; i < diagram.Panes.Count; i++)
						{
							if (diagram.Panes[i].Equals(paneAnchorPoint.Pane))
							{
								paneIndex = i;
								break;
							}
						}
						chartInfo.state.textAnnotations.Add(new MODEL_SubIndicatorConfigure.TextAnnotationStatus()
						{
							paneIndex = paneIndex,
							axisValueX = paneAnchorPoint.AxisXCoordinate.AxisValue.ToString(),
							axisValueY = paneAnchorPoint.AxisYCoordinate.AxisValue == null ? 0 : (double)paneAnchorPoint.AxisYCoordinate.AxisValue,
							angle = shapePosition.Angle,
							connectorLength = shapePosition.ConnectorLength,
							annotation = ((ChartElement)item).Tag as MODEL_TextAnnotation
						});
					}
					else if (((ChartElement)item).Tag.GetType() == typeof(MODEL_PriceInfo)) chartInfo.state.priceInfos.Add(((ChartElement)item).Tag as MODEL_PriceInfo);
				}
			}
			return chartInfo;
		}

		public void NextStep1()
		{
			bindingSubIndicatorTreeList();
		}

		/// <summary>
		/// X axis labels are parsed with _formatX. When the parse gives a non-default DateTime, the
		/// label is rewritten in that same format; otherwise the label is left unchanged. Y axis
		/// labels pass through untouched.
		/// </summary>
		private void ChartCustomDrawAxisLabel(object sender, DevExpress.XtraCharts.CustomDrawAxisLabelEventArgs e)
		{
			AxisBase axis = e.Item.Axis;

			if (axis is AxisX)
			{
				if (e.Item.AxisValue == null) return;

				if (string.IsNullOrEmpty(e.Item.AxisValue.ToString())) return;


				DateTime Parsetime = CommonControlLibrary.Utils.ConvertStringDateTime(e.Item.AxisValue.ToString(), _AxisLabelXFormatter._formatX);

				if (Parsetime != default(DateTime))
				{
					e.Item.Text = Parsetime.ToString(_AxisLabelXFormatter._formatX);
				}

			}


		}

		private void CustomAxisYLabelChangeEx()
		{
			// Calls from another thread are re-run on the UI thread through Invoke.
			// ObjectDisposedException is swallowed, so a call that arrives after the control is
			// disposed does nothing.
			if (this.InvokeRequired)
			{
				try
				{
					this.Invoke(new CustomAxisYLabelChangeExDelegate(CustomAxisYLabelChangeEx));
				}
				catch (System.ObjectDisposedException) { }
			}
			else
			{
				if (diagram == null)
				{
					return;
				}


				// The price and volume Y label updates both use the stock series, and only run
				// once diagram exists.
				CustomAxisYLabelChange(_MODEL_CODE_INFO.SERIES_STOCK);
				CustomAxisYLabelVolumneChange(_MODEL_CODE_INFO.SERIES_STOCK);
			}
		}
	}
}
