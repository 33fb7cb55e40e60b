using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RentaRa.Controls {
    partial class FrmDelRecord {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.panelTop = new System.Windows.Forms.Panel();
            this.checkRange = new System.Windows.Forms.CheckBox();
            this.dateEnd = new System.Windows.Forms.DateTimePicker();
            this.dateBegin = new System.Windows.Forms.DateTimePicker();
            this.panelDwn = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.checkSelRange = new System.Windows.Forms.CheckBox();
            this.panelTop.SuspendLayout();
            this.panelDwn.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelTop.Controls.Add(this.checkSelRange);
            this.panelTop.Controls.Add(this.checkRange);
            this.panelTop.Controls.Add(this.dateEnd);
            this.panelTop.Controls.Add(this.dateBegin);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(551, 45);
            this.panelTop.TabIndex = 2;
            // 
            // checkRange
            // 
            this.checkRange.Location = new System.Drawing.Point(487, 9);
            this.checkRange.Name = "checkRange";
            this.checkRange.Size = new System.Drawing.Size(64, 24);
            this.checkRange.TabIndex = 4;
            this.checkRange.Text = "时间段";
            this.checkRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkRange.UseVisualStyleBackColor = true;
            this.checkRange.CheckedChanged += new System.EventHandler(this.checkRange_CheckedChanged);
            // 
            // dateEnd
            // 
            this.dateEnd.Checked = false;
            this.dateEnd.Enabled = false;
            this.dateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateEnd.Location = new System.Drawing.Point(318, 14);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.RightToLeftLayout = true;
            this.dateEnd.ShowCheckBox = true;
            this.dateEnd.Size = new System.Drawing.Size(154, 21);
            this.dateEnd.TabIndex = 3;
            // 
            // dateBegin
            // 
            this.dateBegin.Checked = false;
            this.dateBegin.Enabled = false;
            this.dateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateBegin.Location = new System.Drawing.Point(151, 14);
            this.dateBegin.Name = "dateBegin";
            this.dateBegin.RightToLeftLayout = true;
            this.dateBegin.ShowCheckBox = true;
            this.dateBegin.Size = new System.Drawing.Size(154, 21);
            this.dateBegin.TabIndex = 4;
            // 
            // panelDwn
            // 
            this.panelDwn.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelDwn.Controls.Add(this.btnOk);
            this.panelDwn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDwn.Location = new System.Drawing.Point(0, 45);
            this.panelDwn.Name = "panelDwn";
            this.panelDwn.Size = new System.Drawing.Size(551, 45);
            this.panelDwn.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(451, 16);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(88, 24);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // checkSelRange
            // 
            this.checkSelRange.Location = new System.Drawing.Point(60, 9);
            this.checkSelRange.Name = "checkSelRange";
            this.checkSelRange.Size = new System.Drawing.Size(85, 24);
            this.checkSelRange.TabIndex = 5;
            this.checkSelRange.Text = "记录区间";
            this.checkSelRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkSelRange.UseVisualStyleBackColor = true;
            this.checkSelRange.CheckedChanged += new System.EventHandler(this.checkSelRange_CheckedChanged);
            // 
            // FrmDelRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(551, 90);
            this.Controls.Add(this.panelDwn);
            this.Controls.Add(this.panelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmDelRecord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "删除记录";
            this.Load += new System.EventHandler(this.FrmDelRecord_Load);
            this.panelTop.ResumeLayout(false);
            this.panelDwn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Panel panelTop;
        private DateTimePicker dateBegin;
        private Panel panelDwn;
        private Button btnOk;
        private DateTimePicker dateEnd;
        private CheckBox checkRange;
        private CheckBox checkSelRange;

        
    }
}
