/*
 * Builds SQL text for paged lists of contacts, messages, messages with one contact (the getChart
 * methods), tasks and task categories, and runs it through DBClass. Each list has three static
 * methods. A Total method counts the matching rows, a page method turns that count into a number
 * of pages of pageSize rows, and a Data method fetches one page as a DataTable. Each gid, cid and
 * key argument passes through SqlNumber or SqlText before it is concatenated, while type is only
 * compared with fixed strings. Each query text includes UserSession.CurrentUser.id. A later page
 * is found with TOP and an id bound taken from the rows of the earlier pages, so a Data call needs
 * only the page number (counted from 1) and the same filters its Total call used.
 */
using System;
using PublicMethods;
using System.Data;
namespace DAL
{
    /// <summary>
    /// Has no instance members; pageSize is the only state its static methods share.
    /// </summary>
    public class PagerDAL
    {

      /// <summary>
      /// Read on every call by both the page-count methods and the Data methods, so a change
      /// affects page counts and page slices together. It must stay above zero, because the
      /// page-count methods use it as a divisor and modulus.
      /// </summary>
      public static int  pageSize=25;

      /// <summary>
      /// Returns the number of pages for getContactData with the same gid and key, rounding up. For
      /// example, 51 contacts give 51 / 25 + 1 = 3 pages, and 50 give exactly 2.
      /// </summary>
      public static int getContactPager(string  gid, string key)
            {
                int total = getContactTotal(gid,key);
                // With no matches it still reports one page, so page 1 can be requested and comes
                // back empty.
                if (total == 0)
                {
                    return 1;
                }
                // Any remainder means a last partial page. Integer division drops it, so one is
                // added.
                if(total % pageSize > 0)
                {
                    return total / pageSize+1;
                }
                else
                {
                  return total /pageSize;
                }
            }

            /// <summary>
            /// Counts the contacts that getContactData pages through. A gid value matches
            /// CGR_COG_Id in Contact_InfoGP_Relations, and a non-empty key adds LIKE tests on name,
            /// mobile and both pinyin columns. Deleted contacts (CT_Del not 0) are not counted.
            /// </summary>
            public static int getContactTotal(string gid, string key)
            {
                string sql = "";
                // A gid that is not a whole number becomes the text NULL. Under standard SQL rules
                // CGR_COG_Id=NULL matches no row, so the count is 0.
                gid = SqlNumber(gid);
                key = SqlText(key);

                // An empty gid selects the all-groups query, and any other gid selects the
                // single-group join.
                if (gid == "")
                {
                    // The IN subquery counts a contact row once, however many relation rows with
                    // CGR_COG_Id at or above 0 point to it.
                    sql="select count(1) from Contact_Info WHERE CT_Del=0 and CT_US_Id=" + UserSession.CurrentUser.id + " and CT_Id in (select CGR_CT_Id from Contact_InfoGP_Relations where CGR_US_Id=" + UserSession.CurrentUser.id + " and CGR_COG_Id>=0)";
                    // When a key is given, the keyword query replaces the plain one built just
                    // above instead of extending it.
                    if (key != null && key != "")
                    {
                        sql = "select count(1) from Contact_Info where CT_Del=0 and CT_US_Id=" + UserSession.CurrentUser.id + " and (CT_Name like '%" + key + "%' or CT_Moblie1 like '%" + key + "%' or US_PinyinShort like '%" + key + "%' or US_Pinyin like '%" + key + "%')  and CT_Id in (select CGR_CT_Id from Contact_InfoGP_Relations where CGR_US_Id=" + UserSession.CurrentUser.id + " and CGR_COG_Id>=0)";
                    }
                }
                else
                {
                     // Joins each contact to its relation rows for the one gid, with
                     // CT_Id=CGR_CT_Id as the join condition.
                     sql="select count(1) from Contact_Info,Contact_InfoGP_Relations where CT_Del=0 and CT_US_Id=" + UserSession.CurrentUser.id + " and CGR_COG_Id=" + gid+ " AND CT_Id=CGR_CT_Id";
                    if (key != null && key != "")
                    {
                        sql = "select count(1) from Contact_Info,Contact_InfoGP_Relations where CT_Del=0 and CT_US_Id=" + UserSession.CurrentUser.id + " and (CT_Name like '%" + key + "%' or CT_Moblie1 like '%" + key + "%' or US_PinyinShort like '%" + key + "%' or US_Pinyin like '%" + key + "%')  and CGR_COG_Id = " + gid + " AND CT_Id=CGR_CT_Id";
                    }
                }


                // The scalar from DBClass.ExcuteIntScalar is the row count used by
                // getContactPager.
                return DBClass.ExcuteIntScalar(sql);
            }

