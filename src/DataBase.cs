/*
 * Wraps SQL Server access behind static helpers; the query helpers each open their own connection
 * from GetConnStr, run one statement or batch, and close it again. The connection settings are
 * read from App's static fields on every call, so a change to them applies to the next query. Most
 * helpers swallow exceptions and signal failure by a sentinel instead: false, "", "Error" or null.
 * Only BackUpDataBase shows the error to the user. The two TranExecNonQuery overloads run a list
 * of statements in one transaction, and SplitDataTable pages a table that is already loaded.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;

namespace RentaRa
{
    public class DataBase
    {
        private static string GetConnStr()
        {
            if (App.m_Server == "SqlExpress")
            {
                return "Data Source=.\\SQLEXPRESS;DataBase=" + App.m_DataBase + ";Uid=" + App.m_DataUser + ";Pwd=" + App.m_DataPawd + ";";
            }
            else if (App.m_Server == "127.0.0.1")
            {
                return "Data Source=localhost;DataBase=" + App.m_DataBase + ";Uid=" + App.m_DataUser + ";Pwd=" + App.m_DataPawd + ";";
            }

            return "Server=" + App.m_Server + ";DataBase=" + App.m_DataBase + ";Uid=" + App.m_DataUser + ";Pwd=" + App.m_DataPawd + ";";
        }

        /// <summary>
        /// Gives the next id for TableName from ExecScalar's text of max(FieldName)+1, so a max of
        /// 41 yields "42" and returns 42. On an empty table max is NULL, which comes back as "" and
        /// returns 1. Any ExecScalar failure also returns 1. Non-numeric text makes int.Parse throw
        /// to the caller.
        /// </summary>
        public static int GetMaxValue(string FieldName,string TableName)
        {
            string ret = ExecScalar("select max(" + FieldName + ")+1 from " + TableName);
            if (ret == "")
            {
                return 1;
            }
            return int.Parse(ret);
        }

        // 备份数据库
        public static bool BackUpDataBase(string filename)
        {
            using (SqlConnection conn = new SqlConnection(GetConnStr()))
            {
                try
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    // Only the target file path travels as the @disk parameter, and a null
                    // filename is sent as DBNull. The database name is joined into the command
                    // text.
                    cmd.CommandText = "BACKUP DATABASE " + App.m_DataBase + " TO DISK = @disk";
                    cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("disk", (object)filename ?? DBNull.Value));
                    // Allows 120 seconds instead of the default 30-second command timeout.
                    cmd.CommandTimeout = 120;
                    cmd.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    // A failure here shows the exception message in a message box before returning
                    // false.
                    MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        // 执行查询
        public static bool ExecNonQuery(string sqlstr)
        {
            // Blank or whitespace-only text counts as success without opening a connection. A null
            // sqlstr throws here, outside the try.
            if (sqlstr.Trim() == "")
            {
                return true;
            }

            using (SqlConnection conn = new SqlConnection(GetConnStr()))
            {
                try 
                { 
                    conn.Open(); 
                    SqlCommand cmd = new SqlCommand(sqlstr, conn);
                    cmd.ExecuteNonQuery();
                    return true;
                }
                catch
                {
                    // Any error, from opening the connection or from the statement, collapses to
                    // false with no detail.
                    return false;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns the first column of the first row as text. No row, a NULL value, blank input and
        /// any exception all come back as "", so callers can't tell an empty result from a failure.
        /// </summary>
        public static string ExecScalar(string sqlstr)
        {
            if (sqlstr.Trim() == "")
            {
                return "";
            }

            using (SqlConnection conn = new SqlConnection(GetConnStr()))
            {
                try
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand(sqlstr, conn);
                    return Convert.ToString(cmd.ExecuteScalar());
                }
                catch
                {
                    return "";
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Works like ExecScalar but returns "Error" for blank input and for exceptions, so "" then
        /// means only no row or a NULL value.
        /// </summary>
        public static string ExecScalarError(string sqlstr)
        {
            if (sqlstr.Trim() == "")
            {
                return "Error";
            }

            using (SqlConnection conn = new SqlConnection(GetConnStr()))
            {
                try
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand(sqlstr, conn);
                    return Convert.ToString(cmd.ExecuteScalar());
                }
                catch
                {
                    return "Error";
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        //写入文件流 按供应商编号
        public static bool ExecMemoData0(string khbh, byte[] fs)
        {
            using (SqlConnection conn = new SqlConnection(GetConnStr()))
            {
                try
                {
                    conn.Open();
                    // Stores the bytes in the blob column of every kf_supply row whose khbh
                    // matches. If no row matches, nothing changes and true is still returned.
                    string sqlstr = "update kf_supply set blob=@blob where khbh=@khbh";
                    SqlCommand cmd = new SqlCommand(sqlstr, conn);
                    cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("blob", fs)); 
                    cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("khbh", (object)khbh ?? DBNull.Value));
                    cmd.ExecuteNonQuery();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        //写入文件流 按客户编号
        public static bool ExecMemoData1(string khbh, byte[] fs)
        {
            using (SqlConnection conn = new SqlConnection(GetConnStr()))
            {
                try
                {
                    conn.Open();

                    // Does the same write as ExecMemoData0, but into the xs_guest table.
                    string sqlstr = "update xs_guest set blob=@blob where khbh=@khbh";

                    SqlCommand cmd = new SqlCommand(sqlstr, conn);

                    cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("blob", fs));

                    cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("khbh", (object)khbh ?? DBNull.Value));

                    cmd.ExecuteNonQuery();

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        //写入文件流 快递公司图片
        public static bool ExecKdPicture(string kdgs, byte[] fs)
        {
            using (SqlConnection conn = new SqlConnection(GetConnStr()))
            {
                try
                {
                    conn.Open();

                    // Writes into the pic column of the oa_express rows keyed by kdgs, though the
                    // parameter is still named blob.
                    string sqlstr = "update oa_express set pic=@blob where kdgs=@kdgs";

                    SqlCommand cmd = new SqlCommand(sqlstr, conn);

                    cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("blob", fs));

                    cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("kdgs", (object)kdgs ?? DBNull.Value));

                    cmd.ExecuteNonQuery();

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    conn.Close();
                }
            }
        }
		
        /// <summary>
        /// Without tablename, the adapter names result tables Table, Table1 and so on. With a
        /// tablename, the first result table takes that name. Blank input and errors return null.
        /// </summary>
        public static DataSet GetDataSet(string sqlstr, string tablename = "")
        {
            if (sqlstr.Trim() == "")
            {
                return null;
            }

            using (SqlConnection conn = new SqlConnection(GetConnStr()))
            {
                try
                {
                    conn.Open();
                    SqlDataAdapter da = new SqlDataAdapter(sqlstr, conn);
                    DataSet dataset = new DataSet();
                    if (tablename == "")
                    {
                        da.Fill(dataset);
                    }
                    else
                    {
                        da.Fill(dataset, tablename);
                    }
                    return dataset;
                }
                catch
                {
                    return null;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        public static DataTable GetDataTable(string sqlstr, string tablename)
        {
            DataSet dataset = GetDataSet(sqlstr, tablename);
            if (dataset != null)
            {
                // Selects the table by the name passed to Fill. When GetDataSet returned null,
                // null is passed on.
                return dataset.Tables[tablename];
            }
            return null;
        }

        // 带参数查询，参数名不带 @
        public static DataTable GetDataTable(string sqlstr, string tablename, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(GetConnStr()))
            {
                try
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand(sqlstr, conn);
                    // A SqlParameter can belong to only one command's collection, so each call
                    // needs fresh parameter objects.
                    foreach (SqlParameter parameter in parameters)
                    {
                        cmd.Parameters.Add(parameter);
                    }
                    DataSet dataset = new DataSet();
                    // Fill uses the connection that is already open. It names the result table
                    // tablename, which the next line reads back.
                    new SqlDataAdapter(cmd).Fill(dataset, tablename);
                    return dataset.Tables[tablename];
                }
                catch
                {
                    return null;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Runs each non-blank entry of sqlist, taken via ToString, on one command inside one
        /// transaction. The first failing statement rolls back all earlier ones and returns false,
        /// and an empty list returns true. Opening the connection and starting the transaction
        /// happen before the try, so a connection failure throws to the caller instead of returning
        /// false.
        /// </summary>
        public static bool TranExecNonQuery(ArrayList sqlist)
        {
            using (SqlConnection conn = new SqlConnection(GetConnStr()))
            {
                conn.Open();
                SqlTransaction sqlTran = conn.BeginTransaction();
                SqlCommand cmd = conn.CreateCommand();
                cmd.Transaction = sqlTran;
                try
                {
                    for (int i = 0; i < sqlist.Count; i++)
                    {
                        string commandStr = sqlist[i].ToString();
                        // Blank entries are skipped rather than sent to the server.
                        if (commandStr.Trim().Length > 0)
                        {
                            cmd.CommandText = commandStr;
                            cmd.CommandType = CommandType.Text;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    sqlTran.Commit();
                    return true;
                }
                catch
                {
                    sqlTran.Rollback();
                    return false;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        // 带参数的事务，paramlist 依次为每条语句的参数（参数名不带 @）
        public static bool TranExecNonQuery(ArrayList sqlist, List<SqlParameter[]> paramlist)
        {
            // Pairs sqlist[i] with paramlist[i] by index, so paramlist needs at least as many
            // entries as sqlist. A shorter list or a null entry throws inside the loop, which
            // rolls everything back and returns false. Unlike the other overload, a failure to
            // open the connection returns false, and blank statements are not skipped.
            using (SqlConnection conn = new SqlConnection(GetConnStr()))
            {
                try
                {
                    conn.Open();
                }
                catch
                {
                    return false;
                }
                // The transaction starts only after the connection opened, so the catch below
                // always has a transaction to roll back.
                SqlTransaction sqlTran = conn.BeginTransaction();
                try
                {
                    for (int i = 0; i < sqlist.Count; i++)
                    {
                        SqlCommand cmd = new SqlCommand(sqlist[i].ToString(), conn);
                        cmd.Transaction = sqlTran;
                        foreach (SqlParameter parameter in paramlist[i])
                        {
                            cmd.Parameters.Add(parameter);
                        }
                        cmd.ExecuteNonQuery();
                    }
                    sqlTran.Commit();
                    return true;
                }
                catch
                {
                    sqlTran.Rollback();
                    return false;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns page pageIndex (counted from 1) of pageSize rows as a new table with the same
        /// columns. For example, pageSize 20 with pageIndex 3 copies rows 40 to 59. Rows past the
        /// end stop the loop, so the last page may be short and a page beyond the data comes back
        /// empty. A null table gives null.
        /// </summary>
        public static DataTable SplitDataTable(DataTable table, int pageSize, int pageIndex = 1)
        {
            if (table != null)
            {
                //此段用于分页，将主表的数据拆分
                DataTable temp = table.Clone();						//克隆主表数据表结构
                int rowbegin = pageSize * (pageIndex - 1);
                int rowend = pageSize * pageIndex - 1;
                for (int i = rowbegin; i <= rowend; i++)
                {
                    if (i >= table.Rows.Count)
                    {
                        break;
                    }
                    temp.ImportRow(table.Rows[i]);
                }
                // The caller's table is disposed once its rows have been imported, so it should
                // not be used after this call. The returned copy holds its own rows.
                table.Dispose();
                return temp;
            }
            return null;
        }

    }
}
