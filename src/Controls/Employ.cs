/*
 * Lists employees and offers a right-click menu to add an employee, open the selected one,
 * register attendance or record a finance payment. Each menu item opens its form modelessly, owned
 * by this list. The three row-dependent menu items are stored in fields so SetMenu can hide them
 * when nothing is selected. The finance item also needs "u" in the user's authority string.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace RentaRa.Controls
{
    /// <summary>
    /// 员工信息列表（oa_employ）
    /// </summary>
    public class Employ : ListBase
    {
        /// <summary>
        /// These items are kept so SetMenu can toggle them. 新增员工 is not stored because it stays
        /// visible.
        /// </summary>
        private ToolStripMenuItem 员工信息ToolStripMenuItem;
        private ToolStripMenuItem 考勤登记ToolStripMenuItem;
        private ToolStripMenuItem 财务收付票款ToolStripMenuItem;

        public Employ(ViewInfo viewinfo) : base("Employ", "员工信息", viewinfo)
        {
            AddColumn("员工编号", 80);
            AddColumn("员工姓名", 100);
            AddColumn("性别", 50);
            AddColumn("工作部门", 100);
            AddColumn("职务权限", 100);
            AddColumn("电话", 120);
            AddColumn("手机", 120);
            AddColumn("入职日期", 100);
            AddColumn("状态", 60);
            AddMenu("新增员工", 新增员工ToolStripMenuItem_Click);
            员工信息ToolStripMenuItem = AddMenu("员工信息", 员工信息ToolStripMenuItem_Click);
            考勤登记ToolStripMenuItem = AddMenu("考勤登记", 考勤登记ToolStripMenuItem_Click);
            财务收付票款ToolStripMenuItem = AddMenu("财务收付票款", 财务收付票款ToolStripMenuItem_Click);
        }

        protected override ListViewItem CreateItem(DataRow row)
        {
            ListViewItem item = new ListViewItem(row["ygbh"].ToString());
            item.SubItems.Add(row["ygxm"].ToString());
            item.SubItems.Add(row["ygxb"].ToString());
            item.SubItems.Add(row["gzbm"].ToString());
            item.SubItems.Add(row["zwqx"].ToString());
            item.SubItems.Add(row["tel"].ToString());
            item.SubItems.Add(row["mobl"].ToString());
            item.SubItems.Add(row["rzrq"].ToString());
            // flg：0 离职，1 临时，2 在职
            if (row["flg"].ToString() == "0")
            {
                item.SubItems.Add("离职");
                // Former employees are greyed out. The colour applies to the whole row because
                // UseItemStyleForSubItems is still true at this point.
                item.ForeColor = System.Drawing.Color.LightGray;
            }
            else if (row["flg"].ToString() == "1")
            {
                item.SubItems.Add("临时");
            }
            else
            {
                // Any flg other than "0" or "1", including an empty one, shows as 在职.
                item.SubItems.Add("在职");
            }
            return item;
        }

        protected override void SetMenu(DataRow row)
        {
            员工信息ToolStripMenuItem.Visible = row != null;
            考勤登记ToolStripMenuItem.Visible = row != null;
            // Even with a row selected, the finance item stays hidden unless the authority string
            // contains "u".
            财务收付票款ToolStripMenuItem.Visible = row != null && App.m_Authority.Contains("u");
        }

        private void 新增员工ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmEmployInfo frm = new FrmEmployInfo();
            frm.Show(this);
        }

        private void 员工信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmEmployInfo frm = new FrmEmployInfo(SelectedRow["ygbh"].ToString());
            frm.Show(this);
        }

        private void 考勤登记ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes an empty first argument and the employee name to FrmKaoQin.
            FrmKaoQin frm = new FrmKaoQin("", SelectedRow["ygxm"].ToString());
            frm.Show(this);
        }

        private void 财务收付票款ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmCwPayment frm = new FrmCwPayment("");
            // The employee number is set on m_Khbh before Show, so the form has it when it loads.
            frm.m_Khbh = SelectedRow["ygbh"].ToString();
            frm.Show(this);
        }
    }
}
