/*
 * Shows the management screens of one form, each as a tree beside a grid or a rich text box:
 * contacts by group, message folders, per-contact chat history and interactive campaigns with
 * per-status message lists. Mode1 to Mode4 rebuild the matching tree from BLL queries, and each
 * tree node's Name carries what later clicks need: a group id, a contact id, a folder code, a
 * campaign id or a status code. Node clicks reset the shared paging state (currentPage, pageGo,
 * txt_search) and pass that Name to bindPage or to BLL.MessageBLL queries. The Selected, Mode and
 * CT fields tie the flows together. Four grids share the same row-number painting and whole-row
 * selection handlers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using PublicMethods;
using DevComponents.DotNetBar.Controls;

namespace VIP_Manage
{
    public partial class frmManage : ParentForm
    {
        #region 通讯录
        /// <summary>
        /// Drops and rebuilds the grid's columns on every call from the column configuration, then
        /// binds one page (currentPage) of contacts for the selected group, filtered by key.
        /// Nothing happens while the tree or its selection is null. Because the columns are
        /// recreated each time, any width or order the user changed is reset.
        /// </summary>
        public void bindContactInfo(string key)
        {
            if (trv_Contact != null)
            {
                if (trv_Contact.SelectedNode != null)
                {
                    DataTable dtContact = null;
                    // The selected node's Name holds the group id that Mode1 copied from COG_Id.
                    // Mode1 gives the root "all contacts" node no Name.
                    string ContactGroupId = trv_Contact.SelectedNode.Name;
                    dtContact = BLL.PageBLL.getContactData(currentPage, ContactGroupId, key);

                    // dtConfs is reloaded on every bind. Each of its rows gives one column: the
                    // header comes from desc, and both the column name and the bound field come
                    // from CC_Name.
                    dtConfs = BLL.ConfigBLL.SelectVisUserConfig();
                    // Running total of column widths, used after the last configured column to
                    // stretch it over the rest of the grid.
                    int allWidth = 0;
                    dgv_Contact.Columns.Clear();
                    DataGridViewTextBoxColumn columnRowID = null;
                    for (int j = 0; j < dtConfs.Rows.Count; j++)
                    {
                        columnRowID = new DataGridViewTextBoxColumn();
                        columnRowID.HeaderText = dtConfs.Rows[j]["desc"].ToString();
                        columnRowID.Name = dtConfs.Rows[j]["CC_Name"].ToString();
                        columnRowID.DataPropertyName = dtConfs.Rows[j]["CC_Name"].ToString();
                        // Only the column whose header is "公司名称" gets a fixed width of 200. All
                        // other columns keep the default column width.
                        if (dtConfs.Rows[j]["desc"].ToString() == "公司名称")
                        {
                            columnRowID.Width = 200;
                        }
                        dgv_Contact.Columns.Add(columnRowID);
                        // Columns[j] is the column just added, because Clear ran first and the
                        // hidden id column is only added after this loop.
                        allWidth += dgv_Contact.Columns[j].Width;

                        if (j == dtConfs.Rows.Count - 1)
                        {
                            if (allWidth < dgv_Contact.Width)
                            {
                                // Widens the last configured column to fill the grid, net of the
                                // row header and 2 pixels. Example: a grid 800 wide, a row header
                                // of 41 and columns 100+200+100=400 give the last column 357 more,
                                // so 100+200+457+41+2 = 800. With no config rows nothing is
                                // stretched.
                                dgv_Contact.Columns[j].Width += dgv_Contact.Width - allWidth - dgv_Contact.RowHeadersWidth - 2;
                            }
                        }
                    }

                    // Hidden column named "id" and bound to CT_Id. The double-click editor and the
                    // sort cleanup read Cells["id"]. It is added after the stretch step, so its
                    // width never counts toward allWidth.
                    DataGridViewTextBoxColumn columnRowIDs = new DataGridViewTextBoxColumn();
                    columnRowIDs.HeaderText = "CT_Id";
                    columnRowIDs.Name = "id";
                    columnRowIDs.DataPropertyName = "CT_Id";
                    columnRowIDs.Visible = false;
                    dgv_Contact.Columns.Add(columnRowIDs);

                    // With AutoGenerateColumns off, only the configured columns and id show data.
                    // It is set before DataSource so that binding adds no column per DataTable
                    // field.
                    dgv_Contact.AutoGenerateColumns = false;
                    dgv_Contact.DataSource = dtContact;
                }
            }
        }

        /// <summary>
        /// 生成联系人列表行编号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_Contact_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                // Draws the 1-based row number in the row header, 20 pixels right of and 4 below
                // the row's top-left corner. The brush is created and disposed on each paint, and
                // any exception while drawing is swallowed so painting goes on.
                SolidBrush sb = new SolidBrush(this.dgv_Contact.RowHeadersDefaultCellStyle.ForeColor);
                e.Graphics.DrawString((e.RowIndex + 1).ToString(System.Globalization.CultureInfo.CurrentUICulture), dgv_Contact.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
                sb.Dispose();
            }
            catch { }
        }

        private void dgv_Contact_SelectionChanged(object sender, EventArgs e)
        {
            // Turns a cell selection into a whole-row selection: each selected cell's row is
            // marked Selected.
            if (dgv_Contact.SelectedCells.Count > 0)//只有选择一行以上才实现
            {
                for (int i = 0; i < dgv_Contact.SelectedCells.Count; i++)//清除原来选择行，实现选择一行
                {
                    dgv_Contact.Rows[dgv_Contact.SelectedCells[i].RowIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// Opens the edit dialog for the contact in the double-clicked row, then rebinds with the
        /// current search text. Header double-clicks come with RowIndex -1, and rows whose id cell
        /// is null or empty are skipped, so those open nothing.
        /// </summary>
        private void dgv_Contact_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv_Contact.Rows.Count > 0)
            {
                int index = e.RowIndex;
                if (index > -1)
                {
                    if (dgv_Contact.Rows[index].Cells["id"].Value != null && dgv_Contact.Rows[index].Cells["id"].Value.ToString() != "")
                    {
                        int currentindex = e.RowIndex;
                        // int.Parse needs the id cell to hold integer text; any other text throws
                        // a FormatException here.
                        int id = int.Parse(dgv_Contact.Rows[index].Cells["id"].Value.ToString());
                        Contact.frmAddContact frmViewContact = new Contact.frmAddContact(id, "edit", 0);
                        // ShowDialog blocks until the dialog closes, so the rebind below always
                        // sees whatever the dialog left in the data.
                        frmViewContact.ShowDialog();
                        bindContactInfo(txt_search.Text.Trim());
                        // Rebinding selects row 0, so the edited row is reselected while the
                        // rebound page still has that row.
                        if (currentindex > 0 && currentindex < dgv_Contact.Rows.Count)
                        {

                            // Row 0 is deselected so that only the edited row stays highlighted.
                            // An index of 0 is excluded because that row is already the one
                            // selected after the rebind.
                            dgv_Contact.Rows[0].Selected = false;
                            dgv_Contact.Rows[currentindex].Selected = true;
                        }
                    }

                }
            }
        }
        #endregion

        #region 短信管理
        private void tvwMessage_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A folder click starts again at page 1 with an empty search. bindPage gets the folder
            // code from Mode2: "-1" for the root, "1" to "5" for the folders.
            currentPage = 1;
            pageGo.Text = "";
            txt_search.Text = "";
            bindPage(e.Node.Name, "");
        }

        /// <summary>
        /// Loads the page for folder code type and shows one date column. Codes "-1", "3", "4" and
        /// "5" show MEM_Send_Date, while "1" and "2" show MEM_Create_date. Any other code leaves
        /// the two columns as the previous call set them.
        /// </summary>
        public void bindMessage(string type, string key)
        {
            dtMessage = BLL.PageBLL.getMessageData(currentPage, type, key);
            if (type == "-1")
            {
                dgvMessage.Columns["MEM_Send_Date"].Visible = true;
                dgvMessage.Columns["MEM_Create_date"].Visible = false;
            }
            else if (type == "1")
            {
                dgvMessage.Columns["MEM_Send_Date"].Visible = false;
                dgvMessage.Columns["MEM_Create_date"].Visible = true;
            }
            else if (type == "2")
            {
                dgvMessage.Columns["MEM_Send_Date"].Visible = false;
                dgvMessage.Columns["MEM_Create_date"].Visible = true;
            }
            else if (type == "3")
            {
                dgvMessage.Columns["MEM_Send_Date"].Visible = true;
                dgvMessage.Columns["MEM_Create_date"].Visible = false;
            }
            else if (type == "4")
            {
                dgvMessage.Columns["MEM_Send_Date"].Visible = true;
                dgvMessage.Columns["MEM_Create_date"].Visible = false;
            }
            else if (type == "5")
            {
                dgvMessage.Columns["MEM_Send_Date"].Visible = true;
                dgvMessage.Columns["MEM_Create_date"].Visible = false;
            }

            dgvMessage.AutoGenerateColumns = false;
            // The grid's own designer columns bind to dtMessage by DataPropertyName, because
            // AutoGenerateColumns is off.
            dgvMessage.DataSource = dtMessage;
        }

        private void dgvMessage_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                // Same 1-based row numbering as dgv_Contact_RowPostPaint, applied to the message
                // grid.
                SolidBrush sb = new SolidBrush(this.dgvMessage.RowHeadersDefaultCellStyle.ForeColor);
                e.Graphics.DrawString((e.RowIndex + 1).ToString(System.Globalization.CultureInfo.CurrentUICulture), dgvMessage.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
                sb.Dispose();
            }
            catch { }
        }
        #endregion

        #region 短信互动
        #region 收信人栏
        /// <summary>
        /// Picks the conversation to show from the recipient tree built by Mode3. The root, or any
        /// node whose text has "(0)" after its first character (an empty group), only clears the
        /// message box. Otherwise bindPage gets "id,text" for a contact, in the format Mode3 builds
        /// for currNodeID.
        /// </summary>
        private void tvwChat_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            currentPage = 1;
            toolReSend.Enabled = true;
            pageGo.Text = "";
            txt_search.Text = "";
            string nodeID = "";
            if (e.Node.Parent == null || (e.Node.Parent != null && e.Node.Text.LastIndexOf("(0)") > 0))
            {
                rxtMessage.Text = "";
            }
            else
            {
                if (e.Node.Parent != null && e.Node.Nodes.Count > 0)
                {
                    // Clicking a group opens its first contact. Example: a first child with Name
                    // "12" and Text "A(100)" gives "12,A(100)".
                    nodeID = e.Node.Nodes[0].Name + "," + e.Node.Nodes[0].Text;
                }
                else if (e.Node.Nodes.Count <= 0 && e.Node.Text.LastIndexOf("(0)") < 0)
                {
                    // A contact leaf passes its own Name and Text. If neither branch matches,
                    // nodeID stays "" and bindPage is called with it.
                    nodeID = e.Node.Name + "," + e.Node.Text;
                }
                bindPage(nodeID, "");
            }
        }
        #endregion
        #region 互动短信

        private void tvwActive_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Leaf status nodes from GetNode3 get their own menus: Name "-2" (the unsent-count
            // list) gets contextMenuStrip3, and "-1" (the unreplied list) gets contextMenuStrip4.
            // Other leaves keep whatever menu they already had.
            if (tvwActive.SelectedNode.Parent != null && tvwActive.SelectedNode.Nodes.Count == 0 && tvwActive.SelectedNode.Name == "-2")
            {
                tvwActive.SelectedNode.ContextMenuStrip = contextMenuStrip3;
            }
            else if (tvwActive.SelectedNode.Parent != null && tvwActive.SelectedNode.Nodes.Count == 0 && tvwActive.SelectedNode.Name == "-1")
            {
                tvwActive.SelectedNode.ContextMenuStrip = contextMenuStrip4;
            }
        }

        private void tvwActive_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            txt_search.Text = "";
            if (e.Node != null)
            {
                // Only a status leaf (a node with a parent and no children) loads a message list.
                // Its parent's Name is the campaign MER_Id and its own Name is the status code
                // GetNode3 assigned.
                if (e.Node.Parent != null && e.Node.Nodes.Count == 0)
                {


                    int numActiveId = Convert.ToInt32(e.Node.Parent.Name.ToString());
                    int numType = Convert.ToInt32(e.Node.Name.ToString());
                    // The key is the label text before "短信列表". Example: "未回复短信列表（3）" gives "未回复".
                    // A label without that marker makes IndexOf return -1, and Substring(0, -1)
                    // then throws.
                    int count = e.Node.Text.ToString().IndexOf("短信列表");
                    string key = e.Node.Text.ToString().Substring(0, count);
                    DataTable dtMs = BLL.MessageBLL.GetMessageByActiveIdByTypeByKey(numActiveId, numType, key);
                    this.dgvContact.DataSource = dtMs;
                }
                // Campaign nodes and root nodes bind the result of the fixed query (0, 0, "空")
                // instead of a status list.
                if (e.Node.Parent != null && e.Node.Nodes.Count > 0) { DataTable dtMs = BLL.MessageBLL.GetMessageByActiveIdByTypeByKey(0, 0, "空"); this.dgvContact.DataSource = dtMs; }

                if (e.Node.Parent == null) { DataTable dtMs = BLL.MessageBLL.GetMessageByActiveIdByTypeByKey(0, 0, "空"); this.dgvContact.DataSource = dtMs; }
            }
            else
            {
                MessageBox.Show("null");
            }
            // Places the message box 4 pixels below the contact grid and shows it, whatever kind
            // of node was clicked.
            rxtMessage.Location = new System.Drawing.Point(dgvContact.Location.X, dgvContact.Location.Y + dgvContact.Height + 4);
            rxtMessage.Visible = true;
            toolReSend.Enabled = true;
        }

        /// <summary>
        /// Returns the depth of the selected campaign-tree node: 1 for a root, 2 for a campaign (it
        /// has children), 3 for a status leaf, and -1 when nothing is selected. The three
        /// conditions are mutually exclusive, so exactly one can apply.
        /// </summary>
        private int afterSelect()
        {
            int result = -1;
            if (tvwActive.SelectedNode != null)
            {
                if (tvwActive.SelectedNode.Parent != null && tvwActive.SelectedNode.Nodes.Count == 0)
                {
                    result = 3;//2节点
                }
                if (tvwActive.SelectedNode.Parent != null && tvwActive.SelectedNode.Nodes.Count > 0)
                {
                    result = 2;//1节点
                }
                if (tvwActive.SelectedNode.Parent == null)
                {
                    result = 1;//根节点
                }
            }
            return result;
        }
        #endregion
        #region 模式
        public void ShowButton(string type)
        {
        }
        public void Mode1()
        {
            // Mode 1 rebuilds the contact-group tree: a root showing the total contact count, with
            // one child per group.
            this.Mode = 1;
            trv_Contact.Nodes.Clear();
            TreeNode All = new TreeNode();
            // The total is the row count of the full SelectAllLink("") result, so the whole
            // contact table is loaded just to be counted.
            int allCount = BLL.ContactBLL.SelectAllLink("").Rows.Count;
            DataTable Dt = BLL.GroupBLL.SelectAll();
            if (Dt.Rows.Count > 0)
            {
                TreeNode node = null;
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    node = new TreeNode();
                    node.Text = Dt.Rows[i]["COG_Name"].ToString();
                    // The group id in Name is what bindContactInfo later reads from the selected
                    // node.
                    node.Name = Dt.Rows[i]["COG_Id"].ToString();
                    node.Text += "(" + Dt.Rows[i]["counts"].ToString() + ")";
                    All.Nodes.Add(node);
                }
            }
            All.Text = "所有联系人(" + allCount.ToString() + ")";
            trv_Contact.Nodes.Add(All);
            trv_Contact.ExpandAll();
            // Selects the root so that a following bindContactInfo has a selected node to read.
            trv_Contact.SelectedNode = trv_Contact.Nodes[0];
        }

        private void Mode2()
        {
            // Builds the message-folder tree. The root has Name "-1", and the five folders have
            // Names "1" to "5". The same codes go to getMessageTotal for the counts in the labels
            // and to bindMessage for choosing the date column.
            tvwMessage.Nodes.Clear();
            TreeNode tn = new TreeNode();
            tn.Text = "短信管理";
            tn.Name = "-1";

            TreeNode tnSub = new TreeNode();//草稿箱
            // Each folder label shows the total from getMessageTotal with an empty search key, so
            // the counts ignore txt_search.
            int allCount = BLL.PageBLL.getMessageTotal("1", "");
            tnSub.Text = "草稿(" + allCount + ")";
            tnSub.Name = "1";
            tn.Nodes.Add(tnSub);

            tnSub = new TreeNode();//发件箱
            allCount = BLL.PageBLL.getMessageTotal("2", "");
            tnSub.Text = "发件箱(" + allCount + ")";
            tnSub.Name = "2";
            tn.Nodes.Add(tnSub);

            tnSub = new TreeNode();//收件箱
            allCount = BLL.PageBLL.getMessageTotal("3", "");
            tnSub.Text = "收件箱(" + allCount + ")";
            tnSub.Name = "3";
            tn.Nodes.Add(tnSub);

            tnSub = new TreeNode();//已发送短信
            allCount = BLL.PageBLL.getMessageTotal("4", "");
            tnSub.Text = "已发送短信(" + allCount + ")";
            tnSub.Name = "4";
            tn.Nodes.Add(tnSub);

            tnSub = new TreeNode();//回收站
            allCount = BLL.PageBLL.getMessageTotal("5", "");
            tnSub.Text = "回收站(" + allCount + ")";
            tnSub.Name = "5";
            tn.Nodes.Add(tnSub);

            tn.Expand();
            tvwMessage.Nodes.Add(tn);
        }

        private void Mode3()
        {
            // Builds the recipient tree from groups and their contacts, skipping the group with
            // COG_Id "-1". If CT names a contact, that contact's group is expanded and its
            // "id,text" is kept in currNodeID so the conversation can open once the tree is built.
            // When SelectAll returns no rows, nothing below the group loop runs, so the paging
            // controls stay as they were.
            string currNodeID = "";
            tvwChat.Nodes.Clear();
            DataTable dt = BLL.GroupBLL.SelectAll();
            TreeNode treenode1 = null;
            TreeNode Subtreenode1 = null;
            TreeNode tn = new TreeNode();
            int COG_Id = 0;
            int CT_Id = 0;
            int AllCount = 0;
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row1 in dt.Rows)
                {
                    if (row1["COG_Id"].ToString() != "-1")
                    {
                        treenode1 = new TreeNode();
                        treenode1.Text = row1["COG_Name"].ToString();
                        // TryParse writes 0 into COG_Id when the text isn't an integer, so such a
                        // group is given Name "0" and its contacts are loaded with id 0.
                        int.TryParse(row1["COG_Id"].ToString(), out COG_Id);
                        treenode1.Name = COG_Id.ToString();
                        treenode1.ForeColor = Color.Blue;
                        DataTable dt2 = BLL.ContactBLL.SelectByGroupId(COG_Id);
                        if (dt2.Rows.Count > 0)
                        {
                            foreach (DataRow row2 in dt2.Rows)
                            {
                                Subtreenode1 = new TreeNode();
                                int.TryParse(row2["CT_Id"].ToString(), out CT_Id);
                                // The leaf text "name(mobile)" becomes the second half of the
                                // "id,text" string passed to bindPage.
                                Subtreenode1.Text = row2["CT_Name"].ToString() + "(" + row2["CT_Moblie1"].ToString() + ")";
                                Subtreenode1.Name = CT_Id.ToString();
                                Subtreenode1.ForeColor = Color.Black;
                                // CT is compared as text. If the same contact id appears in
                                // several groups, the last match sets currNodeID, and each
                                // matching group is expanded.
                                if (CT_Id.ToString() == CT)
                                {
                                    currNodeID = Subtreenode1.Name + "," + Subtreenode1.Text;
                                    treenode1.Expand();
                                }
                                treenode1.Nodes.Add(Subtreenode1);
                            }
                        }
                        // AllCount adds up the contacts of the shown groups, so a contact listed
                        // in two groups counts twice in the root label.
                        AllCount += dt2.Rows.Count;
                        treenode1.Text = treenode1.Text + "(" + dt2.Rows.Count.ToString() + ")";
                        tn.Nodes.Add(treenode1);
                    }
                }
                tn.Text = "所有收信人(" + AllCount.ToString() + ")";
                tn.Expand();
                tvwChat.Nodes.Add(tn);
                // The chat view uses a tall box (590). GetNode3 sets it back to 182 for the
                // campaign view.
                rxtMessage.Height = 590;
                lbpage.Text = "1";
                AllTotal.Text = "0";
                pagePrevious.Enabled = false;
                pageNext.Enabled = false;
                // When CT is "0" the tree is only built. For any other CT the conversation opens
                // at page 1; if no contact matched, currNodeID is still "" and that is what
                // bindPage gets.
                if (CT != "0")
                {
                    currentPage = 1;
                    toolReSend.Enabled = true;
                    pageGo.Text = "";
                    txt_search.Text = "";
                    bindPage(currNodeID, "");
                }
            }
        }

        private void BindRichTextBox(DataTable mes)
        {
            // Writes each message as a header line (sender and send date), then the content line,
            // then colors that block and adds a gray rule. Rows with MEM_Type "0" use the
            // signed-in user's name and mobile and are colored blue; other rows use CT_Name and
            // MEM_Mobile and are colored red. A null or empty table just leaves the box cleared.
            rxtMessage.Text = "";
            ListViewItem lvItem = null;
            if (mes != null)
            {
                int index = 0, indexx = 0;
                if (mes.Rows.Count > 0)
                {
                    foreach (DataRow dr in mes.Rows)
                    {
                        // index marks where this message's text starts, before anything for this
                        // row is appended.
                        index = rxtMessage.Text.Length;
                        lvItem = new ListViewItem();
                        if (dr["MEM_Type"].ToString() == "0")   //如果接收人主体是本系统使用者
                        {
                            lvItem.ForeColor = Color.Blue;
                            lvItem.Text = PublicMethods.UserSession.CurrentUser.uS_Contact_name + "(" + PublicMethods.UserSession.CurrentUser.uS_Contact_mobile + ")   ";
                        }
                        else
                        {
                            lvItem.ForeColor = Color.Red;
                            lvItem.Text = dr["CT_Name"].ToString() + "（" + dr["MEM_Mobile"].ToString() + "）   ";
                        }

                        lvItem.Text += dr["MEM_Send_Date"].ToString();

                        rxtMessage.AppendText(lvItem.Text + "\r\n");
                        rxtMessage.AppendText(dr["MEM_Content"].ToString() + "\r\n");
                        indexx = rxtMessage.Text.Length;
                        // Select takes a start and a length, but indexx is the absolute end of the
                        // text. The length is cut at the end of the text, so the selection covers
                        // exactly this message. Example: a start of 45 and indexx 90 select the 45
                        // characters from 45 to 90.
                        rxtMessage.Select(index, indexx);
                        if (dr["MEM_Type"].ToString() == "0")   //如果短信类型蓝色
                        {
                            rxtMessage.SelectionColor = System.Drawing.Color.Blue;
                        }
                        else
                        {
                            rxtMessage.SelectionColor = System.Drawing.Color.Red;
                        }
                        // The ListViewItem only serves as a text holder: its ForeColor never
                        // reaches the rich text box, which is colored only through SelectionColor.
                        lvItem = new ListViewItem();

                        lvItem.ForeColor = Color.LightGray;
                        lvItem.Text = "__________________________________________________________________________________________________________________________\r\n";
                        rxtMessage.AppendText(lvItem.Text);
                    }
                    rxtMessage.Focus();
                    // DoEvents handles pending window messages so the filled box repaints before
                    // the method returns.
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// 接收短信格式对方姓名（手机号码）   2010-01-12 12：22：22
        ///                      短信内容1
        ///                      短信内容2
        /// </summary>
        /// <param name="mes">接收短信容器</param>
        private void BindRichTextBox(string CT_id, string CT_NameAndCT_Moblie1, string key)
        {
            // Same layout as the DataTable overload, but it loads one page (currentPage) of the
            // conversation with contact CT_id, filtered by key. The other party's label is the
            // given "name(mobile)" text rather than per-row columns.
            rxtMessage.Text = "";
            ListViewItem lvItem = null;
            DataTable mes = null;
            mes = BLL.PageBLL.getChartData(currentPage, CT_id, key);
            if (mes != null)
            {
                int index = 0, indexx = 0;
                if (mes.Rows.Count > 0)
                {
                    foreach (DataRow dr in mes.Rows)
                    {
                        // As in the other overload, index is the message's start and Select(index,
                        // indexx) runs to the end of the text.
                        index = rxtMessage.Text.Length;
                        lvItem = new ListViewItem();
                        if (dr["MEM_Type"].ToString() == "0")   //如果接收人主体是本系统使用者
                        {
                            lvItem.ForeColor = Color.Blue;
                            lvItem.Text = PublicMethods.UserSession.CurrentUser.uS_Contact_name + "(" + PublicMethods.UserSession.CurrentUser.uS_Contact_mobile + ")   ";
                        }
                        else
                        {
                            lvItem.ForeColor = Color.Red;
                            lvItem.Text = CT_NameAndCT_Moblie1 + "   ";
                        }
                        lvItem.Text += dr["MEM_Send_Date"].ToString();
                        rxtMessage.AppendText(lvItem.Text + "\r\n");
                        rxtMessage.AppendText(dr["MEM_Content"].ToString() + "\r\n");
                        indexx = rxtMessage.Text.Length;
                        rxtMessage.Select(index, indexx);
                        if (dr["MEM_Type"].ToString() == "0")   //如果短信类型蓝色
                        {
                            rxtMessage.SelectionColor = System.Drawing.Color.Blue;
                        }
                        else
                        {
                            rxtMessage.SelectionColor = System.Drawing.Color.Red;
                        }
                        lvItem = new ListViewItem();
                        lvItem.ForeColor = Color.LightGray;
                        lvItem.Text = "__________________________________________________________________________________________________________________________\r\n";
                        rxtMessage.AppendText(lvItem.Text);
                    }
                    rxtMessage.Focus();
                    Application.DoEvents();
                }
            }
        }
        #endregion

        #region 互动页签一
        private void Mode4()
        {
            // Rebuilds the campaign tree with two roots from a small in-memory table: "t1" for
            // ongoing campaigns and "t2" for the recycle bin. The value "t"+(j+1) passed to
            // GetNode2 equals each root's own Name, so each root loads its own list.
            rxtMessage.Text = "";
            tvwActive.Nodes.Clear();
            DataTable mesType = new DataTable();
            mesType.Columns.Add("Type", typeof(string));
            mesType.Columns.Add("Typevalue", typeof(string));
            DataRow one = mesType.NewRow();
            DataRow two = mesType.NewRow();

            one["Type"] = "正在进行的互动短信";
            one["Typevalue"] = "t1";
            two["Type"] = "回收站";
            two["Typevalue"] = "t2";
            mesType.Rows.Add(one);
            mesType.Rows.Add(two);

            for (int j = 0; j < 2; j++)
            {
                TreeNode node = new TreeNode();
                node.Text = mesType.Rows[j]["Type"].ToString();
                node.Name = mesType.Rows[j]["Typevalue"].ToString();
                if (j == 0)
                {
                    // Only the first root is marked Checked. This shows only when the tree
                    // displays check boxes.
                    node.Checked = true;
                }

                tvwActive.Nodes.Add(GetNode2(node, "t" + (j + 1)));
                tvwActive.ExpandAll();
            }
        }

        /// <summary>
        /// Adds one node per campaign under Gtn: "t1" loads ongoing campaigns, "t2" loads
        /// SelectActiveExprired and "t3" loads SelectActiveDel. Any other type keeps the empty
        /// table, so Gtn gets no children. Each campaign's Name is MER_Id, which later handlers
        /// convert to the campaign id.
        /// </summary>
        private TreeNode GetNode2(TreeNode Gtn, string type)
        {
            DataTable dataTable = new DataTable();
            if (type == "t1")
            {
                //正在进行的互动短信
                dataTable = BLL.ActiveBLL.SelectActiveOngoing();
            }
            if (type == "t2")
            {
                dataTable = BLL.ActiveBLL.SelectActiveExprired();
            }
            if (type == "t3")
            {
                dataTable = BLL.ActiveBLL.SelectActiveDel();
            }

            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                TreeNode Htn = new TreeNode();
                // MER_Count_SMS is parsed from its text. An empty or non-numeric value throws a
                // FormatException and stops the whole tree build.
                int num = Convert.ToInt32(dataTable.Rows[i]["MER_Count_SMS"].ToString());//此条互动的总短信数

                Htn.Text = dataTable.Rows[i]["MER_Name"].ToString() + "（" + num.ToString() + "）";
                Htn.Name = dataTable.Rows[i]["MER_Id"].ToString();

                Gtn.Nodes.Add(GetNode3(Htn, dataTable.Rows[i], num));
            }
            return Gtn;
        }

        private TreeNode GetNode3(TreeNode Htn, DataRow Rows, int count)
        {

            // Adds the status leaves of one campaign, each with a numeric Name that
            // tvwActive_NodeMouseClick sends to the message query: "-2", "0" and "-1" always; "4"
            // or "1" for the reply list; "2" and "3" only when their label columns are non-empty.
            // num stays 0, so the "0" node always shows a count of 0.
            int num = 0;
            //待发送短信列表 MER_NoSendCount 对象属性
            string MER_NoSend = "待发送短信列表";

            int MER_NoSendCount = Convert.ToInt32(Rows["MER_NoSendCount"].ToString());//MER_NoSendCount待发送短信数对象属性
            string MER_ConfirmCount = "未发送短信列表";

            int num2 = Convert.ToInt32(Rows["MER_ConfirmCount"].ToString());
            string MER_Confirm = Rows["MER_Confirm"].ToString();

            int num3 = Convert.ToInt32(Rows["MER_NoConfirmCount"].ToString());
            string MER_NoConfirm = Rows["MER_NoConfirm"].ToString();

            int num4 = Convert.ToInt32(Rows["MER_NoDisturbCount"].ToString());
            string MER_Nodisturb = Rows["MER_Nodisturb"].ToString();

            // The unreplied count is whatever is left of the total. Example: 20 total, 5 unsent, 6
            // replied, 2 in the "2" list and 1 in the "3" list leave 6.
            int num5 = count - MER_NoSendCount - num2 - num3 - num4;

            string MER_Replied = "未回复短信列表";
            #region 待发送
            TreeNode treenode = new TreeNode();
            // The "-2" node shows the label "未发送短信列表" with the MER_NoSendCount count.
            treenode.Text = MER_ConfirmCount + "（" + MER_NoSendCount.ToString() + "）";
            treenode.Name = "-2";
            Htn.Nodes.Add(treenode);
            #endregion
            #region 已发送
            TreeNode treenode2 = new TreeNode();
            treenode2.Text = MER_NoSend + "（" + num.ToString() + "）";
            //定义对象的ID
            treenode2.Name = "0";
            Htn.Nodes.Add(treenode2);
            #endregion
            #region 未回复
            TreeNode treenode3 = new TreeNode();
            treenode3.Text = MER_Replied + "（" + num5.ToString() + "）";
            treenode3.Name = "-1";
            Htn.Nodes.Add(treenode3);
            #endregion
            #region 已回复
            TreeNode treenode4 = new TreeNode();
            treenode4.Text = MER_Confirm + "（" + num2.ToString() + "）";
            // The status code depends on the exact label text: "已回复短信列表" gives "4" and any other
            // label gives "1", so a change to that label in the data changes which list a click
            // loads.
            if (MER_Confirm == "已回复短信列表")
            {
                treenode4.Name = "4";

            }
            else
            {
                treenode4.Name = "1";
            }

            Htn.Nodes.Add(treenode4);
            #endregion
            #region 不想回复
            if (MER_NoConfirm != "")
            {
                TreeNode treenode5 = new TreeNode();
                treenode5.Text = MER_NoConfirm + "（" + num3.ToString() + "）";
                treenode5.Name = "2";
                Htn.Nodes.Add(treenode5);
            }
            #endregion
            #region 免打扰
            if (MER_Nodisturb != "")
            {
                TreeNode treenode6 = new TreeNode();
                treenode6.Text = MER_Nodisturb + "（" + num4.ToString() + "）";
                treenode6.Name = "3";

                Htn.Nodes.Add(treenode6);
            }
            #endregion
            // The box height is reset once per campaign, leaving the short 182 layout for the
            // campaign view.
            rxtMessage.Height = 182;
            return Htn;
        }

        private void dgvContact_MouseClick(object sender, MouseEventArgs e)
        {
            // Turns cell selection into whole-row selection, as in the contact grid.
            if (dgvContact.SelectedCells.Count > 0)//只有选择一行以上才实现
            {
                for (int i = 0; i < dgvContact.SelectedCells.Count; i++)//清除原来选择行，实现选择一行
                {
                    dgvContact.Rows[dgvContact.SelectedCells[i].RowIndex].Selected = true;
                }
            }
            if (dgvContact.CurrentRow != null)
            {
                int index = this.dgvContact.CurrentRow.Index;

                if (index > -1)
                {
                    // The row must have CT_Id and MER_Id cells with non-null values; a null Value
                    // makes ToString throw here. The two ids select that contact's messages in
                    // that campaign.
                    string CT_id = this.dgvContact.Rows[dgvContact.CurrentRow.Index].Cells["CT_Id"].Value.ToString();//取得对象的id
                    string MER_Id = this.dgvContact.Rows[dgvContact.CurrentRow.Index].Cells["MER_Id"].Value.ToString();
                    DataTable dtMs = BLL.MessageBLL.SelectByMEM_MER_IdAndMEM_CT_ID(MER_Id, CT_id);
                    BindRichTextBox(dtMs);
                    // In every branch the message box ends up just below the grid and visible.
                    rxtMessage.Location = new System.Drawing.Point(dgvContact.Location.X, dgvContact.Location.Y + dgvContact.Height + 4);
                    rxtMessage.Visible = true;
                }
                else
                {
                    rxtMessage.Location = new System.Drawing.Point(dgvContact.Location.X, dgvContact.Location.Y + dgvContact.Height + 4);
                    rxtMessage.Visible = true;
                }
            }
            else
            {
                rxtMessage.Location = new System.Drawing.Point(dgvContact.Location.X, dgvContact.Location.Y + dgvContact.Height + 4);
                rxtMessage.Visible = true;
            }
        }

        private void dgvContact_SelectionChanged(object sender, EventArgs e)
        {
            // Resending stays enabled for zero or one selected row and is turned off when two or
            // more rows are selected.
            if (dgvContact.SelectedRows.Count > 1)
            {
                toolReSend.Enabled = false;
            }
            else
            {
                toolReSend.Enabled = true;
            }
        }

        private void dgvMessage_SelectionChanged(object sender, EventArgs e)
        {
            // Makes whole rows selected first, so the count of SelectedRows below reflects every
            // row touched by the selection.
            if (dgvMessage.SelectedCells.Count > 0)//只有选择一行以上才实现
            {
                for (int i = 0; i < dgvMessage.SelectedCells.Count; i++)//清除原来选择行，实现选择一行
                {
                    dgvMessage.Rows[dgvMessage.SelectedCells[i].RowIndex].Selected = true;
                }
            }
            if (dgvMessage.SelectedRows.Count > 1)
            {
                toolReSend.Enabled = false;
            }
            else
            {
                toolReSend.Enabled = true;
            }
        }
        #endregion

        private void 新建ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The main form is hidden while the campaign dialog is open, shown again afterwards,
            // and the tree is rebuilt so that a new campaign appears. The rebuild drops the
            // current selection.
            this.Visible = false;
            VIP_Manage.Active.frmActive frmActive = new Active.frmActive("Add", "0");
            frmActive.ShowDialog();
            this.Visible = true;
            Mode4();
        }

        private void 修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The selected node's Name is the campaign id. MouseDown makes this item visible only
            // for ongoing campaigns that have no messages yet.
            string id = tvwActive.SelectedNode.Name;
            this.Visible = false;
            VIP_Manage.Active.frmActive frmActive = new Active.frmActive("Update", id);
            frmActive.ShowDialog();
            this.Visible = true;
            Mode4();
        }

        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string ActiveId = tvwActive.SelectedNode.Name;
            // Sets state 1 for the campaign, then rebuilds the tree. This item is shown only for
            // ongoing campaigns.
            BLL.ActiveBLL.UpdateState(Convert.ToInt32(ActiveId), 1);
            Mode4();
        }

        private void Print_Join_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string numActiveId = tvwActive.SelectedNode.Name;
            BLL.ActiveBLL.PrintActive(Convert.ToInt32(numActiveId));
        }

        private void 清空ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // On the recycle-bin root "t2" every campaign there is deleted through DeleteAll. On a
            // campaign node the Name is parsed as its id, and a non-numeric Name throws.
            string id = tvwActive.SelectedNode.Name;
            if (id == "t2")
            {
                BLL.ActiveBLL.DeleteAll();
                Mode4();
            }
            else
            {
                BLL.ActiveBLL.Delete(Convert.ToInt32(id));
                Mode4();
            }
        }

        private void tvwActive_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            // Only campaign nodes (a parent and children) show a tooltip with title, content and
            // reminder, loaded by id. The tooltip is set on the whole tree control, so it is
            // cleared with an empty string over any other node. SelectById must return at least
            // one row, or Rows[0] throws.
            if (e.Node.Parent != null && e.Node.Nodes.Count > 0)
            {
                this.toolTip1.AutoPopDelay = 3000;
                DataTable dt = BLL.ActiveBLL.SelectById(Convert.ToInt32(e.Node.Name));
                //附加toolTip内的内容  
                string toolTipMessage = "互动标题：" + dt.Rows[0]["MER_Name"].ToString() + "\n互动内容："
                + dt.Rows[0]["MER_Desc"].ToString()
                + "\n提醒内容：" + dt.Rows[0]["MER_Answer"].ToString();
                //显示toolTip
                this.toolTip1.SetToolTip(this.tvwActive, toolTipMessage);
            }
            else
            {
                this.toolTip1.SetToolTip(this.tvwActive, "");
            }

        }

        private void tvwActive_MouseDown(object sender, MouseEventArgs e)
        {
            int after = afterSelect();
            if (e.Button == MouseButtons.Right)
            {
                // A right-click first selects the node under the cursor, so the menu and the menu
                // handlers act on that node. A click on empty space returns without changing
                // anything.
                Point ClickPoint = new Point(e.X, e.Y);
                if (tvwActive.GetNodeAt(ClickPoint) == null)
                {
                    return;
                }
                TreeNode CurrentNode = tvwActive.GetNodeAt(ClickPoint);
                if (CurrentNode != null)
                {
                    tvwActive.SelectedNode = CurrentNode;//选中这个节点 
                    if (!string.IsNullOrEmpty(CurrentNode.Name) && tvwActive.SelectedNode != null)
                    {
                        if (tvwActive.SelectedNode.Parent == null)
                        {
                            // Root menus: "t1" offers only New, and "t2" offers only Clear.
                            CurrentNode.ContextMenuStrip = contextMenuStrip1;
                            if (tvwActive.SelectedNode.Name == "t1")
                            {
                                新建ToolStripMenuItem.Visible = true;
                                修改ToolStripMenuItem.Visible = false;
                                删除ToolStripMenuItem.Visible = false;
                                Print_Join_ToolStripMenuItem.Visible = false;
                                清空ToolStripMenuItem.Visible = false;
                                tmiAddContact.Visible = false;
                            }
                            if (tvwActive.SelectedNode.Name == "t2")
                            {
                                新建ToolStripMenuItem.Visible = false;
                                修改ToolStripMenuItem.Visible = false;
                                删除ToolStripMenuItem.Visible = false;
                                Print_Join_ToolStripMenuItem.Visible = false;
                                清空ToolStripMenuItem.Visible = true;
                                tmiAddContact.Visible = false;
                            }
                        }
                        if (tvwActive.SelectedNode.Parent != null && tvwActive.SelectedNode.Nodes.Count > 0)
                        {
                            // An ongoing campaign offers New, Delete, Print and tmiAddContact.
                            // Edit is offered only while SelectCountByActiveID reports no
                            // messages. A recycled campaign offers New, Print and Clear.
                            CurrentNode.ContextMenuStrip = contextMenuStrip1;
                            if (tvwActive.SelectedNode.Parent.Name == "t1")
                            {
                                新建ToolStripMenuItem.Visible = true;
                                if (BLL.MessageBLL.SelectCountByActiveID(Convert.ToInt32(tvwActive.SelectedNode.Name)) > 0)
                                {
                                    修改ToolStripMenuItem.Visible = false;

                                }
                                else
                                {
                                    修改ToolStripMenuItem.Visible = true;

                                }
                                删除ToolStripMenuItem.Visible = true;
                                Print_Join_ToolStripMenuItem.Visible = true;
                                清空ToolStripMenuItem.Visible = false;
                                tmiAddContact.Visible = true;
                            }
                            if (tvwActive.SelectedNode.Parent.Name == "t2")
                            {
                                新建ToolStripMenuItem.Visible = true;
                                修改ToolStripMenuItem.Visible = false;
                                删除ToolStripMenuItem.Visible = false;
                                Print_Join_ToolStripMenuItem.Visible = true;
                                清空ToolStripMenuItem.Visible = true;
                                tmiAddContact.Visible = false;
                            }

                        }
                        if (tvwActive.SelectedNode.Parent != null && tvwActive.SelectedNode.Nodes.Count == 0)
                        {
                            // Status leaves hide every contextMenuStrip1 item. Their own menus
                            // come from tvwActive_AfterSelect.
                            新建ToolStripMenuItem.Visible = false;
                            修改ToolStripMenuItem.Visible = false;
                            删除ToolStripMenuItem.Visible = false;
                            Print_Join_ToolStripMenuItem.Visible = false;
                            清空ToolStripMenuItem.Visible = false;
                            tmiAddContact.Visible = false;
                        }
                    }
                }
            }
        }

        private void dgvContact_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                // Same 1-based row numbering, applied to the campaign contact grid.
                SolidBrush sb = new SolidBrush(this.dgvContact.RowHeadersDefaultCellStyle.ForeColor);
                e.Graphics.DrawString((e.RowIndex + 1).ToString(System.Globalization.CultureInfo.CurrentUICulture), dgvContact.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
                sb.Dispose();
            }
            catch { }
        }

        private void dgv_Contact_Sorted(object sender, EventArgs e)
        {
            // Walks backwards so that removing a row doesn't shift rows not yet checked. Example:
            // with blanks at rows 3 and 10, a forward loop would remove row 3, move row 4 into
            // slot 3 and skip it. ToString on a null id Value throws.
            Application.DoEvents();
            for (int i = dgv_Contact.Rows.Count - 1; i >= 0; i--)
            {
                if (string.IsNullOrEmpty(dgv_Contact.Rows[i].Cells["id"].Value.ToString()))
                    dgv_Contact.Rows.RemoveAt(i);
            }
            // Pads an unbound grid back to 25 rows after sorting, with the blank rows placed at the
            // end. The grid bound in bindContactInfo cannot take added rows, so it stays as sorted.
            for (int i = dgv_Contact.Rows.Count; i <= 24 && dgv_Contact.DataSource == null; i++)
            {
                dgv_Contact.Rows.Add();
            }
        }
        #endregion
    }
}
