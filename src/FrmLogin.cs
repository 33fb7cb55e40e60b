/*
 * Checks an employee's name and password against oa_employ. On success it stores the user id,
 * name, password, authority string and login time in App's static fields and closes with OK. The
 * constructor copies the connection settings from the configuration file into App first, so they
 * are in place before the first query. Enter triggers login and Esc closes with Cancel.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RentaRa
{
    /// <summary>
    /// 用户登录
    /// </summary>
    public class FrmLogin : Form
    {
        private Label label1;
        private Label label2;
        private TextBox textYgxm;
        private TextBox textDlmm;
        private Button btnOk;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textYgxm = new System.Windows.Forms.TextBox();
            this.textDlmm = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 33);
            this.label1.Name = "label1";
            this.label1.Text = "员工姓名：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 68);
            this.label2.Name = "label2";
            this.label2.Text = "登录密码：";
            // 
            // textYgxm
            // 
            this.textYgxm.Location = new System.Drawing.Point(110, 30);
            this.textYgxm.Name = "textYgxm";
            this.textYgxm.Size = new System.Drawing.Size(160, 21);
            this.textYgxm.TabIndex = 0;
            // 
            // textDlmm
            // 
            this.textDlmm.Location = new System.Drawing.Point(110, 65);
            this.textDlmm.Name = "textDlmm";
            this.textDlmm.PasswordChar = '*';
            this.textDlmm.Size = new System.Drawing.Size(160, 21);
            this.textDlmm.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(110, 105);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "登录";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(195, 105);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(310, 150);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textYgxm);
            this.Controls.Add(this.textDlmm);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "用户登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FrmLogin()
        {
            InitializeComponent();
            // 数据库连接参数来自程序的配置文件
            App.m_Server = ConfigurationManager.AppSettings["Server"];
            App.m_DataBase = ConfigurationManager.AppSettings["DataBase"];
            App.m_DataUser = ConfigurationManager.AppSettings["DataUser"];
            App.m_DataPawd = ConfigurationManager.AppSettings["DataPawd"];
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the name is trimmed; the password must match dlmm exactly. If several employees
            // share a name, only the first row is checked.
            DataTable dt = DataBase.GetDataTable("select * from oa_employ where ygxm=@ygxm", "oa_employ", new SqlParameter("ygxm", textYgxm.Text.Trim()));
            if (dt == null)
            {
                MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // An unknown name and a wrong password give the same message.
            if (dt.Rows.Count == 0 || dt.Rows[0]["dlmm"].ToString() != textDlmm.Text)
            {
                MessageBox.Show(this, "员工姓名或登录密码错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DataRow row = dt.Rows[0];
            // flg '0' marks an employee who has left, who is refused even with the right password.
            if (row["flg"].ToString() == "0")
            {
                MessageBox.Show(this, "该员工已离职，不能登录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            App.m_UserId = row["ygbh"].ToString();
            App.m_UserName = row["ygxm"].ToString();
            App.m_PassWord = row["dlmm"].ToString();
            // 权限是员工职务（zwqx）对应的 2___ 参数的 cssz
            App.m_Authority = "";
            // LIKE '2___' matches '2' followed by exactly three characters, so 2001 matches and
            // 20001 does not. The matching row whose csms equals the employee's zwqx supplies
            // cssz; if none matches, authority stays empty.
            DataTable role = DataBase.GetDataTable("select cssz from oa_sys where csbh like '2___' and csms=@csms", "oa_sys", new SqlParameter("csms", row["zwqx"].ToString()));
            if (role != null && role.Rows.Count > 0)
            {
                App.m_Authority = role.Rows[0]["cssz"].ToString();
            }
            App.m_LoginTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
