/*
 * Shows one condition's buy and sell split entries in a read-only grid, grouped into a buy section
 * and a sell section, with a status label above the grid. The constructor sorts the splits by date
 * and puts the averages of the valid prices into the group captions. It also sets buysellState,
 * which the blink timer started in OnLoad and the group-row paint handler both read. The timer
 * flips g_alpha every half second and repaints, so the active section's header pulses. OnClosing
 * stops the timer.
 */
using renrirel.Libs;
using renrirel.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraGrid;
using CommonControlLibrary;

namespace renrirel.Dialog
{
    public class Dialog_SplitInfo : XtraForm
    {
        Timer timer;

        LabelControl labelControl단계;
        GridControl gridControl1;
        GridView gridView1;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        /// <summary>
        /// Alpha value shared by the timer and the group-row painting: it stays at 100, or
        /// alternates between 100 and 200 while blinking.
        /// </summary>
        int g_alpha = 100;
        Color BlueColor = Color.FromArgb(116, 185, 244);
        Color RedColor = Color.FromArgb(255, 89, 89);
        private System.ComponentModel.IContainer components = null;

        int buysellState; //0: 없음 1: 매수진행 2: 매도진행 3: 매매종료
        CONDITION_INFO subject;
        public Dialog_SplitInfo(string title, CONDITION_INFO info)
        {
            InitializeComponent();
            gridView1.OptionsBehavior.ReadOnly = true;
            gridView1.OptionsBehavior.AutoExpandAllGroups = true;//헤더 펼치기
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsBehavior.ReadOnly = true;
            gridView1.OptionsCustomization.AllowFilter = false;
            gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            gridView1.OptionsFind.AllowFindPanel = false;
            gridView1.OptionsFind.ShowFindButton = false;
            gridView1.OptionsMenu.EnableColumnMenu = false;
            gridView1.OptionsMenu.EnableFooterMenu = false;
            gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            gridView1.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            gridView1.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            gridView1.OptionsView.ShowGroupPanel = false;
            // Shows "-" for empty strings, default DateTime values, and NaN or zero doubles. The
            // DateTime and double branches parse the cell's string form again before comparing it.
            gridView1.CustomDrawCell += (s, ex) =>
            {
                string strVal = ex.CellValue.ToString();
                if (ex.CellValue.GetType() == typeof(String))
                {
                    if (string.IsNullOrEmpty(strVal))
                    {
                        ex.DisplayText = "-";
                    }
                }
                else if (ex.CellValue.GetType() == typeof(DateTime))
                {
                    DateTime value = DateTime.Parse(strVal);
                    if (value == default(DateTime))
                    {
                        ex.DisplayText = "-";
                    }
                }
                else if (ex.CellValue.GetType() == typeof(Double))
                {
                    double value = Double.Parse(strVal);
                    if (double.IsNaN(value) || value == 0)
                    {
                        ex.DisplayText = "-";
                    }
                }
            };
            subject = info;

            labelControl단계.ForeColor = System.Drawing.Color.Black;
            Text = title;
            // Both lists keep their zero and NaN entries so that those entries still appear as
            // rows; only the averages below leave them out.
            List<GTSplitBlock> buys = info.buyPriceSplits.OrderBy(x => x.date).ToList();
            List<GTSplitBlock> sells = info.sellPriceSplits.OrderBy(x => x.date).ToList();

            //평균가 계산 zero NaN 무시
            var bs = buys.Where(x => !double.IsNaN(x.price) && x.price != 0).ToList();
            // Example: buy prices 10000, 0 and 12000 give bs two entries and buyAvg 11000. An
            // empty list gives an average of 0 rather than letting Average throw.
            var ss = sells.Where(x => !double.IsNaN(x.price) && x.price != 0).ToList();

            DateTime dtEnd = info.discoveryEndAt;
            double buyAvg = (bs.Count > 0) ? bs.Select(x => x.price).Average() : 0;
            double sellAvg = (ss.Count > 0) ? ss.Select(x => x.price).Average() : 0;
            // The count and the average shown here come from the filtered lists, so rows with zero
            // or NaN prices are listed but not counted.
            string groupbuy = string.Format("매수 분할 {0}회 평균매수단가 {1:N0}원", bs.Count, buyAvg);
            string groupsell = string.Format("매도 분할 {0}회 평균매도단가 {1:N0}원", ss.Count, sellAvg);

            // Every buy entry gets the same group text, which puts all buys under one group row;
            // the group painter then finds "매수" or "매도" in that text.
            foreach (var m in buys)
                m.group = groupbuy;
            foreach (var m in sells)
                m.group = groupsell;

            List<GTSplitBlock> alls = new List<GTSplitBlock>();
            alls.AddRange(buys);
            alls.AddRange(sells);
            gridControl1.DataSource = alls;
            gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            // State is chosen in this order: a non-default discoveryEndAt gives 3, otherwise any
            // valid sell price gives 2, otherwise any valid buy price gives 1, and otherwise 0.
            if (dtEnd == default(DateTime))//자동매매 종료 아니면
            {
                if (ss.Count == 0)
                {
                    if (bs.Count == 0)
                    {
                        labelControl단계.Text = "분할매수 준비중";
                        labelControl단계.BackColor = Color.Yellow;
                        labelControl단계.ForeColor = Color.Black;
                        buysellState = 0;
                    }
                    else
                    {
                        labelControl단계.Text = "분할매수 진행중";
                        labelControl단계.BackColor = RedColor;
                        buysellState = 1;
                    }
                }
                else
                {
                    labelControl단계.Text = "분할매도 진행중";
                    labelControl단계.BackColor = BlueColor;
                    buysellState = 2;
                }

            }
            else
            {
                labelControl단계.Text = "전략 종료";
                labelControl단계.BackColor = System.Drawing.Color.DarkGray;
                buysellState = 3;
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            if (timer == null)
            {
                // No timer starts when the condition's updatetime is more than 10 minutes old, so
                // g_alpha stays at 100 and nothing blinks.
                if (subject.updatetime.AddMinutes(10) < DateTime.Now)
                {
                    base.OnLoad(e);
                    return;
                }
                int alpha = 0;


                timer = new Timer();
                timer.Interval = 500;
                timer.Tick += (s, ex) =>
                {
                    // alpha flips 1, 0, 1, ... and g_alpha becomes 200, 100, 200, ..., one step
                    // every 500 ms. In state 0, g_alpha is held at 100.
                    alpha = (alpha + 1) % 2;
                    g_alpha = (alpha + 1) * 100;
                    if (buysellState == 0)
                        g_alpha = 100;
                    // Keeps the label's RGB colour set by the constructor and changes only its
                    // alpha.
                    labelControl단계.BackColor = Color.FromArgb(g_alpha, labelControl단계.BackColor);
                    labelControl단계.ForeColor = System.Drawing.Color.Black;
                    // Repaints the grid so that gridView1_CustomDrawGroupRow picks up the new
                    // g_alpha.
                    gridControl1.Refresh();
                };
                timer.Start();
            }
            base.OnLoad(e);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape with no modifier closes the dialog; all other keys go to the base handling.
            if (ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Stops the timer before the form goes away, so Tick no longer touches the label and
            // grid.
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
            }
            base.OnClosing(e);
        }
        private void gridView1_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo groupInfo = e.Info as GridGroupRowInfo;
            e.Appearance.ForeColor = Color.White;
            // In states 2 and 3 the buy header is fixed at alpha 100; otherwise it uses the
            // current g_alpha.
            if (groupInfo.GroupText.Contains("매수"))
            {
                int alpha = g_alpha;
                if (buysellState > 1)
                    alpha = 100;
                e.Appearance.BackColor = Color.FromArgb(alpha, RedColor);
                e.Appearance.ForeColor = System.Drawing.Color.Black;

            }
            else if (groupInfo.GroupText.Contains("매도"))
            {
                int alpha = g_alpha;
                // In state 1 the sell header is fixed at alpha 100; in the other states it uses
                // g_alpha.
                if (buysellState == 1)
                    alpha = 100;
                e.Appearance.BackColor = Color.FromArgb(alpha, BlueColor);
                e.Appearance.ForeColor = System.Drawing.Color.Black;

            }
        }

