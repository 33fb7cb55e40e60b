namespace RentaRa.Controls
{
    partial class KfOrder
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KfOrder));
            this.panelDwn = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelInfo = new System.Windows.Forms.Label();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.记录信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.撤销记录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.发货信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.审核锁定记录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.解除锁定状态ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.打印货物清单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打印财务单据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看财务单据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.panelTop.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDwn
            // 
            this.panelDwn.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelDwn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDwn.Location = new System.Drawing.Point(0, 445);
            this.panelDwn.Name = "panelDwn";
            this.panelDwn.Size = new System.Drawing.Size(1073, 5);
            this.panelDwn.TabIndex = 0;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.labelInfo);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1073, 50);
            this.panelTop.TabIndex = 1;
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelInfo.Location = new System.Drawing.Point(10, 20);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelInfo.Size = new System.Drawing.Size(65, 19);
            this.labelInfo.TabIndex = 14;
            this.labelInfo.Text = "库房记录";
            this.labelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.记录信息ToolStripMenuItem,
            this.撤销记录ToolStripMenuItem,
            this.发货信息ToolStripMenuItem,
            this.toolStripSeparator1,
            this.审核锁定记录ToolStripMenuItem,
            this.解除锁定状态ToolStripMenuItem,
            this.toolStripSeparator2,
            this.打印货物清单ToolStripMenuItem,
            this.打印财务单据ToolStripMenuItem,
            this.查看财务单据ToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(153, 214);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // 记录信息ToolStripMenuItem
            // 
            this.记录信息ToolStripMenuItem.Name = "记录信息ToolStripMenuItem";
            this.记录信息ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.记录信息ToolStripMenuItem.Text = "记录信息";
            this.记录信息ToolStripMenuItem.Click += new System.EventHandler(this.记录信息ToolStripMenuItem_Click);
            // 
            // 撤销记录ToolStripMenuItem
            // 
            this.撤销记录ToolStripMenuItem.Name = "撤销记录ToolStripMenuItem";
            this.撤销记录ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.撤销记录ToolStripMenuItem.Text = "撤销记录";
            this.撤销记录ToolStripMenuItem.Click += new System.EventHandler(this.撤销记录ToolStripMenuItem_Click);
            // 
            // 发货信息ToolStripMenuItem
            // 
            this.发货信息ToolStripMenuItem.Name = "发货信息ToolStripMenuItem";
            this.发货信息ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.发货信息ToolStripMenuItem.Text = "发货信息";
            this.发货信息ToolStripMenuItem.Click += new System.EventHandler(this.发货信息ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // 审核锁定记录ToolStripMenuItem
            // 
            this.审核锁定记录ToolStripMenuItem.Name = "审核锁定记录ToolStripMenuItem";
            this.审核锁定记录ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.审核锁定记录ToolStripMenuItem.Text = "审核锁定记录";
            this.审核锁定记录ToolStripMenuItem.Click += new System.EventHandler(this.审核锁定记录ToolStripMenuItem_Click);
            // 
            // 解除锁定状态ToolStripMenuItem
            // 
            this.解除锁定状态ToolStripMenuItem.Name = "解除锁定状态ToolStripMenuItem";
            this.解除锁定状态ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.解除锁定状态ToolStripMenuItem.Text = "解除锁定状态";
            this.解除锁定状态ToolStripMenuItem.Click += new System.EventHandler(this.解除锁定状态ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // 打印货物清单ToolStripMenuItem
            // 
            this.打印货物清单ToolStripMenuItem.Name = "打印货物清单ToolStripMenuItem";
            this.打印货物清单ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.打印货物清单ToolStripMenuItem.Text = "打印货物清单";
            this.打印货物清单ToolStripMenuItem.Click += new System.EventHandler(this.打印货物清单ToolStripMenuItem_Click);
            // 
            // 打印财务单据ToolStripMenuItem
            // 
            this.打印财务单据ToolStripMenuItem.Name = "打印财务单据ToolStripMenuItem";
            this.打印财务单据ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.打印财务单据ToolStripMenuItem.Text = "打印财务单据";
            this.打印财务单据ToolStripMenuItem.Click += new System.EventHandler(this.打印财务单据ToolStripMenuItem_Click);
            // 
            // 查看财务单据ToolStripMenuItem
            // 
            this.查看财务单据ToolStripMenuItem.Name = "查看财务单据ToolStripMenuItem";
            this.查看财务单据ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.查看财务单据ToolStripMenuItem.Text = "查看财务单据";
            this.查看财务单据ToolStripMenuItem.Click += new System.EventHandler(this.查看财务单据ToolStripMenuItem_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "null.png");
            this.imageList.Images.SetKeyName(1, "lock2.png");
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.Location = new System.Drawing.Point(0, 50);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(1073, 395);
            this.listView.TabIndex = 3;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
            this.listView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseClick);
            this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            this.listView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 32;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "库房编号";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "记录类型";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "合同编号";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "公司名称";
            this.columnHeader5.Width = 200;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "合同日期";
            this.columnHeader6.Width = 100;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "财务单号";
            this.columnHeader7.Width = 100;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "成本金额";
            this.columnHeader8.Width = 100;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "员工姓名";
            this.columnHeader9.Width = 80;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "制单人";
            this.columnHeader10.Width = 80;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "日期时间";
            this.columnHeader11.Width = 150;
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // KfOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.listView);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelDwn);
            this.Name = "KfOrder";
            this.Size = new System.Drawing.Size(1073, 450);
            this.Load += new System.EventHandler(this.KfOrder_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelDwn;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem 记录信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 撤销记录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 审核锁定记录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 解除锁定状态ToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 发货信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打印财务单据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查看财务单据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打印货物清单ToolStripMenuItem;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.ColumnHeader columnHeader8;
    }
}
