/*
 * Lists the titles returned by getCustomSaveList for the current Connector_BP.ID and reloads that
 * list after every save, rename and remove. Selecting a title copies it into the title box. That
 * box then serves as the title for a save or as the new name for a rename. Only the loadStockCode
 * flag of the chart state passed in is set here; the rest is saved as given.
 */
using renrirel.Connect;
using renrirel.Model;
using System;
using System.Linq;
using System.Windows.Forms;
using Utils = CommonControlLibrary.Utils;

namespace renrirel.Dialog
{
    /// <summary>
    /// The named chart states of the indicator file: saves the chart state it is given under a
    /// title, renames and removes saved ones. The screens load them back from their own menus.
    /// </summary>
    public class Dialog_ChartSaveList : DevExpress.XtraEditors.XtraForm
    {
        Main _Main { get; set; }
        MODEL_SubIndicatorConfigure.ChartInfo chartInfo { get; set; }
        string _indicatorConfigureFileName { get; set; }

        public Dialog_ChartSaveList(Main _Main, MODEL_SubIndicatorConfigure.ChartInfo chartInfo, string fileName)
        {
            InitializeComponent();

            this._Main = _Main;
            this.chartInfo = chartInfo;
            this._indicatorConfigureFileName = fileName;

            // The box starts from the state's own flag and is written back to it at every save.
            chkStockCode.Checked = chartInfo.loadStockCode;
            refreshList();
        }

        private void refreshList()
        {
            lstSaved.Items.Clear();
            var saved = MODEL_SubIndicatorConfigure.getCustomSaveList(Connector_BP.ID, _indicatorConfigureFileName);
            // Only the titles are shown, sorted by title, so the order does not follow the order
            // of saving.
            lstSaved.Items.AddRange(saved.Keys.OrderBy(x => x).ToArray());
        }

        private void lstSaved_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null while the list is cleared or when nothing is selected; the
            // title box then keeps its text.
            if (lstSaved.SelectedItem != null)
                txtTitle.Text = lstSaved.SelectedItem.ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string title = txtTitle.Text.Trim();
            // A blank or whitespace-only title saves nothing.
            if (string.IsNullOrEmpty(title))
            {
                Utils.MessageBoxShow("저장할 이름을 입력하세요.");
                return;
            }
            // A state saved with its stock code loads that stock back; without it, the state is
            // put on whatever stock the screen shows.
            chartInfo.loadStockCode = chkStockCode.Checked;
            MODEL_SubIndicatorConfigure.putCustomSaveList(Connector_BP.ID, title, chartInfo, _indicatorConfigureFileName);
            refreshList();
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            string title = txtTitle.Text.Trim();
            // Selecting an entry fills the title box with its own name, so the box must be edited
            // before the rename gives a different name.
            if (lstSaved.SelectedItem == null || string.IsNullOrEmpty(title)) return;
            MODEL_SubIndicatorConfigure.renameCustomSaveList(Connector_BP.ID, lstSaved.SelectedItem.ToString(), title, _indicatorConfigureFileName);
            // renameCustomSaveList changes the list in memory only.
            MODEL_SubIndicatorConfigure.saveConfigure(_indicatorConfigureFileName);
            refreshList();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstSaved.SelectedItem == null) return;
            // The title box is emptied so a following save does not quietly reuse the removed
            // title.
            MODEL_SubIndicatorConfigure.removeCustomSaveList(Connector_BP.ID, lstSaved.SelectedItem.ToString(), _indicatorConfigureFileName);
            txtTitle.Text = "";
            refreshList();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private System.ComponentModel.IContainer components = null;
        private ListBox lstSaved;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtTitle;
        private DevExpress.XtraEditors.CheckEdit chkStockCode;
        private Button btnSave;
        private Button btnRename;
        private Button btnRemove;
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
            this.lstSaved = new System.Windows.Forms.ListBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtTitle = new DevExpress.XtraEditors.TextEdit();
            this.chkStockCode = new DevExpress.XtraEditors.CheckEdit();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRename = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstSaved
            // 
            this.lstSaved.Location = new System.Drawing.Point(12, 12);
            this.lstSaved.Name = "lstSaved";
            this.lstSaved.Size = new System.Drawing.Size(260, 160);
            this.lstSaved.TabIndex = 0;
            this.lstSaved.SelectedIndexChanged += new System.EventHandler(this.lstSaved_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 184);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "이름";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(50, 180);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(222, 22);
            this.txtTitle.TabIndex = 1;
            // 
            // chkStockCode
            // 
            this.chkStockCode.Location = new System.Drawing.Point(12, 208);
            this.chkStockCode.Name = "chkStockCode";
            this.chkStockCode.Properties.Caption = "종목과 함께 저장";
            this.chkStockCode.Size = new System.Drawing.Size(200, 20);
            this.chkStockCode.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(284, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 26);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "저장";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRename
            // 
            this.btnRename.Location = new System.Drawing.Point(284, 44);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(80, 26);
            this.btnRename.TabIndex = 4;
            this.btnRename.Text = "이름변경";
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(284, 76);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(80, 26);
            this.btnRemove.TabIndex = 5;
            this.btnRemove.Text = "삭제";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(284, 202);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "닫기";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // Dialog_ChartSaveList
            // 
            this.ClientSize = new System.Drawing.Size(376, 240);
            this.Controls.Add(this.lstSaved);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.chkStockCode);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_ChartSaveList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "차트 저장";
            this.ResumeLayout(false);
        }
    }
}
