/*
 * Shows purchase contracts as a ListBase list. The base class loads the rows, and this class sets
 * eight columns and turns each row into a list item. It has no context menu and no row-click
 * action.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace RentaRa.Controls
{
    /// <summary>
    /// 采购合同列表（kf_sales）
    /// </summary>
    public class BuyPact : ListBase
    {
        public BuyPact(ViewInfo viewinfo) : base("BuyPact", "采购合同", viewinfo)
        {
            AddColumn("合同编号", 100);
            AddColumn("合同类型", 70);
            AddColumn("供应商", 200);
            AddColumn("合同日期", 100);
            AddColumn("合同金额", 90);
            AddColumn("员工姓名", 80);
            AddColumn("合同状态", 80);
            AddColumn("备注信息", 200);
        }

        protected override ListViewItem CreateItem(DataRow row)
        {
            ListViewItem item = new ListViewItem(row["htbh"].ToString());
            item.SubItems.Add(row["htlx"].ToString());
            item.SubItems.Add(row["khmc"].ToString());
            item.SubItems.Add(row["htrq"].ToString());
            // The amount column reads syje. SalePact reads htje for its amount column.
            item.SubItems.Add(row["syje"].ToString());
            item.SubItems.Add(row["ygxm"].ToString());
            // Status text comes from SalePact.Flg, indexed by flg. flg must be 0–3, or the lookup
            // throws.
            item.SubItems.Add(SalePact.Flg[Convert.ToInt32(row["flg"])]);
            item.SubItems.Add(row["bzxx"].ToString());
            return item;
        }
    }
}
