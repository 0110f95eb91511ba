/*
 * Builds and drives the sub-indicator tree: it lays out the columns, fills four root groups with
 * built-in technical and bull/bear indicators plus the user's saved custom ones, and handles name
 * filtering, double-click to add an indicator pane, and a context menu to copy, edit or delete
 * entries. Each node carries three values in column order: the title, the indicator-type enum
 * (null on group roots), and a flag that is true for built-ins. Handlers branch on the enum's
 * runtime type to tell ordinary indicators from bull/bear ones. Custom entries are stored through
 * MODEL_SubIndicatorConfigure under Connector_BP.ID and _indicatorFileName, and the tree is edited
 * in step with each write.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using renrirel.Connect;
using renrirel.Dialog;
using renrirel.Model;
using renrirel.Module;
using renrirel.Structs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static renrirel.Model.MODEL_SubIndicatorBullBear;

namespace renrirel.Page
{
    public partial class Page_Content_Info : UserControl, ICanReceive_YOAData
    {
        #region 지표
        
        /// <summary>
        /// Creates the three columns if needed, then appends the four group roots and their
        /// children in a single unbound load and expands everything.
        /// </summary>
        private void bindingSubIndicatorTreeList()
        {
            #region TreeList Column 추가
            treeSubIndicator.BeginUpdate();
            // Each column is added only when no column with that field name exists yet, so calling
            // this again does not duplicate columns.
            if (treeSubIndicator.Columns.Where(x => x.FieldName == "title").ToArray().Length == 0)
            {
                DevExpress.XtraTreeList.Columns.TreeListColumn title = treeSubIndicator.Columns.Add();
                title.FieldName = "title";
                title.Caption = "보조지표명칭";
                title.VisibleIndex = 0;
            }
            // The hidden value column holds the indicator-type enum, which the double-click and
            // menu handlers read as index 1.
            if (treeSubIndicator.Columns.Where(x => x.FieldName == "value").ToArray().Length == 0)
            {
                DevExpress.XtraTreeList.Columns.TreeListColumn value = treeSubIndicator.Columns.Add();
                value.FieldName = "value";
                value.VisibleIndex = 1;
                value.Visible = false;
            }
            // The hidden default column holds the built-in flag that the popup handler reads as
            // data[2] to decide which menu items to offer.
            if (treeSubIndicator.Columns.Where(x => x.FieldName == "default").ToArray().Length == 0)
            {
                DevExpress.XtraTreeList.Columns.TreeListColumn def = treeSubIndicator.Columns.Add();
                def.FieldName = "default";
                def.VisibleIndex = 2;
                def.Visible = false;
            }
            treeSubIndicator.EndUpdate();
            #endregion
            var subIndicators = MODEL_SubIndicator.Indicator.indicatorTypeToDictionary();
            var subIndicatorsBullBear = subIndicatorsToDictionary();
            #region TreeList Node 추가
            // Appends are batched between BeginUnboundLoad and EndUnboundLoad so the tree is laid
            // out once, not after every node.
            treeSubIndicator.BeginUnboundLoad();
            // Group roots get a null value, which makes the double-click handler ignore them and
            // the popup handler suppress its menu.
            var subIndicatorsNode = treeSubIndicator.AppendNode(new object[] { "기술적지표", null, false }, null);
            foreach (var kv in subIndicators)
            {
                // Children of the built-in groups get true in the flag column, so their context
                // menu offers only copying.
                treeSubIndicator.AppendNode(new object[] { kv.Key,kv.Value, true }, subIndicatorsNode);
            }
            var subsubIndicatorsNode = treeSubIndicator.AppendNode(new object[] { "강세/약세", null, false }, null);
            foreach (var kv in subIndicatorsBullBear)
                treeSubIndicator.AppendNode(new object[] { kv.Key, kv.Value, true}, subsubIndicatorsNode);
            #region 사용자 지푠쓰--------------------------------------------------------------------------------
            var customIndicatorsNode = treeSubIndicator.AppendNode(new object[] { "사용자지표",null, false }, null);
            var customIndicatorsDic = MODEL_SubIndicatorConfigure.getCustomIndicators(Connector_BP.ID, _indicatorFileName);
            foreach (var kv in customIndicatorsDic)
                treeSubIndicator.AppendNode(new object[] { kv.Key, kv.Value.indicatorType, false, }, customIndicatorsNode);
            var customBullBearIndicatorsNode = treeSubIndicator.AppendNode(new object[] { "사용자강세/약세", null, false }, null);
            var customBullBearIndicatorDic = MODEL_SubIndicatorConfigure.getCustomBullBearIndicators(Connector_BP.ID, _indicatorFileName);
            foreach (var kv in customBullBearIndicatorDic)
                treeSubIndicator.AppendNode(new object[] { kv.Key, kv.Value.indicatorType, false }, customBullBearIndicatorsNode);
            #endregion
            treeSubIndicator.EndUnboundLoad();
            treeSubIndicator.ExpandAll();
            #endregion
        }
        #region txtSubIndicator
        private void txtSubIndicator_EditValueChanged(object sender, EventArgs e)
        {
            treeSubIndicator.OptionsBehavior.EnableFiltering = true;
            // Single quotes are doubled to escape them inside the criteria string; typing O'Neil
            // gives Contains([title], 'O''Neil'), and a null Text becomes an empty pattern.
            treeSubIndicator.ActiveFilterString = "Contains([title], '" + (txtSubIndicator.Text ?? "").Replace("'", "''") + "')";
            treeSubIndicator.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            treeSubIndicator.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
        }
        private void treeSubIndicator_DoubleClick(object sender, EventArgs e)
        {
            TreeListSelection selections = treeSubIndicator.Selection;
            // Only the first selected node is used, and nodes whose value is null, the group
            // roots, are skipped.
            if (selections != null && selections.Count > 0 && selections[0].GetValue(1) != null)
            {
                // A bull/bear enum in the value column picks the bull/bear overload; the title is
                // passed as the custom name only when the parent group is the user bull/bear
                // group, otherwise an empty string is passed.
                if (selections[0].GetValue(1).GetType() == typeof(MODEL_SubIndicatorBullBear.INDICATOR_TYPE))
                    addSubIndicatorPane((MODEL_SubIndicatorBullBear.INDICATOR_TYPE)selections[0].GetValue(1),
                        ((string)selections[0].ParentNode.GetValue(0)).Equals("사용자강세/약세") ? selections[0].GetValue(0).ToString() : "", null);
                else
                    addSubIndicatorPane((MODEL_SubIndicator.INDICATOR_TYPE)(treeSubIndicator.GetDataRecordByNode(selections[0]) as ArrayList)[1],
                        ((string)selections[0].ParentNode.GetValue(0)).Equals("사용자지표") ? selections[0].GetValue(0).ToString() : "", null);
            }
        }
        private void treeSubIndicator_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only right-clicks on a cell resolve to a node; clicks elsewhere leave node null and
            // return before the menu is touched.
            TreeListHitInfo hi = (sender as TreeList).CalcHitInfo(e.Point);
            TreeListNode node = null;
            if (hi.HitInfoType == HitInfoType.Cell)
                node = hi.Node;
            if (node == null) return;
            ArrayList data = treeSubIndicator.GetDataRecordByNode(node) as ArrayList;
            // A record with fewer than three values returns before the menu is cleared, so the
            // default menu is left as it is.
            if (data.Count < 3) return;
            e.Menu.Items.Clear();//팝업 메뉴창 리셋
            // A null value marks a group root; setting e.Allow to false shows no menu at all for
            // it.
            if (data[1] != null)
            {
                bool isBuiltin = (bool)data[2];
                if (isBuiltin)
                {
                    DXMenuItem dxCopyIndicatorMenuItem = new DXMenuItem("지표복사", treeSubIndicatorPopupMenuClicked);
                    // Each item keeps the clicked node in its Tag, because the click handler
                    // receives only the menu item as sender.
                    dxCopyIndicatorMenuItem.Tag = node;
                    e.Menu.Items.Add(dxCopyIndicatorMenuItem);
                }
                else
                {
                    DXMenuItem dxChangeIndicatorSettingMenuItem = new DXMenuItem("지표설정", treeSubIndicatorPopupMenuClicked);
                    DXMenuItem dxRemoveIndicatorMenuItem = new DXMenuItem("지표삭제", treeSubIndicatorPopupMenuClicked);
                    dxChangeIndicatorSettingMenuItem.Tag = node;
                    dxRemoveIndicatorMenuItem.Tag = node;
                    e.Menu.Items.Add(dxChangeIndicatorSettingMenuItem);
                    e.Menu.Items.Add(dxRemoveIndicatorMenuItem);
                }
            }
            else
                e.Allow = false;
        }
        private void treeSubIndicatorPopupMenuClicked(object sender, EventArgs e)
        {
            // Ignores senders that are not menu items or whose Tag holds no tree node.
            if (!(sender is DXMenuItem menu)) return;
            if (!(menu.Tag is TreeListNode node)) return;
            string userID = Connector_BP.ID;
            ArrayList data = treeSubIndicator.GetDataRecordByNode(node) as ArrayList;
            // The cases match the captions set in the popup handler, so a caption change there
            // must be mirrored here.
            switch (menu.Caption)
            {
                case "지표복사":
                    // Copy names start as the source title plus _COPY, for example "RSI_COPY", and
                    // get a numeric suffix below.
                    string title = $"{data[0]}_COPY";
                    if (data[1].GetType() == typeof(MODEL_SubIndicator.INDICATOR_TYPE))
                    {
                        MODEL_SubIndicator.INDICATOR_TYPE indicatorType = (MODEL_SubIndicator.INDICATOR_TYPE)data[1];
                        MODEL_SubIndicator.Indicator defaultIndicator = MODEL_SubIndicatorConfigure.getDefaultIndicator(userID, indicatorType, _indicatorFileName);
                        // When the user has no saved default for this type, a default is built
                        // from the type's default parameters instead.
                        if (defaultIndicator == null)//기본 지표설정이 없을 경우.
                        {
                            //기본값으로 셋팅.
                            Dictionary<string, object> parameters = MODEL_SubIndicator.getDefaultParameters(indicatorType);
                            // The indicator is computed on the current stock series only to learn
                            // its output series; if Item2 is null the copy is abandoned with
                            // nothing added.
                            var selectedCodeInfoList = _MODEL_CODE_INFO.SERIES_STOCK.ToList();
                            var subIndicatorData = MODEL_SubIndicator.getSubIndicatorData(selectedCodeInfoList, indicatorType, parameters);
                            if (subIndicatorData.Item2 == null) return;
                            defaultIndicator = new MODEL_SubIndicator.Indicator()
                            {
                                indicatorType = indicatorType,
                                Indicators = new List<MODEL_SubIndicator.Indicator.IndicatorData>(),
                                constaintLineStyle = new MODEL_SubIndicator.ConstaintLineStyle(),
                                parameters = parameters
                            };
                            // Only each series' visibility, name and view type are kept; series
                            // and values are left null in the stored copy.
                            foreach (var sd in subIndicatorData.Item2)
                            {
                                defaultIndicator.Indicators.Add(new MODEL_SubIndicator.Indicator.IndicatorData() {
                                    visibled = sd.visibled,
                                    seriesName = sd.name,
                                    series = null,
                                    values = null,
                                    viewType = sd.viewType
                                });
                            }
                        }
                        #region 지표명 셋팅
                        // Tries "RSI_COPY1" up to "RSI_COPY100" and stops at the first name
                        // putCustomIndicator accepts; if all 100 are refused, no node is added.
                        for (int i = 1; i <= 100; i++)
                        {
                            string newTitle = $"{title}{i}";
                            if (MODEL_SubIndicatorConfigure.putCustomIndicator(userID, null, newTitle, defaultIndicator, _indicatorFileName))
                            {
                                // The target group is found by its title, so the group caption
                                // used in binding must stay identical.
                                var parentNode = treeSubIndicator.FindNodeByFieldValue("title", "사용자지표");
                                treeSubIndicator.AppendNode(new object[] { newTitle, indicatorType, false, }, parentNode);
                                break;
                            }
                        }
                        #endregion
                    }
                    else if (data[1].GetType() == typeof(MODEL_SubIndicatorBullBear.INDICATOR_TYPE))
                    {
                        MODEL_SubIndicatorBullBear.INDICATOR_TYPE indicatorType = (MODEL_SubIndicatorBullBear.INDICATOR_TYPE)data[1];
                        MODEL_SubIndicatorBullBear.Indicator defaultIndicator = MODEL_SubIndicatorConfigure.getDefaultBullBearIndicator(userID, indicatorType, _indicatorFileName);
                        if (defaultIndicator == null)//기본 지표설정이 없을 경우.
                        {
                            //기본값으로 셋팅.
                            var parameters = MODEL_SubIndicatorBullBear.getDefaultParameters(indicatorType);
                            var selectedCodeInfoList = _MODEL_CODE_INFO.SERIES_STOCK.ToList();
                            var values = MODEL_SubIndicatorBullBear.getSubIndicatorData(selectedCodeInfoList, indicatorType, parameters);
                            // A null result from the bull/bear calculation abandons the copy;
                            // unlike the ordinary branch, the computed values are kept in the
                            // stored indicator.
                            if (values == null) return;
                            defaultIndicator = new MODEL_SubIndicatorBullBear.Indicator()
                            {
                                indicatorType = indicatorType,
                                parameters = parameters,
                                values = values
                            };
                        }
                        #region 지표명 셋팅
                        // Same numbered-name search as above, written through the bull/bear store
                        // and appended under the user bull/bear group.
                        for (int i = 1; i <= 100; i++)
                        {
                            string newTitle = $"{title}{i}";
                            if (MODEL_SubIndicatorConfigure.putCustomBullBearIndicator(userID, null, newTitle, defaultIndicator, _indicatorFileName))
                            {
                                var parentNode = treeSubIndicator.FindNodeByFieldValue("title", "사용자강세/약세");
                                treeSubIndicator.AppendNode(new object[] { newTitle, indicatorType, false, }, parentNode);
                                break;
                            }
                        }
                        #endregion
                    }
                    break;
                case "지표설정":
                    // The current title is the key of the saved entry being edited.
                    string titlevalue = node.GetValue(0).ToString();
                    if (node.GetValue(1).GetType() == typeof(MODEL_SubIndicator.INDICATOR_TYPE))
                    {
                        MODEL_SubIndicator.Indicator customIndicatorValue = MODEL_SubIndicatorConfigure.getCustomIndicator(userID, titlevalue, _indicatorFileName);
                        // The dialog's result is used as the new title; the put call receives the
                        // old and new titles with the same indicator object, and the node text is
                        // then updated to match.
                        var outTitlevalue = new Dialog.Dialog_ChartSetting(_Main, TextBox종목명.Text.Trim(), customIndicatorValue, _indicatorFileName).ShowDialog();
                        MODEL_SubIndicatorConfigure.putCustomIndicator(userID, titlevalue, outTitlevalue, customIndicatorValue, _indicatorFileName);
                        node.SetValue(0, outTitlevalue);
                    }
                    else if (node.GetValue(1).GetType() == typeof(MODEL_SubIndicatorBullBear.INDICATOR_TYPE))
                    {
                        MODEL_SubIndicatorBullBear.Indicator customIndicatorValue = MODEL_SubIndicatorConfigure.getCustomBullBearIndicator(userID, titlevalue, _indicatorFileName);
                        // Bull/bear entries follow the same edit path through their own dialog and
                        // store.
                        var outTitlevalue = new Dialog.Dialog_BullBearSetting(_Main, TextBox종목명.Text.Trim(), customIndicatorValue, _indicatorFileName).ShowDialog();
                        MODEL_SubIndicatorConfigure.putCustomBullBearIndicator(userID, titlevalue, outTitlevalue, customIndicatorValue, _indicatorFileName);
                        node.SetValue(0, outTitlevalue);
                    }
                    break;
                case "지표삭제":
                    string titlevalue2 = node.GetValue(0).ToString();
                    // The stored entry is removed through the store that matches the enum type.
                    if (node.GetValue(1).GetType() == typeof(MODEL_SubIndicator.INDICATOR_TYPE))
                        MODEL_SubIndicatorConfigure.removeCustomIndicator(userID, titlevalue2, _indicatorFileName);
                    else if (node.GetValue(1).GetType() == typeof(MODEL_SubIndicatorBullBear.INDICATOR_TYPE))
                        MODEL_SubIndicatorConfigure.removeCustomBullBearIndicator(userID, titlevalue2, _indicatorFileName);
                    // The node is removed from the tree whichever removal branch ran.
                    node.Remove();
                    break;
                default: return;
            }
        }
        #endregion

        #endregion
    }
}
