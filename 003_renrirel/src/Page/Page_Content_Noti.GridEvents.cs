/*
 * Handles events from a partial UserControl's DevExpress grid views. Collapsing or expanding a
 * group row in gridView개별분할가추가 passes that group's print value to SetExpandPanelCode with panel
 * index 2 and the new expanded state. SetCodeByDbClickedGroupPanel cuts a six-character code out
 * of a group row's display text and sends it to _Main.ReqeustNewCodeKey. Dispose releases the
 * designer's component container before the base control.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Compression;
using System.Windows.Forms;
using DevExpress.Charts.Native;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraEditors;
using renrirel.Dialog;
using renrirel.Properties;
using renrirel.Structs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using renrirel.Page;

namespace renrirel.Page
{
    public partial class Page_Content_Noti : UserControl, ICanReceive_YOAData
    {
        private void gridView개별분할가추가_GroupRowCollapsed(object sender, DevExpress.XtraGrid.Views.Base.RowEventArgs e)
        {
            // The group's print value is used as the code name, and false records that this group
            // is now collapsed.
            string codename = gridView개별분할가추가.GetGroupRowPrintValue(e.RowHandle).ToString();
            SetExpandPanelCode(2, codename, false);
        }
        private void gridView개별분할가추가_GroupRowExpanded(object sender, DevExpress.XtraGrid.Views.Base.RowEventArgs e)
        {
            string codename = gridView개별분할가추가.GetGroupRowPrintValue(e.RowHandle).ToString();
            // Same call as on collapse, but true records the group as expanded.
            SetExpandPanelCode(2, codename, true);
        }

        #region 패널확장
        private void gridView전체분할가_StartGrouping(object sender, EventArgs e)
        {

        }
        private void gridView전체분할가_EndGrouping(object sender, EventArgs e)
        {
           
        }

        #endregion

        #region 단축키 및 상세정보 열기 등 


        private void gridView전체분할가_DoubleClick(object sender, EventArgs e)
        {
            var view = sender as GridView;
        }

        private void gridView개별분할가기본_DoubleClick(object sender, EventArgs e)
        {
            var view = sender as GridView;
        }

        private void gridView개별분할가추가_DoubleClick(object sender, EventArgs e)
        {
            var view = sender as GridView;
        }

        private void SetCodeByDbClickedGroupPanel(GridView view, int groupRowHandle)
        {
            // DevExpress gives group rows negative handles, so positive handles stop here, and
            // handle 0 is then filtered out by IsGroupRow.
            if (groupRowHandle > 0) return;
            if (view.IsGroupRow(groupRowHandle))
            {
                string rowText = gridView전체분할가.GetGroupRowDisplayText(groupRowHandle);
                Trace.WriteLine(rowText);
                // Takes the last 8 characters, then keeps the middle 6. For "ABC (123456)", this
                // gives "(123456)" and then "123456". Text shorter than 8 characters makes
                // Substring throw ArgumentOutOfRangeException.
                string codestr = rowText.Substring(rowText.Length - 8, 8);
                codestr = codestr.Substring(1, 6);
                string codename = rowText.Substring(0, rowText.Length - 8);
                _Main.ReqeustNewCodeKey(codestr);
            }
        }

        #endregion
        #region 초성 검색 및 기타 확장 관련

        private void gridView전체분할가_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column.FieldName == "codenamecode")
            {
                NOTI_INFO item1 = e.RowObject1 as NOTI_INFO;
                NOTI_INFO item2 = e.RowObject2 as NOTI_INFO;

                e.Handled = true;
            }
        }
        #endregion
        #region gridview para



        #endregion
     
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, which means the call
            // came from Dispose() and not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }

}
