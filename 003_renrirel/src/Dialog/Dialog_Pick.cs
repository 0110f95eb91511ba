/*
 * When the form loads, the strategy list is fetched, each JSON entry becomes a LogicItem in the
 * combo box, and the first is selected. Pick sends the current time, the selected strategy code,
 * the stock code, the Pick tick and the message, then parses the reply. Only a JSON object
 * containing a picked field counts as success. On success the shared PriceService.PickNGoodList is
 * brought in line (added when picked, removed when not) and the dialog closes. On failure it stays
 * open.
 */
using Newtonsoft.Json.Linq;
using renrirel.Connect;
using System;
using System.Windows.Forms;
using Utils = CommonControlLibrary.Utils;

namespace renrirel.Dialog
{
    /// <summary>
    /// Picks a stock for a GT strategy (masters only; the caller checks): the strategies come
    /// from PriceService.GetGTLogicList, the pick goes to GTLogicService.Pick, and a stock picked
    /// is kept in PriceService.PickNGoodList.
    /// </summary>
    public class Dialog_Pick : DevExpress.XtraEditors.XtraForm
    {
        string code { get; set; }
        string name { get; set; }

        public Dialog_Pick(string code, string name, double currentPrice)
        {
            InitializeComponent();

            this.code = code;
            this.name = name;
            txtStock.Text = $"{name} ({code})";
            txtPrice.Text = currentPrice.ToString("N0");
        }

        private async void Dialog_Pick_Load(object sender, EventArgs e)
        {
            var logics = await PriceService.GetGTLogicList();
            // A null list leaves the combo box empty, so Pick only shows the choose-a-strategy
            // message.
            if (logics == null) return;
            foreach (JObject logic in logics)
                cmbLogic.Items.Add(new LogicItem { lcode = logic["lcode"].ToObject<int>(), lname = logic["lname"]?.ToObject<string>() });
            if (cmbLogic.Items.Count > 0) cmbLogic.SelectedIndex = 0;
        }

        class LogicItem
        {
            public int lcode;
            public string lname;
            /// <summary>
            /// The combo box shows code then name; lcode 12 with a null lname shows "12 ".
            /// </summary>
            public override string ToString() => $"{lcode} {lname}";
        }

        private async void btnPick_Click(object sender, EventArgs e)
        {
            if (!(cmbLogic.SelectedItem is LogicItem logic))
            {
                Utils.MessageBoxShow("전략을 선택하세요.");
                return;
            }
            // The tick is read before the await so the value sent is also the one used to update
            // the list.
            bool picked = chkPicked.Checked;
            // Disabled for the length of the request so a second click cannot send another pick
            // meanwhile.
            btnPick.Enabled = false;
            string resp = await GTLogicService.Pick(DateTime.Now, logic.lcode, code, picked, txtMessage.Text.Trim());
            btnPick.Enabled = true;

            JObject ret = null;
            // A reply that is not valid JSON ends up null and is handled like no reply at all.
            try { ret = resp == null ? null : JObject.Parse(resp); } catch (Exception) { }
            // The service answers with the record it changed; anything else means the stock is
            // not in that strategy's list.
            if (ret == null || !ret.ContainsKey("picked"))
            {
                Utils.MessageBoxShow("Pick 하지 못했습니다.");
                return;
            }
            // Keyed by stock code, so picking the same stock again replaces its entry.
            if (picked)
                PriceService.PickNGoodList[code] = new PickNGoodToken { code = code, codename = name };
            else
                PriceService.PickNGoodList.Remove(code);
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtStock;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtPrice;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private ComboBox cmbLogic;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtMessage;
        private DevExpress.XtraEditors.CheckEdit chkPicked;
        private Button btnPick;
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
            this.txtStock = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtPrice = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cmbLogic = new System.Windows.Forms.ComboBox();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtMessage = new DevExpress.XtraEditors.TextEdit();
            this.chkPicked = new DevExpress.XtraEditors.CheckEdit();
            this.btnPick = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "종목";
            // 
            // txtStock
            // 
            this.txtStock.Location = new System.Drawing.Point(80, 12);
            this.txtStock.Name = "txtStock";
            this.txtStock.ReadOnly = true;
            this.txtStock.Size = new System.Drawing.Size(200, 22);
            this.txtStock.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 43);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "현재가";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(80, 40);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.ReadOnly = true;
            this.txtPrice.Size = new System.Drawing.Size(200, 22);
            this.txtPrice.TabIndex = 1;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 71);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "전략";
            // 
            // cmbLogic
            // 
            this.cmbLogic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogic.Location = new System.Drawing.Point(80, 68);
            this.cmbLogic.Name = "cmbLogic";
            this.cmbLogic.Size = new System.Drawing.Size(200, 22);
            this.cmbLogic.TabIndex = 2;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 99);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "메시지";
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(80, 96);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(200, 22);
            this.txtMessage.TabIndex = 3;
            // 
            // chkPicked
            // 
            this.chkPicked.EditValue = true;
            this.chkPicked.Location = new System.Drawing.Point(78, 124);
            this.chkPicked.Name = "chkPicked";
            this.chkPicked.Properties.Caption = "Pick";
            this.chkPicked.Size = new System.Drawing.Size(120, 20);
            this.chkPicked.TabIndex = 4;
            // 
            // btnPick
            // 
            this.btnPick.Location = new System.Drawing.Point(124, 152);
            this.btnPick.Name = "btnPick";
            this.btnPick.Size = new System.Drawing.Size(75, 26);
            this.btnPick.TabIndex = 5;
            this.btnPick.Text = "등록";
            this.btnPick.Click += new System.EventHandler(this.btnPick_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(205, 152);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 26);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "닫기";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // Dialog_Pick
            // 
            this.ClientSize = new System.Drawing.Size(294, 190);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtStock);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.cmbLogic);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.chkPicked);
            this.Controls.Add(this.btnPick);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_Pick";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pick";
            this.Load += new System.EventHandler(this.Dialog_Pick_Load);
            this.ResumeLayout(false);
        }
    }
}
