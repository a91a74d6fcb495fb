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
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
