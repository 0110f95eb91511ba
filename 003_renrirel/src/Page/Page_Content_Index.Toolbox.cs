/*
 * Manages the drawing toolbox and the pane layout of a DevExpress chart inside a partial user
 * control. Toolbox buttons are PictureBoxes whose Tag holds "Y" or "N". Each click handler first
 * calls toolboxStatusFalse, which discards half-drawn objects and resets the other buttons. It
 * then toggles its own button and sets the five mode flags so that at most one is true, and
 * setStatusCrossHair hides the crosshair lines while any mode is on. Drawn objects are recognized
 * by the model object in their Tag, and the pane methods rescale row heights or reset the chart to
 * a single row.
 */
#region reference
using CommonControlLibrary;
using DevExpress.Utils.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using renrirel.Libs;
using renrirel.Model;
using renrirel.Structs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Color = System.Drawing.Color;
using renrirel.Properties;
#endregion

namespace renrirel.Page
{
    /// <summary>
    /// Content 종목차트
    /// </summary>
    public partial class Page_Content_Index : UserControl, ICanReceive_YOAData
    {
        #region Private method

        /// <summary>
        /// RowDefinition 추가
        /// chart의 surface의 세로사이즈 비율 재조정
        /// </summary>
        private void addRowDefinition()
        {
            // Integer division runs before the result becomes a double, so with 2 existing rows
            // the share is 100 / 3 = 33, not 33.3. With no rows it is 100, the loop does nothing,
            // and the new row gets 0 pixels.
            double divideLengthPercent = (100 / (((XYDiagram2D)diagram).PaneLayout.RowDefinitions.Count + 1));

            // Collects the pixels each existing row gives up, so the new row's height is exactly
            // what was taken from the others.
            List<int> heights = new List<int>();
            foreach (var rowDefinition in ((XYDiagram2D)diagram).PaneLayout.RowDefinitions)
            {
                // Each row gives up the same percentage of its own height. For rows of 300 and 200
                // at 33%, temp is 99 and 66, the rows shrink to 201 and 134, and the new row gets
                // 165.
                int temp = (int)(rowDefinition.SizeInPixels * divideLengthPercent / 100);
                rowDefinition.SizeInPixels -= temp;
                heights.Add(temp);
            }
            ((XYDiagram2D)diagram).PaneLayout.RowDefinitions.Add(new LayoutDefinition()
            {
                SizeMode = PaneSizeMode.UseSizeInPixels,
                SizeInPixels = heights.Sum()
            });
        }

        /// <summary>
        /// RowDefinition 제거
        /// chart의 surface의 세로사이즈 비율 재조정
        /// </summary>
        /// <param name="paneIndex"></param>
        private void deleteRowDefinition(int paneIndex)
        {
            // This is the row's LayoutDefinition, not the pane object. Its height is handed out to
            // the remaining rows before it is removed.
            var pane = ((XYDiagram2D)diagram).PaneLayout.RowDefinitions[paneIndex];

            // The total includes the height of the row being removed, so the shares below add up
            // to a little less than 100% of its height.
            int totalPaneHeight = 0;
            foreach (var rowDefinition in ((XYDiagram2D)diagram).PaneLayout.RowDefinitions)
                totalPaneHeight += rowDefinition.SizeInPixels;
            foreach (var rowDefinition in ((XYDiagram2D)diagram).PaneLayout.RowDefinitions)
            {
                if (rowDefinition.Equals(pane)) continue;

                // Each remaining row gets a share of the removed height equal to its share of the
                // old total. For rows of 300, 200 and 100 with the 100 row removed (total 600),
                // the first row gains 50 and the second gains 33 after truncation.
                double ratio = (double)rowDefinition.SizeInPixels / (double)totalPaneHeight * 100;
                int temp = (int)(pane.SizeInPixels * ratio / 100);
                rowDefinition.SizeInPixels += temp;
            }
            ((XYDiagram2D)diagram).PaneLayout.RowDefinitions.Remove(pane);

            // Row가 하나이면 그려진 Pain의 높이를 초기화 한다.
            if (((XYDiagram2D)diagram).PaneLayout.RowDefinitions.Count == 1)
                ((XYDiagram2D)diagram).PaneLayout.RowDefinitions[0].SizeInPixels = 500;
        }

