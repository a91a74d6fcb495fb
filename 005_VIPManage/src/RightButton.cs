/*
 * Builds right-click context menus for either a contact group or a single contact and forwards
 * every menu click to a public event that the host form subscribes to. The host first calls
 * getMenuStrip, which stores the built menu in ToolMenu, and then shows that menu. Both builders
 * fill their copy and move submenus from the rows of BLL.GroupBLL.SelectGroup, storing each row's
 * COG_Id in the submenu item's Name. The forwarding handlers pass that Name on as the gid
 * argument. A click on an item whose event has no subscribers does nothing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace VIP_Manage
{
    public partial class RightButton : UserControl
    {
        public RightButton()
        {
            InitializeComponent();
        }
       
        /// <summary>
        /// Empty handler; the designer wires it to Load, so removing it also means removing the
        /// subscription in InitializeComponent.
        /// </summary>
        private void RightButton_Load(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Starts as the empty strip created in InitializeComponent and is replaced by a freshly
        /// built strip on each getMenuStrip call with a known type.
        /// </summary>
        public ContextMenuStrip ToolMenu;
        /// <summary>
        /// 得到右键菜单
        /// </summary>
        public void getMenuStrip(string type,string gid)
        {
            // Only "group" and "contact" are handled; any other type leaves ToolMenu as it was.
            if (type == "group")
            {
                ToolMenu = getGroup(gid);
            }
            else if (type == "contact")
            {
               ToolMenu = getContact();
            }
            
        }
        /// <summary>
        /// 得到组菜单
        /// </summary>
        public ContextMenuStrip getGroup(string gid)
        {
            // A new strip is built on every call, so group names are re-read from the data layer
            // each time the menu is requested.
            ContextMenuStrip ToolMenu1 = new ContextMenuStrip();
            // "-1" selects a separate two-item menu (clear and restore); every other gid gets the
            // six-item group menu.
            if (gid != "-1")
            {
                ToolStripMenuItem AddGroup = new ToolStripMenuItem("新建组");
                AddGroup.Click += new EventHandler(addGroup);
                // The font is set on this item only; the other items keep the strip's default
                // font.
                AddGroup.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
                 ToolMenu1.Items.Add(AddGroup);

                 ToolStripMenuItem UpdateGroup = new ToolStripMenuItem("修改组名");
                UpdateGroup.Click += new EventHandler(updateGroup);
                ToolMenu1.Items.Add(UpdateGroup);

                ToolStripMenuItem DelGroup = new ToolStripMenuItem("删除组");
                 DelGroup.Click += new EventHandler(delGroup);
                 ToolMenu1.Items.Add(DelGroup);

                ToolStripMenuItem AddContact = new ToolStripMenuItem("添加联系人");
                 AddContact.Click += new EventHandler(addContact);
                 ToolMenu1.Items.Add(AddContact);


                ToolStripMenuItem CopyGroup = new ToolStripMenuItem("复制到组");
                 CopyGroup.DropDownItemClicked += new ToolStripItemClickedEventHandler(copyGroup);
                 ToolMenu1.Items.Add(CopyGroup);
                    // The table is read once and reused for both submenus, so copy and move list
                    // the same groups in the same order; with zero rows both submenus are added
                    // but stay empty.
                    DataTable dt = BLL.GroupBLL.SelectGroup();
                 if (dt.Rows.Count > 0)
                 {
                     for (int i = 0; i < dt.Rows.Count; i++)
                     {
                         ToolStripMenuItem one = new ToolStripMenuItem();
                             one.Text = dt.Rows[i]["COG_Name"].ToString();
                             // Name carries the group id that copyGroup and moveGroup hand to
                             // subscribers. For a row with COG_Name "Friends" and COG_Id "7", the
                             // entry shows "Friends" and a click reports gid "7".
                             one.Name = dt.Rows[i]["COG_Id"].ToString();
                         CopyGroup.DropDownItems.Add(one);
                     }
                 }

                ToolStripMenuItem MoveGroup = new ToolStripMenuItem("移动到组");
                                MoveGroup.DropDownItemClicked += new ToolStripItemClickedEventHandler(moveGroup);
                                ToolMenu1.Items.Add(MoveGroup);

                             if (dt.Rows.Count > 0)
                             {
                                 for (int i = 0; i < dt.Rows.Count; i++)
                                 {
                                     ToolStripMenuItem one = new ToolStripMenuItem();
                                         one.Text = dt.Rows[i]["COG_Name"].ToString();
                                         one.Name = dt.Rows[i]["COG_Id"].ToString();
                                     MoveGroup.DropDownItems.Add(one);
                                 }
                             }
            }
            else
            {
                ToolStripMenuItem ClearGroup = new ToolStripMenuItem("清空");
                                ClearGroup.Click += new EventHandler(clearGroup);
                                ToolMenu1.Items.Add(ClearGroup);

                                ToolStripMenuItem BackGroup = new ToolStripMenuItem("还原");
                                BackGroup.Click += new EventHandler(backGroup);
                                ToolMenu1.Items.Add(BackGroup);
            }
            // The indices assume the six-item layout: 0 add group, 1 update, 2 delete, 3 add
            // contact, 4 copy, 5 move. gid "-1" never reaches here with only two items, because it
            // is neither "" nor "0". For "" or "0", only new group and add contact remain usable.
            if (gid == "" || gid == "0")
            {
                ToolMenu1.Items[1].Enabled = false;
                ToolMenu1.Items[2].Enabled = false;
                ToolMenu1.Items[4].Enabled = false;
                ToolMenu1.Items[5].Enabled = false;
                if (gid == "0")
                {
                    ToolMenu1.Items[4].Enabled = false;
                }
            }
            return ToolMenu1;
        }

        /// <summary>
        /// Each event below is raised by the lowercase handler that follows it; the null check
        /// skips the call when nothing is subscribed. The sender passed on is the menu item's own
        /// click sender.
        /// </summary>
        public event EventHandler AddGroup;
        public void addGroup(object sender, EventArgs e)
        {
            if (AddGroup != null)
            {
                AddGroup(sender, e);
            }
        }
        public event EventHandler EvtUpdateGroup;
        public void updateGroup(object sender, EventArgs e)
        {
            if (EvtUpdateGroup != null)
            {
                EvtUpdateGroup(sender, e);
            }
        }
        public event EventHandler EvtDelGroup;
        public void delGroup(object sender, EventArgs e)
        {
            if (EvtDelGroup != null)
            {
                EvtDelGroup(sender, e);
            }
        }
        /// <summary>
        /// Raised from both the group menu and the contact menu, because both wire their
        /// add-contact item to addContact.
        /// </summary>
        public event EventHandler EvtAddContact;
        public void addContact(object sender, EventArgs e)
        {
            if (EvtAddContact != null)
            {
                EvtAddContact(sender, e);
            }
        }
        public event EventHandler EvtClearGroup;
        public void clearGroup(object sender, EventArgs e)
        {
            if (EvtClearGroup != null)
            {
                EvtClearGroup(sender, e);
            }
        }

        public event EventHandler EvtBackGroup;
        public void backGroup(object sender, EventArgs e)
        {
            if (EvtBackGroup != null)
            {
                EvtBackGroup(sender, e);
            }
        }
        /// <summary>
        /// Same shape as ToolStripItemClickedEventHandler plus the target group id taken from the
        /// clicked submenu entry.
        /// </summary>
        public delegate void CopyGroup(object sender, ToolStripItemClickedEventArgs e,string gid);
      

        public event CopyGroup EvtCopyGroup;
        /// <summary>
        /// Wired to the copy item's DropDownItemClicked, so e.ClickedItem is the chosen group entry
        /// and its Name is the COG_Id set when the submenu was filled.
        /// </summary>
        public void copyGroup(object sender, ToolStripItemClickedEventArgs e)
        {
            if (EvtCopyGroup != null)
            {
                EvtCopyGroup(sender,e, e.ClickedItem.Name);
            }
           
        }
        public delegate void MopyGroup(object sender, ToolStripItemClickedEventArgs e,string gid);


        public event MopyGroup EvtMoveGroup;
        /// <summary>
        /// Works like copyGroup but raises EvtMoveGroup, so the host can tell a move from a copy in
        /// the group menu.
        /// </summary>
        public void moveGroup(object sender, ToolStripItemClickedEventArgs e)
        {
            if (EvtMoveGroup != null)
            {
                EvtMoveGroup(sender,e, e.ClickedItem.Name);
            }

        }

        /// <summary>
        /// 得到联系人菜单
        /// </summary>
        public ContextMenuStrip getContact()
        {
            // Always builds the same nine items, with no gid-based disabling, so items are never
            // turned off as they are in the group menu.
            ContextMenuStrip ToolMenu1 = new ContextMenuStrip();
            ToolStripMenuItem AddChart = new ToolStripMenuItem("短信聊天");
            AddChart.Click += new EventHandler(addChart);
            ToolMenu1.Items.Add(AddChart);

            ToolStripMenuItem SendMessage = new ToolStripMenuItem("发送短信");
            SendMessage.Click += new EventHandler(sendMessage);
            ToolMenu1.Items.Add(SendMessage);

            ToolStripMenuItem ChartHistory = new ToolStripMenuItem("查看短信记录");
            ChartHistory.Click += new EventHandler(chartHistory);
            ToolMenu1.Items.Add(ChartHistory);

            ToolStripMenuItem SendEmail = new ToolStripMenuItem("发送邮件");
            SendEmail.Click += new EventHandler(sendEmail);
            ToolMenu1.Items.Add(SendEmail);

            ToolStripMenuItem Print = new ToolStripMenuItem("打印");
            Print.Click += new EventHandler(print);
            ToolMenu1.Items.Add(Print);

            // Reuses addContact, so this item raises EvtAddContact, the same event as the group
            // menu's add-contact item.
            ToolStripMenuItem AddContact = new ToolStripMenuItem("新增联系人");
            AddContact.Click += new EventHandler(addContact);
            ToolMenu1.Items.Add(AddContact);

            ToolStripMenuItem UpdateContact = new ToolStripMenuItem("修改联系人");
            UpdateContact.Click += new EventHandler(updateContact);
            ToolMenu1.Items.Add(UpdateContact);


            ToolStripMenuItem DelContact = new ToolStripMenuItem("删除联系人");
            DelContact.Click += new EventHandler(delContact);
            ToolMenu1.Items.Add(DelContact);

            ToolStripMenuItem CopyGroup = new ToolStripMenuItem("复制到组");
            // Uses onecopyGroup rather than copyGroup, so copies started from a contact raise
            // EvtOneCopyGroup and not EvtCopyGroup.
            CopyGroup.DropDownItemClicked += new ToolStripItemClickedEventHandler(onecopyGroup);
            ToolMenu1.Items.Add(CopyGroup);
            // Same query and filling as in getGroup; each submenu entry's Name holds the COG_Id
            // passed on as gid.
            DataTable dt = BLL.GroupBLL.SelectGroup();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ToolStripMenuItem one = new ToolStripMenuItem();
                    one.Text = dt.Rows[i]["COG_Name"].ToString();
                    one.Name = dt.Rows[i]["COG_Id"].ToString();
                    CopyGroup.DropDownItems.Add(one);
                }
            }

            ToolStripMenuItem MoveGroup = new ToolStripMenuItem("移动到组");
            // Uses onemoveGroup, so moves started from a contact raise EvtOneMopyGroup and not
            // EvtMoveGroup.
            MoveGroup.DropDownItemClicked += new ToolStripItemClickedEventHandler(onemoveGroup);
            ToolMenu1.Items.Add(MoveGroup);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ToolStripMenuItem one = new ToolStripMenuItem();
                    one.Text = dt.Rows[i]["COG_Name"].ToString();
                    one.Name = dt.Rows[i]["COG_Id"].ToString();
                    MoveGroup.DropDownItems.Add(one);
                }
            }
            return ToolMenu1;
        }

        public event EventHandler EvtAddChart;
        public void addChart(object sender, EventArgs e)
        {
            if (EvtAddChart != null)
            {
                EvtAddChart(sender, e);
            }
        }
        public event EventHandler EvtSendMessage;
        public void sendMessage(object sender, EventArgs e)
        {
            if (EvtSendMessage != null)
            {
                EvtSendMessage(sender, e);
            }
        }
        public event EventHandler EvtChartHistory;
        public void chartHistory(object sender, EventArgs e)
        {
            if (EvtChartHistory != null)
            {
                EvtChartHistory(sender, e);
            }
        }
        public event EventHandler EvtSendEmail;
        public void sendEmail(object sender, EventArgs e)
        {
            if (EvtSendEmail != null)
            {
                EvtSendEmail(sender, e);
            }
        }
        public event EventHandler EvtPrint;
        public void print(object sender, EventArgs e)
        {
            if (EvtPrint != null)
            {
                EvtPrint(sender, e);
            }
        }
        public event EventHandler EvtUpdateContact;
        public void updateContact(object sender, EventArgs e)
        {
            if (EvtUpdateContact != null)
            {
                EvtUpdateContact(sender, e);
            }
        }
        public event EventHandler EvtDelContact;
        public void delContact(object sender, EventArgs e)
        {
            if (EvtDelContact != null)
            {
                EvtDelContact(sender, e);
            }
        }
        /// <summary>
        /// Has the same signature as CopyGroup but is kept separate so the contact-menu events have
        /// their own type.
        /// </summary>
        public delegate void OneCopyGroup(object sender, ToolStripItemClickedEventArgs e, string gid);


        public event OneCopyGroup EvtOneCopyGroup;
        /// <summary>
        /// e.ClickedItem.Name is the group id of the chosen submenu entry, filled from COG_Id in
        /// getContact.
        /// </summary>
        public void onecopyGroup(object sender, ToolStripItemClickedEventArgs e)
        {
            if (EvtOneCopyGroup != null)
            {
                EvtOneCopyGroup(sender, e, e.ClickedItem.Name);
            }

        }
        public delegate void OneMopyGroup(object sender, ToolStripItemClickedEventArgs e, string gid);


        public event OneMopyGroup EvtOneMopyGroup;
        /// <summary>
        /// Works like onecopyGroup but raises EvtOneMopyGroup for the contact menu's move submenu.
        /// </summary>
        public void onemoveGroup(object sender, ToolStripItemClickedEventArgs e)
        {
            if (EvtOneMopyGroup != null)
            {
                EvtOneMopyGroup(sender, e, e.ClickedItem.Name);
            }

        }
    }
}
