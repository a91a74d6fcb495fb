/*
 * Handles the user actions of the management form: jumping to a page, right-click menus on the
 * message tree, re-sending and sending text messages, and opening the mail client for selected
 * contacts. The shared Mode field decides which tree or grid an action reads from, and
 * pageGo_KeyDown passes the key of the active tree node to bindPage together with the search text.
 * Every send path first checks the current user's ISWithout and ISConect flags, so a user who
 * failed verification or is offline never reaches the business layer. Both email menu handlers
 * resolve contact ids from the active panel or mode and pass them to sendEmail, adding up its 0/1
 * results to decide whether to warn that no contact had an email.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data;

namespace VIP_Manage
{
    /// <summary>
    /// 全局事件处理
    /// </summary>
    public partial class frmManage
    {
        /// <summary>
        /// Jumps to the page typed into pageGo when Enter is pressed. The target page is stored in
        /// currentPage before bindPage runs, so bindPage is expected to read that field. Which key
        /// is passed depends on Mode, and the search box text is passed as the filter every time.
        /// </summary>
        private void pageGo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                string go = pageGo.Text.Trim();
                // The page is used only when IsNumberR accepts the trimmed text and the number is
                // not above the total shown in pageTotal. Otherwise the box is cleared and nothing
                // is rebound.
                if (IsNumberR(go))
                {
                    if (int.Parse(go) <= int.Parse(pageTotal.Text))
                    {
                        currentPage = int.Parse(go);
                        // In Mode 1 the key is the name of the selected contact tree node; this
                        // branch reads SelectedNode.Name directly.
                        if (Mode == 1)
                        {
                            bindPage(trv_Contact.SelectedNode.Name, txt_search.Text.Trim());
                        }
                        else if (Mode == 2)
                        {
                            // In Mode 2, "-1" is passed as the key when no message tree node is
                            // selected.
                            string mem_ct_id = "-1";
                            if (tvwMessage.SelectedNode != null) { mem_ct_id = tvwMessage.SelectedNode.Name; }
                            bindPage(mem_ct_id, txt_search.Text.Trim());
                        }
                        else if (Mode == 3)
                        {
                            string ct_time_id = "";
                            // In Mode 3 a root node, or a child whose label contains "(0)" past
                            // its first character, has nothing to page through. The message box is
                            // emptied and the method returns before bindPage is called.
                            if (tvwChat.SelectedNode.Parent == null || (tvwChat.SelectedNode.Parent != null && tvwChat.SelectedNode.Text.LastIndexOf("(0)") > 0)) { rxtMessage.Text = ""; return; }
                            // The Mode 3 key is "name,text" of a node. A node with children uses
                            // its first child, so a group selection pages through its first entry.
                            // A leaf without "(0)" uses itself; for a leaf named "12" with text
                            // "Tom" the key is "12,Tom".
                            if (tvwChat.SelectedNode.Parent != null && tvwChat.SelectedNode.Nodes.Count > 0)
                            {
                                ct_time_id = tvwChat.SelectedNode.Nodes[0].Name + "," + tvwChat.SelectedNode.Nodes[0].Text;
                            }
                            else if (tvwChat.SelectedNode.Nodes.Count <= 0 && tvwChat.SelectedNode.Text.LastIndexOf("(0)") < 0)
                            {
                                ct_time_id = tvwChat.SelectedNode.Name + "," + tvwChat.SelectedNode.Text;
                            }
                            bindPage(ct_time_id, txt_search.Text.Trim());
                        }
                    }
                    else
                        pageGo.Text = "";
                }
                else
                    pageGo.Text = "";
            }
        }
        /// <summary>
        /// 已发送短信信箱，右键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwMessage_MouseDown(object sender, MouseEventArgs e)
        {
            // On a right click, selects the node under the cursor before the menu opens, so the
            // menu handlers act on that node rather than on the earlier selection. Clicks on empty
            // space return at once.
            if (e.Button == MouseButtons.Right)
            {
                Point p = new Point(e.X, e.Y);
                if (tvwMessage.GetNodeAt(p) == null) { return; }
                TreeNode node11 = tvwMessage.GetNodeAt(p);
                if (node11 != null)
                {
                    tvwMessage.SelectedNode = node11;
                    // The label is cut at the first '(' so a count suffix does not matter:
                    // "回收站(3)" becomes "回收站" and gets contextMenuStrip2, and the outbox label gets
                    // contextMenuStrip5. Other nodes keep whatever menu they already had.
                    if (tvwMessage.SelectedNode != null && tvwMessage.SelectedNode.Text.Split('(')[0] == "回收站")
                    {
                        node11.ContextMenuStrip = this.contextMenuStrip2;
                    }
                    else if (tvwMessage.SelectedNode != null && tvwMessage.SelectedNode.Text.Split('(')[0] == "发件箱")
                    {  //已发送信箱
                        node11.ContextMenuStrip = this.contextMenuStrip5;
                    }
                }
            }
        }
        private void contextMenuStrip2_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
        /// <summary>
        /// 清列表 右键按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clear_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs only when the grid has a selected row. DeleteAllDel is then called with no
            // arguments, so its scope is decided in the business layer, not by the selection.
            if (dgvMessage.SelectedRows.Count > 0)
            {
                BLL.MessageBLL.DeleteAllDel();
                // After the delete the grid is unbound and the node label is reset to "回收站(0)".
                // The label is found by the selected node's index under the first root, so this
                // assumes the selected node is a direct child of Nodes[0].
                dgvMessage.DataSource = null;
                int index = tvwMessage.SelectedNode.Index;
                tvwMessage.Nodes[0].Nodes[index].Text = "回收站(0)";
            }
        }
        /// <summary>
        /// 短信互动单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwActive_Click(object sender, EventArgs e)
        {
            // Clicking the interactive tree empties the message text box so old content does not
            // stay beside a new selection.
            this.rxtMessage.Text = "";
        }
        private void ForwardMenuChart_Click_1(object sender, EventArgs e)
        {
            // Expands expandablePanel3 from this menu item in every mode except 3.
            if (Mode != 3)
            {
                this.expandablePanel3.Expanded = true;
            }
        }
        private void frmManage_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Minimized)
            {
            }
        }
        private void pageGo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks each key as handled and then un-handles only digits ('0' to '9', codes 48 to
            // 57) and backspace (8). Every other character, including '-' and '.', is kept out of
            // the page box.
            e.Handled = true;
            if ((e.KeyChar >= 48 && e.KeyChar <= 57)) e.Handled = false;
            if (e.KeyChar == 8) e.Handled = false;
        }
        private void dgvMessage_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Opens an SMS for editing only when the selected message node is named "1" and the
            // grid has rows.
            if (tvwMessage.SelectedNode != null && tvwMessage.SelectedNode.Name == "1" && this.dgvMessage.Rows.Count > 0)
            {
                int selectedRowIndex = e.RowIndex;
                // A row index of -1 means the header was double-clicked, so it is skipped.
                if (selectedRowIndex > -1)
                {
                    // The message opens for editing only when MEMId is filled and MEM_MER_Id is
                    // empty or "0". Any other row gets the notice that interactive messages must
                    // be sent from the interactive screen.
                    if (this.dgvMessage.Rows[selectedRowIndex].Cells["MEMId"].Value != null && this.dgvMessage.Rows[selectedRowIndex].Cells["MEMId"].Value.ToString() != ""
                         && (this.dgvMessage.Rows[selectedRowIndex].Cells["MEM_MER_Id"].Value.ToString() == "" || this.dgvMessage.Rows[selectedRowIndex].Cells["MEM_MER_Id"].Value.ToString() == "0"))
                    {
                        int i = 0;
                        // The node index is saved before the dialog because Mode2 is called
                        // afterwards. The saved index is then used to select the same child of the
                        // first root again.
                        if (tvwMessage.SelectedNode != null) { i = tvwMessage.SelectedNode.Index; }
                        string id = this.dgvMessage.Rows[selectedRowIndex].Cells["MEMId"].Value.ToString();
                        // The form is hidden while the send dialog is shown modally and made
                        // visible again once it closes.
                        this.Visible = false;
                        Message.frmSendMessage msg = new VIP_Manage.Message.frmSendMessage(id);
                        msg.ShowDialog();
                        this.Visible = true;
                        Mode2();
                        tvwMessage.SelectedNode = tvwMessage.Nodes[0].Nodes[i];
                    }
                    else
                    {
                        MessageBox.Show("互动短信请在互动短信界面发送！");
                    }
                }
            }
        }
        private void dgvContact_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// 继续撰写短信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmiAddContact_Click(object sender, EventArgs e)
        {
            // Opens the send dialog with "0," and the name of the selected interactive node,
            // hiding this form while it is open. Mode4 runs after the dialog closes so the view
            // shows any changes.
            this.Visible = false;
            Message.frmSendMessage msg = new VIP_Manage.Message.frmSendMessage("0,", tvwActive.SelectedNode.Name);
            msg.ShowDialog();
            this.Visible = true;
            Mode4();
        }
        private void tmiSend_Click(object sender, EventArgs e)
        {
            // ISWithout == 1 means the account failed verification; the user is told to log in
            // again and nothing is sent.
            if (PublicMethods.UserSession.CurrentUser.ISWithout == 1)
            {
                MessageBox.Show("您的账户未能通过本次验证，请退出重新登陆或者拨打客服电话4000000000！\n用了人脉通讯录，成功不再遥远！");
                return;
            }
            // Sending happens only when ISConect is 0; any other value gets the offline message.
            if (PublicMethods.UserSession.CurrentUser.ISConect == 0)
            {
                // The draft is saved and sent under the parent of the selected interactive node. A
                // result of -1 means the balance is too low, -2 means no draft was saved, and any
                // other value refreshes the view through Mode4.
                int result = BLL.MessageBLL.SendActiveSave(tvwActive.SelectedNode.Parent.Name);
                if (result == -1)
                {
                    MessageBox.Show("您的余额不足，请立即充值！\n用了人脉通讯录，成功不再遥远！");
                }
                else if (result == -2)
                {
                    MessageBox.Show("此互动没有保存任何草稿！");
                }
                else
                    Mode4();
            }
            else
            {
                MessageBox.Show("当前为离线模式，请在登录后发送短信。\n用了人脉通讯录，成功不再遥远！");
            }
        }
        /// <summary>
        /// 右键重新发送短信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmSendAgain_Click(object sender, EventArgs e)
        {
            // Re-sends every row in dgvContact, not just the selected ones. An empty grid shows
            // the "nothing to resend" message.
            if (dgvContact.Rows.Count > 0)
            {
                if (PublicMethods.UserSession.CurrentUser.ISWithout == 1)
                {
                    MessageBox.Show("您的账户未能通过本次验证，请退出重新登陆或者拨打客服电话4000000000！\n用了人脉通讯录，成功不再遥远！");
                    return;
                }
                if (PublicMethods.UserSession.CurrentUser.ISConect == 0)
                {
                    //计算余额
                    string sendContent = dgvContact.Rows[0].Cells["record"].Value.ToString() + "【" + PublicMethods.UserSession.CurrentUser.simplename + "】";
                    // The cost is worked out from the first row's text plus the user's signature
                    // in 【】 and applied to every row. Each started block of 70 characters counts
                    // as one unit: 75 characters give (75 + 69) / 70 = 2, so 3 rows cost 6. A
                    // 70-character text costs 1 per row.
                    int amount = (sendContent.Length + 69) / 70 * dgvContact.Rows.Count;
                    // If the local balance would go below zero, the user is asked to top up and
                    // nothing is sent.
                    if (PublicMethods.UserSession.CurrentUser.Point - amount < 0)
                    {
                        MessageBox.Show("您的余额不足，请立即充值！\n用了人脉通讯录，成功不再遥远！");
                        return;
                    }
                    else
                    {
                        // The local balance is reduced by the full amount before the per-row sends
                        // run. The success message is shown once the loop has called
                        // SendMessageAgainById for each row's MEM_Id.
                        PublicMethods.UserSession.CurrentUser.Point = PublicMethods.UserSession.CurrentUser.Point - amount;
                        for (int m = 0; m < dgvContact.Rows.Count; m++)
                        {
                            int result = BLL.ActiveBLL.SendMessageAgainById(dgvContact.Rows[m].Cells["MEM_Id"].Value.ToString());

                        }
                        MessageBox.Show("发送成功！");
                    }

                }
                else
                {
                    MessageBox.Show("当前为离线模式，请在登录后发送短信。\n用了人脉通讯录，成功不再遥远！");
                }
            }
            else
            {
                MessageBox.Show("没有需要重新发送的短信！");
            }
        }
        /// <summary>
        /// 已发送短信中，右键窗口，重新发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmReSend_Click(object sender, EventArgs e)
        {
            // Calls ReSendMessageById with the MEMId of every row in dgvMessage, after the same
            // verification and online checks as the other send paths. Unlike tsmSendAgain_Click,
            // no cost is worked out here and the local balance is not changed.
            if (dgvMessage.Rows.Count > 0)
            {
                if (PublicMethods.UserSession.CurrentUser.ISWithout == 1)
                {
                    MessageBox.Show("您的账户未能通过本次验证，请退出重新登陆或者拨打客服电话4000000000！\n用了人脉通讯录，成功不再遥远！");
                    return;
                }
                if (PublicMethods.UserSession.CurrentUser.ISConect == 0)
                {
                    for (int i = 0; i < dgvMessage.Rows.Count; i++)
                    {
                        int result = BLL.ActiveBLL.ReSendMessageById(dgvMessage.Rows[i].Cells["MEMId"].Value.ToString());
                    }
                    MessageBox.Show("发送成功！");
                }
                else
                {
                    MessageBox.Show("当前为离线模式，请在登录后发送短信。\n用了人脉通讯录，成功不再遥远！");
                }
            }
            else
            {
                MessageBox.Show("没有需要重新发送的短信！");
            }
        }
        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendEmail_1_Click(object sender, EventArgs e)
        {
            // The four branches are tried in order and only the first match runs: the contact
            // panel with a selection, then the message panel with a selection, then Mode 3, then
            // Mode 4. Type 1 is passed to sendEmail, which builds the invitation mail.
            if (expandablePanel1.Expanded && dgv_Contact.SelectedRows != null && dgv_Contact.SelectedRows.Count > 0)
            {
                int success = 0;
                // In the contact grid, rows whose id cell is null or empty are skipped. The sum of
                // the sendEmail results counts the contacts that had an email, so 0 means none of
                // the selected contacts had one.
                for (int i = 0; i < dgv_Contact.SelectedRows.Count; i++)
                {
                    if (dgv_Contact.SelectedRows[i].Cells["id"].Value != null && dgv_Contact.SelectedRows[i].Cells["id"].Value.ToString() != "")
                    {
                        int result = sendEmail(dgv_Contact.SelectedRows[i].Cells["id"].Value.ToString(), 1);
                        success = success + result;
                    }
                }
                if (success == 0)
                {
                    MessageBox.Show("该联系人暂时没有email,请填写后在发送！");
                }
                else
                {
                }

            }
            else if (expandablePanel2.Expanded && dgvMessage.SelectedRows != null && dgvMessage.SelectedRows.Count > 0)
            {
                // With several message rows selected, only contacts that IsExsit still finds are
                // mailed. One combined warning covers both "no email" and "deleted" because the
                // sum cannot tell them apart.
                if (dgvMessage.SelectedRows.Count > 1)
                {
                    int success = 0;
                    for (int i = 0; i < dgvMessage.SelectedRows.Count; i++)
                    {
                        if (BLL.ContactBLL.IsExsit(dgvMessage.SelectedRows[i].Cells["MEM_CT_Id"].Value.ToString()))
                        {
                            int result = sendEmail(dgvMessage.SelectedRows[i].Cells["MEM_CT_Id"].Value.ToString(), 1);
                            success = success + result;
                        }
                    }
                    if (success == 0)
                    {
                        MessageBox.Show("该联系人暂时没有email或此人物信息已经删除！");
                    }
                    else
                    {
                    }

                }
                else if (dgvMessage.SelectedRows.Count == 1)
                {
                    int success = 0;
                    if (BLL.ContactBLL.IsExsit(dgvMessage.SelectedRows[0].Cells["MEM_CT_Id"].Value.ToString()))
                    {
                        int result = sendEmail(dgvMessage.SelectedRows[0].Cells["MEM_CT_Id"].Value.ToString(), 1);
                        success = success + result;
                        if (success == 0)
                        {
                            MessageBox.Show("该联系人暂时没有email,请填写后在发送！");
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                        MessageBox.Show("此条信息为历史数据，此人物信息已经删除！");
                    }
                }
            }
            else if (Mode == 3)
            {
                // In Mode 3 only a leaf node whose label has no "(0)" is mailed, using the node's
                // Name as the contact id. Group nodes and empty entries do nothing.
                if (tvwChat.SelectedNode != null)
                {
                    if (tvwChat.SelectedNode.Nodes.Count <= 0 && tvwChat.SelectedNode.Text.IndexOf("(0)") < 0)
                    {
                        int result = sendEmail(tvwChat.SelectedNode.Name.ToString(), 1);
                        if (result == 0)
                        {
                            MessageBox.Show("该联系人暂时没有email,请填写后在发送！");
                        }
                        else
                        {
                        }
                    }
                }
            }
            else if (Mode == 4)
            {
                // In Mode 4 the contact id comes from the CT_Id cell of dgvContact. Several rows
                // and a single row are handled the same way as the message grid branches above.
                if (dgvContact.SelectedRows != null && dgvContact.SelectedRows.Count > 0)
                {
                    if (dgvContact.SelectedRows.Count > 1)
                    {
                        int success = 0;
                        for (int i = 0; i < dgvContact.SelectedRows.Count; i++)
                        {
                            if (BLL.ContactBLL.IsExsit(dgvContact.SelectedRows[i].Cells["CT_Id"].Value.ToString()))
                            {
                                int result = sendEmail(dgvContact.SelectedRows[i].Cells["CT_Id"].Value.ToString(), 1);
                                success = success + result;
                            }
                        }
                        if (success == 0)
                        {
                            MessageBox.Show("该联系人暂时没有email或此人物信息已经删除！");
                        }
                        else
                        {
                        }
                    }
                    else if (dgvContact.SelectedRows.Count == 1)
                    {
                        int success = 0;
                        if (BLL.ContactBLL.IsExsit(dgvContact.SelectedRows[0].Cells["CT_Id"].Value.ToString()))
                        {
                            int result = sendEmail(dgvContact.SelectedRows[0].Cells["CT_Id"].Value.ToString(), 1);
                            success = success + result;
                            if (success == 0)
                            {
                                MessageBox.Show("该联系人暂时没有email,请填写后在发送！");
                            }
                            else
                            {
                            }
                        }
                        else
                        {
                            MessageBox.Show("此条信息为历史数据，此人物信息已经删除！");
                        }
                    }
                }
                else
                {
                }
            }
        }
        /// <summary>
        /// 发送问候邮件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendEmail_2_Click(object sender, EventArgs e)
        {
            // Follows the same branch order and counting as SendEmail_1_Click, but passes type 2.
            // sendEmail therefore builds the short greeting instead of the invitation mail.
            if (expandablePanel1.Expanded && dgv_Contact.SelectedRows != null && dgv_Contact.SelectedRows.Count > 0)
            {
                int success = 0;
                for (int i = 0; i < dgv_Contact.SelectedRows.Count; i++)
                {
                    if (dgv_Contact.SelectedRows[i].Cells["id"].Value != null && dgv_Contact.SelectedRows[i].Cells["id"].Value.ToString() != "")
                    {
                        int result = sendEmail(dgv_Contact.SelectedRows[i].Cells["id"].Value.ToString(), 2);
                        success = success + result;
                    }
                }
                if (success == 0)
                {
                    MessageBox.Show("该联系人暂时没有email,请填写后在发送！");
                }
                else
                {
                }
            }
            else if (expandablePanel2.Expanded && dgvMessage.SelectedRows != null && dgvMessage.SelectedRows.Count > 0)
            {
                // With several message rows selected, contacts that IsExsit no longer finds are
                // skipped. A zero sum gives one warning that covers both a missing email and a
                // deleted contact.
                if (dgvMessage.SelectedRows.Count > 1)
                {
                    int success = 0;
                    for (int i = 0; i < dgvMessage.SelectedRows.Count; i++)
                    {
                        if (BLL.ContactBLL.IsExsit(dgvMessage.SelectedRows[i].Cells["MEM_CT_Id"].Value.ToString()))
                        {
                            int result = sendEmail(dgvMessage.SelectedRows[i].Cells["MEM_CT_Id"].Value.ToString(), 2);
                            success = success + result;
                        }
                    }
                    if (success == 0)
                    {
                        MessageBox.Show("该联系人暂时没有email或此人物信息已经删除！");
                    }
                    else
                    {
                    }
                }
                else if (dgvMessage.SelectedRows.Count == 1)
                {
                    int success = 0;
                    if (BLL.ContactBLL.IsExsit(dgvMessage.SelectedRows[0].Cells["MEM_CT_Id"].Value.ToString()))
                    {
                        int result = sendEmail(dgvMessage.SelectedRows[0].Cells["MEM_CT_Id"].Value.ToString(), 2);
                        success = success + result;
                        if (success == 0)
                        {
                            MessageBox.Show("该联系人暂时没有email,请填写后在发送！");
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                        MessageBox.Show("此条信息为历史数据，此人物信息已经删除！");
                    }
                }
            }
            else if (Mode == 3)
            {
                // In Mode 3 only a leaf node without "(0)" in its label is greeted, with its Name
                // used as the contact id.
                if (tvwChat.SelectedNode != null)
                {
                    if (tvwChat.SelectedNode.Nodes.Count <= 0 && tvwChat.SelectedNode.Text.IndexOf("(0)") < 0)
                    {
                        int result = sendEmail(tvwChat.SelectedNode.Name.ToString(), 2);
                        if (result == 0)
                        {
                            MessageBox.Show("该联系人暂时没有email,请填写后在发送！");
                        }
                        else
                        {
                        }
                    }
                }
            }
            else if (Mode == 4)
            {
                // In Mode 4 the selected dgvContact rows supply CT_Id, with the same split between
                // several rows and a single row as the message grid.
                if (dgvContact.SelectedRows != null && dgvContact.SelectedRows.Count > 0)
                {
                    if (dgvContact.SelectedRows.Count > 1)
                    {
                        int success = 0;
                        for (int i = 0; i < dgvContact.SelectedRows.Count; i++)
                        {
                            if (BLL.ContactBLL.IsExsit(dgvContact.SelectedRows[i].Cells["CT_Id"].Value.ToString()))
                            {
                                int result = sendEmail(dgvContact.SelectedRows[i].Cells["CT_Id"].Value.ToString(), 2);
                                success = success + result;
                            }
                        }
                        if (success == 0)
                        {
                            MessageBox.Show("该联系人暂时没有email或此人物信息已经删除！");
                        }
                        else
                        {
                        }
                    }
                    else if (dgvContact.SelectedRows.Count == 1)
                    {
                        int success = 0;
                        if (BLL.ContactBLL.IsExsit(dgvContact.SelectedRows[0].Cells["CT_Id"].Value.ToString()))
                        {
                            int result = sendEmail(dgvContact.SelectedRows[0].Cells["CT_Id"].Value.ToString(), 2);
                            success = success + result;
                            if (success == 0)
                            {
                                MessageBox.Show("该联系人暂时没有email,请填写后在发送！");
                            }
                            else
                            {
                            }
                        }
                        else
                        {
                            MessageBox.Show("此条信息为历史数据，此人物信息已经删除！");
                        }
                    }
                }
                else
                {
                }
            }
        }
        /// <summary>
        /// This opens the mail client for one contact. Type 1 builds the invitation mail from the
        /// configured template, and any other type builds a short greeting. It returns 1 when the
        /// contact has a non-empty email, and 0 when the contact is not found or has no email; a
        /// failed launch is reported to the user here and still returns 1. Callers add up these
        /// results to decide whether to show the "no email" message.
        /// </summary>
        private int sendEmail(string ctid, int type)
        {
            // The id string is turned into an integer with Convert.ToInt32, so a non-numeric id
            // throws here before any lookup. Only the first returned row is used.
            DataTable dtContact = BLL.ContactBLL.SelectById(Convert.ToInt32(ctid));
            if (dtContact.Rows.Count > 0)
            {
                string email = dtContact.Rows[0]["CT_Email"].ToString();
                string content_1 = "";
                // Without an email the method falls through and returns 0, and no mail client is
                // started.
                if (email != null && email != "")
                {
                    if (type == 1)
                    {
                        try
                        {
                            // All spaces are removed from the configured template, and then every
                            // tag matching <[^>]*> is stripped, so "<p>Hi ${UserName}</p>" becomes
                            // "Hi${UserName}".
                            string getContent = BLL.SysConfigBLL.GetEmail().Replace(" ", "");
                            string replaceContent = System.Text.RegularExpressions.Regex.Replace(getContent, "<[^>]*>", "");
                            // ${UserUrl} becomes a signup link carrying the current user's mobile
                            // encrypted by EncryptStr. ${UserName} becomes the current user's
                            // contact name, and ${sendName} becomes the contact's CT_Name.
                            content_1 = replaceContent.Replace("${UserUrl}", "http://www.contacts-signup.example/reg.html?p=" + PublicMethods.EncryDecry.EncryptStr(PublicMethods.UserSession.CurrentUser.uS_Contact_mobile)).Replace("${UserName}", PublicMethods.UserSession.CurrentUser.uS_Contact_name).Replace("${sendName}", dtContact.Rows[0]["CT_Name"].ToString());
                            // The body is escaped into the mailto URI, and the default mail
                            // client is launched to open it. An exception from building the
                            // content or starting the process is shown to the user.
                            System.Diagnostics.Process.Start("mailto:" + email + "?subject=有效管理您的人脉&body=" + Uri.EscapeDataString(content_1));
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("打开邮件程序失败：" + ex.Message);
                        }
                    }
                    else
                    {
                        // The greeting body is only the contact's name followed by "您好：", and the
                        // mailto URI has no subject.
                        content_1 = dtContact.Rows[0]["CT_Name"].ToString() + "您好：";
                        try
                        {
                            // The greeting text is escaped into the body parameter. A failed
                            // launch is shown to the user and does not change the return value.
                            System.Diagnostics.Process.Start("mailto:" + email + "?body=" + Uri.EscapeDataString(content_1));
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("打开邮件程序失败：" + ex.Message);
                        }
                    }
                    return 1;
                }
            }
            return 0;
        }

    }
}
