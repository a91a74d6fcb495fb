/*
 * Main window after login. It shows the user and remaining points and opens the module forms.
 * Unless ISConect is 1, it starts Task_Main and a background thread that uploads local data once,
 * then every 30 seconds fetches points and replies and refreshes the points label. Its static
 * hashtables are shared state that other forms use to track open chat and send windows. Closing it
 * calls Get_Exit (online logins only) and ends the whole process.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using DAL;
using PublicMethods;
using Task_Manage;
using VIP_Manage.Message;

namespace VIP_Manage
{
    /// <summary>
    /// 主页：登录后打开，进入各个模块，并在后台与服务器同步
    /// </summary>
    public partial class frmhome : ParentForm
    {
        /// <summary>
        /// 已打开的聊天窗口（按联系人ID），每个联系人只开一个
        /// </summary>
        public static Hashtable hsMessageRecord = new Hashtable();
        /// <summary>
        /// 发送短信窗口的状态，只开一个
        /// </summary>
        public static Hashtable hsSendMessageForm = new Hashtable();

        public frmhome()
        {
            InitializeComponent();
        }

        private void frmhome_Load(object sender, EventArgs e)
        {
            lblUser.Text = "用户：" + UserSession.CurrentUser.simplename + "（" + UserSession.CurrentUser.uS_Contact_name + "）";
            ShowPoint();
            //离线登录时不与服务器同步
            if (UserSession.CurrentUser.ISConect == 1)
            {
                return;
            }
            Task_Main.Task_Manage();
            // A background thread does not keep the process alive on its own.
            Thread sync = new Thread(Sync);
            sync.IsBackground = true;
            sync.Start();
        }

        #region 与服务器同步
        /// <summary>
        /// 上传本地未同步的数据，之后定时取点数和回复
        /// </summary>
        private void Sync()
        {
            // Upload failures are swallowed so that the polling loop still starts.
            try
            {
                SysTaskDAL.Compare_Contact();
                SysTaskDAL.Compare_MeetingMessage();
                SysTaskDAL.Compare_MeetingRecord();
                SysTaskDAL.Compare_Task();
                SysTaskDAL.Compare_Recommend();
            }
            catch
            { }
            while (true)
            {
                try
                {
                    Task_Process.GetSys_Point();
                    Task_Process.GetSMS_Answer();
                    // BeginInvoke runs ShowPoint on the UI thread, because the worker thread must
                    // not touch lblPoint directly.
                    this.BeginInvoke(new MethodInvoker(ShowPoint));
                }
                catch
                { }
                // Waits 30000 ms between rounds, including after a failed round.
                Thread.Sleep(30000);
            }
        }

        private void ShowPoint()
        {
            lblPoint.Text = "剩余点数：" + UserSession.CurrentUser.Point;
        }
        #endregion

        #region 进入模块
        private void btnContact_Click(object sender, EventArgs e)
        {
            new frmContact().Show();
        }

        private void btnManage_Click(object sender, EventArgs e)
        {
            // Each module button's Tag ("1" to "4") is passed to frmManage as an integer to choose
            // which module opens.
            new frmManage(Convert.ToInt32(((Button)sender).Tag)).Show();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Blocks a second send form only when "open" holds the boolean true; a missing key or
            // any other value lets a new one open.
            if (hsSendMessageForm["open"] is bool && (bool)hsSendMessageForm["open"])
            {
                return;
            }
            new frmSendMessage("0,", "0").Show();
        }
        #endregion

        /// <summary>
        /// 关闭主页即退出程序
        /// </summary>
        private void frmhome_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (UserSession.CurrentUser.ISConect != 1)
            {
                try
                {
                    Task_Process.Get_Exit(UserSession.CurrentUser.id.ToString(), UserSession.CurrentUser.M_Id.ToString());
                }
                catch
                { }
            }
            // Ends the process outright, including the sync thread and any other open windows.
            Environment.Exit(0);
        }
    }
}
