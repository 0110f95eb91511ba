/*
 * Builds one label and text box per numeric parameter of the indicator and keeps the text boxes by
 * parameter key. On save, the parsed values and both colours are written back into the same
 * indicator object the caller passed in, so the caller sees them without any return value.
 * ShowDialog returns only an edited custom name. Drawn strips are recoloured by comparing each one
 * with the bull colour held before the change. The default is written to the indicator file only
 * when the save box is ticked.
 */
using DevExpress.XtraCharts;
using renrirel.Connect;
using renrirel.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace renrirel.Dialog
{
    /// <summary>
    /// Settings of a bull/bear indicator (the sibling of Dialog_ChartSetting for the
    /// MODEL_SubIndicatorBullBear indicators): its parameters and its bull and bear colours,
    /// applied to the indicator it is given and, when asked, kept as the default in the indicator
    /// file. The strips already drawn, when given, take the new colours at once.
    /// </summary>
    public class Dialog_BullBearSetting : DevExpress.XtraEditors.XtraForm
    {
        Main _Main { get; set; }
        MODEL_SubIndicatorBullBear.Indicator indicator { get; set; }
        string _indicatorConfigureFileName { get; set; }
        StripCollection strips { get; set; }
        /// <summary>
        /// Holds only the int and double parameters, the same ones btnSave_Click reads back.
        /// </summary>
        readonly Dictionary<string, DevExpress.XtraEditors.TextEdit> parameterEdits = new Dictionary<string, DevExpress.XtraEditors.TextEdit>();

        public Dialog_BullBearSetting(Main _Main, string stockName, MODEL_SubIndicatorBullBear.Indicator indicator, string fileName, StripCollection strips = null)
        {
            InitializeComponent();

            this._Main = _Main;
            this.indicator = indicator;
            this._indicatorConfigureFileName = fileName;
            this.strips = strips;

            txtStockName.Text = stockName;
            // Built-in indicators show their description, read-only; custom ones their own name,
            // which can be edited and is what ShowDialog returns.
            if (string.IsNullOrEmpty(indicator.customIndicatorName))
                txtIndicatorName.Text = indicator.indicatorName;
            else
            {
                txtIndicatorName.Text = indicator.customIndicatorName;
                txtIndicatorName.ReadOnly = false;
            }

            int row = 0;
            foreach (var item in indicator.parameters)
            {
                // Parameters of any other type get no row and are never changed by this dialog.
                if (!(item.Value is int || item.Value is double)) continue;
                var label = new DevExpress.XtraEditors.LabelControl { Text = item.Key, Dock = DockStyle.Fill };
                var edit = new DevExpress.XtraEditors.TextEdit { Text = item.Value.ToString(), Dock = DockStyle.Fill };
                // Each shown parameter adds a fixed 28-pixel row. With two numeric parameters, row
                // ends at 2 and RowCount becomes 2.
                tpAttributes.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
                tpAttributes.Controls.Add(label, 0, row);
                tpAttributes.Controls.Add(edit, 1, row);
                parameterEdits[item.Key] = edit;
                row++;
            }
            tpAttributes.RowCount = row;

            colorEditBull.EditValue = indicator.bullColor;
            colorEditBear.EditValue = indicator.bearColor;
        }

        public new string ShowDialog()
        {
            base.ShowDialog();

            // The name is read after the dialog closes, whether it was applied or just closed. An
            // empty string means no new name: the indicator is built-in (read-only box) or the
            // custom name was left blank.
            return !txtIndicatorName.ReadOnly && !string.IsNullOrEmpty(txtIndicatorName.Text.Trim()) ?
                    txtIndicatorName.Text.Trim() :
                    string.Empty;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A value that does not parse, or an int that is not above zero, keeps the old value.
            foreach (var pair in parameterEdits)
            {
                string text = pair.Value.Text.Trim();
                // The type already stored decides the parse. An int parameter given "0", "-3" or
                // "abc" keeps its old value, while a double parameter takes any value that parses,
                // zero and negatives included.
                if (indicator.parameters[pair.Key] is int)
                {
                    if (int.TryParse(text, out int i) && i > 0) indicator.parameters[pair.Key] = i;
                }
                else if (double.TryParse(text, out double d))
                    indicator.parameters[pair.Key] = d;
            }

            // Taken before the colours change so strips can be told apart. A strip matching the
            // old bull colour takes the new bull colour, and every other strip takes the new bear
            // colour.
            Color oldBull = indicator.bullColor;
            if (colorEditBull.EditValue is Color bull) indicator.bullColor = bull;
            if (colorEditBear.EditValue is Color bear) indicator.bearColor = bear;

            if (strips != null)
                foreach (Strip strip in strips)
                    strip.Color = strip.Color == oldBull ? indicator.bullColor : indicator.bearColor;

            // Without the tick, the changes stay only in the indicator object and the strips.
            if (chkSaveData.Checked)
                MODEL_SubIndicatorConfigure.putDefaultBullBearIndicator(Connector_BP.ID, indicator, _indicatorConfigureFileName);

            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtStockName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtIndicatorName;
        private TableLayoutPanel tpAttributes;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ColorEdit colorEditBull;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ColorEdit colorEditBear;
        private DevExpress.XtraEditors.CheckEdit chkSaveData;
        private Button btnSave;
        private Button btnClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtStockName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtIndicatorName = new DevExpress.XtraEditors.TextEdit();
            this.tpAttributes = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.colorEditBull = new DevExpress.XtraEditors.ColorEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.colorEditBear = new DevExpress.XtraEditors.ColorEdit();
            this.chkSaveData = new DevExpress.XtraEditors.CheckEdit();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "종목";
            // 
            // txtStockName
            // 
            this.txtStockName.Location = new System.Drawing.Point(90, 12);
            this.txtStockName.Name = "txtStockName";
            this.txtStockName.ReadOnly = true;
            this.txtStockName.Size = new System.Drawing.Size(180, 22);
            this.txtStockName.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 43);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "지표명";
            // 
            // txtIndicatorName
            // 
            this.txtIndicatorName.Location = new System.Drawing.Point(90, 40);
            this.txtIndicatorName.Name = "txtIndicatorName";
            this.txtIndicatorName.ReadOnly = true;
            this.txtIndicatorName.Size = new System.Drawing.Size(180, 22);
            this.txtIndicatorName.TabIndex = 1;
            // 
            // tpAttributes
            // 
            this.tpAttributes.ColumnCount = 2;
            this.tpAttributes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tpAttributes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpAttributes.Location = new System.Drawing.Point(12, 70);
            this.tpAttributes.Name = "tpAttributes";
            this.tpAttributes.Size = new System.Drawing.Size(258, 60);
            this.tpAttributes.TabIndex = 2;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 141);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "과매수 색";
            // 
            // colorEditBull
            // 
            this.colorEditBull.Location = new System.Drawing.Point(90, 138);
            this.colorEditBull.Name = "colorEditBull";
            this.colorEditBull.Size = new System.Drawing.Size(180, 22);
            this.colorEditBull.TabIndex = 3;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 169);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "과매도 색";
            // 
            // colorEditBear
            // 
            this.colorEditBear.Location = new System.Drawing.Point(90, 166);
            this.colorEditBear.Name = "colorEditBear";
            this.colorEditBear.Size = new System.Drawing.Size(180, 22);
            this.colorEditBear.TabIndex = 4;
            // 
            // chkSaveData
            // 
            this.chkSaveData.Location = new System.Drawing.Point(12, 196);
            this.chkSaveData.Name = "chkSaveData";
            this.chkSaveData.Properties.Caption = "기본값으로 저장";
            this.chkSaveData.Size = new System.Drawing.Size(160, 20);
            this.chkSaveData.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(110, 226);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 26);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "적용";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(195, 226);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 26);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "닫기";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // Dialog_BullBearSetting
            // 
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtStockName);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtIndicatorName);
            this.Controls.Add(this.tpAttributes);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.colorEditBull);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.colorEditBear);
            this.Controls.Add(this.chkSaveData);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_BullBearSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "지표 설정";
            this.ResumeLayout(false);
        }
    }
}