           /// <summary>
           /// 取联系人
           /// </summary>
           /// <param name="currentPage"></param>
           /// <param name="gid">分组ID</param>
           /// <param name="key">关键字</param>
           /// <returns></returns>
           public static DataTable getContactData(int currentPage, string  gid,string key)
            {
                // Sanitises the same arguments in the same way as getContactTotal, so a page lines
                // up with the counted rows.
                string sql = "";
                gid = SqlNumber(gid);
                key = SqlText(key);
                // Starts with a true condition so keyword tests can be appended with " and ", and
                // so the text can be placed after "and " even when no key is given.
                string whereJoin = " 1=1 " ;

                if (key != null && key != "")
                {
                    whereJoin += " and (CT_Name like '%" + key + "%' or CT_Moblie1 like '%" + key + "%' or US_PinyinShort like '%" + key + "%' or US_Pinyin like '%" + key + "%') ";
                }
                // The first page needs no lower bound. It takes the first pageSize rows in
                // ascending CT_Id order.
                if (currentPage == 1)//第一页
                {

                    if (gid == "")//所有
                    {
                        // Same filters as the all-groups count, with the added condition
                        // CGR_US_Id=CT_US_Id inside the subquery.
                        sql = "select top " + pageSize + " * from Contact_Info where CT_US_Id=" + UserSession.CurrentUser.id + " and CT_Del=0 and " +  whereJoin + " and CT_Id in (select CGR_CT_Id from  Contact_InfoGP_Relations where CGR_US_Id=" + UserSession.CurrentUser.id + " and CGR_US_Id=CT_US_Id and CGR_COG_Id >=0 ) order by CT_Id asc ";
                    }
                    else
                    {
                        // Filters on one gid through a join. The keyword conditions in whereJoin
                        // name Contact_Info columns, which are in scope after the join.
                        sql = "select top " + pageSize + " * from Contact_Info, Contact_InfoGP_Relations where CGR_CT_Id=CT_Id AND CT_US_Id=" + UserSession.CurrentUser.id + " and CT_Del=0 and CGR_US_Id=CT_US_Id and CGR_COG_Id=" + gid + " AND " + whereJoin + " order by CT_Id asc ";
                    }
                }
                else
                {
                    if (currentPage > 1) //后面几页
                    {
                        if (gid == "")
                        {
                            // Keyset paging in ascending CT_Id order. The inner query takes the
                            // first pageSize*(currentPage-1) matching rows, for example 50 on page
                            // 3, and max(CT_Id) of those is the last id already shown. The outer
                            // query then returns the next 25 rows with a higher CT_Id. The inner
                            // filters must match the outer ones, or the bound would not mark the
                            // end of the earlier pages.
                            sql = "select top " + pageSize + " * from Contact_Info where CT_US_Id=" + UserSession.CurrentUser.id + " and CT_Del=0 and " + whereJoin + " and CT_Id in (select CGR_CT_Id from  Contact_InfoGP_Relations where CGR_US_Id=" + UserSession.CurrentUser.id + " and CGR_COG_Id >=0 ) and CT_Id>(select max(CT_Id) from (select top " + pageSize * (currentPage - 1) + " * from Contact_Info where CT_Del=0 and " + whereJoin + " and CT_Id in (select CGR_CT_Id from  Contact_InfoGP_Relations where CGR_US_Id=" + UserSession.CurrentUser.id + " and CGR_COG_Id >=0 ) order by CT_Id asc )) order by CT_Id asc ";
                        }
                        else //指定分组
                        {

                            // The single-group later pages alias Contact_InfoGP_Relations as a and
                            // Contact_Info as b. The join makes CGR_CT_Id equal CT_Id, so ordering
                            // the inner rows by CGR_CT_Id and the outer rows by CT_Id gives the
                            // same sequence.
                            sql = "select top " + pageSize + " * from Contact_InfoGP_Relations a, Contact_Info b ";

                            sql += " where a.CGR_CT_Id=b.CT_Id AND CGR_US_Id=" + UserSession.CurrentUser.id + " and CGR_COG_Id=" + gid + " and CT_Del=0";
                            // The bound is the highest CGR_CT_Id among the rows of the earlier
                            // pages, taken from the subquery built on the next three lines.
                            sql += " and CGR_CT_Id >(select max(CGR_CT_Id) from(";
                            sql += "select top " + (currentPage - 1) * pageSize + " * from Contact_InfoGP_Relations a ";
                            sql += ", Contact_Info b WHERE a.CGR_CT_Id=b.CT_Id AND CGR_COG_Id=" + gid + " AND CT_Del=0 AND "+whereJoin+"  AND CGR_US_Id=" + UserSession.CurrentUser.id;  
                            // whereJoin is applied once inside the subquery and again after it
                            // closes, so both the skipped rows and the returned rows carry the
                            // keyword filter.
                            sql += " order by CGR_CT_Id asc)) AND " + whereJoin;
                            sql += " order by CT_Id asc";
                    
                        }


                    }
                }
                // The built SQL goes to DBClass.GetDataTable, and its DataTable is the page.
                return DBClass.GetDataTable(sql);

            }


