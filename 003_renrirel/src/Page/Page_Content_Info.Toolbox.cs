/*
 * Adds a drawing toolbox to the stock chart. Users can draw horizontal lines, vertical lines,
 * trend lines, text and price info, label trend-line angle points, and resize pane rows. Each mode
 * button first calls toolboxStatusFalse, which removes unfinished drawings and resets the other
 * buttons. It then flips its own "Y"/"N" Tag, sets the five mode flags so at most one is true, and
 * calls setStatusCrossHair. Unfinished drawings are recognised by a null Tag on a constant line,
 * applyLine false on a "trendLine" series, or complete false on a price info. The pane reset
 * reuses the full toolbox clear and then rebuilds a single-row layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Timers;
using System.Windows.Forms;

using DevExpress.Charts.Native;
using DevExpress.Utils;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using renrirel.Libs;
using renrirel.Model;
using renrirel.Structs;

using Microsoft.Win32;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Security.Cryptography.X509Certificates;

using DevExpress.Data;
using DevExpress.XtraCharts;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraEditors;

using CommonControlLibrary;
using WinFormAnimation;

namespace renrirel.Page
{
	public partial class Page_Content_Info : System.Windows.Forms.UserControl, ICanReceive_YOAData
	{

		/// <summary>
		/// Anchors a text label at the stock series point at angleIndex (x) and at angleValue (y).
		/// An index past the last stock point returns without adding anything.
		/// </summary>
		void AddDirectionOnAnglePoint(int angleIndex, double angleValue, bool visible, string caption, bool valid)
		{
			if (angleIndex > _MODEL_CODE_INFO.SERIES_STOCK.Count - 1)
				return;
			var argument = _MODEL_CODE_INFO.SERIES_STOCK[angleIndex].argument;
			string Tag = "IfTrendLineAnglePoint";
			var direction = diagram.DefaultPane.Annotations.AddTextAnnotation();
			direction.EnableAntialiasing = DefaultBoolean.True;
			direction.Text = caption;
			direction.Font = this.Font;
			var az = new PaneAnchorPoint
			{
				Pane = diagram.DefaultPane,
				AxisXCoordinate = { AxisValue = argument },
				AxisYCoordinate = { AxisValue = angleValue },
			};

			direction.AnchorPoint = az;
			// A caption containing "시작" puts the box at -180 degrees, on the opposite side of the
			// point; any other caption uses 0. A caption containing "일봉" overrides this with -15
			// and is also drawn in black further down.
			var pos = new RelativePosition
			{
				Angle = caption.Contains("시작") ? -180 : 0,
			};
			if (caption.Contains("일봉"))
				pos.Angle = -15;
			pos.ConnectorLength = 80;
			direction.ShapePosition = pos;
			direction.ShapeKind = ShapeKind.RoundedRectangle;
			direction.ConnectorStyle = AnnotationConnectorStyle.Arrow;
			direction.ZOrder = 2;
			direction.Border.Visibility = DefaultBoolean.True;
			direction.Border.Thickness = 1;
			// Chained assignment: the border and the text get the same colour, red when valid and
			// blue otherwise, unless the "일봉" check below turns both black.
			direction.Border.Color = 
			direction.TextColor = valid ? Color.Red : Color.Blue;
			if(caption.Contains("일봉"))
				direction.Border.Color = direction.TextColor = Color.Black;
			direction.Padding.All = 0;
			direction.BackColor = Color.Transparent;
			direction.RuntimeMoving = false;
			direction.Visible = visible;
			// The tag string marks this annotation as an angle-point label, so it can be told
			// apart from user drawings, which carry model objects as tags.
			direction.Tag = Tag;
		}

		/// <summary>
		/// Adds a grey label docked to the left-bottom corner of the default pane. The (0,0) anchor
		/// and the missing connector mean only the dock decides where it appears.
		/// </summary>
		void AddAngleAnnotation(string caption, bool visible)
		{
			string Tag = "IfTrendLineAnglePointValue";
			var angleValue = diagram.DefaultPane.Annotations.AddTextAnnotation();
			angleValue.EnableAntialiasing = DefaultBoolean.True;
			angleValue.Text = caption;
			angleValue.TextColor = Color.DimGray;
			angleValue.Font = this.Font;
			angleValue.Visible = visible;
			angleValue.AnchorPoint = new ChartAnchorPoint(0, 0);
			angleValue.ShapePosition = new FreePosition
			{
				DockTarget = diagram.DefaultPane,
				DockCorner = DockCorner.LeftBottom
			};
			angleValue.ConnectorStyle = AnnotationConnectorStyle.None;
			angleValue.Border.Visibility = DefaultBoolean.False;
			angleValue.Padding.All = 0;
			angleValue.BackColor = Color.Transparent;
			angleValue.RuntimeMoving = false;
			angleValue.Tag = Tag;
		}

		void addRowDefinition()
		{
			int chartHeight = 100;
			// 100 / (Count + 1) is integer division done before the result becomes a double. With
			// 2 rows it gives 33, not 33.3. With no rows it gives 100, but the loop then adds
			// nothing and the new row gets 0 pixels.
			double newRowPercentage = chartHeight / (diagram.PaneLayout.RowDefinitions.Count + 1); // Calculate the percentage for the new row.
			List<int> pixels = new List<int>();
			foreach (LayoutDefinition row in diagram.PaneLayout.RowDefinitions)
			{
				// Each existing row gives up that percentage of its height, and the new row is the
				// sum. Example: rows of 300 and 200 px with 33% give 99 and 66, which leaves 201
				// and 134 plus a new 165 px row.
				int newPixels = (int)((row.SizeInPixels * newRowPercentage) / 100);
				row.SizeInPixels -= newPixels;
				pixels.Add(newPixels);
			}

			diagram.PaneLayout.RowDefinitions.Add(new LayoutDefinition
			{
				SizeMode = PaneSizeMode.UseSizeInPixels,
				SizeInPixels = pixels.Sum()
			});
		}

		/// <summary>
		/// Removes the row at paneIndex and hands its height to the other rows in proportion to
		/// their share of the old total. That total includes the removed row.
		/// </summary>
		void deleteRowDefinition(int paneIndex)
		{
			LayoutDefinition row = diagram.PaneLayout.RowDefinitions[paneIndex];
			int allPixel = 0;
			foreach (LayoutDefinition perRow in diagram.PaneLayout.RowDefinitions)
				allPixel += perRow.SizeInPixels;

			foreach (LayoutDefinition perRow in diagram.PaneLayout.RowDefinitions)
			{
				if (perRow.Equals(row))
					continue;

				// Example: rows of 300, 200 and a removed 100 px row make 600 px. The shares are
				// 50% and 33.3%, so the rows gain 50 and 33 px and end at 350 and 233.
				double rowPercentage = (double)perRow.SizeInPixels / allPixel * 100;
				int newPixels = (int)((row.SizeInPixels * rowPercentage) / 100);
				perRow.SizeInPixels += newPixels;
			}

			diagram.PaneLayout.RowDefinitions.Remove(row);
			// Once only one row is left, it is set to a fixed 500 px instead of keeping the summed
			// height.
			if (diagram.PaneLayout.RowDefinitions.Count == 1)
				diagram.PaneLayout.RowDefinitions[0].SizeInPixels = 500;
		}

		void setStatusCrossHair()
		{
			// Crosshair argument and value lines show only while no drawing mode is active.
			var b = !horizontalLineMode && !verticalLineMode && !trendLineMode && !textBoxMode && !priceInfoMode;
			chartControl차트.CrosshairOptions.ShowArgumentLine = b;
			chartControl차트.CrosshairOptions.ShowValueLine = b;
		}

		/// <summary>
		/// Clears drawings left half-made when the user switches tools. Items to remove are
		/// collected into a list first, because removing from a collection while enumerating it
		/// throws.
		/// </summary>
		void removeNotCompletedToolbox()
		{
			List<ConstantLine> rl = new List<ConstantLine>();
			foreach (ConstantLine cl in diagram.AxisY.ConstantLines)
			{
				// A constant line with no Tag has not been confirmed yet; a finished line carries
				// a model object in its Tag.
				if (cl.Tag is null)
					rl.Add(cl);
			}
			foreach (ConstantLine cl in rl)
				diagram.AxisY.ConstantLines.Remove(cl);
			foreach (SecondaryAxisY ax in diagram.SecondaryAxesY)
			{   
				rl.Clear();
				foreach (ConstantLine cl in ax.ConstantLines)
				{
					if (cl.Tag is null)
						rl.Add(cl);
				}
				foreach (ConstantLine cl in rl)
					ax.ConstantLines.Remove(cl);
			}

			rl.Clear();
			foreach (ConstantLine cl in diagram.AxisX.ConstantLines)
			{
				if (cl.Tag is null)
					rl.Add(cl);
			}
			foreach (ConstantLine cl in rl)
				diagram.AxisX.ConstantLines.Remove(cl);
			foreach (SecondaryAxisX ax in diagram.SecondaryAxesX)
			{
				rl.Clear();
				foreach (ConstantLine cl in ax.ConstantLines)
				{
					if (cl.Tag is null)
						rl.Add(cl);
				}
				foreach (ConstantLine cl in rl)
					ax.ConstantLines.Remove(cl);
			}

			List<Series> removeList = new List<Series>();
			foreach (Series series in chartControl차트.Series)
			{
				// Trend lines not yet applied are removed together with the two annotations held
				// in their MODEL_TrendLine.
				if(series.Name.Equals("trendLine") && series.Tag != null)
					if(!(series.Tag as MODEL_TrendLine).applyLine)
						removeList.Add(series);
			}
			foreach(Series series in removeList)
			{
				var md = series.Tag as MODEL_TrendLine;
				chartControl차트.Series.Remove(md.series);
				chartControl차트.AnnotationRepository.Remove(md.annotation);
				chartControl차트.AnnotationRepository.Remove(md.annotation2);
				md = null;
			}

			// Disposes the first incomplete price info found on the X axis and then stops. Any
			// further incomplete ones stay until the next call.
			foreach (ConstantLine cl in diagram.AxisX.ConstantLines)
			{
				if (cl.Tag != null && cl.Tag.GetType() == typeof(MODEL_PriceInfo))
				{
					var md = cl.Tag as MODEL_PriceInfo;
					if (md.complete == false)
					{
						md.Dispose();
						break;
					}
				}
					
			}
		}

		/// <summary>
		/// Clears unfinished drawings and resets every toolbox button except the one passed in;
		/// null resets all of them. The clicked button keeps its Tag so that its own handler can
		/// toggle it afterwards.
		/// </summary>
		void toolboxStatusFalse(PictureBox button = null)
		{
			removeNotCompletedToolbox();

			if (button is null || button != btnMakeHorizontalLine)
			{
				btnMakeHorizontalLine.Image = Properties.Resources.cht_btn_horizon_trend;
				btnMakeHorizontalLine.Tag = "N";
			}
			if (button is null || button != btnMakeVerticalLine)
			{
				btnMakeVerticalLine.Image = Properties.Resources.cht_btn_vertical_trend;
				btnMakeVerticalLine.Tag = "N";
			}
			if (button is null || button != btnMakeTrendLine)
			{
				btnMakeTrendLine.Image = Properties.Resources.cht_btn_trend;
				btnMakeTrendLine.Tag = "N";
			}
			if (button is null || button != btnMakeTextBox)
			{
				btnMakeTextBox.Image = Properties.Resources.cht_btn_text;
				btnMakeTextBox.Tag = "N";
			}
			if (button is null || button != btnMakePriceInfo)
			{
				btnMakePriceInfo.Image = Properties.Resources.cht_btn_changeline;
				btnMakePriceInfo.Tag = "N";
			}
			
		}

		/// <summary>
		/// Builds a movable, 1 px solid blue line with a small title below it. Its Tag stays null,
		/// so removeNotCompletedToolbox treats it as unfinished until the caller sets a tag.
		/// </summary>
		ConstantLine getNewChartConstantLine()
		{
			ConstantLine line = new ConstantLine();
			line.RuntimeMoving = true;
			line.Title.Visible = true;
			line.Title.TextColor = Color.Blue;
			line.Title.Font = new Font(line.Title.Font.FontFamily, 8);
			line.Title.ShowBelowLine = true;
			line.Title.Alignment = ConstantLineTitleAlignment.Near;
			line.Title.EnableAntialiasing = DefaultBoolean.True;
			line.Color = Color.Blue;
			line.LineStyle.DashStyle = DashStyle.Solid;
			line.LineStyle.Thickness = 1;
			return line;
		}

		/// <summary>
		/// Toggles horizontal-line mode. A second click on the same button turns it off, because
		/// toolboxStatusFalse left its Tag as it was.
		/// </summary>
		private void btnMakeHorizontalLine_Click(object sender, EventArgs e)
		{
			toolboxStatusFalse(sender as PictureBox);

			if (btnMakeHorizontalLine.Tag.Equals("N"))
			{
				btnMakeHorizontalLine.Tag = "Y";
				btnMakeHorizontalLine.Image = Properties.Resources.cht_btn_horizon_trend_enabled;
			}
			else
			{
				btnMakeHorizontalLine.Tag = "N";
				btnMakeHorizontalLine.Image = Properties.Resources.cht_btn_horizon_trend;
			}

			// The flags are read back from the Tag after toggling, and the other four are cleared,
			// so at most one mode is active.
			horizontalLineMode = btnMakeHorizontalLine.Tag.Equals("Y");
			verticalLineMode = false;
			trendLineMode = false;
			textBoxMode = false;
			priceInfoMode = false;

			setStatusCrossHair();
		}

		private void btnMakeVerticalLine_Click(object sender, EventArgs e)
		{
			toolboxStatusFalse(sender as PictureBox);

			if (btnMakeVerticalLine.Tag.Equals("N"))
			{
				btnMakeVerticalLine.Tag = "Y";
				btnMakeVerticalLine.Image = Properties.Resources.cht_btn_vertical_trend_enabled;
			}
			else
			{
				btnMakeVerticalLine.Tag = "N";
				btnMakeVerticalLine.Image = Properties.Resources.cht_btn_vertical_trend;
			}

			horizontalLineMode = false;
			verticalLineMode = btnMakeVerticalLine.Tag.Equals("Y");
			trendLineMode = false;
			textBoxMode = false;
			priceInfoMode = false;

			setStatusCrossHair();
		}

		private void btnMakeTrendLine_Click(object sender, EventArgs e)
		{
			toolboxStatusFalse(sender as PictureBox);

			if (btnMakeTrendLine.Tag.Equals("N"))
			{
				btnMakeTrendLine.Tag = "Y";
				btnMakeTrendLine.Image = Properties.Resources.cht_btn_trend_enabled;
			}
			else
			{
				btnMakeTrendLine.Tag = "N";
				btnMakeTrendLine.Image = Properties.Resources.cht_btn_trend;
			}

			horizontalLineMode = false;
			verticalLineMode = false;
			trendLineMode = btnMakeTrendLine.Tag.Equals("Y");
			textBoxMode = false;
			priceInfoMode = false;

			setStatusCrossHair();
		}

		private void btnMakeTextBox_Click(object sender, EventArgs e)
		{
			toolboxStatusFalse(sender as PictureBox);

			if (btnMakeTextBox.Tag.Equals("N"))
			{
				btnMakeTextBox.Tag = "Y";
				btnMakeTextBox.Image = Properties.Resources.cht_btn_text_enabled;
				// These lines hide the crosshair straight away. setStatusCrossHair then applies
				// the same result, because textBoxMode is true.
				chartControl차트.CrosshairOptions.ShowArgumentLine = false;
				chartControl차트.CrosshairOptions.ShowValueLine = false;
			}
			else
			{
				btnMakeTextBox.Tag = "N";
				btnMakeTextBox.Image = Properties.Resources.cht_btn_text;
			}

			horizontalLineMode = false;
			verticalLineMode = false;
			trendLineMode = false;
			textBoxMode = btnMakeTextBox.Tag.Equals("Y");
			priceInfoMode = false;

			setStatusCrossHair();
		}

		private void btnMakePriceInfo_Click(object sender, EventArgs e)
		{
			toolboxStatusFalse(sender as PictureBox);

			if (btnMakePriceInfo.Tag.Equals("N"))
			{
				btnMakePriceInfo.Tag = "Y";
				btnMakePriceInfo.Image = Properties.Resources.cht_btn_changeline_enabled;
			}
			else
			{
				btnMakePriceInfo.Tag = "N";
				btnMakePriceInfo.Image = Properties.Resources.cht_btn_changeline;
			}

			horizontalLineMode = false;
			verticalLineMode = false;
			trendLineMode = false;
			textBoxMode = false;
			priceInfoMode = btnMakePriceInfo.Tag.Equals("Y");

			setStatusCrossHair();
		}

		/// <summary>
		/// Deletes every user drawing. On the primary Y axis only lines tagged MODEL_ConstantLine
		/// are removed, but secondary Y axes and all X axes lose every constant line whatever its
		/// tag.
		/// </summary>
		private void btnToolboxAllRemove_Click(object sender, EventArgs e)
		{
			//툴 삭제

			//수평선
			List<ConstantLine> rl = new List<ConstantLine>();
			foreach (ConstantLine cl in diagram.AxisY.ConstantLines)
			{
				if(cl.Tag != null && cl.Tag.GetType() == typeof(MODEL_ConstantLine))
					rl.Add(cl);
			}
			foreach (ConstantLine cl in rl)
				diagram.AxisY.ConstantLines.Remove(cl);
			foreach (SecondaryAxisY a in diagram.SecondaryAxesY)
			{
				rl.Clear();
				foreach (ConstantLine cl in a.ConstantLines)
				{
					rl.Add(cl);
				}
				foreach (ConstantLine cl in rl)
					a.ConstantLines.Remove(cl);
			}

			//수직선
			rl.Clear();
			foreach (ConstantLine cl in diagram.AxisX.ConstantLines)
			{
				rl.Add(cl);
			}
			foreach (ConstantLine cl in rl)
				diagram.AxisX.ConstantLines.Remove(cl);
			foreach (SecondaryAxisX a in diagram.SecondaryAxesX)
			{
				rl.Clear();
				foreach (ConstantLine cl in a.ConstantLines)
				{
					rl.Add(cl);
				}
				foreach (ConstantLine cl in rl)
					a.ConstantLines.Remove(cl);
			}

			//추세선
			List<Series> removeList = new List<Series>();
			foreach (Series series in chartControl차트.Series)
			{
				// Unlike the unfinished-only clear, this removes every "trendLine" series whether
				// or not it was applied.
				if (series.Name.Equals("trendLine"))
					removeList.Add(series);
			}
			foreach (Series series in removeList)
			{
				var md = series.Tag as MODEL_TrendLine;
				chartControl차트.Series.Remove(md.series);
				chartControl차트.AnnotationRepository.Remove(md.annotation);
				chartControl차트.AnnotationRepository.Remove(md.annotation2);
				md = null;
			}

			//text
			List<Annotation> removeList2 = new List<Annotation>();
			foreach (Annotation t in chartControl차트.AnnotationRepository)
			{
				

				if (t.Tag != null)
				{
					if (t.Tag.GetType() == typeof(MODEL_TextAnnotation) || t.Tag.GetType() == typeof(MODEL_PriceInfo))
						removeList2.Add(t);
				}
			}
			foreach (Annotation series in removeList2)
			{
				// Text annotations are taken out of the repository directly, while each price info
				// is disposed through its model object.
				if(series.Tag.GetType() == typeof(MODEL_TextAnnotation))
					chartControl차트.AnnotationRepository.Remove(series);
				else if (series.Tag.GetType() == typeof(MODEL_PriceInfo))
					(series.Tag as MODEL_PriceInfo).Dispose();
			}

			// Text editors placed on the chart panel are removed as well.
			List<Control> controlRemoveList = new List<Control>();
			foreach (var t in Panel차트.Controls)
			{
				if (t.GetType() == typeof(DevExpress.XtraEditors.TextEdit))
					controlRemoveList.Add(t as Control);
			}
			foreach (Control c in controlRemoveList)
				Panel차트.Controls.Remove(c);

		}

		/// <summary>
		/// Resets the chart after an OK/Cancel prompt; Cancel leaves everything as it is. The tool
		/// clear is called with a null sender.
		/// </summary>
		private void btnPanesAllRemove_Click(object sender, EventArgs e)
		{
			if (CommonControlLibrary.Utils.MessageBoxShow("차트 설정을 초기화 하시겠습니까?", new DialogResult[] { DialogResult.OK, DialogResult.Cancel }) == DialogResult.Cancel)
				return;

			//툴 삭제
			btnToolboxAllRemove_Click(null, null);

			//시리즈 삭제
			List<Series> removeSeries = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.GetType() == typeof(MODEL_SubIndicator.Indicator)).Select(x=>x as Series).ToList();
			foreach (Series series in removeSeries)
				chartControl차트.Series.Remove(series);

			//차트패널 삭제
			foreach (XYDiagramPaneBase paneBase in diagram.Panes)
			{
				List<Series> paneRemoveSerieses = new List<Series>();
				foreach (Series s in chartControl차트.Series)
				{
					var viewbase = s.View as XYDiagramSeriesViewBase;
					if (viewbase.Pane.Equals(paneBase))
					{
						diagram.SecondaryAxesY.Remove(viewbase.AxisY);
						paneRemoveSerieses.Add(s);
					}
				}

				foreach (Series s in paneRemoveSerieses)
					chartControl차트.Series.Remove(s);
			}

			diagram.Panes.Clear();

			//기본패널
			diagram.DefaultPane.ScrollBarOptions.XAxisScrollBarVisible = true;

			//날짜 축
			diagram.AxisX.SetVisibilityInPane(true, diagram.DefaultPane);
			(diagram.AxisX as Axis2D).Tag = null;

			//차트 보조지표 스트립 삭제
			diagram.AxisX.Strips.Clear();

			//범례 삭제
			chartControl차트.Legend.CustomItems.Clear();
			foreach (Legend legend in chartControl차트.Legends)
				legend.CustomItems.Clear();

			chartControl차트.Legends.Clear();

			// The layout is rebuilt as one 100 px row holding the default pane.
			diagram.PaneLayout.RowDefinitions.Clear();
			diagram.PaneLayout.RowDefinitions.Add(new LayoutDefinition
			{
				SizeMode = PaneSizeMode.UseSizeInPixels,
				SizeInPixels = 100
			});
			diagram.DefaultPane.LayoutOptions.Row = 0;

			// A real click re-adds the PMR and VOLUMES sub-indicator panes. A call with a null
			// sender leaves only the default pane.
			if (sender != null)
			{
				addSubIndicatorPane(MODEL_SubIndicator.INDICATOR_TYPE.PMR, "");
				addSubIndicatorPane(MODEL_SubIndicator.INDICATOR_TYPE.VOLUMES, "");
			}
				
		}
	}
}
