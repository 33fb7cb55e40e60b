/*
 * Shows sales documents from the xs_orders table in a details list view, with each item's Tag
 * holding its DataRow. Rows load from the SQL held in m_ViewInfo, and the saved selection and top
 * index are restored afterwards. Mouse-down selects the item under the pointer and reports its
 * index to the main form; the click, double-click and menu handlers then read SelectedItems[0].
 * The menu's Opening handler re-reads the document and shows items by document type (jllx), by
 * whether a finance number (cwdh) exists, and by letters in App.m_Authority. Revoking undoes
 * shipped quantities on contract lines and deletes order and finance rows in one batch, then
 * resets the contract flag and reloads.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RentaRa.Controls
{
    public class XsOrder : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panelDwn;
        private Panel panelTop;
        private Label labelInfo;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem 单据信息ToolStripMenuItem;
        private ToolStripMenuItem 撤销单据ToolStripMenuItem;
        private ToolStripMenuItem 发货信息ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 打印财务单据ToolStripMenuItem;
        private ToolStripMenuItem 查看财务单据ToolStripMenuItem;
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
        private ToolStripMenuItem 打印快递单据ToolStripMenuItem;

        /// <summary>
        /// Source SQL plus saved SelIndex and TopIndex for this view; while null,
        /// LoadDataToListView does nothing.
        /// </summary>
        private ViewInfo m_ViewInfo = null;
        /// <summary>
        /// Table from the last load; its rows are the Tags of the current list items.
        /// </summary>
        private DataTable m_Table = null;
        /// <summary>
        /// Sort direction passed to the comparer; one flag shared by all columns and flipped on
        /// every header click.
        /// </summary>
        private bool currentSort = false;
        /// <summary>
        /// Column currently shaded after a sort; -1 until the first header click.
        /// </summary>
        private int currentCol = -1;

        /// <summary>
        /// Disposing components also disposes the context menu strip, which was created with that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list view is added to Controls first, so it is docked last and its Fill takes what
        /// the 50-pixel top panel and 5-pixel bottom strip leave. The column order here must match
        /// the sub-item order in LoadDataToListView, because sorting and shading use column indexes
        /// as sub-item indexes. The context menu is not assigned to the list view;
        /// listView_MouseClick shows it by hand.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelDwn = new Panel();
            this.panelTop = new Panel();
            this.labelInfo = new Label();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.单据信息ToolStripMenuItem = new ToolStripMenuItem();
            this.撤销单据ToolStripMenuItem = new ToolStripMenuItem();
            this.发货信息ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.打印快递单据ToolStripMenuItem = new ToolStripMenuItem();
            this.打印财务单据ToolStripMenuItem = new ToolStripMenuItem();
            this.查看财务单据ToolStripMenuItem = new ToolStripMenuItem();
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
            this.labelInfo.Size = new Size(65, 19);
            this.labelInfo.TabIndex = 14;
            this.labelInfo.Text = "销售单据";
            this.labelInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.单据信息ToolStripMenuItem,
                this.撤销单据ToolStripMenuItem,
                this.发货信息ToolStripMenuItem,
                this.toolStripSeparator1,
                this.打印快递单据ToolStripMenuItem,
                this.打印财务单据ToolStripMenuItem,
                this.查看财务单据ToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new Size(149, 142);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // 单据信息ToolStripMenuItem
            // 
            this.单据信息ToolStripMenuItem.Name = "单据信息ToolStripMenuItem";
            this.单据信息ToolStripMenuItem.Size = new Size(148, 22);
            this.单据信息ToolStripMenuItem.Text = "单据信息";
            this.单据信息ToolStripMenuItem.Click += new EventHandler(this.单据信息ToolStripMenuItem_Click);
            // 
            // 撤销单据ToolStripMenuItem
            // 
            this.撤销单据ToolStripMenuItem.Name = "撤销单据ToolStripMenuItem";
            this.撤销单据ToolStripMenuItem.Size = new Size(148, 22);
            this.撤销单据ToolStripMenuItem.Text = "撤销单据";
            this.撤销单据ToolStripMenuItem.Click += new EventHandler(this.撤销单据ToolStripMenuItem_Click);
            // 
            // 发货信息ToolStripMenuItem
            // 
            this.发货信息ToolStripMenuItem.Name = "发货信息ToolStripMenuItem";
            this.发货信息ToolStripMenuItem.Size = new Size(148, 22);
            this.发货信息ToolStripMenuItem.Text = "发货信息";
            this.发货信息ToolStripMenuItem.Click += new EventHandler(this.发货信息ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(145, 6);
            // 
            // 打印快递单据ToolStripMenuItem
            // 
            this.打印快递单据ToolStripMenuItem.Name = "打印快递单据ToolStripMenuItem";
            this.打印快递单据ToolStripMenuItem.Size = new Size(148, 22);
            this.打印快递单据ToolStripMenuItem.Text = "打印快递单据";
            this.打印快递单据ToolStripMenuItem.Click += new EventHandler(this.打印快递单据ToolStripMenuItem_Click);
            // 
            // 打印财务单据ToolStripMenuItem
            // 
            this.打印财务单据ToolStripMenuItem.Name = "打印财务单据ToolStripMenuItem";
            this.打印财务单据ToolStripMenuItem.Size = new Size(148, 22);
            this.打印财务单据ToolStripMenuItem.Text = "打印财务单据";
            this.打印财务单据ToolStripMenuItem.Click += new EventHandler(this.打印财务单据ToolStripMenuItem_Click);
            // 
            // 查看财务单据ToolStripMenuItem
            // 
            this.查看财务单据ToolStripMenuItem.Name = "查看财务单据ToolStripMenuItem";
            this.查看财务单据ToolStripMenuItem.Size = new Size(148, 22);
            this.查看财务单据ToolStripMenuItem.Text = "查看财务单据";
            this.查看财务单据ToolStripMenuItem.Click += new EventHandler(this.查看财务单据ToolStripMenuItem_Click);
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
            this.columnHeader1.Text = "单据编号";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "单据类型";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "合同编号";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "客户名称";
            this.columnHeader4.Width = 200;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "合同日期";
            this.columnHeader5.Width = 100;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "财务单号";
            this.columnHeader6.Width = 100;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "员工姓名";
            this.columnHeader7.Width = 80;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "制单人";
            this.columnHeader8.Width = 80;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "日期时间";
            this.columnHeader9.Width = 150;
            // 
            // XsOrder
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.listView);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelDwn);
            this.Name = "XsOrder";
            this.Size = new Size(1024, 450);
            this.Load += new EventHandler(this.XsOrder_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// InitializeComponent must run first because it sets Name to "XsOrder". The view info is
        /// kept only when its CtrlName equals that name; otherwise m_ViewInfo stays null and the
        /// list stays empty until RefreshListView. A null viewinfo throws here.
        /// </summary>
        public XsOrder(ViewInfo viewinfo)
        {
            InitializeComponent();

            // This is a static Control property, so the setting applies to every control in the
            // process, not only this one.
            CheckForIllegalCrossThreadCalls = false; 

            if (this.Name == viewinfo.CtrlName)
            {
                m_ViewInfo = viewinfo;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, for example
        /// O'Neil becomes O''Neil. A null value throws.
        /// </summary>
        private static string SqlText(string value)
        {
            return value.Replace("'", "''");
        }

        public ListView GetListView()
        {
            return this.listView;
        }

        /// <summary>
        /// The top index is saved before the reload, which clears the items, so it is read while
        /// the old rows are still shown. The view info is then replaced by the main form's entry 0
        /// before loading.
        /// </summary>
        public void RefreshListView()
        {
            UpdateTopItemIndex();

            m_ViewInfo = App.m_MainForm.GetViewInfo(0);
            LoadDataToListView();
        }

        /// <summary>
        /// Does nothing when the list is empty, because TopItem is then null.
        /// </summary>
        public void UpdateTopItemIndex()
        {
            if (this.listView.TopItem != null)
            {
                App.m_MainForm.UpdateTopIndex(this.listView.TopItem.Index);
            }
        }

        /// <summary>
        /// MultiSelect false keeps SelectedItems at most one item, which the handlers'
        /// SelectedItems[0] relies on.
        /// </summary>
        private void XsOrder_Load(object sender, EventArgs e)
        {
            this.listView.AllowDrop = true;
            this.listView.AllowColumnReorder = true;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.MultiSelect = false;
            this.listView.HideSelection = false;
            // In details view the small image list's height sets the row height, so this 1×32 list
            // gives 32-pixel rows without showing an icon.
            ImageList smallImageList = new ImageList();
            smallImageList.ImageSize = new Size(1, 32);
            this.listView.SmallImageList = smallImageList;

            LoadDataToListView();
        }

        /// <summary>
        /// An index outside the list, including -1, scrolls to the last item: with 20 items, pos 25
        /// calls EnsureVisible(19). An empty list is left alone.
        /// </summary>
        private void SetScrollPosition(int pos)
        {
            if (this.listView.Items.Count > 0)
            {
                if ((pos < 0) || (pos >= this.listView.Items.Count))
                {
                    this.listView.EnsureVisible(this.listView.Items.Count - 1);
                }
                else
                {
                    this.listView.EnsureVisible(pos);

                    //重试10次
                    for (int i = 0; i < 10; i++)
                    {
                        // The loop runs ten times and sets TopItem on any pass where the top row
                        // is not yet pos; once they match, the remaining passes change nothing.
                        if (this.listView.TopItem != null && this.listView.TopItem.Index != pos)
                        {
                            this.listView.TopItem = this.listView.Items[pos];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When the query fails, the old items stay and an error box is shown; when m_ViewInfo is
        /// null, nothing happens. Each loaded item keeps its DataRow in Tag, which every other
        /// handler reads back.
        /// </summary>
        private void LoadDataToListView()
        {
            if (m_ViewInfo != null)
            {
                m_Table = DataBase.GetDataTable(this.m_ViewInfo.SqlString, "xs_orders");
                if (m_Table != null)
                {
                    this.listView.BeginUpdate();
                    this.listView.Items.Clear();
                    int fhdCnt = 0;

                    foreach (DataRow dataRow in m_Table.Rows)
                    {
                        ListViewItem lvItem = new ListViewItem();
                        lvItem.Tag = dataRow;

                        // A non-empty fhrq paints the whole row green.
                        if (dataRow["fhrq"].ToString() != "")
                        {
                            lvItem.ForeColor = Color.Green;
                        }

                        // Counts shipping and return documents for the finance-number column rule
                        // below.
                        if ((dataRow["jllx"].ToString() == "发货单") || (dataRow["jllx"].ToString() == "退货单"))
                        {
                            fhdCnt++;
                        }

                        // Sub-items follow the column order: ddbh, jllx, htbh, khmc, htrq, cwdh,
                        // ygxm, xdxm, dtime.
                        lvItem.Text = dataRow["ddbh"].ToString();
                        lvItem.SubItems.Add(dataRow["jllx"].ToString());
                        lvItem.SubItems.Add(dataRow["htbh"].ToString());
                        lvItem.SubItems.Add(dataRow["khmc"].ToString());
                        lvItem.SubItems.Add(dataRow["htrq"].ToString());
                        lvItem.SubItems.Add(dataRow["cwdh"].ToString());
                        lvItem.SubItems.Add(dataRow["ygxm"].ToString());
                        lvItem.SubItems.Add(dataRow["xdxm"].ToString());
                        lvItem.SubItems.Add(dataRow["dtime"].ToString());

                        this.listView.Items.Add(lvItem);
                    }

                    // The finance-number column is given width 0 when the list holds no shipping
                    // or return documents, since only those carry a finance number, and gets its
                    // width back when a reload holds some.
                    if ((fhdCnt == 0) && this.listView.Columns.Contains(this.columnHeader6))
                    {
                        this.columnHeader6.Width = 0;
                    }
                    else if (this.columnHeader6.Width == 0)
                    {
                        this.columnHeader6.Width = 100;
                    }

                    this.listView.EndUpdate();
                    this.labelInfo.Text = "销售单据：共" + m_Table.Rows.Count + "条记录";

                    // The saved selection is restored only when it falls within the new row count,
                    // so a stale index after rows were removed is ignored.
                    if (this.m_ViewInfo.SelIndex >= 0 && this.m_ViewInfo.SelIndex < this.listView.Items.Count)
                    {
                        this.listView.Items[this.m_ViewInfo.SelIndex].Selected = true;
                    }

                    SetScrollPosition(this.m_ViewInfo.TopIndex);
                }
                else
                {
                    MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The flag flips on each click, whatever column is clicked, so clicking column 2 and then
        /// column 3 passes true and then false.
        /// </summary>
        private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (currentSort == false)
            {
                currentSort = true;
            }
            else if (currentSort == true)
            {
                currentSort = false;
            }
            this.listView.ListViewItemSorter = new ListViewItemComparer(e.Column, currentSort);
            this.listView.Sort();

            if (currentCol >= 0)
            {
                for (int i = 0; i < this.listView.Items.Count; i++)
                {
                    // Sub-item colours show only when UseItemStyleForSubItems is false; the
                    // previously shaded column is reset to white first.
                    this.listView.Items[i].UseItemStyleForSubItems = false;
                    this.listView.Items[i].SubItems[currentCol].BackColor = Color.White;
                }
            }

            for (int i = 0; i < this.listView.Items.Count; i++)
            {
                this.listView.Items[i].UseItemStyleForSubItems = false;
                this.listView.Items[i].SubItems[e.Column].BackColor = Color.WhiteSmoke;
                // currentCol is set inside the loop, so with no items it keeps its old value.
                currentCol = e.Column;
            }
        }

        /// <summary>
        /// Runs on every press, before click handlers, and clears the main form's sub control each
        /// time. The hit item is selected and its index reported; a press on empty space clears the
        /// selection and reports -1.
        /// </summary>
        private void listView_MouseDown(object sender, MouseEventArgs e)
        {
            App.m_MainForm.ClearSubControl();

            Point p = this.listView.PointToClient(Cursor.Position);
            ListViewItem item = this.listView.HitTest(p).Item;
            if (item != null)
            {
                item.Selected = true;
                App.m_MainForm.UpdateSelIndex(item.Index);
            }
            else
            {
                this.listView.SelectedItems.Clear();
                App.m_MainForm.UpdateSelIndex(-1);
            }
        }

        /// <summary>
        /// SelectedItems[0] is the item that listView_MouseDown just selected. A left click on a
        /// 发货单 opens its OrderInfo panel in the main form; a right click opens the menu at the
        /// cursor, and contextMenuStrip_Opening sets which items show.
        /// </summary>
        private void listView_MouseClick(object sender, MouseEventArgs e)
        {
            DataRow dataRow = this.listView.SelectedItems[0].Tag as DataRow;

            if (e.Button == MouseButtons.Left)
            {
                if (dataRow["jllx"].ToString() == "发货单")
                {
                    OrderInfo subCtrl = new OrderInfo(dataRow["ddbh"].ToString());
                    App.m_MainForm.AddSubControl(subCtrl);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                this.contextMenuStrip.Show(Cursor.Position.X, Cursor.Position.Y);
            }
        }

        private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // GetSubItemAt takes the pointer's control coordinates, so double-clicking a
            // customer-name cell copies that name.
            ListViewItem.ListViewSubItem item = this.listView.SelectedItems[0].GetSubItemAt(e.X, e.Y);

            if (item != null)
            {
                Clipboard.SetDataObject(item.Text);
            }
        }

        /// <summary>
        /// The document is read again by ddbh so visibility follows current data, and the tagged
        /// row is kept when the query fails or finds nothing. The click handlers below still read
        /// the tagged row, not this copy. chkctx records which groups have a visible item: "0" for
        /// info, revoke and shipping, "1" for the print and finance items. The separator shows only
        /// when a "1" item appears after a "0" item. Example: a 退货单 with empty cwdh and authority
        /// "ow" shows revoke ("0"), then print-finance with the separator ("01").
        /// </summary>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string chkctx = "";

            toolStripSeparator1.Visible = false;

            DataRow dataRow = this.listView.SelectedItems[0].Tag as DataRow;
            string sql = "select * from xs_orders where ddbh='" + SqlText(dataRow["ddbh"].ToString()) + "'";
            DataTable dataTable = DataBase.GetDataTable(sql, "xs_orders");
            if ((dataTable != null) && (dataTable.Rows.Count > 0))
            {
                dataRow = dataTable.Rows[0];
            }

            //是否显示查看单据
            if (dataRow["jllx"].ToString() == "生产单" || dataRow["jllx"].ToString() == "维修单" || dataRow["jllx"].ToString() == "发货单")
            {
                this.单据信息ToolStripMenuItem.Visible = true;

                if (!chkctx.Contains("0"))
                {
                    chkctx = chkctx + "0";
                }
            }
            else
            {
                this.单据信息ToolStripMenuItem.Visible = false;
            }            

            //是否显示撤销单据
            if (App.m_Authority.Contains("o") == true)
            {
                this.撤销单据ToolStripMenuItem.Visible = true;

                if (!chkctx.Contains("0"))
                {
                    chkctx = chkctx + "0";
                }
            }
            else
            {
                this.撤销单据ToolStripMenuItem.Visible = false;
            }

            //是否显示发货信息
            if (App.m_Authority.Contains("q") == true && dataRow["jllx"].ToString() == "发货单")
            {
                this.发货信息ToolStripMenuItem.Visible = true;

                if (!chkctx.Contains("0"))
                {
                    chkctx = chkctx + "0";
                }
            }
            else
            {
                this.发货信息ToolStripMenuItem.Visible = false;
            }

            //是否显示打印快递单据
            if (dataRow["jllx"].ToString() == "发货单")
            {
                this.打印快递单据ToolStripMenuItem.Visible = true;

                if (!chkctx.Contains("1"))
                {
                    if (chkctx.Length > 0)
                    {
                        this.toolStripSeparator1.Visible = true;
                    }
                    chkctx = chkctx + "1";
                }
            }
            else
            {
                this.打印快递单据ToolStripMenuItem.Visible = false;
            }

            //是否显示打印财务单据及查看财务单据
            if ((dataRow["jllx"].ToString() == "发货单") || (dataRow["jllx"].ToString() == "退货单"))
            {
                //打印财务单据
                if (dataRow["cwdh"].ToString() == "")
                {
                    if (App.m_Authority.Contains("w") == true)
                    {
                        this.打印财务单据ToolStripMenuItem.Visible = true;

                        if (!chkctx.Contains("1"))
                        {
                            if (chkctx.Length > 0)
                            {
                                this.toolStripSeparator1.Visible = true;
                            }
                            chkctx = chkctx + "1";
                        }
                    }
                    else
                    {
                        this.打印财务单据ToolStripMenuItem.Visible = false;
                    }

                    this.查看财务单据ToolStripMenuItem.Visible = false;
                }
                else
                {
                    this.打印财务单据ToolStripMenuItem.Visible = false;

                    //查看财务单据
                    if (App.m_Authority.Contains("Z") == true)
                    {
                        this.查看财务单据ToolStripMenuItem.Visible = true;

                        if (!chkctx.Contains("1"))
                        {
                            if (chkctx.Length > 0)
                            {
                                this.toolStripSeparator1.Visible = true;
                            }
                            chkctx = chkctx + "1";
                        }
                    }
                    else
                    {
                        this.查看财务单据ToolStripMenuItem.Visible = false;
                    }
                }
            }
            else
            {
                this.打印财务单据ToolStripMenuItem.Visible = false;
                this.查看财务单据ToolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// Types other than 生产单, 维修单 and 发货单 open nothing, matching the menu item being hidden for
        /// them.
        /// </summary>
        private void 单据信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow dataRow = this.listView.SelectedItems[0].Tag as DataRow;

            //生产单或维修单
            if (dataRow["jllx"].ToString() == "生产单" || dataRow["jllx"].ToString() == "维修单")
            {
                FrmScdOrder frm = new FrmScdOrder(dataRow["ddbh"].ToString());
                frm.Show(this);
            }
            else if (dataRow["jllx"].ToString() == "发货单")
            {
                // The oa_sys setting 1301 picks the form: "FHD" opens FrmFhdOrder, and any other
                // value, including a missing one, opens FrmShdOrder.
                if (DataBase.ExecScalar("select cssz from oa_sys where csbh='1301'") == "FHD")
                {
                    FrmFhdOrder frm = new FrmFhdOrder(dataRow["ddbh"].ToString());
                    frm.Show(this);
                }
                else
                {
                    FrmShdOrder frm = new FrmShdOrder(dataRow["ddbh"].ToString());

                    frm.Show(this);
                }
            }
        }

        /// <summary>
        /// For 发货单 and 退货单, each detail line from xs_ordersmx must match a contract line in
        /// xs_salesmx on spbh, spmc, spxh and spdw; the first match gets an update, and any
        /// unmatched line stops the revoke before anything is written. The updates and the four
        /// deletes go to TranExecNonQuery together, updates first. The cwdh check uses the row
        /// loaded into the list.
        /// </summary>
        private void 撤销单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow dataRow = this.listView.SelectedItems[0].Tag as DataRow;

            string text = "确认要撤销单据[" + dataRow["ddbh"].ToString() + "]吗?";
            DialogResult result = MessageBox.Show(this, text, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                ///准备撤消数据
                ArrayList list = new ArrayList();

                //如果是发货单或退货单则先撤消发货数量
                if ((dataRow["jllx"].ToString() == "发货单") || (dataRow["jllx"].ToString() == "退货单"))
                {
                    if (dataRow["cwdh"].ToString() != "")
                    {
                        MessageBox.Show(this, "禁止撤销已打财务单的单据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    string sql = "select * from xs_ordersmx where ddbh='" + SqlText(dataRow["ddbh"].ToString()) + "'";
                    DataTable table1 = DataBase.GetDataTable(sql, "xs_ordersmx");
                    if (table1 != null)
                    {
                        sql = "select * from xs_salesmx where htbh='" + SqlText(dataRow["htbh"].ToString()) + "'";
                        DataTable table2 = DataBase.GetDataTable(sql, "xs_salesmx");
                        if (table2 != null)
                        {
                            foreach (DataRow row1 in table1.Rows)
                            {
                                bool match = false;

                                foreach (DataRow row2 in table2.Rows)
                                {
                                    if ((row1["spbh"].ToString() == row2["spbh"].ToString()) &&
                                        (row1["spmc"].ToString() == row2["spmc"].ToString()) &&
                                        (row1["spxh"].ToString() == row2["spxh"].ToString()) &&
                                        (row1["spdw"].ToString() == row2["spdw"].ToString()))
                                    {
                                        // Reverses this document's quantity on the contract line,
                                        // which keeps the new value for a later line of the same
                                        // goods. PadLeft makes an empty value parse as 0 and leaves
                                        // "-3" as it is. For example, fhsl 10 and spsl 3 write 7.
                                        sql = "update xs_salesmx set fhsl='" +
                                            ((row2["fhsl"] = Convert.ToInt32(row2["fhsl"].ToString().PadLeft(1, '0')) - Convert.ToInt32(row1["spsl"].ToString().PadLeft(1, '0')))) +
                                            "' where htbh='" + SqlText(row2["htbh"].ToString()) +
                                            "' and spbh='" + SqlText(row2["spbh"].ToString()) +
                                            "' and spmc='" + SqlText(row2["spmc"].ToString()) +
                                            "' and spxh='" + SqlText(row2["spxh"].ToString()) +
                                            "' and spdw='" + SqlText(row2["spdw"].ToString()) + "'";
                                        list.Add(sql);
                                        match = true;
                                        break;
                                    }
                                }

                                if (match == false)
                                {
                                    MessageBox.Show(this, "商品编号[" + row1["spbh"].ToString() + "]匹配错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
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

                // The document is removed from the sales and finance header and detail tables by
                // its ddbh.
                list.Add("delete from xs_orders where ddbh='" + SqlText(dataRow["ddbh"].ToString()) + "'");
                list.Add("delete from xs_ordersmx where ddbh='" + SqlText(dataRow["ddbh"].ToString()) + "'");
                list.Add("delete from cw_orders where ddbh='" + SqlText(dataRow["ddbh"].ToString()) + "'");
                list.Add("delete from cw_ordersmx where ddbh='" + SqlText(dataRow["ddbh"].ToString()) + "'");

                if (DataBase.TranExecNonQuery(list) == true)
                {
                    if ((dataRow["jllx"].ToString() == "发货单") || (dataRow["jllx"].ToString() == "退货单"))
                    {
                        string flg = "3";
                        string sql = "select count(*) from xs_salesmx where htbh='" + SqlText(dataRow["htbh"].ToString()) + "' and spsl<>fhsl";
                        if (Convert.ToInt32(DataBase.ExecScalar(sql)) > 0)
                        {
                            flg = "2";
                        }

                        if (DataBase.ExecNonQuery("update xs_sales set flg='" + flg + "' where htbh='" + SqlText(dataRow["htbh"].ToString()) + "' and flg<>'0'") == false)
                        {
                            MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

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
            DataRow dataRow = this.listView.SelectedItems[0].Tag as DataRow;

            FrmHuoYunInfo frm = new FrmHuoYunInfo(dataRow["ddbh"].ToString());

            frm.Show(this);
        }

        /// <summary>
        /// Signature of ShowFrmKdd, so it can be passed to BeginInvoke.
        /// </summary>
        private delegate void InvokeFrmKdd(string ddbh);

        private void 打印快递单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow dataRow = this.listView.SelectedItems[0].Tag as DataRow;

            InvokeFrmKdd showFrmKdd = ShowFrmKdd;
            // BeginInvoke posts the call to the UI message loop, so the form opens after this
            // click handler and the menu have finished. ddbh is read now, while the item is still
            // selected.
            BeginInvoke(showFrmKdd, new Object[] { dataRow["ddbh"].ToString() });
        }

        private void ShowFrmKdd(string ddbh)
        {
            // The form is built with an empty argument and given the number through m_Ddbh, and it
            // is shown without an owner, unlike the other forms here.
            FrmKddInfo frm = new FrmKddInfo("");
            frm.m_Ddbh = ddbh;
            frm.Show();
        }

        private void 打印财务单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow dataRow = this.listView.SelectedItems[0].Tag as DataRow;

            string sql = "select flg from xs_sales where htbh='" + SqlText(dataRow["htbh"].ToString()) + "'";
            // Printing is allowed only when the contract flag is "2" or "3", the values the revoke
            // handler writes; any other value, such as "0", shows the not-reviewed message.
            if ((DataBase.ExecScalar(sql) == "2") || (DataBase.ExecScalar(sql) == "3"))
            {
                FrmCwdOrder frm = new FrmCwdOrder("");
                frm.m_Ddbh = dataRow["ddbh"].ToString();

                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, "该合同记录尚未审核", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void 查看财务单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow dataRow = this.listView.SelectedItems[0].Tag as DataRow;

            // Replaces the main view with a CwOrder view that lists this document's cw_orders
            // rows, and registers that view with the main form.
            App.m_MainForm.ClearAllControls();
            string sql = "select * from cw_orders where ddbh='" + SqlText(dataRow["ddbh"].ToString()) + "'";
            ViewInfo viewInfo = new ViewInfo("CwOrder", sql);
            App.m_MainForm.AddMainControl(viewInfo);
            App.m_MainForm.AddViewInfo(viewInfo);
        }
    }
}
