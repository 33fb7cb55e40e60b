/*
 * Builds one of four statistical charts on the form's chart control when the query button is
 * clicked, picking the report by the combo box index: customer counts per employee, sales amount
 * per employee, and monthly or yearly sales totals over the chosen date range. Each run clears
 * every chart series, fills parallel string lists of x labels and y values from SQL queries sent
 * through DataBase, and then binds them to newly added series. Sales totals add syje for each flg
 * '3' row in xs_sales, subtract it for return rows, and are shown in units of ten thousand with
 * two decimals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace RentaRa
{
    public partial class FrmReportDlg : Form
    {
        #region Constructors

        public FrmReportDlg()
        {
            InitializeComponent();
        }
        #endregion
        #region Event Handlers - Private
        private void FrmReportDlg_Load(object sender, EventArgs e)
        {
            
        }
        #endregion
        #region Event Handlers - Private
        /// <summary>
        /// Validates the input and then branches on combRept.SelectedIndex. Each branch draws only
        /// when it produced at least one x label. Because the series are cleared first, an empty
        /// result leaves a blank chart.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no report type is chosen, so the handler stops before any
            // query runs.
            if (combRept.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择报表类型", "提示",
					    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The date order is checked only for reports 1 to 3, because report 0 counts every
            // customer and never reads the pickers. Comparing .Date ignores the time of day.
            if (dateHtrq1.Value.Date > dateHtrq2.Value.Date && combRept.SelectedIndex>0)
            {
                MessageBox.Show(this, "日期输入错误", "提示",
					    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The list entries at the same index form one chart point, so an x label and its y
            // values must always be added together.
            List<string> xVal = new List<string>();
            List<string> yVal = new List<string>();
            List<string> y1Val = new List<string>();
            // Clearing here gives each click an empty chart. It also means Series[0] in the later
            // branches refers to the single series that branch adds.
            chart.Series.Clear();
            if (combRept.SelectedIndex == 0)
            {
                // Only employees with flg not '0' are charted, in ygbh order, which sets the order
                // of the bars.
                string strSql = "select * from oa_employ where flg<>'0' order by ygbh";
                DataTable tblYg = DataBase.GetDataTable(strSql, "oa_employ");
                if (tblYg != null && tblYg.Rows.Count > 0)
                {
                    foreach (DataRow row in tblYg.Rows)
                    {
                        // Single quotes in the name are doubled so that the value stays inside the
                        // SQL string literal.
                        strSql = "select count(*) from xs_guest where ygxm='" + row["ygxm"].ToString().Replace("'", "''") + "' and flg<>'0'";
                        int iNum = Convert.ToInt32(DataBase.ExecScalar(strSql));
                        // Employees with no customers are skipped and get no bar.
                        if (iNum > 0)
                        {
                            xVal.Add(row["ygxm"].ToString());
                            yVal.Add(iNum.ToString());
                            // The second count keeps only rows with a non-empty zhrq. It is added
                            // inside this block so that y1Val stays aligned with xVal.
                            strSql = "select count(*) from xs_guest where ygxm='" + row["ygxm"].ToString().Replace("'", "''") + "' and zhrq <> '' and flg<>'0'";
                            y1Val.Add(DataBase.ExecScalar(strSql));
                        }
                    }
                }
                if (xVal.Count > 0)
                {
                    // Axes[0] is the X axis and Axes[1] is the Y axis, so only the Y axis gets a
                    // title.
                    chart.ChartAreas[0].Axes[0].Title = "";
                    chart.ChartAreas[0].Axes[1].Title = "客户数量（个）";
                    chart.ChartAreas[0].AxisX.Interval = 1;
                    chart.ChartAreas[0].AxisX.IntervalOffset = 1;
                    chart.ChartAreas[0].Axes[0].MajorGrid.Enabled = false;

                    // The two column series share the same x labels, so each employee shows one
                    // bar for each series.
                    chart.Series.Add("全部客户");
                    chart.Series.Add("成交客户");
                    chart.Series["全部客户"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
                    chart.Series["成交客户"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;

                    chart.Series["全部客户"].Points.DataBindXY(xVal, yVal);
                    chart.Series["成交客户"].Points.DataBindXY(xVal, y1Val);
                    chart.Series["成交客户"].IsValueShownAsLabel = true;

                    // With more than 20 employees the labels are turned vertical. The angle is set
                    // in both cases, so the angle from an earlier run is not kept.
                    if (xVal.Count > 20)
                        chart.ChartAreas[0].Axes[0].LabelStyle.Angle = 90;
                    else
                        chart.ChartAreas[0].Axes[0].LabelStyle.Angle = 0;
                }
            }
            else if (combRept.SelectedIndex == 1)
            {
                string strSql = "select * from oa_employ where flg<>'0' order by ygbh";
                DataTable tblYg = DataBase.GetDataTable(strSql, "oa_employ");
                if (tblYg != null && tblYg.Rows.Count > 0)
                {
                    foreach (DataRow row in tblYg.Rows)
                    {
                        // The net amount restarts at zero for each employee.
                        double dJe = 0;
                        // Both range ends are formatted as yyyy-MM-dd and compared with htrq
                        // inclusively.
                        strSql = "select * from xs_sales where ygxm='" + row["ygxm"].ToString().Replace("'", "''") + "' and htrq >= '" + dateHtrq1.Value.ToString("yyyy-MM-dd") + "' and htrq<='" + dateHtrq2.Value.ToString("yyyy-MM-dd") + "' and flg='3'";
                        DataTable tblXs = DataBase.GetDataTable(strSql, "xs_sales");
                        if (tblXs != null && tblXs.Rows.Count > 0)
                        {
                            foreach (DataRow rowXs in tblXs.Rows)
                            {
                                // Rows whose htlx equals this literal subtract their syje and
                                // every other row adds it, so a net total can be zero or negative.
                                if (rowXs["htlx"].ToString() == "退货")
                                    dJe -= Convert.ToDouble(rowXs["syje"]);
                                else
                                    dJe += Convert.ToDouble(rowXs["syje"]);
                            }
                        }
                        // Only a positive net total produces a bar, so employees whose returns
                        // cancel their sales are left out.
                        if (dJe > 0)
                        {
                            xVal.Add(row["ygxm"].ToString());
                            // For example, a net total of 123456 becomes 12.3456, which is
                            // formatted as "12.35" in units of ten thousand.
                            yVal.Add((dJe / 10000).ToString("f2"));
                        }
                    }
                }
                if (xVal.Count > 0)
                {
                    chart.ChartAreas[0].Axes[0].Title = "";
                    chart.ChartAreas[0].Axes[1].Title = "销售金额（万元）";
                    chart.ChartAreas[0].AxisX.Interval = 1;
                    chart.ChartAreas[0].AxisX.IntervalOffset = 1;
                    chart.ChartAreas[0].Axes[0].MajorGrid.Enabled = false;

                    chart.Series.Add("销售金额");
                    chart.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
                    chart.Series[0].Points.DataBindXY(xVal, yVal);
                    chart.Series[0].IsValueShownAsLabel = true;

                    if (xVal.Count > 20)
                        chart.ChartAreas[0].Axes[0].LabelStyle.Angle = 90;
                    else
                        chart.ChartAreas[0].Axes[0].LabelStyle.Angle = 0;
                }
            }
            else if (combRept.SelectedIndex == 2)
            {
                // Months are compared as Year*12+Month, so the day of the month does not affect
                // the end test. A start in November of one year and an end in February of the next
                // gives four points. Only the year and month of dt1 are read, so the day that
                // AddMonths lands on does not matter.
                for (DateTime dt1 = dateHtrq1.Value, dt2 = dateHtrq2.Value; dt1.Year * 12 + dt1.Month <= dt2.Year * 12 + dt2.Month; dt1 = dt1.AddMonths(1))
                {
                    xVal.Add(dt1.ToString("yyyy-MM"));
                    double dJe = 0;
                    string qsrq = "";
                    string zzrq = "";
                    // The first month starts at the chosen start date, and every later month
                    // starts at day 01.
                    if (dt1.Year == dateHtrq1.Value.Year && dt1.Month == dateHtrq1.Value.Month)
                        qsrq = dateHtrq1.Value.ToString("yyyy-MM-dd");
                    else
                        qsrq = dt1.ToString("yyyy-MM") + "-01";
                    // The last month ends at the chosen end date, and every other month uses day
                    // 31 as its upper bound.
                    if (dt1.Year == dateHtrq2.Value.Year && dt1.Month == dateHtrq2.Value.Month)
                        zzrq = dateHtrq2.Value.ToString("yyyy-MM-dd");
                    else
                        zzrq = dt1.ToString("yyyy-MM") + "-31";
                    string strSql = "select * from xs_sales where htrq >= '" + qsrq + "' and htrq<='" + zzrq + "' and flg='3'";
                    DataTable tblXs = DataBase.GetDataTable(strSql, "xs_sales");
                    if (tblXs != null && tblXs.Rows.Count > 0)
                    {
                        foreach (DataRow rowXs in tblXs.Rows)
                        {
                            if (rowXs["htlx"].ToString() == "退货")
                                dJe -= Convert.ToDouble(rowXs["syje"]);
                            else
                                dJe += Convert.ToDouble(rowXs["syje"]);
                        }
                    }
                    // Every month gets a value, including 0.00, so the line has one point per
                    // month in the range.
                    yVal.Add((dJe / 10000).ToString("f2"));
                }
                if (xVal.Count > 0)
                {
                    chart.ChartAreas[0].Axes[0].Title = "";
                    chart.ChartAreas[0].Axes[1].Title = "销售金额（万元）";
                    chart.ChartAreas[0].AxisX.Interval = 1;
                    chart.ChartAreas[0].AxisX.IntervalOffset = 1;
                    // The time reports keep vertical grid lines, while the employee reports turn
                    // them off.
                    chart.ChartAreas[0].Axes[0].MajorGrid.Enabled = true;

                    chart.Series.Add("销售金额");
                    chart.Series[0].Color = System.Drawing.Color.Green;
                    chart.Series[0].BorderWidth = 3;
                    chart.Series[0].MarkerBorderColor = System.Drawing.Color.Black;
                    chart.Series[0].MarkerBorderWidth = 3;
                    chart.Series[0].MarkerColor = System.Drawing.Color.Red;
                    chart.Series[0].MarkerSize = 8;
                    chart.Series[0].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
                    chart.Series[0]["PieLabelStyle"] = "Outside";
                    chart.Series[0]["PieLineColor"] = "Black";

                    // The chart type is a line, with the marker settings above drawing a red
                    // circle at each month.
                    chart.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                    chart.Series[0].Points.DataBindXY(xVal, yVal);
                    chart.Series[0].IsValueShownAsLabel = true;

                    // The label spacing grows with the point count. For example, 25 points give
                    // 25/20+1 = 2, so every second label is shown, and 10 to 19 points still give
                    // 1.
                    if (xVal.Count > 9)
                    {
                        chart.ChartAreas[0].AxisX.Interval = xVal.Count / 20 + 1;
                        chart.ChartAreas[0].AxisX.IntervalOffset = xVal.Count / 20 + 1;
                    }
                }
            }
            else if (combRept.SelectedIndex == 3)
            {
                // Only the years are compared, so a start in the middle of one year and an end
                // early in the year after next gives three points.
                for (DateTime dt1 = dateHtrq1.Value, dt2 = dateHtrq2.Value; dt1.Year <= dt2.Year; dt1 = dt1.AddYears(1))
                {
                    xVal.Add(dt1.ToString("yyyy"));
                    double dJe = 0;
                    string qsrq = "";
                    string zzrq = "";
                    // The first year starts at the chosen start date, and later years start on
                    // January 1.
                    if (dt1.Year == dateHtrq1.Value.Year)
                        qsrq = dateHtrq1.Value.ToString("yyyy-MM-dd");
                    else
                        qsrq = dt1.ToString("yyyy") + "-01-01";
                    // The last year ends at the chosen end date, and earlier years end on December
                    // 31.
                    if (dt1.Year == dateHtrq2.Value.Year)
                        zzrq = dateHtrq2.Value.ToString("yyyy-MM-dd");
                    else
                        zzrq = dt1.ToString("yyyy") + "-12-31";
                    string strSql = "select * from xs_sales where htrq >= '" + qsrq + "' and htrq<='" + zzrq + "' and flg='3'";
                    DataTable tblXs = DataBase.GetDataTable(strSql, "xs_sales");
                    if (tblXs != null && tblXs.Rows.Count > 0)
                    {
                        foreach (DataRow rowXs in tblXs.Rows)
                        {
                            if (rowXs["htlx"].ToString() == "退货")
                                dJe -= Convert.ToDouble(rowXs["syje"]);
                            else
                                dJe += Convert.ToDouble(rowXs["syje"]);
                        }
                    }
                    // Every year gets a value, including 0.00, in the same ten-thousand unit as
                    // the other sales reports.
                    yVal.Add((dJe / 10000).ToString("f2"));
                }
                if (xVal.Count > 0)
                {
                    chart.ChartAreas[0].Axes[0].Title = "";
                    chart.ChartAreas[0].Axes[1].Title = "销售金额（万元）";
                    chart.ChartAreas[0].AxisX.Interval = 1;
                    chart.ChartAreas[0].AxisX.IntervalOffset = 1;
                    chart.ChartAreas[0].Axes[0].MajorGrid.Enabled = true;

                    chart.Series.Add("销售金额");
                    chart.Series[0].Color = System.Drawing.Color.Green;
                    chart.Series[0].BorderWidth = 3;
                    chart.Series[0].MarkerBorderColor = System.Drawing.Color.Black;
                    chart.Series[0].MarkerBorderWidth = 3;
                    chart.Series[0].MarkerColor = System.Drawing.Color.Red;
                    chart.Series[0].MarkerSize = 8;
                    chart.Series[0].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
                    chart.Series[0]["PieLabelStyle"] = "Outside";
                    chart.Series[0]["PieLineColor"] = "Black";

                    chart.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                    chart.Series[0].Points.DataBindXY(xVal, yVal);
                    chart.Series[0].IsValueShownAsLabel = true;

                    // The label spacing follows the same rule as the monthly report, so up to 9
                    // years shows every label.
                    if (xVal.Count > 9)
                    {
                        chart.ChartAreas[0].AxisX.Interval = xVal.Count / 20 + 1;
                        chart.ChartAreas[0].AxisX.IntervalOffset = xVal.Count / 20 + 1;
                    }
                }
            }
        }

        #endregion
    }
}
