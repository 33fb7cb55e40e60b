/*
 * A search dialog finds supplier rows (kf_supply) and shows them on the main form. The constructor
 * flag m_ExFlg selects the mode. The wide mode covers flg values '0' to '2' and offers an optional
 * employee filter. The restricted mode covers only '1' and '2', rejects short or too-general text,
 * and falls back to the user's own suppliers when no text is given. The province and city lists
 * are linked, because choosing a province reloads the cities. Both are matched by list position,
 * and the dialog also filters on deal status through zhrq before it closes with OK.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RentaRa
{
    public class FrmSearchSupply : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set once in the constructor and read in both Load and OK. It decides which controls
        /// show, which flg values are searched and which view name is used.
        /// </summary>
        private bool m_ExFlg;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.TextBox textKhxx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lablYgxm;
        private System.Windows.Forms.ComboBox combZone;
        private System.Windows.Forms.ComboBox combCity;
        private System.Windows.Forms.RadioButton radio已成交;
        private System.Windows.Forms.RadioButton radio未成交;
        private System.Windows.Forms.ComboBox combYgxm;

        public FrmSearchSupply(bool exflg = false)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // This is assigned after InitializeComponent, but nothing reads it until the Load
            // event.
            m_ExFlg = exflg;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            textKhxx = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            btnOk = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            label3 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            lablYgxm = new System.Windows.Forms.Label();
            combZone = new System.Windows.Forms.ComboBox();
            combCity = new System.Windows.Forms.ComboBox();
            radio已成交 = new System.Windows.Forms.RadioButton();
            radio未成交 = new System.Windows.Forms.RadioButton();
            combYgxm = new System.Windows.Forms.ComboBox();
            SuspendLayout();
            // 
            // textKhxx
            // 
            textKhxx.Font = new System.Drawing.Font("宋体", 10F);
            textKhxx.Location = new System.Drawing.Point(162, 46);
            textKhxx.Name = "textKhxx";
            textKhxx.Size = new System.Drawing.Size(243, 23);
            textKhxx.TabIndex = 29;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(80, 95);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(41, 12);
            label2.TabIndex = 28;
            label2.Text = "省份：";
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(90, 320);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 26;
            btnOk.Text = "确定";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new System.EventHandler(btnOk_Click);
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(330, 320);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 27;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(80, 139);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(41, 12);
            label3.TabIndex = 24;
            label3.Text = "城市：";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(80, 51);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(77, 12);
            label1.TabIndex = 25;
            label1.Text = "供应商信息：";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(80, 183);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(77, 12);
            label4.TabIndex = 30;
            label4.Text = "供应商状态：";
            // 
            // lablYgxm
            // 
            lablYgxm.AutoSize = true;
            lablYgxm.Location = new System.Drawing.Point(80, 227);
            lablYgxm.Name = "lablYgxm";
            lablYgxm.Size = new System.Drawing.Size(65, 12);
            lablYgxm.TabIndex = 31;
            lablYgxm.Text = "员工姓名：";
            // 
            // combZone
            // 
            combZone.FormattingEnabled = true;
            combZone.Location = new System.Drawing.Point(162, 94);
            combZone.Name = "combZone";
            combZone.Size = new System.Drawing.Size(120, 20);
            combZone.TabIndex = 32;
            combZone.SelectedIndexChanged += new System.EventHandler(combZone_SelectedIndexChanged);
            // 
            // combCity
            // 
            combCity.FormattingEnabled = true;
            combCity.Location = new System.Drawing.Point(162, 139);
            combCity.Name = "combCity";
            combCity.Size = new System.Drawing.Size(120, 20);
            combCity.TabIndex = 33;
            // 
            // radio已成交
            // 
            radio已成交.AutoSize = true;
            radio已成交.Location = new System.Drawing.Point(162, 184);
            radio已成交.Name = "radio已成交";
            radio已成交.Size = new System.Drawing.Size(59, 16);
            radio已成交.TabIndex = 34;
            radio已成交.TabStop = true;
            radio已成交.Text = "已成交";
            radio已成交.UseVisualStyleBackColor = true;
            // 
            // radio未成交
            // 
            radio未成交.AutoSize = true;
            radio未成交.Location = new System.Drawing.Point(227, 184);
            radio未成交.Name = "radio未成交";
            radio未成交.Size = new System.Drawing.Size(59, 16);
            radio未成交.TabIndex = 35;
            radio未成交.TabStop = true;
            radio未成交.Text = "未成交";
            radio未成交.UseVisualStyleBackColor = true;
            // 
            // combYgxm
            // 
            combYgxm.FormattingEnabled = true;
            combYgxm.Location = new System.Drawing.Point(162, 225);
            combYgxm.Name = "combYgxm";
            combYgxm.Size = new System.Drawing.Size(120, 20);
            combYgxm.TabIndex = 36;
            // 
            // FrmSearchSupply
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(494, 372);
            Controls.Add(combYgxm);
            Controls.Add(radio未成交);
            Controls.Add(radio已成交);
            Controls.Add(combCity);
            Controls.Add(combZone);
            Controls.Add(lablYgxm);
            Controls.Add(label4);
            Controls.Add(textKhxx);
            Controls.Add(label2);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            Controls.Add(label3);
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "FrmSearchSupply";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "查询供应商";
            Load += new System.EventHandler(FrmSearchSupply_Load);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void FrmSearchSupply_Load(object sender, System.EventArgs e)
        {
            combZone.DataSource = ComLib.Zones;
            // Binding the list selects the first province, which fills the city list through
            // combZone_SelectedIndexChanged. Both are cleared so that no area filter applies until
            // the user picks one, and a city can only be picked after its province.
            combZone.SelectedIndex = -1;
            combCity.DataSource = null;
            // The employee list exists only in wide mode. In restricted mode it is hidden, and
            // restriction comes from the query's own rules instead.
            if (m_ExFlg)
            {
                string _sql = "select * from oa_employ order by ygxm";
                System.Data.DataSet _ds = DataBase.GetDataSet(_sql, "oa_employ");
                if (_ds != null)
                {
                    combYgxm.DataSource = _ds.Tables["oa_employ"].DefaultView;
                    combYgxm.DisplayMember = "ygxm";
                    combYgxm.ValueMember = "ygxm";
                    combYgxm.SelectedIndex = -1;
                }
            }
            else
            {
                lablYgxm.Visible = false;
                combYgxm.Visible = false;
            }
        }

        private void combZone_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Setting the province to -1 also raises this event. The guard skips that case and
            // leaves the city list as it is, which is why Load clears it separately.
            if (combZone.SelectedIndex >= 0)
            {
                // Cities are looked up by province position, so this depends on the order of
                // ComLib.Zones.
                combCity.DataSource = ComLib.GetCitysInfo(combZone.SelectedIndex);
                combCity.SelectedIndex = -1;
            }
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            StringBuilder Sql = new StringBuilder();
            string tmp, khxx;
            
            if (m_ExFlg)  // 可查看所有供应商
            {
                Sql.Append("select * from kf_supply where flg in ('0','1','2') ");
                if (textKhxx.Text.Trim() != "")
                {
                    tmp = "%" + SqlText(textKhxx.Text.Trim().Replace(" ", "%")) + "%";
                    Sql.Append("and (khbh='" + SqlText(textKhxx.Text.Trim()) + "' or khmc like '" + tmp + "' or khdz like '" +
                        tmp + "' or bzxx like '" + tmp + "' or lxr like '" + tmp + "' or tel like '" + tmp +
                        "' or mobl like '" + tmp + "' or fax like '" + tmp + "' or qq like '" + tmp + "' or mail like '" + tmp + "') ");
                }
                // With no employee chosen, wide mode applies no owner filter at all.
                if (combYgxm.SelectedIndex >= 0)
                {
                    Sql.Append("and ygxm='" + SqlText(combYgxm.SelectedValue.ToString()) + "' ");
                }                
            }
            else  // 只能查看在公海中的和自己名下的供应商
            {
                Sql.Append("select * from kf_supply where flg in ('1','2') ");
                if (textKhxx.Text.Trim() != "")
                {
                    // Text shorter than two characters, or text that KhmcFindInCitys accepts, is
                    // refused. The method returns without closing, so the user can add detail and
                    // try again.
                    if (textKhxx.Text.Trim().Length < 2 || ComLib.KhmcFindInCitys(textKhxx.Text.Trim()))
                    {
                        MessageBox.Show(this, "请输入更多供应商信息", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // As in wide mode, spaces become wildcards: "abc def" turns into '%abc%def%'
                    // and is tested against each contact and address column.
                    khxx = "%" + SqlText(textKhxx.Text.Trim().Replace(" ", "%")) + "%";
                    Sql.Append("and (khbh='" + SqlText(textKhxx.Text.Trim()) + "' or khmc like '" + khxx + "' or khdz like '" +
                        khxx + "' or bzxx like '" + khxx + "' or lxr like '" + khxx + "' or tel like '" + khxx +
                        "' or mobl like '" + khxx + "' or fax like '" + khxx + "' or qq like '" + khxx + "' or mail like '" + khxx + "') ");
                }
                else
                {
                    // An empty search in restricted mode lists only the current user's suppliers.
                    Sql.Append("and ygxm='" + SqlText(App.m_UserName) + "' ");  // 没有条件查自己的
                }                
            }
            if (combZone.SelectedIndex >= 0)
            {
                // The stored zone is the list index as text: the third province, for example,
                // gives zone='2'.
                Sql.Append("and zone='" + combZone.SelectedIndex.ToString() + "' ");
            }
            if (combCity.SelectedIndex >= 0)
            {
                // The city index is a position within the chosen province's list, not across all
                // cities.
                Sql.Append("and city='" + combCity.SelectedIndex.ToString() + "' ");
            }

            // Neither radio button starts checked, so by default no deal-status filter applies.
            // Once one is chosen, the user cannot return to "any" without reopening the dialog.
            if (radio已成交.Checked)
            {
                Sql.Append("and zhrq <> '' ");
            }
            else if (radio未成交.Checked)
            {
                Sql.Append("and zhrq = '' ");
            }

            Sql.Append("order by khbh");
            App.m_MainForm.ClearAllControls();
            // The view name differs by mode: "SupplyEx" for wide mode and "Supply" for restricted
            // mode.
            if (m_ExFlg)  // 可查看所有供应商
            {
                ViewInfo view = new ViewInfo("SupplyEx", Sql.ToString());
                App.m_MainForm.AddMainControl(view);
                App.m_MainForm.AddViewInfo(view);
            }
            else  // 只能查看在公海中的和自己名下的供应商
            {
                ViewInfo view = new ViewInfo("Supply", Sql.ToString());
                App.m_MainForm.AddMainControl(view);
                App.m_MainForm.AddViewInfo(view);
            }

            // The dialog closes with OK only after the view is installed. The early return for
            // refused text leaves it open with no result set.
            this.DialogResult = DialogResult.OK;
            this.Close();            
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
