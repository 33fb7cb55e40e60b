/*
 * Edits one attendance record in oa_kqdays through a dialog with two modes, chosen by the
 * constructor's time argument. With a timestamp, the load handler reads the row whose dtime equals
 * it and fills the controls, and OK rewrites that row. With an empty timestamp, the given employee
 * name is preselected and OK inserts a new row. The employee list is bound before either mode
 * selects a name, so the later SelectedValue assignments have items to match. A successful save
 * closes the dialog and asks the main form to refresh its view.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace RentaRa
{
    /// <summary>
    /// 考勤
    /// </summary>
    public partial class FrmKaoQin : Form
    {
        public FrmKaoQin(String time = "", String ygxm = "")
        {
            InitializeComponent();
            m_Time = time;
            m_Ygxm = ygxm;
        }

        /// <summary>
        /// dtime of the row being edited; empty means OK inserts a new record instead of updating.
        /// </summary>
        private String m_Time = "";
        /// <summary>
        /// Employee name to preselect when adding; not used when m_Time is set.
        /// </summary>
        private String m_Ygxm = "";

        private void FrmKaoQin_Load(object sender, EventArgs e)
        {
            //员工
            String tmpSql = "select * from oa_employ where flg in ('1','2') order by ygxm";
            DataSet ds = DataBase.GetDataSet(tmpSql, "oa_employ");
            if (ds != null)
            {
                combYgxm.DataSource = ds.Tables["oa_employ"].DefaultView;
                combYgxm.DisplayMember = "ygxm";
                combYgxm.ValueMember = "ygxm";
                // Clears the first item that binding selects automatically, so the SelectedIndex
                // check in btnOk_Click makes the user pick an employee unless a name is assigned
                // below.
                combYgxm.SelectedIndex = -1;
            }

            if (m_Time != "")
            {
                tmpSql = "select * from oa_kqdays where dtime='" + m_Time + "'";
                DataTable dataTable = DataBase.GetDataTable(tmpSql, "oa_kqdays");
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    combYgxm.SelectedValue = dataTable.Rows[0]["ygxm"].ToString();
                    // flg holds the index of the attendance type in combKqlx, so the order of that
                    // list's items defines the stored codes; reordering the items would change the
                    // meaning of existing rows.
                    combKqlx.SelectedIndex = Convert.ToInt32(dataTable.Rows[0]["flg"]);
                    dateHtrq1.Value = DateTime.Parse(dataTable.Rows[0]["ksrq"].ToString());
                    dateHtrq2.Value = DateTime.Parse(dataTable.Rows[0]["jsrq"].ToString());
                    textHour.Text = dataTable.Rows[0]["hours"].ToString();
                    textKqxx.Text = dataTable.Rows[0]["kqxx"].ToString();
                }
            }
            else
            {
                combYgxm.SelectedValue = m_Ygxm;
            }
        }

        private void textHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            //屏蔽非法按键
            e.Handled = e.KeyChar < '0' || e.KeyChar > '8';
            // Together with MaxLength 1, this keeps the box to a single digit from 0 to 8;
            // backspace is let through so the digit can be deleted and retyped.
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (combYgxm.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择员工姓名", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (combKqlx.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择考勤类型", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (dateHtrq1.Value.Date > dateHtrq2.Value.Date)
            {
                MessageBox.Show(this, "考勤日期输入错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Backspace can leave the box empty, so the text is checked again before it is used in
            // the SQL.
            if (textHour.Text == "")
            {
                MessageBox.Show(this, "请输入小时数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int hours;
            // Rechecks the range that the key filter enforces, because the value is written into
            // the statement unquoted.
            if (!int.TryParse(textHour.Text, out hours) || hours > 8)
            {
                MessageBox.Show(this, "小时数输入错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //数据库操作
            StringBuilder m_StringBuilder = new StringBuilder();
            if (m_Time != "")
            {
                m_StringBuilder.Append("update oa_kqdays set ");
                m_StringBuilder.Append("ygxm='" + this.combYgxm.SelectedValue.ToString().Replace("'", "''") + "',");
                m_StringBuilder.Append("ksrq='" + this.dateHtrq1.Value.ToString("yyyy-MM-dd") + "',");
                m_StringBuilder.Append("jsrq='" + this.dateHtrq2.Value.ToString("yyyy-MM-dd") + "',");
                // With 0 hours, both end days count as whole days: a range covering three calendar
                // days stores days=3. With any other hour count it stores days=2 and the hours
                // column, so one of the days is represented by hours instead.
                if (textHour.Text == "0")
                {
                    m_StringBuilder.Append("days=" + (dateHtrq2.Value.Date.Subtract(dateHtrq1.Value.Date).Days + 1) + ",");
                }
                else
                {
                    m_StringBuilder.Append("days=" + dateHtrq2.Value.Date.Subtract(dateHtrq1.Value.Date).Days + ",");
                }
                m_StringBuilder.Append("hours=" + textHour.Text + ",");
                m_StringBuilder.Append("kqxx='" + textKqxx.Text.Replace("'", "''") + "',");
                // dtime is rewritten with the current time, so after this update the row can no
                // longer be found by the old m_Time value.
                m_StringBuilder.Append("dtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',");
                m_StringBuilder.Append("flg='" + this.combKqlx.SelectedIndex + "' ");
                m_StringBuilder.Append("where dtime='" + m_Time + "'");
            }
            else
            {
                m_StringBuilder.Append("insert into oa_kqdays(ygxm,ksrq,jsrq,days,hours,kqxx,dtime,flg) ");
                m_StringBuilder.Append("values(");
                m_StringBuilder.Append("'" + this.combYgxm.SelectedValue.ToString().Replace("'", "''") + "',");
                m_StringBuilder.Append("'" + this.dateHtrq1.Value.ToString("yyyy-MM-dd") + "',");
                m_StringBuilder.Append("'" + this.dateHtrq2.Value.ToString("yyyy-MM-dd") + "',");
                if (textHour.Text == "0")
                {
                    m_StringBuilder.Append((dateHtrq2.Value.Date.Subtract(dateHtrq1.Value.Date).Days + 1) + ",");
                }
                else
                {
                    m_StringBuilder.Append(dateHtrq2.Value.Date.Subtract(dateHtrq1.Value.Date).Days + ",");
                }
                m_StringBuilder.Append(textHour.Text + ",");
                m_StringBuilder.Append("'" + textKqxx.Text.Replace("'", "''") + "',");
                m_StringBuilder.Append("'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',");
                m_StringBuilder.Append("'" + this.combKqlx.SelectedIndex + "'");
                m_StringBuilder.Append(")");
            }
            // On success the dialog closes before the main form refreshes; on failure it stays
            // open with the entered values kept.
            if (DataBase.ExecNonQuery(m_StringBuilder.ToString()))
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
                App.m_MainForm.RefreshMainView();
            }
            else
            {
                MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
    }
}
