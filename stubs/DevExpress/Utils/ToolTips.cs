// Stand-in for DevExpress: ToolTipController and super tooltips. SetToolTip uses a WinForms tooltip;
// ShowHint raises BeforeShow/CalcSize like the real controller and shows the hint in a small popup window.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum ToolTipAnchor { Default, Object, Cursor }

    public class ToolTipItemImageOptions
    {
        public Image Image { get; set; }
    }

    public class BaseToolTipItem { }

    public class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; }
        public ToolTipItemImageOptions ImageOptions { get; } = new ToolTipItemImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class ToolTipTitleItem : ToolTipItem { }

    public class ToolTipItemCollection : IEnumerable<BaseToolTipItem>
    {
        readonly List<BaseToolTipItem> items = new List<BaseToolTipItem>();
        public BaseToolTipItem this[int index] => items[index];
        public int Count => items.Count;
        public void Add(BaseToolTipItem item) => items.Add(item);
        public void Clear() => items.Clear();
        public IEnumerator<BaseToolTipItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class SuperToolTipSetupArgs
    {
        public ToolTipTitleItem Title { get; } = new ToolTipTitleItem();
        public ToolTipItem Contents { get; } = new ToolTipItem();
    }

    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();

        public void Setup(SuperToolTipSetupArgs args)
        {
            Items.Clear();
            if (!string.IsNullOrEmpty(args.Title.Text) || args.Title.ImageOptions.Image != null) Items.Add(args.Title);
            Items.Add(args.Contents);
        }
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public Control SelectedControl { get; set; }
        public Rectangle ObjectBounds { get; set; }
    }

    public class ToolTipControllerCalcSizeEventArgs : EventArgs
    {
        public string ToolTip { get; set; }
        public Point Position { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public Control SelectedControl { get; set; }
    }

    public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);
    public delegate void ToolTipControllerCalcSizeEventHandler(object sender, ToolTipControllerCalcSizeEventArgs e);
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipController : Component
    {
        System.Windows.Forms.ToolTip plain;
        HintWindow hint;

        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }

        public ToolTipType ToolTipType { get; set; }
        /// <summary>
        /// ToolTipType, ToolTipAnchor, KeepWhileHovered and ShowBeak are only stored here, and
        /// every hint is drawn the same way in a plain box below and to the right of the cursor.
        /// DevExpress, unlike this stub, uses them to choose the tooltip's kind, placement and
        /// beak.
        /// </summary>
        public ToolTipAnchor ToolTipAnchor { get; set; }
        public bool KeepWhileHovered { get; set; }
        public bool ShowBeak { get; set; }

        public event ToolTipControllerBeforeShowEventHandler BeforeShow;
        public event ToolTipControllerCalcSizeEventHandler CalcSize;
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>Gives a control a plain hover tooltip.</summary>
        public void SetToolTip(Control control, string text)
        {
            // Plain tooltips go through a WinForms ToolTip, so BeforeShow and CalcSize are never
            // raised for them. In DevExpress the controller shows these tooltips itself and raises
            // its events for them.
            if (plain == null) plain = new System.Windows.Forms.ToolTip();
            plain.SetToolTip(control, text);
        }

        /// <summary>Shows a hint at the cursor: BeforeShow may turn it into a super tooltip, CalcSize may move it.</summary>
        public void ShowHint(string text)
        {
            // GetActiveObjectInfo is raised with empty arguments, and whatever a handler sets on
            // them is ignored. In DevExpress a handler sets the event's Info to choose the tooltip
            // of the object under the cursor.
            GetActiveObjectInfo?.Invoke(this, new ToolTipControllerGetActiveObjectInfoEventArgs());
            var show = new ToolTipControllerShowEventArgs { ToolTip = text };
            BeforeShow?.Invoke(this, show);
            var size = new ToolTipControllerCalcSizeEventArgs { ToolTip = text, Position = Cursor.Position };
            CalcSize?.Invoke(this, size);
            if (string.IsNullOrEmpty(text) && show.SuperTip == null) { HideHint(); return; }
            if (hint == null || hint.IsDisposed) hint = new HintWindow();
            hint.ShowContent(text, show.SuperTip, size.Position);
        }

        public void HideHint()
        {
            if (hint != null && !hint.IsDisposed) hint.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { plain?.Dispose(); hint?.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>A borderless window that draws the hint's texts and images one under the other.</summary>
        class HintWindow : Form
        {
            readonly List<object> parts = new List<object>();

            public HintWindow()
            {
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                TopMost = true;
                BackColor = SystemColors.Info;
                ForeColor = SystemColors.InfoText;
            }

            protected override bool ShowWithoutActivation => true;

            public void ShowContent(string text, SuperToolTip super, Point position)
            {
                parts.Clear();
                if (super == null) parts.Add(text);
                else
                    foreach (var item in super.Items)
                        if (item is ToolTipItem t)
                        {
                            if (!string.IsNullOrEmpty(t.Text)) parts.Add(t.Text);
                            if (t.ImageOptions.Image != null) parts.Add(t.ImageOptions.Image);
                        }
                var size = new Size(8, 8);
                foreach (var p in parts)
                {
                    Size s = p is Image img ? img.Size : TextRenderer.MeasureText((string)p, Font);
                    size = new Size(Math.Max(size.Width, s.Width + 8), size.Height + s.Height + 2);
                }
                Bounds = new Rectangle(position.X + 12, position.Y + 12, size.Width, size.Height);
                if (!Visible) Show();
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                int y = 4;
                foreach (var p in parts)
                {
                    if (p is Image img) { e.Graphics.DrawImage(img, 4, y, img.Width, img.Height); y += img.Height + 2; }
                    else { TextRenderer.DrawText(e.Graphics, (string)p, Font, new Point(4, y), ForeColor); y += TextRenderer.MeasureText((string)p, Font).Height + 2; }
                }
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            }
        }
    }
}
