/*
 * Composes and sends a text message to a set of contacts. The recipients are kept as a
 * comma-terminated id string in CT_id, where "0," means none are chosen. Content rebuilds the
 * recipient list, the count label and the greeting checkbox texts from that string, and it runs
 * again whenever the companion contact picker hands back ids through Bind_Content. A MER_id other
 * than "0" locks the message text to an activity's content, and MEM_id loads a saved draft.
 * getContent packs the checkbox states and the text into a five-slot array, which sending, saving
 * and previewing all pass to the message business layer.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VIP_Manage.Contact;
using BLL;
using System.Threading;
using PublicMethods;

namespace VIP_Manage.Message
{
	/// <summary>
	/// Inherits ParentForm rather than Form; each constructor only stores start values, and Load
	/// turns them into the visible state.
	/// </summary>
	public class frmSendMessage : ParentForm//Form
    {
        private Label lblStranger;
        private Button btnfrmRecommendedSMS;
        private Button btnPreview;
        private Button btnOK;
        private CheckBox chkUNameAndCSName;
        private CheckBox chkCSNameAndUName;
        private CheckBox chkNameAndSex;
        private CheckBox chkName;
        private Label label3;
        private RichTextBox rxtNameAndMobile;
        private Button btnSelectContacts;
        private Button btnAdd;
        private TextBox txtStranger;
        private Label lblSum;
        private Label label1;
        private DateTimePicker dtpTime;
        private DateTimePicker dtpDate;
        private CheckBox cbxTiming;
        private Button btnSave;
        private Panel panel1;
        private Label label2;
        private ProgressBar tbaProgress;
        private Label label4;
        private Label label6;
        private Label label5;
        private TextBox rxtMessage;

		#region 联系人ID

		/// <summary>
		/// Recipient ids, each followed by a comma, e.g. "12,34,". Splitting leaves a trailing
		/// empty item, so the count is Length - 1, which is 2 here. "0," or an empty string means
		/// no recipients.
		/// </summary>
		string CT_id = "";
		/// <summary>
		/// Activity id as text. "0" means no activity; any other value is parsed with int.Parse
		/// when loading content and when sending or saving.
		/// </summary>
		string MER_id = "";
		/// <summary>
		/// Rows fetched for the current CT_id by the last Content call; row 0 supplies the name,
		/// nickname and sex for the greeting texts.
		/// </summary>
		DataTable dt = null;
		#endregion

		#region 消息ID
		/// <summary>
		/// Draft message id. When it is set, Load reads CT_id, MER_id and the text from that draft,
		/// and a successful send or a save removes the draft and clears this field.
		/// </summary>
		string MEM_id = "";
		#endregion

		#region 接收以下窗体的值
		/// <summary>
		/// 选择联系人窗体
		/// </summary>
		Contact.frmSelectContacts fSelectContacts = null;
		/// <summary>
		/// 预览消息窗体
		/// </summary>
		frmPreviewMessage fPreviewMessage = null;
		#endregion

		#region 草稿地址的处理
		/// <summary>
		/// Message text to preload. Content writes it into rxtMessage after any activity text, so
		/// it wins over that text.
		/// </summary>
		string something = "";
		#endregion

		private System.ComponentModel.IContainer components = null;

		#region 构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="CT_ID">联系人ID</param>
		/// <param name="MER_ID">优惠活动ID</param>
		public frmSendMessage(string CT_ID, string MER_ID)
		{
			// MER_ID must be "0" or an integer string, since Content compares it with "0" and
			// otherwise parses it.
			InitializeComponent();
			this.CT_id = CT_ID;
			this.MER_id = MER_ID;
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="CT_ID">联系人ID</param>
		/// <param name="MER_ID">优惠活动ID</param>
		/// <param name="Something">短信内容</param>
		public frmSendMessage(string CT_ID, string MER_ID, string Something)
		{
			// Something becomes the initial message text when Content runs during Load.
			InitializeComponent();
			this.CT_id = CT_ID;
			this.MER_id = MER_ID;
			this.something = Something;
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		public frmSendMessage(string MEM_Id)
		{
			// Only the draft id is stored here; CT_id and MER_id stay empty until Load reads them
			// from the draft.
			InitializeComponent();
			this.MEM_id = MEM_Id;
		}
		#endregion

		#region 窗体载入事件
		/// <summary>
		/// 窗体载入事件
		/// </summary>
		private void frmSendMessage_Load(object sender, EventArgs e)
		{
			// 发送短信窗体打开 状态
			frmhome.hsSendMessageForm["open"] = true;

			// Draft start: row 0 of the lookup supplies the contact, activity and text. A comma is
			// appended to the contact value so that it ends the way CT_id lists do.
			if (!string.IsNullOrEmpty(MEM_id))//从草稿
			{
				DataTable dtMem = BLL.MessageBLL.SelectById(int.Parse(MEM_id));
				CT_id = dtMem.Rows[0]["MEM_CT_Id"].ToString() + ",";
				MER_id = dtMem.Rows[0]["MEM_MER_Id"].ToString();
				something = dtMem.Rows[0]["MEM_Content"].ToString();
			}

			// The picker starts with the current ids and is placed 300 pixels to the right of this
			// form; its RC event hands an id string back to Bind_Content.
			fSelectContacts = new Contact.frmSelectContacts(CT_id);
			//绑定联系人信息
			fSelectContacts.RC += new VIP_Manage.Contact.frmSelectContacts.ReturnCT_ID(Bind_Content);
			fSelectContacts.Location = new Point(this.Location.X + 300, this.Location.Y);
			fSelectContacts.Show();

			// Runs after the draft fields are read, so the lists and text reflect the draft.
			Content();
		}
		/// <summary>
		/// 加载内容
		/// </summary>
		private void Content()
		{	
			// Normalises an empty list to "0,", the no-recipient marker that BindPerson and
			// btnAdd_Click also test for.
			if (string.IsNullOrEmpty(CT_id))
			{
				CT_id = "0,";
			}

			if (CT_id != "0,")
			{
                this.rxtNameAndMobile.Text = "";

                #region 绑定联系人信息,选择联系人（数量）
                // With CT_id "5,9," Split gives "5", "9" and "", so the label shows (2).
                string[] ID1 = CT_id.Split(',');
                this.lblSum.Text = "(" + Convert.ToString(ID1.Length - 1) + ")";
                #endregion

                #region 绑定联系人信息(名片)
                string contents = "";
                // All listed contacts are fetched at once. The loop builds "name-mobile," entries
                // and skips any entry whose text already occurs in the list, so a repeated name
                // and mobile pair appears only once.
                dt = BLL.ContactBLL.SelectByIdList(CT_id);
				for (int i = 0; i < dt.Rows.Count; i++)
				{
                    string Str = dt.Rows[i]["CT_Name"].ToString().Trim() + "-" + dt.Rows[i]["CT_Moblie1"].ToString().Trim() + ",";
                    if (contents.IndexOf(Str) < 0)
                    {
                        contents += dt.Rows[i]["CT_Name"].ToString().Trim() + "-" + dt.Rows[i]["CT_Moblie1"].ToString().Trim() + ",";
                    }
				}
				// Five or more rows force the plain-name greeting on and lock it. Setting Checked
				// raises chkName_CheckedChanged, which clears the name-and-title greeting.
				if(dt.Rows.Count >= 5)
				{
					this.chkName.Checked = true;
					this.chkName.Enabled=false;
				}
				else
				{
					this.chkName.Checked = false;
					this.chkName.Enabled=true;
				}

				this.rxtNameAndMobile.Text = contents;

                // Numbers added through btnAdd_Click are stored with the mobile as their name. In
                // that case the mobile is not used as a name in the greeting; only the nickname,
                // if any, is. Ids of contacts that no longer exist leave no row and no greeting.
                if (dt.Rows.Count == 0)
                {
                    BindPerson(null, null, null);
                }
                else if (dt.Rows[0]["CT_Name"].ToString().Trim() == dt.Rows[0]["CT_Moblie1"].ToString().Trim())
                {
                    BindPerson("", dt.Rows[0]["CT_Nickname"].ToString(), dt.Rows[0]["CT_Sex"].ToString());
                }
                else
                {
                    BindPerson(dt.Rows[0]["CT_Name"].ToString(), dt.Rows[0]["CT_Nickname"].ToString(), dt.Rows[0]["CT_Sex"].ToString());
                }
                this.rxtNameAndMobile.Select(2, 5);

				#endregion
            }
            else
            {
                // No recipients: the count reads (0), the list is emptied and BindPerson shows
                // placeholder greetings.
                lblSum.Text = "(0)";
                rxtNameAndMobile.Text = "";
                BindPerson(null, null, null);
            }

			#region 判断是否搜过活动
			// An activity replaces the message text with its stored content and locks the text,
			// the timing controls and the recommended-SMS button.
			if (this.MER_id != "0")
			{
				this.rxtMessage.ReadOnly = true;
				this.rxtMessage.Text = BLL.ActiveBLL.GetActiveContent(int.Parse(this.MER_id));
				this.cbxTiming.Enabled = false;
				this.dtpDate.Enabled = false;
				this.dtpTime.Enabled = false;
				this.btnfrmRecommendedSMS.Enabled = false;
			}
			#endregion

			#region 加载草稿信息
			// Runs after the activity block, so preloaded text overrides activity content; the
			// text box stays read-only if the activity block locked it.
			if (!string.IsNullOrEmpty(something))
			{
				this.rxtMessage.Text = something;
				this.btnfrmRecommendedSMS.Enabled = false;
			}
			#endregion
		}

		/// <summary>
		/// Receives the id string from the picker. A leading "0," is stripped, e.g. "0,7,8,"
		/// becomes "7,8,". If nothing would remain, as with "0," alone, the original "0," is kept,
		/// so Content shows no recipients.
		/// </summary>
		private void Bind_Content(string CT_ID)
		{
			#region 绑定联系人信息
			CT_id = CT_ID;

			if (CT_ID.IndexOf("0,") == 0)
			{
				CT_ID = CT_ID.Substring(2, CT_ID.Length - 2);
				if (!string.IsNullOrEmpty(CT_ID))
				{
					CT_id = CT_ID;
				}
			}

			Content();
			#endregion
		}
		/// <summary>
		/// 绑定联系人
		/// </summary>
		/// <param name="CT_Name">联系人姓名</param>
		/// <param name="CT_Nickname">联系人昵称</param>
		/// <param name="CT_Sex">联系人性别</param>
        private void BindPerson(string CT_Name, string CT_Nickname, string CT_Sex)
        {
            // Fills the greeting and signature checkbox texts from four templates, replacing
            // $Name, $Sex, $CSName and $UName with contact and current-user values.
            string[] cls = new string[4];
            #region containers of data
            cls[0] = "$Name你好，";
            cls[1] = "$Name$Sex你好，";
            cls[2] = "我是$CSName的$UName";
            cls[3] = "签名：$UName【$CSName】";
            #endregion


            // With no recipients, XXX and 先生/小姐 are shown in place of a real name and title.
            if (CT_id == "0,")
            {
                chkName.Text = cls[0].Replace("$Name", "XXX");

                cls[1] = cls[1].Replace("$Name", "XXX");
                chkNameAndSex.Text = cls[1].Replace("$Sex", "先生/小姐");
            }
            else
            {
                #region 修改短信联系人初始化
                // A non-empty nickname wins over the name. With a null name and no nickname,
                // string.Replace with a null value removes $Name, leaving just the greeting.
                if (string.IsNullOrEmpty(CT_Nickname))
                {
                    chkName.Text = cls[0].Replace("$Name", CT_Name);
                }
                else
                {
                    chkName.Text = cls[0].Replace("$Name", CT_Nickname);
                }

                if (string.IsNullOrEmpty(CT_Nickname))
                {
                    cls[1] = cls[1].Replace("$Name", CT_Name);
                }
                else
                {
                    cls[1] = cls[1].Replace("$Name", CT_Nickname);
                }

                // A sex value that is not empty, 男 or 女 leaves chkNameAndSex with its previous
                // text, because no branch assigns it.
                if (string.IsNullOrEmpty(CT_Sex))
                {
                    chkNameAndSex.Text = cls[1].Replace("$Sex", "先生/小姐");
                }
                else
                {
                    if (CT_Sex == "男")
                    {
                        chkNameAndSex.Text = cls[1].Replace("$Sex", "先生");
                    }
                    else if (CT_Sex == "女")
                    {
                        chkNameAndSex.Text = cls[1].Replace("$Sex", "小姐");
                    }
                }
                #endregion
            }

            // The signature lines always use the logged-in user's simplename and uS_Contact_name
            // from UserSession, whoever the recipients are.
            chkCSNameAndUName.Text = cls[2].Replace("$CSName", UserSession.CurrentUser.simplename)
                                           .Replace("$UName", UserSession.CurrentUser.uS_Contact_name);
            chkUNameAndCSName.Text = cls[3].Replace("$CSName", UserSession.CurrentUser.simplename)
                                           .Replace("$UName", UserSession.CurrentUser.uS_Contact_name);
        }
		#endregion

		#region 添加陌生号码
        /// <summary>
        /// Adds a typed mobile number as a new contact whose name and mobile are both the number.
        /// It then updates CT_id, the picker, the count and the list text in place without
        /// rerunning Content.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            #region 添加陌生号码
            string Mobile = txtStranger.Text.Trim();
            // Empty or rejected input shows the red hint and keeps focus in the box. The box is
            // cleared only after phoneRegex accepts the number.
            if (string.IsNullOrEmpty(Mobile))
            {
                lblStranger.Visible = true;
                txtStranger.Focus();
                return;
            }

            if (!string.IsNullOrEmpty(Mobile))
            {
                if (!ContactBLL.phoneRegex(Mobile))
                {
                    lblStranger.Visible = true;
                    txtStranger.Focus();
                    return;
                }
                else
                {
                    lblStranger.Visible = false;
                }
            }

            txtStranger.Text = "";

            Hashtable hshContact = new Hashtable();
            hshContact["CT_Name"] = Mobile;
            hshContact["CT_Moblie1"] = Mobile;

            // Add returns the new id; 0 takes the else branch, which reports that the contact
            // exists or that the card slots are full.
            int CT_ID = BLL.ContactBLL.Add(hshContact);
            if (CT_ID != 0)
            {
                #region 加载信息
                // Starting from the marker "0,", the list restarts as "" before the new id is
                // appended, and the greetings are rebuilt for a contact with no name.
                if (CT_id == "0,")
                {
                    CT_id = CT_id.Substring(2, CT_id.Length - 2);

                    BindPerson("", null, null);
                }
                CT_id = CT_id + CT_ID + ",";

                fSelectContacts.AddContact(Mobile + "(" + Mobile + ")", CT_ID.ToString());

                // Split counts the trailing empty item, so a length of 6 means five ids, which
                // matches the five-row rule in Content.
                if (CT_id.Split(',').Length >= 6)
                {
                    chkName.Checked = true;
                    chkName.Enabled = false;
                }
                else
                {
                    chkName.Checked = false;
                    chkName.Enabled = true;
                }

                // The count is parsed back from the label, e.g. "(3)" gives 3, and is written out
                // again as "(4)".
                lblSum.Text = lblSum.Text.Replace("(", "").Replace(")", "");
                lblSum.Text = "(" + Convert.ToString(int.Parse(lblSum.Text) + 1) + ")";

                // The entry uses the same name-mobile, form as Content, with the number as both
                // parts.
                this.rxtNameAndMobile.Text += Mobile + "-" + Mobile + ",";
                #endregion
            }
            else
            {
                MessageBox.Show("您所添加的联系人已存在或您的名片位已满！");
            }
            #endregion
        }
		#endregion

		#region 短信称呼不能重复. '你好' '先生/小姐你好'
        /// <summary>
        /// The two greetings are exclusive: checking either one clears the other.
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
            else
            {
                // The count is read from lblSum by dropping the parentheses, e.g. "(6)" gives 6.
                // At five or more recipients, unchecking this greeting checks the plain one again.
                int CT_Count = Convert.ToInt32(lblSum.Text.Substring(1, lblSum.Text.Length - 2));
                if (CT_Count >= 5)
                {
                    chkName.Checked = true;
                }
            }
        }
		#endregion

		#region 调用短信程序发送短信
        private void btnOK_Click(object sender, EventArgs e)
        {
            // A message is sent only when ISWithout is not 1 and ISConect is 0; each other case
            // shows a message box and sends nothing.
            if (UserSession.CurrentUser.ISWithout == 1)
            {
                MessageBox.Show("您的账户未能通过本次验证，请退出重新登陆或者拨打客服电话4000000000！\n用了人脉通讯录，成功不再遥远！");
            }
            else
            {
                if (UserSession.CurrentUser.ISConect == 0)
                {
                    label5.Visible = true;
                    label6.Visible = true;
                    #region 保存，发送短信
                    if (string.IsNullOrEmpty(rxtNameAndMobile.Text))
                    {
                        MessageBox.Show("请先选择联系人！");
                        return;
                    }

                    // Slots 0 to 2 hold the greeting flags, slot 3 the text and slot 4 a fixed
                    // flag; see getContent.
                    string[] content = new string[5];
                    content = getContent(content);

                    string SendTime = "";
                    // Without timing, the send time stays empty. With timing, the date and time
                    // pickers are joined as "yyyy-MM-dd HH:mm:ss".
                    if (cbxTiming.Checked)
                    {
                        SendTime = dtpDate.Value.ToString("yyyy-MM-dd") + " " + dtpTime.Value.ToString("HH:mm:ss");
                    }


                    int Number = 1;


                    if (MER_id == "0")
                    {
                        panel1.Visible = true;
                        int Count = 0;

                        // Value is the progress maximum returned for the recipient count. The bar
                        // steps every 300 ms up to a third of Value, Send runs, and a second loop
                        // carries Count on to Value. Application.DoEvents lets the form repaint
                        // between steps.
                        int Value = Progress_Bar.GetPress_Bar_Value(this.CT_id.Split(',').Length - 1);


                        label5.Text = "0";
                        // label6 is repositioned to sit just right of label5, because label5
                        // autosizes as its text changes.
                        label6.Location = new System.Drawing.Point(label5.Location.X + label5.Width, label5.Location.Y);
                        label6.Text = "/" + Convert.ToString(this.CT_id.Split(',').Length - 1);
                        this.tbaProgress.Maximum = Value;

                        // With Value 30, this loop sets the bar to 0 through 9 and leaves Count at
                        // 10. The loop after Send then sets 10 through 30, so the bar never goes
                        // past Maximum.
                        for (int i = 0; i < Value / 3; i++)
                        {
                            tbaProgress.Value = Count;

                            // Once Count passes the recipient count, the counter gives way to a
                            // sending notice and the total is hidden.
                            if (Count > this.CT_id.Split(',').Length - 1)
                            {
                                label5.Text = "发送中。。。";
                                label6.Visible = false;
                            }
                            else
                            {
                                label5.Text = Count.ToString();
                                label6.Location = new System.Drawing.Point(label5.Location.X + label5.Width, label5.Location.Y);
                            }
                            Application.DoEvents();
                            Count++;

                            Thread.Sleep(300);
                        }

                        // Send gets the ids, the send time and the content array. Below, -1
                        // triggers the balance warning and 1 triggers the draft cleanup.
                        Number = BLL.MessageBLL.Send(CT_id, SendTime, content);

                        Thread.Sleep(2000);
                        for (int i = Count; i <= Value; i++)
                        {
                            tbaProgress.Value = Count;

                            if (Count > this.CT_id.Split(',').Length - 1)
                            {
                                label5.Text = "发送中。。。";
                                label6.Visible = false;
                            }
                            else
                            {
                                label5.Text = Count.ToString();
                                label6.Location = new System.Drawing.Point(label5.Location.X + label5.Width, label5.Location.Y);
                            }
                            Application.DoEvents();
                            Count++;

                            Thread.Sleep(300);
                        }
                    }
                    else if (MER_id != "0")
                    {
                        panel1.Visible = true;
                        int Count = 0;

                        int Value = Progress_Bar.GetPress_Bar_Value(this.CT_id.Split(',').Length - 1);

                        label5.Text = "0";
                        label6.Location = new System.Drawing.Point(label5.Location.X + label5.Width, label5.Location.Y);
                        label6.Text = "/" + Convert.ToString(this.CT_id.Split(',').Length - 1);
                        this.tbaProgress.Maximum = Value;

                        for (int i = 0; i < Value / 3; i++)
                        {
                            tbaProgress.Value = Count;

                            if (Count > this.CT_id.Split(',').Length - 1)
                            {
                                label5.Text = "发送中。。。";
                                label6.Visible = false;
                            }
                            else
                            {
                                label5.Text = Count.ToString();
                                label6.Location = new System.Drawing.Point(label5.Location.X + label5.Width, label5.Location.Y);
                            }
                            Application.DoEvents();
                            Count++;

                            Thread.Sleep(300);
                        }
                        Number = BLL.MessageBLL.Send(CT_id, SendTime, content, int.Parse(MER_id));

                        Thread.Sleep(2000);
                        for (int i = Count; i <= Value; i++)
                        {
                            tbaProgress.Value = Count;

                            if (Count > this.CT_id.Split(',').Length - 1)
                            {
                                label5.Text = "发送中。。。";
                                label6.Visible = false;
                            }
                            else
                            {
                                label5.Text = Count.ToString();
                                label6.Location = new System.Drawing.Point(label5.Location.X + label5.Width, label5.Location.Y);
                            }
                            Application.DoEvents();
                            Count++;

                            Thread.Sleep(300);
                        }
                    }


                    // On -1 the panel is hidden after the balance warning. On 1 a loaded draft is
                    // deleted and MEM_id cleared, so a later save or send does not delete it
                    // again. Any other result leaves the progress panel visible.
                    if (Number == -1)
                    {
                        MessageBox.Show("您的余额不足，请立即充值！\n用了人脉通讯录，成功不再遥远！");
                        panel1.Visible = false;
                    }
                    else if (Number == 1)
                    {
                        #region 短信草稿删除
                        if (!string.IsNullOrEmpty(MEM_id))
                        {
                            BLL.MessageBLL.DeleteById(MEM_id);
                            MEM_id = "";
                        }
                        panel1.Visible = false;
                        #endregion
                    }
                    #endregion
                }
                else
                {
                    MessageBox.Show("当前为离线模式，请在登录后发送短信。\n用了人脉通讯录，成功不再遥远！");
                }
            }
        }
		#endregion

		#region 预览消息
		/// <summary>
		/// Toggles the preview: when none is open, it builds one from MessageBLL.Show for the
		/// current ids and content and places it beside this form; otherwise it closes the open
		/// one.
		/// </summary>
		private void btnPreview_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(rxtNameAndMobile.Text))
			{
				MessageBox.Show("请先选择联系人！");
				return;
			}

			if (fPreviewMessage == null || fPreviewMessage.IsDisposed)
			{
				string[] content = new string[5];
				content = getContent(content);
				string Message = BLL.MessageBLL.Show(CT_id, content);

				fPreviewMessage = new VIP_Manage.Message.frmPreviewMessage(Message);
				fPreviewMessage.Location = new Point(this.Location.X + 300, this.Location.Y);
				fPreviewMessage.Show();
			}
			else
			{
				fPreviewMessage.Dispose();
				fPreviewMessage.Close();
			}
		}
		#endregion

		#region 获取称呼与名片的状态，和短信内容，接收短信（0,1,2,3,4）
		/// <summary>
		/// 获取称呼与名片的状态，和短信内容，接收短信（0,1,2,3,4）
		/// </summary>
		/// <param name="content">获取称呼与名片的状态，和短信内容，接收短信</param>
		/// <returns>返回获取称呼与名片的状态，和短信内容，接收短信（0,1,2,3,4）</returns>
		private string[] getContent(string[] content)
		{
			// Writes "True" or "False" for chkName, chkNameAndSex and chkCSNameAndUName into slots
			// 0 to 2, the message text into slot 3 and always "True" into slot 4. The signature
			// checkbox, checked and disabled in the designer, is not read. The array passed in is
			// filled and returned.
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
		#endregion

		#region 保存为短信模板
		/// <summary>
		/// Saves the recipients, the optional send time and the content, adding the activity id
		/// when MER_id is not "0". Afterwards any loaded draft is deleted by id and MEM_id cleared.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			#region 保存
			if(string.IsNullOrEmpty(rxtNameAndMobile.Text))
			{
				MessageBox.Show("请先选择联系人！");
				return;
			}

			string[] content = new string[5];
			content = getContent(content);

			string SendTime = "";
			if(cbxTiming.Checked)
			{
				SendTime = dtpDate.Value.ToString("yyyy-MM-dd") + " " +dtpTime.Value.ToString("HH:mm:ss");
			}


			int Number = 1;
			if(MER_id == "0")
			{
				BLL.MessageBLL.Save(CT_id,SendTime,content);
			}
			else if(MER_id != "0")
			{
				BLL.MessageBLL.Save(CT_id, SendTime, content, int.Parse(MER_id));
			}
            if (!string.IsNullOrEmpty(MEM_id))
            {
                BLL.MessageBLL.Delete(int.Parse(MEM_id));
                MEM_id = "";
            }
			MessageBox.Show("保存成功！");
			#endregion
		}
		#endregion

		#region 打开选择联系界面
		/// <summary>
		/// Toggles the picker. A form shown with Show is disposed when it is closed, so the next
		/// click finds IsDisposed true and builds a new picker with the current ids and the RC
		/// handler.
		/// </summary>
		private void btnSelectContacts_Click(object sender, EventArgs e)
		{
            #region 打开选择联系界面
            if (fSelectContacts.IsDisposed)
            {
                fSelectContacts = new VIP_Manage.Contact.frmSelectContacts(CT_id);
                //绑定联系人信息
                fSelectContacts.RC += new VIP_Manage.Contact.frmSelectContacts.ReturnCT_ID(Bind_Content);
                fSelectContacts.Location = new Point(this.Location.X + 300, this.Location.Y);
                fSelectContacts.Show();
            }
            else if (!fSelectContacts.IsDisposed)
            {
                fSelectContacts.Close();
            }
            #endregion
		}
		#endregion

		#region 关闭窗体事件，关闭预览窗体
		/// <summary>
		/// Closes both companion windows and sets the shared "open" entry back to false, undoing
		/// what Load set.
		/// </summary>
		private void frmSendMessage_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.Dispose();

			fSelectContacts.Close();
			if(fPreviewMessage != null)fPreviewMessage.Close();

			// 发送短信窗体关闭 状态
			frmhome.hsSendMessageForm["open"] = false;
		}

		#endregion

        /// <summary>
        /// Opens the recommended-text dialog modally with its RC event wired to ChangeContent,
        /// which writes the returned text into rxtMessage.
        /// </summary>
        private void btnfrmRecommendedSMS_Click(object sender, EventArgs e)
        {
            frmRecommendedSMS recommendedSMS = new frmRecommendedSMS();
            recommendedSMS.RC += new frmRecommendedSMS.ReturnContent(ChangeContent);
            recommendedSMS.ShowDialog();
            recommendedSMS.Dispose();
        }
        void ChangeContent(string content)
        {
            this.rxtMessage.Text = content;
        }

        /// <summary>
        /// Pressing Enter in the number box does the same as clicking the Add button.
        /// </summary>
        private void txtStranger_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) btnAdd_Click(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: the progress panel hidden until a send, the signature
        /// checkbox checked and disabled, and the number box limited to 12 characters. It also
        /// wires the click, key, checkbox, load and closing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblStranger = new System.Windows.Forms.Label();
            this.btnfrmRecommendedSMS = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.chkUNameAndCSName = new System.Windows.Forms.CheckBox();
            this.chkCSNameAndUName = new System.Windows.Forms.CheckBox();
            this.chkNameAndSex = new System.Windows.Forms.CheckBox();
            this.chkName = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rxtNameAndMobile = new System.Windows.Forms.RichTextBox();
            this.btnSelectContacts = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txtStranger = new System.Windows.Forms.TextBox();
            this.lblSum = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.cbxTiming = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbaProgress = new System.Windows.Forms.ProgressBar();
            this.label4 = new System.Windows.Forms.Label();
            this.rxtMessage = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStranger
            // 
            this.lblStranger.AutoSize = true;
            this.lblStranger.BackColor = System.Drawing.Color.Transparent;
            this.lblStranger.ForeColor = System.Drawing.Color.Red;
            this.lblStranger.Location = new System.Drawing.Point(84, 7);
            this.lblStranger.Name = "lblStranger";
            this.lblStranger.Size = new System.Drawing.Size(113, 12);
            this.lblStranger.TabIndex = 111;
            this.lblStranger.Text = "(请正确输入手机号)";
            this.lblStranger.Visible = false;
            // 
            // btnfrmRecommendedSMS
            // 
            this.btnfrmRecommendedSMS.Location = new System.Drawing.Point(3, 387);
            this.btnfrmRecommendedSMS.Name = "btnfrmRecommendedSMS";
            this.btnfrmRecommendedSMS.Size = new System.Drawing.Size(71, 23);
            this.btnfrmRecommendedSMS.TabIndex = 109;
            this.btnfrmRecommendedSMS.Text = "推荐短信";
            this.btnfrmRecommendedSMS.UseVisualStyleBackColor = true;
            this.btnfrmRecommendedSMS.Click += new System.EventHandler(this.btnfrmRecommendedSMS_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(74, 387);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(71, 23);
            this.btnPreview.TabIndex = 108;
            this.btnPreview.Text = "预览";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(217, 387);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(71, 23);
            this.btnOK.TabIndex = 107;
            this.btnOK.Text = "发送(&S)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkUNameAndCSName
            // 
            this.chkUNameAndCSName.AutoSize = true;
            this.chkUNameAndCSName.Checked = true;
            this.chkUNameAndCSName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUNameAndCSName.Enabled = false;
            this.chkUNameAndCSName.Location = new System.Drawing.Point(10, 331);
            this.chkUNameAndCSName.Name = "chkUNameAndCSName";
            this.chkUNameAndCSName.Size = new System.Drawing.Size(162, 16);
            this.chkUNameAndCSName.TabIndex = 103;
            this.chkUNameAndCSName.Text = "签名：$UName【$CSName】";
            this.chkUNameAndCSName.UseVisualStyleBackColor = true;
            // 
            // chkCSNameAndUName
            // 
            this.chkCSNameAndUName.AutoSize = true;
            this.chkCSNameAndUName.Location = new System.Drawing.Point(10, 197);
            this.chkCSNameAndUName.Name = "chkCSNameAndUName";
            this.chkCSNameAndUName.Size = new System.Drawing.Size(138, 16);
            this.chkCSNameAndUName.TabIndex = 101;
            this.chkCSNameAndUName.Text = "我是$CSName的$UName";
            this.chkCSNameAndUName.UseVisualStyleBackColor = true;
            // 
            // chkNameAndSex
            // 
            this.chkNameAndSex.AutoSize = true;
            this.chkNameAndSex.Location = new System.Drawing.Point(130, 175);
            this.chkNameAndSex.Name = "chkNameAndSex";
            this.chkNameAndSex.Size = new System.Drawing.Size(114, 16);
            this.chkNameAndSex.TabIndex = 100;
            this.chkNameAndSex.Text = "$Name$Sex你好，";
            this.chkNameAndSex.UseVisualStyleBackColor = true;
            this.chkNameAndSex.CheckedChanged += new System.EventHandler(this.chkNameAndSex_CheckedChanged);
            // 
            // chkName
            // 
            this.chkName.AutoSize = true;
            this.chkName.Location = new System.Drawing.Point(10, 175);
            this.chkName.Name = "chkName";
            this.chkName.Size = new System.Drawing.Size(90, 16);
            this.chkName.TabIndex = 99;
            this.chkName.Text = "$Name你好，";
            this.chkName.UseVisualStyleBackColor = true;
            this.chkName.CheckedChanged += new System.EventHandler(this.chkName_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(8, 160);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 98;
            this.label3.Text = "短信";
            // 
            // rxtNameAndMobile
            // 
            this.rxtNameAndMobile.BackColor = System.Drawing.Color.White;
            this.rxtNameAndMobile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rxtNameAndMobile.Location = new System.Drawing.Point(4, 51);
            this.rxtNameAndMobile.Name = "rxtNameAndMobile";
            this.rxtNameAndMobile.ReadOnly = true;
            this.rxtNameAndMobile.Size = new System.Drawing.Size(282, 100);
            this.rxtNameAndMobile.TabIndex = 94;
            this.rxtNameAndMobile.Text = "";
            // 
            // btnSelectContacts
            // 
            this.btnSelectContacts.Location = new System.Drawing.Point(198, 22);
            this.btnSelectContacts.Name = "btnSelectContacts";
            this.btnSelectContacts.Size = new System.Drawing.Size(90, 23);
            this.btnSelectContacts.TabIndex = 93;
            this.btnSelectContacts.Text = "从通讯录选择";
            this.btnSelectContacts.UseVisualStyleBackColor = true;
            this.btnSelectContacts.Click += new System.EventHandler(this.btnSelectContacts_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(146, 22);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(50, 23);
            this.btnAdd.TabIndex = 92;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtStranger
            // 
            this.txtStranger.Location = new System.Drawing.Point(4, 24);
            this.txtStranger.MaxLength = 12;
            this.txtStranger.Name = "txtStranger";
            this.txtStranger.Size = new System.Drawing.Size(138, 21);
            this.txtStranger.TabIndex = 91;
            this.txtStranger.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStranger_KeyDown);
            // 
            // lblSum
            // 
            this.lblSum.AutoSize = true;
            this.lblSum.BackColor = System.Drawing.Color.Transparent;
            this.lblSum.Location = new System.Drawing.Point(48, 9);
            this.lblSum.Name = "lblSum";
            this.lblSum.Size = new System.Drawing.Size(23, 12);
            this.lblSum.TabIndex = 90;
            this.lblSum.Text = "(1)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 89;
            this.label1.Text = "联系人";
            // 
            // dtpTime
            // 
            this.dtpTime.CustomFormat = "HH:mm";
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime.Location = new System.Drawing.Point(195, 354);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.ShowUpDown = true;
            this.dtpTime.Size = new System.Drawing.Size(93, 21);
            this.dtpTime.TabIndex = 114;
            // 
            // dtpDate
            // 
            this.dtpDate.CustomFormat = "yyyy-MM-dd";
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(67, 354);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(118, 21);
            this.dtpDate.TabIndex = 113;
            // 
            // cbxTiming
            // 
            this.cbxTiming.AutoSize = true;
            this.cbxTiming.BackColor = System.Drawing.Color.Transparent;
            this.cbxTiming.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxTiming.Location = new System.Drawing.Point(10, 356);
            this.cbxTiming.Name = "cbxTiming";
            this.cbxTiming.Size = new System.Drawing.Size(48, 16);
            this.cbxTiming.TabIndex = 112;
            this.cbxTiming.Text = "定时";
            this.cbxTiming.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(145, 387);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(71, 23);
            this.btnSave.TabIndex = 115;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel1
            // 
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.tbaProgress);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Location = new System.Drawing.Point(50, 160);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(203, 71);
            this.panel1.TabIndex = 116;
            this.panel1.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(65, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "label6";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "label5";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(13, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "发送进度：";
            // 
            // tbaProgress
            // 
            this.tbaProgress.Location = new System.Drawing.Point(15, 23);
            this.tbaProgress.Name = "tbaProgress";
            this.tbaProgress.Size = new System.Drawing.Size(172, 23);
            this.tbaProgress.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(20, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 12);
            this.label4.TabIndex = 2;
            // 
            // rxtMessage
            // 
            this.rxtMessage.Location = new System.Drawing.Point(4, 217);
            this.rxtMessage.Multiline = true;
            this.rxtMessage.Name = "rxtMessage";
            this.rxtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.rxtMessage.Size = new System.Drawing.Size(285, 108);
            this.rxtMessage.TabIndex = 117;
            // 
            // frmSendMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 416);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.rxtMessage);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dtpTime);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.cbxTiming);
            this.Controls.Add(this.lblStranger);
            this.Controls.Add(this.btnfrmRecommendedSMS);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkUNameAndCSName);
            this.Controls.Add(this.chkCSNameAndUName);
            this.Controls.Add(this.chkNameAndSex);
            this.Controls.Add(this.chkName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.rxtNameAndMobile);
            this.Controls.Add(this.btnSelectContacts);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtStranger);
            this.Controls.Add(this.lblSum);
            this.Controls.Add(this.label1);
            this.Location = new System.Drawing.Point(200, 150);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(300, 450);
            this.MinimumSize = new System.Drawing.Size(300, 450);
            this.Name = "frmSendMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "发送短信";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSendMessage_FormClosing);
            this.Load += new System.EventHandler(this.frmSendMessage_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
