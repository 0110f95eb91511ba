// Stand-in for DevExpress: the grid's custom-draw events fill through a GraphicsCache.
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public partial class AppearanceObject
    {
        public void FillRectangle(GraphicsCache cache, Rectangle bounds) => FillRectangle(cache.Graphics, bounds);
    }
}
