/*
 * Handles the management form's toolbar and paging actions: print, delete, copy, cut, paste,
 * resend, refresh, chat windows, sending and e-mail. Every handler branches on Mode (1 to 4),
 * using the tree and grid of that mode: trv_Contact/dgv_Contact, tvwMessage/dgvMessage,
 * tvwChat/rxtMessage, or tvwActive/dgvContact. Copy and cut only record ids in the form's fields
 * (CopyCTId, CutCTId, CutGroup, CopyActiveId, CutActiveId, CutT), and paste then applies them
 * through the BLL classes. After a change, a handler calls the matching ModeN method to rebuild
 * the view and reselects the tree node by its saved index. Paging keeps currentPage and lets
 * bindPage set the labels, the button states and the bound data.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms;
using System.Diagnostics;
using VIP_Manage.Message;
using VIP_Manage.Task;
using DevComponents.DotNetBar;
using PublicMethods.Access;

namespace VIP_Manage
{
    public partial class frmManage : ParentForm
    {
        /// <summary>
        /// Prints whatever the current mode shows. Mode 1 prints one group's contacts, Mode 2 the
        /// selected messages, Mode 3 one contact's chat messages, and Mode 4 one activity.
        /// </summary>
        private void toolPrint_Click(object sender, System.EventArgs e)
        {            
            if (Mode == 1)
            {
                DataTable trv_Table = null;
                if (trv_Contact.SelectedNode != null)
                {
                    // Only the text before the first '(' is compared, so a root label with a count
                    // suffix such as "所有联系人(25)" still matches and prints all contacts.
                    if (trv_Contact.SelectedNode.Text.Split('(')[0] == "所有联系人")
                    {
                        trv_Table = BLL.ContactBLL.SelectAll();
                    }
                    else if (trv_Contact.SelectedNode.Parent != null)
                    {
                        // A node with a parent is a group whose Name holds the numeric group id.
                        trv_Table = BLL.ContactBLL.SelectByGroupId(int.Parse(trv_Contact.SelectedNode.Name));
                    }
                }
                else
                {
                    // With no node selected the handler stops here, so Print is never reached.
                    MessageBox.Show("请选择所要打印的组！");
                    return;
                }
                BLL.ContactBLL.Print(trv_Table);
            }
            else if (Mode == 2)
            {
                if (dgvMessage.SelectedRows.Count > 0)
                {
                    // When several rows are selected, dt1 is the accumulated table that gets
                    // printed. result holds the rows gathered so far, and dt2 holds the rows of
                    // the current message.
                    DataTable dt1 = new DataTable();
                    DataTable result = new DataTable();
                    DataTable dt2 = new DataTable();
                    if (dgvMessage.SelectedRows[0].Cells["MEMId"].Value != null)
                    {
                        // The first selected row seeds result. A single selection prints it
                        // directly.
                        result = BLL.MessageBLL.SelectById(int.Parse(dgvMessage.SelectedRows[0].Cells["MEMId"].Value.ToString()));
                        if (dgvMessage.SelectedRows.Count == 1)
                        {
                            BLL.MessageBLL.Print(result);
                        }
                        else
                        {
                            // Each pass builds dt1 from result's schema and rows plus the rows for
                            // message i, then copies dt1 back into result. For 3 selected rows,
                            // dt1 ends holding the rows of rows 0, 1 and 2 in selection order.
                            for (int i = 1; i < dgvMessage.SelectedRows.Count; i++)
                            {
                                dt2 = BLL.MessageBLL.SelectById(int.Parse(dgvMessage.SelectedRows[i].Cells["MEMId"].Value.ToString()));
                                dt1 = result.Clone();

                                // One buffer is reused for every row, because
                                // DataRowCollection.Add(object[]) puts the values into a new row
                                // rather than keeping the array.
                                object[] obj = new object[dt1.Columns.Count];
                                for (int m = 0; m < result.Rows.Count; m++)
                                {
                                    result.Rows[m].ItemArray.CopyTo(obj, 0);
                                    dt1.Rows.Add(obj);
                                }
                                for (int n = 0; n < dt2.Rows.Count; n++)
                                {
                                    dt2.Rows[n].ItemArray.CopyTo(obj, 0);
                                    dt1.Rows.Add(obj);
                                }
                                result = dt1.Copy();
                            }
                            // dt1 is printed, not result. Both hold the same rows after the last
                            // pass.
                            BLL.MessageBLL.Print(dt1);
                        }
                    }
                }
            }
            else if (Mode == 3)
            {
                if (tvwChat.SelectedNode != null)
                {
                    string id = "";
                    // Root nodes and nodes whose text carries "(0)" after the first character are
                    // skipped, and nothing is printed for them.
                    if (tvwChat.SelectedNode.Parent == null || 
                        (tvwChat.SelectedNode.Parent != null && tvwChat.SelectedNode.Text.LastIndexOf("(0)") > 0))
                    {
                        return;
                    }
                    else if (tvwChat.SelectedNode.Parent != null && tvwChat.SelectedNode.Nodes.Count > 0)
                    {
                        // A parent node with children prints the chat of its first child, whose
                        // Name is the contact id.
                        id = tvwChat.SelectedNode.Nodes[0].Name;
                    }
                    else if (tvwChat.SelectedNode.Nodes.Count <= 0 && tvwChat.SelectedNode.Text.LastIndexOf("(0)") < 0)
                    {
                        // A leaf node whose text has no "(0)" uses its own Name as the contact id.
                        id = tvwChat.SelectedNode.Name;
                    }
                    // The id is parsed as an int, so it must be one of the numeric node names set
                    // above. The second argument is 0.
                    DataTable message_dt = BLL.MessageBLL.SelectByCT_IdAndCount(int.Parse(id), 0);
                    BLL.MessageBLL.Print(message_dt);
                }
            }
            else if (Mode == 4)
            {
                // Prints only when afterSelect returns 2. The selected activity node's Name is
                // then parsed as the activity id.
                if (afterSelect() == 2)
                {
                    BLL.ActiveBLL.PrintActive(int.Parse(tvwActive.SelectedNode.Name));
                }
            }
        }
        private void toolAddContact_Click(object sender, System.EventArgs e)
        {
            // Only a node with a parent in the activity tree qualifies, and its parent must be the
            // "正在进行的互动短信" node.
            if (Mode == 4 && tvwActive.SelectedNode!=null && tvwActive.SelectedNode.Parent!=null)
            {
                if (tvwActive.SelectedNode.Parent.Text=="正在进行的互动短信")
                {
                    // The form is hidden while the modal send dialog is open and shown again once
                    // it closes.
                    this.Visible = false;
                    // The dialog gets "0," as the contact list and the selected activity node's
                    // Name as its second argument.
                    frmSendMessage frm = new frmSendMessage("0,", tvwActive.SelectedNode.Name);
                    frm.ShowDialog();
                    this.Visible = true;

                    // Rebuilds the activity tree so the change made in the dialog shows.
                    Mode4();
                }
                else
                {
                    MessageBox.Show("请先选择你所要添加联系人的活动的名称！");
                }
            }
        }
        /// <summary>
        /// Deletes in the current mode. Mode 1 removes contacts from one group or from all groups,
        /// Mode 2 deletes messages, and Mode 4 changes an activity's state. Mode 3 does nothing.
        /// </summary>
        private void toolDel_Click(object sender, System.EventArgs e)
        {
            if (Mode == 1)
            {
                if (trv_Contact.SelectedNode != null)
                {
                    // delFlag counts the deletions, and the tree is rebuilt only when at least one
                    // was done.
                    int delFlag = 0;
                    if (dgv_Contact.SelectedRows.Count > 0)
                    {
                        string groupId = trv_Contact.SelectedNode.Name;
                        // A node with an empty Name (the node for all contacts) deletes the
                        // selected contacts from every group in one DeleteInAllLink call.
                        if (groupId == null || groupId == "")
                        {
                            ArrayList arrId = new ArrayList();
                            for (int i = 0; i < dgv_Contact.SelectedRows.Count; i++)
                            {
                                // Rows with a null or empty id cell are skipped in both branches.
                                if (dgv_Contact.SelectedRows[i].Cells["id"].Value != null && dgv_Contact.SelectedRows[i].Cells["id"].Value.ToString() != "")
                                {
                                    arrId.Add(dgv_Contact.SelectedRows[i].Cells["id"].Value.ToString());
                                }
                            }
                            if (arrId.Count > 0)
                            {
                                delFlag++;
                                BLL.ContactBLL.DeleteInAllLink(arrId);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < dgv_Contact.SelectedRows.Count; i++)
                            {
                                if (dgv_Contact.SelectedRows[i].Cells["id"].Value != null && dgv_Contact.SelectedRows[i].Cells["id"].Value.ToString() != "")
                                {
                                    // Otherwise each contact is removed from the selected group
                                    // only, through its own Delete call.
                                    BLL.ContactBLL.Delete(int.Parse(dgv_Contact.SelectedRows[i].Cells["id"].Value.ToString()), int.Parse(groupId));
                                    delFlag++;
                                }
                            }
                        }                        
                    }
                    if (delFlag > 0)
                    {
                        // Mode1 rebuilds the tree and selects the root, so a group is restored by
                        // its position under the root rather than by node reference; the root
                        // itself stays selected.
                        int index = trv_Contact.SelectedNode.Index;
                        bool isRoot = trv_Contact.SelectedNode.Parent == null;
                        Mode1();
                        if (!isRoot)
                        {
                            trv_Contact.SelectedNode = trv_Contact.Nodes[0].Nodes[index];
                        }
                    }
                }
            }
            else if (Mode == 2)
            {
                // delFlog is set to 1 when any selected message was kept back, so a single warning
                // shows once all rows are processed.
                int delFlog = 0;
                if(dgvMessage.SelectedRows.Count > 0)
                {
                    
                    // list collects the grid indexes of the deleted rows so those rows can be
                    // removed from the grid afterwards.
                    ArrayList list = new ArrayList();
                    // Messages under node "5" are deleted by id with no further check.
                    if(tvwMessage.SelectedNode != null && tvwMessage.SelectedNode.Name == "5")
                    {
                        for (int i = 0; i < dgvMessage.SelectedRows.Count; i++)
                        {
                            list.Add(dgvMessage.SelectedRows[i].Index);
                            BLL.MessageBLL.DeleteById(dgvMessage.SelectedRows[i].Cells["MEMId"].Value.ToString());
                        }
                    }
                    else
                    {
                        // Messages under node "2" cannot be deleted. The user is told, and the
                        // handler returns before any deletion.
                        if(tvwMessage.SelectedNode != null && tvwMessage.SelectedNode.Name == "2")
                        {
                            MessageBox.Show("短信正准备发送，无法删除！");
                            return;
                        }
                        for (int i = 0; i < dgvMessage.SelectedRows.Count; i++)
                        {
                            // A message is deleted when its MEM_MER_Id is "0", or when
                            // ActiveBLL.selectByDelorNot returns true for that id. Any other
                            // message is kept and flagged.
                            if ( dgvMessage.SelectedRows[i].Cells["MEM_MER_Id"].Value.ToString() == "0"  ||
                                (dgvMessage.SelectedRows[i].Cells["MEM_MER_Id"].Value.ToString() != "0" &&
                                 BLL.ActiveBLL.selectByDelorNot(dgvMessage.SelectedRows[i].Cells["MEM_MER_Id"].Value.ToString())))
                            {
                                list.Add(dgvMessage.SelectedRows[i].Index);
                                BLL.MessageBLL.Delete(int.Parse(dgvMessage.SelectedRows[i].Cells["MEMId"].Value.ToString()));
                            }
                            else
                                delFlog = 1; ;
                        }
                        
                    }
                    // The indexes are sorted in descending order before removal. Removing the
                    // highest index first keeps the lower indexes valid; removing row 2 first, for
                    // example, leaves rows 1 and 0 where they were.
                    list = paixu(list);
                    for (int i = 0; i < list.Count; i++)
                    {
                        dgvMessage.Rows.RemoveAt(int.Parse(list[i].ToString()));
                    }
                    // The index of the selected message node is saved first, because Mode2
                    // rebuilds the tree and the same child of the first root is reselected
                    // afterwards.
                    int index = 0;
                    if (tvwMessage.SelectedNode != null)
                    {
                        index = tvwMessage.SelectedNode.Index;
                    }
                    Mode2();
                    tvwMessage.SelectedNode = tvwMessage.Nodes[0].Nodes[index];

                    if (delFlog == 1)
                        MessageBox.Show("互动正在进行中，相关短信无法删除！");
                } 
            }
            else if (Mode == 3)
            {
                return;
            }
            else if (Mode == 4)
            {
                // An activity node with children and a parent is passed to UpdateState with state
                // 1 by its own Name.
                if (tvwActive.SelectedNode != null && tvwActive.SelectedNode.Nodes.Count>0
                && tvwActive.SelectedNode.Parent!=null)
                {
                    BLL.ActiveBLL.UpdateState(int.Parse(tvwActive.SelectedNode.Name), 1);
                }
                else if (tvwActive.SelectedNode != null && tvwActive.SelectedNode.Nodes.Count <= 0
                && tvwActive.SelectedNode.Parent != null)
                {
                    // A leaf under an activity is passed to UpdateState by its parent's Name.
                    BLL.ActiveBLL.UpdateState(int.Parse(tvwActive.SelectedNode.Parent.Name), 1);
                }
                Mode4();
            }
        }
        /// <summary>
        /// Sorts the list in place in descending numeric order and returns that same list. Each
        /// element is read through ToString and int.Parse, and swapped elements are stored back as
        /// strings.
        /// </summary>
        ArrayList paixu(ArrayList ar)
        {
            // For each position i, every later element m is compared, and the larger value is
            // swapped forward. For [1,4,2], i=0 gives [4,1,2], then i=1 gives [4,2,1]. A list with
            // 0 or 1 elements is returned unchanged.
            for (int i = 0; i < ar.Count - 1; i++)
            {
                int m = i + 1;
                while (true)
                {
                    if (int.Parse(ar[i].ToString()) < int.Parse(ar[m].ToString()))
                    {
                        string temp = ar[i].ToString();
                        ar[i] = ar[m].ToString();
                        ar[m] = temp;
                    }
                    if (m < (ar.Count - 1))
                    {
                        m++;
                    }
                    else
                        break;
                }
            }
            return ar;
        }
        /// <summary>
        /// Opens a message record window for each selected contact. The expanded panel or the
        /// current mode decides which grid or tree supplies the contact ids.
        /// </summary>
        private void tsbChat_Click(object sender, System.EventArgs e)
        {
            // The checks run in order: contacts panel first, then messages panel, then Mode 3 and
            // Mode 4. The first one that matches wins.
            if (expandablePanel1.Expanded && dgv_Contact.SelectedRows != null && dgv_Contact.SelectedRows.Count > 0)
            {
                for (int i = 0; i < dgv_Contact.SelectedRows.Count; i++)
                {
                    if (dgv_Contact.SelectedRows[i].Cells["id"].Value != null
                       && dgv_Contact.SelectedRows[i].Cells["id"].Value.ToString() != "")
                    {
                        // frmhome.hsMessageRecord is keyed by contact id. A window opens only when
                        // that id is not yet a key, and the id is added before the window is
                        // shown, so one contact never gets two windows from this handler.
                        if (!frmhome.hsMessageRecord.Contains(dgv_Contact.SelectedRows[i].Cells["id"].Value.ToString()))
                        {
                            string ctId = dgv_Contact.SelectedRows[i].Cells["id"].Value.ToString();
                            frmhome.hsMessageRecord.Add(ctId, dgv_Contact.SelectedRows[i].Cells["id"].Value.ToString());
                            frmMessageRecord frm = new frmMessageRecord(int.Parse(dgv_Contact.SelectedRows[i].Cells["id"].Value.ToString()));
                            frm.Show();
                        }
                    }
                }
            }
            else if (expandablePanel2.Expanded && dgvMessage.SelectedRows != null && dgvMessage.SelectedRows.Count > 0)
            {
                // With several selected messages, senders that no longer exist per
                // ContactBLL.IsExsit are skipped without a message.
                if (dgvMessage.SelectedRows.Count > 1)
                {
                    for (int i = 0; i < dgvMessage.SelectedRows.Count; i++)
                    {
                        if (BLL.ContactBLL.IsExsit(dgvMessage.SelectedRows[i].Cells["MEM_CT_Id"].Value.ToString()))
                        {
                            if (!frmhome.hsMessageRecord.Contains(dgvMessage.SelectedRows[i].Cells["MEM_CT_Id"].Value.ToString()))
                            {
                                string ctId = dgvMessage.SelectedRows[i].Cells["MEM_CT_Id"].Value.ToString();
                                frmhome.hsMessageRecord.Add(ctId, dgvMessage.SelectedRows[i].Cells["MEM_CT_Id"].Value.ToString());
                                frmMessageRecord frm = new frmMessageRecord(int.Parse(dgvMessage.SelectedRows[i].Cells["MEM_CT_Id"].Value.ToString()));
                                frm.Show();
                            }
                        }
                    }                    
                }
                else if (dgvMessage.SelectedRows.Count == 1)
                {
                    // With a single selected message, a deleted contact produces a message box
                    // instead of a window.
                    if (BLL.ContactBLL.IsExsit(dgvMessage.SelectedRows[0].Cells["MEM_CT_Id"].Value.ToString()))
                    {
                        if (!frmhome.hsMessageRecord.Contains(dgvMessage.SelectedRows[0].Cells["MEM_CT_Id"].Value.ToString()))
                        {
                            string ctId = dgvMessage.SelectedRows[0].Cells["MEM_CT_Id"].Value.ToString();
                            frmhome.hsMessageRecord.Add(ctId, dgvMessage.SelectedRows[0].Cells["MEM_CT_Id"].Value.ToString());
                            frmMessageRecord frm = new frmMessageRecord(int.Parse(dgvMessage.SelectedRows[0].Cells["MEM_CT_Id"].Value.ToString()));
                            frm.Show();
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
                if (tvwChat.SelectedNode != null)
                {
                    // In Mode 3 only a leaf chat node without "(0)" in its text opens a window,
                    // and the node's Name is the contact id.
                    if (tvwChat.SelectedNode.Nodes.Count <= 0 && tvwChat.SelectedNode.Text.IndexOf("(0)") < 0)
                    {
                        if (!frmhome.hsMessageRecord.Contains(tvwChat.SelectedNode.Name))
                        {
                            string ctId = tvwChat.SelectedNode.Name;
                            frmhome.hsMessageRecord.Add(ctId, tvwChat.SelectedNode.Name);
                            frmMessageRecord frm = new frmMessageRecord(int.Parse(tvwChat.SelectedNode.Name));
                            frm.Show();
                        }
                    }
                }
            }
            else if (Mode == 4)
            {
                // Mode 4 reads contact ids from the CT_Id column of dgvContact and applies the
                // same rules as the messages grid.
                if (dgvContact.SelectedRows != null && dgvContact.SelectedRows.Count > 0)
                {
                    if (dgvContact.SelectedRows.Count > 1)
                    {
                        for (int i = 0; i < dgvContact.SelectedRows.Count; i++)
                        {
                            if (BLL.ContactBLL.IsExsit(dgvContact.SelectedRows[i].Cells["CT_Id"].Value.ToString()))
                            {
                                if (!frmhome.hsMessageRecord.Contains(dgvContact.SelectedRows[i].Cells["CT_Id"].Value.ToString()))
                                {
                                    string ctId = dgvContact.SelectedRows[i].Cells["CT_Id"].Value.ToString();
                                    frmhome.hsMessageRecord.Add(ctId, dgvContact.SelectedRows[i].Cells["CT_Id"].Value.ToString());
                                    frmMessageRecord frm = new frmMessageRecord(int.Parse(dgvContact.SelectedRows[i].Cells["CT_Id"].Value.ToString()));
                                    frm.Show();
                                }
                            }
                        }
                    }
                    else if (dgvContact.SelectedRows.Count == 1)
                    {
                        if (BLL.ContactBLL.IsExsit(dgvContact.SelectedRows[0].Cells["CT_Id"].Value.ToString()))
                        {
                            if (!frmhome.hsMessageRecord.Contains(dgvContact.SelectedRows[0].Cells["CT_Id"].Value.ToString()))
                            {
                                string ctId = dgvContact.SelectedRows[0].Cells["CT_Id"].Value.ToString();
                                frmhome.hsMessageRecord.Add(ctId, dgvContact.SelectedRows[0].Cells["CT_Id"].Value.ToString());
                                frmMessageRecord frm = new frmMessageRecord(int.Parse(dgvContact.SelectedRows[0].Cells["CT_Id"].Value.ToString()));
                                frm.Show();
                            }
                        }
                        else
                        {
                            MessageBox.Show("此条信息为历史数据，此人物信息已经删除！");
                        }
                    }
                }
            }
        }        
        /// <summary>
        /// Opens the send dialog for the selected contacts. The ids are passed as a
        /// comma-terminated list, for example "12,15,", with "0" as the second argument.
        /// </summary>
        private void tsbSendWithContact_Click(object sender, System.EventArgs e)
        {
            if (Mode == 1 && dgv_Contact.SelectedRows != null && dgv_Contact.SelectedRows.Count > 0)
            {
                string id = "";
                for (int i = 0; i < dgv_Contact.SelectedRows.Count; i++)
                {
                    // In Mode 1 every selected row's id is appended without an existence check.
                    id += dgv_Contact.SelectedRows[i].Cells["id"].Value.ToString() + ",";
                }
                this.Visible = false;
                frmSendMessage frm = new frmSendMessage(id, "0");
                frm.ShowDialog();
                this.Visible = true;
            }
            else if (Mode == 2 && dgvMessage.SelectedRows != null && dgvMessage.SelectedRows.Count > 0)
            {
                string id = "";
                // With several selected messages, senders that no longer exist are left out of the
                // list. A single deleted sender stops the handler with a message instead.
                if (dgvMessage.SelectedRows.Count > 1)
                {
                    for (int i = 0; i < dgvMessage.SelectedRows.Count; i++)
                    {
                        if (BLL.ContactBLL.IsExsit(dgvMessage.SelectedRows[i].Cells["MEM_CT_Id"].Value.ToString()))
                        {
                            id += dgvMessage.SelectedRows[i].Cells["MEM_CT_Id"].Value.ToString() + ",";
                        }
                    }
                }
                else if (dgvMessage.SelectedRows.Count == 1)
                {
                    if (BLL.ContactBLL.IsExsit(dgvMessage.SelectedRows[0].Cells["MEM_CT_Id"].Value.ToString()))
                    {
                        id += dgvMessage.SelectedRows[0].Cells["MEM_CT_Id"].Value.ToString() + ",";
                    }
                    else
                    {
                        MessageBox.Show("此条信息为历史数据，此人物信息已经删除！");
                        return;
                    }
                }
                // The message tree node index is saved before the dialog because Mode2 rebuilds
                // the tree, and the node is reselected by that index afterwards.
                int index = 0;
                if (tvwMessage.SelectedNode != null)
                {
                    index = tvwMessage.SelectedNode.Index;
                }
                this.Visible = false;
                frmSendMessage frm = new frmSendMessage(id, "0");
                frm.ShowDialog();
                this.Visible = true;
                Mode2();
                tvwMessage.SelectedNode = tvwMessage.Nodes[0].Nodes[index];
            }
            else if (Mode == 3)
            {
                // In Mode 3 only a leaf node without "(0)" in its text can be sent to, and its
                // Name becomes a one-entry list such as "12,".
                if (tvwChat.SelectedNode != null && tvwChat.SelectedNode.Nodes.Count <= 0 && tvwChat.SelectedNode.Text.IndexOf("(0)") < 0)
                {
                    this.Visible = false;
                    frmSendMessage frm = new frmSendMessage(tvwChat.SelectedNode.Name + ",", "0");
                    frm.ShowDialog();
                    this.Visible = true;

                    Mode3();
                }
            }
            else if (Mode == 4)
            {
                if (dgvContact.SelectedRows != null && dgvContact.SelectedRows.Count > 0)
                {
                    string id = "";
                    // Mode 4 builds the list from dgvContact's CT_Id column with the same
                    // existence rules as Mode 2, then refreshes with Mode4.
                    if (dgvContact.SelectedRows.Count > 1)
                    {
                        for (int i = 0; i < dgvContact.SelectedRows.Count; i++)
                        {
                            if (BLL.ContactBLL.IsExsit(dgvContact.SelectedRows[i].Cells["CT_Id"].Value.ToString()))
                            {
                                id += dgvContact.SelectedRows[i].Cells["CT_Id"].Value.ToString() + ",";
                            }
                        }
                    }
                    else if (dgvContact.SelectedRows.Count == 1)
                    {
                        if (BLL.ContactBLL.IsExsit(dgvContact.SelectedRows[0].Cells["CT_Id"].Value.ToString()))
                        {
                            id += dgvContact.SelectedRows[0].Cells["CT_Id"].Value.ToString() + ",";
                        }
                        else
                        {
                            MessageBox.Show("此条信息为历史数据，此人物信息已经删除！");
                            return;
                        }
                    }
                    this.Visible = false;
                    frmSendMessage frm = new frmSendMessage(id, "0");
                    frm.ShowDialog();
                    this.Visible = true;
                    Mode4();
                }
            }
        }
        private void toolCopy_Click(object sender, EventArgs e)
        {
            if (Mode == 1)
            {
                // Copying clears any pending cut, so a later paste applies only this copy.
                CopyCTId = "";
                CutCTId = "";
                // Contacts are collected only when the selected group's Name is neither "-1" nor
                // "0". Otherwise CopyCTId stays empty and a paste copies nothing.
                if (dgv_Contact.SelectedRows.Count > 0 && trv_Contact.SelectedNode != null
                    && trv_Contact.SelectedNode.Name!="-1" && trv_Contact.SelectedNode.Name != "0")
                { 
                    for (int i = 0; i < dgv_Contact.SelectedRows.Count; i++)
                    {
                        if (dgv_Contact.SelectedRows[i].Cells["id"].Value != null && dgv_Contact.SelectedRows[i].Cells["id"].Value.ToString() != "")
                            CopyCTId += dgv_Contact.SelectedRows[i].Cells["id"].Value.ToString()+",";
                    }
                }
            }
            else if (Mode == 4)
            {
                if (tvwActive.SelectedNode != null)
                {
                    CopyActiveId = "";
                    CutActiveId = "";
                    // Selecting a leaf copies its parent activity. Selecting an activity node with
                    // children copies that node. Root nodes leave CopyActiveId empty.
                    if (tvwActive.SelectedNode.Nodes.Count == 0 && tvwActive.SelectedNode.Parent != null)
                    {
                        CopyActiveId = tvwActive.SelectedNode.Parent.Name;
                    }
                    else if (tvwActive.SelectedNode.Nodes.Count > 0 && tvwActive.SelectedNode.Parent != null)
                    {
                        CopyActiveId = tvwActive.SelectedNode.Name;
                    }
                }
            }
        }
        private void toolCut_Click(object sender, EventArgs e)
        {
            if (Mode == 1)
            {
                // Cutting clears any pending copy as well as the previous cut source.
                CopyCTId = "";
                CutCTId = "";
                CutGroup = "";
                // The selected group's Name must not be "-1" or empty. CutGroup records that group
                // as the source for the move that paste performs.
                if (dgv_Contact.SelectedRows.Count > 0 && trv_Contact.SelectedNode != null && trv_Contact.SelectedNode.Name != "-1" && trv_Contact.SelectedNode.Name != "")
                {
                    for (int i = 0; i < dgv_Contact.SelectedRows.Count; i++)
                    {
                        CutCTId += dgv_Contact.SelectedRows[i].Cells["id"].Value.ToString()+",";
                        CutGroup = trv_Contact.SelectedNode.Name;
                    }
                }
            }
            else if (Mode == 4)
            {
                if (tvwActive.SelectedNode != null)
                {
                    CopyActiveId = "";
                    CutActiveId = "";
                    CutT = "";
                    if (tvwActive.SelectedNode.Nodes.Count == 0 && tvwActive.SelectedNode.Parent != null)
                    {
                        // For a leaf the activity is its parent, and CutT is the name of the node
                        // above that activity.
                        CutActiveId = tvwActive.SelectedNode.Parent.Name;
                        CutT = tvwActive.SelectedNode.Parent.Parent.Name;
                    }
                    else if (tvwActive.SelectedNode.Nodes.Count > 0 && tvwActive.SelectedNode.Parent != null)
                    {
                        // For an activity node with children, CutT is the Name of its parent.
                        CutActiveId = tvwActive.SelectedNode.Name;
                        CutT = tvwActive.SelectedNode.Parent.Name;
                    }
                }
            }
        }
        private void toolPost_Click(object sender, EventArgs e)
        {
            // Contacts can be pasted only into a real group: not the all-contacts node and not the
            // nodes named "0" or "-1". The group's Name is parsed as the target group id.
            if (Mode == 1 && trv_Contact.SelectedNode != null && trv_Contact.SelectedNode.Text.Split('(')[0] != "所有联系人" 
                && trv_Contact.SelectedNode.Name != "0" && trv_Contact.SelectedNode.Name != "-1")
            {
                if (!string.IsNullOrEmpty(CopyCTId))
                {
                    //粘贴复制内容业务即不删除原来的组合联系人的关系，再次建立联系关系
                    string[] CTIdArray = CopyCTId.Split(',');
                    // Length - 1 skips the empty string left after the trailing comma. "3,7,"
                    // splits into "3", "7" and "" and makes two calls. CopyCTId is not cleared, so
                    // the same copy can be pasted into other groups.
                    for (int i = 0; i < CTIdArray.Length - 1; i++)
                    {
                        BLL.RelationBLL.InRelation(int.Parse(CTIdArray[i]), int.Parse(trv_Contact.SelectedNode.Name));
                    }
                }
                // Cut pastes move each contact: the link to CutGroup is dropped, then a link to
                // the target group is created. CutCTId is then cleared, so a cut moves only once.
                if (!string.IsNullOrEmpty(CutCTId))
                {
                    string[] CTIdArray = CutCTId.Split(',');
                    for (int i = 0; i < CTIdArray.Length - 1; i++)
                    {
                        BLL.RelationBLL.DelRelation(int.Parse(CTIdArray[i]), int.Parse(CutGroup));
                        BLL.RelationBLL.InRelation(int.Parse(CTIdArray[i]), int.Parse(trv_Contact.SelectedNode.Name));
                    }
                    CutCTId = "";
                }

                // The group's position is saved before SelectInitAll and Mode1 rebuild the tree,
                // then reselected under the first root by that position.
                int index = trv_Contact.SelectedNode.Index;
                BLL.ContactBLL.SelectInitAll();
                Mode1();
                trv_Contact.SelectedNode = trv_Contact.Nodes[0].Nodes[index];
            }
            // Activities are pasted only onto a root node of the activity tree. A pending copy
            // takes precedence over a pending cut when both are set.
            if (Mode == 4 && tvwActive.SelectedNode!=null && tvwActive.SelectedNode.Parent == null)
            {
                if (!string.IsNullOrEmpty(CopyActiveId))
                {
                    BLL.ActiveBLL.Copy(CopyActiveId, tvwActive.SelectedNode.Name);
                }
                else if(!string.IsNullOrEmpty(CutActiveId))
                {
                    // The cut passes the activity id, its recorded source parent CutT, and the
                    // target root's Name.
                    BLL.ActiveBLL.Cut(CutActiveId, CutT, tvwActive.SelectedNode.Name);
                }
                Mode4();
            }
        }
        private void toolReSend_Click(object sender, EventArgs e)
        {
            if (Mode == 2)
            {
                // In Mode 2 exactly one selected message is required. Its MEM_Content is passed to
                // the send dialog as the third argument.
                if (dgvMessage.SelectedRows != null && dgvMessage.SelectedRows.Count == 1)
                {
                    this.Visible = false;
                    // The message tree index is saved so the same node can be reselected after
                    // Mode2 rebuilds the tree.
                    int index = 0;
                    if (tvwMessage.SelectedNode != null)
                    {
                        index = tvwMessage.SelectedNode.Index;
                    }
                    frmSendMessage frm = new frmSendMessage("0,", "0", dgvMessage.SelectedRows[0].Cells["MEM_Content"].Value.ToString());
                    frm.ShowDialog();
                    this.Visible = true;

                    Mode2();
                    tvwMessage.SelectedNode = tvwMessage.Nodes[0].Nodes[index];
                }
            }
            else if (Mode == 3)
            {
                return;
            }
            else if (Mode == 4)
            {
                if (dgvContact.SelectedRows != null && dgvContact.SelectedRows.Count ==1)
                {
                    this.Visible = false;
                    // In Mode 4 exactly one selected row is required, and its "record" cell is
                    // passed as the dialog's third argument. No refresh follows.
                    frmSendMessage frm = new frmSendMessage("0,", "0", dgvContact.SelectedRows[0].Cells["record"].Value.ToString());
                    frm.ShowDialog();
                    this.Visible = true;
                }
            }
        }
        /// <summary>
        /// Reloads the view of the current mode by calling the matching ModeN method.
        /// </summary>
        private void toolApt_Click(object sender, EventArgs e)
        {
            if (Mode == 1)
            {
                Mode1();
            }
            else if (Mode == 2)
            {
                Mode2();
            }
            else if (Mode == 3)
            {
                Mode3();
            }
            else if (Mode == 4)
            {
                Mode4();
            }
        }
        private void toolBless_Click(object sender, EventArgs e)
        {
            // Opens the send task list modally and keeps this form hidden until it closes.
            this.Visible = false;
            frmSelectSendTaskList frm = new frmSelectSendTaskList();
            frm.ShowDialog();
            this.Visible = true;
        }
        /// <summary>
        /// Uses only the first selected contact, even when several rows are selected.
        /// </summary>
        private void SendEmail(object sender, EventArgs e)
        {
            if (dgv_Contact.SelectedRows.Count > 0)
            {
                string id = dgv_Contact.SelectedRows[0].Cells["id"].Value.ToString();
                string email = BLL.ContactBLL.getEmailById(id);
                if (email != null && email != "")
                {
                    try
                    {
                        // Starting a "mailto:" URI asks the system to open its default mail
                        // handler with the address filled in. A missing handler raises an
                        // exception, which is shown to the user.
                        System.Diagnostics.Process.Start("mailto:" + email);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("打开邮件程序失败：" + ex.Message);
                    }
                }
                else
                {
                    // A null or empty address produces this prompt instead of opening the mail
                    // handler.
                    MessageBox.Show("该联系人暂时没有email,请填写后在发送！");
                }
            }
        }
        /// <summary>
        /// 绑定分页实现
        /// </summary>
        /// <param name="gid"></param>
        /// <param name="key"></param>
        public void bindPage(string gid, string key)
        {
            // Each mode sets the total count, the page count and the current page label, then sets
            // the buttons and binds the rows of currentPage. For lastPage 3: page 1 disables
            // Previous, page 2 enables both, and page 3 disables Next. When lastPage is 1, both
            // are disabled.
            if (Mode == 1)
            {
                AllTotal.Text = BLL.PageBLL.getContactTotal(gid, key).ToString();
                //绑定总页数
                int lastPage = BLL.PageBLL.getContactPager(gid, key);
                pageTotal.Text = lastPage.ToString();

                // currentPage is shown as it is. The Previous and Next handlers change it before
                // calling bindPage.
                lbpage.Text = currentPage.ToString();
                //第一页只有下一页能点击
                if (currentPage == 1)
                {
                    pagePrevious.Enabled = false;
                    pageNext.Enabled = true;

                    if (lastPage == currentPage)//当总页数为1时不能点击下一页
                    {
                        pageNext.Enabled = false;
                    }
                }
                else
                {
                    // When currentPage is greater than lastPage, neither branch runs and both
                    // buttons keep their previous state.
                    if (currentPage == lastPage)//最后一页只有上一页能点击
                    {
                        pagePrevious.Enabled = true;
                        pageNext.Enabled = false;
                    }
                    else if (currentPage < lastPage)//大于第一页小于最后一页两个按钮都能点击
                    {
                        pagePrevious.Enabled = true;
                        pageNext.Enabled = true; ;
                    }
                }
                bindContactInfo(key);
            }
            else if (Mode == 2)
            {
                // Message paging uses the selected message node's Name as gid.
                AllTotal.Text = BLL.PageBLL.getMessageTotal(gid, key).ToString();
                //绑定总页数
                int lastPage = BLL.PageBLL.getmMessagePage(gid, key);
                pageTotal.Text = lastPage.ToString();

                lbpage.Text = currentPage.ToString();
                //第一页只有下一页能点击
                if (currentPage == 1)
                {
                    pagePrevious.Enabled = false;
                    pageNext.Enabled = true;

                    if (lastPage == currentPage)//当总页数为1时不能点击下一页
                    {
                        pageNext.Enabled = false;
                    }
                }
                else
                {
                    if (currentPage == lastPage)//最后一页只有上一页能点击
                    {
                        pagePrevious.Enabled = true;
                        pageNext.Enabled = false;
                    }
                    else if (currentPage < lastPage)//大于第一页小于最后一页两个按钮都能点击
                    {
                        pagePrevious.Enabled = true;
                        pageNext.Enabled = true; ;
                    }
                }
                bindMessage(gid, key);
            }
            else if (Mode == 3)
            {
                // In Mode 3, gid has the form "id,text", built by the paging handlers from a chat
                // node's Name and Text. "12,Tom" gives CT_Id "12" and Name "Tom", and any text
                // after a second comma is dropped.
                string[] gids = gid.Split(',');
                string CT_Id = gids[0];
                string Name = gids[1];
                AllTotal.Text = BLL.PageBLL.getChartTotal(CT_Id, key).ToString();
                //绑定总页数
                int lastPage = BLL.PageBLL.getChartPage(CT_Id, key);
                pageTotal.Text = lastPage.ToString();

                lbpage.Text = currentPage.ToString();
                //第一页只有下一页能点击
                if (currentPage == 1)
                {
                    pagePrevious.Enabled = false;
                    pageNext.Enabled = true;

                    if (lastPage == currentPage)//当总页数为1时不能点击下一页
                    {
                        pageNext.Enabled = false;
                    }
                }
                else
                {
                    if (currentPage == lastPage)//最后一页只有上一页能点击
                    {
                        pagePrevious.Enabled = true;
                        pageNext.Enabled = false;
                    }
                    else if (currentPage < lastPage)//大于第一页小于最后一页两个按钮都能点击
                    {
                        pagePrevious.Enabled = true;
                        pageNext.Enabled = true; ;
                    }
                }
                // The chat page is shown as text in a rich text box rather than a grid.
                BindRichTextBox(CT_Id, Name, key);
            }
        }
        /// <summary>
        /// 上一页实现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pagePrevious_Click(object sender, EventArgs e)
        {
            // The page number is decremented before rebinding. The button's enabled state, set by
            // bindPage, is what keeps it from dropping below 1.
            currentPage--;
            if (Mode == 1)
            {
                string gid = "";
                if (trv_Contact.SelectedNode != null)
                {
                    gid = trv_Contact.SelectedNode.Name;
                }
                bindPage(gid, txt_search.Text.Trim());
            }
            else if (Mode == 2)
            {
                // Without a selected message node, "-1" is passed as the group id.
                string gid = "-1";
                if (tvwMessage.SelectedNode != null)
                {
                    gid = tvwMessage.SelectedNode.Name;
                }
                bindPage(gid, txt_search.Text.Trim());
            }
            else if (Mode == 3)
            {
                string id = "";
                // A root node or a node marked "(0)" has no chat to page, so the text box is only
                // cleared. tvwChat.SelectedNode must not be null here.
                if(tvwChat.SelectedNode.Parent == null || (tvwChat.SelectedNode.Parent != null && tvwChat.SelectedNode.Text.LastIndexOf("(0)") > 0))
                {
                    rxtMessage.Text = "";
                }
                else
                {
                    if (tvwChat.SelectedNode.Parent != null && tvwChat.SelectedNode.Nodes.Count > 0)
                    {
                        // A node with children pages the chat of its first child. The id is built
                        // as "Name,Text" for bindPage to split.
                        id = tvwChat.SelectedNode.Nodes[0].Name + "," + tvwChat.SelectedNode.Nodes[0].Text;
                    }
                    else if (tvwChat.SelectedNode.Nodes.Count <= 0 && tvwChat.SelectedNode.Text.LastIndexOf("(0)") < 0)
                    {
                        id = tvwChat.SelectedNode.Name + "," + tvwChat.SelectedNode.Text;
                    }
                    bindPage(id, txt_search.Text.Trim());
                }
            }
        }
        /// <summary>
        /// 下一页实现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pageNext_Click(object sender, EventArgs e)
        {
            // The page number is incremented before rebinding. bindPage disables this button on
            // the last page.
            currentPage++;
            if (Mode == 1)
            {
                string gid = "";
                if (trv_Contact.SelectedNode != null)
                {
                    gid = trv_Contact.SelectedNode.Name;
                }
                bindPage(gid, txt_search.Text.Trim());
            }
            else if (Mode == 2)
            {
                string gid = "-1";
                if (tvwMessage.SelectedNode != null)
                {
                    gid = tvwMessage.SelectedNode.Name;
                }
                bindPage(gid, txt_search.Text.Trim());
            }
            else if (Mode == 3)
            {
                string id = "";
                // This follows the same node rules as the Previous handler: root and "(0)" nodes
                // clear the text, and other nodes build a "Name,Text" id.
                if (tvwChat.SelectedNode.Parent == null || (tvwChat.SelectedNode.Parent != null && tvwChat.SelectedNode.Text.LastIndexOf("(0)") > 0))
                {
                    rxtMessage.Text = "";
                }
                else
                {
                    if (tvwChat.SelectedNode.Parent != null && tvwChat.SelectedNode.Nodes.Count > 0)
                    {
                        id = tvwChat.SelectedNode.Nodes[0].Name + "," + tvwChat.SelectedNode.Nodes[0].Text;
                    }
                    else if (tvwChat.SelectedNode.Nodes.Count <= 0 && tvwChat.SelectedNode.Text.LastIndexOf("(0)") < 0)
                    {
                        id = tvwChat.SelectedNode.Name + "," + tvwChat.SelectedNode.Text;
                    }
                    bindPage(id, txt_search.Text.Trim());
                }
            }
        }
        /// <summary>
        /// 判断一个字符串是否为合法数字(指整数)
        /// </summary>
        /// <param name="lstr"></param>
        /// <returns></returns>
        public bool IsNumberR(string lstr)
        {
            // Matches one or more digits from start to end, with no sign, spaces or decimal point.
            // "123" returns true, while "", "-5" and "1.0" return false.
            bool isnumber = System.Text.RegularExpressions.Regex.IsMatch(lstr, @"^\d+$");
            return isnumber;
        }
    }
}
