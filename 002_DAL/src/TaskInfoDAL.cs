/*
 * Manages holiday entries in Task_Info for the current user: add, update, delete, key search and a
 * duplicate check. Add returns the new id, read back as the current user's max(TAI_Id). IsExist
 * tests whether a custom holiday with the same name already falls on the same day. SelectByType is
 * the one query here that is not limited to the current user.
 */
using System;
using System.Data;
using System.Collections;
using PublicMethods;

namespace DAL
{
    public class TaskInfoDAL
    {
        /// <summary>
        /// 添加节日信息
        /// </summary>
        /// <param name="hs"></param>
        /// <returns></returns>
        public static int Add(Hashtable hs)
        {
            if (DBClass.Insert(hs, "Task_Info") > 0)
            {
                // The new id is read back as the current user's max(TAI_Id).
                return DBClass.ExcuteIntScalar("select max(TAI_Id) from Task_Info where TAI_US_Id=?", UserSession.CurrentUser.id);
            }
            else
            {
                // 0 means the insert affected no row.
                return 0;
            }
        }

        /// <summary>
        /// 修改节日信息
        /// </summary>
        /// <param name="hs"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool Update(Hashtable hs, int id)
        {
            // The row is matched by TAI_Id alone, with no user filter.
            return DBClass.Update(hs, "Task_Info", "TAI_Id", id) > 0;
        }

        /// <summary>
        /// 删除节日信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool Delete(int id)
        {
            // True when a row was deleted. The delete has no user filter.
            return DBClass.ExeNonQuery("delete from Task_Info where TAI_Id="+id+" ") > 0;
        }
        public static DataTable SelectAll()
        {
            return DBClass.GetDataTable("select * from Task_Info where TAI_US_Id=" + UserSession.CurrentUser.id + "");
        }

        public static DataTable SelectById(int id)
        {
            return DBClass.GetDataTable("select * from Task_Info where TAI_Id=" + id + " and  TAI_US_Id="+ UserSession.CurrentUser.id + "");
        }

        public static DataTable SelectByKey(string key)
        {
            key = (key ?? "").Replace("'", "''");
            // The quote-doubled key is matched with LIKE against name, date, send date and type.
            return DBClass.GetDataTable("select * from Task_Info where (TAI_Name like '%" + key + "%' or TAI_Date like '%" + key + "%' or TAI_Send_Date like '%" + key + "%' or TAI_Type like '%" + key + "%') and  TAI_US_Id=" + UserSession.CurrentUser.id + "");
        }

        /// <summary>
        /// 判断名称和日期和类型是否存在
        /// </summary>
        /// <returns></returns>
        public static bool IsExist(string name,string ddate)
        {
            // Both inputs are turned from null into empty strings and have their quotes doubled
            // before they are put into the literals below.
            name = (name ?? "").Replace("'", "''");
            // datediff with "d" compares whole days, so a stored TAI_Date that includes a time of
            // day still matches the same calendar date.
            ddate = (ddate ?? "").Replace("'", "''");
            // Only the current user's custom holidays are checked.
            return DBClass.ExcuteIntScalar("select count(*) from Task_Info where TAI_Name='"+name+"' and datediff(\"d\",TAI_Date,'" + ddate + "')=0 and TAI_Type='自定义节日' and TAI_US_Id=?", UserSession.CurrentUser.id) >0;
        }

        /// <summary>
        /// 根据类型查询
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static DataTable SelectByType(string type)
        {
            type = (type ?? "").Replace("'", "''");
            // Rows of this type are returned for all users, because there is no TAI_US_Id filter.
            return DBClass.GetDataTable("select * from Task_Info where TAI_Type='" + type + "'");
        }
    }
}
