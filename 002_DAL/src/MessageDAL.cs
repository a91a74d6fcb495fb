/*
 * Reads and writes the Meeting_Message table by building SQL text and passing it to DBClass, which
 * returns a DataTable, a DataSet, a scalar count or an affected-row count. Most queries are
 * limited to UserSession.CurrentUser.id, so a user session must exist before these methods run.
 * String arguments go through Quote before being placed inside quoted literals, or through Numbers
 * before being placed where a number or id list is expected; int arguments are concatenated as
 * they are. Many lookups join Contact_Info on MEM_CT_Id, so a message without a matching contact
 * is left out of those results. The send paths pass selected rows on to Task.prduct_SMS or
 * SysTaskDAL.Insert_ToTask.
 */
namespace DAL
{
    using PublicMethods;
    using System;
    using System.Collections;
    using System.Data;
    using System.Text;
    using Task_Manage;

    public class MessageDAL
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: O'Neil
        /// becomes O''Neil. Null returns null, which string concatenation then turns into nothing
        /// between the quotes.
        /// </summary>
        private static string Quote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only digits, commas, minus signs and spaces, so "12, 7;x" becomes "12, 7". A
        /// comma-separated id list therefore survives intact for an IN (...) clause. Null returns
        /// null, and input with none of these characters returns an empty string.
        /// </summary>
        private static string Numbers(string value)
        {
            if (value == null)
            {
                return null;
            }
            StringBuilder builder = new StringBuilder();
            foreach (char c in value)
            {
                if (char.IsDigit(c) || c == ',' || c == '-' || c == ' ')
                {
                    builder.Append(c);
                }
            }
            return builder.ToString();
        }

        public static int Add(Hashtable hs)
        {
            // The new row's id is read as the current user's max(MEM_Id) after the insert. It
            // returns 0 when the insert affected no rows.
            if (DBClass.Insert(hs, "Meeting_Message") > 0)
            {
                return DBClass.ExcuteIntScalar("select max(MEM_Id) from Meeting_Message where MEM_US_Id=?", UserSession.CurrentUser.id);
            }
            return 0;
        }

        /// <summary>
        /// ids is a comma-separated list of message ids, filtered through Numbers. Only the current
        /// user's non-draft rows among them are loaded, so draft ids in the list are left out. The
        /// resulting DataSet is handed to Task.prduct_SMS.
        /// </summary>
        public static void AddTask(string ids)
        {
            Task.prduct_SMS(DBClass.GetDataset("select * from Meeting_Message where MEM_IsDraft=0 and MEM_US_Id=" + UserSession.CurrentUser.id + "  and MEM_Id in (" + Numbers(ids) + ") "));
        }

        /// <summary>
        /// The filter is on MEM_Id alone. Because of the inner join, a message whose contact row is
        /// missing returns an empty table.
        /// </summary>
        public static DataTable SelectById(int id)
        {
            string strSql = "select CT_Name as CT_Name,a.*,b.* from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id where a.MEM_Id=" + id + " order by MEM_Id desc";
            return DBClass.GetDataTable(strSql);
        }

        /// <summary>
        /// Returns the contact's non-draft messages, newest id first. Drafts are excluded here but
        /// not in SelectCountByCT_Id, so that count can be larger than this table's row count.
        /// </summary>
        public static DataTable SelectByCT_ID(int id)
        {
            string strSql = "select a.*,b.* from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id where a.MEM_CT_Id=" + id + " and a.MEM_IsDraft=0 and a.MEM_US_Id=" + UserSession.CurrentUser.id + " order by MEM_Id desc";
            return DBClass.GetDataTable(strSql);
        }

        /// <summary>
        /// Counts every row for the contact and user, including drafts and rows marked MEM_Del=1.
        /// </summary>
        public static int SelectCountByCT_Id(int id)
        {
            string strSql = "select count(*) from Meeting_Message where MEM_CT_Id=" + id + " and MEM_US_Id=" + UserSession.CurrentUser.id + "";
            return DBClass.ExcuteIntScalar(strSql);
        }

