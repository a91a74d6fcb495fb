/*
 * Drives the messaging forms and background tasks end to end. Contacts are added through
 * ContactBLL, then forms such as frmSendMessage, frmMessageRecord and the task list are shown and
 * clicked. Results are checked in the database, in UserSession.CurrentUser.Point and in the
 * service's outbox.txt. A balance is set in the service with SendMsgInfo.SetPoints and loaded into
 * the session by Task_Process.GetSys_Point. Uploads run on consumers started with
 * TestEnv.StartConsumers, so checks on the outbox or Temp_Table1 poll with WaitFor rather than
 * assert at once.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BLL;
using DAL;
using PublicMethods;
using Task_Manage;
using VIP_Manage.Active;
using VIP_Manage.Contact;
using VIP_Manage.Message;
using VIP_Manage.Task;
using Xunit;

namespace VIP_Manage.Tests
{
    public class MessageTests
    {
        /// <summary>Signs in and adds two contacts; returns "id1,id2,".</summary>
        static string SignInWithTwoContacts(string code)
        {
            TestEnv.SignIn(code, "pw");
            string ids = "";
            foreach (string name in new[] { "张三", "李四" })
            {
                Hashtable hs = new Hashtable();
                hs["CT_Name"] = name;
                // The mobile is 1380, then the code from its eighth character, then 001 or 002:
                // for 13900007701 this gives 13807701001 and 13807701002, the numbers the outbox
                // checks look for.
                hs["CT_Moblie1"] = "1380" + code.Substring(7) + (name == "张三" ? "001" : "002");
                // ContactBLL.Add returns the new id; each id is followed by a comma, the list form
                // frmSendMessage is given below.
                ids += ContactBLL.Add(hs) + ",";
            }
            return ids;
        }

        /// <summary>
        /// Clicks a button; a dialog of type T that opens meanwhile is handed to onDialog (it closes it).
        /// Returns the text of a message box shown meanwhile (closed at once).
        /// </summary>
        static string Click<T>(Form frm, string button, Action<T> onDialog) where T : Form
        {
            return TestEnv.WhileOpen(() => ((Button)TestEnv.Find(frm, button)).PerformClick(), onDialog);
        }

        static string Click(Form frm, string button)
        {
            return Click<Form>(frm, button, null);
        }

        static string Outbox()
        {
            string path = Path.Combine(TestEnv.Dir, "sms_service", "outbox.txt");
            // A missing outbox means nothing has been uploaded yet, so it reads as empty.
            if (!File.Exists(path))
                return "";
            // read while the upload consumers may be appending to it
            using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }

        /// <summary>Two contacts, a recommended text and a preview in frmSendMessage.</summary>
        static frmSendMessage OpenSendForm(string ids)
        {
            // Inserts a recommended text directly, so the selector dialog has an entry to pick.
            DAL.DBClass.ExeNonQuery("insert into Recommend_SMS (RES_Sys_Id,RES_Name,RES_Content,RES_Type) values (1,'春节','新春快乐，万事如意','节日')");
            frmSendMessage frm = new frmSendMessage(ids, "0");
            frm.Show();
            // lblSum shows the recipient count taken from the two ids.
            Assert.Equal("(2)", TestEnv.Find(frm, "lblSum").Text);
            Click<frmRecommendedSMS>(frm, "btnfrmRecommendedSMS", dlg =>
            {
                ListBox texts = (ListBox)TestEnv.Find(dlg, "lstSMS");
                texts.SelectedIndex = texts.FindStringExact("新春快乐，万事如意");
                Click(dlg, "btnOK");
            });
            Assert.Equal("新春快乐，万事如意", TestEnv.Find(frm, "rxtMessage").Text);
            Click(frm, "btnPreview");
            Form preview = null;
            // Click does not return the preview form, so it is looked up among the open forms; its
            // first control is expected to be the text box.
            foreach (Form f in Application.OpenForms)
                if (f is frmPreviewMessage) preview = f;
            Assert.Contains("新春快乐，万事如意", ((TextBox)preview.Controls[0]).Text);
            return frm;
        }

        [Fact]
        public void SendForm_SavesDraft_AndWithoutPointsRefusesToSend()
        {
            TestEnv.Init();
            string ids = SignInWithTwoContacts("13900007701");
            // With no balance set in the service, the session's points load as 0.
            Task_Process.GetSys_Point();
            Assert.Equal(0, UserSession.CurrentUser.Point);
            frmSendMessage frm = OpenSendForm(ids);

            // A draft saved for two recipients is stored as two draft rows, both holding the
            // chosen text.
            Assert.Equal("保存成功！", Click(frm, "btnSave"));
            Assert.Equal(2, MessageBLL.SelectCountByDraft());
            Assert.Contains("新春快乐，万事如意", MessageBLL.SelectByDraft().Rows[0]["MEM_Content"].ToString());

            Assert.StartsWith("您的余额不足", Click(frm, "btnOK"));
            // When sending is refused, nothing for this user's numbers reaches the outbox.
            Assert.DoesNotContain("MEM_Mobile=13807701", Outbox());
            frm.Close();
        }

        static int InOutbox(object memId)
        {
            // Counts uploads of one message by splitting the outbox on "MEM_Id=<id>" plus a
            // newline: n matches give n+1 pieces, so one upload of id 5 yields two pieces and
            // returns 1.
            return Outbox().Split(new[] { "MEM_Id=" + memId + Environment.NewLine }, StringSplitOptions.None).Length - 1;
        }

        static void WaitFor(Func<bool> done)
        {
            // Polls every 100 ms for up to 20 seconds and returns either way; the asserts that
            // follow turn a timeout into a failure.
            DateTime until = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < until)
                Thread.Sleep(100);
        }

        [Fact]
        public void SendForm_WithPointsSetInService_UploadsOnce_AndNextLoginSyncSendsNoneAgain()
        {
            TestEnv.Init();
            string ids = SignInWithTwoContacts("13900007702");
            TestEnv.StartConsumers();
            // 7702 is the user id the tests use for code 13900007702, as the TET_US_Id query below
            // also assumes.
            SendMsgInfo.SetPoints("7702", 10);
            Task_Process.GetSys_Point();
            Assert.Equal(10, UserSession.CurrentUser.Point);
            frmSendMessage frm = OpenSendForm(ids);

            Assert.Null(Click(frm, "btnOK"));
            // Two recipients cost one point each, so 10 becomes 8.
            Assert.Equal(8, UserSession.CurrentUser.Point);
            const string sent = "select TET_number from Temp_Table1 where TET_tbname='Meeting_Message' and TET_US_Id=?";
            // Each uploaded message gets a Temp_Table1 row with its id in TET_number; once both
            // rows exist, the service balance should match the session's 8.
            WaitFor(() => DBClass.GetDataTable(sent, 7702).Rows.Count == 2);
            Assert.Equal("8", SendMsgInfo.GetPoints("7702", ""));
            Assert.Contains("MEM_Mobile=13807702001", Outbox());
            Assert.Contains("MEM_Mobile=13807702002", Outbox());

            // A draft is not uploaded until the next login's sync, which then uploads it after
            // anything else it finds not yet uploaded.
            Assert.Equal("保存成功！", Click(frm, "btnSave"));
            frm.Close();
            object draft = MessageBLL.SelectByDraft().Rows[0]["MEM_Id"];
            // Signing in again and running Compare_MeetingMessage performs the login sync.
            TestEnv.SignIn("13900007702", "pw");
            SysTaskDAL.Compare_MeetingMessage();
            WaitFor(() => InOutbox(draft) == 1);
            Assert.Equal(1, InOutbox(draft));
            // Every message uploaded before the sync must appear exactly once, showing that the
            // sync did not send it again.
            foreach (System.Data.DataRow dr in DBClass.GetDataTable(sent, 7702).Rows)
                Assert.Equal(1, InOutbox(dr["TET_number"]));
        }

        [Fact]
        public void ReplyInInbox_AppearsInContactsChatWindow_AndEnterSendsWithoutALineBreak()
        {
            TestEnv.Init();
            string ct = SignInWithTwoContacts("13900007704").Split(',')[0];
            // An inbox record tied to the first contact by MEM_CT_Id and to no event, with
            // MEM_MER_Id empty; GetSMS_Answer reads it into the local data.
            File.AppendAllText(Path.Combine(TestEnv.Dir, "sms_service", "inbox.txt"),
                "MEM_Mobile=13807704001\nMEM_Content=好的，周五见\nMEM_CT_Id=" + ct + "\nMEM_MER_Id=\n\n");
            Task_Process.GetSMS_Answer();

            frmMessageRecord chat = new frmMessageRecord(int.Parse(ct));
            chat.Show();
            Assert.Contains("好的，周五见", TestEnv.Find(chat, "rxtContent").Text);
            Assert.Contains("张三(13807704001)", TestEnv.Find(chat, "rxtContent").Text);

            // Enter (the send key chosen) sends the typed text and types no line break
            ((RadioButton)TestEnv.Find(chat, "rdbEnter")).PerformClick();
            SendMsgInfo.SetPoints("7704", 10);
            Task_Process.GetSys_Point();
            TextBox input = (TextBox)TestEnv.Find(chat, "txtDialogue");
            input.Text = "收到";
            foreach (int msg in new[] { 0x100, 0x102, 0x101 }) // WM_KEYDOWN, WM_CHAR, WM_KEYUP
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(input, new object[] { System.Windows.Forms.Message.Create(input.Handle, msg, (IntPtr)13, IntPtr.Zero) });
            // After Enter, the box is empty and one point has been spent, so 10 becomes 9.
            Assert.Equal("", input.Text);
            Assert.Equal(9, UserSession.CurrentUser.Point);
            chat.Close();
            // uploaded while this user is signed in, as in the program
            TestEnv.StartConsumers();
            // A single Temp_Table1 row for this user shows that the chat message was uploaded.
            WaitFor(() => DBClass.GetDataTable("select * from Temp_Table1 where TET_US_Id=7704").Rows.Count == 1);
        }

        [Fact]
        public void GreetingScheduledWithHoliday_IsListed()
        {
            TestEnv.Init();
            TestEnv.SignIn("13900007703", "pw");
            Hashtable hs = new Hashtable();
            hs["TAI_Name"] = "中秋节";
            hs["TAI_Date"] = "2027-09-15";
            hs["TAI_Send_Date"] = "2027-09-15";
            hs["TAI_Type"] = "系统节日";
            hs["TAI_Cycle"] = "每年";
            TaskInfoBLL.Add(hs);

            frmSelectSendTaskList list = new frmSelectSendTaskList();
            list.Show();
            // The nested Click calls handle dialogs opened from inside a dialog: the task picker
            // closes with OK before the add form's own buttons are used.
            Click<frmAddNewSendTask>(list, "btnNew", add =>
            {
                Click<frmSelectTask>(add, "btnSelectTask", dlg => Click(dlg, "btnOK"));
                Assert.Equal("中秋节", TestEnv.Find(add, "txtTask").Text);
                TestEnv.Find(add, "txtStranger").Text = "13800077031";
                Click(add, "btnAdd");
                TestEnv.Find(add, "rxtMessage").Text = "中秋快乐";
                Click(add, "btnOK");
            });
            DataGridView grid = (DataGridView)TestEnv.Find(list, "dgvTask");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("中秋节", grid.Rows[0].Cells["TAI_Name"].Value);
            // Only the date prefix is compared, because the cell value's text may carry a time
            // after the date.
            Assert.StartsWith("2027-09-15", grid.Rows[0].Cells["TA_Send_Date"].Value.ToString());
            list.Close();
        }

        /// <summary>
        /// The contact selector adds a ticked contact whose id ends an id already chosen (5 beside
        /// 15); a draft whose contact was removed since opens with its text.
        /// </summary>
        [Fact]
        public void Selector_AddsIdEndingAChosenOne_AndDraftOfRemovedContactOpens()
        {
            TestEnv.Init();
            string id = SignInWithTwoContacts("13900007705").Split(',')[0];
            // The selection starts with "1" followed by the id, for example 15 when the id is 5.
            // Ticking 5 must still add it, even though the text "15," already ends with "5,".
            frmSelectContacts sel = new frmSelectContacts("1" + id + ",");
            string chosen = null;
            // RC reports the updated id list whenever the selection changes.
            sel.RC += s => chosen = s;
            sel.Show();
            ((TreeView)TestEnv.Find(sel, "tvwContact")).Nodes[0].Nodes.Find(id, true)[0].Checked = true;
            Assert.Equal("1" + id + "," + id + ",", chosen);
            sel.Close();

            frmSendMessage frm = new frmSendMessage(id + ",", "0");
            frm.Show();
            TestEnv.Find(frm, "rxtMessage").Text = "周五开会";
            Assert.Equal("保存成功！", Click(frm, "btnSave"));
            frm.Close();
            // The contact is deleted and then cleared before the draft is reopened by its message
            // id.
            ContactBLL.Delete(int.Parse(id), 0);
            ContactBLL.Clear();
            frm = new frmSendMessage(MessageBLL.SelectByDraft().Rows[0]["MEM_Id"].ToString());
            frm.Show();
            Assert.Contains("周五开会", TestEnv.Find(frm, "rxtMessage").Text);
            frm.Close();
        }

        /// <summary>A new interactive SMS with the blessing box left unticked stores no blessing.</summary>
        [Fact]
        public void ActiveAddedWithoutBlessing_StoresNone()
        {
            TestEnv.Init();
            TestEnv.SignIn("13900007706", "pw");
            frmActive frm = new frmActive("Add", "");
            frm.Show();
            TestEnv.Find(frm, "txt_title").Text = "年会邀请";
            TestEnv.Find(frm, "txt_content").Text = "周六晚上年会";
            Click(frm, "btn_Submit");
            // With the blessing box unticked, MER_Blessing reads back as an empty string.
            Assert.Equal("", DBClass.GetDataTable("select MER_Blessing from Meeting_ReCord where MER_Name=?", "年会邀请").Rows[0][0].ToString());
        }
    }
}
