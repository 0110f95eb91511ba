/*
 * Handles the chart page's toolbox: undoing the most recently drawn chart object, saving and
 * loading chart layouts, and swapping toolbox button images on hover. The undo handler gathers
 * every removable drawing into one list stamped with its creation time. These drawings are
 * constant lines on the primary and secondary axes, price-info line pairs with their annotation,
 * trend-line series, text annotations and annotations tagged with a DateTime. It then removes only
 * the newest one. Loading lists the saved entries for the current user and indicator file in a
 * context menu. Picking an entry stores it in needLoadChartInfo and either applies its state at
 * once or first requests data for the saved stock code.
 */
using DevExpress.Charts.Native;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraCharts;
using renrirel.Connect;
using renrirel.Libs;
using renrirel.Model;
using static renrirel.Model.MODEL_SubIndicatorConfigure;
using renrirel.Properties;
using renrirel.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace renrirel.Page
{
    /// <summary>
    /// 툴박스 및 저장, 지표 관련 이벤트 정의
    /// </summary>
    public partial class Page_Content_Index : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// 추세선 삭제. 차트컨트롤, 보조지표 컨트롤 통합
        /// </summary>
        private void btnToolBoxLastTrendLineRemove_Click(object sender, System.EventArgs e)
        {
            // Each row keeps the object's creation time, the object itself, the collection that
            // owns it, and a type marker. The type marker later picks how the object is removed.
            var removeList = new List<TempRemoveConstantLine>();

            //상수선 정렬 시간 확인후 가장 마지막 추가 된 상수선 삭제
            foreach (ConstantLine line in diagram.AxisY.ConstantLines)
            {
                // Every constant line on the primary Y axis is expected to carry a
                // MODEL_ConstantLine tag, because makeTime is read from the cast result with no
                // check.
                var priceInfoModel = line.Tag as MODEL_ConstantLine;

                var row = new TempRemoveConstantLine()
                {
                    makeTime = priceInfoModel.makeTime,
                    line1 = line,
                    collection = diagram.AxisY.ConstantLines,
                    type = typeof(MODEL_ConstantLine)
                };

                removeList.Add(row);
            }

            // Each secondary Y axis records its own ConstantLines collection in the row, so the
            // final removal acts on the axis that actually holds the line.
            foreach (SecondaryAxisY secondaryAxisY in diagram.SecondaryAxesY)
            {
                foreach (ConstantLine line in secondaryAxisY.ConstantLines)
                {
                    var priceInfoModel = line.Tag as MODEL_ConstantLine;

                    var row = new TempRemoveConstantLine()
                    {
                        makeTime = priceInfoModel.makeTime,
                        line1 = line,
                        collection = secondaryAxisY.ConstantLines,
                        type = typeof(MODEL_ConstantLine)
                    };

                    removeList.Add(row);
                }
            }

            // Unlike the Y axes, X-axis lines are filtered by exact tag type. The X axis also
            // holds the MODEL_PriceInfo line pairs, and those are collected as pairs in the next
            // loop.
            foreach (ConstantLine list in diagram.AxisX.ConstantLines)
            {
                if (list.Tag.GetType() == typeof(MODEL_ConstantLine))
                {
                    var model = list.Tag as MODEL_ConstantLine;
                    var row = new TempRemoveConstantLine()
                    {
                        makeTime = model.makeTime,
                        line1 = list,
                        collection = diagram.AxisX.ConstantLines,
                        type = typeof(MODEL_ConstantLine)
                    };

                    removeList.Add(row);
                }
            }

            foreach (Annotation annotation in chartControl차트.AnnotationRepository)
            {
                if (annotation.Tag == null) continue;

                if (annotation.Tag.GetType() == typeof(MODEL_PriceInfo))
                {
                    // Matches X-axis constant lines whose tag is the very same MODEL_PriceInfo
                    // object as this annotation's tag, compared by reference, so each annotation
                    // finds only its own lines.
                    var findSameTagLines = diagram.AxisX.ConstantLines.Where(x => x is ConstantLine && (x as ConstantLine).Tag != null && (x as ConstantLine).Tag.GetType() == typeof(MODEL_PriceInfo)
                    && (x as ConstantLine).Tag as MODEL_PriceInfo == annotation.Tag).ToList();

                    // Only a complete pair becomes one undo entry, holding both lines and the
                    // annotation so they are removed together. With one or three matches the
                    // annotation is skipped. The time comes from the first line's tag.
                    if (findSameTagLines.Count == 2)
                    {
                        var addedTime = (findSameTagLines[0] as ConstantLine).Tag as MODEL_PriceInfo;
                        var row = new TempRemoveConstantLine()
                        {
                            makeTime = addedTime.makeTime,
                            line1 = findSameTagLines[0] as ConstantLine,
                            line2 = findSameTagLines[1] as ConstantLine,
                            etc = annotation,
                            collection = diagram.AxisX.ConstantLines,
                            type = typeof(MODEL_PriceInfo)
                        };

                        removeList.Add(row);
                    }
                }

            }

            // Secondary X axes are scanned without a tag-type filter, so each of their lines is
            // expected to carry a MODEL_ConstantLine tag.
            foreach (SecondaryAxisX secondaryAxisX in diagram.SecondaryAxesX)
            {
                foreach (var line in secondaryAxisX.ConstantLines)
                {
                    var priceInfoModel = (line as ConstantLine).Tag as MODEL_ConstantLine;

                    var row = new TempRemoveConstantLine()
                    {
                        makeTime = priceInfoModel.makeTime,
                        line1 = line,
                        collection = secondaryAxisX.ConstantLines,
                        type = typeof(MODEL_ConstantLine)
                    };

                    removeList.Add(row);
                }
            }

            // Trend lines are found through their series tags. The row stores the MODEL_TrendLine
            // model rather than a chart element, because removal needs its series and both of its
            // annotations. No collection is recorded.
            var trendLineTempList = chartControl차트.Series
                                 .Where(x => x.Tag != null && x.Tag.GetType() == typeof(MODEL_TrendLine))
                                 .Select(x => x.Tag as MODEL_TrendLine)
                                 .ToList();
          
            foreach (var trendLine in trendLineTempList)
            {
                var row = new TempRemoveConstantLine()
                {
                    makeTime = trendLine.makeTime,
                    line1 = trendLine,
                    type = trendLine.GetType(),
                };
                removeList.Add(row);
            }


            // A second pass over the annotations picks up text annotations and DateTime-tagged
            // annotations. A tag has one runtime type, so at most one of the two checks matches
            // per annotation.
            foreach (Annotation annotation in chartControl차트.AnnotationRepository)
            {
                if (annotation.Tag == null) continue;

                if (annotation.Tag.GetType() == typeof(MODEL_TextAnnotation))
                {
                    var model = annotation.Tag as MODEL_TextAnnotation;
                    var row = new TempRemoveConstantLine()
                    {
                        makeTime = model.makeTime,
                        line1 = annotation,
                        type = typeof(MODEL_TextAnnotation),
                    };
                    removeList.Add(row);
                }
                if (annotation.Tag.GetType() == typeof(DateTime))
                {
                    DateTime priceInfoModel = (DateTime)annotation.Tag;

                    var row = new TempRemoveConstantLine()
                    {
                        makeTime = priceInfoModel,
                        line1 = annotation,
                        type = typeof(DateTime),
                    };

                    removeList.Add(row);
                }

            }

            // With no drawings on the chart, the click does nothing.
            if (removeList.Count > 0)
            {
                // Sorting newest first makes First() the latest drawing. For example, with times
                // 10:01, 10:05 and 10:03, the 10:05 entry is removed. OrderByDescending is stable,
                // so for equal times the entry collected earliest in the scan order wins.
                removeList = removeList.OrderByDescending(x => x.makeTime).ToList();
                var theLastLine = removeList.First();

                if (theLastLine.type == typeof(MODEL_TrendLine))
                {
                    // Both annotations and the series of the trend line are removed, so no part of
                    // the line is left behind.
                    chartControl차트.AnnotationRepository.Remove((theLastLine.line1 as MODEL_TrendLine).annotation);
                    chartControl차트.AnnotationRepository.Remove((theLastLine.line1 as MODEL_TrendLine).annotation2);
                    chartControl차트.Series.Remove((theLastLine.line1 as MODEL_TrendLine).series);

                }
                else if (theLastLine.type == typeof(DateTime))
                {
                    // A DateTime-tagged annotation is not removed here. Instead the click handler
                    // of the price-info button is invoked with null event args.
                    btnMakePriceInfo_Click(btnMakePriceInfo, null);
                }
                else if (theLastLine.type == typeof(MODEL_TextAnnotation))
                {
                    chartControl차트.AnnotationRepository.Remove(theLastLine.line1 as Annotation);
                }

                else if (theLastLine.type == typeof(MODEL_PriceInfo))
                {
                    // Both lines of the price-info pair and their shared annotation are removed
                    // together.
                    diagram.AxisX.ConstantLines.Remove(theLastLine.line1 as ConstantLine);
                    diagram.AxisX.ConstantLines.Remove(theLastLine.line2 as ConstantLine);
                    chartControl차트.AnnotationRepository.Remove(theLastLine.etc as Annotation);
                }
                else
                {
                    // What remains is plain MODEL_ConstantLine entries, removed from whichever
                    // axis collection was recorded when they were collected.
                    theLastLine.collection.Remove(theLastLine.line1 as ConstantLine);
                }
            }

        }

        /// <summary>
        /// 정보 저장
        /// </summary>
        private void btnSaveChart_Click(object sender, EventArgs e)
        {
            // Opens the save-list dialog modally, passing the current chart state from
            // getChartInfo and the indicator file name. Nothing here reads its result.
            new Dialog.Dialog_ChartSaveList(_Main, getChartInfo(), _indicatorFileName)
                .ShowDialog();
        }

        /// <summary>
        /// 저장된 정보 불러오기
        /// </summary>
        private void btnLoadChart_Click(object sender, EventArgs e)
        {
            // Each key becomes a menu label, and each value is a ChartInfo carried in that menu
            // item's Tag.
            var loadedData = MODEL_SubIndicatorConfigure.getCustomSaveList(Connector_BP.ID, _indicatorFileName);

            // When there are no saved entries, a message is shown and no menu is built.
            if (loadedData == null || loadedData.Count == 0)
            {
                CommonControlLibrary.Utils.MessageBoxShow("저장 된 차트 항목이 없습니다.");
                return;
            }

            // A new menu is built on every click, so it always reflects what is saved at that
            // moment.
            ContextMenuStrip menuStrip = new ContextMenuStrip();

            foreach (var item in loadedData)
            {
                var menuItem = new ToolStripMenuItem(item.Key);
                menuItem.Click += SaveListMenuItem_Click;
                menuItem.Tag = item.Value;

                menuStrip.Items.Add(menuItem);
            }

            // The menu sits to the left of the button and just below it. For example, with
            // btnPosition (800, 300), a 30x30 button and a 120-wide menu, it opens at
            // (800-30-120-1, 300+30) = (649, 330).
            var btnPosition = btnLoadChart.PointToScreen(this.Location);
            menuStrip.Show(new System.Drawing.Point(btnPosition.X - btnLoadChart.Width - menuStrip.Width - 1, btnPosition.Y + btnLoadChart.Height));
        }

        private void SaveListMenuItem_Click(object sender, EventArgs e)
        {
            // Reads back the ChartInfo that btnLoadChart_Click placed in this item's Tag.
            ChartInfo data = (sender as ToolStripMenuItem).Tag as ChartInfo;

            // Both branches keep the data in needLoadChartInfo. The stock-code branch passes only
            // the code to RequestNewIndexKey, so the rest of the saved info travels through this
            // field.
            needLoadChartInfo = data;

            // When the saved entry is not tied to a stock code, its state is applied to the
            // current chart straight away.
            if (!data.loadStockCode)
            {
                LoadChartInfo(data.state);
            }
            else
            {
                // The current CODE is cleared before the saved stock code is requested, with false
                // as the second argument.
                _MODEL_CODE_INFO.CODE = null;

                RequestNewIndexKey(data.stockCode, false);
            }
        }

        #region 추세선 (차트, 지표 통합)
        /// <summary>
        /// 추세선 안 변하는 마우스 이벤트
        /// </summary>
        private void btnMakeHorizontalLine_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = (System.Drawing.Image)Resources.cht_btn_horizon_trend_enabled;
        }

        /// <summary>
        /// Drawing-mode buttons revert to the normal image on leave only while their Tag is "N".
        /// Otherwise they keep the highlighted image, while entering always highlights them.
        /// </summary>
        private void btnMakeHorizontalLine_MouseLeave(object sender, EventArgs e)
        {
            if (!btnMakeHorizontalLine.Tag.Equals("N"))
                return;
            (sender as PictureBox).Image = (System.Drawing.Image)Resources.cht_btn_horizon_trend;
        }

        private void btnMakeVerticalLine_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = (System.Drawing.Image)Resources.cht_btn_vertical_trend_enabled;
        }

        /// <summary>
        /// Same Tag rule as the horizontal-line button, applied to the vertical-line button.
        /// </summary>
        private void btnMakeVerticalLine_MouseLeave(object sender, EventArgs e)
        {
            if (!btnMakeVerticalLine.Tag.Equals("N"))
                return;
            (sender as PictureBox).Image = (System.Drawing.Image)Resources.cht_btn_vertical_trend;
        }

        private void btnMakeTrendLine_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = (System.Drawing.Image)Resources.cht_btn_trend_enabled;
        }

        /// <summary>
        /// Same Tag rule, applied to the trend-line button.
        /// </summary>
        private void btnMakeTrendLine_MouseLeave(object sender, EventArgs e)
        {
            if (!btnMakeTrendLine.Tag.Equals("N"))
                return;
            (sender as PictureBox).Image = (System.Drawing.Image)Resources.cht_btn_trend;
        }

        private void btnMakeTextBox_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = (System.Drawing.Image)Resources.cht_btn_text_enabled;
        }

        /// <summary>
        /// Same Tag rule, applied to the text-box button.
        /// </summary>
        private void btnMakeTextBox_MouseLeave(object sender, EventArgs e)
        {
            if (!btnMakeTextBox.Tag.Equals("N"))
                return;
            (sender as PictureBox).Image = (System.Drawing.Image)Resources.cht_btn_text;
        }

        private void btnMakePriceInfo_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = (System.Drawing.Image)Resources.cht_btn_changeline_enabled;
        }

        /// <summary>
        /// Same Tag rule, applied to the price-info button.
        /// </summary>
        private void btnMakePriceInfo_MouseLeave(object sender, EventArgs e)
        {
            if (!btnMakePriceInfo.Tag.Equals("N"))
                return;
            (sender as PictureBox).Image = (System.Drawing.Image)Resources.cht_btn_changeline;
        }

        private void btnToolBoxLastTrendLineRemove_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = (System.Drawing.Image)Resources.cht_btn_back_trend_enabled;
        }

        /// <summary>
        /// The undo, reset, save and load buttons have no Tag check and always revert on leave.
        /// </summary>
        private void btnToolBoxLastTrendLineRemove_MouseLeave(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = (System.Drawing.Image)Resources.cht_btn_back_trend;
        }

        private void btnToolboxAllRemove_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = (System.Drawing.Image)Resources.cht_btn_init_trend_enabled;
        }

        private void btnToolboxAllRemove_MouseLeave(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = (System.Drawing.Image)Resources.cht_btn_init_trend;
        }

        /// <summary>
        /// Hover pair for the button that clears all panes, swapping between its highlighted and
        /// normal images.
        /// </summary>
        private void btnPanesAllRemove_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = (System.Drawing.Image)Resources.cht_btn_init_all_enabled;
        }

        private void btnPanesAllRemove_MouseLeave(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = (System.Drawing.Image)Resources.cht_btn_init_all;
        }

        private void btnSaveChart_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = (System.Drawing.Image)Resources.cht_btn_save_chart_enabled;
        }

        private void btnSaveChart_MouseLeave(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = (System.Drawing.Image)Resources.cht_btn_save_chart;
        }

        /// <summary>
        /// Hover pair for the load button, whose click opens the saved-chart menu built above.
        /// </summary>
        private void btnLoadChart_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = (System.Drawing.Image)Resources.cht_btn_load_chart_enabled;
        }

        private void btnLoadChart_MouseLeave(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = (System.Drawing.Image)Resources.cht_btn_load_chart;
        }
        #endregion
    }
}
