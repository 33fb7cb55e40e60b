/*
 * Lists goods with their stock and alert quantities. It has a right-click menu to add new goods or
 * open the selected one. ListBase loads the rows, and the 货物信息 item is hidden when no row is
 * selected.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace RentaRa.Controls
{
    /// <summary>
    /// 货物信息列表（kf_goods）
    /// </summary>
    public class Goods : ListBase
    {
        /// <summary>
        /// Kept so SetMenu can hide it when no row is selected.
        /// </summary>
        private ToolStripMenuItem 货物信息ToolStripMenuItem;

        public Goods(ViewInfo viewinfo) : base("Goods", "货物信息", viewinfo)
        {
            AddColumn("货物编号", 100);
            AddColumn("货物名称", 200);
            AddColumn("货物型号", 200);
            AddColumn("单位", 60);
            AddColumn("库存数量", 80);
            AddColumn("警戒数量", 80);
            AddColumn("存放位置", 100);
            AddColumn("备注信息", 200);
            AddMenu("新增货物", 新增货物ToolStripMenuItem_Click);
            货物信息ToolStripMenuItem = AddMenu("货物信息", 货物信息ToolStripMenuItem_Click);
        }

        protected override ListViewItem CreateItem(DataRow row)
        {
            ListViewItem item = new ListViewItem(row["gdbh"].ToString());
            item.SubItems.Add(row["gdmc"].ToString());
            item.SubItems.Add(row["gdxh"].ToString());
            item.SubItems.Add(row["gddw"].ToString());
            item.SubItems.Add(row["gdsl"].ToString());
            item.SubItems.Add(row["alert"].ToString());
            item.SubItems.Add(row["store"].ToString());
            item.SubItems.Add(row["gdxx"].ToString());
            return item;
        }

        protected override void SetMenu(DataRow row)
        {
            // row is null when the menu opens with no selection.
            货物信息ToolStripMenuItem.Visible = row != null;
        }

        private void 新增货物ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmGoodInfo frm = new FrmGoodInfo();
            frm.Show(this);
        }

        private void 货物信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the form by clid and gdbh. clid must convert to an int, and Convert.ToInt32
            // throws on a non-numeric value.
            FrmGoodInfo frm = new FrmGoodInfo(Convert.ToInt32(SelectedRow["clid"]), SelectedRow["gdbh"].ToString());
            frm.Show(this);
        }
    }
}
