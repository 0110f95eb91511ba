/*
 * A ribbon form that hosts one page control filling its client area. While the window is Normal,
 * every move or resize copies its location and size into savedPos and savedSize, so those hold the
 * last normal bounds. Resizing also switches which of the maximize and minimize boxes are
 * available. Closing hides the form unless its MDI parent is closing, and Escape closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using renrirel.Page;
using CommonControlLibrary;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Animation;
using Newtonsoft.Json.Linq;

namespace renrirel.PageScreen
{
    public class ScreenWrapper : RibbonForm
    {
        public string screenNumber { get; set; }
        public string screenName { get; set; }
        public Point defaultPos { get; set; }
        public Size defaultSize { get; set; }
        public int defaultZIndex { get; set; }
        public Point savedPos { get; set; }
        public Size savedSize { get; set; }
        public int savedZIndex { get; set; }
        public bool isdock { get; set; }

        public ScreenWrapper() : base()
        {
        }

        public void SetSize(Size size)
        {
            this.Size = size;
        }

        // 화면의 형태를 초기 상태로 설정하기, 화면의 상태, 크기, 위치 등 
        public void InitializeScreen()
        {
            // State is set to Normal first; because OnMove and OnResize record bounds while
            // Normal, the default position and size also become savedPos and savedSize when they
            // change.
            this.WindowState = FormWindowState.Normal;
            this.Location = this.defaultPos;
            this.SetSize(defaultSize);
        }

        protected override void OnMove(EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                this.savedPos = this.Location;
                this.savedSize = this.Size;
            }
            // Also prints the bounds to the console on every move, e.g. "10,20 900x500".
            Console.WriteLine(String.Format("{0},{1} {2}x{3}", this.Location.X, this.Location.Y, this.Width, this.Height));
            base.OnMove(e);
        }

        protected override void OnResize(EventArgs e)
        {
            // A Normal window offers both boxes, a minimized one only the minimize box and a
            // maximized one only the maximize box.
            if (this.WindowState == FormWindowState.Normal)
            {
                this.savedPos = this.Location;
                this.savedSize = this.Size;

                this.MaximizeBox = true;
                this.MinimizeBox = true;
            }
            else if(this.WindowState == FormWindowState.Minimized)
            {
                this.MaximizeBox = false;
                this.MinimizeBox = true;
            }
            else
            {
                this.MaximizeBox = true;
                this.MinimizeBox = false;
            }
            base.OnResize(e);
        }
        
        protected override bool GetAllowSkin()
        {
            return true;
        }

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
        /// A control has one parent, so adding the page here takes it out of any container it was
        /// in; it is then docked to fill the form.
        /// </summary>
        public void SetScreen(Control page)
        {
            this.Controls.Add(page);
            page.Dock = DockStyle.Fill;
            this.IconOptions.Image = Properties.Resources._16_QUATEBEX_CI;
            this.IconOptions.ShowIcon = true;
        }

        /// <summary>
        /// Removes every child control, including the page, without disposing them.
        /// </summary>
        public void RemoveScreen()
        {
            this.Controls.Clear();
        }

        /// <summary>
        /// Unlike NoticeForm, only the MDI parent closing lets this form close; any other reason,
        /// including an application exit call, hides it and cancels the close.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if ((e as FormClosingEventArgs).CloseReason == CloseReason.MdiFormClosing)
            {
                
            }
            else
            {
                this.Hide();
                e.Cancel = true;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            this.Show();
            base.OnShown(e);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ScreenWrapper
            // 
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Name = "ScreenWrapper";
            this.ResumeLayout(false);

        }
    }
}
