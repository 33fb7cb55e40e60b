/*
 * Holds the session's shared static state and runs three database jobs for the forms. A backup and
 * a month-end stock snapshot each start on a background thread and report their outcome in a
 * message box. A synchronous method sums the payment amounts booked against a contract number. The
 * snapshot stamps each row with m_UserName, so it records whatever that field holds when the
 * thread runs.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Collections;
using System.Text;

namespace RentaRa
{
    public class App
    {
        /// <summary>
        /// Set by Program.Main just before the message loop starts, so it stays null while the
        /// login dialog and the splash screen are showing.
        /// </summary>
        public static MainForm m_MainForm=null;
        public static string m_Server="";
        public static string m_DataBase = "";
        public static string m_DataUser = "";
        public static string m_DataPawd = "";
        public static string m_UserId = "";
        public static string m_UserName = "";
        public static string m_PassWord = "";
        public static string m_Authority = "";
        public static string m_LoginTime = "";
        public static int m_RegFlag = -1;

        /// <summary>
        /// 数据库备份
        /// </summary>
        private static void DataBackup()
        {
            // The backup file is read from system setting 1400.
            string filename = DataBase.ExecScalar("select cssz from oa_sys where csbh='1400'");
            if (DataBase.BackUpDataBase(filename))
            {
                MessageBox.Show("数据库备份成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("数据库备份失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 数据库备份
        /// </summary>
        public static void BackupDataBase()
        {
            // BackupDataBase returns at once. Because the thread is a background thread, closing
            // the application can end a backup that is still running.
            Thread thread = new Thread(new ThreadStart(DataBackup));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 获取累计金额
        /// </summary>
        /// <param name="htbh"></param>
        /// <param name="flg"></param>
        /// <returns></returns>
        public static double CountHjje(string htbh, int flg)
        {
            // A blank htbh, or a flg other than 0 or 1, leaves the query empty and returns 0. htbh
            // must not be null, since Trim is called on it.
            double rtn = 0;
            if (htbh.Trim() != "")
            {
                string mysql = "";
                // flg 1 sums the bank transfer, cash and cheque payment types. flg 0 sums the
                // ordinary and VAT invoice types.
                if (flg == 1)
                {
                    // LIKE only narrows the rows roughly; the exact entry match is done for each
                    // row below.
                    mysql = "select * from cw_payment where htxx like '%" + htbh.Replace("'", "''") + "%' and sflx in ('银行转账','现金无票','现金有票','支票汇票')";
                }
                else if (flg == 0)
                {
                    mysql = "select * from cw_payment where htxx like '%" + htbh.Replace("'", "''") + "%' and sflx in ('普通发票','增值税票')";
                }
                if (mysql != "")
                {
                    DataTable tdbd = DataBase.GetDataTable(mysql, "cw_payment");
                    if (tdbd != null)
                    {
                        string v_str;
                        int x, y;
                        foreach (DataRow dr in tdbd.Rows)
                        {
                            v_str = "";
                            // Each htxx entry is expected as "htbh,amount"; x points just past
                            // that comma. The number must stand whole at the start or after a
                            // comma, so a row that LIKE matched only inside a longer number such
                            // as "A12" adds nothing. For htxx "A1,1-200_x,B2" and htbh "A1", x is 3
                            // and y is 10, giving "1-200_x".
                            x = ("," + dr["htxx"].ToString()).IndexOf("," + htbh + ",");
                            if (x < 0)
                            {
                                continue;
                            }
                            x = x + htbh.Length + 1;
                            // When no comma follows, the amount runs to the end of htxx.
                            y = dr["htxx"].ToString().IndexOf(",", x);
                            if (y > x)
                            {
                                v_str = dr["htxx"].ToString().Substring(x, y - x);
                            }
                            else
                            {
                                v_str = dr["htxx"].ToString().Substring(x);
                            }
                            // Hyphens are stripped, and the amount ends at the first '_' (checked
                            // first) or ':'. Continuing the example, "1-200_x" becomes "1200_x",
                            // then "01200", which adds 1200. The "0" prefix makes an empty amount
                            // parse as 0 instead of throwing.
                            v_str = v_str.Replace("-", "");
                            if (v_str.Contains("_"))
                            {
                                rtn += Convert.ToDouble("0" + v_str.Substring(0, v_str.IndexOf("_")));
                            }
                            else if (v_str.Contains(":"))
                            {
                                rtn += Convert.ToDouble("0" + v_str.Substring(0, v_str.IndexOf(":")));
                            }
                            else
                            {
                                rtn += Convert.ToDouble("0" + v_str);
                            }
                        }
                    }
                }
            }
            return rtn;
        }
        /// <summary>
        /// 库存月结
        /// </summary>
        private static void SettleMent()
        {
            // Copies every kf_goods row into kf_ordersmx. No message is shown when GetDataTable
            // returns null.
            DataTable dt = DataBase.GetDataTable("select * from kf_goods", "kf_goods");
            if (dt != null)
            {
                ArrayList strSql = new ArrayList();
                StringBuilder strTmp;
                foreach (DataRow dr in dt.Rows)
                {
                    strTmp = new StringBuilder();
                    strTmp.Append("insert into kf_ordersmx(xdxm,gdbh,gdmc,gdxh,gddw,gdsl,gdxx,dtime) ");
                    strTmp.Append("values(");
                    strTmp.Append("'" + App.m_UserName.Replace("'", "''") + "',");
                    strTmp.Append("'" + dr["gdbh"].ToString().Replace("'", "''") + "',");
                    strTmp.Append("'" + dr["gdmc"].ToString().Replace("'", "''") + "',");
                    strTmp.Append("'" + dr["gdxh"].ToString().Replace("'", "''") + "',");
                    strTmp.Append("'" + dr["gddw"].ToString().Replace("'", "''") + "',");
                    strTmp.Append("'" + dr["gdsl"].ToString().Replace("'", "''") + "',");
                    strTmp.Append("'" + dr["gdxx"].ToString().Replace("'", "''") + "',");
                    // DateTime.Now is read for each row, so the rows of one run can carry
                    // different timestamps.
                    strTmp.Append("'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                    strTmp.Append(")");
                    strSql.Add(strTmp.ToString());
                }
                // All the inserts go to TranExecNonQuery together, so one boolean reports on the
                // whole batch.
                if (DataBase.TranExecNonQuery(strSql))
                {
                    MessageBox.Show("库存月结操作成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("数据库操作失败","提示",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// 月结
        /// </summary>
        public static void MonthSettle()
        {
            // MonthSettle returns immediately; the snapshot and its message box run on the
            // background thread.
            Thread thread = new Thread(new ThreadStart(SettleMent));
            thread.IsBackground = true;
            thread.Start();
        }
    }
}    
