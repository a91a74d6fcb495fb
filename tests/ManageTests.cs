using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BLL;
using Xunit;

namespace VIP_Manage.Tests
{
    public class ManageTests
    {

        /// <summary>
        /// Mode 1 (人脉档案): a group lists its contacts 25 to a page with the configured columns
        /// (plus the hidden id), the next page holds the rest, and the search box filters by pinyin.
        /// </summary>
        [Fact]
        public void ContactModeListsGroupInPagesWithConfiguredColumnsAndSearchesByPinyin()
        {
            TestEnv.Init();
            TestEnv.SignIn("13900007001", "mng001");
            int gid = GroupBLL.Add("分页组");
            for (int i = 0; i < 27; i++)
            {
                Hashtable hs = new Hashtable();
                hs["CT_Name"] = (i == 0 ? "李明" : "王芳") + i;
                hs["CT_Moblie1"] = "1370000" + (1000 + i);
                ContactBLL.Add(hs, gid);
            }
            using (frmManage frm = new frmManage(1))
            {
                frm.Show();
                TreeView tree = (TreeView)frm.Controls.Find("trv_Contact", true)[0];
                DataGridView grid = (DataGridView)frm.Controls.Find("dgv_Contact", true)[0];
                ToolStripItemCollection pager = ((ToolStrip)frm.Controls.Find("bindingNavigator1", true)[0]).Items;
                tree.SelectedNode = tree.Nodes[0].Nodes[gid.ToString()];

                Assert.Equal(ConfigBLL.SelectVisUserConfig().Rows.Count + 1, grid.Columns.Count);
                Assert.False(grid.Columns["id"].Visible);
                Assert.Equal(25, grid.Rows.Count);
                Assert.Equal("27", pager["AllTotal"].Text);
                Assert.Equal("2", pager["pageTotal"].Text);

                pager["pageNext"].PerformClick();
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("2", pager["lbpage"].Text);

                frm.Controls.Find("txt_search", true)[0].Text = "lm";
                Assert.Single(((DataTable)grid.DataSource).Rows);
                Assert.Equal("李明0", ((DataTable)grid.DataSource).Rows[0]["CT_Name"]);
            }
        }

        /// <summary>
        /// Mode 1: a greeting mail to a contact with an email, on a machine with no mail client
        /// (none here), tells the user instead of throwing out of the menu handler.
        /// </summary>
        [Fact]
        public void GreetingMailWithoutMailClientShowsMessage()
        {
            TestEnv.Init();
            TestEnv.SignIn("13900007002", "mng002");
            int gid = GroupBLL.Add("邮件组");
            Hashtable hs = new Hashtable();
            hs["CT_Name"] = "赵六";
            hs["CT_Moblie1"] = "13700002001";
            hs["CT_Email"] = "zhao@example.com";
            ContactBLL.Add(hs, gid);
            using (frmManage frm = new frmManage(1))
            {
                frm.Show();
                TreeView tree = (TreeView)TestEnv.Find(frm, "trv_Contact");
                tree.SelectedNode = tree.Nodes[0].Nodes[gid.ToString()];
                ((DataGridView)TestEnv.Find(frm, "dgv_Contact")).Rows[0].Selected = true;
                string shown = null;
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text != null)
                        {
                            timer.Stop();
                            shown = (string)text.GetValue(f);
                            f.Close();
                            return;
                        }
                    }
                };
                timer.Start();
                ((ToolStripMenuItem)typeof(frmManage).GetField("SendEmail_2", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).PerformClick();
                timer.Stop();
                Assert.StartsWith("打开邮件程序失败", shown);
            }
        }
    }
}
