using System;
using System.Collections;
using System.Data;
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
        static void User(int id)
        {
            UserSession.CurrentUser.id = id;
            UserSession.CurrentUser.M_Id = id;
            UserSession.CurrentUser.udataSet = null;
        }

        static int AddContact(string name, string mobile)
        {
            Hashtable hs = new Hashtable();
            hs["CT_Id"] = ContactDAL.GetMaxCT_ID();
            hs["CT_US_Id"] = UserSession.CurrentUser.id;
            hs["CT_Name"] = name;
            hs["CT_Moblie1"] = mobile;
            return ContactDAL.Add(hs, 0);
        }

        static int AddMessage(int ctId, string content, string draft, int minute)
        {
            Hashtable hs = new Hashtable();
            hs["MEM_Mobile"] = "13900000001";
            hs["MEM_Content"] = content;
            hs["MEM_CT_Id"] = ctId;
            hs["MEM_US_Id"] = UserSession.CurrentUser.id;
            hs["MEM_Send_Date"] = new DateTime(2026, 3, 1, 8, minute, 0).ToString("yyyy-MM-dd HH:mm:ss");
            hs["MEM_Timing_Date"] = "";
            hs["MEM_Type"] = 0;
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

            DataTable last2 = MessageDAL.SelectByCT_IdAndCount(ct, 2);
            Assert.Equal("第2条", last2.Rows[0]["MEM_Content"]);
            Assert.Equal("第3条", last2.Rows[1]["MEM_Content"]);
            Assert.Equal(1, PagerDAL.getChartTotal(ct.ToString(), "第2"));
            Assert.Equal("草稿", PagerDAL.getMessageData(1, "1", "").Rows[0]["MEM_Content"]);

            Assert.True(MessageDAL.Delete(draft));
            Assert.Equal(0, PagerDAL.getMessageTotal("1", ""));
            Assert.Equal(1, PagerDAL.getMessageTotal("5", ""));
            Assert.Equal("True", MessageDAL.SelectByDel().Rows[0]["MEM_Del"].ToString());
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
            Assert.True(TaskInfoDAL.IsExist("结婚纪念日", "2026-05-01 18:30:00"));
            Assert.False(TaskInfoDAL.IsExist("结婚纪念日", "2026-05-02"));
        }

        [Fact]
        public void FailedStatementsThrow_AndBatchUpdateWritesTheNamedTable()
        {
            TestEnv.Init();
            User(9104);
            Assert.ThrowsAny<Exception>(() => DBClass.GetDataTable("select * from Contact_Note"));
            Assert.ThrowsAny<Exception>(() => DBClass.GetDataTable("select * from Contact_Info where CT_Id=? and CT_US_Id=?", 1));
            Assert.ThrowsAny<Exception>(() => DBClass.GetDataset("select * from Contact_Note"));
            Assert.ThrowsAny<Exception>(() => DBClass.ExecuteNonQuery("delete from Contact_Note"));
            Assert.ThrowsAny<Exception>(() => DBClass.ExecuteNonQuery("insert into Note_Book (NOB_Id) values (?)", "一"));
            Assert.ThrowsAny<Exception>(() => DBClass.ExcelToAccess("Contact_Info", "CT_Name", TestEnv.Dir + "/none.xls"));

            DBClass.ExeNonQuery("insert into Note_Book (NOB_CT_Id,NOT_US_Id,NOT_Contact) values (1,9104,'旧备忘')");
            string sql = "select * from Note_Book where NOT_US_Id=9104";
            DataSet ds = new DataSet();
            ds.Tables.Add(DBClass.GetDataTable(sql));
            ds.Tables[0].TableName = "Note_Book";
            ds.Tables[0].Rows[0]["NOT_Contact"] = "新备忘";
            DBClass.UpdateAll(ds, sql, "Note_Book");
            Assert.Equal("新备忘", DBClass.ExecuteScalar("select NOT_Contact from Note_Book where NOT_US_Id=9104"));
        }
    }
}
