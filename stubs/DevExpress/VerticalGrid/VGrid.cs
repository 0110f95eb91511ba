// Stand-in for DevExpress: VGridControl draws its data source transposed — one line per row (field),
// with the row caption on the left and one column per record — and redraws when the list changes.
// CustomDrawRowValueCell may change each value cell's appearance before it is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.ViewInfo;

namespace DevExpress.XtraVerticalGrid
{
    public enum ScrollVisibility { Auto, Never, Always, Horizontal, Vertical }

    public class VGridOptionsBehavior
    {
        public bool AllowAnimatedScrolling { get; set; } = true;
        public bool AllowCollapseRows { get; set; } = true;
        public bool AllowRecordComparison { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool CopyToClipboardWithRowHeaders { get; set; } = true;
        public bool Editable { get; set; } = true;
        public bool ResizeHeaderPanel { get; set; } = true;
        public bool ResizeRowHeaders { get; set; } = true;
        public bool ResizeRowValues { get; set; } = true;
        public bool SmartExpand { get; set; } = true;
        public bool UseDefaultEditorsCollection { get; set; } = true;
        public bool UseTabKey { get; set; } = true;
    }

    public class VGridOptionsFilter { public bool AllowFilter { get; set; } = true; public bool AllowFilterEditor { get; set; } = true; }
    public class VGridOptionsFind { public bool ShowClearButton { get; set; } = true; public bool ShowCloseButton { get; set; } = true; public bool ShowFindButton { get; set; } = true; }
    public class VGridOptionsMenu { public bool EnableContextMenu { get; set; } = true; public bool EnableRecordHeaderMenu { get; set; } = true; }
    public class VGridOptionsView { public int LevelIndent { get; set; } = 15; public int MaxRowAutoHeight { get; set; } }

    public class VGridAppearanceCollection : IEnumerable<AppearanceObject>
    {
        public AppearanceObject RowHeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject RecordValue { get; } = new AppearanceObject();
        public IEnumerator<AppearanceObject> GetEnumerator() { yield return RowHeaderPanel; yield return RecordValue; }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class VGridControl : Control, ISupportInitialize
    {
        object dataSource;

        public VGridControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
            Rows = new VGridRows(this);
        }

