/*
 * Lists payment and receipt records with their type, company and amounts. Invoice types are shown
 * in orange. The single right-click item opens FrmCwPayment for the selected record, keyed by its
 * dtime, and is hidden when no row is selected.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace RentaRa.Controls
{
    /// <summary>
    /// 收付记录列表（cw_payment）
    /// </summary>
    public class Payment : ListBase
    {
        /// <summary>
        /// Stored so SetMenu can hide it when no row is selected.
        /// </summary>
        private ToolStripMenuItem 收付信息ToolStripMenuItem;

        public Payment(ViewInfo viewinfo) : base("Payment", "收付记录", viewinfo)
        {
            AddColumn("收付日期", 100);
            AddColumn("收支", 50);
            AddColumn("收付类型", 80);
            AddColumn("公司名称", 200);
            AddColumn("收付金额", 90);
            AddColumn("回款金额", 90);
            AddColumn("员工姓名", 80);
            AddColumn("制单人", 80);
            AddColumn("备注信息", 200);
            收付信息ToolStripMenuItem = AddMenu("收付信息", 收付信息ToolStripMenuItem_Click);
        }

        protected override ListViewItem CreateItem(DataRow row)
        {
            ListViewItem item = new ListViewItem(row["sfrq"].ToString());
            // flg：1 收入，0 支付
            item.SubItems.Add(row["flg"].ToString() == "1" ? "收入" : "支付");
            item.SubItems.Add(row["sflx"].ToString());
            item.SubItems.Add(row["khmc"].ToString());
            item.SubItems.Add(row["sfje"].ToString());
            item.SubItems.Add(row["hkje"].ToString());
            item.SubItems.Add(row["ygxm"].ToString());
            item.SubItems.Add(row["xdxm"].ToString());
            item.SubItems.Add(row["bzxx"].ToString());
            // 发票与收付窗口一样用橙色
            if (row["sflx"].ToString() == "普通发票" || row["sflx"].ToString() == "增值税票")
            {
                item.ForeColor = System.Drawing.Color.DarkOrange;
            }
            return item;
        }

        protected override void SetMenu(DataRow row)
        {
            收付信息ToolStripMenuItem.Visible = row != null;
        }

        private void 收付信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The record's dtime text is passed to FrmCwPayment as its key.
            FrmCwPayment frm = new FrmCwPayment(SelectedRow["dtime"].ToString());
            frm.Show(this);
        }
    }
}
