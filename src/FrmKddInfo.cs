/*
 * Creates or displays one express-shipment record. The Load handler binds the enabled courier
 * list, then does one of two things. For an existing record it fills every field from the
 * oa_exphistory row matching m_Time and hides OK. For a new one it prefills the sender from the
 * logged-in employee and the recipient from an order or customer code. Callers must set m_Khbh or
 * m_Ddbh before the form loads. Saving checks the choices, gets a tracking number from the
 * electronic waybill service when the courier uses one, inserts the record in a transaction and
 * refreshes the main view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RentaRa
{
    /// <summary>
    /// 快递单：dtime 为空时新建（收件人取自 m_Khbh 的供应商或客户，或销售单据 m_Ddbh 的客户），
    /// 否则显示该快递记录。电子面单公司的单号由电子面单服务给出，其它公司手填单号并打印纸质面单。
    /// </summary>
    public class FrmKddInfo : Form
    {
        public string m_Khbh = "";
        public string m_Ddbh = "";
        /// <summary>
        /// Empty means a new record; otherwise it is a dtime value in the yyyy-MM-dd HH:mm:ss form
        /// that btnOk_Click writes, used to find the oa_exphistory row.
        /// </summary>
        private string m_Time = "";
        private ComboBox combKdgs;
        private ComboBox combFlg;
        private TextBox textKddh;
        private TextBox textLxr1;
        private TextBox textGsmc1;
        private TextBox textLxdh1;
        private TextBox textGsdz1;
        private TextBox textLxr2;
        private TextBox textGsmc2;
        private TextBox textLxdh2;
        private TextBox textGsdz2;
        private TextBox textBzxx;
        private Button btnOk;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.combKdgs = new System.Windows.Forms.ComboBox();
            this.combFlg = new System.Windows.Forms.ComboBox();
            this.textKddh = new System.Windows.Forms.TextBox();
            this.textLxr1 = new System.Windows.Forms.TextBox();
            this.textGsmc1 = new System.Windows.Forms.TextBox();
            this.textLxdh1 = new System.Windows.Forms.TextBox();
            this.textGsdz1 = new System.Windows.Forms.TextBox();
            this.textLxr2 = new System.Windows.Forms.TextBox();
            this.textGsmc2 = new System.Windows.Forms.TextBox();
            this.textLxdh2 = new System.Windows.Forms.TextBox();
            this.textGsdz2 = new System.Windows.Forms.TextBox();
            this.textBzxx = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            string[] labels = { "快递公司：", "结算方式：", "快递单号：", "寄件人：", "寄件公司：", "寄件电话：", "寄件地址：", "收件人：", "收件公司：", "收件电话：", "收件地址：", "备注信息：" };
            Control[] boxes = { this.combKdgs, this.combFlg, this.textKddh, this.textLxr1, this.textGsmc1, this.textLxdh1, this.textGsdz1, this.textLxr2, this.textGsmc2, this.textLxdh2, this.textGsdz2, this.textBzxx };
            string[] names = { "combKdgs", "combFlg", "textKddh", "textLxr1", "textGsmc1", "textLxdh1", "textGsdz1", "textLxr2", "textGsmc2", "textLxdh2", "textGsdz2", "textBzxx" };
            for (int i = 0; i < boxes.Length; i++)
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Location = new System.Drawing.Point(20, 23 + i * 32);
                label.Text = labels[i];
                this.Controls.Add(label);
                boxes[i].Location = new System.Drawing.Point(95, 20 + i * 32);
                boxes[i].Name = names[i];
                boxes[i].Size = new System.Drawing.Size(i < 3 ? 180 : 360, 21);
                this.Controls.Add(boxes[i]);
            }
            // 
            // combKdgs
            // 
            this.combKdgs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // combFlg
            // 
            this.combFlg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combFlg.Items.AddRange(new object[] { "现付", "到付", "月结", "其它" });
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(120, 410);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(300, 410);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmKddInfo
            // 
            this.ClientSize = new System.Drawing.Size(490, 450);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmKddInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "快递单据";
            this.Load += new System.EventHandler(this.FrmKddInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FrmKddInfo(string dtime)
        {
            InitializeComponent();
            m_Time = dtime;
        }

        private void FrmKddInfo_Load(object sender, EventArgs e)
        {
            // Only couriers whose flg is not '0' are listed, the flag FrmKdgsInfo writes for a
            // disabled courier. Binding to DefaultView is what lets btnOk_Click cast SelectedItem
            // to DataRowView. Clearing the selection forces a choice, which btnOk_Click enforces.
            DataTable dt = DataBase.GetDataTable("select * from oa_express where flg<>'0' order by kdgs", "oa_express");
            if (dt != null)
            {
                combKdgs.DataSource = dt.DefaultView;
                combKdgs.DisplayMember = "kdgs";
                combKdgs.ValueMember = "kdgs";
                combKdgs.SelectedIndex = -1;
            }
            if (m_Time != "")
            {
                dt = DataBase.GetDataTable("select * from oa_exphistory where dtime=@dtime", "oa_exphistory", new SqlParameter("dtime", m_Time));
                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    combKdgs.SelectedValue = row["kdgs"].ToString();
                    int flg;
                    // flg holds the settlement combo index saved by btnOk_Click, so "2" reselects
                    // 月结; a non-numeric value leaves nothing selected.
                    combFlg.SelectedIndex = int.TryParse(row["flg"].ToString(), out flg) ? flg : -1;
                    Fill(row, "kddh", "lxr1", "gsmc1", "lxdh1", "gsdz1", "lxr2", "gsmc2", "lxdh2", "gsdz2", "bzxx");
                }
                // Hiding OK and returning skips the new-record prefill, so the loaded values stay
                // as read and this record cannot be saved again from here.
                btnOk.Visible = false;
                return;
            }
            // 寄件人为当前用户
            textLxr1.Text = App.m_UserName;
            dt = DataBase.GetDataTable("select * from oa_employ where ygbh=@ygbh", "oa_employ", new SqlParameter("ygbh", App.m_UserId));
            if (dt != null && dt.Rows.Count > 0)
            {
                textLxdh1.Text = dt.Rows[0]["mobl"].ToString() != "" ? dt.Rows[0]["mobl"].ToString() : dt.Rows[0]["tel"].ToString();
            }
            if (m_Ddbh != "")
            {
                dt = DataBase.GetDataTable("select * from xs_orders where ddbh=@ddbh", "xs_orders", new SqlParameter("ddbh", m_Ddbh));
                if (dt != null && dt.Rows.Count > 0)
                {
                    // The order's customer code replaces any m_Khbh the caller set, so the lookup
                    // below uses that customer. Its khmc then overwrites the company name set
                    // here. The remark becomes the record type, a full-width colon and the order
                    // number.
                    m_Khbh = dt.Rows[0]["khbh"].ToString();
                    textGsmc2.Text = dt.Rows[0]["khmc"].ToString();
                    textBzxx.Text = dt.Rows[0]["jllx"].ToString() + "：" + m_Ddbh;
                }
            }
            // 编号以 0 开头为供应商，以 1 开头为客户
            string table = m_Khbh.StartsWith("0") ? "kf_supply" : m_Khbh.StartsWith("1") ? "xs_guest" : "";
            if (table != "")
            {
                // The table name can only be one of the two literals above. A code starting with
                // anything else, or an empty one, skips the lookup and leaves only the order's
                // fields.
                dt = DataBase.GetDataTable("select * from " + table + " where khbh=@khbh", table, new SqlParameter("khbh", m_Khbh));
                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    textGsmc2.Text = row["khmc"].ToString();
                    textLxr2.Text = row["lxr"].ToString();
                    textLxdh2.Text = row["mobl"].ToString() != "" ? row["mobl"].ToString() : row["tel"].ToString();
                    textGsdz2.Text = row["khdz"].ToString();
                }
            }
        }

        private void Fill(DataRow row, params string[] columns)
        {
            foreach (string column in columns)
            {
                // Maps a column to the text box named "text" plus the column with its first letter
                // upper-cased, e.g. gsdz2 to textGsdz2. Every column passed needs such a box
                // directly on the form.
                Controls["text" + char.ToUpper(column[0]) + column.Substring(1)].Text = row[column].ToString();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (combKdgs.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择快递公司", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (combFlg.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择结算方式", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DataRowView kdgs = (DataRowView)combKdgs.SelectedItem;
            bool dzmd = kdgs["dzmd"].ToString() == "Y";
            // This one timestamp is the record key Load searches by. For electronic waybills it is
            // also the order code: yyyy-MM-dd HH:mm:ss with '-', ' ' and ':' removed leaves 14
            // digits, yyyyMMddHHmmss.
            string dtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if (dzmd)
            {
                // 电子面单以去掉分隔符的 dtime 为订单编号，撤销时也用它
                string orderCode = dtime.Replace("-", "").Replace(" ", "").Replace(":", "");
                // Sends the courier code, the order code, the sender name, and the recipient name
                // joined to the address by a space. The JSON reply is read for Success, Reason and
                // LogisticCode.
                JObject answer = JsonConvert.DeserializeObject<JObject>(new KdApiEOrderDemo().OrderSubmitByJson(kdgs["code"].ToString(), orderCode, textLxr1.Text, textLxr2.Text + " " + textGsdz2.Text));
                if (!(bool)answer["Success"])
                {
                    MessageBox.Show(this, "电子面单提交失败：" + (string)answer["Reason"], "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // The service's number replaces whatever was typed, so the insert stores it.
                textKddh.Text = (string)answer["LogisticCode"];
            }
            else if (textKddh.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入快递单号", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ArrayList sqls = new ArrayList();
            sqls.Add("insert into oa_exphistory(dtime,ygxm,kdgs,code,flg,kddh,lxr1,gsmc1,lxdh1,gsdz1,lxr2,gsmc2,lxdh2,gsdz2,bzxx,khbh) "
                + "values(@dtime,@ygxm,@kdgs,@code,@flg,@kddh,@lxr1,@gsmc1,@lxdh1,@gsdz1,@lxr2,@gsmc2,@lxdh2,@gsdz2,@bzxx,@khbh)");
            List<SqlParameter[]> pars = new List<SqlParameter[]>();
            // flg stores the combo index 0–3 as text, which Load turns back into a selection.
            pars.Add(new SqlParameter[] {
                new SqlParameter("dtime", dtime), new SqlParameter("ygxm", App.m_UserName),
                new SqlParameter("kdgs", kdgs["kdgs"].ToString()), new SqlParameter("code", kdgs["code"].ToString()),
                new SqlParameter("flg", combFlg.SelectedIndex.ToString()), new SqlParameter("kddh", textKddh.Text.Trim()),
                new SqlParameter("lxr1", textLxr1.Text), new SqlParameter("gsmc1", textGsmc1.Text),
                new SqlParameter("lxdh1", textLxdh1.Text), new SqlParameter("gsdz1", textGsdz1.Text),
                new SqlParameter("lxr2", textLxr2.Text), new SqlParameter("gsmc2", textGsmc2.Text),
                new SqlParameter("lxdh2", textLxdh2.Text), new SqlParameter("gsdz2", textGsdz2.Text),
                new SqlParameter("bzxx", textBzxx.Text), new SqlParameter("khbh", m_Khbh) });
            if (!DataBase.TranExecNonQuery(sqls, pars))
            {
                MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (!dzmd)
            {
                // Couriers without electronic waybills get a FrmKdZzdOrder opened modelessly with
                // the entered fields in a fixed order, so it stays open after this form closes.
                new FrmKdZzdOrder(kdgs["kdgs"].ToString(), textLxr1.Text, textGsmc1.Text, textLxdh1.Text, textGsdz1.Text,
                    textLxr2.Text, textGsmc2.Text, textLxdh2.Text, textGsdz2.Text, textBzxx.Text).Show();
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
            App.m_MainForm.RefreshMainView();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
