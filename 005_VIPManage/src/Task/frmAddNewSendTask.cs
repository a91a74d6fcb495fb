/*
 * Builds SMS send tasks for a set of contacts held in CT_id, a comma-terminated id list where "0,"
 * means no contact yet. On load a contact picker opens beside the form, and its RC callback feeds
 * Bind_Content, which calls Content and BindPerson to redraw the count, the name-mobile list and
 * the greeting checkbox texts. A modal task picker fills txtTask, time and TAI_id through the
 * Content(string) overload. btnOK_Click then turns the checkbox flags from getContent and the
 * message text into one body per contact via MessageBLL.Show and stores one task per id with
 * TaskBLL.Add.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VIP_Manage.Contact;
using VIP_Manage.Message;
using PublicMethods;

namespace VIP_Manage.Task
{
    public partial class frmAddNewSendTask : ParentForm
    {
        /// <summary>
        /// CT_ID must keep the trailing-comma format ("3,5," or "0,"), because Content,
        /// btnAdd_Click and btnOK_Click all split on ',' and drop the last empty element.
        /// </summary>
        public frmAddNewSendTask(string CT_ID)
        {
            InitializeComponent();
            CT_id = CT_ID;
        }

        /// <summary>
        /// 联系人编号
        /// </summary>
        string CT_id = "";
        /// <summary>
        /// 联系人集合
        /// </summary>
        DataTable dt = null;
        /// <summary>
        /// 发送时间
        /// </summary>
        string time = "";
        /// <summary>
        /// 任务编号
        /// </summary>
        string TAI_id = "";

        /// <summary>
        /// Both companion windows sit 300 pixels to the right of this form; the picker is recreated
        /// whenever it has been disposed, and the preview is created lazily.
        /// </summary>
        frmSelectContacts fSelectContacts = null;
        frmPreviewMessage fPreviewMessage = null;

        private void frmAddNewSendTask_Load(object sender, EventArgs e)
        {
            fSelectContacts = new frmSelectContacts(CT_id);
            fSelectContacts.RC += new frmSelectContacts.ReturnCT_ID(Bind_Content);
            fSelectContacts.Location = new Point(this.Location.X + 300, this.Location.Y);
            // Pushes the end of the period ten years past the picker's starting value, so the
            // default range passes the begin < end check in btnOK_Click.
            dtpEnd.Value = dtpEnd.Value.AddYears(10);
            fSelectContacts.Show();
            // Runs after the picker is shown, so the list reflects the id string the picker was
            // opened with.
            Content();
        }

        #region Private Method

        /// <summary>
        /// Counts ids by splitting on ','. For "3,5," the split gives "3", "5" and "", so the label
        /// shows (2). Names and mobiles come from one ContactBLL query over the whole list, and the
        /// greeting labels use the first returned row.
        /// </summary>
        private void Content()
        {
            if (CT_id != "0,")
            {
                rxtNameAndMobile.Text = "";
                #region 统计联系人人数
                string[] ContactString = CT_id.Split(',');
                lblSum.Text = "(" + Convert.ToString(ContactString.Length - 1) + ")";
                #endregion

                #region 联系人+手机号
                string NameAndMobile = "";
                dt = BLL.ContactBLL.SelectByIdList(CT_id);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    NameAndMobile = NameAndMobile + dt.Rows[i]["CT_Name"].ToString() + "-" + dt.Rows[i]["CT_Moblie1"].ToString() + ",";
                }
                rxtNameAndMobile.Text = NameAndMobile;
                #endregion

                BindPerson(dt.Rows[0]["CT_Name"].ToString(), dt.Rows[0]["CT_Nickname"].ToString(), dt.Rows[0]["CT_Sex"].ToString());
            }
            else //新增
            {
                lblSum.Text = "(0)";
                rxtNameAndMobile.Text = "";
                BindPerson(null, null, null);
            }
            // Clears the send-offset choice each time the contacts are rebound.
            cbbSetDate.SelectedIndex = -1;
        }

        /// <summary>
        /// Drops the first two characters of the picker's string. "0,3,5," becomes "3,5,". If that
        /// leaves nothing, as with "0,", CT_id keeps the full value, so the "0," marker survives.
        /// </summary>
        private void Bind_Content(string CT_ID)//默认赋值
        {
            CT_id = CT_ID;
            CT_ID = CT_ID.Substring(2, CT_ID.Length - 2);
            if (!string.IsNullOrEmpty(CT_ID))
            {
                CT_id = CT_ID;
            }
            Content();
        }

        /// <summary>
        /// Fills the placeholders in the checkbox texts. Nickname wins over name when it is not
        /// empty. Sex "男" gives "先生", "女" gives "小姐", empty gives "先生/小姐". The sender parts always
        /// come from the current user's simplename and uS_Contact_name.
        /// </summary>
        private void BindPerson(string CT_Name, string CT_Nickname, string CT_Sex)
        {
            string[] chkNewString = new string[4];
            chkNewString[0] = "$Name你好，";
            chkNewString[1] = "$Name$Sex你好，";
            chkNewString[2] = "我是$CSName的$UName";
            chkNewString[3] = "签名：$UName【$CSName】";
            // With no contact, "XXX" stands in for the name and both forms of address are shown.
            if (CT_id == "0,")
            {
                chkName.Text = chkNewString[0].Replace("$Name", "XXX");
                chkNewString[1] = chkNewString[1].Replace("$Name", "XXX");
                chkNameAndSex.Text = chkNewString[1].Replace("$Sex", "先生/小姐");
            }
            else
            {
                if (string.IsNullOrEmpty(CT_Nickname))
                {
                    chkName.Text = chkNewString[0].Replace("$Name", CT_Name);
                }
                else
                {
                    chkName.Text = chkNewString[0].Replace("$Name", CT_Nickname);
                }

                if (string.IsNullOrEmpty(CT_Nickname))
                {
                    chkNewString[1] = chkNewString[1].Replace("$Name", CT_Name);
                }
                else
                {
                    chkNewString[1] = chkNewString[1].Replace("$Name", CT_Nickname);
                }

                // A sex value other than empty, "男" or "女" leaves chkNameAndSex.Text as it was.
                if (string.IsNullOrEmpty(CT_Sex))
                {
                    chkNameAndSex.Text = chkNewString[1].Replace("$Sex", "先生/小姐");
                }
                else if (CT_Sex == "男")
                {
                    chkNameAndSex.Text = chkNewString[1].Replace("$Sex", "先生");
                }
                else if (CT_Sex == "女")
                {
                    chkNameAndSex.Text = chkNewString[1].Replace("$Sex", "小姐");
                }
            }

            chkNewString[2] = chkNewString[2].Replace("$CSName", UserSession.CurrentUser.simplename);
            chkCSNameAndUName.Text = chkNewString[2].Replace("$UName", UserSession.CurrentUser.uS_Contact_name);

            chkNewString[3] = chkNewString[3].Replace("$CSName", UserSession.CurrentUser.simplename);
            chkUNameAndCSName.Text = chkNewString[3].Replace("$UName", UserSession.CurrentUser.uS_Contact_name);
        }

        #endregion

        #region Button_Click

        /// <summary>
        /// Accepts only text that passes phoneRegex. On failure it shows the red hint and refocuses
        /// the box. A passing number is saved as a new contact whose name and mobile are both the
        /// number.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)//添加联系人
        {
            string newContact = txtStranger.Text.Trim();
            if (string.IsNullOrEmpty(newContact) == true)
            {
                lblStranger.Visible = true;
                txtStranger.Focus();
                return;
            }
            if (!string.IsNullOrEmpty(newContact))
            {
                if (!BLL.ContactBLL.phoneRegex(newContact))
                {
                    lblStranger.Visible = true;
                    txtStranger.Focus();
                    return;
                }
                lblStranger.Visible = false;
            }
            // The box is cleared before the save, so the text is gone even if Add returns 0.
            txtStranger.Text = "";

            Hashtable HashContact = new Hashtable();
            HashContact["CT_Name"] = newContact;
            HashContact["CT_Moblie1"] = newContact;
            int returnCount = BLL.ContactBLL.Add(HashContact);
            if (returnCount != 0)
            {
                rxtNameAndMobile.Text += newContact + "-" + newContact + ",";
                // The first stranger replaces the "0," marker: "0," becomes "", then the returned
                // id 17 makes "17,", shown as (1), and the greetings use the number as the name.
                if (CT_id == "0,")
                {
                    CT_id = CT_id.Substring(2, CT_id.Length - 2);
                    BindPerson(newContact, null, null);
                }
                // returnCount is used as the new contact's id. The number is only listed and
                // counted when Add returns non-zero.
                CT_id = CT_id + returnCount + ",";
                lblSum.Text = "(" + Convert.ToString(CT_id.Split(',').Length - 1) + ")";
            }
        }

        /// <summary>
        /// Together with chkNameAndSex_CheckedChanged this keeps the two greetings mutually
        /// exclusive; unchecking one never checks the other.
        /// </summary>
        private void chkName_CheckedChanged(object sender, EventArgs e)
        {
            if (chkName.Checked)
            {
                chkNameAndSex.Checked = false;
            }
        }

        private void chkNameAndSex_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNameAndSex.Checked)
            {
                chkName.Checked = false;
            }
        }

        /// <summary>
        /// Checks run in this order and stop at the first failure: account flag, non-empty contact
        /// list, a chosen task, then begin strictly earlier than end by full DateTime value.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)//添加短信任务
        {
            if (UserSession.CurrentUser.ISWithout == 1)
            {
                MessageBox.Show("您的账户未能通过本次验证，请退出重新登陆或者拨打客服电话4000000000！\n用了人脉通讯录，成功不再遥远！");
                return;
            }
            if (string.IsNullOrEmpty(rxtNameAndMobile.Text))
            {
                MessageBox.Show("请先选择联系人！");
                return;
            }
            if (string.IsNullOrEmpty(txtTask.Text))
            {
                MessageBox.Show("请先选择任务！");
                return;
            }
            if (dtpBegin.Value >= dtpEnd.Value)
            {
                MessageBox.Show("时间区间不正确！");
                return;
            }

            //插入发送任务
            Hashtable TaskInfoHash = null;
            //循环设好的联系人任务
            string[] arrayUser = CT_id.Split(',');
            // Stops at Length - 1 to skip the empty element after the final comma; each remaining
            // element must parse as an int.
            for (int i = 0; i < arrayUser.Length - 1; i++)
            {
                string[] contents = new string[5];
                // The flags are rebuilt per contact, but they are the same every iteration; only
                // the contact id passed to Show changes the body.
                contents = getContent(contents);
                string show = BLL.MessageBLL.Show(int.Parse(arrayUser[i]), contents);
                TaskInfoHash = new Hashtable();
                // time and TAI_id are only set by the task picker's callback; txtTask being
                // non-empty is what the check above relies on for that.
                TaskInfoHash["TA_Send_Date"] = time;
                TaskInfoHash["TA_Start_Date"] = dtpBegin.Value.ToString("yyyy-MM-dd");
                TaskInfoHash["TA_End_Date"] = dtpEnd.Value.ToString("yyyy-MM-dd");
                TaskInfoHash["TA_Content"] = show;
                TaskInfoHash["TA_CT_Id"] = arrayUser[i];
                TaskInfoHash["TA_IS_Send"] = "0";
                TaskInfoHash["TA_US_Id"] = UserSession.CurrentUser.id;
                TaskInfoHash["TA_Create_Date"] = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                TaskInfoHash["TA_TAI_Id"] = TAI_id;//TA_TAI_Id
                int returnCount = BLL.TaskBLL.Add(TaskInfoHash);
            }
            this.Close();
        }

        /// <summary>
        /// Works as a toggle. With no live preview it renders the body for the whole CT_id string
        /// and opens a window; otherwise it disposes the open one, so a second click closes it.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)//预览
        {
            if (string.IsNullOrEmpty(rxtNameAndMobile.Text))
            {
                MessageBox.Show("请先选择联系人！");
                return;
            }
            if (fPreviewMessage == null || fPreviewMessage.IsDisposed)
            {
                string[] contents = new string[5];
                contents = getContent(contents);
                string show = BLL.MessageBLL.Show(CT_id, contents);
                fPreviewMessage = new frmPreviewMessage(show);
                fPreviewMessage.Location = new Point(this.Location.X + 300, this.Location.Y);
                fPreviewMessage.Show();
                return;
            }
            if (!fPreviewMessage.IsDisposed)
            {
                fPreviewMessage.Dispose();
                fPreviewMessage.Close();
            }
        }

        /// <summary>
        /// 获取短信格式选中的内容
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        private string[] getContent(string[] content)
        {
            // Writes the strings "True"/"False" into slots 0–2 for the three greeting checkboxes
            // and puts the free text in slot 3. Slot 4 is fixed to "True", matching the signature
            // box that is checked and disabled. The same array is filled and returned.
            if (chkName.Checked)
            {
                content[0] = "True";
            }
            else if (!chkName.Checked)
            {
                content[0] = "False";
            }
            if (chkNameAndSex.Checked)
            {
                content[1] = "True";
            }
            else if (!chkNameAndSex.Checked)
            {
                content[1] = "False";
            }
            if (chkCSNameAndUName.Checked)
            {
                content[2] = "True";
            }
            else if (!chkCSNameAndUName.Checked)
            {
                content[2] = "False";
            }
            content[3] = rxtMessage.Text;
            content[4] = "True";
            return content;
        }

        /// <summary>
        /// Reopens the picker with the current CT_id only when the previous one has been disposed;
        /// a live picker is left alone.
        /// </summary>
        private void btnSelectContacts_Click(object sender, EventArgs e)
        {
            if (fSelectContacts.IsDisposed)
            {
                fSelectContacts = new frmSelectContacts(CT_id);
                fSelectContacts.RC += new frmSelectContacts.ReturnCT_ID(Bind_Content);
                fSelectContacts.Location = new Point(this.Location.X + 300, this.Location.Y);
                fSelectContacts.Show();
            }
        }

        /// <summary>
        /// Closes the picker and, if one was made, the preview together with this form.
        /// </summary>
        private void frmSendMessage_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Dispose();
            fSelectContacts.Close();
            if (fPreviewMessage != null)
            {
                fPreviewMessage.Close();
            }
        }

        /// <summary>
        /// The dialog is modal; its RC callback replaces the whole message text through
        /// ChangeContent before it is disposed.
        /// </summary>
        private void btnfrmRecommendedSMS_Click(object sender, EventArgs e)
        {
            frmRecommendedSMS fRSMS = new frmRecommendedSMS();
            fRSMS.RC += new frmRecommendedSMS.ReturnContent(ChangeContent);
            fRSMS.ShowDialog();
            fRSMS.Dispose();
        }

        private void ChangeContent(string content)
        {
            rxtMessage.Text = content;
        }

        /// <summary>
        /// Modal task picker; the callback is the Content(string) overload, not the parameterless
        /// Content.
        /// </summary>
        private void btnSelectTask_Click(object sender, EventArgs e)
        {
            frmSelectTask fSelectTask = new frmSelectTask();
            fSelectTask.RC += new frmSelectTask.ReturnContent(Content);
            fSelectTask.ShowDialog();
        }

        /// <summary>
        /// Expects at least three comma-separated parts, "label,time,taskId": "A,2,7" sets txtTask
        /// to "A", time to "2" and TAI_id to "7".
        /// </summary>
        private void Content(string content)
        {
            txtTask.Text = content.Split(',')[0];
            time = content.Split(',')[1];
            TAI_id = content.Split(',')[2];
        }

        #endregion

        /// <summary>
        /// Enter in the number box runs the same validation and save as the Add button.
        /// </summary>
        private void txtStranger_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnAdd_Click(this, e);
        }

        /// <summary>
        /// Resets the send-offset combo to no selection.
        /// </summary>
        private void btnEmpty_Click(object sender, EventArgs e)
        {
            cbbSetDate.SelectedIndex = -1;
        }

        /// <summary>
        /// Toggles the picker: a disposed one is replaced by a new instance built from the current
        /// CT_id and rewired to Bind_Content, and a live one is closed.
        /// </summary>
        private void btnSelectContacts_Click_1(object sender, EventArgs e)
        {
            if (fSelectContacts.IsDisposed)
            {
                fSelectContacts = new frmSelectContacts(CT_id);
                fSelectContacts.RC += new frmSelectContacts.ReturnCT_ID(Bind_Content);
                fSelectContacts.Location = new Point(this.Location.X + 300, this.Location.Y);
                fSelectContacts.Show();
            }
            else
            {
                if (fSelectContacts.IsDisposed == false)
                {
                    fSelectContacts.Close();
                }
            }
        }
    }
}
