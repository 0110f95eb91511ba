/*
 * Adds trend-line angle annotations to the chart's default pane and builds the sub-indicator tree
 * that users filter, double-click and right-click. bindingSubIndicatorTreeList fills the tree with
 * four root groups: built-in indicators, built-in bull/bear indicators, and the custom versions of
 * each, loaded for Connector_BP.ID and _indicatorFileName. Each node carries three values (title,
 * indicator type, flag). The double-click and popup-menu handlers read those values back by
 * position. A root node holds a null type, so both handlers ignore it.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using renrirel.Adapter;
using renrirel.Connect;
using renrirel.Libs;
using renrirel.Model;
using renrirel.Structs;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace renrirel.Page
{
    public partial class Page_Content_Index : UserControl, ICanReceive_YOAData
    {
		private void AddDirectionOnAnglePoint(int angleIndex, double angleValue, bool visible, string caption, bool valid)
		{
			// Only an index above the last element of SERIES_STOCK is rejected. The X anchor is
			// that bar's argument string, so the index must point at an existing bar.
			if (angleIndex > _MODEL_CODE_INFO.SERIES_STOCK.Count - 1) return;

			string argument = _MODEL_CODE_INFO.SERIES_STOCK[angleIndex].argument;

			string strpoint = "IfTrendLineAnglePoint";

			// The annotation is anchored in axis units (bar argument, angleValue), so it follows
			// the point when the chart scrolls or zooms.
			TextAnnotation annotation = ((XYDiagramPaneBase)diagram.DefaultPane).Annotations.AddTextAnnotation();
			annotation.EnableAntialiasing = DefaultBoolean.True;
			annotation.Text = caption;
			annotation.Font = Font;


			//Set annotation position.
			PaneAnchorPoint anchor = new PaneAnchorPoint();
			anchor.Pane = (XYDiagramPaneBase)diagram.DefaultPane;
			anchor.AxisXCoordinate.AxisValue = argument;
			anchor.AxisYCoordinate.AxisValue = angleValue;
			annotation.AnchorPoint = anchor;

			//Define the annotation shape's position, relative to its anchor point, as dependent upon the angle.
			RelativePosition position = new RelativePosition();
			// A caption containing "시작" places the box to the left of the point (-180). Otherwise
			// it goes to the right (0). A caption containing "일봉" overrides both with -15.
			position.Angle = caption.Contains("시작") ? -180 : 0;
			if (caption.Contains("일봉")) position.Angle = -15;
			position.ConnectorLength = 80;
			annotation.ShapePosition = position;

			annotation.ShapeKind = ShapeKind.RoundedRectangle;

			annotation.ConnectorStyle = AnnotationConnectorStyle.Arrow;
			annotation.ZOrder = 2;
			annotation.Border.Visibility = DefaultBoolean.True;
			annotation.Border.Thickness = 1;
			// Blue marks a point passed with valid false and red one passed with valid true. A
			// "일봉" caption is always black, whatever valid is.
			annotation.Border.Color = annotation.TextColor = (valid == false ? Color.Blue : Color.Red);
			if (caption.Contains("일봉"))
                annotation.Border.Color = annotation.TextColor = Color.Black;
			annotation.Padding.All = 0;
			annotation.BackColor = Color.Transparent;
			annotation.RuntimeMoving = false;
			annotation.Visible = visible;
			// This tag differs from the "IfTrendLineAnglePointValue" tag of the text annotation,
			// so the two kinds stay distinguishable.
			annotation.Tag = strpoint;
		}

		/// <summary>
		/// Adds a text-only label with no arrow or border, docked at the pane's bottom-left corner.
		/// Its ChartAnchorPoint(0, 0) matters little because FreePosition docking sets the
		/// placement.
		/// </summary>
		private void AddAngleAnnotation(string caption, bool visible)
		{

			string strpoint = "IfTrendLineAnglePointValue";
			TextAnnotation annotation = ((XYDiagramPaneBase)diagram.DefaultPane).Annotations.AddTextAnnotation();
			annotation.EnableAntialiasing = DefaultBoolean.True;
			//Set annotation text.
			annotation.Text = caption;
			annotation.TextColor = Color.DimGray;
			annotation.Font = Font;

			annotation.Visible = visible;

			//Set annotation position.
			annotation.AnchorPoint = new ChartAnchorPoint(0, 0);

			FreePosition freePos = new FreePosition();
			freePos.DockTarget = (ChartElement)diagram.DefaultPane;
			freePos.DockCorner = DockCorner.LeftBottom;
			annotation.ShapePosition = freePos;
			annotation.ConnectorStyle = AnnotationConnectorStyle.None;
			annotation.Border.Visibility = DefaultBoolean.False;
			annotation.Padding.All = 0;
			annotation.BackColor = Color.Transparent;
			annotation.RuntimeMoving = false;
			annotation.Tag = strpoint;
		}

		private void bindingSubIndicatorTreeList()
		{
			treeSubIndicator.BeginUpdate();
			// Each column is added only if no column with that field name exists, so repeated
			// calls don't duplicate columns.
			if (treeSubIndicator.Columns.Where(x => x.FieldName == "title").ToArray().Length == 0)
			{
				TreeListColumn c_title = treeSubIndicator.Columns.Add();
				c_title.FieldName = "title";
				c_title.Caption = "보조지표명칭";
				c_title.VisibleIndex = 0;
			}
			if (treeSubIndicator.Columns.Where(x => x.FieldName == "value").ToArray().Length == 0)
			{
				TreeListColumn c_title = treeSubIndicator.Columns.Add();
				c_title.FieldName = "value";
				c_title.VisibleIndex = 1;
				c_title.Visible = false;
			}
			if (treeSubIndicator.Columns.Where(x => x.FieldName == "default").ToArray().Length == 0)
			{
				TreeListColumn c_title = treeSubIndicator.Columns.Add();
				c_title.FieldName = "default";
				c_title.VisibleIndex = 2;
				c_title.Visible = false;
			}

			treeSubIndicator.EndUpdate();
			// The value arrays below map by position to title, value and default. So each node's
			// index 1 is the indicator type and index 2 is the flag the popup menu reads.
			Dictionary<string, MODEL_SubIndicator.INDICATOR_TYPE> dicIndicator = MODEL_SubIndicator.Indicator.indicatorTypeToDictionary();
			Dictionary<string, MODEL_SubIndicatorBullBear.INDICATOR_TYPE> dicBB = MODEL_SubIndicatorBullBear.subIndicatorsToDictionary();

			treeSubIndicator.BeginUnboundLoad();

			// A root node stores a null type, which makes the double-click handler skip it and the
			// popup menu refuse to open.
			TreeListNode fixeds = treeSubIndicator.AppendNode(new object[] { "기술적지표", null, false }, null);
			foreach (KeyValuePair<string, MODEL_SubIndicator.INDICATOR_TYPE> kv in dicIndicator)
			{
				// Built-in entries get true in the third slot. In the popup menu a true value
				// offers only "지표복사", while false offers "지표설정" and "지표삭제".
				treeSubIndicator.AppendNode(new object[] { kv.Key, kv.Value, true }, fixeds);
			}

			TreeListNode bullbears = treeSubIndicator.AppendNode(new object[] { "강세/약세", null, false }, null);
			foreach (KeyValuePair<string, MODEL_SubIndicatorBullBear.INDICATOR_TYPE> kv in dicBB)
				treeSubIndicator.AppendNode(new object[] { kv.Key, kv.Value, true }, bullbears);

			TreeListNode customs = treeSubIndicator.AppendNode(new object[] { "사용자지표", null, false }, null);
			Dictionary<string, MODEL_SubIndicator.Indicator> dicCustom = MODEL_SubIndicatorConfigure.getCustomIndicators(Connector_BP.ID, _indicatorFileName);
			foreach (KeyValuePair<string, MODEL_SubIndicator.Indicator> kv in dicCustom)
				treeSubIndicator.AppendNode(new object[] { kv.Key, kv.Value.indicatorType , false}, customs);

			TreeListNode custombbs = treeSubIndicator.AppendNode(new object[] { "사용자강세/약세", null, false }, null);
			Dictionary<string, MODEL_SubIndicatorBullBear.Indicator> dicCustomBB = MODEL_SubIndicatorConfigure.getCustomBullBearIndicators(Connector_BP.ID, _indicatorFileName);
			foreach (KeyValuePair<string, MODEL_SubIndicatorBullBear.Indicator> kv in dicCustomBB)
				treeSubIndicator.AppendNode(new object[] { kv.Key, kv.Value.indicatorType, false }, custombbs);

			treeSubIndicator.EndUnboundLoad();
			treeSubIndicator.ExpandAll();
		}

		private void txtSubIndicator_EditValueChanged(object sender, EventArgs e)
		{
			treeSubIndicator.OptionsBehavior.EnableFiltering = true;
			// Single quotes are doubled to escape them inside the criteria literal. For example,
			// typing O'Neil yields Contains([title], 'O''Neil').
			treeSubIndicator.ActiveFilterString = "Contains([title], '" + txtSubIndicator.Text.Replace("'", "''") + "')";
			treeSubIndicator.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
			treeSubIndicator.OptionsView.HeaderFilterButtonShowMode = FilterButtonShowMode.SmartTag;
		}

		private void treeSubIndicator_DoubleClick(object sender, EventArgs e)
		{
			TreeListSelection selection = treeSubIndicator.Selection;
			// Only a node whose type value is non-null, that is, a child node, adds a pane.
			if (selection != null && selection.Count > 0 && selection[0].GetValue(1) != null)
			{
				// A bull/bear type goes to the three-argument addSubIndicatorPane, with the node
				// title as name only under "사용자강세/약세". Otherwise it passes an empty string.
				if (selection[0].GetValue(1).GetType() == typeof(MODEL_SubIndicatorBullBear.INDICATOR_TYPE))
					addSubIndicatorPane((MODEL_SubIndicatorBullBear.INDICATOR_TYPE)selection[0].GetValue(1), selection[0].ParentNode.GetValue(0).Equals("사용자강세/약세") ? selection[0].GetValue(0).ToString() : "", null);
				else
				{
					// The technical-indicator type is read from the node's record at index 1. The
					// title is passed as name only when the parent is "사용자지표".
					addSubIndicatorPane((renrirel.Model.MODEL_SubIndicator.INDICATOR_TYPE)(treeSubIndicator.GetDataRecordByNode(selection[0]) as ArrayList)[1], selection[0].ParentNode.GetValue(0).Equals("사용자지표") ? selection[0].GetValue(0).ToString() : "");
				}
			}
		}

		private void treeSubIndicator_PopupMenuShowing(object sender, DevExpress.XtraTreeList.PopupMenuShowingEventArgs e)
		{
			TreeListHitInfo hitInfo = (sender as TreeList).CalcHitInfo(e.Point);
			TreeListNode node = null;
			// Only a click on a cell yields a node. Any other hit returns and leaves the menu as
			// it was.
			if (hitInfo.HitInfoType == HitInfoType.Cell) node = hitInfo.Node;
			if (node == null) return;
			ArrayList record = treeSubIndicator.GetDataRecordByNode(node) as ArrayList;
			// A record shorter than three values also leaves the default menu untouched. Past this
			// point the default items are cleared.
			if (record.Count < 3) return;
			e.Menu.Items.Clear();
			if (record[1] != null)
			{
				bool isUser = (bool)record[2];
				if (isUser)
				{
					DXMenuItem userCopy = new DXMenuItem("지표복사", treeSubIndicatorPopupMenuClicked);
					// Each menu item carries the clicked node in Tag, so
					// treeSubIndicatorPopupMenuClicked can tell which entry was chosen.
					userCopy.Tag = node;

					e.Menu.Items.Add(userCopy);
				}
				else
				{
					DXMenuItem userSetting = new DXMenuItem("지표설정", treeSubIndicatorPopupMenuClicked);
					DXMenuItem userDelete = new DXMenuItem("지표삭제", treeSubIndicatorPopupMenuClicked);
					userSetting.Tag = node;
					userDelete.Tag = node;

					e.Menu.Items.Add(userSetting);
					e.Menu.Items.Add(userDelete);
				}
			}
			else e.Allow = false;
		}
	}
}
