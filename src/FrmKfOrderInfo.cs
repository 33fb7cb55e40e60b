/*
 * Shows one stock record. The Load handler reads the kf_orders header and its kf_ordersmx lines by
 * ddbh, writes the header into labelInfo and adds one list row per detail line. labelInfo and
 * listView come from the base FrmPrintOrder.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RentaRa
{
    /// <summary>
    /// 库房记录信息：kf_orders 表头和 kf_ordersmx 明细
    /// </summary>
    public class FrmKfOrderInfo : FrmPrintOrder
    {
        private string m_Ddbh;

        /// <param name="jllx">未用（唯一的调用者传入空串）</param>
        /// <param name="ddbh">库房编号</param>
        /// <param name="htbh">未用（唯一的调用者传入空串）</param>
        public FrmKfOrderInfo(string jllx, string ddbh, string htbh)
        {
            SetColumns("备注信息");
            m_Ddbh = ddbh;
            this.Text = "库房记录";
            this.Load += new System.EventHandler(this.FrmKfOrderInfo_Load);
        }

        private void FrmKfOrderInfo_Load(object sender, EventArgs e)
        {
            DataTable dt = DataBase.GetDataTable("select * from kf_orders where ddbh=@ddbh", "kf_orders", new SqlParameter("ddbh", m_Ddbh));
            DataTable mx = DataBase.GetDataTable("select * from kf_ordersmx where ddbh=@ddbh", "kf_ordersmx", new SqlParameter("ddbh", m_Ddbh));
            // A missing header counts as failure and stops loading. An empty detail table does
            // not; it just leaves the list blank.
            if (dt == null || mx == null || dt.Rows.Count == 0)
            {
                MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            DataRow row = dt.Rows[0];
            this.Text = "库房记录【" + row["jllx"] + "】";
            // flg "1" is shown as approved and locked; any other value is shown as not approved.
            labelInfo.Text = "库房编号：" + m_Ddbh + "    合同编号：" + row["htbh"] + "    合同日期：" + row["htrq"]
                + "\n\n公司名称：" + row["khmc"] + "    状态：" + (row["flg"].ToString() == "1" ? "已审核锁定" : "未审核")
                + "\n\n员工姓名：" + row["ygxm"] + "    制单人：" + row["xdxm"] + "    日期时间：" + row["dtime"];
            foreach (DataRow line in mx.Rows)
            {
                // Each list row holds six values in this order: gdbh, gdmc, gdxh, gddw, gdsl,
                // gdxx.
                listView.Items.Add(new ListViewItem(new string[] { line["gdbh"].ToString(), line["gdmc"].ToString(), line["gdxh"].ToString(), line["gddw"].ToString(), line["gdsl"].ToString(), line["gdxx"].ToString() }));
            }
        }
    }
}
