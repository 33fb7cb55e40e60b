/*
 * Edits one employee row in oa_employ: an empty number opens the form for a new entry, while a
 * non-empty number loads that row and later saves it back with an update. Load binds the
 * permission list from oa_sys and, when a number was passed, copies it into textYgbh.Tag and fills
 * every field from the row. btnOk_Click checks that Tag to choose between update and insert,
 * builds one SQL statement as text with quotes doubled by SqlText, runs it, and on success closes
 * with OK and refreshes the main window. An insert may be refused by a row-count check against
 * App.m_RegFlag, and GetNewYgbh supplies a number when none was given.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace RentaRa
{
    /// <summary>
    /// 员工信息窗口
    /// </summary>
    public partial class FrmEmployInfo : Form
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ygbh"></param>
        public FrmEmployInfo(string ygbh = "")
        {
            // InitializeComponent must run first so textYgbh exists; the number is set before Load
            // fires, and Load reads it to decide whether to fetch an existing row.
            InitializeComponent();
            textYgbh.Text = ygbh;
        }

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal, e.g.
            // O'Neil becomes O''Neil; null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmEmployInfo_Load(object sender, EventArgs e)
        {
            //获取账号权限信息
            string sqlstr = "select * from oa_sys where csbh like '2___'";
            // LIKE '2___' matches csbh values of exactly four characters starting with 2, since
            // each underscore stands for one character.
            DataSet ds = DataBase.GetDataSet(sqlstr, "oa_sys");

            // If the query returns null the combo stays unbound and empty, so a save writes zwqx
            // as an empty string.
            if (ds != null)
            {
                //设置账号权限下拉框的内容
                combZwqx.DataSource = ds.Tables["oa_sys"].DefaultView;
                combZwqx.DisplayMember = "csms";
                // Display and value are both csms, so SelectedValue is the shown text itself; that
                // text is what gets saved to zwqx and matched again when a row is loaded.
                combZwqx.ValueMember = "csms";
                // Binding selects the first row by itself; resetting to -1 leaves no permission
                // chosen until the user or a loaded row picks one.
                combZwqx.SelectedIndex = -1;
            }

            // An empty number means a new entry: Tag stays null and save inserts. Otherwise the
            // number is kept in Tag, and that non-null Tag is what makes save take the update
            // path.
            if (textYgbh.Text != "")
            {
                //记下旧的员工编号
                textYgbh.Tag = textYgbh.Text;

                sqlstr = "select * from oa_employ where ygbh='" + SqlText(textYgbh.Text) + "'";
                DataTable dt = DataBase.GetDataTable(sqlstr, "oa_employ");

                // When no row matches, the fields keep their designer defaults, but Tag is already
                // set, so saving still takes the update path.
                if (dt != null && dt.Rows.Count > 0)
                {
                    //员工基本信息
                    dateRzrq.Value = DateTime.Parse(dt.Rows[0]["rzrq"].ToString());
                    textYgxm.Text = dt.Rows[0]["ygxm"].ToString();
                    textSfid.Text = dt.Rows[0]["sfid"].ToString();

                    //性别
                    if (dt.Rows[0]["ygxb"].ToString() == "男")
                    {
                        // Any other stored value leaves the designer default, 男, checked.
                        radio男.Checked = true;
                    }
                    else if (dt.Rows[0]["ygxb"].ToString() == "女")
                    {
                        radio女.Checked = true;
                    }

                    //状态
                    combFlg.SelectedIndex = Convert.ToInt32(dt.Rows[0]["flg"]);

                    //工作部门
                    if (dt.Rows[0]["gzbm"].ToString() == "经理室")
                    {
                        // Each stored department text maps to its position in the designer list;
                        // text not in the list leaves the combo unselected, and save then asks for
                        // a department.
                        combGzbm.SelectedIndex = 0;
                    }
                    else if (dt.Rows[0]["gzbm"].ToString() == "财务部")
                    {
                        combGzbm.SelectedIndex = 1;
                    }
                    else if (dt.Rows[0]["gzbm"].ToString() == "采购部")
                    {
                        combGzbm.SelectedIndex = 2;
                    }
                    else if (dt.Rows[0]["gzbm"].ToString() == "库管部")
                    {
                        combGzbm.SelectedIndex = 3;
                    }
                    else if (dt.Rows[0]["gzbm"].ToString() == "销售部")
                    {
                        combGzbm.SelectedIndex = 4;
                    }
                    else if (dt.Rows[0]["gzbm"].ToString() == "技术部")
                    {
                        combGzbm.SelectedIndex = 5;
                    }
                    else if (dt.Rows[0]["gzbm"].ToString() == "生产部")
                    {
                        combGzbm.SelectedIndex = 6;
                    }

                    //工作权限
                    combZwqx.SelectedValue = dt.Rows[0]["zwqx"].ToString();

                    //专业学历
                    textZyxl.Text = dt.Rows[0]["zyxl"].ToString();

                    //其他联系信息
                    textMail.Text = dt.Rows[0]["mail"].ToString();
                    textTel.Text = dt.Rows[0]["tel"].ToString();
                    textMobl.Text = dt.Rows[0]["mobl"].ToString();
                    textBzxx.Text = dt.Rows[0]["bzxx"].ToString();
                }
            }
        }

        /// <summary>
        /// 生成新的员工编号
        /// </summary>
        /// <returns></returns>
        private string GetNewYgbh()
        {
            string ygbh = "";

            // All rows are read once, and each candidate number is then checked in memory with
            // DataTable.Select instead of one query per number.
            DataTable dt = DataBase.GetDataTable("select * from oa_employ order by ygbh", "oa_employ");

            if (dt != null)
            {
                // Tries 8000, 8001 … 8999 in order and stops at the first unused one; with 8000
                // and 8001 taken it returns 8002. If all thousand exist the loop ends without a
                // break and returns 8999; if the table could not be read it returns an empty
                // string.
                for (int i = 0; i <= 999; i++)
                {
                    ygbh = "8" + i.ToString("D3");

                    if (dt.Select("ygbh='" + ygbh + "'").Length == 0)
                    {
                        break;
                    }
                }
            }

            return ygbh;
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Trimming applies only to this check and the duplicate check; the name is saved
            // untrimmed.
            if (textYgxm.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入员工姓名", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //判断员工是否重复
            string sqlstr = "select count(*) from oa_employ where ygxm='"
                        + SqlText(textYgxm.Text.Trim()) + "' and ygbh<>'" + SqlText(textYgbh.Text) + "'";
            // ygbh<>… excludes the employee's own row, so re-saving an unchanged name is not a
            // duplicate; for a new entry with no number yet the comparison is against an empty
            // string.
            if (Convert.ToInt32(DataBase.ExecScalar(sqlstr)) > 0)
            {
                MessageBox.Show(this, "该员工已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The selected index itself is stored as flg, so the designer order 离职, 临时, 在职 gives
            // codes 0, 1, 2, and Load sets the index straight from that code.
            if (combFlg.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择员工状态", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (combGzbm.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择工作部门", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //////////////////////////////////////////////
            //修改已有员工信息
            System.Text.StringBuilder strSQL = new System.Text.StringBuilder();

            // Tag is set only in Load when a number was passed, so non-null means editing an
            // existing row.
            if (textYgbh.Tag != null)
            {
                //update表达式
                strSQL.Append("update oa_employ set ");
                strSQL.Append("ygxm='" + SqlText(textYgxm.Text) + "',");

                //性别
                if (radio男.Checked)
                {
                    strSQL.Append("ygxb='男',");
                }
                else
                {
                    strSQL.Append("ygxb='女',");
                }

                //工作部门
                if (combGzbm.SelectedIndex >= 0)
                {
                    // The department item text is stored as is.
                    strSQL.Append("gzbm='" + combGzbm.SelectedItem.ToString() + "',");
                }
                else
                {
                    strSQL.Append("gzbm='',");
                }

                //账号权限
                if (combZwqx.SelectedIndex >= 0)
                {
                    strSQL.Append("zwqx='" + SqlText(combZwqx.SelectedValue.ToString()) + "',");
                }
                else
                {
                    strSQL.Append("zwqx='',");
                }

                //联系ID
                strSQL.Append("sfid='" + SqlText(textSfid.Text) + "',");
                strSQL.Append("zyxl='" + SqlText(textZyxl.Text) + "',");
                strSQL.Append("mail='" + SqlText(textMail.Text) + "',");
                strSQL.Append("tel='" + SqlText(textTel.Text) + "',");
                strSQL.Append("mobl='" + SqlText(textMobl.Text) + "',");

                // The date is written as yyyy-MM-dd text; Load reads it back with DateTime.Parse.
                strSQL.Append("rzrq='" + dateRzrq.Value.ToString("yyyy-MM-dd") + "',");
                strSQL.Append("bzxx='" + SqlText(textBzxx.Text) + "',");
                // flg is the status index as text, e.g. '2' for 在职.
                strSQL.Append("flg='" + combFlg.SelectedIndex.ToString() + "' ");

                //where表达式
                strSQL.Append("where ygbh='" + SqlText(textYgbh.Text) + "'");
            }
            //////////////////////////////////////////////
            //添加新的员工信息
            else
            {
                //最多可注册用户
                if (App.m_RegFlag > 0)
                {
                    // A positive value is the row limit: with 20, a table already holding 20
                    // employees blocks the insert.
                    if (Convert.ToInt32(DataBase.ExecScalar("select count(*) from oa_employ")) >= App.m_RegFlag)
                    {
                        MessageBox.Show(this, "已达到注册用户数量", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                else if (App.m_RegFlag == 0)
                {
                    // Zero refuses every insert.
                    MessageBox.Show(this, "软件注册异常", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else
                {
                    // A negative value allows inserts only while the table has fewer than 10 rows.
                    if (Convert.ToInt32(DataBase.ExecScalar("select count(*) from oa_employ")) >= 10)
                    {
                        MessageBox.Show(this, "请先注册软件", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }

                //获取新的员工编号
                if (textYgbh.Text == "")
                {
                    // A number is generated only when the form was opened without one.
                    textYgbh.Text = GetNewYgbh();
                }

                //insert表达式
                strSQL.Append("insert into oa_employ(ygbh,ygxm,ygxb,gzbm,zwqx,sfid,zyxl,mail,tel,mobl,rzrq,dlmm,bzxx,flg) ");
                strSQL.Append("values(");
                strSQL.Append("'" + SqlText(textYgbh.Text) + "',");
                strSQL.Append("'" + SqlText(textYgxm.Text) + "',");

                //性别
                if (radio男.Checked)
                {
                    strSQL.Append("'男',");
                }
                else
                {
                    strSQL.Append("'女',");
                }

                //工作部门
                if (combGzbm.SelectedIndex >= 0)
                {
                    strSQL.Append("'" + combGzbm.SelectedItem.ToString() + "',");
                }
                else
                {
                    strSQL.Append("'',");
                }

                //账号权限
                if (combZwqx.SelectedIndex >= 0)
                {
                    strSQL.Append("'" + SqlText(combZwqx.SelectedValue.ToString()) + "',");
                }
                else
                {
                    strSQL.Append("'',");
                }

                //联系ID
                strSQL.Append("'" + SqlText(textSfid.Text) + "',");
                strSQL.Append("'" + SqlText(textZyxl.Text) + "',");
                strSQL.Append("'" + SqlText(textMail.Text) + "',");
                strSQL.Append("'" + SqlText(textTel.Text) + "',");
                strSQL.Append("'" + SqlText(textMobl.Text) + "',");

                strSQL.Append("'" + dateRzrq.Value.ToString("yyyy-MM-dd") + "',");
                // dlmm is inserted as an empty string.
                strSQL.Append("'" + "" + "',");
                strSQL.Append("'" + SqlText(textBzxx.Text) + "',");
                strSQL.Append("'" + combFlg.SelectedIndex.ToString() + "'");
                strSQL.Append(")");
            }

            //保存信息到数据库
            if (DataBase.ExecNonQuery(strSQL.ToString()))
            {
                // DialogResult is set before Close so the caller sees OK; the main view is
                // refreshed after the row has been written.
                this.DialogResult = DialogResult.OK;
                this.Close();

                //应用程序主窗口刷新
                App.m_MainForm.RefreshMainView();
            }
            else
            {
                // On failure the form stays open with its entries, and a generated number stays in
                // textYgbh, so a retry reuses it.
                MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything to the database.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
