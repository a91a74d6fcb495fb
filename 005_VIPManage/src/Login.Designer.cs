namespace VIP_Manage
{
    partial class Login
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.btn_Login = new System.Windows.Forms.Button();
            this.txt_pwd = new System.Windows.Forms.TextBox();
            this.ckb_auto = new System.Windows.Forms.CheckBox();
            this.ckb_rember = new System.Windows.Forms.CheckBox();
            this.img_code = new System.Windows.Forms.PictureBox();
            this.img_pwd = new System.Windows.Forms.PictureBox();
            this.lbl_code = new System.Windows.Forms.Label();
            this.lbl_pwd = new System.Windows.Forms.Label();
            this.lblReg = new System.Windows.Forms.Label();
            this.lblFindPwd = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_code = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.img_code)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_pwd)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Login
            // 
            this.btn_Login.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Login.Location = new System.Drawing.Point(262, 304);
            this.btn_Login.Name = "btn_Login";
            this.btn_Login.Size = new System.Drawing.Size(75, 23);
            this.btn_Login.TabIndex = 5;
            this.btn_Login.Text = "登录";
            this.btn_Login.UseVisualStyleBackColor = true;
            this.btn_Login.Click += new System.EventHandler(this.btn_Login_Click);
            // 
            // txt_pwd
            // 
            this.txt_pwd.Location = new System.Drawing.Point(234, 216);
            this.txt_pwd.Name = "txt_pwd";
            this.txt_pwd.PasswordChar = '*';
            this.txt_pwd.Size = new System.Drawing.Size(138, 21);
            this.txt_pwd.TabIndex = 2;
            this.txt_pwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_pwd_KeyDown);
            // 
            // ckb_auto
            // 
            this.ckb_auto.AutoSize = true;
            this.ckb_auto.BackColor = System.Drawing.Color.Transparent;
            this.ckb_auto.Location = new System.Drawing.Point(327, 271);
            this.ckb_auto.Name = "ckb_auto";
            this.ckb_auto.Size = new System.Drawing.Size(72, 16);
            this.ckb_auto.TabIndex = 4;
            this.ckb_auto.Text = "自动登录";
            this.ckb_auto.UseVisualStyleBackColor = false;
            this.ckb_auto.CheckedChanged += new System.EventHandler(this.ckb_auto_CheckedChanged);
            // 
            // ckb_rember
            // 
            this.ckb_rember.AutoSize = true;
            this.ckb_rember.BackColor = System.Drawing.Color.Transparent;
            this.ckb_rember.Location = new System.Drawing.Point(202, 270);
            this.ckb_rember.Name = "ckb_rember";
            this.ckb_rember.Size = new System.Drawing.Size(72, 16);
            this.ckb_rember.TabIndex = 3;
            this.ckb_rember.Text = "记住密码";
            this.ckb_rember.UseVisualStyleBackColor = false;
            // 
            // img_code
            // 
            this.img_code.BackColor = System.Drawing.Color.Transparent;
            this.img_code.Image = ((System.Drawing.Image)(resources.GetObject("img_code.Image")));
            this.img_code.Location = new System.Drawing.Point(161, 155);
            this.img_code.Name = "img_code";
            this.img_code.Size = new System.Drawing.Size(15, 16);
            this.img_code.TabIndex = 5;
            this.img_code.TabStop = false;
            // 
            // img_pwd
            // 
            this.img_pwd.BackColor = System.Drawing.Color.Transparent;
            this.img_pwd.Image = ((System.Drawing.Image)(resources.GetObject("img_pwd.Image")));
            this.img_pwd.Location = new System.Drawing.Point(161, 219);
            this.img_pwd.Name = "img_pwd";
            this.img_pwd.Size = new System.Drawing.Size(15, 16);
            this.img_pwd.TabIndex = 6;
            this.img_pwd.TabStop = false;
            // 
            // lbl_code
            // 
            this.lbl_code.AutoSize = true;
            this.lbl_code.BackColor = System.Drawing.Color.Transparent;
            this.lbl_code.Location = new System.Drawing.Point(180, 159);
            this.lbl_code.Name = "lbl_code";
            this.lbl_code.Size = new System.Drawing.Size(53, 12);
            this.lbl_code.TabIndex = 7;
            this.lbl_code.Text = "用户名：";
            // 
            // lbl_pwd
            // 
            this.lbl_pwd.AutoSize = true;
            this.lbl_pwd.BackColor = System.Drawing.Color.Transparent;
            this.lbl_pwd.Location = new System.Drawing.Point(179, 221);
            this.lbl_pwd.Name = "lbl_pwd";
            this.lbl_pwd.Size = new System.Drawing.Size(53, 12);
            this.lbl_pwd.TabIndex = 8;
            this.lbl_pwd.Text = "密  码：";
            // 
            // lblReg
            // 
            this.lblReg.AutoSize = true;
            this.lblReg.BackColor = System.Drawing.Color.Transparent;
            this.lblReg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblReg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblReg.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lblReg.Location = new System.Drawing.Point(392, 161);
            this.lblReg.Name = "lblReg";
            this.lblReg.Size = new System.Drawing.Size(57, 12);
            this.lblReg.TabIndex = 11;
            this.lblReg.Text = "免费激活";
            this.lblReg.Click += new System.EventHandler(this.lblReg_Click);
            // 
            // lblFindPwd
            // 
            this.lblFindPwd.AutoSize = true;
            this.lblFindPwd.BackColor = System.Drawing.Color.Transparent;
            this.lblFindPwd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFindPwd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFindPwd.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lblFindPwd.Location = new System.Drawing.Point(393, 221);
            this.lblFindPwd.Name = "lblFindPwd";
            this.lblFindPwd.Size = new System.Drawing.Size(57, 12);
            this.lblFindPwd.TabIndex = 12;
            this.lblFindPwd.Text = "找回密码";
            this.lblFindPwd.Click += new System.EventHandler(this.lblFindPwd_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(222, 340);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(149, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "金杜科技 软件版本号：1.5";
            // 
            // txt_code
            // 
            this.txt_code.FormattingEnabled = true;
            this.txt_code.Location = new System.Drawing.Point(233, 151);
            this.txt_code.Name = "txt_code";
            this.txt_code.Size = new System.Drawing.Size(138, 20);
            this.txt_code.TabIndex = 1;
            this.txt_code.SelectedIndexChanged += new System.EventHandler(this.txt_code_SelectedIndexChanged);
            this.txt_code.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_code_KeyPress);
            this.txt_code.TextChanged += new System.EventHandler(this.txt_code_TextChanged);
            this.txt_code.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_code_KeyDown);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(139, 119);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(336, 213);
            this.panel1.TabIndex = 14;
            this.panel1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(124, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "数据加载中....";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(82, 76);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(160, 13);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(592, 416);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txt_code);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblFindPwd);
            this.Controls.Add(this.lblReg);
            this.Controls.Add(this.lbl_pwd);
            this.Controls.Add(this.lbl_code);
            this.Controls.Add(this.img_pwd);
            this.Controls.Add(this.img_code);
            this.Controls.Add(this.ckb_rember);
            this.Controls.Add(this.ckb_auto);
            this.Controls.Add(this.txt_pwd);
            this.Controls.Add(this.btn_Login);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(600, 450);
            this.MinimumSize = new System.Drawing.Size(600, 450);
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "人脉通讯录";
            this.Load += new System.EventHandler(this.Login_Load);
            ((System.ComponentModel.ISupportInitialize)(this.img_code)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_pwd)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_Login;
        private System.Windows.Forms.TextBox txt_pwd;
        private System.Windows.Forms.CheckBox ckb_auto;
        private System.Windows.Forms.CheckBox ckb_rember;
        private System.Windows.Forms.PictureBox img_code;
        private System.Windows.Forms.PictureBox img_pwd;
        private System.Windows.Forms.Label lbl_code;
        private System.Windows.Forms.Label lbl_pwd;
        private System.Windows.Forms.Label lblReg;
        private System.Windows.Forms.Label lblFindPwd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox txt_code;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
    }
}