        public static DataTable SelectByCT_IdAndCount(int id, int count)
        {
            // The inner query takes the newest count rows by MEM_Id, and the outer query reorders
            // just those by MEM_Send_Date ascending. With count=20 the caller gets the latest 20
            // non-draft messages, oldest of them first.
            string strSql = "SELECT * FROM (select top " + count + " * from Meeting_Message where MEM_CT_Id=" + id + " and MEM_IsDraft=0 and MEM_US_Id=" + UserSession.CurrentUser.id + " order by MEM_Id DESC) ORDER BY  MEM_Send_Date ASC";
            return DBClass.GetDataTable(strSql);
        }

        /// <summary>
        /// Matches on MEM_MER_Id, the activity id, and returns drafts and soft-deleted rows along
        /// with the rest.
        /// </summary>
        public static DataTable SelectByActiveID(int id)
        {
            string strSql = "select a.*,b.* from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id where a.MEM_MER_Id=" + id + " and a.MEM_US_Id=" + UserSession.CurrentUser.id + " order by MEM_Id desc";
            return DBClass.GetDataTable(strSql);
        }

        public static int SelectCountByActiveID(int id)
        {
            string strSql = "select count(*) from Meeting_Message where MEM_MER_Id=" + id + " and MEM_US_Id=" + UserSession.CurrentUser.id + "";
            return DBClass.ExcuteIntScalar(strSql);
        }

        public static DataTable SelectByType(int type)
        {
            string strSql = "select a.*,b.* from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id  where a.MEM_Type=" + type + " and a.MEM_US_Id=" + UserSession.CurrentUser.id + " order by MEM_Id desc";
            return DBClass.GetDataTable(strSql);
        }

        public static DataTable SelectByCI_IDAndType(int id, int type)
        {
            string strSql = "select a.*,b.* from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id where a.MEM_CT_Id=" + id + " and a.MEM_Type=" + type + " and a.MEM_US_Id=" + UserSession.CurrentUser.id + " order by MEM_Id desc";
            return DBClass.GetDataTable(strSql);
        }

        /// <summary>
        /// Soft delete. Setting MEM_Del=1 moves the row into the SelectByDel set, and DeleteAllDel
        /// can later remove it for good. Returns true when at least one row was updated.
        /// </summary>
        public static bool Delete(int id)
        {
            return (DBClass.ExeNonQuery("UPDATE Meeting_Message set MEM_Del=1 where MEM_Id=" + id + "") > 0);
        }

        /// <summary>
        /// Hard delete: the row is removed outright, with id passed through Numbers first. Returns
        /// false when no row matched.
        /// </summary>
        public static bool DeleteById(string id)
        {
            return (DBClass.ExeNonQuery("delete from Meeting_Message where MEM_Id=" + Numbers(id) + "") > 0);
        }

        public static DataTable SelectAll()
        {
            string strSql = "select a.*,b.* from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id where  a.MEM_US_Id=" + UserSession.CurrentUser.id + " order by MEM_Id desc";
            return DBClass.GetDataTable(strSql);
        }

        /// <summary>
        /// Drafts that have not been soft-deleted. SelectCountByDraft applies the same filter, so
        /// the two agree.
        /// </summary>
        public static DataTable SelectByDraft()
        {
            string strSql = "select a.*,b.* from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id where a.MEM_IsDraft=1 and a.MEM_Del=0 and  a.MEM_US_Id=" + UserSession.CurrentUser.id + " order by MEM_Id desc";
            return DBClass.GetDataTable(strSql);
        }

        public static int SelectCountByDraft()
        {
            string strSql = "select count(*) from Meeting_Message where MEM_IsDraft=1 and MEM_Del=0 and  MEM_US_Id=" + UserSession.CurrentUser.id + "";
            return DBClass.ExcuteIntScalar(strSql);
        }

        public static int SelectCountByType(int type)
        {
            string strSql = "select count(*) from Meeting_Message where MEM_Type=" + type + "  and MEM_US_Id=" + UserSession.CurrentUser.id + " ";
            return DBClass.ExcuteIntScalar(strSql);
        }

        public static DataTable SelectByTypeAndSendstatus(int type, int sendstatus)
        {
            string strSql = "select * from Meeting_Message where MEM_Type=" + type + " and MEM_Sendstatus=" + sendstatus + " and MEM_US_Id=" + UserSession.CurrentUser.id + " ";
            return DBClass.GetDataTable(strSql);
        }

