/*
 * A base form for viewing and printing an order. Subclasses call SetColumns once, then fill
 * labelInfo, the rows of listView and m_Footer. The form shows the header text above a details
 * list of goods. The print button sends the page to the default printer, and the PrintPage handler
 * draws from those same controls at that moment. The page holds the form's title, the header
 * lines, a bordered grid and the footer, all drawn in one PrintPage call.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace RentaRa
{
    /// <summary>
    /// 单据显示和打印的公共部分：表头信息、货物明细和打印按钮，打印到默认打印机
    /// </summary>
    public class FrmPrintOrder : Form
    {
        /// <summary>
        /// Holds the header text. Lines are split on '\n' when printed, one per printed line.
        /// </summary>
        protected Label labelInfo;
        protected ListView listView;
        /// <summary>
        /// Printed in front of the print time on the last line. It is empty unless a subclass sets
        /// it.
        /// </summary>
        protected string m_Footer = "";
        private Panel panelDwn;
        private Button btnPrint;
        private PrintDocument printDocument;

        private void InitializeComponent()
        {
            this.labelInfo = new System.Windows.Forms.Label();
            this.listView = new System.Windows.Forms.ListView();
            this.panelDwn = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.panelDwn.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelInfo.Font = new System.Drawing.Font("宋体", 10F);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Padding = new System.Windows.Forms.Padding(10);
            this.labelInfo.Size = new System.Drawing.Size(700, 140);
            // 
            // listView
            // 
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.Name = "listView";
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // panelDwn
            // 
            this.panelDwn.Controls.Add(this.btnPrint);
            this.panelDwn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDwn.Name = "panelDwn";
            this.panelDwn.Size = new System.Drawing.Size(700, 45);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(300, 10);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(90, 25);
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // FrmPrintOrder
            // 
            this.ClientSize = new System.Drawing.Size(700, 420);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.panelDwn);
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelDwn.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public FrmPrintOrder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 明细列为货物编号、名称、型号、单位、数量，再加上 more
        /// </summary>
        protected void SetColumns(params string[] more)
        {
            // The five fixed columns come first, so every row's first five subitems must be goods
            // code, name, model, unit and quantity. The widths also set the printed proportions.
            listView.Columns.Add("货物编号", 100);
            listView.Columns.Add("货物名称", 150);
            listView.Columns.Add("货物型号", 130);
            listView.Columns.Add("单位", 50);
            listView.Columns.Add("数量", 70);
            // Each extra column is 85 wide. A second call would add the five fixed columns again.
            foreach (string text in more)
            {
                listView.Columns.Add(text, 85);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints with no printer dialog. All of the drawing happens in
            // printDocument_PrintPage.
            printDocument.Print();
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // 以磅为单位排版（MarginBounds 为百分之一英寸），文字和线条的坐标才一致
            Graphics g = e.Graphics;
            g.PageUnit = GraphicsUnit.Point;
            using (Font title = new Font("黑体", 16F))
            using (Font font = new Font("宋体", 10F))
            {
                // Converts hundredths of an inch to points with 72/100. For example, a margin of
                // 100 becomes 72 points.
                float x = e.MarginBounds.Left * 0.72f;
                float y = e.MarginBounds.Top * 0.72f;
                float width = e.MarginBounds.Width * 0.72f;
                // Centers the title by adding half of the width that is left over after measuring
                // it.
                g.DrawString(this.Text, title, Brushes.Black, x + (width - g.MeasureString(this.Text, title).Width) / 2, y);
                y += 36;
                // RemoveEmptyEntries drops the "\n\n" gaps, so the header prints with no blank
                // lines.
                foreach (string line in labelInfo.Text.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    g.DrawString(line, font, Brushes.Black, x, y);
                    y += 18;
                }
                y += 12;
                // The sum of the on-screen column widths, used to scale each column to the
                // printable width.
                float total = 0;
                foreach (ColumnHeader column in listView.Columns)
                {
                    total += column.Width;
                }
                // 表头一行，其后每项一行；列宽按列表中的比例
                for (int r = -1; r < listView.Items.Count; r++)
                {
                    float cx = x;
                    for (int i = 0; i < listView.Columns.Count; i++)
                    {
                        // For example, with widths 100+150+130+50+70=500, the name column gets
                        // 150/500, which is 30% of the printable width.
                        float w = listView.Columns[i].Width / total * width;
                        // Row -1 prints the column titles. Every item needs one subitem per
                        // column.
                        string text = r < 0 ? listView.Columns[i].Text : listView.Items[r].SubItems[i].Text;
                        g.DrawRectangle(Pens.Black, cx, y, w, 20);
                        // The text is laid out in a rectangle inset from the cell, so text that
                        // does not fit is cut off.
                        g.DrawString(text, font, Brushes.Black, new RectangleF(cx + 2, y + 4, w - 4, 14));
                        cx += w;
                    }
                    y += 20;
                }
                // The footer sits 16 points below the last grid line.
                g.DrawString(m_Footer + "    打印时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), font, Brushes.Black, x, y + 16);
            }
        }
    }
}
