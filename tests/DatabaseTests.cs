/*
 * Checks DAL queries against the shared test database: message paging, search and the recycle bin,
 * paging of groups and the sent box, per-user campaign numbering and emptying, note ids under
 * concurrent inserts, holiday date matching, and that failing statements throw. User switches the
 * session to a numeric user id before data is added. The AddContact and AddMessage helpers fill
 * the required columns, so tests differ only in name, mobile, group, content, draft flag, minute
 * and type.
 */
using System;
using System.Collections;
using System.Data;
using System.Threading;
using BLL;
using DAL;
using PublicMethods;
using Xunit;

namespace VIP_Manage.Tests
{
    /// <summary>
    /// The database (made from VIP_Manage.sql) through DAL's own SQL, as Jet would answer it.
    /// Each test works as its own user, since the tests share one database.
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>
        /// Sets id and M_Id to the same value and clears udataSet before the test adds its rows.
        /// </summary>
        static void User(int id)
        {
            UserSession.CurrentUser.id = id;
            UserSession.CurrentUser.M_Id = id;
            UserSession.CurrentUser.udataSet = null;
        }

        /// <summary>
        /// Takes the next contact id from GetMaxCT_ID, stores the contact for the current user in
        /// group gid and returns what ContactDAL.Add returns.
        /// </summary>
        static int AddContact(string name, string mobile, int gid = 0)
        {
            Hashtable hs = new Hashtable();
            hs["CT_Id"] = ContactDAL.GetMaxCT_ID();
            hs["CT_US_Id"] = UserSession.CurrentUser.id;
            hs["CT_Name"] = name;
            hs["CT_Moblie1"] = mobile;
            return ContactDAL.Add(hs, gid);
        }

        /// <summary>
        /// All messages share one send day and hour and differ only by minute, so minute fixes
        /// their order; draft is the "0" or "1" flag and type 1 marks a reply.
        /// </summary>
        static int AddMessage(int ctId, string content, string draft, int minute, int type = 0, string mobile = "13900000001")
        {
            Hashtable hs = new Hashtable();
            hs["MEM_Mobile"] = mobile;
            hs["MEM_Content"] = content;
            hs["MEM_CT_Id"] = ctId;
            hs["MEM_US_Id"] = UserSession.CurrentUser.id;
            hs["MEM_Send_Date"] = new DateTime(2026, 3, 1, 8, minute, 0).ToString("yyyy-MM-dd HH:mm:ss");
            hs["MEM_Timing_Date"] = "";
            hs["MEM_Type"] = type;
            hs["MEM_IsDraft"] = draft;
            return MessageDAL.Add(hs);
        }

        [Fact]
        public void MessagesArePagedSearchedAndBinnedByYesNoColumn()
        {
            TestEnv.Init();
            User(9102);
            int ct = AddContact("王五", "13910000201");
            AddMessage(ct, "第1条", "0", 1);
            AddMessage(ct, "第2条", "0", 2);
            AddMessage(ct, "第3条", "0", 3);
            int draft = AddMessage(ct, "草稿", "1", 4);

            // The last two by send time come back oldest first; the newer draft is not among them.
            DataTable last2 = MessageDAL.SelectByCT_IdAndCount(ct, 2);
            Assert.Equal("第2条", last2.Rows[0]["MEM_Content"]);
            Assert.Equal("第3条", last2.Rows[1]["MEM_Content"]);
            Assert.Equal(1, PagerDAL.getChartTotal(ct.ToString(), "第2"));
            // Box "1" lists drafts.
            Assert.Equal("草稿", PagerDAL.getMessageData(1, "1", "").Rows[0]["MEM_Content"]);

            Assert.True(MessageDAL.Delete(draft));
            // After the delete, box "1" is empty, box "5" holds the draft, and MEM_Del reads True.
            Assert.Equal(0, PagerDAL.getMessageTotal("1", ""));
            Assert.Equal(1, PagerDAL.getMessageTotal("5", ""));
            Assert.Equal("True", MessageDAL.SelectByDel().Rows[0]["MEM_Del"].ToString());

            // a reply is no outgoing message: the list agrees with its count
            AddMessage(ct, "1", "0", 5, 1);
            // Count 3 means only the three sent messages; the deleted draft and the reply are left
            // out.
            Assert.Equal(3, MessageDAL.SelectCountBySend(0));
            Assert.Equal(3, MessageDAL.SelectBySend(0).Rows.Count);
        }

