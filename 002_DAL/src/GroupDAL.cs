/*
 * Keeps the current user's contact groups in the Contact_Group table and keeps the session's
 * cached relation table (PublicMethods.UserSession.CurrentUser.udataSet.Tables[0]) in step with
 * group changes written through RelationDAL and ContactDAL. Most queries are limited to the
 * session user's id, and group names pass through SqlText before being put into SQL text. Group
 * IDs fall into ranges: ReBack treats -1 as the recycle bin and moves its rows to 0, SelectGroup
 * keeps positive IDs only, and SelectEptReback also keeps 0. The copy and move methods edit a Copy
 * of the cached DataSet, write the relation change to the database, then swap that copy in as the
 * session DataSet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
namespace DAL
{
    public class GroupDAL
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Null is returned unchanged; otherwise each single quote is doubled so the value can
            // sit inside a quoted SQL literal, e.g. O'Neil becomes O''Neil.
            return value == null ? value : value.Replace("'", "''");
        }
        /**
      * 判断未被占用的COG_Id：
      * ①插入新Id（其余字段正常与组名、用户ID）；
      * ②通过新插入的Id更新该Id下的COG_Id字段（相当于写入ID）；
      * ③返回新插入的Id；
      */
      /// <summary>
      /// 增加自定义分组
      /// </summary>
      /// <param name="Name">分组名</param>
      /// <returns>新分组的ID</returns>
        public static int Add(string Name)
        {
            // A name the user already has is refused and 0 is returned without inserting.
            if (!IsExist(Name))
            {
                // The creation date is written with DateTime.Now.ToString(), so its text follows
                // the current culture's format.
                DBClass.ExecuteNonQuery("insert into Contact_Group (COG_Name,COG_US_Id,COG_Create_Date) values ('" + SqlText(Name) + "'," + PublicMethods.UserSession.CurrentUser.id + ",'" + System.DateTime.Now.ToString() + "')");
                // The new row is taken to be the current user's one with the highest G_Id. COG_Id
                // is then set equal to it, so custom groups get positive IDs.
                int id = DBClass.ExcuteIntScalar("select max(G_Id) from Contact_Group where COG_US_Id=?", PublicMethods.UserSession.CurrentUser.id);
                // A non-positive result skips the COG_Id update and is returned to the caller as
                // it is.
                if (id > 0)
                {
                    DBClass.ExecuteNonQuery("update Contact_Group set COG_Id=" + id + " where G_Id=" + id + "");
                }
                return id;
            }
            else
                return 0;

        }
        /// <summary>
        /// 重载：在分组中新增一个联系人分组关系
        /// </summary>
        /// <param name="hs"></param>
        /// <returns></returns>
        public static int Add(System.Collections.Hashtable hs)
        {
            // Inserts the Hashtable's column/value pairs as they are; unlike Add(string), no
            // duplicate-name check is made here.
            return DBClass.Insert(hs, "Contact_Group");
        }
        /// <summary>
        /// 判断我的自建分组中是否存在同名组存在返回true，否则false
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool IsExist(string name)
        {
            // The name comparison runs in the database, so case and accent handling follow its
            // collation.
            return DBClass.ExcuteIntScalar("select count(*) from Contact_Group where COG_Name='" + SqlText(name) + "' and COG_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " ") > 0;
        }
        /// <summary>
        /// 修改组名，成功true，否则false
        /// </summary>
        /// <param name="name">新名称</param>
        /// <param name="id">组ID</param>
        /// <returns></returns>
        public static bool Update(string name, int id)
        {
            // A name the user already has, including this group's own current name, returns false
            // without touching the database. The update also matches COG_US_Id, so only the
            // session user's group is renamed.
            if (!IsExist(name))
                return DBClass.ExeNonQuery("update Contact_Group set COG_Name='" + SqlText(name) + "' where COG_Id=" + id + " and COG_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " ") > 0;
            else
                return false;
        }
        /// <summary>
        /// 删除自定义组和该组下的联系人
      /// *删除分组表中的分组记录，
      /// *删除关系表中该分组下的所有联系人关系记录
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        public static bool Delete(int gid)
        {
            
            // The cached relation table holds one row per contact-and-group pair, with CT_Id and
            // CGR_COG_Id columns.
            DataTable dt = PublicMethods.UserSession.CurrentUser.udataSet.Tables[0];
            if (dt != null)
            {
                DataRow[] drs = dt.Select("CGR_COG_Id=" + gid + "");
                // The matching rows are imported into a clone so the loop walks its own copies,
                // which stay put while the contacts are deleted.
                DataTable ndt = dt.Clone();
                for (int i = 0; i < drs.Length; i++)
                {
                    ndt.ImportRow(drs[i]);
                }
                if (ndt.Rows.Count > 0)
                {
                    for (int i = 0; i < ndt.Rows.Count; i++)
                    {
                        // Each contact in the group is deleted together with this group ID; CT_Id
                        // is parsed from its text form.
                        ContactDAL.Delete(int.Parse(ndt.Rows[i]["CT_Id"].ToString()), gid);

                    }
                }
            }
            // The group row is deleted last, only for the session user; true means at least one
            // row was removed.
            return DBClass.ExeNonQuery("delete from Contact_Group where COG_Id=" + gid + " and COG_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " ") > 0;
        }
        /// <summary>
        /// 恢复回收站中的所有联系人
        /// </summary>
        /// <returns></returns>
        public static bool ReBack()
        {
            DataTable dt = PublicMethods.UserSession.CurrentUser.udataSet.Tables[0];
            if (dt != null)
            {
                // -1 selects the rows in the recycle bin.
                DataRow[] drs = dt.Select("CGR_COG_Id=-1");
                DataTable ndt = dt.Clone();
                for (int i = 0; i < drs.Length; i++)
                {
                    // The group is set to 0 before the import, so the copy in ndt already carries
                    // the new value.
                    drs[i]["CGR_COG_Id"] = 0;
                    ndt.ImportRow(drs[i]);
                    // Removing the original and importing its copy again below leaves every
                    // restored row at the end of the cached table with CGR_COG_Id 0.
                    PublicMethods.UserSession.CurrentUser.udataSet.Tables[0].Rows.Remove(drs[i]);
                }
                if (ndt.Rows.Count > 0)
                {
                    for (int i = 0; i < ndt.Rows.Count; i++)
                    {
                        PublicMethods.UserSession.CurrentUser.udataSet.Tables[0].ImportRow(ndt.Rows[i]);
                    }
                }
            }
            // Returns false when the user had no recycle-bin relations, since no row is updated.
            return DBClass.ExeNonQuery("update Contact_InfoGP_Relations set CGR_COG_Id=0  where CGR_COG_Id=-1 and CGR_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " ") > 0;
        }

        /// <summary>
        /// 获得我的联系人分组(自定义，收藏，回收站)
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectAll()
        {
            // The counts column is the number of the user's relations in each group; sorting by
            // COG_Id descending lists custom groups first, then 0, then -1.
            return DBClass.GetDataTable("select *,( select count(*) from Contact_InfoGP_Relations where CGR_COG_Id=Contact_Group.COG_Id and CGR_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " ) as counts from Contact_Group where COG_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " order by COG_Id desc");
            
        }
        /// <summary>
        /// 查找并返回自定义的联系人分组 Id>0,排除收藏和回收站
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectGroup()
        {
            // COG_Id>0 leaves out groups 0 and -1.
            return DBClass.GetDataTable("select COG_Id,COG_Name from Contact_Group where COG_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " and COG_Id>0 ");
        }
        /// <summary>
        /// 查找并返回自定义的联系人分组(包含收藏，排除回收站)
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectEptReback()
        {
            // COG_Id>=0 keeps group 0 and leaves out -1.
            return DBClass.GetDataTable("select COG_Id,COG_Name from Contact_Group where COG_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " and COG_Id>=0 ");
        }
        /// <summary>
        /// Builds a string-typed list whose first entry is "所有分组" with an empty COG_Id, followed by
        /// the user's groups with COG_Id &gt;= 0.
        /// </summary>
        public static DataTable GetEptReback()
        {
            DataTable newTable = new DataTable();
            newTable.Columns.Add("COG_Id", typeof(string));
            newTable.Columns.Add("COG_Name", typeof(string));
            DataRow dr = newTable.NewRow();
            dr["COG_Id"] = "";
            dr["COG_Name"] = "所有分组";
            newTable.Rows.Add(dr);
            DataTable dt= DBClass.GetDataTable("select COG_Id,COG_Name from Contact_Group where COG_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " and COG_Id>=0 ");
            // With no groups the result holds only the leading entry.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = newTable.NewRow();
                    dr["COG_Id"] = dt.Rows[i]["COG_Id"].ToString();
                    dr["COG_Name"] = dt.Rows[i]["COG_Name"].ToString();
                    newTable.Rows.Add(dr);
                }
            }
            return newTable;
        }

        /// <summary>
        /// 通过联系人ID查到，联系人的分组信息和联系人基本信息
        /// </summary>
        /// <param name="id">联系人ID</param>
        /// <returns>联系人分组|联系人基本信息</returns>
        public static DataTable SelectGroupByCTID(int id)
        {
            // With no cached DataSet, an empty DataTable with no columns is returned.
            DataSet ds = PublicMethods.UserSession.CurrentUser.udataSet;
            DataTable gdt = new DataTable();
            if (ds != null)
            {

                gdt = ds.Tables[0];
                // CGR_COG_Id >0 keeps only the contact's custom groups and leaves out 0 and -1.
                DataRow[] rs = gdt.Select("CT_Id=" + id + " and CGR_COG_Id >0");
                DataTable Newdt = gdt.Clone();
                // COG_Name is added to the clone only, so the cached table's schema is left
                // unchanged.
                Newdt.Columns.Add("COG_Name", typeof(string));

                for (int i = 0; i < rs.Length; i++)
                {
                    Newdt.ImportRow(rs[i]);
                }

                if (Newdt.Rows.Count > 0)
                {
                    for (int i = 0; i < Newdt.Rows.Count; i++)
                    {
                        // One query runs per group row to fetch its name; this lookup is not
                        // limited to the session user.
                        Newdt.Rows[i]["COG_Name"] = DBClass.ExecuteScalar("select COG_Name from  Contact_Group where COG_Id=" + Newdt.Rows[i]["CGR_COG_Id"].ToString() + " ");
                    }
                }
                gdt = Newdt;
            }
            return gdt;
        }


        /// <summary>
        /// 通过组ID查找组信息
        /// </summary>
        /// <param name="gid">组ID</param>
        /// <returns>组信息</returns>
        public static DataTable SelectById(int gid)
        {
            // Matches on COG_Id alone, without the session user's id.
            return DBClass.GetDataTable("select * from Contact_Group where COG_Id=" + gid + " ");
        }
        /// <summary>
        /// 通过组名查找ID
        /// </summary>
        /// <param name="name">组名</param>
        /// <returns>组ID</returns>
        public static int SelectIdByName(string name)
        {
            // Matches the name across all users' groups, and top 1 without ORDER BY takes
            // whichever row the database returns first.
            string id = DBClass.ExecuteScalar("select top 1 COG_Id from Contact_Group where COG_Name='"+SqlText(name)+"' ");
            // A null or empty scalar result means no match and gives 0.
            if (id != null && id != "")
            {
                return int.Parse(id);
            }
            else
                return 0;
        }
        /// <summary>
        /// 根据组ID查询组名
        /// </summary>
        /// <param name="id">联系人组ID</param>
        /// <returns>组名（字符串类型）</returns>
        public static string  SelectNameById(string id)
        {
            // The id text is trimmed and passed to int.Parse, so non-numeric text throws
            // FormatException before any query runs.
            return DBClass.ExecuteScalar("select top 1 COG_Name from Contact_Group where COG_Id=" + int.Parse(id.Trim()) + " ");
        }
        /// <summary>
        /// （收藏|回收站|自定义|未分组）1先查，2再增
        /// </summary>
        /// <param name="name">组名</param>
        /// <returns>组ID（int类型）</returns>
        public static int SelectOrInsertIdByName(string name)
        {
            // Unlike SelectIdByName, this lookup is limited to the session user; when no group
            // matches, Add creates one and returns its ID, or 0.
            string id = DBClass.ExecuteScalar("select top 1 COG_Id from Contact_Group where COG_Name='" + SqlText(name) + "' and COG_Us_Id="+PublicMethods.UserSession.CurrentUser.id);
            if (id != null && id != "")
            {
                return int.Parse(id);
            }
            else
                return Add(name);
        }


        #region  copygroup--
        /// <summary>
        /// Adds contact cid to group newGid and returns true; returns false when the contact is
        /// already in newGid or there is no cached data.
        /// </summary>
        public static bool onCopyGroup(string cid, string oldGid, string newGid)
        {
            if (PublicMethods.UserSession.CurrentUser.udataSet != null)
            {
                DataSet ds = PublicMethods.UserSession.CurrentUser.udataSet.Copy();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow[] rs = ds.Tables[0].Select("CGR_COG_Id=" + newGid + " and CGR_CT_Id=" + cid + "");
                    DataRow dr = ds.Tables[0].NewRow();
                   
                    if (rs.Length == 0)
                    {
                        if (oldGid != "0")
                        {

                            // The contact must have a cached row in oldGid, because rs[0] is used
                            // without a length check.
                            rs = ds.Tables[0].Select("CGR_COG_Id=" + oldGid + " and CGR_CT_Id=" + cid + "");
                            
                            // ImportRow adds a copy that keeps oldGid, and the original row is
                            // then moved to newGid, so the contact ends up in both groups.
                            ds.Tables[0].ImportRow(rs[0]);
                            rs[0]["CGR_COG_Id"] = newGid;

                            RelationDAL.Add(int.Parse(cid), int.Parse(newGid));
                            PublicMethods.UserSession.CurrentUser.udataSet = ds;

                            return true;
                        }
                        else
                        {
                            // When oldGid is "0", the existing row is reassigned instead of
                            // duplicated and the relation is updated from 0, so copying out of
                            // group 0 acts as a move.
                            rs = ds.Tables[0].Select("CGR_COG_Id=" + oldGid + " and CGR_CT_Id=" + cid + "");
                            rs[0]["CGR_COG_Id"] = newGid;
                            RelationDAL.Update(int.Parse(cid), 0, int.Parse(newGid));
                            PublicMethods.UserSession.CurrentUser.udataSet = ds;
                            return true;
                        }
                        
                    }
                   
                }
               
            }
            return false;
        }
        /// <summary>
        /// Copies every contact of oldGid that is not yet in newGid and returns how many were
        /// copied; e.g. old group {5, 6} with 6 already in newGid gives 1.
        /// </summary>
        public static int CopyGroup(string oldGid,string newGid)
        {
            int cts = 0;
            if (PublicMethods.UserSession.CurrentUser.udataSet != null)
            {
                DataSet ds = PublicMethods.UserSession.CurrentUser.udataSet.Copy();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow[] rs = ds.Tables[0].Select("CGR_COG_Id=" + oldGid + "");
                    if (rs.Length > 0)
                    {
                        DataRow[] rs1 = null;
                        DataRow dr = ds.Tables[0].NewRow();
                        for (int i = 0; i < rs.Length; i++)
                        {
                            // The check runs against ds, which already holds the rows moved to
                            // newGid earlier in this loop.
                            rs1 = ds.Tables[0].Select("CGR_COG_Id=" + newGid + " and CGR_CT_Id=" + rs[i]["CGR_CT_Id"].ToString() + "");
                            if (rs1.Length == 0)
                            {
                                cts++;
                                dr = rs[i];
                                // The copy made here keeps oldGid; only the original row dr is
                                // switched to newGid.
                                ds.Tables[0].ImportRow(dr);
                                dr["CGR_COG_Id"] = newGid;
                                RelationDAL.Add(int.Parse(rs[i]["CGR_CT_Id"].ToString()), int.Parse(newGid));
                            }
                        }
                        PublicMethods.UserSession.CurrentUser.udataSet = ds;
                    }
                }
            }
            return cts;
        }
        #endregion

        #region movegroup--
        /// <summary>
        /// Moves contact cid from oldGid to newGid. It returns true when the contact is moved, and
        /// false when it was already in newGid, even though the old membership is still removed in
        /// that case.
        /// </summary>
        public static bool onMoveGroup(string  cid,string oldGid, string newGid)
        {
            if (PublicMethods.UserSession.CurrentUser.udataSet != null)
            {
                DataSet ds = new DataSet();
                ds = PublicMethods.UserSession.CurrentUser.udataSet.Copy();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow[] rs = ds.Tables[0].Select("CGR_COG_Id=" + newGid + " and CGR_CT_Id=" + cid + "");
                    DataRow dr = ds.Tables[0].NewRow();
                    if (rs.Length == 0)
                    {
                        rs = ds.Tables[0].Select("CGR_COG_Id=" + oldGid + " and CGR_CT_Id=" + cid + "");
                        // The contact must have a row in oldGid, because rs[0] is read without a
                        // length check.
                        dr = rs[0];
                        dr["CGR_COG_Id"] = newGid;
                        // The row is changed first and then imported, so the copy carries newGid;
                        // removing the original leaves the moved row at the end of the table.
                        ds.Tables[0].ImportRow(dr);
                        ds.Tables[0].Rows.Remove(rs[0]);

                        RelationDAL.Update(int.Parse(cid), int.Parse(oldGid), int.Parse(newGid));
                        PublicMethods.UserSession.CurrentUser.udataSet = ds;
                        return true;
                    }
                    else
                    {
                        rs = ds.Tables[0].Select("CGR_COG_Id=" + oldGid + " and CGR_CT_Id=" + cid + "");
                        if (rs.Length > 0)
                            ds.Tables[0].Rows.Remove(rs[0]);
                        // The contact is already in newGid, so only its oldGid relation is
                        // deleted, in the cache and in the database.
                        RelationDAL.Delete(int.Parse(cid), int.Parse(oldGid));
                        PublicMethods.UserSession.CurrentUser.udataSet = ds;
                        return false;
                    }
                   
                }
            }
            return false;
        }
        /// <summary>
        /// Moves every contact of oldGid into newGid and returns how many were moved. Contacts
        /// already in newGid just lose their oldGid relation and are not counted.
        /// </summary>
        public static int MoveGroup(string oldGid,string newGid)
        {
            int cts = 0;
            if (PublicMethods.UserSession.CurrentUser.udataSet != null)
            {
                DataSet ds = new DataSet();
                ds = PublicMethods.UserSession.CurrentUser.udataSet.Copy();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow[] rs = ds.Tables[0].Select("CGR_COG_Id=" + oldGid + "");
                    if (rs.Length > 0)
                    {
                        DataRow[] rs1 = null;
                        DataRow dr = ds.Tables[0].NewRow();
                        for (int i = 0; i < rs.Length; i++)
                        {
                            rs1 = ds.Tables[0].Select("CGR_COG_Id=" + newGid + " and CGR_CT_Id=" + rs[i]["CGR_CT_Id"].ToString() + "");
                            if (rs1.Length == 0)
                            {
                                RelationDAL.Update(int.Parse(rs[i]["CGR_CT_Id"].ToString()), int.Parse(oldGid), int.Parse(newGid));
                                dr = rs[i];
                                dr["CGR_COG_Id"] = newGid;
                                ds.Tables[0].ImportRow(dr);
                                // rs is a fixed array taken before the loop, so removing rows from
                                // the table does not shift the indexes used here.
                                ds.Tables[0].Rows.Remove(rs[i]);
                                cts++;
                            }
                            else
                            {
                                RelationDAL.Delete(int.Parse(rs[i]["CGR_CT_Id"].ToString()), int.Parse(oldGid));
                                ds.Tables[0].Rows.Remove(rs[i]);
                            }
                        }
                        PublicMethods.UserSession.CurrentUser.udataSet = ds;
                    }
                }


               
            }
            return cts;
        }
        #endregion

        /// <summary>
        /// Same filter as SelectGroupByCTID but without the group names; id is put into the filter
        /// text through its ToString form.
        /// </summary>
        public static DataTable SelectGroupIdByCTID(object id)
        {
            DataSet ds = PublicMethods.UserSession.CurrentUser.udataSet;
            DataTable gdt = new DataTable();
            if (ds != null)
            {
                gdt = ds.Tables[0];
                DataRow[] rs = gdt.Select("CT_Id=" + id + " and CGR_COG_Id >0");
                DataTable Newdt = gdt.Clone();
                for (int i = 0; i < rs.Length; i++)
                {
                    Newdt.ImportRow(rs[i]);
                }
                gdt = Newdt;
            }
            return gdt;
        }
    }
}
