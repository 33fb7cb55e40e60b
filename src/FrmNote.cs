/*
 * Shows and saves the current user's note for one day in a small text window. The constructor puts
 * the day into the window caption, and both handlers use that caption text as the date key. Load
 * reads the note and stores the next action in the text box's Tag as "Error", "Insert" or
 * "Update". FormClosing turns that Tag and the edited text into one delete, insert or update
 * statement.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

namespace RentaRa
{
	/// <summary>
	/// 日记
	/// </summary>
	public class FrmNote : System.Windows.Forms.Form
	{
		#region 声明变量
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox textBox;
		#endregion 声明变量

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region InitializeComponent
		/// <summary>
		/// InitializeComponent
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNote));
			this.textBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// textBox
			// 
			this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox.Font = new System.Drawing.Font("宋体", 10F);
			this.textBox.Location = new System.Drawing.Point(0, 0);
			this.textBox.Multiline = true;
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(384, 212);
			this.textBox.TabIndex = 29;
			// 
			// FrmNote
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 212);
			this.Controls.Add(this.textBox);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmNote";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.FrmNote_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmNote_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion InitializeComponent
		
		#region 构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		public FrmNote(DateTime  gzrq)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();		
			ShowInTaskbar = false;
			// The caption is the note's date key, not only a title: Load and FormClosing paste
			// this.Text into their where clauses and values, so any change to this format changes
			// which row is read and written.
			this.Text = gzrq.ToString("yyyy-MM-dd");
		}
		#endregion 构造函数

		#region FrmNote_Load
		private void FrmNote_Load(object sender, System.EventArgs e)
		{
			// 搜索日记
			string strSql = "select note from oa_notes" + 
						" where ygxm='" + App.m_UserName.Replace("'","''") + 
						"' and gzrq='" + this.Text + "'";
			// "Error" is the failure marker returned here, so a stored note whose text is exactly
			// "Error" cannot be told apart from a failed read.
			string str = DataBase.ExecScalarError(strSql);
			if (str == "Error")
			{
				// Marking the load as failed makes FormClosing skip every write, so a note that
				// could not be read is never overwritten by the empty box.
				textBox.Tag = "Error";
				return;
			}

			// 显示日记
			textBox.Text = str;

			// 设定更新方式
			if (textBox.Text == "")
			{
				// An empty result covers both a missing row and a stored empty note; in either
				// case closing inserts a new row.
				textBox.Tag = "Insert";
			}
			else
			{
				textBox.Tag = "Update";
			}
		}
		#endregion FrmNote_Load

		#region FrmNote_FormClosing
		private void FrmNote_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// The form is not kept open here; it closes with Cancel and nothing is written.
			if (textBox.Tag.ToString() == "Error")
			{
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				return;
			}

			StringBuilder sb = new StringBuilder();
			// Blank or whitespace-only text deletes the day's row whatever the Tag says, so
			// clearing the box removes the note instead of saving an empty one.
			if (textBox.Text.Trim() == "")
			{
				string strSql = "delete from oa_notes" +
					" where ygxm='" + App.m_UserName.Replace("'","''") +
					"' and gzrq='" + this.Text + "'";
				sb.Append(strSql);
			}
			else if (textBox.Tag.ToString() == "Insert")
			{
				sb.Append("insert into oa_notes(ygxm,gzrq,note) ");					
				sb.Append("values(");				
				sb.Append("'" + App.m_UserName.Replace("'","''") + "',");
				sb.Append("'" + this.Text + "',");
				// The text is trimmed before saving, so leading and trailing blank lines or spaces
				// are not stored.
				sb.Append("'" + textBox.Text.Trim().Replace("'","''") + "'"); 
				sb.Append(")");
			}
			else if (textBox.Tag.ToString() == "Update")
			{
				sb.Append("update oa_notes set ");
				sb.Append("note='" + textBox.Text.Trim().Replace("'","''") + "' ");
				sb.Append("where ygxm='" + App.m_UserName.Replace("'","''") + 
						"' and gzrq='" + this.Text + "'");
			}
			// On failure the message is shown and the form stays open with the note.
			if(!DataBase.ExecNonQuery(sb.ToString()))
			{
				MessageBox.Show(this, "数据库操作失败","提示",
					MessageBoxButtons.OK,MessageBoxIcon.Error);
				e.Cancel = true;
				return;
			}
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}
		#endregion FrmNote_FormClosing
	}
}
