/*
 * Lays nine text items over a slip image and either prints them or saves where they sit. The
 * constructor creates one draggable label per item in a fixed order. Load reads the oa_express row
 * for m_Kdgs to set the background image and the positions saved in wzxx. In edit mode, dragging
 * moves labels and btnOk stores their positions in that order; otherwise btnOk prints only the
 * texts at those positions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace RentaRa
{
    /// <summary>
    /// 纸质快递面单：在快递公司的面单图片上摆放寄件人、收件人和备注九项文字。
    /// m_Edit 为 true 时拖动各项并保存该公司的打印位置（oa_express.wzxx），否则按保存的位置打印。
    /// </summary>
    public class FrmKdZzdOrder : Form
    {
        /// <summary>
        /// Must be set before the form loads, since Load sets titles, placeholders and cursors from
        /// it, while the mouse and button handlers read it later.
        /// </summary>
        public bool m_Edit = false;
        /// <summary>
        /// Index order here matches the order of the constructor's texts and of the entries in
        /// wzxx, so the three must stay aligned.
        /// </summary>
        private static readonly string[] Names = { "寄件人", "寄件公司", "寄件电话", "寄件地址", "收件人", "收件公司", "收件电话", "收件地址", "备注信息" };
        private string m_Kdgs;
        private Label[] m_Labels = new Label[Names.Length];
        /// <summary>
        /// Point inside the label where the left button went down, used as the drag anchor.
        /// </summary>
        private Point m_Drag;
        private Panel panelSlip;
        private Panel panelDwn;
        private Button btnOk;
        private PrintDocument printDocument;

        private void InitializeComponent()
        {
            this.panelSlip = new System.Windows.Forms.Panel();
            this.panelDwn = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.panelDwn.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSlip
            // 
            this.panelSlip.BackColor = System.Drawing.Color.White;
            this.panelSlip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelSlip.Location = new System.Drawing.Point(0, 0);
            this.panelSlip.Name = "panelSlip";
            this.panelSlip.Size = new System.Drawing.Size(760, 460);
            // 
            // panelDwn
            // 
            this.panelDwn.Controls.Add(this.btnOk);
            this.panelDwn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDwn.Name = "panelDwn";
            this.panelDwn.Size = new System.Drawing.Size(760, 45);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(330, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 25);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // FrmKdZzdOrder
            // 
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(760, 505);
            this.Controls.Add(this.panelSlip);
            this.Controls.Add(this.panelDwn);
            this.Name = "FrmKdZzdOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmKdZzdOrder_Load);
            this.panelDwn.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public FrmKdZzdOrder(string kdgs, string lxr1, string gsmc1, string lxdh1, string gsdz1, string lxr2, string gsmc2, string lxdh2, string gsdz2, string bzxx)
        {
            InitializeComponent();
            m_Kdgs = kdgs;
            string[] texts = { lxr1, gsmc1, lxdh1, gsdz1, lxr2, gsmc2, lxdh2, gsdz2, bzxx };
            for (int i = 0; i < texts.Length; i++)
            {
                m_Labels[i] = new Label();
                m_Labels[i].AutoSize = true;
                m_Labels[i].BackColor = Color.Transparent;
                m_Labels[i].Font = new Font("宋体", 11F);
                // Default layout is a column of labels 30 pixels apart, kept when no valid saved
                // positions exist.
                m_Labels[i].Location = new Point(20, 20 + i * 30);
                m_Labels[i].Name = "label" + i;
                m_Labels[i].Text = texts[i];
                m_Labels[i].MouseDown += new MouseEventHandler(this.label_MouseDown);
                m_Labels[i].MouseMove += new MouseEventHandler(this.label_MouseMove);
                panelSlip.Controls.Add(m_Labels[i]);
            }
        }

        private void FrmKdZzdOrder_Load(object sender, EventArgs e)
        {
            this.Text = m_Kdgs + (m_Edit ? " - 设置打印位置" : " - 打印快递单");
            btnOk.Text = m_Edit ? "保存位置" : "打印";
            if (m_Edit)
            {
                // 设置位置时空的项显示其名称，以便拖动
                for (int i = 0; i < m_Labels.Length; i++)
                {
                    if (m_Labels[i].Text == "")
                    {
                        m_Labels[i].Text = Names[i];
                    }
                    m_Labels[i].Cursor = Cursors.SizeAll;
                }
            }
            DataTable dt = DataBase.GetDataTable("select * from oa_express where kdgs=@kdgs", "oa_express", new SqlParameter("kdgs", m_Kdgs));
            if (dt == null || dt.Rows.Count == 0)
            {
                return;
            }
            // The image is loaded only when pic holds bytes; otherwise the white panel keeps its
            // size.
            if (dt.Rows[0]["pic"] is byte[])
            {
                panelSlip.BackgroundImage = Image.FromStream(new MemoryStream((byte[])dt.Rows[0]["pic"]));
                panelSlip.Size = panelSlip.BackgroundImage.Size;
            }
            // 位置为 "x,y;x,y;…"，依次为九项
            string[] points = dt.Rows[0]["wzxx"].ToString().Split(';');
            // Positions apply only when wzxx splits into exactly nine entries; an empty wzxx gives
            // one entry, so the defaults stay.
            for (int i = 0; i < m_Labels.Length && points.Length == m_Labels.Length; i++)
            {
                string[] xy = points[i].Split(',');
                m_Labels[i].Location = new Point(Convert.ToInt32(xy[0]), Convert.ToInt32(xy[1]));
            }
        }

        private void label_MouseDown(object sender, MouseEventArgs e)
        {
            m_Drag = e.Location;
        }

        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_Edit && e.Button == MouseButtons.Left)
            {
                Label label = (Label)sender;
                // Moves the label by the pointer's offset from the anchor: a label at 100,50
                // grabbed at 5,5 with the pointer now at 12,8 goes to 107,53.
                label.Location = new Point(label.Left + e.X - m_Drag.X, label.Top + e.Y - m_Drag.Y);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!m_Edit)
            {
                printDocument.Print();
                return;
            }
            string[] points = new string[m_Labels.Length];
            for (int i = 0; i < m_Labels.Length; i++)
            {
                // Written as Left,Top pairs joined by semicolons, the same form Load parses.
                points[i] = m_Labels[i].Left + "," + m_Labels[i].Top;
            }
            ArrayList sqls = new ArrayList();
            sqls.Add("update oa_express set wzxx=@wzxx where kdgs=@kdgs");
            List<SqlParameter[]> pars = new List<SqlParameter[]>();
            pars.Add(new SqlParameter[] { new SqlParameter("wzxx", string.Join(";", points)), new SqlParameter("kdgs", m_Kdgs) });
            if (DataBase.TranExecNonQuery(sqls, pars))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // 面单已印好，只打印文字；屏幕每英寸 96 像素，按磅（每英寸 72）定位
            e.Graphics.PageUnit = GraphicsUnit.Point;
            foreach (Label label in m_Labels)
            {
                // 0.75 is 72/96, so a label at Left 200 pixels prints 150 points from the page
                // origin.
                e.Graphics.DrawString(label.Text, label.Font, Brushes.Black, label.Left * 0.75f, label.Top * 0.75f);
            }
        }
    }
}
