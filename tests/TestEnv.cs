using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VIP_Manage.Tests
{
    /// <summary>
    /// The program sets App_Path before any DAL type is touched; the tests do the same, once,
    /// with a fresh database and SMS-service state beside the test assembly.
    /// </summary>
    public static class TestEnv
    {
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');

        static TestEnv()
        {
            PublicMethods.UserSession.CurrentUser.App_Path = Dir;
            File.Delete(Path.Combine(Dir, "VIP_Manage.mdb"));
            if (Directory.Exists(Path.Combine(Dir, "sms_service")))
                Directory.Delete(Path.Combine(Dir, "sms_service"), true);
        }

        public static void Init() { }

        private static bool consumersStarted;

        /// <summary>Starts the upload consumers once for all tests, as the home window does after login.</summary>
        public static void StartConsumers()
        {
            if (!consumersStarted)
                Task_Manage.Task_Main.Task_Manage();
            consumersStarted = true;
        }

        /// <summary>The control of that name anywhere on the form.</summary>
        public static Control Find(Form frm, string name)
        {
            return frm.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Runs act; a visible form of type T that opens meanwhile is handed to onDialog (which
        /// closes it), and a message box shown meanwhile is closed. Returns the message box's text.
        /// Forms already open are left alone.
        /// </summary>
        public static string WhileOpen<T>(Action act, Action<T> onDialog) where T : Form
        {
            string shown = null;
            System.Collections.Generic.List<Form> done = new System.Collections.Generic.List<Form>();
            foreach (Form f in Application.OpenForms)
                done.Add(f);
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (done.Contains(f))
                        continue;
                    System.Reflection.FieldInfo text = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    if (text != null || (onDialog != null && f is T && f.Visible))
                    {
                        timer.Stop();
                        done.Add(f);
                        if (text != null)
                        {
                            shown = (string)text.GetValue(f);
                            f.Close();
                        }
                        else
                            onDialog((T)f);
                        timer.Start();
                        return;
                    }
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); }
            return shown;
        }

        /// <summary>
        /// Puts the account in the sign-in service stand-in (US_Id = the code's digits from the
        /// eighth on) and logs in as Login does.
        /// </summary>
        public static void SignIn(string code, string pwd)
        {
            string accounts = Path.Combine(Dir, "sms_service", "accounts.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(accounts));
            if (!File.Exists(accounts) || !File.ReadAllText(accounts).Contains("US_Code=" + code))
                File.AppendAllText(accounts, "\nUS_Id=" + code.Substring(7) + "\nUS_Code=" + code + "\nUS_Password=" + pwd + "\nUS_Contact_Mobile=" + code + "\n\n");
            Assert.Equal(1, BLL.LoginBLL.Login(code, pwd, false, false));
        }
    }
}
