/*
 * Handles clicks on the sub-indicator tree's popup menu. It branches on the clicked item's caption
 * to copy, configure or delete the indicator held by the tree node stored in the item's Tag. Each
 * branch then splits on the runtime type of the node's second value: a
 * MODEL_SubIndicator.INDICATOR_TYPE goes to the plain indicator calls of
 * MODEL_SubIndicatorConfigure, and a MODEL_SubIndicatorBullBear.INDICATOR_TYPE goes to the
 * bull/bear ones. Every storage call is keyed by Connector_BP.ID and _indicatorFileName, and the
 * tree is changed only after that call.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using renrirel.Connect;
using renrirel.Dialog;
using renrirel.Model;
using renrirel.Module;
using renrirel.Structs;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace renrirel.Page
{
    public partial class Page_Content_Index : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// Works only when sender is a DXMenuItem whose Tag is the TreeListNode the menu was opened
        /// on; otherwise it returns without doing anything.
        /// </summary>
        private void treeSubIndicatorPopupMenuClicked(object sender, EventArgs e)
        {
            // 선택된 서브지표명 가져오기
            var item = sender as DXMenuItem;
            if (item == null) return;
            var node = item.Tag as TreeListNode;
            if (node == null) return;

            string cano = Connector_BP.ID;
            // The record is read as an ArrayList with the indicator name at index 0 and its type
            // enum at index 1, the same layout the copy branch appends as { name, type, false }.
            var data = treeSubIndicator.GetDataRecordByNode(node) as System.Collections.ArrayList;

            switch (item.Caption)
            {
                // A copy becomes a new user entry named after the source, with "_COPY" and a
                // counter added.
                case "지표복사":
                    {
                        // 지표복사하기
                        var name = string.Format("{0}_COPY", data[0]);

                        // The exact runtime type of the stored enum decides which indicator family
                        // and which storage calls are used.
                        if (data[1].GetType() == typeof(MODEL_SubIndicator.INDICATOR_TYPE))
                        {
                            var INDICATOR_TYPE = (MODEL_SubIndicator.INDICATOR_TYPE)data[1];
                            // The stored default for this type is the template. When none exists,
                            // one is built from the type's default parameters and a calculation
                            // over the current stock series.
                            var indicator = MODEL_SubIndicatorConfigure.getDefaultIndicator(cano, INDICATOR_TYPE, _indicatorFileName);
                            if (indicator == null)
                            {
                                // 서브지표 산출 변수 가져오기
                                var parameters = MODEL_SubIndicator.getDefaultParameters(INDICATOR_TYPE);

                                // 서브지표항목 가져오기
                                var codes = this._MODEL_CODE_INFO.SERIES_STOCK.ToList();                                
                                var dataIndicator = MODEL_SubIndicator.getSubIndicatorData(codes, INDICATOR_TYPE, parameters);
                                // Only the series definitions in Item2 are used. If the
                                // calculation yields none, the copy stops with no message.
                                if (dataIndicator.Item2 == null) return;

                                indicator = new MODEL_SubIndicator.Indicator
                                {
                                    indicatorType = INDICATOR_TYPE,
                                    Indicators = new List<MODEL_SubIndicator.Indicator.IndicatorData>(),
                                    constaintLineStyle = new MODEL_SubIndicator.ConstaintLineStyle(),
                                    parameters = parameters,
                                };

                                // Each series takes its visibility, name and view type from the
                                // calculation, with series and values left null and a random RGB
                                // line color, so two copies of one type can differ in color.
                                foreach (var item2 in dataIndicator.Item2)
                                {
                                    indicator.Indicators.Add(new MODEL_SubIndicator.Indicator.IndicatorData()
                                    {
                                        // 표시여부
                                        visibled = item2.visibled,
                                        // 시리즈명
                                        seriesName = item2.name,
                                        // 시리즈
                                        series = null,
                                        // 지표데이터
                                        values = null,
                                        // 표시유형
                                        viewType = item2.viewType,
                                        // 선색깔
                                        lineColor = Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)),
                                    });
                                }
                            }

                            // Tries suffixes 1 to 100 and stops at the first name that
                            // putCustomIndicator accepts. For example, source "RSI" gives
                            // "RSI_COPY1", then "RSI_COPY2" if that is refused. If all 100 are
                            // refused, no node is added.
                            for (int i = 1; i <= 100; i++)
                            {
                                var nextName = name + i.ToString();

                                // Passes null where the settings branch passes the existing name,
                                // with the candidate name in the next slot.
                                var bResult = MODEL_SubIndicatorConfigure.putCustomIndicator(cano, null, nextName, indicator, _indicatorFileName);
                                // On success the new node goes under the tree node titled "사용자지표",
                                // with false as its third value.
                                if (bResult)
                                {
                                    // 사용자지표 노드 검색
                                    var parent = treeSubIndicator.FindNodeByFieldValue("title", "사용자지표");
                                    // 서브지표 추가
                                    treeSubIndicator.AppendNode(new object[] { nextName, INDICATOR_TYPE, false }, parent);

                                    break;
                                }
                            }
                        }
                        else if (data[1].GetType() == typeof(MODEL_SubIndicatorBullBear.INDICATOR_TYPE))
                        {
                            // Same flow for bull/bear indicators, except that the template keeps
                            // the calculated values themselves instead of a series list, and the
                            // copy goes under "사용자강세/약세".
                            var INDICATOR_TYPE = (MODEL_SubIndicatorBullBear.INDICATOR_TYPE)data[1];
                            var indicator = MODEL_SubIndicatorConfigure.getDefaultBullBearIndicator(cano, INDICATOR_TYPE, _indicatorFileName);
                            if (indicator == null)
                            {
                                // 서브지표 산출 변수 가져오기
                                var parameters = MODEL_SubIndicatorBullBear.getDefaultParameters(INDICATOR_TYPE);

                                // 서브지표항목 가져오기
                                var codes = this._MODEL_CODE_INFO.SERIES_STOCK.ToList();
                                var dataIndicator = MODEL_SubIndicatorBullBear.getSubIndicatorData(codes, INDICATOR_TYPE, parameters);
                                // Here the whole calculation result is checked, and a null result
                                // ends the copy silently.
                                if (dataIndicator == null) return;

                                indicator = new MODEL_SubIndicatorBullBear.Indicator()
                                {
                                    indicatorType = INDICATOR_TYPE,
                                    parameters = parameters,
                                    values = dataIndicator,
                                };
                            }

                            for (int i = 1; i <= 100; i++)
                            {
                                var nextName = name + i.ToString();

                                var bResult = MODEL_SubIndicatorConfigure.putCustomBullBearIndicator(cano, null, nextName, indicator, _indicatorFileName);
                                if (bResult)
                                {
                                    // 사용자지표 노드 검색
                                    var parent = treeSubIndicator.FindNodeByFieldValue("title", "사용자강세/약세");
                                    // 서브지표 추가
                                    treeSubIndicator.AppendNode(new object[] { nextName, INDICATOR_TYPE, false }, parent);

                                    break;
                                }
                            }

                        }
                    }
                    break;
                // Settings reads the name from the node's first column and the type from its
                // second, not from the ArrayList record used by the copy branch.
                case "지표설정":
                    {
                        // 지표설정하기
                        string name = node.GetValue(0).ToString();

                        // The stored indicator under the node's current name goes to
                        // Dialog_ChartSetting. The dialog's result is then passed as the name to
                        // save under and written into the node's first column, so the tree shows
                        // whatever name the dialog returned.
                        if (node.GetValue(1).GetType() == typeof(MODEL_SubIndicator.INDICATOR_TYPE))
                        {
                            // 커스텀지표 가져오기
                            var indicator = MODEL_SubIndicatorConfigure.getCustomIndicator(cano, name, _indicatorFileName);

                            // Dialog 설정
                            var frm = new Dialog_ChartSetting(this._Main, this.TextBox종목명.Text.Trim(), indicator, _indicatorFileName);
                            // Dialog Show
                            var result = frm.ShowDialog();

                            // 지표 저장
                            MODEL_SubIndicatorConfigure.putCustomIndicator(cano, name, result, indicator, _indicatorFileName);

                            // 지표 수정내역
                            node.SetValue(0, result);
                        }
                        else if (node.GetValue(1).GetType() == typeof(MODEL_SubIndicatorBullBear.INDICATOR_TYPE))
                        {
                            // 커스텀지표 가져오기
                            var indicator = MODEL_SubIndicatorConfigure.getCustomBullBearIndicator(cano, name, _indicatorFileName);

                            // Dialog 설정
                            var frm = new Dialog_BullBearSetting(this._Main, this.TextBox종목명.Text.Trim(), indicator, _indicatorFileName, null);
                            // Dialog Show
                            var result = frm.ShowDialog();

                            // 지표 저장
                            MODEL_SubIndicatorConfigure.putCustomBullBearIndicator(cano, name, result, indicator, _indicatorFileName);

                            // 지표 수정내역
                            node.SetValue(0, result);
                        }
                    }
                    break;
                case "지표삭제":
                    {
                        // 지표삭제하기
                        string name = node.GetValue(0).ToString();
                        // Deletion removes the stored entry through the call matching the node's
                        // enum type.
                        if (node.GetValue(1).GetType() == typeof(MODEL_SubIndicator.INDICATOR_TYPE))
                            MODEL_SubIndicatorConfigure.removeCustomIndicator(cano, name, _indicatorFileName);
                        else if (node.GetValue(1).GetType() == typeof(MODEL_SubIndicatorBullBear.INDICATOR_TYPE))
                            MODEL_SubIndicatorConfigure.removeCustomBullBearIndicator(cano, name, _indicatorFileName);
                        // The node leaves the tree whichever branch ran, including when its type
                        // matches neither enum and nothing was removed from storage.
                        node.Remove();
                    }
                    break;
            }
        }                
    }
}
