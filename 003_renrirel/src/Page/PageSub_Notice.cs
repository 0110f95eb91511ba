/*
 * Shows a notice in a read-only RichTextBox, rendering text inside square brackets as red bold
 * 12-point and the rest as black regular 9-point, with the brackets dropped. SetNotice splits the
 * message into runs and hands each one to AppendText, which formats it and appends it at the end
 * of the box. Once the handle exists, MouseDown on every nested control is translated into this
 * control's coordinates and passed to OnMouseDown.
 */
using System;
using System.Windows.Forms;

namespace renrirel.Page
{
    public class PageSub_Notice : UserControl
    {
        private Main _Main { get; set; }
        /// <summary>
        /// Keeps the raw message as passed, brackets included.
        /// </summary>
        private string notice = "";
        public PageSub_Notice(Main _Main)
        {
            InitializeComponent();
            this._Main = _Main;
            this.richTextBox1.Text = "";
        }

        /// <summary>
        /// Example: "ab[CD]ef" appends "ab" in black, "CD" in red and "ef" in black. A run is
        /// flushed when the first character of the other kind arrives, not at the bracket, so empty
        /// brackets produce nothing. A second '[' inside brackets has no effect, and a single ']'
        /// ends the red run. A null message throws at message.Length after the box has been
        /// cleared.
        /// </summary>
        public void SetNotice(string message)
        {
            richTextBox1.Text = "";

            notice = message;

            char open = '[';
            char close = ']';
            string openText = "";
            string closeText = "";

            bool open_ = false;
            for (int i = 0; i < message.Length; i++)
            {
                char m = message[i];
                if (m == open)
                {
                    open_ = true;
                }
                else if (m == close)
                {
                    open_ = false;
                }
                else
                {
                    if (open_ == false)
                    {
                        openText += m;

                        if (!string.IsNullOrEmpty(closeText))
                        {
                            AppendText(richTextBox1, closeText, System.Drawing.Color.Red, new System.Drawing.Font(this.Font.FontFamily, 12, System.Drawing.FontStyle.Bold));
                            closeText = "";
                        }
                    }
                    else
                    {
                        closeText += m;

                        if (!string.IsNullOrEmpty(openText))
                        {
                            AppendText(richTextBox1, openText, System.Drawing.Color.Black, new System.Drawing.Font(this.Font.FontFamily, 9, System.Drawing.FontStyle.Regular));
                            openText = "";
                        }
                    }
                }
            }


            // Each character flushes the opposite buffer, so at most one buffer is non-empty here,
            // and the order of these two flushes does not change the output.
            if (!string.IsNullOrEmpty(closeText))
            {
                AppendText(richTextBox1, closeText, System.Drawing.Color.Red, new System.Drawing.Font(this.Font.FontFamily, 12, System.Drawing.FontStyle.Bold));
                closeText = "";
            }

            if (!string.IsNullOrEmpty(openText))
            {
                AppendText(richTextBox1, openText, System.Drawing.Color.Black, new System.Drawing.Font(this.Font.FontFamily, 9, System.Drawing.FontStyle.Regular));
                openText = "";
            }


            // Moves the caret to the start and scrolls there so a long notice shows from its top,
            // then raises the control above its siblings.
            richTextBox1.SelectionStart = 0;
            richTextBox1.ScrollToCaret();

            this.BringToFront();
        }

        /// <summary>
        /// Collapsing the selection to the end makes the font and colour apply only to the appended
        /// text. Resetting them afterward keeps the next insertion from inheriting this run's
        /// style.
        /// </summary>
        public void AppendText(RichTextBox box, string text, System.Drawing.Color color, System.Drawing.Font font)
        {
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;
            box.SelectionFont = font;
            box.SelectionColor = color;

            box.AppendText(text);
            box.SelectionColor = box.ForeColor;
            box.SelectionFont = box.Font;
        }


        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            WireMouseEvents(this);
        }
        /// <summary>
        /// Recurses through every level of nested controls, but hooks only the controls present at
        /// the time of the call.
        /// </summary>
        void WireMouseEvents(System.Windows.Forms.Control container)
        {
            foreach (System.Windows.Forms.Control control in container.Controls)
            {
                control.MouseDown += (s, e) =>
                {
                    var pt = this.PointToThis(s as System.Windows.Forms.Control, e.Location);
                    this.OnMouseDown(new System.Windows.Forms.MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta));
                };
                WireMouseEvents(control);
            }
        }
        /// <summary>
        /// Converts the child-relative point to screen coordinates, then to this control's client
        /// coordinates.
        /// </summary>
        System.Drawing.Point PointToThis(System.Windows.Forms.Control c, System.Drawing.Point p)
        {
            return this.PointToClient(c.PointToScreen(p));
        }
        /// <summary>
        /// Because base.OnMouseDown is not called, this control's MouseDown event is not raised,
        /// including for forwarded child clicks.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {

        }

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
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.Location = new System.Drawing.Point(12, 13);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(508, 356);
            this.richTextBox1.TabIndex = 3;
            this.richTextBox1.Text = "";
            // 
            // PageSub_Notice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.richTextBox1);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "PageSub_Notice";
            this.Size = new System.Drawing.Size(532, 381);
            this.ResumeLayout(false);


        }

        private System.Windows.Forms.RichTextBox richTextBox1;

        private System.ComponentModel.IContainer components = null;

    }
}
