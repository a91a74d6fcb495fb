/*
 * Reads and writes application settings through SysConfigDAL, one method per setting, covering
 * skin, send key, auto start, keep on top, open home, hide or exit, and e-mail. Values travel as
 * strings and pass through unchanged. Nothing is cached here, so each getter reads the DAL again.
 */
using DAL;
namespace BLL
{
    public static class SysConfigBLL
    {
        public static string GetSkin() 
        {
            return DAL.SysConfigDAL.GetSkin();
        }
        public static string GetSendKey() 
        {
            return DAL.SysConfigDAL.GetSendKey();
        }

        public static string GetAutoStart ()
        {
            return DAL.SysConfigDAL.GetAutoStart();
        }
        public static string GetIsTop() 
        {
            return DAL.SysConfigDAL.GetIsTop();
        }
        public static string GetOpenHome()
        {
            return DAL.SysConfigDAL.GetOpenHome();
        }
        public static string GetSendMe() 
        {
            return DAL.SysConfigDAL.GetOpenSendMessage();
        }
        public static string GetSendMessage() 
        {
            return DAL.SysConfigDAL.GetOpenSendMessage();
        }
        public static string GetHideOrExit() 
        {
            return DAL.SysConfigDAL.GetHidenOrExit();
        }

        /// <summary>
        /// Setters write the given string as is, with no check on its form.
        /// </summary>
        public static void UpdateSkin(string skin) 
        {
            DAL.SysConfigDAL.UpdateSkin(skin);
        }
        public static void UpdateSendKey(string key) 
        {
            DAL.SysConfigDAL.UpdateSendKey(key);
        }
        public static void UpdtaAutoStart(string key)
        {
            DAL.SysConfigDAL.UpdtaAutoStart(key);
        }
        public static void UpdateHidenOrExit(string key) 
        {
            DAL.SysConfigDAL.UpdateHidenOrExit(key);
        }
        public static void UpdtaOpenSendMessage(string key)
        {
            DAL.SysConfigDAL.UpdtaOpenSendMessage(key);
        }        
        public static void UpdtaIsTop(string key)
        {
            DAL.SysConfigDAL.UpdtaIsTop(key);
        }
        public static void UpdtaOpenHome(string key)
        {
            DAL.SysConfigDAL.UpdtaOpenHome(key);
        }

        public static string GetOpenSendMessage() 
        {
            return DAL.SysConfigDAL.GetOpenSendMessage();
        }
        public static void UpdateAuto(string key) 
        {
            DAL.SysConfigDAL.UpdateAuto(key);
        }
        public static string GetEmail()
        {
            return DAL.SysConfigDAL.GetEmail();
        }
    }
}