           #region 写信----收件箱----草稿箱----已发送----垃圾箱
           /// <summary>
           /// 写信页 分页
           /// </summary>
           /// <param name="type"></param>
           /// <param name="key"></param>
           /// <returns></returns>
           public static int getmMessagePage(string type, string key)
           {
               // Same rounding as getContactPager, applied to the count from getMessageTotal for
               // the same type and key.
               int total = getMessageTotal(type, key);
               if (total == 0)
               {
                   return 1;
               }
               if (total % pageSize > 0)
               {
                   return total / pageSize + 1;
               }
               else
               {
                   return total / pageSize;
               }
           }

           /// <summary>
           /// 写信取总数
           /// </summary>
           /// <param name="type"></param>
           /// <param name="key"></param>
           /// <returns></returns>
           public static int getMessageTotal(string type, string key)
           {
               // The type string picks the mailbox: "-1" and "3" take MEM_Type=1 rows, "1" and "2"
               // take MEM_Type=0 rows split by MEM_IsDraft, "4" takes MEM_Type=0 rows listed in
               // Temp_Table1, and "5" takes rows with MEM_Del=true.
               string sql = "";
               key = SqlText(key);

               string whereJoin = " 1=1 ";

               // The keyword is matched against message content as well as the joined contact's
               // name, mobile and pinyin columns.
               if (key != "" && key.Length > 0)
               {
                   //凭英文名字查找
                   whereJoin += " and (a.MEM_Content like '%" + key + "%' or b.CT_Name like '%" + key + "%' or b.CT_Moblie1 like '%" + key + "%' or b.US_PinyinShort like '%" + key + "%' or b.US_Pinyin like '%" + key + "%') ";
               }
               // Every branch joins each message to its contact and requires MEM_US_Id to equal
               // both CT_US_Id and the current user's id.
               if (type == "-1")//收件箱
               {
                   sql = "select count(1) from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id  where a.MEM_Type=1 and a.MEM_Del=false and a.MEM_US_Id=b.CT_US_Id and  a.MEM_US_Id=" + UserSession.CurrentUser.id + " and " + whereJoin + " ";
               }
               else
               {

                   if (type == "1")//草稿箱
                   {
                       // Draft count: MEM_Type=0, MEM_IsDraft=1, not deleted.
                       sql = "select count(1) from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id where a.MEM_Type=0 and a.MEM_IsDraft=1 and MEM_Del=false and a.MEM_US_Id=b.CT_US_Id and  a.MEM_US_Id=" + UserSession.CurrentUser.id + "  and " + whereJoin + " ";
                   }
                   else
                   {

                       if (type == "2")//已发送
                       {
                           // Sent count leaves out every message id listed in Temp_Table1's
                           // TET_number. Those ids are the ones counted by type "4".
                           sql = "select count(1) from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id where a.MEM_Type=0 and a.MEM_IsDraft=0 and a.MEM_Del=false and a.MEM_US_Id=b.CT_US_Id  and a.MEM_US_Id=" + UserSession.CurrentUser.id + "  AND a.MEM_Id NOT IN(Select TET_number FROM Temp_Table1)  and " + whereJoin + "  ";
                       }
                       else
                       {
                           if (type == "3")//已接受
                           {
                               // Counts the same rows as type "-1" (MEM_Type=1 and not deleted),
                               // and getMessageData serves both types from one branch.
                               sql = "select count(1) from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id  where a.MEM_Type=1 and a.MEM_US_Id=b.CT_US_Id and  a.MEM_US_Id=" + UserSession.CurrentUser.id + " and " + whereJoin + " and a.MEM_Del=false  ";
                           }
                           else
                           {

                               if (type == "4")//VIP邮箱
                               {
                                   // Takes only MEM_Type=0 ids listed in Temp_Table1. No
                                   // MEM_IsDraft condition is applied, so drafts listed there are
                                   // counted as well.
                                   sql = "select count(1) from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id where a.MEM_Type=0 and a.MEM_Del=false and a.MEM_US_Id=b.CT_US_Id and a.MEM_US_Id=" + UserSession.CurrentUser.id + "  and a.MEM_Id  IN (Select TET_number FROM Temp_Table1) and " + whereJoin + " ";
                               }
                               else
                               {

                                   if (type == "5")//废纸篓
                                   {
                                       // The deleted list has no MEM_Type or MEM_IsDraft
                                       // condition, so every deleted message of the user is
                                       // counted.
                                       sql = "select count(1) from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id  where MEM_Del=true and a.MEM_US_Id=b.CT_US_Id and  MEM_US_Id=" + UserSession.CurrentUser.id + "  and " + whereJoin + " ";
                                   }
                               }
                           }
                       }
                   }

               }

               // For a type other than "-1" or "1" to "5", no branch assigns sql, and the empty
               // string is what gets passed on.
               return DBClass.ExcuteIntScalar(sql);
           }

