/*
 * Handles user interaction with the stock chart of this page. In NextIntervalArgument, a point's
 * argument is located on the "주가" series and the argument a given number of points away is
 * returned. A double-click opens the settings dialog for whatever is under the pointer: an
 * indicator series, the bull/bear legend item, a constant line, a trend line or a text annotation.
 * Renames and trend-line styles are written back through MODEL_SubIndicatorConfigure and the tree
 * nodes. Delete removes selected series, panes, red constant lines, selected trend lines and
 * selected annotations. The remaining handlers place an image tooltip near the cursor, apply the
 * candle count, react to the beta option and suppress resize cursors over chart elements.
 */
using DevExpress.Charts.Native;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using renrirel.Connect;
using renrirel.Dialog;
using renrirel.Libs;
using renrirel.Model;
using renrirel.Structs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonControlLibrary;
using static renrirel.Model.MODEL_SubIndicator;
using static renrirel.Model.MODEL_SubIndicator.Indicator;
using static renrirel.Model.MODEL_SubIndicatorBullBear;

namespace renrirel.Page
{
    public partial class Page_Content_Info : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// NextIntervalArgument
        /// </summary>
        /// <param name="from"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        string NextIntervalArgument(string from, int count)
        {
            // Returns null when there is no chart, no series, or the "주가" series has no points, so
            // callers must handle a null argument.
            if (chartControl차트 == null) return null;
            else if (chartControl차트.Series.Count == 0) return null;
            else if (chartControl차트.Series["주가"].Points.Count == 0) return null;
            else
            {
                DateTime dt = CommonControlLibrary.Utils.ConvertStringDateTime(from, _AxisLabelXFormatter._formatX);

                // A positive count walks the "주가" points forward from the one whose argument
                // equals from; a negative count walks backward; zero returns from unchanged.
                if (count > 0)
                {
                    // _i stays -1 until from is found; after that it counts the points passed,
                    // with the matching point as step 0.
                    int _i = -1;

                    for (int i = 0; i < chartControl차트.Series["주가"].Points.Count; i++)
                    {
                        SeriesPoint sp = chartControl차트.Series["주가"].Points[i];
                        string argument = sp.Argument;

                        // If from occurs more than once, the count restarts at each match, so
                        // counting runs from the last occurrence reached in this direction.
                        if (argument == from)
                        {
                            _i = 0;
                        }

                        if (_i > -1)
                        {
                            // Example: arguments A, B, C, D with from = B and count = 2. B sets _i
                            // to 0, then to 1; C raises it to 2; D finds _i == 2 and returns D.
                            if (_i == count)
                            {
                                return argument;
                            }
                            else
                            {
                                _i++;
                            }
                        }
                    }
                }
                else if (count < 0)
                {
                    int _i = -1;

                    // Mirror of the forward walk. With the same points, from = C and count = -2
                    // returns A.
                    for (int i = chartControl차트.Series["주가"].Points.Count - 1; i >= 0; i--)
                    {
                        SeriesPoint sp = chartControl차트.Series["주가"].Points[i];
                        string argument = sp.Argument;

                        if (argument == from)
                        {
                            _i = 0;
                        }

                        if (_i > -1)
                        {
                            // The absolute value is compared because the counter only counts
                            // upward while the loop itself moves backward.
                            if (_i == Math.Abs(count))
                            {
                                return argument;
                            }
                            else
                            {
                                _i++;
                            }
                        }
                    }
                }
                else return from;

                // Reached when from is not found or the walk runs off either end before count
                // steps are made.
                return null;
            }
        }

