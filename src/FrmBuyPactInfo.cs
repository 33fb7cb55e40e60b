/*
 * Collects a new purchase contract for the supplier in m_Khbh. Load fills the number, type,
 * supplier name and goods list, and the add and delete buttons edit an in-memory list of lines
 * while Syje keeps the total label current. btnOk turns the header and the listed lines into one
 * batch of inserts for kf_sales and kf_salesmx, so nothing is written before it runs.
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
    /// 新增采购合同：为供应商 m_Khbh 录入 kf_sales 表头和取自 kf_goods 的 kf_salesmx 明细，一次保存
    /// </summary>
    public class FrmBuyPactInfo : Form
    {
        /// <summary>
        /// Must be set by the caller before the form loads, because Load uses it to look up the
        /// supplier name and btnOk writes it into every row.
        /// </summary>
        public string m_Khbh = "";
        private TextBox textHtbh;
        private DateTimePicker dateHtrq;
        private ComboBox combHtlx;
        private TextBox textKhmc;
        private TextBox textShr;
        private TextBox textLxdh;
        private TextBox textJhdd;
        private TextBox textBzxx;
        private ComboBox combGoods;
        private TextBox textGdsl;
        private TextBox textGddj;
        private Button btnAdd;
        private Button btnDel;
        private ListView listView;
        private Label labelSyje;
        private Button btnOk;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.textHtbh = new System.Windows.Forms.TextBox();
            this.dateHtrq = new System.Windows.Forms.DateTimePicker();
            this.combHtlx = new System.Windows.Forms.ComboBox();
            this.textKhmc = new System.Windows.Forms.TextBox();
            this.textShr = new System.Windows.Forms.TextBox();
            this.textLxdh = new System.Windows.Forms.TextBox();
            this.textJhdd = new System.Windows.Forms.TextBox();
            this.textBzxx = new System.Windows.Forms.TextBox();
            this.combGoods = new System.Windows.Forms.ComboBox();
            this.textGdsl = new System.Windows.Forms.TextBox();
            this.textGddj = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.listView = new System.Windows.Forms.ListView();
            this.labelSyje = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            string[] labels = { "合同编号：", "合同日期：", "合同类型：", "供应商：", "收货人：", "联系电话：", "交货地点：", "备注信息：", "货物：", "数量：", "单价：" };
            Control[] boxes = { this.textHtbh, this.dateHtrq, this.combHtlx, this.textKhmc, this.textShr, this.textLxdh, this.textJhdd, this.textBzxx, this.combGoods, this.textGdsl, this.textGddj };
            string[] names = { "textHtbh", "dateHtrq", "combHtlx", "textKhmc", "textShr", "textLxdh", "textJhdd", "textBzxx", "combGoods", "textGdsl", "textGddj" };
            for (int i = 0; i < boxes.Length; i++)
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Location = new System.Drawing.Point(i < 8 ? 20 : 20 + (i - 8) * 230, i < 8 ? 23 + i * 30 : 273);
                label.Text = labels[i];
                this.Controls.Add(label);
                boxes[i].Location = new System.Drawing.Point(i < 8 ? 95 : 70 + (i - 8) * 230, i < 8 ? 20 + i * 30 : 270);
                boxes[i].Name = names[i];
                boxes[i].Size = new System.Drawing.Size(i < 8 ? 360 : 150, 21);
                this.Controls.Add(boxes[i]);
            }
            this.textHtbh.ReadOnly = true;
            this.textKhmc.ReadOnly = true;
            this.combHtlx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combHtlx.Items.AddRange(new object[] { "采购", "退货" });
            this.combGoods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combGoods.Size = new System.Drawing.Size(180, 21);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(720, 268);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 25);
            this.btnAdd.Text = "添加货物";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(810, 268);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(80, 25);
            this.btnDel.Text = "删除货物";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // listView
            // 
            this.listView.Columns.Add("货物编号", 100);
            this.listView.Columns.Add("货物名称", 180);
            this.listView.Columns.Add("货物型号", 150);
            this.listView.Columns.Add("单位", 60);
            this.listView.Columns.Add("数量", 80);
            this.listView.Columns.Add("单价", 80);
            this.listView.Columns.Add("金额", 100);
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.Location = new System.Drawing.Point(20, 305);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(870, 200);
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // labelSyje
            // 
            this.labelSyje.AutoSize = true;
            this.labelSyje.Location = new System.Drawing.Point(20, 520);
            this.labelSyje.Name = "labelSyje";
            this.labelSyje.Text = "合同金额：0.00";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(300, 550);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(540, 550);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmBuyPactInfo
            // 
            this.ClientSize = new System.Drawing.Size(910, 590);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.labelSyje);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmBuyPactInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "采购合同";
            this.Load += new System.EventHandler(this.FrmBuyPactInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <param name="htbh">为空时新建合同（唯一的调用者传入空串）</param>
        public FrmBuyPactInfo(string htbh)
        {
            InitializeComponent();
            textHtbh.Text = htbh;
        }

        private void FrmBuyPactInfo_Load(object sender, EventArgs e)
        {
            if (textHtbh.Text == "")
            {
                // An empty number means a new contract, so one is built from CG and the current
                // time to the second in yyyyMMddHHmmss form.
                textHtbh.Text = "CG" + DateTime.Now.ToString("yyyyMMddHHmmss");
            }
            // Selecting the first type here keeps combHtlx.SelectedItem non-null when btnOk reads
            // it, since a drop-down list cannot be cleared by the user.
            combHtlx.SelectedIndex = 0;
            DataTable dt = DataBase.GetDataTable("select * from kf_supply where khbh=@khbh", "kf_supply", new SqlParameter("khbh", m_Khbh));
            if (dt != null && dt.Rows.Count > 0)
            {
                // If no supplier row matches, the name box stays empty and that empty name is what
                // gets saved.
                textKhmc.Text = dt.Rows[0]["khmc"].ToString();
            }
            dt = DataBase.GetDataTable("select * from kf_goods order by gdbh", "kf_goods");
            if (dt != null)
            {
                // A computed column gives each goods row a display text of code and name joined by
                // a space, e.g. gdbh A01 and gdmc Bolt show as A01 Bolt.
                dt.Columns.Add("name", typeof(string), "gdbh + ' ' + gdmc");
                combGoods.DataSource = dt.DefaultView;
                combGoods.DisplayMember = "name";
                combGoods.SelectedIndex = -1;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            double sl, dj;
            // Quantity must parse and be above zero; price only has to parse, so zero or negative
            // prices are accepted.
            if (combGoods.SelectedIndex < 0 || !double.TryParse(textGdsl.Text, out sl) || sl <= 0 || !double.TryParse(textGddj.Text, out dj))
            {
                MessageBox.Show(this, "请选择货物并输入数量和单价", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DataRowView goods = (DataRowView)combGoods.SelectedItem;
            // Quantity and price keep the typed text, trimmed, while the amount is their product
            // to two decimals: 3 and 2.5 give 7.50.
            listView.Items.Add(new ListViewItem(new string[] { goods["gdbh"].ToString(), goods["gdmc"].ToString(), goods["gdxh"].ToString(),
                goods["gddw"].ToString(), textGdsl.Text.Trim(), textGddj.Text.Trim(), (sl * dj).ToString("f2") }));
            labelSyje.Text = "合同金额：" + Syje();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count > 0)
            {
                // Only the first selected line is removed per click.
                listView.Items.Remove(listView.SelectedItems[0]);
                labelSyje.Text = "合同金额：" + Syje();
            }
        }

        private string Syje()
        {
            double syje = 0;
            foreach (ListViewItem item in listView.Items)
            {
                // Adds the amount cell of every line, relying on btnAdd having written it as a
                // number; lines of 7.50 and 12.00 give 19.50.
                syje += Convert.ToDouble(item.SubItems[6].Text);
            }
            return syje.ToString("f2");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (listView.Items.Count == 0)
            {
                MessageBox.Show(this, "请添加合同货物", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string htrq = dateHtrq.Value.ToString("yyyy-MM-dd");
            ArrayList sqls = new ArrayList();
            List<SqlParameter[]> pars = new List<SqlParameter[]>();
            // The header goes first in the batch, with flg fixed to '0' and syje recomputed from
            // the current lines.
            sqls.Add("insert into kf_sales(htbh,htrq,htlx,khbh,khmc,ygxm,shr,lxdh,jhdd,bzxx,syje,flg) values(@htbh,@htrq,@htlx,@khbh,@khmc,@ygxm,@shr,@lxdh,@jhdd,@bzxx,@syje,'0')");
            pars.Add(new SqlParameter[] {
                new SqlParameter("htbh", textHtbh.Text), new SqlParameter("htrq", htrq),
                new SqlParameter("htlx", combHtlx.SelectedItem.ToString()), new SqlParameter("khbh", m_Khbh),
                new SqlParameter("khmc", textKhmc.Text), new SqlParameter("ygxm", App.m_UserName),
                new SqlParameter("shr", textShr.Text.Trim()), new SqlParameter("lxdh", textLxdh.Text.Trim()),
                new SqlParameter("jhdd", textJhdd.Text.Trim()), new SqlParameter("bzxx", textBzxx.Text),
                new SqlParameter("syje", Syje()) });
            foreach (ListViewItem item in listView.Items)
            {
                // Each line repeats the header's htbh, khbh, khmc and htrq, and starts with fhsl
                // '0'.
                sqls.Add("insert into kf_salesmx(htbh,khbh,khmc,htrq,gdbh,gdmc,gdxh,gddw,gdsl,fhsl,gddj) values(@htbh,@khbh,@khmc,@htrq,@gdbh,@gdmc,@gdxh,@gddw,@gdsl,'0',@gddj)");
                pars.Add(new SqlParameter[] {
                    new SqlParameter("htbh", textHtbh.Text), new SqlParameter("khbh", m_Khbh),
                    new SqlParameter("khmc", textKhmc.Text), new SqlParameter("htrq", htrq),
                    new SqlParameter("gdbh", item.SubItems[0].Text), new SqlParameter("gdmc", item.SubItems[1].Text),
                    new SqlParameter("gdxh", item.SubItems[2].Text), new SqlParameter("gddw", item.SubItems[3].Text),
                    new SqlParameter("gdsl", item.SubItems[4].Text), new SqlParameter("gddj", item.SubItems[5].Text) });
            }
            if (!DataBase.TranExecNonQuery(sqls, pars))
            {
                MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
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
