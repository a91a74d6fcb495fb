using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DAL
{

    /// <summary>
    /// 对Access数据库操作的封装
    /// </summary>
    public class DBClass
    {
        /// <summary>
        /// Read once when the class is first used; every connection below is built from this same
        /// string.
        /// </summary>
        static string ConnStr = Appsetting.CONN_STRING_NON_DTC;
        /// <summary> 
        /// 连接数据库函数
        /// </summary> 
        public static OleDbConnection Conn
        {
            get
            {
                // Each read returns a new, unopened connection, so two reads never share one;
                // whoever takes it must open it and close or dispose it.
                OleDbConnection cn = new OleDbConnection(ConnStr);
                return cn;
            }
        }

        /// <summary>
        /// 按顺序为命令添加参数
        /// </summary>
        private static void AddParameters(OleDbCommand cmd, object[] values)
        {
            // A null array adds no parameters, so the SQL runs with whatever markers it has left
            // unbound.
            if (values == null) return;
            foreach (object value in values)
            {
                // OleDb binds parameters by position, not by name, so "?" is only a placeholder
                // and the values must come in the same order as the ? markers in the SQL. A null
                // value is sent as DBNull, because ADO.NET treats a parameter whose value is null
                // as not supplied.
                cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
            }
        }

        /// <summary>/// 插入数据到数据库/// </summary>
        /// <para name="strTable"> 被插入的表名</para>
        /// <para name="oHashtable">储存列名和列值的Hashtable</para>
        ///hashtable里的key值即数据表的字段名
        public static int Insert(Hashtable oHashtable, string strTable)
        {
            int inresult = 1;
            string strSql = "";
            string strField = "";
            String strValue = "@";
            String[] keyArray = new String[oHashtable.Count];

            OleDbConnection cn = Conn;
            try
            {
                // Keys are copied and enumerated from the same Hashtable, so both follow the same
                // order. With keys {A,B} the fields are "A,B" and the values "@A,@B". An empty
                // table gives "()" and "values(@)", so at least one key is needed.
                oHashtable.Keys.CopyTo(keyArray, 0);
                strField = String.Join(",", keyArray);
                strValue += String.Join(",@", keyArray);
                strSql = "insert into[" + strTable + "](" + strField + ") values(" + strValue + ")";
                OleDbCommand cmd = new OleDbCommand(strSql, cn);
                foreach (String key in oHashtable.Keys)
                {
                    // Only the position of each parameter counts for OleDb; it matches the column
                    // list because both walk the keys in the same order.
                    cmd.Parameters.Add("@" + key, oHashtable[key]);
                }
                cn.Open();
                cmd.ExecuteNonQuery();
                // The method either returns 1 or throws, so a caller's "> 0" test is always true
                // once it returns.
                inresult = 1;
            }
            catch (Exception ex)
            {
                // Callers get a plain Exception carrying only the message, not the provider's
                // exception type.
                throw new Exception(ex.Message);
            }
            finally
            {
                // Runs even when Open failed; closing a connection that never opened is allowed.
                cn.Close();
            }

            return inresult;
        }


        /// <summary>
        /// 修改表的数据
        /// </summary>
        /// <para name="strTable"> 被插入的表名</para>
        /// <para name="oHashtable">储存列名和列值的Hashtable</para>
        ///hashtable里的key值即数据表的字段名
        public static int Update(Hashtable oHashtable, string strTable, string Key, int Id)
        {
            int inresult = 0;
            string strSql = "";
            string strUpdate = "";
            String[] keyArray = new String[oHashtable.Count];
            OleDbConnection cn = Conn;
            try
            {
                oHashtable.Keys.CopyTo(keyArray, 0);
                for (int i = 0; i < keyArray.Length; i++)
                {
                    // With keys {A,B} this builds "[A]=@A,[B]=@B"; parameters are added below in
                    // the same key order, which is what binds them.
                    strUpdate = strUpdate + "[" + keyArray[i] + "]=@" + keyArray[i];
                    if (i != keyArray.Length - 1) strUpdate += ",";
                }
                // Key goes into the text without brackets, and Id as a number.
                strSql = "Update [" + strTable + "] Set " + strUpdate + " where " + Key + "=" + Id; ;
                OleDbCommand cmd = new OleDbCommand(strSql, cn);
                foreach (String key in oHashtable.Keys)
                {
                    cmd.Parameters.Add("@" + key, oHashtable[key]);
                }
                cn.Open();
                cmd.ExecuteNonQuery();
                // Set to 1 whatever number of rows the statement changed, including none.
                inresult = 1;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                cn.Close();
            }

            return inresult;
        }

        /// <summary>
        /// 批量的去修改表的数据。
        /// </summary>
        /// <par name="ds">Dataset</par>
        /// <par name="sql">要执行的SQL语句(例如 "select * from table1")</par>
        /// <par name="tbName">表名</par>
        /// <returns></returns>
        public static System.Data.DataSet UpdateAll(DataSet ds, string sql, string tbName)
        {
            OleDbConnection cn = null;
            try
            {
                cn = Conn;
                OleDbDataAdapter ada = new OleDbDataAdapter();
                OleDbCommand selectCommand = new OleDbCommand(sql, cn);
                ada.SelectCommand = selectCommand;
                // The builder derives its statements from the select, so that query must return
                // the table's key columns.
                OleDbCommandBuilder cb = new OleDbCommandBuilder(ada);
                ada.UpdateCommand = cb.GetUpdateCommand();
                // The table named tbName; a set filled by GetDataset has only the default "Table".
                ada.Update(ds, ds.Tables.Contains(tbName) ? tbName : "Table");
                // Marks every table in the set unchanged, including tables not passed to Update.
                ds.AcceptChanges();   //提交所有更改
            }
            catch (Exception)
            {
                // Rethrows the original exception, unlike the other methods here.
                throw;
            }
            finally
            {
                if (cn != null)
                {
                    // The adapter opens and closes the connection on its own; this only releases
                    // it.
                    cn.Dispose();
                }
            }
            return ds;
        }

        /// <summary>
        /// 执行一个sql，并且以字符串返回第一行第一列的值
        /// </summary>
        /// <param name="sql">要执行的sql文</param>
        /// <returns>第一行第一列的值</returns>
        public static string ExecuteScalar(string sql)
        {
            OleDbConnection conn = Conn;
            try
            {
                OleDbCommand cmd = new OleDbCommand(sql, conn);

                conn.Open();

                // No row or a NULL value both come back as an empty string.
                return Convert.ToString(cmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary> 
        /// 返回查询结果第一行第一列的整数值
        /// </summary> 
        public static int ExcuteIntScalar(string strSql)
        {
            OleDbConnection cn = Conn;
            OleDbCommand cmd = new OleDbCommand(strSql, cn);
            // Opened outside the try, so a failed open reaches the caller unwrapped.
            if (cn.State.ToString() == "Closed")
                cn.Open();
            int count = 0;
            try
            {
                //返回查询结果的第一行第一个字段 
                count = System.Convert.ToInt32(cmd.ExecuteScalar());

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message.ToString());
            }
            finally
            {
                cn.Close();
            }

            return count;
        }

        /// <summary> 
        /// 带参数（按?顺序）返回查询结果第一行第一列的整数值
        /// </summary> 
        public static int ExcuteIntScalar(string strSql, params object[] values)
        {
            OleDbConnection cn = Conn;
            OleDbCommand cmd = new OleDbCommand(strSql, cn);
            AddParameters(cmd, values);
            if (cn.State.ToString() == "Closed")
                cn.Open();
            int count = 0;
            try
            {
                // No row gives 0, but a NULL value, such as max over no rows, cannot convert and
                // throws.
                count = System.Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message.ToString());
            }
            finally
            {
                cn.Close();
            }

            return count;
        }

        /// <summary>
        /// 返回该SQL语句相应的查询结果集
        /// </summary>
        /// <param name="AccSql"></param>
        /// <returns></returns>
        public static DataTable GetDataTable(string AccSql)
        {
            DataTable data = new DataTable();
            OleDbConnection cn = Conn;
            OleDbDataAdapter oda = null;
            try
            {
                oda = new OleDbDataAdapter(AccSql, cn);
                // Fill opens and closes the connection itself, so it is never opened here.
                oda.Fill(data);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                if (cn != null)
                {
                    cn.Dispose();
                }
                if (oda != null)
                {
                    oda.Dispose();
                }
            }
            return data;
        }

        /// <summary>
        /// 带参数（按?顺序）返回该SQL语句相应的查询结果集
        /// </summary>
        /// <param name="AccSql"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public static DataTable GetDataTable(string AccSql, params object[] values)
        {
            DataTable data = new DataTable();
            OleDbConnection cn = Conn;
            OleDbDataAdapter oda = null;
            try
            {
                oda = new OleDbDataAdapter(AccSql, cn);
                AddParameters(oda.SelectCommand, values);
                oda.Fill(data);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                if (cn != null)
                {
                    cn.Dispose();
                }
                if (oda != null)
                {
                    oda.Dispose();
                }
            }
            return data;
        }

        /// <summary>
        /// 返回该SQL语句相应的查询结果集（数据库中的第一张表的数据集）
        /// </summary>
        /// <par name="AccSql">AccSql</par>
        /// <returns></returns>
        public static DataSet GetDataset(string AccSql)
        {
            DataSet dset = new DataSet();

            OleDbConnection cn = Conn;
            OleDbDataAdapter oda = null;
            try
            {
                oda = new OleDbDataAdapter(AccSql, cn);
                // Fill names the new table "Table", which UpdateAll relies on when no table
                // matches its name. The table is created even when the query returns no rows.
                oda.Fill(dset);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                if (cn != null)
                {
                    cn.Dispose();
                }
                if (oda != null)
                {
                    oda.Dispose();
                }
            }

            return dset;
        }

        /// <summary>
        /// 执行增加，删除，修改的SQL语句
        /// </summary>
        /// <param name="sql">要执行的SQL语句</param>
        /// <returns></returns>
        public static void ExecuteNonQuery(string sql)
        {
            OleDbConnection conn = Conn;
            try
            {
                OleDbCommand cmd = new OleDbCommand(sql, conn);

                conn.Open();

                cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 带参数（按?顺序）执行增加，删除，修改的SQL语句
        /// </summary>
        /// <param name="sql">要执行的SQL语句</param>
        /// <param name="values">参数值</param>
        public static void ExecuteNonQuery(string sql, params object[] values)
        {
            OleDbConnection conn = Conn;
            try
            {
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                AddParameters(cmd, values);

                conn.Open();

                cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 执行增加，删除，修改的SQL语句，成功返回影响的行数
        /// </summary>
        /// <param name="sql">要执行的SQL语句</param>
        /// <returns>成功返回影响的行数，失败返回0</returns>
        public static int ExeNonQuery(string sql)
        {
            int inresult = 0;
            OleDbConnection conn = Conn;
            try
            {
                OleDbCommand cmd = new OleDbCommand(sql, conn);

                conn.Open();

                // A statement that matches no rows returns 0; any failure throws instead.
                inresult = cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            finally
            {
                conn.Close();
            }
            return inresult;
        }

        /// <summary>
        /// 带参数（按?顺序）执行增加，删除，修改的SQL语句，成功返回影响的行数
        /// </summary>
        /// <param name="sql">要执行的SQL语句</param>
        /// <param name="values">参数值</param>
        /// <returns>成功返回影响的行数</returns>
        public static int ExeNonQuery(string sql, params object[] values)
        {
            int inresult = 0;
            OleDbConnection conn = Conn;
            try
            {
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                AddParameters(cmd, values);

                conn.Open();

                inresult = cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            finally
            {
                conn.Close();
            }
            return inresult;
        }

        /// <summary>
        /// ExcelToDB
        /// </summary>
        public static void ExcelToAccess(string TableName, string DataFields, string ExcelFilePath)
        {
            OleDbConnection conn = Conn;
            try
            {
                // Reads the sheet named Sheet1 of the workbook through the Jet IN clause.
                // DataFields names both the target columns and the sheet columns, so the names
                // must be the same in both.
                string str = "insert into [" + TableName + "] (" + DataFields + ") select " + DataFields + " from [Sheet1$] in '" + ExcelFilePath + "' 'Excel 8.0;' ";

                OleDbCommand cmd = new OleDbCommand(str, conn);

                conn.Open();

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

    }
}
