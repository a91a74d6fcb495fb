using PublicMethods;

namespace VIP_Manage
{
    partial class frmContact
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmContact));
            this.btnContactInfo = new System.Windows.Forms.Button();
            this.btnShortcut = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.lblSearch = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvwContact = new System.Windows.Forms.TreeView();
            this.trvSearch = new System.Windows.Forms.TreeView();
            this.pallianxiren = new System.Windows.Forms.Panel();
            this.lbllianxiren = new System.Windows.Forms.Label();
            this.btnhome = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmiContactList = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiSendMessage = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiActive = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiContact = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiMessageRecoder = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiPullin = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiSystemSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiOnLineForMoney = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiOnLine = new System.Windows.Forms.ToolStripMenuItem();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.rightButton1 = new RightButton();
            this.rightButton2 = new RightButton();
            this.panel2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pallianxiren.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnContactInfo
            // 
            this.btnContactInfo.Location = new System.Drawing.Point(135, 5);
            this.btnContactInfo.Name = "btnContactInfo";
            this.btnContactInfo.Size = new System.Drawing.Size(75, 23);
            this.btnContactInfo.TabIndex = 0;
            this.btnContactInfo.Text = "人脉档案";
            this.btnContactInfo.UseVisualStyleBackColor = true;
            this.btnContactInfo.Click += new System.EventHandler(this.btnContactInfo_Click);
            // 
            // btnShortcut
            // 
            this.btnShortcut.Location = new System.Drawing.Point(213, 5);
            this.btnShortcut.Name = "btnShortcut";
            this.btnShortcut.Size = new System.Drawing.Size(75, 23);
            this.btnShortcut.TabIndex = 1;
            this.btnShortcut.Text = "快捷菜单";
            this.btnShortcut.UseVisualStyleBackColor = true;
            this.btnShortcut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnShortcut_MouseDown);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(3, 364);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(287, 21);
            this.txtSearch.TabIndex = 36;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(4, 4);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(119, 12);
            this.lblSearch.TabIndex = 35;
            this.lblSearch.Text = "您搜索的结果：共3人";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.lblSearch);
            this.panel2.Location = new System.Drawing.Point(0, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(287, 20);
            this.panel2.TabIndex = 34;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Location = new System.Drawing.Point(3, 59);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvwContact);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.trvSearch);
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.Size = new System.Drawing.Size(287, 299);
            this.splitContainer1.SplitterDistance = 295;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 40;
            // 
            // tvwContact
            // 
            this.tvwContact.LabelEdit = true;
            this.tvwContact.Location = new System.Drawing.Point(0, 0);
            this.tvwContact.Name = "tvwContact";
            this.tvwContact.Size = new System.Drawing.Size(287, 296);
            this.tvwContact.TabIndex = 1;
            this.tvwContact.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwContact_NodeMouseDoubleClick);
            this.tvwContact.NodeMouseHover += new System.Windows.Forms.TreeNodeMouseHoverEventHandler(this.tvwContact_NodeMouseHover);
            this.tvwContact.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvwContact_AfterLabelEdit);
            this.tvwContact.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwContact_AfterSelect);
            this.tvwContact.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvwContact_BeforeLabelEdit);
            this.tvwContact.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwContact_MouseDown);
            // 
            // trvSearch
            // 
            this.trvSearch.Location = new System.Drawing.Point(0, 23);
            this.trvSearch.Name = "trvSearch";
            this.trvSearch.Size = new System.Drawing.Size(287, 100);
            this.trvSearch.TabIndex = 33;
            this.trvSearch.Visible = false;
            this.trvSearch.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvSearch_NodeMouseDoubleClick);
            this.trvSearch.NodeMouseHover += new System.Windows.Forms.TreeNodeMouseHoverEventHandler(this.trvSearch_NodeMouseHover);
            this.trvSearch.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.trvSearch_AfterLabelEdit);
            this.trvSearch.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvSearch_AfterSelect);
            this.trvSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trvSearch_MouseDown);
            // 
            // pallianxiren
            // 
            this.pallianxiren.Controls.Add(this.lbllianxiren);
            this.pallianxiren.Location = new System.Drawing.Point(3, 33);
            this.pallianxiren.Name = "pallianxiren";
            this.pallianxiren.Size = new System.Drawing.Size(287, 26);
            this.pallianxiren.TabIndex = 35;
            // 
            // lbllianxiren
            // 
            this.lbllianxiren.AutoSize = true;
            this.lbllianxiren.BackColor = System.Drawing.Color.Transparent;
            this.lbllianxiren.Location = new System.Drawing.Point(2, 5);
            this.lbllianxiren.Name = "lbllianxiren";
            this.lbllianxiren.Size = new System.Drawing.Size(41, 12);
            this.lbllianxiren.TabIndex = 0;
            this.lbllianxiren.Text = "联系人";
            // 
            // btnhome
            // 
            this.btnhome.Location = new System.Drawing.Point(108, 388);
            this.btnhome.Name = "btnhome";
            this.btnhome.Size = new System.Drawing.Size(75, 23);
            this.btnhome.TabIndex = 41;
            this.btnhome.Text = "主界面";
            this.btnhome.UseVisualStyleBackColor = true;
            this.btnhome.Click += new System.EventHandler(this.btnhome_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(275, 368);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(14, 13);
            this.pictureBox1.TabIndex = 42;
            this.pictureBox1.TabStop = false;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiContactList,
            this.tmiSendMessage,
            this.tmiActive,
            this.tmiContact,
            this.tmiMessageRecoder,
            this.tmiPullin,
            this.tmiSystemSet,
            this.tmiOnLineForMoney,
            this.tmiOnLine});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(119, 202);
            // 
            // tmiContactList
            // 
            this.tmiContactList.Enabled = false;
            this.tmiContactList.Name = "tmiContactList";
            this.tmiContactList.Size = new System.Drawing.Size(118, 22);
            this.tmiContactList.Text = "通讯录";
            this.tmiContactList.Click += new System.EventHandler(this.tmiContactList_Click);
            // 
            // tmiSendMessage
            // 
            this.tmiSendMessage.Name = "tmiSendMessage";
            this.tmiSendMessage.Size = new System.Drawing.Size(118, 22);
            this.tmiSendMessage.Text = "发送短信";
            this.tmiSendMessage.Click += new System.EventHandler(this.tmiSendMessage_Click);
            // 
            // tmiActive
            // 
            this.tmiActive.Name = "tmiActive";
            this.tmiActive.Size = new System.Drawing.Size(118, 22);
            this.tmiActive.Text = "互动短信";
            this.tmiActive.Click += new System.EventHandler(this.tmiActive_Click);
            // 
            // tmiContact
            // 
            this.tmiContact.Name = "tmiContact";
            this.tmiContact.Size = new System.Drawing.Size(118, 22);
            this.tmiContact.Text = "人脉档案";
            this.tmiContact.Click += new System.EventHandler(this.tmiContact_Click);
            // 
            // tmiMessageRecoder
            // 
            this.tmiMessageRecoder.Name = "tmiMessageRecoder";
            this.tmiMessageRecoder.Size = new System.Drawing.Size(118, 22);
            this.tmiMessageRecoder.Text = "短信记录";
            this.tmiMessageRecoder.Click += new System.EventHandler(this.tmiMessageRecoder_Click);
            // 
            // tmiPullin
            // 
            this.tmiPullin.Name = "tmiPullin";
            this.tmiPullin.Size = new System.Drawing.Size(118, 22);
            this.tmiPullin.Text = "短信管理";
            this.tmiPullin.Click += new System.EventHandler(this.tmiPullin_Click);
            // 
            // tmiSystemSet
            // 
            this.tmiSystemSet.Name = "tmiSystemSet";
            this.tmiSystemSet.Size = new System.Drawing.Size(118, 22);
            this.tmiSystemSet.Text = "系统设置";
            this.tmiSystemSet.Click += new System.EventHandler(this.tmiSystemSet_Click);
            // 
            // tmiOnLineForMoney
            // 
            this.tmiOnLineForMoney.Name = "tmiOnLineForMoney";
            this.tmiOnLineForMoney.Size = new System.Drawing.Size(118, 22);
            this.tmiOnLineForMoney.Text = "在线充值";
            this.tmiOnLineForMoney.Click += new System.EventHandler(this.tmiOnLineForMoney_Click);
            // 
            // tmiOnLine
            // 
            this.tmiOnLine.Name = "tmiOnLine";
            this.tmiOnLine.Size = new System.Drawing.Size(118, 22);
            this.tmiOnLine.Text = "在线客服";
            this.tmiOnLine.Click += new System.EventHandler(this.tmiOnLine_Click);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 2000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // rightButton1
            // 
            this.rightButton1.BackColor = System.Drawing.Color.Transparent;
            this.rightButton1.Location = new System.Drawing.Point(280, 403);
            this.rightButton1.Name = "rightButton1";
            this.rightButton1.Size = new System.Drawing.Size(10, 10);
            this.rightButton1.TabIndex = 2;
            // 
            // rightButton2
            // 
            this.rightButton2.BackColor = System.Drawing.Color.Transparent;
            this.rightButton2.Location = new System.Drawing.Point(264, 403);
            this.rightButton2.Name = "rightButton2";
            this.rightButton2.Size = new System.Drawing.Size(10, 10);
            this.rightButton2.TabIndex = 43;
            // 
            // frmContact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 416);
            this.Controls.Add(this.rightButton2);
            this.Controls.Add(this.rightButton1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnhome);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pallianxiren);
            this.Controls.Add(this.btnShortcut);
            this.Controls.Add(this.btnContactInfo);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(300, 450);
            this.MinimumSize = new System.Drawing.Size(300, 450);
            this.Name = "frmContact";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通讯录";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmContact_FormClosing);
            this.Load += new System.EventHandler(this.frmContact_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.pallianxiren.ResumeLayout(false);
            this.pallianxiren.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnContactInfo;
        private System.Windows.Forms.Button btnShortcut;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView tvwContact;
        private System.Windows.Forms.TreeView trvSearch;
        private System.Windows.Forms.Panel pallianxiren;
        private System.Windows.Forms.Label lbllianxiren;
        private System.Windows.Forms.Button btnhome;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem tmiContactList;
        private System.Windows.Forms.ToolStripMenuItem tmiSendMessage;
        private System.Windows.Forms.ToolStripMenuItem tmiActive;
        private System.Windows.Forms.ToolStripMenuItem tmiContact;
        private System.Windows.Forms.ToolStripMenuItem tmiMessageRecoder;
        private System.Windows.Forms.ToolStripMenuItem tmiPullin;
        private System.Windows.Forms.ToolStripMenuItem tmiSystemSet;
        private System.Windows.Forms.ToolStripMenuItem tmiOnLineForMoney;
        private System.Windows.Forms.ToolStripMenuItem tmiOnLine;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private RightButton rightButton1;
        private RightButton rightButton2;
    }
}