           /// <summary>
           /// 写信取数据
           /// </summary>
           /// <param name="currentPage"></param>
           /// <param name="type"></param>
           /// <param name="key"></param>
           /// <returns></returns>
           public static DataTable getMessageData(int currentPage, string type, string key)
           {
               string sql = "";
               // Keys pass through SqlText here as in getMessageTotal, so the totals and the pages
               // filter the same rows.
               key = SqlText(key);
               string whereJoin = " 1=1 ";
               // The "top 25" prefix, used only by the later-page draft query below.
               string header = "top " + pageSize;
               if (key != "" && key.Length > 0)
               {
                   //凭英文名字查找
                   whereJoin += " and (a.MEM_Content like '%" + key + "%' or b.CT_Name like '%" + key + "%' or b.CT_Moblie1 like '%" + key + "%' or b.US_PinyinShort like '%" + key + "%' or b.US_Pinyin like '%" + key + "%') ";
               }
               //查询草稿箱
               if (type == "1")
               {
                   // Every mailbox lists rows by descending MEM_Id, so a later page is bounded
                   // from above by the smallest MEM_Id already shown.
                   if (currentPage == 1)
                   {
                       sql = "select top " + pageSize + " * from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id where a.MEM_Type=0 and  a.MEM_IsDraft=1 and a.MEM_Del=false and a.MEM_US_Id=b.CT_US_Id and a.MEM_US_Id=" + UserSession.CurrentUser.id + " and " + whereJoin + " order by MEM_Id desc  ";
                   }
                   else
                   {
                       // The draft query for later pages selects only message columns (a.*) inside
                       // a derived table aliased a. It then joins Contact_Info b again outside, so
                       // the page returns contact columns as page 1 does, and whereJoin can use
                       // its a. and b. names in the outer filter.
                       sql = " select * from (select " + header + " a.* from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id and a.MEM_US_Id=b.CT_US_Id where a.MEM_Type=0 and a.MEM_IsDraft=1 and a.MEM_Del=false and a.MEM_US_Id=" + UserSession.CurrentUser.id + " and " + whereJoin;
                       // Drafts are listed newest first, so paging runs downward. Rows are skipped
                       // in descending MEM_Id order, the smallest skipped MEM_Id is taken, and
                       // this page holds the next ids below it. For example, page 2 skips 25
                       // drafts. The keyword filter is applied in the inner paging as on page 1.
                       sql += " and a.MEM_Id < (select min(MEM_Id) from (select top " + pageSize * (currentPage - 1) + " a.* from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id and a.MEM_US_Id=b.CT_US_Id where a.MEM_Type=0 and a.MEM_Del=false and a.MEM_IsDraft=1 and a.MEM_US_Id=" + UserSession.CurrentUser.id + " and " + whereJoin + " order by a.MEM_Id desc ))  order by a.MEM_Id desc) a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id and a.MEM_US_Id=b.CT_US_Id where " + whereJoin + " order by MEM_Id desc ";
                   }
               }
               else
               {
                   //已发送
                   if (type == "2")
                   {
                       // Sent pages keep the Temp_Table1 exclusion both in the outer query and in
                       // the skipped-rows subquery, so the bound comes from the same list.
                       if (currentPage == 1)
                       {
                           sql = "select top " + pageSize + " * from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id where  a.MEM_Type=0 and a.MEM_IsDraft=0 and a.MEM_Del=false and a.MEM_US_Id=b.CT_US_Id and a.MEM_US_Id=" + UserSession.CurrentUser.id + " and a.MEM_Id NOT IN (Select TET_number FROM Temp_Table1) and " + whereJoin + " order by MEM_Id desc ";
                       }
                       else
                       {
                           // Later sent pages use a comma join with the join condition in WHERE.
                           // The column names are unqualified because each exists in only one of
                           // the two tables.
                           sql = "select top " + pageSize + " * from Meeting_Message a,Contact_Info b where MEM_CT_Id=CT_Id AND MEM_Type=0 ";
                           sql += "and MEM_IsDraft=0 and MEM_Del=false and MEM_US_Id=CT_US_Id and MEM_US_Id=" + UserSession.CurrentUser.id;
                           // Descending keyset bound. On page 2 the subquery holds the 25 highest
                           // matching MEM_Id values, and its min is the 25th. This page takes the
                           // next 25 ids below that one.
                           sql += " and MEM_Id NOT IN (Select TET_number FROM Temp_Table1) and MEM_Id < (select min(MEM_Id)";
                           sql += "from (select top " + (currentPage - 1) * pageSize + "  * from Meeting_Message a,Contact_Info b where ";
                           sql += "MEM_CT_Id=CT_Id AND MEM_Type=0 and MEM_IsDraft=0 and MEM_Del=false and MEM_US_Id=CT_US_Id and MEM_US_Id=" + UserSession.CurrentUser.id;
                           sql += " and  MEM_Id NOT IN(Select TET_number FROM Temp_Table1) and ";
                           sql += whereJoin + " order by MEM_Id desc )";
                           // whereJoin starts with a space, so the "and" before it forms "and 1=1"
                           // without a gap being written here.
                           sql += ")  and" + whereJoin;
                           sql += " order by MEM_Id desc";
                       }
                   }
                   else
                   {
                       // Both type codes read the same MEM_Type=1, not-deleted rows.
                       if (type == "3" || type=="-1")//已接收
                       {
                           if (currentPage == 1)
                           {
                               sql = "select top " + pageSize + " * from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id where a.MEM_Del=false and a.MEM_Type=1 and a.MEM_US_Id=b.CT_US_Id and  a.MEM_US_Id=" + UserSession.CurrentUser.id + " and " + whereJoin + " order by MEM_Id desc    ";
                           }
                           else
                           {
                               // Same descending keyset form as the sent branch, without the
                               // Temp_Table1 condition.
                               sql = "select top " + pageSize + " * from Meeting_Message a,Contact_Info b where MEM_CT_Id=CT_Id AND MEM_Type=1 ";
                               sql += "and MEM_Del=false and MEM_US_Id=CT_US_Id  and MEM_US_Id=" + UserSession.CurrentUser.id;
                               sql += "  and MEM_Id < (select min(MEM_Id)";
                               sql += "from (select top " + (currentPage - 1) * pageSize + "  * from Meeting_Message a,Contact_Info b where ";
                               sql += "MEM_CT_Id=CT_Id AND MEM_Type=1 and MEM_Del=false and MEM_US_Id=CT_US_Id and MEM_US_Id=" + UserSession.CurrentUser.id;
                               sql += " and ";
                               sql += whereJoin + " order by MEM_Id desc )";
                               sql += ")  and" + whereJoin;
                               sql += " order by MEM_Id desc";
                           }
                       }
                       else
                       {
                           // The bound subquery repeats the IN Temp_Table1 condition, so only
                           // listed ids count as rows already shown.
                           if (type == "4")//VIP邮箱
                           {
                               if (currentPage == 1)
                               {
                                   sql = "select top " + pageSize + " * from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id where a.MEM_Type=0 and a.MEM_Del=false and a.MEM_US_Id=b.CT_US_Id and a.MEM_US_Id=" + UserSession.CurrentUser.id + " and a.MEM_Id IN (Select TET_number FROM Temp_Table1) and " + whereJoin + " order by MEM_Id desc ";
                               }
                               else
                               {

                                   // Like page 1 of this list, no MEM_IsDraft condition is
                                   // applied.
                                   sql = "select top " + pageSize + " * from Meeting_Message a,Contact_Info b where MEM_CT_Id=CT_Id AND MEM_Type=0 ";
                                   sql += "and MEM_Del=false and MEM_US_Id=CT_US_Id and MEM_US_Id=" + UserSession.CurrentUser.id + " and MEM_Id IN";
                                   sql += " (Select TET_number FROM Temp_Table1) and MEM_Id < (select min(MEM_Id)";
                                   sql += "from (select top " + (currentPage - 1) * pageSize + "  * from Meeting_Message a,Contact_Info b where ";
                                   sql += "MEM_CT_Id=CT_Id AND MEM_Type=0 and MEM_Del=false and MEM_US_Id=CT_US_Id and MEM_US_Id=" + UserSession.CurrentUser.id;
                                   sql += " and  MEM_Id IN(Select TET_number FROM Temp_Table1) and ";
                                   sql += whereJoin + " order by MEM_Id desc )";
                                   sql += ")  and" + whereJoin;
                                   sql += " order by MEM_Id desc";

                               }
                           }
                           else
                           {
                               // The deleted list pages by MEM_Del=true alone, matching its count
                               // in getMessageTotal.
                               if (type == "5")//废纸篓
                               {
                                   if (currentPage == 1)
                                   {

                                       sql = "select top " + pageSize + " * from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id where  a.MEM_Del=True and a.MEM_US_Id=b.CT_US_Id and a.MEM_US_Id=" + UserSession.CurrentUser.id + " and " + whereJoin + "  order by MEM_Id desc  ";
                                   }
                                   else
                                   {
                                       // Descending keyset query with no type or draft filter, the
                                       // same rows as the page-1 query.
                                       sql = "select top " + pageSize + " * from Meeting_Message a,Contact_Info b where MEM_CT_Id=CT_Id ";
                                       sql += "and MEM_Del=true and MEM_US_Id=CT_US_Id and MEM_US_Id=" + UserSession.CurrentUser.id;
                                       sql += "  and MEM_Id < (select min(MEM_Id)";
                                       sql += "from (select top " + (currentPage - 1) * pageSize + "  * from Meeting_Message a,Contact_Info b where ";
                                       sql += "MEM_CT_Id=CT_Id AND  MEM_Del=true and MEM_US_Id=CT_US_Id and MEM_US_Id=" + UserSession.CurrentUser.id;
                                       sql += " and ";
                                       sql += whereJoin + " order by MEM_Id desc )";
                                       sql += ")  and" + whereJoin;
                                       sql += " order by MEM_Id desc";
                                   }
                               }
                           }
                       }
                   }
               }

               // A type outside the handled codes leaves sql empty when it reaches
               // DBClass.GetDataTable.
               return DBClass.GetDataTable(sql);
           }


