// Stand-in for DevExpress: XtraMessageBox shows a plain WinForms message box with the buttons asked for.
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
            MessageBoxButtons kind =
                buttons.Contains(DialogResult.Yes) && buttons.Contains(DialogResult.Cancel) ? MessageBoxButtons.YesNoCancel :
                buttons.Contains(DialogResult.Yes) ? MessageBoxButtons.YesNo :
                buttons.Contains(DialogResult.Retry) ? MessageBoxButtons.RetryCancel :
                buttons.Contains(DialogResult.Cancel) ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;
            return MessageBox.Show(args.Text, args.Caption, kind);
        }
    }
}
