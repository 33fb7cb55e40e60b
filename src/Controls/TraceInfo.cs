/*
 * Lists a parcel's tracking history in two columns, fetched once when the control loads, using the
 * code and kddh strings given to the constructor.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RentaRa.Controls
{
    /// <summary>
    /// 快递跟踪：电子面单服务记下的该快递单的经过
    /// </summary>
    public class TraceInfo : UserControl
    {
        private string m_Code;
        private string m_Kddh;
        private ListView listView;

        private void InitializeComponent()
        {
            this.listView = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Columns.Add("时间", 150);
            this.listView.Columns.Add("快递信息", 600);
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.Name = "listView";
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // TraceInfo
            // 
            this.Controls.Add(this.listView);
            this.Name = "TraceInfo";
            this.Size = new System.Drawing.Size(800, 200);
            this.Load += new System.EventHandler(this.TraceInfo_Load);
            this.ResumeLayout(false);
        }

        public TraceInfo(string code, string kddh)
        {
            InitializeComponent();
            m_Code = code;
            m_Kddh = kddh;
        }

        private void TraceInfo_Load(object sender, EventArgs e)
        {
            JObject answer = JsonConvert.DeserializeObject<JObject>(new KdApiEOrderDemo().OrderTraceByJson(m_Code, m_Kddh));
            foreach (JObject trace in (JArray)answer["Traces"])
            {
                listView.Items.Add(new ListViewItem(new string[] { (string)trace["AcceptTime"], (string)trace["AcceptStation"] }));
            }
            // Rows already listed stay; when Success is false, the Reason text is added as a last
            // row with an empty time cell.
            if (!(bool)answer["Success"])
            {
                listView.Items.Add(new ListViewItem(new string[] { "", (string)answer["Reason"] }));
            }
        }
    }
}
