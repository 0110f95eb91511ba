/*
 * Handles the chart page's toolbox events. It undoes the most recently drawn chart object, saves
 * and loads chart layouts, refits the Y axis when the visible X range changes, and swaps toolbox
 * button images on hover. The undo handler gathers every user-drawn object into one list with its
 * creation time and removes only the newest. These objects are constant lines on primary and
 * secondary axes, price-info line pairs with their annotation, trend-line series, and text or date
 * annotations. Loading shows a context menu of saved entries; picking one stores it in
 * needLoadChartInfo, then either applies its state at once or first requests a stock code.
 */
using CommonControlLibrary;
using DevExpress.Charts.Native;
using DevExpress.XtraCharts;
using renrirel.Connect;
using renrirel.Dialog;
using renrirel.Libs;
using renrirel.Model;
using renrirel.Properties;
using renrirel.Structs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace renrirel.Page
{
    public partial class Page_Content_Info : System.Windows.Forms.UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// Collects every undoable object as a TempRemoveConstantLine, sorts by makeTime and
        /// removes the newest; if nothing is collected, the click does nothing.
        /// </summary>
        private void btnToolBoxLastTrendLineRemove_Click(object sender, EventArgs e)
        {
            // Each entry holds the creation time, the object(s) to remove, the owning collection
            // where one applies, and a type that selects the removal branch at the end.
            List<TempRemoveConstantLine> list = new List<TempRemoveConstantLine>();

            #region diagram.AxisY.ConstantLines
            foreach (ConstantLine line in diagram.AxisY.ConstantLines)
            {
                // Every constant line on the primary Y axis is read as a MODEL_ConstantLine so
                // that its makeTime can be ranked against the other drawn objects.
                MODEL_ConstantLine Tag = (line as ConstantLine).Tag as MODEL_ConstantLine;

                // The owning collection is kept so the final else branch can remove the line from
                // the axis it actually belongs to.
                TempRemoveConstantLine lineChart = new TempRemoveConstantLine()
                {
                    makeTime = Tag.makeTime,
                    line1 = line as DevExpress.XtraCharts.ConstantLine,
                    collection = diagram.AxisY.ConstantLines,
                    type = typeof(MODEL_ConstantLine)
                };

                list.Add(lineChart);
            }
            #endregion

            #region diagram.SecondaryAxesY
            // Each secondary Y axis owns its own ConstantLines, so that axis's collection, not the
            // primary one, is recorded for removal.
            foreach (SecondaryAxisY secondaryAxesY in diagram.SecondaryAxesY)
            {
                foreach (ConstantLine line in secondaryAxesY.ConstantLines)
                {
                    MODEL_ConstantLine Tag = (line as ConstantLine).Tag as MODEL_ConstantLine;

                    TempRemoveConstantLine lineChart = new TempRemoveConstantLine()
                    {
                        makeTime = Tag.makeTime,
                        line1 = line as DevExpress.XtraCharts.ConstantLine,
                        collection = secondaryAxesY.ConstantLines,
                        type = typeof(MODEL_ConstantLine)
                    };

                    list.Add(lineChart);
                }
            }
            #endregion

            #region diagram.AxisX.ConstantLines
            foreach (ConstantLine line in diagram.AxisX.ConstantLines)
            {
                // The primary X axis also holds price-info boundary lines tagged MODEL_PriceInfo;
                // only MODEL_ConstantLine tags are taken here, and the pairs are gathered in the
                // next region.
                if (((ConstantLine)line).Tag.GetType() == typeof(MODEL_ConstantLine))
                {
                    MODEL_ConstantLine Tag = (line as ConstantLine).Tag as MODEL_ConstantLine;

                    TempRemoveConstantLine lineChart = new TempRemoveConstantLine()
                    {
                        makeTime = Tag.makeTime,
                        line1 = line as DevExpress.XtraCharts.ConstantLine,
                        collection = diagram.AxisX.ConstantLines,
                        type = typeof(MODEL_ConstantLine)
                    };

                    list.Add(lineChart);
                }

            }
            #endregion

            #region 가격정보
            // Each MODEL_PriceInfo annotation is matched with the X-axis constant lines whose tag
            // equals the annotation's tag.
            foreach (var item in chartControl차트.AnnotationRepository)
            {
                Annotation annotation = (item as Annotation);
                if (annotation.Tag == null)
                    continue;

                if (annotation.Tag.GetType() != typeof(MODEL_PriceInfo))
                    continue;

                List<DevExpress.Charts.Native.IConstantLine> List = diagram.AxisX.ConstantLines.Where(x => (x as ConstantLine).Tag != null
                && (x as ConstantLine).Tag.GetType() == typeof(MODEL_PriceInfo)
                && ((x as ConstantLine).Tag as MODEL_PriceInfo) == annotation.Tag).ToList();
                // Only a set of exactly two matching lines is undoable; an annotation with one or
                // three matching lines is skipped and cannot be removed here.
                if (List.Count != 2)
                    continue;

                // The first line's tag equals the annotation's tag, so its makeTime dates the
                // whole group.
                DateTime makeTime = ((List[0] as ConstantLine).Tag as MODEL_PriceInfo).makeTime;

                ConstantLine left = List[0] as ConstantLine;
                ConstantLine right = List[1] as ConstantLine;
                Annotation annot = annotation;

                // line2 and etc carry the second line and the annotation so that all three are
                // removed together in the MODEL_PriceInfo branch.
                TempRemoveConstantLine lineChart = new TempRemoveConstantLine()
                {
                    makeTime = makeTime,
                    line1 = left,
                    line2 = right,
                    etc = annot,
                    collection = diagram.AxisX.ConstantLines,
                    type = typeof(MODEL_PriceInfo)
                };

                list.Add(lineChart);
            }
            #endregion

            #region diagram.SecondaryAxesX

            foreach (SecondaryAxisX secondaryAxisX in diagram.SecondaryAxesX)
            {
                foreach (ConstantLine line in secondaryAxisX.ConstantLines)
                {
                    MODEL_ConstantLine Tag = (line as ConstantLine).Tag as MODEL_ConstantLine;

                    TempRemoveConstantLine lineChart = new TempRemoveConstantLine()
                    {
                        makeTime = Tag.makeTime,
                        line1 = line as DevExpress.XtraCharts.ConstantLine,
                        collection = secondaryAxisX.ConstantLines,
                        type = typeof(MODEL_ConstantLine)
                    };

                    list.Add(lineChart);
                }
            }

            #endregion

            #region 추세선
            // Trend lines are series tagged with MODEL_TrendLine; the model itself goes into line1
            // and no collection is set, because removal works through its series and two
            // annotations.
            List<MODEL_TrendLine> trendLines = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.GetType() == typeof(MODEL_TrendLine)).Select(x => x.Tag as MODEL_TrendLine).ToList();
            foreach (var trendLine in trendLines)
            {
                TempRemoveConstantLine lineChart = new TempRemoveConstantLine()
                {
                    makeTime = trendLine.makeTime,
                    line1 = trendLine,
                    type = trendLine.GetType()
                };

                list.Add(lineChart);
            }
            #endregion
            #region 텍스트
            // This second pass over annotations takes text annotations and annotations tagged with
            // a bare DateTime; price-info annotations match neither test and are not added again.
            foreach (var c in chartControl차트.AnnotationRepository)
            {
                Annotation annotation = (c as Annotation);

                if (annotation.Tag == null)
                    continue;

                if (annotation.Tag.GetType() == typeof(MODEL_TextAnnotation))
                {
                    TempRemoveConstantLine lineChart = new TempRemoveConstantLine()
                    {
                        makeTime = (((Annotation)c).Tag as MODEL_TextAnnotation).makeTime,
                        line1 = c,
                        type = typeof(MODEL_TextAnnotation)
                    };

                    list.Add(lineChart);
                }
                else if (annotation.Tag.GetType() == typeof(DateTime))
                {
                    // For these annotations the DateTime tag is itself the creation time used for
                    // ordering.
                    TempRemoveConstantLine lineChart = new TempRemoveConstantLine()
                    {
                        makeTime = (DateTime)((Annotation)c).Tag,
                        line1 = c,
                        type = typeof(DateTime)
                    };

                    list.Add(lineChart);
                }
            }
            #endregion

            if (list.Count > 0)
            {
                // Newest first: a trend line made at 10:05 and a text made at 10:07 leave the text
                // first, so the text is removed. OrderByDescending is stable, so on equal times
                // the entry collected earlier wins.
                list = list.OrderByDescending(x => x.makeTime).ToList();

                TempRemoveConstantLine last = list.First();
                if (last.type == typeof(MODEL_TrendLine))
                {
                    // A trend line is made of two annotations plus its series, and all three are
                    // removed.
                    chartControl차트.AnnotationRepository.Remove((last.line1 as MODEL_TrendLine).annotation);
                    chartControl차트.AnnotationRepository.Remove((last.line1 as MODEL_TrendLine).annotation2);

                    chartControl차트.Series.Remove((last.line1 as MODEL_TrendLine).series);
                }
                else if (last.type == typeof(DateTime))
                {
                    // A DateTime-tagged annotation is not removed here; the click is passed on to
                    // the price-info button's handler, with null event args.
                    btnMakePriceInfo_Click(btnMakePriceInfo, null);
                }
                else if (last.type == typeof(MODEL_TextAnnotation))
                {
                    chartControl차트.AnnotationRepository.Remove(last.line1 as Annotation);
                }
                else if (last.type == typeof(MODEL_PriceInfo))
                {
                    // Both boundary lines and their annotation are removed so that no partial
                    // price-info group remains.
                    diagram.AxisX.ConstantLines.Remove(last.line1 as ConstantLine);
                    diagram.AxisX.ConstantLines.Remove(last.line2 as ConstantLine);
                    chartControl차트.AnnotationRepository.Remove(last.etc as Annotation);
                }
                else
                {
                    // The only type left is MODEL_ConstantLine, which is removed from whichever
                    // axis collection was recorded for it.
                    last.collection.Remove((last.line1 as ConstantLine));
                }
            }


        }

        private void btnSaveChart_Click(object sender, EventArgs e)
        {
            // The dialog receives the main form, the current chart state from getChartInfo, and
            // the indicator file name so the save is filed under that indicator.
            new Dialog_ChartSaveList(_Main, getChartInfo(), _indicatorFileName).ShowDialog();
        }

        private void btnLoadChart_Click(object sender, EventArgs e)
        {
            // Saved layouts are looked up by the connected user's ID and the indicator file; each
            // key becomes a menu caption.
            Dictionary<string, MODEL_SubIndicatorConfigure.ChartInfo> customSaveList = MODEL_SubIndicatorConfigure.getCustomSaveList(Connector_BP.ID, _indicatorFileName);

            // A null result and an empty one are treated the same way, and a message is shown
            // instead of a menu.
            if (customSaveList == null || customSaveList.Count == 0)
            {
                Utils.MessageBoxShow("저장 된 차트 항목이 없습니다.");
            }
            else
            {
                ContextMenuStrip contextMenuStrip = new ContextMenuStrip();

                foreach (var saveList in customSaveList)
                {
                    var item = new System.Windows.Forms.ToolStripMenuItem(saveList.Key);
                    item.Click += SaveListMenuItem_Click;
                    // The ChartInfo rides on the item's Tag, so one shared click handler can tell
                    // which saved entry was picked.
                    item.Tag = saveList.Value;
                    contextMenuStrip.Items.Add(item);
                }

                // The control's Location is converted to screen coordinates through the button.
                // The menu is then shifted left by the button width plus the menu width plus one
                // pixel, and down by the button height.
                var Where = btnLoadChart.PointToScreen(Location);
                contextMenuStrip.Show(new Point(Where.X - btnLoadChart.Width - contextMenuStrip.Width - 1, Where.Y + btnLoadChart.Height));
            }

        }

        private void SaveListMenuItem_Click(object sender, EventArgs e)
        {

            // needLoadChartInfo is set before either branch runs, so the chosen entry is recorded
            // whether or not a new code is requested.
            MODEL_SubIndicatorConfigure.ChartInfo info = (sender as ToolStripMenuItem).Tag as MODEL_SubIndicatorConfigure.ChartInfo;
            needLoadChartInfo = info;
            // Entries that do not need a stock code load their state at once; otherwise the
            // current CODE is cleared and the saved stockCode is requested, with false passed as
            // the second argument.
            if (info.loadStockCode == false)
                LoadChartInfo(info.state);
            else
            {
                _MODEL_CODE_INFO.CODE = null;
                RequestNewCodeKey(info.stockCode, false);
            }

        }

        private void chartControl차트_AxisVisualRangeChanged(object sender, AxisRangeChangedEventArgs e)
        {
            // Only changes to the primary X axis trigger a refit; range changes on other axes are
            // ignored.
            if (e.Axis.Name == "Primary AxisX")
            {
                // The null-conditional check skips the refit before any stock series exists, and
                // the Count check skips it for an empty series.
                if (_MODEL_CODE_INFO?.SERIES_STOCK != null && _MODEL_CODE_INFO.SERIES_STOCK.Count > 0)
                {
                    // The Y axis is refit to the stock series, its custom labels are rebuilt, and
                    // the candle-count box is updated to the new number of visible X points.
                    chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
                    CustomAxisYLabelChangeEx();
                    textEdit_CandleCount.EditValue = chartControl차트.AxisXCount;
                }
            }
        }

        private void btnMakeHorizontalLine_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = Resources.cht_btn_horizon_trend_enabled;
        }

        private void btnMakeHorizontalLine_MouseLeave(object sender, EventArgs e)
        {
            // The idle image is restored only while the button's Tag equals "N"; with any other
            // Tag the highlighted image stays.
            if (!btnMakeHorizontalLine.Tag.Equals("N")) { return; }
            (sender as PictureBox).Image = Resources.cht_btn_horizon_trend;
        }

        private void btnMakeVerticalLine_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = Resources.cht_btn_vertical_trend_enabled;
        }
        private void btnMakeVerticalLine_MouseLeave(object sender, EventArgs e)
        {
            // Same rule as the horizontal-line button: the idle image returns only when Tag equals
            // "N".
            if (!btnMakeVerticalLine.Tag.Equals("N")) { return; }
            (sender as PictureBox).Image = Resources.cht_btn_vertical_trend;
        }

        private void btnMakeTrendLine_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = Resources.cht_btn_trend_enabled;
        }

        private void btnMakeTrendLine_MouseLeave(object sender, EventArgs e)
        {
            // The idle trend image is restored only when Tag equals "N".
            if (!btnMakeTrendLine.Tag.Equals("N")) { return; }
            (sender as PictureBox).Image = Resources.cht_btn_trend;
        }

        private void btnMakeTextBox_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = Resources.cht_btn_text_enabled;
        }

        private void btnMakeTextBox_MouseLeave(object sender, EventArgs e)
        {
            // The text button keeps its highlighted image unless its Tag equals "N".
            if (!btnMakeTextBox.Tag.Equals("N")) { return; }
            (sender as PictureBox).Image = Resources.cht_btn_text;
        }

        private void btnMakePriceInfo_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = Resources.cht_btn_changeline_enabled;
        }

        private void btnMakePriceInfo_MouseLeave(object sender, EventArgs e)
        {
            // The price-info button follows the same Tag "N" rule as the other drawing buttons.
            if (!btnMakePriceInfo.Tag.Equals("N")) { return; }
            (sender as PictureBox).Image = Resources.cht_btn_changeline;
        }

        private void btnToolBoxLastTrendLineRemove_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = Resources.cht_btn_back_trend_enabled;
        }

        /// <summary>
        /// Unlike the drawing buttons, the undo, reset, save and load buttons restore their idle
        /// image on every mouse leave, whatever their Tag.
        /// </summary>
        private void btnToolBoxLastTrendLineRemove_MouseLeave(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = Resources.cht_btn_back_trend;
        }

        private void btnToolboxAllRemove_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = Resources.cht_btn_init_trend_enabled;
        }

        private void btnToolboxAllRemove_MouseLeave(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = Resources.cht_btn_init_trend;
        }

        private void btnPanesAllRemove_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = Resources.cht_btn_init_all_enabled;
        }

        private void btnPanesAllRemove_MouseLeave(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = Resources.cht_btn_init_all;
        }

        private void btnSaveChart_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = Resources.cht_btn_save_chart_enabled;
        }

        private void btnSaveChart_MouseLeave(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = Resources.cht_btn_save_chart;
        }

        private void btnLoadChart_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = Resources.cht_btn_load_chart_enabled;
        }

        private void btnLoadChart_MouseLeave(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = Resources.cht_btn_load_chart;
        }


    }
}