        private void gridView1_CustomDrawGroupPanel(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e)
        {
            e.Appearance.BackColor = Color.Green;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid groups on "group" and sorts it descending, which puts the buy caption (수 sorts
        /// after 도) first. Within each group, rows sort by the hidden "order" column in ascending
        /// order.
        /// </summary>
        private void InitializeComponent()
        {
            labelControl단계 = new DevExpress.XtraEditors.LabelControl();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl단계
            // 
            this.labelControl단계.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl단계.Appearance.BackColor = System.Drawing.Color.DarkGray;
            this.labelControl단계.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl단계.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl단계.Appearance.Options.UseBackColor = true;
            this.labelControl단계.Appearance.Options.UseFont = true;
            this.labelControl단계.Appearance.Options.UseForeColor = true;
            this.labelControl단계.Appearance.Options.UseTextOptions = true;
            this.labelControl단계.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl단계.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl단계.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl단계.Location = new System.Drawing.Point(15, 12);
            this.labelControl단계.Name = "labelControl단계";
            this.labelControl단계.Size = new System.Drawing.Size(353, 28);
            this.labelControl단계.TabIndex = 0;
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.Location = new System.Drawing.Point(12, 46);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(359, 262);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.GroupCount = 1;
            this.gridView1.GroupFormat = "{1}";
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn4, DevExpress.Data.ColumnSortOrder.Descending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn5, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView1.CustomDrawGroupPanel += new DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler(this.gridView1_CustomDrawGroupPanel);
            this.gridView1.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridView1_CustomDrawGroupRow);
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "구분";
            this.gridColumn4.FieldName = "group";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "순서";
            this.gridColumn5.FieldName = "order";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "날짜";
            this.gridColumn1.DisplayFormat.FormatString = "yy.MM.dd";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "date";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "분할가";
            this.gridColumn2.DisplayFormat.FormatString = "#,###\"원\"";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn2.FieldName = "price";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "비중";
            this.gridColumn3.DisplayFormat.FormatString = "0.00\"%\"";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "percent";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // Dialog_SplitInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 320);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.labelControl단계);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_SplitInfo";
            this.Text = "분할정보";
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            this.ResumeLayout(false);

        }
    }
}
