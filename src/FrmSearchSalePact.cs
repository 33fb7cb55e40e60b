/*
 * Collects customer, contract text, contract type, date range and employee filters, and turns them
 * into one select over xs_sales. It hands that select to the main form as a "SalePact" view. Load
 * shows the employee combo only to users whose authority string contains "c" or "e". btnOk reads
 * that visibility to choose between the picked employee and the current user. The
 * unfinished-contracts box switches to a fixed status filter and disables the other inputs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace RentaRa
{
	/// <summary>
	/// 搜索合同
	/// </summary>
	public class FrmSearchSalePact : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox textHtxx;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lablYgxm;
		private System.Windows.Forms.ComboBox combYgxm;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox check销售;
		private System.Windows.Forms.CheckBox check试用;
		private System.Windows.Forms.CheckBox check换货;
		private System.Windows.Forms.CheckBox check改装;
		private System.Windows.Forms.CheckBox check维修;
		private System.Windows.Forms.CheckBox check退货;
		private System.Windows.Forms.DateTimePicker dateHtrq1;
		private System.Windows.Forms.DateTimePicker dateHtrq2;
		private System.Windows.Forms.TextBox textKhmc;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox check未完成的合同;

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 初始化界面
		/// <summary>
		/// InitializeComponent
		/// </summary>
		private void InitializeComponent()
		{
			this.textHtxx = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lablYgxm = new System.Windows.Forms.Label();
			this.combYgxm = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.check销售 = new System.Windows.Forms.CheckBox();
			this.check试用 = new System.Windows.Forms.CheckBox();
			this.check换货 = new System.Windows.Forms.CheckBox();
			this.check改装 = new System.Windows.Forms.CheckBox();
			this.check维修 = new System.Windows.Forms.CheckBox();
			this.check退货 = new System.Windows.Forms.CheckBox();
			this.dateHtrq1 = new System.Windows.Forms.DateTimePicker();
			this.dateHtrq2 = new System.Windows.Forms.DateTimePicker();
			this.textKhmc = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.check未完成的合同 = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// textHtxx
			// 
			this.textHtxx.Font = new System.Drawing.Font("宋体", 10F);
			this.textHtxx.Location = new System.Drawing.Point(147, 86);
			this.textHtxx.Name = "textHtxx";
			this.textHtxx.Size = new System.Drawing.Size(265, 23);
			this.textHtxx.TabIndex = 29;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(65, 215);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 12);
			this.label2.TabIndex = 28;
			this.label2.Text = "合同日期：";
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(90, 320);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 26;
			this.btnOk.Text = "确定";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(330, 320);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 27;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(274, 215);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(11, 12);
			this.label3.TabIndex = 24;
			this.label3.Text = "-";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(65, 91);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 12);
			this.label1.TabIndex = 25;
			this.label1.Text = "合同信息：";
			// 
			// lablYgxm
			// 
			this.lablYgxm.AutoSize = true;
			this.lablYgxm.Location = new System.Drawing.Point(65, 263);
			this.lablYgxm.Name = "lablYgxm";
			this.lablYgxm.Size = new System.Drawing.Size(65, 12);
			this.lablYgxm.TabIndex = 31;
			this.lablYgxm.Text = "员工姓名：";
			// 
			// combYgxm
			// 
			this.combYgxm.FormattingEnabled = true;
			this.combYgxm.Location = new System.Drawing.Point(147, 261);
			this.combYgxm.Name = "combYgxm";
			this.combYgxm.Size = new System.Drawing.Size(120, 20);
			this.combYgxm.TabIndex = 36;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(65, 139);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(65, 12);
			this.label6.TabIndex = 37;
			this.label6.Text = "合同类型：";
			// 
			// check销售
			// 
			this.check销售.AutoSize = true;
			this.check销售.Location = new System.Drawing.Point(147, 138);
			this.check销售.Name = "check销售";
			this.check销售.Size = new System.Drawing.Size(48, 16);
			this.check销售.TabIndex = 38;
			this.check销售.Text = "销售";
			this.check销售.UseVisualStyleBackColor = true;
			// 
			// check试用
			// 
			this.check试用.AutoSize = true;
			this.check试用.Location = new System.Drawing.Point(247, 138);
			this.check试用.Name = "check试用";
			this.check试用.Size = new System.Drawing.Size(48, 16);
			this.check试用.TabIndex = 39;
			this.check试用.Text = "试用";
			this.check试用.UseVisualStyleBackColor = true;
			// 
			// check换货
			// 
			this.check换货.AutoSize = true;
			this.check换货.Location = new System.Drawing.Point(347, 138);
			this.check换货.Name = "check换货";
			this.check换货.Size = new System.Drawing.Size(48, 16);
			this.check换货.TabIndex = 40;
			this.check换货.Text = "换货";
			this.check换货.UseVisualStyleBackColor = true;
			// 
			// check改装
			// 
			this.check改装.AutoSize = true;
			this.check改装.Location = new System.Drawing.Point(147, 170);
			this.check改装.Name = "check改装";
			this.check改装.Size = new System.Drawing.Size(48, 16);
			this.check改装.TabIndex = 41;
			this.check改装.Text = "改装";
			this.check改装.UseVisualStyleBackColor = true;
			// 
			// check维修
			// 
			this.check维修.AutoSize = true;
			this.check维修.Location = new System.Drawing.Point(247, 170);
			this.check维修.Name = "check维修";
			this.check维修.Size = new System.Drawing.Size(48, 16);
			this.check维修.TabIndex = 42;
			this.check维修.Text = "维修";
			this.check维修.UseVisualStyleBackColor = true;
			// 
			// check退货
			// 
			this.check退货.AutoSize = true;
			this.check退货.Location = new System.Drawing.Point(347, 170);
			this.check退货.Name = "check退货";
			this.check退货.Size = new System.Drawing.Size(48, 16);
			this.check退货.TabIndex = 43;
			this.check退货.Text = "退货";
			this.check退货.UseVisualStyleBackColor = true;
			// 
			// dateHtrq1
			// 
			this.dateHtrq1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dateHtrq1.Location = new System.Drawing.Point(147, 211);
			this.dateHtrq1.Name = "dateHtrq1";
			this.dateHtrq1.Size = new System.Drawing.Size(120, 21);
			this.dateHtrq1.TabIndex = 44;
			// 
			// dateHtrq2
			// 
			this.dateHtrq2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dateHtrq2.Location = new System.Drawing.Point(292, 211);
			this.dateHtrq2.Name = "dateHtrq2";
			this.dateHtrq2.Size = new System.Drawing.Size(120, 21);
			this.dateHtrq2.TabIndex = 45;
			// 
			// textKhmc
			// 
			this.textKhmc.Font = new System.Drawing.Font("宋体", 10F);
			this.textKhmc.Location = new System.Drawing.Point(147, 38);
			this.textKhmc.Name = "textKhmc";
			this.textKhmc.Size = new System.Drawing.Size(265, 23);
			this.textKhmc.TabIndex = 47;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(65, 43);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(65, 12);
			this.label4.TabIndex = 46;
			this.label4.Text = "客户名称：";
			// 
			// check未完成的合同
			// 
			this.check未完成的合同.AutoSize = true;
			this.check未完成的合同.Location = new System.Drawing.Point(292, 263);
			this.check未完成的合同.Name = "check未完成的合同";
			this.check未完成的合同.Size = new System.Drawing.Size(96, 16);
			this.check未完成的合同.TabIndex = 49;
			this.check未完成的合同.Text = "未完成的合同";
			this.check未完成的合同.UseVisualStyleBackColor = true;
			this.check未完成的合同.CheckedChanged += new System.EventHandler(this.check未完成的合同_CheckedChanged);
			// 
			// FrmSearchSalePact
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(494, 372);
			this.Controls.Add(this.check未完成的合同);
			this.Controls.Add(this.textKhmc);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.dateHtrq2);
			this.Controls.Add(this.dateHtrq1);
			this.Controls.Add(this.check退货);
			this.Controls.Add(this.check维修);
			this.Controls.Add(this.check改装);
			this.Controls.Add(this.check换货);
			this.Controls.Add(this.check试用);
			this.Controls.Add(this.check销售);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.combYgxm);
			this.Controls.Add(this.lablYgxm);
			this.Controls.Add(this.textHtxx);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FrmSearchSalePact";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "查询销售合同";
			this.Load += new System.EventHandler(this.FrmSearchSalePact_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion 初始化界面

		#region 构造函数
		/// 构造函数
		public FrmSearchSalePact()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		#endregion

		#region FrmSearchSalePact_Load
		private void FrmSearchSalePact_Load(object sender, System.EventArgs e)
		{
			// Hiding the combo is what later restricts the query to App.m_UserName, so the
			// visibility set here matters to btnOk_Click.
			if( App.m_Authority.Contains("c") || App.m_Authority.Contains("e") )
			{				
				string sql = "select * from oa_employ order by ygxm";
				DataSet myDataSet = DataBase.GetDataSet(sql,"oa_employ");
				if (myDataSet != null)
				{
					combYgxm.DataSource = myDataSet.Tables["oa_employ"].DefaultView;
					combYgxm.DisplayMember = "ygxm";
					combYgxm.ValueMember = "ygxm";
					// Starting with no selection means no employee filter unless one is picked.
					combYgxm.SelectedIndex = -1;
				}
			}
			else
			{
				lablYgxm.Visible = false;
				combYgxm.Visible = false;
			}
		}
		#endregion FrmSearchSalePact_Load

		#region btnOk_Click
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			string str = "";
			StringBuilder strSql = new StringBuilder();

			// Unfinished mode ignores customer, contract text, type and dates and keeps only flg 1
			// or 2. Every later clause starts with "and " and ends with a space, so the clauses
			// can be appended in any mix.
			if(check未完成的合同.Checked)
			{
				strSql.Append("select * from xs_sales where flg in ('1','2') ");
			}
			else
			{
				strSql.Append("select * from xs_sales where flg<>'0' ");
			
				// 查询客户名称
				if  (textKhmc.Text.Trim() != "")
				{					
					// Spaces become wildcards: "ab cd" gives "%ab%cd%", which matches names
					// containing ab followed later by cd. The exact khbh comparison uses the
					// trimmed text without wildcards.
					str = "%" + textKhmc.Text.Trim().Replace(" ","%").Replace("'","''") + "%";
					strSql.Append("and (khbh='" + textKhmc.Text.Trim().Replace("'","''") + "' or khmc like '" + str +"') ");
				}
				
				// 查询合同信息
				if (textHtxx.Text.Trim() != "")
				{					
					str = "%" + textHtxx.Text.Trim().Replace(" ","%").Replace("'","''") + "%";
					// The parentheses keep the five alternatives together, so they are combined
					// with the other filters by and.
					strSql.Append("and (htbh='" + textHtxx.Text.Trim().Replace("'","''") + "'");
					strSql.Append(" or shr like '" + str +"'");
					strSql.Append(" or lxdh like '" + str + "'");
					strSql.Append(" or jhdd like '" + str + "'");
					strSql.Append(" or bzxx like '" + str + "') ");					
				}

				// 查询合同类型
				str = "";
				if(check销售.Checked)
				{
					// The checkbox captions are the values compared with htlx, so renaming a
					// caption changes the filter.
					str += "'" + check销售.Text + "'" + ",";
				}
				if(check试用.Checked)
				{
					str += "'" + check试用.Text + "'" + ",";
				}
				if(check换货.Checked)
				{				
					str += "'" + check换货.Text + "'" + ",";
				}
				if(check改装.Checked)
				{				
					str += "'" + check改装.Text + "'" + ",";
				}
				if(check维修.Checked)
				{				
					str += "'" + check维修.Text + "'" + ",";
				}
				if(check退货.Checked)
				{				
					str += "'" + check退货.Text + "'" + ",";
				}
			
				if (str != "")
				{
					// This drops the trailing comma: with 销售 and 维修 checked, str is "'销售','维修',"
					// and becomes "'销售','维修'". With no box checked, there is no type filter at
					// all.
					strSql.Append("and htlx in (" + str.Remove(str.Length-1) + ") ");
				}

				// 查询合同日期
				strSql.Append("and htrq >= '" + dateHtrq1.Value.ToString("yyyy-MM-dd") + 
					"' and htrq<='" + dateHtrq2.Value.ToString("yyyy-MM-dd") + "' ");			
			}
			
			// 员工姓名
			if(combYgxm.Visible)
			{
				// With no selection, no employee filter is added and the results cover every
				// employee.
				if(combYgxm.SelectedIndex >=0)
				{
					strSql.Append("and ygxm='" + combYgxm.SelectedValue.ToString().Replace("'","''") + "' ");
				}
			}
			else
			{
				// This also applies in unfinished mode, so restricted users only ever see their
				// own contracts.
				strSql.Append("and ygxm='" + App.m_UserName.Replace("'","''") + "' ");
			}
			strSql.Append("order by htrq");

			// The main form's existing controls are cleared before the new view is added as its
			// control and recorded.
			App.m_MainForm.ClearAllControls();
			ViewInfo viewInfo = new ViewInfo("SalePact",strSql.ToString());
			App.m_MainForm.AddMainControl(viewInfo);
			App.m_MainForm.AddViewInfo(viewInfo);
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();		
		}
		#endregion btnOk_Click	
	
		#region check未完成的合同_CheckedChanged
		private void check未完成的合同_CheckedChanged(object sender, System.EventArgs e)
		{
			if(check未完成的合同.Checked)
			{
				textKhmc.Enabled = false;
				textHtxx.Enabled = false;
				dateHtrq1.Enabled = false;
				dateHtrq2.Enabled = false;
				// The type boxes are unchecked as well as disabled, so leaving this mode starts
				// with no type filter; the text boxes and dates keep their earlier values.
				check销售.Checked = false;
				check试用.Checked = false;
				check换货.Checked = false;
				check改装.Checked = false;
				check维修.Checked = false;
				check退货.Checked = false;
				check销售.Enabled = false;
				check试用.Enabled = false;
				check换货.Enabled = false;
				check改装.Enabled = false;
				check维修.Enabled = false;
				check退货.Enabled = false;
			}
			else
			{
				textKhmc.Enabled = true;
				textHtxx.Enabled = true;
				dateHtrq1.Enabled = true;
				dateHtrq2.Enabled = true;
				check销售.Enabled = true;
				check试用.Enabled = true;
				check换货.Enabled = true;
				check改装.Enabled = true;
				check维修.Enabled = true;
				check退货.Enabled = true;
			}										   
		}
		#endregion check未完成的合同_CheckedChanged	
			        
		#region 按钮取消
		/// <summary>
		/// btnCancel_Click 
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The form closes with Cancel, and the main form's view is left unchanged.
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}
		#endregion 按钮取消
	}
}
