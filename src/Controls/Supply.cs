/*
 * A WinForms user control that lists supplier rows in a details ListView and offers per-row
 * actions through a context menu. The constructor keeps the given ViewInfo only when its CtrlName
 * matches the runtime type name. Load and RefreshListView both go through LoadDataToListView,
 * which runs the ViewInfo query through DataBase, builds one item per listed row with its DataRow
 * in Tag, and restores the saved selection and scroll position. Mouse handlers report the selected
 * index and top index back to App.m_MainForm. Before the menu shows, its items are made visible by
 * row ownership (ygxm equals App.m_UserName) or by authority letters. Each menu handler reads khbh
 * from the selected row to open a form or to replace the main view with a new query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace RentaRa.Controls
{
    /// <summary>
    /// Every handler below that reads SelectedItems[0] relies on MultiSelect being false and on a
    /// row already being selected.
    /// </summary>
    public class Supply : UserControl
    {
        private IContainer components;
        private Panel panelDwn;
        private Panel panelTop;
        private Label labelInfo;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem 供应商信息ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 新增采购合同ToolStripMenuItem;
        private ToolStripMenuItem 查看采购合同ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem 查看采购明细ToolStripMenuItem;
        private ToolStripMenuItem 查看快递单据ToolStripMenuItem;
        private ToolStripMenuItem 打印快递单据ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem 财务收付票款ToolStripMenuItem;
        private ToolStripMenuItem 查看收付记录ToolStripMenuItem;
        private ImageList imageList;
        private ListView listView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;

        /// <summary>
        /// Index of the column last shaded by a header click; -1 until the first click, so there is
        /// nothing to unshade yet.
        /// </summary>
        private int currentCol = -1;
        private DataTable m_Table;
        /// <summary>
        /// Supplies the query, the saved selected index and the saved top index; while it is null,
        /// LoadDataToListView leaves the list untouched.
        /// </summary>
        private ViewInfo m_ViewInfo;
        /// <summary>
        /// Flipped on every header click, whichever column is clicked, and passed to the comparer
        /// as the sort direction.
        /// </summary>
        private bool currentSort = false;

        public Supply(ViewInfo viewinfo)
        {
            InitializeComponent();
            // This is a static property, so it turns off the cross-thread check for every control
            // in the process, not only this one.
            Control.CheckForIllegalCrossThreadCalls = false;
            // SupplyEx, the list of all suppliers, is this control under its own name.
            this.Name = GetType().Name;
            // InitializeComponent sets Name to "Supply", so the line above must follow it. If the
            // names differ, m_ViewInfo stays null and LoadDataToListView does nothing.
            if (this.Name == viewinfo.CtrlName)
            {
                m_ViewInfo = viewinfo;
            }
        }

        /// <summary>
        /// Exposes the inner ListView so callers can work with it directly.
        /// </summary>
        public ListView GetListView()
        {
            return this.listView;
        }
        // 刷新ListView
        public void RefreshListView()
        {
            // The current top row is saved before reloading, because the reload scrolls to the
            // ViewInfo's TopIndex.
            UpdateTopItemIndex();
            // Takes whatever ViewInfo the main form returns for index 0, bypassing the
            // constructor's name check, so a refresh can load data even when the constructor left
            // m_ViewInfo null.
            m_ViewInfo = App.m_MainForm.GetViewInfo(0);
            LoadDataToListView();
        }
        /// <summary>
        /// 更新顶部索引
        /// </summary>
        public void UpdateTopItemIndex()
        {
            // TopItem is null when the list is empty, and then nothing is reported.
            if (this.listView.TopItem != null)
            {
                App.m_MainForm.UpdateTopIndex(listView.TopItem.Index);
            }
        }
        private void Supply_Load(object sender, EventArgs e)
        {
            // These settings are applied before the first load. HideSelection false keeps the
            // selected row highlighted after focus leaves the list.
            listView.AllowDrop = true;
            listView.AllowColumnReorder = true;
            listView.FullRowSelect = true;
            listView.GridLines = true;
            listView.MultiSelect = false;
            listView.HideSelection = false;
            listView.SmallImageList = this.imageList;

            LoadDataToListView();
        }
        // 设置滚动条项目
        private void SetScrollPosition(int pos)
        {
            // An empty list is left alone. An out-of-range pos, including -1, scrolls to the last
            // row; for example, with 50 items and pos 80 the call is EnsureVisible(49).
            if (listView.Items.Count > 0)
            {
                if (pos < 0 || pos >= listView.Items.Count)
                {
                    listView.EnsureVisible(listView.Items.Count - 1);
                }
                else
                {
                    listView.EnsureVisible(pos);
                    // TopItem is assigned up to ten times. Each pass first checks whether the top
                    // row already is pos, and skips the assignment if it is.
                    for (int i = 0; i < 10; i++)
                    {
                        if (listView.TopItem != null && listView.TopItem.Index != pos)
                        {
                            listView.TopItem = this.listView.Items[pos];
                        }
                    }
                }
            }
        }
        // 加载数据到ListView
        private void LoadDataToListView()
        {
            if (m_ViewInfo != null)
            {
                // A null result marks a failed query and leads to the error box below; in that
                // case the existing items stay as they were.
                m_Table = DataBase.GetDataTable(m_ViewInfo.SqlString, "kf_supply");
                if (m_Table != null)
                {
                    // BeginUpdate and EndUpdate bracket the rebuild so the list repaints once
                    // rather than once per row.
                    listView.BeginUpdate();
                    listView.Items.Clear();
                    int n = 0;
                    foreach (DataRow dr in m_Table.Rows)
                    {
                        // Rows with flg "0" are listed only among all suppliers (SupplyEx). The
                        // icon shows flg "1" first (alert.png), then a non-empty zhrq (well.png),
                        // else null.png; the indices follow the imageList key order.
                        if (dr["flg"].ToString() != "0" || this is SupplyEx)
                        {
                            ListViewItem item = new ListViewItem();
                            // The DataRow kept in Tag is where the click and menu handlers read
                            // khbh and ygxm.
                            item.Tag = dr;
                            if (dr["flg"].ToString() == "1")
                            {
                                item.ImageIndex = 1;
                            }
                            else if (dr["zhrq"].ToString() != "")
                            {
                                item.ImageIndex = 2;
                            }
                            else
                            {
                                item.ImageIndex = 0;
                            }
                            // The first column holds only the icon. The sub-items that follow
                            // match the nine headers in order: khbh, khmc, lxr, mobl, tel, khdz,
                            // ygxm, zhrq.
                            item.Text = "";
                            item.SubItems.Add(dr["khbh"].ToString());
                            item.SubItems.Add(dr["khmc"].ToString());
                            // Contact fields are shown only to the row's owner or to users with
                            // authority "m" or "n". Otherwise four empty strings keep ygxm and
                            // zhrq under their own headers.
                            if (dr["ygxm"].ToString() == App.m_UserName || App.m_Authority.Contains("m") || App.m_Authority.Contains("n"))
                            {
                                item.SubItems.Add(dr["lxr"].ToString());
                                item.SubItems.Add(dr["mobl"].ToString());
                                item.SubItems.Add(dr["tel"].ToString());
                                item.SubItems.Add(dr["khdz"].ToString());
                            }
                            else
                            {
                                item.SubItems.Add("");
                                item.SubItems.Add("");
                                item.SubItems.Add("");
                                item.SubItems.Add("");
                            }
                            item.SubItems.Add(dr["ygxm"].ToString());
                            item.SubItems.Add(dr["zhrq"].ToString());
                            // n counts listed rows that have a trade date. If it stays 0, the date
                            // column is collapsed to width 0.
                            if (dr["zhrq"].ToString() != "")
                            {
                                n++;
                            }
                            listView.Items.Add(item);
                        }
                    }
                    // The else-if restores width 100 only when the column was collapsed, so a
                    // width the user set by dragging survives a reload. For example, a first load
                    // with no dates sets width 0, and a later load with three dated rows sets it
                    // back to 100.
                    if (n == 0 && listView.Columns.Contains(columnHeader9))
                    {
                        columnHeader9.Width = 0;
                    }
                    else if (columnHeader9.Width == 0)
                    {
                        columnHeader9.Width = 100;
                    }
                    listView.EndUpdate();
                    // The count shown is the number of listed items, which can be lower than the
                    // table's row count when flg "0" rows are skipped.
                    labelInfo.Text = "供应商信息：共" + listView.Items.Count + "条记录";
                    // The saved selection is applied only when it is still in range after the
                    // reload.
                    if (m_ViewInfo.SelIndex >= 0 && m_ViewInfo.SelIndex < listView.Items.Count)
                    {
                        listView.Items[m_ViewInfo.SelIndex].Selected = true;
                    }
                    // A TopIndex of -1 or one beyond the list lands on the last row, as
                    // SetScrollPosition shows.
                    SetScrollPosition(m_ViewInfo.TopIndex);
                }
                else
                {
                    MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // 单击列头事件
        private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The first click sorts with true, the next with false, and so on; for example,
            // clicking column 2 and then column 3 sorts column 3 with false.
            if (!currentSort)
            {
                currentSort = true;
            }
            else if (currentSort)
            {
                currentSort = false;
            }

            // The comparer gets the clicked column index and the direction flag; Sort reorders the
            // items in place.
            listView.ListViewItemSorter = new ListViewItemComparer(e.Column, currentSort); //自定义一个类，继承IComparer  
            listView.Sort();                                            // 排序  
            
            //恢复到上次单击的颜色  
            if (currentCol >= 0)
            {
                for (int i = 0; i < listView.Items.Count; i++)
                {
                    // UseItemStyleForSubItems must be false for a sub-item's own BackColor to be
                    // drawn. Every item has nine sub-items, so both column indices are in range.
                    listView.Items[i].UseItemStyleForSubItems = false;
                    listView.Items[i].SubItems[currentCol].BackColor = Color.White;
                }
            }  

            //设置被点击的列的颜色  
            for (int i = 0; i < listView.Items.Count; i++)
            {
                listView.Items[i].UseItemStyleForSubItems = false;
                listView.Items[i].SubItems[e.Column].BackColor = Color.WhiteSmoke;
                // currentCol is set inside the loop, so on an empty list it keeps its old value.
                currentCol = e.Column;
            }
        }
        // 单击
        private void listView_MouseDown(object sender, MouseEventArgs e)
        {
            // The main form's sub control is cleared on every press, before the hit test. The
            // screen cursor position is converted to client coordinates for HitTest.
            App.m_MainForm.ClearSubControl();
            Point point = listView.PointToClient(Cursor.Position);
            ListViewItem item = listView.HitTest(point).Item;
            if (item != null)
            {
                item.Selected = true;
                App.m_MainForm.UpdateSelIndex(item.Index);
            }
            else
            {
                // Pressing on empty space clears the selection and reports -1 as the selected
                // index.
                listView.SelectedItems.Clear();
                App.m_MainForm.UpdateSelIndex(-1);
            }
        }

        // 单击
        private void listView_MouseClick(object sender, MouseEventArgs e)
        {
            // Relies on MouseDown, which fires first, having selected the row under the pointer.
            DataRow dr = listView.SelectedItems[0].Tag as DataRow;
            if (e.Button == MouseButtons.Left)
            {
                // A left click opens the memo sub control only for rows whose ygxm is the current
                // user.
                if (dr["ygxm"].ToString() == App.m_UserName)
                {
                    MemoInfo mi = new MemoInfo(dr["khbh"].ToString());
                    App.m_MainForm.AddSubControl(mi);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // The menu opens at the cursor's screen position; contextMenuStrip_Opening runs
                // before it is shown.
                contextMenuStrip.Show(Cursor.Position.X, Cursor.Position.Y);
            }
        }
        // 双击
        private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // e.X and e.Y are client coordinates, so the text copied is that of the cell under the
            // pointer on the selected row.
            ListViewItem.ListViewSubItem subitem = listView.SelectedItems[0].GetSubItemAt(e.X, e.Y);
            if (subitem != null)
            {
                Clipboard.SetDataObject(subitem.Text);
            }
        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // popop records which menu groups already have a visible item: "0" info, "1"
            // contracts, "2" express, "3" finance. A group's separator is shown only if an earlier
            // group is already visible. For example, a user with only authority "u" sees just the
            // finance group, and no separator. A row owner sees all four groups and all three
            // separators.
            string popop = "";
            // All separators are reset to hidden on every opening, since visibility from the
            // previous row would otherwise carry over.
            toolStripSeparator1.Visible = false;
            toolStripSeparator2.Visible = false;
            toolStripSeparator3.Visible = false;
            DataRow dr = listView.SelectedItems[0].Tag as DataRow;
            if (dr["ygxm"].ToString() == App.m_UserName || App.m_Authority.Contains("m") || App.m_Authority.Contains("n"))
            {
                this.供应商信息ToolStripMenuItem.Visible = true;
                if (popop.Contains("0") == false)
                {
                    popop += "0";
                }
            }
            else
            {
                this.供应商信息ToolStripMenuItem.Visible = false;
            }

            if (dr["ygxm"].ToString() == App.m_UserName || App.m_Authority.Contains("l"))
            {
                this.新增采购合同ToolStripMenuItem.Visible = true;
                if (popop.Contains("1") == false)
                {
                    if (popop.Length > 0)
                    {
                        toolStripSeparator1.Visible = true;
                    }
                    popop += "1";
                }
            }
            else
            {
                this.新增采购合同ToolStripMenuItem.Visible = false;
            }

            if (dr["ygxm"].ToString() == App.m_UserName || App.m_Authority.Contains("j") || App.m_Authority.Contains("k"))
            {
                this.查看采购合同ToolStripMenuItem.Visible = true;
                this.查看采购明细ToolStripMenuItem.Visible = true;
                if (popop.Contains("1") == false)
                {
                    if (popop.Length > 0)
                    {
                        toolStripSeparator1.Visible = true;
                    }
                    popop += "1";
                }
            }
            else
            {
                this.查看采购合同ToolStripMenuItem.Visible = false;
                this.查看采购明细ToolStripMenuItem.Visible = false;
            }

            if (dr["ygxm"].ToString() == App.m_UserName || App.m_Authority.Contains("m") || App.m_Authority.Contains("n"))
            {
                this.打印快递单据ToolStripMenuItem.Visible = true;
                this.查看快递单据ToolStripMenuItem.Visible = true;
                if (popop.Contains("2") == false)
                {
                    if (popop.Length > 0)
                    {
                        toolStripSeparator2.Visible = true;
                    }
                    popop += "2";
                }
            }
            else
            {
                this.打印快递单据ToolStripMenuItem.Visible = false;
                this.查看快递单据ToolStripMenuItem.Visible = false;
            }
            // This item depends only on authority "u", not on row ownership.
            if (App.m_Authority.Contains("u"))
            {
                this.财务收付票款ToolStripMenuItem.Visible = true;
                if (popop.Contains("3") == false)
                {
                    if (popop.Length > 0)
                    {
                        toolStripSeparator3.Visible = true;
                    }
                    popop += "3";
                }
            }
            else
            {
                this.财务收付票款ToolStripMenuItem.Visible = false;
            }

            if (dr["ygxm"].ToString() == App.m_UserName || App.m_Authority.Contains("u") || App.m_Authority.Contains("v"))
            {
                this.查看收付记录ToolStripMenuItem.Visible = true;
                if (popop.Contains("3") == false)
                {
                    if (popop.Length > 0)
                    {
                        toolStripSeparator3.Visible = true;
                    }
                    popop += "3";
                }
            }
            else
            {
                this.查看收付记录ToolStripMenuItem.Visible = false;
            }
        }

        private void 供应商信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow dr = listView.SelectedItems[0].Tag as DataRow;
            // Show(this) makes the form owned by this control's form; the form is not modal.
            FrmSupplyInfo frm = new FrmSupplyInfo(dr["khbh"].ToString());
            frm.Show(this);
        }

        private void 新增采购合同ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow dr = listView.SelectedItems[0].Tag as DataRow;
            // The form is built with an empty string, and the supplier's khbh is set on it
            // afterwards.
            FrmBuyPactInfo frm = new FrmBuyPactInfo("");
            frm.m_Khbh = dr["khbh"].ToString();
            frm.Show(this);
        }

        private void 查看采购合同ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow dr = listView.SelectedItems[0].Tag as DataRow;
            // The view handlers clear the main area, build SQL with each ' in khbh doubled so it
            // stays inside the literal ("A'1" becomes 'A''1'), then add the new view and register
            // its ViewInfo.
            App.m_MainForm.ClearAllControls();
            string strsql = "select * from kf_sales where khbh='" + dr["khbh"].ToString().Replace("'", "''") + "' order by htrq";
            ViewInfo viewinfo = new ViewInfo("BuyPact", strsql);
            App.m_MainForm.AddMainControl(viewinfo);
            App.m_MainForm.AddViewInfo(viewinfo);
        }

        private void 查看采购明细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow dr = listView.SelectedItems[0].Tag as DataRow;
            App.m_MainForm.ClearAllControls();
            string strsql = "select * from kf_salesmx where khbh='" + dr["khbh"].ToString().Replace("'", "''") + "' order by htrq";
            ViewInfo viewinfo = new ViewInfo("BuyPactMx", strsql);
            App.m_MainForm.AddMainControl(viewinfo);
            App.m_MainForm.AddViewInfo(viewinfo);
        }

        /// <summary>
        /// Delegate type used to post ShowFrmKdd through BeginInvoke.
        /// </summary>
        delegate void InvokeFrmKdd(string khbh);
        private void 打印快递单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow dr = listView.SelectedItems[0].Tag as DataRow;
            InvokeFrmKdd invoke = new InvokeFrmKdd(ShowFrmKdd);
            // BeginInvoke queues ShowFrmKdd on this control's UI thread, so the form opens only
            // after this click handler returns.
            this.BeginInvoke(invoke, new Object[] { dr["khbh"].ToString() });
        }
        private void ShowFrmKdd(string khbh)
        {
            FrmKddInfo frm = new FrmKddInfo("");
            frm.m_Khbh = khbh;
            // Unlike the other forms opened here, this one is shown without an owner.
            frm.Show();
        }

        private void 查看快递单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow dr = listView.SelectedItems[0].Tag as DataRow;
            App.m_MainForm.ClearAllControls();
            // Only express records whose flg is not empty are listed.
            string strsql = "select * from oa_exphistory where khbh='" + dr["khbh"].ToString().Replace("'", "''") + "' and flg<>'' order by dtime";
            ViewInfo viewinfo = new ViewInfo("Express", strsql);
            App.m_MainForm.AddMainControl(viewinfo);
            App.m_MainForm.AddViewInfo(viewinfo);
        }

        private void 财务收付票款ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow dr = listView.SelectedItems[0].Tag as DataRow;
            FrmCwPayment frm = new FrmCwPayment("");
            frm.m_Khbh = dr["khbh"].ToString();
            frm.Show(this);
        }

        private void 查看收付记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow dr = listView.SelectedItems[0].Tag as DataRow;
            App.m_MainForm.ClearAllControls();
            string strsql = "select * from cw_payment where khbh='" + dr["khbh"].ToString().Replace("'", "''") + "' order by sfrq";
            ViewInfo viewinfo = new ViewInfo("Payment", strsql);
            App.m_MainForm.AddMainControl(viewinfo);
            App.m_MainForm.AddViewInfo(viewinfo);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container holds contextMenuStrip and imageList, so disposing it
            // releases both.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. listView (Dock Fill) is added before the docked panels, and WinForms
        /// docks later-added controls first, so the list takes the space left between the top and
        /// bottom panels. The column order here must match the order in which LoadDataToListView
        /// adds sub-items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Supply));
            this.panelDwn = new Panel();
            this.panelTop = new Panel();
            this.labelInfo = new Label();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.供应商信息ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.新增采购合同ToolStripMenuItem = new ToolStripMenuItem();
            this.查看采购合同ToolStripMenuItem = new ToolStripMenuItem();
            this.查看采购明细ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.打印快递单据ToolStripMenuItem = new ToolStripMenuItem();
            this.查看快递单据ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.财务收付票款ToolStripMenuItem = new ToolStripMenuItem();
            this.查看收付记录ToolStripMenuItem = new ToolStripMenuItem();
            this.imageList = new ImageList(this.components);
            this.listView = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.panelTop.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDwn
            // 
            this.panelDwn.BackColor = SystemColors.ActiveCaption;
            this.panelDwn.Dock = DockStyle.Bottom;
            this.panelDwn.Location = new Point(0, 445);
            this.panelDwn.Name = "panelDwn";
            this.panelDwn.Size = new Size(1024, 5);
            this.panelDwn.TabIndex = 0;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.labelInfo);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Location = new Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(1024, 50);
            this.panelTop.TabIndex = 1;
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.labelInfo.Location = new Point(10, 20);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.RightToLeft = RightToLeft.No;
            this.labelInfo.Size = new Size(79, 19);
            this.labelInfo.TabIndex = 14;
            this.labelInfo.Text = "供应商信息";
            this.labelInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.供应商信息ToolStripMenuItem,
            this.toolStripSeparator1,
            this.新增采购合同ToolStripMenuItem,
            this.查看采购合同ToolStripMenuItem,
            this.查看采购明细ToolStripMenuItem,
            this.toolStripSeparator2,
            this.打印快递单据ToolStripMenuItem,
            this.查看快递单据ToolStripMenuItem,
            this.toolStripSeparator3,
            this.财务收付票款ToolStripMenuItem,
            this.查看收付记录ToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new Size(153, 220);
            this.contextMenuStrip.Opening += new CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // 供应商信息ToolStripMenuItem
            // 
            this.供应商信息ToolStripMenuItem.Name = "供应商信息ToolStripMenuItem";
            this.供应商信息ToolStripMenuItem.Size = new Size(152, 22);
            this.供应商信息ToolStripMenuItem.Text = "供应商信息";
            this.供应商信息ToolStripMenuItem.Click += new EventHandler(this.供应商信息ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(149, 6);
            // 
            // 新增采购合同ToolStripMenuItem
            // 
            this.新增采购合同ToolStripMenuItem.Name = "新增采购合同ToolStripMenuItem";
            this.新增采购合同ToolStripMenuItem.Size = new Size(152, 22);
            this.新增采购合同ToolStripMenuItem.Text = "新增采购合同";
            this.新增采购合同ToolStripMenuItem.Click += new EventHandler(this.新增采购合同ToolStripMenuItem_Click);
            // 
            // 查看采购合同ToolStripMenuItem
            // 
            this.查看采购合同ToolStripMenuItem.Name = "查看采购合同ToolStripMenuItem";
            this.查看采购合同ToolStripMenuItem.Size = new Size(152, 22);
            this.查看采购合同ToolStripMenuItem.Text = "查看采购合同";
            this.查看采购合同ToolStripMenuItem.Click += new EventHandler(this.查看采购合同ToolStripMenuItem_Click);
            // 
            // 查看采购明细ToolStripMenuItem
            // 
            this.查看采购明细ToolStripMenuItem.Name = "查看采购明细ToolStripMenuItem";
            this.查看采购明细ToolStripMenuItem.Size = new Size(152, 22);
            this.查看采购明细ToolStripMenuItem.Text = "查看采购明细";
            this.查看采购明细ToolStripMenuItem.Click += new EventHandler(this.查看采购明细ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(149, 6);
            // 
            // 打印快递单据ToolStripMenuItem
            // 
            this.打印快递单据ToolStripMenuItem.Name = "打印快递单据ToolStripMenuItem";
            this.打印快递单据ToolStripMenuItem.Size = new Size(152, 22);
            this.打印快递单据ToolStripMenuItem.Text = "打印快递单据";
            this.打印快递单据ToolStripMenuItem.Click += new EventHandler(this.打印快递单据ToolStripMenuItem_Click);
            // 
            // 查看快递单据ToolStripMenuItem
            // 
            this.查看快递单据ToolStripMenuItem.Name = "查看快递单据ToolStripMenuItem";
            this.查看快递单据ToolStripMenuItem.Size = new Size(152, 22);
            this.查看快递单据ToolStripMenuItem.Text = "查看快递单据";
            this.查看快递单据ToolStripMenuItem.Click += new EventHandler(this.查看快递单据ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(149, 6);
            // 
            // 财务收付票款ToolStripMenuItem
            // 
            this.财务收付票款ToolStripMenuItem.Name = "财务收付票款ToolStripMenuItem";
            this.财务收付票款ToolStripMenuItem.Size = new Size(152, 22);
            this.财务收付票款ToolStripMenuItem.Text = "财务收付票款";
            this.财务收付票款ToolStripMenuItem.Click += new EventHandler(this.财务收付票款ToolStripMenuItem_Click);
            // 
            // 查看收付记录ToolStripMenuItem
            // 
            this.查看收付记录ToolStripMenuItem.Name = "查看收付记录ToolStripMenuItem";
            this.查看收付记录ToolStripMenuItem.Size = new Size(152, 22);
            this.查看收付记录ToolStripMenuItem.Text = "查看收付记录";
            this.查看收付记录ToolStripMenuItem.Click += new EventHandler(this.查看收付记录ToolStripMenuItem_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, "null.png");
            this.imageList.Images.SetKeyName(1, "alert.png");
            this.imageList.Images.SetKeyName(2, "well.png");
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.listView.Dock = DockStyle.Fill;
            this.listView.Location = new Point(0, 50);
            this.listView.Name = "listView";
            this.listView.Size = new Size(1024, 395);
            this.listView.TabIndex = 3;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = View.Details;
            this.listView.ColumnClick += new ColumnClickEventHandler(this.listView_ColumnClick);
            this.listView.MouseClick += new MouseEventHandler(this.listView_MouseClick);
            this.listView.MouseDoubleClick += new MouseEventHandler(this.listView_MouseDoubleClick);
            this.listView.MouseDown += new MouseEventHandler(this.listView_MouseDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 32;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "供应商编号";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "供应商名称";
            this.columnHeader3.Width = 200;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "联系人";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "手机";
            this.columnHeader5.Width = 150;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "电话";
            this.columnHeader6.Width = 150;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "详细地址";
            this.columnHeader7.Width = 250;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "采购员";
            this.columnHeader8.Width = 80;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "交易日期";
            this.columnHeader9.Width = 100;
            // 
            // Supply
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.listView);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelDwn);
            this.Name = "Supply";
            this.Size = new Size(1024, 450);
            this.Load += new EventHandler(this.Supply_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
