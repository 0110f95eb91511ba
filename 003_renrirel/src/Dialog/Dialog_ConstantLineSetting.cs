/*
 * Edits the settings of one chart constant line and applies each change at once to both the model
 * and its constantLine chart object. The constructor fills the controls from the model, and
 * setting those controls fires the same handlers the user triggers. While the magnet option is on,
 * the line value comes from a chosen field of the last series point instead of the read-only text
 * box. The title text is rebuilt by getConstantLineTitleText whenever the value, magnet type or
 * display options change. Both confirm buttons and Escape only close the dialog, because nothing
 * is left pending.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using renrirel.Model;

namespace renrirel.Dialog
{
    public partial class Dialog_ConstantLineSetting : XtraForm
    {
        Main _Main { get; set; }
        /// <summary>
        /// The model shared by every handler; each handler writes both a model field and the
        /// matching constantLine property.
        /// </summary>
        MODEL_ConstantLine _Model { get; set; }
        /// <summary>
        /// Supplies the magnet and percent values: Values[0] low, [1] high, [2] open and [3] close,
        /// as the switches below map them.
        /// </summary>
        private SeriesPoint _lastPoint { get; set; }

        public Dialog_ConstantLineSetting(Main _Main, MODEL_ConstantLine model, bool defaultPane, SeriesPoint lastPoint, string dateFormat)
        {
            InitializeComponent();

            this._Main = _Main;
            this._Model = model;
            this._lastPoint = lastPoint;

            //초기화
            if (model == null) return;
            // Doubles are shown rounded to two places, so 1234.5678 becomes 1234.57; ints and
            // other types, such as the string stored for non-Y-axis lines, are shown as is.
            if (model.currentValue.GetType() == typeof(double))
                txtCurrentValue.Text = Math.Round((double)model.currentValue, 2).ToString();
            else if (model.currentValue.GetType() == typeof(int))
                txtCurrentValue.Text = model.currentValue.ToString();
            else
                txtCurrentValue.Text = model.currentValue.ToString();

            // 디폴트가 아닌 보조지표 패널은 자석기능을 사용하지 않는다. (디폴트 패널을 기준으로 하는 것이 디폴트 패널과 같이 움직임을 가질 수 있기 때문에)
            // Y축을 기준으로 하지 않는 패널은 선 설정이 무조건 수치가 들어가는 걸로 설정해야된다.
            if (!defaultPane || !model.isAxisY)
            {
                // This is written before chkMagnet.Checked is set, so the checkbox and its handler
                // see the disabled state.
                model.magnet = false;
                chkMagnet.Enabled = false;
            }

            if (!model.isAxisY)
                chkValuePercentShowing.Enabled = false;

            chkMagnet.Checked = model.magnet;
            // The explicit call sets the ReadOnly states even when Checked already held this value
            // and no event fired. lueMagnetType has no value yet, so no price is fetched here.
            chkMagnet_CheckedChanged(chkMagnet, null);

            setLookUpEdit(lueMagnetType, MODEL_ConstantLine.magnetTypeToDictionary());
            // Setting this fires lueMagnetType_EditValueChanged, which pulls the last point's
            // price into the text box and line when magnet is on.
            lueMagnetType.EditValue = model.magnetType;

            // Each assignment can fire its handler, which writes the same value back and may
            // rebuild the title.
            chkLocationTop.Checked = model.valueTextLocationTop;
            chkLocationLeft.Checked = model.valueTextLocationLeft;
            chkValueShowing.Checked = model.valueTextShowing;
            chkValuePercentShowing.Checked = model.valuePercentTextShowing;

            colorEditLineColor.EditValue = model.color;
            var tickness = new Dictionary<string, int>();
            tickness.Add("1pt", 1);
            tickness.Add("2pt", 2);
            tickness.Add("3pt", 3);
            tickness.Add("4pt", 4);
            tickness.Add("5pt", 5);
            tickness.Add("6pt", 6);
            tickness.Add("7pt", 7);
            // The thickness values 1 to 7 must match model.thickness exactly, or the lookup shows
            // nothing selected.
            setLookUpEdit(lueThickness, tickness);
            lueThickness.EditValue = model.thickness;

            var dashStyle = new Dictionary<string, DashStyle>();
            dashStyle.Add("- - - - - -", DashStyle.Dash);
            dashStyle.Add("ㅡ•ㅡ•", DashStyle.DashDot);
            dashStyle.Add("ㅡ••ㅡ••", DashStyle.DashDotDot);
            dashStyle.Add("••••••", DashStyle.Dot);
            dashStyle.Add("—————", DashStyle.Solid);
            setLookUpEdit(lueDashType, dashStyle);
            lueDashType.EditValue = model.dashType;

        }

        /// <summary>
        /// The datasource is expected to be a dictionary, so each row is a KeyValuePair. Key is the
        /// visible text and Value is the hidden column returned as EditValue.
        /// </summary>
        private void setLookUpEdit(LookUpEdit lookUpEdit, object datasource)
        {
            lookUpEdit.Properties.DataSource = datasource;
            lookUpEdit.Properties.DisplayMember = "Key";
            lookUpEdit.Properties.ValueMember = "Value";
            lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Key", "", 0));
            lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Value", "", 30));
            lookUpEdit.Properties.Columns[lookUpEdit.Properties.ValueMember].Visible = false;
            lookUpEdit.Properties.ShowHeader = false;
        }

        private void chkMagnet_CheckedChanged(object sender, EventArgs e)
        {
            bool activated = (sender as CheckEdit).Checked;
            // With magnet on, the value must come from the series point, so typing is blocked and
            // the type list is opened instead.
            txtCurrentValue.ReadOnly = activated;
            lueMagnetType.ReadOnly = !activated;
            _Model.magnet = activated;

            // Re-running the type handler refreshes the value and title for the new magnet state.
            // Its EditValue stays null during construction until the lookup is bound.
            if (lueMagnetType.EditValue != null)
                lueMagnetType_EditValueChanged(lueMagnetType, null);
        }

        private void lueMagnetType_EditValueChanged(object sender, EventArgs e)
        {
            // The type is stored even when magnet is off, so it takes effect when magnet is
            // switched on later.
            _Model.magnetType = (MODEL_ConstantLine.MAGNET_TYPE)(sender as LookUpEdit).EditValue;
            if (!_Model.magnet) return;

            double value = 0.0;

            switch (_Model.magnetType)
            {
                case MODEL_ConstantLine.MAGNET_TYPE.CLOSE:
                    value = _lastPoint.Values[3];
                    break;
                case MODEL_ConstantLine.MAGNET_TYPE.OPEN:
                    value = _lastPoint.Values[2];
                    break;
                case MODEL_ConstantLine.MAGNET_TYPE.HIGH:
                    value = _lastPoint.Values[1];
                    break;
                case MODEL_ConstantLine.MAGNET_TYPE.LOW:
                    value = _lastPoint.Values[0];
                    break;
            }

            // The value is rounded before it goes to the text box, model and axis, so all three
            // agree; for example, a close of 52.345 becomes 52.34 or 52.35 under Math.Round's
            // banker's rounding.
            value = Math.Round(value, 2);
            txtCurrentValue.Text = value.ToString();
            _Model.currentValue = value;
            _Model.constantLine.AxisValue = value;

            _Model.constantLine.Title.Text = getConstantLineTitleText();
        }

        private void chkLocationTop_EditValueChanged(object sender, EventArgs e)
        {
            _Model.valueTextLocationTop = (sender as CheckEdit).Checked;
            _Model.constantLine.Title.ShowBelowLine = _Model.valueTextLocationTop;
        }

        private void chkLocationLeft_CheckedChanged(object sender, EventArgs e)
        {
            _Model.valueTextLocationLeft = (sender as CheckEdit).Checked;
            _Model.constantLine.Title.Alignment = _Model.valueTextLocationLeft ?
            ConstantLineTitleAlignment.Near : ConstantLineTitleAlignment.Far;
        }

        private void chkValueShowing_CheckedChanged(object sender, EventArgs e)
        {
            _Model.valueTextShowing = (sender as CheckEdit).Checked;
            _Model.constantLine.Title.Text = getConstantLineTitleText();
        }

        private void chkValuePercentShowing_CheckedChanged(object sender, EventArgs e)
        {
            _Model.valuePercentTextShowing = (sender as CheckEdit).Checked;
            _Model.constantLine.Title.Text = getConstantLineTitleText();
        }

        private void colorEditLineColor_EditValueChanged(object sender, EventArgs e)
        {
            _Model.color = (Color)(sender as ColorEdit).EditValue;
            _Model.constantLine.Color = _Model.color;
            _Model.constantLine.Title.TextColor = _Model.color;
        }

        private void lueThickness_EditValueChanged(object sender, EventArgs e)
        {
            _Model.thickness = (int)(sender as LookUpEdit).EditValue;
            _Model.constantLine.LineStyle.Thickness = _Model.thickness;
        }

        private void lueDashType_EditValueChanged(object sender, EventArgs e)
        {
            _Model.dashType = (DashStyle)(sender as LookUpEdit).EditValue;
            _Model.constantLine.LineStyle.DashStyle = _Model.dashType;
        }

        /// <summary>
        /// Builds the value text and/or a percent suffix. When value text is off, only the suffix
        /// is returned, with its leading space.
        /// </summary>
        public string getConstantLineTitleText()
        {
            string retText = string.Empty;
            if (_Model.valueTextShowing)
                retText = _Model.currentValue.ToString();

            if (_Model.valuePercentTextShowing)
            {
                var open = _lastPoint.Values[2];
                var magnetValue = 0.0;

                // The magnet field is used when magnet is on or when currentValue is not numeric;
                // otherwise the parsed currentValue is the base.
                if (_Model.magnet || !double.TryParse(Convert.ToString(_Model.currentValue), out magnetValue))
                switch (_Model.magnetType)
                {
                    case MODEL_ConstantLine.MAGNET_TYPE.CLOSE:
                        magnetValue = _lastPoint.Values[3];
                        break;
                    case MODEL_ConstantLine.MAGNET_TYPE.OPEN:
                        magnetValue = _lastPoint.Values[2];
                        break;
                    case MODEL_ConstantLine.MAGNET_TYPE.HIGH:
                        magnetValue = _lastPoint.Values[1];
                        break;
                    case MODEL_ConstantLine.MAGNET_TYPE.LOW:
                        magnetValue = _lastPoint.Values[0];
                        break;
                }
                // Open relative to the base: open 100 and base 80 give (100 - 80) / 80 * 100 = 25,
                // appended as " (25%)".
                var percent = Math.Round((open - magnetValue) / magnetValue * 100, 2);
                retText += string.Format(" ({0}%)", percent);
            }

            return retText;
        }

        private void txtCurrentValue_Leave(object sender, EventArgs e)
        {
            var txt = (sender as TextEdit).Text;
            // Y-axis lines need a number, and text that does not parse leaves the model and line
            // unchanged. Other axes store the raw string as the axis value.
            if (_Model.isAxisY)
            {
                double value;
                if (double.TryParse(txt, out value))
                {
                    _Model.currentValue = value;
                    _Model.constantLine.AxisValue = value;
                    _Model.constantLine.Title.Text = getConstantLineTitleText();
                }
            }
            else
            {
                _Model.currentValue = txt;
                _Model.constantLine.AxisValue = txt;
                _Model.constantLine.Title.Text = getConstantLineTitleText();
            }
        }

        /// <summary>
        /// Both confirm buttons use this handler. All edits were already applied live, so closing
        /// is all that remains.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void colorEditLineColor_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // The text is blanked so that only the swatch painted in colorEditLineColor_Paint
            // shows in the editor.
            e.DisplayText = "";
        }

        private void colorEditLineColor_Paint(object sender, PaintEventArgs e)
        {
            var colorEditor = sender as ColorEdit;
            System.Drawing.Rectangle bounds = colorEditor.GetViewInfo().ContentRect;

            // The black border is inset 1px from the content area. The fill is inset one more
            // pixel on the top and left, so it sits inside the border lines.
            bounds = new Rectangle(bounds.X + 1, bounds.Y + 1, bounds.Width - 2, bounds.Height - 2);
            e.Graphics.DrawRectangle(Pens.Black, bounds);

            bounds = new Rectangle(bounds.X + 1, bounds.Y + 1, bounds.Width - 1, bounds.Height - 1);
            using (var brush = new SolidBrush(colorEditor.Color))
            {
                e.Graphics.FillRectangle(brush, bounds);
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape with no modifier keys closes the dialog. Returning true marks the key as
            // handled, so the base class does not process it.
            if (Control.ModifierKeys == 0 && keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }
    }
}
