/*
 * Lists attendance records. It maps the numeric flg to a leave or overtime type name through the
 * Kqlx table. The right-click menu opens FrmKaoQin either empty for a new entry or for the
 * selected record. The record is identified by its dtime registration time.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace RentaRa.Controls
{
    /// <summary>
    /// 考勤记录列表（oa_kqdays）
    /// </summary>
    public class KaoQin : ListBase
    {
        // 与 FrmKaoQin 的考勤类型顺序一致，flg 为序号
        private static readonly string[] Kqlx = { "特批假", "婚产假", "年假", "事假", "病假", "普通加班", "双倍加班", "三倍加班" };
        /// <summary>
        /// Stored so it can be hidden when nothing is selected. The 考勤登记 item is always shown.
        /// </summary>
        private ToolStripMenuItem 考勤信息ToolStripMenuItem;

        public KaoQin(ViewInfo viewinfo) : base("KaoQin", "考勤记录", viewinfo)
        {
            AddColumn("员工姓名", 100);
            AddColumn("考勤类型", 80);
            AddColumn("开始日期", 100);
            AddColumn("结束日期", 100);
            AddColumn("天数", 60);
            AddColumn("小时数", 60);
            AddColumn("考勤说明", 250);
            AddColumn("登记时间", 150);
            AddMenu("考勤登记", 考勤登记ToolStripMenuItem_Click);
            考勤信息ToolStripMenuItem = AddMenu("考勤信息", 考勤信息ToolStripMenuItem_Click);
        }

        protected override ListViewItem CreateItem(DataRow row)
        {
            ListViewItem item = new ListViewItem(row["ygxm"].ToString());
            // flg must be 0–7 to index Kqlx. For example, flg 5 shows 普通加班.
            item.SubItems.Add(Kqlx[Convert.ToInt32(row["flg"])]);
            item.SubItems.Add(row["ksrq"].ToString());
            item.SubItems.Add(row["jsrq"].ToString());
            item.SubItems.Add(row["days"].ToString());
            item.SubItems.Add(row["hours"].ToString());
            item.SubItems.Add(row["kqxx"].ToString());
            item.SubItems.Add(row["dtime"].ToString());
            return item;
        }

        protected override void SetMenu(DataRow row)
        {
            考勤信息ToolStripMenuItem.Visible = row != null;
        }

        private void 考勤登记ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The parameterless form is used for a new registration.
            FrmKaoQin frm = new FrmKaoQin();
            frm.Show(this);
        }

        private void 考勤信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The record's dtime text is the key the form is opened with.
            FrmKaoQin frm = new FrmKaoQin(SelectedRow["dtime"].ToString());
            frm.Show(this);
        }
    }
}
