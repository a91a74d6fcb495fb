/*
 * Runs the start-up and sign-in flow for the login window. On load it picks a reachable server
 * from the app settings, stops if another copy is running, and tries to read an account from a USB
 * key through living1.dll. It then fills the user name from the key or from saved accounts, and
 * either opens frmhome at once or pre-fills remembered credentials. A login click copies the
 * inputs into fields and starts DoWork on a new thread. DoWork calls LoginBLL.Login and hands the
 * result back to the UI thread through Invoke, gateNow and the RC event, ending in Login_RC.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Task_Manage;
using System.Runtime.InteropServices;
using PublicMethods;
using System.Threading;
using System.Configuration;

namespace VIP_Manage
{
    public partial class Login : ParentForm
    {
        #region 声明变量参数
        BackgroundWorker worker = new BackgroundWorker();
        /// <summary>
        /// Carries a login result code: Login_RC treats 1 as success, 0 as wrong credentials and -1
        /// as a network or other failure.
        /// </summary>
        public delegate void gate(int i);
        /// <summary>
        /// Subscribed to Login_RC in Login_Load and raised only through gateNow.
        /// </summary>
        public event gate RC;
        /// <summary>
        /// Copies of the text boxes taken on the UI thread in btn_Login_Click, so DoWork can read
        /// them from its background thread without touching controls.
        /// </summary>
        string code = "", pwd = "";
        /// <summary>
        /// Checkbox states copied at the same moment and passed to LoginBLL.Login.
        /// </summary>
        bool rember = false, auto = false;

        /// <summary>
        /// 逻辑主线程的返回值
        /// </summary>
        int Run_Main = 0, count = 0;
        #endregion

        #region USB获取帐号信息

        /// <summary>
        /// Static reference to the home form, replaced each time auto-login or Login_RC opens a new
        /// one.
        /// </summary>
        public static frmhome fhomeMain = null;

        /// <summary>
        /// Native USB key functions: each returns an int status compared against the LIV_* codes,
        /// and LIV_open writes the device handle through its ref parameter.
        /// </summary>
        [DllImport("living1.dll", EntryPoint = "LIV_open")]
        private static extern int LIV_open(int vendor, int index, ref int handle);
        /// <summary>
        /// The key password is marshalled as an 8-byte array; read and write move one 512-byte
        /// block.
        /// </summary>
        [DllImport("living1.dll", EntryPoint = "LIV_passwd")]
        private static extern int LIV_passwd(int handle, int type, [MarshalAs(UnmanagedType.LPArray, SizeConst = 8)] byte[] passwd);
        [DllImport("living1.dll", EntryPoint = "LIV_write")]
        private static extern int LIV_write(int handle, int block, [MarshalAs(UnmanagedType.LPArray, SizeConst = 512)] byte[] buffer);
        [DllImport("living1.dll", EntryPoint = "LIV_read")]
        private static extern int LIV_read(int handle, int block, [MarshalAs(UnmanagedType.LPArray, SizeConst = 512)] byte[] buffer);
        [DllImport("living1.dll", EntryPoint = "LIV_close")]
        private static extern int LIV_close(int handle);

        /// <summary>
        /// Status of the most recent native call; each call in Login_Load overwrites it.
        /// </summary>
        private int ret = 0;
        /// <summary>
        /// Filled by LIV_open and used by the passwd, read and close calls that follow.
        /// </summary>
        private int handle = 0;
        /// <summary>
        /// Passed as the type argument of LIV_passwd.
        /// </summary>
        private int type = 1;
        /// <summary>
        /// Device index passed to LIV_open.
        /// </summary>
        private int index = 0;
        /// <summary>
        /// Bytes handed to LIV_passwd; encoded with the system default code page.
        /// </summary>
        private byte[] passwd = System.Text.Encoding.Default.GetBytes("12345678");
        /// <summary>
        /// Block number read from the key.
        /// </summary>
        private int block = 0;
        private byte[] buffer = null;
        /// <summary>
        /// Receives the 512 bytes of the block read in Login_Load.
        /// </summary>
        private byte[] outbuffer = new byte[512];

        # region USB返回值

        /// <summary>
        /// Status codes of the native library; only LIV_SUCCESS is compared in this form.
        /// </summary>
        public static uint LIV_SUCCESS = 0;
        public static uint LIV_OPEN_DEVICE_FAILED = 1;
        public static uint LIV_FIND_DEVICE_FAILED = 2;
        public static uint LIV_INVALID_PARAMETER = 3;
        public static uint LIV_INVALID_BLOCK_NUMBER = 4;
        public static uint LIV_HARDWARE_COMMUNICATE_ERROR = 5;
        public static uint LIV_INVALID_PASSWORD = 6;
        public static uint LIV_ACCESS_DENIED = 7;
        public static uint LIV_ALREADY_OPENED = 8;
        public static uint LIV_ALLOCATE_MEMORY_FAILED = 9;
        public static uint LIV_INVALID_UPDATE_PACKAGE = 10;
        public static uint LIV_SYN_ERROR = 11;
        public static uint LIV_OTHER_ERROR = 12;

        # endregion

        /// <summary>
        /// Set from the key data; left empty when no key was read, which makes Login_Load take the
        /// user name from the saved accounts instead.
        /// </summary>
        private string strUserName = "";
        private string strPassWord = "";
        /// <summary>
        /// Saved accounts from LoginBLL.GetCookies, read by their "name" column; feeds both the
        /// drop-down and the prefix completion in txt_code_TextChanged.
        /// </summary>
        DataTable cookies = new DataTable();

        private void Login_Load(object sender, EventArgs e)
        {
            #region 网络首次连接逻辑

            // Server probing runs only when online; otherwise Host and Port stay empty and DoWork
            // probes later.
            if (IsNetConnection.IsConnection())
            {
                Random rd = new Random();
                bool bol = false;
                int n = 1;

                // Random.Next excludes its upper bound, so with sum = 3 the pick is 1 or 2.
                n = rd.Next(1, int.Parse(ConfigurationSettings.AppSettings["sum"].ToString()));
                UserSession.CurrentUser .Sum= n;
                // Tests the HostN/PortN pair picked at random.
                bol = Task_Process.Get_IsLink(
                    n.ToString(),
                    ConfigurationSettings.AppSettings["Host" + UserSession.CurrentUser.Sum].ToString(),
                    ConfigurationSettings.AppSettings["Port" + UserSession.CurrentUser.Sum].ToString());
                if (bol == false)
                {
                    // Fallback scan from the highest index down, stopping at the first reachable
                    // pair; with sum = 3 it tries Host3, Host2, then Host1, and Sum keeps the
                    // random pick if none answers.
                    for (int i = int.Parse(ConfigurationSettings.AppSettings["sum"].ToString()); i > 0; i--)
                    {
                        bol = Task_Process.Get_IsLink(
                            n.ToString(),
                            ConfigurationSettings.AppSettings["Host" + i].ToString(),
                            ConfigurationSettings.AppSettings["Port" + i].ToString());
                        if (bol)
                        {
                        UserSession.CurrentUser.Sum = i;
                            break;
                        }
                    }
                }

                // Host and Port come from entry Sum whether or not any probe succeeded.
                UserSession.CurrentUser.Host = ConfigurationSettings.AppSettings["Host" + UserSession.CurrentUser.Sum].ToString();
                UserSession.CurrentUser.Port = ConfigurationSettings.AppSettings["Port" + UserSession.CurrentUser.Sum].ToString();
                               
            }
            #endregion

            // The Send_Person setting is multiplied by 1000, so 5 becomes 5000.
            UserSession.CurrentUser.Send_Person = int.Parse(ConfigurationSettings.AppSettings["Send_Person"].ToString()) * 1000;

            BLL.LoginBLL.UpdateDataBase();
            // Subscribed before any login path can raise RC.
            RC += new gate(Login_RC);

            #region 检测重复进程

            int ret = 0;
            // The running process counts as one match, so a second process named vip_manage makes
            // ret reach 2, shows the message and closes the form.
            Process[] mProcess = System.Diagnostics.Process.GetProcesses();
            for (int i = 0; i < mProcess.Length; i++)
            {
                string pn = mProcess[i].ProcessName.ToLower().Trim();
                if (pn == "vip_manage")            //检测起的进程名
                {
                    ret++;
                }
                if (ret > 1)
                {
                    MessageBox.Show("该软件已打开！");
                    this.Close();
                    return;
                }
            }

            #endregion

            #region USB帐号读取

            try
            {
                // A non-success status skips all key handling silently; an exception, such as from
                // a missing DLL, ends in the catch below.
                this.ret = LIV_open(1397246532, this.index, ref this.handle);
                if (this.ret == LIV_SUCCESS)
                {
                    // A failed password check only shows a message; the block is still read.
                    this.ret = LIV_passwd(this.handle, this.type, this.passwd);
                    if (this.ret != LIV_SUCCESS)
                    {
                        MessageBox.Show("验证Pin码错误,error code =" + this.ret + ",请确认Pin码！");
                    }

                    this.ret = LIV_read(this.handle, this.block, this.outbuffer);

                    // Closing overwrites the read status, so the outcome of LIV_read is not
                    // checked.
                    this.ret = LIV_close(this.handle);

                    // The block is decoded with the default code page and split on '|': the first
                    // field is the user name and the second the password with NUL padding removed.
                    // For "alice|pw\0\0…" that gives "alice" and "pw".
                    string strInfo = System.Text.Encoding.Default.GetString(this.outbuffer);
                    string[] userInfo = strInfo.Split('|');
                    // With no '|' the second field is missing, the index throws, and only the user
                    // name is kept.
                    try
                    {
                        this.strUserName = userInfo[0].ToString();
                        this.strPassWord = userInfo[1].ToString().Replace("\0", "");
                    }
                    catch
                    { }

                    // Switches the layout to key mode, hiding the user-name row.
                    login("1");
                }
            }
            catch
            {
                MessageBox.Show("您所使用的USB-Key已损坏或USB-Key驱动不完整！");
            }

            #endregion

            cookies = BLL.LoginBLL.GetCookies();

            string code = string.Empty;
            // Without a key account, the first saved name is the lookup code, and the drop-down is
            // bound with SelectedIndex -1 so no row shows selected.
            if ((this.strUserName.ToString() == "") == true)
            {
                if (cookies != null && cookies.Rows.Count > 0)
                {
                    code = cookies.Rows[0]["name"].ToString();
                    txt_code.DataSource = cookies;
                    txt_code.DisplayMember = "name";
                    txt_code.SelectedIndex = -1;
                }
                else
                {
                    code = "";
                }
            }
            else
            {
                if (this.strUserName != "")
                {
                    code = this.strUserName;
                }
                else
                {
                    code = "";
                }
            }

            // Result decides the path: 1 opens home directly, 0 marks auto-login with a
            // placeholder, and anything else fills in a remembered password if one exists.
            int ret1 = BLL.LoginBLL.GetAutoLoginByCode(code);

            if (ret1 == 1)
            {
                if (IsNetConnection.IsConnection())
                {
                    // The login form is hidden and taken off the taskbar rather than closed.
                    this.Hide();
                    this.ShowInTaskbar = false;
                    fhomeMain = new frmhome();
                    fhomeMain.Show();
                }
                else
                {
                    // When offline, OK opens home with ISConect set to 1, and Cancel closes the
                    // form.
                    DialogResult dr = MessageBox.Show("网络连接超时，是否离线登陆？\n用了人脉通讯录，成功不再遥远！", "网络不稳定", MessageBoxButtons.OKCancel);
                    if (dr == DialogResult.OK)
                    {
                        UserSession.CurrentUser.ISConect = 1;
                        this.Hide();
                        this.ShowInTaskbar = false;
                        fhomeMain = new frmhome();
                        fhomeMain.Show();
                    }
                    else
                    {
                        this.Close();
                    }
                }
                // Skips the pre-fill branches below.
                return;
            }
            else if (ret1 == 0)
            {
                ckb_auto.Checked = true;
                this.txt_code.Text = code;
                // Placeholder text; a login click with it unchanged sends "******" as the
                // password.
                this.txt_pwd.Text = "******";
            }
            else
            {
                this.txt_code.Text = code;

                // An empty string means nothing is remembered for this code, so the fields stay as
                // they are.
                string pwd = BLL.LoginBLL.GetRemberPassWordByCode(code);
                if ((pwd == "") == true)
                {
                    return;
                }
                else
                {
                    this.txt_pwd.Text = pwd;
                    this.ckb_rember.Checked = true;
                }
            }
        }
        #endregion


        #region 构造函数　

        public Login()
        {
            InitializeComponent();
        }
        #endregion
        /// <summary>
        /// 登陆方式（账号，手机号，邮箱）
        /// </summary>
        /// <param name="type"></param>
        public void login(string type)
        {
            #region 账号
            // Key mode: the password row, checkboxes and button each move up 30 px and the
            // user-name row and activation link are hidden. Each call shifts again; the else
            // branch only re-shows controls and does not move them back.
            if (type == "1")
            {
                lbl_pwd.Location = new Point(lbl_pwd.Left, lbl_pwd.Top - 30);
                img_pwd.Location = new Point(img_pwd.Left, img_pwd.Top - 30);
                txt_pwd.Location = new Point(txt_pwd.Left, txt_pwd.Top - 30);
                lblFindPwd.Location = new Point(lblFindPwd.Left, lblFindPwd.Top - 30);
                ckb_rember.Location = new Point(ckb_rember.Left, ckb_rember.Top - 30);
                ckb_auto.Location = new Point(ckb_auto.Left, ckb_auto.Top - 30);
                btn_Login.Location = new Point(btn_Login.Left, btn_Login.Top - 30);
                lbl_code.Visible = false;
                img_code.Visible = false;
                txt_code.Visible = false;
                lblReg.Visible = false;
            }
                #endregion
            #region 手机号&邮箱，显示账户信息
            else
            {
                lbl_code.Visible = true;
                img_code.Visible = true;
                txt_code.Visible = true;
                this.lblReg.Visible = true;
            }
            #endregion
        }
        #region 登陆

        private void btn_Login_Click(object sender, EventArgs e)
        {
            // Reset so Login_RC shows at most one error message for this attempt.
            count = 0;
            // Inputs are copied into fields here because DoWork runs off the UI thread.
            code = this.txt_code.Text.Trim();
            pwd = this.txt_pwd.Text.Trim();
            rember = ckb_rember.Checked;
            auto = ckb_auto.Checked;

            if (code == "")
            {
                MessageBox.Show("用户名不能为空！"); return;
            }
            if (pwd == "")
            {
                MessageBox.Show("密码不能为空！"); return;
            }

            // Loading panel stays visible until Login_RC hides it on failure or the form is hidden
            // on success.
            panel1.Visible = true;
            System.Threading.Thread v = new System.Threading.Thread(DoWork);
            v.Start();
        }

        #region 登陆回调
        /// <summary>
        /// Runs on the UI thread through Invoke, so it can touch controls and open frmhome.
        /// </summary>
        private void Login_RC(int i)
        {
            // Success takes the same online/offline path as auto-login in Login_Load.
            if (i == 1)
            {
                if (PublicMethods.IsNetConnection.IsConnection())
                {
                    this.Hide();
                    this.ShowInTaskbar = false;
                    fhomeMain = new frmhome();
                    fhomeMain.Show();
                }
                else
                {
                    DialogResult dr = MessageBox.Show("网络连接超时，是否离线登陆？\n用了人脉通讯录，成功不再遥远！", "网络不稳定", MessageBoxButtons.OKCancel);
                    if (dr == DialogResult.OK)
                    {
                        UserSession.CurrentUser.ISConect = 1;
                        this.Hide();
                        this.ShowInTaskbar = false;
                        fhomeMain = new frmhome();
                        fhomeMain.Show();
                    }
                    else
                    {
                        this.Close();
                    }
                }
            }
            // count lets only the first error of an attempt show a message; a result of 1 matches
            // neither branch.
            if (count == 0)
            {
                if (i == 0)
                {
                    MessageBox.Show("用户名或者密码不正确");
                    count = 1;
                    panel1.Visible = false;
                }
                else if (i == -1)
                {
                    MessageBox.Show("请检查您的网络");
                    count = 1;
                    panel1.Visible = false;
                }
            }
        }
        #endregion
        #endregion


        #region 传参
        /// <summary>
        /// 触发登陆回调
        /// </summary>
        /// <param name="i"></param>
        public void gateNow(int i)
        {
            // Skips the call when nothing is subscribed.
            if (RC != null)
            {
                RC(i);
            }
        }
        #endregion

        #region 后台线程
        /// <summary>
        /// 后台线程
        /// </summary>
        private void DoWork()
        {
            try
            {
                // Run_Main keeps the last result, so after an attempt returned 1, later calls do
                // no work and raise no callback.
                if (Run_Main != 1)
                {
                    #region 网络首次连接逻辑

                    // Probes only if online and the load-time probe left Host or Port empty.
                    if (IsNetConnection.IsConnection() && (string.IsNullOrEmpty(PublicMethods.UserSession.CurrentUser.Host) || string.IsNullOrEmpty(PublicMethods.UserSession.CurrentUser.Port)))
                    {
                        Random rd = new Random();
                        bool bol = false;
                        int n = 1;
                        
                            n = rd.Next(1, int.Parse(ConfigurationSettings.AppSettings["sum"].ToString()));
                        UserSession.CurrentUser.Sum = n;
                            bol = Task_Process.Get_IsLink(
                                n.ToString(),
                                ConfigurationSettings.AppSettings["Host" + UserSession.CurrentUser.Sum].ToString(),
                                ConfigurationSettings.AppSettings["Port" + UserSession.CurrentUser.Sum].ToString());
                            if (bol == false)
                            {
                                for (int i = int.Parse(ConfigurationSettings.AppSettings["sum"].ToString()); i > 0; i--)
                                {
                                    bol = Task_Process.Get_IsLink(
                                        n.ToString(),
                                        ConfigurationSettings.AppSettings["Host" + i].ToString(),
                                        ConfigurationSettings.AppSettings["Port" + i].ToString());
                                    if (bol)
                                    {
                                    UserSession.CurrentUser.Sum = i;
                                        break;
                                    }
                                }
                            }

                        UserSession.CurrentUser.Host = ConfigurationSettings.AppSettings["Host" + UserSession.CurrentUser.Sum].ToString();
                        UserSession.CurrentUser.Port = ConfigurationSettings.AppSettings["Port" + UserSession.CurrentUser.Sum].ToString();
                    }
                    #endregion

                    // Result goes through Invoke so the callback chain runs on the UI thread.
                    int ret = BLL.LoginBLL.Login(code, pwd, rember, auto);
                Run_Main = ret;
                    this.Invoke(new gate(gateNow), ret);
                }
            }
            catch
            {
                // Any exception, including one from probing or reading settings, is reported as
                // -1, the network message.
                this.Invoke(new gate(gateNow), -1);
            }
        }
        #endregion


        #region 记住密码 自动登陆
        private void ckb_auto_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking auto-login also ticks remember; unticking it leaves remember unchanged.
            if (ckb_auto.Checked)
            {
                this.ckb_rember.Checked = true;
            }
        }
        /// <summary>
        /// 记录键盘输入的信息
        /// </summary>
        private string back = "";
        #endregion

        #region 账户密码输入联想
        /// <summary>
        /// 联想
        /// </summary>
        private void txt_code_TextChanged(object sender, EventArgs e)
        {
            // back holds the last key typed; after Backspace no completion runs, so a deleted tail
            // is not re-added, and the password and checkboxes are cleared.
            if (back == "\b")
            {
                this.txt_pwd.Text = "";
                ckb_auto.Checked = false;
                ckb_rember.Checked = false;
            }
            else
            {
                bool iseq = false;
                string code = this.txt_code.Text.ToString().Trim();
                if (cookies != null && cookies.Rows.Count > 0)
                {
                    for (int i = 0; i < cookies.Rows.Count; i++)
                    {


                        // IndexOf == 0 means the saved name starts with the typed text; an empty
                        // text matches the first row.
                        if (cookies.Rows[i]["name"].ToString().IndexOf(code) == 0)
                        {
                            iseq = true;
                            // Fills the whole name and selects the untyped tail, so the next
                            // keystroke replaces it: typed "al" with saved "alice" gives start 2,
                            // length 3.
                            this.txt_code.Text = cookies.Rows[i]["name"].ToString();
                            this.txt_code.SelectionStart = code.Length;
                            this.txt_code.SelectionLength = cookies.Rows[i]["name"].ToString().Length - code.Length;
                            break;
                        }
                    }
                }
                // No saved name matches, so remembered credentials are cleared.
                if (iseq == false)
                {
                    txt_pwd.Text = "";
                    ckb_auto.Checked = false;
                    ckb_rember.Checked = false;
                }
            }
        }

        /// <summary>
        /// 记录键盘输入的信息
        /// </summary>
        private void txt_code_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace arrives as "\b", which txt_code_TextChanged checks for.
            back = e.KeyChar.ToString();
        }


        private void txt_pwd_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter in the password box runs the same path as the login button.
            if (e.KeyCode.ToString() == "Return")
            {
                btn_Login_Click(sender, e);
            }
        }

        private void txt_code_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fields are cleared first, then SetData refills them from the chosen account's stored
            // settings.
            ckb_auto.Checked = false;
            ckb_rember.Checked = false;
            txt_pwd.Text = "";
            SetData(this.txt_code.Text.Trim());
        }

        /// <summary>
        /// 下拉列表选中后页面的设置
        /// </summary>
        /// <param name="code"></param>
        public void SetData(string code)
        {
            // Looks up by the box's current text; the flags are compared as the strings "True",
            // and the stored password is decrypted with EncryDecry.DecryptStr before display.
            DataTable mydata = BLL.LoginBLL.getUserConfig(this.txt_code.Text.ToString());//用户名，密码，记住，自动登陆的信息
            if (mydata.Rows.Count > 0 && mydata != null)
            {
                if (mydata.Rows[0]["isremember"].ToString() == "True")
                {
                    ckb_rember.Checked = true;
                    txt_pwd.Text = PublicMethods.EncryDecry.DecryptStr(mydata.Rows[0]["pwd"].ToString());//解密
                }
                else
                {
                    ckb_rember.Checked = false;
                }
                if (mydata.Rows[0]["isauto"].ToString() == "True")
                {
                    ckb_auto.Checked = true;
                }
                else
                {
                    ckb_auto.Checked = false;
                }
            }
            else
            {
                // No stored settings for this name, so the fields are cleared.
                txt_pwd.Text = "";
                ckb_auto.Checked = false;
                ckb_rember.Checked = false;
            }
        }
        private void txt_code_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "Return")
            {
                // Enter in the user-name box moves focus to the password box.
                txt_pwd.Focus();
            }
        }
        #endregion

        #region 免费激活
        /// <summary>
        ///  免费激活 
        /// </summary>
        private void lblReg_Click(object sender, EventArgs e)
        {
            // Opens the address from the Registration setting.
            showWebPage(ConfigurationSettings.AppSettings["Registration"].ToString());
        }
        public void showWebPage(string webpage)
        {

            try
            {
                System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
                // Shell execution lets an address open in its default handler; any failure is
                // swallowed with no message.
                info.UseShellExecute = true;
                info.FileName = webpage;
                System.Diagnostics.Process.Start(info);
            }
            catch
            {

            }
        }
        #endregion

        #region 找回密码
        /// <summary>
        /// 找回密码
        /// </summary>
        private void lblFindPwd_Click(object sender, EventArgs e)
        {
            // Opens the address from the UpdataPws setting.
            showWebPage(ConfigurationSettings.AppSettings["UpdataPws"].ToString());
        }
        #endregion
    }
}