           #endregion

            #region 聊天窗口写信数据

            /// <summary>
            /// Page count for the messages with one contact, rounded up as in getContactPager.
            /// </summary>
            public static int getChartPage(string cid, string key)
            {
                int total = getChartTotal(cid, key);
                if (total == 0)
                {
                    return 1;
                }
                if (total % pageSize > 0)
                {
                    return total / pageSize + 1;
                }
                else
                {
                    return total / pageSize;
                }
            }

            /// <summary>
            /// Counts the messages tied to contact cid through MEM_CT_Id for the current user. It
            /// has no MEM_Type or MEM_Del condition, so sent, received and deleted messages are all
            /// included.
            /// </summary>
            public static int getChartTotal(string cid, string key)
            {

                string sql = "";
                // A non-numeric cid becomes NULL, and MEM_CT_Id=NULL matches no message.
                cid = SqlNumber(cid);
                key = SqlText(key);

                string whereJoin = " 1=1 ";
                // Uses the same keyword columns as the mailbox queries, including message content.
                if (key != "" && key.Length > 0)
                {
                    //凭英文名字查找
                    whereJoin += " and (a.MEM_Content like '%" + key + "%' or b.CT_Name like '%" + key + "%' or b.CT_Moblie1 like '%" + key + "%' or b.US_PinyinShort like '%" + key + "%' or b.US_Pinyin like '%" + key + "%') ";
                }

                // Drafts are left out, as getChartData leaves them out.
                sql = "select count(1) from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id where a.MEM_CT_Id=" + cid + " and a.MEM_IsDraft=0 and a.MEM_US_Id=b.CT_US_Id and a.MEM_US_Id=" + UserSession.CurrentUser.id + " and " + whereJoin + "";

                // This count feeds getChartPage, and its filters match the rows getChartData pages
                // through.
                return DBClass.ExcuteIntScalar(sql);
            }

