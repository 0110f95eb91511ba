/*
 * Keeps one MODEL_FILTER in step with the filter controls and stores it in the "FILTER" section of
 * the owner's INI_SETTING. At construction the model is created, filled from the INI section, and
 * then data-bound to the check, spin and time editors. Each change handler copies the edited
 * control value into the model and calls simpleButton적용_Click, which rewrites the whole section
 * and saves the file unless isLoading is set. The four repeat-removal toggles act as a radio
 * group: checking one clears the others, and the group can't be left with none checked. MouseDown
 * from every nested control is re-raised as this control's own MouseDown, in this control's
 * coordinates.
 */
namespace renrirel.Page
{
    using CommonControlLibrary;
    using DevExpress.XtraEditors;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class PageSub_Filter : UserControl
    {
        /// <summary>
        /// These editors are created, placed and given their handlers in InitializeComponent like
        /// the other controls; they are declared in this part, and both parts of the partial class
        /// share them.
        /// </summary>
        GroupControl groupControl5;
        private Label label17;
        private TimeEdit timeEdit시간To;
        private TimeEdit timeEdit시간From;
        private Label label18;
        private CheckEdit checkEdit발굴시간;
        /// <summary>
        /// Owner whose INI_SETTING holds the persisted filter; SAVE_FILETER_INFO and
        /// LOAD_FILETER_INFO read and write it, and neither checks it for null.
        /// </summary>
        private Main _Main { get; set; }
        // True while LOAD_FILETER_INFO runs, so the toggles it sets save no half-loaded model.
        private bool isLoading = false;

        /// <summary>
        /// The bindings set up in EventSetting hold this instance, so if another object is assigned
        /// here later, the controls keep updating the old model while saving reads the new one.
        /// </summary>
        public MODEL_FILTER _MODEL_FILTER { get; set; }

        /// <summary>
        /// InitializeComponent must run first, because EventSetting binds to the controls and
        /// LOAD_FILETER_INFO sets Checked on some of them.
        /// </summary>
        public PageSub_Filter(Main _Main)
        {
            InitializeComponent();
            this._Main = _Main;

            EventSetting();
        }

        /// <summary>
        /// The model is created and loaded before any binding is added, so each binding starts from
        /// the stored values and not from the model's initial state.
        /// </summary>
        private void EventSetting()
        {
            this._MODEL_FILTER = new MODEL_FILTER();
            LOAD_FILETER_INFO();
            // Each Checked binding pairs a toggle with the model flag its CheckedChanged handler
            // also writes, so the model is updated both by the binding and explicitly. checkEdit1
            // to checkEdit4 get no binding; their flags are kept only by their handlers.
            this.checkEdit가격.DataBindings.Add("Checked", this._MODEL_FILTER, "usePRICE");
            this.checkEdit등락율.DataBindings.Add("Checked", this._MODEL_FILTER, "useRATIO");
            this.checkEdit코스피.DataBindings.Add("Checked", this._MODEL_FILTER, "useKOSPI200");
            this.checkEdit코스닥.DataBindings.Add("Checked", this._MODEL_FILTER, "useKOSDAQ150");
            this.checkEditTOTAL1.DataBindings.Add("Checked", this._MODEL_FILTER, "useTOTAL1");
            this.checkEditTOTAL2.DataBindings.Add("Checked", this._MODEL_FILTER, "useTOTAL2");
            this.checkEditTOTAL3.DataBindings.Add("Checked", this._MODEL_FILTER, "useTOTAL3");
            this.checkEditTOTAL4.DataBindings.Add("Checked", this._MODEL_FILTER, "useTOTAL4");
            this.checkEditTOTAL5.DataBindings.Add("Checked", this._MODEL_FILTER, "useTOTAL5");
            this.checkEdit영업이익율.DataBindings.Add("Checked", this._MODEL_FILTER, "usePROFIT");
            this.checkEditROE.DataBindings.Add("Checked", this._MODEL_FILTER, "useROE");
            this.checkEditROA.DataBindings.Add("Checked", this._MODEL_FILTER, "useROA");
            this.checkEdit부채.DataBindings.Add("Checked", this._MODEL_FILTER, "useDEBT");
            this.checkEdit적자기업.DataBindings.Add("Checked", this._MODEL_FILTER, "useLOSSCO");

            // Value bindings for the numeric limits. The two time editors bind EditValue instead,
            // because their model fields are DateTime.
            this.spinEdit가격From.DataBindings.Add("Value", this._MODEL_FILTER, "valPRICE_FROM");
            this.spinEdit가격To.DataBindings.Add("Value", this._MODEL_FILTER, "valPRICE_TO");
            this.spinEdit등락율From.DataBindings.Add("Value", this._MODEL_FILTER, "valRATIO_FROM");
            this.spinEdit등락율To.DataBindings.Add("Value", this._MODEL_FILTER, "valRATIO_TO");
            this.spinEdit영업이익율.DataBindings.Add("Value", this._MODEL_FILTER, "valPROFIT");
            this.spinEditROE.DataBindings.Add("Value", this._MODEL_FILTER, "valROE");
            this.spinEditROA.DataBindings.Add("Value", this._MODEL_FILTER, "valROA");
            this.spinEditDEBT.DataBindings.Add("Value", this._MODEL_FILTER, "valDEBT");
            this.timeEdit시간From.DataBindings.Add("EditValue", this._MODEL_FILTER, "시간From");
            this.timeEdit시간To.DataBindings.Add("EditValue", this._MODEL_FILTER, "시간To");
            this.checkEdit발굴시간.DataBindings.Add("Checked", this._MODEL_FILTER, "useFILTERTIME");
        }

        /// <summary>
        /// Writes every model field into the FILTER section and then saves the file. Every change
        /// handler calls this through simpleButton적용_Click, so each edit rewrites the whole file.
        /// </summary>
        public void SAVE_FILETER_INFO()
        {
            this._Main.INI_SETTING["FILTER"]["FILTER_PRICE"] = this._MODEL_FILTER.usePRICE;
            this._Main.INI_SETTING["FILTER"]["FILTER_RATIO"] = this._MODEL_FILTER.useRATIO;
            this._Main.INI_SETTING["FILTER"]["FILTER_KOSPI200"] = this._MODEL_FILTER.useKOSPI200;
            this._Main.INI_SETTING["FILTER"]["FILTER_KOSDAQ150"] = this._MODEL_FILTER.useKOSDAQ150;
            this._Main.INI_SETTING["FILTER"]["FILTER_TOTAL1"] = this._MODEL_FILTER.useTOTAL1;
            this._Main.INI_SETTING["FILTER"]["FILTER_TOTAL2"] = this._MODEL_FILTER.useTOTAL2;
            this._Main.INI_SETTING["FILTER"]["FILTER_TOTAL3"] = this._MODEL_FILTER.useTOTAL3;
            this._Main.INI_SETTING["FILTER"]["FILTER_TOTAL4"] = this._MODEL_FILTER.useTOTAL4;
            this._Main.INI_SETTING["FILTER"]["FILTER_TOTAL5"] = this._MODEL_FILTER.useTOTAL5;
            this._Main.INI_SETTING["FILTER"]["FILTER_PROFIT"] = this._MODEL_FILTER.usePROFIT;
            this._Main.INI_SETTING["FILTER"]["FILTER_ROE"] = this._MODEL_FILTER.useROE;
            this._Main.INI_SETTING["FILTER"]["FILTER_ROA"] = this._MODEL_FILTER.useROA;
            this._Main.INI_SETTING["FILTER"]["FILTER_DEBT"] = this._MODEL_FILTER.useDEBT;
            this._Main.INI_SETTING["FILTER"]["FILTER_LOSSCO"] = this._MODEL_FILTER.useLOSSCO;
            // All four repeat-removal flags are stored, even though the handlers leave only one of
            // them true.
            this._Main.INI_SETTING["FILTER"]["FILTER_NOTEXCEPT"] = this._MODEL_FILTER.useNOTEXCEPT;
            this._Main.INI_SETTING["FILTER"]["FILTER_EXCEPT2"] = this._MODEL_FILTER.useEXCEPT2;
            this._Main.INI_SETTING["FILTER"]["FILTER_EXCEPT3"] = this._MODEL_FILTER.useEXCEPT3;
            this._Main.INI_SETTING["FILTER"]["FILTER_EXCEPT4"] = this._MODEL_FILTER.useEXCEPT4;
            this._Main.INI_SETTING["FILTER"]["FILTER_FILTERTIME"] = this._MODEL_FILTER.useFILTERTIME;
            this._Main.INI_SETTING["FILTER"]["VALUE_PRICE_FROM"] = this._MODEL_FILTER.valPRICE_FROM;
            this._Main.INI_SETTING["FILTER"]["VALUE_PRICE_TO"] = this._MODEL_FILTER.valPRICE_TO;
            this._Main.INI_SETTING["FILTER"]["VALUE_RATIO_FROM"] = this._MODEL_FILTER.valRATIO_FROM;
            this._Main.INI_SETTING["FILTER"]["VALUE_RATIO_TO"] = this._MODEL_FILTER.valRATIO_TO;
            this._Main.INI_SETTING["FILTER"]["VALUE_PROFIT"] = this._MODEL_FILTER.valPROFIT;
            this._Main.INI_SETTING["FILTER"]["VALUE_ROE"] = this._MODEL_FILTER.valROE;
            this._Main.INI_SETTING["FILTER"]["VALUE_ROA"] = this._MODEL_FILTER.valROA;
            // The key is spelled VALUE_DEBIT both here and in LOAD_FILETER_INFO; renaming it in
            // one place only would make the stored debt limit fall back to 200 on the next load.
            this._Main.INI_SETTING["FILTER"]["VALUE_DEBIT"] = this._MODEL_FILTER.valDEBT;
            // Times are written in this fixed pattern and read back with DateTime.Parse in
            // LOAD_FILETER_INFO, so the two must stay able to round-trip.
            this._Main.INI_SETTING["FILTER"]["시간From"] = this._MODEL_FILTER.시간From.ToString("yyyy-MM-dd HH:mm:ss");
            this._Main.INI_SETTING["FILTER"]["시간To"] = this._MODEL_FILTER.시간To.ToString("yyyy-MM-dd HH:mm:ss");
            // In .NET, FileMode.Create creates the file or overwrites it.
            this._Main.INI_SETTING.Save(System.IO.FileMode.Create);
        }

        public void LOAD_FILETER_INFO()
        {
            isLoading = true;
            this._MODEL_FILTER.usePRICE = this._Main.INI_SETTING["FILTER"]["FILTER_PRICE"].ToBool(true);
            this._MODEL_FILTER.useRATIO = this._Main.INI_SETTING["FILTER"]["FILTER_RATIO"].ToBool(true);
            this._MODEL_FILTER.useKOSPI200 = this._Main.INI_SETTING["FILTER"]["FILTER_KOSPI200"].ToBool(true);
            this._MODEL_FILTER.useKOSDAQ150 = this._Main.INI_SETTING["FILTER"]["FILTER_KOSDAQ150"].ToBool(true);
            this._MODEL_FILTER.useTOTAL1 = this._Main.INI_SETTING["FILTER"]["FILTER_TOTAL1"].ToBool(true);
            this._MODEL_FILTER.useTOTAL2 = this._Main.INI_SETTING["FILTER"]["FILTER_TOTAL2"].ToBool(true);
            this._MODEL_FILTER.useTOTAL3 = this._Main.INI_SETTING["FILTER"]["FILTER_TOTAL3"].ToBool(true);
            this._MODEL_FILTER.useTOTAL4 = this._Main.INI_SETTING["FILTER"]["FILTER_TOTAL4"].ToBool(true);
            this._MODEL_FILTER.useTOTAL5 = this._Main.INI_SETTING["FILTER"]["FILTER_TOTAL5"].ToBool(true);
            this._MODEL_FILTER.usePROFIT = this._Main.INI_SETTING["FILTER"]["FILTER_PROFIT"].ToBool(true);
            this._MODEL_FILTER.useROE = this._Main.INI_SETTING["FILTER"]["FILTER_ROE"].ToBool(true);
            this._MODEL_FILTER.useROA = this._Main.INI_SETTING["FILTER"]["FILTER_ROA"].ToBool(true);
            this._MODEL_FILTER.useDEBT = this._Main.INI_SETTING["FILTER"]["FILTER_DEBT"].ToBool(true);
            this._MODEL_FILTER.useLOSSCO = this._Main.INI_SETTING["FILTER"]["FILTER_LOSSCO"].ToBool(true);
            // These values fall within the designer limits: price spins cap at 20,000,000, the
            // ratio From spin runs from -100 to 100, the ratio To spin from 1 to 500, and the
            // profit, ROE, ROA and debt spins from 1 to 500.
            this._MODEL_FILTER.valPRICE_FROM = this._Main.INI_SETTING["FILTER"]["VALUE_PRICE_FROM"].ToDouble(1000);
            this._MODEL_FILTER.valPRICE_TO = this._Main.INI_SETTING["FILTER"]["VALUE_PRICE_TO"].ToDouble(10000000);
            this._MODEL_FILTER.valRATIO_FROM = this._Main.INI_SETTING["FILTER"]["VALUE_RATIO_FROM"].ToDouble(-5);
            this._MODEL_FILTER.valRATIO_TO = this._Main.INI_SETTING["FILTER"]["VALUE_RATIO_TO"].ToDouble(4);
            this._MODEL_FILTER.valPROFIT = this._Main.INI_SETTING["FILTER"]["VALUE_PROFIT"].ToInt(3);
            this._MODEL_FILTER.valROE = this._Main.INI_SETTING["FILTER"]["VALUE_ROE"].ToInt(1);
            this._MODEL_FILTER.valROA = this._Main.INI_SETTING["FILTER"]["VALUE_ROA"].ToInt(1);
            this._MODEL_FILTER.valDEBT = this._Main.INI_SETTING["FILTER"]["VALUE_DEBIT"].ToInt(200);
            // Setting Checked on the four repeat-removal toggles raises their CheckedChanged
            // handlers. Each handler ends by saving the whole model, which isLoading holds back
            // until the fields further down this method are loaded too.
            this._MODEL_FILTER.useNOTEXCEPT = this._Main.INI_SETTING["FILTER"]["FILTER_NOTEXCEPT"].ToBool(true);
            // Checking a toggle runs its handler, which clears the other three toggles and flags.
            // The later flags are applied later and so take precedence: with NOTEXCEPT and EXCEPT3
            // both stored true, checkEdit1 is checked first, then checking checkEdit3 unchecks it
            // and leaves only useEXCEPT3 true. If all four stored flags are false, no toggle is
            // touched here.
            if (this._MODEL_FILTER.useNOTEXCEPT)
                this.checkEdit1.Checked = true;
            this._MODEL_FILTER.useEXCEPT2 = this._Main.INI_SETTING["FILTER"]["FILTER_EXCEPT2"].ToBool(false);
            if (this._MODEL_FILTER.useEXCEPT2)
                this.checkEdit2.Checked = true;
            this._MODEL_FILTER.useEXCEPT3 = this._Main.INI_SETTING["FILTER"]["FILTER_EXCEPT3"].ToBool(false);
            if (this._MODEL_FILTER.useEXCEPT3)
                this.checkEdit3.Checked = true;
            this._MODEL_FILTER.useEXCEPT4 = this._Main.INI_SETTING["FILTER"]["FILTER_EXCEPT4"].ToBool(false);
            if (this._MODEL_FILTER.useEXCEPT4)
                this.checkEdit4.Checked = true;
            this._MODEL_FILTER.useFILTERTIME = this._Main.INI_SETTING["FILTER"]["FILTER_FILTERTIME"].ToBool(true);
            if (this._MODEL_FILTER.useFILTERTIME)
                this.checkEdit발굴시간.Checked = true;

            // A missing key gives a null Value, and the time then falls back to 09:00, the same
            // start used by the reset link; the end time below falls back to 15:30.
            var 시간from = this._Main.INI_SETTING["FILTER"]["시간From"].Value;
            if (시간from == null)
                this._MODEL_FILTER.시간From = DateTime.Parse("2021-12-01 09:00:00");
            else
                this._MODEL_FILTER.시간From = DateTime.Parse(시간from);
            var 시간to = this._Main.INI_SETTING["FILTER"]["시간To"].Value;
            if (시간to == null)
                this._MODEL_FILTER.시간To = DateTime.Parse("2021-12-01 15:30:00");
            else
                this._MODEL_FILTER.시간To = DateTime.Parse(시간to);
            // Cleared only at the end, so the handlers raised by the Checked assignments above
            // never save a partly loaded model.
            isLoading = false;
        }

        /// <summary>
        /// The button is created hidden, so in this class this method is reached through the change
        /// handlers, which pass null sender and args. Saving is skipped while LOAD_FILETER_INFO
        /// runs.
        /// </summary>
        private void simpleButton적용_Click(object sender, EventArgs e)
        {
            if (isLoading) return;
            SAVE_FILETER_INFO();
        }

        /// <summary>
        /// This handler and the next three keep checkEdit1 to checkEdit4 mutually exclusive. A
        /// handler runs for unchecking as well as checking; it updates the model only when its own
        /// toggle ends up checked.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            // If this change left no toggle checked, this toggle is checked again. That raises
            // this handler a second time, which finds it checked, clears the others and saves. The
            // outer call then continues and saves once more, so the group can never end up empty.
            if (!this.checkEdit1.Checked && !this.checkEdit2.Checked && !this.checkEdit3.Checked && !this.checkEdit4.Checked)
                this.checkEdit1.Checked = true;

            if (this.checkEdit1.Checked)
            {
                // Unchecking the currently checked toggle runs that toggle's handler first, and it
                // saves while the model still holds the old flags. The model is updated only on
                // the following lines, and the save at the end of this handler is what stores the
                // consistent state.
                this.checkEdit2.Checked = false;
                this.checkEdit3.Checked = false;
                this.checkEdit4.Checked = false;
                this._MODEL_FILTER.useNOTEXCEPT = true;
                this._MODEL_FILTER.useEXCEPT2 = false;
                this._MODEL_FILTER.useEXCEPT3 = false;
                this._MODEL_FILTER.useEXCEPT4 = false;
            }

            this.simpleButton적용_Click(null, null);
        }

