// Stand-in for DevExpress: GraphicsCache, the drawing surface handed to custom-draw events.
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }

        public Graphics Graphics { get; }
    }
}
