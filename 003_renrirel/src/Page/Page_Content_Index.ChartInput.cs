/*
 * Handles user input on the index chart and moves control from chart clicks and keys to setting
 * dialogs, model updates and saved configuration. A helper steps through the point arguments of
 * the "주가" series. A double click either edits the selected indicator series or hit-tests the
 * click to open the dialog for a bull/bear strip, constant line, trend line or text annotation.
 * The Delete key removes selected series, panes, strips, red constant lines, selected trend lines
 * and selected annotations in a fixed order. The handlers share chartControl차트, the diagram field,
 * the "주가" series and _indicatorFileName, which keys the saved indicator configuration.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Charts.Native;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraEditors;
using renrirel.Connect;
using renrirel.Dialog;
using renrirel.Libs;
using renrirel.Model;
using renrirel.Structs;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using static System.Windows.Forms.AxHost;
using Newtonsoft.Json;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using renrirel.Page;
using Formatting = Newtonsoft.Json.Formatting;
using DevExpress.XtraBars;
using Newtonsoft.Json.Linq;
using System.Security.Policy;
using CommonControlLibrary;
using DevExpress.XtraEditors.Popup;

namespace renrirel.Page
{
    /// <summary>
    /// Quatebex 인덱스 종합차트 화면
    /// </summary>
    public partial class Page_Content_Index : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// from 숫자 기준으로 ( -1 : 이전, +1 : 다음 )
        /// </summary>
        /// <param name="from"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        private string NextIntervalArgument(string from, int count)
        {
            // Returns null when there is no chart, no series, or the "주가" series has no points, so
            // callers must handle null as "no neighbour".
            if (chartControl차트 == null) return null;
            if (chartControl차트.Series.Count == 0) return null;
            if (chartControl차트.Series["주가"].Points.Count == 0) return null;
            DateTime fromDate = from.ConvertStringDateTime(_AxisLabelXFormatter._formatX);
            // Walking forward, sw becomes 0 at the point whose argument equals from and then
            // counts the points after it. With arguments A,B,C,D, from=B and count=2, sw reaches 2
            // at D, so D is returned. A later duplicate of from resets the count to 0.
            if (count > 0)
            {
                // -1 means from has not been met yet.
                int sw = -1;
                for (int i = 0; i < chartControl차트.Series["주가"].Points.Count; i++)
                {
                    SeriesPoint x = chartControl차트.Series["주가"].Points[i];
                    string s = x.Argument;
                    if (s == from)
                    {
                        sw = 0;
                    }
                    if (sw > -1)
                    {
                        if (sw == count)
                        {
                            return s;
                        }
                        else
                        {
                            sw++;
                        }
                    }
                }
            }
            else if (count < 0)
            {
                int sw = -1;
                for (int i = chartControl차트.Series["주가"].Points.Count - 1; i >= 0; i--)
                {
                    SeriesPoint x = chartControl차트.Series["주가"].Points[i];
                    string s = x.Argument;
                    if (s == from)
                    {
                        sw = 0;
                    }
                    if (sw > -1)
                    {
                        if (sw == Math.Abs(count))
                        {
                            return s;
                        }
                        else
                        {
                            sw++;
                        }
                    }
                }
            }
            else
            {
                // A zero step returns from as given, without checking that it exists among the
                // points.
                return from;
            }
            // Reached when from is not found or too few points lie beyond it in the chosen
            // direction, e.g. from=D with count=1.
            return null;
        }

        /// <summary>
        /// 차트 더블클릭 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chartControl차트_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A selected series means an indicator edit. Any other double click is hit-tested
            // below.
            if (chartControl차트.SelectedItems.Count > 0)
            {   // 차트 아이템 설정 변경
                Series r = chartControl차트.SelectedItems[0];
                if (r.Tag != null)
                {
                    chartControl차트.ClearChartElementSelection();
                    MODEL_SubIndicator.Indicator indicator = null;
                    string indicatorName = string.Empty;
                    string afterName = string.Empty;

                    // An Indicator tag marks the indicator's own series. An IndicatorData tag
                    // marks a sub-series whose Indicator model is held in the Tag of its pane, so
                    // the pane is edited and refreshed instead.
                    if (r.Tag.GetType() == typeof(MODEL_SubIndicator.Indicator))
                    {
                        indicator = r.Tag as MODEL_SubIndicator.Indicator;
                        indicatorName = indicator.customIndicatorName;
                        afterName = new Dialog_ChartSetting(_Main, TextBox종목명.Text.Trim(), r.Tag as MODEL_SubIndicator.Indicator, _indicatorFileName).ShowDialog();
                        // updateIndicatorData runs after the dialog closes whatever the dialog
                        // returned, so the series are rebuilt from the model's current values.
                        updateIndicatorData(r.Tag, true);
                    } 
                    else if(r.Tag.GetType() == typeof(MODEL_SubIndicator.Indicator.IndicatorData))
                    {
                        indicator = ((r.View as XYDiagramSeriesViewBase).Pane).Tag as MODEL_SubIndicator.Indicator;
                        indicatorName = indicator.customIndicatorName;
                        afterName = new Dialog_ChartSetting(_Main, TextBox종목명.Text.Trim(), ((r.View as XYDiagramSeriesViewBase).Pane).Tag as MODEL_SubIndicator.Indicator, _indicatorFileName).ShowDialog();
                        updateIndicatorData((r.View as XYDiagramSeriesViewBase).Pane, true);
                    }

                    // A rename needs a non-empty returned name that differs from the name saved
                    // before the dialog. putCustomIndicator gets both the old and the new name,
                    // and the tree node under Nodes[2] that still shows the old name is
                    // relabelled.
                    if (!string.IsNullOrEmpty(afterName) && indicatorName != afterName)
                    {
                        indicator.customIndicatorName = afterName;
                        
                        MODEL_SubIndicatorConfigure.putCustomIndicator(Connector_BP.ID, indicatorName, afterName, indicator, _indicatorFileName);

                        treeSubIndicator.Nodes[2].Nodes.Where(x => x.GetValue(0).ToString() == indicatorName).FirstOrDefault()?.SetValue(0, afterName);
                    }

                }
            }
            else
            {   // 상수선 설정 화면 부움
                // The second argument lets the hit test also report non-series elements such as
                // custom legend items, constant lines and annotations.
                ChartHitInfo hitInfo = chartControl차트.CalcHitInfo(e.Location, true);

                if (hitInfo.InCustomLegendItem)
                {
                    // A custom legend item tagged with a StripCollection stands for the bull/bear
                    // strips. The model behind the strips lives in diagram.AxisX.Tag.
                    if (hitInfo.CustomLegendItem.Tag.GetType() == typeof(StripCollection))
                    {
                        MODEL_SubIndicatorBullBear.Indicator _Model = (diagram.AxisX).Tag as MODEL_SubIndicatorBullBear.Indicator;
                        string afterName = new Dialog_BullBearSetting(_Main, TextBox종목명.Text.Trim(), _Model, _indicatorFileName, hitInfo.CustomLegendItem.Tag as StripCollection).ShowDialog();
                        // The pane is rebuilt from the model's type, parameters and colours after
                        // the dialog, with an empty name argument.
                        addSubIndicatorPane(_Model.indicatorType, string.Empty, _Model.parameters, _Model.bullColor, _Model.bearColor);

                        // Unlike the indicator case, the model name is changed only after
                        // putCustomBullBearIndicator and the tree lookup in Nodes[3]. Both of
                        // those need the old name to find the saved entry and the node.
                        if (!string.IsNullOrEmpty(_Model.customIndicatorName) && _Model.customIndicatorName != afterName)
                        {
                            MODEL_SubIndicatorConfigure.putCustomBullBearIndicator(Connector_BP.ID, _Model.customIndicatorName, afterName, _Model, _indicatorFileName);

                            treeSubIndicator.Nodes[3].Nodes.Where(x => x.GetValue(0).ToString() == _Model.customIndicatorName).FirstOrDefault()?.SetValue(0, afterName);
                            _Model.customIndicatorName = afterName;
                        }
                    }
                }
                else if (hitInfo.InConstantLine)
                {
                    // The click is turned into diagram coordinates only to learn which pane it
                    // fell in. The dialog is told whether that pane is the default pane.
                    DiagramCoordinates diaPos = diagram.PointToDiagram(e.Location);
                    if (hitInfo.ConstantLine.Tag != null)
                    {
                        if (hitInfo.ConstantLine.Tag.GetType() == typeof(MODEL_ConstantLine))
                        {
                            // The last point of the "주가" series is handed to the dialog. When the
                            // series has no points, the dialog is not shown.
                            IDataPoint x1 = chartControl차트.Series["주가"].Points.LastOrDefault();
                            if (x1 != null) new Dialog_ConstantLineSetting(_Main, hitInfo.ConstantLine.Tag as MODEL_ConstantLine, diaPos.Pane == diagram.DefaultPane, x1 as SeriesPoint, _AxisLabelXFormatter._formatX).ShowDialog();
                        }
                    }
                }
                else
                {
                    // A miss is retried with nearby pixels, first along the row from X-10 to X+10,
                    // then along the column from Y-10 to Y+10, and the first probe inside a series
                    // wins. A click at (200,150) tries x=190..210 at y=150, then y=140..160 at
                    // x=200.
                    if (!hitInfo.InSeries)
                    {
                        int s = 10;
                        try
                        {
                            int i = s * -1;
                            ChartHitInfo probe = null;
                            while (i <= s)
                            {
                                probe = chartControl차트.CalcHitInfo(e.Location.X + i, e.Location.Y);
                                if (probe.InSeries)
                                {
                                    hitInfo = probe;
                                    break;
                                }
                                i++;
                            }

                            if (!hitInfo.InSeries)
                            {
                                i = s * -1;
                                while (i <= s)
                                {
                                    probe = chartControl차트.CalcHitInfo(e.Location.X, e.Location.Y + i);
                                    if (probe.InSeries)
                                    {
                                        hitInfo = probe;
                                        break;
                                    }
                                    i++;
                                }
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }

                    if (hitInfo.InSeries)
                    {
                        if (hitInfo.Series.Tag != null)
                        {
                            // Only trend-line series open a dialog here. Other series tags are
                            // ignored.
                            if (hitInfo.Series.Tag.GetType() == typeof(MODEL_TrendLine))
                            {
                                MODEL_TrendLine tl = hitInfo.Series.Tag as MODEL_TrendLine;
                                new Dialog_TrendLineSetting(_Main, tl, this, chartControl차트, chartControl차트.Series["주가"]).ShowDialog();

                                // After the dialog, the trend line's expand, text, colour,
                                // thickness and dash settings are copied into the configure's
                                // default fields and saved under _indicatorFileName. When no
                                // configure is found, nothing is saved.
                                var configure = MODEL_SubIndicatorConfigure.getConfigure(Connector_BP.ID, _indicatorFileName);
                                if (configure != null)
                                {
                                    configure.defaultTrendLineExpandLeft = tl.expandLeft;
                                    configure.defaultTrendLineExpandRight = tl.expandRight;
                                    configure.defaultTextShowing = tl.textShowing;
                                    configure.defaultColor = tl.color;
                                    configure.defaultTickness = tl.thickness;
                                    configure.defaultDashStyle = tl.dashType;
                                    MODEL_SubIndicatorConfigure.saveConfigure(_indicatorFileName);
                                }
                            }
                        }
                    }

                    // This is checked separately from the series case, so one click can open both
                    // a trend-line dialog and an annotation dialog.
                    if (hitInfo.InAnnotation)
                    {
                        if (hitInfo.Annotation.Tag != null)
                        {
                            if (hitInfo.Annotation.Tag.GetType() == typeof(MODEL_TextAnnotation))
                            {
                                MODEL_TextAnnotation _MODEL = hitInfo.Annotation.Tag as MODEL_TextAnnotation;
                                // Changes are applied only when the dialog returns true. Emptying
                                // the text removes the annotation instead of showing an empty box.
                                if (new Dialog_TextAnnotationSettings(_Main, _MODEL).ShowDialog())
                                {
                                    if (!string.IsNullOrEmpty(_MODEL.text))
                                    {
                                        // Color.Empty leaves the annotation without a background
                                        // when isBackColor is off.
                                        _MODEL.annotation.BackColor = _MODEL.isBackColor ? _MODEL.backColor : Color.Empty;
                                        _MODEL.annotation.Tag = _MODEL;
                                        _MODEL.annotation.Font = _MODEL.font;
                                        _MODEL.annotation.TextColor = _MODEL.foreColor;
                                        _MODEL.annotation.Text = _MODEL.text;
                                    }
                                    else
                                    {
                                        chartControl차트.AnnotationRepository.Remove(hitInfo.Annotation);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 단축키 Delete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chartControl차트_KeyDown(object sender, KeyEventArgs e)
        {
            // Deletion works in stages: selected series and their panes or strips, red constant
            // lines, selected trend lines, then selected annotations. Items are gathered into
            // buffers first and removed after each loop, so no collection is changed while it is
            // being enumerated.
            if (e.KeyData == Keys.Delete)
            {
                /* 차트 삭제 */
                XYDiagramPaneBase xyPane = null;
                List<Series> seriesDelBuffer = new List<Series>();
                foreach (Series r in chartControl차트.Series)
                {
                    if (chartControl차트.SelectedItems.Contains(r))
                    {
                        // Only the pane of the first selected series is kept. Pane removal below
                        // acts on that single pane.
                        if (xyPane == null) xyPane = (r.View as XYDiagramSeriesViewBase).Pane;
                        seriesDelBuffer.Add(r);
                    }
                }

                foreach (Legend x in chartControl차트.Legends)
                {
                    foreach (CustomLegendItem y in x.CustomItems)
                    {
                        // Custom legend items in bold whose Tag is a Series also add that series
                        // to the buffer, even when it is not in SelectedItems.
                        if (y != null && y.Font != null && y.Font.Bold && y.Tag.GetType() == typeof(Series))
                            seriesDelBuffer.Add(y.Tag as Series);
                    }
                }

                foreach (Series r in seriesDelBuffer)
                {
                    if (r.Legend?.CustomItems != null)
                    {
                        // Each series' custom legend entry is found by a Tag equal to the series
                        // itself.
                        CustomLegendItem item = r.Legend.CustomItems.Where(x => (x as CustomLegendItem).Tag.Equals(r)).Select(x => x as CustomLegendItem).FirstOrDefault();
                        if (item != null) r.Legend.CustomItems.Remove(item);
                    }

                    // The series' Y axis is taken out of the secondary axes before the series
                    // goes.
                    diagram.SecondaryAxesY.Remove((r.View as XYDiagramSeriesViewBase).AxisY);

                    var delElements = new List<Series>();
                    // Series whose Tag is the deleted series are removed with it. So are
                    // RangeAreaSeriesView series sharing its Tag, so no dependent series stays
                    // behind.
                    delElements = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.Equals(r)).Select(x => x as Series).ToList();
                    foreach (Series x in delElements) chartControl차트.Series.Remove(x);

                    delElements = chartControl차트.Series.Where(x => x.Tag != null && (r.Tag) != null && x.Tag.Equals(r.Tag) && x.SeriesView.GetType() == typeof(RangeAreaSeriesView)).Select(x => x as Series).ToList();
                    foreach (Series x in delElements) chartControl차트.Series.Remove(x);

                    chartControl차트.Series.Remove(r);
                }

                // xyPane stays null when no series is in SelectedItems. In that case the first
                // custom legend item tagged with a StripCollection is removed, together with its
                // strips and the bull/bear model in AxisX.Tag.
                if (xyPane == null)
                {
                    /* BBands 삭제 */
                    foreach (Legend x in chartControl차트.Legends)
                    {
                        CustomLegendItem y = x.CustomItems
                            .Where(item => (item as CustomLegendItem).Tag.GetType() == typeof(StripCollection))
                            .Select(item => item as CustomLegendItem)
                            .FirstOrDefault();
                        if (y != null)
                        {
                            diagram.AxisX.Tag = null;
                            ((y.Tag as StripCollection)).Clear();
                            x.CustomItems.Remove(y);
                            break;
                        }
                    }
                }
                else if (xyPane != diagram.DefaultPane)
                {
                    int selPaneIndex = -1;
                    for (int j = 0; j < diagram.Panes.Count; j++)
                    {
                        if (diagram.Panes[j].Equals(xyPane))
                        {
                            selPaneIndex = j;
                            break;
                        }
                    }
                    if (selPaneIndex >= 0)
                    {
                        // The row definition at the pane's index plus one is deleted, and every
                        // later pane moves up one row. With panes P0,P1,P2 and P1 deleted,
                        // deleteRowDefinition(2) runs and P2's row drops by one before P1 is
                        // removed.
                        deleteRowDefinition(selPaneIndex + 1);
                        for (int i = selPaneIndex + 1; i < diagram.Panes.Count; i++) diagram.Panes[i].LayoutOptions.Row--;
                        diagram.Panes.Remove(xyPane);
                    }
                    // The X-axis scroll bar and X axis are hidden everywhere, then shown only in
                    // the bottom remaining pane, or in the default pane when no extra panes are
                    // left.
                    if (diagram.Panes.Count > 0)
                    {
                        diagram.DefaultPane.ScrollBarOptions.XAxisScrollBarVisible = false;
                        foreach (XYDiagramPane x in diagram.Panes)
                        {
                            x.ScrollBarOptions.XAxisScrollBarVisible = false;
                            diagram.AxisX.SetVisibilityInPane(false, x);
                        }
                        diagram.Panes[(diagram.Panes.Count - 1)].ScrollBarOptions.XAxisScrollBarVisible = true;
                        diagram.AxisX.SetVisibilityInPane(true, diagram.Panes[(diagram.Panes.Count - 1)]);
                    }
                    else
                    {
                        diagram.DefaultPane.ScrollBarOptions.XAxisScrollBarVisible = true;
                        diagram.AxisX.SetVisibilityInPane(true, diagram.DefaultPane);
                    }
                }

                /* 상수선 라인 삭제 */
                var redConstLines = new List<ConstantLine>();
                // Constant lines coloured Color.Red are removed from the primary and every
                // secondary Y and X axis. Lines of other colours stay.
                foreach (ConstantLine x in diagram.AxisY.ConstantLines)
                {
                    if (x.Color == Color.Red) redConstLines.Add(x);
                }
                foreach (ConstantLine x in redConstLines) diagram.AxisY.ConstantLines.Remove(x);

                foreach (SecondaryAxisY secY in diagram.SecondaryAxesY)
                {
                    redConstLines.Clear();
                    foreach (ConstantLine x in secY.ConstantLines)
                    {
                        if (x.Color == Color.Red) redConstLines.Add(x);
                    }
                    foreach (ConstantLine x in redConstLines) secY.ConstantLines.Remove(x);
                }

                redConstLines.Clear();
                foreach (ConstantLine x in diagram.AxisX.ConstantLines)
                {
                    if (x.Color == Color.Red) redConstLines.Add(x);
                }
                foreach (ConstantLine x in redConstLines) diagram.AxisX.ConstantLines.Remove(x);

                foreach (SecondaryAxisX secY in diagram.SecondaryAxesX)
                {
                    redConstLines.Clear();
                    foreach (ConstantLine x in secY.ConstantLines)
                    {
                        if (x.Color == Color.Red) redConstLines.Add(x);
                    }
                    foreach (ConstantLine x in redConstLines) secY.ConstantLines.Remove(x);
                }

                /* 추세선 삭제 */
                seriesDelBuffer.Clear();
                foreach (Series series in chartControl차트.Series)
                {
                    if (series.Tag != null)
                    {
                        if (series.Tag.GetType() == typeof(MODEL_TrendLine))
                        {
                            MODEL_TrendLine tl = series.Tag as MODEL_TrendLine;
                            // A trend-line series is removed only when its model's selected flag
                            // is set. Its two annotations are removed from the repository with it.
                            if (tl.selected)
                                seriesDelBuffer.Add(series);
                        }
                    }
                }
                foreach (Series tl in seriesDelBuffer)
                {
                    if (tl.Tag.GetType() == typeof(MODEL_TrendLine))
                    {
                        MODEL_TrendLine _tl = tl.Tag as MODEL_TrendLine;
                        chartControl차트.AnnotationRepository.Remove(_tl.annotation);
                        chartControl차트.AnnotationRepository.Remove(_tl.annotation2);
                        chartControl차트.Series.Remove(tl);
                    }
                }

                /* 주석 & 가격표시 삭제 */
                var annoDelBuffer = new List<Annotation>();
                foreach (Annotation series in chartControl차트.AnnotationRepository)
                {
                    if (series.Tag != null)
                    {
                        // Only text annotations and price-info annotations whose model is marked
                        // selected are collected.
                        if ((series.Tag.GetType() == typeof(MODEL_TextAnnotation) && (series.Tag as MODEL_TextAnnotation).selected)
                            || (series.Tag.GetType() == typeof(MODEL_PriceInfo) && (series.Tag as MODEL_PriceInfo).selected))
                            annoDelBuffer.Add(series);
                    }
                }
                foreach (Annotation anno in annoDelBuffer)
                {
                    // Text annotations are removed from the repository directly, while price-info
                    // annotations are cleaned up through their model's Dispose.
                    if (anno.Tag.GetType() == typeof(MODEL_TextAnnotation)) chartControl차트.AnnotationRepository.Remove(anno);
                    else if (anno.Tag.GetType() == typeof(MODEL_PriceInfo)) (anno.Tag as MODEL_PriceInfo).Dispose();
                }


                // Called once, after every removal stage, so it sees the final set of series and
                // axes.
                chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, false);
            }
        }

        /// <summary>
        /// 차트에 그림을 그릴경우 툴팁
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolTipController_Chart_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
            // Only tooltips with empty text are rebuilt, as an image-only super tip from
            // _ChartToolTipForm whose bounds cover the whole target control on screen. Other
            // tooltips are left as they are.
            if (e.ToolTip == "")
            {
                ToolTipItem x = new ToolTipItem();
                x.ImageOptions.Image = _ChartToolTipForm.image;
                x.Appearance.BackColor = Color.Transparent;
                e.SuperTip = new SuperToolTip();
                e.SuperTip.Items.Add(x);
                // Falls back to the chart when the event has no selected control, so the bounds
                // below can always be computed.
                if (e.SelectedControl == null) e.SelectedControl = chartControl차트;
                e.ObjectBounds = e.SelectedControl.RectangleToScreen(e.SelectedControl.ClientRectangle);
            }
        }

        /// <summary>
        /// 차트에 그림 그릴경우 툴팁 위치
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolTipController_Chart_CalcSize(object sender, ToolTipControllerCalcSizeEventArgs e)
        {
            // Image tooltips sit 50 pixels beside the cursor, to the right when the proposed X is
            // positive and to the left otherwise. A cursor at (400,300) gives (450,300). Text
            // tooltips are placed at the cursor itself.
            if (e.ToolTip == "") e.Position = new Point(Cursor.Position.X + (e.Position.X > 0 ? 50 : -50), Cursor.Position.Y);
            else e.Position = Cursor.Position;
        }


        /// <summary>
        /// 캔들갯수에 숫자 입력 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textEdit_CandleCount_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter applies the count. The start index and total count must both parse, or
            // nothing changes.
            if (e.KeyCode == Keys.Enter)
            {
                // int.TryParse rejects non-numeric text or values outside the int range.
                int startIdx, TotalSeriesCnt;
                if (!int.TryParse(Convert.ToString(textEdit_CandleCount.EditValue), out startIdx)) return;
                if (!int.TryParse(Convert.ToString(textEdit_CandleTotCount.EditValue), out TotalSeriesCnt)) return;
                AdjustCandleCount(startIdx, TotalSeriesCnt);
                // Selecting the text after applying lets the next number be typed over the old
                // one.
                textEdit_CandleCount.SelectAll();
            }
        }

        /// <summary>
        /// 캔들갯수 입력 TextEdit 마우스 Down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textEdit_CandleCount_MouseDown(object sender, MouseEventArgs e)
        {
            // Selecting everything on mouse down makes typing replace the whole count.
            textEdit_CandleCount.SelectAll();
        }

        private void chartControl차트_QueryCursor(object sender, QueryCursorEventArgs e)
        {
            // The cursor is only checked when the chart would show a hand or hand-drag cursor.
            if (e.CursorType == CursorType.Hand
                || e.CursorType == CursorType.HandDrag)
            {
                try
                {
                    // Control.MousePosition is in screen coordinates, so it is converted to chart
                    // client coordinates before hit testing.
                    Point pos = chartControl차트.PointToClient(Control.MousePosition);
                    ChartHitInfo hitInfo = chartControl차트.CalcHitInfo(pos, true);
                    // Over a series, constant line, custom legend item or annotation, the default
                    // arrow is shown instead of the hand. A hit-test exception leaves the cursor
                    // unchanged.
                    if (hitInfo.InSeries || hitInfo.InConstantLine || hitInfo.InCustomLegendItem || hitInfo.InAnnotation)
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
