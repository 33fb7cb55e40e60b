/*
 * The main window. A function tree sits on the left, and the right side is split into a main list
 * (splitMain.Panel1) and a sub panel (Panel2). Clicking a tree leaf does one of four things: opens
 * a modal dialog, opens a modeless window, runs an App action, or builds a list control. List
 * controls are found by name in RentaRa.Controls through reflection and placed in Panel1. Toolbar
 * buttons and other forms act on the current list by calling its public methods by name, so list
 * controls share no base type here. m_Views records the shown lists newest first, and index 0
 * holds the current list's scroll and selection positions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace RentaRa
{
    /// <summary>
    /// 主窗口：左侧功能树，右侧主列表和子窗口
    /// </summary>
    public class MainForm : Form
    {
        private ToolStrip toolStrip;
        private ToolStripButton btnRefresh;
        private ToolStripButton btnCheckBox;
        private ToolStripButton btnDelRecord;
        private SplitContainer splitLeft;
        private SplitContainer splitMain;
        private TreeView treeMenu;
        /// <summary>
        /// Newest view first, and index 0 is the current one. This class only inserts entries.
        /// </summary>
        private List<ViewInfo> m_Views = new List<ViewInfo>();

        private void InitializeComponent()
        {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.btnCheckBox = new System.Windows.Forms.ToolStripButton();
            this.btnDelRecord = new System.Windows.Forms.ToolStripButton();
            this.splitLeft = new System.Windows.Forms.SplitContainer();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.treeMenu = new System.Windows.Forms.TreeView();
            this.toolStrip.SuspendLayout();
            this.splitLeft.Panel1.SuspendLayout();
            this.splitLeft.Panel2.SuspendLayout();
            this.splitLeft.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRefresh,
            this.btnCheckBox,
            this.btnDelRecord});
            this.toolStrip.Name = "toolStrip";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "刷新列表";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnCheckBox
            // 
            this.btnCheckBox.Name = "btnCheckBox";
            this.btnCheckBox.Text = "显示/隐藏复选框";
            this.btnCheckBox.Click += new System.EventHandler(this.btnCheckBox_Click);
            // 
            // btnDelRecord
            // 
            this.btnDelRecord.Enabled = false;
            this.btnDelRecord.Name = "btnDelRecord";
            this.btnDelRecord.Text = "删除记录";
            this.btnDelRecord.Click += new System.EventHandler(this.btnDelRecord_Click);
            // 
            // splitLeft
            // 
            this.splitLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitLeft.Name = "splitLeft";
            this.splitLeft.Panel1.Controls.Add(this.treeMenu);
            this.splitLeft.Panel2.Controls.Add(this.splitMain);
            this.splitLeft.Size = new System.Drawing.Size(1200, 735);
            this.splitLeft.SplitterDistance = 200;
            // 
            // splitMain
            // 
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.Name = "splitMain";
            this.splitMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitMain.Size = new System.Drawing.Size(996, 735);
            this.splitMain.SplitterDistance = 480;
            // 
            // treeMenu
            // 
            this.treeMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeMenu.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeMenu.Name = "treeMenu";
            this.treeMenu.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeMenu_NodeMouseClick);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.splitLeft);
            this.Controls.Add(this.toolStrip);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RentaRa 管理系统";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.splitLeft.Panel1.ResumeLayout(false);
            this.splitLeft.Panel2.ResumeLayout(false);
            this.splitLeft.ResumeLayout(false);
            this.splitMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public MainForm()
        {
            InitializeComponent();
            this.Text += " - " + App.m_UserName;
            // The tree reads oa_sys with App.m_UserId, so the database and the user must be ready
            // before the form is built.
            LoadMenuTree();
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // The splash stays up through construction, including the tree query, and closes on
            // the first Shown.
            FrmSplash.Instance.Close();
        }

        /// <summary>
        /// 功能树，客户分组下是当前用户的分组
        /// </summary>
        public void LoadMenuTree()
        {
            treeMenu.BeginUpdate();
            // Clearing first lets callers rebuild the tree, for example after the groups change.
            treeMenu.Nodes.Clear();
            TreeNode node = treeMenu.Nodes.Add("销售");
            node.Nodes.Add("查询销售合同");
            node.Nodes.Add("查询销售明细");
            node.Nodes.Add("查询销售单据");
            node = treeMenu.Nodes.Add("采购");
            node.Nodes.Add("查询供应商");
            node.Nodes.Add("所有供应商");
            node.Nodes.Add("查询采购合同");
            node = treeMenu.Nodes.Add("库房");
            node.Nodes.Add("库房记录");
            node.Nodes.Add("查询库房明细");
            node.Nodes.Add("货物信息");
            node.Nodes.Add("库存月结");
            node = treeMenu.Nodes.Add("财务");
            node.Nodes.Add("财务单据");
            node.Nodes.Add("查询收付记录");
            node.Nodes.Add("待结算销售合同");
            node.Nodes.Add("待结算采购合同");
            node = treeMenu.Nodes.Add("快递");
            node.Nodes.Add("快递公司");
            node.Nodes.Add("快递记录");
            node = treeMenu.Nodes.Add("行政");
            node.Nodes.Add("员工信息");
            node.Nodes.Add("考勤记录");
            node.Nodes.Add("工作日记");
            node.Nodes.Add("统计报表");
            TreeNode grp = node.Nodes.Add("客户分组");
            // Groups are the oa_sys rows whose csbh equals the user id. cssz becomes the node key
            // and Tag, and csms becomes the shown text.
            DataTable dt = DataBase.GetDataTable("select * from oa_sys where csbh=@csbh", "oa_sys", new SqlParameter("csbh", App.m_UserId));
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // Only group nodes get a Tag, which the click handler uses to skip them.
                    grp.Nodes.Add(row["cssz"].ToString(), row["csms"].ToString()).Tag = row["cssz"].ToString();
                }
            }
            // Added after the groups so that 数据备份 stays last under 行政.
            node.Nodes.Add("数据备份");
            treeMenu.ExpandAll();
            treeMenu.EndUpdate();
        }

        private void treeMenu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // 分组节点（Tag 为分组键）和大类节点没有功能
            if (e.Node.Tag != null || e.Node.Level == 0)
            {
                return;
            }
            // Dispatches on the node text, so renaming a node in LoadMenuTree needs the same
            // change here. Text with no matching case does nothing.
            switch (e.Node.Text)
            {
                case "查询销售合同":
                    ShowDialog(new FrmSearchSalePact());
                    break;
                case "查询销售明细":
                    ShowDialog(new FrmSearchSalePactMx());
                    break;
                case "查询销售单据":
                    ShowDialog(new FrmSearchXsOrder());
                    break;
                case "查询供应商":
                    ShowDialog(new FrmSearchSupply());
                    break;
                case "所有供应商":
                    ShowDialog(new FrmSearchSupply(true));
                    break;
                case "查询采购合同":
                    ShowDialog(new FrmSearchBuyPact());
                    break;
                case "财务单据":
                    // The first argument is the control class name in RentaRa.Controls, and the
                    // second is its query.
                    ShowList("CwOrder", "select * from cw_orders order by dtime");
                    break;
                case "查询收付记录":
                    ShowDialog(new FrmSearchPayment());
                    break;
                case "待结算销售合同":
                    ShowDialog(new FrmCwSearchSalePact());
                    break;
                case "待结算采购合同":
                    ShowDialog(new FrmCwSearchBuyPact());
                    break;
                case "查询库房明细":
                    ShowDialog(new FrmSearchKfOrderMx());
                    break;
                case "库房记录":
                    ShowList("KfOrder", "select * from kf_orders order by dtime");
                    break;
                case "货物信息":
                    ShowList("Goods", "select * from kf_goods order by gdbh");
                    break;
                case "库存月结":
                    if (MessageBox.Show(this, "确认要进行库存月结?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Runs only after the user confirms.
                        App.MonthSettle();
                    }
                    break;
                case "快递公司":
                    ShowList("Kdgs", "select * from oa_express order by kdgs");
                    break;
                case "快递记录":
                    ShowList("Express", "select * from oa_exphistory order by dtime");
                    break;
                case "员工信息":
                    ShowList("Employ", "select * from oa_employ order by ygbh");
                    break;
                case "考勤记录":
                    ShowList("KaoQin", "select * from oa_kqdays order by dtime");
                    break;
                case "工作日记":
                    FrmNote note = new FrmNote(DateTime.Today);
                    // The notes window is modeless and placed at an offset from the main window.
                    note.Location = new Point(Left + 240, Top + 120);
                    note.Show(this);
                    break;
                case "统计报表":
                    new FrmReportDlg().Show(this);
                    break;
                case "客户分组":
                    ShowDialog(new FrmGuestGrp());
                    break;
                case "数据备份":
                    App.BackupDataBase();
                    break;
            }
        }

        /// <summary>
        /// 显示对话框，关闭后释放
        /// </summary>
        private void ShowDialog(Form form)
        {
            // Modal forms are not disposed when closed, so using disposes the form after
            // ShowDialog returns.
            using (form)
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// 在主区域显示列表
        /// </summary>
        private void ShowList(string name, string sql)
        {
            // Both panels are cleared first, so the old list and any sub control are removed.
            ClearAllControls();
            ViewInfo view = new ViewInfo(name, sql);
            AddMainControl(view);
            // Pushed to index 0, which makes UpdateTopIndex and UpdateSelIndex apply to this list.
            AddViewInfo(view);
        }

        private Control MainControl
        {
            // The first control in Panel1, or null when the panel is empty.
            get { return splitMain.Panel1.Controls.Count > 0 ? splitMain.Panel1.Controls[0] : null; }
        }

        /// <summary>
        /// 调用主列表的公共方法，没有主列表或没有该方法时返回 null
        /// </summary>
        private object CallMain(string method)
        {
            Control ctrl = MainControl;
            // GetMethod finds only public methods, and they are called with no arguments. A list
            // without the method makes the button do nothing.
            if (ctrl == null || ctrl.GetType().GetMethod(method) == null)
            {
                return null;
            }
            return ctrl.GetType().GetMethod(method).Invoke(ctrl, null);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshMainView();
        }

        private void btnCheckBox_Click(object sender, EventArgs e)
        {
            CallMain("ViewCheckBox");
        }

        /// <summary>
        /// 删除库房明细：记录区间为勾选的行，时间段为列表中该时间段的行
        /// </summary>
        private void btnDelRecord_Click(object sender, EventArgs e)
        {
            // list is null unless the main control is KfOrderMx. In that case the method returns
            // before the dialog opens.
            RentaRa.Controls.KfOrderMx list = MainControl as RentaRa.Controls.KfOrderMx;
            using (RentaRa.Controls.FrmDelRecord frm = new RentaRa.Controls.FrmDelRecord())
            {
                if (list == null || frm.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                List<DataRow> rows = new List<DataRow>();
                // The range button takes the checked rows. Otherwise rows are picked by date from
                // the whole list.
                if (frm.GetRangeBtn())
                {
                    rows = list.GetSelectedRows();
                }
                else
                {
                    string begin = frm.GetBeginDate().Value.ToString("yyyy-MM-dd");
                    // Appending 23:59:59 takes in the whole last day. The ordinal string compare
                    // relies on dtime's text beginning yyyy-MM-dd in the same format.
                    string end = frm.GetEndDate().Value.ToString("yyyy-MM-dd") + " 23:59:59";
                    foreach (ListViewItem item in list.GetListView().Items)
                    {
                        // Each list item's Tag must hold its DataRow.
                        DataRow row = (DataRow)item.Tag;
                        if (string.CompareOrdinal(row["dtime"].ToString(), begin) >= 0 && string.CompareOrdinal(row["dtime"].ToString(), end) <= 0)
                        {
                            rows.Add(row);
                        }
                    }
                }
                ArrayList sqls = new ArrayList();
                List<SqlParameter[]> pars = new List<SqlParameter[]>();
                foreach (DataRow row in rows)
                {
                    // Each row is matched on five columns, one statement per row, and all are sent
                    // in a single TranExecNonQuery call.
                    sqls.Add("delete from kf_ordersmx where ddbh=@ddbh and jllx=@jllx and gdbh=@gdbh and gdsl=@gdsl and dtime=@dtime");
                    pars.Add(new SqlParameter[] {
                        new SqlParameter("ddbh", row["ddbh"].ToString()), new SqlParameter("jllx", row["jllx"].ToString()),
                        new SqlParameter("gdbh", row["gdbh"].ToString()), new SqlParameter("gdsl", row["gdsl"].ToString()),
                        new SqlParameter("dtime", row["dtime"].ToString()) });
                }
                if (!DataBase.TranExecNonQuery(sqls, pars))
                {
                    MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                // Reloads even after a failure, so the list shows what the database holds.
                RefreshMainView();
            }
        }

        public void RefreshMainView()
        {
            CallMain("RefreshListView");
        }

        public ViewInfo GetViewInfo(int index)
        {
            // An index past the end gives null.
            return index < m_Views.Count ? m_Views[index] : null;
        }

        public void AddViewInfo(ViewInfo view)
        {
            m_Views.Insert(0, view);
        }

        public void UpdateTopIndex(int index)
        {
            if (GetViewInfo(0) != null)
            {
                // Only the current view, at index 0, is updated.
                GetViewInfo(0).TopIndex = index;
            }
        }

        public void UpdateSelIndex(int index)
        {
            if (GetViewInfo(0) != null)
            {
                GetViewInfo(0).SelIndex = index;
            }
        }

        /// <summary>
        /// 按 CtrlName 创建主列表（RentaRa.Controls 中同名的控件）
        /// </summary>
        public void AddMainControl(ViewInfo view)
        {
            // A type name with only its namespace is found in this assembly, so the control must
            // live here. It needs a constructor that takes a ViewInfo.
            Type type = Type.GetType("RentaRa.Controls." + view.CtrlName);
            if (type != null)
            {
                Control ctrl = (Control)Activator.CreateInstance(type, view);
                ctrl.Dock = DockStyle.Fill;
                splitMain.Panel1.Controls.Add(ctrl);
                // Delete is offered only for the storeroom-detail list.
                btnDelRecord.Enabled = ctrl is RentaRa.Controls.KfOrderMx;
            }
        }

        public void AddSubControl(Control ctrl)
        {
            // The sub panel holds one control at most.
            ClearSubControl();
            ctrl.Dock = DockStyle.Fill;
            splitMain.Panel2.Controls.Add(ctrl);
        }

        public void ClearSubControl()
        {
            RemoveControls(splitMain.Panel2);
        }

        public void ClearAllControls()
        {
            // AddMainControl turns the button back on when the new list allows it.
            btnDelRecord.Enabled = false;
            RemoveControls(splitMain.Panel1);
            RemoveControls(splitMain.Panel2);
        }

        /// <summary>
        /// 移除控件；释放推迟到当前事件处理完之后，因为调用者可能正是被移除控件的菜单
        /// </summary>
        private void RemoveControls(Control panel)
        {
            // Copied first because Clear empties the collection that the loop then disposes.
            Control[] ctrls = new Control[panel.Controls.Count];
            panel.Controls.CopyTo(ctrls, 0);
            panel.Controls.Clear();
            foreach (Control ctrl in ctrls)
            {
                if (IsHandleCreated)
                {
                    // Without a handle BeginInvoke cannot post, so the control is disposed at
                    // once.
                    BeginInvoke(new Action(ctrl.Dispose));
                }
                else
                {
                    ctrl.Dispose();
                }
            }
        }

        /// <summary>
        /// 当前主列表名为 name 时，返回其勾选的行（未显示复选框时为选中的行）
        /// </summary>
        public List<DataRow> GetSelectedRows(string name)
        {
            ListView listView = CallMain("GetListView") as ListView;
            // MainControl is not null here, because CallMain returned a list from it. No name
            // match gives an empty list.
            if (listView != null && MainControl.Name == name)
            {
                return RentaRa.Controls.ListBase.CheckedOrSelected(listView);
            }
            return new List<DataRow>();
        }
    }
}