        /// <summary>
        /// Temp_Table1.TET_number holds message ids. Type 0 counts non-draft MEM_Type 0 messages
        /// whose id is not in that table. Any other type counts the user's messages whose id is in
        /// it, with no draft or type filter.
        /// </summary>
        public static int SelectCountBySend(int type)
        {
            if (type == 0)
            {
                string strSql = "select count(1) from Meeting_Message where MEM_IsDraft=0 and MEM_Type=0  and MEM_US_Id=" + UserSession.CurrentUser.id + "  AND MEM_Id NOT IN(Select TET_number FROM Temp_Table1)";
                return DBClass.ExcuteIntScalar(strSql);
            }
            string str2 = "select count(1) from Meeting_Message where  MEM_US_Id=" + UserSession.CurrentUser.id + "  AND MEM_Id  IN(Select TET_number FROM Temp_Table1)";
            return DBClass.ExcuteIntScalar(str2);
        }

        /// <summary>
        /// Uses the same filter as the type-0 branch of SelectCountBySend, plus MEM_Del=0, so
        /// soft-deleted messages are not passed to Task.prduct_SMS.
        /// </summary>
        public static void MessageInit()
        {
            Task.prduct_SMS(DBClass.GetDataset("select * from Meeting_Message where MEM_IsDraft=0 and MEM_Del=0 and MEM_Type=0  and MEM_US_Id=" + UserSession.CurrentUser.id + "  AND MEM_Id NOT IN(Select TET_number FROM Temp_Table1)"));
        }

        public static DataTable SelectBySend(int type)
        {
            // Same split as SelectCountBySend. Type 0 gives non-draft outgoing messages absent
            // from Temp_Table1, while any other value gives messages present in it.
            if (type == 0)
            {
                string strSql = "select a.*,b.* from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id where a.MEM_IsDraft=0 and a.MEM_Type=0 and  a.MEM_US_Id=" + UserSession.CurrentUser.id + "  AND a.MEM_Id NOT IN (Select TET_number FROM Temp_Table1)";
                return DBClass.GetDataTable(strSql);
            }
            string str2 = "select a.*,b.* from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id where  a.MEM_US_Id=" + UserSession.CurrentUser.id + "  AND a.MEM_Id IN (Select TET_number FROM Temp_Table1)";
            return DBClass.GetDataTable(str2);
        }

        /// <summary>
        /// Uses the same filter as SelectByTypeAndSendstatus, so the count matches that table's row
        /// count.
        /// </summary>
        public static int SelectCountByTypeAndSendstatus(int type, int sendstatus)
        {
            string strSql = "select count(*) from Meeting_Message where MEM_Type=" + type + " and MEM_Sendstatus=" + sendstatus + " and MEM_US_Id=" + UserSession.CurrentUser.id + "  ";
            return DBClass.ExcuteIntScalar(strSql);
        }

        /// <summary>
        /// Lists rows marked by Delete, which DeleteAllDel would remove.
        /// </summary>
        public static DataTable SelectByDel()
        {
            string strSql = "select a.*,b.* from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id  where a.MEM_Del=1 and  a.MEM_US_Id=" + UserSession.CurrentUser.id + " order by MEM_Id desc";
            return DBClass.GetDataTable(strSql);
        }

        public static int SelectCountByDel()
        {
            string strSql = "select count(*) from Meeting_Message where MEM_Del=1 and  MEM_US_Id=" + UserSession.CurrentUser.id + "";
            return DBClass.ExcuteIntScalar(strSql);
        }

        /// <summary>
        /// Both the contact and the message must belong to the current user. Only non-draft
        /// messages sent strictly after dateTime are returned, oldest first, so passing the last
        /// shown send date fetches just the newer ones. dateTime is written with seconds precision
        /// in 24-hour form, so any fractional seconds are dropped before comparing.
        /// </summary>
        public static DataTable GetMessageByDateTime(string CT_Id, DateTime dateTime)
        {
            string strSql = "select a.*,b.* from Meeting_Message a inner join Contact_Info b on a.MEM_CT_Id=b.CT_Id where b.CT_US_Id=" + UserSession.CurrentUser.id + " and a.MEM_CT_Id=" + Numbers(CT_Id) + " and a.MEM_IsDraft=0 and a.MEM_US_Id=" + UserSession.CurrentUser.id + " and a.MEM_Send_Date> '" + dateTime.ToString("yyyy-MM-dd HH:mm:ss") + "' order by MEM_Send_Date ASC ";
            return DBClass.GetDataTable(strSql);
        }

