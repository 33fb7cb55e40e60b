/*
 * Loads one sales order by number: the header from xs_orders, the detail lines from xs_ordersmx
 * and, when asked, the customer from xs_guest. It writes them into the header label and item list
 * inherited from FrmPrintOrder, which prints them. Subclass constructors choose the title, whether
 * customer contacts appear, and the footer. All data is read in the Load event, not at
 * construction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RentaRa
{
    /// <summary>
    /// 销售单据的显示和打印：xs_orders 表头、其客户（xs_guest）和 xs_ordersmx 明细。
    /// 生产单（FrmScdOrder）、发货单（FrmFhdOrder）和送货单（FrmShdOrder）只是标题和版式不同。
    /// </summary>
    public class FrmXsOrder : FrmPrintOrder
    {
        private string m_Ddbh;
        private string m_Title;
        private bool m_Customer;

        /// <param name="title">标题，为空时用单据类型</param>
        /// <param name="customer">是否列出客户的联系人、电话和地址</param>
        /// <param name="footer">页脚的签字栏</param>
        protected FrmXsOrder(string ddbh, string title, bool customer, string footer)
        {
            // No extra columns are added, so the grid has the five fixed columns that each detail
            // row fills below.
            SetColumns();
            m_Ddbh = ddbh;
            m_Title = title;
            m_Customer = customer;
            m_Footer = footer;
            // Loading waits until the form is first shown.
            this.Load += new System.EventHandler(this.FrmXsOrder_Load);
        }

        private void FrmXsOrder_Load(object sender, EventArgs e)
        {
            DataTable dt = DataBase.GetDataTable("select * from xs_orders where ddbh=@ddbh", "xs_orders", new SqlParameter("ddbh", m_Ddbh));
            DataTable mx = DataBase.GetDataTable("select * from xs_ordersmx where ddbh=@ddbh", "xs_ordersmx", new SqlParameter("ddbh", m_Ddbh));
            // If the header is missing or either query fails, an error is shown and the form stays
            // empty. An order with no detail lines still shows.
            if (dt == null || mx == null || dt.Rows.Count == 0)
            {
                MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            DataRow row = dt.Rows[0];
            // For example, FrmScdOrder passes "", so its title comes from jllx. FrmShdOrder passes
            // "送货单".
            this.Text = m_Title != "" ? m_Title : row["jllx"].ToString();
            // The "\n\n" gaps appear on screen only, because printing drops empty lines.
            labelInfo.Text = "单据编号：" + m_Ddbh + "    合同编号：" + row["htbh"] + "    合同日期：" + row["htrq"]
                + "\n\n客户名称：" + row["khmc"];
            // The customer is looked up by the khbh stored on the order, and only when m_Customer
            // is true.
            DataTable guest = m_Customer ? DataBase.GetDataTable("select * from xs_guest where khbh=@khbh", "xs_guest", new SqlParameter("khbh", row["khbh"].ToString())) : null;
            if (guest != null && guest.Rows.Count > 0)
            {
                DataRow g = guest.Rows[0];
                // Uses the mobile number, or the phone number when the mobile is empty.
                labelInfo.Text += "    联系人：" + g["lxr"] + "    电话：" + (g["mobl"].ToString() != "" ? g["mobl"] : g["tel"])
                    + "\n\n地址：" + g["khdz"];
            }
            labelInfo.Text += "\n\n员工姓名：" + row["ygxm"] + "    制单人：" + row["xdxm"] + "    日期时间：" + row["dtime"];
            foreach (DataRow line in mx.Rows)
            {
                // The five values follow the fixed column order that SetColumns sets up.
                listView.Items.Add(new ListViewItem(new string[] { line["spbh"].ToString(), line["spmc"].ToString(), line["spxh"].ToString(), line["spdw"].ToString(), line["spsl"].ToString() }));
            }
        }
    }
}
