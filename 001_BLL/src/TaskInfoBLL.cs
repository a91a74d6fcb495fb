/*
 * Forwards task info records and queries to TaskInfoDAL unchanged.
 */
using DAL;
using PublicMethods;
using System.Data;
using System.Collections;
namespace BLL
{
    public static class TaskInfoBLL
    {
        /// <summary>
        /// Writes TAI_US_Id with the current user's id into the caller's hashtable before the
        /// insert, so UserSession.CurrentUser must be set.
        /// </summary>
        public static int Add(Hashtable hs) 
        {
            hs["TAI_US_Id"] = UserSession.CurrentUser.id;
            return DAL.TaskInfoDAL.Add(hs);
        }
        public static bool Delete(int id) 
        {
            return DAL.TaskInfoDAL.Delete(id);
        }
        public static bool Update(Hashtable hs,int id) 
        {
            return DAL.TaskInfoDAL.Update(hs,id);
        }
        public static DataTable SelectById(int id) 
        {
            return DAL.TaskInfoDAL.SelectById(id);
        }
        public static DataTable SelectByKey(string key) 
        {
            return DAL.TaskInfoDAL.SelectByKey(key);
        }
        public static DataTable SelectAll() 
        {
            return DAL.TaskInfoDAL.SelectAll();
        }
        public static DataTable SelectByType(string type) 
        {
            return DAL.TaskInfoDAL.SelectByType(type);
        }
    }
}