        /// <summary>
        /// key is not a filter. It is echoed into every row as a constant column named type. Rows
        /// are the activity's MEM_Type 0, MEM_Sendstatus 0 messages that are non-draft and not
        /// deleted, whose contact has the same owner as the message, newest send date first.
        /// </summary>
        public static DataTable SelectNoReplayMessageByActiveId(int activeId, string key)
        {
            string strSql = "SELECT T.CT_Name, T.CT_Sex, M.MEM_Mobile, '" + Quote(key) + "' AS type, M.MEM_Content, M.MEM_Id,M.MEM_MER_Id, M.MEM_CT_Id ,M.MEM_Send_Date ";
            strSql += " FROM Contact_Info AS T, Meeting_Message AS M ";
            strSql = strSql + " WHERE M.MEM_CT_Id=T.CT_Id and T.CT_US_Id=M.MEM_US_Id and  MEM_Type=0 and MEM_IsDraft=0 and MEM_Del=0 and MEM_Sendstatus=0 and MEM_US_Id=" + UserSession.CurrentUser.id + " and MEM_MER_Id=" + activeId + " order by M.MEM_Send_Date desc";
            return DBClass.GetDataTable(strSql);
        }

        /// <summary>
        /// Same rows as SelectNoReplayMessageByActiveId, narrowed to contacts whose CT_Name,
        /// CT_Moblie1, US_PinyinShort or US_Pinyin contains seach. An empty seach gives LIKE '%%',
        /// which adds no restriction.
        /// </summary>
        public static DataTable SelectNoReplayMessageByActiveIdSeach(int activeId, string key, string seach)
        {
            seach = Quote(seach);
            string strSql = "SELECT T.CT_Name, T.CT_Sex, M.MEM_Mobile, '" + Quote(key) + "' AS type, M.MEM_Content, M.MEM_Id,M.MEM_MER_Id, M.MEM_CT_Id ,M.MEM_Send_Date ";
            strSql += " FROM Contact_Info AS T, Meeting_Message AS M ";
            strSql = strSql + " WHERE M.MEM_CT_Id=T.CT_Id and  MEM_Type=0 and MEM_IsDraft=0 and MEM_Del=0 and MEM_Sendstatus=0 and MEM_US_Id=" + UserSession.CurrentUser.id + " and MEM_MER_Id=" + activeId + " and ( T.CT_Name like '%" + seach + "%' or T.CT_Moblie1 like '%" + seach + "%' or T.US_PinyinShort like '%" + seach + "%' or T.US_Pinyin like '%" + seach + "%') order by M.MEM_Send_Date desc";
            return DBClass.GetDataTable(strSql);
        }

        /// <summary>
        /// Reads the activity through ActiveDAL.SelectById, and Rows[0] needs that lookup to return
        /// a row. If MER_AnswerType is empty, every MEM_Type 1 message from the contact after
        /// dataTime counts. Otherwise only content starting with 1, 2 or 3 counts.
        /// </summary>
        public static DataTable SelectReplayMessageByActiveIdAndCT_Id(int activeId, int ct_Id, string dataTime)
        {
            DataTable dataTable = new DataTable();
            DataTable table2 = ActiveDAL.SelectById(activeId);
            string str;
            if (table2.Rows[0]["MER_AnswerType"].ToString() == "")
            {
                str = "select MEM_Id,MEM_Send_Date from Meeting_Message where MEM_US_Id=" + UserSession.CurrentUser.id + " and MEM_MER_Id=" + activeId + " and MEM_CT_Id=" + ct_Id + " and MEM_IsDraft=0 and MEM_Send_Date>'" + Quote(dataTime) + "' and MEM_Type=1";
                return DBClass.GetDataTable(str);
            }
            str = "select MEM_Id,MEM_Send_Date from Meeting_Message where MEM_US_Id=" + UserSession.CurrentUser.id + " and MEM_MER_Id=" + activeId + " and MEM_CT_Id=" + ct_Id + " and MEM_IsDraft=0 and MEM_Send_Date>'" + Quote(dataTime) + "' and MEM_Type=1 and (MEM_Content like '1%' or MEM_Content like '2%' or MEM_Content like '3%') ";
            return DBClass.GetDataTable(str);
        }

