/*
 * Collects search criteria for sales documents and turns them into one SQL query on xs_orders,
 * which the main form then shows as a new view. The load handler fills the employee list. OK
 * starts from the date range, which is always applied, and appends one condition for each
 * criterion that is filled in. It then hands the query text to the main form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace RentaRa
{
    public partial class FrmSearchXsOrder : Form
    {
        public FrmSearchXsOrder()
        {
            InitializeComponent();
        }

        private void FrmSearchXsOrder_Load(object sender, EventArgs e)
        {
            //员工
            String tmpSql = "select * from oa_employ order by ygxm";
            DataSet ds = DataBase.GetDataSet(tmpSql, "oa_employ");
            if (ds != null)
            {
                combYgxm.DataSource = ds.Tables["oa_employ"].DefaultView;
                combYgxm.DisplayMember = "ygxm";
                combYgxm.ValueMember = "ygxm";
                // Nothing is preselected, so the employee filter stays off unless a name is
                // chosen.
                combYgxm.SelectedIndex = -1;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            String tmpStr = "";
            StringBuilder m_StringBuilder = new StringBuilder();
            m_StringBuilder.Append("select * from xs_orders where ");
            // Both dates are extended to whole days, so documents on the first and last day are
            // included.
            m_StringBuilder.Append("dtime >= '" + dateHtrq1.Value.ToString("yyyy-MM-dd") + " 00:00:00' and dtime<='" + dateHtrq2.Value.ToString("yyyy-MM-dd") + " 23:59:59' ");
            //客户
            if (textKhmc.Text.Trim() != "")
            {
                // Spaces become wildcards, so "ab cd" matches khmc values containing ab followed
                // later by cd; the unchanged text is also compared exactly with khbh.
                tmpStr = "%" + textKhmc.Text.Trim().Replace("'", "''").Replace(' ', '%') + "%";
                m_StringBuilder.Append("and (khbh='" + textKhmc.Text.Trim().Replace("'", "''") + "' or khmc like '" + tmpStr + "') ");
            }
            //选择类型
            tmpStr = "";
            if (check生产单.Checked)
            {
                tmpStr += "'生产单',";
            }
            if (check维修单.Checked)
            {
                tmpStr += "'维修单',";
            }
            if (check发货单.Checked)
            {
                tmpStr += "'发货单',";
            }
            if (check退货单.Checked)
            {
                tmpStr += "'退货单',";
            }
            if (tmpStr != "")
            {
                // Remove drops the trailing comma; when no box is checked no type condition is
                // added, and all document types are listed.
                m_StringBuilder.Append("and jllx in (" + tmpStr.Remove(tmpStr.Length - 1) + ") ");
            }
            //业务员
            if (combYgxm.SelectedIndex >= 0)
            {
                // Matches documents where the chosen employee appears in either ygxm or xdxm.
                m_StringBuilder.Append("and (ygxm='" + combYgxm.SelectedValue.ToString().Replace("'", "''") + "' or xdxm='" + combYgxm.SelectedValue.ToString().Replace("'", "''") + "') ");
            }
            m_StringBuilder.Append("order by dtime");
            // The current main view is cleared before the view built from this query is added and
            // registered.
            App.m_MainForm.ClearAllControls();
            ViewInfo viewInfo = new ViewInfo("XsOrder", m_StringBuilder.ToString());
            App.m_MainForm.AddMainControl(viewInfo);
            App.m_MainForm.AddViewInfo(viewInfo);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
    }
}
