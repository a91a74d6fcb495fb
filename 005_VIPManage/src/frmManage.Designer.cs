using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System;
namespace VIP_Manage
{
    public partial class frmManage : ParentForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolMemunFile = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenuAddGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.FielMenuAddContact = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenuUpdateGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenuUpdateContact = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiGroupRelation = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenuInput = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenuOutput = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenuBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenuBackHome = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EidtMenuPost = new System.Windows.Forms.ToolStripMenuItem();
            this.EidtMenuCut = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenuDel = new System.Windows.Forms.ToolStripMenuItem();
            this.ForwardMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ForwardMenuContact = new System.Windows.Forms.ToolStripMenuItem();
            this.ForwardMenuSendMg = new System.Windows.Forms.ToolStripMenuItem();
            this.ForwardMenuHDMessage = new System.Windows.Forms.ToolStripMenuItem();
            this.ForwardEditContactInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.ForwardMenuMgManage = new System.Windows.Forms.ToolStripMenuItem();
            this.ForwardMenuChart = new System.Windows.Forms.ToolStripMenuItem();
            this.ForwardMenuSysConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.ForwardMenuOnlineFill = new System.Windows.Forms.ToolStripMenuItem();
            this.ForwardMenuOnlineService = new System.Windows.Forms.ToolStripMenuItem();
            this.MessageMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MessageMenuSend = new System.Windows.Forms.ToolStripMenuItem();
            this.MessageMenuChart = new System.Windows.Forms.ToolStripMenuItem();
            this.MessageMenuManage = new System.Windows.Forms.ToolStripMenuItem();
            this.MessageMenuChartInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolMenuSys_config = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolMenuOnlineFill = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolMenuCharManage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolAdd = new System.Windows.Forms.ToolStripButton();
            this.toolAddContact = new System.Windows.Forms.ToolStripButton();
            this.toolCopy = new System.Windows.Forms.ToolStripButton();
            this.toolCut = new System.Windows.Forms.ToolStripButton();
            this.toolPost = new System.Windows.Forms.ToolStripButton();
            this.toolDel = new System.Windows.Forms.ToolStripButton();
            this.toolPrint = new System.Windows.Forms.ToolStripButton();
            this.toolAnswer = new System.Windows.Forms.ToolStripButton();
            this.toolReSend = new System.Windows.Forms.ToolStripButton();
            this.toolChat = new System.Windows.Forms.ToolStripButton();
            this.toolApt = new System.Windows.Forms.ToolStripButton();
            this.toolBless = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.SendEmail_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SendEmail_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.trv_Contact = new System.Windows.Forms.TreeView();
            this.expandablePanel2 = new DevComponents.DotNetBar.ExpandablePanel();
            this.tvwMessage = new System.Windows.Forms.TreeView();
            this.expandablePanel3 = new DevComponents.DotNetBar.ExpandablePanel();
            this.tvwChat = new System.Windows.Forms.TreeView();
            this.expandablePanel4 = new DevComponents.DotNetBar.ExpandablePanel();
            this.tvwActive = new System.Windows.Forms.TreeView();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txt_search = new System.Windows.Forms.TextBox();
            this.rightButton1 = new RightButton();
            this.dgv_Contact = new System.Windows.Forms.DataGridView();
            this.Cid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvMessage = new System.Windows.Forms.DataGridView();
            this.CT_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CT_Moblie1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CT_Sex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MEM_Create_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MEM_Send_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MEM_Content = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MEMId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MEM_CT_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MEM_MER_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvContact = new System.Windows.Forms.DataGridView();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.state = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.record = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CT_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MER_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MEM_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rxtMessage = new System.Windows.Forms.RichTextBox();
            this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.AllTotal = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.lbpage = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.pageTotal = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.pagePrevious = new System.Windows.Forms.ToolStripButton();
            this.pageNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.pageGo = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel9 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel10 = new System.Windows.Forms.ToolStripLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.新建ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Print_Join_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.清空ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiAddContact = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clear_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmiSend = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmSendAgain = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip5 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmReSend = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripLabel11 = new System.Windows.Forms.ToolStripLabel();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.expandablePanel1.SuspendLayout();
            this.expandablePanel2.SuspendLayout();
            this.expandablePanel3.SuspendLayout();
            this.expandablePanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Contact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.contextMenuStrip4.SuspendLayout();
            this.contextMenuStrip5.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolMemunFile,
            this.EditMenu,
            this.ForwardMenu,
            this.MessageMenu,
            this.ToolMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolMemunFile
            // 
            this.toolMemunFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenuAddGroup,
            this.FielMenuAddContact,
            this.FileMenuUpdateGroup,
            this.FileMenuUpdateContact,
            this.tmiGroupRelation,
            this.FileMenuInput,
            this.FileMenuOutput,
            this.FileMenuBackup,
            this.FileMenuBackHome});
            this.toolMemunFile.Name = "toolMemunFile";
            this.toolMemunFile.Size = new System.Drawing.Size(59, 20);
            this.toolMemunFile.Text = "文件(&F)";
            this.toolMemunFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolMemunFile_MouseDown);
            this.toolMemunFile.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolMemunFile_MouseMove);
            // 
            // FileMenuAddGroup
            // 
            this.FileMenuAddGroup.Name = "FileMenuAddGroup";
            this.FileMenuAddGroup.Size = new System.Drawing.Size(152, 22);
            this.FileMenuAddGroup.Text = "新建组";
            this.FileMenuAddGroup.Click += new System.EventHandler(this.FileMenuAddGroup_Click);
            // 
            // FielMenuAddContact
            // 
            this.FielMenuAddContact.Name = "FielMenuAddContact";
            this.FielMenuAddContact.Size = new System.Drawing.Size(152, 22);
            this.FielMenuAddContact.Text = "新建联系人";
            this.FielMenuAddContact.Click += new System.EventHandler(this.FielMenuAddContact_Click);
            // 
            // FileMenuUpdateGroup
            // 
            this.FileMenuUpdateGroup.Name = "FileMenuUpdateGroup";
            this.FileMenuUpdateGroup.Size = new System.Drawing.Size(152, 22);
            this.FileMenuUpdateGroup.Text = "修改组名";
            this.FileMenuUpdateGroup.Click += new System.EventHandler(this.FileMenuUpdateGroup_Click);
            // 
            // FileMenuUpdateContact
            // 
            this.FileMenuUpdateContact.Name = "FileMenuUpdateContact";
            this.FileMenuUpdateContact.Size = new System.Drawing.Size(152, 22);
            this.FileMenuUpdateContact.Text = "编辑联系人";
            this.FileMenuUpdateContact.Click += new System.EventHandler(this.FileMenuUpdateContact_Click);
            // 
            // tmiGroupRelation
            // 
            this.tmiGroupRelation.Name = "tmiGroupRelation";
            this.tmiGroupRelation.Size = new System.Drawing.Size(152, 22);
            this.tmiGroupRelation.Text = "组关系管理";
            this.tmiGroupRelation.Click += new System.EventHandler(this.tmiGroupRelation_Click);
            // 
            // FileMenuInput
            // 
            this.FileMenuInput.Name = "FileMenuInput";
            this.FileMenuInput.Size = new System.Drawing.Size(152, 22);
            this.FileMenuInput.Text = "导入联系人";
            this.FileMenuInput.Click += new System.EventHandler(this.FileMenuInput_Click);
            // 
            // FileMenuOutput
            // 
            this.FileMenuOutput.Name = "FileMenuOutput";
            this.FileMenuOutput.Size = new System.Drawing.Size(152, 22);
            this.FileMenuOutput.Text = "导出联系人";
            this.FileMenuOutput.Click += new System.EventHandler(this.FileMenuOutput_Click);
            // 
            // FileMenuBackup
            // 
            this.FileMenuBackup.Name = "FileMenuBackup";
            this.FileMenuBackup.Size = new System.Drawing.Size(152, 22);
            this.FileMenuBackup.Text = "数据备份";
            this.FileMenuBackup.Click += new System.EventHandler(this.FileMenuBackup_Click);
            // 
            // FileMenuBackHome
            // 
            this.FileMenuBackHome.Name = "FileMenuBackHome";
            this.FileMenuBackHome.Size = new System.Drawing.Size(152, 22);
            this.FileMenuBackHome.Text = "返回主界面";
            this.FileMenuBackHome.Click += new System.EventHandler(this.FileMenuBackHome_Click);
            // 
            // EditMenu
            // 
            this.EditMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EidtMenuPost,
            this.EidtMenuCut,
            this.EditMenuCopy,
            this.EditMenuDel});
            this.EditMenu.Name = "EditMenu";
            this.EditMenu.Size = new System.Drawing.Size(59, 20);
            this.EditMenu.Text = "编辑(&E)";
            this.EditMenu.Click += new System.EventHandler(this.EditMenu_Click);
            this.EditMenu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EditMenu_MouseDown);
            // 
            // EidtMenuPost
            // 
            this.EidtMenuPost.Name = "EidtMenuPost";
            this.EidtMenuPost.Size = new System.Drawing.Size(152, 22);
            this.EidtMenuPost.Text = "粘贴";
            this.EidtMenuPost.Click += new System.EventHandler(this.EidtMenuPost_Click);
            // 
            // EidtMenuCut
            // 
            this.EidtMenuCut.Name = "EidtMenuCut";
            this.EidtMenuCut.Size = new System.Drawing.Size(152, 22);
            this.EidtMenuCut.Text = "剪切";
            this.EidtMenuCut.Click += new System.EventHandler(this.EidtMenuCut_Click);
            // 
            // EditMenuCopy
            // 
            this.EditMenuCopy.Name = "EditMenuCopy";
            this.EditMenuCopy.Size = new System.Drawing.Size(152, 22);
            this.EditMenuCopy.Text = "复制";
            this.EditMenuCopy.Click += new System.EventHandler(this.EditMenuCopy_Click);
            // 
            // EditMenuDel
            // 
            this.EditMenuDel.Name = "EditMenuDel";
            this.EditMenuDel.Size = new System.Drawing.Size(152, 22);
            this.EditMenuDel.Text = "删除";
            this.EditMenuDel.Click += new System.EventHandler(this.EditMenuDel_Click);
            // 
            // ForwardMenu
            // 
            this.ForwardMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ForwardMenuContact,
            this.ForwardMenuSendMg,
            this.ForwardMenuHDMessage,
            this.ForwardEditContactInfo,
            this.ForwardMenuMgManage,
            this.ForwardMenuChart,
            this.ForwardMenuSysConfig,
            this.ForwardMenuOnlineFill,
            this.ForwardMenuOnlineService});
            this.ForwardMenu.Name = "ForwardMenu";
            this.ForwardMenu.Size = new System.Drawing.Size(59, 20);
            this.ForwardMenu.Text = "转到(&G)";
            this.ForwardMenu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ForwardMenu_MouseDown);
            this.ForwardMenu.MouseLeave += new System.EventHandler(this.ForwardMenu_MouseLeave);
            // 
            // ForwardMenuContact
            // 
            this.ForwardMenuContact.Name = "ForwardMenuContact";
            this.ForwardMenuContact.Size = new System.Drawing.Size(152, 22);
            this.ForwardMenuContact.Text = "通讯录";
            this.ForwardMenuContact.Click += new System.EventHandler(this.ForwardMenuContact_Click);
            // 
            // ForwardMenuSendMg
            // 
            this.ForwardMenuSendMg.Name = "ForwardMenuSendMg";
            this.ForwardMenuSendMg.Size = new System.Drawing.Size(152, 22);
            this.ForwardMenuSendMg.Text = "短信群发";
            this.ForwardMenuSendMg.Click += new System.EventHandler(this.ForwardMenuSendMg_Click);
            // 
            // ForwardMenuHDMessage
            // 
            this.ForwardMenuHDMessage.Name = "ForwardMenuHDMessage";
            this.ForwardMenuHDMessage.Size = new System.Drawing.Size(152, 22);
            this.ForwardMenuHDMessage.Text = "互动短信";
            this.ForwardMenuHDMessage.Click += new System.EventHandler(this.ForwardMenuHDMessage_Click);
            // 
            // ForwardEditContactInfo
            // 
            this.ForwardEditContactInfo.Name = "ForwardEditContactInfo";
            this.ForwardEditContactInfo.Size = new System.Drawing.Size(152, 22);
            this.ForwardEditContactInfo.Text = "人脉档案";
            this.ForwardEditContactInfo.Click += new System.EventHandler(this.ForwardEditContactInfo_Click);
            // 
            // ForwardMenuMgManage
            // 
            this.ForwardMenuMgManage.Name = "ForwardMenuMgManage";
            this.ForwardMenuMgManage.Size = new System.Drawing.Size(152, 22);
            this.ForwardMenuMgManage.Text = "短信管理";
            this.ForwardMenuMgManage.Click += new System.EventHandler(this.ForwardMenuMgManage_Click);
            // 
            // ForwardMenuChart
            // 
            this.ForwardMenuChart.Name = "ForwardMenuChart";
            this.ForwardMenuChart.Size = new System.Drawing.Size(152, 22);
            this.ForwardMenuChart.Text = "聊天记录";
            this.ForwardMenuChart.Click += new System.EventHandler(this.ForwardMenuChart_Click_1);
            // 
            // ForwardMenuSysConfig
            // 
            this.ForwardMenuSysConfig.Name = "ForwardMenuSysConfig";
            this.ForwardMenuSysConfig.Size = new System.Drawing.Size(152, 22);
            this.ForwardMenuSysConfig.Text = "系统设置";
            this.ForwardMenuSysConfig.Click += new System.EventHandler(this.ForwardMenuSysConfig_Click);
            // 
            // ForwardMenuOnlineFill
            // 
            this.ForwardMenuOnlineFill.Name = "ForwardMenuOnlineFill";
            this.ForwardMenuOnlineFill.Size = new System.Drawing.Size(152, 22);
            this.ForwardMenuOnlineFill.Text = "网上充值";
            this.ForwardMenuOnlineFill.Click += new System.EventHandler(this.ForwardMenuOnlineFill_Click);
            // 
            // ForwardMenuOnlineService
            // 
            this.ForwardMenuOnlineService.Name = "ForwardMenuOnlineService";
            this.ForwardMenuOnlineService.Size = new System.Drawing.Size(152, 22);
            this.ForwardMenuOnlineService.Text = "在线服务";
            this.ForwardMenuOnlineService.Click += new System.EventHandler(this.ForwardMenuOnlineService_Click);
            // 
            // MessageMenu
            // 
            this.MessageMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MessageMenuSend,
            this.MessageMenuChart,
            this.MessageMenuManage,
            this.MessageMenuChartInfo});
            this.MessageMenu.Name = "MessageMenu";
            this.MessageMenu.Size = new System.Drawing.Size(59, 20);
            this.MessageMenu.Text = "短信(&M)";
            this.MessageMenu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MessageMenu_MouseDown);
            this.MessageMenu.MouseLeave += new System.EventHandler(this.MessageMenu_MouseLeave);
            // 
            // MessageMenuSend
            // 
            this.MessageMenuSend.Name = "MessageMenuSend";
            this.MessageMenuSend.Size = new System.Drawing.Size(152, 22);
            this.MessageMenuSend.Text = "发送短信";
            this.MessageMenuSend.Click += new System.EventHandler(this.MessageMenuSend_Click);
            // 
            // MessageMenuChart
            // 
            this.MessageMenuChart.Name = "MessageMenuChart";
            this.MessageMenuChart.Size = new System.Drawing.Size(152, 22);
            this.MessageMenuChart.Text = "聊天";
            this.MessageMenuChart.Click += new System.EventHandler(this.MessageMenuChart_Click);
            // 
            // MessageMenuManage
            // 
            this.MessageMenuManage.Name = "MessageMenuManage";
            this.MessageMenuManage.Size = new System.Drawing.Size(152, 22);
            this.MessageMenuManage.Text = "短信管理";
            this.MessageMenuManage.Click += new System.EventHandler(this.MessageMenuManage_Click);
            // 
            // MessageMenuChartInfo
            // 
            this.MessageMenuChartInfo.Name = "MessageMenuChartInfo";
            this.MessageMenuChartInfo.Size = new System.Drawing.Size(152, 22);
            this.MessageMenuChartInfo.Text = "聊天记录";
            this.MessageMenuChartInfo.Click += new System.EventHandler(this.MessageMenuChartInfo_Click);
            // 
            // ToolMenu
            // 
            this.ToolMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolMenuSys_config,
            this.ToolMenuOnlineFill,
            this.ToolMenuCharManage});
            this.ToolMenu.Name = "ToolMenu";
            this.ToolMenu.Size = new System.Drawing.Size(59, 20);
            this.ToolMenu.Text = "工具(&T)";
            // 
            // ToolMenuSys_config
            // 
            this.ToolMenuSys_config.Name = "ToolMenuSys_config";
            this.ToolMenuSys_config.Size = new System.Drawing.Size(152, 22);
            this.ToolMenuSys_config.Text = "系统设置";
            this.ToolMenuSys_config.Click += new System.EventHandler(this.ToolMenuSys_config_Click);
            // 
            // ToolMenuOnlineFill
            // 
            this.ToolMenuOnlineFill.Name = "ToolMenuOnlineFill";
            this.ToolMenuOnlineFill.Size = new System.Drawing.Size(152, 22);
            this.ToolMenuOnlineFill.Text = "网上充值";
            this.ToolMenuOnlineFill.Click += new System.EventHandler(this.ToolMenuOnlineFill_Click);
            // 
            // ToolMenuCharManage
            // 
            this.ToolMenuCharManage.Name = "ToolMenuCharManage";
            this.ToolMenuCharManage.Size = new System.Drawing.Size(152, 22);
            this.ToolMenuCharManage.Text = "人脉档案字段设置";
            this.ToolMenuCharManage.Click += new System.EventHandler(this.ToolMenuCharManage_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAdd,
            this.toolAddContact,
            this.toolCopy,
            this.toolCut,
            this.toolPost,
            this.toolDel,
            this.toolPrint,
            this.toolAnswer,
            this.toolReSend,
            this.toolChat,
            this.toolApt,
            this.toolBless,
            this.toolStripSplitButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolAdd
            // 
            this.toolAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new System.Drawing.Size(36, 22);
            this.toolAdd.Text = "新建";
            this.toolAdd.Click += new System.EventHandler(this.AddActive_Click);
            // 
            // toolAddContact
            // 
            this.toolAddContact.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolAddContact.Name = "toolAddContact";
            this.toolAddContact.Size = new System.Drawing.Size(72, 22);
            this.toolAddContact.Text = "添加联系人";
            this.toolAddContact.Click += new System.EventHandler(this.toolAddContact_Click);
            // 
            // toolCopy
            // 
            this.toolCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolCopy.Name = "toolCopy";
            this.toolCopy.Size = new System.Drawing.Size(36, 22);
            this.toolCopy.Text = "复制";
            this.toolCopy.Click += new System.EventHandler(this.toolCopy_Click);
            // 
            // toolCut
            // 
            this.toolCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolCut.Name = "toolCut";
            this.toolCut.Size = new System.Drawing.Size(36, 22);
            this.toolCut.Text = "剪切";
            this.toolCut.Click += new System.EventHandler(this.toolCut_Click);
            // 
            // toolPost
            // 
            this.toolPost.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolPost.Name = "toolPost";
            this.toolPost.Size = new System.Drawing.Size(36, 22);
            this.toolPost.Text = "粘贴";
            this.toolPost.Click += new System.EventHandler(this.toolPost_Click);
            // 
            // toolDel
            // 
            this.toolDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolDel.Name = "toolDel";
            this.toolDel.Size = new System.Drawing.Size(36, 22);
            this.toolDel.Text = "删除";
            this.toolDel.Click += new System.EventHandler(this.toolDel_Click);
            // 
            // toolPrint
            // 
            this.toolPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolPrint.Name = "toolPrint";
            this.toolPrint.Size = new System.Drawing.Size(36, 22);
            this.toolPrint.Text = "打印";
            this.toolPrint.Click += new System.EventHandler(this.toolPrint_Click);
            // 
            // toolAnswer
            // 
            this.toolAnswer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolAnswer.Name = "toolAnswer";
            this.toolAnswer.Size = new System.Drawing.Size(48, 22);
            this.toolAnswer.Text = "发短信";
            this.toolAnswer.Click += new System.EventHandler(this.tsbSendWithContact_Click);
            // 
            // toolReSend
            // 
            this.toolReSend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolReSend.Name = "toolReSend";
            this.toolReSend.Size = new System.Drawing.Size(36, 22);
            this.toolReSend.Text = "重发";
            this.toolReSend.Click += new System.EventHandler(this.toolReSend_Click);
            // 
            // toolChat
            // 
            this.toolChat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolChat.Name = "toolChat";
            this.toolChat.Size = new System.Drawing.Size(36, 22);
            this.toolChat.Text = "聊天";
            this.toolChat.Click += new System.EventHandler(this.tsbChat_Click);
            // 
            // toolApt
            // 
            this.toolApt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolApt.Name = "toolApt";
            this.toolApt.Size = new System.Drawing.Size(36, 22);
            this.toolApt.Text = "刷新";
            this.toolApt.Click += new System.EventHandler(this.toolApt_Click);
            // 
            // toolBless
            // 
            this.toolBless.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolBless.Name = "toolBless";
            this.toolBless.Size = new System.Drawing.Size(60, 22);
            this.toolBless.Text = "定时祝福";
            this.toolBless.Click += new System.EventHandler(this.toolBless_Click);
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SendEmail_1,
            this.SendEmail_2});
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(72, 22);
            this.toolStripSplitButton1.Text = "发送邮件";
            // 
            // SendEmail_1
            // 
            this.SendEmail_1.Name = "SendEmail_1";
            this.SendEmail_1.Size = new System.Drawing.Size(152, 22);
            this.SendEmail_1.Text = "发送邀请邮件";
            this.SendEmail_1.Click += new System.EventHandler(this.SendEmail_1_Click);
            // 
            // SendEmail_2
            // 
            this.SendEmail_2.Name = "SendEmail_2";
            this.SendEmail_2.Size = new System.Drawing.Size(152, 22);
            this.SendEmail_2.Text = "发送问候邮件";
            this.SendEmail_2.Click += new System.EventHandler(this.SendEmail_2_Click);
            // 
            // buttonItem1
            // 
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "buttonItem1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 49);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.expandablePanel1);
            this.splitContainer1.Panel1.Controls.Add(this.expandablePanel2);
            this.splitContainer1.Panel1.Controls.Add(this.expandablePanel3);
            this.splitContainer1.Panel1.Controls.Add(this.expandablePanel4);
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox1);
            this.splitContainer1.Panel1.Controls.Add(this.txt_search);
            this.splitContainer1.Panel1.Controls.Add(this.rightButton1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgv_Contact);
            this.splitContainer1.Panel2.Controls.Add(this.dgvMessage);
            this.splitContainer1.Panel2.Controls.Add(this.dgvContact);
            this.splitContainer1.Panel2.Controls.Add(this.rxtMessage);
            this.splitContainer1.Panel2.Controls.Add(this.bindingNavigator1);
            this.splitContainer1.Size = new System.Drawing.Size(1000, 629);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 2;
            // 
            // expandablePanel1
            // 
            this.expandablePanel1.Controls.Add(this.trv_Contact);
            this.expandablePanel1.Expanded = false;
            this.expandablePanel1.Location = new System.Drawing.Point(3, 3);
            this.expandablePanel1.Name = "expandablePanel1";
            this.expandablePanel1.Size = new System.Drawing.Size(197, 469);
            this.expandablePanel1.TabIndex = 0;
            this.expandablePanel1.TitleText = "人脉档案";
            this.expandablePanel1.ExpandedChanged += new System.EventHandler<DevComponents.DotNetBar.ExpandedChangeEventArgs>(this.expandablePanel1_ExpandedChanged);
            // 
            // trv_Contact
            // 
            this.trv_Contact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trv_Contact.HideSelection = false;
            this.trv_Contact.LabelEdit = true;
            this.trv_Contact.Location = new System.Drawing.Point(0, 26);
            this.trv_Contact.Name = "trv_Contact";
            this.trv_Contact.Size = new System.Drawing.Size(197, 443);
            this.trv_Contact.TabIndex = 0;
            this.trv_Contact.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.trv_Contact_BeforeLabelEdit);
            this.trv_Contact.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.trv_Contact_AfterLabelEdit);
            this.trv_Contact.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trv_Contact_AfterSelect);
            this.trv_Contact.DoubleClick += new System.EventHandler(this.trv_Contact_DoubleClick);
            this.trv_Contact.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trv_Contact_MouseDown);
            // 
            // expandablePanel2
            // 
            this.expandablePanel2.Controls.Add(this.tvwMessage);
            this.expandablePanel2.Expanded = false;
            this.expandablePanel2.Location = new System.Drawing.Point(3, 30);
            this.expandablePanel2.Name = "expandablePanel2";
            this.expandablePanel2.Size = new System.Drawing.Size(197, 469);
            this.expandablePanel2.TabIndex = 1;
            this.expandablePanel2.TitleText = "短信管理";
            this.expandablePanel2.ExpandedChanged += new System.EventHandler<DevComponents.DotNetBar.ExpandedChangeEventArgs>(this.expandablePanel2_ExpandedChanged);
            // 
            // tvwMessage
            // 
            this.tvwMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwMessage.HideSelection = false;
            this.tvwMessage.Location = new System.Drawing.Point(0, 26);
            this.tvwMessage.Name = "tvwMessage";
            this.tvwMessage.Size = new System.Drawing.Size(197, 443);
            this.tvwMessage.TabIndex = 0;
            this.tvwMessage.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwMessage_NodeMouseClick);
            this.tvwMessage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwMessage_MouseDown);
            // 
            // expandablePanel3
            // 
            this.expandablePanel3.Controls.Add(this.tvwChat);
            this.expandablePanel3.Expanded = false;
            this.expandablePanel3.Location = new System.Drawing.Point(3, 57);
            this.expandablePanel3.Name = "expandablePanel3";
            this.expandablePanel3.Size = new System.Drawing.Size(197, 469);
            this.expandablePanel3.TabIndex = 2;
            this.expandablePanel3.TitleText = "聊天记录";
            this.expandablePanel3.ExpandedChanged += new System.EventHandler<DevComponents.DotNetBar.ExpandedChangeEventArgs>(this.expandablePanel3_ExpandedChanged);
            // 
            // tvwChat
            // 
            this.tvwChat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwChat.HideSelection = false;
            this.tvwChat.Location = new System.Drawing.Point(0, 26);
            this.tvwChat.Name = "tvwChat";
            this.tvwChat.Size = new System.Drawing.Size(197, 443);
            this.tvwChat.TabIndex = 0;
            this.tvwChat.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwChat_NodeMouseClick);
            // 
            // expandablePanel4
            // 
            this.expandablePanel4.Controls.Add(this.tvwActive);
            this.expandablePanel4.Expanded = false;
            this.expandablePanel4.Location = new System.Drawing.Point(3, 84);
            this.expandablePanel4.Name = "expandablePanel4";
            this.expandablePanel4.Size = new System.Drawing.Size(197, 469);
            this.expandablePanel4.TabIndex = 3;
            this.expandablePanel4.TitleText = "互动短信";
            this.expandablePanel4.ExpandedChanged += new System.EventHandler<DevComponents.DotNetBar.ExpandedChangeEventArgs>(this.expandablePanel4_ExpandedChanged);
            // 
            // tvwActive
            // 
            this.tvwActive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwActive.HideSelection = false;
            this.tvwActive.Location = new System.Drawing.Point(0, 26);
            this.tvwActive.Name = "tvwActive";
            this.tvwActive.Size = new System.Drawing.Size(197, 443);
            this.tvwActive.TabIndex = 0;
            this.tvwActive.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwActive_AfterSelect);
            this.tvwActive.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwActive_NodeMouseClick);
            this.tvwActive.NodeMouseHover += new System.Windows.Forms.TreeNodeMouseHoverEventHandler(this.tvwActive_NodeMouseHover);
            this.tvwActive.Click += new System.EventHandler(this.tvwActive_Click);
            this.tvwActive.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwActive_MouseDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(181, 579);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(14, 13);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // txt_search
            // 
            this.txt_search.Location = new System.Drawing.Point(3, 575);
            this.txt_search.Name = "txt_search";
            this.txt_search.Size = new System.Drawing.Size(194, 21);
            this.txt_search.TabIndex = 4;
            this.txt_search.TextChanged += new System.EventHandler(this.txt_search_TextChanged);
            // 
            // rightButton1
            // 
            this.rightButton1.BackColor = System.Drawing.Color.Transparent;
            this.rightButton1.Location = new System.Drawing.Point(187, 604);
            this.rightButton1.Name = "rightButton1";
            this.rightButton1.Size = new System.Drawing.Size(10, 10);
            this.rightButton1.TabIndex = 6;
            // 
            // dgv_Contact
            // 
            this.dgv_Contact.AllowUserToAddRows = false;
            this.dgv_Contact.AllowUserToDeleteRows = false;
            this.dgv_Contact.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Contact.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Contact.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Contact.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cid});
            this.dgv_Contact.Location = new System.Drawing.Point(0, 3);
            this.dgv_Contact.Name = "dgv_Contact";
            this.dgv_Contact.ReadOnly = true;
            this.dgv_Contact.RowHeadersWidth = 50;
            this.dgv_Contact.RowTemplate.Height = 23;
            this.dgv_Contact.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Contact.Size = new System.Drawing.Size(796, 598);
            this.dgv_Contact.TabIndex = 0;
            this.dgv_Contact.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Contact_CellDoubleClick);
            this.dgv_Contact.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_Contact_CellMouseDown);
            this.dgv_Contact.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_Contact_RowPostPaint);
            this.dgv_Contact.SelectionChanged += new System.EventHandler(this.dgv_Contact_SelectionChanged);
            this.dgv_Contact.Sorted += new System.EventHandler(this.dgv_Contact_Sorted);
            this.dgv_Contact.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_Contact_MouseDown);
            // 
            // Cid
            // 
            this.Cid.DataPropertyName = "CT_Id";
            this.Cid.HeaderText = "Cid";
            this.Cid.Name = "Cid";
            this.Cid.ReadOnly = true;
            this.Cid.Visible = false;
            // 
            // dgvMessage
            // 
            this.dgvMessage.AllowUserToAddRows = false;
            this.dgvMessage.AllowUserToDeleteRows = false;
            this.dgvMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMessage.BackgroundColor = System.Drawing.Color.White;
            this.dgvMessage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMessage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CT_Name,
            this.CT_Moblie1,
            this.CT_Sex,
            this.MEM_Create_Date,
            this.MEM_Send_Date,
            this.MEM_Content,
            this.MEMId,
            this.MEM_CT_Id,
            this.MEM_MER_Id});
            this.dgvMessage.Location = new System.Drawing.Point(0, 3);
            this.dgvMessage.Name = "dgvMessage";
            this.dgvMessage.ReadOnly = true;
            this.dgvMessage.RowHeadersWidth = 50;
            this.dgvMessage.RowTemplate.Height = 23;
            this.dgvMessage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMessage.Size = new System.Drawing.Size(796, 598);
            this.dgvMessage.TabIndex = 1;
            this.dgvMessage.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMessage_CellDoubleClick);
            this.dgvMessage.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvMessage_RowPostPaint);
            this.dgvMessage.SelectionChanged += new System.EventHandler(this.dgvMessage_SelectionChanged);
            this.dgvMessage.Sorted += new System.EventHandler(this.dgvMessage_Sorted);
            this.dgvMessage.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvMessage_UserAddedRow);
            // 
            // CT_Name
            // 
            this.CT_Name.DataPropertyName = "CT_Name";
            this.CT_Name.HeaderText = "姓名";
            this.CT_Name.Name = "CT_Name";
            this.CT_Name.ReadOnly = true;
            this.CT_Name.Width = 80;
            // 
            // CT_Moblie1
            // 
            this.CT_Moblie1.DataPropertyName = "CT_Moblie1";
            this.CT_Moblie1.HeaderText = "手机号码";
            this.CT_Moblie1.Name = "CT_Moblie1";
            this.CT_Moblie1.ReadOnly = true;
            // 
            // CT_Sex
            // 
            this.CT_Sex.DataPropertyName = "CT_Sex";
            this.CT_Sex.HeaderText = "性别";
            this.CT_Sex.Name = "CT_Sex";
            this.CT_Sex.ReadOnly = true;
            this.CT_Sex.Width = 50;
            // 
            // MEM_Create_Date
            // 
            this.MEM_Create_Date.DataPropertyName = "MEM_Create_Date";
            this.MEM_Create_Date.HeaderText = "创建时间";
            this.MEM_Create_Date.Name = "MEM_Create_date";
            this.MEM_Create_Date.ReadOnly = true;
            this.MEM_Create_Date.Width = 130;
            // 
            // MEM_Send_Date
            // 
            this.MEM_Send_Date.DataPropertyName = "MEM_Send_Date";
            this.MEM_Send_Date.HeaderText = "发送时间";
            this.MEM_Send_Date.Name = "MEM_Send_Date";
            this.MEM_Send_Date.ReadOnly = true;
            this.MEM_Send_Date.Width = 130;
            // 
            // MEM_Content
            // 
            this.MEM_Content.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MEM_Content.DataPropertyName = "MEM_Content";
            this.MEM_Content.HeaderText = "短信内容";
            this.MEM_Content.Name = "MEM_Content";
            this.MEM_Content.ReadOnly = true;
            // 
            // MEMId
            // 
            this.MEMId.DataPropertyName = "MEM_Id";
            this.MEMId.HeaderText = "MEM_Id";
            this.MEMId.Name = "MEMId";
            this.MEMId.ReadOnly = true;
            this.MEMId.Visible = false;
            // 
            // MEM_CT_Id
            // 
            this.MEM_CT_Id.DataPropertyName = "MEM_CT_Id";
            this.MEM_CT_Id.HeaderText = "MEM_CT_Id";
            this.MEM_CT_Id.Name = "MEM_CT_Id";
            this.MEM_CT_Id.ReadOnly = true;
            this.MEM_CT_Id.Visible = false;
            // 
            // MEM_MER_Id
            // 
            this.MEM_MER_Id.DataPropertyName = "MEM_MER_Id";
            this.MEM_MER_Id.HeaderText = "MEM_MER_Id";
            this.MEM_MER_Id.Name = "MEM_MER_Id";
            this.MEM_MER_Id.ReadOnly = true;
            this.MEM_MER_Id.Visible = false;
            // 
            // dgvContact
            // 
            this.dgvContact.AllowUserToAddRows = false;
            this.dgvContact.AllowUserToDeleteRows = false;
            this.dgvContact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvContact.BackgroundColor = System.Drawing.Color.White;
            this.dgvContact.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvContact.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.name,
            this.mobile,
            this.sex,
            this.state,
            this.dataGridViewTextBoxColumn1,
            this.record,
            this.CT_Id,
            this.MER_Id,
            this.MEM_Id});
            this.dgvContact.Location = new System.Drawing.Point(0, 3);
            this.dgvContact.Name = "dgvContact";
            this.dgvContact.ReadOnly = true;
            this.dgvContact.RowHeadersWidth = 50;
            this.dgvContact.RowTemplate.Height = 23;
            this.dgvContact.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvContact.Size = new System.Drawing.Size(796, 404);
            this.dgvContact.TabIndex = 2;
            this.dgvContact.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvContact_CellDoubleClick);
            this.dgvContact.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvContact_RowPostPaint);
            this.dgvContact.SelectionChanged += new System.EventHandler(this.dgvContact_SelectionChanged);
            this.dgvContact.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvContact_MouseClick);
            // 
            // name
            // 
            this.name.DataPropertyName = "CT_Name";
            this.name.HeaderText = "姓名";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Width = 80;
            // 
            // mobile
            // 
            this.mobile.DataPropertyName = "MEM_Mobile";
            this.mobile.HeaderText = "手机号码";
            this.mobile.Name = "mobile";
            this.mobile.ReadOnly = true;
            // 
            // sex
            // 
            this.sex.DataPropertyName = "CT_Sex";
            this.sex.HeaderText = "性别";
            this.sex.Name = "sex";
            this.sex.ReadOnly = true;
            this.sex.Width = 50;
            // 
            // state
            // 
            this.state.DataPropertyName = "type";
            this.state.HeaderText = "状态";
            this.state.Name = "state";
            this.state.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "MEM_Send_Date";
            this.dataGridViewTextBoxColumn1.HeaderText = "发送时间";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 130;
            // 
            // record
            // 
            this.record.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.record.DataPropertyName = "MEM_Content";
            this.record.HeaderText = "短信内容";
            this.record.Name = "record";
            this.record.ReadOnly = true;
            // 
            // CT_Id
            // 
            this.CT_Id.DataPropertyName = "MEM_CT_Id";
            this.CT_Id.HeaderText = "CT_Id";
            this.CT_Id.Name = "CT_Id";
            this.CT_Id.ReadOnly = true;
            this.CT_Id.Visible = false;
            // 
            // MER_Id
            // 
            this.MER_Id.DataPropertyName = "MEM_MER_Id";
            this.MER_Id.HeaderText = "MER_Id";
            this.MER_Id.Name = "MER_Id";
            this.MER_Id.ReadOnly = true;
            this.MER_Id.Visible = false;
            // 
            // MEM_Id
            // 
            this.MEM_Id.DataPropertyName = "MEM_Id";
            this.MEM_Id.HeaderText = "MEM_Id";
            this.MEM_Id.Name = "MEM_Id";
            this.MEM_Id.ReadOnly = true;
            this.MEM_Id.Visible = false;
            // 
            // rxtMessage
            // 
            this.rxtMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rxtMessage.BackColor = System.Drawing.Color.White;
            this.rxtMessage.Location = new System.Drawing.Point(0, 411);
            this.rxtMessage.Name = "rxtMessage";
            this.rxtMessage.ReadOnly = true;
            this.rxtMessage.Size = new System.Drawing.Size(796, 182);
            this.rxtMessage.TabIndex = 3;
            this.rxtMessage.Text = "";
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = null;
            this.bindingNavigator1.CountItem = null;
            this.bindingNavigator1.DeleteItem = null;
            this.bindingNavigator1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.AllTotal,
            this.toolStripLabel2,
            this.toolStripLabel3,
            this.lbpage,
            this.toolStripLabel4,
            this.toolStripLabel5,
            this.pageTotal,
            this.toolStripLabel6,
            this.bindingNavigatorSeparator2,
            this.pagePrevious,
            this.pageNext,
            this.toolStripLabel7,
            this.pageGo,
            this.toolStripLabel9,
            this.toolStripLabel10});
            this.bindingNavigator1.Location = new System.Drawing.Point(0, 604);
            this.bindingNavigator1.MoveFirstItem = null;
            this.bindingNavigator1.MoveLastItem = null;
            this.bindingNavigator1.MoveNextItem = null;
            this.bindingNavigator1.MovePreviousItem = null;
            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.PositionItem = null;
            this.bindingNavigator1.Size = new System.Drawing.Size(796, 25);
            this.bindingNavigator1.TabIndex = 4;
            this.bindingNavigator1.Text = "bindingNavigator1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(17, 22);
            this.toolStripLabel1.Text = "共";
            // 
            // AllTotal
            // 
            this.AllTotal.Name = "AllTotal";
            this.AllTotal.Size = new System.Drawing.Size(11, 22);
            this.AllTotal.Text = "0";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(41, 22);
            this.toolStripLabel2.Text = "条记录";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(29, 22);
            this.toolStripLabel3.Text = "　第";
            // 
            // lbpage
            // 
            this.lbpage.Name = "lbpage";
            this.lbpage.Size = new System.Drawing.Size(11, 22);
            this.lbpage.Text = "1";
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(17, 22);
            this.toolStripLabel4.Text = "页";
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(29, 22);
            this.toolStripLabel5.Text = "　共";
            // 
            // pageTotal
            // 
            this.pageTotal.Name = "pageTotal";
            this.pageTotal.Size = new System.Drawing.Size(11, 22);
            this.pageTotal.Text = "1";
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(17, 22);
            this.toolStripLabel6.Text = "页";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // pagePrevious
            // 
            this.pagePrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.pagePrevious.Name = "pagePrevious";
            this.pagePrevious.Size = new System.Drawing.Size(48, 22);
            this.pagePrevious.Text = "上一页";
            this.pagePrevious.Click += new System.EventHandler(this.pagePrevious_Click);
            // 
            // pageNext
            // 
            this.pageNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.pageNext.Name = "pageNext";
            this.pageNext.Size = new System.Drawing.Size(48, 22);
            this.pageNext.Text = "下一页";
            this.pageNext.Click += new System.EventHandler(this.pageNext_Click);
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(41, 22);
            this.toolStripLabel7.Text = "　转到";
            // 
            // pageGo
            // 
            this.pageGo.TextBox.MinimumSize = new System.Drawing.Size(40, 0);
            this.pageGo.Name = "pageGo";
            this.pageGo.Size = new System.Drawing.Size(40, 25);
            this.pageGo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pageGo_KeyDown);
            this.pageGo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pageGo_KeyPress);
            // 
            // toolStripLabel9
            // 
            this.toolStripLabel9.Name = "toolStripLabel9";
            this.toolStripLabel9.Size = new System.Drawing.Size(17, 22);
            this.toolStripLabel9.Text = "页";
            // 
            // toolStripLabel10
            // 
            this.toolStripLabel10.ForeColor = System.Drawing.Color.Gray;
            this.toolStripLabel10.Name = "toolStripLabel10";
            this.toolStripLabel10.Size = new System.Drawing.Size(77, 22);
            this.toolStripLabel10.Text = "（回车跳转）";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建ToolStripMenuItem,
            this.修改ToolStripMenuItem,
            this.删除ToolStripMenuItem,
            this.Print_Join_ToolStripMenuItem,
            this.清空ToolStripMenuItem,
            this.tmiAddContact});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 136);
            // 
            // 新建ToolStripMenuItem
            // 
            this.新建ToolStripMenuItem.Name = "新建ToolStripMenuItem";
            this.新建ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.新建ToolStripMenuItem.Text = "新建互动";
            this.新建ToolStripMenuItem.Click += new System.EventHandler(this.新建ToolStripMenuItem_Click);
            // 
            // 修改ToolStripMenuItem
            // 
            this.修改ToolStripMenuItem.Name = "修改ToolStripMenuItem";
            this.修改ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.修改ToolStripMenuItem.Text = "修改互动";
            this.修改ToolStripMenuItem.Click += new System.EventHandler(this.修改ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.删除ToolStripMenuItem.Text = "删除互动";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // Print_Join_ToolStripMenuItem
            // 
            this.Print_Join_ToolStripMenuItem.Name = "Print_Join_ToolStripMenuItem";
            this.Print_Join_ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.Print_Join_ToolStripMenuItem.Text = "打印参与名单";
            this.Print_Join_ToolStripMenuItem.Click += new System.EventHandler(this.Print_Join_ToolStripMenuItem_Click);
            // 
            // 清空ToolStripMenuItem
            // 
            this.清空ToolStripMenuItem.Name = "清空ToolStripMenuItem";
            this.清空ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.清空ToolStripMenuItem.Text = "彻底删除";
            this.清空ToolStripMenuItem.Click += new System.EventHandler(this.清空ToolStripMenuItem_Click);
            // 
            // tmiAddContact
            // 
            this.tmiAddContact.Name = "tmiAddContact";
            this.tmiAddContact.Size = new System.Drawing.Size(152, 22);
            this.tmiAddContact.Text = "继续撰写短信";
            this.tmiAddContact.Click += new System.EventHandler(this.tmiAddContact_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clear_ToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(153, 26);
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // clear_ToolStripMenuItem
            // 
            this.clear_ToolStripMenuItem.Name = "clear_ToolStripMenuItem";
            this.clear_ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.clear_ToolStripMenuItem.Text = "清空回收站";
            this.clear_ToolStripMenuItem.Click += new System.EventHandler(this.clear_ToolStripMenuItem_Click);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiSend});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Size = new System.Drawing.Size(153, 26);
            // 
            // tmiSend
            // 
            this.tmiSend.Name = "tmiSend";
            this.tmiSend.Size = new System.Drawing.Size(152, 22);
            this.tmiSend.Text = "发送";
            this.tmiSend.Click += new System.EventHandler(this.tmiSend_Click);
            // 
            // contextMenuStrip4
            // 
            this.contextMenuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSendAgain});
            this.contextMenuStrip4.Name = "contextMenuStrip4";
            this.contextMenuStrip4.Size = new System.Drawing.Size(153, 26);
            // 
            // tsmSendAgain
            // 
            this.tsmSendAgain.Name = "tsmSendAgain";
            this.tsmSendAgain.Size = new System.Drawing.Size(152, 22);
            this.tsmSendAgain.Text = "重新发送";
            this.tsmSendAgain.Click += new System.EventHandler(this.tsmSendAgain_Click);
            // 
            // contextMenuStrip5
            // 
            this.contextMenuStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmReSend});
            this.contextMenuStrip5.Name = "contextMenuStrip5";
            this.contextMenuStrip5.Size = new System.Drawing.Size(153, 26);
            // 
            // tsmReSend
            // 
            this.tsmReSend.Name = "tsmReSend";
            this.tsmReSend.Size = new System.Drawing.Size(152, 22);
            this.tsmReSend.Text = "重新发送";
            this.tsmReSend.Click += new System.EventHandler(this.tsmReSend_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel11});
            this.statusStrip1.Location = new System.Drawing.Point(0, 678);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripLabel11
            // 
            this.toolStripLabel11.Name = "toolStripLabel11";
            this.toolStripLabel11.Size = new System.Drawing.Size(197, 17);
            this.toolStripLabel11.Text = "用了人脉通讯录，成功不再遥远！";
            // 
            // frmManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "frmManage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "人脉通讯录";
            this.Load += new System.EventHandler(this.frmManage_Load);
            this.SizeChanged += new System.EventHandler(this.frmManage_SizeChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.expandablePanel1.ResumeLayout(false);
            this.expandablePanel2.ResumeLayout(false);
            this.expandablePanel3.ResumeLayout(false);
            this.expandablePanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Contact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.contextMenuStrip4.ResumeLayout(false);
            this.contextMenuStrip5.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MenuStrip menuStrip1;
        private ToolStripMenuItem toolMemunFile;
        private ToolStripMenuItem EditMenu;
        private ToolStripMenuItem ForwardMenu;
        private ToolStripMenuItem ToolMenu;
        private ToolStripMenuItem MessageMenu;
        private ToolStripMenuItem FileMenuAddGroup;
        private ToolStripMenuItem FielMenuAddContact;
        private ToolStripMenuItem FileMenuUpdateGroup;
        private ToolStripMenuItem FileMenuUpdateContact;
        private ToolStripMenuItem FileMenuInput;
        private ToolStripMenuItem FileMenuOutput;
        private ToolStripMenuItem FileMenuBackup;
        private ToolStripMenuItem FileMenuBackHome;
        private ToolStripMenuItem EidtMenuPost;
        private ToolStripMenuItem EidtMenuCut;
        private ToolStripMenuItem EditMenuCopy;
        private ToolStripMenuItem EditMenuDel;
        private ToolStripMenuItem ForwardMenuContact;
        private ToolStripMenuItem ForwardMenuSendMg;
        private ToolStripMenuItem ForwardMenuHDMessage;
        private ToolStripMenuItem ForwardEditContactInfo;
        private ToolStripMenuItem ForwardMenuMgManage;
        private ToolStripMenuItem ForwardMenuChart;
        private ToolStripMenuItem ForwardMenuSysConfig;
        private ToolStripMenuItem ForwardMenuOnlineFill;
        private ToolStripMenuItem ToolMenuSys_config;
        private ToolStripMenuItem ToolMenuOnlineFill;
        private ToolStripMenuItem MessageMenuSend;
        private ToolStripMenuItem MessageMenuChart;
        private ToolStripMenuItem MessageMenuManage;
        private ToolStripMenuItem MessageMenuChartInfo;
        private ToolStripMenuItem ForwardMenuOnlineService;
        private ToolStripMenuItem ToolMenuCharManage;
        private ToolStrip toolStrip1;
        private ToolStripButton toolAddContact;
        private ToolStripButton toolAdd;
        private ToolStripButton toolPrint;
        private ToolStripButton toolCopy;
        private ToolStripButton toolCut;
        private ToolStripButton toolPost;
        private ToolStripButton toolDel;
        private ToolStripButton toolAnswer;
        private ToolStripButton toolReSend;
        private ToolStripButton toolChat;
        private ToolStripButton toolApt;
        private ToolStripButton toolBless;
        private System.Windows.Forms.ToolStripMenuItem tmiGroupRelation;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel2;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel3;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel4;
        private System.Windows.Forms.TreeView tvwChat;
        private System.Windows.Forms.TreeView tvwMessage;
        private System.Windows.Forms.TreeView trv_Contact;
        private System.Windows.Forms.TreeView tvwActive;
        private System.Windows.Forms.RichTextBox rxtMessage;
        private System.Windows.Forms.DataGridView dgvMessage;
        private System.Windows.Forms.BindingNavigator bindingNavigator1;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.ToolStripButton pageNext;
        private System.Windows.Forms.ToolStripButton pagePrevious;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.DataGridView dgvContact;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cid;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripLabel lbpage;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        private System.Windows.Forms.ToolStripLabel AllTotal;
        private System.Windows.Forms.ToolStripLabel pageTotal;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel9;
        private System.Windows.Forms.ToolStripLabel toolStripLabel10;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox pageGo;
        private System.Windows.Forms.DataGridView dgv_Contact;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem Print_Join_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新建ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 清空ToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem clear_ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem tmiSend;
        private System.Windows.Forms.ToolStripMenuItem tmiAddContact;
        private System.Windows.Forms.ToolStripLabel toolStripLabel11;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip4;
        private System.Windows.Forms.ToolStripMenuItem tsmSendAgain;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip5;
        private System.Windows.Forms.ToolStripMenuItem tsmReSend;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripMenuItem SendEmail_1;
        private System.Windows.Forms.ToolStripMenuItem SendEmail_2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private TextBox txt_search;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private RightButton rightButton1;
        #region 变量提炼
        private int Contact_Id = 0;

        private int Active_Id = 0;

        private string MenSum = "";

        public DataTable dtConfs = new DataTable();
        public DataTable dtContact = null;
        public DataTable dtMessage = null;

        public int Group_ID = 0;

        public int currentPage = 1;

        private int trvMode = 0;

        private int IsUp = 0;

        private int Mode = 0;

        private string CopyCTId = "";

        private string CopyActiveId = "";
        private string CutCTId = "";
        private string CutActiveId = "";
        private string CutGroup = "";
        private string CutT = "";
        private string CT = "0";
        private DataGridViewTextBoxColumn CT_Name;
        private DataGridViewTextBoxColumn CT_Moblie1;
        private DataGridViewTextBoxColumn CT_Sex;
        private DataGridViewTextBoxColumn MEM_Create_Date;
        private DataGridViewTextBoxColumn MEM_Send_Date;
        private DataGridViewTextBoxColumn MEM_Content;
        private DataGridViewTextBoxColumn MEMId;
        private DataGridViewTextBoxColumn MEM_CT_Id;
        private DataGridViewTextBoxColumn MEM_MER_Id;
        private DataGridViewTextBoxColumn name;
        private DataGridViewTextBoxColumn mobile;
        private DataGridViewTextBoxColumn sex;
        private DataGridViewTextBoxColumn state;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn record;
        private DataGridViewTextBoxColumn CT_Id;
        private DataGridViewTextBoxColumn MER_Id;
        private DataGridViewTextBoxColumn MEM_Id;
        #endregion 变量提炼

        public frmManage(int mode)
        {
            InitializeComponent();
            Mode = mode;
        }

        public frmManage(string CT_id)
        {
            InitializeComponent();
            Mode = 3;
            CT = CT_id;
        }

        private void frmManage_Load(object sender, EventArgs e)
        {
            splitContainer1.Height = this.Height - 25;
            rightButton1.AddGroup += new EventHandler(FileMenuAddGroup_Click);
            rightButton1.EvtUpdateGroup += new EventHandler(FileMenuUpdateGroup_Click);
            rightButton1.EvtDelGroup += new EventHandler(DelGroup_Click);
            rightButton1.EvtAddContact += new EventHandler(FielMenuAddContact_Click);
            rightButton1.EvtClearGroup += new EventHandler(ClearGroup_Click);
            rightButton1.EvtBackGroup += new EventHandler(BackGroup_Click);
            rightButton1.EvtCopyGroup += new RightButton.CopyGroup(CopyGroup);
            rightButton1.EvtMoveGroup += new RightButton.MopyGroup(MoveGroup);
            rightButton1.EvtAddChart += new EventHandler(tsbChat_Click);
            rightButton1.EvtChartHistory += new EventHandler(MessageMenuChartInfo_Click);
            rightButton1.EvtSendMessage += new EventHandler(MessageMenuSend_Click);
            rightButton1.EvtUpdateContact += new EventHandler(FileMenuUpdateContact_Click);
            rightButton1.EvtDelContact += new EventHandler(EditMenuDel_Click);
            rightButton1.EvtPrint += new EventHandler(toolPrint_Click);
            rightButton1.EvtSendEmail += new EventHandler(SendEmail);
            rightButton1.EvtOneCopyGroup += new RightButton.OneCopyGroup(OneCopyGroup);
            rightButton1.EvtOneMopyGroup += new RightButton.OneMopyGroup(OneMoveGroup);
            currentPage = 1;
            toolShow();
            if (Mode == 1)
            {
                expandablePanel4.Expanded = false;
                expandablePanel4.Location = new Point(3, bindingNavigator1.Location.Y - 225);
                expandablePanel3.Expanded = false;
                expandablePanel3.Location = new Point(3, expandablePanel4.Location.Y - 25);
                expandablePanel2.Expanded = false;
                expandablePanel2.Location = new Point(3, expandablePanel3.Location.Y - 25);
                expandablePanel1.Expanded = true;
                expandablePanel1.Location = new Point(3, 3);
                expandablePanel1.Height = bindingNavigator1.Location.Y - 135;
                dgv_Contact.Visible = true;
                dgvContact.Visible = false;
                dgvMessage.Visible = false;
                bindingNavigator1.Visible = true;
                rxtMessage.Visible = false;
            }
            else if (Mode == 2)
            {
                expandablePanel4.Expanded = false;
                expandablePanel4.Location = new Point(3, bindingNavigator1.Location.Y - 225);
                expandablePanel3.Expanded = false;
                expandablePanel3.Location = new Point(3, expandablePanel4.Location.Y - 25);
                expandablePanel2.Expanded = true;
                expandablePanel2.Location = new Point(3, 28);
                expandablePanel2.Height = bindingNavigator1.Location.Y - 135;
                expandablePanel1.Expanded = false;
                expandablePanel1.Location = new Point(3, expandablePanel2.Location.Y - 25);
                Mode2();
                dgvMessage.Visible = true;
                bindingNavigator1.Visible = true;
                rxtMessage.Visible = false;
                dgv_Contact.Visible = false;
                dgvContact.Visible = false;
            }
            else if (Mode == 3)
            {
                expandablePanel4.Expanded = false;
                expandablePanel4.Location = new Point(3, bindingNavigator1.Location.Y - 225);
                expandablePanel3.Expanded = true;
                expandablePanel3.Location = new Point(3, 53);
                expandablePanel3.Height = bindingNavigator1.Location.Y - 135;
                expandablePanel2.Expanded = false;
                expandablePanel2.Location = new Point(3, expandablePanel3.Location.Y - 25);
                expandablePanel1.Expanded = false;
                expandablePanel1.Location = new Point(3, expandablePanel2.Location.Y - 25);
                Mode3();
                rxtMessage.Visible = true;
                dgvMessage.Visible = false;
                bindingNavigator1.Visible = true;
                dgv_Contact.Visible = false;
                dgvContact.Visible = false;
            }
            else if (Mode == 4)
            {
                expandablePanel4.Expanded = true;
                expandablePanel4.Location = new Point(3, 78);
                expandablePanel4.Height = bindingNavigator1.Location.Y - 135;
                expandablePanel3.Expanded = false;
                expandablePanel3.Location = new Point(3, expandablePanel4.Location.Y - 25);
                expandablePanel2.Expanded = false;
                expandablePanel2.Location = new Point(3, expandablePanel3.Location.Y - 25);
                expandablePanel1.Expanded = false;
                expandablePanel1.Location = new Point(3, expandablePanel2.Location.Y - 25);
                Mode4();
                rxtMessage.Visible = false;
                dgvMessage.Visible = false;
                bindingNavigator1.Visible = false;
                dgv_Contact.Visible = false;
                dgvContact.Visible = true;
                rxtMessage.Location = new Point(dgvContact.Location.X, dgvContact.Location.Y + dgvContact.Height + 4);
                rxtMessage.Visible = true;
            }
            txt_search.Text = "";
        }

        private void expandablePanel1_ExpandedChanged(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
        {
            if (!expandablePanel1.Expanded)
            {
                expandablePanel1.Location = new Point(3, 3);
                expandablePanel2.Location = new Point(3, 30);
                expandablePanel3.Location = new Point(3, 57);
                expandablePanel4.Location = new Point(3, 84);
                expandablePanel1.Expanded = false;
            }
            else
            {
                expandablePanel1.Width = splitContainer1.Panel1.Width;
                expandablePanel2.Width = expandablePanel1.Width;
                expandablePanel3.Width = expandablePanel1.Width;
                expandablePanel4.Width = expandablePanel1.Width;
                expandablePanel4.Expanded = false;
                expandablePanel3.Expanded = false;
                expandablePanel2.Expanded = false;
                expandablePanel4.Location = new Point(3, bindingNavigator1.Location.Y - 81);
                expandablePanel3.Location = new Point(3, expandablePanel4.Location.Y - 27);
                expandablePanel2.Location = new Point(3, expandablePanel3.Location.Y - 27);
                expandablePanel1.Expanded = true;
                expandablePanel1.Location = new Point(3, 3);
                expandablePanel1.Height = bindingNavigator1.Location.Y - 135;
                this.Text = PublicMethods.VersionSwitch.Switch("人脉档案 -人脉通讯录1.5");
                dgv_Contact.Visible = true;
                dgvContact.Visible = false;
                dgvMessage.Visible = false;
                bindingNavigator1.Visible = true;
                rxtMessage.Visible = false;
                Mode1();
            }
            CT = "0";
            pageGo.Text = "";
            txt_search.Text = "";
            Mode = 1;
            toolShow();
            checkMode();
        }

        private void expandablePanel2_ExpandedChanged(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
        {
            if (!expandablePanel2.Expanded)
            {
                expandablePanel1.Location = new Point(3, 3);
                expandablePanel2.Location = new Point(3, 30);
                expandablePanel3.Location = new Point(3, 57);
                expandablePanel4.Location = new Point(3, 84);
                expandablePanel2.Expanded = false;
            }
            else
            {
                expandablePanel1.Width = splitContainer1.Panel1.Width;
                expandablePanel2.Width = expandablePanel1.Width;
                expandablePanel3.Width = expandablePanel1.Width;
                expandablePanel4.Width = expandablePanel1.Width;
                expandablePanel4.Expanded = false;
                expandablePanel3.Expanded = false;
                expandablePanel1.Expanded = false;
                expandablePanel4.Location = new Point(3, bindingNavigator1.Location.Y - 81);
                expandablePanel3.Location = new Point(3, expandablePanel4.Location.Y - 27);
                expandablePanel2.Expanded = true;
                expandablePanel2.Location = new Point(3, 28);
                expandablePanel2.Height = bindingNavigator1.Location.Y - 135;
                expandablePanel1.Location = new Point(3, expandablePanel2.Location.Y - 27);
                this.Text = PublicMethods.VersionSwitch.Switch("短信管理 -人脉通讯录1.5");
                Mode2();
                dgvMessage.Visible = true;
                bindingNavigator1.Visible = true;
                rxtMessage.Visible = false;
                dgv_Contact.Visible = false;
                dgvContact.Visible = false;
            }
            CT = "0";
            pageGo.Text = "";
            txt_search.Text = "";
            Mode = 2;
            toolShow();
            checkMode();
            currentPage = 1;
            bindPage("-1", "");
        }

        private void expandablePanel3_ExpandedChanged(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
        {
            if (!expandablePanel3.Expanded)
            {
                expandablePanel1.Location = new Point(3, 3);
                expandablePanel2.Location = new Point(3, 30);
                expandablePanel3.Location = new Point(3, 57);
                expandablePanel4.Location = new Point(3, 84);
                expandablePanel3.Expanded = false;
            }
            else
            {
                expandablePanel1.Width = splitContainer1.Panel1.Width;
                expandablePanel2.Width = expandablePanel1.Width;
                expandablePanel3.Width = expandablePanel1.Width;
                expandablePanel4.Width = expandablePanel1.Width;
                expandablePanel4.Expanded = false;
                expandablePanel2.Expanded = false;
                expandablePanel1.Expanded = false;
                expandablePanel4.Location = new Point(3, bindingNavigator1.Location.Y - 81);
                expandablePanel3.Expanded = true;
                expandablePanel3.Location = new Point(3, 53);
                expandablePanel3.Height = bindingNavigator1.Location.Y - 135;
                expandablePanel2.Location = new Point(3, expandablePanel3.Location.Y - 27);
                expandablePanel1.Location = new Point(3, expandablePanel2.Location.Y - 27);
                this.Text = PublicMethods.VersionSwitch.Switch("聊天记录 -人脉通讯录1.5");
                rxtMessage.Visible = true;
                dgvMessage.Visible = false;
                rxtMessage.Text = "";
                rxtMessage.Location = new Point(splitContainer1.Location.X, expandablePanel1.Location.Y);
                bindingNavigator1.Visible = true;
                dgv_Contact.Visible = false;
                dgvContact.Visible = false;
                Mode3();
            }
            pageGo.Text = "";
            txt_search.Text = "";
            currentPage = 1;
            Mode = 3;
            toolShow();
            checkMode();
        }

        private void expandablePanel4_ExpandedChanged(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
        {
            if (!expandablePanel4.Expanded)
            {
                expandablePanel1.Location = new Point(3, 3);
                expandablePanel2.Location = new Point(3, 30);
                expandablePanel3.Location = new Point(3, 57);
                expandablePanel4.Location = new Point(3, 84);
                expandablePanel4.Expanded = false;
            }
            else
            {
                expandablePanel1.Width = splitContainer1.Panel1.Width;
                expandablePanel2.Width = expandablePanel1.Width;
                expandablePanel3.Width = expandablePanel1.Width;
                expandablePanel4.Width = expandablePanel1.Width;
                expandablePanel4.Expanded = true;
                expandablePanel4.Location = new Point(3, 78);
                expandablePanel3.Expanded = false;
                expandablePanel2.Expanded = false;
                expandablePanel1.Expanded = false;
                expandablePanel4.Height = bindingNavigator1.Location.Y - 135;
                expandablePanel3.Location = new Point(3, expandablePanel4.Location.Y - 27);
                expandablePanel2.Location = new Point(3, expandablePanel3.Location.Y - 27);
                expandablePanel1.Location = new Point(3, expandablePanel2.Location.Y - 27);
                this.Text = PublicMethods.VersionSwitch.Switch("互动短信 -人脉通讯录1.5");
                Mode4();
                rxtMessage.Visible = false;
                dgvMessage.Visible = false;
                bindingNavigator1.Visible = false;
                dgv_Contact.Visible = false;
                dgvContact.Visible = true;
            }
            txt_search.Text = "";
            CT = "0";
            Mode = 4;
            toolShow();
            checkMode();
            rxtMessage.Location = new Point(dgvContact.Location.X, dgvContact.Location.Y + dgvContact.Height + 4);
            rxtMessage.Visible = true;
        }

        public void toolShow()
        {
            if (Mode == 1)
            {
                toolAdd.Enabled = true;
                toolPrint.Enabled = true;
                toolCopy.Enabled = false;
                toolCut.Enabled = false;
                toolPost.Enabled = false;
                toolDel.Enabled = true;
                toolAnswer.Enabled = true;
                toolReSend.Enabled = true;
                toolAddContact.Enabled = false;
                toolChat.Enabled = true;
                toolApt.Enabled = false;
                toolBless.Enabled = true;
            }
            else if (Mode == 2)
            {
                toolAdd.Enabled = false;
                toolPrint.Enabled = true;
                toolCopy.Enabled = false;
                toolCut.Enabled = false;
                toolPost.Enabled = false;
                toolDel.Enabled = true;
                toolAnswer.Enabled = true;
                toolReSend.Enabled = true;
                toolAddContact.Enabled = false;
                toolChat.Enabled = true;
                toolApt.Enabled = true;
                toolBless.Enabled = true;
            }
            else if (Mode == 3)
            {
                toolAdd.Enabled = false;
                toolPrint.Enabled = true;
                toolCopy.Enabled = false;
                toolCut.Enabled = false;
                toolPost.Enabled = false;
                toolDel.Enabled = false;
                toolAnswer.Enabled = true;
                toolReSend.Enabled = false;
                toolAddContact.Enabled = false;
                toolChat.Enabled = true;
                toolApt.Enabled = true;
                toolBless.Enabled = true;
            }
            else if (Mode == 4)
            {
                toolAdd.Enabled = true;
                toolPrint.Enabled = true;
                toolCopy.Enabled = true;
                toolCut.Enabled = true;
                toolPost.Enabled = true;
                toolDel.Enabled = true;
                toolAnswer.Enabled = true;
                toolReSend.Enabled = true;
                toolAddContact.Enabled = true;
                toolChat.Enabled = true;
                toolApt.Enabled = true;
                toolBless.Enabled = true;
            }
        }

        private void trv_Contact_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (trv_Contact.SelectedNode != null && trv_Contact.SelectedNode.Text != "" && trv_Contact.SelectedNode.Text.Contains("所有联系人"))
            {
                toolCopy.Enabled = false;
                toolCut.Enabled = false;
                toolPost.Enabled = false;
            }
            else
            {
                toolCopy.Enabled = true;
                toolCut.Enabled = true;
                toolPost.Enabled = true;
            }
            pageGo.Text = "";
            txt_search.Text = "";
            currentPage = 1;
            bindPage(trv_Contact.SelectedNode.Name, txt_search.Text);
        }

        private void txt_search_TextChanged(object sender, EventArgs e)
        {
            if (Mode == 1)
            {
                currentPage = 1;
                if (trv_Contact.SelectedNode != null)
                {
                    bindPage(trv_Contact.SelectedNode.Name, txt_search.Text);
                }
            }
            else if (Mode == 2)
            {
                currentPage = 1;
                string groupId = "-1";
                if (tvwMessage.SelectedNode != null)
                {
                    groupId = tvwMessage.SelectedNode.Name;
                }
                bindPage(groupId, txt_search.Text.Trim());
            }
            else if (Mode == 3)
            {
                currentPage = 1;
                string chatKey = "";
                if (tvwChat.SelectedNode != null)
                {
                    if (tvwChat.SelectedNode.Parent == null || tvwChat.SelectedNode.Parent != null && tvwChat.SelectedNode.Text.LastIndexOf("(0)") > 0)
                    {
                        rxtMessage.Text = "";
                    }
                    else
                    {
                        if (tvwChat.SelectedNode.Parent != null && tvwChat.SelectedNode.Nodes.Count > 0)
                        {
                            chatKey = tvwChat.SelectedNode.Nodes[0].Name + "," + tvwChat.SelectedNode.Nodes[0].Text;
                        }
                        else if (tvwChat.SelectedNode.Nodes.Count <= 0 && tvwChat.SelectedNode.Text.LastIndexOf("(0)") < 0)
                        {
                            chatKey = tvwChat.SelectedNode.Name + "," + tvwChat.SelectedNode.Text;
                        }
                        bindPage(chatKey, txt_search.Text.Trim());
                        txt_search.Focus();
                    }
                }
            }
            else if (Mode == 4)
            {
                int level = afterSelect();
                if (level == 3)
                {
                    int activeId = Convert.ToInt32(tvwActive.SelectedNode.Parent.Name.ToString());
                    int typeId = Convert.ToInt32(tvwActive.SelectedNode.Name.ToString());
                    int index = tvwActive.SelectedNode.Text.ToString().IndexOf("短信列表");
                    string typeName = tvwActive.SelectedNode.Text.ToString().Substring(0, index);
                    DataTable table = BLL.MessageBLL.GetMessageByActiveIdByTypeByKeySeach(activeId, typeId, typeName, txt_search.Text.Trim());
                    dgvContact.DataSource = table;
                }
                rxtMessage.Location = new Point(dgvContact.Location.X, dgvContact.Location.Y + dgvContact.Height + 4);
                rxtMessage.Visible = true;
            }
        }
    }
}
