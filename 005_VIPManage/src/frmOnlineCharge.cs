/*
 * On load, shows the current user's code, the balance returned by Task_Process.GetAccount_Info for
 * the user id, and the text from Get_Sys_Info("Charge") in a read-only box. The button only closes
 * the form.
 */
using System;
using System.Windows.Forms;
using PublicMethods;
using Task_Manage;

namespace VIP_Manage
{
    /// <summary>
    /// 网上充值：账户余额和充值说明（来自短信服务）
    /// </summary>
    public partial class frmOnlineCharge : ParentForm
    {
        public frmOnlineCharge()
        {
            InitializeComponent();
        }

        private void frmOnlineCharge_Load(object sender, EventArgs e)
        {
            lblAccount.Text = "账号：" + UserSession.CurrentUser.User_Code;
            lblBalance.Text = "账户余额：" + Task_Process.GetAccount_Info(UserSession.CurrentUser.id.ToString());
            txtInfo.Text = Task_Process.Get_Sys_Info("Charge");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
