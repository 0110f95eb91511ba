/*
 * Lets the user edit one trend line on a DevExpress chart: its two anchor points, magnet snapping,
 * left and right extensions, value text, and the line's color, thickness and dash style. Each
 * editor's change handler writes straight into the shared MODEL_TrendLine and its two-point line
 * series, so changes show on the chart as they are made. Anchor and extension edits end in
 * drawExpandLine, which has the model redraw its extensions against the price series and then
 * refreshes the chart. Magnet snapping finds the price series point with the same argument string
 * and copies its low, high, open or close value into the anchor.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;
using renrirel.Model;
using renrirel.Structs;

namespace renrirel.Dialog
{
    public partial class Dialog_TrendLineSetting : XtraForm
    {
        private XtraTabControl xtcTabMain;
        private XtraTabPage xTabLineSetting;
        private Button btnSave;
        private GroupControl groupControl1;
        private TextEdit txtFirstValue;
        private Label label2;
        private LookUpEdit lueFirstMagnetType;
        private Label label1;
        private CheckEdit chkFirstMagnet;
        private XtraTabPage xTabColor;
        private Button btnClose;
        private ColorEdit colorEditLineColor;
        private Label label7;
        private Label label13;
        private Label label14;
        private LookUpEdit lueDashType;
        private LookUpEdit lueThickness;
        private GroupControl groupControl2;
        private TextEdit txtSecondValue;
        private Label label3;
        private LookUpEdit lueSecondMagnetType;
        private Label label4;
        private CheckEdit chkSecondMagnet;
        private GroupControl groupControl4;
        private CheckEdit chkTextShowing;
        private GroupControl groupControl3;
        private CheckEdit chkExpandRight;
        private CheckEdit chkExpandLeft;
        private DateEdit dteSecondArgument;
        private DateEdit dteFirstArgument;
        private RadioButton rdoPrice;
        private RadioButton rdoDegree;
        private RadioButton rdoAll;
        private Main _Main { get; set; }
        /// <summary>
        /// The trend line being edited, shared with the chart. Index 0 of its series' points is the
        /// first anchor and index 1 is the second, matching the model's first and second fields.
        /// </summary>
        private MODEL_TrendLine _Model { get; set; }
        private ICanReceive_YOAData _rFoldInfo { get; set; }
        private ChartControl _chartControl { get; set; }
        /// <summary>
        /// The chart's price series, not the trend line's own series. setMagnetPoint searches it
        /// for candles, and drawExpandLine passes it to the model.
        /// </summary>
        private Series _Series { get; set; }

        /// <summary>
        /// The handlers are wired in InitializeComponent, so the value assignments below run
        /// through the same handlers that a user's edit would.
        /// </summary>
        public Dialog_TrendLineSetting(Main _Main, MODEL_TrendLine model, ICanReceive_YOAData rFoldInfo, ChartControl chartControl, Series series)
        {
            InitializeComponent();
            this._Main = _Main;
            this._Model = model;
            this._rFoldInfo = rFoldInfo;
            this._chartControl = chartControl;
            this._Series = series;

            // The lookups are filled before their EditValue is assigned, because a lookup value is
            // resolved against its data source.
            this.setLookUpEdit(this.lueFirstMagnetType, MODEL_TrendLine.magnetTypeToDictionary());
            this.setLookUpEdit(this.lueSecondMagnetType, MODEL_TrendLine.magnetTypeToDictionary());

            dteFirstArgument.EditValue = model.first.argument;
            txtFirstValue.Text = model.first.value.ToString();
            chkFirstMagnet.Checked = model.first.magnet;
            // CheckedChanged is raised only when Checked actually changes. The explicit call makes
            // the magnet-type lookup's ReadOnly state match the model even when the stored flag
            // equals the control's default. The magnet type is still the model's own value at this
            // point, so any snap uses it.
            this.chkFirstMagnet_CheckedChanged(this.chkFirstMagnet, null);
            lueFirstMagnetType.EditValue = model.first.magnetType;

            dteSecondArgument.EditValue = model.second.argument;
            txtSecondValue.Text = model.second.value.ToString();
            chkSecondMagnet.Checked = model.second.magnet;
            this.chkSecondMagnet_CheckedChanged(this.chkSecondMagnet, null);
            lueSecondMagnetType.EditValue = model.second.magnetType;

            chkExpandLeft.Checked = model.expandLeft;
            chkExpandRight.Checked = model.expandRight;
            chkTextShowing.Checked = model.textShowing;
            this.chkTextShowing_CheckedChanged(this.chkTextShowing, null);

            // Checking a radio button runs the shared rdoAll_CheckedChanged. A textShowType
            // outside these three cases leaves no button checked.
            switch (model.textShowType)
            {
                case MODEL_TrendLine.VALUE_SHOW_TYPE.ALL: rdoAll.Checked = true; break;
                case MODEL_TrendLine.VALUE_SHOW_TYPE.DEGREE: rdoDegree.Checked = true; break;
                case MODEL_TrendLine.VALUE_SHOW_TYPE.PRICE: rdoPrice.Checked = true; break;
            }

            this.colorEditLineColor.EditValue = model.color;

            // The lookup displays "1pt" to "7pt" and stores the int 1 to 7, which
            // lueThickness_EditValueChanged unboxes as an int.
            var thickness = new System.Collections.Generic.Dictionary<string, int>();
            thickness.Add("1pt", 1);
            thickness.Add("2pt", 2);
            thickness.Add("3pt", 3);
            thickness.Add("4pt", 4);
            thickness.Add("5pt", 5);
            thickness.Add("6pt", 6);
            thickness.Add("7pt", 7);
            this.setLookUpEdit(this.lueThickness, thickness);
            this.lueThickness.EditValue = model.thickness;

            // The keys are visual samples of each pattern, and the values are the DashStyle that
            // is applied to the line.
            var DashType = new System.Collections.Generic.Dictionary<string, DashStyle>();
            DashType.Add("- - - - - -", DashStyle.Dash);
            DashType.Add("ㅡ•ㅡ•", DashStyle.DashDot);
            DashType.Add("ㅡ••ㅡ••", DashStyle.DashDotDot);
            DashType.Add("••••••", DashStyle.Dot);
            DashType.Add("—————", DashStyle.Solid);

            this.setLookUpEdit(this.lueDashType, DashType);

            this.lueDashType.EditValue = model.dashType;
        }

        /// <summary>
        /// Binds a Dictionary so that each KeyValuePair's Key is displayed and its Value becomes
        /// EditValue. The Value column is hidden and the header is turned off. Columns are added
        /// rather than replaced, so each editor is set up once, in the constructor.
        /// </summary>
        private void setLookUpEdit(DevExpress.XtraEditors.LookUpEdit lookUpEdit, object datasource)
        {
            lookUpEdit.Properties.DataSource = datasource;
            lookUpEdit.Properties.DisplayMember = "Key";
            lookUpEdit.Properties.ValueMember = "Value";

            lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Key", "", 0));
            lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Value", "", 30));
            lookUpEdit.Properties.Columns[lookUpEdit.Properties.ValueMember].Visible = false;
            lookUpEdit.Properties.ShowHeader = false;
        }
        #region 일자/가격
        private void dteFirstArgument_EditValueChanged(object sender, EventArgs e)
        {
            // A cleared (null) date is ignored. The text form of the date becomes the point argument, and
            // setMagnetPoint later matches candles by that same string.
            if ((sender as DateEdit).EditValue == null) return;
            string argument = ((sender as DateEdit).EditValue).ToString();

            this._Model.first.argument = argument;
            // The chart point is updated alongside the model so that the line moves without being
            // rebuilt.
            this._Model.series.Points[0].Argument = argument;
            _Model.refreshAnnotation();
            this.drawExpandLine();
        }

        /// <summary>
        /// The value is committed only when focus leaves the box, not on each keystroke. Text that
        /// does not parse is ignored and the model keeps its old value. Parsing uses the current
        /// culture with thousands separators allowed, so under en-US "12,345" becomes 12345.
        /// </summary>
        private void txtFirstValue_Leave(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(txtFirstValue.Text.Trim(), out value))
            {
                this._Model.first.value = value;
                this._Model.series.Points[0].Values[0] = value;
                _Model.refreshAnnotation();

                this.drawExpandLine();
            }
        }

        private void lueFirstMagnetType_EditValueChanged(object sender, EventArgs e)
        {
            // While magnet is off, the lookup is read-only and a programmatic change to it is not
            // copied into the model.
            if (this.chkFirstMagnet.Checked == false) return;

            this._Model.first.magnetType = (MODEL_TrendLine.MAGNET_TYPE)(sender as LookUpEdit).EditValue;

            this.setMagnetPoint(this._Model.first);

            // The snapped value is pushed to the chart point and the text box. Setting Text
            // directly does not raise Leave, so txtFirstValue_Leave does not run again here.
            this._Model.series.Points[0].Values[0] = this._Model.first.value;

            this.txtFirstValue.Text = this._Model.first.value.ToString();

            this.drawExpandLine();
        }

        /// <summary>
        /// Turning magnet on snaps at once, using the current magnet type. Turning it off only
        /// locks the type lookup and leaves the current value where it is.
        /// </summary>
        private void chkFirstMagnet_CheckedChanged(object sender, EventArgs e)
        {
            this._Model.first.magnet = (sender as CheckEdit).Checked;

            if (this._Model.first.magnet)
            {
                this.lueFirstMagnetType.ReadOnly = false;

                this.setMagnetPoint(this._Model.first);

                this._Model.series.Points[0].Values[0] = this._Model.first.value;

                this.txtFirstValue.Text = this._Model.first.value.ToString();

                this.drawExpandLine();
            }
            else
                this.lueFirstMagnetType.ReadOnly = true;
        }

        /// <summary>
        /// Mirrors dteFirstArgument_EditValueChanged for the second anchor, which is chart point
        /// index 1.
        /// </summary>
        private void dteSecondArgument_EditValueChanged(object sender, EventArgs e)
        {
            if ((sender as DateEdit).EditValue == null) return;
            string argument = ((sender as DateEdit).EditValue).ToString();

            this._Model.second.argument = argument;
            this._Model.series.Points[1].Argument = argument;
            _Model.refreshAnnotation();
            this.drawExpandLine();
        }
        private void txtSecondValue_Leave(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(txtSecondValue.Text.Trim(), out value))
            {
                this._Model.second.value = value;
                this._Model.series.Points[1].Values[0] = value;
                _Model.refreshAnnotation();
                this.drawExpandLine();
            }
        }
        /// <summary>
        /// Mirrors chkFirstMagnet_CheckedChanged for the second anchor.
        /// </summary>
        private void chkSecondMagnet_CheckedChanged(object sender, EventArgs e)
        {
            this._Model.second.magnet = (sender as CheckEdit).Checked;
            if (this._Model.second.magnet)
            {
                this.lueSecondMagnetType.ReadOnly = false;

                this.setMagnetPoint(this._Model.second);

                this._Model.series.Points[1].Values[0] = this._Model.second.value;

                this.txtSecondValue.Text = this._Model.second.value.ToString();

                this.drawExpandLine();
            }
            else
                this.lueSecondMagnetType.ReadOnly = true;
        }
        private void lueSecondMagnetType_EditValueChanged(object sender, EventArgs e)
        {
            if (this.chkSecondMagnet.Checked == false) return;

            this._Model.second.magnetType = (MODEL_TrendLine.MAGNET_TYPE)(sender as LookUpEdit).EditValue;

            this.setMagnetPoint(this._Model.second);

            this._Model.series.Points[1].Values[0] = this._Model.second.value;

            this.txtSecondValue.Text = this._Model.second.value.ToString();

            this.drawExpandLine();
        }
        #endregion

        #region 라인 확장
        /// <summary>
        /// Both extension toggles store their flag and redraw. The left one is wired to
        /// EditValueChanged and the right one to CheckedChanged.
        /// </summary>
        private void chkExpandLeft_EditValueChanged(object sender, EventArgs e)
        {
            this._Model.expandLeft = (sender as CheckEdit).Checked;

            this.drawExpandLine();
        }
        private void chkExpandRight_CheckedChanged(object sender, EventArgs e)
        {
            this._Model.expandRight = (sender as CheckEdit).Checked;

            this.drawExpandLine();
        }
        #endregion

        #region 수치표시
        /// <summary>
        /// The radio buttons are enabled only while text is shown. The selected show type stays
        /// stored while they are disabled.
        /// </summary>
        private void chkTextShowing_CheckedChanged(object sender, EventArgs e)
        {
            var cb = (sender as CheckEdit).Checked;

            this._Model.textShowing = cb;

            this.rdoAll.Enabled = cb;
            this.rdoDegree.Enabled = cb;
            this.rdoPrice.Enabled = cb;

            this._Model.refreshAnnotation();
        }
        #endregion

        #region 확인/닫기 버튼
        /// <summary>
        /// Both tabs' confirm buttons are wired to this handler.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.SettingSave();

            Close();
        }

        private void SettingSave() { }

        #endregion

        #region 색상/유형 탭

        private void colorEditLineColor_EditValueChanged(object sender, EventArgs e)
        {
            // Unboxes EditValue as a Color and applies it to the trend line series' view.
            this._Model.color = (System.Drawing.Color)(sender as ColorEdit).EditValue;

            this._Model.series.View.Color = this._Model.color;
        }

        private void lueThickness_EditValueChanged(object sender, EventArgs e)
        {
            // The lookup stores an int from the thickness table, and the series view is treated as
            // a LineSeriesView.
            this._Model.thickness = (int)(sender as LookUpEdit).EditValue;

            (this._Model.series.View as LineSeriesView).LineStyle.Thickness = _Model.thickness;
        }

        private void lueDashType_EditValueChanged(object sender, EventArgs e)
        {
            this._Model.dashType = (DashStyle)(sender as LookUpEdit).EditValue;
            // An Empty dash style is stored and applied as Solid.
            if (this._Model.dashType == DashStyle.Empty)
                this._Model.dashType = DashStyle.Solid;

            (this._Model.series.View as LineSeriesView).LineStyle.DashStyle = this._Model.dashType;
        }
        #endregion

        /// <summary>
        /// Finds the first price point whose Argument string equals the anchor's argument. If none
        /// matches, nothing changes. The values are read in low, high, open, close order. For
        /// example, Values {95, 110, 100, 105} with CLOSE gives 105. A magnet type outside the four
        /// cases leaves NaN, so the anchor value is kept.
        /// </summary>
        private void setMagnetPoint(MODEL_TrendLine.PointArgument pointArgument)
        {
            SeriesPoint point = ((from x in this._Series.Points where x.Argument.Equals(pointArgument.argument) select x as SeriesPoint).FirstOrDefault());

            if (point != null)
            {
                double magnetPointValue = double.NaN;

                switch (pointArgument.magnetType)
                {
                    case MODEL_TrendLine.MAGNET_TYPE.CLOSE: magnetPointValue = point.Values[3]; break;
                    case MODEL_TrendLine.MAGNET_TYPE.OPEN: magnetPointValue = point.Values[2]; break;
                    case MODEL_TrendLine.MAGNET_TYPE.HIGH: magnetPointValue = point.Values[1]; break;
                    case MODEL_TrendLine.MAGNET_TYPE.LOW: magnetPointValue = point.Values[0]; break;
                }

                if (double.IsNaN(magnetPointValue) == false)
                    pointArgument.value = magnetPointValue;

                this._Model.refreshAnnotation();
            }
        }

        /// <summary>
        /// The model draws its extensions against the price series. RefreshData then makes the
        /// chart repaint the changed points.
        /// </summary>
        private void drawExpandLine()
        {
            this._Model.drawExpandLine(this._Series);

            this._chartControl.RefreshData();
        }

        private void groupControl4_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// All three radio buttons share this handler, and a button raises it both when it is
        /// checked and when it is unchecked. The handler therefore reads the current state instead
        /// of the sender. When no button is checked, it falls through to PRICE.
        /// </summary>
        private void rdoAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoAll.Checked)
                this._Model.textShowType = MODEL_TrendLine.VALUE_SHOW_TYPE.ALL;
            else if (this.rdoDegree.Checked)
                this._Model.textShowType = MODEL_TrendLine.VALUE_SHOW_TYPE.DEGREE;
            else
                this._Model.textShowType = MODEL_TrendLine.VALUE_SHOW_TYPE.PRICE;

            this._Model.refreshAnnotation();
        }

        private void colorEditLineColor_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // Blanks the editor's text so that only the swatch painted by colorEditLineColor_Paint
            // shows.
            e.DisplayText = "";
        }

        /// <summary>
        /// Draws a black frame inset by 1px and fills inside it with the current color. With a
        /// content rect of (0,0,100,20), the frame is (1,1,98,18) and the fill is (2,2,97,17).
        /// </summary>
        private void colorEditLineColor_Paint(object sender, PaintEventArgs e)
        {
            ColorEdit ce = sender as ColorEdit;
            Rectangle rect = ce.GetViewInfo().ContentRect;
            Rectangle newRect = new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2);

            e.Graphics.DrawRectangle(Pens.Black, newRect);
            newRect = new Rectangle(newRect.X + 1, newRect.Y + 1, newRect.Width - 1, newRect.Height - 1);
            using (SolidBrush backBrush = new SolidBrush(ce.Color))
            {
                e.Graphics.FillRectangle(backBrush, newRect);
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Esc with no modifier closes the form, and returning true marks the key as handled.
            // Edits were already written to the model and chart as they were made, and nothing in
            // this form undoes them.
            if (ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        #region 디자이너 생성 코드

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two tab pages and their controls, and hooks each editor to its handler.
        /// Because this runs first in the constructor, the hooks are in place before any value is
        /// assigned.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtcTabMain = new DevExpress.XtraTab.XtraTabControl();
            this.xTabLineSetting = new DevExpress.XtraTab.XtraTabPage();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.rdoPrice = new System.Windows.Forms.RadioButton();
            this.rdoDegree = new System.Windows.Forms.RadioButton();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.chkTextShowing = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.chkExpandRight = new DevExpress.XtraEditors.CheckEdit();
            this.chkExpandLeft = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.dteSecondArgument = new DevExpress.XtraEditors.DateEdit();
            this.txtSecondValue = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.lueSecondMagnetType = new DevExpress.XtraEditors.LookUpEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.chkSecondMagnet = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.dteFirstArgument = new DevExpress.XtraEditors.DateEdit();
            this.txtFirstValue = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.lueFirstMagnetType = new DevExpress.XtraEditors.LookUpEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.chkFirstMagnet = new DevExpress.XtraEditors.CheckEdit();
            this.xTabColor = new DevExpress.XtraTab.XtraTabPage();
            this.btnClose = new System.Windows.Forms.Button();
            this.colorEditLineColor = new DevExpress.XtraEditors.ColorEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lueDashType = new DevExpress.XtraEditors.LookUpEdit();
            this.lueThickness = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.xtcTabMain)).BeginInit();
            this.xtcTabMain.SuspendLayout();
            this.xTabLineSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTextShowing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkExpandRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExpandLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteSecondArgument.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteSecondArgument.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSecondMagnetType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSecondMagnet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteFirstArgument.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFirstArgument.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueFirstMagnetType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFirstMagnet.Properties)).BeginInit();
            this.xTabColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditLineColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDashType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueThickness.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtcTabMain
            // 
            this.xtcTabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtcTabMain.Location = new System.Drawing.Point(0, 0);
            this.xtcTabMain.Name = "xtcTabMain";
            this.xtcTabMain.SelectedTabPage = this.xTabLineSetting;
            this.xtcTabMain.Size = new System.Drawing.Size(332, 465);
            this.xtcTabMain.TabIndex = 17;
            this.xtcTabMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xTabLineSetting,
            this.xTabColor});
            // 
            // xTabLineSetting
            // 
            this.xTabLineSetting.Controls.Add(this.btnSave);
            this.xTabLineSetting.Controls.Add(this.groupControl4);
            this.xTabLineSetting.Controls.Add(this.groupControl3);
            this.xTabLineSetting.Controls.Add(this.groupControl2);
            this.xTabLineSetting.Controls.Add(this.groupControl1);
            this.xTabLineSetting.Name = "xTabLineSetting";
            this.xTabLineSetting.Size = new System.Drawing.Size(330, 439);
            this.xTabLineSetting.Text = "일자/가격";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75F);
            this.btnSave.Location = new System.Drawing.Point(241, 407);
            this.btnSave.Margin = new System.Windows.Forms.Padding(1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(77, 23);
            this.btnSave.TabIndex = 19;
            this.btnSave.Text = "확인";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.rdoPrice);
            this.groupControl4.Controls.Add(this.rdoDegree);
            this.groupControl4.Controls.Add(this.rdoAll);
            this.groupControl4.Controls.Add(this.chkTextShowing);
            this.groupControl4.Location = new System.Drawing.Point(20, 334);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(298, 66);
            this.groupControl4.TabIndex = 15;
            this.groupControl4.Text = "     수치 표시";
            this.groupControl4.Paint += new System.Windows.Forms.PaintEventHandler(this.groupControl4_Paint);
            // 
            // rdoPrice
            // 
            this.rdoPrice.AutoSize = true;
            this.rdoPrice.Location = new System.Drawing.Point(228, 36);
            this.rdoPrice.Name = "rdoPrice";
            this.rdoPrice.Size = new System.Drawing.Size(47, 18);
            this.rdoPrice.TabIndex = 14;
            this.rdoPrice.TabStop = true;
            this.rdoPrice.Text = "가격";
            this.rdoPrice.UseVisualStyleBackColor = true;
            this.rdoPrice.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
            // 
            // rdoDegree
            // 
            this.rdoDegree.AutoSize = true;
            this.rdoDegree.Location = new System.Drawing.Point(130, 36);
            this.rdoDegree.Name = "rdoDegree";
            this.rdoDegree.Size = new System.Drawing.Size(47, 18);
            this.rdoDegree.TabIndex = 13;
            this.rdoDegree.TabStop = true;
            this.rdoDegree.Text = "각도";
            this.rdoDegree.UseVisualStyleBackColor = true;
            this.rdoDegree.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.Location = new System.Drawing.Point(26, 36);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(47, 18);
            this.rdoAll.TabIndex = 12;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "모두";
            this.rdoAll.UseVisualStyleBackColor = true;
            this.rdoAll.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
            // 
            // chkTextShowing
            // 
            this.chkTextShowing.Location = new System.Drawing.Point(9, 2);
            this.chkTextShowing.Name = "chkTextShowing";
            this.chkTextShowing.Properties.Caption = "";
            this.chkTextShowing.Size = new System.Drawing.Size(19, 20);
            this.chkTextShowing.TabIndex = 11;
            this.chkTextShowing.CheckedChanged += new System.EventHandler(this.chkTextShowing_CheckedChanged);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.chkExpandRight);
            this.groupControl3.Controls.Add(this.chkExpandLeft);
            this.groupControl3.Location = new System.Drawing.Point(20, 262);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(298, 66);
            this.groupControl3.TabIndex = 15;
            this.groupControl3.Text = "라인 확장";
            // 
            // chkExpandRight
            // 
            this.chkExpandRight.Location = new System.Drawing.Point(178, 35);
            this.chkExpandRight.Name = "chkExpandRight";
            this.chkExpandRight.Properties.Caption = "우측확장";
            this.chkExpandRight.Size = new System.Drawing.Size(70, 20);
            this.chkExpandRight.TabIndex = 10;
            this.chkExpandRight.CheckedChanged += new System.EventHandler(this.chkExpandRight_CheckedChanged);
            // 
            // chkExpandLeft
            // 
            this.chkExpandLeft.Location = new System.Drawing.Point(46, 35);
            this.chkExpandLeft.Name = "chkExpandLeft";
            this.chkExpandLeft.Properties.Caption = "좌측확장";
            this.chkExpandLeft.Size = new System.Drawing.Size(74, 20);
            this.chkExpandLeft.TabIndex = 9;
            this.chkExpandLeft.EditValueChanged += new System.EventHandler(this.chkExpandLeft_EditValueChanged);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.dteSecondArgument);
            this.groupControl2.Controls.Add(this.txtSecondValue);
            this.groupControl2.Controls.Add(this.label3);
            this.groupControl2.Controls.Add(this.lueSecondMagnetType);
            this.groupControl2.Controls.Add(this.label4);
            this.groupControl2.Controls.Add(this.chkSecondMagnet);
            this.groupControl2.Location = new System.Drawing.Point(20, 137);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(298, 119);
            this.groupControl2.TabIndex = 15;
            this.groupControl2.Text = "선택 위치 2";
            // 
            // dteSecondArgument
            // 
            this.dteSecondArgument.EditValue = null;
            this.dteSecondArgument.Location = new System.Drawing.Point(85, 35);
            this.dteSecondArgument.Name = "dteSecondArgument";
            this.dteSecondArgument.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteSecondArgument.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteSecondArgument.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.dteSecondArgument.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteSecondArgument.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.dteSecondArgument.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteSecondArgument.Properties.MaskSettings.Set("mask", "yyyy-MM-dd");
            this.dteSecondArgument.Size = new System.Drawing.Size(198, 20);
            this.dteSecondArgument.TabIndex = 5;
            this.dteSecondArgument.EditValueChanged += new System.EventHandler(this.dteSecondArgument_EditValueChanged);
            // 
            // txtSecondValue
            // 
            this.txtSecondValue.Location = new System.Drawing.Point(85, 62);
            this.txtSecondValue.Name = "txtSecondValue";
            this.txtSecondValue.Size = new System.Drawing.Size(198, 20);
            this.txtSecondValue.TabIndex = 6;
            this.txtSecondValue.Leave += new System.EventHandler(this.txtSecondValue_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(48, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "가격";
            // 
            // lueSecondMagnetType
            // 
            this.lueSecondMagnetType.Location = new System.Drawing.Point(183, 88);
            this.lueSecondMagnetType.Name = "lueSecondMagnetType";
            this.lueSecondMagnetType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueSecondMagnetType.Properties.DisplayMember = "Key";
            this.lueSecondMagnetType.Properties.ValueMember = "Value";
            this.lueSecondMagnetType.Size = new System.Drawing.Size(100, 20);
            this.lueSecondMagnetType.TabIndex = 8;
            this.lueSecondMagnetType.EditValueChanged += new System.EventHandler(this.lueSecondMagnetType_EditValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(48, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 14);
            this.label4.TabIndex = 2;
            this.label4.Text = "일자";
            // 
            // chkSecondMagnet
            // 
            this.chkSecondMagnet.Location = new System.Drawing.Point(85, 90);
            this.chkSecondMagnet.Name = "chkSecondMagnet";
            this.chkSecondMagnet.Properties.Caption = "자석기능사용";
            this.chkSecondMagnet.Size = new System.Drawing.Size(99, 20);
            this.chkSecondMagnet.TabIndex = 7;
            this.chkSecondMagnet.CheckedChanged += new System.EventHandler(this.chkSecondMagnet_CheckedChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.dteFirstArgument);
            this.groupControl1.Controls.Add(this.txtFirstValue);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.lueFirstMagnetType);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.chkFirstMagnet);
            this.groupControl1.Location = new System.Drawing.Point(20, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(298, 119);
            this.groupControl1.TabIndex = 15;
            this.groupControl1.Text = "선택 위치 1";
            // 
            // dteFirstArgument
            // 
            this.dteFirstArgument.EditValue = null;
            this.dteFirstArgument.Location = new System.Drawing.Point(85, 35);
            this.dteFirstArgument.Name = "dteFirstArgument";
            this.dteFirstArgument.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteFirstArgument.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteFirstArgument.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.dteFirstArgument.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteFirstArgument.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.dteFirstArgument.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteFirstArgument.Properties.MaskSettings.Set("mask", "yyyy-MM-dd");
            this.dteFirstArgument.Size = new System.Drawing.Size(198, 20);
            this.dteFirstArgument.TabIndex = 1;
            this.dteFirstArgument.EditValueChanged += new System.EventHandler(this.dteFirstArgument_EditValueChanged);
            // 
            // txtFirstValue
            // 
            this.txtFirstValue.Location = new System.Drawing.Point(85, 62);
            this.txtFirstValue.Name = "txtFirstValue";
            this.txtFirstValue.Size = new System.Drawing.Size(198, 20);
            this.txtFirstValue.TabIndex = 2;
            this.txtFirstValue.Leave += new System.EventHandler(this.txtFirstValue_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(48, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "가격";
            // 
            // lueFirstMagnetType
            // 
            this.lueFirstMagnetType.Location = new System.Drawing.Point(183, 88);
            this.lueFirstMagnetType.Name = "lueFirstMagnetType";
            this.lueFirstMagnetType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueFirstMagnetType.Properties.DisplayMember = "Key";
            this.lueFirstMagnetType.Properties.ValueMember = "Value";
            this.lueFirstMagnetType.Size = new System.Drawing.Size(100, 20);
            this.lueFirstMagnetType.TabIndex = 4;
            this.lueFirstMagnetType.EditValueChanged += new System.EventHandler(this.lueFirstMagnetType_EditValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(48, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "일자";
            // 
            // chkFirstMagnet
            // 
            this.chkFirstMagnet.Location = new System.Drawing.Point(85, 90);
            this.chkFirstMagnet.Name = "chkFirstMagnet";
            this.chkFirstMagnet.Properties.Caption = "자석기능사용";
            this.chkFirstMagnet.Size = new System.Drawing.Size(99, 20);
            this.chkFirstMagnet.TabIndex = 3;
            this.chkFirstMagnet.CheckedChanged += new System.EventHandler(this.chkFirstMagnet_CheckedChanged);
            // 
            // xTabColor
            // 
            this.xTabColor.Controls.Add(this.btnClose);
            this.xTabColor.Controls.Add(this.colorEditLineColor);
            this.xTabColor.Controls.Add(this.label7);
            this.xTabColor.Controls.Add(this.label13);
            this.xTabColor.Controls.Add(this.label14);
            this.xTabColor.Controls.Add(this.lueDashType);
            this.xTabColor.Controls.Add(this.lueThickness);
            this.xTabColor.Name = "xTabColor";
            this.xTabColor.Size = new System.Drawing.Size(332, 437);
            this.xTabColor.Text = "색상/유형";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75F);
            this.btnClose.Location = new System.Drawing.Point(241, 407);
            this.btnClose.Margin = new System.Windows.Forms.Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(77, 23);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "확인";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // colorEditLineColor
            // 
            this.colorEditLineColor.EditValue = System.Drawing.Color.Empty;
            this.colorEditLineColor.Location = new System.Drawing.Point(79, 24);
            this.colorEditLineColor.Name = "colorEditLineColor";
            this.colorEditLineColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditLineColor.Properties.NullText = "자동";
            this.colorEditLineColor.Size = new System.Drawing.Size(224, 20);
            this.colorEditLineColor.TabIndex = 15;
            this.colorEditLineColor.EditValueChanged += new System.EventHandler(this.colorEditLineColor_EditValueChanged);
            this.colorEditLineColor.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.colorEditLineColor_CustomDisplayText);
            this.colorEditLineColor.Paint += new System.Windows.Forms.PaintEventHandler(this.colorEditLineColor_Paint);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(46, 28);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 14);
            this.label7.TabIndex = 11;
            this.label7.Text = "색상";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(46, 98);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 14);
            this.label13.TabIndex = 12;
            this.label13.Text = "유형";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(46, 63);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 14);
            this.label14.TabIndex = 13;
            this.label14.Text = "굵기";
            // 
            // lueDashType
            // 
            this.lueDashType.Location = new System.Drawing.Point(79, 95);
            this.lueDashType.Name = "lueDashType";
            this.lueDashType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueDashType.Properties.DisplayMember = "Key";
            this.lueDashType.Properties.ValueMember = "Value";
            this.lueDashType.Size = new System.Drawing.Size(224, 20);
            this.lueDashType.TabIndex = 17;
            this.lueDashType.EditValueChanged += new System.EventHandler(this.lueDashType_EditValueChanged);
            // 
            // lueThickness
            // 
            this.lueThickness.Location = new System.Drawing.Point(79, 60);
            this.lueThickness.Name = "lueThickness";
            this.lueThickness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueThickness.Properties.DisplayMember = "Key";
            this.lueThickness.Properties.ValueMember = "Value";
            this.lueThickness.Size = new System.Drawing.Size(224, 20);
            this.lueThickness.TabIndex = 16;
            this.lueThickness.EditValueChanged += new System.EventHandler(this.lueThickness_EditValueChanged);
            // 
            // Dialog_TrendLineSetting
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(332, 465);
            this.Controls.Add(this.xtcTabMain);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_TrendLineSetting";
            this.Text = "추세선 설정";
            ((System.ComponentModel.ISupportInitialize)(this.xtcTabMain)).EndInit();
            this.xtcTabMain.ResumeLayout(false);
            this.xTabLineSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTextShowing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkExpandRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExpandLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteSecondArgument.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteSecondArgument.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSecondMagnetType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSecondMagnet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteFirstArgument.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFirstArgument.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueFirstMagnetType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFirstMagnet.Properties)).EndInit();
            this.xTabColor.ResumeLayout(false);
            this.xTabColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditLineColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDashType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueThickness.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
