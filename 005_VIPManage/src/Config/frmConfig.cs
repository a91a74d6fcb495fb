/*
 * Settings dialog with three tabs. Load copies the stored settings from SysConfigBLL and the
 * user's login config into the controls. OK writes every control back and closes, and Cancel
 * closes without saving. The backup tab copies the program's Access database file to a chosen
 * path. The password tab changes the local password through LoginBLL first, then the server copy
 * through Task_Process.Up_Pass with both passwords encrypted by EncryDecry.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using BLL;
using PublicMethods;

namespace VIP_Manage.Config
{
    /// <summary>
    /// 系统设置：基本设置(0)、数据备份(1)、修改密码(2)
    /// </summary>
    public partial class frmConfig : ParentForm
    {
        #region 构造方法

        public frmConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 打开指定页（1为数据备份）
        /// </summary>
        public frmConfig(int page)
            : this()
        {
            // The this() call runs InitializeComponent first, so tabConfig exists when the index
            // is set.
            tabConfig.SelectedIndex = page;
        }

        #endregion

        #region 基本设置

        private void frmConfig_Load(object sender, EventArgs e)
        {
            // Settings come back as text, so each box is checked only on an exact "True", the same
            // form that bool.ToString writes in btnOK_Click.
            chkAutoStart.Checked = SysConfigBLL.GetAutoStart() == "True";
            chkIsTop.Checked = SysConfigBLL.GetIsTop() == "True";
            chkOpenHome.Checked = SysConfigBLL.GetOpenHome() == "True";
            chkSendMe.Checked = SysConfigBLL.GetSendMe() == "True";
            DataTable dt = LoginBLL.getUserConfig(UserSession.CurrentUser.User_Code);
            // An empty user config table leaves auto-login unchecked, and the comparison ignores
            // case.
            chkAutoLogin.Checked = dt.Rows.Count > 0 && dt.Rows[0]["isauto"].ToString().ToLower() == "true";
            // Any stored value other than "Exit", including an unset one, falls back to hiding.
            if (SysConfigBLL.GetHideOrExit() == "Exit")
                rdbExit.Checked = true;
            else
                rdbHide.Checked = true;
            // Likewise, Enter is the default for any send-key value other than the two named ones.
            if (SysConfigBLL.GetSendKey() == "Ctrl+S")
                rdbCtrlS.Checked = true;
            else if (SysConfigBLL.GetSendKey() == "Ctrl+Enter")
                rdbCtrlEnter.Checked = true;
            else
                rdbEnter.Checked = true;
            //皮肤：程序目录Skins下的文件，保存时加上"Skins\"
            string skinDir = UserSession.CurrentUser.App_Path + "\\Skins";
            if (Directory.Exists(skinDir))
            {
                foreach (string file in Directory.GetFiles(skinDir))
                    cboSkin.Items.Add(Path.GetFileName(file));
            }
            // Stripping the prefix leaves the bare file name; a stored skin missing from the
            // folder is still added to the list, so the current choice stays selected and OK finds
            // a selected item to save.
            string skin = SysConfigBLL.GetSkin().Replace("Skins\\", "");
            if (!cboSkin.Items.Contains(skin))
                cboSkin.Items.Add(skin);
            cboSkin.SelectedItem = skin;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SysConfigBLL.UpdtaAutoStart(chkAutoStart.Checked.ToString());
            SysConfigBLL.UpdtaIsTop(chkIsTop.Checked.ToString());
            SysConfigBLL.UpdtaOpenHome(chkOpenHome.Checked.ToString());
            SysConfigBLL.UpdtaOpenSendMessage(chkSendMe.Checked.ToString());
            SysConfigBLL.UpdateAuto(chkAutoLogin.Checked.ToString());
            SysConfigBLL.UpdateHidenOrExit(rdbExit.Checked ? "Exit" : "Hide");
            SysConfigBLL.UpdateSendKey(rdbCtrlS.Checked ? "Ctrl+S" : rdbCtrlEnter.Checked ? "Ctrl+Enter" : "Enter");
            SysConfigBLL.UpdateSkin(cboSkin.SelectedItem.ToString());
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region 数据备份

        private void btnBackup_Click(object sender, EventArgs e)
        {
            // The suggested name appends today's date as yyyyMMdd to VIP_Manage.
            sfdBackup.FileName = "VIP_Manage" + DateTime.Now.ToString("yyyyMMdd") + ".mdb";
            if (sfdBackup.ShowDialog() == DialogResult.OK)
            {
                Backup(sfdBackup.FileName);
                txtBackupPath.Text = sfdBackup.FileName;
                MessageBox.Show("数据备份成功！");
            }
        }

        /// <summary>
        /// 把程序目录下的VIP_Manage.mdb复制到指定文件
        /// </summary>
        public static void Backup(string fileName)
        {
            // Overwrite is true, so an existing file at the target is replaced; a missing source
            // or a locked file throws out of this method and out of btnBackup_Click before the
            // success message.
            File.Copy(UserSession.CurrentUser.App_Path + "\\VIP_Manage.mdb", fileName, true);
        }

        #endregion

        #region 修改密码

        private void btnUpdatePwd_Click(object sender, EventArgs e)
        {
            // Checks run in order: empty fields, then mismatched confirmation, then the old
            // password through LoginBLL. Each failure returns before the server is contacted.
            if (txtOldPwd.Text == "" || txtNewPwd.Text == "")
            {
                MessageBox.Show("请输入原密码和新密码！");
                return;
            }
            if (txtNewPwd.Text != txtConfirmPwd.Text)
            {
                MessageBox.Show("两次输入的新密码不一致！");
                return;
            }
            if (!LoginBLL.UpdatePassWord(txtOldPwd.Text, txtNewPwd.Text))
            {
                MessageBox.Show("原密码不正确！");
                return;
            }
            //同步修改服务器上的密码
            if (Task_Manage.Task_Process.Up_Pass(UserSession.CurrentUser.User_Code, EncryDecry.EncryptStr(txtOldPwd.Text), EncryDecry.EncryptStr(txtNewPwd.Text)))
                MessageBox.Show("密码修改成功！");
            else
                MessageBox.Show("本地密码已修改，服务器密码修改失败！");
            // Clears all three boxes whether or not the server update succeeded.
            txtOldPwd.Text = txtNewPwd.Text = txtConfirmPwd.Text = "";
        }

        #endregion
    }
}
