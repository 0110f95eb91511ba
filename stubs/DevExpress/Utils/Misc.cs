// Stand-in for DevExpress: BehaviorManager (holds the behaviours attached at design time; none are used),
// HtmlTemplate (the template and styles of an HtmlContentControl) and ImageResourceCache.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils.Behaviors
{
    public class BehaviorManager : Component, ISupportInitialize
    {
        public BehaviorManager() { }
        public BehaviorManager(IContainer container) { container?.Add(this); }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.Utils.Html
{
    public class HtmlTemplate
    {
        string template = "", styles = "";
        public event System.EventHandler Changed;
        public string Template { get => template; set { template = value ?? ""; Changed?.Invoke(this, System.EventArgs.Empty); } }
        public string Styles { get => styles; set { styles = value ?? ""; Changed?.Invoke(this, System.EventArgs.Empty); } }
    }
}

namespace DevExpress.Images
{
    /// <summary>The suite's image library is not here: GetImage draws a small 16x16 sign for the
    /// image's name (close, hide, show, calendar; a plain box for any other), cached per name.</summary>
    public class ImageResourceCache
    {
        public static ImageResourceCache Default { get; } = new ImageResourceCache();
        readonly Dictionary<string, Image> cache = new Dictionary<string, Image>();

        public Image GetImage(string name)
        {
            if (cache.TryGetValue(name, out var img)) return img;
            var bmp = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(bmp))
            using (var pen = new Pen(Color.DimGray, 2))
            {
                string n = name.ToLowerInvariant();
                if (n.Contains("close")) { g.DrawLine(pen, 3, 3, 12, 12); g.DrawLine(pen, 12, 3, 3, 12); }
                else if (n.Contains("hide") || n.Contains("show"))
                {
                    g.DrawEllipse(pen, 1, 4, 13, 8);
                    g.FillEllipse(Brushes.DimGray, 6, 6, 4, 4);
                    if (n.Contains("hide")) g.DrawLine(pen, 2, 14, 14, 2);
                }
                else if (n.Contains("month") || n.Contains("calendar")) { g.DrawRectangle(pen, 2, 3, 12, 11); g.DrawLine(pen, 2, 6, 14, 6); }
                else g.DrawRectangle(pen, 2, 2, 12, 12);
            }
            cache[name] = bmp;
            return bmp;
        }
    }
}
