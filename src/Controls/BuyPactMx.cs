/*
 * Lists purchase contract detail lines. Clicking a line with the left button queries every
 * purchase of the same goods number, ordered by contract date. It packs the dates and unit prices
 * into one comma-separated string and opens it as a PriceInfo sub-control in the main form. The
 * list columns and the CreateItem field order must stay in step, one subitem per column.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace RentaRa.Controls
{
    /// <summary>
    /// 采购合同明细列表（kf_salesmx），单击一行在子窗口显示该货物历次的采购价格
    /// </summary>
    public class BuyPactMx : ListBase
    {
        public BuyPactMx(ViewInfo viewinfo) : base("BuyPactMx", "采购明细", viewinfo)
        {
            AddColumn("合同编号", 100);
            AddColumn("供应商", 200);
            AddColumn("货物编号", 100);
            AddColumn("货物名称", 150);
            AddColumn("货物型号", 150);
            AddColumn("数量", 60);
            AddColumn("已收数量", 70);
            AddColumn("单位", 50);
            AddColumn("单价", 80);
            AddColumn("合同日期", 100);
        }

        protected override ListViewItem CreateItem(DataRow row)
        {
            ListViewItem item = new ListViewItem(row["htbh"].ToString());
            item.SubItems.Add(row["khmc"].ToString());
            item.SubItems.Add(row["gdbh"].ToString());
            item.SubItems.Add(row["gdmc"].ToString());
            item.SubItems.Add(row["gdxh"].ToString());
            item.SubItems.Add(row["gdsl"].ToString());
            item.SubItems.Add(row["fhsl"].ToString());
            item.SubItems.Add(row["gddw"].ToString());
            item.SubItems.Add(row["gddj"].ToString());
            item.SubItems.Add(row["htrq"].ToString());
            return item;
        }

        /// <summary>
        /// ListBase calls this only after a left click on a selected row. The price history covers
        /// every contract that has this gdbh, not just the current supplier's.
        /// </summary>
        protected override void RowClick(DataRow row)
        {
            // 价格曲线的数据为 "yyyyMMdd,单价" 对，按合同日期从早到晚
            DataTable dt = DataBase.GetDataTable("select htrq,gddj from kf_salesmx where gdbh=@gdbh order by htrq", "kf_salesmx", new SqlParameter("gdbh", row["gdbh"].ToString()));
            // A null table means the query failed. In that case nothing is shown and no message
            // appears.
            if (dt != null)
            {
                StringBuilder sb = new StringBuilder();
                foreach (DataRow dr in dt.Rows)
                {
                    // Pairs are written flat with dashes removed from the date text. Two rows with
                    // prices 10 and 12 give "d1,10,d2,12". The comma goes before every pair except
                    // the first.
                    sb.Append((sb.Length > 0 ? "," : "") + dr["htrq"].ToString().Replace("-", "") + "," + dr["gddj"].ToString());
                }
                // The string may be empty when no rows match. PriceInfo still gets added.
                App.m_MainForm.AddSubControl(new PriceInfo(sb.ToString()));
            }
        }
    }
}
