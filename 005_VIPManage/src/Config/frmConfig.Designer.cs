namespace VIP_Manage.Config
{
    partial class frmConfig
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.tabConfig = new System.Windows.Forms.TabControl();
            this.tabBasic = new System.Windows.Forms.TabPage();
            this.chkAutoStart = new System.Windows.Forms.CheckBox();
            this.chkAutoLogin = new System.Windows.Forms.CheckBox();
            this.chkIsTop = new System.Windows.Forms.CheckBox();
            this.chkOpenHome = new System.Windows.Forms.CheckBox();
            this.chkSendMe = new System.Windows.Forms.CheckBox();
            this.grpClose = new System.Windows.Forms.GroupBox();
            this.rdbHide = new System.Windows.Forms.RadioButton();
            this.rdbExit = new System.Windows.Forms.RadioButton();
            this.grpSendKey = new System.Windows.Forms.GroupBox();
            this.rdbEnter = new System.Windows.Forms.RadioButton();
            this.rdbCtrlEnter = new System.Windows.Forms.RadioButton();
            this.rdbCtrlS = new System.Windows.Forms.RadioButton();
            this.lblSkin = new System.Windows.Forms.Label();
            this.cboSkin = new System.Windows.Forms.ComboBox();
            this.tabBackup = new System.Windows.Forms.TabPage();
            this.lblBackup = new System.Windows.Forms.Label();
            this.txtBackupPath = new System.Windows.Forms.TextBox();
            this.btnBackup = new System.Windows.Forms.Button();
            this.tabPassword = new System.Windows.Forms.TabPage();
            this.lblOldPwd = new System.Windows.Forms.Label();
            this.lblNewPwd = new System.Windows.Forms.Label();
            this.lblConfirmPwd = new System.Windows.Forms.Label();
            this.txtOldPwd = new System.Windows.Forms.TextBox();
            this.txtNewPwd = new System.Windows.Forms.TextBox();
            this.txtConfirmPwd = new System.Windows.Forms.TextBox();
            this.btnUpdatePwd = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.sfdBackup = new System.Windows.Forms.SaveFileDialog();
            this.tabConfig.SuspendLayout();
            this.tabBasic.SuspendLayout();
            this.grpClose.SuspendLayout();
            this.grpSendKey.SuspendLayout();
            this.tabBackup.SuspendLayout();
            this.tabPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabConfig
            // 
            this.tabConfig.Controls.Add(this.tabBasic);
            this.tabConfig.Controls.Add(this.tabBackup);
            this.tabConfig.Controls.Add(this.tabPassword);
            this.tabConfig.Location = new System.Drawing.Point(6, 6);
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.SelectedIndex = 0;
            this.tabConfig.Size = new System.Drawing.Size(408, 280);
            this.tabConfig.TabIndex = 0;
            // 
            // tabBasic
            // 
            this.tabBasic.Controls.Add(this.chkAutoStart);
            this.tabBasic.Controls.Add(this.chkAutoLogin);
            this.tabBasic.Controls.Add(this.chkIsTop);
            this.tabBasic.Controls.Add(this.chkOpenHome);
            this.tabBasic.Controls.Add(this.chkSendMe);
            this.tabBasic.Controls.Add(this.grpClose);
            this.tabBasic.Controls.Add(this.grpSendKey);
            this.tabBasic.Controls.Add(this.lblSkin);
            this.tabBasic.Controls.Add(this.cboSkin);
            this.tabBasic.Location = new System.Drawing.Point(4, 22);
            this.tabBasic.Name = "tabBasic";
            this.tabBasic.Size = new System.Drawing.Size(400, 254);
            this.tabBasic.TabIndex = 0;
            this.tabBasic.Text = "基本设置";
            this.tabBasic.UseVisualStyleBackColor = true;
            // 
            // chkAutoStart
            // 
            this.chkAutoStart.AutoSize = true;
            this.chkAutoStart.Location = new System.Drawing.Point(20, 16);
            this.chkAutoStart.Name = "chkAutoStart";
            this.chkAutoStart.TabIndex = 0;
            this.chkAutoStart.Text = "开机时自动启动";
            // 
            // chkAutoLogin
            // 
            this.chkAutoLogin.AutoSize = true;
            this.chkAutoLogin.Location = new System.Drawing.Point(200, 16);
            this.chkAutoLogin.Name = "chkAutoLogin";
            this.chkAutoLogin.TabIndex = 1;
            this.chkAutoLogin.Text = "启动后自动登录";
            // 
            // chkIsTop
            // 
            this.chkIsTop.AutoSize = true;
            this.chkIsTop.Location = new System.Drawing.Point(20, 44);
            this.chkIsTop.Name = "chkIsTop";
            this.chkIsTop.TabIndex = 2;
            this.chkIsTop.Text = "主窗口总在最前";
            // 
            // chkOpenHome
            // 
            this.chkOpenHome.AutoSize = true;
            this.chkOpenHome.Location = new System.Drawing.Point(200, 44);
            this.chkOpenHome.Name = "chkOpenHome";
            this.chkOpenHome.TabIndex = 3;
            this.chkOpenHome.Text = "登录后打开首页";
            // 
            // chkSendMe
            // 
            this.chkSendMe.AutoSize = true;
            this.chkSendMe.Location = new System.Drawing.Point(20, 72);
            this.chkSendMe.Name = "chkSendMe";
            this.chkSendMe.TabIndex = 4;
            this.chkSendMe.Text = "发送短信时同时发给自己";
            // 
            // grpClose
            // 
            this.grpClose.Controls.Add(this.rdbHide);
            this.grpClose.Controls.Add(this.rdbExit);
            this.grpClose.Location = new System.Drawing.Point(20, 100);
            this.grpClose.Name = "grpClose";
            this.grpClose.Size = new System.Drawing.Size(360, 48);
            this.grpClose.TabIndex = 5;
            this.grpClose.TabStop = false;
            this.grpClose.Text = "关闭主窗口时";
            // 
            // rdbHide
            // 
            this.rdbHide.AutoSize = true;
            this.rdbHide.Location = new System.Drawing.Point(15, 20);
            this.rdbHide.Name = "rdbHide";
            this.rdbHide.TabIndex = 0;
            this.rdbHide.Text = "隐藏到系统托盘";
            // 
            // rdbExit
            // 
            this.rdbExit.AutoSize = true;
            this.rdbExit.Location = new System.Drawing.Point(180, 20);
            this.rdbExit.Name = "rdbExit";
            this.rdbExit.TabIndex = 1;
            this.rdbExit.Text = "退出程序";
            // 
            // grpSendKey
            // 
            this.grpSendKey.Controls.Add(this.rdbEnter);
            this.grpSendKey.Controls.Add(this.rdbCtrlEnter);
            this.grpSendKey.Controls.Add(this.rdbCtrlS);
            this.grpSendKey.Location = new System.Drawing.Point(20, 156);
            this.grpSendKey.Name = "grpSendKey";
            this.grpSendKey.Size = new System.Drawing.Size(360, 48);
            this.grpSendKey.TabIndex = 6;
            this.grpSendKey.TabStop = false;
            this.grpSendKey.Text = "发送消息快捷键";
            // 
            // rdbEnter
            // 
            this.rdbEnter.AutoSize = true;
            this.rdbEnter.Location = new System.Drawing.Point(15, 20);
            this.rdbEnter.Name = "rdbEnter";
            this.rdbEnter.TabIndex = 0;
            this.rdbEnter.Text = "Enter";
            // 
            // rdbCtrlEnter
            // 
            this.rdbCtrlEnter.AutoSize = true;
            this.rdbCtrlEnter.Location = new System.Drawing.Point(120, 20);
            this.rdbCtrlEnter.Name = "rdbCtrlEnter";
            this.rdbCtrlEnter.TabIndex = 1;
            this.rdbCtrlEnter.Text = "Ctrl+Enter";
            // 
            // rdbCtrlS
            // 
            this.rdbCtrlS.AutoSize = true;
            this.rdbCtrlS.Location = new System.Drawing.Point(240, 20);
            this.rdbCtrlS.Name = "rdbCtrlS";
            this.rdbCtrlS.TabIndex = 2;
            this.rdbCtrlS.Text = "Ctrl+S";
            // 
            // lblSkin
            // 
            this.lblSkin.AutoSize = true;
            this.lblSkin.Location = new System.Drawing.Point(20, 218);
            this.lblSkin.Name = "lblSkin";
            this.lblSkin.TabIndex = 7;
            this.lblSkin.Text = "皮肤：";
            // 
            // cboSkin
            // 
            this.cboSkin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSkin.Location = new System.Drawing.Point(70, 214);
            this.cboSkin.Name = "cboSkin";
            this.cboSkin.Size = new System.Drawing.Size(150, 20);
            this.cboSkin.TabIndex = 8;
            // 
            // tabBackup
            // 
            this.tabBackup.Controls.Add(this.lblBackup);
            this.tabBackup.Controls.Add(this.txtBackupPath);
            this.tabBackup.Controls.Add(this.btnBackup);
            this.tabBackup.Location = new System.Drawing.Point(4, 22);
            this.tabBackup.Name = "tabBackup";
            this.tabBackup.Size = new System.Drawing.Size(400, 254);
            this.tabBackup.TabIndex = 1;
            this.tabBackup.Text = "数据备份";
            this.tabBackup.UseVisualStyleBackColor = true;
            // 
            // lblBackup
            // 
            this.lblBackup.AutoSize = true;
            this.lblBackup.Location = new System.Drawing.Point(20, 25);
            this.lblBackup.Name = "lblBackup";
            this.lblBackup.TabIndex = 0;
            this.lblBackup.Text = "将通讯录数据库备份到：";
            // 
            // txtBackupPath
            // 
            this.txtBackupPath.Location = new System.Drawing.Point(20, 50);
            this.txtBackupPath.Name = "txtBackupPath";
            this.txtBackupPath.ReadOnly = true;
            this.txtBackupPath.Size = new System.Drawing.Size(260, 21);
            this.txtBackupPath.TabIndex = 1;
            // 
            // btnBackup
            // 
            this.btnBackup.Location = new System.Drawing.Point(290, 49);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(90, 23);
            this.btnBackup.TabIndex = 2;
            this.btnBackup.Text = "备份...";
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // tabPassword
            // 
            this.tabPassword.Controls.Add(this.lblOldPwd);
            this.tabPassword.Controls.Add(this.lblNewPwd);
            this.tabPassword.Controls.Add(this.lblConfirmPwd);
            this.tabPassword.Controls.Add(this.txtOldPwd);
            this.tabPassword.Controls.Add(this.txtNewPwd);
            this.tabPassword.Controls.Add(this.txtConfirmPwd);
            this.tabPassword.Controls.Add(this.btnUpdatePwd);
            this.tabPassword.Location = new System.Drawing.Point(4, 22);
            this.tabPassword.Name = "tabPassword";
            this.tabPassword.Size = new System.Drawing.Size(400, 254);
            this.tabPassword.TabIndex = 2;
            this.tabPassword.Text = "修改密码";
            this.tabPassword.UseVisualStyleBackColor = true;
            // 
            // lblOldPwd
            // 
            this.lblOldPwd.AutoSize = true;
            this.lblOldPwd.Location = new System.Drawing.Point(20, 33);
            this.lblOldPwd.Name = "lblOldPwd";
            this.lblOldPwd.TabIndex = 0;
            this.lblOldPwd.Text = "原密码：";
            // 
            // lblNewPwd
            // 
            this.lblNewPwd.AutoSize = true;
            this.lblNewPwd.Location = new System.Drawing.Point(20, 68);
            this.lblNewPwd.Name = "lblNewPwd";
            this.lblNewPwd.TabIndex = 2;
            this.lblNewPwd.Text = "新密码：";
            // 
            // lblConfirmPwd
            // 
            this.lblConfirmPwd.AutoSize = true;
            this.lblConfirmPwd.Location = new System.Drawing.Point(20, 103);
            this.lblConfirmPwd.Name = "lblConfirmPwd";
            this.lblConfirmPwd.TabIndex = 4;
            this.lblConfirmPwd.Text = "确认新密码：";
            // 
            // txtOldPwd
            // 
            this.txtOldPwd.Location = new System.Drawing.Point(110, 30);
            this.txtOldPwd.Name = "txtOldPwd";
            this.txtOldPwd.PasswordChar = '*';
            this.txtOldPwd.Size = new System.Drawing.Size(200, 21);
            this.txtOldPwd.TabIndex = 1;
            // 
            // txtNewPwd
            // 
            this.txtNewPwd.Location = new System.Drawing.Point(110, 65);
            this.txtNewPwd.Name = "txtNewPwd";
            this.txtNewPwd.PasswordChar = '*';
            this.txtNewPwd.Size = new System.Drawing.Size(200, 21);
            this.txtNewPwd.TabIndex = 3;
            // 
            // txtConfirmPwd
            // 
            this.txtConfirmPwd.Location = new System.Drawing.Point(110, 100);
            this.txtConfirmPwd.Name = "txtConfirmPwd";
            this.txtConfirmPwd.PasswordChar = '*';
            this.txtConfirmPwd.Size = new System.Drawing.Size(200, 21);
            this.txtConfirmPwd.TabIndex = 5;
            // 
            // btnUpdatePwd
            // 
            this.btnUpdatePwd.Location = new System.Drawing.Point(110, 140);
            this.btnUpdatePwd.Name = "btnUpdatePwd";
            this.btnUpdatePwd.Size = new System.Drawing.Size(90, 23);
            this.btnUpdatePwd.TabIndex = 6;
            this.btnUpdatePwd.Text = "修改密码";
            this.btnUpdatePwd.UseVisualStyleBackColor = true;
            this.btnUpdatePwd.Click += new System.EventHandler(this.btnUpdatePwd_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(250, 294);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(335, 294);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // sfdBackup
            // 
            this.sfdBackup.Filter = "Access数据库(*.mdb)|*.mdb";
            this.sfdBackup.Title = "数据备份";
            // 
            // frmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 326);
            this.Controls.Add(this.tabConfig);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统设置";
            this.Load += new System.EventHandler(this.frmConfig_Load);
            this.tabConfig.ResumeLayout(false);
            this.tabBasic.ResumeLayout(false);
            this.tabBasic.PerformLayout();
            this.grpClose.ResumeLayout(false);
            this.grpClose.PerformLayout();
            this.grpSendKey.ResumeLayout(false);
            this.grpSendKey.PerformLayout();
            this.tabBackup.ResumeLayout(false);
            this.tabBackup.PerformLayout();
            this.tabPassword.ResumeLayout(false);
            this.tabPassword.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabConfig;
        private System.Windows.Forms.TabPage tabBasic;
        private System.Windows.Forms.CheckBox chkAutoStart;
        private System.Windows.Forms.CheckBox chkAutoLogin;
        private System.Windows.Forms.CheckBox chkIsTop;
        private System.Windows.Forms.CheckBox chkOpenHome;
        private System.Windows.Forms.CheckBox chkSendMe;
        private System.Windows.Forms.GroupBox grpClose;
        private System.Windows.Forms.RadioButton rdbHide;
        private System.Windows.Forms.RadioButton rdbExit;
        private System.Windows.Forms.GroupBox grpSendKey;
        private System.Windows.Forms.RadioButton rdbEnter;
        private System.Windows.Forms.RadioButton rdbCtrlEnter;
        private System.Windows.Forms.RadioButton rdbCtrlS;
        private System.Windows.Forms.Label lblSkin;
        private System.Windows.Forms.ComboBox cboSkin;
        private System.Windows.Forms.TabPage tabBackup;
        private System.Windows.Forms.Label lblBackup;
        private System.Windows.Forms.TextBox txtBackupPath;
        private System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.TabPage tabPassword;
        private System.Windows.Forms.Label lblOldPwd;
        private System.Windows.Forms.Label lblNewPwd;
        private System.Windows.Forms.Label lblConfirmPwd;
        private System.Windows.Forms.TextBox txtOldPwd;
        private System.Windows.Forms.TextBox txtNewPwd;
        private System.Windows.Forms.TextBox txtConfirmPwd;
        private System.Windows.Forms.Button btnUpdatePwd;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.SaveFileDialog sfdBackup;
    }
}
