/*
 * Code-behind for the main management form. It handles the contact group tree (trv_Contact), the
 * contact grid (dgv_Contact), the meeting-message grid (dgvMessage) and the File, Edit, Forward,
 * Message and activity menus. Group counts are kept in node text as "Name(count)" and parsed back
 * by splitting on '('. Adding and renaming groups share the TreeView label-edit events: trvMode
 * selects add (1) or rename (0), IsUp blocks a second add while one is pending, and MenSum holds
 * the "(count)" suffix while a name is being edited. Most actions open a modal dialog with this
 * form hidden, then call Mode1() and restore the tree selection by its saved child index.
 * checkMode() sets which menu items are enabled from Mode and runs each time a menu is pressed or
 * hovered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using VIP_Manage.Contact;
using VIP_Manage.Config;
using PublicMethods;
using BLL;
using DevComponents.DotNetBar;
using VIP_Manage.Message;
using System.Threading;
using Task_Manage;
using VIP_Manage.Active;

namespace VIP_Manage
{
    public partial class frmManage : ParentForm
    {
        #region 会议短信
        /// <summary>
        /// Runs after the user sorts the message grid. Sorting can move the blank row, so all blank
        /// rows are removed and a single new one is inserted at position 2.
        /// </summary>
        private void dgvMessage_Sorted(object sender, EventArgs e)//升序和降序
        {
            Application.DoEvents();
            // Scans from the last row to the first so that RemoveAt does not shift rows that have
            // not been checked yet; a row counts as blank when its MEM_Id converts to an empty
            // string.
            for (int i = dtMessage.Rows.Count - 1; i >= 0; i--)
            {
                if (string.IsNullOrEmpty(dtMessage.Rows[i]["MEM_Id"].ToString()))
                {
                    dtMessage.Rows.RemoveAt(i);
                }
            }
            // The new row has no MEM_Id. With 10 data rows it becomes the third row, and the 10
            // data rows follow around it.
            DataRow dr = dtMessage.NewRow();
            dtMessage.Rows.InsertAt(dr, 2);
            Application.DoEvents();
            dgvMessage.DataSource = dtMessage;
        }

        private void dgvMessage_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            // Adds a blank row at position 2 only when no row has a null MEM_Id, so repeated
            // user-added rows do not stack up extra blank rows.
            if (dtMessage.Select("MEM_Id is null").Length == 0)
            {
                DataRow dr = dtMessage.NewRow();
                dtMessage.Rows.InsertAt(dr, 2);
            }
            Application.DoEvents();
            dgvMessage.DataSource = dtMessage;
        }
        #endregion
        /// <summary>
        /// 切换模式改变按钮状态
        /// </summary>
        public void checkMode()
        {
            // Mode values other than 1–4 leave every item as it was. Each of the four branches
            // sets the same set of menu items, except that only mode 1 also changes toolReSend.
            if (Mode == 1)
            {
                FileMenuAddGroup.Enabled = true;
                FielMenuAddContact.Enabled = true;
                FileMenuUpdateGroup.Enabled = true;
                FileMenuUpdateContact.Enabled = true;
                tmiGroupRelation.Enabled = true;
                FileMenuInput.Enabled = true;

                EidtMenuPost.Enabled = true;
                EidtMenuCut.Enabled = true;
                EditMenuCopy.Enabled = true;

                ForwardMenuHDMessage.Enabled = true;
                ForwardEditContactInfo.Enabled = false;
                ForwardMenuMgManage.Enabled = true;
                ForwardMenuChart.Enabled = true;

                ToolMenuCharManage.Enabled = true;
                MessageMenuManage.Enabled = true;
                MessageMenuChartInfo.Enabled = true;

                // Mode 1 disables the resend button. No other branch sets it, so it keeps whatever
                // state it had when the form enters modes 2–4.
                toolReSend.Enabled = false;// 重发按钮
            }
            else if (Mode == 2)
            {
                FileMenuAddGroup.Enabled = false;
                FielMenuAddContact.Enabled = false;
                FileMenuUpdateGroup.Enabled = false;
                FileMenuUpdateContact.Enabled = false;
                tmiGroupRelation.Enabled = false;
                FileMenuInput.Enabled = false;

                EidtMenuPost.Enabled = false;
                EidtMenuCut.Enabled = false;
                EditMenuCopy.Enabled = false;

                ForwardMenuHDMessage.Enabled = true;
                ForwardEditContactInfo.Enabled = true;
                ForwardMenuMgManage.Enabled = false;
                ForwardMenuChart.Enabled = true;

                ToolMenuCharManage.Enabled = false;
                MessageMenuManage.Enabled = false;
                MessageMenuChartInfo.Enabled = true;
            }
            else if (Mode == 3)
            {
                FileMenuAddGroup.Enabled = false;
                FielMenuAddContact.Enabled = false;
                FileMenuUpdateGroup.Enabled = false;
                FileMenuUpdateContact.Enabled = false;
                tmiGroupRelation.Enabled = false;
                FileMenuInput.Enabled = false;

                EidtMenuPost.Enabled = false;
                EidtMenuCut.Enabled = false;
                EditMenuCopy.Enabled = false;

                ForwardMenuHDMessage.Enabled = true;
                ForwardEditContactInfo.Enabled = true;
                ForwardMenuMgManage.Enabled = true;
                ForwardMenuChart.Enabled = false;

                ToolMenuCharManage.Enabled = false;
                MessageMenuManage.Enabled = true;
                MessageMenuChartInfo.Enabled = false;
            }
            else if (Mode == 4)
            {
                FileMenuAddGroup.Enabled = false;
                FielMenuAddContact.Enabled = false;
                FileMenuUpdateGroup.Enabled = false;
                FileMenuUpdateContact.Enabled = false;
                tmiGroupRelation.Enabled = false;
                FileMenuInput.Enabled = false;

                EidtMenuPost.Enabled = true;
                EidtMenuCut.Enabled = true;
                EditMenuCopy.Enabled = true;

                ForwardMenuHDMessage.Enabled = false;
                ForwardEditContactInfo.Enabled = true;
                ForwardMenuMgManage.Enabled = true;
                ForwardMenuChart.Enabled = true;

                ToolMenuCharManage.Enabled = false;
                MessageMenuManage.Enabled = true;
                MessageMenuChartInfo.Enabled = true;
            }
        }

        /// <summary>
        /// The File menu and the other menus below call checkMode on mouse down, move, leave or
        /// click, so item states follow Mode at the moment the menu opens.
        /// </summary>
        private void toolMemunFile_MouseDown(object sender, MouseEventArgs e)
        {
            checkMode();
        }

        private void toolMemunFile_MouseMove(object sender, MouseEventArgs e)
        {
            checkMode();
        }

        private void FileMenuAddGroup_Click(object sender, EventArgs e)
        {
            // IsUp works as a guard against a second add: it stays above zero until the label edit
            // finishes or is cancelled, and those paths reset it to 0.
            if (IsUp == 0)
            {
                IsUp += 1;
                trvMode = 1;
                AddGroup();
            }
        }

        private void FileMenuUpdateGroup_Click(object sender, EventArgs e)
        {
            if (trv_Contact.SelectedNode != null)
            {
                // Renaming is allowed only for user groups. The root "所有联系人" (all contacts) node
                // and the "未分组" (ungrouped) and "回收站" (recycle bin) nodes are compared by the name
                // part before '('.
                if (trv_Contact.SelectedNode.Text.Split(Convert.ToChar("("))[0] != "所有联系人" && trv_Contact.SelectedNode.Text.Split(Convert.ToChar("("))[0] != "未分组" && trv_Contact.SelectedNode.Text.Split(Convert.ToChar("("))[0] != "回收站")
                {
                    IsUp += 1;
                    trvMode = 0;
                    // The count suffix is removed before editing and kept in MenSum so that
                    // UpdateGroup can put it back. For "Friends(12)", MenSum becomes "(12)" and
                    // the editable text becomes "Friends". A non-empty MenSum also lets
                    // trv_Contact_BeforeLabelEdit allow the edit.
                    MenSum = "(" + trv_Contact.SelectedNode.Text.Split(Convert.ToChar("("))[1];
                    trv_Contact.SelectedNode.Text = trv_Contact.SelectedNode.Text.Split(Convert.ToChar("("))[0];
                    trv_Contact.SelectedNode.BeginEdit();
                }
            }
        }

        private void DelGroup_Click(object sender, EventArgs e)
        {
            // The selected node's Name holds the group id as a number; int.Parse throws if the
            // Name is not numeric.
            int groupId = int.Parse(trv_Contact.SelectedNode.Name);
            int index = 0;
            // istrue records whether the grid had rows before the delete. Only then is the tree
            // refreshed and the selection moved.
            int istrue = 0;
            if (dgv_Contact.Rows.Count > 0)
            {
                istrue = 1;
            }
            GroupBLL.Delete(groupId);
            trv_Contact.Nodes.Remove(trv_Contact.SelectedNode);
            if (istrue > 0)
            {
                Mode1();
                // Selects the last child of the root, the position BackGroup_Click treats as the
                // recycle bin.
                trv_Contact.SelectedNode = trv_Contact.Nodes[0].Nodes[trv_Contact.Nodes[0].Nodes.Count - 1];
            }
        }

        private void ClearGroup_Click(object sender, EventArgs e)
        {
            if (dgv_Contact.Rows.Count > 0)
            {
                // Clearing runs only when the grid shows rows. Afterwards the view is refreshed
                // and the recycle-bin position is selected again.
                ContactBLL.Clear();
                Mode1();
                trv_Contact.SelectedNode = trv_Contact.Nodes[0].Nodes[trv_Contact.Nodes[0].Nodes.Count - 1];
            }

        }

        private void BackGroup_Click(object sender, EventArgs e)
        {
            int dgcnt = 0;
            if (dgv_Contact.Rows.Count > 0)
            {
                // Counts only grid rows with a non-empty id, so any blank rows do not raise the
                // restored totals.
                for (int i = 0; i < dgv_Contact.Rows.Count; i++)
                {
                    if (dgv_Contact.Rows[i].Cells["id"].Value != null && dgv_Contact.Rows[i].Cells["id"].Value.ToString() != "")
                    {
                        dgcnt += 1;
                    }
                }
            }
            if (dgcnt > 0)
            {
                // Takes the count between '(' and ')' from the root text. For "所有联系人(30)" this
                // gives "30". ba2 does the same for the second-to-last child, the "未分组"
                // (ungrouped) node.
                string ba1 = trv_Contact.Nodes[0].Text.Split(Convert.ToChar("("))[1].ToString().Split(Convert.ToChar(")"))[0].ToString();
                string ba2 = trv_Contact.Nodes[0].Nodes[trv_Contact.Nodes[0].Nodes.Count - 2].Text.Split(Convert.ToChar("("))[1].ToString().Split(Convert.ToChar(")"))[0].ToString();
                // Restored contacts are added to both totals without a reload. With 3 restored,
                // root 30 and ungrouped 5, the nodes become "(33)" and "(8)", and the recycle bin
                // is set to "(0)".
                int rts1 = int.Parse(ba1) + dgcnt;
                int rts2 = int.Parse(ba2) + dgcnt;
                GroupBLL.ReBack();
                trv_Contact.Nodes[0].Text = "所有联系人(" + rts1 + ")";
                trv_Contact.Nodes[0].Nodes[trv_Contact.Nodes[0].Nodes.Count - 2].Text = "未分组(" + rts2 + ")";
                trv_Contact.Nodes[0].Nodes[trv_Contact.Nodes[0].Nodes.Count - 1].Text = "回收站(0)";
                dgv_Contact.DataSource = null;
            }
        }

        //分组管理
        //复制组
        public void CopyGroup(object sender, ToolStripItemClickedEventArgs e, string newGid)
        {
            // The source group is the selected node's Name and the target is newGid. The child
            // index is read before Mode1() and used afterwards to select the same position again.
            string gid = trv_Contact.SelectedNode.Name;
            GroupBLL.CopyGroup(gid, newGid);
            int index = trv_Contact.SelectedNode.Index;
            Mode1();
            trv_Contact.SelectedNode = trv_Contact.Nodes[0].Nodes[index];
        }
        //移动组
        public void MoveGroup(object sender, ToolStripItemClickedEventArgs e, string newGid)
        {
            string gid = trv_Contact.SelectedNode.Name;
            GroupBLL.MoveGroup(gid, newGid);
            int index = trv_Contact.SelectedNode.Index;
            Mode1();
            trv_Contact.SelectedNode = trv_Contact.Nodes[0].Nodes[index];
        }
        //复制一人
        public void OneCopyGroup(object sender, ToolStripItemClickedEventArgs e, string newGid)
        {
            // Acts only on the first selected row, and only when that row has an id.
            if (dgv_Contact.SelectedRows.Count > 0)
            {
                if (dgv_Contact.SelectedRows[0].Cells["id"].Value != null && dgv_Contact.SelectedRows[0].Cells["id"].Value.ToString() != "")
                {
                    string gid = trv_Contact.SelectedNode.Name;
                    // Passes the contact id, the current group id and the target group id.
                    // OneMoveGroup below follows the same steps with onMoveGroup.
                    GroupBLL.onCopyGroup(dgv_Contact.SelectedRows[0].Cells["id"].Value.ToString(), gid, newGid);
                    int index = trv_Contact.SelectedNode.Index;
                    Mode1();
                    trv_Contact.SelectedNode = trv_Contact.Nodes[0].Nodes[index];
                }
            }
        }
        //移动一人
        public void OneMoveGroup(object sender, ToolStripItemClickedEventArgs e, string newGid)
        {
            if (dgv_Contact.SelectedRows.Count > 0)
            {
                if (dgv_Contact.SelectedRows[0].Cells["id"].Value != null && dgv_Contact.SelectedRows[0].Cells["id"].Value.ToString() != "")
                {
                    string gid = trv_Contact.SelectedNode.Name;
                    GroupBLL.onMoveGroup(dgv_Contact.SelectedRows[0].Cells["id"].Value.ToString(), gid, newGid);
                    int index = trv_Contact.SelectedNode.Index;
                    Mode1();
                    trv_Contact.SelectedNode = trv_Contact.Nodes[0].Nodes[index];
                }
            }
        }

        private void trv_Contact_DoubleClick(object sender, EventArgs e)
        {
            FileMenuUpdateGroup_Click(sender, e);
        }

        private void trv_Contact_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-click first ends any label edit in progress with EndEdit(true), which cancels
            // it, so a pending rename does not stay open under the context menu.
            if (e.Button == MouseButtons.Right)
            {
                if (trv_Contact.SelectedNode != null && trv_Contact.SelectedNode.IsEditing)
                {
                    trv_Contact.SelectedNode.EndEdit(true);
                }
                Point myPoint;
                myPoint = new Point(e.X, e.Y);
                TreeNode myNode;
                // The node under the pointer becomes the selection, so the menu acts on the
                // clicked node rather than the previously selected one.
                myNode = this.trv_Contact.GetNodeAt(myPoint);
                trv_Contact.SelectedNode = myNode;
                // Clicking empty space (no node) removes the tree's context menu, so no group menu
                // appears there.
                if (trv_Contact.SelectedNode != null && e.Y < trv_Contact.Height)
                {
                    string str_gid = trv_Contact.SelectedNode.Name;
                    // rightButton1 builds a "group" menu for this group id and exposes it through
                    // ToolMenu. A null menu leaves the current ContextMenuStrip in place.
                    rightButton1.getMenuStrip("group", str_gid);
                    ContextMenuStrip menu = rightButton1.ToolMenu;
                    if (menu != null)
                    {
                        trv_Contact.ContextMenuStrip = menu;
                    }
                }
                else
                {
                    if (trv_Contact.ContextMenuStrip != null)
                    {
                        trv_Contact.ContextMenuStrip = null;
                    }
                }
            }
        }

        private void dgv_Contact_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Handles right-clicks on a data cell only; header clicks give a row or column index
            // of -1 and are ignored.
            if (e.Button == MouseButtons.Right && e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                if (dgv_Contact.SelectedRows.Count > 0)
                {
                    int hgt = 0;
                    for (int i = 0; i < dgv_Contact.Rows.Count; i++)
                    {
                        // Clears every selection and then selects only the clicked row, so the
                        // contact menu acts on exactly one row.
                        dgv_Contact.Rows[i].Selected = false;
                        hgt += dgv_Contact.Rows[i].Height;
                    }
                    dgv_Contact.Rows[e.RowIndex].Selected = true;
                    if (dgv_Contact.Rows[e.RowIndex].Cells["id"].Value != null && dgv_Contact.Rows[e.RowIndex].Cells["id"].Value.ToString() != "")
                    {
                        rightButton1.getMenuStrip("contact", "");
                        ContextMenuStrip menu = rightButton1.ToolMenu;
                        if (trv_Contact.SelectedNode != null)
                        {
                            // For the node with an empty Name or Name "-1", menu items 8 and 9 are
                            // disabled. This relies on the "contact" menu having at least ten
                            // items in that order.
                            if (trv_Contact.SelectedNode.Name == "" || trv_Contact.SelectedNode.Name == "-1")
                            {
                                menu.Items[8].Enabled = false;
                                menu.Items[9].Enabled = false;
                            }
                        }
                        dgv_Contact.ContextMenuStrip = menu;
                    }
                    else
                    {
                        dgv_Contact.ContextMenuStrip = null;
                    }
                }
            }
        }
        private void dgv_Contact_MouseDown(object sender, MouseEventArgs e)
        {
            // Adds up the heights of all rows to find where the last row ends.
            int hgt = 0;
            for (int i = 0; i < dgv_Contact.Rows.Count; i++)
            {
                hgt += dgv_Contact.Rows[i].Height;
            }
            // A click more than 20 pixels below the summed row height removes the context menu.
            // With 5 rows of 22 pixels (110), a click at Y 131 clears it and a click at Y 130 does
            // not.
            if (e.Y - 20 > hgt)
            {
                if (dgv_Contact.ContextMenuStrip != null)
                {
                    dgv_Contact.ContextMenuStrip = null;
                }
            }
        }
        #region 分组部分
        /// <summary>
        /// Adds the new node at the top of the root's children with empty text and opens it for
        /// editing; trv_Contact_AfterLabelEdit then sends the result to AddGroupFinish because
        /// trvMode is 1.
        /// </summary>
        private void AddGroup()
        {
            TreeNode newNode = new TreeNode();
            trv_Contact.Nodes[0].Nodes.Insert(0, newNode);
            trv_Contact.Nodes[0].Expand();
            if (!newNode.IsEditing)
            {
                trvMode = 1;
                newNode.BeginEdit();//开始编辑节点标签
            }
        }
        private void AddGroupFinish(NodeLabelEditEventArgs e)//添加组
        {
            // A null Label means the edit was cancelled or left unchanged, which the else branch
            // handles by removing the empty placeholder node.
            if (e.Label != null)
            {
                // Rejects names that are empty after trimming or after removing parentheses, for
                // example "()". The node is reopened for editing so that the user can retry.
                if (String.IsNullOrEmpty(e.Label.Trim()) || e.Label.Replace("(", "").Replace(")", "").Trim() == "")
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
                    // Parentheses are removed so that the "Name(count)" text stays parseable:
                    // "Team (A)" is stored as "Team A". A return of 0 means the name already
                    // exists; any other value is used as the new group id.
                    int addGroup = GroupBLL.Add(e.Label.Replace("(", "").Replace(")", ""));
                    if (addGroup == 0)
                    {
                        e.CancelEdit = true;
                        MessageBox.Show("你所要添加的组已存在！");
                        if (!e.Node.IsEditing)
                        {
                            FileMenuAddGroup.Enabled = false;
                            FileMenuUpdateGroup.Enabled = false;
                            e.Node.BeginEdit();//开始编辑节点标签
                        }
                    }
                    else
                    {
                        // The new group starts with "(0)" as its count. CancelEdit is then set so
                        // that the raw typed label does not replace this formatted text.
                        e.Node.Text = e.Label.Replace("(", "").Replace(")", "") + "(0)";
                        e.Node.Name = addGroup.ToString();
                        e.Node.ForeColor = Color.Blue;
                        trvMode = 0;
                        e.CancelEdit = true;
                    }
                }
            }
            else
            {
                // Cancelled add: IsUp is reset so that another add can start, and the blank node
                // inserted at index 0 is removed.
                e.Node.EndEdit(false);
                IsUp = 0;
                if (trv_Contact.Nodes[0].Nodes[0].Text == null || trv_Contact.Nodes[0].Nodes[0].Text == "")
                {
                    trv_Contact.Nodes[0].Nodes.RemoveAt(0);
                }
            }
        }
        private void UpdateGroup(NodeLabelEditEventArgs e)//更新组
        {
            if (e.Label != null)
            {
                if (String.IsNullOrEmpty(e.Label.Trim()) || e.Label.Replace("(", "").Replace(")", "").Trim() == "")
                {
                    e.CancelEdit = true;
                    MessageBox.Show("组名不能为空！");
                    // Nodes named "0" or "-1" are not reopened for editing after a rejected name.
                    if (!e.Node.IsEditing)
                        if (e.Node.Name != "0" && e.Node.Name != "-1")
                        {
                            e.Node.BeginEdit();//开始编辑节点标签
                        }
                }
                else
                {
                    // The group id comes from the node's Name. Update returns false when the new
                    // name is already taken, and the node is then reopened for editing.
                    bool addGroup = GroupBLL.Update(e.Label.Replace("(", "").Replace(")", ""), int.Parse(e.Node.Name));
                    if (!addGroup)
                    {
                        e.CancelEdit = true;
                        MessageBox.Show("你所更新的组名已存在！");
                        if (e.Node.Name != "0" && e.Node.Name != "-1")
                        {
                            e.Node.BeginEdit();//开始编辑节点标签
                        }
                    }
                    else
                    {
                        // Puts back the "(count)" suffix saved by FileMenuUpdateGroup_Click and
                        // clears MenSum, which makes trv_Contact_BeforeLabelEdit block edits that
                        // were not started from the rename command.
                        e.Node.Text = e.Label.Replace("(", "").Replace(")", "") + MenSum;
                        e.Node.ForeColor = Color.Blue;
                        e.CancelEdit = true;
                        MenSum = "";
                    }
                }
            }
            else
            {
                // Cancelled rename: special or unnamed nodes just end the edit. Other nodes get
                // their saved count suffix back, so a node shown as "Friends" becomes
                // "Friends(12)" again.
                if (trv_Contact.SelectedNode.Name == "" || trv_Contact.SelectedNode.Name == "0" || trv_Contact.SelectedNode.Name == "-1")
                {
                    trv_Contact.SelectedNode.EndEdit(true);
                }
                else
                {
                    if (MenSum != null && MenSum != "")
                    {
                        trv_Contact.SelectedNode.Text = trv_Contact.SelectedNode.Text.Replace("(", "").Replace(")", "") + MenSum;
                        trv_Contact.SelectedNode.ForeColor = Color.Blue;
                    }
                    trv_Contact.SelectedNode.EndEdit(true);
                    MenSum = "";
                }
            }
        }

        private void trv_Contact_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)//标签编辑之前
        {
            // In rename mode, only edits with a saved count suffix may start. This blocks label
            // edits started by the control itself, for example a click on an already selected
            // node.
            if (MenSum == "" && trvMode == 0)
            {
                e.CancelEdit = true;
            }
        }

        private void trv_Contact_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)//标签编辑之后
        {
            if (e.Node != null)
            {
                if (e.Node.Parent != null)
                {
                    // Only direct children of the "所有联系人" root are handled, so edits on the root
                    // itself are not saved as groups.
                    if (e.Node.Parent.Text.Split(Convert.ToChar("("))[0] == "所有联系人")
                    {
                        if (trvMode == 1)
                        {
                            AddGroupFinish(e);
                        }
                        else if (trvMode == 0)
                        {
                            UpdateGroup(e);
                        }
                        // IsUp is reset after either path, which allows the next
                        // FileMenuAddGroup_Click.
                        IsUp = 0;
                    }
                }
            }
        }
        #endregion

        #region 联系人添加删除
        //添加联系人
        private void FielMenuAddContact_Click(object sender, EventArgs e)
        {
            // With nothing selected, the root is used, which makes the new contact ungrouped (gid
            // 0).
            if (trv_Contact.SelectedNode == null)
            {
                trv_Contact.SelectedNode = trv_Contact.Nodes[0];
            }
            int contact = 0;
            int contact1 = 0;
            int index = -1;

            // The row count of the session dataset is read before and after the dialog. The view
            // is refreshed only when the count grew, that is, when a contact was added.
            if (UserSession.CurrentUser.udataSet != null)
            {
                contact = UserSession.CurrentUser.udataSet.Tables[0].Rows.Count;
            }

            int gid = 0;
            // For a group node, the selection index and group id are kept so that the dialog adds
            // the contact to that group and the same node can be reselected. The root gives index
            // -1 and gid 0.
            if (trv_Contact.Parent != null && trv_Contact.SelectedNode != null)
            {
                if (trv_Contact.SelectedNode.Text.Split(Convert.ToChar("("))[0] != "所有联系人")
                {
                    index = trv_Contact.SelectedNode.Index;
                    gid = int.Parse(trv_Contact.SelectedNode.Name);
                }
                else
                {
                    index = -1;
                    gid = 0;
                }
            }
            this.Visible = false;
            // The dialog is modal and this form is hidden until it closes.
            VIP_Manage.Contact.frmAddContact fac = new VIP_Manage.Contact.frmAddContact(0, "add", gid);
            fac.ShowDialog();
            this.Visible = true;
            if (UserSession.CurrentUser.udataSet != null)
            {
                contact1 = UserSession.CurrentUser.udataSet.Tables[0].Rows.Count;
            }
            if (contact < contact1)
            {
                Mode1();
                if (index > -1)
                {
                    trv_Contact.SelectedNode = trv_Contact.Nodes[0].Nodes[index];
                }
            }
        }
        //编辑联系人
        private void FileMenuUpdateContact_Click(object sender, EventArgs e)
        {
            if (dgv_Contact.SelectedRows.Count > 0 && dgv_Contact.SelectedRows[0].Cells["id"].Value != null && dgv_Contact.SelectedRows[0].Cells["id"].Value.ToString() != "")
            {

                // -2 means no tree selection, -1 the root, and 0 or more a child position. Each
                // case decides which node is selected again after Mode1().
                int index = -2;
                if (trv_Contact.SelectedNode != null)
                {
                    if (trv_Contact.SelectedNode.Text.Split(Convert.ToChar("("))[0] == "所有联系人")
                    {
                        index = -1;
                    }
                    else
                    {
                        index = trv_Contact.SelectedNode.Index;
                    }
                }
                int cid = int.Parse(dgv_Contact.SelectedRows[0].Cells["id"].Value.ToString());
                this.Visible = false;
                VIP_Manage.Contact.frmAddContact fac = new VIP_Manage.Contact.frmAddContact(cid, "edit", 0);
                fac.ShowDialog();
                this.Visible = true;

                Mode1();
                if (index > -1)
                {
                    trv_Contact.SelectedNode = trv_Contact.Nodes[0].Nodes[index];
                }
                else if (index == -1)
                {
                    trv_Contact.SelectedNode = trv_Contact.Nodes[0];
                }
            }
        }

        /// <summary>
        /// Opens the contact-group relation dialog with this form hidden, then refreshes the view.
        /// </summary>
        private void tmiGroupRelation_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            VIP_Manage.frmContactGroup fcg = new VIP_Manage.frmContactGroup();
            fcg.ShowDialog();
            this.Visible = true;
            Mode1();
        }

        //导入联系人
        private void FileMenuInput_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            VIP_Manage.Contact.frmContactInto frm = new VIP_Manage.Contact.frmContactInto();
            frm.ShowDialog();
            this.Visible = true;
            // Blocks the UI thread for two seconds after the import dialog closes and before
            // Mode1() rebuilds the view.
            System.Threading.Thread.Sleep(2000);
            Mode1();
        }

        private void FileMenuOutput_Click(object sender, EventArgs e)
        {
            toolPrint_Click(sender, e);
        }

        private void FileMenuBackup_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            VIP_Manage.Config.frmConfig frm = new VIP_Manage.Config.frmConfig(1);
            frm.ShowDialog();
            this.Visible = true;
        }       

        /// <summary>
        /// Shows the home form held in Login.fhomeMain and closes this one.
        /// </summary>
        private void FileMenuBackHome_Click(object sender, EventArgs e)
        {
            Login.fhomeMain.Show();
            this.Close();
        }
        #endregion

        #region 编辑事件

        private void EditMenu_MouseDown(object sender, MouseEventArgs e)
        {
            checkMode();
        }

        private void EditMenu_Click(object sender, EventArgs e)
        {
            checkMode();
        }
        //粘贴
        private void EidtMenuPost_Click(object sender, EventArgs e)
        {
            toolPost_Click(sender, e);
        }
        //剪切
        private void EidtMenuCut_Click(object sender, EventArgs e)
        {
            toolCut_Click(sender, e);
        }
        //复制
        private void EditMenuCopy_Click(object sender, EventArgs e)
        {
            toolCopy_Click(sender, e);
        }
        //删除
        private void EditMenuDel_Click(object sender, EventArgs e)
        {
            if (trv_Contact.SelectedNode != null)
            {
                if (dgv_Contact.Rows.Count > 0)
                {
                    // On the all-contacts root, the selected ids are collected and removed through
                    // DeleteInAllLink. Rows without an id are skipped, and nothing is called if no
                    // id was collected.
                    if (trv_Contact.SelectedNode.Text.Split(Convert.ToChar("("))[0] == "所有联系人")
                    {
                        if (dgv_Contact.SelectedRows.Count > 0)
                        {
                            ArrayList listIds = new ArrayList();
                            for (int i = 0; i < dgv_Contact.SelectedRows.Count; i++)
                            {
                                if (dgv_Contact.SelectedRows[i].Cells["id"].Value != null && dgv_Contact.SelectedRows[i].Cells["id"].Value.ToString() != "")
                                {
                                    listIds.Add(dgv_Contact.SelectedRows[i].Cells["id"].Value.ToString());
                                }
                            }
                            if (listIds.Count > 0)
                            {
                                ContactBLL.DeleteInAllLink(listIds);
                                Mode1();
                            }
                        }
                    }
                    else
                    {
                        // On a group node, each selected contact is deleted against this group id,
                        // one call per row, and the group node is selected again afterwards by
                        // index.
                        if (trv_Contact.Parent != null && trv_Contact.SelectedNode != null)
                        {
                            int groupid = int.Parse(trv_Contact.SelectedNode.Name);
                            int contactid = 0;
                            for (int i = 0; i < dgv_Contact.SelectedRows.Count; i++)
                            {
                                if (dgv_Contact.SelectedRows[i].Cells["id"].Value != null && dgv_Contact.SelectedRows[i].Cells["id"].Value.ToString() != "")
                                {
                                    contactid = int.Parse(dgv_Contact.SelectedRows[i].Cells["id"].Value.ToString());
                                    ContactBLL.Delete(contactid, groupid);
                                }
                            }
                            int index = trv_Contact.SelectedNode.Index;
                            Mode1();
                            trv_Contact.SelectedNode = trv_Contact.Nodes[0].Nodes[index];
                        }
                    }
                }
            }

        }
        #endregion

        #region 转向事件
        private void ForwardMenu_MouseDown(object sender, MouseEventArgs e)
        {
            checkMode();
        }

        private void ForwardMenu_MouseLeave(object sender, EventArgs e)
        {
            checkMode();
        }
        //转向联系人
        private void ForwardMenuContact_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            VIP_Manage.frmContact frm = new VIP_Manage.frmContact();
            frm.ShowDialog();
            // This form closes after the contact form's modal dialog returns instead of becoming
            // visible again.
            this.Close();
        }
        //短信群发
        private void ForwardMenuSendMg_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            // Opens the bulk-send dialog with the arguments "0," and "0".
            VIP_Manage.Message.frmSendMessage frm = new VIP_Manage.Message.frmSendMessage("0,", "0");
            frm.ShowDialog();
            this.Visible = true;
        }
        //会议短信
        private void ForwardMenuHDMessage_Click(object sender, EventArgs e)
        {
            // The Forward and Message items only expand a panel, and only when Mode is not the one
            // each guard excludes.
            if (Mode != 4)
            {
                expandablePanel4.Expanded = true;
            }
        }
        //编辑客户资料
        private void ForwardEditContactInfo_Click(object sender, EventArgs e)
        {
            if (Mode != 1)
            {
                expandablePanel1.Expanded = true;
            }
        }
        //短信管理
        private void ForwardMenuMgManage_Click(object sender, EventArgs e)
        {
            if (Mode != 2)
            {
                expandablePanel2.Expanded = true;
            }
        }

        private void ForwardMenuChart_Click(object sender, EventArgs e)
        {
            tsbChat_Click(sender, e);
        }
        //系统设置
        private void ForwardMenuSysConfig_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            VIP_Manage.Config.frmConfig frm = new VIP_Manage.Config.frmConfig();
            frm.ShowDialog();
            this.Visible = true;
        }
        //网上充值
        private void ForwardMenuOnlineFill_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            VIP_Manage.frmOnlineCharge frm = new VIP_Manage.frmOnlineCharge();
            frm.ShowDialog();
            this.Visible = true;
        }
        //在线服务
        private void ForwardMenuOnlineService_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            VIP_Manage.frmOnlineService frm = new VIP_Manage.frmOnlineService();
            frm.ShowDialog();
            this.Visible = true;
        }
        //系统设置
        private void ToolMenuSys_config_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            VIP_Manage.Config.frmConfig frm = new VIP_Manage.Config.frmConfig();
            frm.ShowDialog();
            this.Visible = true;
        }
        //网上充值
        private void ToolMenuOnlineFill_Click(object sender, EventArgs e)
        {
            ForwardMenuOnlineFill_Click(sender, e);
        }
        private void ToolMenuCharManage_Click(object sender, EventArgs e)
        {
            // The dialog opens modally without hiding this form. In mode 1 the contact list is
            // bound again with the trimmed search text afterwards.
            VIP_Manage.Contact.frmConfig frm = new VIP_Manage.Contact.frmConfig();
            frm.ShowDialog();
            if (Mode == 1)
            {
                bindContactInfo(txt_search.Text.Trim());
            }
        }
        #endregion

        #region 消息菜单
        private void MessageMenu_MouseDown(object sender, MouseEventArgs e)
        {
            checkMode();
        }

        private void MessageMenu_MouseLeave(object sender, EventArgs e)
        {
            checkMode();
        }

        //短信发送
        private void MessageMenuSend_Click(object sender, EventArgs e)
        {
            tsbSendWithContact_Click(sender, e);
        }
        //聊天区
        private void MessageMenuChart_Click(object sender, EventArgs e)
        {
            tsbChat_Click(sender, e);
        }
        //短信管理
        private void MessageMenuManage_Click(object sender, EventArgs e)
        {
            if (Mode != 2)
            {
                expandablePanel2.Expanded = true;
            }
        }


        //聊天记录
        private void MessageMenuChartInfo_Click(object sender, EventArgs e)
        {
            string cid;
            string cname;
            DataTable dstemp1;
            // The grid that holds the contact id depends on Mode: the contact grid in mode 1, the
            // message grid in mode 2 and the activity grid in mode 4. Without a selection (or on a
            // blank row), the chat panel opens empty.
            if (Mode == 1)
            {
                if (dgv_Contact.SelectedRows.Count > 0 && dgv_Contact.SelectedRows[0].Cells["id"].Value != null && dgv_Contact.SelectedRows[0].Cells["id"].Value.ToString() != "")
                {
                    cid = dgv_Contact.SelectedRows[0].Cells["id"].Value.ToString();
                    expandablePanel3.Expanded = true;
                    currentPage = 1;
                    txt_search.Text = "";
                    cname = "";
                    dstemp1 = ContactBLL.SelectById(int.Parse(cid)); ;
                    // The chat title is built as the name followed by ",(" and the first mobile
                    // number and ")". A contact "A" with mobile "100" gives "A,(100)". Only the
                    // first row from SelectById is read.
                    cname = dstemp1.Rows[0]["CT_Name"].ToString() + ",(" +dstemp1.Rows[0]["CT_Moblie1"].ToString()+")";
                    BindRichTextBox(cid, cname, "");
                }
                else
                {
                    expandablePanel3.Expanded = true;
                }
            }
            else if (Mode == 2)
            {
                if (dgvMessage.SelectedRows.Count > 0)
                {
                    // Message rows can reference contacts that have since been deleted. IsExsit is
                    // checked first; if it fails, a notice is shown and the panel opens empty.
                    if (ContactBLL.IsExsit(dgvMessage.SelectedRows[0].Cells["MEM_CT_Id"].Value.ToString()))
                    {
                        cid = dgvMessage.SelectedRows[0].Cells["MEM_CT_Id"].Value.ToString();
                        expandablePanel3.Expanded = true;
                        currentPage = 1;
                        txt_search.Text = "";
                        cname = "";
                        dstemp1 = ContactBLL.SelectById(int.Parse(cid)); ;
                        cname = dstemp1.Rows[0]["CT_Name"].ToString() + ",(" + dstemp1.Rows[0]["CT_Moblie1"].ToString() + ")";
                        BindRichTextBox(cid, cname, "");
                    }
                    else
                    {
                        MessageBox.Show("此条信息为历史数据，此人物信息已经删除！");
                        expandablePanel3.Expanded = true;
                    }
                }
                else
                {
                    expandablePanel3.Expanded = true;
                }
            }
            else if (Mode == 4)
            {
                if (dgvContact.SelectedRows.Count > 0)
                {
                    // Mode 4 reads the contact id from the CT_Id column of dgvContact and
                    // otherwise follows the same steps as mode 2.
                    if (ContactBLL.IsExsit(dgvContact.SelectedRows[0].Cells["CT_Id"].Value.ToString()))
                    {
                        cid = dgvContact.SelectedRows[0].Cells["CT_Id"].Value.ToString();
                        expandablePanel3.Expanded = true;
                        currentPage = 1;
                        txt_search.Text = "";
                        cname = "";
                        dstemp1 = ContactBLL.SelectById(int.Parse(cid)); ;
                        cname = dstemp1.Rows[0]["CT_Name"].ToString() + ",(" + dstemp1.Rows[0]["CT_Moblie1"].ToString() + ")";
                        BindRichTextBox(cid, cname, "");
                    }
                    else
                    {
                        MessageBox.Show("此条信息为历史数据，此人物信息已经删除！");
                        expandablePanel3.Expanded = true;
                    }
                }
                else
                {
                    expandablePanel3.Expanded = true;
                }
            }
            else
            {

            }
        }
        #endregion

        #region 活动操作
        private void AddActive_Click(object sender, EventArgs e)
        {
            // Mode 1 adds a contact and mode 4 adds an activity; other modes do nothing.
            if(Mode==1)
            {
                // A selected child node passes its Name as the group id. The root or no selection
                // passes 0.
                if (trv_Contact.SelectedNode != null && trv_Contact.SelectedNode.Parent != null)
                {
                    this.Visible = false;
                    VIP_Manage.Contact.frmAddContact frm = new VIP_Manage.Contact.frmAddContact(0, "add", int.Parse(trv_Contact.SelectedNode.Name));
                    frm.ShowDialog();
                    this.Visible = true;
                }
                else
                {
                    this.Visible = false;
                    VIP_Manage.Contact.frmAddContact frm = new VIP_Manage.Contact.frmAddContact(0, "add", 0);
                    frm.ShowDialog();
                    this.Visible = true;
                }
                txt_search.Text = "";
                Mode1();
            }
            else if (Mode == 4)
            {
                this.Visible = false;
                // Opens the activity dialog in "Add" mode with id "0", then calls Mode4() once it
                // closes.
                VIP_Manage.Active.frmActive frm = new VIP_Manage.Active.frmActive("Add", "0");
                frm.ShowDialog();
                this.Visible = true;
                Mode4();
            }
        }
        #endregion

    }

}