        /// <summary>
        /// Page 2 of a group and of the sent box holds what page 1 and the count leave for it: no
        /// contact deleted while still in the group, no drafts.
        /// </summary>
        [Fact]
        public void LaterPagesKeepTheFiltersOfPageOneAndTheCount()
        {
            TestEnv.Init();
            User(9104);
            int gid = GroupDAL.Add("翻页组");
            int ct = 0;
            // 27 contacts in the group; ct keeps the last id.
            for (int i = 0; i < 27; i++)
                ct = AddContact("赵六" + i, "1391020" + (1000 + i), gid);
            // the last one goes to the recycle bin, is copied back into the group, and the bin is emptied
            ContactDAL.Delete(ct, gid);
            GroupDAL.onCopyGroup(ct.ToString(), "-1", gid.ToString());
            ContactDAL.Clear();
            // 26 remain after the bin is emptied; with 25 to a page, as the two checks together
            // fix, page 2 holds one.
            Assert.Equal(26, PagerDAL.getContactTotal(gid.ToString(), ""));
            Assert.Single(PagerDAL.getContactData(2, gid.ToString(), "").Rows);

            // Drafts before and after the 26 sent messages; page 2 of box "2" must hold only the
            // oldest sent one, so the newest-first order and the draft filter both carry over to
            // later pages.
            AddMessage(ct - 1, "旧草稿", "1", 0);
            for (int i = 1; i <= 26; i++)
                AddMessage(ct - 1, "已发" + i, "0", i);
            AddMessage(ct - 1, "新草稿", "1", 30);
            Assert.Equal(26, PagerDAL.getMessageTotal("2", ""));
            DataTable page2 = PagerDAL.getMessageData(2, "2", "");
            Assert.Single(page2.Rows);
            Assert.Equal("已发1", page2.Rows[0]["MEM_Content"]);
        }

        /// <summary>
        /// A user's second campaign gets its own number, emptying the bin leaves other users'
        /// campaigns alone, and a resent message keeps its stored mobile text.
        /// </summary>
        [Fact]
        public void CampaignsAreNumberedAndEmptiedPerUserAndResentAsStored()
        {
            TestEnv.Init();
            User(9106);
            Hashtable hs = new Hashtable();
            hs["MER_Name"] = "他人活动";
            hs["MER_Del"] = 1;
            int others = ActiveBLL.Add(hs);

            User(9105);
            int[] ids = new int[2];
            for (int i = 0; i < 2; i++)
            {
                hs = new Hashtable();
                hs["MER_Name"] = "活动" + i;
                hs["MER_Del"] = 1;
                ids[i] = ActiveBLL.Add(hs);
                Assert.Equal("活动" + i, ActiveDAL.SelectById(ids[i]).Rows[0]["MER_Name"]);
            }
            // DeleteAll sets this user's campaigns to MER_Del 2 and leaves the other user's at 1.
            Assert.True(ActiveBLL.DeleteAll());
            Assert.Equal("2", ActiveDAL.SelectById(ids[1]).Rows[0]["MER_Del"].ToString());
            Assert.Equal("1", ActiveDAL.SelectById(others).Rows[0]["MER_Del"].ToString());

            int mem = AddMessage(AddContact("孙七", "139-1000-0301"), "请回复1", "0", 1, 0, "139-1000-0301");
            // The resend adds a row with a higher MEM_Id that keeps the dashed mobile text.
            Assert.Equal(1, ActiveBLL.SendMessageAgainById(mem.ToString()));
            Assert.Equal("139-1000-0301", DBClass.GetDataTable("select MEM_Mobile from Meeting_Message where MEM_US_Id=9105 and MEM_Id>" + mem).Rows[0]["MEM_Mobile"]);
        }

