// Stand-in for DevExpress: TreeList on a WinForms TreeView. Nodes hold one value per column; a node shows
// the values of the visible columns. ActiveFilterString understands Contains([field], 'text') and keeps
// matching nodes and their parents. A right click raises PopupMenuShowing and shows the menu's items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType { None, Cell, Button, Column, Empty }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    /// <summary>
    /// Of all the option settings in this stub, only EnableFiltering is read, by Matches and Fill;
    /// the rest are stored and change nothing, whereas DevExpress applies them, for example
    /// Editable allows in-place editing of cells.
    /// </summary>
    public class TreeListOptionsBehavior { public bool EnableFiltering { get; set; } public bool Editable { get; set; } = true; }
    public class TreeListOptionsView { public FilterButtonShowMode HeaderFilterButtonShowMode { get; set; } public ShowFilterPanelMode ShowFilterPanelMode { get; set; } public bool ShowIndicator { get; set; } = true; }
    public class TreeListOptionsCustomization { public bool AllowFilter { get; set; } = true; public bool AllowQuickHideColumns { get; set; } = true; public bool AllowSort { get; set; } = true; }
    public class TreeListOptionsFilter { public bool AllowFilterEditor { get; set; } = true; }
    public class TreeListOptionsFind { public bool AllowFindPanel { get; set; } = true; }
    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableNodeMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowExpandCollapseItems { get; set; } = true;
    }

    public class TreeListHitInfo
    {
        public TreeListHitInfo(TreeListNode node) { Node = node; HitInfoType = node != null ? HitInfoType.Cell : HitInfoType.Empty; }
        public TreeListNode Node { get; }
        public HitInfoType HitInfoType { get; }
    }

    public class TreeListSelection : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> nodes;
        internal TreeListSelection(IEnumerable<TreeListNode> nodes) { this.nodes = nodes.ToList(); }
        public int Count => nodes.Count;
        public TreeListNode this[int index] => nodes[index];
        public IEnumerator<TreeListNode> GetEnumerator() => nodes.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => nodes.GetEnumerator();
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(TreeListMenu menu, Point point) { Menu = menu; Point = point; }
        public TreeListMenu Menu { get; }
        public Point Point { get; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class TreeList : TreeView, ISupportInitialize
    {
        static readonly Regex ContainsFilter = new Regex(@"Contains\(\[(\w+)\],\s*'((?:[^']|'')*)'\)", RegexOptions.IgnoreCase);
        string filter;
        int loading;

        public TreeList()
        {
            HideSelection = false;
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
        }

        public new TreeListNodes Nodes { get; }
        public TreeListColumnCollection Columns { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();
        public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public string ActiveFilterString { get => filter; set { filter = value; Rebuild(); } }

        /// <summary>
        /// Holds at most the focused node, since a TreeView selects one node; DevExpress can keep
        /// several selected nodes when multi-selection is on.
        /// </summary>
        public TreeListSelection Selection => new TreeListSelection(SelectedNode?.Tag is TreeListNode n ? new[] { n } : new TreeListNode[0]);

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var values = nodeData as object[] ?? new[] { nodeData };
            var owner = parentNode?.Nodes ?? Nodes;
            var node = new TreeListNode(this, parentNode, values);
            owner.Add(node);
            if (loading == 0) Rebuild();
            return node;
        }

        public object GetDataRecordByNode(TreeListNode node) => node == null ? null : new ArrayList(node.Values);

        public TreeListNode FindNodeByFieldValue(string fieldName, object value)
        {
            int index = Columns.IndexOfField(fieldName);
            return All(Nodes).FirstOrDefault(n => Equals(n.GetValue(index), value) || n.GetValue(index)?.ToString() == value?.ToString());
        }

        /// <summary>
        /// Gives Cell for any point on a node's row, the expand button included, and Empty
        /// elsewhere, never Button or Column, while DevExpress tells these areas apart.
        /// </summary>
        public TreeListHitInfo CalcHitInfo(Point point) => new TreeListHitInfo(GetNodeAt(point)?.Tag as TreeListNode);

        public void BeginUnboundLoad() => loading++;
        public void EndUnboundLoad() { if (loading > 0) loading--; if (loading == 0) Rebuild(); }

        static IEnumerable<TreeListNode> All(IEnumerable<TreeListNode> nodes) => nodes.SelectMany(n => new[] { n }.Concat(All(n.Nodes)));

        /// <summary>The text a node shows: its values in the visible columns, or its first value when there are no columns.</summary>
        internal string TextOf(TreeListNode node)
        {
            var visible = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            if (visible.Count == 0) return Convert.ToString(node.GetValue(0));
            return string.Join("  ", visible.Select(c => Convert.ToString(node.GetValue(Columns.IndexOf(c)))));
        }

        bool Matches(TreeListNode node)
        {
            // Only a single Contains([field], 'text') criterion is recognized; any other filter
            // string fails to match and leaves every node shown, while DevExpress parses the full
            // criteria language with operators such as And, Or and =.
            var m = filter == null || !OptionsBehavior.EnableFiltering ? null : ContainsFilter.Match(filter);
            if (m == null || !m.Success) return true;
            string text = m.Groups[2].Value.Replace("''", "'");
            string value = Convert.ToString(node.GetValue(Columns.IndexOfField(m.Groups[1].Value))) ?? "";
            return value.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0 || node.Nodes.Any(Matches);
        }

        /// <summary>Rebuilds the TreeView nodes from the tree list's nodes, keeping expansion and selection.</summary>
        internal void Rebuild()
        {
            if (loading > 0) return;
            var selected = SelectedNode?.Tag;
            var expanded = new HashSet<object>(All(Nodes).Where(n => n.View != null && n.View.IsExpanded));
            base.BeginUpdate();
            try
            {
                base.Nodes.Clear();
                Fill(base.Nodes, Nodes, expanded, selected);
            }
            finally { base.EndUpdate(); }
        }

        void Fill(TreeNodeCollection target, TreeListNodes source, HashSet<object> expanded, object selected)
        {
            foreach (var node in source)
            {
                node.View = null;
                if (!Matches(node)) continue;
                var view = new TreeNode(TextOf(node)) { Tag = node };
                node.View = view;
                target.Add(view);
                Fill(view.Nodes, node.Nodes, expanded, selected);
                if (expanded.Contains(node) || filter != null && OptionsBehavior.EnableFiltering) view.Expand();
                if (node == selected) SelectedNode = view;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Right) return;
            var at = GetNodeAt(e.Location);
            if (at != null) SelectedNode = at;
            // The menu always starts empty, OptionsMenu is not consulted, and the event fires only
            // for a right click over the node area; DevExpress also raises it for column headers
            // and fills that menu with built-in items such as sorting.
            var args = new PopupMenuShowingEventArgs(new TreeListMenu(), e.Location);
            PopupMenuShowing?.Invoke(this, args);
            if (args.Allow) args.Menu.ShowPopup(this, e.Location);
        }

        /// <summary>
        /// Empty, so unlike DevExpress nothing is locked between BeginInit and EndInit; in this
        /// stub only BeginUnboundLoad defers Rebuild.
        /// </summary>
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraTreeList.Menu
{
    public class TreeListMenu : DXPopupMenu { }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        internal TreeList Owner { get; set; }
        string caption;
        bool visible = true;
        public string FieldName { get; set; } = "";
        /// <summary>
        /// A TreeView has no column headers, so Caption is never drawn in this stub, unlike
        /// DevExpress, which shows it in the column header.
        /// </summary>
        public string Caption { get => caption ?? FieldName; set => caption = value; }
        /// <summary>
        /// Setting this only reorders visible columns and does not trigger a rebuild; -1 does not
        /// hide a column as it does in DevExpress, where Visible and VisibleIndex change together.
        /// </summary>
        public int VisibleIndex { get; set; }
        public bool Visible { get => visible; set { visible = value; Owner?.Rebuild(); } }
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        readonly TreeList owner;
        readonly List<TreeListColumn> columns = new List<TreeListColumn>();
        internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }
        public int Count => columns.Count;
        public TreeListColumn this[int index] => columns[index];
        public TreeListColumn this[string fieldName] => columns.FirstOrDefault(c => c.FieldName == fieldName);
        public TreeListColumn Add()
        {
            var c = new TreeListColumn { Owner = owner };
            columns.Add(c);
            return c;
        }
        public int IndexOf(TreeListColumn column) => columns.IndexOf(column);
        internal int IndexOfField(string fieldName) => columns.FindIndex(c => c.FieldName == fieldName);
        public IEnumerator<TreeListColumn> GetEnumerator() => columns.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => columns.GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        internal TreeListNode(TreeList treeList, TreeListNode parent, object[] values)
        {
            TreeList = treeList;
            ParentNode = parent;
            Values = (object[])values.Clone();
            Nodes = new TreeListNodes(treeList, this);
        }

        internal object[] Values { get; private set; }
        internal TreeNode View { get; set; }
        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; private set; }
        public TreeListNodes Nodes { get; }

        public object GetValue(int columnIndex) => columnIndex >= 0 && columnIndex < Values.Length ? Values[columnIndex] : null;

        public void SetValue(int columnIndex, object value)
        {
            if (columnIndex < 0) return;
            if (columnIndex >= Values.Length) { var v = Values; Array.Resize(ref v, columnIndex + 1); Values = v; }
            Values[columnIndex] = value;
            if (View != null) View.Text = TreeList.TextOf(this);
        }

        public void Remove()
        {
            (ParentNode?.Nodes ?? TreeList.Nodes).Remove(this);
            View?.Remove();
            View = null;
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> nodes = new List<TreeListNode>();
        internal TreeListNodes(TreeList treeList, TreeListNode parent) { TreeList = treeList; ParentNode = parent; }
        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; }
        public int Count => nodes.Count;
        public TreeListNode this[int index] => nodes[index];
        internal void Add(TreeListNode node) => nodes.Add(node);
        internal void Remove(TreeListNode node) => nodes.Remove(node);
        public IEnumerator<TreeListNode> GetEnumerator() => nodes.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => nodes.GetEnumerator();
    }
}
