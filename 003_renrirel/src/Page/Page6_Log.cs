/*
 * A page control that shows two DevExpress grids, an alert log and an order log, each bound to a
 * list in its own MODEL_LOG instance. WRITE_LOG builds a LOG_INFO and adds it to one of the two
 * lists, chosen by its category text. It also passes the entry's string form to
 * Utils.WriteLogToLocal. A two-second WinForms timer calls LOG_REFRESH, which lets each alert
 * entry that needs highlighting update its own highlight state; format rules in the grids colour
 * rows whose blinkHighlight is true. A mouse press anywhere inside the control asks Main's screen
 * manager to show the "로그" screen.
 */
using CommonControlLibrary;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace renrirel.Page
{
    public partial class Page6_Log : UserControl
    {
        public const string CALLER_NAME = "LOG";

        #region Main 영역
        private Main _Main { get; set; }
        private MODEL_LOG _MODEL_LOG { get; set; }
        /// <summary>
        /// A WinForms timer raises Tick on the UI thread, so LOG_REFRESH runs on the same thread as
        /// the grid-bound list updates.
        /// </summary>
        private System.Windows.Forms.Timer TIMER_LOGSTYLE { get; set; } = new System.Windows.Forms.Timer();

        #endregion Main영역

        public Page6_Log(Main _Main)
        {
            InitializeComponent();
            this._Main = _Main;
            this.Dock = DockStyle.Fill;

            this._MODEL_LOG = new MODEL_LOG();

            // Model 데이터 바인딩
            this.gridControl알림로그.DataSource = _MODEL_LOG._알림LOG_INFOs;
            this.gridControl주문로그.DataSource = _MODEL_LOG._주문LOG_INFOs;

            // The timer fires every 2000 ms, so a highlight state can lag by up to about two
            // seconds.
            TIMER_LOGSTYLE.Interval = 2000;
            TIMER_LOGSTYLE.Tick += (s, e) =>
            {
                LOG_REFRESH();
            };
            TIMER_LOGSTYLE.Start();

            // 이벤트 등록 (각 그리드뷰에 대해)
            gridView알림로그.CustomDrawEmptyForeground += (sender, e) =>
            {
                CustomDrawEmptyForeground(sender, e, "접속 후 알림이력이 없습니다.");
            };

            gridView주문로그.CustomDrawEmptyForeground += (sender, e) =>
            {
                CustomDrawEmptyForeground(sender, e, "접속 후 주문이력이 없습니다.");
            };
        }

        public void LOG_REFRESH()
        {
            // Only the alert list is scanned; order entries are never refreshed here. The filtered
            // entries are copied to an array first, so the loop walks a fixed set rather than the
            // live list.
            var li_ary = _MODEL_LOG._알림LOG_INFOs.Where(li => li != null && li.needHighlight).ToArray();
            foreach (var li in li_ary)
            {
                li.CheckHighlightTime();
            }
        }

        private void CustomDrawEmptyForeground(object sender, CustomDrawEventArgs e, string message)
        {
            var view = sender as GridView;
            // The message is drawn only when the grid has no rows; otherwise the normal empty area
            // is left as is.
            if (view.RowCount != 0) return;

            var center_alignment = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            e.Graphics.DrawString(message, e.Appearance.Font, SystemBrushes.GrayText, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), center_alignment);
        }

        public void WRITE_LOG(string category, string message)
        {
            // needHighlight is true when the category equals REACH ("[도달]") or contains "GT전용".
            // For example, "[도달]" is highlighted, but "[에러]" is not.
            var log = new LOG_INFO
            {
                logTime = DateTime.Now,
                category = category,
                needHighlight = category == LOG_CATEGORY.REACH || category.Contains("GT전용"),
                message = message
            };

            // Categories containing "주문" go to the order grid; that covers NEWORD, MODIFY, CANCEL
            // and ORDCHE. All others, such as SYSTEM, ERROR and REACH, go to the alert grid.
            if (category.Contains("주문"))
            {
                // The add goes through the Utils invoke helpers, which target the grid control, so
                // the bound list is changed via that control rather than directly from the calling
                // thread.
                Utils.InvokeAction(gridControl주문로그, () =>
                {
                    _MODEL_LOG._주문LOG_INFOs.Add(log);
                });
            }
            else
            {
                Utils.BeginInvokeAction(gridControl알림로그, () =>
                {
                    _MODEL_LOG._알림LOG_INFOs.Add(log);
                });
            }

            // The local write happens for both branches.
            Utils.WriteLogToLocal(log.ToString());
        }


        public void NextStep()
        {
        }

        #region Function
        private void Page6_Log_Load(object sender, EventArgs e)
        {

        }

        private bool isResizeAfterLoad = false;
        private void Page6_Log_Resize(object sender, EventArgs e)
        {
            if (!isResizeAfterLoad)
            {
                isResizeAfterLoad = true;
            }
        }
        #endregion

        #region Control 영역 Event

        #endregion

        #region Control 영역 Custom Function

        #endregion

        #region Mouse 이벤트 영역
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            WireMouseEvents(this);
        }

        /// <summary>
        /// Walks the whole child tree once, when the handle is created. Controls added later do not
        /// get this handler.
        /// </summary>
        private void WireMouseEvents(Control container)
        {
            foreach (Control control in container.Controls)
            {
                control.MouseDown += (s, e) =>
                {
                    // Converts the child's point to screen coordinates and then to this control's
                    // client coordinates, so the forwarded event reports a position relative to
                    // the page.
                    Point point = PointToThis((Control)s, e.Location);
                    this.OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, point.X, point.Y, e.Delta));
                };
                this.WireMouseEvents(control);
            }
        }

        private Point PointToThis(Control c, Point p)
        {
            return PointToClient(c.PointToScreen(p));
        }

        /// <summary>
        /// Any press on the page or on one of its wired children first switches to the "로그" screen
        /// and then raises the normal MouseDown event.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            _Main.screenManager.ShowScreen("로그");

            base.OnMouseDown(e);
        }
        #endregion

    }

    /// <summary>
    /// Bracketed category labels that are passed to WRITE_LOG. Whether a label contains "주문"
    /// decides which grid receives the entry, and REACH turns on highlighting.
    /// </summary>
    public class LOG_CATEGORY
    {
        public static string SYSTEM { get { return "[시스템]"; } }
        public static string ERROR { get { return "[에러]"; } }
        public static string SET { get { return "[설정]"; } }
        public static string DELETE { get { return "[삭제]"; } }
        public static string REACH { get { return "[도달]"; } }
        public static string NEWORD { get { return "[주문신규]"; } }
        public static string MODIFY { get { return "[주문정정]"; } }
        public static string CANCEL { get { return "[주문취소]"; } }
        public static string ORDCHE { get { return "[주문체결]"; } }
        public static string GTST { get { return "[GT전략]"; } }
    }

    // Designer

    partial class Page6_Log
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// The two grids are set up the same way. In each, a rule with the expression
        /// "[blinkHighlight] = True" paints the whole row salmon. The 하이라이트 columns are bound to
        /// blinkHighlight but are never made visible.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn시간 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn내용 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl알림로그 = new DevExpress.XtraGrid.GridControl();
            this.gridView알림로그 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn구분 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn하이라이트 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl주문로그 = new DevExpress.XtraGrid.GridControl();
            this.gridView주문로그 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl알림로그)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView알림로그)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl주문로그)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView주문로그)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridColumn시간
            // 
            this.gridColumn시간.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn시간.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn시간.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn시간.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn시간.Caption = "시간";
            this.gridColumn시간.DisplayFormat.FormatString = "MM/dd HH:mm:ss";
            this.gridColumn시간.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn시간.FieldName = "logTime";
            this.gridColumn시간.MaxWidth = 120;
            this.gridColumn시간.MinWidth = 100;
            this.gridColumn시간.Name = "gridColumn시간";
            this.gridColumn시간.OptionsColumn.AllowFocus = false;
            this.gridColumn시간.Visible = true;
            this.gridColumn시간.VisibleIndex = 0;
            this.gridColumn시간.Width = 100;
            // 
            // gridColumn내용
            // 
            this.gridColumn내용.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn내용.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn내용.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn내용.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn내용.Caption = "내용";
            this.gridColumn내용.FieldName = "message";
            this.gridColumn내용.Name = "gridColumn내용";
            this.gridColumn내용.OptionsColumn.AllowFocus = false;
            this.gridColumn내용.Visible = true;
            this.gridColumn내용.VisibleIndex = 2;
            this.gridColumn내용.Width = 1000;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "시간";
            this.gridColumn1.DisplayFormat.FormatString = "MM/dd HH:mm:ss";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "logTime";
            this.gridColumn1.MaxWidth = 120;
            this.gridColumn1.MinWidth = 100;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowFocus = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "내용";
            this.gridColumn3.FieldName = "message";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowFocus = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 1000;
            // 
            // gridControl알림로그
            // 
            this.gridControl알림로그.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl알림로그.Location = new System.Drawing.Point(0, 0);
            this.gridControl알림로그.MainView = this.gridView알림로그;
            this.gridControl알림로그.Name = "gridControl알림로그";
            this.gridControl알림로그.Size = new System.Drawing.Size(1103, 447);
            this.gridControl알림로그.TabIndex = 8;
            this.gridControl알림로그.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView알림로그});
            // 
            // gridView알림로그
            // 
            this.gridView알림로그.AutoFillColumn = this.gridColumn내용;
            this.gridView알림로그.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn시간,
                this.gridColumn구분,
                this.gridColumn내용,
                this.gridColumn하이라이트});
            this.gridView알림로그.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridFormatRule1.ApplyToRow = true;
            gridFormatRule1.Column = this.gridColumn시간;
            gridFormatRule1.ColumnApplyTo = this.gridColumn내용;
            gridFormatRule1.Name = "Format3";
            formatConditionRuleExpression1.Appearance.BackColor = System.Drawing.Color.Salmon;
            formatConditionRuleExpression1.Appearance.BackColor2 = System.Drawing.Color.LavenderBlush;
            formatConditionRuleExpression1.Appearance.Options.HighPriority = true;
            formatConditionRuleExpression1.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression1.Expression = "[blinkHighlight] = True";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            this.gridView알림로그.FormatRules.Add(gridFormatRule1);
            this.gridView알림로그.GridControl = this.gridControl알림로그;
            this.gridView알림로그.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridView알림로그.Name = "gridView알림로그";
            this.gridView알림로그.OptionsBehavior.Editable = false;
            this.gridView알림로그.OptionsBehavior.ReadOnly = true;
            this.gridView알림로그.OptionsFind.AllowFindPanel = false;
            this.gridView알림로그.OptionsMenu.EnableColumnMenu = false;
            this.gridView알림로그.OptionsMenu.EnableFooterMenu = false;
            this.gridView알림로그.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView알림로그.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView알림로그.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView알림로그.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView알림로그.OptionsView.ColumnAutoWidth = false;
            this.gridView알림로그.OptionsView.ShowColumnHeaders = false;
            this.gridView알림로그.OptionsView.ShowGroupPanel = false;
            this.gridView알림로그.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView알림로그.OptionsView.ShowIndicator = false;
            this.gridView알림로그.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView알림로그.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            // 
            // gridColumn구분
            // 
            this.gridColumn구분.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn구분.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn구분.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn구분.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn구분.Caption = "구분";
            this.gridColumn구분.FieldName = "category";
            this.gridColumn구분.MaxWidth = 120;
            this.gridColumn구분.MinWidth = 60;
            this.gridColumn구분.Name = "gridColumn구분";
            this.gridColumn구분.OptionsColumn.AllowFocus = false;
            this.gridColumn구분.Visible = true;
            this.gridColumn구분.VisibleIndex = 1;
            this.gridColumn구분.Width = 100;
            // 
            // gridColumn하이라이트
            // 
            this.gridColumn하이라이트.Caption = "하이라이트";
            this.gridColumn하이라이트.FieldName = "blinkHighlight";
            this.gridColumn하이라이트.Name = "gridColumn하이라이트";
            this.gridColumn하이라이트.OptionsColumn.AllowFocus = false;
            this.gridColumn하이라이트.Width = 40;
            // 
            // gridControl주문로그
            // 
            this.gridControl주문로그.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl주문로그.Location = new System.Drawing.Point(0, 0);
            this.gridControl주문로그.MainView = this.gridView주문로그;
            this.gridControl주문로그.Name = "gridControl주문로그";
            this.gridControl주문로그.Size = new System.Drawing.Size(1103, 447);
            this.gridControl주문로그.TabIndex = 8;
            this.gridControl주문로그.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView주문로그});
            // 
            // gridView주문로그
            // 
            this.gridView주문로그.AutoFillColumn = this.gridColumn3;
            this.gridView주문로그.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn1,
                this.gridColumn2,
                this.gridColumn3,
                this.gridColumn4});
            this.gridView주문로그.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridFormatRule2.ApplyToRow = true;
            gridFormatRule2.Column = this.gridColumn1;
            gridFormatRule2.ColumnApplyTo = this.gridColumn3;
            gridFormatRule2.Name = "Format3";
            formatConditionRuleExpression2.Appearance.BackColor = System.Drawing.Color.Salmon;
            formatConditionRuleExpression2.Appearance.BackColor2 = System.Drawing.Color.LavenderBlush;
            formatConditionRuleExpression2.Appearance.Options.HighPriority = true;
            formatConditionRuleExpression2.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression2.Expression = "[blinkHighlight] = True";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            this.gridView주문로그.FormatRules.Add(gridFormatRule2);
            this.gridView주문로그.GridControl = this.gridControl주문로그;
            this.gridView주문로그.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridView주문로그.Name = "gridView주문로그";
            this.gridView주문로그.OptionsBehavior.Editable = false;
            this.gridView주문로그.OptionsBehavior.ReadOnly = true;
            this.gridView주문로그.OptionsFind.AllowFindPanel = false;
            this.gridView주문로그.OptionsMenu.EnableColumnMenu = false;
            this.gridView주문로그.OptionsMenu.EnableFooterMenu = false;
            this.gridView주문로그.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView주문로그.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView주문로그.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView주문로그.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView주문로그.OptionsView.ColumnAutoWidth = false;
            this.gridView주문로그.OptionsView.ShowColumnHeaders = false;
            this.gridView주문로그.OptionsView.ShowGroupPanel = false;
            this.gridView주문로그.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView주문로그.OptionsView.ShowIndicator = false;
            this.gridView주문로그.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView주문로그.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "구분";
            this.gridColumn2.FieldName = "category";
            this.gridColumn2.MaxWidth = 140;
            this.gridColumn2.MinWidth = 60;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowFocus = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 140;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "하이라이트";
            this.gridColumn4.FieldName = "blinkHighlight";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowFocus = false;
            this.gridColumn4.Width = 40;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(1105, 478);
            this.xtraTabControl1.TabIndex = 7;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControl알림로그);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1103, 447);
            this.xtraTabPage1.Text = "알림로그";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gridControl주문로그);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1103, 447);
            this.xtraTabPage2.Text = "주문로그";
            // 
            // Page6_Log
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Page6_Log";
            this.Size = new System.Drawing.Size(1105, 478);
            this.Load += new System.EventHandler(this.Page6_Log_Load);
            this.Resize += new System.EventHandler(this.Page6_Log_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl알림로그)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView알림로그)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl주문로그)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView주문로그)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Control Listing - Designer

        private DevExpress.XtraGrid.GridControl gridControl알림로그;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView알림로그;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn시간;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn구분;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn내용;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn하이라이트;
        private DevExpress.XtraGrid.GridControl gridControl주문로그;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView주문로그;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;

        #endregion
    }
}
