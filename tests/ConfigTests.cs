/*
 * Drives frmConfig and the login business layer to check three things: settings saved through the
 * form reach config.xml and come back on a second open, a backup is a byte-for-byte copy of the
 * database, and a password change needs the right old password. Each test starts with
 * TestEnv.Init, and the backup and password tests first sign in as their own phone-number account.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;
using BLL;
using PublicMethods;
using VIP_Manage.Config;
using Xunit;

namespace VIP_Manage.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void SettingSavedInFrmConfigIsInConfigXmlAndShownOnNextOpen()
        {
            TestEnv.Init();
            using (frmConfig frm = new frmConfig())
            {
                // The form is shown first, then the two choices are set and saved through btnOK;
                // config.xml is read only after the form is disposed.
                frm.Show();
                ((CheckBox)TestEnv.Find(frm, "chkIsTop")).Checked = true;
                ((RadioButton)TestEnv.Find(frm, "rdbExit")).Checked = true;
                ((Button)TestEnv.Find(frm, "btnOK")).PerformClick();
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(TestEnv.Dir, "config.xml"));
            Assert.Equal("True", doc.SelectSingleNode("config/istop").InnerText);
            Assert.Equal("Exit", doc.SelectSingleNode("config/hidenorexit").InnerText);
            // A second form, built with the int overload, must show both saved choices again.
            using (frmConfig frm = new frmConfig(0))
            {
                frm.Show();
                Assert.True(((CheckBox)TestEnv.Find(frm, "chkIsTop")).Checked);
                Assert.True(((RadioButton)TestEnv.Find(frm, "rdbExit")).Checked);
            }
        }

        [Fact]
        public void BackupWritesACopyOfTheDatabase()
        {
            TestEnv.Init();
            TestEnv.SignIn("13900001001", "cfg001");
            string file = Path.Combine(TestEnv.Dir, "ConfigTests_backup.mdb");
            File.Delete(file);
            frmConfig.Backup(file);
            Assert.Equal(File.ReadAllBytes(Path.Combine(TestEnv.Dir, "VIP_Manage.mdb")), File.ReadAllBytes(file));
        }

        [Fact]
        public void PasswordChangeWithWrongOldPasswordIsRefused()
        {
            TestEnv.Init();
            TestEnv.SignIn("13900001002", "cfg002");
            Assert.False(LoginBLL.UpdatePassWord("wrong", "new002"));
            // Passwords are stored encrypted, so the lookup encrypts the old password; one
            // matching row shows it was left unchanged.
            Assert.Equal(1, LoginBLL.selectByNameAndPwd("13900001002", EncryDecry.EncryptStr("cfg002")).Rows.Count);
        }

        [Fact]
        public void PasswordChangeIsStoredLocallyAndInRememberedAccount()
        {
            TestEnv.Init();
            TestEnv.SignIn("13900001003", "cfg003");
            Assert.True(LoginBLL.UpdatePassWord("cfg003", "new003"));
            Assert.Equal(1, LoginBLL.selectByNameAndPwd("13900001003", EncryDecry.EncryptStr("new003")).Rows.Count);
            // The remembered account row from getUserConfig must carry the same encrypted new
            // password.
            Assert.Equal(EncryDecry.EncryptStr("new003"), LoginBLL.getUserConfig("13900001003").Rows[0]["pwd"]);
        }
    }
}
