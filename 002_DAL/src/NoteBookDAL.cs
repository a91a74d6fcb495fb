/*
 * Stores and reads memo entries in Note_Book for the session user: single inserts from a
 * Hashtable, batch inserts from a DataTable, updates by ID or by pushing a DataSet back through
 * DBClass.UpdateAll, and reads of one contact's memos ordered by NOT_Create_Date descending.
 * Inserts and reads set or filter NOT_US_Id from the session user.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
namespace DAL
{
  public class NoteBookDAL
    {
      /// <summary>
        /// 写入备忘录信息 :返回ID
      /// </summary>
      /// <param name="hs"></param>
      /// <returns></returns>
        public static int Add(System.Collections.Hashtable hs)
        {
            //返回插入的ID
            if (DBClass.Insert(hs, "Note_Book") > 0)
            {
                 // Returns the current user's highest NOB_Id after the insert, taken to be the new
                 // row's ID. Returns 0 when the insert affects no row.
                 return DBClass.ExcuteIntScalar("select max(NOB_Id) from Note_Book where NOT_US_Id=?", PublicMethods.UserSession.CurrentUser.id);
            }
            else
                return 0;
        }
        /// <summary>
        /// 将修改过未提交的数据表插入到数据层
        /// </summary>
        /// <param name="dt"></param>
        public static void InserAll(DataTable dt)
        {
            // A DBNull cell is not null, but its ToString() is "", so the empty-string tests also
            // catch database nulls.
            if (dt.Rows.Count > 0)
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["NOT_Create_Date"] == null || dt.Rows[i]["NOT_Create_Date"].ToString() == "")
                    {
                        // The date is written back into the caller's table, so the caller sees the
                        // filled value after the call.
                        dt.Rows[i]["NOT_Create_Date"] = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                    }
                    // Rows whose NOT_Contact is empty or only whitespace are skipped and not
                    // inserted.
                    if (dt.Rows[i]["NOT_Contact"] != null && dt.Rows[i]["NOT_Contact"].ToString() != "" && dt.Rows[i]["NOT_Contact"].ToString().Trim() != "")
                    {
                        // NOB_CT_Id is put in unquoted, so it must hold numeric text; the other
                        // text values have their quotes doubled.
                        string sql = "insert into Note_Book(NOB_CT_Id,NOT_Contact,NOT_Create_Date,NOT_US_Id,NOT_Money,NOT_Total) values(" + dt.Rows[i]["NOB_CT_Id"].ToString() + ",'" + dt.Rows[i]["NOT_Contact"].ToString().Replace("'", "''") + "','" + dt.Rows[i]["NOT_Create_Date"].ToString().Replace("'", "''") + "'," + PublicMethods.UserSession.CurrentUser.id + ",'" + dt.Rows[i]["NOT_Money"].ToString().Replace("'", "''") + "','" + dt.Rows[i]["NOT_Total"].ToString().Replace("'", "''") + "') ";
                        DBClass.ExecuteNonQuery(sql);
                    }
                }
            
        }
      /// <summary>
      /// 修改备忘录
      /// </summary>
      /// <param name="hs"></param>
      /// <param name="id"></param>
      /// <returns></returns>
        public static bool Update(System.Collections.Hashtable hs,int id) 
      {
          // True when DBClass.Update reports at least one affected row for this NOB_Id.
          return DBClass.Update(hs, "Note_Book", "NOB_Id", id) > 0;
      }
      /// <summary>
      /// 未提交的数据表通过DBClass.UpdateAll方法，传回数据源
      /// </summary>
      /// <param name="ds"></param>
      /// <param name="nids"></param>
      /// <returns></returns>
        public static DataSet UpdateAll(DataSet ds, string nids)
        {
            // The comma list is split, empty entries are dropped and each entry is parsed as an
            // int, e.g. " 3, 7,,12" becomes "3,7,12"; a non-numeric entry throws FormatException.
            string idList = string.Join(",", nids.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => int.Parse(s.Trim())));
            string sql = "select * from Note_Book where NOB_Id in (" + idList + ")";
            // The select of those IDs is handed to DBClass.UpdateAll together with ds, and its
            // returned DataSet is passed back unchanged.
            DataSet nds = DBClass.UpdateAll(ds, sql, "Note_Book");
            return nds;
        }
      /// <summary>
      /// 通过一联系人ID来获得otes表（DataTable）
      /// </summary>
      /// <param name="id"></param>
      /// <returns></returns>
        public static DataTable SelectDtByCT_Id(int id)
        {
            string sql = "select * from Note_Book where NOB_CT_Id=" + id + " and NOT_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " order by NOT_Create_Date desc";
            DataTable dt = DBClass.GetDataTable(sql);
            return dt;
        }
      /// <summary>
      /// 通过一联系人ID来获得备忘录Note_Book表（DataSet表）
      /// </summary>
      /// <param name="id"></param>
      /// <returns></returns>
        public static DataSet SelectDsByCT_Id(int id)
        {
            string sql = "select * from Note_Book where NOB_CT_Id=" + id + " and NOT_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " order by NOT_Create_Date desc";
            DataSet ds = DBClass.GetDataset(sql);
            return ds;
        }
    }
}
