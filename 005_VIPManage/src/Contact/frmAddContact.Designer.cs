namespace VIP_Manage.Contact
{
    partial class frmAddContact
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
            this.tabContact = new System.Windows.Forms.TabControl();
            this.tabInfo = new System.Windows.Forms.TabPage();
            this.tabNote = new System.Windows.Forms.TabPage();
            this.tabTask = new System.Windows.Forms.TabPage();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblMobile = new System.Windows.Forms.Label();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.lblNickname = new System.Windows.Forms.Label();
            this.txtNickname = new System.Windows.Forms.TextBox();
            this.lblSex = new System.Windows.Forms.Label();
            this.txtSex = new System.Windows.Forms.TextBox();
            this.lblBirthday = new System.Windows.Forms.Label();
            this.txtBirthday = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblPosition = new System.Windows.Forms.Label();
            this.txtPosition = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.dgvNote = new System.Windows.Forms.DataGridView();
            this.colNoteDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNoteContact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNoteMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNoteTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTask = new System.Windows.Forms.DataGridView();
            this.colTaskName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaskContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaskSendDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabContact.SuspendLayout();
            this.tabInfo.SuspendLayout();
            this.tabNote.SuspendLayout();
            this.tabTask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTask)).BeginInit();
            this.SuspendLayout();
            // 
            // tabContact
            // 
            this.tabContact.Controls.Add(this.tabInfo);
            this.tabContact.Controls.Add(this.tabNote);
            this.tabContact.Controls.Add(this.tabTask);
            this.tabContact.Location = new System.Drawing.Point(6, 6);
            this.tabContact.Name = "tabContact";
            this.tabContact.SelectedIndex = 0;
            this.tabContact.Size = new System.Drawing.Size(440, 210);
            this.tabContact.TabIndex = 0;
            // 
            // tabInfo
            // 
            this.tabInfo.Controls.Add(this.lblName);
            this.tabInfo.Controls.Add(this.txtName);
            this.tabInfo.Controls.Add(this.lblMobile);
            this.tabInfo.Controls.Add(this.txtMobile);
            this.tabInfo.Controls.Add(this.lblNickname);
            this.tabInfo.Controls.Add(this.txtNickname);
            this.tabInfo.Controls.Add(this.lblSex);
            this.tabInfo.Controls.Add(this.txtSex);
            this.tabInfo.Controls.Add(this.lblBirthday);
            this.tabInfo.Controls.Add(this.txtBirthday);
            this.tabInfo.Controls.Add(this.lblEmail);
            this.tabInfo.Controls.Add(this.txtEmail);
            this.tabInfo.Controls.Add(this.lblPosition);
            this.tabInfo.Controls.Add(this.txtPosition);
            this.tabInfo.Controls.Add(this.lblAddress);
            this.tabInfo.Controls.Add(this.txtAddress);
            this.tabInfo.Controls.Add(this.lblGroup);
            this.tabInfo.Location = new System.Drawing.Point(4, 22);
            this.tabInfo.Name = "tabInfo";
            this.tabInfo.Size = new System.Drawing.Size(432, 184);
            this.tabInfo.TabIndex = 0;
            this.tabInfo.Text = "基本信息";
            this.tabInfo.UseVisualStyleBackColor = true;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(10, 22);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(41, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "姓名：";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(55, 18);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(150, 21);
            this.txtName.TabIndex = 1;
            this.txtName.Tag = "CT_Name";
            // 
            // lblMobile
            // 
            this.lblMobile.AutoSize = true;
            this.lblMobile.Location = new System.Drawing.Point(225, 22);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new System.Drawing.Size(41, 12);
            this.lblMobile.TabIndex = 2;
            this.lblMobile.Text = "手机：";
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(270, 18);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(150, 21);
            this.txtMobile.TabIndex = 3;
            this.txtMobile.Tag = "CT_Moblie1";
            // 
            // lblNickname
            // 
            this.lblNickname.AutoSize = true;
            this.lblNickname.Location = new System.Drawing.Point(10, 54);
            this.lblNickname.Name = "lblNickname";
            this.lblNickname.Size = new System.Drawing.Size(41, 12);
            this.lblNickname.TabIndex = 4;
            this.lblNickname.Text = "昵称：";
            // 
            // txtNickname
            // 
            this.txtNickname.Location = new System.Drawing.Point(55, 50);
            this.txtNickname.Name = "txtNickname";
            this.txtNickname.Size = new System.Drawing.Size(150, 21);
            this.txtNickname.TabIndex = 5;
            this.txtNickname.Tag = "CT_Nickname";
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.Location = new System.Drawing.Point(225, 54);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(41, 12);
            this.lblSex.TabIndex = 6;
            this.lblSex.Text = "性别：";
            // 
            // txtSex
            // 
            this.txtSex.Location = new System.Drawing.Point(270, 50);
            this.txtSex.Name = "txtSex";
            this.txtSex.Size = new System.Drawing.Size(150, 21);
            this.txtSex.TabIndex = 7;
            this.txtSex.Tag = "CT_Sex";
            // 
            // lblBirthday
            // 
            this.lblBirthday.AutoSize = true;
            this.lblBirthday.Location = new System.Drawing.Point(10, 86);
            this.lblBirthday.Name = "lblBirthday";
            this.lblBirthday.Size = new System.Drawing.Size(41, 12);
            this.lblBirthday.TabIndex = 8;
            this.lblBirthday.Text = "生日：";
            // 
            // txtBirthday
            // 
            this.txtBirthday.Location = new System.Drawing.Point(55, 82);
            this.txtBirthday.Name = "txtBirthday";
            this.txtBirthday.Size = new System.Drawing.Size(150, 21);
            this.txtBirthday.TabIndex = 9;
            this.txtBirthday.Tag = "CT_Birthday";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(225, 86);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(41, 12);
            this.lblEmail.TabIndex = 10;
            this.lblEmail.Text = "邮件：";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(270, 82);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(150, 21);
            this.txtEmail.TabIndex = 11;
            this.txtEmail.Tag = "CT_Email";
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Location = new System.Drawing.Point(10, 118);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(41, 12);
            this.lblPosition.TabIndex = 12;
            this.lblPosition.Text = "职务：";
            // 
            // txtPosition
            // 
            this.txtPosition.Location = new System.Drawing.Point(55, 114);
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.Size = new System.Drawing.Size(150, 21);
            this.txtPosition.TabIndex = 13;
            this.txtPosition.Tag = "CT_Position";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(225, 118);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(41, 12);
            this.lblAddress.TabIndex = 14;
            this.lblAddress.Text = "地址：";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(270, 114);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(150, 21);
            this.txtAddress.TabIndex = 15;
            this.txtAddress.Tag = "CT_Address";
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(10, 152);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(41, 12);
            this.lblGroup.TabIndex = 16;
            this.lblGroup.Text = "分组：";
            // 
            // tabNote
            // 
            this.tabNote.Controls.Add(this.dgvNote);
            this.tabNote.Location = new System.Drawing.Point(4, 22);
            this.tabNote.Name = "tabNote";
            this.tabNote.Size = new System.Drawing.Size(432, 184);
            this.tabNote.TabIndex = 1;
            this.tabNote.Text = "备忘录";
            this.tabNote.UseVisualStyleBackColor = true;
            // 
            // dgvNote
            // 
            this.dgvNote.BackgroundColor = System.Drawing.Color.White;
            this.dgvNote.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNote.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNoteDate,
            this.colNoteContact,
            this.colNoteMoney,
            this.colNoteTotal});
            this.dgvNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNote.Location = new System.Drawing.Point(0, 0);
            this.dgvNote.Name = "dgvNote";
            this.dgvNote.RowHeadersWidth = 20;
            this.dgvNote.RowTemplate.Height = 23;
            this.dgvNote.Size = new System.Drawing.Size(432, 184);
            this.dgvNote.TabIndex = 0;
            // 
            // colNoteDate
            // 
            this.colNoteDate.DataPropertyName = "NOT_Create_Date";
            this.colNoteDate.HeaderText = "日期";
            this.colNoteDate.Name = "colNoteDate";
            this.colNoteDate.ReadOnly = true;
            this.colNoteDate.Width = 110;
            // 
            // colNoteContact
            // 
            this.colNoteContact.DataPropertyName = "NOT_Contact";
            this.colNoteContact.HeaderText = "内容";
            this.colNoteContact.Name = "colNoteContact";
            this.colNoteContact.Width = 160;
            // 
            // colNoteMoney
            // 
            this.colNoteMoney.DataPropertyName = "NOT_Money";
            this.colNoteMoney.HeaderText = "金额";
            this.colNoteMoney.Name = "colNoteMoney";
            this.colNoteMoney.Width = 60;
            // 
            // colNoteTotal
            // 
            this.colNoteTotal.DataPropertyName = "NOT_Total";
            this.colNoteTotal.HeaderText = "合计";
            this.colNoteTotal.Name = "colNoteTotal";
            this.colNoteTotal.Width = 60;
            // 
            // tabTask
            // 
            this.tabTask.Controls.Add(this.dgvTask);
            this.tabTask.Location = new System.Drawing.Point(4, 22);
            this.tabTask.Name = "tabTask";
            this.tabTask.Size = new System.Drawing.Size(432, 184);
            this.tabTask.TabIndex = 2;
            this.tabTask.Text = "任务";
            this.tabTask.UseVisualStyleBackColor = true;
            // 
            // dgvTask
            // 
            this.dgvTask.AllowUserToAddRows = false;
            this.dgvTask.AllowUserToDeleteRows = false;
            this.dgvTask.BackgroundColor = System.Drawing.Color.White;
            this.dgvTask.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTask.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTaskName,
            this.colTaskContent,
            this.colTaskSendDate});
            this.dgvTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTask.Location = new System.Drawing.Point(0, 0);
            this.dgvTask.Name = "dgvTask";
            this.dgvTask.ReadOnly = true;
            this.dgvTask.RowHeadersWidth = 20;
            this.dgvTask.RowTemplate.Height = 23;
            this.dgvTask.Size = new System.Drawing.Size(432, 184);
            this.dgvTask.TabIndex = 0;
            // 
            // colTaskName
            // 
            this.colTaskName.DataPropertyName = "TAI_Name";
            this.colTaskName.HeaderText = "任务";
            this.colTaskName.Name = "colTaskName";
            this.colTaskName.Width = 90;
            // 
            // colTaskContent
            // 
            this.colTaskContent.DataPropertyName = "TA_Content";
            this.colTaskContent.HeaderText = "内容";
            this.colTaskContent.Name = "colTaskContent";
            this.colTaskContent.Width = 200;
            // 
            // colTaskSendDate
            // 
            this.colTaskSendDate.DataPropertyName = "TA_Send_Date";
            this.colTaskSendDate.HeaderText = "发送时间";
            this.colTaskSendDate.Name = "colTaskSendDate";
            this.colTaskSendDate.Width = 110;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(290, 224);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(371, 224);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmAddContact
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(452, 256);
            this.Controls.Add(this.tabContact);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddContact";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加联系人";
            this.Load += new System.EventHandler(this.frmAddContact_Load);
            this.tabContact.ResumeLayout(false);
            this.tabInfo.ResumeLayout(false);
            this.tabInfo.PerformLayout();
            this.tabNote.ResumeLayout(false);
            this.tabTask.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTask)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabContact;
        private System.Windows.Forms.TabPage tabInfo;
        private System.Windows.Forms.TabPage tabNote;
        private System.Windows.Forms.TabPage tabTask;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.Label lblNickname;
        private System.Windows.Forms.TextBox txtNickname;
        private System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.TextBox txtSex;
        private System.Windows.Forms.Label lblBirthday;
        private System.Windows.Forms.TextBox txtBirthday;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.TextBox txtPosition;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.DataGridView dgvNote;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNoteDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNoteContact;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNoteMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNoteTotal;
        private System.Windows.Forms.DataGridView dgvTask;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaskName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaskContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaskSendDate;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
