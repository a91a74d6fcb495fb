/*
 * Passes configuration reads and user-config writes through to ConfigDAL. AddUserConfig stamps the
 * session user's id into CC_US_Id first.
 */
using DAL;
using System.Collections;
using System.Data;
using PublicMethods;
namespace BLL
{
    public static class ConfigBLL
    {
        public static DataTable SelectAll() {
            return ConfigDAL.SelectAll();
        }

        public static DataTable SelectUserConfig() {
            return ConfigDAL.SelectUserConfig();
        }
        public static DataTable SelectVisUserConfig()
        {
            return ConfigDAL.SelectVisUserConfig();
        }
        public static int AddUserConfig(Hashtable hs) {
            // This overwrites any CC_US_Id the caller set, so each new config row belongs to the
            // logged-in user.
            hs["CC_US_Id"] = UserSession.CurrentUser.id;
            return ConfigDAL.AddUserConfig(hs);
        }
        public static bool UpdateUserConfig(Hashtable hs, int id) {
            return ConfigDAL.UpdateUserConfig(hs,id);
        }
    }
}