        /// <summary>
        /// Same pattern as checkEdit1_CheckedChanged, with useEXCEPT2 as the only flag left true.
        /// </summary>
        private void checkEdit2_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.checkEdit1.Checked && !this.checkEdit2.Checked && !this.checkEdit3.Checked && !this.checkEdit4.Checked)
                this.checkEdit2.Checked = true;

            if (this.checkEdit2.Checked)
            {
                this.checkEdit1.Checked = false;
                this.checkEdit3.Checked = false;
                this.checkEdit4.Checked = false;
                this._MODEL_FILTER.useNOTEXCEPT = false;
                this._MODEL_FILTER.useEXCEPT2 = true;
                this._MODEL_FILTER.useEXCEPT3 = false;
                this._MODEL_FILTER.useEXCEPT4 = false;
            }
            this.simpleButton적용_Click(null, null);
        }

        /// <summary>
        /// Same pattern, with useEXCEPT3 as the only flag left true.
        /// </summary>
        private void checkEdit3_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.checkEdit1.Checked && !this.checkEdit2.Checked && !this.checkEdit3.Checked && !this.checkEdit4.Checked)
                this.checkEdit3.Checked = true;

            if (this.checkEdit3.Checked)
            {
                this.checkEdit1.Checked = false;
                this.checkEdit2.Checked = false;
                this.checkEdit4.Checked = false;
                this._MODEL_FILTER.useNOTEXCEPT = false;
                this._MODEL_FILTER.useEXCEPT2 = false;
                this._MODEL_FILTER.useEXCEPT3 = true;
                this._MODEL_FILTER.useEXCEPT4 = false;
            }
            this.simpleButton적용_Click(null, null);
        }

        /// <summary>
        /// Same pattern, with useEXCEPT4 as the only flag left true.
        /// </summary>
        private void checkEdit4_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.checkEdit1.Checked && !this.checkEdit2.Checked && !this.checkEdit3.Checked && !this.checkEdit4.Checked)
                this.checkEdit4.Checked = true;

            if (this.checkEdit4.Checked)
            {
                this.checkEdit1.Checked = false;
                this.checkEdit2.Checked = false;
                this.checkEdit3.Checked = false;
                this._MODEL_FILTER.useNOTEXCEPT = false;
                this._MODEL_FILTER.useEXCEPT2 = false;
                this._MODEL_FILTER.useEXCEPT3 = false;
                this._MODEL_FILTER.useEXCEPT4 = true;
            }
            this.simpleButton적용_Click(null, null);
        }


        /// <summary>
        /// Wiring waits for the handle, so the subscriptions are made once the child controls from
        /// InitializeComponent are in place. Controls added after this point are not wired.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            WireMouseEvents(this);
        }

        /// <summary>
        /// Walks the whole control tree depth-first and subscribes every descendant, group boxes
        /// and the editors inside them alike.
        /// </summary>
        private void WireMouseEvents(Control container)
        {
            foreach (Control c in container.Controls)
            {
                // 각 컨트롤의 좌표를 부모 기준으로 변환
                c.MouseDown += (s, e) =>
                {
                    // The child's location goes to screen coordinates and then to this control's
                    // client coordinates. For example, a press at (10, 5) on the reset link,
                    // placed at (315, 627) directly on this control, is raised here at about (325,
                    // 632).
                    var location = PointToThis((Control)s, e.Location);
                    OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, location.X, location.Y, e.Delta));
                };

                // 자식이 또 컨테이너면 재귀적으로 전파
                WireMouseEvents(c);
            }
        }

        /// <summary>
        /// Going through screen coordinates handles any nesting depth without adding up parent
        /// offsets by hand.
        /// </summary>
        private Point PointToThis(Control c, Point p)
        {
            return this.PointToClient(c.PointToScreen(p));
        }

        /// <summary>
        /// Forwarded clicks from WireMouseEvents arrive here, and base.OnMouseDown raises this
        /// control's public MouseDown event for its subscribers.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Nothing changes unless the user confirms with OK. The values set below match the
        /// fallbacks in LOAD_FILETER_INFO.
        /// </summary>
        private void hyperlinkLabelControl기본값_Click(object sender, EventArgs e)
        {
            if (Utils.MessageBoxShow("필터링 기본값을 적용하겠습니까?", new [] { DialogResult.OK, DialogResult.Cancel }) == DialogResult.Cancel)
                return;

            this._MODEL_FILTER.usePRICE = true;
            this._MODEL_FILTER.useRATIO = true;
            this._MODEL_FILTER.useKOSPI200 = true;
            this._MODEL_FILTER.useKOSDAQ150 = true;
            this._MODEL_FILTER.useTOTAL1 = true;
            this._MODEL_FILTER.useTOTAL2 = true;
            this._MODEL_FILTER.useTOTAL3 = true;
            this._MODEL_FILTER.useTOTAL4 = true;
            this._MODEL_FILTER.useTOTAL5 = true;
            this._MODEL_FILTER.usePROFIT = true;
            this._MODEL_FILTER.useROE = true;
            this._MODEL_FILTER.useROA = true;
            this._MODEL_FILTER.useDEBT = true;
            this._MODEL_FILTER.useLOSSCO = true;
            this._MODEL_FILTER.valPRICE_FROM = 1000;
            this._MODEL_FILTER.valPRICE_TO = 10000000;
            this._MODEL_FILTER.valRATIO_FROM = -5d;
            this._MODEL_FILTER.valRATIO_TO = 4d;
            this._MODEL_FILTER.valPROFIT = 3;
            this._MODEL_FILTER.valROE = 1;
            this._MODEL_FILTER.valROA = 1;
            this._MODEL_FILTER.valDEBT = 200;
            // The inner assignment sets the toggle first, which runs its handler and may save
            // once. The chained result then writes the model flag directly, so the four flags are
            // correct before the final save.
            this._MODEL_FILTER.useNOTEXCEPT = this.checkEdit1.Checked = true;
            this._MODEL_FILTER.useEXCEPT2 = this.checkEdit2.Checked = false;
            this._MODEL_FILTER.useEXCEPT3 = this.checkEdit3.Checked = false;
            this._MODEL_FILTER.useEXCEPT4 = this.checkEdit4.Checked = false;
            this._MODEL_FILTER.시간From = DateTime.Parse("2021-12-01 09:00:00");
            this._MODEL_FILTER.시간To = DateTime.Parse("2021-12-01 15:30:00");
            // A single save at the end writes every reset value, including the two times, which
            // are set only on the model here.
            this.simpleButton적용_Click(null, null);
        }

        /// <summary>
        /// Reads Value, a decimal, and converts it to double for the model. The From spin allows
        /// -100 to 100, so this bound can be negative.
        /// </summary>
        private void spinEdit등락율From_EditValueChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.valRATIO_FROM = Convert.ToDouble(this.spinEdit등락율From.Value);
            this.simpleButton적용_Click(null, null);
        }

        private void spinEdit등락율To_EditValueChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.valRATIO_TO = Convert.ToDouble(this.spinEdit등락율To.Value);
            this.simpleButton적용_Click(null, null);
        }

        private void checkEdit등락율_CheckedChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.useRATIO = this.checkEdit등락율.Checked;
            this.simpleButton적용_Click(null, null);
        }

        private void spinEdit가격From_EditValueChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.valPRICE_FROM = Convert.ToDouble(this.spinEdit가격From.EditValue);
            this.simpleButton적용_Click(null, null);
        }

        private void spinEdit가격To_EditValueChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.valPRICE_TO = Convert.ToDouble(this.spinEdit가격To.EditValue);
            this.simpleButton적용_Click(null, null);
        }

        private void checkEdit가격_CheckedChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.usePRICE = this.checkEdit가격.Checked;
            this.simpleButton적용_Click(null, null);
        }

        private void checkEdit코스피_CheckedChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.useKOSPI200 = this.checkEdit코스피.Checked;
            this.simpleButton적용_Click(null, null);
        }

        private void checkEdit코스닥_CheckedChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.useKOSDAQ150 = this.checkEdit코스닥.Checked;
            this.simpleButton적용_Click(null, null);
        }

        private void checkEditTOTAL1_CheckedChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.useTOTAL1 = this.checkEditTOTAL1.Checked;
            this.simpleButton적용_Click(null, null);
        }

        private void checkEditTOTAL2_CheckedChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.useTOTAL2 = this.checkEditTOTAL2.Checked;
            this.simpleButton적용_Click(null, null);
        }

        private void checkEditTOTAL3_CheckedChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.useTOTAL3 = this.checkEditTOTAL3.Checked;
            this.simpleButton적용_Click(null, null);
        }

        private void checkEditTOTAL4_CheckedChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.useTOTAL4 = this.checkEditTOTAL4.Checked;
            this.simpleButton적용_Click(null, null);
        }

        private void checkEditTOTAL5_CheckedChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.useTOTAL5 = this.checkEditTOTAL5.Checked;
            this.simpleButton적용_Click(null, null);
        }

        private void spinEdit영업이익율_EditValueChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 on a decimal rounds to nearest with ties to even, so a fraction such
            // as 6.5 would be stored as 6. The mask shows whole percentages only.
            this._MODEL_FILTER.valPROFIT = Convert.ToInt32(this.spinEdit영업이익율.EditValue);
            this.simpleButton적용_Click(null, null);
        }

        private void checkEdit영업이익율_CheckedChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.usePROFIT = this.checkEdit영업이익율.Checked;
            this.simpleButton적용_Click(null, null);
        }

        private void spinEditROE_EditValueChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.valROE = Convert.ToInt32(this.spinEditROE.EditValue);
            this.simpleButton적용_Click(null, null);
        }

        private void checkEditROE_CheckedChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.useROE = this.checkEditROE.Checked;
            this.simpleButton적용_Click(null, null);
        }

        private void spinEditROA_EditValueChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.valROA = Convert.ToInt32(this.spinEditROA.EditValue);
            this.simpleButton적용_Click(null, null);
        }

        private void checkEditROA_CheckedChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.useROA = this.checkEditROA.Checked;
            this.simpleButton적용_Click(null, null);
        }

        private void spinEditDEBT_EditValueChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.valDEBT = Convert.ToInt32(this.spinEditDEBT.EditValue);
            this.simpleButton적용_Click(null, null);
        }

        private void checkEdit부채_CheckedChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.useDEBT = this.checkEdit부채.Checked;
            this.simpleButton적용_Click(null, null);
        }

        private void checkEdit적자기업_CheckedChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.useLOSSCO = this.checkEdit적자기업.Checked;
            this.simpleButton적용_Click(null, null);
        }

        /// <summary>
        /// Convert.ToDateTime keeps the full DateTime from the editor, so the date part is stored
        /// along with the time and saved in the pattern used by SAVE_FILETER_INFO.
        /// </summary>
        private void timeEdit시간From_EditValueChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.시간From = Convert.ToDateTime(this.timeEdit시간From.EditValue);
            this.simpleButton적용_Click(null, null);
        }

        private void timeEdit시간To_EditValueChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.시간To = Convert.ToDateTime(this.timeEdit시간To.EditValue);
            this.simpleButton적용_Click(null, null);
        }

        /// <summary>
        /// Also runs when LOAD_FILETER_INFO checks this toggle; in that case the model is updated
        /// but the save is skipped because isLoading is set.
        /// </summary>
        private void checkEdit발굴시간_CheckedChanged(object sender, EventArgs e)
        {
            this._MODEL_FILTER.useFILTERTIME = this.checkEdit발굴시간.Checked;
            this.simpleButton적용_Click(null, null);
        }
    }
}
