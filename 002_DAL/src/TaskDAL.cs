/*
 * Stores scheduled tasks in Task and keeps the SysTaskDAL send queue in step with each row's
 * TA_IS_Send flag. Add queues a new task when the flag is true, Update passes the old and new flag
 * to SysTaskDAL, and Delete removes the queue entry before the row. SelectAndGroupAndContact
 * builds a table joined to Task_Info and adds group and contact columns. The two filter methods
 * then work on that table in memory and need its added columns.
 */
using System;
using System.Data;
using System.Collections;

namespace DAL
{
    public class TaskDAL
    {
        /// <summary>
        /// 添加一行数据
        /// </summary>
        /// <returns></returns>
        public static int Add(Hashtable hs)
        {          
                // After a successful insert, the new id is read back as the table-wide max(TA_Id).
                if (DBClass.Insert(hs, "Task") > 0)
                {
                    int id = DBClass.ExcuteIntScalar("select max(TA_Id) from Task");
                    // hs must contain TA_IS_Send, because a missing key gives null and ToString
                    // throws. The comparison ignores case, so a bool true (ToString gives "True")
                    // also queues the task.
                    if (hs["TA_IS_Send"].ToString().ToLower() == "true")
                    {
                        SysTaskDAL.Insert_ToTask("Task", "TA_Id", "TA_US_Id", id);
                    }
                    // The id is returned whether or not the task was queued.
                    return id;
                }
                else
                    return 0;
         }

        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool Update(Hashtable hs, int id)
        {
            // The old flag is read before the update, because afterwards only the new value is in
            // the table.
            string oldvalue =  DBClass.ExecuteScalar("select TA_IS_Send from Task where TA_Id="+ id+ " and TA_US_Id="+ PublicMethods.UserSession.CurrentUser.id+ "");
            if (DBClass.Update(hs, "Task","TA_Id",id)>0)
            {     
                // Runs only when the update affected a row, so the queue changes only together
                // with the task row.
                SysTaskDAL.InsertOrDelete_ToTask(oldvalue, hs["TA_IS_Send"].ToString(), id);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 根据编号删除数据行
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool Delete(int id)
        {
            // The queue entry is removed before the row, and it is removed even when the delete
            // below matches nothing.
            SysTaskDAL.Delete_ToTask(id);
            if (DBClass.ExeNonQuery("delete from Task where TA_Id=" +id+ " ")>0)
            {             
                return true;
            }
            else
                return false;
        }
        public static DataTable SelectAll()
        {
            return DBClass.GetDataTable("select * from Task where TA_US_Id=" + PublicMethods.UserSession.CurrentUser.id + "");
        }

        public static DataTable SelectById(int id)
        {
            return DBClass.GetDataTable("select * from Task where TA_Id=" + id + " and  TA_US_Id=" + PublicMethods.UserSession.CurrentUser.id + "");
        }

        public static DataTable SelectByCT_Id(int id)
        {
            // The inner join leaves out tasks whose TA_TAI_Id has no Task_Info row. Results are
            // ordered by send date, earliest first.
            return DBClass.GetDataTable("select a.*,b.* from Task a inner join Task_Info b on a.TA_TAI_Id=b.TAI_Id  where a.TA_CT_Id=" + id + " and  a.TA_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " order by TA_Send_Date asc");
      
        }

        public static DataTable SelectByKey(string key)
        {
            // Quotes are doubled. An empty key gives like '%%', which matches every non-null value
            // in these columns.
            key = (key ?? "").Replace("'", "''");
            return DBClass.GetDataTable("select * from Task where (TA_Content like '%" + key + "%' or TA_Send_Date like '%" + key + "%' or TA_Start_Date like '%" + key + "%' or TA_End_Date like '%" + key + "%') and  TA_US_Id=" + PublicMethods.UserSession.CurrentUser.id + "");
        }

        public  static DataTable SelectAndGroupAndContact()
        {
            DataTable dt = DBClass.GetDataTable("select a.*,b.* from Task a inner join Task_Info b on a.TA_TAI_Id=b.TAI_Id where  a.TA_US_Id=" + PublicMethods.UserSession.CurrentUser.id + "");
            // These five columns are filled for each row in the loop below and are the ones the
            // filter methods search.
            dt.Columns.Add("GName", typeof(string));//分组名称
            dt.Columns.Add("CT_Name", typeof(string));//客户名称
            dt.Columns.Add("CT_Mobile", typeof(string));//客户手机
            dt.Columns.Add("US_PinyinShort", typeof(string));//短拼
            dt.Columns.Add("US_Pinyin", typeof(string));//全拼
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each row costs five scalar queries, so 20 tasks make 100 round trips. With
                    // top 1 and no order by, a contact in several groups gets whichever relation
                    // row the database returns first.
                    dt.Rows[i]["GName"] = DBClass.ExecuteScalar("select  COG_Name from Contact_Group  where COG_Id=(select top 1 CGR_COG_Id from Contact_InfoGP_Relations where CGR_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " and CGR_CT_Id=" + dt.Rows[i]["TA_CT_Id"].ToString() + ")");
                    // Contact_Info lookups use CT_Id only. The mobile number comes from the
                    // CT_Moblie1 column.
                    dt.Rows[i]["CT_Name"] = DBClass.ExecuteScalar("select top 1 CT_Name from Contact_Info where CT_Id=" + dt.Rows[i]["TA_CT_Id"].ToString() + "");
                    dt.Rows[i]["CT_Mobile"] = DBClass.ExecuteScalar("select top 1 CT_Moblie1 from Contact_Info where CT_Id=" + dt.Rows[i]["TA_CT_Id"].ToString() + "");
                    dt.Rows[i]["US_PinyinShort"] = DBClass.ExecuteScalar("select top 1 US_PinyinShort from Contact_Info where CT_Id=" + dt.Rows[i]["TA_CT_Id"].ToString() + "");
                    dt.Rows[i]["US_Pinyin"] = DBClass.ExecuteScalar("select top 1 US_Pinyin from Contact_Info where CT_Id=" + dt.Rows[i]["TA_CT_Id"].ToString() + "");
                }
            }
            return dt;
        }

        public static DataTable SelectAndGroupAndContactByKey(DataTable dt,string key)
        {
            key = (key ?? "").Replace("'", "''");
            // The filter names the columns added by SelectAndGroupAndContact, so a table without
            // them makes Select throw.
            DataRow[] drs = dt.Select("US_Pinyin like '%" + key + "%' or US_PinyinShort like '%" + key + "%' or GName like '%" + key + "%' or CT_Name like '%" + key + "%' or CT_Mobile like '%" + key + "%' or TA_Content like '%" + key + "%'");
            // Clone copies only the schema and ImportRow copies each matched row, so the result is
            // separate from dt.
            DataTable newDT = dt.Clone();
            for (int i = 0; i < drs.Length; i++)
            {
                newDT.ImportRow(drs[i]);
            }
            return newDT;
        }

        public static DataTable SelectAndGroupAndContactByGroup_Id(DataTable dt,string name)
        {
            // An empty input table returns null, not an empty table, so callers must check for
            // null. Rows match on GName equal to name.
            if(dt.Rows.Count >0)
            {
                name = (name ?? "").Replace("'", "''");
                DataRow[] drs = dt.Select("GName='" + name + "'");
                DataTable newDT = dt.Clone();
                for (int i = 0; i < drs.Length; i++)
                {
                    newDT.ImportRow(drs[i]);
                }
                return newDT;
            }
            else
                return null;
        }
    }
}
