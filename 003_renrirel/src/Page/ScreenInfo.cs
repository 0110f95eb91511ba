/*
 * Holds one screen's layout record: a fixed default style and an optional saved style. Defaulting
 * copies the default values into the existing saved style, so savedScreenStyle must be set first.
 * Point and Size are structs, so the copy shares nothing with the default.
 */
using renrirel.PageScreen;
using System.Drawing;
using System.Windows.Forms;


namespace renrirel.Page
{
    public class ScreenInfo
    {
        public int mark { get; set; }
        public string name { get; set; }
        public ScreenStyle defaultScreenStyle { get; set; }
        public ScreenStyle savedScreenStyle { get; set; }

        public void Defaulting()
        {
            savedScreenStyle.SetScreenStyle(defaultScreenStyle);
        }
    }

    public class ScreenStyle
    {
        public Point position { get; set; }
        public Size size { get; set; }
        public int zindex { get; set; }
        public FormWindowState state { get; set; }
        public bool visible { get; set; }
        public bool dock { get; set; }

        /// <summary>
        /// Copies all six fields from block, which must not be null.
        /// </summary>
        public void SetScreenStyle(ScreenStyle block)
        {
            this.position = block.position;
            this.size = block.size;
            this.zindex = block.zindex;
            this.state = block.state;
            this.visible = block.visible;
            this.dock = block.dock;
        }
    }
}