        /// <summary>
        /// Finds MEM_Type 0 messages with MEM_Sendstatus 1 to the contact, sent strictly between
        /// dateTime and dateTime2. Both bounds are exclusive and are compared as quoted text.
        /// </summary>
        public static DataTable SelectTopReplayMessageByActiveIdAndCT_Id(int activeId, int ct_Id, string dateTime, string dateTime2)
        {
            string strSql = "select MEM_Id,MEM_Send_Date,MEM_CT_Id from Meeting_Message where MEM_US_Id=" + UserSession.CurrentUser.id + " and MEM_MER_Id=" + activeId + " and MEM_Type=0 and MEM_Sendstatus=1 and MEM_IsDraft=0 and MEM_CT_Id=" + ct_Id + " and MEM_Send_Date > '" + Quote(dateTime) + "' and MEM_Send_Date < '" + Quote(dateTime2) + "'";
            return DBClass.GetDataTable(strSql);
        }

        /// <summary>
        /// type picks the row set, and key is echoed into each row as column type. 0 builds a cross
        /// join with where 1=2, giving an empty table with the usual columns. -2 gives the
        /// activity's draft MEM_Type 0 messages. 4 gives its non-deleted MEM_Type 1 messages.
        /// </summary>
        public static DataTable SelectMessageByActiveIdAndCT_IdAndKey(int activeId, string key, int type)
        {
            key = Quote(key);
            string strSql = "";
            if (type == 0)
            {
                strSql = "SELECT T.CT_Name, T.CT_Sex, M.MEM_Mobile, '" + key + "' AS type, M.MEM_Content, M.MEM_Id,M.MEM_MER_Id, M.MEM_CT_Id,M.MEM_Send_Date ";
                strSql += " FROM Contact_Info AS T, Meeting_Message AS M ";
                strSql = strSql + "where 1=2";
            }
            else if (type == -2)
            {
                strSql = "SELECT T.CT_Name, T.CT_Sex, M.MEM_Mobile, '" + key + "' AS type, M.MEM_Content, M.MEM_Id,M.MEM_MER_Id, M.MEM_CT_Id,M.MEM_Send_Date ";
                strSql += " FROM Contact_Info AS T, Meeting_Message AS M ";
                strSql = strSql + " WHERE M.MEM_CT_Id=T.CT_Id and MEM_Type=0 and MEM_IsDraft=1 and MEM_US_Id=CT_US_Id and MEM_US_Id=" + UserSession.CurrentUser.id + " and MEM_MER_Id=" + activeId + "";
            }
            else if (type == 4)
            {
                strSql = "SELECT T.CT_Name, T.CT_Sex, M.MEM_Mobile, '" + key + "' AS type, M.MEM_Content, M.MEM_Id,M.MEM_MER_Id, M.MEM_CT_Id,M.MEM_Send_Date ";
                strSql += " FROM Contact_Info AS T, Meeting_Message AS M ";
                strSql = strSql + " WHERE M.MEM_CT_Id=T.CT_Id and MEM_Type=1 and MEM_Del=0 and MEM_US_Id=" + UserSession.CurrentUser.id + " and MEM_MER_Id=" + activeId + "";
            }
            else
            {
                strSql = "SELECT T.CT_Name, T.CT_Sex, M.MEM_Mobile, '" + key + "' AS type, M.MEM_Content, M.MEM_Id,M.MEM_MER_Id, M.MEM_CT_Id,M.MEM_Send_Date ";
                strSql += " FROM Contact_Info AS T, Meeting_Message AS M ";
                // For any other type, the value becomes a LIKE prefix on MEM_Content. Type 2
                // matches content "2" and also "25 ok", and type -1 matches content starting with
                // "-1".
                strSql = strSql + " WHERE M.MEM_CT_Id=T.CT_Id and MEM_Type=1 and MEM_Content like '" + type + "%' and MEM_IsDraft=0 and M.MEM_US_Id=T.CT_US_Id and MEM_US_Id=" + UserSession.CurrentUser.id + " and MEM_MER_Id=" + activeId + "";
            }
            return DBClass.GetDataTable(strSql);
        }

