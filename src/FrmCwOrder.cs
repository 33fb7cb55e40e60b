/*
 * Issues or displays a finance record for an order, with table and column prefixes supplied by
 * subclasses. When the form is constructed with an empty cwdh, Load first runs IssueOrder.
 * IssueOrder reads order m_Ddbh, its lines and the contract lines, and prices each order line at
 * its matching contract price. It then writes the cw_ordersmx rows, a cw_orders header and the new
 * cwdh on the order in one batch. ShowOrder then reads cw_orders and cw_ordersmx by m_Cwdh and
 * fills the printable label and list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RentaRa
{
    /// <summary>
    /// 财务单据：cwdh 为空时按 m_Ddbh 开具该单据的财务单据，否则显示已开具的财务单据；均可打印。
    /// 销售（FrmCwdOrder）与采购（FrmCgdOrder）只是所用的表不同。
    /// </summary>
    public class FrmCwOrder : FrmPrintOrder
    {
        /// <summary>
        /// Must be set before Load when issuing a record; it is not read when an existing cwdh is
        /// shown.
        /// </summary>
        public string m_Ddbh = "";
        private string m_Cwdh = "";
        private string m_Table;     // 单据和合同表的前缀：xs 或 kf
        private string m_Goods;     // 明细列的前缀：sp 或 gd
        private string m_Price;     // 合同明细中的合同价列

        /// <summary>
        /// table, goods and price are spliced into SQL text and column names, e.g. FrmCgdOrder
        /// passes kf, gd and gddj, giving kf_orders and gdbh.
        /// </summary>
        protected FrmCwOrder(string cwdh, string table, string goods, string price, string title)
        {
            SetColumns("单价", "金额");
            this.Load += new System.EventHandler(this.FrmCwOrder_Load);
            m_Cwdh = cwdh;
            m_Table = table;
            m_Goods = goods;
            m_Price = price;
            this.Text = title;
        }

        private void FrmCwOrder_Load(object sender, EventArgs e)
        {
            // Issuing runs only for an empty cwdh; if it fails, the form closes before anything is
            // shown.
            if (m_Cwdh == "" && !IssueOrder())
            {
                Close();
                return;
            }
            ShowOrder();
        }

        /// <summary>
        /// 开具财务单据：明细按合同明细的合同价计价，写入 cw_orders、cw_ordersmx 并在单据上记下财务单号
        /// </summary>
        private bool IssueOrder()
        {
            DataTable order = DataBase.GetDataTable("select * from " + m_Table + "_orders where ddbh=@ddbh", "orders", new SqlParameter("ddbh", m_Ddbh));
            DataTable lines = DataBase.GetDataTable("select * from " + m_Table + "_ordersmx where ddbh=@ddbh", "ordersmx", new SqlParameter("ddbh", m_Ddbh));
            // A missing order stops issuing, but an order with no lines passes and yields a record
            // with a total of zero.
            if (order == null || lines == null || order.Rows.Count == 0)
            {
                MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            DataRow row = order.Rows[0];
            // The contract is found through the order's htbh; an empty result is allowed and only
            // leaves htlx blank.
            DataTable pact = DataBase.GetDataTable("select * from " + m_Table + "_sales where htbh=@htbh", "sales", new SqlParameter("htbh", row["htbh"].ToString()));
            DataTable pactmx = DataBase.GetDataTable("select * from " + m_Table + "_salesmx where htbh=@htbh", "salesmx", new SqlParameter("htbh", row["htbh"].ToString()));
            if (pact == null || pactmx == null)
            {
                MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            // Taken before any insert, so every row in the batch carries the same cwdh.
            string cwdh = DataBase.GetMaxValue("cwdh", "cw_orders").ToString();
            ArrayList sqls = new ArrayList();
            List<SqlParameter[]> pars = new List<SqlParameter[]>();
            double hjje = 0;
            foreach (DataRow line in lines.Rows)
            {
                // 与撤销单据相同，按编号、名称、型号、单位找到合同明细
                DataRow match = null;
                foreach (DataRow mx in pactmx.Rows)
                {
                    // The first contract line equal on all four columns wins; a single order line
                    // with no match aborts the whole issue before anything is written.
                    if (Same(mx, line, "bh") && Same(mx, line, "mc") && Same(mx, line, "xh") && Same(mx, line, "dw"))
                    {
                        match = mx;
                        break;
                    }
                }
                if (match == null)
                {
                    MessageBox.Show(this, "货物编号[" + line[m_Goods + "bh"].ToString() + "]匹配错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                // PadLeft(1, '0') turns an empty quantity into 0 and leaves any other text
                // unchanged.
                double sl = Convert.ToDouble(line[m_Goods + "sl"].ToString().PadLeft(1, '0'));
                // Prefixing 0 makes an empty price read as 0, while 12.5 reads as 012.5, which is
                // still 12.5.
                double dj = Convert.ToDouble("0" + match[m_Price].ToString());
                // The total sums unrounded products and is rounded once at the end, while each
                // line amount is rounded to two decimals on its own, e.g. 3 at 2.5 gives 7.50.
                hjje += sl * dj;
                sqls.Add("insert into cw_ordersmx(cwdh,ddbh,spbh,spmc,spxh,spdw,spsl,spdj,spje) values(@cwdh,@ddbh,@spbh,@spmc,@spxh,@spdw,@spsl,@spdj,@spje)");
                pars.Add(new SqlParameter[] {
                    new SqlParameter("cwdh", cwdh), new SqlParameter("ddbh", m_Ddbh),
                    new SqlParameter("spbh", line[m_Goods + "bh"].ToString()), new SqlParameter("spmc", line[m_Goods + "mc"].ToString()),
                    new SqlParameter("spxh", line[m_Goods + "xh"].ToString()), new SqlParameter("spdw", line[m_Goods + "dw"].ToString()),
                    new SqlParameter("spsl", line[m_Goods + "sl"].ToString()), new SqlParameter("spdj", match[m_Price].ToString()),
                    new SqlParameter("spje", (sl * dj).ToString("f2")) });
            }
            // The header is added after the lines but in the same batch, so its hjje covers every
            // line.
            sqls.Add("insert into cw_orders(cwdh,ddbh,jllx,htbh,khmc,htrq,htlx,hjje,ygxm,xdxm,dtime) values(@cwdh,@ddbh,@jllx,@htbh,@khmc,@htrq,@htlx,@hjje,@ygxm,@xdxm,@dtime)");
            pars.Add(new SqlParameter[] {
                new SqlParameter("cwdh", cwdh), new SqlParameter("ddbh", m_Ddbh),
                new SqlParameter("jllx", row["jllx"].ToString()), new SqlParameter("htbh", row["htbh"].ToString()),
                new SqlParameter("khmc", row["khmc"].ToString()), new SqlParameter("htrq", row["htrq"].ToString()),
                new SqlParameter("htlx", pact.Rows.Count > 0 ? pact.Rows[0]["htlx"].ToString() : ""), new SqlParameter("hjje", hjje.ToString("f2")),
                new SqlParameter("ygxm", row["ygxm"].ToString()), new SqlParameter("xdxm", App.m_UserName),
                new SqlParameter("dtime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) });
            // Writing cwdh onto the source order links the order to the new finance record.
            sqls.Add("update " + m_Table + "_orders set cwdh=@cwdh where ddbh=@ddbh");
            pars.Add(new SqlParameter[] { new SqlParameter("cwdh", cwdh), new SqlParameter("ddbh", m_Ddbh) });
            if (!DataBase.TranExecNonQuery(sqls, pars))
            {
                MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            // ShowOrder reads by m_Cwdh, so it must point at the new record before Load continues.
            m_Cwdh = cwdh;
            App.m_MainForm.RefreshMainView();
            return true;
        }

        private bool Same(DataRow pactLine, DataRow orderLine, string column)
        {
            // Compares string forms of the prefixed column, e.g. prefix gd and column bh compare
            // gdbh in both rows.
            return pactLine[m_Goods + column].ToString() == orderLine[m_Goods + column].ToString();
        }

        private void ShowOrder()
        {
            DataTable dt = DataBase.GetDataTable("select * from cw_orders where cwdh=@cwdh", "cw_orders", new SqlParameter("cwdh", m_Cwdh));
            DataTable mx = DataBase.GetDataTable("select * from cw_ordersmx where cwdh=@cwdh", "cw_ordersmx", new SqlParameter("cwdh", m_Cwdh));
            if (dt == null || mx == null || dt.Rows.Count == 0)
            {
                MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            DataRow row = dt.Rows[0];
            labelInfo.Text = "财务单号：" + row["cwdh"] + "    单据编号：" + row["ddbh"] + "    单据类型：" + row["jllx"]
                + "\n\n合同编号：" + row["htbh"] + "    合同类型：" + row["htlx"] + "    合同日期：" + row["htrq"]
                + "\n\n公司名称：" + row["khmc"] + "    员工姓名：" + row["ygxm"]
                + "\n\n合计金额：" + row["hjje"] + "    制单人：" + row["xdxm"] + "    日期时间：" + row["dtime"];
            listView.Items.Clear();
            foreach (DataRow line in mx.Rows)
            {
                listView.Items.Add(new ListViewItem(new string[] { line["spbh"].ToString(), line["spmc"].ToString(), line["spxh"].ToString(),
                    line["spdw"].ToString(), line["spsl"].ToString(), line["spdj"].ToString(), line["spje"].ToString() }));
            }
        }
    }
}
