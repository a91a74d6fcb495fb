/*
 * Stores UI preferences through XMLConfig, each under a fixed key such as skin, sendkey,
 * autostart, istop, openhome, opensendmessage or hidenorexit. Each getter and its setter use the
 * same key, and values stay as strings. UpdateAuto writes a per-user entry keyed by the current
 * user's User_Code. GetEmail reads email.txt from the user's App_Path.
 */
using System.Text;
using PublicMethods;
using System.IO;

namespace DAL
{
    public class SysConfigDAL
    {
        /// <summary>
        /// 获得皮肤
        /// </summary>
        /// <returns></returns>
        public static string GetSkin()
        {
            // Returns the stored value with its Skins\ prefix, as written by UpdateSkin.
            return XMLConfig.GetConfigByChar("skin");
        }

        public static void UpdateSkin(string skin)
        {
            // The prefix is added here, so passing Blue stores Skins\Blue. Callers should pass
            // only the skin name.
            skin = "Skins\\" + skin;
            XMLConfig.UpdateConfigByChar("skin",skin);
        }

        /// <summary>
        /// 获得发送消息快捷键
        /// </summary>
        /// <returns></returns>
        public static string GetSendKey()
        {
            return XMLConfig.GetConfigByChar("sendkey");
        }

        /// <summary>
        /// 更新发送消息快捷键
        /// </summary>
        /// <param name="key"></param>
        public static void UpdateSendKey(string key)
        {
            XMLConfig.UpdateConfigByChar("sendkey", key);
        }

        public static string GetAutoStart()
        {
            return XMLConfig.GetConfigByChar("autostart");
        }

        /// <summary>
        /// Writes the same autostart key that GetAutoStart reads.
        /// </summary>
        public static void UpdtaAutoStart(string key)
        {
            XMLConfig.UpdateConfigByChar("autostart", key);
        }

        public static string GetIsTop()
        {
            return XMLConfig.GetConfigByChar("istop");
        }

        public static void UpdtaIsTop(string key)
        {
            XMLConfig.UpdateConfigByChar("istop", key);
        }

        public static string GetOpenHome()
        {
            return XMLConfig.GetConfigByChar("openhome");
        }

        public static void UpdtaOpenHome(string key)
        {
            XMLConfig.UpdateConfigByChar("openhome", key);
        }

        public static string GetOpenSendMessage()
        {
            return XMLConfig.GetConfigByChar("opensendmessage");
        }

        public static void UpdtaOpenSendMessage(string key)
        {
            XMLConfig.UpdateConfigByChar("opensendmessage", key);
        }

        public static string GetHidenOrExit()
        {
            return XMLConfig.GetConfigByChar("hidenorexit");
        }

        public static void UpdateHidenOrExit(string key)
        {
            XMLConfig.UpdateConfigByChar("hidenorexit", key);
        }

        public static void UpdateAuto(string key)
        {
            string userCode = UserSession.CurrentUser.User_Code;
            // The entry is keyed by the current user's User_Code, not by a fixed setting name.
            XMLConfig.UpdateUserByChar(userCode, key);
        }

        #region "邮箱配置"
        /// <summary>
        /// 获取当前登录用户邮箱配置
        /// </summary>
        /// <returns></returns>
        public static string GetEmail()
        {
            string str = UserSession.CurrentUser.App_Path + "\\email.txt";
            string strvalue = "";
            // Encoding.Default is the system ANSI code page. A missing file makes the constructor
            // throw FileNotFoundException.
            StreamReader sr = new StreamReader(str, Encoding.Default);
            strvalue = sr.ReadToEnd();
            sr.Close();
            // The whole file text is returned as read, with no trimming or parsing.
            return strvalue;
        }
        #endregion
    }
}