        /// <summary>
        /// Uses the same four branches as SelectMessageByActiveIdAndCT_IdAndKey. Each non-empty
        /// branch is further limited to contacts whose CT_Name, CT_Moblie1 or pinyin columns
        /// contain seach.
        /// </summary>
        public static DataTable SelectMessageByActiveIdAndCT_IdAndKeySeach(int activeId, string key, int type, string seach)
        {
            key = Quote(key);
            seach = Quote(seach);
            string strSql = "";
            if (type == 0)
            {
                strSql = "SELECT T.CT_Name, T.CT_Sex, M.MEM_Mobile, '" + key + "' AS type, M.MEM_Content, M.MEM_Id,M.MEM_MER_Id, M.MEM_CT_Id,M.MEM_Send_Date ";
                strSql += " FROM Contact_Info AS T, Meeting_Message AS M ";
                strSql = strSql + "where 1=2";
            }
            else if (type == -2)
            {
                strSql = "SELECT T.CT_Name, T.CT_Sex, M.MEM_Mobile, '" + key + "' AS type, M.MEM_Content, M.MEM_Id,M.MEM_MER_Id, M.MEM_CT_Id,M.MEM_Send_Date ";
                strSql += " FROM Contact_Info AS T, Meeting_Message AS M ";
                strSql = strSql + " WHERE M.MEM_CT_Id=T.CT_Id and MEM_Type=0 and MEM_IsDraft=1 and M.MEM_US_Id=T.CT_US_Id and MEM_US_Id=" + UserSession.CurrentUser.id + " and MEM_MER_Id=" + activeId + " and (T.CT_Name like '%" + seach + "%' or T.CT_Moblie1 like '%" + seach + "%' or T.US_PinyinShort like '%" + seach + "%' or T.US_Pinyin like '%" + seach + "%')";
            }
            else if (type == 4)
            {
                strSql = "SELECT T.CT_Name, T.CT_Sex, M.MEM_Mobile, '" + key + "' AS type, M.MEM_Content, M.MEM_Id,M.MEM_MER_Id, M.MEM_CT_Id,M.MEM_Send_Date ";
                strSql += " FROM Contact_Info AS T, Meeting_Message AS M ";
                strSql = strSql + " WHERE M.MEM_CT_Id=T.CT_Id and MEM_Type=1 and MEM_Del=0 and MEM_US_Id=" + UserSession.CurrentUser.id + " and MEM_MER_Id=" + activeId + " and (T.CT_Name like '%" + seach + "%' or T.CT_Moblie1 like '%" + seach + "%' or T.US_PinyinShort like '%" + seach + "%' or T.US_Pinyin like '%" + seach + "%')";
            }
            else
            {
                strSql = "SELECT T.CT_Name, T.CT_Sex, M.MEM_Mobile, '" + key + "' AS type, M.MEM_Content, M.MEM_Id,M.MEM_MER_Id, M.MEM_CT_Id,M.MEM_Send_Date ";
                strSql += " FROM Contact_Info AS T, Meeting_Message AS M ";
                strSql = strSql + " WHERE M.MEM_CT_Id=T.CT_Id and MEM_Type=1 and MEM_Content like '" + type + "%' and MEM_IsDraft=0 and M.MEM_US_Id=T.CT_US_Id and MEM_US_Id=" + UserSession.CurrentUser.id + " and MEM_MER_Id=" + activeId + " and (T.CT_Name like '%" + seach + "%' or T.CT_Moblie1 like '%" + seach + "%' or T.US_PinyinShort like '%" + seach + "%' or T.US_Pinyin like '%" + seach + "%')";
            }
            return DBClass.GetDataTable(strSql);
        }

        /// <summary>
        /// True when the given user already has a non-draft MEM_Type 0, MEM_Msgtype 1 message to
        /// this contact and mobile within the activity. The user id comes from the MEM_US_Id
        /// argument rather than the session. SelectSet runs the same query for drafts.
        /// </summary>
        public static bool SelectNoSet(int activeid, string id, int MEM_US_Id, string MEM_Mobile)
        {
            string strSql = "select count(*) from Meeting_Message where MEM_MER_Id=" + activeid + " and MEM_US_Id=" + MEM_US_Id + " and MEM_CT_Id=" + Numbers(id) + " and MEM_Type=0 and MEM_Msgtype=1 and MEM_Mobile='" + Quote(MEM_Mobile) + "' and MEM_IsDraft=0";
            return (DBClass.ExcuteIntScalar(strSql) > 0);
        }

