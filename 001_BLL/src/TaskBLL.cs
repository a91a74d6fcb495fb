/*
 * Forwards task creation, changes, deletion and queries to TaskDAL, returning its results
 * unchanged.
 */
using DAL;
using PublicMethods;
using System.Collections;
using System.Data;
namespace BLL
{
    public static class TaskBLL
    {
        /// <summary>
        /// Writes TA_US_Id with the current user's id into the caller's hashtable before the
        /// insert.
        /// </summary>
        public static int Add(Hashtable hs)
        {
            hs["TA_US_Id"] = UserSession.CurrentUser.id;
            return DAL.TaskDAL.Add(hs);
        }
        public static bool Delete(int id)
        {
            return DAL.TaskDAL.Delete(id);
        }
        public static bool Update(Hashtable hs, int id)
        {
            return DAL.TaskDAL.Update(hs, id);
        }
        public static DataTable SelectAll() 
        {
            return DAL.TaskDAL.SelectAll();
        }
        public static DataTable SelectById(int id)
        {
            return DAL.TaskDAL.SelectById(id);
        }
        public static DataTable SelectByCT_Id(int id) 
        {
            return DAL.TaskDAL.SelectByCT_Id(id);
        }
        public static DataTable SelectByKey(string key) 
        {
            return DAL.TaskDAL.SelectByKey(key);
        }
        
        public static DataTable SelectAndGroupAndContact() 
        {
            return DAL.TaskDAL.SelectAndGroupAndContact();
        }
        /// <summary>
        /// These two filter a DataTable the caller passes in, by key text or by group id, instead
        /// of taking only the filter.
        /// </summary>
        public static DataTable SelectAndGroupAndContactByKey(DataTable dt,string key) 
        {
            return DAL.TaskDAL.SelectAndGroupAndContactByKey(dt, key);
        }
        public static DataTable SelectAndGroupAndContactByGroup_Id(DataTable dt, string id) 
        {
            return DAL.TaskDAL.SelectAndGroupAndContactByGroup_Id(dt, id);
        }
    }
}
