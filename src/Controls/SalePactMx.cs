/*
 * Shows sales detail rows as a ten-column list. The constructor registers the column headers, and
 * CreateItem turns a DataRow into a ListViewItem whose cells follow that header order. RowClick
 * passes the clicked row to a new PactMxInfo, which is added through the main form.
 */
using System.Data;
using System.Windows.Forms;

namespace RentaRa.Controls
{
    /// <summary>
    /// 销售合同明细列表（xs_salesmx），单击一行在子窗口显示其维修记录
    /// </summary>
    public class SalePactMx : ListBase
    {
        public SalePactMx(ViewInfo viewinfo) : base("SalePactMx", "销售明细", viewinfo)
        {
            // Header order must match the order of cells added in CreateItem, because list cells
            // line up with headers by position.
            AddColumn("合同编号", 100);
            AddColumn("客户名称", 200);
            AddColumn("货物编号", 100);
            AddColumn("货物名称", 150);
            AddColumn("货物型号", 150);
            AddColumn("数量", 60);
            AddColumn("单位", 50);
            AddColumn("单价", 80);
            AddColumn("金额", 90);
            AddColumn("合同日期", 100);
        }

        protected override ListViewItem CreateItem(DataRow row)
        {
            // The first value becomes the item text, which fills the first column; the other nine
            // follow as sub-items in header order.
            ListViewItem item = new ListViewItem(row["htbh"].ToString());
            item.SubItems.Add(row["khmc"].ToString());
            item.SubItems.Add(row["spbh"].ToString());
            item.SubItems.Add(row["spmc"].ToString());
            item.SubItems.Add(row["spxh"].ToString());
            item.SubItems.Add(row["spsl"].ToString());
            item.SubItems.Add(row["spdw"].ToString());
            item.SubItems.Add(row["spdj"].ToString());
            item.SubItems.Add(row["spje"].ToString());
            item.SubItems.Add(row["htrq"].ToString());
            return item;
        }

        protected override void RowClick(DataRow row)
        {
            App.m_MainForm.AddSubControl(new PactMxInfo(row));
        }
    }
}
