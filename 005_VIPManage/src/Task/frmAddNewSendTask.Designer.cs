namespace VIP_Manage.Task
{
    partial class frmAddNewSendTask
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblSum = new System.Windows.Forms.Label();
            this.txtStranger = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnSelectContacts = new System.Windows.Forms.Button();
            this.rxtNameAndMobile = new System.Windows.Forms.RichTextBox();
            this.btnSelectTask = new System.Windows.Forms.Button();
            this.txtTask = new System.Windows.Forms.TextBox();
            this.btnEmpty = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.chkName = new System.Windows.Forms.CheckBox();
            this.chkNameAndSex = new System.Windows.Forms.CheckBox();
            this.chkCSNameAndUName = new System.Windows.Forms.CheckBox();
            this.rxtMessage = new System.Windows.Forms.RichTextBox();
            this.chkUNameAndCSName = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnbtnPreview = new System.Windows.Forms.Button();
            this.btnfrmRecommendedSMS = new System.Windows.Forms.Button();
            this.cbbSetDate = new System.Windows.Forms.ComboBox();
            this.lblStranger = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "联系人";
            // 
            // lblSum
            // 
            this.lblSum.AutoSize = true;
            this.lblSum.BackColor = System.Drawing.Color.Transparent;
            this.lblSum.Location = new System.Drawing.Point(49, 9);
            this.lblSum.Name = "lblSum";
            this.lblSum.Size = new System.Drawing.Size(23, 12);
            this.lblSum.TabIndex = 1;
            this.lblSum.Text = "(1)";
            // 
            // txtStranger
            // 
            this.txtStranger.Location = new System.Drawing.Point(4, 24);
            this.txtStranger.MaxLength = 12;
            this.txtStranger.Name = "txtStranger";
            this.txtStranger.Size = new System.Drawing.Size(138, 21);
            this.txtStranger.TabIndex = 2;
            this.txtStranger.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStranger_KeyDown);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(145, 22);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(50, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnSelectContacts
            // 
            this.btnSelectContacts.Location = new System.Drawing.Point(198, 22);
            this.btnSelectContacts.Name = "btnSelectContacts";
            this.btnSelectContacts.Size = new System.Drawing.Size(90, 23);
            this.btnSelectContacts.TabIndex = 4;
            this.btnSelectContacts.Text = "从通讯录选择";
            this.btnSelectContacts.UseVisualStyleBackColor = true;
            this.btnSelectContacts.Click += new System.EventHandler(this.btnSelectContacts_Click_1);
            // 
            // rxtNameAndMobile
            // 
            this.rxtNameAndMobile.BackColor = System.Drawing.Color.White;
            this.rxtNameAndMobile.Location = new System.Drawing.Point(4, 51);
            this.rxtNameAndMobile.Name = "rxtNameAndMobile";
            this.rxtNameAndMobile.ReadOnly = true;
            this.rxtNameAndMobile.Size = new System.Drawing.Size(282, 84);
            this.rxtNameAndMobile.TabIndex = 5;
            this.rxtNameAndMobile.Text = "";
            // 
            // btnSelectTask
            // 
            this.btnSelectTask.Location = new System.Drawing.Point(4, 140);
            this.btnSelectTask.Name = "btnSelectTask";
            this.btnSelectTask.Size = new System.Drawing.Size(62, 23);
            this.btnSelectTask.TabIndex = 6;
            this.btnSelectTask.Text = "任务勾选";
            this.btnSelectTask.UseVisualStyleBackColor = true;
            this.btnSelectTask.Click += new System.EventHandler(this.btnSelectTask_Click);
            // 
            // txtTask
            // 
            this.txtTask.Location = new System.Drawing.Point(68, 140);
            this.txtTask.Name = "txtTask";
            this.txtTask.ReadOnly = true;
            this.txtTask.Size = new System.Drawing.Size(220, 21);
            this.txtTask.TabIndex = 7;
            // 
            // btnEmpty
            // 
            this.btnEmpty.Location = new System.Drawing.Point(4, 162);
            this.btnEmpty.Name = "btnEmpty";
            this.btnEmpty.Size = new System.Drawing.Size(62, 23);
            this.btnEmpty.TabIndex = 9;
            this.btnEmpty.Text = "发送定时";
            this.btnEmpty.UseVisualStyleBackColor = true;
            this.btnEmpty.Click += new System.EventHandler(this.btnEmpty_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(8, 188);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "短信";
            // 
            // chkName
            // 
            this.chkName.AutoSize = true;
            this.chkName.Location = new System.Drawing.Point(10, 203);
            this.chkName.Name = "chkName";
            this.chkName.Size = new System.Drawing.Size(90, 16);
            this.chkName.TabIndex = 11;
            this.chkName.Text = "$Name你好，";
            this.chkName.UseVisualStyleBackColor = true;
            this.chkName.CheckedChanged += new System.EventHandler(this.chkName_CheckedChanged);
            // 
            // chkNameAndSex
            // 
            this.chkNameAndSex.AutoSize = true;
            this.chkNameAndSex.Location = new System.Drawing.Point(130, 203);
            this.chkNameAndSex.Name = "chkNameAndSex";
            this.chkNameAndSex.Size = new System.Drawing.Size(114, 16);
            this.chkNameAndSex.TabIndex = 12;
            this.chkNameAndSex.Text = "$Name$Sex你好，";
            this.chkNameAndSex.UseVisualStyleBackColor = true;
            this.chkNameAndSex.CheckedChanged += new System.EventHandler(this.chkNameAndSex_CheckedChanged);
            // 
            // chkCSNameAndUName
            // 
            this.chkCSNameAndUName.AutoSize = true;
            this.chkCSNameAndUName.Location = new System.Drawing.Point(10, 225);
            this.chkCSNameAndUName.Name = "chkCSNameAndUName";
            this.chkCSNameAndUName.Size = new System.Drawing.Size(138, 16);
            this.chkCSNameAndUName.TabIndex = 13;
            this.chkCSNameAndUName.Text = "我是$CSName的$UName";
            this.chkCSNameAndUName.UseVisualStyleBackColor = true;
            // 
            // rxtMessage
            // 
            this.rxtMessage.Location = new System.Drawing.Point(3, 245);
            this.rxtMessage.Name = "rxtMessage";
            this.rxtMessage.Size = new System.Drawing.Size(285, 80);
            this.rxtMessage.TabIndex = 14;
            this.rxtMessage.Text = "";
            // 
            // chkUNameAndCSName
            // 
            this.chkUNameAndCSName.AutoSize = true;
            this.chkUNameAndCSName.Checked = true;
            this.chkUNameAndCSName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUNameAndCSName.Enabled = false;
            this.chkUNameAndCSName.Location = new System.Drawing.Point(10, 331);
            this.chkUNameAndCSName.Name = "chkUNameAndCSName";
            this.chkUNameAndCSName.Size = new System.Drawing.Size(162, 16);
            this.chkUNameAndCSName.TabIndex = 15;
            this.chkUNameAndCSName.Text = "签名：$UName【$CSName】";
            this.chkUNameAndCSName.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 357);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "期间";
            // 
            // dtpBegin
            // 
            this.dtpBegin.CustomFormat = "yyyy-MM-dd";
            this.dtpBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegin.Location = new System.Drawing.Point(43, 353);
            this.dtpBegin.Name = "dtpBegin";
            this.dtpBegin.Size = new System.Drawing.Size(119, 21);
            this.dtpBegin.TabIndex = 17;
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(168, 353);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(118, 21);
            this.dtpEnd.TabIndex = 18;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(213, 387);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 19;
            this.btnOK.Text = "完成";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnbtnPreview
            // 
            this.btnbtnPreview.Location = new System.Drawing.Point(137, 387);
            this.btnbtnPreview.Name = "btnbtnPreview";
            this.btnbtnPreview.Size = new System.Drawing.Size(75, 23);
            this.btnbtnPreview.TabIndex = 20;
            this.btnbtnPreview.Text = "预览";
            this.btnbtnPreview.UseVisualStyleBackColor = true;
            this.btnbtnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnfrmRecommendedSMS
            // 
            this.btnfrmRecommendedSMS.Location = new System.Drawing.Point(61, 387);
            this.btnfrmRecommendedSMS.Name = "btnfrmRecommendedSMS";
            this.btnfrmRecommendedSMS.Size = new System.Drawing.Size(75, 23);
            this.btnfrmRecommendedSMS.TabIndex = 21;
            this.btnfrmRecommendedSMS.Text = "推荐短信";
            this.btnfrmRecommendedSMS.UseVisualStyleBackColor = true;
            this.btnfrmRecommendedSMS.Click += new System.EventHandler(this.btnfrmRecommendedSMS_Click);
            // 
            // cbbSetDate
            // 
            this.cbbSetDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSetDate.FormattingEnabled = true;
            this.cbbSetDate.Items.AddRange(new object[] {
            "",
            "提前一天发送",
            "提前三天发送",
            "提前一周发送"});
            this.cbbSetDate.Location = new System.Drawing.Point(68, 163);
            this.cbbSetDate.Name = "cbbSetDate";
            this.cbbSetDate.Size = new System.Drawing.Size(220, 20);
            this.cbbSetDate.TabIndex = 22;
            // 
            // lblStranger
            // 
            this.lblStranger.AutoSize = true;
            this.lblStranger.BackColor = System.Drawing.Color.Transparent;
            this.lblStranger.ForeColor = System.Drawing.Color.Red;
            this.lblStranger.Location = new System.Drawing.Point(84, 7);
            this.lblStranger.Name = "lblStranger";
            this.lblStranger.Size = new System.Drawing.Size(113, 12);
            this.lblStranger.TabIndex = 88;
            this.lblStranger.Text = "(请正确输入手机号)";
            this.lblStranger.Visible = false;
            // 
            // frmAddNewSendTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 416);
            this.Controls.Add(this.lblStranger);
            this.Controls.Add(this.cbbSetDate);
            this.Controls.Add(this.btnfrmRecommendedSMS);
            this.Controls.Add(this.btnbtnPreview);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.dtpBegin);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkUNameAndCSName);
            this.Controls.Add(this.rxtMessage);
            this.Controls.Add(this.chkCSNameAndUName);
            this.Controls.Add(this.chkNameAndSex);
            this.Controls.Add(this.chkName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnEmpty);
            this.Controls.Add(this.txtTask);
            this.Controls.Add(this.btnSelectTask);
            this.Controls.Add(this.rxtNameAndMobile);
            this.Controls.Add(this.btnSelectContacts);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtStranger);
            this.Controls.Add(this.lblSum);
            this.Controls.Add(this.label1);
            this.Name = "frmAddNewSendTask";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建发送任务";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSendMessage_FormClosing);
            this.Load += new System.EventHandler(this.frmAddNewSendTask_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblSum;
        private System.Windows.Forms.TextBox txtStranger;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnSelectContacts;
        private System.Windows.Forms.RichTextBox rxtNameAndMobile;
        private System.Windows.Forms.Button btnSelectTask;
        private System.Windows.Forms.TextBox txtTask;
        private System.Windows.Forms.Button btnEmpty;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkName;
        private System.Windows.Forms.CheckBox chkNameAndSex;
        private System.Windows.Forms.CheckBox chkCSNameAndUName;
        private System.Windows.Forms.RichTextBox rxtMessage;
        private System.Windows.Forms.CheckBox chkUNameAndCSName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpBegin;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnbtnPreview;
        private System.Windows.Forms.Button btnfrmRecommendedSMS;
        private System.Windows.Forms.ComboBox cbbSetDate;
        private System.Windows.Forms.Label lblStranger;
    }
}
