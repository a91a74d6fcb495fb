namespace VIP_Manage
{
    partial class frmContactInfoMin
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.name = new System.Windows.Forms.Label();
            this.phone = new System.Windows.Forms.Label();
            this.nikeName = new System.Windows.Forms.Label();
            this.birthday = new System.Windows.Forms.Label();
            this.sex = new System.Windows.Forms.Label();
            this.Email = new System.Windows.Forms.Label();
            this.group = new System.Windows.Forms.Label();
            this.Position = new System.Windows.Forms.Label();
            this.Address = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(4, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "基本信息";
            // 
            // name
            // 
            this.name.Location = new System.Drawing.Point(18, 32);
            this.name.Name = "name";
            this.name.Size = new System.Drawing.Size(110, 12);
            this.name.TabIndex = 1;
            this.name.Text = "姓名：";
            // 
            // phone
            // 
            this.phone.Location = new System.Drawing.Point(132, 32);
            this.phone.Name = "phone";
            this.phone.Size = new System.Drawing.Size(124, 12);
            this.phone.TabIndex = 2;
            this.phone.Text = "手机：";
            // 
            // nikeName
            // 
            this.nikeName.Location = new System.Drawing.Point(18, 55);
            this.nikeName.Name = "nikeName";
            this.nikeName.Size = new System.Drawing.Size(110, 12);
            this.nikeName.TabIndex = 3;
            this.nikeName.Text = "昵称：";
            // 
            // birthday
            // 
            this.birthday.Location = new System.Drawing.Point(132, 55);
            this.birthday.Name = "birthday";
            this.birthday.Size = new System.Drawing.Size(125, 12);
            this.birthday.TabIndex = 4;
            this.birthday.Text = "生日：";
            // 
            // sex
            // 
            this.sex.Location = new System.Drawing.Point(18, 76);
            this.sex.Name = "sex";
            this.sex.Size = new System.Drawing.Size(111, 12);
            this.sex.TabIndex = 5;
            this.sex.Text = "性别：";
            // 
            // Email
            // 
            this.Email.Location = new System.Drawing.Point(132, 93);
            this.Email.Name = "Email";
            this.Email.Size = new System.Drawing.Size(128, 31);
            this.Email.TabIndex = 6;
            this.Email.Text = "邮件：";
            // 
            // group
            // 
            this.group.Location = new System.Drawing.Point(18, 99);
            this.group.Name = "group";
            this.group.Size = new System.Drawing.Size(100, 12);
            this.group.TabIndex = 7;
            this.group.Text = "分组：";
            // 
            // Position
            // 
            this.Position.Location = new System.Drawing.Point(131, 76);
            this.Position.Name = "Position";
            this.Position.Size = new System.Drawing.Size(122, 12);
            this.Position.TabIndex = 8;
            this.Position.Text = "职务：";
            // 
            // Address
            // 
            this.Address.Location = new System.Drawing.Point(18, 124);
            this.Address.Name = "Address";
            this.Address.Size = new System.Drawing.Size(235, 13);
            this.Address.TabIndex = 9;
            this.Address.Text = "地址：";
            // 
            // frmContactInfoMin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(272, 146);
            this.Controls.Add(this.Address);
            this.Controls.Add(this.Position);
            this.Controls.Add(this.group);
            this.Controls.Add(this.Email);
            this.Controls.Add(this.sex);
            this.Controls.Add(this.birthday);
            this.Controls.Add(this.nikeName);
            this.Controls.Add(this.phone);
            this.Controls.Add(this.name);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmContactInfoMin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmContactInfoMin";
            this.Load += new System.EventHandler(this.frmContactInfoMin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label name;
        private System.Windows.Forms.Label phone;
        private System.Windows.Forms.Label nikeName;
        private System.Windows.Forms.Label birthday;
        private System.Windows.Forms.Label sex;
        private System.Windows.Forms.Label Email;
        private System.Windows.Forms.Label group;
        private System.Windows.Forms.Label Position;
        private System.Windows.Forms.Label Address;
    }
}