            /// <summary>
            /// Returns one page of the messages with contact cid, by descending MEM_Id, using the
            /// same filters as getChartTotal.
            /// </summary>
            public static DataTable getChartData(int currentPage, string cid, string key)
            {
                string sql = "";
                cid = SqlNumber(cid);
                key = SqlText(key);

                string whereJoin = " 1=1 ";
                if (key != "" && key.Length > 0)
                {
                    //凭英文名字查找
                    whereJoin += " and (a.MEM_Content like '%" + key + "%' or b.CT_Name like '%" + key + "%' or b.CT_Moblie1 like '%" + key + "%' or b.US_PinyinShort like '%" + key + "%' or b.US_Pinyin like '%" + key + "%') ";
                }

                // Page 1 is the 25 highest matching MEM_Id values.
                if (currentPage == 1)
                {
                    sql = "select top " + pageSize + " * from Meeting_Message a, Contact_Info b where MEM_CT_Id=" + cid + " and CT_US_Id=MEM_US_Id and MEM_US_Id=" + UserSession.CurrentUser.id + " and MEM_IsDraft=0";
                    sql += "AND a.MEM_CT_Id=b.CT_Id AND  " + whereJoin ;
                    sql += " order by  MEM_Id desc ";
                }
                else
                {
                    if (currentPage > 1) //后面几页
                    {
                        // Later pages take the next 25 ids below the smallest MEM_Id among the
                        // first (currentPage-1)*25 matching rows. For example, page 3 skips 50
                        // rows.
                        sql = "select top " + pageSize + " * from Meeting_Message a,Contact_Info b where a.MEM_CT_Id=b.CT_Id ";
                        sql += "AND MEM_CT_Id=" + cid + " and CT_US_Id=MEM_US_Id and MEM_US_Id=" + UserSession.CurrentUser.id+ " and MEM_IsDraft=0 and MEM_Id <";
                        sql += "(select min(MEM_Id) from (select top " + (currentPage - 1) * pageSize + " * from Meeting_Message a,Contact_Info b";
                        // The keyword filter appears inside the bound subquery and again on the
                        // outer query on the next line, so skipped and returned rows are filtered
                        // alike.
                        sql += " where a.MEM_CT_Id=b.CT_Id AND MEM_CT_Id=" + cid + " and CT_US_Id=MEM_US_Id and MEM_IsDraft=0 and MEM_US_Id=" + UserSession.CurrentUser.id + " AND " + whereJoin +" order by  ";
                        sql += "MEM_Id desc)) AND " + whereJoin + " order by MEM_Id desc";
                    }
                }
                // Both branches require currentPage of at least 1, and the built text goes to
                // GetDataTable.
                return DBClass.GetDataTable(sql);
            }

