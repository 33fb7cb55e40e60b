/*
 * Builds a search dialog for sales contracts awaiting settlement and, on OK, replaces the main
 * form's view with those contracts or their detail rows. The load handler fills the employee combo
 * from oa_employ. The OK handler assembles a filter over xs_sales from the customer text, the
 * ticked contract types, the date range and the employee. It then keeps only the rows that pass
 * the shipping and payment test and collects their htbh values. A second query selects those
 * values from xs_sales or xs_salesmx and is passed to the main form as a ViewInfo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace RentaRa
{
    public partial class FrmCwSearchSalePact : Form
    {
        public FrmCwSearchSalePact()
        {
            InitializeComponent();
        }

        private void FrmCwSearchSalePact_Load(object sender, EventArgs e)
        {
            string sql = "select * from oa_employ order by ygxm";
            DataSet ds = DataBase.GetDataSet(sql, "oa_employ");
            if (ds != null)
            {
                combYgxm.DataSource = ds.Tables["oa_employ"].DefaultView;
                combYgxm.DisplayMember = "ygxm";
                combYgxm.ValueMember = "ygxm";
                // A SelectedIndex of -1 leaves no employee chosen, so btnOk_Click adds no ygxm
                // filter until the user picks one.
                combYgxm.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// 判断合同是否已经发货
        /// </summary>
        /// <param name="htbh"></param>
        /// <returns></returns>
        private bool IsSendGoods(string htbh)
        {
            // Counts xs_orders rows of type 发货单 or 退货单 for the contract, so a single such row
            // makes it count as shipped. Quotes in htbh are doubled to keep the value inside the
            // literal.
            string sql = string.Format("select count(*) from xs_orders where htbh='{0}' and jllx in ('发货单','退货单')", htbh.Replace("'", "''"));
            if (Convert.ToInt32(DataBase.ExecScalar(sql)) > 0)
            {
                return true;
            }
            return false;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string str = "";
            StringBuilder sb = new StringBuilder();
            // Only open contracts (ends is NULL) with flg 2 or 3 are candidates. Each later clause
            // starts with "and" and ends with a space, so any combination of them can be appended.
            sb.Append("select * from xs_sales where ends is NULL and flg in ('2','3') ");//已审核，或发货中
            //客户
            if (textKhmc.Text.Trim() != "")
            {
                // Spaces become % wildcards, so "ab cd" gives %ab%cd% and matches names that
                // contain those parts in that order. The same trimmed text is also tried as an
                // exact khbh.
                str = "%" + textKhmc.Text.Trim().Replace("'", "''").Replace(" ", "%") + "%";
                sb.Append(string.Format("and (khbh='{0}' or khmc like '{1}') ", textKhmc.Text.Trim().Replace("'", "''"), str));
            }
            //合同类型
            str = "";
            if (check销售.Checked)
            {
                str += "'销售',";
            }
            if (check试用.Checked)
            {
                str += "'试用',";
            }
            if (check换货.Checked)
            {
                str += "'换货',";
            }
            if (check改装.Checked)
            {
                str += "'改装',";
            }
            if (check维修.Checked)
            {
                str += "'维修',";
            }
            if (check退货.Checked)
            {
                str += "'退货',";
            }
            if (str != "")
            {
                // Each ticked type adds a quoted value and a trailing comma, and Remove strips the
                // last comma. With 销售 and 退货 ticked this gives htlx in ('销售','退货'). With none
                // ticked, no type filter is added.
                sb.Append("and htlx in (" + str.Remove(str.Length - 1) + ") ");
            }
            //合同日期
            sb.Append(string.Format("and htrq >= '{0}' and htrq<='{1}' ", dateHtrq1.Value.ToString("yyyy-MM-dd"), dateHtrq2.Value.ToString("yyyy-MM-dd")));
            //员工
            if (combYgxm.SelectedIndex >= 0)
            {
                // SelectedValue is the ygxm column because the load handler set ValueMember to it.
                sb.Append(string.Format("and ygxm='{0}' ", combYgxm.SelectedValue.ToString().Replace("'", "''")));
            }

            #region 待结算要求
            str = "";   //待结算合同
            // Each returned row then costs one App.CountHjje call and one IsSendGoods query.
            DataTable dt = DataBase.GetDataTable(sb.ToString(), "xs_sales");
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    double htzje = Convert.ToDouble(row["htje"].ToString());        //合同总价  
                    // A contract is kept only if it has shipped. If htje is above 0, it must also
                    // be under-paid. With htje 1000, skzje 600 keeps it and skzje 1000 drops
                    // it. Contracts with htje at or below 0 are kept unless htlx is 改装 or 维修.
                    double skzje = App.CountHjje(row["htbh"].ToString(), 1);        //收款总价
                    //判断是否已发货
                    if (IsSendGoods(row["htbh"].ToString()))
                    {
                        //合同总价大于0的
                        if (htzje > 0)
                        {
                            //收款总价大于或等于合同总价，不算在待结算范围内
                            if (skzje >= htzje)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            //零元的改装或维修合同不算在待结算范围内
                            if (row["htlx"].ToString() == "改装" || row["htlx"].ToString() == "维修")
                            {
                                continue;
                            }
                        }
                        // Rows that pass are gathered as a quoted, comma-terminated list of htbh
                        // values for the in clause below.
                        str += string.Format("'{0}',", row["htbh"].ToString().Replace("'", "''"));
                    }
                }
            }

            sb.Clear();
            if (str != "")
            {
                if (check显示合同明细.Checked)
                {
                    sb.Append(string.Format("select * from xs_salesmx where htbh in ({0}) order by htrq", str.Remove(str.Length - 1)));
                }
                else
                {
                    sb.Append(string.Format("select * from xs_sales where htbh in ({0}) order by htrq", str.Remove(str.Length - 1)));
                }
            }
            else
            {
                if (check显示合同明细.Checked)
                {
                    // When no contract qualifies, in ('') keeps the query valid, so the view is
                    // still built.
                    sb.Append("select * from xs_salesmx where htbh in ('')");
                }
                else
                {
                    sb.Append("select * from xs_sales where htbh in ('')");
                }
            }

            // The main form's current controls are cleared before the new view is added.
            App.m_MainForm.ClearAllControls();
            #region 默认全部数据
            ViewInfo view;
            if (check显示合同明细.Checked)
            {
                // The view name follows the same checkbox as the query, so SalePactMx gets the
                // xs_salesmx query and SalePact gets the xs_sales query.
                view = new ViewInfo("SalePactMx", sb.ToString());
                App.m_MainForm.AddMainControl(view);
                App.m_MainForm.AddViewInfo(view);
            }
            else
            {
                view = new ViewInfo("SalePact", sb.ToString());
                App.m_MainForm.AddMainControl(view);
                App.m_MainForm.AddViewInfo(view);                
            }
            #endregion

            // Setting DialogResult to OK tells a ShowDialog caller that a new view was built.
            DialogResult = DialogResult.OK;
            Close();
            #endregion
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
