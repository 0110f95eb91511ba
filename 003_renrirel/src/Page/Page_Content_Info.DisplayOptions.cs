/*
 * Responds to display controls on the info page and keeps the chart and grids in step with them.
 * Edits to the market-strength track bar, the indicator-use checkboxes and the two split spin
 * edits write into _MODEL_RESULT_INFO or the edited INDEX_INFO row, then call
 * SetCalculatedSplitPrice so the split prices are recomputed from the new settings. Grid style
 * handlers color the sign, rate and diff cells and blank out zero values in the split price list.
 * A long set of checkbox handlers shows or hides chart series and annotations chosen by name or
 * tag substring, then calls AxisYViewChange for the stock series. A button open only to masters
 * starts the pick dialog for the current code.
 */
using CommonControlLibrary;
using DevExpress.Charts.Model;
using DevExpress.Charts.Native;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using renrirel.Connect;
using renrirel.Dialog;
using renrirel.Libs;
using renrirel.Structs;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace renrirel.Page
{
    public partial class Page_Content_Info : UserControl, ICanReceive_YOAData
    {
        #region EVENT

        /// <summary>
        /// Maps the track bar position to a split count and then recalculates the split prices. The
        /// event args are read as ChangingEventArgs to get both the new and the old position.
        /// </summary>
        private void trackBar시장강도_ValueChanged(Object sender, EventArgs e)
        {
            Object Value = (e as DevExpress.XtraEditors.Controls.ChangingEventArgs).NewValue;
            Object PrevValue = (e as DevExpress.XtraEditors.Controls.ChangingEventArgs).OldValue;
            if (Value == null) return;
            if (PrevValue == Value) return;
            // Integer division keeps only the tens, so a position of 57 gives a SPLIT_COUNT of 5
            // and any position from 0 to 9 gives 0.
            int numericUpDown = ((int)Value);
            _MODEL_RESULT_INFO.SPLIT_COUNT = numericUpDown / 10;
            // Writes the position back to the track bar before recalculating, so the control and
            // SPLIT_COUNT describe the same value when SetCalculatedSplitPrice runs.
            trackBar시장강도.Value = numericUpDown;
            SetCalculatedSplitPrice();
        }

        /// <summary>
        /// Handles the changing event, which fires while the cell is still being edited. Only the
        /// indexUse checkbox column is acted on, and every other column is ignored.
        /// </summary>
        private void gridView지표목록_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "indexUse")
            {
                GridView view = sender as GridView;
                bool _checked = (bool)e.Value;
                INDEX_INFO item = view.GetRow(e.RowHandle) as INDEX_INFO;
                // The check state is copied onto the bound INDEX_INFO row straight away, because
                // SetCalculatedSplitPrice reads the rows and would otherwise still see the old
                // state.
                item.indexUse = _checked;
                SetCalculatedSplitPrice();
            }
        }

        /// <summary>
        /// Turns the spin edit value into SPLIT_OFFSET with Utils.ATOL and recalculates. The
        /// value's text form is what gets converted, so a decimal spin value passes through its
        /// string representation first.
        /// </summary>
        private void numericUpDown분할가이격율_TextChanged(Object sender, EventArgs e)
        {
            Object PrevValue = (sender as DevExpress.XtraEditors.SpinEdit).OldEditValue;
            Object Value = (sender as DevExpress.XtraEditors.SpinEdit).EditValue;
            if (PrevValue == Value) return;
            _MODEL_RESULT_INFO.SPLIT_OFFSET = Utils.ATOL(Value.ToString());
            SetCalculatedSplitPrice();
        }

        /// <summary>
        /// Works like the split offset handler, but fills SPLIT_PAIR_OFFSET. Both handlers end in
        /// the same SetCalculatedSplitPrice call, so either edit updates the split price list.
        /// </summary>
        private void numericUpDown균등분할율_TextChanged(Object sender, EventArgs e)
        {
            Object PrevValue = (sender as DevExpress.XtraEditors.SpinEdit).OldEditValue;
            Object Value = (sender as DevExpress.XtraEditors.SpinEdit).EditValue;
            if (PrevValue == Value) return;
            _MODEL_RESULT_INFO.SPLIT_PAIR_OFFSET = Utils.ATOL(Value.ToString());
            SetCalculatedSplitPrice();
        }
        #endregion

        #region GRID EVENT-----------------------------------------------------------
        /// <summary>
        /// Colors cells by column. The sign column is keyed on arrow characters, and the rate and
        /// diff columns are keyed on the sign of their numeric value.
        /// </summary>
        private void bandedGridView기본정보_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {

            if (e.Column.FieldName == "sign")
            {
                string sign = Convert.ToString(e.CellValue);
                // Both arrow glyph styles count as up, so the same red color appears whichever
                // style the data uses. Any text that matches neither up nor down falls to the
                // neutral color.
                if (sign == "▲" || sign == "⬆")
                {
                    // The color is set only when it differs from the current one, so a row that is
                    // already styled is left as it is.
                    if (e.Appearance.ForeColor != Color.Red)
                        e.Appearance.ForeColor = Color.Red;
                }
                else if (sign == "▼" || sign == "⬇")
                {
                    if (e.Appearance.ForeColor != Color.Blue)
                        e.Appearance.ForeColor = Color.Blue;
                }
                else
                {
                    if (e.Appearance.ForeColor != Color.FromArgb(3559275))
                        e.Appearance.ForeColor = Color.FromArgb(3559275);
                }
                // This sets the border on the column's shared cell appearance rather than on this
                // one cell, so it covers every row of the sign column.
                e.Column.AppearanceCell.BorderColor = Color.Transparent;

            }
            else if (e.Column.FieldName == "rate" || e.Column.FieldName == "diff")
            {
                if (Convert.ToDouble(e.CellValue) > 0)
                {
                    e.Appearance.ForeColor = Color.Red;
                }
                else if (Convert.ToDouble(e.CellValue) < 0)
                {
                    e.Appearance.ForeColor = Color.Blue;
                }
                else
                {
                    e.Appearance.ForeColor = Color.FromArgb(3559275);
                }
            }
        }

        /// <summary>
        /// Hides zero values in the split price grid by giving them empty display text. The stored
        /// value stays unchanged, so sorting and calculations still see the zero.
        /// </summary>
        private void gridView분할가목록_CustomColumnDisplayText(Object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Value != null)
            {
                // The match is on the value's text, so only values whose string form is exactly
                // "0" are blanked.
                if (e.Value.ToString() == "0")
                {
                    e.DisplayText = string.Empty;
                }
            }
        }

        #endregion GRID EVENT------------------------------------------------------

        /// <summary>
        /// On load, attaches extra handlers to the track bar, the indicator grid and the two spin
        /// edits. From then on those handlers run on every change of these controls.
        /// </summary>
        private void Page_Content_Info_Load(object sender, EventArgs e)
        {
            trackBar시장강도.ValueChanged += new System.EventHandler(this.CAL시장강도_ValueChange);
            this.gridView지표목록.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.CAL지표목록_CellValueChange);
            numericUpDown분할가이격율.TextChanged += new System.EventHandler(this.CAL분할가이격율_TextChanged);
            numericUpDown균등분할율.TextChanged += new System.EventHandler(this.CAL균등분할율_TextChanged);
        }
        /// <summary>
        /// Shows or hides every series tagged "분할가정보", then calls AxisYViewChange for the stock
        /// series. The call comes after the visibility changes so it sees the new set of visible
        /// series.
        /// </summary>
        public void Visible주식일봉분할가(bool visible)
        {
            foreach (Series item in chartControl차트.Series)
            {
                // The tag is checked for null before ToString, because series without a tag are
                // mixed in with the tagged ones.
                if (item.Tag != null && item.Tag.ToString() == "분할가정보")
                {
                    item.Visible = visible;
                }
            }
            this.chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
        }
        /// <summary>
        /// Toggles only series whose name matches exactly, with no axis call afterward.
        /// </summary>
        public void Visible주가변곡점(bool visible)
        {

            foreach (Series item in chartControl차트.Series)
            {
                if (item.Name == "주가변곡점")
                {
                    item.Visible = visible;
                }
            }

        }
        /// <summary>
        /// Toggles the index series together with its inflection series, and also the secondary Y
        /// axis named Secondary_AxisY_Market. This keeps the axis hidden whenever the index lines
        /// are hidden.
        /// </summary>
        public void Visible지수변곡점(bool visible)
        {

            foreach (Series item in chartControl차트.Series)
            {
                if (item.Name == "지수" || item.Name == "지수변곡점")
                {
                    item.Visible = visible;
                }
            }
            XYDiagram d = (XYDiagram)chartControl차트.Diagram;
            // Maps the bool onto DefaultBoolean explicitly, because axis Visibility is a
            // three-state value.
            if (visible)
                d.SecondaryAxesY["Secondary_AxisY_Market"].Visibility = DevExpress.Utils.DefaultBoolean.True;
            else
                d.SecondaryAxesY["Secondary_AxisY_Market"].Visibility = DevExpress.Utils.DefaultBoolean.False;

        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {

        }

        private void simpleButton지표테이블폴딩버튼_Click(object sender, EventArgs e)
        {
            Fold_Unfold_SubIndex_SelectGrid();
        }

        /// <summary>
        /// Switches the first column of tableLayoutPanel14 between two states. One is a fixed 190
        /// pixel width with a left-arrow label, and the other is a zero percent share with a
        /// right-arrow label.
        /// </summary>
        private void Fold_Unfold_SubIndex_SelectGrid()
        {
            // The column's current SizeType acts as the only record of whether the panel is open,
            // so no separate flag has to stay in step with it.
            if (tableLayoutPanel14.ColumnStyles[0].SizeType == SizeType.Percent)
            {
                tableLayoutPanel14.ColumnStyles[0].SizeType = SizeType.Absolute;
                tableLayoutPanel14.ColumnStyles[0].Width = 190;
                simpleButton지표테이블폴딩버튼.Text = "\u2190";
            }
            else
            {
                tableLayoutPanel14.ColumnStyles[0].SizeType = SizeType.Percent;
                tableLayoutPanel14.ColumnStyles[0].Width = 0;
                simpleButton지표테이블폴딩버튼.Text = "\u2192";
            }
        }

        /// <summary>
        /// Shows or hides text annotations whose string tag contains "IfTrendLineAnglePoint",
        /// following the checkbox state.
        /// </summary>
        private void checkEdit각도설명_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit sdr = sender as DevExpress.XtraEditors.CheckEdit;

            string TAG_NAME = "IfTrendLineAnglePoint";

            // Copies the repository into an array first, so the loop runs over a fixed set of
            // annotations.
            Annotation[] aa = this.chartControl차트.AnnotationRepository.ToArray();

            foreach (var item in aa)
            {
                // The exact type comparison skips any annotation type derived from TextAnnotation,
                // and the tag must be a string before Contains is tried.
                if (item.GetType() == typeof(DevExpress.XtraCharts.TextAnnotation))
                {
                    if ((item as TextAnnotation).Tag != null)
                    {
                        if ((item as TextAnnotation).Tag.GetType() == typeof(string))
                        {
                            if (((item as TextAnnotation).Tag as string).Contains(TAG_NAME))
                            {
                                item.Visible = sdr.Checked;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows or hides every series whose name contains the given text. This handler and all the
        /// checkbox handlers below follow the same pattern and differ only in the substring.
        /// </summary>
        private void checkEdit기준각_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit sdr = sender as DevExpress.XtraEditors.CheckEdit;
            // Contains is a substring test, so one handler can match several series. For example
            // "level1" would also match a name such as "level10".
            ISeries[] series = chartControl차트.Series.Where(x => x.Name.Contains("levelStandAngleIfTrendLine")).ToArray();
            foreach (ISeries item in series) (item as Series).Visible = sdr.Checked;
            // AxisYViewChange is only called when at least one series matched, so a checkbox with
            // no matching series leaves the axes untouched.
            if (series.Length > 0) this.chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        private void checkEdit대체선_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit sdr = sender as DevExpress.XtraEditors.CheckEdit;
            ISeries[] series = chartControl차트.Series.Where(x => x.Name.Contains("InsteadStandAngleIfTrendLine")).ToArray();
            foreach (ISeries item in series) (item as Series).Visible = sdr.Checked;
            if (series.Length > 0) this.chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// Matches names containing "level01", which a name containing only "level1" does not
        /// match, so these two handlers toggle separate groups.
        /// </summary>
        private void checkEditLv01_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit sdr = sender as DevExpress.XtraEditors.CheckEdit;
            ISeries[] series = chartControl차트.Series.Where(x => x.Name.Contains("level01")).ToArray();
            foreach (ISeries item in series) (item as Series).Visible = sdr.Checked;
            if (series.Length > 0) this.chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        private void checkEditLv02_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit sdr = sender as DevExpress.XtraEditors.CheckEdit;
            ISeries[] series = chartControl차트.Series.Where(x => x.Name.Contains("level02")).ToArray();
            foreach (ISeries item in series) (item as Series).Visible = sdr.Checked;
            if (series.Length > 0) this.chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        private void checkEditLv03_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit sdr = sender as DevExpress.XtraEditors.CheckEdit;
            ISeries[] series = chartControl차트.Series.Where(x => x.Name.Contains("level03")).ToArray();
            foreach (ISeries item in series) (item as Series).Visible = sdr.Checked;
            if (series.Length > 0) this.chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        private void checkEditLv04_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit sdr = sender as DevExpress.XtraEditors.CheckEdit;
            ISeries[] series = chartControl차트.Series.Where(x => x.Name.Contains("level04")).ToArray();
            foreach (ISeries item in series) (item as Series).Visible = sdr.Checked;
            if (series.Length > 0) this.chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        private void checkEditLv1_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit sdr = sender as DevExpress.XtraEditors.CheckEdit;
            ISeries[] series = chartControl차트.Series.Where(x => x.Name.Contains("level1")).ToArray();
            foreach (ISeries item in series) (item as Series).Visible = sdr.Checked;
            if (series.Length > 0) this.chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        private void checkEditLv2_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit sdr = sender as DevExpress.XtraEditors.CheckEdit;
            ISeries[] series = chartControl차트.Series.Where(x => x.Name.Contains("level2")).ToArray();
            foreach (ISeries item in series) (item as Series).Visible = sdr.Checked;
            if (series.Length > 0) this.chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        private void checkEditLv3_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit sdr = sender as DevExpress.XtraEditors.CheckEdit;
            ISeries[] series = chartControl차트.Series.Where(x => x.Name.Contains("level3")).ToArray();
            foreach (ISeries item in series) (item as Series).Visible = sdr.Checked;
            if (series.Length > 0) this.chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        private void checkEditLv40_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit sdr = sender as DevExpress.XtraEditors.CheckEdit;
            ISeries[] series = chartControl차트.Series.Where(x => x.Name.Contains("level40")).ToArray();
            foreach (ISeries item in series) (item as Series).Visible = sdr.Checked;
            if (series.Length > 0) this.chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// The size groups are picked by the P_BIG, P_MID and P_SMA name parts, in the same way as
        /// the level handlers.
        /// </summary>
        private void checkEdit대_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit sdr = sender as DevExpress.XtraEditors.CheckEdit;
            ISeries[] series = chartControl차트.Series.Where(x => x.Name.Contains("P_BIG")).ToArray();
            foreach (ISeries item in series) (item as Series).Visible = sdr.Checked;
            if (series.Length > 0) this.chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        private void checkEdit중_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit sdr = sender as DevExpress.XtraEditors.CheckEdit;
            ISeries[] series = chartControl차트.Series.Where(x => x.Name.Contains("P_MID")).ToArray();
            foreach (ISeries item in series) (item as Series).Visible = sdr.Checked;
            if (series.Length > 0) this.chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        private void checkEdit소_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit sdr = sender as DevExpress.XtraEditors.CheckEdit;
            ISeries[] series = chartControl차트.Series.Where(x => x.Name.Contains("P_SMA")).ToArray();
            foreach (ISeries item in series) (item as Series).Visible = sdr.Checked;
            if (series.Length > 0) this.chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// The day groups are matched by the text D5 through D240, so a series is toggled by every
        /// handler whose text appears anywhere in its name.
        /// </summary>
        private void checkEditD5_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit sdr = sender as DevExpress.XtraEditors.CheckEdit;
            ISeries[] series = chartControl차트.Series.Where(x => x.Name.Contains("D5")).ToArray();
            foreach (ISeries item in series) (item as Series).Visible = sdr.Checked;
            if (series.Length > 0) this.chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
        }
        private void checkEditD10_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit sdr = sender as DevExpress.XtraEditors.CheckEdit;
            ISeries[] series = chartControl차트.Series.Where(x => x.Name.Contains("D10")).ToArray();
            foreach (ISeries item in series) (item as Series).Visible = sdr.Checked;
            if (series.Length > 0) this.chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
        }
        private void checkEditD20_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit sdr = sender as DevExpress.XtraEditors.CheckEdit;
            ISeries[] series = chartControl차트.Series.Where(x => x.Name.Contains("D20")).ToArray();
            foreach (ISeries item in series) (item as Series).Visible = sdr.Checked;
            if (series.Length > 0) this.chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
        }
        private void checkEditD60_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit sdr = sender as DevExpress.XtraEditors.CheckEdit;
            ISeries[] series = chartControl차트.Series.Where(x => x.Name.Contains("D60")).ToArray();
            foreach (ISeries item in series) (item as Series).Visible = sdr.Checked;
            if (series.Length > 0) this.chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
        }
        private void checkEditD120_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit sdr = sender as DevExpress.XtraEditors.CheckEdit;
            ISeries[] series = chartControl차트.Series.Where(x => x.Name.Contains("D120")).ToArray();
            foreach (ISeries item in series) (item as Series).Visible = sdr.Checked;
            if (series.Length > 0) this.chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
        }
        private void checkEditD240_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit sdr = sender as DevExpress.XtraEditors.CheckEdit;
            ISeries[] series = chartControl차트.Series.Where(x => x.Name.Contains("D240")).ToArray();
            foreach (ISeries item in series) (item as Series).Visible = sdr.Checked;
            if (series.Length > 0)this.chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// Opens the pick dialog after the user confirms a message box. The confirmation appears
        /// for every user, but the dialog only opens when the user confirms and
        /// Connector_BP.IsMaster is true.
        /// </summary>
        private void simpleButtonPick_Click(object sender, EventArgs e)
        {
            if (Utils.MessageBoxShow("이화면은 일반유저는 보이지않고 최고관리자만 조작가능합니다." , new DialogResult[] { System.Windows.Forms.DialogResult.OK, System.Windows.Forms.DialogResult.Cancel })== System.Windows.Forms.DialogResult.OK)
            {
                // The master check comes after the prompt, so a non-master who presses OK gets no
                // dialog and no further message.
                if (!Connector_BP.IsMaster) return;
                // The current price is the close of the first default info row, and nothing opens
                // while that list is empty.
                if (!gridDefaultInfos.Any()) return;
                double currentPrice = gridDefaultInfos.First().close;
                // The dialog receives the code, the code name and the price taken above.
                // ShowDialog is modal, so this handler returns only after the dialog closes.
                Dialog_Pick dialog = new Dialog_Pick(_MODEL_CODE_INFO.CODE, _MODEL_CODE_INFO.CODENAME, currentPrice);
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Disposes the designer component container on explicit disposal, then lets UserControl
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
