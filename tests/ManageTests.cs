using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BLL;
using NPOI.HSSF.UserModel;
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
        /// Mode 4's print of an event with decline and do-not-disturb phrases but no accept phrase:
        /// the workbook on the desktop has one sheet per list, each named by its own title.
        /// </summary>
        [Fact]
        public void EventWithoutAcceptPhrasePrintedWithASheetPerList()
        {
            TestEnv.Init();
            TestEnv.SignIn("13900007002", "mng002");
            Hashtable hs = new Hashtable();
            hs["MER_Name"] = "年会打印";
            hs["MER_Create_Date"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            hs["MER_NoConfirm"] = "不参加";
            hs["MER_NoDisturb"] = "勿扰";
            int activeId = ActiveBLL.Add(hs);
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            Directory.CreateDirectory(desktop);
            foreach (string f in Directory.GetFiles(desktop, "年会打印*.xls"))
                File.Delete(f);

            ActiveBLL.PrintActive(activeId);

            string file = Directory.GetFiles(desktop, "年会打印*.xls").Single();
            HSSFWorkbook book;
            using (FileStream fs = File.OpenRead(file))
                book = new HSSFWorkbook(fs);
            File.Delete(file);
            string[] names = Enumerable.Range(0, 6).Select(i => book.GetSheetAt(i).SheetName).ToArray();
            Assert.Equal(new[] { "报告", "待发送短信列表", "未发送短信列表", "未回复短信列表", "不参加", "勿扰" }, names);
        }

        static void Menu(frmManage frm, string item)
        {
            ((ToolStripMenuItem)typeof(frmManage).GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).PerformClick();
        }

        /// <summary>
        /// Mode 1: the bound page sorts; a contact edited (double-click) out of the search leaves a
        /// shorter page; edit with no row selected does nothing; a cut on 所有联系人 (no group to
        /// move from) pasted into a group leaves the contacts where they were.
        /// </summary>
        [Fact]
        public void ContactGridSortsEditsAndRefusesCutFromAllContacts()
        {
            TestEnv.Init();
            TestEnv.SignIn("13900007003", "mng003");
            int gid = GroupBLL.Add("搬家组"), target = GroupBLL.Add("新家组");
            foreach (string name in new[] { "王芳甲", "王芳乙", "李明丙" })
                ContactBLL.Add(new Hashtable { { "CT_Name", name }, { "CT_Moblie1", "137000020" + name.Length + ContactBLL.SelectByGroupId(gid).Rows.Count } }, gid);
            using (frmManage frm = new frmManage(1))
            {
                frm.Show();
                TreeView tree = (TreeView)TestEnv.Find(frm, "trv_Contact");
                DataGridView grid = (DataGridView)TestEnv.Find(frm, "dgv_Contact");
                tree.SelectedNode = tree.Nodes[0].Nodes[gid.ToString()];
                grid.Sort(grid.Columns[0], ListSortDirection.Descending);
                Assert.Equal(3, grid.Rows.Count);

                TestEnv.Find(frm, "txt_search").Text = "wf";
                Assert.Equal(2, grid.Rows.Count);
                TestEnv.WhileOpen<Contact.frmAddContact>(() =>
                    typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 1) }),
                    dlg =>
                    {
                        TestEnv.Find(dlg, "txtName").Text = "李明丁";
                        ((Button)TestEnv.Find(dlg, "btnSave")).PerformClick();
                    });
                Assert.Single(grid.Rows);
                Assert.Single(ContactBLL.SelectAllLink("李明丁").Rows);

                grid.ClearSelection();
                TestEnv.WhileOpen<Contact.frmAddContact>(() => Menu(frm, "FileMenuUpdateContact"), dlg => dlg.Close());
                Assert.True(frm.Visible);

                TestEnv.Find(frm, "txt_search").Text = "";
                tree.SelectedNode = tree.Nodes[0];
                grid.SelectAll();
                Menu(frm, "EidtMenuCut");
                tree.SelectedNode = tree.Nodes[0].Nodes[target.ToString()];
                Menu(frm, "EidtMenuPost");
                Assert.Equal(0, ContactBLL.SelectByGroupId(target).Rows.Count);
                Assert.Equal(3, ContactBLL.SelectByGroupId(gid).Rows.Count);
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
            TestEnv.SignIn("13900007004", "mng004");
            int gid = GroupBLL.Add("邮件组");
            ContactBLL.Add(new Hashtable { { "CT_Name", "赵六" }, { "CT_Moblie1", "13700002001" }, { "CT_Email", "zhao@example.com" } }, gid);
            using (frmManage frm = new frmManage(1))
            {
                frm.Show();
                TreeView tree = (TreeView)TestEnv.Find(frm, "trv_Contact");
                tree.SelectedNode = tree.Nodes[0].Nodes[gid.ToString()];
                ((DataGridView)TestEnv.Find(frm, "dgv_Contact")).Rows[0].Selected = true;
                Assert.StartsWith("打开邮件程序失败", TestEnv.WhileOpen<Form>(() => Menu(frm, "SendEmail_2"), null));
            }
        }
    }
}
