/*
 * Lists kf_orders records from the SQL held in a ViewInfo in a details ListView, and offers
 * context-menu actions on the one selected row. Each item's Tag holds its DataRow, and every
 * handler reads that row back from SelectedItems[0], which listView_MouseDown sets before the
 * click handlers run. Scroll and selection positions are reported to App.m_MainForm and restored
 * from the ViewInfo after each reload. Undo, lock and unlock each build an ArrayList of SQL
 * statements and pass it to DataBase.TranExecNonQuery, reloading the list only when that returns
 * true. Printing re-reads the selected record's detail lines and draws them on one page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace RentaRa.Controls
{
    public partial class KfOrder : UserControl
    {
        /// <summary>
        /// Result of the last load. Its DataRow objects become the item Tags, so items refer to
        /// this table until the next LoadDataToListView replaces it.
        /// </summary>
        DataTable m_Table;
        /// <summary>
        /// Supplies the query text and the saved SelIndex and TopIndex. While it is null,
        /// LoadDataToListView does nothing and the list stays empty.
        /// </summary>
        ViewInfo m_ViewInfo;
        /// <summary>
        /// Direction flag passed to ListViewItemComparer. It is flipped on every column click,
        /// whichever column is clicked, so clicking a second column right after a first passes the
        /// opposite value.
        /// </summary>
        bool currentSort = false;
        /// <summary>
        /// Index of the column whose cells are shaded WhiteSmoke. It is -1 before any sort, so the
        /// first click has nothing to unshade.
        /// </summary>
        int currentCol = -1;

        /// <summary>
        /// The passed ViewInfo is kept only when its CtrlName equals this control's Name, which
        /// InitializeComponent sets to "KfOrder". Otherwise m_ViewInfo stays null, and the Load
        /// handler shows nothing until RefreshListView assigns one.
        /// </summary>
        public KfOrder(ViewInfo viewinfo)
        {
            InitializeComponent();

            // CheckForIllegalCrossThreadCalls is a static property, so this assignment applies to
            // every control in the process, not only to this one.
            Control.CheckForIllegalCrossThreadCalls = false;

            if (this.Name == viewinfo.CtrlName) { m_ViewInfo = viewinfo; }
        }

        /// <summary>
        /// Returns the control's own ListView, not a copy. Callers that change its items or columns
        /// change what this control shows.
        /// </summary>
        public ListView GetListView()
        {
            return listView;
        }

        /// <summary>
        /// The current top row is reported to the main form before its ViewInfo is read back with
        /// GetViewInfo(0). LoadDataToListView then restores the selection and scroll position from
        /// that ViewInfo's SelIndex and TopIndex.
        /// </summary>
        public void RefreshListView()
        {
            UpdateTopItemIndex();
            m_ViewInfo = App.m_MainForm.GetViewInfo(0);
            this.LoadDataToListView();
        }

        /// <summary>
        /// TopItem is null when the list has no items, so nothing is reported in that case.
        /// </summary>
        public void UpdateTopItemIndex()
        {
            if (listView.TopItem != null)
            {
                App.m_MainForm.UpdateTopIndex(listView.TopItem.Index);
            }
        }

        /// <summary>
        /// Returns an empty list when nothing is selected, and otherwise exactly one row, because
        /// the Load handler turns MultiSelect off.
        /// </summary>
        public List<DataRow> GetSelectedRows()
        {
            List<DataRow> selRows = new List<DataRow>();
            if (listView.SelectedItems.Count > 0)
            {
                selRows.Add(listView.SelectedItems[0].Tag as DataRow);
            }

            return selRows;
        }
        #region KfOrder相关函数

        //转义SQL字符串中的单引号
        private static string SqlValue(object value)
        {
            // Doubling each quote keeps the value inside the quoted SQL literal, so a'b becomes
            // a''b. Every caller passes a DataRow field, and a DBNull field yields an empty string
            // here.
            return value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// SmallImageList must be set before LoadDataToListView assigns ImageIndex values, or the
        /// flg icons are not drawn. The first load runs here with the ViewInfo accepted by the
        /// constructor.
        /// </summary>
        private void KfOrder_Load(object sender, EventArgs e)
        {
            //初始化列表的属性设置
            listView.AllowDrop = true;
            listView.AllowColumnReorder = true;
            listView.FullRowSelect = true;
            listView.GridLines = true;
            // With MultiSelect off, SelectedItems holds at most one item. Every handler below
            // relies on this when it reads SelectedItems[0].
            listView.MultiSelect = false;
            // Keeps the selected row highlighted while the context menu or an opened form has the
            // focus.
            listView.HideSelection = false;
            listView.SmallImageList = imageList;
            //加载数据
            LoadDataToListView();
        }

        /// <summary>
        /// Scrolls so that row pos is the first visible row. An out-of-range pos, including -1,
        /// scrolls to the last item instead, and an empty list is left untouched.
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
                // EnsureVisible only brings the row into view, often at the bottom edge. TopItem
                // is therefore assigned as well, in up to ten attempts, skipping each attempt once
                // TopItem.Index already equals pos.
                for (int i = 0; i < 10; ++i)
                {
                    if (listView.TopItem != null && listView.TopItem.Index != pos)
                        listView.TopItem = listView.Items[pos];
                }
            }
        }

        /// <summary>
        /// 装载数据到listView
        /// </summary>
        private void LoadDataToListView()
        {
            // Nothing happens while m_ViewInfo is null. The whole query comes from
            // m_ViewInfo.SqlString, and the table name passed is "kf_orders".
            if (m_ViewInfo != null)
            {
                // A null table is the failure signal and leads to the error box below. In that
                // case the previous items stay on screen, because Clear runs only after a
                // successful read.
                m_Table = DataBase.GetDataTable(m_ViewInfo.SqlString, "kf_orders");

                if (m_Table != null)
                {
                    // The rebuild is wrapped in BeginUpdate and EndUpdate so the list repaints
                    // once. Clear means each load replaces the items and never appends to them.
                    listView.BeginUpdate();
                    listView.Items.Clear();

                    // cwdhCount counts rows whose jllx is neither "库房退料" nor "库房领料", and costCount
                    // counts rows that are one of those two. After the loop, a zero count
                    // collapses the matching column.
                    int cwdhCount=0; //标记财务单号列数量
                    int costCount=0; //标记成本列数量

                    foreach (DataRow row in m_Table.Rows)
                    {
                        // Rows of type "领料模板" stay in m_Table but get no item, are not counted in
                        // either column count, and are left out of the total shown in labelInfo.
                        if (row["jllx"].ToString() == "领料模板")
                        {
                            continue;
                        }
                        ListViewItem item = new ListViewItem();
                        // Handlers read field values from this DataRow, not from the subitem
                        // texts. Sorting, reordering columns or collapsing a column therefore does
                        // not change what they act on.
                        item.Tag = row;

                        // Any non-empty fhrq colours the whole row green, whatever date it holds.
                        if (row["fhrq"].ToString() != "") { item.ForeColor = Color.Green; }

                        // flg "0" gets image 0 ("null.png") and "1" gets image 1 ("lock2.png").
                        // Any other value leaves ImageIndex unset, so no icon is drawn.
                        if (row["flg"].ToString() == "0")
                        {
                            item.ImageIndex = 0;
                        }
                        else if (row["flg"].ToString() == "1")
                        {
                            item.ImageIndex = 1;
                        }

                        // The first column is the 32-pixel icon column and holds no text. The
                        // SubItems.Add calls below must follow the order of columnHeader2 to
                        // columnHeader11.
                        item.Text = "";

                        item.SubItems.Add(row["ddbh"].ToString());
                        item.SubItems.Add(row["jllx"].ToString());
                        item.SubItems.Add(row["htbh"].ToString());
                        item.SubItems.Add(row["khmc"].ToString());
                        item.SubItems.Add(row["htrq"].ToString());
                        item.SubItems.Add(row["cwdh"].ToString());

                        // For "库房退料" the 成本金额 cell shows hjje with a minus sign, so "120.50"
                        // appears as "-120.50", and an empty hjje stays empty rather than becoming
                        // "-". For "库房领料" hjje is shown as stored, and every other type gets an
                        // empty cost cell.
                        if (row["jllx"].ToString() == "库房退料")
                        {
                            if (row["hjje"].ToString() != "")
                                item.SubItems.Add("-" + row["hjje"].ToString());
                            else
                                item.SubItems.Add("");

                            ++costCount; //成本列数量加1
                        }
                        else if (row["jllx"].ToString() == "库房领料")
                        {
                            item.SubItems.Add(row["hjje"].ToString());
                            ++costCount; //成本列数量加1
                        }
                        else
                        {
                            item.SubItems.Add("");
                            ++cwdhCount; //财务单号列数量加1
                        }

                        // These three subitems fill the 员工姓名, 制单人 and 日期时间 columns.
                        item.SubItems.Add(row["ygxm"].ToString());
                        item.SubItems.Add(row["xdxm"].ToString());
                        item.SubItems.Add(row["dtime"].ToString());

                        listView.Items.Add(item);
                    }
                    // When every row is an issue or a return, 财务单号 is collapsed to zero width.
                    // When none is, 成本金额 is collapsed. A reload that has such rows again
                    // gives a collapsed column its width back.
                    if (cwdhCount == 0)
                    {
                        // A width of 0 keeps the column in the Columns collection, so subitem
                        // index 6 still lines up with 财务单号 for sorting and shading.
                        if (listView.Columns.Contains(columnHeader7))
                        {
                            columnHeader7.Width = 0; //隐藏财务单号列
                        }
                    }
                    else if (columnHeader7.Width == 0)
                    {
                        // Only a width of exactly 0 is restored, to the designer's 100. A width
                        // the user dragged to any other value is left alone.
                        columnHeader7.Width = 100;
                    }
                    if (costCount == 0)
                    {
                        if (listView.Columns.Contains(columnHeader8))
                        {
                            columnHeader8.Width = 0; //隐藏成本列
                        }
                    }
                    else if (columnHeader8.Width == 0)
                    {
                        // Works the same way for 成本金额 at subitem index 7: its width goes back to
                        // 100 only if it had been collapsed to 0.
                        columnHeader8.Width = 100;
                    }

                    listView.EndUpdate();
                    
                    //显示数量
                    labelInfo.Text = "库房记录：共" + listView.Items.Count.ToString() + "条记录";

                    //恢复选中行
                    if (m_ViewInfo.SelIndex >= 0 && m_ViewInfo.SelIndex < listView.Items.Count)
                    {
                        // Only an in-range SelIndex is applied. A value of -1, or 5 when the
                        // reload produced 3 items, leaves nothing selected, and the earlier
                        // selection is already gone because its item was cleared.
                        listView.Items[m_ViewInfo.SelIndex].Selected = true;
                    }

                    //恢复顶行
                    SetScrollPosition(m_ViewInfo.TopIndex);
                    
                }
                else
                {
                    // Reached when GetDataTable returns null. The list and the count label keep
                    // their previous contents.
                    MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        //自动排序
        private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The toggle is shared by all columns. The first click on any column passes true, and
            // the next click, on the same column or another, passes false.
            if (!currentSort) { currentSort = true; } else if (currentSort) { currentSort = false; }
            // e.Column is the column's position in the Columns collection, not its displayed
            // position. A comparer built from it keeps sorting the right field after the user
            // drags columns into another order.
            this.listView.ListViewItemSorter = new ListViewItemComparer(e.Column, currentSort);
            this.listView.Sort();

            //排序列浅灰色显示
            if (currentCol >= 0)
            {
                // Shading is set per subitem, so UseItemStyleForSubItems is turned off for each
                // item. The previously shaded column is reset to White before the new one is
                // shaded.
                for(int i=0;i<listView.Items.Count;++i)
                {
                    listView.Items[i].UseItemStyleForSubItems = false;
                    listView.Items[i].SubItems[currentCol].BackColor = Color.White;
                }
            }

            // currentCol is assigned inside this loop, so on an empty list it keeps its old value.
            for (int i = 0; i < listView.Items.Count; ++i)
            {
                listView.Items[i].UseItemStyleForSubItems = false;
                listView.Items[i].SubItems[e.Column].BackColor = Color.WhiteSmoke;

                currentCol = e.Column;
            }
        }

        /// <summary>
        /// Runs before MouseClick and MouseDoubleClick and sets the selection they read. The main
        /// form's sub-window is cleared first. The hit test uses the current cursor position; a hit
        /// reports item.Index to the main form, and a miss clears the selection and reports -1.
        /// </summary>
        private void listView_MouseDown(object sender, MouseEventArgs e)
        {
            App.m_MainForm.ClearSubControl();//清除子窗口

            Point mousePos = listView.PointToClient(Control.MousePosition);
            ListViewItem item = listView.HitTest(mousePos).Item;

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

        //单击事件
        private void listView_MouseClick(object sender, MouseEventArgs e)
        {
            // A left click on a "采购退货" record opens OrderInfo for its ddbh as a sub-window, and
            // left clicks on other types do nothing here. A right click shows contextMenuStrip at
            // the cursor's screen position, which raises contextMenuStrip_Opening first.
            DataRow row = listView.SelectedItems[0].Tag as DataRow;

            if (e.Button == MouseButtons.Left)
            {
                if (row["jllx"].ToString() == "采购退货")
                {
                    App.m_MainForm.AddSubControl(new OrderInfo(row["ddbh"].ToString()));//添加字窗口
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                this.contextMenuStrip.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //复制文本到剪贴板
            ListViewItem.ListViewSubItem item = listView.SelectedItems[0].GetSubItemAt(e.X, e.Y);
            // GetSubItemAt uses the double-click's client coordinates to find the cell under the
            // pointer, and only that cell's text is copied. For example, double-clicking the 合同编号
            // cell copies the contract number. A null result copies nothing.
            if (item != null) { Clipboard.SetDataObject(item.Text); }
        }

        /// <summary>
        /// Sets each item's Visible from the letters in App.m_Authority and from the record's
        /// state. 撤销记录 is shown to the record's 制单人 (xdxm equal to App.m_UserName) or to holders of
        /// "f", and only while flg is "0". 记录信息 is never changed here, so it keeps its designer
        /// visibility.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Tracks which separator groups have a visible item. It starts as "0", so every Length
            // > 0 test below is true. "1" and "2" are each appended once, so each separator is
            // switched on at most once.
            string Separat = "0";

            // Both separators are hidden again on each opening and come back only through the
            // group logic below.
            toolStripSeparator1.Visible = false;
            toolStripSeparator2.Visible = false;

            DataRow row = listView.SelectedItems[0].Tag as DataRow;

            //重新取一遍数据
            string sql = "select * from kf_orders where ddbh='" + SqlValue(row["ddbh"]) + "'";
            DataTable table = DataBase.GetDataTable(sql, "kf_orders");
            // The visibility rules use the freshly read flg and cwdh. If the query fails or finds
            // no row with this ddbh, the cached row from the Tag is used instead.
            if (table != null && table.Rows.Count > 0)
            {
                row = table.Rows[0];
            }

            //根据权限和记录状态显示菜单项---start

            if ((row["xdxm"].ToString() == App.m_UserName || App.m_Authority.Contains("f")) && row["flg"].ToString() == "0")
                撤销记录ToolStripMenuItem.Visible = true;
            else
                撤销记录ToolStripMenuItem.Visible = false;

            // 发货信息 needs letter "q" and a record of type "采购退货", the same type that opens
            // OrderInfo on a left click.
            if (App.m_Authority.Contains("q") && row["jllx"].ToString() == "采购退货")
                发货信息ToolStripMenuItem.Visible = true;
            else
                发货信息ToolStripMenuItem.Visible = false;

            // Letter "s" governs both lock items. flg "0" shows 审核锁定记录 and "1" shows 解除锁定状态, and
            // either one turns on toolStripSeparator1. Any other flg hides both.
            if (App.m_Authority.Contains("s") && row["flg"].ToString() == "0")
            {
                审核锁定记录ToolStripMenuItem.Visible = true;
                if (!Separat.Contains("1"))
                {
                    if (Separat.Length > 0) { toolStripSeparator1.Visible = true; }
                    Separat += "1";
                }
            }
            else
                审核锁定记录ToolStripMenuItem.Visible = false;

            if (App.m_Authority.Contains("s") && row["flg"].ToString() == "1")
            {
                解除锁定状态ToolStripMenuItem.Visible = true;
                if (!Separat.Contains("1"))
                {
                    if (Separat.Length > 0) { toolStripSeparator1.Visible = true; }
                    Separat += "1";
                }
            }
            else
                解除锁定状态ToolStripMenuItem.Visible = false;

            //打印相关操作所有用户可用
            打印货物清单ToolStripMenuItem.Visible = true;

            // 打印货物清单 is always visible, so toolStripSeparator2 is turned on here every time. The
            // later "2" checks then find it already present and do nothing.
            if (!Separat.Contains("2"))
            {
                if (Separat.Length > 0) { toolStripSeparator2.Visible = true; }
                Separat += "2";
            }

            // The finance items apply only to "采购入库" and "采购退货". Without a cwdh, 打印财务单据 needs
            // letter "w" and flg "1". With a cwdh, only 查看财务单据 can show, and it needs upper-case
            // "Z"; Contains is case-sensitive, so "z" does not count.
            if (row["jllx"].ToString() == "采购入库" || row["jllx"].ToString() == "采购退货")
            {
                if (row["cwdh"].ToString() == "")
                {
                    if (App.m_Authority.Contains("w") && row["flg"].ToString() == "1")
                    {
                        打印财务单据ToolStripMenuItem.Visible = true;
                        if (!Separat.Contains("2"))
                        {
                            if (Separat.Length > 0) { toolStripSeparator2.Visible = true; }
                            Separat += "2";
                        }
                    }
                    else
                        打印财务单据ToolStripMenuItem.Visible = false;

                    查看财务单据ToolStripMenuItem.Visible = false;
                }
                else
                {
                    打印财务单据ToolStripMenuItem.Visible = false;
                    if (App.m_Authority.Contains("Z"))
                    {
                        查看财务单据ToolStripMenuItem.Visible = true;
                        if (!Separat.Contains("2"))
                        {
                            if (Separat.Length > 0) { toolStripSeparator2.Visible = true; }
                            Separat += "2";
                        }
                    }
                    else
                        查看财务单据ToolStripMenuItem.Visible = false;
                }
            }
            else
            {
                // Every other record type hides both finance items.
                打印财务单据ToolStripMenuItem.Visible = false;
                查看财务单据ToolStripMenuItem.Visible = false;
            }
            //根据权限和记录状态显示菜单项---end
        }


        //菜单操作---start
        private void 记录信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow row = listView.SelectedItems[0].Tag as DataRow;
            // The record's ddbh is passed as the second constructor argument, with empty strings
            // for the first and third. The form is shown modeless with this control as its owner
            // window.
            FrmKfOrderInfo kfinfo = new FrmKfOrderInfo("", row["ddbh"].ToString(), "");
            kfinfo.Show(this);
        }

        private void 撤销记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After a Yes, purchase records first get their contract lines' fhsl reduced. Then the
            // record is deleted from kf_orders, kf_ordersmx, cw_orders and cw_ordersmx. A failed
            // lookup or an unmatched goods line returns before anything is sent.
            DataRow row = listView.SelectedItems[0].Tag as DataRow;

            string str = "确认要撤销记录[" + row["ddbh"].ToString() + "]吗?";
            DialogResult result = MessageBox.Show(this, str, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                ArrayList tranSql = new ArrayList();

                string sql,backflg;
                DataTable table1;
                DataTable table2;

                // Only "采购入库" and "采购退货" touch kf_salesmx. Other types go straight to the four
                // deletes.
                if (row["jllx"].ToString() == "采购入库" || row["jllx"].ToString() == "采购退货")
                {
                    sql = "select * from kf_ordersmx where ddbh='" + SqlValue(row["ddbh"]) + "'";
                    table1 = DataBase.GetDataTable(sql, "kf_ordersmx");

                    if (table1 != null)
                    {
                        //把已发货的数量更新回去
                        sql = "select * from kf_salesmx where htbh='" + SqlValue(row["htbh"]) + "'"; 
                        table2 = DataBase.GetDataTable(sql, "kf_salesmx");
                        if (table2 != null)
                        {
                            // Each detail line must match a contract line on all four of gdbh,
                            // gdmc, gdxh and gddw, and the first match wins. A single unmatched
                            // line aborts the whole undo, even after earlier lines matched,
                            // because nothing has been sent yet.
                            foreach (DataRow row1 in table1.Rows)
                            {
                                bool match = false;
                                foreach (DataRow row2 in table2.Rows)
                                {
                                    if (row1["gdbh"].ToString() == row2["gdbh"].ToString() &&
                                        row1["gdmc"].ToString() == row2["gdmc"].ToString() &&
                                        row1["gdxh"].ToString() == row2["gdxh"].ToString() &&
                                        row1["gddw"].ToString() == row2["gddw"].ToString())
                                    {
                                        // Shipped quantity fhsl is reduced by this record's
                                        // quantity gdsl, and kept in the contract line for a later
                                        // line of the same goods. PadLeft makes an empty value read
                                        // as zero and leaves "-3" as it is, so fhsl "12" and gdsl
                                        // "5" give 7.
                                        sql = "update kf_salesmx set fhsl='" + (row2["fhsl"] = Convert.ToInt32(row2["fhsl"].ToString().PadLeft(1, '0')) - Convert.ToInt32(row1["gdsl"].ToString().PadLeft(1, '0'))).ToString() +
                                            "' where htbh='" + SqlValue(row2["htbh"]) +
                                            "' and gdbh='" + SqlValue(row2["gdbh"]) +
                                            "' and gdmc='" + SqlValue(row2["gdmc"]) +
                                            "' and gdxh='" + SqlValue(row2["gdxh"]) +
                                            "' and gddw='" + SqlValue(row2["gddw"]) + "'";
                                        tranSql.Add(sql);

                                        match = true;
                                        break;
                                    }
                                }
                                if (!match)
                                {
                                    MessageBox.Show(this, "货物编号[" + row1["gdbh"].ToString() + "]匹配错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                //删除记录
                tranSql.Add("delete from kf_orders where ddbh='" + SqlValue(row["ddbh"]) + "'");
                // The four deletes share the ddbh and are appended after the fhsl updates. The
                // whole list goes to TranExecNonQuery in one call.
                tranSql.Add("delete from kf_ordersmx where ddbh='" + SqlValue(row["ddbh"]) + "'");
                tranSql.Add("delete from cw_orders where ddbh='" + SqlValue(row["ddbh"]) + "'");
                tranSql.Add("delete from cw_ordersmx where ddbh='" + SqlValue(row["ddbh"]) + "'");

                // A false result shows the error box and skips both the kf_sales status update and
                // the reload.
                if (DataBase.TranExecNonQuery(tranSql))
                {
                    //撤销后，检查销售记录的完成状态---start
                    if (row["jllx"].ToString() == "采购入库" || row["jllx"].ToString() == "采购退货")
                    {
                        //记录撤销后，合同的备货状态---0未审核,1未完成,2部分完成,3已完成
                        backflg = "1";

                        sql = "select count(*) from kf_salesmx where htbh='" + SqlValue(row["htbh"]) + "' and gdsl <> fhsl";
                        //存在未完成项
                        if (Convert.ToInt32(DataBase.ExecScalar(sql)) > 0)
                        {
                            sql = "select count(*) from kf_salesmx where htbh='" + SqlValue(row["htbh"]) + "' and fhsl <> '' and fhsl <> '0'";
                            if (Convert.ToInt32(DataBase.ExecScalar(sql)) > 0)
                            {
                                //存在已完成项
                                backflg = "2";
                            }
                        }
                        else //不存在未完成项
                        {
                            backflg = "3";
                        }
                        //已审核的记录才需重置
                        if (!DataBase.ExecNonQuery("update kf_sales set flg='" + backflg + "' where htbh='" + SqlValue(row["htbh"]) + "' and flg<>'0'"))
                        {
                            // A failure here returns without a reload, so the list keeps showing
                            // the deleted record until the next load.
                            MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    //撤销后，检查销售记录的完成状态---end
                    
                    LoadDataToListView();
                }
                else
                {
                    MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void 发货信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens FrmHuoYunInfo for the record's ddbh as a modeless form owned by this control.
            DataRow row = listView.SelectedItems[0].Tag as DataRow;

            FrmHuoYunInfo hy = new FrmHuoYunInfo(row["ddbh"].ToString());
            hy.Show(this);
        }

        private void 审核锁定记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After a Yes, reads the record's detail lines and the whole kf_goods table and builds
            // one stock update per detail line. It then sets flg to '1' on kf_orders and
            // kf_ordersmx and sends everything through TranExecNonQuery. A failed read, or a line
            // with no goods row of the same gdbh and gddw, shows an error and sends nothing.
            DataRow row = listView.SelectedItems[0].Tag as DataRow;

            string str = "确认要锁定记录[" + row["ddbh"].ToString() + "]吗?";
            DialogResult result = MessageBox.Show(this, str, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                ArrayList tranSql = new ArrayList();

                string sql = "select * from kf_ordersmx where ddbh='" + SqlValue(row["ddbh"]) + "'";
                DataTable table = DataBase.GetDataTable(sql, "kf_ordersmx");
                if (table != null)
                {
                    DataTable table1 = DataBase.GetDataTable("select * from kf_goods", "kf_goods");
                    if (table1 != null)
                    {
                        double sumje = 0;
                        foreach (DataRow row1 in table.Rows)
                        {
                            bool match = false;
                            foreach (DataRow row2 in table1.Rows)
                            {
                                if (row1["gdbh"].ToString() == row2["gdbh"].ToString() && row1["gddw"].ToString() == row2["gddw"].ToString())
                                {
                                    // Locking applies the detail quantities to stock. Purchase
                                    // receipt (采购入库) and material return (库房退料) add to stock;
                                    // purchase return (采购退货) and material issue (库房领料) subtract
                                    // from it. Each new stock value is computed from the kf_goods
                                    // snapshot read above, kept there for a later line of the same
                                    // goods, and written as an absolute number.
                                    if (row["jllx"].ToString() == "采购入库")
                                    {
                                        tranSql.Add("update kf_goods set gdsl=" + 
                                            (row2["gdsl"] = Convert.ToInt32(row2["gdsl"]) + Convert.ToInt32(row1["gdsl"])) +
                                            " where gdbh='" + SqlValue(row1["gdbh"]) + "'");
                                    }
                                    else if (row["jllx"].ToString() == "采购退货")
                                    {
                                        tranSql.Add("update kf_goods set gdsl=" + 
                                            (row2["gdsl"] = Convert.ToInt32(row2["gdsl"]) - Convert.ToInt32(row1["gdsl"])) +
                                            " where gdbh='" + SqlValue(row1["gdbh"]) + "'");
                                    }
                                    else if (row["jllx"].ToString() == "库房领料")
                                    {
                                        tranSql.Add("update kf_goods set gdsl=" +
                                            (row2["gdsl"] = Convert.ToInt32(row2["gdsl"]) - Convert.ToInt32(row1["gdsl"])) +
                                            " where gdbh='" + SqlValue(row1["gdbh"]) + "'");
                                        sumje = sumje + Convert.ToInt32(row1["gdsl"]) * Convert.ToDouble("0" + row2["gddj"]);
                                    }
                                    else if (row["jllx"].ToString() == "库房退料")
                                    {
                                        tranSql.Add("update kf_goods set gdsl=" +
                                            (row2["gdsl"] = Convert.ToInt32(row2["gdsl"]) + Convert.ToInt32(row1["gdsl"])) +
                                            " where gdbh='" + SqlValue(row1["gdbh"]) + "'");
                                        sumje = sumje + Convert.ToInt32(row1["gdsl"]) * Convert.ToDouble("0" + row2["gddj"]);
                                    }

                                    match = true;
                                    break;
                                }
                            }
                            if (!match)
                            {
                                MessageBox.Show(this, "货物编号[" + row1["gdbh"].ToString() + "]匹配错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }

                        if (row["jllx"].ToString() == "库房领料" || row["jllx"].ToString() == "库房退料")
                        {
                            // For the two 库房 types, the summed cost is stored in hjje with two
                            // decimals, so 10 becomes "10.00". LoadDataToListView shows this value
                            // in 成本金额, negated for "库房退料".
                            sql = "update kf_orders set hjje='" + sumje.ToString("f2") + "', flg='1' where ddbh='" + SqlValue(row["ddbh"]) + "'";
                            tranSql.Add(sql);
                        }
                        else if (row["jllx"].ToString() == "采购入库" || row["jllx"].ToString() == "采购退货")
                        {
                            // Purchase types change only flg here. A jllx outside the four handled
                            // types gets no kf_orders update and no stock change, but its detail
                            // lines are still flagged below.
                            sql = "update kf_orders set flg='1' where ddbh='" + SqlValue(row["ddbh"]) + "'";
                            tranSql.Add(sql);
                        }
                        // The detail lines are flagged in the same statement list as the header
                        // and stock updates, so TranExecNonQuery receives them all in one call.
                        sql = "update kf_ordersmx set flg='1' where ddbh='" + SqlValue(row["ddbh"]) + "'";
                        tranSql.Add(sql);

                        if (DataBase.TranExecNonQuery(tranSql))
                        {
                            LoadDataToListView();
                        }
                        else
                        {
                            MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void 解除锁定状态ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reverses 审核锁定记录: each branch applies the opposite stock change for its jllx, so a
            // "采购入库" line of 5 on stock 12 writes 7. Purchase records that already have a cwdh are
            // refused before any query runs.
            DataRow row = listView.SelectedItems[0].Tag as DataRow;

            string str = "确认要解锁记录[" + row["ddbh"].ToString() + "]吗?";
            DialogResult result = MessageBox.Show(this, str, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                //解锁判断是否开过财务单
                if (row["jllx"].ToString() == "采购入库" || row["jllx"].ToString() == "采购退货")
                {
                    if (row["cwdh"].ToString() != "")
                    {
                        MessageBox.Show(this, "禁止解锁已打财务单的记录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                ArrayList tranSql = new ArrayList();

                string sql = "select * from kf_ordersmx where ddbh='" + SqlValue(row["ddbh"]) + "'";
                DataTable table = DataBase.GetDataTable(sql, "kf_ordersmx");
                if (table != null)
                {
                    DataTable table1 = DataBase.GetDataTable("select * from kf_goods", "kf_goods");
                    if (table1 != null)
                    {
                        foreach (DataRow row1 in table.Rows)
                        {
                            bool match = false;
                            foreach (DataRow row2 in table1.Rows)
                            {
                                if (row1["gdbh"].ToString() == row2["gdbh"].ToString() && row1["gddw"].ToString() == row2["gddw"].ToString())
                                {
                                    if (row["jllx"].ToString() == "采购入库")
                                    {
                                        tranSql.Add("update kf_goods set gdsl=" + 
                                            (row2["gdsl"] = Convert.ToInt32(row2["gdsl"]) - Convert.ToInt32(row1["gdsl"])) +
                                            " where gdbh='" + SqlValue(row1["gdbh"]) + "'");
                                    }
                                    else if (row["jllx"].ToString() == "采购退货")
                                    {
                                        tranSql.Add("update kf_goods set gdsl=" + 
                                            (row2["gdsl"] = Convert.ToInt32(row2["gdsl"]) + Convert.ToInt32(row1["gdsl"])) +
                                            " where gdbh='" + SqlValue(row1["gdbh"]) + "'");
                                    }
                                    else if (row["jllx"].ToString() == "库房领料")
                                    {
                                        tranSql.Add("update kf_goods set gdsl=" +
                                            (row2["gdsl"] = Convert.ToInt32(row2["gdsl"]) + Convert.ToInt32(row1["gdsl"])) +
                                            " where gdbh='" + SqlValue(row1["gdbh"]) + "'");
                                    }
                                    else if (row["jllx"].ToString() == "库房退料")
                                    {
                                        tranSql.Add("update kf_goods set gdsl=" +
                                            (row2["gdsl"] = Convert.ToInt32(row2["gdsl"]) - Convert.ToInt32(row1["gdsl"])) +
                                            " where gdbh='" + SqlValue(row1["gdbh"]) + "'");
                                    }

                                    match = true;
                                    break;
                                }
                            }
                            if (!match)
                            {
                                MessageBox.Show(this, "货物编号[" + row1["gdbh"].ToString() + "]匹配错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }


                        if (row["jllx"].ToString() == "库房领料" || row["jllx"].ToString() == "库房退料")
                        {
                            // hjje is cleared for the 库房 types, so their 成本金额 cell is empty after
                            // the reload until the next lock computes the cost again.
                            sql = "update kf_orders set hjje='', flg='0' where ddbh='" + SqlValue(row["ddbh"]) + "'";
                            tranSql.Add(sql);
                        }
                        else if (row["jllx"].ToString() == "采购入库" || row["jllx"].ToString() == "采购退货")
                        {
                            sql = "update kf_orders set flg='0' where ddbh='" + SqlValue(row["ddbh"]) + "'";
                            tranSql.Add(sql);
                        }
                        // Detail lines go back to flg '0' alongside the header, in the same
                        // statement list.
                        sql = "update kf_ordersmx set flg='0' where ddbh='" + SqlValue(row["ddbh"]) + "'";
                        tranSql.Add(sql);

                        if (DataBase.TranExecNonQuery(tranSql))
                        {
                            LoadDataToListView();
                        }
                        else
                        {
                            MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// PrintPage is removed before it is added, so repeated clicks keep exactly one handler
        /// attached. Without the removal, each earlier click's handler would also draw on the same
        /// page.
        /// </summary>
        private void 打印货物清单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            printDialog.Document = printDocument;
            printDialog.AllowCurrentPage = false;
            printDialog.AllowPrintToFile = false;
            printDialog.AllowSelection = true;
            printDialog.AllowSomePages = false;

            printDocument.OriginAtMargins = false;
            printDocument.PrintPage -= new PrintPageEventHandler(printDocument_PrintPage);
            printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);

            //设置为A4打印方式
            foreach (PaperSize paperSize in printDocument.PrinterSettings.PaperSizes)
            {
                // The first paper size named exactly "A4" in the current printer's list becomes
                // the page size. If none matches, the printer's default paper stays.
                if (paperSize.PaperName.Equals("A4"))
                {
                    printDocument.DefaultPageSettings.PaperSize = paperSize;
                    break;
                }
            }

            //直接打印
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                // Print runs only after the user confirms with OK. Any exception it throws is
                // shown in a message box instead of propagating.
                try { printDocument.Print(); }
                catch (Exception eee) { MessageBox.Show(this, eee.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
        }

        private void 打印财务单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens FrmCgdOrder for this ddbh only when the contract's kf_sales flg is "2" or "3".
            // These are the partly and fully completed states of the undo handler's status scale.
            // Any other result shows the not-reviewed message.
            DataRow row = listView.SelectedItems[0].Tag as DataRow;

            //判断要打印财务单的状态是否符合要求---start
            string sql = "select flg from kf_sales where htbh='" + SqlValue(row["htbh"]) + "'";
            if (DataBase.ExecScalar(sql) == "2" || DataBase.ExecScalar(sql) == "3")
            {
                FrmCgdOrder cgform = new FrmCgdOrder("");
                cgform.m_Ddbh = row["ddbh"].ToString();
                cgform.Show(this);
            }
            else
            {
                MessageBox.Show(this, "该合同记录尚未审核", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            //判断要打印财务单的状态是否符合要求---end
        }

        private void 查看财务单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow row = listView.SelectedItems[0].Tag as DataRow;

            // All controls are cleared, then a ViewInfo named "CwOrder", whose SQL selects the
            // cw_orders rows with this ddbh, is added as the main control and registered with the
            // main form.
            App.m_MainForm.ClearAllControls();

            string sql = "select * from cw_orders where ddbh='" + SqlValue(row["ddbh"]) + "'";

            ViewInfo viewinfo = new ViewInfo("CwOrder", sql);
            App.m_MainForm.AddMainControl(viewinfo);
            App.m_MainForm.AddViewInfo(viewinfo);
        }


        /// <summary>
        /// 打印文档
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Draws the whole list on one page from kf_ordersmx rows re-read by ddbh. When the
            // query fails or returns no rows, nothing is drawn and the page comes out blank.
            DataRow row = listView.SelectedItems[0].Tag as DataRow;

            //取货物明细数据
            string sql = "select * from kf_ordersmx where ddbh='" + SqlValue(row["ddbh"]) + "'";
            DataTable table = DataBase.GetDataTable(sql, "kf_ordersmx");
            if (table != null && table.Rows.Count > 0)
            {
                // x is a row counter, and each row is x_value (20) units high, so row n sits at y
                // = n × 20 and the title at y 40. xx (40) is the left edge, and xx_value (760) is
                // where each horizontal rule ends.
                int x = 2;
                int x_value = 20;
                int xx = 40;
                int xx_value = 760; //横线长度

                // The title is indented 210 past the left edge. x is then advanced twice, leaving
                // one empty row before the 公司名称 line.
                e.Graphics.DrawString("库房货物清单【" + row["jllx"].ToString() + "】", new Font(new FontFamily("黑体"), 15), Brushes.Black, xx + 210, x * x_value); x++;//标题
                x++;

                e.Graphics.DrawString("公司名称：" + row["khmc"].ToString(), new Font(new FontFamily("宋体"), 10), Brushes.Black, xx, x * x_value); x++;

                e.Graphics.DrawString("库房编号：" + row["ddbh"].ToString(), new Font(new FontFamily("宋体"), 10), Brushes.Black, xx, x * x_value);
                e.Graphics.DrawString("合同编号：" + row["htbh"].ToString(), new Font(new FontFamily("宋体"), 10), Brushes.Black, xx + 150, x * x_value);
                e.Graphics.DrawString("合同日期：" + row["htrq"].ToString(), new Font(new FontFamily("宋体"), 10), Brushes.Black, xx_value - 150, x * x_value); x++;

                e.Graphics.DrawLine(Pens.Black, xx, x * x_value, xx_value, x * x_value); x++;

                // The header offsets 0, 80, 280, 480, 540 and 600 from xx match those of the goods
                // rows below, so the columns line up.
                e.Graphics.DrawString("编号", new Font(new FontFamily("宋体"), 10), Brushes.Black, xx, x * x_value);
                e.Graphics.DrawString("货物名称", new Font(new FontFamily("宋体"), 10), Brushes.Black, xx + 80, x * x_value);
                e.Graphics.DrawString("规格型号", new Font(new FontFamily("宋体"), 10), Brushes.Black, xx + 280, x * x_value);
                e.Graphics.DrawString("数量", new Font(new FontFamily("宋体"), 10), Brushes.Black, xx + 480, x * x_value);
                e.Graphics.DrawString("单位", new Font(new FontFamily("宋体"), 10), Brushes.Black, xx + 540, x * x_value);
                e.Graphics.DrawString("备注信息", new Font(new FontFamily("宋体"), 10), Brushes.Black, xx + 600, x * x_value); x++;

                e.Graphics.DrawLine(Pens.Black, xx, x * x_value, xx_value, x * x_value); x++;


                //货物列表
                foreach (DataRow sqlrow in table.Rows)
                {
                    // Each detail line takes one row. With 3 lines they sit at y 180, 200 and 220.
                    e.Graphics.DrawString(sqlrow["gdbh"].ToString(), new Font(new FontFamily("宋体"), 10), Brushes.Black, xx, x * x_value);
                    e.Graphics.DrawString(sqlrow["gdmc"].ToString(), new Font(new FontFamily("宋体"), 10), Brushes.Black, xx + 80, x * x_value);
                    e.Graphics.DrawString(sqlrow["gdxh"].ToString(), new Font(new FontFamily("宋体"), 10), Brushes.Black, xx + 280, x * x_value);
                    e.Graphics.DrawString(sqlrow["gdsl"].ToString(), new Font(new FontFamily("宋体"), 10), Brushes.Black, xx + 480, x * x_value);
                    e.Graphics.DrawString(sqlrow["gddw"].ToString(), new Font(new FontFamily("宋体"), 10), Brushes.Black, xx + 540, x * x_value);
                    e.Graphics.DrawString(sqlrow["gdxx"].ToString(), new Font(new FontFamily("宋体"), 10), Brushes.Black, xx + 600, x * x_value);
                    x++;
                }

                // ++x leaves one empty row before the closing rule. With 3 lines, the rule is at y
                // 260 and the signature row at y 280.
                e.Graphics.DrawLine(Pens.Black, xx, ++x * x_value, xx_value, x * x_value); x++;

                e.Graphics.DrawString("制单人：" + row["xdxm"].ToString(), new Font(new FontFamily("宋体"), 10), Brushes.Black, xx, x * x_value);
                // 经办人 is the user logged in at print time, while 制单人 comes from the record's xdxm.
                // 库管员 is printed with no name.
                e.Graphics.DrawString("经办人：" + App.m_UserName, new Font(new FontFamily("宋体"), 10), Brushes.Black, xx + 150, x * x_value);
                e.Graphics.DrawString("库管员：", new Font(new FontFamily("宋体"), 10), Brushes.Black, xx + 300, x * x_value);
                // The timestamp is taken when the page is drawn, in yyyy-MM-dd HH:mm:ss form, and
                // starts 210 units left of the rule's right end.
                e.Graphics.DrawString("打印时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), new Font(new FontFamily("宋体"), 10), Brushes.Black, xx_value - 210, x * x_value);
            }
        }
        //菜单操作---end

        #endregion
    }
}
