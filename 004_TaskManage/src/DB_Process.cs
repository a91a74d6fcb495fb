/*
 * A static helper for an Access database reached through the Jet OLE DB provider. The connection
 * string is built once, from the current user's application path, when the class is first used.
 * The Conn property hands out a new, unopened connection on each read, so each method owns its
 * connection and closes or disposes it in a finally block. Insert and Update turn a Hashtable of
 * column-to-value pairs into a parameterised statement, while the other methods run SQL text
 * supplied by the caller. Every method except UpdateAll rethrows a failure as a new plain
 * Exception that carries only the original message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Collections;

namespace Task_Manage
{
    /// <summary>
    /// Access database helper. Every call opens its own connection and closes it before returning.
    /// </summary>
    class DB_Process
    {
        /// <summary>
        /// Static field initialisers run before the class is first used, so
        /// PublicMethods.UserSession.CurrentUser.App_Path must already be set when the first
        /// database call happens. A later change to App_Path is not picked up, because the string
        /// is built only once.
        /// </summary>
        private static string ConnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + PublicMethods.UserSession.CurrentUser.App_Path + "\\VIP_Manage.mdb; Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";

        /// <summary>
        /// 建立数据库链接
        /// </summary>
        public static OleDbConnection Conn
        {
            get
            {
                // Each read returns a different connection object, so a method must keep the one
                // it got in a local variable. Opening one read and closing another would leave the
                // first connection open.
                return new OleDbConnection(ConnStr);
            }
        }
        /// <summary>
        /// 向数据表插入记录
        /// </summary>
        /// <param name="oHashtable">需要写入的数据的键值对</param>
        /// <param name="strTable">需要写入的 Access 数据表名</param>
        /// <returns></returns>
        public static int Insert(Hashtable oHashtable, string strTable)
        {
            // The result is 1 whenever the statement runs without throwing; it is not the number
            // of affected rows.
            int i = 1;
            string sSQL = "";
            string FieldName = "";
            string FieldValue = "@";
            // The array is sized to the entry count. An empty Hashtable produces "insert into[T]()
            // values(@)", which fails at execution and comes back as an exception.
            string[] FieldNames = new string[oHashtable.Count];
            OleDbConnection conn = Conn;

            try
            {
                // For keys {Name, Age} and table T, this builds "insert into[T](Name,Age)
                // values(@Name,@Age)". Both CopyTo and the foreach below enumerate the unchanged
                // Hashtable, so they visit the keys in the same order.
                oHashtable.Keys.CopyTo(FieldNames, 0);
                FieldName = string.Join(",", FieldNames); ;
                FieldValue += string.Join(",@", FieldNames);
                sSQL = "insert into[" + strTable + "](" + FieldName + ") values(" + FieldValue + ")";
                    OleDbCommand cmd = new OleDbCommand(sSQL, conn);
               
                    // OleDb binds parameters by position, not by name, so the parameters must be
                    // added in the same key order used to build the column list.
                    foreach (string key in oHashtable.Keys)
                    {
                        cmd.Parameters.Add("@" + key, oHashtable[key]);
                    }
                conn.Open();
                cmd.ExecuteNonQuery();
                i = 1;
            }
            catch (Exception exp)
            {
                // Only the message survives; the original exception type and stack trace are not
                // kept.
                throw new Exception(exp.Message);
            }
            finally
            {
                conn.Close();
            }
            return i;
        }
        /// <summary>
        /// 更新数据表记录
        /// </summary>
        /// <param name="oHashtable">需要写入的数据的键值</param>
        /// <param name="strTable">需要更新的 Access 的表名</param>
        /// <param name="Key">需要更新的表的主键字</param>
        /// <param name="Id">需要更新表的主键字</param>
        /// <returns></returns>
        public static int Update(Hashtable oHashtable, string strTable, string Key, int Id)
        {
            int i = 0;
            string sSQL = "";
            string keyValue = "";
            string[] keys = new string[oHashtable.Count];
            OleDbConnection conn = Conn;

            try
            {
                // For keys {Name, Age}, Key "CT_Id" and Id 5, this builds "Update [T] Set
                // [Name]=@Name,[Age]=@Age where CT_Id=5". The commas go between items only, so
                // there is no trailing comma. The key column name is inserted without brackets.
                oHashtable.Keys.CopyTo(keys, 0);
                for (int j = 0; j < keys.Length; j++)
                {
                    keyValue += "[" + keys[j] + "]=@" + keys[j];
                    if (j != keys.Length - 1)
                        keyValue += ",";
                }

                sSQL = "Update [" + strTable + "] Set " + keyValue + " where " + Key + "=" + Id;
                OleDbCommand cmd = new OleDbCommand(sSQL, conn);

                // The parameters are added in the same enumeration order as the SET list, which
                // matches OleDb's positional binding.
                foreach (string key in oHashtable.Keys)
                {
                    cmd.Parameters.Add("@" + key, oHashtable[key]);
                }
                conn.Open();
                cmd.ExecuteNonQuery();
                // This is reached only when execution succeeds, so 1 means success; a failure
                // throws instead of returning 0.
                i = 1;
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }
            finally
            {
                conn.Close();
            }
            return i;
        }

        /// <summary>
        /// 更新数据表
        /// </summary>
        /// <param name="ds">需更新的DataSet</param>
        /// <param name="sql">SQL语句</param>
        /// <param name="tbName">ds中表名</param>
        /// <returns>更新后的DataSet</returns>
        public static DataSet UpdateAll(DataSet ds, string sql, string tbName)
        {
            OleDbConnection conn = null;
            try
            {
                // The connection is never opened here. The data adapter opens it for the Update
                // call and closes it afterwards.
                conn = Conn;
                OleDbDataAdapter dataAdapter = new OleDbDataAdapter();
                OleDbCommand myCommand = new OleDbCommand(sql, conn);
                //SelectCommand属性:设置或获取用于提取数据源的Transact-SQL语句或存储过程，则执行该命令会在数据集中创建一张或几张表
                dataAdapter.SelectCommand = myCommand;
                // The command builder derives the UPDATE statement from the select text, so that
                // query must cover a single table and return its primary key.
                OleDbCommandBuilder cmdBd = new OleDbCommandBuilder(dataAdapter);
                //调用CommandBuilder shi建立更新，显示更新成功后的数据集
                //修改数据使用CommandBuilder.GetDeleteCommand等方法返回一个完整的SQL语句，可以用CommandBuilder.Reset()刷新该语句
                //UpdateCommand属性:设置或获取用于更新数据源的Transact-SQL语句或存储过程
                dataAdapter.UpdateCommand = cmdBd.GetUpdateCommand();
                //调用Update(DataSet,tablename)更新指定表，返回值为成功更新行数，其中tablename为生成datatable的命名
                dataAdapter.Update(ds, tbName);
            }
            catch (Exception)
            {
                // Unlike the other methods, this rethrows the original exception unchanged,
                // keeping its type and stack trace.
                throw;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Dispose();
                }
            }
            // The same DataSet instance passed in is returned.
            return ds;
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>执行的结果</returns>
        public static string ExecuteScalar(string sql)
        {
            OleDbConnection conn = Conn;
            try
            {
                OleDbCommand com = new OleDbCommand(sql, conn);
                conn.Open();
                // Convert.ToString turns both a null result (no rows) and DBNull into an empty
                // string, so callers see "" rather than null.
                return Convert.ToString(com.ExecuteScalar());
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 判断指定的SQL语句是否操作结果
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public static int ExcuteIntScalar(string strSql)
        {
            OleDbConnection conn = Conn;
            OleDbCommand objCommand = new OleDbCommand(strSql, conn);

            // A freshly created connection is always closed, so this always opens. The open
            // happens outside the try block, so an open failure propagates unwrapped and without
            // the Close in the finally block.
            if (conn.State.ToString() == "Closed")
                conn.Open();
            int intAffect = 0;

            try
            {
                // The direct cast succeeds only when the provider returns a boxed Int32. A null
                // result or any other numeric type throws here, and the exception is rewrapped
                // below.
                intAffect = (int)objCommand.ExecuteScalar();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message.ToString());
            }
            finally
            {
                conn.Close();
            }

            return intAffect;
        }
        /// <summary>
        /// 取得指定SQL语句的结果
        /// </summary>
        /// <param name="AccSql">SQL语句</param>
        /// <returns>取回的数据内容DataTable</returns>
        public static DataTable GetDataTable(string AccSql)
        {
            // 创建DataSet
            DataSet ds = null;
            // 获得ACCESS数据库访问的连接
            OleDbConnection conn = Conn;
            // 创建数据库访问的适配器
            OleDbDataAdapter da = null;
            try
            {
                ds = new DataSet();
                da = new OleDbDataAdapter(AccSql, conn);
                // Fill opens and closes the connection itself. A query that matches nothing still
                // produces one table with zero rows.
                da.Fill(ds);
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Dispose();
                }
                if (da != null)
                {
                    da.Dispose();
                }
            }
            // This index sits outside the try block. A statement that yields no result set leaves
            // the DataSet without tables, so the lookup throws unwrapped.
            return ds.Tables[0];
        }

        /// <summary>
        /// 取得数据集对象
        /// </summary>
        /// <param name="AccSql"></param>
        /// <returns>dataset object</returns>
        public static DataSet GetDataset(string AccSql)
        {
            // 创建DataSet
            DataSet ds = null;
            // 获得ACCESS数据库访问的连接
            OleDbConnection conn = Conn;
            // 创建数据库访问的适配器
            OleDbDataAdapter da = null;
            try
            {
                ds = new DataSet();
                da = new OleDbDataAdapter(AccSql, conn);
                // Fill names the tables it creates "Table", "Table1" and so on; callers read them
                // from the returned set.
                da.Fill(ds);
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Dispose();
                }
                if (da != null)
                {
                    da.Dispose();
                }
            }
            return ds;
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sql">SQL语句</param>
        public static void ExecuteNonQuery(string sql)
        {
            OleDbConnection conn = Conn;
            try
            {
                OleDbCommand com = new OleDbCommand(sql, conn);
                conn.Open();
                // The affected-row count is discarded. ExeNonQuery below runs the same steps but
                // returns that count.
                com.ExecuteNonQuery();
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>执行的结果</returns>
        public static int ExeNonQuery(string sql)
        {
            int flag = 0;
            OleDbConnection conn = Conn;
            try
            {
                OleDbCommand com = new OleDbCommand(sql, conn);
                conn.Open();
                // For UPDATE, INSERT or DELETE statements this is the number of rows affected, so
                // 0 means no row matched.
                flag = com.ExecuteNonQuery();
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }
            finally
            {
                conn.Close();
            }
            return flag;
        }
    }
}
