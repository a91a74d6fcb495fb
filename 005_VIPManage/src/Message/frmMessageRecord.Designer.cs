namespace VIP_Manage.Message
{
    partial class frmMessageRecord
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTalkwith = new System.Windows.Forms.Label();
            this.rxtContent = new System.Windows.Forms.RichTextBox();
            this.txtDialogue = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.lblAlways = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCompay = new System.Windows.Forms.Label();
            this.lblSignature = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.palSignature = new System.Windows.Forms.Panel();
            this.palConfig = new System.Windows.Forms.Panel();
            this.rad_CS = new System.Windows.Forms.RadioButton();
            this.rdbCEnter = new System.Windows.Forms.RadioButton();
            this.rdbEnter = new System.Windows.Forms.RadioButton();
            this.palSignature.SuspendLayout();
            this.palConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTalkwith
            // 
            this.lblTalkwith.AutoSize = true;
            this.lblTalkwith.Location = new System.Drawing.Point(5, 7);
            this.lblTalkwith.Name = "lblTalkwith";
            this.lblTalkwith.Size = new System.Drawing.Size(125, 12);
            this.lblTalkwith.TabIndex = 0;
            this.lblTalkwith.Text = "与$CT_Name短信聊天中";
            // 
            // rxtContent
            // 
            this.rxtContent.BackColor = System.Drawing.Color.White;
            this.rxtContent.Location = new System.Drawing.Point(5, 25);
            this.rxtContent.Name = "rxtContent";
            this.rxtContent.ReadOnly = true;
            this.rxtContent.Size = new System.Drawing.Size(537, 318);
            this.rxtContent.TabIndex = 1;
            this.rxtContent.Text = "";
            this.rxtContent.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rxtContent_LinkClicked);
            this.rxtContent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rxtContent_KeyDown);
            this.rxtContent.Click += new System.EventHandler(this.rxtContent_Click);
            // 
            // txtDialogue
            // 
            this.txtDialogue.Location = new System.Drawing.Point(5, 368);
            this.txtDialogue.Multiline = true;
            this.txtDialogue.Name = "txtDialogue";
            this.txtDialogue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDialogue.Size = new System.Drawing.Size(537, 62);
            this.txtDialogue.TabIndex = 2;
            this.txtDialogue.Click += new System.EventHandler(this.txtDialogue_Click);
            this.txtDialogue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDialogue_KeyUp);
            this.txtDialogue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDialogue_KeyDown);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(385, 455);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(69, 20);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(456, 455);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(69, 20);
            this.btnSend.TabIndex = 4;
            this.btnSend.Text = "发送(&S)";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // lblAlways
            // 
            this.lblAlways.AutoSize = true;
            this.lblAlways.Location = new System.Drawing.Point(3, 350);
            this.lblAlways.Name = "lblAlways";
            this.lblAlways.Size = new System.Drawing.Size(113, 12);
            this.lblAlways.TabIndex = 5;
            this.lblAlways.Text = "请输入短信发送内容";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Location = new System.Drawing.Point(399, 5);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 12);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "$name";
            // 
            // lblCompay
            // 
            this.lblCompay.AutoSize = true;
            this.lblCompay.BackColor = System.Drawing.Color.Transparent;
            this.lblCompay.Location = new System.Drawing.Point(444, 5);
            this.lblCompay.Name = "lblCompay";
            this.lblCompay.Size = new System.Drawing.Size(95, 12);
            this.lblCompay.TabIndex = 1;
            this.lblCompay.Text = "【$simplename】";
            // 
            // lblSignature
            // 
            this.lblSignature.AutoSize = true;
            this.lblSignature.BackColor = System.Drawing.Color.Transparent;
            this.lblSignature.Location = new System.Drawing.Point(352, 5);
            this.lblSignature.Name = "lblSignature";
            this.lblSignature.Size = new System.Drawing.Size(41, 12);
            this.lblSignature.TabIndex = 0;
            this.lblSignature.Text = "签名：";
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(522, 455);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(19, 20);
            this.btnSet.TabIndex = 6;
            this.btnSet.Text = "▼";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // palSignature
            // 
            this.palSignature.Controls.Add(this.lblName);
            this.palSignature.Controls.Add(this.lblSignature);
            this.palSignature.Controls.Add(this.lblCompay);
            this.palSignature.Location = new System.Drawing.Point(5, 430);
            this.palSignature.Name = "palSignature";
            this.palSignature.Size = new System.Drawing.Size(537, 23);
            this.palSignature.TabIndex = 8;
            this.palSignature.Click += new System.EventHandler(this.palSignature_Click);
            // 
            // palConfig
            // 
            this.palConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.palConfig.Controls.Add(this.rad_CS);
            this.palConfig.Controls.Add(this.rdbCEnter);
            this.palConfig.Controls.Add(this.rdbEnter);
            this.palConfig.Location = new System.Drawing.Point(32, 44);
            this.palConfig.Name = "palConfig";
            this.palConfig.Size = new System.Drawing.Size(185, 94);
            this.palConfig.TabIndex = 9;
            this.palConfig.Visible = false;
            // 
            // rad_CS
            // 
            this.rad_CS.AutoSize = true;
            this.rad_CS.Location = new System.Drawing.Point(19, 57);
            this.rad_CS.Name = "rad_CS";
            this.rad_CS.Size = new System.Drawing.Size(131, 16);
            this.rad_CS.TabIndex = 2;
            this.rad_CS.Text = "按Ctrl+S键发送短信";
            this.rad_CS.UseVisualStyleBackColor = true;
            this.rad_CS.Click += new System.EventHandler(this.rad_CS_Click);
            // 
            // rdbCEnter
            // 
            this.rdbCEnter.AutoSize = true;
            this.rdbCEnter.Location = new System.Drawing.Point(19, 35);
            this.rdbCEnter.Name = "rdbCEnter";
            this.rdbCEnter.Size = new System.Drawing.Size(155, 16);
            this.rdbCEnter.TabIndex = 1;
            this.rdbCEnter.Text = "按Ctrl+Enter键发送短信";
            this.rdbCEnter.UseVisualStyleBackColor = true;
            this.rdbCEnter.Click += new System.EventHandler(this.rdbCEnter_Click);
            // 
            // rdbEnter
            // 
            this.rdbEnter.AutoSize = true;
            this.rdbEnter.Checked = true;
            this.rdbEnter.Location = new System.Drawing.Point(19, 13);
            this.rdbEnter.Name = "rdbEnter";
            this.rdbEnter.Size = new System.Drawing.Size(125, 16);
            this.rdbEnter.TabIndex = 0;
            this.rdbEnter.TabStop = true;
            this.rdbEnter.Text = "按Enter键发送短信";
            this.rdbEnter.UseVisualStyleBackColor = true;
            this.rdbEnter.Click += new System.EventHandler(this.rdbEnter_Click);
            // 
            // frmMessageRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 502);
            this.Controls.Add(this.palConfig);
            this.Controls.Add(this.palSignature);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.lblAlways);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtDialogue);
            this.Controls.Add(this.rxtContent);
            this.Controls.Add(this.lblTalkwith);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(556, 536);
            this.MinimumSize = new System.Drawing.Size(556, 536);
            this.Name = "frmMessageRecord";
            this.Click += new System.EventHandler(this.frmMessageRecord_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMessageRecord_FormClosing);
            this.Load += new System.EventHandler(this.frmMessageRecord_Load);
            this.palSignature.ResumeLayout(false);
            this.palSignature.PerformLayout();
            this.palConfig.ResumeLayout(false);
            this.palConfig.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTalkwith;
        private System.Windows.Forms.RichTextBox rxtContent;
        private System.Windows.Forms.TextBox txtDialogue;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Label lblAlways;
        private System.Windows.Forms.Label lblSignature;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCompay;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel palSignature;
        private System.Windows.Forms.Panel palConfig;
        private System.Windows.Forms.RadioButton rdbCEnter;
        private System.Windows.Forms.RadioButton rdbEnter;
        private System.Windows.Forms.RadioButton rad_CS;
    }
}
