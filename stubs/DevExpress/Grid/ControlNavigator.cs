// Stand-in for DevExpress: the grid control's embedded record navigator (kept hidden; only its layout is set).
namespace DevExpress.XtraEditors
{
    public class ControlNavigator : System.Windows.Forms.Control
    {
        public ControlNavigator() { Visible = false; }
    }
}
