/*
 * Shows the contact book as a tree and keeps it in sync with the database. The root node carries
 * the total count, each group node has a "(n)" member-count suffix, and each contact leaf is named
 * by its contact ID; a second tree lists keyword search results. Menu events from two RightButton
 * controls reach the handlers here, where Mode 1 or a "D" suffix picks the main tree or the search
 * tree. Inline label edits pass through BeforeLabelEdit and AfterLabelEdit, with the shared Mode
 * and MenSum fields carrying state between them. Hovering opens a small detail form held in frm,
 * which timer1 closes, and counts are parsed from and written back into node labels, so the
 * "Name(count)" text format is a contract the code relies on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using PublicMethods;
using BLL;
using DAL;

namespace VIP_Manage
{
    public partial class frmContact : ParentForm
    {
        /// <summary>
        /// 0 means a label edit renames an existing node; 1 means the node being edited was just
        /// inserted by AddGroup or AddContact and must be saved as new. tvwContact_AfterLabelEdit
        /// reads it, and the add-finish methods reset it to 0 only on success, so a rejected add
        /// keeps the node in add mode while its editing is reopened.
        /// </summary>
        int Mode = 0;
        /// <summary>
        /// Holds the "(n)" suffix cut from a group label before editing, e.g. "Friends(4)" gives
        /// "(4)". UpdateGroup(NodeLabelEditEventArgs) appends it back whether the rename is saved
        /// or abandoned, so it must be set before any group rename starts.
        /// </summary>
        string MenSum = "";
        /// <summary>
        /// Last hover event from either tree, kept so the timer2 and timer3 Tick handlers, which
        /// receive no node, know which node to describe; each new hover overwrites it.
        /// </summary>
        private TreeNodeMouseHoverEventArgs E = null;
        /// <summary>
        /// The floating detail form for a hovered contact. Only one is tracked at a time: the code
        /// disposes the previous instance before creating another, and timer1 runs while one is
        /// showing.
        /// </summary>
        private frmContactInfoMin frm = null;
        public frmContact()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Connects each rightButton1 menu event to the main-tree (Mode 1) handler and each
        /// rightButton2 event to the search-tree (D) handler, then builds the tree. rightButton2
        /// gets no group, add or delete handlers here, so only the contact actions listed below are
        /// connected for search results.
        /// </summary>
        private void frmContact_Load(object sender, EventArgs e)
        {
            rightButton1.AddGroup += new EventHandler(AddGroup);        //增加菜单
            rightButton1.EvtUpdateGroup += new EventHandler(UpdateGroup);       //修改菜单
            rightButton1.EvtDelGroup += new EventHandler(DelGroup);     //删除菜单
            rightButton1.EvtAddContact += new EventHandler(AddContact_Click);       //添加联系人
            rightButton1.EvtAddChart += new EventHandler(tsbChat_Click);    //查询工具栏
            rightButton1.EvtChartHistory += new EventHandler(MessageMenuChartInfo_Click);   //查询历史
            rightButton1.EvtSendMessage += new EventHandler(MessageMenuSend_Click);     //发送短信
            rightButton1.EvtUpdateContact += new EventHandler(FileMenuUpdateContact_Click); //编辑联系人
            rightButton1.EvtDelContact += new EventHandler(EditMenuDel_Click);      //删除联系人

            rightButton1.EvtSendEmail += new EventHandler(SendEmail);//发送Email


            rightButton2.EvtAddChart += new EventHandler(tsbChat_ClickD);    //查询工具栏
            rightButton2.EvtChartHistory += new EventHandler(MessageMenuChartInfo_ClickD);   //查询历史
            rightButton2.EvtSendMessage += new EventHandler(MessageMenuSend_ClickD);     //发送短信
            rightButton2.EvtUpdateContact += new EventHandler(FileMenuUpdateContact_ClickD); //编辑联系人
            rightButton2.EvtSendEmail += new EventHandler(SendEmailD);//发送Email
            // Clearing first keeps exactly one root node, which the rest of the class reaches as
            // tvwContact.Nodes[0] when updating the total count.
            tvwContact.Nodes.Clear();
            tvwContact.Nodes.Add(ReturnNode());
        }

        private void CopyGroup()//复制组
        {

        }
        private void CopyContact()//复制联系人
        {

        }
        private void CutGroup()//剪切组
        {

        }
        private void CutContact()//剪切联系人
        {

        }
        /// <summary>
        /// Mode chooses which tree's selected node supplies the contact ID; the node's Name is the
        /// ID. A non-empty address is passed to the shell as a mailto: URI so the system's default
        /// mail program opens with it. If starting that program throws, the error text is shown in
        /// a message box and does not propagate to the caller.
        /// </summary>
        private void SendEmail(object sender, EventArgs e, int Mode)//发送Email
        {
            string ID = null;
            if (Mode == 1)
            {
                ID = tvwContact.SelectedNode.Name;
            }
            else if (Mode == 2)
            {
                ID = trvSearch.SelectedNode.Name;
            }
            string email = ContactBLL.getEmailById(ID);
            // True when the address is neither null nor empty; a string made only of spaces still
            // counts as an address here.
            if ((email ==null||email =="") == false)
            {
                try
                {
                    System.Diagnostics.Process.Start("mailto:" + email);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("打开邮件程序失败：" + ex.Message);
                }
            }
            else
            {
                MessageBox.Show("该联系人暂时没有email,请填写后在发送！");
            }
        }
        /// <summary>
        /// Wrapper with the EventHandler signature that the RightButton events need; Mode 1 reads
        /// from tvwContact, while SendEmailD passes 2 to read from trvSearch.
        /// </summary>
        private void SendEmail(object sender, EventArgs e)
        {
            SendEmail(sender, e,1);
        }
        private void SendEmailD(object sender, EventArgs e)
        {
            SendEmail(sender, e,2);
        }
        /// <summary>
        /// 删除联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditMenuDel_Click(object sender, EventArgs e)
        {
            // Precondition: the selected node must be a contact leaf under a group, because both
            // its Name (contact ID) and its parent's Name (group ID) go through int.Parse, and the
            // root's empty Name would throw. The tree labels are updated below regardless of the
            // returned flag.
            bool isDel = ContactDAL.Delete(int.Parse(tvwContact.SelectedNode.Name), int.Parse(tvwContact.SelectedNode.Parent.Name));
            // Recomputes the group count from its label: "Friends(4)" splits to "4)", the ")" is
            // dropped, 4 parses and 1 is subtracted, and the label is rebuilt as "Friends(3)".
            // This relies on the group name itself containing no "(".
            int nCount = int.Parse(tvwContact.SelectedNode.Parent.Text.Split('(')[1].Replace(")", "")) - 1;
            tvwContact.SelectedNode.Parent.Text = tvwContact.SelectedNode.Parent.Text.Split('(')[0] + "(" + nCount + ")";
            // Same decrement for the root total, e.g. "所有联系人(10)" becomes "所有联系人(9)".
            nCount = int.Parse(tvwContact.Nodes[0].Text.Split('(')[1].Replace(")", "")) - 1;
            tvwContact.Nodes[0].Text = tvwContact.Nodes[0].Text.Split('(')[0] + "(" + nCount + ")";
            
            // Removal must come last, because the two count updates above reach the group through
            // SelectedNode.Parent, which would no longer point to it once the node is gone.
            tvwContact.SelectedNode.Remove();
        }
        /// <summary>
        /// 修改联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileMenuUpdateContact_Click(object sender, EventArgs e,int Mode)
        {
            // This form is hidden while the modal editor is open and shown again once ShowDialog
            // returns, so only one of the two windows is on screen at a time.
            this.Visible = false;
            // The hover detail form is closed and timer1 stopped before another window opens, so
            // the popup does not stay over the new dialog and timer1 does not tick for a form that
            // is gone. The same block recurs in most handlers below.
            if (timer1.Enabled)
            {
                if (frm != null && !frm.IsDisposed)
                {
                    frm.Dispose();
                    frm.Close();
                }
                timer1.Enabled = false;
            }
            Contact.frmAddContact frmEdit=null;
            if (Mode == 1)
            {
                // frmAddContact receives the contact ID, the mode string "edit" and 0 for the
                // group; AddContact_Click instead passes 0, "add" and a group ID.
                frmEdit = new Contact.frmAddContact(int.Parse(tvwContact.SelectedNode.Name), "edit", 0);
            }
            else if (Mode==2)
            {
                frmEdit = new Contact.frmAddContact(int.Parse(trvSearch.SelectedNode.Name), "edit", 0);
            }
            frmEdit.ShowDialog();
            this.Visible = true;
        }
        /// <summary>
        /// 修改联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileMenuUpdateContact_Click(object sender, EventArgs e)
        {
            // Main-tree entry point; FileMenuUpdateContact_ClickD passes 2 so the ID comes from
            // the search tree instead.
            FileMenuUpdateContact_Click(sender, e, 1);
        }
        /// <summary>
        /// 修改联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileMenuUpdateContact_ClickD(object sender, EventArgs e)
        {
            FileMenuUpdateContact_Click(sender, e, 2);
        }
        //内容发送
        /// <summary>
        /// 内容发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MessageMenuSend_Click0(object sender, EventArgs e,int Mode)
        {
            this.Visible = false;
            if (timer1.Enabled)
            {
                if (frm != null && !frm.IsDisposed)
                {
                    frm.Dispose();
                    frm.Close();
                }
                timer1.Enabled = false;
            }
            // Mode 1 takes the recipient from tvwContact and Mode 2 from trvSearch, in both cases
            // the node's Name, which is the contact ID.
            Message.frmSendMessage frmSendMessage=null;
            if (Mode == 1)
            {
                // The recipient list is passed as a comma-terminated ID string, e.g. contact 17
                // becomes "17,"; tmiSendMessage_Click passes "0," in place of a selected ID.
                frmSendMessage = new Message.frmSendMessage(tvwContact.SelectedNode.Name + ",", "0");
            }
            else if (Mode==2)
            {
                frmSendMessage = new Message.frmSendMessage(trvSearch.SelectedNode.Name + ",", "0");
            }
            frmSendMessage.ShowDialog();
            this.Visible = true;

        }
        /// <summary>
        /// 内容发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MessageMenuSend_Click(object sender, EventArgs e)
        {
            // Mode 1 entry for rightButton1's send event; MessageMenuSend_ClickD passes 2 for
            // rightButton2.
            MessageMenuSend_Click0(sender, e, 1);
        }
        /// <summary>
        /// 内容发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MessageMenuSend_ClickD(object sender, EventArgs e)
        {
            MessageMenuSend_Click0(sender, e, 2);
        }
        /// <summary>
        /// 查询信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MessageMenuChartInfo_Click(object sender, EventArgs e)
        {
            // Mode 1 entry for the history menu of the main tree; the D variant below uses the
            // search tree.
            MessageMenuChartInfo_Click(sender, e, 1);
        }
        /// <summary>
        /// 查询信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MessageMenuChartInfo_ClickD(object sender, EventArgs e)
        {
            MessageMenuChartInfo_Click(sender, e, 2);
        }
        private void MessageMenuChartInfo_Click(object sender, EventArgs e, int Mode)
        {
            // Here the popup is closed before the form is hidden; the end state matches the other
            // handlers.
            if (timer1.Enabled)
            {
                if (frm != null && !frm.IsDisposed)
                {
                    frm.Dispose();
                    frm.Close();
                }
                timer1.Enabled = false;
            }
            this.Visible = false;
            // The ternary treats any Mode other than 1 as the search tree, and frmManage receives
            // the contact ID as a string, while the menu handlers below use its integer
            // constructor with 1 to 4.
            frmManage frmManage = new frmManage((Mode == 1 ? tvwContact : trvSearch).SelectedNode.Name);
            frmManage.ShowDialog();
            this.Visible = true;

        }
        /// <summary>
        /// 查询工具栏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbChat_Click(object sender, EventArgs e, int Mode)
        {
            // The message-record window opens non-modally, so this form stays visible while it is
            // open, unlike the dialogs above.
            if (timer1.Enabled)
            {
                if (frm != null && !frm.IsDisposed)
                {
                    frm.Dispose();
                    frm.Close();
                }
                timer1.Enabled = false;
            }
            Message.frmMessageRecord frmChat = null;
            if (Mode == 1)
            {
                // frmhome.hsMessageRecord is a shared table keyed by contact ID; a window opens
                // only when the ID is not yet a key, so a second request for the same contact
                // opens nothing. This code only adds keys.
                if (!frmhome.hsMessageRecord.Contains(tvwContact.SelectedNode.Name))
                {
                    string strKey = tvwContact.SelectedNode.Name;
                    frmhome.hsMessageRecord.Add(strKey, tvwContact.SelectedNode.Name);
                    frmChat = new Message.frmMessageRecord(int.Parse(tvwContact.SelectedNode.Name));
                    frmChat.Show();
                }
            }
            else if (Mode == 2)
            {
                if (!frmhome.hsMessageRecord.Contains(trvSearch.SelectedNode.Name))
                {
                    string strKey = trvSearch.SelectedNode.Name;
                    frmhome.hsMessageRecord.Add(strKey, trvSearch.SelectedNode.Name);
                    frmChat = new Message.frmMessageRecord(int.Parse(trvSearch.SelectedNode.Name));
                    frmChat.Show();
                }
            }
        }
        /// <summary>
        /// 查询工具栏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbChat_Click(object sender, EventArgs e)
        {
            // Mode 1 wrapper for the main tree; tsbChat_ClickD passes 2 for the search tree.
            tsbChat_Click(sender, e, 1);
        }
        /// <summary>
        /// 查询工具栏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbChat_ClickD(object sender, EventArgs e)
        {
            tsbChat_Click(sender, e, 2);
        }

        /// <summary>
        /// 添加联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddContact_Click(object sender, EventArgs e)
        {
            //选中的是联系人
            if (tvwContact.SelectedNode.Nodes.Count <= 0 && tvwContact.SelectedNode.Parent.Text.Split('(')[0] != "所有联系人")
            {
               // First branch: the selection is a leaf whose parent is not the root, i.e. a
               // contact, so the new contact goes into that contact's group, whose ID is the
               // parent's Name.
               if (timer1.Enabled)
                {
                    if (frm != null && !frm.IsDisposed)
                    {
                        frm.Dispose();
                        frm.Close();
                    }
                    timer1.Enabled = false;
                }
                this.Visible = false;
                VIP_Manage.Contact.frmAddContact frmAdd = new VIP_Manage.Contact.frmAddContact(0, "add", int.Parse(tvwContact.SelectedNode.Parent.Name));
                frmAdd.ShowDialog();
                this.Visible = true;
                
                // The whole tree is rebuilt from the database after the modal add form closes, so
                // the new contact and refreshed counts appear without patching labels by hand.
                tvwContact.Nodes.Clear();
                tvwContact.Nodes.Add(ReturnNode());
            }
            //选中的是分组
            else if (tvwContact.SelectedNode.Parent!=null&&tvwContact.SelectedNode.Parent.Text.Split('(')[0] == "所有联系人")
            {
                // Second branch: the selection's parent is the root, so the selection is a group
                // (including one with no contacts yet), and its own Name is the group ID handed to
                // the add form.
                if (timer1.Enabled)
                {
                    if (frm != null && !frm.IsDisposed)
                    {
                        frm.Dispose();
                        frm.Close();
                    }
                    timer1.Enabled = false;
                }
                this.Visible = false;
                VIP_Manage.Contact.frmAddContact frmAdd = new VIP_Manage.Contact.frmAddContact(0, "add", int.Parse(tvwContact.SelectedNode.Name));
                frmAdd.ShowDialog();
                this.Visible = true;
                tvwContact.Nodes.Clear();
                tvwContact.Nodes.Add(ReturnNode());
            }
            else
            {
                // Remaining case: the root with groups is selected, so the add form gets 0 as the
                // group ID.
                if (timer1.Enabled)
                {
                    if (frm != null && !frm.IsDisposed)
                    {
                        frm.Dispose();
                        frm.Close();
                    }
                    timer1.Enabled = false;
                }
                this.Visible = false;
                VIP_Manage.Contact.frmAddContact frmAdd = new VIP_Manage.Contact.frmAddContact(0, "add", 0);
                frmAdd.ShowDialog();
                this.Visible = true;
                tvwContact.Nodes.Clear();
                tvwContact.Nodes.Add(ReturnNode());
            }



            
        }

        /// <summary>
        /// 返回树
        /// </summary>
        /// <returns></returns>
        private TreeNode ReturnNode()
        {
            //添加联系人组的树形菜单
            //取到所有组，添加到树的根下面
            DataTable dtGroup = GroupBLL.SelectAll();//用于取到组
            // Builds a detached root: one blue node per group row with a non-negative ID, each
            // holding black contact leaves. The root total comes from a separate SelectAllLink("")
            // query, so it is not computed from the group counts.
            TreeNode node = null;
            TreeNode childNode = null;
            TreeNode allContact = new TreeNode();
            int cogID = 0;//组ID
            int ctID = 0;//联系人ID

            if (dtGroup.Rows.Count > 0)
            {
                foreach (DataRow dr in dtGroup.Rows)
                {
                    // Rows whose COG_Id is negative are left out of the tree entirely.
                    if (int.Parse(dr["COG_Id"].ToString()) >= 0)
                    {
                        node = new TreeNode();
                        node.Text = dr["COG_Name"].ToString();
                        int.TryParse(dr["COG_Id"].ToString(), out cogID);
                        // The group ID is stored as text in Name; DelGroup, AddContact_Click and
                        // the rename path parse it back with int.Parse.
                        node.Name = cogID.ToString();
                        node.ForeColor = Color.Blue;

                        //添加到指定的组里，也就是子菜单节点
                        DataTable dtContact = ContactBLL.SelectByGroupId(cogID);
                        if (dtContact.Rows.Count > 0)
                        {
                            foreach (DataRow contactdr in dtContact.Rows)
                            {
                                childNode = new TreeNode();
                                int.TryParse(contactdr["CT_Id"].ToString(), out ctID);
                                // Contact labels follow "name(mobile)", e.g. "Wang(13812345678)",
                                // the same shape AddContactFinish and UpdateContact validate when
                                // a label is typed.
                                childNode.Text = contactdr["CT_Name"].ToString() + "(" + contactdr["CT_Moblie1"].ToString() + ")";
                                childNode.Name = ctID.ToString();
                                childNode.ForeColor = Color.Black;

                                node.Nodes.Add(childNode);
                            }
                        }
                        // The count suffix is appended after the children are added: three contact
                        // rows turn "Friends" into "Friends(3)", and an empty group becomes
                        // "Friends(0)", which the double-click handler checks for.
                        node.Text = node.Text + "(" + dtContact.Rows.Count.ToString() + ")";
                        allContact.Nodes.Add(node);
                    }
                }
                int aa = ContactBLL.SelectAllLink("").Rows.Count;
                allContact.Text = "所有联系人(" + aa.ToString() + ")";
                // The empty Name marks the root; ContactInfoUp and tvwContact_MouseDown skip nodes
                // whose Name is empty.
                allContact.Name = "";
                allContact.Expand();
                return allContact;
            }
            else
            {
                // With no group rows the root has no children and the total is shown as 0 without
                // querying contacts.
                allContact.Text = "所有联系人(0)";
                allContact.Name = "";
                return allContact;
            }
        }
        /// <summary>
        /// 检索查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change. A non-blank keyword splits the area: top tree 178 pixels,
            // search tree below; a blank keyword restores the single tree and hides the search
            // results.
            if (string.IsNullOrEmpty(txtSearch.Text.Trim()) == false)
            {
                // The label is reset to its template each time so the Replace below always starts
                // from the text containing "3".
                lblSearch.Text = "您搜索的结果：共3人";
                // In the 299-pixel container with a 1-pixel splitter, a distance of 178 leaves
                // exactly 120 pixels for the lower panel, which matches the minimum set right
                // after.
                splitContainer1.SplitterDistance = 178;
                tvwContact.Height = 178;
                splitContainer1.Panel2MinSize = 120;
                trvSearch.Visible = true;

                trvSearch.Nodes.Clear();//清空数据
                DataTable dtKey = ContactBLL.SelectByKey(txtSearch.Text.Trim());
                TreeNode node = null;
                int ctID = 0;//联系人ID
                int num = 0;
                // Builds one black node per matching contact, named by contact ID and labelled
                // "name(mobile)" like the main tree.
                for (int rows = 0; rows < dtKey.Rows.Count; rows++)
                {
                    // Rows whose CGR_COG_Id is "-1" get no node and are counted in num so they are
                    // left out of the total too.
                    if (dtKey.Rows[rows]["CGR_COG_Id"].ToString() != "-1")
                    {//判断是不是已删除的数据                        
                        node = new TreeNode();
                        int.TryParse(dtKey.Rows[rows]["CT_Id"].ToString(), out ctID);
                        node.Text = dtKey.Rows[rows]["CT_Name"].ToString() + "(" + dtKey.Rows[rows]["CT_Moblie1"].ToString() + ")";
                        node.Name = ctID.ToString();
                        node.ForeColor = Color.Black;
                        trvSearch.Nodes.Add(node);
                    }
                    else
                    {
                        num++;
                    }

                }
                // The "3" in the template is swapped for the shown count, e.g. 5 rows with 1
                // skipped gives "您搜索的结果：共4人".
                lblSearch.Text = lblSearch.Text.Replace("3", Convert.ToString(dtKey.Rows.Count - num));//修改总数
            }
            else
            {
                // The minimum is lowered before the splitter moves to 298, because 298 leaves 299
                // - 298 - 1 = 0 pixels for the lower panel, below a 120-pixel minimum.
                splitContainer1.Panel2MinSize = 0;
                splitContainer1.SplitterDistance = 298;
                tvwContact.Height = 298;

                trvSearch.Nodes.Clear();//清空关键字数据
                trvSearch.Visible = false;
            }
        }

        /// <summary>
        /// 添加分组方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddGroup(object sender, EventArgs e)
        {

            //添加node到集合里
            TreeNode node = new TreeNode();
            // The new group node has empty text and goes first under the root; the root is
            // expanded so the node is visible for editing.
            tvwContact.Nodes[0].Nodes.Insert(0, node);
            tvwContact.Nodes[0].Expand();
            if (!node.IsEditing)
            {
                // Mode is set before BeginEdit because BeginEdit raises BeforeLabelEdit, and
                // UpdateGroupBefore only strips counts when Mode is 0.
                Mode = 1;//添加模式为增加分组
                node.BeginEdit();
            }
        }

        /// <summary>
        /// 添加分组完成方法
        /// </summary>
        /// <param name="e"></param>
        private void AddGroupFinish(NodeLabelEditEventArgs e)
        {
            // A null label means the edit was abandoned; otherwise blank names and duplicates are
            // rejected and editing reopens, and a valid name is saved as a new group.
            if (e.Label != null)
            {
                if (string.IsNullOrEmpty(e.Label.Trim()) == true)
                {
                    e.CancelEdit = true;
                    MessageBox.Show("组名不能为空！");
                    if (!e.Node.IsEditing)
                    {
                        e.Node.BeginEdit();
                    }
                }
                else
                {
                    // GroupBLL.Add returns 0 when the group already exists, per the message below;
                    // any other value is taken as the new group's ID.
                    int n = GroupBLL.Add(e.Label);
                    if (n == 0)
                    {
                        e.CancelEdit = true;
                        MessageBox.Show("你所要添加的组已存在！");
                        if (!e.Node.IsEditing)
                        {
                            e.Node.BeginEdit();
                        }
                    }
                    else
                    {
                        // The text is written here with "(0)", e.g. "Friends(0)", and CancelEdit
                        // is set below so the TreeView does not overwrite it with the bare typed
                        // label.
                        e.Node.Text = e.Label + "(0)";//可以根据当前组下的联系人数创建(0)
                        e.Node.Name = n.ToString();
                        e.Node.ForeColor = Color.Blue;
                        Mode = 0;//恢复正常模式
                        e.CancelEdit = true;
                    }
                }
            }
            else
            {
                // A null label means the user cancelled without typing, so editing is reopened and
                // the new group node is not left without a name. CancelEdit keeps the TreeView
                // from ending the reopened edit once this handler returns.
                e.CancelEdit = true;
                if (!e.Node.IsEditing)
                {
                    e.Node.BeginEdit();
                }
            }
        }

        /// <summary>
        /// 更新分组方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateGroup(object sender, EventArgs e)
        {
            // Strips the count so the user edits only the name: "Friends(4)" shows as "Friends"
            // with MenSum "(4)". Precondition: the selected label contains "(".
            if (tvwContact.SelectedNode != null)
            {
                //将数字从文本中去除掉
                MenSum = "(" + tvwContact.SelectedNode.Text.Split('(')[1];
                tvwContact.SelectedNode.Text = tvwContact.SelectedNode.Text.Split('(')[0];
                // BeginEdit raises BeforeLabelEdit; since the text no longer contains "(",
                // UpdateGroupBefore does not strip a second time.
                tvwContact.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// 修改组之前
        /// </summary>
        /// <param name="e"></param>
        private void UpdateGroupBefore(NodeLabelEditEventArgs e)
        {
            // Vetoes editing of the root (no parent) and of any node whose Name is "0"; LabelEdit
            // is switched off and back on right after the cancel.
            if (e.Node.Parent == null || e.Node.Name == "0")//当前是根节点
            {
                e.CancelEdit = true;
                tvwContact.LabelEdit = false;
                tvwContact.LabelEdit = true;
            }
            else//不是根节点
            {
                // For a group being renamed, an edit started by clicking the label rather than
                // through the menu also has its count stripped here and stored in MenSum for
                // UpdateGroup(e).
                if (e.Node.Parent != null && e.Node.Parent.Text.Split('(')[0] == "所有联系人")
                {
                    // In add mode the new group's label is empty, so there is nothing to strip;
                    // contact labels under groups keep "(mobile)" because it is part of what the
                    // user edits.
                    if (Mode == 0)
                    {
                        //带数字括号
                        if (e.Node.Text.IndexOf('(') >= 0)
                        {
                            MenSum = "(" + e.Node.Text.Split('(')[1];
                            e.Node.Text = e.Node.Text.Replace(MenSum, "");
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 更新分组方法
        /// </summary>
        /// <param name="e"></param>
        private void UpdateGroup(NodeLabelEditEventArgs e)
        {
            // Saves a group rename. Blank names and names GroupBLL.Update rejects reopen editing
            // with MenSum kept for the next attempt, and a null label means the edit was
            // abandoned.
            if (e.Label != null)
            {
                if (string.IsNullOrEmpty(e.Label.Trim()) == true)
                {
                    e.CancelEdit = true;
                    MessageBox.Show("组名不能为空！");
                    if (!e.Node.IsEditing)
                    {
                        e.Node.BeginEdit();
                    }
                }
                else
                {
                    // A false result is reported to the user as a name that already exists, and
                    // the node stays in edit mode.
                    bool isUpdate = GroupBLL.Update(e.Label, int.Parse(e.Node.Name));
                    if (isUpdate == false)
                    {
                        e.CancelEdit = true;
                        MessageBox.Show("你所更新的组名已存在！");
                        if (!e.Node.IsEditing)
                        {
                            e.Node.BeginEdit();
                        }
                    }
                    else
                    {
                        // The suffix is restored onto the new name, e.g. "Family" + "(4)" gives
                        // "Family(4)"; CancelEdit stops the TreeView replacing this with the bare
                        // label.
                        e.Node.Text = e.Label + MenSum;
                        e.Node.ForeColor = Color.Blue;
                        e.CancelEdit = true;
                    }
                }
            }
            else
            {
                // The node text is still the stripped name at this point, so appending MenSum puts
                // back the original label, e.g. "Friends(4)".
                e.Node.Text = e.Node.Text + MenSum;
            }
        }

        /// <summary>
        /// 删除分组方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelGroup(object sender, EventArgs e)
        {
            //查询出组下面的联系人数；然后更新当前总数；
            int COG_Id = int.Parse(tvwContact.SelectedNode.Name);
            // The group ID is the selected node's Name; CT_Sum stays 0 unless the group had
            // contacts.
            int CT_Sum = 0;
            GroupBLL.Delete(COG_Id);


            TreeNode delNode = tvwContact.SelectedNode;
            tvwContact.Nodes.Remove(delNode);
            // A removed node keeps its child nodes, so this check still sees the group's contacts
            // after Remove. An empty group changes no total, so the root label is only recomputed,
            // from a fresh query, when contacts were under it.
            if (delNode.Nodes.Count > 0)
            {
                CT_Sum = ContactBLL.SelectAllLink("").Rows.Count;
                tvwContact.Nodes[0].Text = "所有联系人(" + CT_Sum + ")";
            }

        }

        /// <summary>
        /// 添加联系人方法
        /// </summary>
        private void AddContact()
        {
            //添加node到集合里
            TreeNode node = new TreeNode();
            // The placeholder label shows the expected "name(mobile)" shape; the leaf is inserted
            // under the selected node, so that node must be a group for AddContactFinish to read
            // the group ID from its parent.
            node.Text = "姓名(手机号)";
            tvwContact.SelectedNode.Nodes.Insert(0, node);
            tvwContact.SelectedNode.Expand();
            if (!node.IsEditing)
            {
                // Mode 1 makes tvwContact_AfterLabelEdit route this leaf to AddContactFinish,
                // since its parent is a group rather than the root.
                Mode = 1;//添加模式为增加联系人
                node.BeginEdit();
            }
        }

        /// <summary>
        /// 添加联系人完成
        /// </summary>
        /// <param name="e"></param>
        private void AddContactFinish(NodeLabelEditEventArgs e)
        {
            // Validates the typed "name(mobile)" label before saving. For example,
            // "Wang(13812345678)" passes; "Wang(1381234)" fails the length check and
            // "Wang(12812345678)" fails the prefix check. A null label does nothing, so the
            // placeholder node remains and Mode stays 1.
            if (e.Label != null)
            {
                if (string.IsNullOrEmpty(e.Label.Trim()) == true)
                {
                    e.CancelEdit = true;
                    MessageBox.Show("联系人信息不能为空！");
                    if (!e.Node.IsEditing)
                    {
                        e.Node.BeginEdit();
                    }
                }
                else
                {
                    // Rejects labels with two or more "(" or ")", with either one missing, or with
                    // ")" before "(".
                    if (e.Label.Split('(').Length >= 3 || e.Label.Split(')').Length >= 3 || e.Label.IndexOf('(') < 0 || e.Label.IndexOf(')') < 0 || e.Label.IndexOf('(') > e.Label.IndexOf(')'))
                    {
                        e.CancelEdit = true;
                        MessageBox.Show("联系人信息格式不正确，请注意括号！");
                        if (!e.Node.IsEditing)
                        {
                            e.Node.BeginEdit();
                        }
                    }
                    else if (string.IsNullOrEmpty(e.Label.Split(')')[0].Split('(')[1]))
                    {
                        e.CancelEdit = true;
                        MessageBox.Show("联系人信息格式不正确，请注意括号！");
                        if (!e.Node.IsEditing)
                        {
                            e.Node.BeginEdit();
                        }
                    }
                    else if (e.Label.Split(')')[0].Split('(')[1].Length != 11)
                    {
                        e.CancelEdit = true;
                        MessageBox.Show("请检测你所输入的手机号是否正确！");
                        if (!e.Node.IsEditing)
                        {
                            e.Node.BeginEdit();
                        }
                    }
                    else if (e.Label.Split(')')[0].Split('(')[1].Substring(0, 2) != "13" && e.Label.Split(')')[0].Split('(')[1].Substring(0, 2) != "15" && e.Label.Split(')')[0].Split('(')[1].Substring(0, 2) != "18")
                    {
                        e.CancelEdit = true;
                        MessageBox.Show("请检测你所输入的手机号是否正确！");
                        if (!e.Node.IsEditing)
                        {
                            e.Node.BeginEdit();
                        }
                    }
                    else {
                        Hashtable ht = new Hashtable();
                        // The name is everything before "(", which may be empty, and anything
                        // after ")" is discarded.
                        ht["CT_Name"] = e.Label.Split('(')[0];
                        ht["CT_Moblie1"] = e.Label.Split(')')[0].Split('(')[1];
                        // ContactBLL.Add returns 0 for a contact that already exists, per the
                        // message, otherwise the new contact ID; the group ID is the parent node's
                        // Name.
                        int n = ContactBLL.Add(ht, int.Parse(e.Node.Parent.Name));//添加到数据库
                        if (n == 0)
                        {
                            e.CancelEdit = true;
                            MessageBox.Show("你所要添加的联系人已存在！");
                            if (!e.Node.IsEditing)
                            {
                                e.Node.BeginEdit();
                            }
                        }
                        else
                        {
                            // CancelEdit is not set on success, so the TreeView keeps the typed
                            // label as the node text. The group and root counts are then raised by
                            // 1 through the same label parsing as the delete path.
                            e.Node.Name = n.ToString();//将ID赋给节点
                            int count = int.Parse(e.Node.Parent.Text.Split('(')[1].Replace(")", ""));
                            count += 1;
                            e.Node.Parent.Text = e.Node.Parent.Text.Split('(')[0] + "(" + count + ")";
                            count = int.Parse(tvwContact.Nodes[0].Text.Split('(')[1].Replace(")", ""));
                            count += 1;
                            tvwContact.Nodes[0].Text = tvwContact.Nodes[0].Text.Split('(')[0] + "(" + count + ")";
                            Mode = 0;//恢复正常模式
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更新联系人
        /// </summary>
        /// <param name="e"></param>
        private void UpdateContact(NodeLabelEditEventArgs e)
        {
            // Applies the same label checks as AddContactFinish, then updates the contact whose ID
            // is the node's Name. Both trees use it, and because CancelEdit stays false on success
            // the typed label becomes the node text.
            if (e.Label != null)
            {
                if (string.IsNullOrEmpty(e.Label.Trim()) == true)
                {
                    e.CancelEdit = true;
                    MessageBox.Show("联系人信息不能为空！");
                    if (!e.Node.IsEditing)
                    {
                        e.Node.BeginEdit();
                    }
                }
                else
                {
                    if (e.Label.Split('(').Length >= 3 || e.Label.Split(')').Length >= 3 || e.Label.IndexOf('(') < 0 || e.Label.IndexOf(')') < 0 || e.Label.IndexOf('(') > e.Label.IndexOf(')'))
                    {
                        e.CancelEdit = true;
                        MessageBox.Show("联系人信息格式不正确，请注意括号！");
                        if (!e.Node.IsEditing)
                        {
                            e.Node.BeginEdit();
                        }
                    }
                    else if (string.IsNullOrEmpty(e.Label.Split(')')[0].Split('(')[1]))
                    {
                        e.CancelEdit = true;
                        MessageBox.Show("联系人信息格式不正确，请注意括号！");
                        if (!e.Node.IsEditing)
                        {
                            e.Node.BeginEdit();
                        }
                    }
                    else if (e.Label.Split(')')[0].Split('(')[1].Length != 11)
                    {
                        e.CancelEdit = true;
                        MessageBox.Show("请检测你所输入的手机号是否正确！");
                        if (!e.Node.IsEditing)
                        {
                            e.Node.BeginEdit();
                        }
                    }
                    else if (e.Label.Split(')')[0].Split('(')[1].Substring(0, 2) != "13" && e.Label.Split(')')[0].Split('(')[1].Substring(0, 2) != "15" && e.Label.Split(')')[0].Split('(')[1].Substring(0, 2) != "18")
                    {
                        e.CancelEdit = true;
                        MessageBox.Show("请检测你所输入的手机号是否正确！");
                        if (!e.Node.IsEditing)
                        {
                            e.Node.BeginEdit();
                        }
                    }
                    else
                    {
                        Hashtable ht = new Hashtable();
                        ht["CT_Name"] = e.Label.Split('(')[0];
                        ht["CT_Moblie1"] = e.Label.Split(')')[0].Split('(')[1];
                        bool isUpdate = ContactBLL.Update(ht, int.Parse(e.Node.Name));
                    }
                }
            }
        }

        /// <summary>
        /// 删除联系人
        /// </summary>
        /// <param name="CT_ID"></param>
        /// <param name="COG_ID"></param>
        private void DelContact(string CT_ID, String COG_ID)
        {
            // Takes the IDs as strings and parses them; the tree is not touched here.
            bool isDel = ContactBLL.Delete(int.Parse(CT_ID), int.Parse(COG_ID));
        }


        #region 组和联系人编辑事件完成后的事件

        /// <summary>
        /// 管理组和联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwContact_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            //Mode==0表示正常模式;Mode==1表示新增模式
            if (e.Node.Parent != null && e.Node.Parent.Text.Split('(')[0] == "所有联系人")
            {
                // For group nodes, Mode 1 finishes an add and Mode 0 saves a rename; for contact
                // leaves, Mode 1 finishes an add and any other value is treated as an update.
                if (Mode == 1)
                {
                    AddGroupFinish(e);
                }
                else if (Mode == 0)
                {
                    UpdateGroup(e);
                }
            }
            else
            {
                if (Mode == 1)
                {
                    AddContactFinish(e);
                }
                else
                {
                    UpdateContact(e);
                }
            }
        }

        /// <summary>
        /// 管理组和联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwContact_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Every edit in the main tree passes through UpdateGroupBefore, which vetoes the root
            // and strips group counts.
            UpdateGroupBefore(e);
        }

        /// <summary>
        /// 管理搜索联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trvSearch_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Search-tree edits are always contact updates; Mode is not consulted.
            UpdateContact(e);
        }
        #endregion

        /// <summary>
        /// 
        /// 返回上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnhome_Click(object sender, EventArgs e)
        {
            // The popup is closed here before Close, so the FormClosing handler finds timer1
            // already off and skips its own cleanup.
            if (timer1.Enabled)
            {
                if (frm != null && !frm.IsDisposed)
                {
                    frm.Dispose();
                    frm.Close();
                }
                timer1.Enabled = false;
            }
            this.Close();
        }

        /// <summary>
        /// 人脉管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnContactInfo_Click(object sender, EventArgs e)
        {
            if (timer1.Enabled)
            {
                if (frm != null && !frm.IsDisposed)
                {
                    frm.Dispose();
                    frm.Close();
                }
                timer1.Enabled = false;
            }
            //此窗体必须是唯一的
            this.Visible = false;
            // frmManage is opened with section 1 as a modal dialog, and this form closes instead
            // of reappearing; tmiContact, tmiMessageRecoder, tmiPullin and tmiActive follow the
            // same pattern with 1, 3, 2 and 4.
            frmManage frmContactInfo = new frmManage(1);
            frmContactInfo.ShowDialog();
            this.Close();
        }

        /// <summary>
        /// 觉快捷键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShortcut_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left click shows the menu, placed at the screen point just right of this form
            // and 30 pixels below its top.
            if (e.Button == MouseButtons.Left)
            {
                btnShortcut.ContextMenuStrip = contextMenuStrip2;
                contextMenuStrip2.Show(this.Location.X + this.Width, this.Location.Y + 30);
                // The strip is detached again after Show, so a right-click on the button finds no
                // context menu.
                btnShortcut.ContextMenuStrip = null;
            }
        }

        /// <summary>
        /// 通讯录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmiContactList_Click(object sender, EventArgs e)
        {
            if (timer1.Enabled)
            {
                if (frm != null && !frm.IsDisposed)
                {
                    frm.Dispose();
                    frm.Close();
                }
                timer1.Enabled = false;
            }
            this.Visible = false;
            // Opens a second instance of this form as a modal dialog while this one is hidden.
            frmContact frmContact = new frmContact();
            frmContact.ShowDialog();
            this.Visible = true;
        }

        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmiSendMessage_Click(object sender, EventArgs e)
        {
            if (timer1.Enabled)
            {
                if (frm != null && !frm.IsDisposed)
                {
                    frm.Dispose();
                    frm.Close();
                }
                timer1.Enabled = false;
            }
            this.Visible = false;
            // "0," is passed where the other send paths pass a contact ID followed by a comma.
            Message.frmSendMessage frmSend = new Message.frmSendMessage("0,", "0");
            frmSend.ShowDialog();
            this.Visible = true;
        }

        /// <summary>
        /// 互动短信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmiActive_Click(object sender, EventArgs e)
        {
            if (timer1.Enabled)
            {
                if (frm != null && !frm.IsDisposed)
                {
                    frm.Dispose();
                    frm.Close();
                }
                timer1.Enabled = false;
            }
            // Unlike its siblings, this handler does not hide the form before the modal frmManage
            // opens.
            frmManage frmrhythm = new frmManage(4);
            frmrhythm.ShowDialog();
            this.Close();
        }

        /// <summary>
        /// 人脉档案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmiContact_Click(object sender, EventArgs e)
        {
            if (timer1.Enabled)
            {
                if (frm != null && !frm.IsDisposed)
                {
                    frm.Dispose();
                    frm.Close();
                }
                timer1.Enabled = false;
            }
            this.Visible = false;
            frmManage frmContactInfo = new frmManage(1);
            frmContactInfo.ShowDialog();
            this.Close();
        }

        /// <summary>
        /// 短信记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmiMessageRecoder_Click(object sender, EventArgs e)
        {
            if (timer1.Enabled)
            {
                if (frm != null && !frm.IsDisposed)
                {
                    frm.Dispose();
                    frm.Close();
                }
                timer1.Enabled = false;
            }
            this.Visible = false;
            frmManage frmContactInfo = new frmManage(3);
            frmContactInfo.ShowDialog();
            this.Close();
        }

        /// <summary>
        /// 短信管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmiPullin_Click(object sender, EventArgs e)
        {
            if (timer1.Enabled)
            {
                if (frm != null && !frm.IsDisposed)
                {
                    frm.Dispose();
                    frm.Close();
                }
                timer1.Enabled = false;
            }
            this.Visible = false;
            frmManage frmContactInfo = new frmManage(2);
            frmContactInfo.ShowDialog();
            this.Close();

        }

        /// <summary>
        /// 系统设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmiSystemSet_Click(object sender, EventArgs e)
        {
            if (timer1.Enabled)
            {
                if (frm != null && !frm.IsDisposed)
                {
                    frm.Dispose();
                    frm.Close();
                }
                timer1.Enabled = false;
            }
            this.Visible = false;
            Config.frmConfig frmConfig = new Config.frmConfig();
            frmConfig.ShowDialog();
            this.Visible = true;
        }

        /// <summary>
        /// 在线充值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmiOnLineForMoney_Click(object sender, EventArgs e)
        {
            if (timer1.Enabled)
            {
                if (frm != null && !frm.IsDisposed)
                {
                    frm.Dispose();
                    frm.Close();
                }
                timer1.Enabled = false;
            }
            this.Visible = false;
            frmOnlineCharge frmCharge = new frmOnlineCharge();
            frmCharge.ShowDialog();
            this.Visible = true;
        }

        /// <summary>
        /// 在线客服
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmiOnLine_Click(object sender, EventArgs e)
        {
            if (timer1.Enabled)
            {
                if (frm != null && !frm.IsDisposed)
                {
                    frm.Dispose();
                    frm.Close();
                }
            }
            // timer1 is disabled unconditionally here, which has the same effect as disabling it
            // inside the check.
            timer1.Enabled = false;
            this.Visible = false;
            frmOnlineService frmService = new frmOnlineService();
            frmService.ShowDialog();
            this.Visible = true;
        }


        /// <summary>
        /// 树
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwContact_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            // Arms timer2 (1000 ms); whichever node is stored in E when it ticks gets the popup.
            // Selecting or right-clicking a node disables timer2 first, so no popup follows a
            // click.
            timer2.Enabled = true;
            this.E = e;
        }

        /// <summary>
        /// 鼠标上悬时出现联系人停留的部分操作方法
        /// </summary>
        /// <param name="e"></param>
        private void ContactInfoUp(TreeNodeMouseHoverEventArgs e)
        {
            // Closes any previous popup, then opens one only for contact leaves. The root has no
            // parent, groups have the root as parent, and nodes with empty names are skipped.
            if (frm != null && !frm.IsDisposed)
            {
                frm.Dispose();
                frm.Close();
                timer1.Enabled = false;
            }
            if (e.Node.Parent != null && e.Node.Parent.Text.Split('(')[0] != "所有联系人" && string.IsNullOrEmpty(e.Node.Name) == false)
            {
                // The contact ID and the group ID come from the node's and its parent's Name.
                frm = new frmContactInfoMin(e.Node.Name, e.Node.Parent.Name);
                // The popup sits to the right of this form with its top 190 pixels above the
                // form's bottom edge: a form at (100,100) sized 300x450 puts it at (400,360).
                frm.Location = new Point(this.Location.X + this.Width, this.Location.Y + this.Height - 190);
                frm.Show();
                // timer1 (3000 ms) closes the popup if nothing else closes it first.
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// 时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Disabling after the call makes this a one-shot delay per hover.
            ContactInfoUp(this.E);
            timer2.Enabled = false;
        }

        /// <summary>
        /// 鼠标上悬时出现联系人停留的部分操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trvSearch_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            // The search tree uses timer3, a 2000 ms delay, instead of timer2.
            timer3.Enabled = true;
            this.E = e;
        }

        /// <summary>
        /// 时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer3_Tick(object sender, EventArgs e)
        {
            // One-shot like timer2_Tick.
            ContactInfoDown(this.E);
            timer3.Enabled = false;
        }

        /// <summary>
        /// 鼠标上悬时出现联系人停留的部分操作方法
        /// </summary>
        /// <param name="e"></param>
        private void ContactInfoDown(TreeNodeMouseHoverEventArgs e)
        {
            // Every search node is a contact, so no node check is made; "" is passed for the group
            // because search results have no parent group.
            if (frm != null && !frm.IsDisposed)
            {
                frm.Dispose();
                frm.Close();
                timer1.Enabled = false;
            }
            frm = new frmContactInfoMin(e.Node.Name, "");
            frm.Location = new Point(this.Location.X + this.Width, this.Location.Y + this.Height - 190);
            frm.Show();
            timer1.Enabled = true;
        }
        /// <summary>
        /// 时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Closes the popup about 3 seconds after it opened and stops itself so it fires only
            // once.
            if (frm != null && !frm.IsDisposed)
            {
                frm.Dispose();
                frm.Close();
            }
            timer1.Enabled = false;
        }


        /// <summary>
        /// 发送短息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwContact_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            // Only leaves whose label lacks "(0)" open the send dialog. This excludes empty groups
            // such as "Friends(0)" and a root shown as "所有联系人(0)", which are leaves too.
            if (e.Node.Nodes.Count <= 0 && e.Node.Text.IndexOf("(0)") < 0)
            {
                this.Visible = false;
                if (timer1.Enabled)
                {
                    if (frm != null && !frm.IsDisposed)
                    {
                        frm.Dispose();
                        frm.Close();
                    }
                    timer1.Enabled = false;
                }
                // The same comma-terminated recipient format as MessageMenuSend_Click0, e.g.
                // "17,".
                Message.frmSendMessage frmSend = new Message.frmSendMessage(e.Node.Name + ",", "0");
                frmSend.ShowDialog();
                this.Visible = true;
            }
        }

        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trvSearch_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Every search node is a contact, so no leaf or "(0)" check is needed here.
            this.Visible = false;
            if (timer1.Enabled)
            {
                if (frm != null && !frm.IsDisposed)
                {
                    frm.Dispose();
                    frm.Close();
                }
                timer1.Enabled = false;
            }
            Message.frmSendMessage frmSend = new Message.frmSendMessage(e.Node.Name + ",", "0");
            frmSend.ShowDialog();
            this.Visible = true;
        }

        /// <summary>
        /// 关闭联系人详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmContact_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the popup whenever the form closes, including through the title bar, so the
            // floating form does not outlive this one.
            if (timer1.Enabled)
            {
                if (frm != null && !frm.IsDisposed)
                {
                    frm.Dispose();
                    frm.Close();
                }
                timer1.Enabled = false;
            }
        }

        /// <summary>
        /// 聊天
        /// </summary>
        private void Chat()
        {
            // Same duplicate-window check on frmhome.hsMessageRecord as tsbChat_Click with Mode 1,
            // but without closing the hover popup first.
            if (!frmhome.hsMessageRecord.Contains(tvwContact.SelectedNode.Name))
            {
                string strKey = tvwContact.SelectedNode.Name;
                frmhome.hsMessageRecord.Add(strKey, tvwContact.SelectedNode.Name);
                Message.frmMessageRecord frmChat = new Message.frmMessageRecord(int.Parse(tvwContact.SelectedNode.Name));
                frmChat.Show();
            }
        }

        /// <summary>
        /// 选择分组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwContact_AfterSelect(object sender, TreeViewEventArgs e)
        {

            // Pending hover timers are stopped so a popup does not appear after the user clicks.
            timer2.Enabled = false;
            timer3.Enabled = false;
            // A parentless root makes SelectedNode.Parent null here; a root without groups has no
            // children, so it is told apart by having no parent and gets the group menu.
            if (tvwContact.SelectedNode.Nodes.Count <= 0 && tvwContact.SelectedNode.Parent != null && tvwContact.SelectedNode.Parent.Text.Split('(')[0] != "所有联系人")
            {
                // Contact leaves get the "contact" menu with item 4 disabled and items 8 and 9
                // hidden; these indexes depend on the item order getMenuStrip produces.
                rightButton1.getMenuStrip("contact", "");
                rightButton1.ToolMenu.Items[4].Enabled = false;
                rightButton1.ToolMenu.Items[8].Visible = false;
                rightButton1.ToolMenu.Items[9].Visible = false;
                tvwContact.SelectedNode.ContextMenuStrip = rightButton1.ToolMenu;
            }
            else
            {
                // Groups and the root get the "group" menu built for the selected node's Name,
                // with items 4 and 5 hidden.
                rightButton1.getMenuStrip("group", tvwContact.SelectedNode.Name);
                rightButton1.ToolMenu.Items[4].Visible = false;
                rightButton1.ToolMenu.Items[5].Visible = false;
                tvwContact.SelectedNode.ContextMenuStrip = rightButton1.ToolMenu;
            }

        }

        /// <summary>
        /// 显示菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwContact_MouseDown(object sender, MouseEventArgs e)
        {
            //鼠标右键按下
            if (e.Button == MouseButtons.Right)
            {
                // Hover timers are stopped so no popup opens over the context menu.
                timer2.Enabled = false;
                timer3.Enabled = false;
                Point p = new Point(e.X, e.Y);//获取右键按下的坐标
                if (tvwContact.GetNodeAt(p) == null)
                {
                    return;
                }
                TreeNode t = tvwContact.GetNodeAt(p);//获取树节点上坐标
                if (t != null)
                {
                    // Selecting the node under the pointer first raises AfterSelect, which builds
                    // the matching menu, and makes the SelectedNode-based handlers act on the
                    // clicked node.
                    tvwContact.SelectedNode = t;
                    //判断是否有操作权限
                    if(string.IsNullOrEmpty(t.Name)==false && tvwContact.SelectedNode !=null)
                    {
                        // Nodes with an empty Name, i.e. the root, are not given the menu by this
                        // assignment.
                        t.ContextMenuStrip = rightButton1.ToolMenu;
                    }

                }
            }
        }

        /// <summary>
        /// 选择搜索到的联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trvSearch_AfterSelect(object sender, TreeViewEventArgs e)
        {

            timer2.Enabled = false;
            timer3.Enabled = false;
            // Search results are always contacts, so they get the "contact" menu with items 4, 5
            // and 7 disabled and items 8 and 9 hidden.
            rightButton2.getMenuStrip("contact", "");
            rightButton2.ToolMenu.Items[4].Enabled = false;
            rightButton2.ToolMenu.Items[5].Enabled = false;
            rightButton2.ToolMenu.Items[7].Enabled = false;
            rightButton2.ToolMenu.Items[8].Visible = false;
            rightButton2.ToolMenu.Items[9].Visible = false;
            trvSearch.SelectedNode.ContextMenuStrip = rightButton2.ToolMenu;

        }

        /// <summary>
        /// 显示菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trvSearch_MouseDown(object sender, MouseEventArgs e)
        {
            //鼠标右键按下
            if (e.Button == MouseButtons.Right)
            {
                // Same right-click handling as tvwContact_MouseDown: stop hover timers, select the
                // node under the pointer, and attach rightButton2's menu to it.
                timer2.Enabled = false;
                timer3.Enabled = false;
                Point p = new Point(e.X, e.Y);//获取右键按下的坐标
                if (trvSearch.GetNodeAt(p) == null)
                {
                    return;
                }
                TreeNode t = trvSearch.GetNodeAt(p);//获取树节点上坐标
                if (t != null)
                {
                    trvSearch.SelectedNode = t;
                    if (string.IsNullOrEmpty(t.Name) == false && trvSearch.SelectedNode != null)
                    {
                        t.ContextMenuStrip = rightButton2.ToolMenu;
                    }
                }
            }
        }
    }
}
