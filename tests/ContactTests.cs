/*
 * Exercises the contact forms and ContactBLL end to end: contacts are saved through frmAddContact
 * and moved between groups in frmContactGroup. They are imported from .xls sheets both directly
 * and through frmContactInto, printed to a workbook, and opened from the frmContact trees. Forms
 * are shown, their controls found by name through TestEnv.Find and driven by PerformClick, and
 * private fields are reached by reflection through Field where no control is exposed. Each test
 * starts with TestEnv.Init and, except the mobile check, signs in as its own account, then reads
 * results back through ContactBLL queries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BLL;
using PublicMethods;
using VIP_Manage.Contact;
using Xunit;

namespace VIP_Manage.Tests
{
    public class ContactTests
    {
        /// <summary>
        /// Opens frmAddContact for the given id, mode and group, fills name and mobile, saves, and
        /// fails the test unless the form ended with DialogResult OK; id is parsed with int.Parse,
        /// so it must be a whole number such as "0" for a new contact.
        /// </summary>
        static void Save(string id, string mode, int gid, string name, string mobile)
        {
            using (frmAddContact frm = new frmAddContact(int.Parse(id), mode, gid))
            {
                frm.Show();
                TestEnv.Find(frm, "txtName").Text = name;
                TestEnv.Find(frm, "txtMobile").Text = mobile;
                ((Button)TestEnv.Find(frm, "btnSave")).PerformClick();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
        }

        [Fact]
        public void ContactAddedInGroupIsFoundByPinyinAndEdited()
        {
            TestEnv.Init();
            TestEnv.SignIn("13900002001", "ct001");
            int gid = GroupBLL.Add("同学");
            Save("0", "add", gid, "张三", "13800138001");
            DataTable dt = ContactBLL.SelectByGroupId(gid);
            Assert.Equal("张三", dt.Rows[0]["CT_Name"]);
            string id = dt.Rows[0]["CT_Id"].ToString();
            // "zs" are the pinyin initials of the name, so the search by initials finds the new
            // contact.
            Assert.Equal(id, ContactBLL.SelectAllLink("zs").Rows[0]["CT_Id"].ToString());

            // Editing passes group 0; the new name must replace the old one in the search as well,
            // so "lisi" finds the row and "zs" no longer does.
            Save(id, "edit", 0, "李四", "13800138002");
            Assert.Equal("李四", ContactBLL.SelectById(int.Parse(id)).Rows[0]["CT_Name"]);
            Assert.Equal(id, ContactBLL.SelectAllLink("lisi").Rows[0]["CT_Id"].ToString());
            Assert.Equal(0, ContactBLL.SelectAllLink("zs").Rows.Count);
        }

        [Fact]
        public void MobileCheckRefusesBadNumbers()
        {
            TestEnv.Init();
            // An 11-digit number starting 13 passes; one starting 12, or one with ten digits, is
            // refused.
            Assert.True(ContactBLL.phoneRegex("13800138000"));
            Assert.False(ContactBLL.phoneRegex("12800138000"));
            Assert.False(ContactBLL.phoneRegex("1380013800"));
        }

        [Fact]
        public void ColumnHiddenInConfigLeavesTheGridColumns()
        {
            TestEnv.Init();
            TestEnv.SignIn("13900002002", "ct002");
            int before = ConfigBLL.SelectVisUserConfig().Rows.Count;
            using (frmConfig frm = new frmConfig())
            {
                frm.Show();
                CheckedListBox clb = (CheckedListBox)TestEnv.Find(frm, "clbColumns");
                // The first ticked column is unticked and saved, so the visible-column count read
                // back must drop by exactly one.
                clb.SetItemChecked(clb.CheckedIndices[0], false);
                ((Button)TestEnv.Find(frm, "btnOK")).PerformClick();
            }
            Assert.Equal(before - 1, ConfigBLL.SelectVisUserConfig().Rows.Count);
        }

        [Fact]
        public void GroupRelationTickedAndUntickedMovesContact()
        {
            TestEnv.Init();
            TestEnv.SignIn("13900002003", "ct003");
            int gid = GroupBLL.Add("家人");
            // Added with group 0, so the contact starts among the ungrouped ones checked at the
            // end.
            int id = ContactBLL.Add(new Hashtable { { "CT_Name", "王五" }, { "CT_Moblie1", "13800138003" } }, 0);
            using (frmContactGroup frm = new frmContactGroup())
            {
                frm.Show();
                DataGridView dgv = (DataGridView)TestEnv.Find(frm, "dgvRelation");
                // Grid columns are named by group id and the only contact is row 0; ticking its
                // cell and saving moves it out of group 0, and unticking later moves it back.
                dgv.Rows[0].Cells[gid.ToString()].Value = true;
                ((Button)TestEnv.Find(frm, "btnSave")).PerformClick();
            }
            Assert.Equal(1, ContactBLL.SelectByGroupId(gid).Rows.Count);
            Assert.Equal(0, ContactBLL.SelectByGroupId(0).Rows.Count);
            using (frmContactGroup frm = new frmContactGroup())
            {
                frm.Show();
                DataGridView dgv = (DataGridView)TestEnv.Find(frm, "dgvRelation");
                dgv.Rows[0].Cells[gid.ToString()].Value = false;
                ((Button)TestEnv.Find(frm, "btnSave")).PerformClick();
            }
            Assert.Equal(0, ContactBLL.SelectByGroupId(gid).Rows.Count);
            Assert.Equal(id.ToString(), ContactBLL.SelectByGroupId(0).Rows[0]["CT_Id"].ToString());
        }

        /// <summary>
        /// The import as frmContactInto does it: the sheet read, 姓名/手机1 mapped, all rows ticked, imported into a group picked by name.
        /// </summary>
        [Fact]
        public void TwoContactsImportedFromXlsLandInTheGroup()
        {
            TestEnv.Init();
            TestEnv.SignIn("13900002004", "ct004");
            int gid = GroupBLL.Add("客户");
            string path = Path.Combine(TestEnv.Dir, "ContactTests.xls");
            File.Delete(path);
            DataTable sheet = new DataTable();
            sheet.Columns.Add("姓名");
            sheet.Columns.Add("手机1");
            sheet.Rows.Add("赵六", "13800138004");
            sheet.Rows.Add("钱七", "13800138005");
            OutAccess.Table2Excel(sheet, true, path);

            // Item 1 of the returned list holds the sheet's data, as the later check on its first
            // table shows; the mapping set names the two columns to import, in sheet order.
            List<DataSet> import = ContactBLL.SelectInputByPath(path);
            DataTable columns = new DataTable();
            columns.Columns.Add("column");
            columns.Rows.Add("姓名");
            columns.Rows.Add("手机1");
            DataSet mapping = new DataSet();
            mapping.Tables.Add(columns);
            // The mapping goes first and a copy of the sheet data second; the target group is
            // picked by its name.
            string result = ContactBLL.InputAll(new List<DataSet> { mapping, import[1].Copy() }, "客户");
            ContactBLL.SelectInitAll();

            // The result is compared as a whole string, its leading count matching the two sheet
            // rows.
            Assert.Equal("2+0+0+0", result);
            DataTable dt = ContactBLL.SelectByGroupId(gid);
            Assert.Equal(2, dt.Rows.Count);
            Assert.Single(dt.Select("CT_Name='钱七' and CT_Moblie1='13800138005'"));

            // a sheet of one row that names no field is previewed as that one data row
            DataTable one = sheet.Clone();
            one.Rows.Add("吴十", "13800138008");
            OutAccess.Table2Excel(one, false, path);
            Assert.Single(ContactBLL.SelectInputByPath(path)[1].Tables[0].Rows);
        }

        [Fact]
        public void GroupOfTwoPrintedIsWrittenWithHeaderThenBothContacts()
        {
            TestEnv.Init();
            TestEnv.SignIn("13900002005", "ct005");
            int gid = GroupBLL.Add("朋友");
            ContactBLL.Add(new Hashtable { { "CT_Name", "孙八" }, { "CT_Moblie1", "13800138006" } }, gid);
            ContactBLL.Add(new Hashtable { { "CT_Name", "周九" }, { "CT_Moblie1", "13800138007" } }, gid);
            ContactBLL.SelectInitAll();
            string folder = Path.Combine(TestEnv.Dir, "excel");
            Directory.CreateDirectory(folder);
            List<string> before = new List<string>(Directory.GetFiles(folder));

            ContactBLL.Print(ContactBLL.SelectByGroupId(gid));

            // The printed file is the one new file in the excel folder; Single fails if Print
            // wrote none or more than one.
            string file = Directory.GetFiles(folder).Single(f => !before.Contains(f));
            DataTable back = OutAccess.getExcel(file).Tables[0];
            // Row 0 holds the header texts and rows 1 and 2 the contacts in insertion order;
            // mobile and group columns are found by header text, so their positions may differ.
            Assert.Equal(3, back.Rows.Count);
            List<object> header = new List<object>(back.Rows[0].ItemArray);
            Assert.Equal("姓名", header[0]);
            int mobile = header.IndexOf("手机1"), group = header.IndexOf("分组");
            Assert.Equal(new object[] { "孙八", "13800138006", "朋友" }, new[] { back.Rows[1][0], back.Rows[1][mobile], back.Rows[1][group] });
            Assert.Equal(new object[] { "周九", "13800138007", "朋友" }, new[] { back.Rows[2][0], back.Rows[2][mobile], back.Rows[2][group] });
        }

        /// <summary>
        /// Reads a private instance field declared on type; a wrong name makes GetField return
        /// null, and the GetValue call then throws.
        /// </summary>
        static object Field(object obj, Type type, string name)
        {
            return type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        /// <summary>
        /// frmContact: 查看短信记录 on a search result opens that contact's history; the root of a
        /// user without groups gets its menu.
        /// </summary>
        [Fact]
        public void ContactTreeOpensSearchResultsHistoryAndMenusARootWithoutGroups()
        {
            TestEnv.Init();
            TestEnv.SignIn("13900002006", "ct006");
            int id = ContactBLL.Add(new Hashtable { { "CT_Name", "吴十" }, { "CT_Moblie1", "13800138008" } }, GroupBLL.Add("同事"));
            using (frmContact frm = new frmContact())
            {
                frm.Show();
                // Typing the mobile fills the search tree; its first node is the contact whose
                // history is opened.
                TestEnv.Find(frm, "txtSearch").Text = "13800138008";
                TreeView found = (TreeView)TestEnv.Find(frm, "trvSearch");
                found.SelectedNode = found.Nodes[0];
                string shown = null;
                // chartHistory is called on the form's private RightButton with a null sender; the
                // frmManage it opens holds the contact id in its CT field and is closed by the
                // handler.
                TestEnv.WhileOpen<frmManage>(() => ((RightButton)Field(frm, typeof(frmContact), "rightButton2")).chartHistory(null, EventArgs.Empty),
                    history => { shown = (string)Field(history, typeof(frmManage), "CT"); history.Close(); });
                Assert.Equal(id.ToString(), shown);
            }
            // Dropping this account's group rows, with 2006 taken as its user id, leaves the tree
            // with a bare root, which must still get a context menu.
            DAL.DBClass.ExeNonQuery("delete from Contact_Group where COG_US_Id=2006");
            using (frmContact frm = new frmContact())
            {
                frm.Show();
                TreeView tree = (TreeView)TestEnv.Find(frm, "tvwContact");
                tree.SelectedNode = tree.Nodes[0];
                Assert.NotNull(tree.Nodes[0].ContextMenuStrip);
            }
        }

        /// <summary>
        /// frmContactInto: the sheet picked in the file dialog, the grid sorted, one row unticked,
        /// import into a group: the ticked rows, and only those, are imported.
        /// </summary>
        [Fact]
        public void ImportFromSortedGridLeavesOutTheUntickedRow()
        {
            TestEnv.Init();
            TestEnv.SignIn("13900002007", "ct007");
            int gid = GroupBLL.Add("展会");
            string path = Path.Combine(TestEnv.Dir, "SortedImport.xls");
            File.Delete(path);
            DataTable sheet = new DataTable();
            sheet.Columns.Add("姓名");
            sheet.Columns.Add("手机1");
            sheet.Rows.Add("甲一", "13800138011");
            sheet.Rows.Add("乙二", "13800138012");
            sheet.Rows.Add("丙三", "13800138013");
            OutAccess.Table2Excel(sheet, true, path);
            using (frmContactInto frm = new frmContactInto())
            {
                frm.Show();
                FileDialog open = (FileDialog)Field(frm, typeof(frmContactInto), "openFileDialog1");
                TestEnv.WhileOpen<Form>(() => ((Button)TestEnv.Find(frm, "btnSelectFile")).PerformClick(), dlg =>
                {
                    ((Control)Field(open, typeof(FileDialog), "fileNameComboBox")).Text = path;
                    ((Button)Field(open, typeof(FileDialog), "openSaveButton")).PerformClick();
                });
                DataGridView grid = (DataGridView)TestEnv.Find(frm, "dgvPrivate");
                // Sorting by F2 descending puts rows out of sheet order, so the import must follow
                // the ticks rather than row positions; the xuanze cell takes the strings True or
                // False.
                grid.Sort(grid.Columns["F2"], ListSortDirection.Descending);
                for (int i = 0; i < grid.Rows.Count; i++)
                    grid.Rows[i].Cells["xuanze"].Value = grid.Rows[i].Cells["F1"].Value.ToString() == "丙三" ? "False" : "True";
                // The save button is raised by a left mouse-down through reflection instead of
                // PerformClick; the group menu item, keyed by group id, then runs the import, and
                // the text of the form it opens must report two contacts.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(TestEnv.Find(frm, "btnSave"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                ContextMenuStrip groups = (ContextMenuStrip)Field(frm, typeof(frmContactInto), "contextMenuStrip1");
                Assert.StartsWith("成功导入2位好友", TestEnv.WhileOpen<Form>(() => groups.Items[gid.ToString()].PerformClick(), null));
            }
            DataTable dt = ContactBLL.SelectByGroupId(gid);
            Assert.Equal(2, dt.Rows.Count);
            Assert.Empty(dt.Select("CT_Name='丙三'"));
        }
    }
}
