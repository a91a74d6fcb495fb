/*
 * Reads the system column list in Config and manages each user's own column settings in
 * Contact_Config. The per-user queries join the two tables on Config.name = CC_Name to pick up the
 * description text, and filter by the current user's id from UserSession. Adding a row returns the
 * new id, and IsExist lets callers check for a column name before adding it.
 */
using System;
using System.Data;
using System.Collections;
using PublicMethods;

namespace DAL
{
    public class ConfigDAL
    {
        /// <summary>
        /// 查询从系统表的配置
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectAll()
        {
            // System rows come back in ascending sort order, with no user filter.
            return DBClass.GetDataTable("select * from Config order by sort asc");
        }

        /// <summary>
        /// 查询用户的配置
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectUserConfig()
        {
            // With an inner join, a user row whose CC_Name has no matching Config.name is not
            // returned.
            return DBClass.GetDataTable("select a.desc,b.* from Config a inner join Contact_Config b on a.name=b.CC_Name where b.CC_US_Id=" + UserSession.CurrentUser.id + " order by CC_Sort asc ");
        }

        /// <summary>
        /// 查询可用的用户配置
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectVisUserConfig()
        {
            // Same join as SelectUserConfig, but only rows with CC_IsVisible=1.
            return DBClass.GetDataTable("select a.desc,b.* from Config a inner join Contact_Config b on a.name=b.CC_Name where b.CC_US_Id=" + UserSession.CurrentUser.id + " and b.CC_IsVisible=1 order by CC_Sort asc ");
        }
       
        /// <summary>
        /// 添加用户的列配置
        /// </summary>
        /// <param name="hs"></param>
        /// <returns></returns>
        public static int AddUserConfig(Hashtable hs)
        {
            if (DBClass.Insert(hs, "Contact_Config") > 0)
            {
                // The new id is read back as the current user's max(CC_Id).
                return DBClass.ExcuteIntScalar("select max(CC_Id) from Contact_Config where CC_US_Id=?", UserSession.CurrentUser.id);
            }
            else
            {
                // 0 means the insert affected no row, so callers can tell failure from a real id.
                return 0;
            }
        }
   
        /// <summary>
        /// 更新用户列配置
        /// </summary>
        /// <param name="hs"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool UpdateUserConfig(Hashtable hs,int id)
        {
            // The row is matched by CC_Id alone, with no user filter.
            return DBClass.Update(hs, "Contact_Config", "CC_Id", id) > 0;
        }

        /// <summary>
        /// 根据列的名称判断改用户的列是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool IsExist(string name)
        {
            // Null becomes an empty string, and single quotes are doubled so that a'b is sent as
            // 'a''b' and stays one SQL literal.
            name = (name ?? "").Replace("'", "''");
            return DBClass.ExcuteIntScalar("select count(*) from Contact_Config where CC_Name='"+name+"' and CC_US_Id="+UserSession.CurrentUser.id+" ")>0;
        }
    }
}