            #endregion
            #region 任务----
           /// <summary>
           /// Page count for the task list, from getTaskTotal with the same gid and key, rounded
           /// up.
           /// </summary>
           public static int getTaskPage(string gid, string key)
            {
                int total = getTaskTotal(gid, key);
                if (total == 0)
                {
                    return 1;
                }
                if (total % pageSize > 0)
                {
                    return total / pageSize + 1;
                }
                else
                {
                    return total / pageSize;
                }
            }

            /// <summary>
            /// Counts rows of v_taskAll for the current user, optionally limited to one CGR_COG_Id.
            /// The keyword is tested against contact, group-name, task-type and content columns.
            /// </summary>
            public static int getTaskTotal(string gid, string key)
            {
                string sql = "";
                gid = SqlNumber(gid);
                key = SqlText(key);
                string whereJoin = " 1=1 ";
                // Only an empty key skips the keyword filter.
                if (key != "")
                {
                    whereJoin += " and (CT_Name like '%" + key + "%' or  CT_Moblie1 like '%" + key + "%' or US_PinyinShort like '%" + key + "%' or US_Pinyin like '%" + key + "%' or COG_Name like '%" + key + "%' or CT_Moblie1 like '%" + key + "%' or TAI_Type like '%" + key + "%' or TA_Content like '%" + key + "%' )";
                }
                // The single-group query is built first. The next check replaces it when gid is
                // empty, so an empty gid never reaches the "CGR_COG_Id=" text.
                sql = "select count(1) from v_taskAll where TA_US_Id =" + UserSession.CurrentUser.id + " and CGR_COG_Id=" + gid + " and " + whereJoin + " ";
                if (gid == "")
                {
                    sql = "select count(1) from v_taskAll where TA_US_Id =" + UserSession.CurrentUser.id + " and " + whereJoin + "";
                }
                // The count comes from DBClass.ExcuteIntScalar.
                return DBClass.ExcuteIntScalar(sql);
            }

            /// <summary>
            /// Pages v_taskAll in ascending TA_Id order with the same filters as getTaskTotal.
            /// </summary>
            public static DataTable getTaskData(int currentPage, string gid, string key)
            {
                gid = SqlNumber(gid);
                key = SqlText(key);
                string whereJoin = " 1=1 ";
                if (key != "")
                {
                    whereJoin += " and (CT_Name like '%" + key + "%' or CT_Moblie1 like '%" + key + "%' or US_PinyinShort like '%" + key + "%' or US_Pinyin like '%" + key + "%' or COG_Name like '%" + key + "%' or CT_Moblie1 like '%" + key + "%' or TAI_Type like '%" + key + "%' or TA_Content like '%" + key + "%' )";
                }
                string sql = "";
                // Page 1 needs no bound. The gid check only decides whether CGR_COG_Id is
                // filtered.
                if (currentPage == 1)
                {
                    if (gid == "")
                    {
                        sql = "select top " + pageSize + " * from v_taskAll where TA_US_Id =" + UserSession.CurrentUser.id + " and  " + whereJoin + " order by  TA_Id asc";
                    }
                    else
                    {
                        sql = "select top " + pageSize + " * from v_taskAll where TA_US_Id =" + UserSession.CurrentUser.id + " and CGR_COG_Id=" + gid + " and " + whereJoin + " order by  TA_Id asc ";
                    }
                }
                else
                {
                    if (currentPage > 1) //后面几页
                    {
                        if (gid == "")
                        {
                            // Ascending keyset paging. On page 2 the subquery holds the first 25
                            // matching rows, and its max TA_Id is the last one shown. This page
                            // returns the next 25 with a higher TA_Id.
                            sql = "select top " + pageSize + "  * from v_taskAll where TA_US_Id =" + UserSession.CurrentUser.id + " and " + whereJoin + " and TA_Id >(select max(TA_Id) from (select top " + pageSize * (currentPage - 1) + " * from v_taskAll where TA_US_Id =" + UserSession.CurrentUser.id + " and " + whereJoin + "  order  by TA_Id asc) ) order by  TA_Id asc   ";
                        }
                        else
                        {
                            // The subquery repeats the CGR_COG_Id filter, so the bound comes from
                            // the rows of this gid only.
                            sql = "select top " + pageSize + "  * from v_taskAll where TA_US_Id =" + UserSession.CurrentUser.id + " and CGR_COG_Id=" + gid + " and " + whereJoin + " and TA_Id >(select max(TA_Id) from (select top " + pageSize * (currentPage - 1) + " * from v_taskAll where TA_US_Id =" + UserSession.CurrentUser.id + " and CGR_COG_Id=" + gid + " and " + whereJoin + "  order  by TA_Id asc) ) order by TA_Id asc   ";
                        }
                    }
                }
                // Returns the page from DBClass.GetDataTable.
                return DBClass.GetDataTable(sql);
            }

