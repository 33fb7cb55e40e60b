namespace RentaRa
{
    partial class FrmGuestGrp
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeView_Group = new System.Windows.Forms.TreeView();
            this.contextMenuStrip_grp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.添加分组ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改分组ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除分组ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView_Group
            // 
            this.treeView_Group.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView_Group.BackColor = System.Drawing.SystemColors.Window;
            this.treeView_Group.ForeColor = System.Drawing.SystemColors.WindowText;
            this.treeView_Group.Indent = 22;
            this.treeView_Group.ItemHeight = 20;
            this.treeView_Group.LabelEdit = true;
            this.treeView_Group.Location = new System.Drawing.Point(1, 2);
            this.treeView_Group.Name = "treeView_Group";
            this.treeView_Group.ShowNodeToolTips = true;
            this.treeView_Group.Size = new System.Drawing.Size(482, 358);
            this.treeView_Group.TabIndex = 4;
            this.treeView_Group.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_Group_AfterLabelEdit);
            this.treeView_Group.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView_Group_MouseClick);
            // 
            // contextMenuStrip_grp
            // 
            this.contextMenuStrip_grp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加分组ToolStripMenuItem,
            this.修改分组ToolStripMenuItem,
            this.删除分组ToolStripMenuItem});
            this.contextMenuStrip_grp.Name = "contextMenuStrip_video";
            this.contextMenuStrip_grp.Size = new System.Drawing.Size(125, 70);
            // 
            // 添加分组ToolStripMenuItem
            // 
            this.添加分组ToolStripMenuItem.Name = "添加分组ToolStripMenuItem";
            this.添加分组ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.添加分组ToolStripMenuItem.Text = "添加分组";
            this.添加分组ToolStripMenuItem.Click += new System.EventHandler(this.添加分组ToolStripMenuItem_Click);
            // 
            // 修改分组ToolStripMenuItem
            // 
            this.修改分组ToolStripMenuItem.Name = "修改分组ToolStripMenuItem";
            this.修改分组ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.修改分组ToolStripMenuItem.Text = "修改分组";
            this.修改分组ToolStripMenuItem.Click += new System.EventHandler(this.修改分组ToolStripMenuItem_Click);
            // 
            // 删除分组ToolStripMenuItem
            // 
            this.删除分组ToolStripMenuItem.Name = "删除分组ToolStripMenuItem";
            this.删除分组ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.删除分组ToolStripMenuItem.Text = "删除分组";
            this.删除分组ToolStripMenuItem.Click += new System.EventHandler(this.删除分组ToolStripMenuItem_Click);
            // 
            // FrmGuestGrp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 362);
            this.Controls.Add(this.treeView_Group);
            this.MaximizeBox = false;
            this.Name = "FrmGuestGrp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "客户分组";
            this.Load += new System.EventHandler(this.FrmGuestGrp_Load);
            this.contextMenuStrip_grp.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView treeView_Group;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_grp;
        private System.Windows.Forms.ToolStripMenuItem 添加分组ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改分组ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除分组ToolStripMenuItem;
    }
}
