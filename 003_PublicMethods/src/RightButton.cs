/*
 * Builds right-click context menus for contact groups and contacts, and turns each menu click into
 * a public event for the hosting form. getMenuStrip picks a menu by a type string. getGroup and
 * getContact create a new ContextMenuStrip on every call and wire each item's Click to a handler
 * method of this same instance. Each handler raises its event only when something has subscribed,
 * so a form must attach to the events of the RightButton that built the menu before clicks do
 * anything.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PublicMethods
{
    public class RightButton
    {
        /// <summary>
        /// The type string is matched exactly and case-sensitively: "group" and "contact" give new
        /// menus, and any other value or null returns null, so callers must check the result before
        /// using it.
        /// </summary>
        public ContextMenuStrip getMenuStrip(string type)
        {
            if (type == "group")
            {
                return getGroup();
            }
            else if (type == "contact")
            {
                return getContact();
            }
            else return null;
        }
        #region 组的右键菜单以及其以上的功能

        /// <summary>
        /// Six items are added in this display order. Each call returns a new strip with fresh
        /// handler links to this instance.
        /// </summary>
        public ContextMenuStrip getGroup()
        {
            ContextMenuStrip mmsjContextStrip = new ContextMenuStrip();
             ToolStripMenuItem mmsjItem = new ToolStripMenuItem("新建组");
             mmsjItem.Click += addGroup;
             // Only this first item gets an explicit 宋体 9pt font; the other items keep the strip's
             // default font.
             mmsjItem.Font = new Font("宋体", 9, FontStyle.Regular);
            mmsjContextStrip.Items.Add(mmsjItem);
            mmsjItem = new ToolStripMenuItem("修改组名");
            mmsjItem.Click += updateGroup;
            mmsjContextStrip.Items.Add(mmsjItem);
            mmsjItem = new ToolStripMenuItem("删除组");
            mmsjItem.Click += delGroup;
            mmsjContextStrip.Items.Add(mmsjItem);
            mmsjItem = new ToolStripMenuItem("移动到组");
            mmsjItem.Click += moveGroup;
            mmsjContextStrip.Items.Add(mmsjItem);
            mmsjItem = new ToolStripMenuItem("复制到组");
            mmsjItem.Click += copyGroup;
            mmsjContextStrip.Items.Add(mmsjItem);
            // Shares addContact with the contact menu's 新增联系人 item, so both items raise
            // EvtAddContact.
            mmsjItem = new ToolStripMenuItem("添加联系人");
            mmsjItem.Click += addContact;
            mmsjContextStrip.Items.Add(mmsjItem);
            return mmsjContextStrip;
        }

        /// <summary>
        /// 新建组
        /// </summary>
        public event EventHandler AddGroup;

        /// <summary>
        /// AddGroup is the only event with the standard EventHandler signature. It passes on the
        /// clicked ToolStripMenuItem as sender, along with the click's EventArgs.
        /// </summary>
        public void addGroup(object sender, EventArgs e)
        {
            // Null means no subscribers, and the click is then ignored.
            if (AddGroup != null)
            {
                AddGroup(sender, e);
            }
        }
        /// <summary>
        /// 更新组名
        /// </summary>
        public event UpdateGroup EvtUpdateGroup;
        /// <summary>
        /// This and the other delegate types below take no parameters, so their subscribers receive
        /// no sender or event arguments.
        /// </summary>
        public delegate void UpdateGroup();

        /// <summary>
        /// Follows the same pattern as addGroup but drops sender and e when raising EvtUpdateGroup.
        /// </summary>
        public void updateGroup(object sender, EventArgs e)
        {
            if (EvtUpdateGroup != null)
            {
                EvtUpdateGroup();
            }
        }
        /// <summary>
        /// 删除组
        /// </summary>
        public event DelGroup EvtDelGroup;
        public delegate void DelGroup();

        /// <summary>
        /// Raised by the 删除组 item; with no subscriber the click does nothing.
        /// </summary>
        public void delGroup(object sender, EventArgs e)
        {
            if (EvtDelGroup != null)
            {
                EvtDelGroup();
            }
        }
        /// <summary>
        /// 移动组
        /// </summary>
        public event MoveGroup EvtMoveGroup;
        public delegate void MoveGroup();

        /// <summary>
        /// Raised by the group menu's 移动到组 item. The contact menu's item with the same text raises
        /// EvtContact_MoveGroup instead, so group and contact moves stay on separate events.
        /// </summary>
        public void moveGroup(object sender, EventArgs e)
        {
            if (EvtMoveGroup != null)
            {
                EvtMoveGroup();
            }
        }
        /// <summary>
        /// 复制组
        /// </summary>
        public event CopyGroup EvtCopyGroup;
        public delegate void CopyGroup();

        /// <summary>
        /// Raised by the group menu's 复制到组 item; it is kept apart from contact_CopyGroup in the
        /// same way as the move handlers.
        /// </summary>
        public void copyGroup(object sender, EventArgs e)
        {
            if (EvtCopyGroup != null)
            {
                EvtCopyGroup();
            }
        }

        #endregion

        #region 联系人的右键菜单及其以下的功能
        /// <summary>
        /// Builds the ten-item contact menu. Like getGroup, it creates a new strip on each call,
        /// and the order of the Add calls is the display order.
        /// </summary>
        public ContextMenuStrip getContact()
        {
            ContextMenuStrip mmsjContextStrip = new ContextMenuStrip();
            ToolStripMenuItem mmsjItem = new ToolStripMenuItem("短信聊天");
            mmsjItem.Click += addChart;
            mmsjContextStrip.Items.Add(mmsjItem);
            mmsjItem = new ToolStripMenuItem("发送短信");
            mmsjItem.Click += sendMessage;
            mmsjContextStrip.Items.Add(mmsjItem);
            mmsjItem = new ToolStripMenuItem("查看短信记录");
            mmsjItem.Click += chartHistory;
            mmsjContextStrip.Items.Add(mmsjItem);
            mmsjItem = new ToolStripMenuItem("发送邮件");
            mmsjItem.Click += sendEmail;
            mmsjContextStrip.Items.Add(mmsjItem);
            mmsjItem = new ToolStripMenuItem("打印");
            mmsjItem.Click += print;
            mmsjContextStrip.Items.Add(mmsjItem);
            // Uses the same texts as the group menu's copy and move items but is wired to the
            // contact_ handlers, so group-level and contact-level actions arrive on separate
            // events.
            mmsjItem = new ToolStripMenuItem("复制到组");
            mmsjItem.Click += contact_CopyGroup;
            mmsjContextStrip.Items.Add(mmsjItem);
            mmsjItem = new ToolStripMenuItem("移动到组");
            mmsjItem.Click += contact_MoveGroup;
            mmsjContextStrip.Items.Add(mmsjItem);
            mmsjItem = new ToolStripMenuItem("新增联系人");
            mmsjItem.Click += addContact;
            mmsjContextStrip.Items.Add(mmsjItem);
            mmsjItem = new ToolStripMenuItem("修改联系人");
            mmsjItem.Click += updateContact;
            mmsjContextStrip.Items.Add(mmsjItem);
            mmsjItem = new ToolStripMenuItem("删除联系人");
            mmsjItem.Click += delContact;
            mmsjContextStrip.Items.Add(mmsjItem);
            return mmsjContextStrip;
        }

        /// <summary>
        /// 短信聊天
        /// </summary>
        public event AddChart EvtAddChart;
        public delegate void AddChart();

        /// <summary>
        /// Raised by 短信聊天, with no arguments passed on.
        /// </summary>
        public void addChart(object sender, EventArgs e)
        {
            if (EvtAddChart != null)
            {
                EvtAddChart();
            }
        }
        /// <summary>
        /// 发送短信
        /// </summary>
        public event endMessage EvtSendMessage;
        /// <summary>
        /// Subscribers attach handlers of this endMessage delegate type to EvtSendMessage.
        /// </summary>
        public delegate void endMessage();

        public void sendMessage(object sender, EventArgs e)
        {
            if (EvtSendMessage != null)
            {
                EvtSendMessage();
            }
        }
        /// <summary>
        /// 查看短信记录
        /// </summary>
        public event ChartHistory EvtChartHistory;
        public delegate void ChartHistory();
        /// <summary>
        /// Raised by 查看短信记录.
        /// </summary>
        public void chartHistory(object sender, EventArgs e)
        {
            if (EvtChartHistory != null)
            {
                EvtChartHistory();
            }
        }
        /// <summary>
        /// 发送邮件
        /// </summary>
        public event SendEmail EvtSendEmail;
        public delegate void SendEmail();
        /// <summary>
        /// Raised by the contact menu's 发送邮件 item.
        /// </summary>
        public void sendEmail(object sender, EventArgs e)
        {
            if (EvtSendEmail != null)
            {
                EvtSendEmail();
            }
        }
        /// <summary>
        /// 打印
        /// </summary>
        public event Print EvtPrint;
        public delegate void Print();
        /// <summary>
        /// Raised by 打印; the handler itself does no printing.
        /// </summary>
        public void print(object sender, EventArgs e)
        {
            if (EvtPrint != null)
            {
                EvtPrint();
            }
        }
        /// <summary>
        /// 复制到组
        /// </summary>
        public event Contact_CopyGroup EvtContact_CopyGroup;
        public delegate void Contact_CopyGroup();
        /// <summary>
        /// Raised only by the contact menu's 复制到组 item.
        /// </summary>
        public void contact_CopyGroup(object sender, EventArgs e)
        {
            if (EvtContact_CopyGroup != null)
            {
                EvtContact_CopyGroup();
            }
        }
        /// <summary>
        /// 移动到组
        /// </summary>
        public event Contact_MoveGroup EvtContact_MoveGroup;
        public delegate void Contact_MoveGroup();
        /// <summary>
        /// Raised only by the contact menu's 移动到组 item.
        /// </summary>
        public void contact_MoveGroup(object sender, EventArgs e)
        {
            if (EvtContact_MoveGroup != null)
            {
                EvtContact_MoveGroup();
            }
        }
        /// <summary>
        /// 新增联系人
        /// </summary>
        public event AddContact EvtAddContact;
        public delegate void AddContact();

        /// <summary>
        /// Shared target of both menus' add-contact items, so a subscriber cannot tell which menu
        /// was used.
        /// </summary>
        public void addContact(object sender, EventArgs e)
        {
            if (EvtAddContact != null)
            {
                EvtAddContact();
            }
        }
        /// <summary>
        /// 修改联系人
        /// </summary>
        public event UpdateContact EvtUpdateContact;
        public delegate void UpdateContact();

        /// <summary>
        /// Raised by 修改联系人.
        /// </summary>
        public void updateContact(object sender, EventArgs e)
        {
            if (EvtUpdateContact != null)
            {
                EvtUpdateContact();
            }
        }
        /// <summary>
        /// 删除联系人
        /// </summary>
        public event DelContact EvtDelContact;
        public delegate void DelContact();

        /// <summary>
        /// Raised by 删除联系人, the last item of the contact menu.
        /// </summary>
        public void delContact(object sender, EventArgs e)
        {
            if (EvtDelContact != null)
            {
                EvtDelContact();
            }
        }
        #endregion
    }
}