            #endregion
            #region 任务模块---任务分类
            /// <summary>
            /// Page count for task categories, with the same rounding as the other page methods.
            /// </summary>
            public static int getTaskInfoPage(string key)
            {
                int total = getTaskInfoTotal(key);
                if (total == 0)
                {
                    return 1;
                }
                if (total % pageSize > 0)
                {
                    return total / pageSize + 1;
                }
                else
                {
                    return total / pageSize;
                }
            }

            /// <summary>
            /// Counts Task_Info rows owned by the current user through TAI_US_Id, with the keyword
            /// tested against TAI_Name and TAI_Type.
            /// </summary>
            public static int getTaskInfoTotal(string key)
            {
                string sql = "";
                key = SqlText(key);
                string whereJoin = " 1=1 ";
                if (key != "")
                {
                    whereJoin += " and (TAI_Name like '%" + key + "%' or TAI_Type like '%" + key + "%') ";
                }
                // No deletion flag is applied, so all of the user's Task_Info rows are candidates.
                sql = "select count(1) from Task_Info where TAI_US_Id=" + UserSession.CurrentUser.id + " and " + whereJoin + "  ";
                return DBClass.ExcuteIntScalar(sql);
            }

            /// <summary>
            /// Pages Task_Info in ascending TAI_Id order with the same filters as getTaskInfoTotal.
            /// </summary>
            public static DataTable getTaskInfoData(int currentPage, string key)
            {
                key = SqlText(key);
                string whereJoin = " 1=1 ";
                if (key != "")
                {
                    whereJoin += " and (TAI_Name like '%" + key + "%' or TAI_Type like '%" + key + "%') ";
                }
                string sql = "";
                // Page 1 is the first 25 rows by TAI_Id.
                if (currentPage == 1)
                {

                    sql = "select top " + pageSize + " * from Task_Info where TAI_US_Id=" + UserSession.CurrentUser.id + " and " + whereJoin + "  order by TAI_Id asc";

                }
                else
                {
                    if (currentPage > 1) //后面几页
                    {
                        // Takes the next 25 TAI_Id values above the largest one among the first
                        // pageSize*(currentPage-1) matching rows. For example, page 4 skips 75
                        // rows.
                        sql = "select top " + pageSize + " * from Task_Info where TAI_US_Id=" + UserSession.CurrentUser.id + " and " + whereJoin + " and TAI_Id > (select max(TAI_Id) from (select top " + pageSize * (currentPage - 1) + " * from Task_Info where TAI_US_Id=" + UserSession.CurrentUser.id + " and " + whereJoin + " order  by TAI_Id ASC )) order by TAI_Id ASC";
                    }
                }
                // For currentPage below 1 no branch runs, and sql stays empty.
                return DBClass.GetDataTable(sql);
            }

            #endregion

            /// <summary>
            /// 转义文本中的单引号
            /// </summary>
            private static string SqlText(string value)
            {
                // A null value is returned as null.
                if (value == null)
                {
                    return null;
                }
                // Doubles each single quote so the key stays inside the quoted '%...%' literal it
                // is placed in. For example, it's becomes it''s.
                return value.Replace("'", "''");
            }

            /// <summary>
            /// 非数字ID替换为NULL
            /// </summary>
            private static string SqlNumber(string value)
            {
                // Null and empty values are returned unchanged. The callers test for the empty
                // string to pick their all-groups query.
                if (string.IsNullOrEmpty(value))
                {
                    return value;
                }
                long number;
                // Accepts any text long.TryParse reads with its default integer rules, for example
                // "12" or "-3", and returns the original text rather than the parsed number.
                if (long.TryParse(value, out number))
                {
                    return value;
                }
                // Text that is not a number, or is outside the long range, becomes the SQL keyword
                // NULL. For example, "abc" becomes NULL.
                return "NULL";
            }
    }
}
