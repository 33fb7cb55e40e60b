/*
 * Lists financial voucher rows from a database query in a details-mode ListView, with per-type
 * totals in a header label, column sorting, cell copying and a context menu to open or revoke a
 * voucher. A ViewInfo, taken in the constructor or fetched from the main form, supplies the SQL
 * plus a saved selection and scroll index. LoadDataToListView rebuilds the list from it, and the
 * mouse handlers report the selected index back to the main form so a later RefreshListView can
 * restore selection and scroll. Revoking sends a batch of updates to DataBase.TranExecNonQuery and
 * reloads on success.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RentaRa.Controls
{
    /// <summary>
    /// 财务单据
    /// </summary>
    public class CwOrder : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panelDwn;

        private System.Windows.Forms.Panel panelTop;

        private System.Windows.Forms.Label labelInfo;

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem 单据信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 撤销单据ToolStripMenuItem;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;

        /// <summary>
        /// Last loaded table; each ListViewItem's Tag holds one of its rows, so the menu handlers
        /// read fields from the row rather than from the displayed text.
        /// </summary>
        private DataTable m_Table;

        /// <summary>
        /// While null, LoadDataToListView does nothing; it is set only by a matching constructor
        /// argument or by RefreshListView.
        /// </summary>
        private ViewInfo m_ViewInfo;
        /// <summary>
        /// Sort direction passed to the comparer; it flips on every header click whatever the
        /// column, so clicking column 2 and then column 5 sorts column 5 with the opposite
        /// direction.
        /// </summary>
        private bool currentSort;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelDwn = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelInfo = new System.Windows.Forms.Label();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.单据信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.撤销单据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.panelTop.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDwn
            // 
            this.panelDwn.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelDwn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDwn.Location = new System.Drawing.Point(0, 445);
            this.panelDwn.Name = "panelDwn";
            this.panelDwn.Size = new System.Drawing.Size(1149, 5);
            this.panelDwn.TabIndex = 0;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.labelInfo);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1149, 50);
            this.panelTop.TabIndex = 1;
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelInfo.Location = new System.Drawing.Point(10, 20);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelInfo.Size = new System.Drawing.Size(65, 19);
            this.labelInfo.TabIndex = 14;
            this.labelInfo.Text = "财务单据";
            this.labelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.单据信息ToolStripMenuItem,
            this.撤销单据ToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(125, 48);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // 单据信息ToolStripMenuItem
            // 
            this.单据信息ToolStripMenuItem.Name = "单据信息ToolStripMenuItem";
            this.单据信息ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.单据信息ToolStripMenuItem.Text = "单据信息";
            this.单据信息ToolStripMenuItem.Click += new System.EventHandler(this.单据信息ToolStripMenuItem_Click);
            // 
            // 撤销单据ToolStripMenuItem
            // 
            this.撤销单据ToolStripMenuItem.Name = "撤销单据ToolStripMenuItem";
            this.撤销单据ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.撤销单据ToolStripMenuItem.Text = "撤销单据";
            this.撤销单据ToolStripMenuItem.Click += new System.EventHandler(this.撤销单据ToolStripMenuItem_Click);
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10});
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.Location = new System.Drawing.Point(0, 50);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(1149, 395);
            this.listView.TabIndex = 3;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
            this.listView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseClick);
            this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            this.listView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "财务单号";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "单据类型";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "合同编号";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "公司名称";
            this.columnHeader4.Width = 200;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "合同日期";
            this.columnHeader5.Width = 100;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "合同类型";
            this.columnHeader6.Width = 80;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "合计金额";
            this.columnHeader7.Width = 100;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "员工姓名";
            this.columnHeader8.Width = 80;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "制单人";
            this.columnHeader9.Width = 80;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "日期时间";
            this.columnHeader10.Width = 150;
            // 
            // CwOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.listView);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelDwn);
            this.Name = "CwOrder";
            this.Size = new System.Drawing.Size(1149, 450);
            this.Load += new System.EventHandler(this.CwOrder_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Index of the column whose cells are currently shaded by a sort; -1 until the first
        /// header click.
        /// </summary>
        private int currentCol = -1;
        public CwOrder(ViewInfo viewinfo)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // The property is static, so it applies to every control in the process, not just this
            // one.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;

            // InitializeComponent sets Name to "CwOrder", so the view info is kept only when its
            // CtrlName is that string; otherwise Load shows an empty list until RefreshListView
            // supplies one.
            if (this.Name == viewinfo.CtrlName)
            {
                m_ViewInfo = viewinfo;
            }
        }
        public ListView GetListView()
        {
            return listView;
        }
        /// <summary>
        /// The top row is recorded first because LoadDataToListView clears the items; view info 0
        /// is then re-read from the main form, and its SelIndex and TopIndex drive the restored
        /// selection and scroll.
        /// </summary>
        public void RefreshListView()
        {
            UpdateTopItemIndex();

            m_ViewInfo = App.m_MainForm.GetViewInfo(0);

            LoadDataToListView();
        }
        /// <summary>
        /// Does nothing on an empty list, where TopItem is null.
        /// </summary>
        public void UpdateTopItemIndex()
        {
            if (listView.TopItem != null)
            {
                App.m_MainForm.UpdateTopIndex(listView.TopItem.Index);
            }
        }

        #region 初始化ListView和载入数据

        private void CwOrder_Load(object sender, System.EventArgs e)
        {
            listView.AllowDrop = true;
            listView.AllowColumnReorder = true;
            listView.FullRowSelect = true;
            listView.GridLines = true;
            listView.MultiSelect = false;
            listView.HideSelection = false;
            // Small images 1 pixel wide and 32 high give each details row a height of 32 pixels
            // without a visible icon.
            ImageList imgList = new ImageList();
            imgList.ImageSize = new Size(1, 32);
            listView.SmallImageList = imgList;

            LoadDataToListView();
        }

        /// <summary>
        /// Any position out of range, including -1, scrolls to the last row instead. For pos 5 of
        /// 20 rows, EnsureVisible(5) brings row 5 into view, and the loop then assigns TopItem up
        /// to ten times until row 5 is the top row.
        /// </summary>
        private void SetScrollPosition(int pos)
        {
            if (listView.Items.Count > 0)
            {
                if (pos < 0 || pos >= listView.Items.Count)
                {
                    listView.EnsureVisible(listView.Items.Count - 1);

                    return;
                }
                listView.EnsureVisible(pos);

                for (int i = 0; i < 10; i++)
                {
                    if (listView.TopItem != null && listView.TopItem.Index != pos)
                    {
                        listView.TopItem = listView.Items[pos];
                    }
                }
            }
        }
        /// <summary>
        /// Only rows whose jllx is one of the four known types are shown. Return types get a "-"
        /// prefix on the amount and are subtracted from their total. With a shipment of 100 and a
        /// sales return of 30, the label shows 100.00 for sales shipments and -30.00 for sales
        /// returns.
        /// </summary>
        private void LoadDataToListView()
        {
            if (m_ViewInfo != null)
            {
                double j1 = 0;      //销售发货合计
                double j2 = 0;      //销售退货合计
                double j3 = 0;      //采购入库合计
                double j4 = 0;      //采购退货合计
                
                ///通过SQL加载数据
                m_Table = DataBase.GetDataTable(m_ViewInfo.SqlString, "cw_orders");
                if (m_Table != null)
                {
                    listView.BeginUpdate();
                    listView.Items.Clear();
                    // Counts listed rows with a non-empty contract type; the count decides whether
                    // that column is hidden.
                    int m=0;
                    foreach (DataRow row in m_Table.Rows)
                    {
                        ListViewItem item = new ListViewItem();

                        item.Tag = row;                                 //存放实际的DataRow
                        // Sub-items must be added in header order (0 number through 9 time),
                        // because sorting, shading and double-click copying address cells by
                        // column index.
                        item.Text = row["cwdh"].ToString();             //财务单号        [0]

                        if (row["jllx"].ToString() == "发货单")
                        {                            
                            item.SubItems.Add("销售发货");              //单据类型        [1]
                            item.SubItems.Add(row["htbh"].ToString());  //合同编号
                            item.SubItems.Add(row["khmc"].ToString());  //客户名称
                            item.SubItems.Add(row["htrq"].ToString());  //合同日期
                            item.SubItems.Add(row["htlx"].ToString());  //合同类型
                            item.SubItems.Add(row["hjje"].ToString());  //合计金额
                            j1 = j1 + System.Convert.ToDouble(row["hjje"]);
                        }
                        else if(row["jllx"].ToString() == "退货单")
                        {
                            item.SubItems.Add("销售退货");              //单据类型        [1]
                            item.SubItems.Add(row["htbh"].ToString());
                            item.SubItems.Add(row["khmc"].ToString());
                            item.SubItems.Add(row["htrq"].ToString());
                            item.SubItems.Add(row["htlx"].ToString());
                            item.SubItems.Add("-" + row["hjje"].ToString());
                            j2 = j2 - System.Convert.ToDouble(row["hjje"]);
                        }
                        else if(row["jllx"].ToString() == "采购入库")
                        {
                            item.SubItems.Add("采购入库");              //单据类型        [1]
                            item.SubItems.Add(row["htbh"].ToString());  //合同编号
                            item.SubItems.Add(row["khmc"].ToString());  //客户名称
                            item.SubItems.Add(row["htrq"].ToString());  //合同日期
                            item.SubItems.Add(row["htlx"].ToString());  //合同类型
                            item.SubItems.Add(row["hjje"].ToString());  //合计金额
                            j3 = j3 + System.Convert.ToDouble(row["hjje"]);
                        }
                        else if (row["jllx"].ToString() == "采购退货")
                        {
                            item.SubItems.Add("采购退货");              //单据类型        [1]
                            item.SubItems.Add(row["htbh"].ToString());
                            item.SubItems.Add(row["khmc"].ToString());
                            item.SubItems.Add(row["htrq"].ToString());
                            item.SubItems.Add(row["htlx"].ToString());
                            item.SubItems.Add("-" + row["hjje"].ToString());
                            j4 = j4 - System.Convert.ToDouble(row["hjje"]);
                        }
                        else
                        {
                            // Skipping here happens before the item is added and before m is
                            // counted, so unknown types affect neither the list, the totals nor
                            // the column visibility.
                            continue;
                        }
                        if (row["htlx"].ToString() != "")
                        {
                            m = m + 1;
                        }
                        item.SubItems.Add(row["ygxm"].ToString());      //员工姓名        [7]
                        item.SubItems.Add(row["xdxm"].ToString());      //制单人          [8]
                        item.SubItems.Add(row["dtime"].ToString());     //日期时间        [9]

                        listView.Items.Add(item);
                    }
                    // A width of 0 hides the contract type column when no listed row has one; a
                    // later load with such rows restores it to 80.
                    if(m==0 && this.listView.Columns.Contains(columnHeader6))
                    {
                        this.columnHeader6.Width = 0;
                    }
                    else if (columnHeader6.Width == 0)
                    {
                        columnHeader6.Width = 80;
                    }
                    listView.EndUpdate();
                    // The count is of the listed vouchers, so revoked ones are left out. Totals
                    // are shown with two decimals.
                    labelInfo.Text = "财务单据：共" + listView.Items.Count + "条记录" + "（销售发货：" + j1.ToString("f2") + "  销售退货：" +j2.ToString("f2")
                                   +"  采购入库：" + j3.ToString("f2") +"  采购退货："+j4.ToString("f2") +"）";

                    // A saved index of -1 or one beyond the new row count leaves nothing selected.
                    if (m_ViewInfo.SelIndex >= 0 && m_ViewInfo.SelIndex < listView.Items.Count)
                    {
                        listView.Items[m_ViewInfo.SelIndex].Selected = true;
                    }
                    // A TopIndex that no longer fits the reloaded rows lands on the last row, as
                    // SetScrollPosition handles.
                    SetScrollPosition(m_ViewInfo.TopIndex);
                }
                else
                {
                    MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion
        
        //多列排序
        private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {

            // Both branches below build the comparer the same way; only the flipped currentSort
            // value differs between clicks.
            if (!this.currentSort)
            {
                this.currentSort = true;
            }
            else
            {
                if (this.currentSort == true)
                {
                    this.currentSort = false;
                }
            }
            if (this.currentSort)
            {
                this.listView.ListViewItemSorter = new ListViewItemComparer(e.Column, currentSort);
                this.listView.Sort();
            }
            else
            {
                this.listView.ListViewItemSorter = new ListViewItemComparer(e.Column, currentSort);
                this.listView.Sort();
            }
            // UseItemStyleForSubItems must be false or per-cell BackColor is ignored. The
            // previously shaded column is reset to white, then the clicked one is shaded: clicking
            // column 3 and then column 6 leaves only column 6 in WhiteSmoke.
            if (currentCol >= 0)
            {
                for (int i = 0; i < this.listView.Items.Count; i++)
                {
                    this.listView.Items[i].UseItemStyleForSubItems = false;
                    this.listView.Items[i].SubItems[currentCol].BackColor = Color.White;
                }
            }
            for (int i = 0; i < this.listView.Items.Count; i++)
            {
                this.listView.Items[i].UseItemStyleForSubItems = false;
                this.listView.Items[i].SubItems[e.Column].BackColor = Color.WhiteSmoke;
                currentCol = e.Column;
            }
        }


        #region ListView

        /// <summary>
        /// Hit-tests the cursor position converted to list coordinates; a hit selects that row and
        /// reports its index to the main form, while a click on empty space clears the selection
        /// and reports -1.
        /// </summary>
        private void listView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Point lvPoint = this.listView.PointToClient(Cursor.Position);
            ListViewItem item = this.listView.HitTest(lvPoint).Item;
            if (item != null)
            {
                item.Selected = true;
                App.m_MainForm.UpdateSelIndex(item.Index);
            }
            else
            {
                listView.SelectedItems.Clear();
                App.m_MainForm.UpdateSelIndex(-1);
            }
        }

        /// <summary>
        /// The menu is shown at the screen position of the pointer, after MouseDown has already
        /// selected the row under it.
        /// </summary>
        private void listView_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                this.contextMenuStrip.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        /// <summary>
        /// Copies the text of the cell under the pointer in the selected row to the clipboard.
        /// </summary>
        private void listView_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ListViewItem.ListViewSubItem subitem = listView.SelectedItems[0].GetSubItemAt(e.X, e.Y);
            if (subitem != null)
            {
                Clipboard.SetDataObject(subitem.Text);
            }
        }

        #endregion

        #region 快捷菜单

        /// <summary>
        /// The revoke entry is visible only when the authority string contains "w"; the info entry
        /// is always shown.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            DataRow row = listView.SelectedItems[0].Tag as System.Data.DataRow;
            if (App.m_Authority.Contains("w"))
            {
                this.撤销单据ToolStripMenuItem.Visible = true;
            }
            else
            {
                this.撤销单据ToolStripMenuItem.Visible = false;
            }
        }
        /// <summary>
        /// Sales shipments and returns open FrmCwdOrder, purchase receipts and returns open
        /// FrmCgdOrder, each keyed by the voucher number.
        /// </summary>
        private void 单据信息ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DataRow row = listView.SelectedItems[0].Tag as System.Data.DataRow;

            if (row["jllx"].ToString() == "发货单" || row["jllx"].ToString() == "退货单")
            {
                FrmCwdOrder frm = new FrmCwdOrder(row["cwdh"].ToString());
                frm.Show(this);
            }
            else if (row["jllx"].ToString() == "采购入库" || row["jllx"].ToString() == "采购退货")
            {
                FrmCgdOrder frm = new FrmCgdOrder(row["cwdh"].ToString());
                frm.Show(this);
            } 
        }

        /// <summary>
        /// Single quotes in the voucher number are doubled for the SQL literal, so A'1 becomes
        /// A''1. Revoking blanks the voucher's jllx, which makes the next load skip it, and clears
        /// the same number from the linked sales orders or stock orders depending on the voucher
        /// type.
        /// </summary>
        private void 撤销单据ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DataRow row = listView.SelectedItems[0].Tag as System.Data.DataRow;

            string s = "确认要撤销财务单据[" + row["cwdh"].ToString() + "]吗?";

            DialogResult result = MessageBox.Show(this, s, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                ArrayList sqlArr = new ArrayList();
                string cwdh = row["cwdh"].ToString().Replace("'", "''");
                string sql = "update cw_orders set jllx='' where cwdh='" + cwdh + "'";
                sqlArr.Add(sql);
                if (row["jllx"].ToString() == "发货单" || row["jllx"].ToString() == "退货单")
                {
                    sql = "update xs_orders set cwdh='' where cwdh='" + cwdh + "'";
                    sqlArr.Add(sql);
                }
                else if (row["jllx"].ToString() == "采购入库" || row["jllx"].ToString() == "采购退货")
                {
                    sql = "update kf_orders set cwdh='' where cwdh='" + cwdh + "'";
                    sqlArr.Add(sql);
                }

                // All statements go to one call; the list reloads only when it returns true,
                // otherwise an error message is shown and the list is left as it was.
                if (DataBase.TranExecNonQuery(sqlArr))
                {
                    LoadDataToListView();
                }
                else
                {
                    MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

    }
}