        /// <summary>
        /// chartControl차트_MouseDoubleClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chartControl차트_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // When chart elements are selected, only the first selected item is handled, and it is
            // treated as a series whose Tag ties it to an indicator model.
            if (chartControl차트.SelectedItems.Count > 0)
            {
                Series series = chartControl차트.SelectedItems[0] as Series;
                if (series.Tag != null)
                {
                    // The selection is cleared before the modal dialog opens, so the series does
                    // not stay highlighted afterwards.
                    chartControl차트.ClearChartElementSelection();

                    MODEL_SubIndicator.Indicator MODEL_Indicator = null;
                    // The old name is captured before the dialog runs, because the dialog may
                    // change the model and the old name is still needed below to find the stored
                    // entry and the tree node.
                    string indicatorName = string.Empty;
                    string nameNew = string.Empty;

                    // The exact type of Tag decides the case. A Tag holding the Indicator model
                    // itself belongs to the indicator's own series.
                    if (series.Tag.GetType() == typeof(MODEL_SubIndicator.Indicator))
                    {
                        MODEL_Indicator = series.Tag as MODEL_SubIndicator.Indicator;
                        indicatorName = MODEL_Indicator.customIndicatorName;
                        // Dialog_ChartSetting.ShowDialog returns the new name as a string.
                        // updateIndicatorData is then called on the Tag with true to redraw the
                        // indicator from the edited model.
                        nameNew = new Dialog_ChartSetting(_Main, TextBox종목명.Text.Trim(), series.Tag as MODEL_SubIndicator.Indicator, _indicatorFileName).ShowDialog();
                        updateIndicatorData(series.Tag, true);
                    }
                    else if (series.Tag.GetType() == typeof(MODEL_SubIndicator.Indicator.IndicatorData))
                    {
                        MODEL_Indicator = ((((series.View as XYDiagramSeriesViewBase).Pane as XYDiagramPane).Tag as MODEL_SubIndicator.Indicator)); ;
                        indicatorName = MODEL_Indicator.customIndicatorName; ;
                        nameNew = new Dialog_ChartSetting(_Main, TextBox종목명.Text.Trim(), ((series.View as XYDiagramSeriesViewBase).Pane as XYDiagramPane).Tag as MODEL_SubIndicator.Indicator, _indicatorFileName).ShowDialog();
                        updateIndicatorData((series.View as XYDiagramSeriesViewBase).Pane, true);
                    }

                    // The rename step only runs when the dialog returned a non-empty name that
                    // differs from the old one. An empty result leaves the stored name alone.
                    if (!string.IsNullOrEmpty(nameNew))
                    {
                        if (indicatorName != nameNew)
                        {
                            MODEL_Indicator.customIndicatorName = nameNew;
                            // The new name is stored under the current user ID with both the old
                            // and new names, and _indicatorFileName selects the target file. The
                            // tree entry under Nodes[2] whose first column shows the old name is
                            // then renamed; if no node matches, nothing changes.
                            MODEL_SubIndicatorConfigure.putCustomIndicator(Connector_BP.ID, indicatorName, nameNew, MODEL_Indicator, _indicatorFileName);
                            treeSubIndicator.Nodes[2].Nodes.Where(x => x.GetValue(0).ToString() == indicatorName).FirstOrDefault()?.SetValue(0, nameNew);
                        }
                    }
                }
            }
            else
            {
                // With nothing selected, the click point is hit-tested directly. Passing true
                // includes custom legend items in the test.
                ChartHitInfo hitCustomLegendItem = chartControl차트.CalcHitInfo(e.Location, true);
                if (hitCustomLegendItem.InCustomLegendItem)
                {
                    // A custom legend item tagged with a StripCollection is the bull/bear legend.
                    // Its model is kept on the Tag of the primary X axis.
                    if (hitCustomLegendItem.CustomLegendItem.Tag.GetType() == typeof(StripCollection))
                    {
                        MODEL_SubIndicatorBullBear.Indicator _Model = diagram.AxisX.Tag as MODEL_SubIndicatorBullBear.Indicator;
                        string nameNew = new Dialog_BullBearSetting(_Main, TextBox종목명.Text.Trim(), _Model, _indicatorFileName, hitCustomLegendItem.CustomLegendItem.Tag as StripCollection).ShowDialog();

                        // The bull/bear pane is rebuilt from the model's type, parameters and
                        // colors, using the name returned by the dialog. This runs whether or not
                        // the name changed.
                        addSubIndicatorPane(_Model.indicatorType, nameNew, _Model.parameters, _Model.bullColor, _Model.bearColor);

                        if (!string.IsNullOrEmpty(_Model.customIndicatorName))
                        {
                            if (_Model.customIndicatorName != nameNew)
                            {
                                // The stored entry and the tree node under Nodes[3] are both
                                // looked up by the old name, so the model's name must only be
                                // updated after them.
                                MODEL_SubIndicatorConfigure.putCustomBullBearIndicator(Connector_BP.ID, _Model.customIndicatorName, nameNew, _Model, _indicatorFileName);
                                treeSubIndicator.Nodes[3].Nodes.Where(x => x.GetValue(0).ToString() == _Model.customIndicatorName).FirstOrDefault()?.SetValue(0, nameNew);
                                _Model.customIndicatorName = nameNew;
                            }
                        }
                    }
                }
                else if (hitCustomLegendItem.InConstantLine)
                {
                    // The click is converted to diagram coordinates so the dialog can be told
                    // whether the constant line lies in the default pane or in an indicator pane.
                    DiagramCoordinates dm = diagram.PointToDiagram(e.Location);
                    if (hitCustomLegendItem.ConstantLine.Tag != null)
                    {
                        if (hitCustomLegendItem.ConstantLine.Tag.GetType() == typeof(MODEL_ConstantLine))
                        {
                            // The last point of the "주가" series is passed to the dialog. If that
                            // series has no points, the dialog is not shown.
                            DevExpress.Charts.Native.IDataPoint idt = chartControl차트.Series["주가"].Points.LastOrDefault();
                            if (idt != null) new Dialog_ConstantLineSetting(_Main, hitCustomLegendItem.ConstantLine.Tag as MODEL_ConstantLine, dm.Pane == diagram.DefaultPane, idt as SeriesPoint, _AxisLabelXFormatter._formatX).ShowDialog();
                        }
                    }
                }
                else
                {
                    // When the click missed every series, nearby points are probed so thin lines
                    // are easier to hit. First 21 horizontal offsets from -10 to +10 pixels are
                    // tried, then 21 vertical offsets if none hit. The first probe that lands on a
                    // series replaces the hit info.
                    if (!hitCustomLegendItem.InSeries)
                    {
                        int _checkInterval = 10;
                        try
                        {
                            int intervalValue = _checkInterval * -1;
                            ChartHitInfo probe = null;
                            while (intervalValue <= _checkInterval)
                            {
                                probe = chartControl차트.CalcHitInfo(e.Location.X + intervalValue, e.Location.Y);
                                if (probe.InSeries)
                                {
                                    hitCustomLegendItem = probe;
                                    break;
                                }
                                intervalValue++;
                            }

                            if (!hitCustomLegendItem.InSeries)
                            {
                                intervalValue = _checkInterval * -1;
                                while (intervalValue <= _checkInterval)
                                {
                                    probe = chartControl차트.CalcHitInfo(e.Location.X, e.Location.Y + intervalValue);

                                    if (probe.InSeries)
                                    {
                                        hitCustomLegendItem = probe;
                                        break;
                                    }
                                    intervalValue++;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    if (hitCustomLegendItem.InSeries)
                    {
                        // Only series tagged with a MODEL_TrendLine open the trend line dialog;
                        // other series hit here are ignored.
                        if (hitCustomLegendItem.Series.Tag != null && hitCustomLegendItem.Series.Tag.GetType() == typeof(MODEL_TrendLine))
                        {
                            MODEL_TrendLine MODEL_TrendLine = hitCustomLegendItem.Series.Tag as MODEL_TrendLine;
                            new Dialog_TrendLineSetting(_Main, MODEL_TrendLine, this, chartControl차트, chartControl차트.Series["주가"]).ShowDialog();

                            // After the dialog closes, the trend line's expand, text, color,
                            // thickness and dash settings are copied into the user's configuration
                            // as defaults and saved. Nothing is saved when no configuration
                            // exists.
                            MODEL_SubIndicatorConfigure.Configure configure = MODEL_SubIndicatorConfigure.getConfigure(Connector_BP.ID, _indicatorFileName);
                            if (configure != null)
                            {

                                configure.defaultTrendLineExpandLeft = MODEL_TrendLine.expandLeft;
                                configure.defaultTrendLineExpandRight = MODEL_TrendLine.expandRight;
                                configure.defaultTextShowing = MODEL_TrendLine.textShowing;
                                configure.defaultColor = MODEL_TrendLine.color;
                                configure.defaultTickness = MODEL_TrendLine.thickness;
                                configure.defaultDashStyle = MODEL_TrendLine.dashType;

                                MODEL_SubIndicatorConfigure.saveConfigure(_indicatorFileName);
                            }
                        }
                    }

                    // This check does not depend on the series branch above, so a hit that reports
                    // both a series and an annotation opens both dialogs.
                    if (hitCustomLegendItem.InAnnotation)
                    {
                        if (hitCustomLegendItem.Annotation.Tag != null && hitCustomLegendItem.Annotation.Tag.GetType() == typeof(MODEL_TextAnnotation))
                        {
                            MODEL_TextAnnotation MODEL_TextAnnotation = hitCustomLegendItem.Annotation.Tag as MODEL_TextAnnotation;
                            // The annotation is changed only when the dialog returns true. Empty
                            // text then deletes the annotation; otherwise the model's style and
                            // text are copied onto it.
                            if (new Dialog_TextAnnotationSettings(_Main, MODEL_TextAnnotation).ShowDialog())
                            {
                                if (!string.IsNullOrEmpty(MODEL_TextAnnotation.text))
                                {
                                    // Without isBackColor, Color.Empty is used as the background
                                    // color.
                                    MODEL_TextAnnotation.annotation.BackColor = (MODEL_TextAnnotation.isBackColor) ? MODEL_TextAnnotation.backColor : Color.Empty;
                                    MODEL_TextAnnotation.annotation.Tag = MODEL_TextAnnotation;
                                    MODEL_TextAnnotation.annotation.Font = MODEL_TextAnnotation.font;
                                    MODEL_TextAnnotation.annotation.TextColor = MODEL_TextAnnotation.foreColor;
                                    MODEL_TextAnnotation.annotation.Text = MODEL_TextAnnotation.text;
                                }
                                else chartControl차트.AnnotationRepository.Remove(hitCustomLegendItem.Annotation);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// chartControl차트_KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void chartControl차트_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Delete key is handled; every other key passes through unchanged.
            if (e.KeyData == Keys.Delete)
            {
                XYDiagramPaneBase currentDiagramPane = null;
                List<Series> _TrendLine_Series = new List<Series>();

                // Selected series are collected first. The pane of the first one found is
                // remembered, because later steps decide from it whether a pane is removed.
                foreach (Series series in chartControl차트.Series)
                {
                    if (chartControl차트.SelectedItems.Contains(series))
                    {
                        if (currentDiagramPane == null) currentDiagramPane = (series.View as XYDiagramSeriesViewBase).Pane;
                        _TrendLine_Series.Add(series);
                    }
                }

                foreach (Legend legend in chartControl차트.Legends)
                {
                    // A custom legend item drawn in bold counts as selected, and the series in its
                    // Tag is queued for deletion. Series found this way do not set
                    // currentDiagramPane.
                    foreach (CustomLegendItem customLegendItem in legend.CustomItems)
                    {
                        if (customLegendItem != null)
                        {
                            if (customLegendItem.Font?.Bold == true)
                            {
                                if (customLegendItem.Tag.GetType() == typeof(Series)) _TrendLine_Series.Add(customLegendItem.Tag as Series);
                            }
                        }
                    }
                }

                // For each queued series, these are removed: its legend entry, its secondary Y
                // axis, every series whose Tag is this series, and range area series that share
                // its Tag. The series itself is removed last.
                foreach (Series series in _TrendLine_Series)
                {
                    if (series.Legend?.CustomItems != null)
                    {
                        CustomLegendItem _customLegendItem = series.Legend.CustomItems.Where(x => ((x as CustomLegendItem).Tag).Equals(series)).Select(x => x as CustomLegendItem).FirstOrDefault();
                        if (_customLegendItem != null) series.Legend.CustomItems.Remove(_customLegendItem);
                    }

                    diagram.SecondaryAxesY.Remove((series.View as XYDiagramSeriesViewBase).AxisY);

                    List<Series> _itemsSeries = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.Equals(series)).Select(x => x as Series).ToList();
                    foreach (Series _series in _itemsSeries) chartControl차트.Series.Remove(_series);

                    _itemsSeries = chartControl차트.Series.Where(x => x.Tag != null && series.Tag != null && x.Tag.Equals(series.Tag) && x.SeriesView.GetType() == typeof(RangeAreaSeriesView)).Select(x => x as Series).ToList();
                    foreach (Series _series in _itemsSeries) chartControl차트.Series.Remove(_series);

                    chartControl차트.Series.Remove(series);
                }

                // When no series was selected, the bull/bear overlay is deleted instead. The first
                // legend item tagged with a StripCollection loses its strips and is removed, and
                // the model is dropped from the primary X axis Tag.
                if (currentDiagramPane == null)
                {
                    foreach (Legend legend in chartControl차트.Legends)
                    {
                        CustomLegendItem _customLegendItem = legend.CustomItems.Where(x => ((x as CustomLegendItem).Tag).GetType() == typeof(StripCollection)).Select(x => x as CustomLegendItem).FirstOrDefault();
                        if (_customLegendItem != null)
                        {
                            diagram.AxisX.Tag = null;
                            (_customLegendItem.Tag as StripCollection).Clear();
                            legend.CustomItems.Remove(_customLegendItem);
                            break;
                        }
                    }
                }
                else
                {
                    // The default pane is never removed; only an extra pane that held the selected
                    // series is.
                    if (!currentDiagramPane.Equals(diagram.DefaultPane))
                    {
                        int paneStartIndex = -1;
                        for (int i = 0; i < diagram.Panes.Count; i++)
                        {
                            if (diagram.Panes[i].Equals(currentDiagramPane))
                            {
                                paneStartIndex = i;
                                break;
                            }
                        }

                        if (paneStartIndex >= 0)
                        {
                            // The row at the pane's index plus one is deleted, and every later
                            // pane moves up one row so the layout has no gap. Example: with panes
                            // [P0, P1, P2], deleting P1 (index 1) deletes row 2 and moves P2 up
                            // one row.
                            deleteRowDefinition(paneStartIndex + 1);
                            for (int i = paneStartIndex + 1; i < diagram.Panes.Count; i++) diagram.Panes[i].LayoutOptions.Row = diagram.Panes[i].LayoutOptions.Row - 1;
                            diagram.Panes.Remove(currentDiagramPane);
                        }
                    }

                    // Only the lowest pane keeps the X axis and its scroll bar. That is the last
                    // extra pane, or the default pane when no extra panes remain.
                    if (diagram.Panes.Count > 0)
                    {
                        diagram.DefaultPane.ScrollBarOptions.XAxisScrollBarVisible = false;
                        foreach (XYDiagramPane pane in diagram.Panes)
                        {
                            pane.ScrollBarOptions.XAxisScrollBarVisible = false;
                            diagram.AxisX.SetVisibilityInPane(false, pane);
                        }
                        diagram.Panes[diagram.Panes.Count - 1].ScrollBarOptions.XAxisScrollBarVisible = true;
                        diagram.AxisX.SetVisibilityInPane(true, diagram.Panes[diagram.Panes.Count - 1]);
                    }
                    else
                    {
                        diagram.DefaultPane.ScrollBarOptions.XAxisScrollBarVisible = true;
                        diagram.AxisX.SetVisibilityInPane(true, diagram.DefaultPane);
                    }
                }

                // Red constant lines are treated as selected and removed from the primary and
                // secondary X and Y axes. They are gathered into a list first because a collection
                // cannot be changed while it is being enumerated.
                List<ConstantLine> _ConstantLine = new List<ConstantLine>();

                foreach (ConstantLine constantLine in diagram.AxisY.ConstantLines)
                {
                    if (constantLine.Color == Color.Red) _ConstantLine.Add(constantLine);
                }
                foreach (ConstantLine constantLine in _ConstantLine) diagram.AxisY.ConstantLines.Remove(constantLine);

                foreach (SecondaryAxisY secondaryAxisY in diagram.SecondaryAxesY)
                {
                    _ConstantLine.Clear();
                    foreach (ConstantLine constantLine in secondaryAxisY.ConstantLines)
                    {
                        if (constantLine.Color == Color.Red) _ConstantLine.Add(constantLine);
                    }
                    foreach (ConstantLine constantLine in _ConstantLine) secondaryAxisY.ConstantLines.Remove(constantLine);
                }

                _ConstantLine.Clear();
                foreach (ConstantLine constantLine in diagram.AxisX.ConstantLines)
                {
                    if (constantLine.Color == Color.Red) _ConstantLine.Add(constantLine);
                }
                foreach (ConstantLine constantLine in _ConstantLine) diagram.AxisX.ConstantLines.Remove(constantLine);

                foreach (SecondaryAxisX secondaryAxisX in diagram.SecondaryAxesX)
                {
                    _ConstantLine.Clear();
                    foreach (ConstantLine constantLine in secondaryAxisX.ConstantLines)
                    {
                        if (constantLine.Color == Color.Red) _ConstantLine.Add(constantLine);
                    }
                    foreach (ConstantLine constantLine in _ConstantLine) secondaryAxisX.ConstantLines.Remove(constantLine);
                }

                // The list is reused for trend-line series whose model is flagged as selected.
                // Their two annotations are removed from the repository along with the series.
                _TrendLine_Series.Clear();
                foreach (Series series in chartControl차트.Series)
                {
                    if (series.Tag != null && series.Tag.GetType() == typeof(MODEL_TrendLine))
                    {
                        MODEL_TrendLine _MODEL_TrendLine = series.Tag as MODEL_TrendLine;
                        if (_MODEL_TrendLine.selected) _TrendLine_Series.Add(series);
                    }
                }
                foreach (Series series in _TrendLine_Series)
                {
                    if (series.Tag.GetType() == typeof(MODEL_TrendLine))
                    {
                        MODEL_TrendLine MODEL_TrendLine = series.Tag as MODEL_TrendLine;
                        chartControl차트.AnnotationRepository.Remove(MODEL_TrendLine.annotation);
                        chartControl차트.AnnotationRepository.Remove(MODEL_TrendLine.annotation2);
                        chartControl차트.Series.Remove(series);
                    }
                }

                List<Annotation> _Annotation = new List<Annotation>();
                foreach (Annotation annotation in chartControl차트.AnnotationRepository)
                {
                    if (annotation.Tag != null)
                    {
                        // A text annotation is removed from the repository directly. A price-info
                        // annotation is instead released through the Dispose of its model.
                        if (annotation.Tag.GetType() == typeof(MODEL_TextAnnotation) && (annotation.Tag as MODEL_TextAnnotation).selected
                            || annotation.Tag.GetType() == typeof(MODEL_PriceInfo) && (annotation.Tag as MODEL_PriceInfo).selected) _Annotation.Add(annotation);
                    }
                }
                foreach (Annotation annotation in _Annotation)
                {
                    if (annotation.Tag.GetType() == typeof(MODEL_TextAnnotation)) chartControl차트.AnnotationRepository.Remove(annotation);
                    else if (annotation.Tag.GetType() == typeof(MODEL_PriceInfo)) (annotation.Tag as MODEL_PriceInfo).Dispose();
                }

                // The Y axis view of the stock series is refreshed once everything has been
                // deleted.
                chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, false);
            }
        }

        /// <summary>
        /// toolTipController_Chart_BeforeShow
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolTipController_Chart_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {
            // Empty tooltip text marks the chart's image tooltip. A SuperToolTip holding the image
            // from _ChartToolTipForm is shown instead of text.
            if (e.ToolTip == "")
            {
                DevExpress.Utils.ToolTipItem item = new DevExpress.Utils.ToolTipItem();
                item.ImageOptions.Image = _ChartToolTipForm.image;
                item.Appearance.BackColor = Color.Transparent;
                e.SuperTip = new DevExpress.Utils.SuperToolTip();
                e.SuperTip.Items.Add(item);

                if (e.SelectedControl == null) e.SelectedControl = chartControl차트;
                // The tooltip bounds cover the whole control in screen coordinates. The chart is
                // used as the target when no control is given.
                e.ObjectBounds = e.SelectedControl.RectangleToScreen(e.SelectedControl.ClientRectangle);
            }
        }
        /// <summary>
        /// toolTipController_Chart_CalcSize
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolTipController_Chart_CalcSize(object sender, DevExpress.Utils.ToolTipControllerCalcSizeEventArgs e)
        {
            // The image tooltip is placed 50 pixels to the right of the cursor when the computed X
            // is positive, and 50 pixels to the left otherwise. A text tooltip sits at the cursor.
            if (e.ToolTip == "") e.Position = new Point(Cursor.Position.X + (e.Position.X > 0 ? 50 : -50), Cursor.Position.Y);
            else e.Position = Cursor.Position;
        }
        /// <summary>
        /// textEdit_CandleCount_KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textEdit_CandleCount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // int.TryParse rejects non-numeric text or values outside the int range,
                // so AdjustCandleCount only runs on valid input.
                int val, valTotal;
                if (!int.TryParse(Convert.ToString(textEdit_CandleCount.EditValue), out val)) return;
                if (!int.TryParse(Convert.ToString(textEdit_CandleTotCount.EditValue), out valTotal)) return;
                // Both the visible candle count and the total count must parse before the chart is
                // adjusted. Afterwards the text is selected so the next typed number replaces it.
                AdjustCandleCount(val, valTotal);
                textEdit_CandleCount.SelectAll();
            }
        }
        /// <summary>
        /// textEdit_CandleCount_MouseDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textEdit_CandleCount_MouseDown(object sender, MouseEventArgs e)
        {
            // Selecting the whole text on click lets a new count be typed over the old one.
            textEdit_CandleCount.SelectAll();
        }
        /// <summary>
        /// comboBoxEdit베타옵션_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxEdit베타옵션_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change of beta option immediately recomputes the beta value.
            SetBetaValueByOption();
        }

        /// <summary>
        /// chartControl차트_QueryCursor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chartControl차트_QueryCursor(object sender, QueryCursorEventArgs e)
        {
            // Resize cursors are replaced by the default cursor when the pointer is over a series,
            // a constant line, a custom legend item or an annotation. Elsewhere, such as over pane
            // borders, the resize cursor stays.
            if (e.CursorType == CursorType.ResizeWE || e.CursorType == CursorType.ResizeNS)
            {
                try
                {
                    Point pos = chartControl차트.PointToClient(Cursor.Position);
                    ChartHitInfo hitCustomLegendItem = chartControl차트.CalcHitInfo(pos, true);
                    // The double negation reduces to: in a series, in a constant line, in a custom
                    // legend item, or in an annotation.
                    if (!(!hitCustomLegendItem.InSeries && !hitCustomLegendItem.InConstantLine && !hitCustomLegendItem.InCustomLegendItem) || hitCustomLegendItem.InAnnotation)
                    {
                        e.Cursor = Cursors.Default;
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
