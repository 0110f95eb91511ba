/*
 * Edits a MODEL_TextAnnotation in place: the constructor loads its flag, colors, font and text
 * into the controls. The event handlers then write the font, text color, background flag and
 * background color back into the model as soon as they change. The text is copied back only when
 * the confirm button closes the dialog, and only that path makes ShowDialog return true.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using renrirel.Model;
using System;
using System.Drawing;
using System.Windows.Forms;


namespace renrirel.Dialog
{
    public partial class Dialog_TextAnnotationSettings : DevExpress.XtraEditors.XtraForm
    {

        Main _Main { get; set; }

        MODEL_TextAnnotation _Model { get; set; }

        /// <summary>
        /// Set only by btnClose_Click; closing by Escape or the title bar leaves it false.
        /// </summary>
        bool isClose = false;

        public Dialog_TextAnnotationSettings(Main _Main, MODEL_TextAnnotation _Model)
        {
            InitializeComponent();

            this._Main = _Main;
            this._Model = _Model;

            chkBackColor.Checked = _Model.isBackColor;

            // Needed because the assignment above raises CheckedChanged only when the value
            // actually changes, so an unchecked box would leave the editor enabled.
            if (_Model.isBackColor == false)
                colorBackColor.Enabled = false;

            colorBackColor.EditValue = _Model.backColor;

            meInputText.Font = _Model.font;
            meInputText.Text = _Model.text;
        }

        /// <summary>
        /// Hides the base method, so a caller holding this dialog as a plain Form still gets a
        /// DialogResult instead of this flag.
        /// </summary>
        new public bool ShowDialog()
        {
            base.ShowDialog();

            return isClose;
        }

        #region 이벤트

        /// <summary>
        /// The font dialog starts from the model's font and color; Cancel changes nothing, while OK
        /// updates the model and the memo preview together.
        /// </summary>
        private void btnShowFontDialog_Click(object sender, EventArgs e)
        {
            FontDialog fontDlg = new FontDialog();
            fontDlg.ShowColor = true;
            fontDlg.Font = _Model.font;
            fontDlg.Color = _Model.foreColor;
            if (fontDlg.ShowDialog() == DialogResult.OK)
            {
                _Model.font = fontDlg.Font;
                _Model.foreColor = fontDlg.Color;
                meInputText.Font = _Model.font;
                meInputText.ForeColor = _Model.foreColor;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            isClose = true;
            // Unlike the other settings, the text reaches the model only here.
            _Model.text = meInputText.Text;
            this.Close();
        }

        private void chkBackColor_CheckedChanged(object sender, EventArgs e)
        {
            colorBackColor.Enabled = chkBackColor.Checked;
            _Model.isBackColor = chkBackColor.Checked;
        }

        private void colorBackColor_EditValueChanged(object sender, EventArgs e)
        {
            _Model.backColor = (Color)colorBackColor.EditValue;
        }

        private void btnShowPanel_Click(object sender, EventArgs e)
        {
            pnMakeDateSetting.Visible = true;
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            pnMakeDateSetting.Visible = false;
        }

        private void btnMakeDate_Click(object sender, EventArgs e)
        {
            string strHow = string.Empty;

            // With no option checked, strHow stays empty and DateTime formats with its general
            // pattern. The stamp is added after the existing text rather than at the caret.
            if (rdoAll.Checked)
                strHow = "yyyy-MM-dd HH:mm";
            else if (rdoDate.Checked)
                strHow = "yyyy-MM-dd";
            else if (rdoTime.Checked)
                strHow = "HH:mm";

            string strDate = DateTime.Now.ToString(strHow);
            meInputText.Text += strDate;

            if(chkNewLine.Checked)
                meInputText.Text += Environment.NewLine;
        }

        private void colorBackColor_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // Blanked so that only the swatch painted in colorBackColor_Paint shows.
            e.DisplayText = ""; // 아무 값도 표시되지 않도록 설정
        }

        private void colorBackColor_Paint(object sender, PaintEventArgs e)
        {
            // For a ContentRect of (0,0,100,20), the border is drawn at (1,1,98,18) and the fill
            // at (2,2,97,17), which keeps the fill inside the border.
            ColorEdit editor = sender as ColorEdit;
            Rectangle rect = editor.GetViewInfo().ContentRect; // 텍스트가 표시되는 영역
            rect = new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2); // 텍스트 영역에 여백 추가
            e.Graphics.DrawRectangle(Pens.Black, rect); // 영역에 테두리 그리기

            rect = new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 1, rect.Height - 1);// 영역에 색상으로 채우기
            using (SolidBrush brush = new SolidBrush(editor.Color))
                e.Graphics.FillRectangle(brush, rect);
        }

        #endregion

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape with no modifier keys closes without setting isClose, so the text is not
            // saved. Font and color changes stay, since they were already written to the model.
            if ((Control.ModifierKeys == 0) && (keyData == Keys.Escape))
            {
                this.Close();
                return true;
            }
            else
                return base.ProcessDialogKey(keyData);
        }
    }
}
