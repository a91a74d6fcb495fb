namespace VIP_Manage
{
    partial class frmhome
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblUser = new System.Windows.Forms.Label();
            this.lblPoint = new System.Windows.Forms.Label();
            this.btnContact = new System.Windows.Forms.Button();
            this.btnContactManage = new System.Windows.Forms.Button();
            this.btnMessageManage = new System.Windows.Forms.Button();
            this.btnChat = new System.Windows.Forms.Button();
            this.btnActive = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(12, 12);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(41, 12);
            this.lblUser.TabIndex = 0;
            this.lblUser.Text = "用户：";
            // 
            // lblPoint
            // 
            this.lblPoint.AutoSize = true;
            this.lblPoint.Location = new System.Drawing.Point(12, 32);
            this.lblPoint.Name = "lblPoint";
            this.lblPoint.Size = new System.Drawing.Size(65, 12);
            this.lblPoint.TabIndex = 1;
            this.lblPoint.Text = "剩余点数：";
            // 
            // btnContact
            // 
            this.btnContact.Location = new System.Drawing.Point(14, 56);
            this.btnContact.Name = "btnContact";
            this.btnContact.Size = new System.Drawing.Size(180, 28);
            this.btnContact.TabIndex = 2;
            this.btnContact.Text = "人脉通讯录";
            this.btnContact.Click += new System.EventHandler(this.btnContact_Click);
            // 
            // btnContactManage
            // 
            this.btnContactManage.Location = new System.Drawing.Point(14, 90);
            this.btnContactManage.Name = "btnContactManage";
            this.btnContactManage.Size = new System.Drawing.Size(180, 28);
            this.btnContactManage.TabIndex = 3;
            this.btnContactManage.Tag = "1";
            this.btnContactManage.Text = "人脉档案";
            this.btnContactManage.Click += new System.EventHandler(this.btnManage_Click);
            // 
            // btnMessageManage
            // 
            this.btnMessageManage.Location = new System.Drawing.Point(14, 124);
            this.btnMessageManage.Name = "btnMessageManage";
            this.btnMessageManage.Size = new System.Drawing.Size(180, 28);
            this.btnMessageManage.TabIndex = 4;
            this.btnMessageManage.Tag = "2";
            this.btnMessageManage.Text = "短信管理";
            this.btnMessageManage.Click += new System.EventHandler(this.btnManage_Click);
            // 
            // btnChat
            // 
            this.btnChat.Location = new System.Drawing.Point(14, 158);
            this.btnChat.Name = "btnChat";
            this.btnChat.Size = new System.Drawing.Size(180, 28);
            this.btnChat.TabIndex = 5;
            this.btnChat.Tag = "3";
            this.btnChat.Text = "聊天记录";
            this.btnChat.Click += new System.EventHandler(this.btnManage_Click);
            // 
            // btnActive
            // 
            this.btnActive.Location = new System.Drawing.Point(14, 192);
            this.btnActive.Name = "btnActive";
            this.btnActive.Size = new System.Drawing.Size(180, 28);
            this.btnActive.TabIndex = 6;
            this.btnActive.Tag = "4";
            this.btnActive.Text = "互动短信";
            this.btnActive.Click += new System.EventHandler(this.btnManage_Click);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(14, 226);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(180, 28);
            this.btnSend.TabIndex = 7;
            this.btnSend.Text = "发送短信";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // frmhome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(208, 268);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblPoint);
            this.Controls.Add(this.btnContact);
            this.Controls.Add(this.btnContactManage);
            this.Controls.Add(this.btnMessageManage);
            this.Controls.Add(this.btnChat);
            this.Controls.Add(this.btnActive);
            this.Controls.Add(this.btnSend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmhome";
            this.Text = "人脉通讯录";
            this.Load += new System.EventHandler(this.frmhome_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmhome_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblPoint;
        private System.Windows.Forms.Button btnContact;
        private System.Windows.Forms.Button btnContactManage;
        private System.Windows.Forms.Button btnMessageManage;
        private System.Windows.Forms.Button btnChat;
        private System.Windows.Forms.Button btnActive;
        private System.Windows.Forms.Button btnSend;
    }
}
