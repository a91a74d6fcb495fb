using System.Data;
using System.IO;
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

        [Fact]
        public void PasswordEncryptsToSameTextAndDecryptsBack()
        {
            TestEnv.Init();
            string secret = EncryDecry.EncryptStr("abc123密码");
            Assert.NotEqual("abc123密码", secret);
            Assert.Equal(secret, EncryDecry.EncryptStr("abc123密码"));
            Assert.Equal("abc123密码", EncryDecry.DecryptStr(secret));
        }

        [Fact]
        public void TableExportedThroughExcelIsReadBackWithSameRows()
        {
            TestEnv.Init();
            string path = Path.Combine(TestEnv.Dir, "PublicMethodsTest.xls");
            File.Delete(path);
            DataTable dt = new DataTable();
            dt.Columns.Add("CT_Name");
            dt.Columns.Add("CT_Moblie1");
            dt.Columns.Add("CT_Id", typeof(int));
            dt.Rows.Add("张三", "13800138000", 1201);
            dt.Rows.Add("李四", "13900139000", 1202);

            // OutAccess.Table2Excel writes through GridToExcel.Table2Excel(dt, header, file name)
            OutAccess.Table2Excel(dt, true, path);
            DataTable back = OutAccess.getExcel(path).Tables[0];

            Assert.Equal(3, back.Rows.Count);
            Assert.Equal(new object[] { "CT_Name", "CT_Moblie1", "CT_Id" }, back.Rows[0].ItemArray);
            Assert.Equal(new object[] { "张三", "13800138000", "1201" }, back.Rows[1].ItemArray);
            Assert.Equal(new object[] { "李四", "13900139000", "1202" }, back.Rows[2].ItemArray);
        }
    }
}
