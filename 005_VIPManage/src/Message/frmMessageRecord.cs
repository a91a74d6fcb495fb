/*
 * Shows the text-message conversation with one contact and sends new messages to that contact.
 * Load reads the contact row into dt; if no row is found the form closes, otherwise it fills the
 * header and signature and calls BindRichTextBox. BindRichTextBox first loads up to 10 messages,
 * then keeps the last row's send date in date, and each 1500 ms timer tick fetches from that date
 * and appends. The send-key setting stored through SysConfigBLL is read on every key press in the
 * input box to decide which keystroke sends. Closing removes this contact's id from
 * frmhome.hsMessageRecord.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using PublicMethods;

namespace VIP_Manage.Message
{
    public partial class frmMessageRecord : ParentForm
    {
        /// <summary>
        /// Id of the contact in this conversation; also the key, as a string, removed from
        /// frmhome.hsMessageRecord on closing.
        /// </summary>
        int CT_id = 0;
        /// <summary>
        /// BindRichTextBox reads dt.Rows[0] for the contact's name and mobile, so this must be
        /// filled before any binding.
        /// </summary>
        DataTable dt = null;
        /// <summary>
        /// Empty means no history is loaded yet; afterwards it holds the MEM_Send_Date text of the
        /// last row appended and is parsed as the start point for later fetches.
        /// </summary>
        string date = "";
        public frmMessageRecord(int CT_ID)
        {
            InitializeComponent();
            CT_id = CT_ID;
        }

        private void frmMessageRecord_Load(object sender, EventArgs e)
        {
            this.Text = VersionSwitch.Switch("短信聊天-人脉通讯录");
            dt = ContactBLL.SelectById(CT_id);
            if (dt == null || dt.Rows.Count == 0)
            {
                this.Close();
            }
            else
            {
                lblTalkwith.Text = "与" + dt.Rows[0]["CT_Name"].ToString() + " " + dt.Rows[0]["CT_Moblie1"].ToString() + " 短信聊天中";
                BindRichTextBox();
                lblCompay.Text = "【" + UserSession.CurrentUser.simplename + "】";
                // Labels are placed right to left after their Text is set, because each AutoSize
                // width is known only then: a 95-wide lblCompay goes to X 447, lblName ends at
                // 447, and lblSignature ends where lblName starts.
                lblCompay.Location = new Point(542 - lblCompay.Width, 5);
                lblName.Text = UserSession.CurrentUser.uS_Contact_name;
                lblName.Location = new Point(lblCompay.Location.X - lblName.Width, 5);
                lblSignature.Location = new Point(lblName.Location.X - lblSignature.Width, 5);
                lblAlways.Text = VIP_Manage.VIP_ManageWord.MessageRecordlblAlways;
                btnClose.Text = VIP_Manage.VIP_ManageWord.MessageRecordbtnCloseText;
               
                btnSend.Text = VIP_Manage.VIP_ManageWord.MessageRecordbtnSendText;
                // Any stored value other than these three strings leaves the designer default,
                // rdbEnter, checked.
                if (SysConfigBLL.GetSendKey() == "Ctrl+S")
                    rad_CS.Checked = true;
                else if (SysConfigBLL.GetSendKey() == "Ctrl+Enter")
                    rdbCEnter.Checked = true;
                else if (SysConfigBLL.GetSendKey() == "Enter")
                    rdbEnter.Checked = true;
            }
        }
        private void BindRichTextBox()
        {
            ListViewItem item = null;
            DataTable dtble = null;
            // The first call takes up to 10 messages; every later call fetches by the date cursor
            // instead.
            if (date == "")
            {
                dtble = MessageBLL.SelectByCT_IdAndCount(CT_id, 10);
            }
            else
            {
                dtble = MessageBLL.GetMessageByDateTime(CT_id.ToString(), DateTime.Parse(date));
            }
            if (dtble != null)
            {
                int startpoint = 0;
                int endpoint = 0;
                if (dtble.Rows.Count > 0)
                {
                    // Moves the cursor to the last row's date, so the next tick starts from there.
                    date = dtble.Rows[dtble.Rows.Count - 1]["MEM_Send_Date"].ToString();
                    foreach (DataRow dr in dtble.Rows)
                    {  
                        // Taking the length before appending makes the colored selection begin at
                        // this message.
                        startpoint = rxtContent.Text.Length;
                        item = new ListViewItem();
                        // Rows with MEM_Type "0" are headed with the current user's name and
                        // mobile in blue; any other value uses the contact's, in red.
                        if (dr["MEM_Type"].ToString() == "0")
                        {
                            item.ForeColor = Color.Blue;
                            item.Text = UserSession.CurrentUser.uS_Contact_name + "(" + UserSession.CurrentUser.uS_Contact_mobile + ")   ";
                        }
                        else
                        {
                            item.ForeColor = Color.Red;
                            item.Text = dt.Rows[0]["CT_Name"].ToString() + "(" + dt.Rows[0]["CT_Moblie1"].ToString() + ")   ";
                        }
                        item.Text += dr["MEM_Send_Date"].ToString();
                        rxtContent.AppendText(item.Text + "\r\n");
                        rxtContent.AppendText(dr["MEM_Content"].ToString()+"\r\n");
                        endpoint = rxtContent.Text.Length;
                        // Select takes a start and a length; passing the full text length runs the
                        // selection to the end of the text, covering this message's header and
                        // content.
                        rxtContent.Select(startpoint, endpoint);
                        if (dr["MEM_Type"].ToString() == "0")
                        {
                            rxtContent.SelectionColor = Color.Blue;
                        }
                        else
                        {
                            rxtContent.SelectionColor = Color.Red;
                        }

                        item = new ListViewItem();
                        item.ForeColor = Color.LightGray;
                        item.Text = "____________________________________________________________________________________\r\n";
                        rxtContent.AppendText(item.Text);
                    }
                    rxtContent.Focus();
                    // DoEvents processes queued window messages between the two focus changes, so
                    // other handlers can run here.
                    Application.DoEvents(); 
                    txtDialogue.Focus();
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// ISWithout equal to 1 blocks sending first; otherwise only ISConect equal to 0 sends, and
        /// any other value shows the offline notice. A result of -1 shows the low-balance message
        /// and keeps the text; any other result clears the input box.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            palConfig.Visible = false;
            if (UserSession.CurrentUser.ISWithout == 1)
            {
                MessageBox.Show("您的账户未能通过本次验证，请退出重新登陆或者拨打客服电话4000000000！\n用了人脉通讯录，成功不再遥远！");
            }
            else if (UserSession.CurrentUser.ISConect == 0)
            {
                int re = MessageBLL.Send(CT_id, txtDialogue.Text);
                if (re == -1)
                {
                    MessageBox.Show("您的余额不足，请立即充值！\n用了人脉通讯录，成功不再遥远！");
                }
                else
                    txtDialogue.Clear();
            }
            else
            {
                MessageBox.Show("当前为离线模式，请在登录后发送短信。\n用了人脉通讯录，成功不再遥远！");
            }
        }

        /// <summary>
        /// Appends whatever the date-cursor fetch returns, so new messages appear within about 1.5
        /// seconds.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            BindRichTextBox();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            if (!palConfig.Visible)
            {
                rdbEnter.Text = VIP_Manage.VIP_ManageWord.MessageRecordrdbEnterText;
                rdbCEnter.Text = VIP_Manage.VIP_ManageWord.MessageRecordrdbCEnterText;
                // Puts the panel's bottom-right corner on the button's top-left: with btnSet at
                // (522, 455) and a 185 by 94 panel, the panel goes to (337, 361).
                palConfig.Location = new Point(btnSet.Location.X - palConfig.Width, btnSet.Location.Y - palConfig.Height);
                palConfig.Visible = true;
            }
            else
            {
                palConfig.Visible = false;
            }
        }

        private void txtDialogue_KeyDown(object sender, KeyEventArgs e)
        {
            // In Enter mode Ctrl+Enter is ignored here, so it can still add a line break;
            // SuppressKeyPress stops the sending Enter from inserting one into the multiline box.
            if (SysConfigBLL.GetSendKey() == "Enter")
            {
                if (e.KeyCode == Keys.Enter && e.Control==false)
                {
                    btnSend_Click(this, e);
                    e.SuppressKeyPress = true;
                }
            }
            else if (SysConfigBLL.GetSendKey() == "Ctrl+Enter")
            {
                if (e.Control == true && e.KeyCode == Keys.Enter)
                {
                    btnSend_Click(this, e);
                    e.SuppressKeyPress = true;
                }
            }
            else if (SysConfigBLL.GetSendKey() == "Ctrl+S")
            {
                // Ctrl+S does not insert text, so the key press is not suppressed.
                if (e.Control == true && e.KeyCode == Keys.S)
                {
                    btnSend_Click(this, e);
                }
            }
        }

        /// <summary>
        /// Each send-key radio saves its choice and hides the panel; the next key press in
        /// txtDialogue reads the new value.
        /// </summary>
        private void rdbEnter_Click(object sender, EventArgs e)
        {
            palConfig.Visible = false;
            SysConfigBLL.UpdateSendKey("Enter");
        }

        private void rdbCEnter_Click(object sender, EventArgs e)
        {
            palConfig.Visible = false;
            SysConfigBLL.UpdateSendKey("Ctrl+Enter");
        }

        /// <summary>
        /// Clicks on other parts of the form hide the send-key panel, as the handlers below also
        /// do.
        /// </summary>
        private void txtDialogue_Click(object sender, EventArgs e)
        {
            palConfig.Visible = false;
        }

        private void frmMessageRecord_Click(object sender, EventArgs e)
        {
            palConfig.Visible = false;
        }

        private void rxtContent_Click(object sender, EventArgs e)
        {
            palConfig.Visible = false;
        }

        private void palSignature_Click(object sender, EventArgs e)
        {
            palConfig.Visible = false;
        }
        /// <summary>
        /// Set back to empty on each key release in txtDialogue.
        /// </summary>
        string Key_Code = "";
        /// <summary>
        /// Ctrl+C is left alone so history can be copied; other Ctrl combinations do nothing, and
        /// any other key moves focus to the input box so typing goes there.
        /// </summary>
        private void rxtContent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control == true && e.KeyCode == Keys.C)
            {

            }
            else
            {
                if (e.Control == true)
                    return;
                else
                    txtDialogue.Focus();
            }
        }

        private void txtDialogue_KeyUp(object sender, KeyEventArgs e)
        {
            Key_Code = "";
        }

     

    
        private void rad_CS_Click(object sender, EventArgs e)
        {
            palConfig.Visible = false;
            SysConfigBLL.UpdateSendKey("Ctrl+S");
        }

        private void frmMessageRecord_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Contains is checked before Remove so that an id not in the collection is skipped.
            if (frmhome.hsMessageRecord.Contains(CT_id.ToString()))
            {
                frmhome.hsMessageRecord.Remove(CT_id.ToString());
            }
        }

        private void rxtContent_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            showWebPage(e.LinkText);
        }
        /// <summary>
        /// With UseShellExecute the link text is opened by the system's default handler; any
        /// exception is swallowed, so a failed launch does nothing.
        /// </summary>
        public void showWebPage(string webpage)
        {
            try
            {
                System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo();
                start.UseShellExecute = true;
                start.FileName = webpage;
                System.Diagnostics.Process.Start(start);
            }
            catch
            {
            }
        }

      
    }
}
