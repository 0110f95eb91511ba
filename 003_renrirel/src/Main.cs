using CommonControlLibrary;
using System.Windows.Forms;

namespace renrirel
{
    /// <summary>
    /// The program's main window: an MDI container that hosts the sign-in pages and the workspace.
    /// </summary>
    public partial class Main : Form
    {
        public Main()
        {
            Text = Defs.Brand_Name;
            IsMdiContainer = true;
            WindowState = FormWindowState.Maximized;
        }
    }
}
