/*
 * A modal settings dialog that edits an indicator's parameters, per-series drawing styles and
 * constant line values, writing most changes straight into the objects it was given. The
 * constructor builds a preview chart of synthetic zigzag data with one series per IndicatorData
 * entry. It then fills a table of parameter editors and binds the lookup editors. Style handlers
 * read the selected entry from clbSeries.SelectedValue, write the edited value into it, and call
 * setChartPreview to restyle that entry's preview series and add or remove its range-area bands.
 * Save copies the table values into indicator.parameters, optionally stores them as defaults, and
 * closes; ShowDialog then returns the edited custom name or an empty string.
 */
using DevExpress.Utils;
using renrirel.Adapter;
using renrirel.Connect;
using renrirel.Model;
using static renrirel.Model.MODEL_SubIndicator;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace renrirel.Dialog
{
	/// <summary>
	/// IndicatorData entries and the constant-line value list are edited in place by the handlers,
	/// so those changes remain even when the dialog closes with Escape. Only the parameter table
	/// waits for the Save button.
	/// </summary>
	public class Dialog_ChartSetting : DevExpress.XtraEditors.XtraForm
	{
		Main _Main { get; set; }
		Indicator indicator { get; set; }
		/// <summary>
		/// File name handed to putDefaultIndicator when the save-as-default box is checked.
		/// </summary>
		string _indicatorConfigureFileName { get; set; }

		/// <summary>
		/// Read only after generateBaseSeries has added series, so the preview chart already has a
		/// diagram to cast.
		/// </summary>
		DevExpress.XtraCharts.XYDiagram diagram
		{
			get { return (DevExpress.XtraCharts.XYDiagram)chartPreview.Diagram; }
		}

		/// <summary>
		/// For each entry j, adds a series named "seriesPreview" with 100 daily points starting
		/// today at midnight. The values start at 10*j and move in steps of 10, turning down at 150
		/// and up at -150. For j=0 the points run 10, 20 … 150 (i=14), then 140 down to -150
		/// (i=44), then climb again.
		/// </summary>
		public void generateBaseSeries(Indicator indicator)
		{
			DateTime now = DateTime.Now;
			DateTime start = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0, 0);

			double randomValue = 10;

			for (int j = 0; j < indicator.Indicators.Count; j++)
			{
				DevExpress.XtraCharts.Series s = new DevExpress.XtraCharts.Series("seriesPreview", indicator.Indicators[j].viewType);

				// Offsetting each entry by 10 keeps the zigzags from lying exactly on top of each
				// other.
				double last = 10 * j;
				bool bUp = true;
				for (int i = 0; i < 100; i++)
				{
					if (bUp)
						last += randomValue;
					else
						last -= randomValue;

					s.Points.Add(new DevExpress.XtraCharts.SeriesPoint(start.AddDays(i), last));

					// The turn is checked after the point is added, so the peak of 150 and the
					// trough of -150 are both plotted.
					if (last >= 150d)
						bUp = false;
					if(last <=-150d)
						bUp = true;
				}
				// The tag links the series to its entry. setChartPreview, clbSeries_ItemCheck and
				// chartPreview_CustomDrawSeriesPoint find or interpret preview series through it.
				s.Tag = indicator.Indicators[j];
				chartPreview.Series.Add(s);

				s.View.Color = indicator.Indicators[j].lineColor;
			}

			// The data is synthetic, so the axes and Y grid lines are hidden and only the shape
			// and style are shown.
			diagram.AxisX.Visibility = DefaultBoolean.False;
			diagram.AxisY.Visibility = DefaultBoolean.False;
			diagram.AxisY.GridLines.Visible = false;
		}

		/// <summary>
		/// InitializeComponent must run first, because generateBaseSeries and the lookups below use
		/// the designer's controls.
		/// </summary>
		public Dialog_ChartSetting(Main _Main, string stockName, Indicator indicator, string fileName)
		{
			InitializeComponent();

			this._Main = _Main;
			this.indicator = indicator;
			this._indicatorConfigureFileName = fileName;

			generateBaseSeries(indicator);

			// This variable is reused below as scratch for the CODE_TYPE or MA_TYPE enum of each
			// parameter.
			Type indicatorType = typeof(INDICATOR_TYPE);
			
			// A built-in indicator shows the Description of its INDICATOR_TYPE member, and the
			// name box stays read-only as set in the designer. A custom name makes the box
			// editable, and ShowDialog checks exactly that before returning the text.
			if (string.IsNullOrEmpty(indicator.customIndicatorName))
			{
				var indicatorName = Enum.GetNames(indicatorType).Where(x => x.Equals(indicator.indicatorType.ToString())).FirstOrDefault();
				if (indicatorName != null)
				{
					FieldInfo fi = indicatorType.GetField(indicatorName);
					if (fi != null)
					{
						if (fi.GetCustomAttributes(typeof(DescriptionAttribute), false) is DescriptionAttribute[] attributes && attributes.Any())
							txtIndicatorName.Text = attributes.First().Description;
					}
				}
			}
			else
			{
				txtIndicatorName.Text = indicator.customIndicatorName;
				txtIndicatorName.ReadOnly = false;
			}
			txtStockName.Text = stockName;

			// Counts only the rows actually placed, so skipped parameters leave no gaps and
			// btnSave_Click can stop at the first empty row.
			int cnt = 0;
			// Each shown parameter gets its key as a label in column 0 and an editor in column 1.
			foreach (var item in indicator.parameters)
			{
				DevExpress.XtraEditors.LabelControl label = new DevExpress.XtraEditors.LabelControl();
				label.Text = item.Key;
				label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
				label.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
				label.Height = 20;

				Control control = null;
				if (item.Value.GetType() == typeof(int) || item.Value.GetType() == typeof(double))
				{
					control = new DevExpress.XtraEditors.TextEdit();
					control.Text = item.Value.ToString();
				}
				else if (item.Value.GetType() == typeof(string))
				{
					// TryParse leaves 0 on failure. "5" gets an edit box showing 5, while "0" or
					// "abc" get no control and the parameter is skipped.
					int.TryParse(item.Value.ToString(), out int data);
					if(data > 0)
					{
						control = new DevExpress.XtraEditors.TextEdit();
						control.Text = data.ToString();
					}
				}
				else if (item.Value.GetType() == typeof(CODE_TYPE) || item.Value.GetType() == typeof(MA_TYPE))
				{
					var codTypeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
					Dictionary<string, object> strType = new Dictionary<string, object>();

					if (item.Value.GetType() == typeof(CODE_TYPE))
						indicatorType = typeof(CODE_TYPE);
					else
						indicatorType = typeof(MA_TYPE);

					String[] values = Enum.GetNames(indicatorType);
					for (int i = 0; i < values.Length; i++)
					{
						FieldInfo fi = indicatorType.GetField(values[i]);
						if (fi.GetCustomAttributes(typeof(DescriptionAttribute), false) is DescriptionAttribute[] attributes && attributes.Any())
						{
							if (item.Value.GetType() == typeof(CODE_TYPE))
								strType.Add(attributes.First().Description, (CODE_TYPE)i);
							else
								strType.Add(attributes.First().Description, (MA_TYPE)i);
						}
					}

					setLookUpEdit(codTypeLookUpEdit, strType);

					// Setting the parameter's current enum value selects its matching entry.
					codTypeLookUpEdit.EditValue = item.Value;

					control = codTypeLookUpEdit;
				}

				// Types other than int, double, string, CODE_TYPE and MA_TYPE, and strings that
				// are not positive, get no row.
				if (control == null)
					continue;

				tpAttributes.Controls.AddRange(new Control[] { label, control });

				tpAttributes.SetCell(label, cnt, 0);
				tpAttributes.SetCell(control, cnt, 1);

				cnt++;
			}

			// The three display texts map to the Line, Bar and Point views.
			Dictionary<string, DevExpress.XtraCharts.ViewType> viewType = new Dictionary<string, DevExpress.XtraCharts.ViewType>();

			viewType.Add("선", DevExpress.XtraCharts.ViewType.Line);
			viewType.Add("막대", DevExpress.XtraCharts.ViewType.Bar);
			viewType.Add("원", DevExpress.XtraCharts.ViewType.Point);

			setLookUpEdit(lueSeriesViewType, viewType);

			// These thickness values 1–7 are shared by the series thickness lookup and the
			// constant-line thickness lookup.
			var thickness = new Dictionary<string, int>();
			thickness.Add("1pt", 1);
			thickness.Add("2pt", 2);
			thickness.Add("3pt", 3);
			thickness.Add("4pt", 4);
			thickness.Add("5pt", 5);
			thickness.Add("6pt", 6);
			thickness.Add("7pt", 7);

			setLookUpEdit(lueThickness, thickness);

			setLookUpEdit(lueCompareType, Indicator.BarStyle.compareTypeToDictionary());

			// Each key draws its pattern in text so the drop-down previews the style.
			var dashType = new Dictionary<string, DevExpress.XtraCharts.DashStyle>();

			dashType.Add("- - - - - -", DevExpress.XtraCharts.DashStyle.Dash);
			dashType.Add("ㅡ•ㅡ•", DevExpress.XtraCharts.DashStyle.DashDot);
			dashType.Add("ㅡ••ㅡ••", DevExpress.XtraCharts.DashStyle.DashDotDot);
			dashType.Add("••••••", DevExpress.XtraCharts.DashStyle.Dot);
			dashType.Add("—————", DevExpress.XtraCharts.DashStyle.Solid);


			setLookUpEdit(lueDashType, dashType);

			// Each row wraps one entry. The designer binds clbSeries with CheckMember itemChecked,
			// DisplayMember seriesName and ValueMember indicator, so SelectedValue in the handlers
			// is the IndicatorData itself.
			foreach (var item in indicator.Indicators)
			{
				seriesViewItem.Add(new SeriesViewItem()
				{
					itemChecked = item.visibled,
					indicator = item,
					seriesName = item.seriesName,
				});
			}

			clbSeries.DataSource = seriesViewItem;

			// Selecting the first entry gives the style handlers, which all read
			// clbSeries.SelectedValue, an entry to work on.
			if (indicator.Indicators.Count > 0)
				clbSeries.SelectedIndex = 0;

			// The Add, Remove and Remove-all buttons edit this same list directly.
			lstLineValues.DataSource = indicator.constaintLineStyle.lineValues;

			colorEditConstaint.EditValue = indicator.constaintLineStyle.color;

			// The constant-line editors are bound first and then given their stored values, so
			// each EditValue matches an entry in the lookup.
			setLookUpEdit(lueThicknessConstaint, thickness);
			lueThicknessConstaint.EditValue = indicator.constaintLineStyle.thickness;

			setLookUpEdit(lueDashTypeConstaint, dashType);
			lueDashTypeConstaint.EditValue = indicator.constaintLineStyle.dashType;
		}

		/// <summary>
		/// Bound to clbSeries, one row per IndicatorData in the order of indicator.Indicators.
		/// </summary>
		BindingList<SeriesViewItem> seriesViewItem = new BindingList<SeriesViewItem>();
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Row type for the checked list. Its check state starts from the entry's visibled flag.
		/// </summary>
		public class SeriesViewItem
		{
			public bool? itemChecked { get; set; }
			public string seriesName { get; set; }
			public Indicator.IndicatorData indicator { get; set; }
		}

		/// <summary>
		/// Runs the dialog modally and then returns the trimmed name only when the name box was
		/// editable and not blank. " My line " gives "My line", while a built-in indicator always
		/// gives an empty string.
		/// </summary>
		public string ShowDialog()
		{
			base.ShowDialog();

			return !txtIndicatorName.ReadOnly && !string.IsNullOrEmpty(txtIndicatorName.Text.Trim()) ?
					txtIndicatorName.Text.Trim() :
					string.Empty;
		}

		/// <summary>
		/// Binds a Key/Value collection so Key is shown and Value becomes EditValue. The Value
		/// column and header are hidden. Each call adds two columns, so it is called once per
		/// editor.
		/// </summary>
		private void setLookUpEdit(DevExpress.XtraEditors.LookUpEdit lookUpEdit, Object datasource)
		{
			lookUpEdit.Properties.DataSource = datasource;
			lookUpEdit.Properties.DisplayMember = "Key";
			lookUpEdit.Properties.ValueMember = "Value";

			lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Key", "", 0));
			lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "", 30));

			lookUpEdit.Properties.Columns[lookUpEdit.Properties.ValueMember].Visible = false;
			lookUpEdit.Properties.ShowHeader = false;
		}

		#region "Control Event"
		/// <summary>
		/// Walks the table rows in order and pairs each label in column 0 with its editor in column
		/// 1. It stops at the first row that lacks either one, which is the end of the rows the
		/// constructor placed.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			for (int row = 0; row < tpAttributes.Rows.Count; row++)
			{
				var labelControl = GetCellControl(new Point(0, row));
				var controlControl = GetCellControl(new Point(1, row));

				if (labelControl == null || controlControl == null)
					break;

				object val = null;

				if (controlControl.GetType() == typeof(DevExpress.XtraEditors.TextEdit))
				{
					String data = (controlControl as DevExpress.XtraEditors.TextEdit).Text.Trim();
					// An int parameter takes the text only if it parses to a positive number;
					// otherwise val stays null and the loop ends, leaving this row and all later
					// rows unchanged. Any other type, including a former string value, takes a
					// double, with 0 when the text does not parse.
					if (indicator.parameters[labelControl.Text].GetType() == typeof(int))
					{
						int.TryParse(data, out int t);
						if (t > 0)
							val = t;
					}
					else
					{
						double.TryParse(data, out double t);
						val = t;
					}

				}
				else if (controlControl.GetType() == typeof(DevExpress.XtraEditors.LookUpEdit))
				{
					val = (controlControl as DevExpress.XtraEditors.LookUpEdit).EditValue;
				}

				// A missing value stops the whole loop rather than skipping the row.
				if (val == null)
					break;

				// The label text is the parameter key set in the constructor, and that key is the
				// link back to the dictionary.
				if (indicator.parameters.ContainsKey(labelControl.Text))
					indicator.parameters[labelControl.Text] = val;
			}

			// Passes the connector ID, the edited indicator and the file name given to the
			// constructor.
			if(chkSaveData.Checked)
				MODEL_SubIndicatorConfigure.putDefaultIndicator(Connector_BP.ID, indicator, _indicatorConfigureFileName);

			// Closes without setting a DialogResult; callers read the outcome from ShowDialog's
			// string and the mutated indicator.
			base.Close();
		}

		/// <summary>
		/// Scans every control in the table and returns the first one at the given cell, where X is
		/// the column and Y is the row. Returns null when the cell is empty.
		/// </summary>
		private Control GetCellControl(Point point)
		{
			foreach (Control item in tpAttributes.Controls)
			{
				int row = tpAttributes.GetRow(item);
				int column = tpAttributes.GetColumn(item);

				if (row == point.Y && column == point.X)
					return item;
			}

			return null;
		}

		/// <summary>
		/// Stores the chosen view type in the selected entry, reloads the editors from that entry
		/// and shows the panel for that type. Line shows threshold values, Bar shows the compare
		/// type, and Point hides the extra options. Editor assignments raise their own
		/// EditValueChanged handlers when the value differs, and those write back into the same
		/// entry.
		/// </summary>
		private void lueSeriesViewType_EditValueChanged(object sender, EventArgs e)
		{
			Indicator.IndicatorData indicator = clbSeries.SelectedValue as Indicator.IndicatorData;


			// Unboxes EditValue, so the lookup must hold a ViewType here.
			indicator.viewType = (DevExpress.XtraCharts.ViewType)(sender as DevExpress.XtraEditors.LookUpEdit).EditValue;

			lueThickness.EditValue = indicator.lineStyle.thickness;
			lueDashType.EditValue = indicator.lineStyle.dashType;
			colorEditSeries.EditValue = indicator.lineColor;


			switch (indicator.viewType)
			{
				case DevExpress.XtraCharts.ViewType.Line:
					// A missing color is shown as Color.Empty, and a NaN threshold is shown as a
					// blank box.
					colorEditUpper.EditValue = indicator.lineStyle.upperColor.HasValue ? indicator.lineStyle.upperColor.Value : Color.Empty;
					colorEditLower.EditValue = indicator.lineStyle.lowerColor.HasValue ? indicator.lineStyle.lowerColor.Value : Color.Empty;
					txtUpperValue.Text = Double.IsNaN(indicator.lineStyle.upperValue) ? "" : indicator.lineStyle.upperValue.ToString();
					txtLowerValue.Text = Double.IsNaN(indicator.lineStyle.lowerValue) ? "" : indicator.lineStyle.lowerValue.ToString();
					pnlAdditionalOption.Visible = true;
					pnLineProperty.Visible = true;
					pnlBarProperty.Visible = false;
					break;
				case DevExpress.XtraCharts.ViewType.Bar:
					colorEditUpper.EditValue = indicator.barStyle.upperColor.HasValue ? indicator.barStyle.upperColor.Value : Color.Empty;
					colorEditLower.EditValue = indicator.barStyle.lowerColor.HasValue ? indicator.barStyle.lowerColor.Value : Color.Empty;
					lueCompareType.EditValue = indicator.barStyle.compareType;
					pnlAdditionalOption.Visible = true;
					pnLineProperty.Visible = false;
					pnlBarProperty.Visible = true;
					break;
				default:
					pnlAdditionalOption.Visible = false;
					pnLineProperty.Visible = false;
					pnlBarProperty.Visible = false;
					break;
			}

			setChartPreview(indicator);
		}

		private void colorEditSeries_EditValueChanged(object sender, EventArgs e)
		{
			Indicator.IndicatorData indicator = clbSeries.SelectedValue as Indicator.IndicatorData;

			// A cleared editor stores Color.Empty rather than null.
			indicator.lineColor = (sender as DevExpress.XtraEditors.ColorEdit).EditValue == null ? Color.Empty : (Color)(sender as DevExpress.XtraEditors.ColorEdit).EditValue;

			setChartPreview(indicator);
		}

		/// <summary>
		/// The upper color goes to lineStyle or barStyle depending on the view type. A Point entry
		/// stores nothing but is still redrawn.
		/// </summary>
		private void colorEditUpper_EditValueChanged(object sender, EventArgs e)
		{
			var indicator = clbSeries.SelectedValue as Indicator.IndicatorData;

			switch (indicator.viewType)
			{
				case DevExpress.XtraCharts.ViewType.Line:
					indicator.lineStyle.upperColor = (sender as DevExpress.XtraEditors.ColorEdit).EditValue == null ? Color.Empty : (Color)(sender as DevExpress.XtraEditors.ColorEdit).EditValue;
					break;
				case DevExpress.XtraCharts.ViewType.Bar:
					indicator.barStyle.upperColor = (sender as DevExpress.XtraEditors.ColorEdit).EditValue == null ? Color.Empty : (Color)(sender as DevExpress.XtraEditors.ColorEdit).EditValue;
					break;
			}
			setChartPreview(indicator);
		}

		private void colorEditLower_EditValueChanged(object sender, EventArgs e)
		{
			var indicator = clbSeries.SelectedValue as Indicator.IndicatorData;

			switch (indicator.viewType)
			{
				case DevExpress.XtraCharts.ViewType.Line:
					indicator.lineStyle.lowerColor = (sender as DevExpress.XtraEditors.ColorEdit).EditValue == null ? Color.Empty : (Color)(sender as DevExpress.XtraEditors.ColorEdit).EditValue;
					break;
				case DevExpress.XtraCharts.ViewType.Bar:
					indicator.barStyle.lowerColor = (sender as DevExpress.XtraEditors.ColorEdit).EditValue == null ? Color.Empty : (Color)(sender as DevExpress.XtraEditors.ColorEdit).EditValue;
					break;
			}

			setChartPreview(indicator);
		}

		/// <summary>
		/// Parsed only when focus leaves the box. Blank or invalid text gives 0, not NaN, so
		/// clearing the box sets the threshold to 0 instead of removing the band. Only Line entries
		/// store the value.
		/// </summary>
		private void txtUpperValue_Leave(object sender, EventArgs e)
		{
			var indicator = clbSeries.SelectedValue as Indicator.IndicatorData;

			double.TryParse((sender as DevExpress.XtraEditors.TextEdit).Text, out double val);

			if (indicator.viewType == DevExpress.XtraCharts.ViewType.Line)
				indicator.lineStyle.upperValue = val;

			setChartPreview(indicator);
		}

		private void txtLowerValue_Leave(object sender, EventArgs e)
		{
			var indicator = clbSeries.SelectedValue as Indicator.IndicatorData;

			double.TryParse((sender as DevExpress.XtraEditors.TextEdit).Text, out double val);

			if (indicator.viewType == DevExpress.XtraCharts.ViewType.Line)
				indicator.lineStyle.lowerValue = val;

			setChartPreview(indicator);
		}

		private void lueThickness_EditValueChanged(object sender, EventArgs e)
		{
			var indicator = clbSeries.SelectedValue as Indicator.IndicatorData;

			indicator.lineStyle.thickness = (int)(sender as DevExpress.XtraEditors.LookUpEdit).EditValue;

			setChartPreview(indicator);
		}

		private void lueDashType_EditValueChanged(object sender, EventArgs e)
		{
			var indicator = clbSeries.SelectedValue as Indicator.IndicatorData;

			indicator.lineStyle.dashType = (DevExpress.XtraCharts.DashStyle)(sender as DevExpress.XtraEditors.LookUpEdit).EditValue;

			setChartPreview(indicator);
		}

		/// <summary>
		/// The preview picks up the new compare type through chartPreview_CustomDrawSeriesPoint
		/// when the bars are redrawn.
		/// </summary>
		private void lueCompareType_EditValueChanged(object sender, EventArgs e)
		{
			var indicator = clbSeries.SelectedValue as Indicator.IndicatorData;

			indicator.barStyle.compareType = (Indicator.BarStyle.COMPARE_TYPE)(sender as DevExpress.XtraEditors.LookUpEdit).EditValue;

			setChartPreview(indicator);
		}

		/// <summary>
		/// Copies the newly selected entry's view type, thickness, color, dash style and upper and
		/// lower settings into the editors, then refreshes its preview.
		/// </summary>
		private void clbSeries_SelectedValueChanged(object sender, EventArgs e)
		{
			var item = (sender as DevExpress.XtraEditors.CheckedListBoxControl).SelectedValue;

			Indicator.IndicatorData indicator = item as Indicator.IndicatorData;

			lueSeriesViewType.EditValue = indicator.viewType;
			lueThickness.EditValue = indicator.lineStyle.thickness;
			colorEditSeries.EditValue = indicator.lineColor;
			lueDashType.EditValue = indicator.lineStyle.dashType;

			switch (indicator.viewType)
			{
				case DevExpress.XtraCharts.ViewType.Line:
					colorEditUpper.EditValue = indicator.lineStyle.upperColor;
					txtUpperValue.Text = Double.IsNaN(indicator.lineStyle.upperValue) ? "" : indicator.lineStyle.upperValue.ToString();
					colorEditLower.EditValue = indicator.lineStyle.lowerColor;
					txtLowerValue.Text = Double.IsNaN(indicator.lineStyle.lowerValue) ? "" : indicator.lineStyle.lowerValue.ToString();
					break;
				case DevExpress.XtraCharts.ViewType.Bar:
					colorEditUpper.EditValue = indicator.barStyle.upperColor;
					colorEditLower.EditValue = indicator.barStyle.lowerColor;
					break;
				default:
					break;
			}

			setChartPreview(indicator);
		}

		/// <summary>
		/// Finds the preview series by name and tag, switches its view and color, and for Line
		/// views applies thickness and dash style. For each threshold, NaN removes the band tagged
		/// to this series, and any other value creates or updates one. The band adapters are built
		/// with fixed levels 60 and -60; the entered value only decides whether a band exists.
		/// Other views remove the first "positive" and "negative" series found, whichever series
		/// they belong to.
		/// </summary>
		private void setChartPreview(Indicator.IndicatorData indicator)
		{
			var series = chartPreview.Series.Where(x => x.Name.Equals("seriesPreview") && x.Tag.Equals(indicator)).FirstOrDefault();

			if (series != null)
			{
				DevExpress.XtraCharts.Series previewSeries = series as DevExpress.XtraCharts.Series;

				previewSeries.ChangeView(indicator.viewType);
				previewSeries.View.Color = indicator.lineColor;

				if (previewSeries.View.GetType() == typeof(DevExpress.XtraCharts.LineSeriesView))
				{
					(previewSeries.View as DevExpress.XtraCharts.LineSeriesView).LineStyle.Thickness = indicator.lineStyle.thickness;
					(previewSeries.View as DevExpress.XtraCharts.LineSeriesView).LineStyle.DashStyle = indicator.lineStyle.dashType;

					var positive = chartPreview.Series.Where(x => x.Name.Equals("positive") && x.Tag.Equals(previewSeries)).FirstOrDefault();
					if (Double.IsNaN(indicator.lineStyle.upperValue))
					{
						if (positive != null)
							chartPreview.Series.Remove(positive as DevExpress.XtraCharts.Series);
					}

					else
					{
						RangeSeriesAdapter adapter = new RangeSeriesAdapter(previewSeries.Points, 60d, true);

						CreateRangeAreaSeries(previewSeries, $"positive", indicator.lineStyle.upperColor.HasValue ? indicator.lineStyle.upperColor.Value : Color.Empty, adapter);
					}

					var negative = chartPreview.Series.Where(x => x.Name.Equals("negative") && x.Tag.Equals(previewSeries)).FirstOrDefault();
					if (Double.IsNaN(indicator.lineStyle.lowerValue))
					{
						if (negative != null) chartPreview.Series.Remove(negative as DevExpress.XtraCharts.Series);
					}
					else
					{
						RangeSeriesAdapter adapter = new RangeSeriesAdapter(previewSeries.Points, -60d, false);
						CreateRangeAreaSeries(previewSeries, $"negative", indicator.lineStyle.lowerColor.HasValue ? indicator.lineStyle.lowerColor.Value : Color.Empty, adapter);
					}
				}
				else
				{
					var positive = chartPreview.Series.Where(x => x.Name.Equals("positive")).FirstOrDefault();
					if (positive != null)
						chartPreview.Series.Remove(positive as DevExpress.XtraCharts.Series);

					var negative = chartPreview.Series.Where(x => x.Name.Equals("negative")).FirstOrDefault();
					if (negative != null)
						chartPreview.Series.Remove(negative as DevExpress.XtraCharts.Series);
				}
			}
		}

		/// <summary>
		/// Reuses the band with this name and tag when it exists, and otherwise creates a RangeArea
		/// series tagged with the base series. The color and adapter are refreshed each time, and
		/// only a new series is added, so repeated calls never duplicate a band.
		/// </summary>
		private void CreateRangeAreaSeries(DevExpress.XtraCharts.Series baseSeries, String name, Color color, DevExpress.XtraCharts.ISeriesAdapter adapter)
		{
			var isNew = false;
			DevExpress.XtraCharts.Series series = null;
			var data = chartPreview.Series.Where(x => x.Name.Equals(name) && x.Tag.Equals(baseSeries)).FirstOrDefault();

			if (data == null)
			{
				isNew = true;
				series = new DevExpress.XtraCharts.Series(name, DevExpress.XtraCharts.ViewType.RangeArea);
				series.Tag = baseSeries;
			}
			else
			{
				series = data as DevExpress.XtraCharts.Series;
			}

			series.ShowInLegend = false;
			series.View.Color = color;

			series.DataAdapter = adapter;
			series.CrosshairEnabled = DefaultBoolean.False;

			if (isNew)
				chartPreview.Series.Add(series);
		}

		/// <summary>
		/// Acts on the currently selected entry and shows or hides its preview series together with
		/// every series tagged with it, that is, its bands.
		/// </summary>
		private void clbSeries_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
		{
			var indicator = clbSeries.SelectedValue as Indicator.IndicatorData;
			var series = chartPreview.Series.Where(x => x.Name.Equals("seriesPreview") && x.Tag.Equals(indicator)).FirstOrDefault() as DevExpress.XtraCharts.Series;

			indicator.visibled = (e.State == CheckState.Checked);
			series.Visible = indicator.visibled;

			List<DevExpress.Charts.Native.ISeries> subSeries = chartPreview.Series.Where(x => x.Tag.Equals(series)).ToList();
			foreach (var subItem in subSeries)
				(subItem as DevExpress.XtraCharts.Series).Visible = indicator.visibled;
		}
		#endregion

		/// <summary>
		/// Colors individual bars only for series tagged with a Bar entry; band series carry a
		/// Series tag, so the cast gives null and they return early. NONE uses the line color.
		/// ZERO_BASELINE uses the upper color above 0 and the lower color at or below 0. Other
		/// types compare each point with the one before: 20 then 30 gives upper, 30 then 20 gives
		/// lower, equal values give upper, and the first point always gives lower.
		/// </summary>
		private void chartPreview_CustomDrawSeriesPoint(object sender, DevExpress.XtraCharts.CustomDrawSeriesPointEventArgs e)
		{
			if (e.Series.Tag == null && e.Series.Tag.GetType() != typeof(Indicator.IndicatorData))
				return;

			Indicator.IndicatorData indicator = e.Series.Tag as Indicator.IndicatorData;

			if (indicator == null || indicator.viewType != DevExpress.XtraCharts.ViewType.Bar)
				return;

			var index = e.Series.Points.IndexOf(e.SeriesPoint);
			switch (indicator.barStyle.compareType)
			{
				case Indicator.BarStyle.COMPARE_TYPE.NONE:
					e.SeriesDrawOptions.Color = indicator.lineColor;
					break;
				case Indicator.BarStyle.COMPARE_TYPE.ZERO_BASELINE:
					if (e.SeriesPoint.Values[0] > 0)
						e.SeriesDrawOptions.Color = indicator.barStyle.upperColor.HasValue ? indicator.barStyle.upperColor.Value : Color.Empty;
					else
						e.SeriesDrawOptions.Color = indicator.barStyle.lowerColor.HasValue ? indicator.barStyle.lowerColor.Value : Color.Empty;

					break;
				default:
					double preValue = double.NaN;
					if (index > 0)
						preValue = e.Series.Points[index - 1].Values[0];

					if (index == 0 || preValue > e.SeriesPoint.Values[0])
						e.SeriesDrawOptions.Color = indicator.barStyle.lowerColor.HasValue ? indicator.barStyle.lowerColor.Value : Color.Empty;
					else
						e.SeriesDrawOptions.Color = indicator.barStyle.upperColor.HasValue ? indicator.barStyle.upperColor.Value : Color.Empty;
					break;
			}
		}

		/// <summary>
		/// Adds the parsed value only if it is not already in the list, so "70" and "70.0" give a
		/// single line.
		/// </summary>
		private void btnAddConstaintValue_Click(object sender, EventArgs e)
		{
			if (double.TryParse(txtConstaintValue.Text.Trim(), out double t)
				&& !indicator.constaintLineStyle.lineValues.Contains(t))
				indicator.constaintLineStyle.lineValues.Add(t);
		}

		private void btnRemoveConstaintValue_Click(object sender, EventArgs e)
		{
			if (lstLineValues.SelectedItem == null)
				return;

			// Unboxes the selected item, which relies on the list holding doubles.
			var t = (double)lstLineValues.SelectedItem;

			if (indicator.constaintLineStyle.lineValues.Contains(t))
				indicator.constaintLineStyle.lineValues.Remove(t);
		}

		private void btnRemoveAllConstaintValue_Click(object sender, EventArgs e)
		{
			indicator.constaintLineStyle.lineValues.Clear();
		}

		private void colorEditConstaint_EditValueChanged(object sender, EventArgs e)
		{
			// Unlike the series color handlers, this cast has no null fallback, so the editor must
			// hold a Color.
			indicator.constaintLineStyle.color = (Color)(sender as DevExpress.XtraEditors.ColorEdit).EditValue;
		}

		private void lueThicknessConstaint_EditValueChanged(object sender, EventArgs e)
		{
			indicator.constaintLineStyle.thickness = (int)(sender as DevExpress.XtraEditors.LookUpEdit).EditValue;
		}

		private void lueDashTypeConstaint_EditValueChanged(object sender, EventArgs e)
		{
			indicator.constaintLineStyle.dashType = (DevExpress.XtraCharts.DashStyle)(sender as DevExpress.XtraEditors.LookUpEdit).EditValue;
		}

		/// <summary>
		/// Blanks the editor text so only the painted swatch shows. The designer also wires it to
		/// the upper and lower color editors.
		/// </summary>
		private void colorEditSeries_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
		{
			e.DisplayText = "";
		}

		/// <summary>
		/// Shared by the series, upper and lower color editors. For a 100x20 content area at 0,0,
		/// the border is drawn at 1,1 size 98x18 and the fill at 2,2 size 97x17.
		/// </summary>
		private void colorEditSeries_Paint(object sender, PaintEventArgs e)
		{
			DevExpress.XtraEditors.ColorEdit cEdit = sender as DevExpress.XtraEditors.ColorEdit;

			// Set the location and size of the displayed box.
			Rectangle rect = cEdit.GetViewInfo().ContentRect;
			Rectangle myRect = new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2);

			// Draw a black border around the content area.
			e.Graphics.DrawRectangle(Pens.Black, myRect);

			// Draw the displayed box centered in the content area.
			myRect = new Rectangle(myRect.X + 1, myRect.Y + 1, myRect.Width - 1, myRect.Height - 1);

			using (SolidBrush colorbrush = new SolidBrush(cEdit.Color))
			{
				e.Graphics.FillRectangle(colorbrush, myRect);
			}
		}

		private void colorEditConstaint_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
		{
			e.DisplayText = "";
		}

		/// <summary>
		/// Escape with no modifier keys closes the dialog without saving the parameter table, while
		/// style edits already written to the entries remain.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				this.Close();
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// Draws the same swatch as colorEditSeries_Paint for the constant-line color editor.
		/// </summary>
		private void colorEditConstaint_Paint(object sender, PaintEventArgs e)
		{
			DevExpress.XtraEditors.ColorEdit cEdit = sender as DevExpress.XtraEditors.ColorEdit;

			// Set the location and size of the displayed box.
			Rectangle rect = cEdit.GetViewInfo().ContentRect;
			Rectangle myRect = new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2);

			// Draw a black border around the content area.
			e.Graphics.DrawRectangle(Pens.Black, myRect);

			// Draw the displayed box centered in the content area.
			myRect = new Rectangle(myRect.X + 1, myRect.Y + 1, myRect.Width - 1, myRect.Height - 1);

			using (SolidBrush colorbrush = new SolidBrush(cEdit.Color))
			{
				e.Graphics.FillRectangle(colorbrush, myRect);
			}
		}

		/// <summary> 
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) { components.Dispose(); }
			base.Dispose(disposing);
		}

		#region Windows Form 디자이너에서 생성한 코드

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.txtStockName = new DevExpress.XtraEditors.TextEdit();
			this.txtIndicatorName = new DevExpress.XtraEditors.TextEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tpAttributes = new DevExpress.Utils.Layout.TablePanel();
			this.btnSave = new System.Windows.Forms.Button();
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.xTabParameters = new DevExpress.XtraTab.XtraTabPage();
			this.xTabLine = new DevExpress.XtraTab.XtraTabPage();
			this.chartPreview = new DevExpress.XtraCharts.ChartControl();
			this.clbSeries = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.colorEditSeries = new DevExpress.XtraEditors.ColorEdit();
			this.label6 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lueDashType = new DevExpress.XtraEditors.LookUpEdit();
			this.lueThickness = new DevExpress.XtraEditors.LookUpEdit();
			this.lueSeriesViewType = new DevExpress.XtraEditors.LookUpEdit();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.pnlAdditionalOption = new System.Windows.Forms.Panel();
			this.colorEditLower = new DevExpress.XtraEditors.ColorEdit();
			this.lblLowerText = new System.Windows.Forms.Label();
			this.colorEditUpper = new DevExpress.XtraEditors.ColorEdit();
			this.lblUpperText = new System.Windows.Forms.Label();
			this.pnLineProperty = new System.Windows.Forms.Panel();
			this.txtLowerValue = new DevExpress.XtraEditors.TextEdit();
			this.txtUpperValue = new DevExpress.XtraEditors.TextEdit();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.pnlBarProperty = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.lueCompareType = new DevExpress.XtraEditors.LookUpEdit();
			this.xTabConstaintLine = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.colorEditConstaint = new DevExpress.XtraEditors.ColorEdit();
			this.label7 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.lueDashTypeConstaint = new DevExpress.XtraEditors.LookUpEdit();
			this.lueThicknessConstaint = new DevExpress.XtraEditors.LookUpEdit();
			this.lstLineValues = new DevExpress.XtraEditors.ListBoxControl();
			this.btnRemoveAllConstaintValue = new System.Windows.Forms.Button();
			this.btnRemoveConstaintValue = new System.Windows.Forms.Button();
			this.btnAddConstaintValue = new System.Windows.Forms.Button();
			this.txtConstaintValue = new DevExpress.XtraEditors.TextEdit();
			this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
			this.chkSaveData = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtStockName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIndicatorName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tpAttributes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.xTabParameters.SuspendLayout();
			this.xTabLine.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chartPreview)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.clbSeries)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorEditSeries.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lueDashType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lueThickness.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lueSeriesViewType.Properties)).BeginInit();
			this.pnlAdditionalOption.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorEditLower.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorEditUpper.Properties)).BeginInit();
			this.pnLineProperty.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtLowerValue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUpperValue.Properties)).BeginInit();
			this.pnlBarProperty.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lueCompareType.Properties)).BeginInit();
			this.xTabConstaintLine.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorEditConstaint.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lueDashTypeConstaint.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lueThicknessConstaint.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstLineValues)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConstaintValue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSaveData.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupControl2
			// 
			this.groupControl2.Controls.Add(this.txtStockName);
			this.groupControl2.Controls.Add(this.txtIndicatorName);
			this.groupControl2.Controls.Add(this.label1);
			this.groupControl2.Controls.Add(this.label2);
			this.groupControl2.Location = new System.Drawing.Point(12, 11);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size(546, 91);
			this.groupControl2.TabIndex = 9;
			this.groupControl2.Text = "지표 정보";
			// 
			// txtStockName
			// 
			this.txtStockName.Location = new System.Drawing.Point(68, 60);
			this.txtStockName.Name = "txtStockName";
			this.txtStockName.Properties.ReadOnly = true;
			this.txtStockName.Size = new System.Drawing.Size(468, 22);
			this.txtStockName.TabIndex = 2;
			// 
			// txtIndicatorName
			// 
			this.txtIndicatorName.Location = new System.Drawing.Point(68, 32);
			this.txtIndicatorName.Name = "txtIndicatorName";
			this.txtIndicatorName.Properties.ReadOnly = true;
			this.txtIndicatorName.Size = new System.Drawing.Size(468, 22);
			this.txtIndicatorName.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(19, 35);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(43, 15);
			this.label1.TabIndex = 1;
			this.label1.Text = "지표명";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(31, 63);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(31, 15);
			this.label2.TabIndex = 1;
			this.label2.Text = "종목";
			// 
			// tpAttributes
			// 
			this.tpAttributes.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 29.96F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30.04F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
			this.tpAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tpAttributes.Location = new System.Drawing.Point(0, 0);
			this.tpAttributes.Name = "tpAttributes";
			this.tpAttributes.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 45F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 45F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 45F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 45F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 45F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 45F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 45F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 45F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 45F)});
			this.tpAttributes.ShowGrid = DevExpress.Utils.DefaultBoolean.False;
			this.tpAttributes.Size = new System.Drawing.Size(544, 377);
			this.tpAttributes.TabIndex = 10;
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.Color.White;
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75F);
			this.btnSave.Location = new System.Drawing.Point(481, 524);
			this.btnSave.Margin = new System.Windows.Forms.Padding(1);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(77, 23);
			this.btnSave.TabIndex = 12;
			this.btnSave.Text = "확인";
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// xtraTabControl1
			// 
			this.xtraTabControl1.Location = new System.Drawing.Point(12, 108);
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xTabParameters;
			this.xtraTabControl1.Size = new System.Drawing.Size(546, 408);
			this.xtraTabControl1.TabIndex = 15;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xTabParameters,
            this.xTabLine,
            this.xTabConstaintLine});
			// 
			// xTabParameters
			// 
			this.xTabParameters.Controls.Add(this.tpAttributes);
			this.xTabParameters.Name = "xTabParameters";
			this.xTabParameters.Size = new System.Drawing.Size(544, 377);
			this.xTabParameters.Text = "지표조건설정";
			// 
			// xTabLine
			// 
			this.xTabLine.Controls.Add(this.chartPreview);
			this.xTabLine.Controls.Add(this.clbSeries);
			this.xTabLine.Controls.Add(this.colorEditSeries);
			this.xTabLine.Controls.Add(this.label6);
			this.xTabLine.Controls.Add(this.label10);
			this.xTabLine.Controls.Add(this.label9);
			this.xTabLine.Controls.Add(this.label5);
			this.xTabLine.Controls.Add(this.lueDashType);
			this.xTabLine.Controls.Add(this.lueThickness);
			this.xTabLine.Controls.Add(this.lueSeriesViewType);
			this.xTabLine.Controls.Add(this.label4);
			this.xTabLine.Controls.Add(this.label3);
			this.xTabLine.Controls.Add(this.pnlAdditionalOption);
			this.xTabLine.Name = "xTabLine";
			this.xTabLine.Size = new System.Drawing.Size(544, 377);
			this.xTabLine.Text = "라인설정";
			// 
			// chartPreview
			// 
			this.chartPreview.Dock = System.Windows.Forms.DockStyle.Top;
			this.chartPreview.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
			this.chartPreview.Location = new System.Drawing.Point(240, 0);
			this.chartPreview.Name = "chartPreview";
			this.chartPreview.Padding.Bottom = 0;
			this.chartPreview.Padding.Left = 0;
			this.chartPreview.Padding.Right = 0;
			this.chartPreview.Padding.Top = 0;
			this.chartPreview.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
			this.chartPreview.Size = new System.Drawing.Size(304, 243);
			this.chartPreview.TabIndex = 9;
			this.chartPreview.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chartPreview_CustomDrawSeriesPoint);
			// 
			// clbSeries
			// 
			this.clbSeries.CheckMember = "itemChecked";
			this.clbSeries.DisplayMember = "seriesName";
			this.clbSeries.Dock = System.Windows.Forms.DockStyle.Left;
			this.clbSeries.Location = new System.Drawing.Point(0, 0);
			this.clbSeries.Name = "clbSeries";
			this.clbSeries.Size = new System.Drawing.Size(240, 377);
			this.clbSeries.TabIndex = 8;
			this.clbSeries.ValueMember = "indicator";
			this.clbSeries.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.clbSeries_ItemCheck);
			this.clbSeries.SelectedValueChanged += new System.EventHandler(this.clbSeries_SelectedValueChanged);
			// 
			// colorEditSeries
			// 
			this.colorEditSeries.EditValue = System.Drawing.Color.Empty;
			this.colorEditSeries.Location = new System.Drawing.Point(284, 280);
			this.colorEditSeries.Name = "colorEditSeries";
			this.colorEditSeries.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorEditSeries.Properties.NullText = "자동";
			this.colorEditSeries.Size = new System.Drawing.Size(100, 22);
			this.colorEditSeries.TabIndex = 3;
			this.colorEditSeries.EditValueChanged += new System.EventHandler(this.colorEditSeries_EditValueChanged);
			this.colorEditSeries.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.colorEditSeries_CustomDisplayText);
			this.colorEditSeries.Paint += new System.Windows.Forms.PaintEventHandler(this.colorEditSeries_Paint);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(251, 283);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(31, 15);
			this.label6.TabIndex = 1;
			this.label6.Text = "색상";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(393, 283);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(43, 15);
			this.label10.TabIndex = 1;
			this.label10.Text = "스타일";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(398, 251);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(31, 15);
			this.label9.TabIndex = 1;
			this.label9.Text = "너비";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(251, 251);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(31, 15);
			this.label5.TabIndex = 1;
			this.label5.Text = "유형";
			// 
			// lueDashType
			// 
			this.lueDashType.Location = new System.Drawing.Point(435, 280);
			this.lueDashType.Name = "lueDashType";
			this.lueDashType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueDashType.Properties.DisplayMember = "Key";
			this.lueDashType.Properties.ValueMember = "Value";
			this.lueDashType.Size = new System.Drawing.Size(100, 22);
			this.lueDashType.TabIndex = 4;
			this.lueDashType.EditValueChanged += new System.EventHandler(this.lueDashType_EditValueChanged);
			// 
			// lueThickness
			// 
			this.lueThickness.Location = new System.Drawing.Point(435, 248);
			this.lueThickness.Name = "lueThickness";
			this.lueThickness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueThickness.Properties.DisplayMember = "Key";
			this.lueThickness.Properties.ValueMember = "Value";
			this.lueThickness.Size = new System.Drawing.Size(100, 22);
			this.lueThickness.TabIndex = 2;
			this.lueThickness.EditValueChanged += new System.EventHandler(this.lueThickness_EditValueChanged);
			// 
			// lueSeriesViewType
			// 
			this.lueSeriesViewType.Location = new System.Drawing.Point(284, 248);
			this.lueSeriesViewType.Name = "lueSeriesViewType";
			this.lueSeriesViewType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueSeriesViewType.Properties.DisplayMember = "Key";
			this.lueSeriesViewType.Properties.ValueMember = "Value";
			this.lueSeriesViewType.Size = new System.Drawing.Size(100, 22);
			this.lueSeriesViewType.TabIndex = 1;
			this.lueSeriesViewType.EditValueChanged += new System.EventHandler(this.lueSeriesViewType_EditValueChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(156, 189);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(31, 15);
			this.label4.TabIndex = 5;
			this.label4.Text = "색상";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(156, 159);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(31, 15);
			this.label3.TabIndex = 6;
			this.label3.Text = "유형";
			// 
			// pnlAdditionalOption
			// 
			this.pnlAdditionalOption.Controls.Add(this.colorEditLower);
			this.pnlAdditionalOption.Controls.Add(this.lblLowerText);
			this.pnlAdditionalOption.Controls.Add(this.colorEditUpper);
			this.pnlAdditionalOption.Controls.Add(this.lblUpperText);
			this.pnlAdditionalOption.Controls.Add(this.pnLineProperty);
			this.pnlAdditionalOption.Controls.Add(this.pnlBarProperty);
			this.pnlAdditionalOption.Location = new System.Drawing.Point(246, 310);
			this.pnlAdditionalOption.Name = "pnlAdditionalOption";
			this.pnlAdditionalOption.Size = new System.Drawing.Size(297, 62);
			this.pnlAdditionalOption.TabIndex = 11;
			// 
			// colorEditLower
			// 
			this.colorEditLower.EditValue = System.Drawing.Color.Empty;
			this.colorEditLower.Location = new System.Drawing.Point(38, 31);
			this.colorEditLower.Name = "colorEditLower";
			this.colorEditLower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorEditLower.Properties.NullText = "자동";
			this.colorEditLower.Size = new System.Drawing.Size(100, 22);
			this.colorEditLower.TabIndex = 7;
			this.colorEditLower.EditValueChanged += new System.EventHandler(this.colorEditLower_EditValueChanged);
			this.colorEditLower.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.colorEditSeries_CustomDisplayText);
			this.colorEditLower.Paint += new System.Windows.Forms.PaintEventHandler(this.colorEditSeries_Paint);
			// 
			// lblLowerText
			// 
			this.lblLowerText.AutoSize = true;
			this.lblLowerText.Location = new System.Drawing.Point(5, 34);
			this.lblLowerText.Name = "lblLowerText";
			this.lblLowerText.Size = new System.Drawing.Size(31, 15);
			this.lblLowerText.TabIndex = 1;
			this.lblLowerText.Text = "침체";
			// 
			// colorEditUpper
			// 
			this.colorEditUpper.EditValue = System.Drawing.Color.Empty;
			this.colorEditUpper.Location = new System.Drawing.Point(38, 0);
			this.colorEditUpper.Name = "colorEditUpper";
			this.colorEditUpper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorEditUpper.Properties.NullText = "자동";
			this.colorEditUpper.Size = new System.Drawing.Size(100, 22);
			this.colorEditUpper.TabIndex = 5;
			this.colorEditUpper.EditValueChanged += new System.EventHandler(this.colorEditUpper_EditValueChanged);
			this.colorEditUpper.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.colorEditSeries_CustomDisplayText);
			this.colorEditUpper.Paint += new System.Windows.Forms.PaintEventHandler(this.colorEditSeries_Paint);
			// 
			// lblUpperText
			// 
			this.lblUpperText.AutoSize = true;
			this.lblUpperText.Location = new System.Drawing.Point(5, 3);
			this.lblUpperText.Name = "lblUpperText";
			this.lblUpperText.Size = new System.Drawing.Size(31, 15);
			this.lblUpperText.TabIndex = 1;
			this.lblUpperText.Text = "과열";
			// 
			// pnLineProperty
			// 
			this.pnLineProperty.Controls.Add(this.txtLowerValue);
			this.pnLineProperty.Controls.Add(this.txtUpperValue);
			this.pnLineProperty.Controls.Add(this.label11);
			this.pnLineProperty.Controls.Add(this.label12);
			this.pnLineProperty.Location = new System.Drawing.Point(148, 0);
			this.pnLineProperty.Name = "pnLineProperty";
			this.pnLineProperty.Size = new System.Drawing.Size(150, 56);
			this.pnLineProperty.TabIndex = 11;
			// 
			// txtLowerValue
			// 
			this.txtLowerValue.Location = new System.Drawing.Point(41, 32);
			this.txtLowerValue.Name = "txtLowerValue";
			this.txtLowerValue.Size = new System.Drawing.Size(100, 22);
			this.txtLowerValue.TabIndex = 8;
			this.txtLowerValue.Leave += new System.EventHandler(this.txtLowerValue_Leave);
			// 
			// txtUpperValue
			// 
			this.txtUpperValue.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
			this.txtUpperValue.Location = new System.Drawing.Point(41, 2);
			this.txtUpperValue.Name = "txtUpperValue";
			this.txtUpperValue.Size = new System.Drawing.Size(100, 22);
			this.txtUpperValue.TabIndex = 6;
			this.txtUpperValue.Leave += new System.EventHandler(this.txtUpperValue_Leave);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(-1, 4);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(43, 15);
			this.label11.TabIndex = 1;
			this.label11.Text = "기준값";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(-1, 34);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(43, 15);
			this.label12.TabIndex = 1;
			this.label12.Text = "기준값";
			// 
			// pnlBarProperty
			// 
			this.pnlBarProperty.Controls.Add(this.label8);
			this.pnlBarProperty.Controls.Add(this.lueCompareType);
			this.pnlBarProperty.Location = new System.Drawing.Point(148, 0);
			this.pnlBarProperty.Name = "pnlBarProperty";
			this.pnlBarProperty.Size = new System.Drawing.Size(150, 56);
			this.pnlBarProperty.TabIndex = 12;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(-1, 4);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(43, 15);
			this.label8.TabIndex = 1;
			this.label8.Text = "기준값";
			// 
			// lueCompareType
			// 
			this.lueCompareType.Location = new System.Drawing.Point(42, 2);
			this.lueCompareType.Name = "lueCompareType";
			this.lueCompareType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueCompareType.Properties.DisplayMember = "Key";
			this.lueCompareType.Properties.ValueMember = "Value";
			this.lueCompareType.Size = new System.Drawing.Size(100, 22);
			this.lueCompareType.TabIndex = 6;
			this.lueCompareType.EditValueChanged += new System.EventHandler(this.lueCompareType_EditValueChanged);
			// 
			// xTabConstaintLine
			// 
			this.xTabConstaintLine.Controls.Add(this.groupControl1);
			this.xTabConstaintLine.Controls.Add(this.lstLineValues);
			this.xTabConstaintLine.Controls.Add(this.btnRemoveAllConstaintValue);
			this.xTabConstaintLine.Controls.Add(this.btnRemoveConstaintValue);
			this.xTabConstaintLine.Controls.Add(this.btnAddConstaintValue);
			this.xTabConstaintLine.Controls.Add(this.txtConstaintValue);
			this.xTabConstaintLine.Name = "xTabConstaintLine";
			this.xTabConstaintLine.Size = new System.Drawing.Size(544, 377);
			this.xTabConstaintLine.Text = "기준선설정";
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.colorEditConstaint);
			this.groupControl1.Controls.Add(this.label7);
			this.groupControl1.Controls.Add(this.label13);
			this.groupControl1.Controls.Add(this.label14);
			this.groupControl1.Controls.Add(this.lueDashTypeConstaint);
			this.groupControl1.Controls.Add(this.lueThicknessConstaint);
			this.groupControl1.Location = new System.Drawing.Point(339, 72);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(179, 166);
			this.groupControl1.TabIndex = 14;
			this.groupControl1.Text = "기준선 라인 설정";
			// 
			// colorEditConstaint
			// 
			this.colorEditConstaint.EditValue = System.Drawing.Color.Empty;
			this.colorEditConstaint.Location = new System.Drawing.Point(61, 47);
			this.colorEditConstaint.Name = "colorEditConstaint";
			this.colorEditConstaint.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorEditConstaint.Properties.NullText = "자동";
			this.colorEditConstaint.Size = new System.Drawing.Size(100, 22);
			this.colorEditConstaint.TabIndex = 10;
			this.colorEditConstaint.EditValueChanged += new System.EventHandler(this.colorEditConstaint_EditValueChanged);
			this.colorEditConstaint.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.colorEditConstaint_CustomDisplayText);
			this.colorEditConstaint.Paint += new System.Windows.Forms.PaintEventHandler(this.colorEditConstaint_Paint);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(28, 50);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(31, 15);
			this.label7.TabIndex = 5;
			this.label7.Text = "색상";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(18, 121);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(43, 15);
			this.label13.TabIndex = 6;
			this.label13.Text = "스타일";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(28, 85);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(31, 15);
			this.label14.TabIndex = 7;
			this.label14.Text = "너비";
			// 
			// lueDashTypeConstaint
			// 
			this.lueDashTypeConstaint.Location = new System.Drawing.Point(61, 118);
			this.lueDashTypeConstaint.Name = "lueDashTypeConstaint";
			this.lueDashTypeConstaint.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueDashTypeConstaint.Properties.DisplayMember = "Key";
			this.lueDashTypeConstaint.Properties.ValueMember = "Value";
			this.lueDashTypeConstaint.Size = new System.Drawing.Size(100, 22);
			this.lueDashTypeConstaint.TabIndex = 8;
			this.lueDashTypeConstaint.EditValueChanged += new System.EventHandler(this.lueDashTypeConstaint_EditValueChanged);
			// 
			// lueThicknessConstaint
			// 
			this.lueThicknessConstaint.Location = new System.Drawing.Point(61, 82);
			this.lueThicknessConstaint.Name = "lueThicknessConstaint";
			this.lueThicknessConstaint.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueThicknessConstaint.Properties.DisplayMember = "Key";
			this.lueThicknessConstaint.Properties.ValueMember = "Value";
			this.lueThicknessConstaint.Size = new System.Drawing.Size(100, 22);
			this.lueThicknessConstaint.TabIndex = 9;
			this.lueThicknessConstaint.EditValueChanged += new System.EventHandler(this.lueThicknessConstaint_EditValueChanged);
			// 
			// lstLineValues
			// 
			this.lstLineValues.Location = new System.Drawing.Point(34, 84);
			this.lstLineValues.Name = "lstLineValues";
			this.lstLineValues.Size = new System.Drawing.Size(103, 224);
			this.lstLineValues.TabIndex = 13;
			// 
			// btnRemoveAllConstaintValue
			// 
			this.btnRemoveAllConstaintValue.BackColor = System.Drawing.Color.White;
			this.btnRemoveAllConstaintValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRemoveAllConstaintValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75F);
			this.btnRemoveAllConstaintValue.Location = new System.Drawing.Point(148, 253);
			this.btnRemoveAllConstaintValue.Margin = new System.Windows.Forms.Padding(1);
			this.btnRemoveAllConstaintValue.Name = "btnRemoveAllConstaintValue";
			this.btnRemoveAllConstaintValue.Size = new System.Drawing.Size(101, 23);
			this.btnRemoveAllConstaintValue.TabIndex = 12;
			this.btnRemoveAllConstaintValue.Text = "전체 제거";
			this.btnRemoveAllConstaintValue.UseVisualStyleBackColor = false;
			this.btnRemoveAllConstaintValue.Click += new System.EventHandler(this.btnRemoveAllConstaintValue_Click);
			// 
			// btnRemoveConstaintValue
			// 
			this.btnRemoveConstaintValue.BackColor = System.Drawing.Color.White;
			this.btnRemoveConstaintValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRemoveConstaintValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75F);
			this.btnRemoveConstaintValue.Location = new System.Drawing.Point(149, 215);
			this.btnRemoveConstaintValue.Margin = new System.Windows.Forms.Padding(1);
			this.btnRemoveConstaintValue.Name = "btnRemoveConstaintValue";
			this.btnRemoveConstaintValue.Size = new System.Drawing.Size(101, 23);
			this.btnRemoveConstaintValue.TabIndex = 12;
			this.btnRemoveConstaintValue.Text = "- 기준선 제거";
			this.btnRemoveConstaintValue.UseVisualStyleBackColor = false;
			this.btnRemoveConstaintValue.Click += new System.EventHandler(this.btnRemoveConstaintValue_Click);
			// 
			// btnAddConstaintValue
			// 
			this.btnAddConstaintValue.BackColor = System.Drawing.Color.White;
			this.btnAddConstaintValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAddConstaintValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75F);
			this.btnAddConstaintValue.Location = new System.Drawing.Point(149, 57);
			this.btnAddConstaintValue.Margin = new System.Windows.Forms.Padding(1);
			this.btnAddConstaintValue.Name = "btnAddConstaintValue";
			this.btnAddConstaintValue.Size = new System.Drawing.Size(101, 23);
			this.btnAddConstaintValue.TabIndex = 12;
			this.btnAddConstaintValue.Text = "+ 기준선 추가";
			this.btnAddConstaintValue.UseVisualStyleBackColor = false;
			this.btnAddConstaintValue.Click += new System.EventHandler(this.btnAddConstaintValue_Click);
			// 
			// txtConstaintValue
			// 
			this.txtConstaintValue.Location = new System.Drawing.Point(33, 58);
			this.txtConstaintValue.Name = "txtConstaintValue";
			this.txtConstaintValue.Size = new System.Drawing.Size(103, 22);
			this.txtConstaintValue.TabIndex = 0;
			// 
			// chkSaveData
			// 
			this.chkSaveData.Location = new System.Drawing.Point(34, 525);
			this.chkSaveData.Name = "chkSaveData";
			this.chkSaveData.Properties.Caption = "기본값으로 저장";
			this.chkSaveData.Size = new System.Drawing.Size(178, 20);
			this.chkSaveData.TabIndex = 16;
			// 
			// Dialog_ChartSetting
			// 
			this.Appearance.Options.UseFont = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(566, 552);
			this.Controls.Add(this.chkSaveData);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.groupControl2);
			this.Controls.Add(this.xtraTabControl1);
			this.Font = new System.Drawing.Font("Tahoma", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Dialog_ChartSetting";
			this.Text = "지표 설정";
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtStockName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIndicatorName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tpAttributes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.xTabParameters.ResumeLayout(false);
			this.xTabLine.ResumeLayout(false);
			this.xTabLine.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chartPreview)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.clbSeries)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorEditSeries.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lueDashType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lueThickness.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lueSeriesViewType.Properties)).EndInit();
			this.pnlAdditionalOption.ResumeLayout(false);
			this.pnlAdditionalOption.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorEditLower.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorEditUpper.Properties)).EndInit();
			this.pnLineProperty.ResumeLayout(false);
			this.pnLineProperty.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtLowerValue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUpperValue.Properties)).EndInit();
			this.pnlBarProperty.ResumeLayout(false);
			this.pnlBarProperty.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lueCompareType.Properties)).EndInit();
			this.xTabConstaintLine.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorEditConstaint.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lueDashTypeConstaint.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lueThicknessConstaint.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstLineValues)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConstaintValue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSaveData.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.GroupControl groupControl2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraEditors.TextEdit txtStockName;
		private DevExpress.XtraEditors.TextEdit txtIndicatorName;
		/// <summary>
		/// The designer gives it nine rows of 45 pixels; the constructor fills them in from row 0
		/// down.
		/// </summary>
		private DevExpress.Utils.Layout.TablePanel tpAttributes;
		private System.Windows.Forms.Button btnSave;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xTabParameters;
		private DevExpress.XtraTab.XtraTabPage xTabLine;
		private DevExpress.XtraEditors.ColorEdit colorEditSeries;
		private DevExpress.XtraEditors.LookUpEdit lueSeriesViewType;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Its SelectedValue is the IndicatorData that every style handler edits.
		/// </summary>
		private DevExpress.XtraEditors.CheckedListBoxControl clbSeries;
		private DevExpress.XtraCharts.ChartControl chartPreview;
		private DevExpress.XtraEditors.TextEdit txtLowerValue;
		private DevExpress.XtraEditors.TextEdit txtUpperValue;
		private DevExpress.XtraEditors.ColorEdit colorEditLower;
		private System.Windows.Forms.Label lblLowerText;
		private DevExpress.XtraEditors.ColorEdit colorEditUpper;
		private System.Windows.Forms.Label lblUpperText;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label5;
		private DevExpress.XtraEditors.LookUpEdit lueDashType;
		private DevExpress.XtraEditors.LookUpEdit lueThickness;
		private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
		private System.Windows.Forms.Panel pnlAdditionalOption;
		private System.Windows.Forms.Panel pnLineProperty;
		private System.Windows.Forms.Panel pnlBarProperty;
		private System.Windows.Forms.Label label8;
		private DevExpress.XtraEditors.LookUpEdit lueCompareType;
		private DevExpress.XtraTab.XtraTabPage xTabConstaintLine;
		private System.Windows.Forms.Button btnAddConstaintValue;
		private DevExpress.XtraEditors.TextEdit txtConstaintValue;
		private DevExpress.XtraEditors.ListBoxControl lstLineValues;
		private System.Windows.Forms.Button btnRemoveAllConstaintValue;
		private System.Windows.Forms.Button btnRemoveConstaintValue;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.ColorEdit colorEditConstaint;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private DevExpress.XtraEditors.LookUpEdit lueDashTypeConstaint;
		private DevExpress.XtraEditors.LookUpEdit lueThicknessConstaint;
		/// <summary>
		/// When checked, Save also stores the indicator as the default through putDefaultIndicator.
		/// </summary>
		private DevExpress.XtraEditors.CheckEdit chkSaveData;
	}
}
