namespace VIP_Manage.Active
{
    partial class frmActive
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
            this.lbl_title = new System.Windows.Forms.Label();
            this.lbl_content = new System.Windows.Forms.Label();
            this.txt_title = new System.Windows.Forms.TextBox();
            this.txt_content = new System.Windows.Forms.TextBox();
            this.lbl_replay = new System.Windows.Forms.Label();
            this.lbl_zhufu = new System.Windows.Forms.Label();
            this.txt_show = new System.Windows.Forms.TextBox();
            this.btn_Submit = new System.Windows.Forms.Button();
            this.ckb_title1 = new System.Windows.Forms.CheckBox();
            this.ckb_title2 = new System.Windows.Forms.CheckBox();
            this.ckb_zhufu = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_title1 = new System.Windows.Forms.ComboBox();
            this.cmb_title2 = new System.Windows.Forms.ComboBox();
            this.cmb_zhufu = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lbl_title
            // 
            this.lbl_title.AutoSize = true;
            this.lbl_title.Location = new System.Drawing.Point(0, 16);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(41, 12);
            this.lbl_title.TabIndex = 0;
            this.lbl_title.Text = "标题：";
            // 
            // lbl_content
            // 
            this.lbl_content.AutoSize = true;
            this.lbl_content.Location = new System.Drawing.Point(0, 70);
            this.lbl_content.Name = "lbl_content";
            this.lbl_content.Size = new System.Drawing.Size(41, 12);
            this.lbl_content.TabIndex = 1;
            this.lbl_content.Text = "内容：";
            // 
            // txt_title
            // 
            this.txt_title.Location = new System.Drawing.Point(5, 37);
            this.txt_title.MaxLength = 30;
            this.txt_title.Name = "txt_title";
            this.txt_title.Size = new System.Drawing.Size(702, 21);
            this.txt_title.TabIndex = 2;
            // 
            // txt_content
            // 
            this.txt_content.Location = new System.Drawing.Point(5, 95);
            this.txt_content.MaxLength = 200;
            this.txt_content.Multiline = true;
            this.txt_content.Name = "txt_content";
            this.txt_content.Size = new System.Drawing.Size(702, 171);
            this.txt_content.TabIndex = 3;
            this.txt_content.TextChanged += new System.EventHandler(this.txt_content_TextChanged);
            // 
            // lbl_replay
            // 
            this.lbl_replay.AutoSize = true;
            this.lbl_replay.Location = new System.Drawing.Point(26, 286);
            this.lbl_replay.Name = "lbl_replay";
            this.lbl_replay.Size = new System.Drawing.Size(101, 12);
            this.lbl_replay.TabIndex = 4;
            this.lbl_replay.Text = "请选择回复结尾：";
            // 
            // lbl_zhufu
            // 
            this.lbl_zhufu.AutoSize = true;
            this.lbl_zhufu.Location = new System.Drawing.Point(474, 286);
            this.lbl_zhufu.Name = "lbl_zhufu";
            this.lbl_zhufu.Size = new System.Drawing.Size(101, 12);
            this.lbl_zhufu.TabIndex = 5;
            this.lbl_zhufu.Text = "互动短信祝福语：";
            // 
            // txt_show
            // 
            this.txt_show.Location = new System.Drawing.Point(5, 383);
            this.txt_show.MaxLength = 200;
            this.txt_show.Multiline = true;
            this.txt_show.Name = "txt_show";
            this.txt_show.ReadOnly = true;
            this.txt_show.Size = new System.Drawing.Size(702, 115);
            this.txt_show.TabIndex = 6;
            // 
            // btn_Submit
            // 
            this.btn_Submit.Location = new System.Drawing.Point(637, 507);
            this.btn_Submit.Name = "btn_Submit";
            this.btn_Submit.Size = new System.Drawing.Size(70, 23);
            this.btn_Submit.TabIndex = 7;
            this.btn_Submit.Text = "完成";
            this.btn_Submit.UseVisualStyleBackColor = true;
            this.btn_Submit.Click += new System.EventHandler(this.btn_Submit_Click);
            // 
            // ckb_title1
            // 
            this.ckb_title1.AutoSize = true;
            this.ckb_title1.Checked = true;
            this.ckb_title1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_title1.Enabled = false;
            this.ckb_title1.Location = new System.Drawing.Point(28, 312);
            this.ckb_title1.Name = "ckb_title1";
            this.ckb_title1.Size = new System.Drawing.Size(15, 14);
            this.ckb_title1.TabIndex = 8;
            this.ckb_title1.UseVisualStyleBackColor = true;
            this.ckb_title1.CheckedChanged += new System.EventHandler(this.ckb_title1_CheckedChanged);
            // 
            // ckb_title2
            // 
            this.ckb_title2.AutoSize = true;
            this.ckb_title2.Location = new System.Drawing.Point(250, 312);
            this.ckb_title2.Name = "ckb_title2";
            this.ckb_title2.Size = new System.Drawing.Size(15, 14);
            this.ckb_title2.TabIndex = 10;
            this.ckb_title2.UseVisualStyleBackColor = true;
            this.ckb_title2.CheckedChanged += new System.EventHandler(this.ckb_title2_CheckedChanged);
            // 
            // ckb_zhufu
            // 
            this.ckb_zhufu.AutoSize = true;
            this.ckb_zhufu.Location = new System.Drawing.Point(476, 312);
            this.ckb_zhufu.Name = "ckb_zhufu";
            this.ckb_zhufu.Size = new System.Drawing.Size(15, 14);
            this.ckb_zhufu.TabIndex = 12;
            this.ckb_zhufu.UseVisualStyleBackColor = true;
            this.ckb_zhufu.CheckedChanged += new System.EventHandler(this.ckb_zhufu_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 360);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "预览：";
            // 
            // cmb_title1
            // 
            this.cmb_title1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_title1.FormattingEnabled = true;
            this.cmb_title1.Items.AddRange(new object[] {
            "是否参加",
            "是否感兴趣",
            "是否需要",
            "是否可以",
            "是否同意",
            "租售房源",
            "买房租房",
            "买卖房屋",
            "收到请回复"});
            this.cmb_title1.Location = new System.Drawing.Point(49, 308);
            this.cmb_title1.Name = "cmb_title1";
            this.cmb_title1.Size = new System.Drawing.Size(180, 20);
            this.cmb_title1.TabIndex = 49;
            this.cmb_title1.SelectedIndexChanged += new System.EventHandler(this.cmb_title1_SelectedIndexChanged);
            // 
            // cmb_title2
            // 
            this.cmb_title2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_title2.FormattingEnabled = true;
            this.cmb_title2.Items.AddRange(new object[] {
            "请勿打扰"});
            this.cmb_title2.Location = new System.Drawing.Point(271, 308);
            this.cmb_title2.Name = "cmb_title2";
            this.cmb_title2.Size = new System.Drawing.Size(180, 20);
            this.cmb_title2.TabIndex = 51;
            this.cmb_title2.SelectedIndexChanged += new System.EventHandler(this.cmb_title2_SelectedIndexChanged);
            // 
            // cmb_zhufu
            // 
            this.cmb_zhufu.FormattingEnabled = true;
            this.cmb_zhufu.Items.AddRange(new object[] {
            "祝您每天好心情！",
            "祝您周末愉快！"});
            this.cmb_zhufu.Location = new System.Drawing.Point(497, 308);
            this.cmb_zhufu.MaxLength = 17;
            this.cmb_zhufu.Name = "cmb_zhufu";
            this.cmb_zhufu.Size = new System.Drawing.Size(180, 20);
            this.cmb_zhufu.TabIndex = 53;
            this.cmb_zhufu.TextChanged += new System.EventHandler(this.cmb_zhufu_TextChanged);
            // 
            // frmActive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 542);
            this.Controls.Add(this.cmb_zhufu);
            this.Controls.Add(this.cmb_title2);
            this.Controls.Add(this.cmb_title1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ckb_zhufu);
            this.Controls.Add(this.ckb_title2);
            this.Controls.Add(this.ckb_title1);
            this.Controls.Add(this.btn_Submit);
            this.Controls.Add(this.txt_show);
            this.Controls.Add(this.lbl_zhufu);
            this.Controls.Add(this.lbl_replay);
            this.Controls.Add(this.txt_content);
            this.Controls.Add(this.txt_title);
            this.Controls.Add(this.lbl_content);
            this.Controls.Add(this.lbl_title);
            this.Name = "frmActive";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmActive";
            this.Load += new System.EventHandler(this.frmActive_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_title;
        private System.Windows.Forms.Label lbl_content;
        private System.Windows.Forms.TextBox txt_title;
        private System.Windows.Forms.TextBox txt_content;
        private System.Windows.Forms.Label lbl_replay;
        private System.Windows.Forms.Label lbl_zhufu;
        private System.Windows.Forms.TextBox txt_show;
        private System.Windows.Forms.Button btn_Submit;
        private System.Windows.Forms.CheckBox ckb_title1;
        private System.Windows.Forms.CheckBox ckb_title2;
        private System.Windows.Forms.CheckBox ckb_zhufu;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_title1;
        private System.Windows.Forms.ComboBox cmb_title2;
        private System.Windows.Forms.ComboBox cmb_zhufu;
    }
}
