/*
 * Lists sales contracts, mapping the numeric flg status to text through the shared Flg table. The
 * right-click item opens FrmViewSalePact for the selected contract number and is hidden when
 * nothing is selected.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace RentaRa.Controls
{
    /// <summary>
    /// 销售合同列表（xs_sales）
    /// </summary>
    public class SalePact : ListBase
    {
        // 合同状态，flg 为序号
        internal static readonly string[] Flg = { "未审核", "未完成", "部分完成", "已完成" };
        /// <summary>
        /// Stored so SetMenu can toggle its visibility.
        /// </summary>
        private ToolStripMenuItem 合同信息ToolStripMenuItem;

        public SalePact(ViewInfo viewinfo) : base("SalePact", "销售合同", viewinfo)
        {
            AddColumn("合同编号", 100);
            AddColumn("合同类型", 70);
            AddColumn("客户名称", 200);
            AddColumn("合同日期", 100);
            AddColumn("合同金额", 90);
            AddColumn("回款金额", 90);
            AddColumn("员工姓名", 80);
            AddColumn("合同状态", 80);
            AddColumn("备注信息", 200);
            合同信息ToolStripMenuItem = AddMenu("合同信息", 合同信息ToolStripMenuItem_Click);
        }

        protected override ListViewItem CreateItem(DataRow row)
        {
            ListViewItem item = new ListViewItem(row["htbh"].ToString());
            item.SubItems.Add(row["htlx"].ToString());
            item.SubItems.Add(row["khmc"].ToString());
            item.SubItems.Add(row["htrq"].ToString());
            item.SubItems.Add(row["htje"].ToString());
            // The 回款金额 column is filled from zkje.
            item.SubItems.Add(row["zkje"].ToString());
            item.SubItems.Add(row["ygxm"].ToString());
            // flg must be 0–3. For example, flg 2 shows 部分完成.
            item.SubItems.Add(Flg[Convert.ToInt32(row["flg"])]);
            item.SubItems.Add(row["bzxx"].ToString());
            return item;
        }

        protected override void SetMenu(DataRow row)
        {
            合同信息ToolStripMenuItem.Visible = row != null;
        }

        private void 合同信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The contract is identified by its htbh text.
            FrmViewSalePact frm = new FrmViewSalePact(SelectedRow["htbh"].ToString());
            frm.Show(this);
        }
    }
}
