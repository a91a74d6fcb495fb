/*
 * Exercises sign-in against a file-backed SMS service. Each test resets the environment with
 * TestEnv.Init and appends an account record to sms_service/accounts.txt under TestEnv.Dir. It
 * then logs in either directly through LoginBLL.Login or through the Login form, whose controls
 * are found by name with TestEnv.Find. The form tests close any modal message box, with a timer or
 * through TestEnv.WhileOpen, so a failing check reports instead of leaving the run waiting on a
 * dialog.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BLL;
using DAL;
using PublicMethods;
using Xunit;

namespace VIP_Manage.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Appends one service account record whose id, login code and password vary per test,
        /// while the company, contact, type and both counters are fixed, with the counts and
        /// US_Type at zero. The record ends with a blank line, like every other record these tests
        /// write to the service files.
        /// </summary>
        private static void Account(string id, string code, string password)
        {
            // AppendAllText does not create missing folders, so the service folder is made first;
            // when it already exists, CreateDirectory does nothing.
            Directory.CreateDirectory(Path.Combine(TestEnv.Dir, "sms_service"));
            File.AppendAllText(Path.Combine(TestEnv.Dir, "sms_service", "accounts.txt"),
                "US_Id=" + id + "\nUS_Code=" + code + "\nUS_Password=" + password + "\nUS_CSName=金杜\nUS_Contact_Name=张经理\nUS_Contact_Count=0\nUS_Active_Count=0\nUS_Type=0\n\n");
        }

        [Fact]
        public void FirstLogin_ThroughService_MakesLocalUserGroupsAndColumns_ThenRemembers()
        {
            TestEnv.Init();
            Account("41", "login41", "pw41");

            // The first login takes the plain password and goes through the service account; 1
            // means accepted and 0 refused, as the other asserts in these tests show.
            Assert.Equal(1, LoginBLL.Login("login41", "pw41", true, false));

            Assert.Equal(41, UserSession.CurrentUser.id);
            // The local user row keeps the password as EncryDecry.EncryptStr produces it, so the
            // lookup must pass the encrypted form.
            Assert.Equal(1, LoginDAL.SelectByNameAndPwd("login41", EncryDecry.EncryptStr("pw41")).Rows.Count);
            Assert.Single(GroupDAL.SelectAll().Select("COG_Name='未分组'"));
            Assert.Single(GroupDAL.SelectAll().Select("COG_Name='回收站'"));
            // The user's column configuration must have as many rows as the full config table.
            Assert.Equal(ConfigDAL.SelectAll().Rows.Count, ConfigDAL.SelectUserConfig().Rows.Count);
            // the next start fills the remembered password
            Assert.Equal("pw41", LoginBLL.GetRemberPassWordByCode("login41"));
            // a second login is answered from the local user
            Assert.Equal(1, LoginBLL.Login("login41", EncryDecry.EncryptStr("pw41")));
        }

        [Fact]
        public void WrongPassword_IsRefused()
        {
            TestEnv.Init();
            Account("42", "login42", "pw42");

            // A refused password also leaves no local user row for that code and encrypted
            // password.
            Assert.Equal(0, LoginBLL.Login("login42", "wrong", false, false));
            Assert.Equal(0, LoginDAL.SelectByNameAndPwd("login42", EncryDecry.EncryptStr("wrong")).Rows.Count);
        }

        [Fact]
        public void UsbKey_AccountReadFromKey_HidesAccountBoxAndIsTheOneToLogIn()
        {
            TestEnv.Init();
            Account("43", "login43", "pw43");
            string key = Path.Combine(TestEnv.Dir, "key.bin");
            // The key file is a 512-byte block that starts with "code|password" in the system
            // default encoding and is zero-filled after it.
            byte[] block = new byte[512];
            Encoding.Default.GetBytes("login43|pw43").CopyTo(block, 0);
            File.WriteAllBytes(key, block);
            // The Login form reads the key path from LIV_KEY_FILE; the finally block clears the
            // variable so later tests in the same process do not pick up this key.
            Environment.SetEnvironmentVariable("LIV_KEY_FILE", key);
            // a message box (the key unreadable) is closed, so that the checks below fail instead of waiting
            Timer timer = new Timer { Interval = 500 };
            // Ticks every 500 ms on the UI thread while messages are pumped, and closes the first
            // open form whose type name is MessageBoxForm.
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        f.Close();
                        return;
                    }
            };
            timer.Start();
            try
            {
                using (Login frm = new Login())
                {
                    frm.Show();
                    // With a readable key, the account box is hidden but still holds the code read
                    // from the key.
                    Assert.False(TestEnv.Find(frm, "txt_code").Visible);
                    Assert.Equal("login43", TestEnv.Find(frm, "txt_code").Text);
                }
            }
            finally
            {
                timer.Stop();
                Environment.SetEnvironmentVariable("LIV_KEY_FILE", null);
            }
        }

        /// <summary>
        /// A login call that fails with an error (the service hands out the account without its
        /// id) hides the loading panel and says so.
        /// </summary>
        [Fact]
        public void LoginCallThatThrows_HidesLoadingPanelWithAMessage()
        {
            TestEnv.Init();
            Directory.CreateDirectory(Path.Combine(TestEnv.Dir, "sms_service"));
            // This record has no US_Id line, so the service returns the account without an id.
            File.AppendAllText(Path.Combine(TestEnv.Dir, "sms_service", "accounts.txt"), "US_Code=login44\nUS_Password=pw44\n\n");
            using (Login frm = new Login())
            {
                frm.Show();
                TestEnv.Find(frm, "txt_code").Text = "login44";
                TestEnv.Find(frm, "txt_pwd").Text = "pw44";
                Control loading = TestEnv.Find(frm, "panel1");
                // shown receives the text of the message box raised during the action, the same
                // way the Click helper in MessageTests uses WhileOpen.
                string shown = TestEnv.WhileOpen<Form>(() =>
                {
                    ((Button)TestEnv.Find(frm, "btn_Login")).PerformClick();
                    // The loading panel stays visible while the login runs, so this loop pumps
                    // messages every 50 ms until it hides or 15 seconds pass; on a timeout the
                    // assert below fails instead of the test hanging.
                    DateTime until = DateTime.Now.AddSeconds(15);
                    while (loading.Visible && DateTime.Now < until)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                }, null);
                Assert.False(loading.Visible);
                Assert.Equal("请检查您的网络", shown);
            }
        }
    }
}
