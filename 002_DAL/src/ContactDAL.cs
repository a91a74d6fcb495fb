/*
 * Keeps a user's contacts in two places at once: the Contact_Info and Contact_InfoGP_Relations
 * tables, and a DataSet held in PublicMethods.UserSession.CurrentUser.udataSet that caches joined
 * contact and relation rows. SelectInitAll fills that cache with one row per contact and group
 * link. Add, Update, UpdateOne, Delete and DeleteInAllLink change both the cache and the tables,
 * and several writers then record the change through SysTaskDAL. A CGR_COG_Id of -1 marks a
 * contact moved into the removed set, and CT_Del=1 marks a contact as deleted for good. Most cache
 * queries filter Tables[0] with DataTable.Select and copy the matches into a clone of the table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.IO;

namespace DAL
{
    public class ContactDAL
    {
        /// <summary>
        /// Inserts a contact from a column-to-value hashtable, links it to group gid, and returns
        /// the new CT_Id. It returns 0 when the same name and mobile pair is already cached or when
        /// the insert reports no rows. Both hs["CT_Name"] and hs["CT_Moblie1"] are read through
        /// ToString, so both keys must be present.
        /// </summary>
        public static int Add(Hashtable hs,int gid)
        {
            int rs = 0;
            DataSet ds;
            // The duplicate check looks only at the cache. While the cache is null, IsExsit
            // returns false, so the insert goes ahead.
            if (!IsExsit(hs["CT_Name"].ToString(), hs["CT_Moblie1"].ToString()))   //重名还要加，所以不重名加，重名再说
            {   //先检测是否重名和重号码
                // A name that is empty or only whitespace gets no pinyin keys. The two keys are
                // added to the caller's hashtable itself, and Hashtable.Add throws if they are
                // already there.
                if (hs["CT_Name"] != null && hs["CT_Name"].ToString() != "" && hs["CT_Name"].ToString().Trim() != "")
                {
                    hs.Add("US_Pinyin", PublicMethods.PinYin.ConvertToPinYinAll(hs["CT_Name"].ToString()));
                    hs.Add("US_PinyinShort", PublicMethods.PinYin.ConvertToPinYinShort(hs["CT_Name"].ToString()));
                }
                if (DBClass.Insert(hs, "Contact_Info") > 0)
                {
                    // The new id is read back as the largest CT_Id of the current user, so the
                    // inserted row must be the one holding that maximum.
                    rs = SelectMaxCT_ID();
                    RelationDAL.Add(rs, gid);
                    // Uses the same join shape as SelectInitAll, so the fetched row has the
                    // cache's columns and ImportRow can place it.
                    ds = DBClass.GetDataset("select a.*,b.* from Contact_Info a inner join Contact_InfoGP_Relations b on a.CT_Id=b.CGR_CT_Id where CT_Del=0 and a.CT_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " and a.CT_Id=" + rs + " ");                 //更新缓存
                    // If no cache has been loaded yet, the one-row set becomes the cache.
                    if (PublicMethods.UserSession.CurrentUser.udataSet == null)
                    {
                        PublicMethods.UserSession.CurrentUser.udataSet = ds;
                    }
                    else
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            PublicMethods.UserSession.CurrentUser.udataSet.Tables[0].ImportRow(ds.Tables[0].Rows[0]);
                        }
                    }
                    SysTaskDAL.Insert_ToTask("Contact_Info", "CT_Id", "CT_US_Id", rs);
                }
                else
                {
                    rs = 0;
                }
            }
           return rs;
        }
        /// <summary>
        /// 获得最大的ID
        /// </summary>
        public static int SelectMaxCT_ID()
        {
          // Only rows of the current session user are considered.
          return DBClass.ExcuteIntScalar(("select max(CT_Id) from Contact_Info where CT_US_Id=" + PublicMethods.UserSession.CurrentUser.id + ""));
        }
        /// <summary>
        /// 获得ID,组成结果
        /// </summary>
        public static int GetMaxCT_ID()
        {
            string a = "";
            // The next CID is the user's largest CID plus one, or 1 when there is none, and the
            // result is then prefixed with M_Id as text. For example, M_Id 12 and a largest CID of
            // 7 give "8", then "128", then 128. int.Parse throws OverflowException once the joined
            // digits pass 2147483647.
            string b = DBClass.ExecuteScalar("select max(CID) from Contact_Info where CT_US_Id=" + PublicMethods.UserSession.CurrentUser.id + "");
            if ((b == null) || (b == "") || (b.Length == 0))
            {
                b = "1";
            }
            else
            {
                b = Convert.ToString(int.Parse(b) + 1);
            }
            a = PublicMethods.UserSession.CurrentUser.M_Id.ToString() + b;
            return int.Parse(a);
        }

        /// <summary>
        /// 获得ID not result
        /// </summary>
        public static int GetMaxCT_IDforInto()
        {
            string a = "";
            // Same CID step as GetMaxCT_ID but with no M_Id prefix: a largest CID of 7 gives 8,
            // and no rows give 1.
            string b = DBClass.ExecuteScalar("select max(CID) from Contact_Info where CT_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " ");
            if ((b == null) || (b == "") || (b.Length == 0))
            {
                b = "1";
            }
            else
            {
                b = Convert.ToString(int.Parse(b) + 1);
            }
            a = b;
            return int.Parse(a);
        }
        /// <summary>
        /// 批量加载
        /// </summary>
        public static void InsertAll(DataTable dt)
        {
            // Bulk load goes through a spreadsheet. Any earlier People.xls in the startup folder
            // is deleted, dt is written there, and ExcelToAccess then imports it into
            // Contact_Info.
            string xlspath = Application.StartupPath + "\\People.xls";
            if (File.Exists(xlspath))
            {
                File.Delete(xlspath);
            }
            PublicMethods.OutAccess.Table2Excel(dt, true, xlspath);
            string a = "";
            // Builds the column list in dt's column order; columns CT_Id and CT_Name give
            // "CT_Id,CT_Name".
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (a == "")
                {
                    a = dt.Columns[i].ColumnName;
                }
                else
                {
                    a = a + "," + dt.Columns[i].ColumnName;
                }
            }
            string b = Application.StartupPath + "\\People.xls";
            DBClass.ExcelToAccess("Contact_Info", a, b);
            string c = "";             //变化表
            // Collects each row's CT_ID into a comma list for the task record, so dt must have a
            // CT_ID column.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (c == "")
                {
                    c = dt.Rows[i]["CT_ID"].ToString();
                }else {
                    c = c + "," + dt.Rows[i]["CT_ID"].ToString();
                }
            }
            // A table with no rows records no task.
            if ((c != null) && (c != ""))
            {
                SysTaskDAL.InsertAll_ToTask(c);
            }
        }
        /// <summary>
        /// 获得所有的拼音
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string getAllPinYin(string name)
        {
            return PublicMethods.PinYin.ConvertToPinYinAll(name);
        }
        /// <summary>
        /// 获得首字母拼音
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string getShortPinYin(string name)
        {
            return PublicMethods.PinYin.ConvertToPinYinShort(name);
        }
        /// <summary>
        /// 根据EXCEL文件地址获得数据集合
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static DataTable SelectInputByPath(string path)
        {
            // Returns the first table read from the workbook. Any exception, such as a missing
            // file, gives null, so callers must check for null.
            try
            {
                DataSet ds = PublicMethods.OutAccess.getExcel(path);
                return ds.Tables[0];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 修改一个联系人
        /// </summary>
        /// <param name="hs"></param>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static bool Update(Hashtable hs, int Id)
        {
            // Updates one contact in the cache and in the table. A non-empty hs needs a loaded
            // cache and a CT_Name key, and every key, including the two pinyin keys added here,
            // must be a column of the cached table. An empty hs returns false and touches nothing.
            DataSet ds = PublicMethods.UserSession.CurrentUser.udataSet;      // 同时更新内存数据
            if (hs.Count > 0)
            {
                hs.Add("US_Pinyin", PublicMethods.PinYin.ConvertToPinYinAll(hs["CT_Name"].ToString()));
                hs.Add("US_PinyinShort", PublicMethods.PinYin.ConvertToPinYinShort(hs["CT_Name"].ToString()));
                // Only the first cached row with this CT_Id is changed. A contact linked to
                // several groups has one row per link.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    if (ds.Tables[0].Rows[i]["CT_Id"].ToString() == Id.ToString())
                    {
                        foreach (object a in hs.Keys)
                        {
                            // Values are stored as strings, and DataRow converts each one to its
                            // column's type.
                            ds.Tables[0].Rows[i][a.ToString()] = hs[a].ToString();
                        }
                        break;

                    }
                }
                // The cache has already been changed at this point. The update task is recorded
                // only when the database reports updated rows.
                if (DBClass.Update(hs, "Contact_Info", "CT_Id", Id) > 0)
                {
                    SysTaskDAL.Contact_Update_ToTask(Id);  //更新任务
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 根据用户名和电话号码检查重复
        /// </summary>
        /// <param name="name"></param>
        /// <param name="mobile"></param>
        /// <returns></returns>
        public static bool IsExsit(string name, string mobile)
        {
            // With no cache loaded, no pair counts as existing.
            if (PublicMethods.UserSession.CurrentUser.udataSet != null)
            {
                DataTable dt = PublicMethods.UserSession.CurrentUser.udataSet.Tables[0];
                // Quotes are doubled so that a name like O'Neil does not break the filter
                // expression.
                DataRow[] dr = dt.Select(" CT_Name='" + EscapeQuote(name) + "' and CT_Moblie1='" + EscapeQuote(mobile) + "' ");
                DataTable dt1 = dt.Clone();
                for (int i = 0; i < dr.Length; i++)
                {
                    dt1.ImportRow(dr[i]);
                }
                return dt1.Rows.Count > 0;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 批量更新
        /// </summary>
        /// <param name="arr"></param>
        /// <param name="ds"></param>
        /// <param name="ids"></param>
        public static DataSet UpdateAll(ArrayList arr, DataSet ds, string ids)
        {
            // Each hashtable is applied to the cache through UpdateOne before the table sync.
            // DBClass.UpdateAll then gets ds together with a select over the given ids, and its
            // result is passed to the task record and returned.
            Hashtable hs = null;
            for (int i = 0; i < arr.Count; i++)
            {
                hs = (Hashtable)arr[i];
                UpdateOne(hs);
            }
            // ToIdList re-parses every id as an integer, so text that is not a number throws
            // before any SQL runs.
            string a = "select * from Contact_Info where CT_Id in (" + ToIdList(ids) + ")";
            DataSet ds1 = DBClass.UpdateAll(ds, a, "Contact_Info");

            SysTaskDAL.UpdateAll_ToTask(ds1);
            return ds1;
        }
        /// <summary>
        /// 更新一个内存数据
        /// </summary>
        /// <param name="hs"></param>
        public static void UpdateOne(Hashtable hs)
        {
            // Changes the cached row only when the hashtable's name and mobile pair is not already
            // cached. In that case a loaded cache and a CT_Id key are needed.
            DataSet ds = PublicMethods.UserSession.CurrentUser.udataSet;      // 同时更新内存数据
            if (!IsExsit(hs["CT_Name"].ToString(), hs["CT_Moblie1"].ToString()))
            {          //检查重名和重号码
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    if (ds.Tables[0].Rows[i]["CT_Id"].ToString() == hs["CT_Id"].ToString())
                    {
                        foreach (object a in hs.Keys)
                        {
                            // Every key must be a column of the cached table, and each value is
                            // stored as a string.
                            ds.Tables[0].Rows[i][a.ToString()] = hs[a].ToString();
                        }
                        PublicMethods.UserSession.CurrentUser.udataSet = ds;
                        break;

                    }
                }
            }
        }

        /// <summary>
        /// 删除一个联系人
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static bool Delete(int Id, int gid)
        {
            // gid picks the action. A positive gid unlinks the contact from that group. Zero moves
            // its default-group link into the removed set (-1). A negative gid deletes a contact
            // already in the removed set. A loaded cache is needed in every branch.
            DataTable dt = new DataTable();
            DataSet ds = PublicMethods.UserSession.CurrentUser.udataSet;   // 更新
            if (gid > 0)                                                  //先按照联系人和分组ID检查内存中是否已经移除(先添加到分组也可以)
            {
                dt = ds.Tables[0];
                // Checks whether the contact also has cached rows for groups other than gid.
                DataRow[] dr = dt.Select("CGR_COG_Id <> " + gid + " and CT_Id=" + Id + "");
                DataTable dt3 = dt.Clone();
                for (int i = 0; i < dr.Length; i++)
                {
                    dt3.ImportRow(dr[i]);
                }
                // The contact is linked elsewhere, so only its gid link goes. For example, contact
                // 5 in groups 2 and 3 with Delete(5,2) loses only its link to group 2.
                if (dt3.Rows.Count > 0)
                {                  //存在时移除
                    dt = ds.Tables[0];
                    DataRow[] dr1 = dt.Select("CGR_COG_Id=" + gid + " and CT_Id=" + Id + "");   //更新内存
                    if (dr1.Length > 0)
                    {
                        ds.Tables[0].Rows.Remove(dr1[0]);
                        PublicMethods.UserSession.CurrentUser.udataSet = ds;
                    }
                    return DBClass.ExeNonQuery("delete from  Contact_InfoGP_Relations where CGR_CT_Id=" + Id + " and CGR_COG_Id=" + gid + " and CGR_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " ") > 0;
                }
                else
                {
                    // The contact has no other cached link, so the gid link is set to -1 instead
                    // of being deleted. Contact 6 that sits only in group 2 ends up in the removed
                    // set.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        if (ds.Tables[0].Rows[i]["CGR_COG_Id"].ToString() == gid.ToString() && ds.Tables[0].Rows[i]["CT_Id"].ToString() == Id.ToString())
                        {
                            ds.Tables[0].Rows[i]["CGR_COG_Id"] = "-1";
                            break;
                        }
                    }
                    PublicMethods.UserSession.CurrentUser.udataSet = ds;
                    return DBClass.ExeNonQuery("update Contact_InfoGP_Relations set CGR_COG_Id=-1 where CGR_CT_Id=" + Id + " and CGR_COG_Id=" + gid + " and CGR_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " ") > 0;
                }
            }
            else if (gid == 0)              //移到默认去掉
            {
                // The default group is id 0. Only the first matching cached row changes, and the
                // database update uses gid, which is 0 here.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    if (ds.Tables[0].Rows[i]["CGR_COG_Id"].ToString() == "0" && ds.Tables[0].Rows[i]["CT_Id"].ToString() == Id.ToString())
                    {
                        ds.Tables[0].Rows[i]["CGR_COG_Id"] = "-1";
                        break;
                    }
                }
                PublicMethods.UserSession.CurrentUser.udataSet = ds;
                return DBClass.ExeNonQuery("update Contact_InfoGP_Relations set CGR_COG_Id=-1 where CGR_CT_Id=" + Id + " and CGR_COG_Id=" + gid + " and CGR_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " ") > 0;
            }
            else                               //真正略层删除
            {
                if (gid < 0)
                {
                    // Only the link already set to -1 is removed, from the cache and from the
                    // relation table. The result reports whether the contact row was marked
                    // CT_Del=1.
                    dt = ds.Tables[0];
                    DataRow[] dr1 = dt.Select("CGR_COG_Id=-1 and CT_Id=" + Id);  //更新内存
                    if (dr1.Length > 0)
                    {
                        ds.Tables[0].Rows.Remove(dr1[0]);
                        PublicMethods.UserSession.CurrentUser.udataSet = ds;
                    }
                    DBClass.ExecuteNonQuery("delete from  Contact_InfoGP_Relations where CGR_COG_Id=-1 and  CGR_CT_Id=" + Id + " and CGR_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " ");
                    return DBClass.ExeNonQuery("update Contact_Info set CT_Del=1 where CT_Id=" + Id + " and CT_US_Id = " + PublicMethods.UserSession.CurrentUser.id + " ") > 0;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// 清空所有数据
        /// </summary>
        public static void Clear()
        {
            // Permanently deletes every contact of the user that sits in the removed set. The
            // CT_Del update must run first, because it finds those contacts through the -1 links
            // that the second statement deletes. The cache is not changed here.
            DBClass.ExecuteNonQuery("update Contact_Info set CT_Del=1 where CT_Id in (select CGR_CT_Id from Contact_InfoGP_Relations where CGR_COG_Id=-1 and CGR_US_Id=" + PublicMethods.UserSession.CurrentUser.id + ") ");
            DBClass.ExecuteNonQuery("delete from Contact_InfoGP_Relations where CGR_COG_Id=-1 and CGR_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " ");
        }
        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="ar"></param>
        public static void DeleteInAllLink(ArrayList ar)
        {
            // Moves each listed contact into the removed set. A null cache skips everything, the
            // database included. Each element of ar must convert with Convert.ToInt32.
            DataSet ds = PublicMethods.UserSession.CurrentUser.udataSet;      // 更新ds
            if (ds != null)
            {
                DataTable dt = ds.Tables[0];
                string gid = "";
                for (int k = 0; k < ar.Count; k++)
                {
                    int id = Convert.ToInt32(ar[k]);
                    DataRow[] dr = dt.Select("CT_Id=" + id + "");       //更新 ds
                    // With one cached row, the row is given group -1, imported again as a new row,
                    // and the original removed, so the contact's row ends up last in the table.
                    // Every link of that contact in the table is then set to -1.
                    if (dr.Length == 1)
                    {
                        DataRow dr2 = dt.NewRow();
                        dr2 = dr[0];
                        gid = dr[0]["CGR_COG_Id"].ToString();
                        dr2["CGR_COG_Id"] = "-1";
                        ds.Tables[0].ImportRow(dr2);
                        ds.Tables[0].Rows.Remove(dr[0]);
                        PublicMethods.UserSession.CurrentUser.udataSet = ds;
                        DBClass.ExecuteNonQuery("update Contact_InfoGP_Relations set CGR_COG_Id=-1 where CGR_CT_Id=" + id + " and CGR_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " ");
                    }
                    else if (dr.Length > 1)
                    {
                        // With several cached rows, every link after the first is deleted from the
                        // table and the cache, and the first link becomes -1. For example, contact
                        // 9 in groups 2, 4 and 7 keeps one link, 2, which turns into -1.
                        for (int j = 1; j < dr.Length; j++)
                        {
                            string ss = "delete from Contact_InfoGP_Relations where CGR_CT_Id=" + id + " and CGR_COG_Id=" + Convert.ToInt32(dr[j]["CGR_COG_Id"]) + " and CGR_US_Id=" + PublicMethods.UserSession.CurrentUser.id + "";
                            DBClass.ExecuteNonQuery(ss);
                            ds.Tables[0].Rows.Remove(dr[j]);
                        }
                        DataRow dr2 = dt.NewRow();
                        dr2 = dr[0];
                        gid = dr[0]["CGR_COG_Id"].ToString();
                        dr2["CGR_COG_Id"] = "-1";
                        ds.Tables[0].ImportRow(dr2);
                        ds.Tables[0].Rows.Remove(dr[0]);
                        DBClass.ExecuteNonQuery("update Contact_InfoGP_Relations set CGR_COG_Id=-1 where CGR_CT_Id=" + id + " and CGR_COG_Id=" + Convert.ToInt32(gid) + " and CGR_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " ");
                        PublicMethods.UserSession.CurrentUser.udataSet = ds;
                    }
                }
            }
        }
        #region 整个内存数据查询
        /// <summary>
        /// 注册时查一遍
        /// </summary>
        public static void SelectInitAll()
        {
            // Loads one row per contact and link for every contact of the current user that is not
            // deleted, removed-set links included. Cache-based methods depend on this having run
            // first.
            string a = "select a.*,b.* from Contact_Info a inner join Contact_InfoGP_Relations b on a.CT_Id=b.CGR_CT_Id where CT_Del=0 and a.CT_US_Id=" + PublicMethods.UserSession.CurrentUser.id + "  ";  // 查询联系人和分组(未删除)
            DataSet ds = DBClass.GetDataset(a);
            PublicMethods.UserSession.CurrentUser.udataSet = ds;
        }
        /// <summary>
        /// 通过连接查询联系人
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectAllLink(string key)
        {
            // Reads from the database, not the cache. Only contacts with at least one link to a
            // group of 0 or more are returned, which leaves out those linked only to -1. A null or
            // empty key applies no text filter.
            string a = "select CT_Id,CT_Name,CT_Moblie1 from Contact_Info where CT_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " and CT_Del=0 and CT_Id in (select CGR_CT_Id from  Contact_InfoGP_Relations where CGR_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " and CGR_COG_Id >=0 )";
            if ((key != null) && key != "")
            {
                string k = EscapeQuote(key);
                // The key is matched as a substring of the name, the mobile, or the short or full
                // pinyin.
                a = "select CT_Id,CT_Name,CT_Moblie1 from Contact_Info where CT_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " and CT_Del=0 and CT_Id in (select CGR_CT_Id from  Contact_InfoGP_Relations where CGR_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " and CGR_COG_Id >=0 ) and (CT_Name like '%" + k + "%' or CT_Moblie1 like '%" + k + "%' or US_PinyinShort like '%" + k + "%' or US_Pinyin like '%" + k + "%'  )";
            }
            return DBClass.GetDataTable(a);
        }

        /// <summary>
        /// 按显示字段查询联系人
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectAllLink2(string key)
        {
            // Same filtering as SelectAllLink, but the columns are the visible fields from
            // GetConfigs, with CT_Id appended.
            string configs = GetConfigs();
            string a = "select " + configs + ",CT_Id from Contact_Info where CT_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " and CT_Del=0 and CT_Id in (select CGR_CT_Id from  Contact_InfoGP_Relations where CGR_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " and CGR_COG_Id >=0 )";
            if ((key != null) && key != "")
            {
                string k = EscapeQuote(key);
                a = "select " + configs + ",CT_Id from Contact_Info where CT_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " and CT_Del=0 and CT_Id in (select CGR_CT_Id from  Contact_InfoGP_Relations where CGR_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " and CGR_COG_Id >=0 ) and (CT_Name like '%" + k + "%' or CT_Moblie1 like '%" + k + "%' or US_PinyinShort like '%" + k + "%' or US_Pinyin like '%" + k + "%'  )";
            }
            return DBClass.GetDataTable(a);
        }

        /// <summary>
        /// 获得字段
        /// </summary>
        /// <returns></returns>
        public static string GetConfigs()
        {
            // Joins the CC_Name values of the visible config rows in row order; for example,
            // CT_Name and CT_Email give "CT_Name,CT_Email".
            string a = "";
            DataTable dt = ConfigDAL.SelectVisUserConfig();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (a == "")
                {
                    a = dt.Rows[i]["CC_Name"].ToString();
                }
                else
                {
                    a = a + "," + dt.Rows[i]["CC_Name"].ToString();
                }
            }
            return a;
        }

        /// <summary>
        ///全部数据
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectAll()
        {
            // Returns the cache table itself rather than a copy, so changes to the result change
            // the cache. Without a cache it returns a new empty table.
            DataTable dt = new DataTable();
            DataSet ds = PublicMethods.UserSession.CurrentUser.udataSet;
            if (ds != null)
            {
                dt = ds.Tables[0];
            }
            return dt;
        }
        /// <summary>
        /// 通过ID查询内存
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static DataTable SelectById(int Id)
        {
            // Returns a copy of every cached row for the id, one per group link. Exceptions are
            // swallowed.
            DataTable dt = new DataTable();
            try
            {
                DataSet ds = PublicMethods.UserSession.CurrentUser.udataSet;
                if (ds != null)
                {
                    dt = ds.Tables[0];
                    DataRow[] dr = dt.Select("CT_Id=" + Id + "");
                    DataTable dt1 = dt.Clone();
                    for (int i = 0; i < dr.Length; i++)
                    {
                        dt1.ImportRow(dr[i]);
                    }
                    dt = dt1;
                }
            }
            catch
            {

            }
            return dt;
        }
        /// <summary>
        /// 通过分组ID查询联系人
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static DataTable SelectByGroupId(int Id)
        {
            // Filters on the user and the group, so Id -1 returns the removed set.
            DataTable dt = new DataTable();
            DataSet ds = PublicMethods.UserSession.CurrentUser.udataSet;
            if (ds != null)
            {
                dt = ds.Tables[0];
                DataRow[] dr = dt.Select(" CGR_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " and  CGR_COG_Id=" + Id + "");
                DataTable dt1 = dt.Clone();
                for (int i = 0; i < dr.Length; i++)
                {
                    dt1.ImportRow(dr[i]);
                }
                dt = dt1;
            }
            return dt;
        }
        /// <summary>
        /// 通过分组查询
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static DataTable SelectByGroupIdAndKey(int Id, string key)
        {
            // The key is quote-escaped and matched as a substring of the name, the mobile or
            // either pinyin, but only within group Id.
            DataTable dt = new DataTable();
            DataSet ds = PublicMethods.UserSession.CurrentUser.udataSet;
            if (ds != null)
            {
                dt = ds.Tables[0];
                string k = EscapeQuote(key);
                DataRow[] dr = dt.Select("CGR_COG_Id=" + Id + " and (CT_Name like '%" + k + "%' or CT_Moblie1 like '%" + k + "%' or US_PinyinShort like '%" + k + "%' or US_Pinyin like '%" + k + "%')");
                DataTable dt1 = dt.Clone();
                for (int i = 0; i < dr.Length; i++)
                {
                    dt1.ImportRow(dr[i]);
                }
                dt = dt1;
            }
            return dt;
        }


        /// <summary>
        /// 通过关键字查询
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static DataTable SelectByKey(string key)
        {
            // Searches across all groups, the removed set included, so a contact linked to several
            // groups appears once per link.
            DataTable dt = new DataTable();
            DataSet ds = PublicMethods.UserSession.CurrentUser.udataSet;
            if (ds != null)
            {
                dt = ds.Tables[0];
                string k = EscapeQuote(key);
                DataRow[] dr = dt.Select(" CT_Name like '%" + k + "%' or CT_Moblie1 like '%" + k + "%' or US_PinyinShort like '%" + k + "%' or US_Pinyin like '%" + k + "%' ");
                DataTable dt1 = dt.Clone();
                for (int i = 0; i < dr.Length; i++)
                {
                    dt1.ImportRow(dr[i]);
                }
                dt = dt1;
            }
            return dt;
        }
        /// <summary>
        /// 通过ids联系人
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static DataTable SelectByIdList(string ids)
        {
            // An id missing from the cache (a contact since removed) adds no row; a null cache
            // throws.
            DataTable dt = PublicMethods.UserSession.CurrentUser.udataSet.Tables[0];
            // Rows come back in the order of the ids, at most one cached row per id. Each id is
            // put into the filter as it stands, so it must be numeric text.
            string[] a = ids.Split(',');
            DataTable dt1 = dt.Clone();
            if (a.Length > 0)
            {
                for (int i = 0; i < a.Length; i++)
                {
                    DataRow[] dr = dt.Select("CT_Id =" + a[i]);
                    if (dr.Length > 0)
                        dt1.ImportRow(dr[0]);
                }
            }
            return dt1;
        }
        /// <summary>
        /// 总个数
        /// </summary>
        /// <returns></returns>
        public static int SelectCount()
        {
            // Counts in the database, not the cache. Contacts that are not deleted are counted
            // whatever their links, removed-set ones included.
            return DBClass.ExcuteIntScalar("select count(*) from Contact_Info where CT_Del=0 and CT_US_Id=" + PublicMethods.UserSession.CurrentUser.id);
        }
        /// <summary>
        /// 获得对应ID的EMAIL
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string getEmailById(string id)
        {
            // The cache must be loaded, since Tables is read before the null check. The result is
            // the email of the first cached row for the id, or "" when there is no row or no
            // email.
            DataTable dt = PublicMethods.UserSession.CurrentUser.udataSet.Tables[0];
            if (dt != null)
            {
                DataRow[] dr = dt.Select("CT_Id=" + id + "");
                DataTable dt1 = dt.Clone();
                for (int i = 0; i < dr.Length; i++)
                {
                    dt1.ImportRow(dr[i]);
                }
                if (dt1.Rows.Count > 0)
                {
                    if (dt1.Rows[0]["CT_Email"] != null && dt1.Rows[0]["CT_Email"].ToString() != "")
                    {
                        return dt1.Rows[0]["CT_Email"].ToString();
                    }
                }
            }
            return "";
        }


        /// <summary>
        /// 通过ID检查
        /// </summary>
        /// <param name="CT_ID"></param>
        /// <returns></returns>
        public static bool IsExsit(string CT_ID)
        {
            // With no cache loaded, no id counts as existing.
            if (PublicMethods.UserSession.CurrentUser.udataSet != null)
            {
                DataTable dt = PublicMethods.UserSession.CurrentUser.udataSet.Tables[0];
                DataRow[] dr = dt.Select(" CT_Id='" + CT_ID + "'");
                DataTable dt1 = dt.Clone();
                for (int i = 0; i < dr.Length; i++)
                {
                    dt1.ImportRow(dr[i]);
                }
                return dt1.Rows.Count > 0;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 转义单引号
        /// </summary>
        private static string EscapeQuote(string value)
        {
            // Doubles single quotes for SQL and filter literals: O'Neil becomes O''Neil. Null
            // comes back as null.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 将逗号分隔的ID转换为整数列表
        /// </summary>
        private static string ToIdList(string ids)
        {
            // Normalises a comma list of ids; " 7,08" becomes "7,8". Any part that is not an
            // integer, an empty one included, throws FormatException.
            List<string> list = new List<string>();
            foreach (string s in ids.Split(','))
            {
                list.Add(int.Parse(s).ToString());
            }
            return string.Join(",", list);
        }
        #endregion
        #region post

        public static void ContactInit(int US_ID)
        {
            // Works for the given US_ID, not the session user. It selects every contact of that
            // user, deleted ones included, whose CT_Id is not listed in Temp_Table's TET_number
            // for that user, and passes the set to the task thread.
            string strSel = @" SELECT * FROM Contact_Info WHERE CT_Id NOT IN (SELECT TET_number FROM Temp_Table WHERE TET_US_Id=" + US_ID + ") AND CT_US_Id=" + US_ID + "";
            DataSet dataset = DBClass.GetDataset(strSel);//获取新建账号所有未添加的联系人信息
            Task_Manage.Task.prduct_ContactThreadRun(dataset);
        }
        #endregion
    }
}
