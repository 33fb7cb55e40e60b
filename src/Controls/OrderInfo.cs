/*
 * Shows an order's header line and its goods lines for an order number. FindOrder looks in
 * xs_orders first and then kf_orders. The prefix it reports picks the matching detail table and
 * column prefix. Loading happens once, on the Load event, and nothing is shown when the order is
 * not found.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RentaRa.Controls
{
    /// <summary>
    /// 单据的发货信息：xs_orders 或 kf_orders 中该单据的发货日期和货物明细
    /// </summary>
    public class OrderInfo : UserControl
    {
        private string m_Ddbh;
        private Label labelInfo;
        private ListView listView;

        private void InitializeComponent()
        {
            this.labelInfo = new System.Windows.Forms.Label();
            this.listView = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Padding = new System.Windows.Forms.Padding(10, 8, 0, 0);
            this.labelInfo.Size = new System.Drawing.Size(800, 35);
            // 
            // listView
            // 
            this.listView.Columns.Add("货物编号", 100);
            this.listView.Columns.Add("货物名称", 200);
            this.listView.Columns.Add("货物型号", 200);
            this.listView.Columns.Add("单位", 60);
            this.listView.Columns.Add("数量", 80);
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.Name = "listView";
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // OrderInfo
            // 
            this.Controls.Add(this.listView);
            this.Controls.Add(this.labelInfo);
            this.Name = "OrderInfo";
            this.Size = new System.Drawing.Size(800, 200);
            this.Load += new System.EventHandler(this.OrderInfo_Load);
            this.ResumeLayout(false);
        }

        public OrderInfo(string ddbh)
        {
            InitializeComponent();
            m_Ddbh = ddbh;
        }

        /// <summary>
        /// 销售单据（xs_orders）或库房记录（kf_orders）中编号为 ddbh 的一行，table 为 "xs" 或 "kf"
        /// </summary>
        internal static DataRow FindOrder(string ddbh, out string table)
        {
            // xs_orders is searched first, so kf_orders is queried only when xs has no match or
            // its query fails.
            foreach (string prefix in new string[] { "xs", "kf" })
            {
                DataTable dt = DataBase.GetDataTable("select * from " + prefix + "_orders where ddbh=@ddbh", "orders", new SqlParameter("ddbh", ddbh));
                if (dt != null && dt.Rows.Count > 0)
                {
                    table = prefix;
                    return dt.Rows[0];
                }
            }
            // No match in either table gives an empty prefix and a null row.
            table = "";
            return null;
        }

        private void OrderInfo_Load(object sender, EventArgs e)
        {
            string table;
            DataRow row = FindOrder(m_Ddbh, out table);
            if (row == null)
            {
                return;
            }
            // An empty fhrq, which includes DBNull, whose ToString is empty, shows as 未发货.
            labelInfo.Text = row["jllx"] + "：" + m_Ddbh + "    " + row["khmc"] + "    发货日期：" + (row["fhrq"].ToString() != "" ? row["fhrq"].ToString() : "未发货");
            // 销售单据的明细列为 sp*，库房记录为 gd*
            string p = table == "xs" ? "sp" : "gd";
            // For example, prefix "xs" reads xs_ordersmx and columns spbh, spmc, spxh, spdw, spsl.
            // Prefix "kf" uses kf_ordersmx and gd* columns.
            DataTable mx = DataBase.GetDataTable("select * from " + table + "_ordersmx where ddbh=@ddbh", "ordersmx", new SqlParameter("ddbh", m_Ddbh));
            if (mx != null)
            {
                foreach (DataRow line in mx.Rows)
                {
                    listView.Items.Add(new ListViewItem(new string[] { line[p + "bh"].ToString(), line[p + "mc"].ToString(), line[p + "xh"].ToString(), line[p + "dw"].ToString(), line[p + "sl"].ToString() }));
                }
            }
        }
    }
}
