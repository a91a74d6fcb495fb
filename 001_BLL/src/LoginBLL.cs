/*
 * Handles login by checking credentials against the local user table first and falling back to a
 * remote service when a connection exists, returning 1 for success, 0 for rejection and -1 for no
 * network. Passwords are encrypted with EncryDecry before comparison or storage, so the
 * two-argument Login expects an already encrypted value. A successful four-argument Login also
 * initialises contacts and records the credentials in the local cookie store, which
 * GetAutoLoginByCode and GetRemberPassWordByCode later read and decrypt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAL;

using PublicMethods;

namespace BLL
{
    /// <summary>
    /// 登录业务逻辑处理层，用于处理用户登录业务
    /// </summary>
    public static class LoginBLL
    {
        #region 获取登录身份识别框中的历史用户名密码

        /// <summary>
        /// 获取历史Cookies中的用户名
        /// </summary>
        /// <returns>Login_User表记录集</returns>
        public static DataTable GetCookies()
        {
            return LoginDAL.GetCookies();
            
        }
        #endregion  

        #region 自动登录(根据code获取密码)

        /// <summary>
        /// 根据ID查询自动登录用户名及密码
        /// </summary>
        /// <param name="code">id</param>
        /// <returns> 返回登录状态 1登录成功 0登录失败 -1没有网络</returns>
        public static int GetAutoLoginByCode(string code)
        {
            int result = 0;
            // Here -1 means no stored credentials for the code, not lost network; when a row
            // exists, any non-1 result from Login, including its own -1, is reported as 0.
            DataTable jtableTable = LoginDAL.GetAutoLoginByCode(code);
            if (jtableTable != null && jtableTable.Rows.Count > 0)
            {
                // The stored password is decrypted before Login re-encrypts it, and the login is
                // recorded as both remembered and automatic.
                int login = Login(code, EncryDecry.DecryptStr(jtableTable.Rows[0]["pwd"].ToString()), true, true);//记录自动登录状态
                if (login ==  1)
                {
                    result = 1;
                }
                else
                {
                    result = 0;
                }
            }
            else
            {
                result = -1;
            }

            return result;
        }
        public static string GetRemberPassWordByCode(string code)
        {
            string strRes = LoginDAL.GetRemberPassWordByCode(code);
            // An empty stored value gives an empty string without attempting decryption.
            if (strRes.Length>0)
            {
                return EncryDecry.DecryptStr(strRes);
            }

            return "";
        }
        #endregion

        #region 登录
        public static int Login(string code, string password, bool rember, bool auto)
        {
            // The plain password is encrypted before the lookup, and the same encryption is
            // applied to the value saved in the cookie store.
            int flag = Login(code, EncryDecry.EncryptStr(password));
            if (flag==1)
            {
                // Contacts are initialised before the credentials are saved, and both happen only
                // on success.
                ContactBLL.SelectInitAll();
                //放到本地，记录登陆记录  
                LoginDAL.InsertCookie(code, EncryDecry.EncryptStr(password), rember, auto);
            }
            return flag;
        }


        /// <summary>
        /// 用户登录验证，远程获取验证结果并录入本地数据库，
        /// </summary>
        /// <param name="code">手机号</param>
        /// <param name="password">高密码</param>
        /// <returns>登陆状态，1成功，0失败,-1无网络</returns>
        public static int Login(string code, string password)
        {
            int result = 0;
            // The local table is tried first, so a user already stored locally can log in without
            // a network.
            DataTable dt = LoginDAL.SelectByNameAndPwd(code, password);

            //如果本地数据库中存在该用户
            if (dt != null && dt.Rows.Count > 0)
            {
                result = 1;
            }
            else
            {
                //<1>判断是否有网络
                if (IsNetConnection.IsConnection())
                {
                    //<2>通过网络验证用户账号是否通过验证
                    bool flag = LoginDAL.ServiceLogin(code, password);

                    if (flag)
                    {
                        result = 1;
                    }
                    else
                    {
                        result = 0;
                    }
                }
                else
                {
                    result = -1;
                }
               
               
                
            }

            return result;
        }

        #endregion

        /// <summary>
        /// 根据键值获取Cookie存储的值
        /// </summary>
        /// <param name="key">Key存储的值</param>
        /// <returns>相应的值</returns>
        public static string GetCookieByKey(string key)
        {
            DataTable dt = LoginDAL.GetCookieByKey(key);
            if (dt != null && dt.Rows.Count > 0)
            {
                string name = dt.Rows[0]["name"].ToString();
                // Drops the first key.Length characters of the stored name: key "pwd" and name
                // "pwdabc" give "abc"; a name equal to key, or no row, gives an empty string.
                if (!key.Equals(name))
                    return name.Remove(0, key.Length);
            }
            return "";
        }

        #region 修改密码

        /// <summary>
        /// 根据旧密码验证修改新密码
        /// </summary>
        /// <param name="oPwd">旧密码</param>
        /// <param name="nPwd">新密码</param>
        /// <returns> true修改成功 false修改失败</returns>
        public static  bool UpdatePassWord(string oPwd, string nPwd)
        {
            bool result = false;

            // Uses the signed-in user's code; both passwords are encrypted before use.
            string code = UserSession.CurrentUser.User_Code;
            string o = EncryDecry.EncryptStr(oPwd);
            string n = EncryDecry.EncryptStr(nPwd);
            // The two-argument Login checks the old password without initialising contacts or
            // writing a cookie; if the account is not stored locally and there is no network, it
            // returns -1 and the change is refused.
            if (Login(code, o) == 1)
            {
                LoginDAL.UpdatePwd(n);
                //修改Cookie
                XMLConfig.UpdatePwsByChar(code, n);
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
        #endregion

        /// <summary>
        /// 查询用户配置 
        /// </summary>
        /// <param name="code">登录用户ID</param>
        /// <returns></returns>
        public static DataTable getUserConfig(string code)
        {
            return LoginDAL.getUserConfig(code);
        }

        /// <summary>
        /// 添加或修改用户配置
        /// </summary>
        /// <param name="tb">用户配置表</param>
        public static void Up_UserInfo(DataTable tb)
        {
            LoginDAL.Up_User_Info(tb);
        }

        /// <summary>
        /// 查询用户ID
        /// </summary>
        /// <param name="US_Id"></param>
        /// <returns></returns>
        public static int GetSys_Id(int US_Id)
        {
           return LoginDAL.Get_SysSMS_Id(US_Id);
        }

        /// <summary>
        /// 根据用户名和密码查询用户表
        /// </summary>
        /// <param name="code"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static DataTable selectByNameAndPwd(string code, string password)
        {
            return LoginDAL.SelectByNameAndPwd(code, password);
        }

        /// <summary>
        /// 更新数据表结构
        /// </summary>
        public static void UpdateDataBase()
        {
            LoginDAL.UpdateDataBase();
        }
    }
}
