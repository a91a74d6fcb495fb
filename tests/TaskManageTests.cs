/*
 * Checks the background sync in Task_Process and SysTaskDAL against files in the sms_service
 * folder. Replies in inbox.txt change an event's confirm and decline counts, and festivals.txt
 * supplies recommended texts and holiday tasks. An event passed to Add_Active is recorded in
 * Temp_Table2. Each test resets with TestEnv.Init and then signs in or sets the user id, because
 * the imported and marked rows carry the current user's id.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using BLL;
using DAL;
using PublicMethods;
using Task_Manage;
using Xunit;

namespace VIP_Manage.Tests
{
    public class TaskManageTests
    {
        private static string ServiceFile(string name)
        {
            return Path.Combine(TestEnv.Dir, "sms_service", name);
        }

        /// <summary>
        /// Appends one reply to the given event from a fixed number and contact 3; the records
        /// queue up until GetSMS_Answer reads them.
        /// </summary>
        private static void Reply(int activeId, string content)
        {
            Directory.CreateDirectory(Path.Combine(TestEnv.Dir, "sms_service"));
            File.AppendAllText(ServiceFile("inbox.txt"), "MEM_Mobile=13800000002\nMEM_Content=" + content + "\nMEM_CT_Id=3\nMEM_MER_Id=" + activeId + "\n\n");
        }

        [Fact]
        public void EventReply1_RaisesConfirmCount_AndLaterReply2_MovesItToDecline()
        {
            TestEnv.Init();
            TestEnv.SignIn("13900002708", "pw");
            Hashtable hs = new Hashtable();
            hs["MER_Name"] = "周五聚会";
            hs["MER_Desc"] = "周五晚上聚会";
            hs["MER_Create_Date"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            hs["MER_Del"] = 0;
            hs["MER_Answer"] = "确认参加请回复1，不参加请回复2";
            hs["MER_AnswerType"] = "A";
            int activeId = ActiveBLL.Add(hs);

            Reply(activeId + 1000, "1"); // an event not in the local table must not stop the batch
            Reply(activeId, "1");
            Task_Process.GetSMS_Answer();
            DataRow dr = ActiveDAL.SelectById(activeId).Rows[0];
            Assert.Equal("1", dr["MER_ConfirmCount"].ToString());
            Assert.Equal("0", dr["MER_NoConfirmCount"].ToString());

            // A later reply of 2 from the same sender moves the answer, so confirm drops from 1 to
            // 0 and decline rises from 0 to 1.
            Reply(activeId, "2");
            Task_Process.GetSMS_Answer();
            dr = ActiveDAL.SelectById(activeId).Rows[0];
            Assert.Equal("0", dr["MER_ConfirmCount"].ToString());
            Assert.Equal("1", dr["MER_NoConfirmCount"].ToString());
        }

        [Fact]
        public void FestivalSms_AreImportedOnce()
        {
            TestEnv.Init();
            // Sets the user id directly instead of signing in, so the holiday tasks are looked up
            // for user 7.
            UserSession.CurrentUser.id = 7;
            Directory.CreateDirectory(Path.Combine(TestEnv.Dir, "sms_service"));
            File.WriteAllText(ServiceFile("festivals.txt"),
                "RES_Sys_Id=900012\nRES_Name=重阳节\nRES_Content=重阳安康\nRES_Type=节日\nRES_Create_Date=2026-10-18\n\n" +
                "RES_Sys_Id=900011\nRES_Name=腊八节\nRES_Content=腊八快乐\nRES_Type=节日\nRES_Create_Date=2027-01-15\n\n");

            // The import runs twice on the same file; the counts below show that the second run
            // adds no duplicates.
            SysTaskDAL.Compare_Recommend();
            SysTaskDAL.Compare_Recommend();

            DataTable dt = DBClass.GetDataTable("select RES_Sys_Id from Recommend_SMS where RES_Sys_Id in (900011,900012)");
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal(2, DBClass.GetDataTable("select * from Task_Info where TAI_Type='系统节日' and TAI_US_Id=7 and TAI_Name in ('重阳节','腊八节')").Rows.Count);
        }

        [Fact]
        public void UploadedEvent_IsMarkedByItsId_SoTheNextSyncSkipsIt()
        {
            TestEnv.Init();
            TestEnv.SignIn("13900002709", "pw");
            Hashtable hs = new Hashtable();
            hs["MER_Name"] = "春游";
            hs["MER_Create_Date"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            int activeId = ActiveBLL.Add(hs);

            // The event is marked by its own id in TET_number together with user 2709.
            Task_Process.Add_Active(ActiveDAL.SelectById(activeId));
            Assert.Single(DBClass.GetDataTable("select * from Temp_Table2 where TET_number=? and TET_US_Id=2709", activeId).Rows);
        }
    }
}
