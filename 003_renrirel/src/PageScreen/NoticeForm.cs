/*
 * Shows a notice in a read-only rich text box under a ribbon caption. Text inside square brackets
 * is rendered bold red at 12 point and everything else regular black at 9 point, with the brackets
 * themselves dropped. Clicking a link starts the link text as a process. The constructor sets the
 * caption from the given name and renders the text through SetNotice, which can be called again to
 * replace it. Escape or the close button hides the form rather than disposing it, and
 * caption-button tooltips get their own texts in BeforeShow.
 */
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Newtonsoft.Json;

namespace renrirel.PageScreen
{
    public class NoticeForm : RibbonForm
    {
        /// <summary>
        /// Raw message last passed to SetNotice, brackets included.
        /// </summary>
        public string notice { get; set; } = "";
        private RibbonControl ribbonControl1;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup1;
        private RichTextBox richTextBox1;
        private DevExpress.Utils.ToolTipController toolTipController1;

        public NoticeForm(string name, string txt)
        {
            InitializeComponent();
            ribbonControl1.ApplicationDocumentCaption = name;
            // Both captions are cleared after InitializeComponent sets a designer text, leaving
            // name as the only caption text shown.
            this.ribbonControl1.ApplicationCaption = this.Text = "";
            this.IconOptions.Image = Properties.Resources._16_QUATEBEX_CI;
            
            richTextBox1.LinkClicked += (s, e) =>
            {
                System.Diagnostics.Process.Start(e.LinkText);
            };

            SetNotice(txt);
        }

        public void SetNotice(string message)
        {
            richTextBox1.Text = "";
            notice = message;
            char startChar = '[';
            char endChar = ']';
            string str1 = "";
            string str2 = ""; // 글씨 굵고 붉게 변경할 문자열

            // Characters collect in str1 outside brackets and in str2 inside them; each switch to
            // the other kind first flushes the pending buffer with its own styling. For example,
            // "Hi [Warn] ok" appends "Hi " in black, "Warn" in red and " ok" in black. An unclosed
            // "[abc" ends red, "[]" adds nothing, and a stray "]" is simply dropped.
            bool isStarted = false;
            for (int i = 0; i < message.Length; i++)
            {
                char ch = message[i];
                // A second "[" inside brackets is dropped, and the first "]" ends the bold run, so
                // "[[a]b]" gives red "a" then black "b".
                if (ch == startChar)
                {
                    isStarted = true;
                }
                else if (ch == endChar)
                {
                    isStarted = false;
                }
                else if (!isStarted)
                {
                    str1 += ch;
                    if (!string.IsNullOrEmpty(str2))
                    {
                        AppendText(richTextBox1, str2, Color.Red, new Font(this.Font.FontFamily, 12, FontStyle.Bold));
                        str2 = "";
                    }
                }
                else
                {
                    str2 += ch;
                    if (!string.IsNullOrEmpty(str1))
                    {
                        AppendText(richTextBox1, str1, Color.Black, new Font(this.Font.FontFamily, 9, FontStyle.Regular));
                        str1 = "";
                    }
                }
            }
            // At most one buffer is non-empty here, because adding to one always empties the
            // other, so the order of these two flushes does not change the output.
            if (!string.IsNullOrEmpty(str2))
            {
                AppendText(richTextBox1, str2, Color.Red, new Font(this.Font.FontFamily, 12, FontStyle.Bold));
                str2 = "";
            }
            if (!string.IsNullOrEmpty(str1))
            {
                AppendText(richTextBox1, str1, Color.Black, new Font(this.Font.FontFamily, 9, FontStyle.Regular));
                str1 = "";
            }

            // Moves the caret to the start so the top of the notice is in view.
            richTextBox1.SelectionStart = 0;
            richTextBox1.ScrollToCaret();
            this.BringToFront();
        }

        /// <summary>
        /// Styles the empty selection at the end so the appended text takes the given font and
        /// color. It then resets the selection styling to the box defaults so later appends do not
        /// inherit it.
        /// </summary>
        public void AppendText(RichTextBox box, string text, Color color, Font font)
        {
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;

            box.SelectionFont = font;
            box.SelectionColor = color;
            box.AppendText(text);
            box.SelectionColor = box.ForeColor;
            box.SelectionFont = box.Font;
        }

        /// <summary>
        /// Escape with no modifier keys closes the form, which OnClosing turns into a hide unless a
        /// listed shutdown reason applies. Any other key goes to the base handling.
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
        /// Hides instead of closing unless the MDI parent or owner is closing, the application is
        /// exiting or Windows is shutting down, so the same form can be shown again.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            CloseReason reason = (e as FormClosingEventArgs).CloseReason;
            if (reason == CloseReason.MdiFormClosing || reason == CloseReason.WindowsShutDown
                || reason == CloseReason.ApplicationExitCall || reason == CloseReason.FormOwnerClosing)
            {

            }
            else
            {
                this.Hide();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Replaces the first tooltip item's text for caption buttons, chosen by substring match on
        /// the tooltip's string form, with "Min" tested first. For the maximize button, the text
        /// follows the window state, and a minimized window leaves it unchanged.
        /// </summary>
        private void toolTipController1_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {
            string switchValue = e.SuperTip.ToString(); 

            if (e.SuperTip.Items.Count == 0) return;
            if (switchValue.Contains("Min"))
                (e.SuperTip.Items[0] as DevExpress.Utils.ToolTipItem).Text = "최소화";
            else if (switchValue.Contains("Max"))
            {
                if (this.WindowState == FormWindowState.Maximized)
                {
                    (e.SuperTip.Items[0] as DevExpress.Utils.ToolTipItem).Text = "이전 크기로 복원";
                }
                else if (this.WindowState == FormWindowState.Normal)
                {
                    (e.SuperTip.Items[0] as DevExpress.Utils.ToolTipItem).Text = "최대화";
                }
            }
            else if (switchValue.Contains("Restore"))
                (e.SuperTip.Items[0] as DevExpress.Utils.ToolTipItem).Text = "이전 크기로 복원";
            else if (switchValue.Contains("Close"))
                (e.SuperTip.Items[0] as DevExpress.Utils.ToolTipItem).Text = "닫기";
        }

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
        /// Lays out a 32-pixel ribbon on top and the read-only rich text box filling the rest; the
        /// Tahoma 9 form font supplies the family that SetNotice uses for both styles.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowKeyTips = false;
            this.ribbonControl1.AllowMdiChildButtons = false;
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.AllowTrimPageText = false;
            this.ribbonControl1.ApplicationDocumentCaption = " ";
            this.ribbonControl1.AutoUpdateMergedRibbons = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ButtonGroupsVertAlign = DevExpress.Utils.VertAlignment.Center;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(30, 28, 30, 28);
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.ribbonControl1.SearchEditItem});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 14;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.OptionsTouch.ShowTouchUISelectorInSearchMenu = false;
            this.ribbonControl1.RibbonCaptionAlignment = DevExpress.XtraBars.Ribbon.RibbonCaptionAlignment.Left;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(501, 32);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolTipController = this.toolTipController1;
            // 
            // toolTipController1
            // 
            this.toolTipController1.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.toolTipController1_BeforeShow);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "ribbonPage1";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Location = new System.Drawing.Point(0, 32);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(501, 327);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            // 
            // NoticeForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 359);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.ribbonControl1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "NoticeForm";
            this.Ribbon = this.ribbonControl1;
            this.Text = "TempForm";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
