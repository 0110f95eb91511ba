// Stand-in for DevExpress: XtraMessageBox shows a plain WinForms message box with the buttons asked for.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraMessageBoxArgs
    {
        public string Caption { get; set; }
        public string Text { get; set; }
        public DialogResult[] Buttons { get; set; }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            var buttons = args.Buttons ?? new[] { DialogResult.OK };
            if (buttons.Contains(DialogResult.Yes) && buttons.Contains(DialogResult.Cancel) && !buttons.Contains(DialogResult.No))
                return ShowButtons(args, buttons);
            // Apart from Yes with Cancel, any button set is mapped to the nearest
            // MessageBoxButtons kind, so buttons may be added or dropped: Abort, Retry, Ignore
            // gives Retry and Cancel, and No alone gives OK. DevExpress, by contrast, shows
            // exactly the Buttons given.
            MessageBoxButtons kind =
                buttons.Contains(DialogResult.Yes) && buttons.Contains(DialogResult.Cancel) ? MessageBoxButtons.YesNoCancel :
                buttons.Contains(DialogResult.Yes) ? MessageBoxButtons.YesNo :
                buttons.Contains(DialogResult.Retry) ? MessageBoxButtons.RetryCancel :
                buttons.Contains(DialogResult.Cancel) ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;
            return MessageBox.Show(args.Text, args.Caption, kind);
        }

        /// <summary>Buttons no MessageBoxButtons kind has (Yes and Cancel): a message box of its own with just those.</summary>
        static DialogResult ShowButtons(XtraMessageBoxArgs args, DialogResult[] buttons)
        {
            using (var form = new Form { Text = args.Caption, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false,
                ShowInTaskbar = false, StartPosition = FormStartPosition.CenterScreen })
            {
                var label = new Label { Text = args.Text, AutoSize = true, Location = new Point(12, 16) };
                var text = TextRenderer.MeasureText(args.Text ?? "", label.Font);
                int width = Math.Max(text.Width + 24, buttons.Length * 81 + 12);
                form.ClientSize = new Size(width, text.Height + 66);
                form.Controls.Add(label);
                for (int i = 0; i < buttons.Length; i++)
                    form.Controls.Add(new Button { Text = buttons[i].ToString(), DialogResult = buttons[i], Size = new Size(75, 23),
                        Location = new Point(width - (buttons.Length - i) * 81, text.Height + 32) });
                form.AcceptButton = form.Controls.OfType<Button>().First();
                form.CancelButton = form.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Cancel);
                return form.ShowDialog();
            }
        }
    }
}
