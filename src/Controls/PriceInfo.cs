/*
 * Draws a line chart of purchase prices from the comma-separated string given to the constructor.
 * The string's fields alternate between a date and a price. Each date is cut to its first 8
 * characters for the X label. With three fields or fewer, including an empty string, the chart is
 * hidden and cleared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace RentaRa.Controls
{
    public partial class PriceInfo : UserControl
    {
        /// <summary>
        /// Comma-separated fields alternating date, price, date, price.
        /// </summary>
        private string m_Flg = "";
        
        public PriceInfo(string flg)
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;

            m_Flg = flg;    
        }
        
        private void PriceInfo_Load(object sender, EventArgs e)
        {
            string[] aryFlg = m_Flg.Split(',');

            // At least four fields, that is two date and price pairs, are needed to draw anything.
            if (aryFlg.Length > 3)
            {
                chart.Visible = true;
                chart.Series.Clear();

                List<string> listDate = new List<string>();
                List<string> listPrice = new List<string>();

                // Each pass consumes two fields, and the break at index 19 caps the chart at 10
                // points, e.g. 30 fields still plot only the first 10 pairs. A last date with no
                // price after it is left out.
                for (int i = 0; i + 1 < aryFlg.Length; i++)
                {
                    // Only the first 8 characters of the date field are kept as the X label.
                    listDate.Add(aryFlg[i].Substring(0, 8));

                    i++;
                    listPrice.Add(aryFlg[i]);

                    if (i == 19)
                    {
                        break;
                    }
                }

                if (listDate.Count > 0)
                {
                    this.chart.ChartAreas[0].Axes[0].Title = "";
                    this.chart.ChartAreas[0].Axes[1].Title = "采购价格（元）";
                    // An interval of 1 shows a label for every date point.
                    this.chart.ChartAreas[0].AxisX.Interval = 1;
                    this.chart.ChartAreas[0].AxisX.IntervalOffset = 1;
                    this.chart.ChartAreas[0].Axes[0].MajorGrid.Enabled = false;
                    this.chart.ChartAreas[0].Axes[1].MajorGrid.Enabled = true;
                

                    this.chart.Series.Add("采购价格");

                    this.chart.Series[0].Color = Color.Green;
                    this.chart.Series[0].BorderWidth = 2;
                    this.chart.Series[0].MarkerBorderColor = Color.Black;
                    this.chart.Series[0].MarkerBorderWidth = 2;
                    this.chart.Series[0].MarkerColor = Color.Red;
                    this.chart.Series[0].MarkerSize = 6;
                    this.chart.Series[0].MarkerStyle = MarkerStyle.Circle;
                    this.chart.Series[0]["PieLabelStyle"] = "Outside";
                    this.chart.Series[0]["PieLineColor"] = "Black";
                    this.chart.Series[0].ChartType = SeriesChartType.Line;
                    // Dates bind as X values and the price strings as Y values, one point per
                    // pair.
                    this.chart.Series[0].Points.DataBindXY(listDate, new IEnumerable[] { listPrice });
                    this.chart.Series[0].IsValueShownAsLabel = true;
                }
            }
            else
            {
                chart.Visible = false;
                chart.Series.Clear();
            }
        }
    }
}