        public VGridRows Rows { get; }
        public VGridAppearanceCollection Appearance { get; } = new VGridAppearanceCollection();
        /// <summary>
        /// OptionsBehavior, OptionsFilter, OptionsFind, OptionsMenu and ScrollVisibility only store
        /// their flags. This stub never edits, sorts, filters, searches, scrolls or shows menus,
        /// while DevExpress acts on these settings.
        /// </summary>
        public VGridOptionsBehavior OptionsBehavior { get; } = new VGridOptionsBehavior();
        public VGridOptionsFilter OptionsFilter { get; } = new VGridOptionsFilter();
        public VGridOptionsFind OptionsFind { get; } = new VGridOptionsFind();
        public VGridOptionsMenu OptionsMenu { get; } = new VGridOptionsMenu();
        /// <summary>
        /// OptionsView.LevelIndent and MaxRowAutoHeight are stored but unused. Rows are always
        /// drawn as one flat list, each row being Height high or one font line plus 4, unlike
        /// DevExpress, which nests child rows and can size rows automatically.
        /// </summary>
        public VGridOptionsView OptionsView { get; } = new VGridOptionsView();
        public int RecordWidth { get; set; } = 100;
        public int RowHeaderWidth { get; set; } = 100;
        public bool ActiveFilterEnabled { get; set; } = true;
        public ScrollVisibility ScrollVisibility { get; set; }
        public event CustomDrawRowValueCellEventHandler CustomDrawRowValueCell;

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is IBindingList old) old.ListChanged -= OnListChanged;
                dataSource = value;
                if (dataSource is IBindingList list) list.ListChanged += OnListChanged;
                Invalidate();
            }
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (InvokeRequired) { if (IsHandleCreated) BeginInvoke(new Action(Invalidate)); }
            else Invalidate();
        }

        IList Records => dataSource as IList ?? (dataSource as IListSource)?.GetList();

        public object GetRecordObject(int recordIndex)
        {
            var records = Records;
            return records != null && recordIndex >= 0 && recordIndex < records.Count ? records[recordIndex] : null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            var records = Records;
            int y = 0;
            foreach (var row in Rows)
            {
                int h = row.Height > 0 ? row.Height : Font.Height + 4;
                var header = new Rectangle(0, y, RowHeaderWidth, h);
                g.FillRectangle(SystemBrushes.Control, header);
                DrawText(g, row.Properties.Caption, header, row.AppearanceHeader, SystemColors.ControlText, Appearance.RowHeaderPanel.Font);
                for (int i = 0; records != null && i < records.Count; i++)
                {
                    var cell = new Rectangle(RowHeaderWidth + i * RecordWidth, y, RecordWidth, h);
                    var look = new AppearanceObject { ForeColor = row.AppearanceCell.ForeColor, BackColor = row.AppearanceCell.BackColor, Font = row.AppearanceCell.Font };
                    look.TextOptions.HAlignment = row.AppearanceCell.TextOptions.HAlignment;
                    // The arguments carry no Graphics and no Handled flag, so a handler can only
                    // change the Appearance, and the stub always draws the cell itself. In
                    // DevExpress a handler may instead draw the cell and set Handled.
                    CustomDrawRowValueCell?.Invoke(this, new CustomDrawRowValueCellEventArgs(look, new RowValueInfo(row.Properties), i, cell));
                    look.FillRectangle(g, cell);
                    var prop = records[i] == null ? null : TypeDescriptor.GetProperties(records[i]).Find(row.Properties.FieldName ?? "", true);
                    DrawText(g, row.Properties.DisplayFormat.GetDisplayText(prop?.GetValue(records[i])), cell, look, ForeColor, Appearance.RecordValue.Font);
                    g.DrawRectangle(SystemPens.ControlLight, cell);
                }
                g.DrawRectangle(SystemPens.ControlDark, header);
                y += h;
            }
            base.OnPaint(e);
        }

        void DrawText(Graphics g, string text, Rectangle bounds, AppearanceObject look, Color defaultColor, Font defaultFont)
        {
            var h = look.TextOptions.HAlignment;
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis |
                (h == HorzAlignment.Far ? TextFormatFlags.Right : h == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
            bounds.Inflate(-2, 0);
            TextRenderer.DrawText(g, text ?? "", look.Font ?? defaultFont ?? Font, bounds, look.ForeColor.IsEmpty ? defaultColor : look.ForeColor, flags);
        }

        /// <summary>
        /// BeginInit and EndInit are empty here, so nothing is deferred between them as DevExpress
        /// does while a grid is being initialised.
        /// </summary>
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool AllowEdit { get; set; } = true;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
    }

    public class VGridOptionsRow { public bool AllowFocus { get; set; } = true; }

    public class BaseRow
    {
        public string Name { get; set; }
        public int Height { get; set; }
        public RowProperties Properties { get; } = new RowProperties();
        public VGridOptionsRow OptionsRow { get; } = new VGridOptionsRow();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
    }

    public class EditorRow : BaseRow { }

    public class VGridRows : IEnumerable<BaseRow>
    {
        readonly Control owner;
        readonly List<BaseRow> rows = new List<BaseRow>();
        internal VGridRows(Control owner) { this.owner = owner; }
        public int Count => rows.Count;
        public BaseRow this[int index] => rows[index];
        public void Add(BaseRow row) => AddRange(new[] { row });
        public void AddRange(BaseRow[] range) { rows.AddRange(range); owner.Invalidate(); }
        public IEnumerator<BaseRow> GetEnumerator() => rows.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => rows.GetEnumerator();
    }
}

namespace DevExpress.XtraVerticalGrid.ViewInfo
{
    public class RowValueInfo
    {
        public RowValueInfo(DevExpress.XtraVerticalGrid.Rows.RowProperties properties) { Properties = properties; }
        public DevExpress.XtraVerticalGrid.Rows.RowProperties Properties { get; }
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public class CustomDrawRowValueCellEventArgs : EventArgs
    {
        public CustomDrawRowValueCellEventArgs(AppearanceObject appearance, RowValueInfo rowValueInfo, int recordIndex, Rectangle bounds)
        { Appearance = appearance; RowValueInfo = rowValueInfo; RecordIndex = recordIndex; Bounds = bounds; }
        public AppearanceObject Appearance { get; }
        public RowValueInfo RowValueInfo { get; }
        public int RecordIndex { get; }
        public Rectangle Bounds { get; }
    }
    public delegate void CustomDrawRowValueCellEventHandler(object sender, CustomDrawRowValueCellEventArgs e);
}
