// Stand-in for DevExpress: XtraTabControl on a WinForms TabControl. It keeps all its pages; hidden pages
// (PageVisible = false) are taken off the WinForms control until shown again.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class PageAppearance
    {
        /// <summary>
        /// Header is never read in this stub, so colors or fonts set on it change nothing, while
        /// DevExpress paints the tab header with it; only a non-empty PageClient.BackColor reaches
        /// the page.
        /// </summary>
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;

        public XtraTabPage()
        {
            Appearance.PageClient.Changed += (s, e) => { if (!Appearance.PageClient.BackColor.IsEmpty) BackColor = Appearance.PageClient.BackColor; };
        }

        internal XtraTabControl Owner { get; set; }
        public PageAppearance Appearance { get; } = new PageAppearance();
        public bool PageVisible { get => pageVisible; set { pageVisible = value; Owner?.SyncPages(); } }
    }

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly XtraTabControl owner;
        readonly List<XtraTabPage> pages = new List<XtraTabPage>();
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public int Count => pages.Count;
        public XtraTabPage this[int index] => pages[index];
        public void Add(XtraTabPage page) => AddRange(new[] { page });
        public void AddRange(XtraTabPage[] range)
        {
            foreach (var p in range) { p.Owner = owner; pages.Add(p); }
            owner.SyncPages();
        }
        public void Remove(XtraTabPage page) { pages.Remove(page); page.Owner = null; owner.SyncPages(); }
        public int IndexOf(XtraTabPage page) => pages.IndexOf(page);
        public IEnumerator<XtraTabPage> GetEnumerator() => pages.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => pages.GetEnumerator();
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage current, pending;
        bool syncing;

        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }

        public new XtraTabPageCollection TabPages { get; }
        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set { if (value != null && base.TabPages.Contains(value)) SelectedTab = value; else pending = value; }
        }

        /// <summary>The index among all pages, hidden ones included.</summary>
        public int SelectedTabPageIndex
        {
            get => SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage);
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        internal void SyncPages()
        {
            var visible = TabPages.Where(p => p.PageVisible).ToList();
            if (!visible.SequenceEqual(base.TabPages.Cast<TabPage>()))
            {
                var selected = SelectedTabPage;
                syncing = true;
                try
                {
                    base.TabPages.Clear();
                    foreach (var p in visible) base.TabPages.Add(p);
                    if (selected != null && visible.Contains(selected)) SelectedTab = selected;
                }
                finally { syncing = false; }
            }
            if (pending != null && base.TabPages.Contains(pending)) { var p = pending; pending = null; SelectedTab = p; }
            RaiseIfChanged();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!syncing) RaiseIfChanged();
        }

        void RaiseIfChanged()
        {
            var page = SelectedTabPage;
            if (page == current) return;
            var prev = current;
            current = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, page));
        }

        /// <summary>
        /// Both are empty here, so nothing is held back between BeginInit and EndInit, while
        /// DevExpress locks updates from BeginInit until EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
