using System;
using System.Windows.Forms;

namespace VIP_Manage
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // DAL and XMLConfig read App_Path once, when their types are first used.
            PublicMethods.UserSession.CurrentUser.App_Path = Application.StartupPath;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Login());
        }
    }
}
