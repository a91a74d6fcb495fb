/*
 * Forwards contact-group operations to GroupDAL and returns its results unchanged. The only logic
 * of its own is in the copy and move methods, which turn down a request whose source and target
 * group ids are equal before anything reaches the database.
 */
using System.Data;
using DAL;
namespace BLL
{
    public static class GroupBLL
    {
        public static int Add(string name) 
        {
            return DAL.GroupDAL.Add(name);
        }
        public static DataTable SelectAll() 
        {
            return DAL.GroupDAL.SelectAll();
        }
        public static bool Delete(int id) 
        {
            return DAL.GroupDAL.Delete(id);
        }
        public static bool ReBack()
        {
            return DAL.GroupDAL.ReBack();
        }
        public static bool Update(string name,int id) 
        {
            return DAL.GroupDAL.Update(name, id);
        }
        public static DataTable SelectById(int id) 
        {
            return DAL.GroupDAL.SelectById(id);
        }
        public static DataTable SelectGroup() 
        {
            return DAL.GroupDAL.SelectGroup();
        }
        public static DataTable SelectEptReback() 
        {
            return DAL.GroupDAL.SelectEptReback();
        }
        public static DataTable GetEptReback() 
        {
            return DAL.GroupDAL.GetEptReback();
        }
        public static DataTable SelectGroupByCTID(int id) 
        {
            return DAL.GroupDAL.SelectGroupByCTID(id);
        }
        /// <summary>
        /// Same-group requests return false here, and the group-wide CopyGroup and MoveGroup return
        /// 0, without calling GroupDAL. Ids are compared as strings, so "3" and "03" count as
        /// different.
        /// </summary>
        public static bool onCopyGroup(string cid, string oldGid, string newGid)
        {
            if (oldGid == newGid)
                return false;
            return DAL.GroupDAL.onCopyGroup(cid, oldGid, newGid);
        }
        public static int CopyGroup(string oldGid, string newGid)
        {
            if (oldGid == newGid)
                return 0;
            return DAL.GroupDAL.CopyGroup(oldGid, newGid);
        }//复制联系人

        public static bool onMoveGroup(string cid, string oldGid, string newGid)
        {
            if (oldGid == newGid)
                return false;
            return DAL.GroupDAL.onMoveGroup(cid, oldGid, newGid);
        }
        public static int MoveGroup(string oldGid, string newGid)
        {
            if (oldGid == newGid)
                return 0;
            return DAL.GroupDAL.MoveGroup(oldGid, newGid);
        }//移动联系人

        public static DataTable SelectGroupIdByCTID(int id)
        {
            return DAL.GroupDAL.SelectGroupIdByCTID(id);
        }

    }
}
