/*
 * Turns the dialog's inputs into a SQL query over kf_sales and shows the result on the main form
 * as a "BuyPact" view. On load, the employee combo is filled from oa_employ only when
 * App.m_Authority contains "k" or "j"; otherwise it is hidden, and btnOk_Click reads that hidden
 * state to limit results to the current user. Ticking check未完成的合同 disables the other filters, and
 * the query then ignores them, keeping only flg '1' or '2' plus the employee condition.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace RentaRa
{
    public partial class FrmSearchBuyPact : Form
    {
        public FrmSearchBuyPact()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载员工名下拉列表
        /// </summary>
        private void FrmSearchBuyPact_Load(object sender, EventArgs e)
        {
            // The Visible state chosen in this branch is what btnOk_Click later checks to decide
            // how the employee clause is built.
            if (App.m_Authority.Contains("k") ||
                App.m_Authority.Contains("j"))
            {
                string strExec = "select * from oa_employ order by ygxm";

                DataSet ds = DataBase.GetDataSet(strExec, "oa_employ");

                if (ds != null)
                {
                    combYgxm.DataSource = ds.Tables["oa_employ"].DefaultView;
                    // ygxm serves as both display and value, so SelectedValue is the name itself;
                    // index -1 leaves nothing chosen, so by default no employee filter applies.
                    combYgxm.DisplayMember = "ygxm";
                    combYgxm.ValueMember = "ygxm";
                    combYgxm.SelectedIndex = -1;
                }
            }
            //没权限查看其他员工的录入的合同
            else
            {
                lablYgxm.Visible = false;
                combYgxm.Visible = false;
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string strTemp = "";
            StringBuilder strExec = new StringBuilder();

            // When checked, the name, info, type and date filters are skipped entirely, even if
            // they were filled in before the box was ticked.
            if (check未完成的合同.Checked)
            {
                strExec.Append("select * from kf_sales where flg in ('1','2') ");
            }
            else
            {
                strExec.Append("select * from kf_sales where flg<>'0' ");

                //客户名称
                if (textKhmc.Text.Trim() != "")
                {
                    // Quotes are doubled for the SQL literal and spaces become wildcards, so "ab
                    // cd" becomes "%ab%cd%" and matches ab followed later by cd; the exact khbh
                    // match uses the text without the wildcards.
                    strTemp = "%" + textKhmc.Text.Trim().Replace("'", "''").Replace(" ", "%") + "%";
                    strExec.Append("and (khbh='" + textKhmc.Text.Trim().Replace("'", "''") + "' or khmc like '" + strTemp + "') ");
                }
                //合同信息
                if (textHtxx.Text.Trim() != "")
                {
                    strTemp = "%" + textHtxx.Text.Trim().Replace("'", "''").Replace(" ", "%") + "%";
                    strExec.Append("and (htbh='" + textHtxx.Text.Trim().Replace("'", "''") + "' or shr like '" + strTemp + "' or lxdh like '" + strTemp +
                                    "' or jhdd like '" + strTemp + "' or bzxx like '" + strTemp + "') ");
                }

                //合同类型
                strTemp = "";
                // Each ticked type adds a quoted item and a comma: both ticked gives "'采购','退货',",
                // and Remove drops the final comma; neither ticked adds no htlx clause, so every
                // type matches.
                if (check采购.Checked)
                { strTemp = strTemp + "'采购',"; }
                if (check退货.Checked)
                { strTemp = strTemp + "'退货',"; }
                if (strTemp != "")
                {
                    strExec.Append("and htlx in (" + strTemp.Remove(strTemp.Length - 1) + ") ");
                }

                //合同日期
                strExec.Append("and htrq >= '" + dateHtrq1.Value.ToString("yyyy-MM-dd") + "' and htrq<='" +
                    dateHtrq2.Value.ToString("yyyy-MM-dd") + "' ");
            }

            //员工姓名
            if (combYgxm.Visible)
            {
                // With no employee selected, contracts from every employee are returned.
                if (combYgxm.SelectedIndex >= 0)
                    strExec.Append("and ygxm='" + combYgxm.SelectedValue.ToString().Replace("'", "''") + "' ");
            }
            else
                strExec.Append("and ygxm='" + App.m_UserName.Replace("'", "''") + "' ");

            // The order clause has to follow every where condition, so it is appended last.
            strExec.Append("order by htrq");

            // The main form is cleared before the new view is added and registered.
            App.m_MainForm.ClearAllControls();
            ViewInfo vInfo = new ViewInfo("BuyPact", strExec.ToString());
            App.m_MainForm.AddMainControl(vInfo);
            App.m_MainForm.AddViewInfo(vInfo);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 是否显示未完成的合同
        /// </summary>
        private void check未完成的合同_CheckedChanged(object sender, EventArgs e)
        {
            if (check未完成的合同.Checked)
            {
                textKhmc.Enabled = false;
                textHtxx.Enabled = false;
                dateHtrq1.Enabled = false;
                dateHtrq2.Enabled = false;
                // Types are unticked as well as disabled; unchecking later re-enables them but
                // leaves them unticked.
                check采购.Checked = false;
                check退货.Checked = false;
                check采购.Enabled = false;
                check退货.Enabled = false;
            }
            else
            {
                textKhmc.Enabled = true;
                textHtxx.Enabled = true;
                dateHtrq1.Enabled = true;
                dateHtrq2.Enabled = true;
                check采购.Enabled = true;
                check退货.Enabled = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
