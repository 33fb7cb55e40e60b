/*
 * Manages the current user's customer groups as a two-level tree. Under one root there is a node
 * for each oa_sys row whose csbh is the user id; each node shows csms and is tagged with its cssz
 * key. Right-clicking the root offers add, and right-clicking a group offers rename and delete.
 * Renaming rewrites the key in oa_sys and inside xs_guest.grup. Deleting strips the key from each
 * customer's grup and removes the oa_sys row. After each successful change, the main form's menu
 * tree is reloaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace RentaRa
{
    /// <summary>
    /// 客户分组管理
    /// </summary>
    public partial class FrmGuestGrp : Form
    {
        public FrmGuestGrp()
        {
            InitializeComponent();
        }

        private void FrmGuestGrp_Load(object sender, EventArgs e)
        {
            LoadTreeViewGroup();
        }

        /// <summary>
        /// 加载树形结构分组列表
        /// </summary>
        private void LoadTreeViewGroup()
        {
            treeView_Group.Nodes.Clear();
            // The root node is only a label and has no Tag. The Level check in the mouse handler
            // keeps rename and delete off it.
            TreeNode node = treeView_Group.Nodes.Add("客户分组管理");
            string sql = "select * from oa_sys where csbh='" + App.m_UserId + "'";
            DataTable dt = DataBase.GetDataTable(sql, "oa_sys");
            if (dt != null)
            {
                foreach (DataRow drow in dt.Rows)
                {
                    TreeNode child = new TreeNode(drow["csms"].ToString());
                    // The Tag holds the cssz key, which the rename and delete handlers use to find
                    // the oa_sys row and the customers' grup text.
                    child.Tag = drow["cssz"].ToString();
                    node.Nodes.Add(child);
                }
            }
            treeView_Group.ExpandAll();
        }

        private void treeView_Group_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point point = new Point(e.X, e.Y);
                // A right-click first selects the node under the cursor, so the menu handlers act
                // on that node. A click on empty space shows no menu.
                treeView_Group.SelectedNode = treeView_Group.GetNodeAt(point);
                if (treeView_Group.SelectedNode == null)
                    return;

                if (treeView_Group.SelectedNode.Level == 0)
                {
                    添加分组ToolStripMenuItem.Visible = true;
                    修改分组ToolStripMenuItem.Visible = false;
                    删除分组ToolStripMenuItem.Visible = false;
                }
                else
                {
                    添加分组ToolStripMenuItem.Visible = false;
                    修改分组ToolStripMenuItem.Visible = true;
                    删除分组ToolStripMenuItem.Visible = true;
                }
                // The menu is placed at screen coordinates from Control.MousePosition, not at the
                // event's client coordinates.
                contextMenuStrip_grp.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        private void treeView_Group_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // A cancelled edit gives a null Label, and blank names are refused; in both cases the
            // old text stays.
            if (e.Label == null || e.Label.Trim() == "")
            {
                e.CancelEdit = true;
                return;
            }

            // The new key is GRP, then the trimmed name, then the user id. For example, name 大客户
            // and user 7 give GRP大客户7.
            string module = "GRP" + e.Label.Trim() + App.m_UserId;
            string sql = "update oa_sys set cssz='" + module.Replace("'", "''") + "', csms='" + e.Label.Trim().Replace("'", "''") + "' where cssz='" + (treeView_Group.SelectedNode.Tag as string ?? "").Replace("'", "''") + "'";//当前权限编码
            // Customers keep the group under its key in grup, so the key is changed there too, in
            // the same transaction.
            string key = treeView_Group.SelectedNode.Tag as string ?? "";
            ArrayList sqllist = new ArrayList();
            List<SqlParameter[]> pars = new List<SqlParameter[]>();
            // replace swaps the old key for the new one inside each customer's grup text and
            // leaves rows without the key unchanged.
            sqllist.Add("update xs_guest set grup=replace(grup,@key,@module)");
            pars.Add(new SqlParameter[] { new SqlParameter("key", key), new SqlParameter("module", module) });
            sqllist.Add(sql);
            // The oa_sys update has its values quoted into the text, so its parameter array is
            // empty. pars must stay index-aligned with sqllist.
            pars.Add(new SqlParameter[0]);
            if (DataBase.TranExecNonQuery(sqllist, pars))
            {
                // Only after both statements commit is the label kept and the Tag moved to the new
                // key, so a later rename or delete looks up the stored key.
                treeView_Group.SelectedNode.EndEdit(true);
                treeView_Group.SelectedNode.Tag = module;
                App.m_MainForm.LoadMenuTree();
            }
            else
            {
                // On failure the edit is cancelled, so the node keeps its old name and its old
                // Tag.
                e.CancelEdit = true;
                MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void 添加分组ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into oa_sys(csbh,cssz,csms) ");
            sb.Append("values(");
            sb.Append("'" + App.m_UserId + "',");
            // The key and the name both get the current time as HHmmss. At 09:30:15 the name is
            // 新建分组093015 and the key is GRP新建分组093015 followed by the user id, the same shape a
            // rename produces.
            sb.Append("'GRP新建分组" + DateTime.Now.ToString("HHmmss") + App.m_UserId + "',");
            sb.Append("'新建分组" + DateTime.Now.ToString("HHmmss") + "'");
            sb.Append(")");
            if (DataBase.ExecNonQuery(sb.ToString()))
            {
                // The tree is rebuilt from oa_sys rather than having a node added, so the new
                // group appears with its stored key as its Tag.
                LoadTreeViewGroup();
                App.m_MainForm.LoadMenuTree();
            }
            else
            {
                MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void 修改分组ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This only starts label editing; the save happens in treeView_Group_AfterLabelEdit.
            treeView_Group.SelectedNode.BeginEdit();
        }

        private void 删除分组ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("确认要删除客户分组[" + treeView_Group.SelectedNode.Text + "]?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
                return;

            ArrayList sqllist = new ArrayList();

            // Finds customers whose grup text contains the key anywhere.
            string sql = "select * from xs_guest where grup like '%" + (treeView_Group.SelectedNode.Tag as string ?? "").Replace("'", "''") + "%'";
            DataTable dt = DataBase.GetDataTable(sql, "xs_guest");
            if (dt != null)
            {
                foreach (DataRow drow in dt.Rows)
                {
                    // The key is cut out of this customer's grup string before quoting, and the
                    // update is aimed at the customer by khbh.
                    sql = "update xs_guest set grup='" + drow["grup"].ToString().Replace(treeView_Group.SelectedNode.Tag as string, "").Replace("'", "''") + "' where khbh='" + drow["khbh"].ToString().Replace("'", "''") + "'";
                    sqllist.Add(sql);
                }
            }
            sql = "delete from oa_sys where cssz='" + (treeView_Group.SelectedNode.Tag as string ?? "").Replace("'", "''") + "'";
            sqllist.Add(sql);
            // All customer updates and the oa_sys delete run as one transaction. The node leaves
            // the tree only if the transaction succeeds.
            if (DataBase.TranExecNonQuery(sqllist))
            {
                treeView_Group.SelectedNode.Remove();
                App.m_MainForm.LoadMenuTree();
            }
            else
            {
                MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