        /// <summary>A note's returned id is its own while another user adds notes at the same time.</summary>
        [Fact]
        public void NoteIdIsTheNewNotesWhileAnotherUserAddsNotes()
        {
            TestEnv.Init();
            User(9107);
            ManualResetEvent stop = new ManualResetEvent(false);
            // A second thread keeps inserting notes for user 9108 until stop is set, so each
            // NoteBookBLL.Add races other inserts and its returned id must still point at its own
            // row.
            Thread other = new Thread(() =>
            {
                while (!stop.WaitOne(0))
                {
                    Hashtable note = new Hashtable();
                    note["NOT_US_Id"] = 9108;
                    note["NOT_Contact"] = "另一位用户";
                    DBClass.Insert(note, "Note_Book");
                }
            });
            other.Start();
            try
            {
                for (int i = 0; i < 20; i++)
                {
                    Hashtable hs = new Hashtable();
                    hs["NOT_Contact"] = "备忘" + i;
                    int id = NoteBookBLL.Add(hs);
                    Assert.Equal("备忘" + i, DBClass.GetDataTable("select NOT_Contact from Note_Book where NOB_Id=" + id).Rows[0][0]);
                }
            }
            finally
            {
                // Stopping and joining in finally ends the thread even when an assertion fails.
                stop.Set();
                other.Join();
            }
        }

        [Fact]
        public void HolidayDateMatchesByDayThroughDatediff()
        {
            TestEnv.Init();
            User(9103);
            Hashtable hs = new Hashtable();
            hs["TAI_Name"] = "结婚纪念日";
            hs["TAI_Date"] = "2026-05-01";
            hs["TAI_Send_Date"] = "2026-05-01";
            hs["TAI_Type"] = "自定义节日";
            hs["TAI_Cycle"] = "每年";
            hs["TAI_US_Id"] = UserSession.CurrentUser.id;
            Assert.True(TaskInfoDAL.Add(hs) > 0);
            // The same day at another time matches; the next day does not.
            Assert.True(TaskInfoDAL.IsExist("结婚纪念日", "2026-05-01 18:30:00"));
            Assert.False(TaskInfoDAL.IsExist("结婚纪念日", "2026-05-02"));
        }

        [Fact]
        public void FailedStatementsThrow_AndBatchUpdateWritesTheNamedTable()
        {
            TestEnv.Init();
            User(9104);
            Assert.ThrowsAny<Exception>(() => DBClass.GetDataTable("select * from Contact_Note"));
            // Two placeholders but only one argument.
            Assert.ThrowsAny<Exception>(() => DBClass.GetDataTable("select * from Contact_Info where CT_Id=? and CT_US_Id=?", 1));
            Assert.ThrowsAny<Exception>(() => DBClass.GetDataset("select * from Contact_Note"));
            Assert.ThrowsAny<Exception>(() => DBClass.ExecuteNonQuery("delete from Contact_Note"));
            // Text given for NOB_Id.
            Assert.ThrowsAny<Exception>(() => DBClass.ExecuteNonQuery("insert into Note_Book (NOB_Id) values (?)", "一"));
            Assert.ThrowsAny<Exception>(() => DBClass.ExcelToAccess("Contact_Info", "CT_Name", TestEnv.Dir + "/none.xls"));

            // Seeds one note for the user so row 0 exists to change.
            DBClass.ExeNonQuery("insert into Note_Book (NOB_CT_Id,NOT_US_Id,NOT_Contact) values (1,9104,'旧备忘')");
            string sql = "select * from Note_Book where NOT_US_Id=9104";
            DataSet ds = new DataSet();
            ds.Tables.Add(DBClass.GetDataTable(sql));
            // UpdateAll gets the table name Note_Book and the select text; the changed row must
            // reach the database.
            ds.Tables[0].TableName = "Note_Book";
            ds.Tables[0].Rows[0]["NOT_Contact"] = "新备忘";
            DBClass.UpdateAll(ds, sql, "Note_Book");
            Assert.Equal("新备忘", DBClass.ExecuteScalar("select NOT_Contact from Note_Book where NOT_US_Id=9104"));
        }
    }
}
