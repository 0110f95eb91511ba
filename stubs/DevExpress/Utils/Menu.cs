// Stand-in for DevExpress: DX menu items; a DXPopupMenu shows its items in a WinForms context menu.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }

        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public event EventHandler Click;

        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class DXMenuItemCollection : IEnumerable<DXMenuItem>
    {
        readonly List<DXMenuItem> items = new List<DXMenuItem>();
        public DXMenuItem this[int index] => items[index];
        public int Count => items.Count;
        public void Add(DXMenuItem item) => items.Add(item);
        public void Remove(DXMenuItem item) => items.Remove(item);
        public void Clear() => items.Clear();
        public IEnumerator<DXMenuItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class DXPopupMenu : DXMenuItem
    {
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        /// <summary>Shows the items as a context menu at a point of the control.</summary>
        public void ShowPopup(Control control, Point point)
        {
            if (Items.Count == 0) return;
            var strip = new ContextMenuStrip();
            foreach (var item in Items)
            {
                var mi = item;
                strip.Items.Add(new ToolStripMenuItem(mi.Caption, null, (s, e) => mi.PerformClick()) { Enabled = mi.Enabled });
            }
            strip.Closed += (s, e) => strip.BeginInvoke(new Action(strip.Dispose));
            strip.Show(control, point);
        }
    }
}
