/*
 * Holds the logged-in user's data as public mutable fields on one shared instance, CurrentUser,
 * which other code reads and writes directly; nothing here loads, checks or locks them.
 */
using System.Data;

namespace PublicMethods
{
    /// <summary>
    /// 当前登录用户的会话信息，整个程序共用一个
    /// </summary>
    public class UserSession
    {
        /// <summary>
        /// This is created when the type loads, so its fields stay null or 0 until login code fills
        /// them; assigning a new object here changes the session for every reader.
        /// </summary>
        public static UserSession CurrentUser = new UserSession();

        public string App_Path;
        public int id;
        public string User_Code;
        public DataSet udataSet;
        public int Point;
        public int ISConect;
        public int ISWithout;
        public int M_Id;
        public string Host;
        public string Port;
        public int Sum;
        public int Send_Person;
        public int SendSys_Holiday;
        public string simplename;
        public string fullname;
        public string username;
        public string passWord;
        public string addr;
        public string uS_Contact_name;
        public string uS_Contact_mobile;
        public string uS_Contact_tel;
        public int uS_Type;
        public int cntact_Count;
        public int active_Count;
        public int count;
    }
}
