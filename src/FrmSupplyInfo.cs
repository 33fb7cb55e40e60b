/*
 * An edit dialog for one kf_supply row, keyed by the supplier code passed to the constructor. On
 * Load it fills the province list from ComLib.Zones and the buyer list from oa_employ, then copies
 * the row's values into the controls. Province, city and status are stored as list indexes, not as
 * text. Choosing a province reloads the city list, so the province has to be set before the city.
 * OK writes every field back with one parameterized update, closes with DialogResult.OK and asks
 * the main form to reload its list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RentaRa
{
    /// <summary>
    /// 供应商信息：显示并修改一个 kf_supply 行，省份和城市按 ComLib 的序号保存
    /// </summary>
    public class FrmSupplyInfo : Form
    {
        /// <summary>
        /// The supplier code, used both to load the row and as the update's WHERE key. Its text box
        /// is read-only.
        /// </summary>
        private string m_Khbh;
        private TextBox textKhbh;
        private TextBox textKhmc;
        private TextBox textLxr;
        private TextBox textTel;
        private TextBox textMobl;
        private TextBox textFax;
        private TextBox textQq;
        private TextBox textMail;
        private TextBox textKhdz;
        private ComboBox combZone;
        private ComboBox combCity;
        private ComboBox combYgxm;
        private ComboBox combFlg;
        private TextBox textBzxx;
        private Button btnOk;
        private Button btnCancel;

        /// <summary>
        /// The labels, controls and names arrays are parallel, and each row is 30 pixels lower than
        /// the last. Indexes 1, 8 and 13 (name, address, notes) are 330 wide. The names matter
        /// because Load finds the text boxes by name.
        /// </summary>
        private void InitializeComponent()
        {
            this.textKhbh = new System.Windows.Forms.TextBox();
            this.textKhmc = new System.Windows.Forms.TextBox();
            this.textLxr = new System.Windows.Forms.TextBox();
            this.textTel = new System.Windows.Forms.TextBox();
            this.textMobl = new System.Windows.Forms.TextBox();
            this.textFax = new System.Windows.Forms.TextBox();
            this.textQq = new System.Windows.Forms.TextBox();
            this.textMail = new System.Windows.Forms.TextBox();
            this.textKhdz = new System.Windows.Forms.TextBox();
            this.combZone = new System.Windows.Forms.ComboBox();
            this.combCity = new System.Windows.Forms.ComboBox();
            this.combYgxm = new System.Windows.Forms.ComboBox();
            this.combFlg = new System.Windows.Forms.ComboBox();
            this.textBzxx = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            string[] labels = { "供应商编号：", "供应商名称：", "联系人：", "电话：", "手机：", "传真：", "QQ：", "电子邮箱：", "地址：", "省份：", "城市：", "采购员：", "状态：", "备注信息：" };
            Control[] boxes = { this.textKhbh, this.textKhmc, this.textLxr, this.textTel, this.textMobl, this.textFax, this.textQq, this.textMail, this.textKhdz, this.combZone, this.combCity, this.combYgxm, this.combFlg, this.textBzxx };
            string[] names = { "textKhbh", "textKhmc", "textLxr", "textTel", "textMobl", "textFax", "textQq", "textMail", "textKhdz", "combZone", "combCity", "combYgxm", "combFlg", "textBzxx" };
            for (int i = 0; i < boxes.Length; i++)
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Location = new System.Drawing.Point(20, 23 + i * 30);
                label.Text = labels[i];
                this.Controls.Add(label);
                boxes[i].Location = new System.Drawing.Point(110, 20 + i * 30);
                boxes[i].Name = names[i];
                boxes[i].Size = new System.Drawing.Size(i == 1 || i == 8 || i == 13 ? 330 : 180, 21);
                this.Controls.Add(boxes[i]);
            }
            this.textKhbh.ReadOnly = true;
            this.combZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combZone.SelectedIndexChanged += new System.EventHandler(this.combZone_SelectedIndexChanged);
            this.combCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combYgxm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combFlg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combFlg.Items.AddRange(new object[] { "停用", "警示", "正常" });
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(120, 445);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(300, 445);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmSupplyInfo
            // 
            this.ClientSize = new System.Drawing.Size(470, 485);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmSupplyInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "供应商信息";
            this.Load += new System.EventHandler(this.FrmSupplyInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FrmSupplyInfo(string khbh)
        {
            InitializeComponent();
            m_Khbh = khbh;
        }

        private void FrmSupplyInfo_Load(object sender, EventArgs e)
        {
            // Binding can select a first province. Clearing it leaves nothing chosen until the
            // row's value is applied.
            combZone.DataSource = ComLib.Zones;
            combZone.SelectedIndex = -1;
            DataTable dt = DataBase.GetDataTable("select * from oa_employ order by ygxm", "oa_employ");
            // If the query fails, the buyer list stays empty.
            if (dt != null)
            {
                combYgxm.DataSource = dt.DefaultView;
                combYgxm.DisplayMember = "ygxm";
                // ygxm is both the shown text and the value, so the SelectedValue assignment below
                // matches by name.
                combYgxm.ValueMember = "ygxm";
                combYgxm.SelectedIndex = -1;
            }
            dt = DataBase.GetDataTable("select * from kf_supply where khbh=@khbh", "kf_supply", new SqlParameter("khbh", m_Khbh));
            // When no row is found, the form stays blank.
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                foreach (string column in new string[] { "khbh", "khmc", "lxr", "tel", "mobl", "fax", "qq", "mail", "khdz", "bzxx" })
                {
                    // Builds each control name from its column. For example, "khmc" becomes "text"
                    // + "K" + "hmc" = "textKhmc". Each text box must follow this pattern.
                    Controls["text" + char.ToUpper(column[0]) + column.Substring(1)].Text = row[column].ToString();
                }
                int index;
                // The province is set first, because its change handler reloads and clears the
                // cities. The city is applied only after that. A missing or non-numeric zone skips
                // the city as well.
                if (int.TryParse(row["zone"].ToString(), out index))
                {
                    combZone.SelectedIndex = index;
                    if (int.TryParse(row["city"].ToString(), out index))
                    {
                        combCity.SelectedIndex = index;
                    }
                }
                combYgxm.SelectedValue = row["ygxm"].ToString();
                // The index follows the item order 停用=0, 警示=1, 正常=2.
                if (int.TryParse(row["flg"].ToString(), out index))
                {
                    combFlg.SelectedIndex = index;
                }
            }
        }

        private void combZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no province chosen, the city list becomes empty.
            combCity.DataSource = combZone.SelectedIndex >= 0 ? ComLib.GetCitysInfo(combZone.SelectedIndex) : new string[0];
            combCity.SelectedIndex = -1;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The supplier name is the only required field.
            if (textKhmc.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入供应商名称", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ArrayList sqls = new ArrayList();
            sqls.Add("update kf_supply set khmc=@khmc,lxr=@lxr,tel=@tel,mobl=@mobl,fax=@fax,qq=@qq,mail=@mail,khdz=@khdz,zone=@zone,city=@city,ygxm=@ygxm,flg=@flg,bzxx=@bzxx where khbh=@khbh");
            List<SqlParameter[]> pars = new List<SqlParameter[]>();
            // Unselected lists are saved as empty strings, except status, which defaults to "2"
            // (正常). Every text value is trimmed except the notes (bzxx), which are saved as typed.
            pars.Add(new SqlParameter[] {
                new SqlParameter("khmc", textKhmc.Text.Trim()), new SqlParameter("lxr", textLxr.Text.Trim()),
                new SqlParameter("tel", textTel.Text.Trim()), new SqlParameter("mobl", textMobl.Text.Trim()),
                new SqlParameter("fax", textFax.Text.Trim()), new SqlParameter("qq", textQq.Text.Trim()),
                new SqlParameter("mail", textMail.Text.Trim()), new SqlParameter("khdz", textKhdz.Text.Trim()),
                new SqlParameter("zone", combZone.SelectedIndex >= 0 ? combZone.SelectedIndex.ToString() : ""),
                new SqlParameter("city", combCity.SelectedIndex >= 0 ? combCity.SelectedIndex.ToString() : ""),
                new SqlParameter("ygxm", combYgxm.SelectedIndex >= 0 ? combYgxm.SelectedValue.ToString() : ""),
                new SqlParameter("flg", combFlg.SelectedIndex >= 0 ? combFlg.SelectedIndex.ToString() : "2"),
                new SqlParameter("bzxx", textBzxx.Text), new SqlParameter("khbh", m_Khbh) });
            // TranExecNonQuery takes parallel lists of statements and parameter arrays, here one
            // of each. On failure the dialog stays open with the input kept.
            if (!DataBase.TranExecNonQuery(sqls, pars))
            {
                MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
            // Reloads the main window's current list so the edit shows there.
            App.m_MainForm.RefreshMainView();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
