// Stand-in for DevExpress: the DataGridView a GridControl hosts to show its main view. It reads cell
// values from the view (virtual mode), asks the view's display and style events for each cell shown,
// and turns the user's clicks and edits into the view's events.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    internal class GridHost : DataGridView
    {
        readonly GridControl owner;
        readonly int uiThread = Thread.CurrentThread.ManagedThreadId;
        int syncQueued;
        bool painting;

        internal GridHost(GridControl owner)
        {
            this.owner = owner;
            VirtualMode = true;
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            BorderStyle = BorderStyle.None;
            BackgroundColor = SystemColors.Window;
            DoubleBuffered = true;
        }

        ColumnView View => owner.MainView as ColumnView;

        GridColumn ColumnAt(int index) => index >= 0 && index < ColumnCount ? Columns[index].Tag as GridColumn : null;

        /// <summary>False when called off the control's thread: the action is then queued to it (or left for the handle's creation).</summary>
        bool OnUiThread(Action action)
        {
            if (Thread.CurrentThread.ManagedThreadId == uiThread && !InvokeRequired) return true;
            if (IsHandleCreated) BeginInvoke(action);
            return false;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            SyncRows();
        }

        /// <summary>Rebuilds the shown columns from the main view and its options.</summary>
        internal void Rebuild()
        {
            if (owner.Initializing || !OnUiThread(Rebuild)) return;
            var view = View;
            if (view == null || view.Initializing) return;
            if (IsCurrentCellInEditMode) CancelEdit();
            Columns.Clear();
            var gv = view as GridView;
            var o = gv?.OptionsView;
            ReadOnly = !view.OptionsBehavior.Editable || view.OptionsBehavior.ReadOnly;
            RowHeadersVisible = o?.ShowIndicator ?? false;
            ColumnHeadersVisible = o == null || o.ShowColumnHeaders || gv is BandedGridView;
            AutoSizeColumnsMode = o != null && o.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            bool fill = AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill; // columns fit the width: no horizontal scrolling
            ScrollBars = (fill || gv?.HorzScrollVisibility == ScrollVisibility.Never ? ScrollBars.None : ScrollBars.Horizontal)
                       | (gv?.VertScrollVisibility == ScrollVisibility.Never ? ScrollBars.None : ScrollBars.Vertical);
            bool noVertical = o?.ShowVerticalLines == DefaultBoolean.False, noHorizontal = o?.ShowHorizontalLines == DefaultBoolean.False;
            CellBorderStyle = noVertical && noHorizontal ? DataGridViewCellBorderStyle.None
                : noVertical ? DataGridViewCellBorderStyle.SingleHorizontal
                : noHorizontal ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.Single;
            if (gv?.RowHeight > 0) RowTemplate.Height = gv.RowHeight;
            if (gv?.ColumnPanelRowHeight > 0) ColumnHeadersHeight = gv.ColumnPanelRowHeight;
            if (gv?.Appearance.HeaderPanel.Font != null) ColumnHeadersDefaultCellStyle.Font = gv.Appearance.HeaderPanel.Font;

            var props = ListBindingHelper.GetListItemProperties(owner.DataSource);
            var banded = (gv as BandedGridView)?.ShownColumns().Cast<GridColumn>().ToList();
            var shown = banded != null && banded.Count > 0 ? banded
                : view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            foreach (var col in shown)
            {
                bool check = props.Find(col.FieldName, false)?.PropertyType == typeof(bool);
                var buttons = col.ColumnEdit as RepositoryItemButtonEdit;
                // Only a bool property gets a check box, and only a button edit with a hidden text
                // editor gets a button; every other repository item shows as a plain text box
                // here, whereas DevExpress shows the column's editor in the cell.
                DataGridViewColumn c = check ? new DataGridViewCheckBoxColumn()
                    : buttons != null && buttons.TextEditStyle == TextEditStyles.HideTextEditor // a cell that is only a button
                        ? new DataGridViewButtonColumn { Text = buttons.Buttons.FirstOrDefault(b => b.Visible)?.Glyph, UseColumnTextForButtonValue = true }
                        : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                int width = col.Width > 0 ? col.Width : 75;
                c.Tag = col;
                c.Name = col.Name;
                c.HeaderText = gv?.HeaderText(col) ?? col.GetTextCaption();
                c.MinimumWidth = Math.Max(2, Math.Min(width, col.MinWidth));
                c.Width = width;
                c.FillWeight = width;
                c.SortMode = DataGridViewColumnSortMode.Programmatic;
                c.ReadOnly = !col.OptionsColumn.AllowEdit || col.OptionsColumn.ReadOnly;
                c.HeaderCell.Style.Alignment = Align(col.AppearanceHeader.TextOptions.HAlignment, false);
                Columns.Add(c);
            }
            SyncRows();
        }

        /// <summary>Takes the view's row count and sort, and repaints.</summary>
        internal void SyncRows()
        {
            // Off the control's thread, or asked by a handler while the grid paints: done once, a little later.
            if (Thread.CurrentThread.ManagedThreadId != uiThread || InvokeRequired || painting)
            {
                if (IsHandleCreated && Interlocked.Exchange(ref syncQueued, 1) == 0)
                    BeginInvoke((Action)(() => { syncQueued = 0; SyncRows(); }));
                return;
            }
            var view = View;
            int n = ColumnCount == 0 || view == null ? 0 : view.RowCount;
            if (RowCount != n)
            {
                if (IsCurrentCellInEditMode) CancelEdit();
                RowCount = n;
            }
            foreach (DataGridViewColumn c in Columns)
            {
                var order = (c.Tag as GridColumn)?.SortOrder ?? ColumnSortOrder.None;
                c.HeaderCell.SortGlyphDirection = order == ColumnSortOrder.Ascending ? SortOrder.Ascending
                    : order == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
            }
            Invalidate();
        }

        internal int FocusedRow => CurrentCell?.RowIndex ?? GridControl.InvalidRowHandle;

        internal GridColumn FocusedColumn => ColumnAt(CurrentCell?.ColumnIndex ?? -1);

        internal int[] SelectedRowHandles()
        {
            var rows = SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
            return rows.Length > 0 || FocusedRow < 0 ? rows : new[] { FocusedRow };
        }

        internal void FocusRow(int rowHandle)
        {
            if (!OnUiThread(() => FocusRow(rowHandle))) return;
            if (painting) { BeginInvoke((Action)(() => FocusRow(rowHandle))); return; }
            if (IsCurrentCellInEditMode) EndEdit();
            CurrentCell = rowHandle >= 0 && rowHandle < RowCount && ColumnCount > 0 ? this[Math.Max(0, CurrentCell?.ColumnIndex ?? 0), rowHandle] : null;
        }

        internal void InvalidateCell(int rowHandle, GridColumn column)
        {
            if (!OnUiThread(() => InvalidateCell(rowHandle, column))) return;
            int c = Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == column)?.Index ?? -1;
            if (c >= 0 && rowHandle >= 0 && rowHandle < RowCount) InvalidateCell(c, rowHandle); else Invalidate();
        }

        internal void FillHitInfo(GridHitInfo info, Point pt)
        {
            var hit = HitTest(pt.X, pt.Y);
            info.Column = ColumnAt(hit.ColumnIndex);
            var banded = info as BandedGridHitInfo;
            if (hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader)
            {
                info.RowHandle = hit.RowIndex;
                info.InRow = true;
                info.InRowCell = hit.Type == DataGridViewHitTestType.Cell;
                if (banded != null) banded.HitTest = info.InRowCell ? BandedGridHitTest.RowCell : BandedGridHitTest.Row;
            }
            else if (hit.Type == DataGridViewHitTestType.ColumnHeader && banded != null)
            {
                bool columnHeaders = (View as GridView)?.OptionsView.ShowColumnHeaders ?? true;
                banded.Band = (info.Column as BandedGridColumn)?.OwnerBand;
                banded.HitTest = columnHeaders || banded.Band == null ? BandedGridHitTest.Column : BandedGridHitTest.Band;
            }
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValueNeeded(e);
            e.Value = View?.GetRowCellValue(e.RowIndex, ColumnAt(e.ColumnIndex));
        }

        /// <summary>
        /// Each shown cell: its editor, style and display text are asked of the view. A format rule of the
        /// form "[field] = True" gives its back colour to the row (ApplyToRow) or its column where the field is true.
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            var view = View;
            var col = ColumnAt(e.ColumnIndex);
            if (view == null || col == null || e.RowIndex < 0) return;
            var gv = view as GridView;
            gv?.RaiseCustomRowCellEdit(e.RowIndex, col, e.Value);
            var a = new AppearanceObject();
            var row = gv?.Appearance.Row;
            a.BackColor = Pick(col.AppearanceCell.BackColor, row?.BackColor, e.CellStyle.BackColor);
            a.ForeColor = Pick(col.AppearanceCell.ForeColor, row?.ForeColor, e.CellStyle.ForeColor);
            a.Font = col.AppearanceCell.Font ?? row?.Font ?? e.CellStyle.Font ?? Font;
            a.TextOptions.HAlignment = col.AppearanceCell.TextOptions.HAlignment;
            // Only an enabled expression rule written exactly as "[field] = True" is applied here,
            // and only its back colour; DevExpress evaluates any criteria expression and applies
            // the rule's whole appearance.
            foreach (var rule in view.FormatRules)
                if (rule.Enabled && rule.Rule is FormatConditionRuleExpression x && (rule.ApplyToRow || col == (rule.ColumnApplyTo ?? rule.Column))
                    && Regex.Match(x.Expression, @"^\[(\w+)\] = True$") is Match m && m.Success && Equals(view.GetRowCellValue(e.RowIndex, m.Groups[1].Value), true))
                    a.BackColor = x.Appearance.BackColor;
            gv?.RaiseRowCellStyle(new RowCellStyleEventArgs(e.RowIndex, col, e.Value, a));
            var s = e.CellStyle;
            if (a.BackColor.A == 255) s.BackColor = a.BackColor;
            if (!a.ForeColor.IsEmpty) s.ForeColor = Color.FromArgb(255, a.ForeColor); // text is drawn opaque, as GDI draws it (colours written 0xRRGGBB have no alpha)
            s.Font = a.Font;
            s.Alignment = Align(a.TextOptions.HAlignment, IsNumber(e.Value));
            if (gv != null && !gv.OptionsSelection.EnableAppearanceFocusedRow) { s.SelectionBackColor = s.BackColor; s.SelectionForeColor = s.ForeColor; }
            if (!(Columns[e.ColumnIndex] is DataGridViewTextBoxColumn)) return;
            e.Value = view.RaiseCustomColumnDisplayText(col, e.RowIndex, e.Value, col.DisplayFormat.GetDisplayText(e.Value));
            e.FormattingApplied = true;
        }

        static Color Pick(Color first, Color? second, Color fallback) =>
            !first.IsEmpty ? first : second.HasValue && !second.Value.IsEmpty ? second.Value : fallback;

        static bool IsNumber(object v) => v is int || v is long || v is double || v is float || v is decimal || v is short;

        static DataGridViewContentAlignment Align(HorzAlignment h, bool number) =>
            h == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
            : h == HorzAlignment.Far || (h == HorzAlignment.Default && number) ? DataGridViewContentAlignment.MiddleRight
            : DataGridViewContentAlignment.MiddleLeft;

        /// <summary>
        /// The view's CustomDrawCell draws a cell itself (Handled) or changes its text. Mono lays out only whole
        /// lines of a cell's text, so a cell (or header) lower than its font's line would show none: its text is
        /// drawn here, clipped to the cell, as the real grid draws it.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            var gv = View as GridView;
            var col = ColumnAt(e.ColumnIndex);
            if (e.Handled || gv == null || col == null || !(Columns[e.ColumnIndex] is DataGridViewTextBoxColumn)) return;
            bool selected = e.RowIndex >= 0 && (e.State & DataGridViewElementStates.Selected) != 0;
            string text = Convert.ToString(e.FormattedValue);
            var a = new AppearanceObject
            {
                BackColor = selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor,
                ForeColor = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                Font = e.CellStyle.Font ?? Font,
            };
            var align = e.CellStyle.Alignment;
            a.TextOptions.HAlignment = align == DataGridViewContentAlignment.MiddleCenter ? HorzAlignment.Center
                : align == DataGridViewContentAlignment.MiddleRight ? HorzAlignment.Far : HorzAlignment.Near;
            bool drawText = e.CellBounds.Height < a.Font.Height + 4;
            if (e.RowIndex >= 0 && gv.HasCustomDrawCell)
            {
                var args = new RowCellCustomDrawEventArgs(new GraphicsCache(e.Graphics), e.CellBounds, a, col, e.RowIndex, e.Value, text,
                    new GridCellInfo(col, e.RowIndex, e.Value, text, e.CellBounds));
                gv.RaiseCustomDrawCell(args);
                if (args.Handled) { e.Handled = true; return; }
                if (args.DisplayText != text) { text = args.DisplayText; drawText = true; }
            }
            if (!drawText) return;
            e.Paint(e.ClipBounds, e.PaintParts & ~DataGridViewPaintParts.ContentForeground);
            DrawText(e.Graphics, text, a, e.CellBounds);
            e.Handled = true;
        }

        internal static void DrawText(Graphics g, string text, AppearanceObject a, Rectangle bounds)
        {
            var h = a.TextOptions.HAlignment;
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix
                | (h == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : h == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left);
            TextRenderer.DrawText(g, text ?? "", a.Font ?? DefaultFont, Rectangle.Inflate(bounds, -2, 0),
                a.ForeColor.IsEmpty ? SystemColors.ControlText : a.ForeColor, flags);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            painting = true;
            try { base.OnPaint(e); }
            finally { painting = false; }
            if (RowCount > 0 || !(View is GridView gv)) return;
            int top = ColumnHeadersVisible ? ColumnHeadersHeight : 0;
            var a = new AppearanceObject { Font = Font, ForeColor = ForeColor, BackColor = BackgroundColor };
            var bounds = new Rectangle(0, top, ClientSize.Width, Math.Max(0, ClientSize.Height - top));
            gv.RaiseCustomDrawEmptyForeground(new CustomDrawEventArgs(new GraphicsCache(e.Graphics), bounds, a));
        }

        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); View?.RaiseMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); View?.RaiseMouseUp(e); }
        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); View?.RaiseMouseMove(e); }
        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); View?.RaiseMouseWheel(e); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); View?.RaiseClick(e); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); View?.RaiseDoubleClick(e); }

        /// <summary>A click on a row: RowCellClick, then RowClick, with the point in the grid's coordinates.</summary>
        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (e.RowIndex < 0 || !(View is GridView gv)) return;
            var r = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            gv.RaiseRowCellClick(new MouseEventArgs(e.Button, e.Clicks, r.X + e.X, r.Y + e.Y, e.Delta), e.RowIndex, ColumnAt(e.ColumnIndex));
        }

        /// <summary>
        /// A double click on a row (an event of its own here): RowClick with Clicks = 2, as DevExpress raises it. No RowCellClick:
        /// the cells' handlers had the first click (a button cell, the favourites' delete, would act on the next row).
        /// </summary>
        protected override void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDoubleClick(e);
            if (e.RowIndex < 0 || !(View is GridView gv)) return;
            var r = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            gv.RaiseRowCellClick(new MouseEventArgs(e.Button, 2, r.X + e.X, r.Y + e.Y, e.Delta), e.RowIndex, null);
        }

        /// <summary>A click on a column header sorts by it (banded views leave band clicks to their handlers).</summary>
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            var col = ColumnAt(e.ColumnIndex);
            // Banded views never sort on a header click here, though DevExpress sorts a banded
            // view by its column headers as it does a plain grid.
            if (e.Button != MouseButtons.Left || col == null || !(View is GridView gv) || gv is BandedGridView || !gv.OptionsCustomization.AllowSort) return;
            var order = col.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            // A click always replaces the whole sort with this one column, flipping its order;
            // DevExpress keeps the other sorted columns when Shift is held.
            gv.SortInfo.ClearAndAddRange(new[] { new GridColumnSortInfo(col, order) });
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            if (!e.Cancel && View != null && !View.RaiseShowingEditor()) e.Cancel = true;
        }

        /// <summary>An edited value: CellValueChanging, then the row's property is set (CellValueChanged).</summary>
        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValuePushed(e);
            var view = View;
            var col = ColumnAt(e.ColumnIndex);
            if (view == null || col == null || Equals(view.GetRowCellValue(e.RowIndex, col)?.ToString(), e.Value?.ToString())) return;
            // CellValueChanging is raised once here, just before the value is posted, and only
            // when its text differs; DevExpress raises it while the user changes the value in the
            // open editor.
            view.RaiseCellValueChanging(e.RowIndex, col, e.Value);
            view.SetRowCellValue(e.RowIndex, col, e.Value);
        }

        /// <summary>A check box click posts its value at once.</summary>
        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            if (ColumnAt(e.ColumnIndex) != null && Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn && IsCurrentCellInEditMode) EndEdit();
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            base.OnDataError(false, e);
        }
    }
}
