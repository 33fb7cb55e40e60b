/*
 * Builds a filtered query over kf_ordersmx from the dialog's fields and hands it to the main form
 * as a new view. On load, the employee combo box is filled from oa_employ and left with no
 * selection. On OK, each non-empty text field, any ticked record types, the date range and a
 * chosen employee each add an AND clause to a base query that excludes flg '0'. The main form's
 * controls are then cleared, the view is added, and the dialog closes with OK. Cancel closes
 * without touching the main form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace RentaRa
{
    public partial class FrmSearchKfOrderMx : Form
    {
        public FrmSearchKfOrderMx()
        {
            InitializeComponent();
        }

        private void FrmSearchKfOrderMx_Load(object sender, EventArgs e)
        {
            string strSql = "select * from oa_employ order by ygxm";
            DataSet dsemp = DataBase.GetDataSet(strSql, "oa_employ");
            if (dsemp != null)
            {
                combYgxm.DataSource = dsemp.Tables["oa_employ"].DefaultView;
                combYgxm.DisplayMember = "ygxm";
                combYgxm.ValueMember = "ygxm";
                // With no selection, the employee filter is skipped unless the user picks a name;
                // ValueMember ygxm makes SelectedValue the name itself.
                combYgxm.SelectedIndex = -1;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string strTemp = "";
            StringBuilder sbSql = new StringBuilder();

            sbSql.Append("select * from kf_ordersmx where flg<>'0' ");
            if (textKhmc.Text.Trim() != "")
            {
                // Spaces become % wildcards, so "ab cd" gives '%ab%cd%'; single quotes are doubled
                // so the text stays inside the SQL literal.
                strTemp = "%" + textKhmc.Text.Trim().Replace("'", "''").Replace(" ", "%") + "%";
                // The trimmed text must equal the code exactly, while the wildcard form matches
                // anywhere in the name.
                sbSql.Append("and (khbh='" + textKhmc.Text.Trim().Replace("'", "''") + "' or khmc like '" + strTemp + "') ");
            }

            if (textGdxx.Text.Trim() != "")
            {
                strTemp = "%" + textGdxx.Text.Trim().Replace("'", "''").Replace(" ", "%") + "%";
                sbSql.Append("and (gdbh='" + textGdxx.Text.Trim().Replace("'", "''") + "' or gdmc like '" + strTemp + "' or gdxh like '" + strTemp + "' or gdxx like '" + strTemp + "') ");
            }

            // Reset so the record-type list starts empty after the text filters reused this
            // variable.
            strTemp = "";
            if (check采购入库.Checked)
            {
                strTemp += "'采购入库',";
            }
            if (check采购退货.Checked)
            {
                strTemp += "'采购退货',";
            }
            if (check库房领料.Checked)
            {
                strTemp += "'库房领料',";
            }
            if (check库房退料.Checked)
            {
                strTemp += "'库房退料',";
            }
            if (check日常入库.Checked)
            {
                strTemp += "'日常入库',";
            }
            if (check日常出库.Checked)
            {
                strTemp += "'日常出库',";
            }
            if (check调账入库.Checked)
            {
                strTemp += "'调账入库',";
            }
            if (check调账出库.Checked)
            {
                strTemp += "'调账出库',";
            }
            if (check报废出库.Checked)
            {
                strTemp += "'报废出库',";
            }
          
            if (strTemp != "")
            {
                // The trailing comma is removed, so two ticked boxes give "'采购入库','采购退货'"; with no
                // box ticked, no type filter is added.
                sbSql.Append("and jllx in (" + strTemp.Remove(strTemp.Length - 1) + ") ");
            }

            // Both dates are always applied, covering whole days from the start of the first date
            // to the last second of the second; if the first date is later, no rows match.
            sbSql.Append("and dtime >= '" + dateHtrq1.Value.ToString("yyyy-MM-dd") + " 00:00:00' and dtime<='" + dateHtrq2.Value.ToString("yyyy-MM-dd") + " 23:59:59' ");

            if (combYgxm.SelectedIndex >= 0)
            {
                sbSql.Append("and xdxm='" + combYgxm.SelectedValue.ToString().Replace("'", "''") + "' ");
            }
            sbSql.Append("order by dtime");

            // The main form is cleared before the new view is added and registered.
            App.m_MainForm.ClearAllControls();
            ViewInfo viewInfo = new ViewInfo("KfOrderMx", sbSql.ToString());
            App.m_MainForm.AddMainControl(viewInfo);
            App.m_MainForm.AddViewInfo(viewInfo);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

    }
}
