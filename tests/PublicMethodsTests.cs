using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using PublicMethods;
using Xunit;

namespace VIP_Manage.Tests
{
    public class PublicMethodsTests
    {
        [Fact]
        public void ContactNameGivesPinyinAndInitials()
        {
            TestEnv.Init();
            Assert.Equal("zhangsanTom2", PinYin.ConvertToPinYinAll("张三Tom2"));
            Assert.Equal("zsTom2", PinYin.ConvertToPinYinShort("张三Tom2"));
            // first and last level-1 characters, and a syllable written with v (ü)
            Assert.Equal("alvzuo", PinYin.ConvertToPinYinAll("啊吕座"));
        }

        /// <summary>
        /// An event's list with its sign-in sheet is saved on the desktop under the event's name;
        /// an export to a folder that does not exist fails aloud.
        /// </summary>
        [Fact]
        public void SignInListSavedOnDesktopAndFailedExportRaises()
        {
            TestEnv.Init();
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            Directory.CreateDirectory(desktop);
            foreach (string f in Directory.GetFiles(desktop, "签到会*.xls"))
                File.Delete(f);
            string[] signInColumns = { "序号", "姓名", "签到", "备注" };
            DataTable signIn = new DataTable();
            foreach (string c in signInColumns)
                signIn.Columns.Add(c);
            signIn.Rows.Add("1", "张三", "", "");

            new GridToExcel().PrintTemp(new ArrayList { null, signIn }, new[] { "签到会√签到表", "签到表" }, new[] { "序号", "姓名", "手机", "性别" }, true, signInColumns);
            File.Delete(Directory.GetFiles(desktop, "签到会*.xls").Single());

            Assert.ThrowsAny<Exception>(() => OutAccess.Table2Excel(signIn, true, Path.Combine(TestEnv.Dir, "no_such_folder", "x.xls")));
        }
    }
}
