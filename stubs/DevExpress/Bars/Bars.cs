// Stand-in for DevExpress: bar items, the ribbon (a WinForms ToolStrip showing the document caption and
// the caption-bar items), the ribbon status bar (a StatusStrip) and RibbonForm. Ribbon pages, groups and
// the many display switches are stored only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public class BarItemImageOptions
    {
        internal event EventHandler Changed;
        Image image;
        public Image Image { get => image; set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>A bar item; each place it is shown (a link) is a ToolStrip item kept in step with it.</summary>
    public class BarItem : Component
    {
        readonly List<ToolStripItem> links = new List<ToolStripItem>();
        string caption = "";
        BarItemVisibility visibility;

        public BarItem() { ImageOptions.Changed += (s, e) => Update(); }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Caption { get => caption; set { caption = value ?? ""; Update(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Update(); } }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public event ItemClickEventHandler ItemClick;

        public void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));

        protected virtual ToolStripItem CreateStripItem() => new ToolStripLabel();

        internal ToolStripItem CreateLink()
        {
            var link = CreateStripItem();
            link.Click += (s, e) => PerformClick();
            links.Add(link);
            Update();
            return link;
        }

        protected virtual void Update()
        {
            foreach (var link in links)
            {
                link.Text = caption;
                link.ToolTipText = caption;
                link.Image = ImageOptions.Image;
                link.DisplayStyle = ImageOptions.Image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
                link.Visible = visibility != BarItemVisibility.Never;
            }
        }
    }

    public class BarButtonItem : BarItem
    {
        protected override ToolStripItem CreateStripItem() => new ToolStripButton();
    }

    public class BarStaticItem : BarItem
    {
        public bool ShowImageInToolbar { get; set; } = true;
    }

    public class BarItemLinkCollection : IEnumerable<BarItem>
    {
        readonly ToolStrip strip;
        readonly List<BarItem> items = new List<BarItem>();
        internal BarItemLinkCollection(ToolStrip strip) { this.strip = strip; }
        public int Count => items.Count;
        public void Add(BarItem item)
        {
            items.Add(item);
            var link = item.CreateLink();
            if (strip is RibbonControl) link.Alignment = ToolStripItemAlignment.Right;
            strip.Items.Add(link);
        }
        public IEnumerator<BarItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonCaptionAlignment { Default, Left, Center, Right }
    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

    public class RibbonBarItems : IEnumerable<BarItem>
    {
        readonly List<BarItem> items = new List<BarItem>();
        public int Count => items.Count;
        public void Add(BarItem item) => items.Add(item);
        public void AddRange(BarItem[] range) => items.AddRange(range);
        public IEnumerator<BarItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class RibbonEmptyAreaImageOptions { public Padding ImagePadding { get; set; } }
    public class RibbonOptionsTouch { public bool ShowTouchUISelectorInSearchMenu { get; set; } }
    public class RibbonQuickAccessToolbar { public bool ShowCustomizeItem { get; set; } }
    public class RibbonBarManager { public bool UseF10KeyForMenu { get; set; } = true; }

    public class RibbonPageGroup : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class RibbonPageGroupCollection : IEnumerable<RibbonPageGroup>
    {
        readonly List<RibbonPageGroup> items = new List<RibbonPageGroup>();
        public int Count => items.Count;
        public void AddRange(RibbonPageGroup[] groups) => items.AddRange(groups);
        public IEnumerator<RibbonPageGroup> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class RibbonPage : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
    }

    /// <summary>The ribbon as a strip along the top: the document caption on the left, the caption-bar items on the right.</summary>
    public class RibbonControl : ToolStrip, ISupportInitialize
    {
        readonly ToolStripLabel captionLabel = new ToolStripLabel();
        string documentCaption = "";

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            GripStyle = ToolStripGripStyle.Hidden;
            base.Items.Add(captionLabel);
            CaptionBarItemLinks = new BarItemLinkCollection(this);
        }

        public new RibbonBarItems Items { get; } = new RibbonBarItems();
        public BarItemLinkCollection CaptionBarItemLinks { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public BarItem SearchEditItem { get; } = new BarItem();
        public RibbonBarManager Manager { get; } = new RibbonBarManager();
        public RibbonOptionsTouch OptionsTouch { get; } = new RibbonOptionsTouch();
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RibbonEmptyAreaImageOptions EmptyAreaImageOptions { get; } = new RibbonEmptyAreaImageOptions();
        public ToolTipController ToolTipController { get; set; }
        public RibbonStatusBar StatusBar { get; set; }

        public string ApplicationDocumentCaption { get => documentCaption; set { documentCaption = value ?? ""; captionLabel.Text = documentCaption; } }
        public string ApplicationCaption { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowKeyTips { get; set; }
        public bool AllowMdiChildButtons { get; set; }
        public bool AllowMinimizeRibbon { get; set; }
        public bool AllowTrimPageText { get; set; }
        public bool ShowQatLocationSelector { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public DefaultBoolean AutoUpdateMergedRibbons { get; set; }
        public DefaultBoolean DrawGroupCaptions { get; set; }
        public DefaultBoolean DrawGroupsBorderMode { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public DefaultBoolean ShowMoreCommandsButton { get; set; }
        public DefaultBoolean ShowPageHeadersInFormCaption { get; set; }
        public VertAlignment ButtonGroupsVertAlign { get; set; }
        public RibbonCaptionAlignment RibbonCaptionAlignment { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RibbonStatusBar : StatusStrip
    {
        public RibbonStatusBar() { ItemLinks = new BarItemLinkCollection(this); }
        public BarItemLinkCollection ItemLinks { get; }
        public RibbonControl Ribbon { get; set; }
    }

    public class RibbonForm : XtraForm
    {
        RibbonControl ribbon;
        RibbonStatusBar statusBar;

        /// <summary>The ribbon is docked at the top of the form (added if the form does not hold it yet).</summary>
        public RibbonControl Ribbon
        {
            get => ribbon;
            set { ribbon = value; if (value != null && value.Parent != this) Controls.Add(value); }
        }

        public RibbonStatusBar StatusBar
        {
            get => statusBar;
            set { statusBar = value; if (value != null && value.Parent != this) Controls.Add(value); }
        }

        /// <summary>Whether the form takes the skin; a look-only switch here.</summary>
        protected virtual bool GetAllowSkin() => true;

        // Mono keeps the handlers of a form's MDI window manager after MdiParent is set back to null
        // (the form floats): they reach for the MDI parent and throw on each move, resize, new text or
        // showing. The form's own handling has run by then; those throws are dropped.
        protected override void OnLocationChanged(EventArgs e) { try { base.OnLocationChanged(e); } catch (NullReferenceException) when (MdiParent == null) { } }
        protected override void OnSizeChanged(EventArgs e) { try { base.OnSizeChanged(e); } catch (NullReferenceException) when (MdiParent == null) { } }
        protected override void OnTextChanged(EventArgs e) { try { base.OnTextChanged(e); } catch (NullReferenceException) when (MdiParent == null) { } }
        protected override void OnVisibleChanged(EventArgs e) { try { base.OnVisibleChanged(e); } catch (NullReferenceException) when (MdiParent == null) { } }
    }
}

namespace DevExpress.XtraBars.Alerter
{
    public class AlertClickEventArgs : EventArgs
    {
        public AlertClickEventArgs(string caption, string text) { Caption = caption; Text = text; }
        public string Caption { get; }
        public string Text { get; }
    }
    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);

    public class AlertFormEventArgs : EventArgs
    {
        public AlertFormEventArgs(Form alertForm) { AlertForm = alertForm; }
        public Form AlertForm { get; }
    }
    public delegate void AlertFormEventHandler(object sender, AlertFormEventArgs e);

    /// <summary>Shows each alert in a small window at the bottom right of the screen that closes after AutoFormDelay ms; a click raises AlertClick.</summary>
    public class AlertControl : Component
    {
        public AlertControl() { }
        public AlertControl(IContainer container) { container?.Add(this); }

        public int AutoFormDelay { get; set; } = 7000;
        public event AlertClickEventHandler AlertClick;
        public event AlertFormEventHandler BeforeFormShow;

        public void Show(Form owner, string caption, string text, Image image) => Show(owner, caption, text, image, SystemColors.Info);

        /// <summary>Shows an alert with the given back colour.</summary>
        public void Show(Form owner, string caption, string text, Image image, Color backColor)
        {
            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, TopMost = true,
                StartPosition = FormStartPosition.Manual, Size = new Size(300, 90), BackColor = backColor,
            };
            var area = Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(area.Right - form.Width - 8, area.Bottom - form.Height - 8);
            var label = new System.Windows.Forms.Label
            {
                Dock = DockStyle.Fill, Text = caption + Environment.NewLine + text, Image = image,
                ImageAlign = ContentAlignment.TopLeft, TextAlign = ContentAlignment.MiddleCenter,
            };
            label.Click += (s, e) => { AlertClick?.Invoke(this, new AlertClickEventArgs(caption, text)); form.Close(); };
            form.Controls.Add(label);
            var timer = new Timer { Interval = Math.Max(1, AutoFormDelay) };
            // Disposed, not closed: Mono ignores Close on a form disabled by a modal dialog (every other one while it is open).
            timer.Tick += (s, e) => { timer.Dispose(); form.Dispose(); };
            form.FormClosed += (s, e) => { timer.Dispose(); form.Dispose(); };
            BeforeFormShow?.Invoke(this, new AlertFormEventArgs(form));
            form.Show(owner);
            timer.Start();
        }
    }
}
