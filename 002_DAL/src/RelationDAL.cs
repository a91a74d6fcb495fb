/*
 * Maintains Contact_InfoGP_Relations, where each row links a contact (CGR_CT_Id) to a group
 * (CGR_COG_Id) for a user (CGR_US_Id). Most queries are scoped to the current user from
 * UserSession, and group id 0 is the value IsExist looks for. The two IsExistEptGid methods test
 * membership in groups other than, or equal to, a given group. InsertAll loads many rows at once
 * by writing a DataTable to an Excel file and importing it.
 */
using System.Data;
using System.Collections;
using PublicMethods;

namespace DAL
{
    public class RelationDAL
    {
        /// <summary>
        /// 添加客户关系信息
        /// </summary>
        /// <param name="hs"></param>
        /// <returns></returns>
        public static int Add(Hashtable hs)
        {
            if (DBClass.Insert(hs, "Contact_InfoGP_Relations") > 0)
            {
                // The id returned is the table-wide max(CGR_Id), taken with no user filter.
                return DBClass.ExcuteIntScalar("select max(CGR_Id) from Contact_InfoGP_Relations");
            }
            else
            {
                // 0 signals that the insert affected no row.
                return 0;
            }
        }

        /// <summary>
        /// 添加客户和分组的关系
        /// </summary>
        /// <param name="ct_id"></param>
        /// <param name="gid"></param>
        /// <returns></returns>
        public static bool Add(int ct_id, int gid)
        {
            // The current user's id fills CGR_US_Id, and CGR_Create_Date is not set by this
            // insert.
            return DBClass.ExeNonQuery("insert into Contact_InfoGP_Relations (CGR_US_Id,CGR_CT_Id,CGR_COG_Id) values (" + UserSession.CurrentUser.id + "," + ct_id + "," + gid + ")") > 0;
        }

        /// <summary>
        /// 修改关系
        /// </summary>
        /// <param name="ci_id"></param>
        /// <param name="oldGid"></param>
        /// <param name="newGid"></param>
        public static void Update(int ci_id, int oldGid, int newGid)
        {
            // Every current-user row for this contact in oldGid moves to newGid. If none match,
            // nothing changes and nothing is reported.
            DBClass.ExecuteNonQuery("update Contact_InfoGP_Relations set CGR_COG_Id=" + newGid + "  " + "where CGR_US_Id=" + UserSession.CurrentUser.id + " and CGR_CT_Id=" + ci_id + " and CGR_COG_Id=" + oldGid + " ");
        }

        /// <summary>
        /// 判断客户是否存在其他分组之中
        /// </summary>
        /// <param name="ci_id">客户id</param>
        /// <param name="groupId">分组id</param>
        /// <returns></returns>
        public static bool IsExistEptGid(int ci_id, int groupId)
        {
            // Counts the contact's rows in any group other than groupId. For example, a contact in
            // groups 3 and 5 checked with groupId 3 gives a count of 1, so the result is true.
            string sql = "select count(*) from Contact_InfoGP_Relations where CGR_US_Id=" + 
            UserSession.CurrentUser.id+
            " and CGR_CT_Id="+
            ci_id+
            "  and CGR_COG_Id <> "+
            groupId+
            "  ";
            
            return DBClass.ExcuteIntScalar(sql) > 0; 
        }

        /// <summary>
        /// 判断客户是否存在
        /// </summary>
        /// <param name="ci_id"></param>
        /// <returns></returns>
        public static bool IsExist(int ci_id)
        {
            // Only relation rows with group id 0 are counted.
            string sql = "select count(*) from Contact_InfoGP_Relations where CGR_US_Id=" +
            UserSession.CurrentUser.id +
            " and CGR_CT_Id=" +
            ci_id +
            " and  CGR_COG_Id=0  ";
            return DBClass.ExcuteIntScalar(sql) > 0;
        }

        /// <summary>
        /// 根据客户和分组的编号删除关系
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="gid"></param>
        /// <returns></returns>
        public static bool Delete(int cid, int gid)
        {
           
            // True when at least one matching row was deleted.
            return DBClass.ExeNonQuery("delete from Contact_InfoGP_Relations where CGR_US_Id="+UserSession.CurrentUser.id+" and CGR_CT_Id=" + cid + " and CGR_COG_Id=" + gid + " ") > 0;
        }
       /// <summary>
       /// 批量插入
       /// </summary>
       /// <param name="dt"></param>
        public static void InsertAll(DataTable dt)
        {
            // Any existing PGroup.xls in the startup folder is deleted first, so Table2Excel
            // writes a new workbook.
            string path = System.Windows.Forms.Application.StartupPath + "\\PGroup.xls";
            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
            }
            // The same path is then handed to ExcelToAccess below.
            OutAccess.Table2Excel(dt, true, System.Windows.Forms.Application.StartupPath + "\\PGroup.xls");
            // These four column names are passed to ExcelToAccess with the workbook path.
            string fileds = "CGR_US_Id,CGR_CT_Id,CGR_COG_Id,CGR_Create_Date";
            DBClass.ExcelToAccess("Contact_InfoGP_Relations", fileds, path);
        }

        /// <summary>
        /// 判断客户是否存在于指定分组之中
        /// </summary>
        /// <param name="ci_id">客户id</param>
        /// <param name="groupId">分组id</param>
        /// <returns></returns>
        public static bool IsExistEptGid2(int ci_id, int groupId)
        {
            // Exact-group counterpart of IsExistEptGid: true when the contact already has a row
            // for groupId.
            string sql = "select count(*) from Contact_InfoGP_Relations where CGR_US_Id=" +
            UserSession.CurrentUser.id +
            " and CGR_CT_Id=" +
            ci_id +
            "  and CGR_COG_Id = " +
            groupId +
            "  ";

            return DBClass.ExcuteIntScalar(sql) > 0;
        }
    }
}
