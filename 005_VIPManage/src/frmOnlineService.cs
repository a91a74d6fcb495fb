/*
 * On load, labels the current user's code with the local year-month, binds the grid to whatever
 * Task_Process.GetSys_Account returns, and shows the Get_Sys_Info("Service") text. The grid call
 * itself takes no month argument.
 */
using System;
using System.Windows.Forms;
using PublicMethods;
using Task_Manage;

namespace VIP_Manage
{
    /// <summary>
    /// 在线服务：本月消费情况和服务说明（来自短信服务）
    /// </summary>
    public partial class frmOnlineService : ParentForm
    {
        public frmOnlineService()
        {
            InitializeComponent();
        }

        private void frmOnlineService_Load(object sender, EventArgs e)
        {
            lblAccount.Text = "账号：" + UserSession.CurrentUser.User_Code + "    " + DateTime.Now.ToString("yyyy-MM") + " 消费情况";
            dgvAccount.DataSource = Task_Process.GetSys_Account();
            txtInfo.Text = Task_Process.Get_Sys_Info("Service");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