        /// <summary>
        /// Differs from SelectNoSet only in requiring MEM_IsDraft=1.
        /// </summary>
        public static bool SelectSet(int activeid, string id, int MEM_US_Id, string MEM_Mobile)
        {
            string strSql = "select count(*) from Meeting_Message where MEM_MER_Id=" + activeid + " and MEM_US_Id=" + MEM_US_Id + " and MEM_CT_Id=" + Numbers(id) + " and MEM_Type=0 and MEM_Msgtype=1 and MEM_Mobile='" + Quote(MEM_Mobile) + "' and MEM_IsDraft=1";
            return (DBClass.ExcuteIntScalar(strSql) > 0);
        }

        /// <summary>
        /// Both ids pass through Numbers. Messages of every MEM_Type are returned with MEM_Type as
        /// a column, and there is no ORDER BY, so row order is left to the database.
        /// </summary>
        public static DataTable SelectByMEM_MER_IdAndMEM_CT_ID(string Met_ID, string CT_Id)
        {
            string strSql = " SELECT T.CT_Name, T.CT_Sex, M.MEM_Mobile,M.MEM_Type, M.MEM_Content, M.MEM_Id,M.MEM_MER_Id, M.MEM_CT_Id,M.MEM_Send_Date  FROM Contact_Info AS T, Meeting_Message AS M  WHERE M.MEM_CT_Id=T.CT_Id and M.MEM_US_Id=T.CT_US_Id and M.MEM_US_Id=" + UserSession.CurrentUser.id + "  and  MEM_MER_Id=" + Numbers(Met_ID) + " and MEM_IsDraft=0 and MEM_CT_ID=" + Numbers(CT_Id) + "";
            return DBClass.GetDataTable(strSql);
        }

        /// <summary>
        /// Permanently removes the current user's rows marked by Delete and returns how many were
        /// removed.
        /// </summary>
        public static int DeleteAllDel()
        {
            string strSql = "delete from Meeting_Message where MEM_Del=true and MEM_US_Id=" + UserSession.CurrentUser.id + " ";
            return DBClass.ExeNonQuery(strSql);
        }

        /// <summary>
        /// Order matters. Drafts are read and queued before the final update clears MEM_IsDraft;
        /// after that update the same select would find nothing. With no drafts the loop is
        /// skipped, MER_NoSendCount is still reset, and 0 is returned.
        /// </summary>
        public static int SendActiveSave(string MER_Id)
        {
            MER_Id = Numbers(MER_Id);
            DataTable table = DBClass.GetDataTable("select * from Meeting_Message where MEM_MER_Id=" + MER_Id + " and MEM_IsDraft=1 and MEM_US_Id=" + UserSession.CurrentUser.id + "");
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // Each draft id is registered with SysTaskDAL.Insert_ToTask under the table name,
                // its key column and its user column.
                SysTaskDAL.Insert_ToTask("Meeting_Message", "MEM_Id", "MEM_US_Id", Convert.ToInt32(table.Rows[i]["MEM_Id"].ToString()));
            }
            string strSql = "update Meeting_ReCord set MER_NoSendCount=0 where MER_Id=" + MER_Id + " and MER_US_Id=" + UserSession.CurrentUser.id + "";
            DBClass.ExeNonQuery(strSql);
            // Returns the number of rows switched from draft to non-draft, which equals the number
            // of rows queued above unless the data changed in between.
            string str2 = "UPDATE Meeting_Message set MEM_IsDraft=0 where MEM_MER_Id=" + MER_Id + " and MEM_IsDraft=1 and MEM_US_Id=" + UserSession.CurrentUser.id + "";
            return DBClass.ExeNonQuery(str2);
        }

        public static DataTable SelectByDraftAndMER_Id(string MER_Id)
        {
            string strSql = "select * from Meeting_Message where MEM_MER_Id=" + Numbers(MER_Id) + " and MEM_IsDraft=1 and MEM_US_Id=" + UserSession.CurrentUser.id + "";
            return DBClass.GetDataTable(strSql);
        }

        /// <summary>
        /// TOP 1 without ORDER BY returns at most one MEM_Type 1 row with MEM_MER_Id 0 sent after
        /// time. Which row comes back when several qualify is left to the database.
        /// </summary>
        public static DataTable SelectByTime(string time)
        {
            string strSql = "select top 1 * from Meeting_Message where MEM_Send_Date>'" + Quote(time) + "' and MEM_Type=1 and MEM_MER_Id=0 and MEM_US_Id=" + UserSession.CurrentUser.id + "";
            return DBClass.GetDataTable(strSql);
        }
    }
}