        /// <summary>
        /// 차트 상태에 따른 CrossHair 설정
        /// </summary>
        private void setStatusCrossHair()
        {
            // The crosshair argument and value lines show only when no drawing mode is active, so
            // they do not cover the line being placed.
            bool state = !horizontalLineMode && !verticalLineMode && !trendLineMode && !textBoxMode && !priceInfoMode;
            chartControl차트.CrosshairOptions.ShowArgumentLine = state;
            chartControl차트.CrosshairOptions.ShowValueLine = state;
        }
        /// <summary>
        /// 마저 그려지지 않은 차트의 툴박스 Object를 제거한다.
        /// </summary>
        private void removeNotCompletedToolbox()
        {
            // Constant lines without a Tag count as unfinished. They are gathered first and
            // removed afterwards, because removing them inside the foreach would change the
            // collection being enumerated.
            List<ConstantLine> removes = new List<ConstantLine>();
            foreach (ConstantLine line in diagram.AxisY.ConstantLines)
            {
                if (line.Tag == null)
                    removes.Add(line);
            }
            foreach (ConstantLine line in removes)
                diagram.AxisY.ConstantLines.Remove(line);

            // The same Tag-less sweep is repeated for every secondary Y axis, clearing the shared
            // list each time.
            foreach (SecondaryAxisY axis in diagram.SecondaryAxesY)
            {
                removes.Clear();
                foreach (ConstantLine line in axis.ConstantLines)
                {
                    if (line.Tag == null)
                        removes.Add(line);
                }
                foreach (ConstantLine line in removes)
                    axis.ConstantLines.Remove(line);
            }

            // The primary X axis and then every secondary X axis get the same sweep.
            removes.Clear();
            foreach (ConstantLine line in diagram.AxisX.ConstantLines)
            {
                if (line.Tag == null)
                    removes.Add(line);
            }
            foreach (ConstantLine line in removes)
                diagram.AxisX.ConstantLines.Remove(line);

            foreach (SecondaryAxisX axis in diagram.SecondaryAxesX)
            {
                removes.Clear();
                foreach (ConstantLine line in axis.ConstantLines)
                {
                    if (line.Tag == null)
                        removes.Add(line);
                }
                foreach (ConstantLine line in removes)
                    axis.ConstantLines.Remove(line);
            }

            // 추세선
            List<Series> series = new List<Series>();
            foreach (Series item in chartControl차트.Series)
            {
                // A trend-line series is unfinished when its MODEL_TrendLine has applyLine false.
                // Its series and both annotations are removed together so no endpoint marker stays
                // behind.
                if (item.Name.Equals("trendLine") && item.Tag != null && !((MODEL_TrendLine)item.Tag).applyLine) series.Add(item);
            }
            foreach (Series item in series)
            {
                MODEL_TrendLine obj = item.Tag as MODEL_TrendLine;
                chartControl차트.Series.Remove(obj.series);
                chartControl차트.AnnotationRepository.Remove(obj.annotation);
                chartControl차트.AnnotationRepository.Remove(obj.annotation2);
                obj = null;
            }

            // 가격정보
            foreach (ConstantLine line in diagram.AxisX.ConstantLines)
            {
                // Tag-less X lines are already gone at this point. Only the first incomplete
                // price-info object is disposed, because the loop breaks right after that.
                if (line.Tag != null && line.Tag.GetType() == typeof(MODEL_PriceInfo))
                {
                    MODEL_PriceInfo obj = line.Tag as MODEL_PriceInfo;
                    if (!obj.complete)
                    {
                        obj.Dispose();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 툴박스 버튼 상태 초기화 (선택된 버튼 제외)
        /// </summary>
        /// <param name="button"></param>
        private void toolboxStatusFalse(PictureBox button = null)
        {
            // Unfinished drawings are discarded before any button state changes, so switching
            // tools never leaves a half-drawn object behind.
            removeNotCompletedToolbox();

            // The button passed in keeps its Tag so that its own click handler can toggle it. If
            // sender is not a PictureBox, button is null, every button is reset to "N", and the
            // handler then always turns its tool on.
            if (button == null || button != btnMakeHorizontalLine)
            {
                btnMakeHorizontalLine.Image = Resources.cht_btn_horizon_trend;
                btnMakeHorizontalLine.Tag = "N";
            }
            if (button == null || button != btnMakeVerticalLine)
            {
                btnMakeVerticalLine.Image = Resources.cht_btn_vertical_trend;
                btnMakeVerticalLine.Tag = "N";
            }
            if (button == null || button != btnMakeTrendLine)
            {
                btnMakeTrendLine.Image = Resources.cht_btn_trend;
                btnMakeTrendLine.Tag = "N";
            }
            if (button == null || button != btnMakeTextBox)
            {
                btnMakeTextBox.Image = Resources.cht_btn_text;
                btnMakeTextBox.Tag = "N";
            }
            if (button == null || button != btnMakePriceInfo)
            {
                btnMakePriceInfo.Image = Resources.cht_btn_changeline;
                btnMakePriceInfo.Tag = "N";
            }
        }

        /// <summary>
        /// 새 ConstantLine 생성
        /// </summary>
        /// <returns></returns>
        private ConstantLine getNewChartConstantLine()
        {
            // RuntimeMoving lets the user drag the line on the chart. The title is shown below the
            // line at the near end in 8pt blue, matching the blue solid line.
            ConstantLine line = new ConstantLine();
            line.RuntimeMoving = true;
            line.Title.Visible = true;
            line.Title.TextColor = Color.Blue;
            line.Title.Font = new Font(line.Title.Font.FontFamily, 8f);
            line.Title.ShowBelowLine = true;
            line.Title.Alignment = ConstantLineTitleAlignment.Near;
            line.Title.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            line.Color = Color.Blue;
            line.LineStyle.DashStyle = DashStyle.Solid;
            line.LineStyle.Thickness = 1;
            return line;
        }
        #endregion

        #region toolbox event
        /// <summary>
        /// 수평선 그리기 버튼 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMakeHorizontalLine_Click(object sender, EventArgs e)
        {
            // Resetting the other buttons first is what keeps the tools mutually exclusive. The
            // Tag of this button is then flipped between "N" and "Y", together with its enabled or
            // plain image.
            toolboxStatusFalse(sender as PictureBox);
            if (((string)btnMakeHorizontalLine.Tag).Equals("N"))
            {
                btnMakeHorizontalLine.Tag = "Y";
                btnMakeHorizontalLine.Image = Resources.cht_btn_horizon_trend_enabled;
            }
            else
            {
                btnMakeHorizontalLine.Tag = "N";
                btnMakeHorizontalLine.Image = Resources.cht_btn_horizon_trend;
            }

            // The mode flag is read back from the Tag rather than toggled on its own, so the flag
            // and the button image cannot disagree.
            horizontalLineMode = ((string)btnMakeHorizontalLine.Tag).Equals("Y");
            verticalLineMode = false;
            trendLineMode = false;
            textBoxMode = false;
            priceInfoMode = false;
            // Recomputed after the flags change, so the crosshair lines return once the tool is
            // switched off.
            setStatusCrossHair();
        }
        /// <summary>
        /// 수직선 그리기 버튼 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMakeVerticalLine_Click(object sender, EventArgs e)
        {
            // Same toggle pattern as the horizontal-line button, applied to the vertical-line
            // tool.
            toolboxStatusFalse(sender as PictureBox);
            if (((string)btnMakeVerticalLine.Tag).Equals("N"))
            {
                btnMakeVerticalLine.Tag = "Y";
                btnMakeVerticalLine.Image = Resources.cht_btn_vertical_trend_enabled;
            }
            else
            {
                btnMakeVerticalLine.Tag = "N";
                btnMakeVerticalLine.Image = Resources.cht_btn_vertical_trend;
            }

            horizontalLineMode = false;
            verticalLineMode = ((string)btnMakeVerticalLine.Tag).Equals("Y");
            trendLineMode = false;
            textBoxMode = false;
            priceInfoMode = false;

            setStatusCrossHair();
        }
        /// <summary>
        /// 추세선 그리기 버튼 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMakeTrendLine_Click(object sender, EventArgs e)
        {
            // Same toggle pattern, applied to the trend-line tool.
            toolboxStatusFalse(sender as PictureBox);
            if (((string)btnMakeTrendLine.Tag).Equals("N"))
            {
                btnMakeTrendLine.Tag = "Y";
                btnMakeTrendLine.Image = Resources.cht_btn_trend_enabled;
            }
            else
            {
                btnMakeTrendLine.Tag = "N";
                btnMakeTrendLine.Image = Resources.cht_btn_trend;
            }
            horizontalLineMode = false;
            verticalLineMode = false;
            trendLineMode = ((string)btnMakeTrendLine.Tag).Equals("Y");
            textBoxMode = false;
            priceInfoMode = false;

            setStatusCrossHair();
        }
        /// <summary>
        /// 텍스트 바기 버튼 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMakeTextBox_Click(object sender, EventArgs e)
        {
            // Same toggle pattern, applied to the text tool. When it turns on, the crosshair lines
            // are also hidden directly here.
            toolboxStatusFalse(sender as PictureBox);
            if (((string)btnMakeTextBox.Tag).Equals("N"))
            {
                btnMakeTextBox.Tag = "Y";
                btnMakeTextBox.Image = Resources.cht_btn_text_enabled;


                chartControl차트.CrosshairOptions.ShowArgumentLine = false;
                chartControl차트.CrosshairOptions.ShowValueLine = false;
            }
            else
            {
                btnMakeTextBox.Tag = "N";
                btnMakeTextBox.Image = Resources.cht_btn_text;
            }

            horizontalLineMode = false;
            verticalLineMode = false;
            trendLineMode = false;
            textBoxMode = ((string)btnMakeTextBox.Tag).Equals("Y");
            priceInfoMode = false;
            // With textBoxMode true, setStatusCrossHair also yields false, so the crosshair lines
            // stay hidden.
            setStatusCrossHair();
        }
        /// <summary>
        /// 기준가부터 변화율 버튼 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMakePriceInfo_Click(object sender, EventArgs e)
        {
            // Same toggle pattern, applied to the price-change-from-base tool.
            toolboxStatusFalse(sender as PictureBox);
            if (((string)btnMakePriceInfo.Tag).Equals("N"))
            {
                btnMakePriceInfo.Tag = "Y";
                btnMakePriceInfo.Image = Resources.cht_btn_changeline_enabled;
            }
            else
            {
                btnMakePriceInfo.Tag = "N";
                btnMakePriceInfo.Image = Resources.cht_btn_changeline;
            }
            horizontalLineMode = false;
            verticalLineMode = false;
            trendLineMode = false;
            textBoxMode = false;
            priceInfoMode = ((string)btnMakePriceInfo.Tag).Equals("Y");
            setStatusCrossHair();
        }
        /// <summary>
        /// 툴박스 초기화 버튼 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnToolboxAllRemove_Click(object sender, EventArgs e)
        {
            // 수평선, 수직선 제거
            List<ConstantLine> removes = new List<ConstantLine>();
            // On the primary Y axis only lines tagged MODEL_ConstantLine are removed. On secondary
            // Y axes and on all X axes below, every constant line is removed whatever its Tag.
            foreach (ConstantLine line in diagram.AxisY.ConstantLines)
            {
                if (line.Tag != null && line.Tag.GetType() == typeof(MODEL_ConstantLine))
                    removes.Add(line);
            }
            foreach (ConstantLine line in removes)
                diagram.AxisY.ConstantLines.Remove(line);

            foreach (SecondaryAxisY axis in diagram.SecondaryAxesY)
            {
                removes.Clear();
                foreach (ConstantLine line in axis.ConstantLines)
                {
                    removes.Add(line);
                }
                foreach (ConstantLine line in removes)
                    axis.ConstantLines.Remove(line);
            }

            removes.Clear();
            foreach (ConstantLine line in diagram.AxisX.ConstantLines)
            {
                removes.Add(line);
            }
            foreach (ConstantLine line in removes)
                diagram.AxisX.ConstantLines.Remove(line);

            foreach (SecondaryAxisX axis in diagram.SecondaryAxesX)
            {
                removes.Clear();
                foreach (ConstantLine line in axis.ConstantLines)
                {
                    removes.Add(line);
                }
                foreach (ConstantLine line in removes)
                    axis.ConstantLines.Remove(line);
            }

            // 추세선 제거
            List<Series> series = new List<Series>();
            // Every series named "trendLine" is removed, finished or not, along with both of its
            // annotations.
            foreach (Series item in chartControl차트.Series)
            {
                if (item.Name.Equals("trendLine")) series.Add(item);
            }
            foreach (Series item in series)
            {
                MODEL_TrendLine obj = item.Tag as MODEL_TrendLine;
                chartControl차트.Series.Remove(obj.series);
                chartControl차트.AnnotationRepository.Remove(obj.annotation);
                chartControl차트.AnnotationRepository.Remove(obj.annotation2);
                obj = null;
            }

            // 텍스트 및 가격 제거
            List<Annotation> annots = new List<Annotation>();
            foreach (Annotation annot in chartControl차트.AnnotationRepository)
            {
                // Text annotations are removed from the repository here. Price-info annotations
                // are left to their own Dispose.
                if (annot.Tag != null && (annot.Tag.GetType() == typeof(MODEL_TextAnnotation) || annot.Tag.GetType() == typeof(MODEL_PriceInfo)))
                    annots.Add(annot);
            }
            foreach (Annotation annot in annots)
            {
                if (annot.Tag.GetType() == typeof(MODEL_TextAnnotation)) chartControl차트.AnnotationRepository.Remove(annot);
                else if (annot.Tag.GetType() == typeof(MODEL_PriceInfo)) (annot.Tag as MODEL_PriceInfo).Dispose();
            }

            // TextAnnot Row 삭제
            List<Control> buttons = new List<Control>();
            // Removes every TextEdit placed directly on the chart panel.
            foreach (Control item in Panel차트.Controls)
            {
                if (item.GetType() == typeof(TextEdit))
                    buttons.Add(item as Control);
            }
            foreach (Control button in buttons)
                Panel차트.Controls.Remove(button);
        }
        #endregion

        #region pane event
        /// <summary>
        /// 차트 분할 모두 삭제 버튼 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPanesAllRemove_Click(object sender, EventArgs e)
        {
            // Nothing is reset if the user picks Cancel in the confirmation box.
            if (Utils.MessageBoxShow("차트 설정을 초기화 하시겠습니까?", new DialogResult[] { DialogResult.OK, DialogResult.Cancel }) == DialogResult.Cancel)
                return;

            // Toolbox Object 모두 삭제
            btnToolboxAllRemove_Click(null, null);

            // 보조지표 시리즈 모두 삭제
            List<Series> removeSeries = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.GetType() == typeof(MODEL_SubIndicator.Indicator)).Select(x => x as Series).ToList();
            // Sub-indicator series are found by the type of their Tag and removed before the
            // per-pane sweep.
            foreach (Series series in removeSeries)
                chartControl차트.Series.Remove(series);

            // 각 Panel 마다
            foreach (XYDiagramPane pane in ((XYDiagram2D)diagram).Panes)
            {
                // Series on each pane are collected and removed after the loop, and each one's Y
                // axis is dropped from the secondary axes.
                List<Series> categoryRemoveSeries = new List<Series>();

                // 시리즈들 중 Panel에 속한 것 확인
                foreach (Series series in chartControl차트.Series)
                {
                    XYDiagramSeriesViewBase view = series.View as XYDiagramSeriesViewBase;
                    if (view.Pane.Equals(pane))
                    {
                        diagram.SecondaryAxesY.Remove(view.AxisY);
                        categoryRemoveSeries.Add(series);
                    }
                }
                foreach (Series series in categoryRemoveSeries) chartControl차트.Series.Remove(series);
            }

            // Panel 제거
            ((XYDiagram2D)diagram).Panes.Clear();

            ((XYDiagram2D)diagram).DefaultPane.ScrollBarOptions.XAxisScrollBarVisible = true;
            // xAxis 초기화
            diagram.AxisX.SetVisibilityInPane(true, ((XYDiagram2D)diagram).DefaultPane);
            // The X axis Tag and strips are cleared along with the panes.
            diagram.AxisX.Tag = null;
            diagram.AxisX.Strips.Clear();

            // Legend 모두 제거
            chartControl차트.Legend.CustomItems.Clear();
            // Custom legend items are cleared before the legends themselves are removed.
            foreach (Legend legend in chartControl차트.Legends)
            {
                legend.CustomItems.Clear();
            }
            chartControl차트.Legends.Clear();

            // Row 크기 리셋
            ((XYDiagram2D)diagram).PaneLayout.RowDefinitions.Clear();
            ((XYDiagram2D)diagram).PaneLayout.RowDefinitions.Add(new LayoutDefinition()
            {
                SizeMode = PaneSizeMode.UseSizeInPixels,
                SizeInPixels = 100
            });
            ((XYDiagram2D)diagram).DefaultPane.LayoutOptions.Row = 0;

            // Only a real button click, with a non-null sender, rebuilds the default PMR and
            // VOLUMES panes. A call with a null sender leaves the chart bare.
            if (sender != null)
            {
                addSubIndicatorPane(MODEL_SubIndicator.INDICATOR_TYPE.PMR, "", null);
                addSubIndicatorPane(MODEL_SubIndicator.INDICATOR_TYPE.VOLUMES, "", null);
            }
        }
        #endregion
    }
}
